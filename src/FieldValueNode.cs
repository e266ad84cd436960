/*
 * Holds an object paired with the reflection FieldInfo it belongs to, as a TypedValue of kind
 * Field. Assign copies these from another field node, and Clone builds a new node with the same
 * contents.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

internal sealed class FieldValueNode : FallbackAccessor
{
	private object storedValue = null;

	private FieldInfo fieldInfo = null;

	public object Value()
	{
		object result = storedValue;
		return result;
	}

	public void Value(object value)
	{
		storedValue = value;
	}

	public FieldInfo Field()
	{
		FieldInfo result = fieldInfo;
		return result;
	}

	public void Field(FieldInfo value)
	{
		fieldInfo = value;
	}

	[SpecialName]
	public override ValueKind GetKind()
	{
		return ValueKind.Field;
	}

	/// <summary>
	/// Accepts only another Field-kind node; any other kind throws ArgumentOutOfRangeException.
	/// </summary>
	public override TypedValue Assign(TypedValue source)
	{
		DeclaredType(source.DeclaredType());
		switch (source.GetKind())
		{
		case ValueKind.Field:
			FieldValueNode other = (FieldValueNode)source;
			Value(other.Value());
			Field(other.Field());
			break;
		default:
			throw new ArgumentOutOfRangeException();
		}
		return this;
	}

	public override TypedValue Clone()
	{
		FieldValueNode clone = new FieldValueNode();
		// The clone shares the stored object reference rather than a copy of it.
		clone.Value(storedValue);
		clone.Field(fieldInfo);
		clone.DeclaredType(DeclaredType());
		return clone;
	}
}
