/*
 * Wraps a non-null System.Enum as a TypedValue of kind Enum. Clone builds a second holder around
 * the same value, and Assign copies the value out of another EnumHolder.
 */
using System;

internal sealed class EnumHolder : TypedValue
{
    private System.Enum value;
    public EnumHolder(System.Enum value)
    {
        if (value == null)
        {
            throw new System.ArgumentException();
        }
        this.value = value;
    }

    public System.Enum GetValue()
    {
        return this.value;
    }

    public override ValueKind GetKind()
    {
        return ValueKind.Enum;
    }

    public override TypedValue Clone()
    {
        return new EnumHolder(this.value);
    }

    public override TypedValue Assign(TypedValue source)
    {
        this.value = ((EnumHolder)source).value;
        return this;
    }
}
