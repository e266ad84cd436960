/*
 * Holds a named, ascending list of distinct integer indices whose size limit and name uniqueness
 * come from the RecordCollection set as its owner. AddIndex asks HasRoom, which reads the owner's
 * GetCapacity, so the limit applies only after SetOwner has been called. Without an owner, any
 * number of indices and any name are accepted. Banks order by Name through IComparable.
 */
using System;

using System.Collections.Generic;

public sealed class Bank : IComparable
{

    /// <summary>
    /// AddIndex keeps this ascending and free of duplicates. The indexer setter writes in place
    /// without re-sorting or checking for duplicates.
    /// </summary>
    private List<int> indices;

    private int id;

    private string name;

    private RecordCollection owner;

    public Bank()
    {

        this.ID = 0;

        this.Name = null;

        this.indices = new List<int>();

    }

    internal static int MaxCapacity()
    {

        return 255;

    }

    /// <summary>
    /// With no owner there is no limit. Otherwise room remains while Count is below the owner's
    /// GetCapacity; for example, capacity 4 with 4 indices gives false.
    /// </summary>
    internal bool HasRoom()
    {

        if (this.GetOwner() == null)
        {
            return true;
        }

        if (this.indices == null)
        {
            return false;
        }

        if (this.indices.Count >= this.GetOwner().GetCapacity())
        {
            return false;
        }

        return true;
    }

    public int ID
    {

        get
        {

            return this.id;

        }

        set
        {

            this.id = value;

        }

    }

    public string Name
    {

        get
        {

            return this.name;

        }

        set
        {

            this.name = value;

        }

    }

    internal RecordCollection GetOwner()
    {

        return this.owner;

    }

    internal void SetOwner(RecordCollection collection)
    {

        this.owner = collection;

    }

    internal int Count()
    {

        return this.indices.Count;

    }

    internal int this[int position]
    {

        get
        {

            if (position < 0 || position >= this.indices.Count)
            {
                throw new IndexOutOfRangeException();
            }

            return this.indices[position];

        }

        set
        {

            if (position < 0 || position >= this.indices.Count)
            {
                throw new IndexOutOfRangeException();
            }

            this.indices[position] = value;

        }

    }

    /// <summary>
    /// A full bank or an index already present makes the call return silently. Sorting after each
    /// add keeps positions in ascending value order.
    /// </summary>
    public void AddIndex(int index)
    {

        if (!this.HasRoom())
        {
            return;
        }

        if (this.indices.Contains(index))
        {
            return;
        }

        this.indices.Add(index);

        this.indices.Sort();

    }

    /// <summary>
    /// Returns false and leaves Name unchanged only when an owner exists and its NameExists reports
    /// the new name. An unowned bank accepts any name, null included.
    /// </summary>
    public bool TrySetName(string newName)
    {

        if (this.GetOwner() != null)
        {

            if (!this.GetOwner().NameExists(newName))
            {

                this.Name = newName;

                return true;

            }

            return false;

        }

        this.Name = newName;

        return true;

    }

    /// <summary>
    /// Returns false when the index was absent; the remaining entries keep their order.
    /// </summary>
    public bool RemoveIndex(int index)
    {

        return this.indices.Remove(index);

    }

    public void ClearIndices()
    {

        this.indices.Clear();

    }

    /// <summary>
    /// A null or non-Bank argument gives 1, so this bank sorts after it. Otherwise Name is compared
    /// with string.CompareTo, which is culture-sensitive.
    /// </summary>
    public int CompareTo(object obj)
    {

        Bank other = obj as Bank;

        if (other == null)
        {
            return 1;
        }

        return this.Name.CompareTo(other.Name);

    }

}
