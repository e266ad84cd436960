/*
 * Abstract base storing a settable target Type; subclasses supply reading, writing and the
 * compatibility test.
 */
using System;

internal abstract class TypedValue2 : FallbackAccessor
{
	public abstract object GetValue();

	public abstract void SetValue(object value);

	public abstract bool IsCompatible(TypedValue2 other);

	public Type GetTargetType()
	{
		return this.targetType;
	}

	public void SetTargetType(Type type)
	{
		this.targetType = type;
	}

	private Type targetType;
}
