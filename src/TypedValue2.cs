using System;

/// <summary>
/// A value with an abstract get/set, plus a target Type that subclasses may use to convert values.
/// </summary>
internal abstract class TypedValue2 : FallbackAccessor
{
	public abstract object GetValue();

	public abstract void SetValue(object A_0);

	public abstract bool IsCompatible(TypedValue2 A_0);

	public Type GetTargetType()
	{
		return this.targetType;
	}

	public void SetTargetType(Type A_0)
	{
		this.targetType = A_0;
	}

	private Type targetType;
}
