using System;

/// <summary>
/// A numbered, named page of a PageCollection2, ordered by name.
/// </summary>
public sealed class Page : IComparable
{
    private PageCollection2 owner;

    public int ID { get; set; }

    public string Name { get; set; }

    /// <summary>
    /// The id of the master controller's page: 0x7F, the one id that IdentifiedEntry encodes as 0xFF.
    /// </summary>
    internal static int MasterPageId()
    {
        return 0x7F;
    }

    internal void SetOwner(PageCollection2 collection)
    {
        this.owner = collection;
    }

    public int CompareTo(object obj)
    {
        Page other = obj as Page;
        return other == null ? 1 : string.Compare(this.Name, other.Name, StringComparison.Ordinal);
    }
}
