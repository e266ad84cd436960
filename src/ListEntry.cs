using System;

/// <summary>
/// A numbered, named entry of an ItemList, ordered by name.
/// </summary>
public sealed class ListEntry : IComparable
{
    private ItemList owner;

    public int ID { get; set; }

    public string Name { get; set; }

    internal void SetOwner(ItemList list)
    {
        this.owner = list;
    }

    public int CompareTo(object obj)
    {
        ListEntry other = obj as ListEntry;
        return other == null ? 1 : string.Compare(this.Name, other.Name, StringComparison.Ordinal);
    }
}
