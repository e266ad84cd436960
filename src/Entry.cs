using System;

/// <summary>
/// A numbered, named entry of a PageCollection, ordered by name.
/// </summary>
public sealed class Entry : IComparable
{
    private PageCollection owner;

    public int Id { get; set; }

    public string Name { get; set; }

    internal void SetOwner(PageCollection collection)
    {
        this.owner = collection;
    }

    public int CompareTo(object obj)
    {
        Entry other = obj as Entry;
        return other == null ? 1 : string.Compare(this.Name, other.Name, StringComparison.Ordinal);
    }
}
