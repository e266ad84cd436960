using System;

public sealed class SortableItem : IComparable
{
    public SortableItem()
    {
        this.ID = 0;
        this.Name = null;
        this.Number = ResourceStrings.Resolve(323535766);
    }

    public int ID
    { get; set; }

    public string Name
    { get; set; }

    public string Number
    { get; set; }

    /// <summary>
    /// Largest value an unsigned 16-bit number can hold.
    /// </summary>
    internal static int GetMaxValue()
    {

        return 65535;
    }

    /// <summary>
    /// Orders by Name ascending; any other object type, including null, sorts this item after it by
    /// returning 1.
    /// </summary>
    public int CompareTo(Object x)
    {
        SortableItem cus = x as SortableItem;
        if (cus != null)
        {

            return string.Compare(this.Name, cus.Name);
        }
        else
        {
            return 1;
        }

    }

    /// <summary>
    /// Reverses the name order; non-matching objects still return 1, so they are not reversed.
    /// </summary>
    public int CompareByNameDescending(Object x)
    {
        SortableItem cus = x as SortableItem;
        if (cus != null)
        {

            return string.Compare(cus.Name, this.Name);
        }
        else
        {
            return 1;
        }
    }
}
