using System;

internal sealed class EnumHolder : TypedValue
{
    private System.Enum value;
    /// <summary>
    /// A null enum is rejected, so the held value is never null.
    /// </summary>
    public EnumHolder(System.Enum value)
    {
        if (value == null)
        {
            throw new System.ArgumentException();
        }
        this.value = value;
    }
}
