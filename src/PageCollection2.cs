/*
 * Keeps pages in a list bounded by capacity, with IDs and names that stay unique as pages are
 * added. TryAdd fills in missing or clashing IDs and names, marks the page as owned, then stores
 * it. The lookup methods scan the list in order and return the first match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public sealed class PageCollection2 : CollectionBase
{
    private string nameFormat;
    private int capacity;
    private int startId;

    public PageCollection2(string format, int capacity, int startId)
    {
        this.nameFormat = format;
        this.capacity = capacity;
        this.startId = startId;
        base.InnerList.Clear();
    }

    public bool HasRoom()
    {
        if (base.InnerList != null)
        {
            return base.InnerList.Count < this.capacity;
        }
        else {
            return false;
        }
    }

    internal int GetStartId()
    {
        return this.startId;
    }

    /// <summary>
    /// Returns false when the list is full or when an exception, such as one from a null page, is
    /// swallowed. Otherwise the page's own ID and Name are overwritten with the resolved values.
    /// </summary>
    public bool TryAdd(Page page)
    {
        if (this.HasRoom())
        {
            try
            {
                int id = page.ID;
                string name = page.Name;
                // On a clash it takes the lowest free ID counting up from 0 and stops at capacity:
                // with IDs 0 and 1 in use, it picks 2.
                if (this.IdExists(id))
                {
                    id = 0;
                    while (id < this.capacity && this.IdExists(id))
                    {
                        id++;
                    }
                }
                if (string.IsNullOrEmpty(name))
                {
                    // An empty name is derived from the ID: ID 2 with format "00" gives "03".
                    name = (id + 1).ToString(this.nameFormat);
                }
                if (this.NameExists(name))
                {
                    // Tries the numbers 1 to capacity through the format and keeps the first
                    // unused one: with "01" and "02" taken, format "00" yields "03".
                    for (int i = 1; i <= this.capacity; i++)
                    {
                        name = i.ToString(this.nameFormat);
                        if (!this.NameExists(name))
                        {
                            break;
                        }
                    }
                }
                page.ID = id;
                page.Name = name;
                page.SetOwner(this);
                base.InnerList.Add(page);
                return true;
            }
            catch {
            }
        }
        return false;
    }

    public bool NameExists(string name)
    {
        foreach (Page page in base.InnerList)
        {
            if (page.Name.Equals(name))
            {
                return true;
            }
        }
        return false;
    }

    public bool IdExists(int id)
    {
        foreach (Page page in base.InnerList)
        {
            if (page.ID.Equals(id))
            {
                return true;
            }
        }
        return false;
    }

    public Page FindByName(string name)
    {
        foreach (Page page in base.InnerList)
        {
            if (page.Name.Equals(name))
            {
                return page;
            }
        }
        return null;
    }

    public Page FindById(int id)
    {
        foreach (Page page in base.InnerList)
        {
            if (page.ID.Equals(id))
            {
                return page;
            }
        }
        return null;
    }

    public int IndexOfPage(Page page)
    {
        return base.InnerList.IndexOf(page);
    }

    public List<Page> ToList()
    {
        List<Page> list = new List<Page>();
        foreach (Page page in base.InnerList)
        {
            list.Add(page);
        }
        return list;
    }

    /// <summary>
    /// ArrayList.Sort uses Page's own IComparable ordering; with fewer than two pages nothing is
    /// compared.
    /// </summary>
    public void SortPages()
    {
        if (this.Count > 1)
        {
            base.InnerList.Sort();
        }
    }

    public void RemovePage(Page page)
    {
        base.InnerList.Remove(page);
    }
}
