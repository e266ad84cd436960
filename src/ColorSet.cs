/// <summary>
/// The colour value (RGB) of an item group; ItemCollection also numbers items with it.
/// </summary>
public sealed class ColorSet
{
    private int value;

    public ColorSet()
    {
    }

    public ColorSet(int value)
    {
        this.value = value;
    }

    public int GetValue()
    {
        return this.value;
    }

    public void SetValue(int value)
    {
        this.value = value;
    }

    public ColorSet Offset(int step)
    {
        return new ColorSet(this.value + step);
    }

    public static explicit operator int(ColorSet set)
    {
        return set.value;
    }
}
