/*
 * A TypedValue holding one boxed value-type instance or null; the constructor and SetValue throw
 * ArgumentException for any reference-type value. Assign(TypedValue) copies the source's declared
 * type first, then its value by kind, and Clone makes a wrapper with the same declared type over
 * the same stored object.
 */
using System;
using System.Reflection;

internal sealed class ValueWrapper : TypedValue
{
	private object storedValue;

	public ValueWrapper(object value)
	{
		if (value != null && !(value is ValueType))
		{
			throw new ArgumentException();
		}

		this.storedValue = value;
	}

	public object GetValue()
	{
		object result = this.storedValue;
		return result;
	}

	public void SetValue(object value)
	{
		if (value != null && !(value is ValueType))
		{
			throw new ArgumentException();
		}

		this.storedValue = value;
	}

	public override object GetBoxedValue()
	{
		object result = this.GetValue();
		return result;
	}

	public override void Assign(object value)
	{
		this.SetValue(value);
	}

	public override ValueKind GetKind()
	{
		return ValueKind.Struct;
	}

	public override TypedValue Assign(TypedValue obj)
	{
		this.DeclaredType(obj.DeclaredType());
		switch (obj.GetKind())
		{
			case ValueKind.Struct:
				if (this.GetValue() != null)
				{
					object target = ((ValueWrapper)obj).GetValue();
					Type type = this.GetValue().GetType();
					// For a held struct compatible with the source, fields are copied into the
					// existing box, so every holder of that box, clones included, sees the change.
					if (target != null && !type.IsPrimitive && !type.IsEnum && type.IsAssignableFrom(target.GetType()))
					{
						// Non-public fields are copied too.
						FieldInfo[] fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy | BindingFlags.GetField | BindingFlags.SetField);
						FieldInfo[] array = fields;
						foreach (FieldInfo fieldInfo in array)
						{
							fieldInfo.SetValue(this.GetValue(), fieldInfo.GetValue(target));
						}
					}
					else
					{
						this.SetValue(target);
					}
				}
				else
				{
					this.SetValue(((ValueWrapper)obj).GetValue());
				}
				break;
			case ValueKind.Boolean:
				this.SetValue(((BoolValue)obj).GetValue());
				break;
			case ValueKind.Object:
			default:
				// GetBoxedValue must yield a value type or null, or SetValue throws.
				this.SetValue(obj.GetBoxedValue());
				break;
		}
		return this;
	}

	public override TypedValue Clone()
	{
		ValueWrapper obj = new ValueWrapper(this.storedValue);
		obj.DeclaredType(this.DeclaredType());
		return obj;
	}
}
