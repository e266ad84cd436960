/*
 * Keeps a capacity-limited collection of ItemRecord2 entries and builds new entries whose ID, name
 * and equipment ID do not clash with ones already held. CreateItem picks the first free ID, the
 * first free formatted name and a free equipment ID. CreateDefaultItem only picks a free ID. Add
 * stores such a freshly built entry, while TryAdd stores the caller's object unchanged.
 * Equipment-ID lookups split entries by Type: 1 is checked against the primary group, and any
 * other value against type 2 entries. ToggleSort reorders the stored entries by name, alternating
 * direction on each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Список записей с ограниченной емкостью.
/// </summary>
public sealed class ChannelList : CollectionBase
{
    /// <summary>
    /// Numeric format string that turns a counter into a name for type 1 entries; SecondaryFormat
    /// serves every other type.
    /// </summary>
    private string _primaryFormat;
    private string _secondaryFormat;
    /// <summary>
    /// Upper bound on stored entries, and also the limit of the free-ID and free-name searches.
    /// </summary>
    private int _capacity;
    /// <summary>
    /// Direction of the next ToggleSort; it starts true, so the first call sorts ascending.
    /// </summary>
    private bool _ascending = true;

    public ChannelList(string primaryFormat, string secondaryFormat, int capacity)
    {
        PrimaryFormat = primaryFormat;
        SecondaryFormat = secondaryFormat;
        Capacity = capacity;
        InnerList.Clear();
    }

    public string PrimaryFormat
    {
        get { return _primaryFormat; }
        protected set { _primaryFormat = value; }
    }

    public string SecondaryFormat
    {
        get { return _secondaryFormat; }
        protected set { _secondaryFormat = value; }
    }

    public int Capacity
    {
        get { return _capacity; }
        protected set { _capacity = value; }
    }

    public bool HasRoom
    {
        // A Capacity of 0 or less means nothing can ever be added.
        get { return InnerList.Count < Capacity; }
    }

    /// <summary>
    /// Only the argument's Type is used: CreateItem builds a new entry, and that entry is stored
    /// instead of the caller's object. Null input, a full list or any exception thrown while
    /// building gives false.
    /// </summary>
    public bool Add(ItemRecord2 item)
    {
        try
        {
            if (item != null && HasRoom)
            {
                item = CreateItem(item.Type);
                InnerList.Add(item);
                return true;
            }
        }
        catch { }
        return false;
    }

    /// <summary>
    /// Stores the given object itself, with no check for duplicate IDs, names or equipment IDs.
    /// </summary>
    public bool TryAdd(ItemRecord2 item)
    {
        if (item == null) { return false; }
        if (!HasRoom) { return false; }
        InnerList.Add(item);
        return true;
    }

    public ItemRecord2 CreateItem(int type)
    {
        ItemRecord2 item = new ItemRecord2();
        item.Type = type;
        int id = item.ID;
        // When the default ID is taken, the loop takes the first free value from 1 up. If 1 to
        // Capacity-1 are all taken, it ends at Capacity; for example, Capacity 3 with IDs 1 and 2
        // used gives 3.
        if (ContainsId(id))
        {
            for (id = 1; id < Capacity; id++)
            {
                if (!ContainsId(id)) { break; }
            }
        }
        // The current SysID and NumberID are packed into one value and compared with the equipment
        // IDs of the same type group. On a clash, a fresh equipment ID is chosen and unpacked back
        // into both fields so the three stay consistent.
        int packed = CodecHelpers.PackFields(item.SysID, item.NumberID);
        if (HasEquipmentId(packed, item.Type))
        {
            item.EquID = NextEquipmentId(item.Type);
            int sysId, numberId;
            CodecHelpers.UnpackFields(item.EquID, out sysId, out numberId);
            item.SysID = sysId;
            item.NumberID = numberId;
        }
        string format;
        if (item.Type == 1)
        {
            format = PrimaryFormat;
        }
        else
        {
            format = SecondaryFormat;
        }
        string name = item.Name;
        // An empty name starts as the counter 1 in the chosen format; with a format of D2 this is
        // 01.
        if (string.IsNullOrEmpty(name))
        {
            name = 1.ToString(format);
        }
        // A taken name is replaced by the first free counter from 1 to Capacity; if all are taken,
        // the name ends as Capacity formatted.
        if (ContainsName(name))
        {
            for (int i = 1; i <= Capacity; i++)
            {
                name = i.ToString(format);
                if (!ContainsName(name)) { break; }
            }
        }
        item.ID = id;
        item.Name = name;
        return item;
    }

    /// <summary>
    /// Builds a type 3 entry with the first free ID, a resource text name and EquID 0xFFFFFF split
    /// into SysID and NumberID. Unlike CreateItem, it checks neither names nor equipment IDs, and
    /// like it, it does not add the entry.
    /// </summary>
    public ItemRecord2 CreateDefaultItem()
    {
        ItemRecord2 item = new ItemRecord2();
        item.Type = 3;
        int id = item.ID;
        if (ContainsId(id))
        {
            for (id = 1; id < Capacity; id++)
            {
                if (!ContainsId(id)) { break; }
            }
        }
        item.ID = id;
        item.Name = ResourceText.GetText(3587);
        item.EquID = 0xFFFFFF;
        int sysId, numberId;
        CodecHelpers.UnpackFields(item.EquID, out sysId, out numberId);
        item.SysID = sysId;
        item.NumberID = numberId;
        return item;
    }

    public void RemoveItem(ItemRecord2 item)
    {
        InnerList.Remove(item);
    }

    /// <summary>
    /// Removes only the first entry whose name matches. The break is needed because changing
    /// InnerList inside the foreach would make the next enumeration step throw. An entry with a
    /// null Name throws here.
    /// </summary>
    public void RemoveByName(string name)
    {
        foreach (ItemRecord2 item in InnerList)
        {
            if (item.Name.Equals(name))
            {
                InnerList.Remove(item);
                break;
            }
        }
    }

    public bool ContainsId(int id)
    {
        foreach (ItemRecord2 item in InnerList)
        {
            if (item.ID == id) { return true; }
        }
        return false;
    }

    /// <summary>
    /// Uses string equality, so a null name matches entries whose Name is null.
    /// </summary>
    public bool ContainsName(string name)
    {
        foreach (ItemRecord2 item in InnerList)
        {
            if (item.Name == name) { return true; }
        }
        return false;
    }

    /// <summary>
    /// Type 1 searches only primary entries; every other value, including 3, searches type 2
    /// entries.
    /// </summary>
    public bool HasEquipmentId(int equId, int type)
    {
        List<ItemRecord2> items;
        if (type == 1)
        {
            items = GetPrimaryItems();
        }
        else
        {
            items = GetSecondaryItems();
        }
        foreach (ItemRecord2 item in items)
        {
            if (item.EquID == equId) { return true; }
        }
        return false;
    }

    /// <summary>
    /// Searches only the group chosen by type and returns the first entry with that ID, or null.
    /// </summary>
    public ItemRecord2 FindById(int id, int type)
    {
        List<ItemRecord2> items;
        if (type == 1)
        {
            items = GetPrimaryItems();
        }
        else
        {
            items = GetSecondaryItems();
        }
        foreach (ItemRecord2 item in items)
        {
            if (item.ID == id) { return item; }
        }
        return null;
    }

    /// <summary>
    /// Returns the first entry with the given OrderID, or null when none matches.
    /// </summary>
    public ItemRecord2 FindByOrder(int orderId)
    {
        foreach (ItemRecord2 item in InnerList)
        {
            if (item.OrderID == orderId) { return item; }
        }
        return null;
    }

    public ItemRecord2 FindByName(string name)
    {
        foreach (ItemRecord2 item in InnerList)
        {
            if (item.Name == name) { return item; }
        }
        return null;
    }

    /// <summary>
    /// Returns a new list, so callers may sort it without reordering the collection; type 3 entries
    /// belong to neither group.
    /// </summary>
    private List<ItemRecord2> GetPrimaryItems()
    {
        List<ItemRecord2> list = new List<ItemRecord2>();
        foreach (ItemRecord2 item in InnerList)
        {
            if (item.Type == 1) { list.Add(item); }
        }
        return list;
    }

    private List<ItemRecord2> GetSecondaryItems()
    {
        List<ItemRecord2> list = new List<ItemRecord2>();
        foreach (ItemRecord2 item in InnerList)
        {
            if (item.Type == 2) { list.Add(item); }
        }
        return list;
    }

    /// <summary>
    /// Makes a single pass in ascending EquID order and steps up whenever the current candidate is found.
    /// EquIDs 1,2 and 2,1 both give 3.
    /// </summary>
    public int NextEquipmentId(int type)
    {
        // Starting at 1 means 0 is never returned, and a gap is filled first: 1,3 gives 2.
        int equId = 1;
        List<ItemRecord2> items;
        if (type == 1)
        {
            items = GetPrimaryItems();
        }
        else
        {
            items = GetSecondaryItems();
        }
        // The single pass relies on ascending order; unsorted 2,1 would stop at 2, which is
        // already used.
        items.Sort(delegate(ItemRecord2 a, ItemRecord2 b) { return a.EquID.CompareTo(b.EquID); });
        foreach (ItemRecord2 item in items)
        {
            if (equId == item.EquID) { equId++; }
        }
        return equId;
    }

    /// <summary>
    /// A snapshot copy: later adds or removals do not change the returned list.
    /// </summary>
    public List<ItemRecord2> GetAllItems()
    {
        List<ItemRecord2> list = new List<ItemRecord2>();
        foreach (ItemRecord2 item in InnerList)
        {
            list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// Prepends an entry with OrderID 255 and a resource text name ahead of all stored entries;
    /// that entry is never stored in the collection.
    /// </summary>
    public List<ItemRecord2> GetItemsWithAllOption()
    {
        List<ItemRecord2> list = new List<ItemRecord2>();
        ItemRecord2 all = new ItemRecord2();
        all.OrderID = 255;
        all.Name = ResourceText.GetText(1824);
        list.Add(all);
        foreach (ItemRecord2 item in InnerList)
        {
            list.Add(item);
        }
        return list;
    }

    /// <summary>
    /// With fewer than two entries, nothing is sorted and the direction is not flipped, so the
    /// pending direction carries over to the next real sort.
    /// </summary>
    public void ToggleSort()
    {
        if (Count > 1)
        {
            if (_ascending)
            {
                InnerList.Sort(new SortComparer(SortOrder.Ascending));
            }
            else
            {
                InnerList.Sort(new SortComparer(SortOrder.Descending));
            }
            _ascending = !_ascending;
        }
    }

    public sealed class SortComparer : IComparer
    {
        /// <summary>
        /// Static, so constructing any comparer sets the sign used by every instance; ToggleSort
        /// builds one right before sorting.
        /// </summary>
        private static int _sign = 1;

        public SortComparer(SortOrder order)
        {
            if (order == SortOrder.Descending)
            {
                _sign = -1;
                return;
            }
            if (order == SortOrder.Ascending)
            {
                _sign = 1;
            }
        }

        /// <summary>
        /// Names are compared with the culture-sensitive string CompareTo and multiplied by the
        /// sign; if either argument is null, the result is 1.
        /// </summary>
        public int Compare(object x, object y)
        {
            ItemRecord2 first = (ItemRecord2)x;
            ItemRecord2 second = (ItemRecord2)y;
            if (x != null && y != null)
            {
                return first.Name.CompareTo(second.Name) * _sign;
            }
            return 1;
        }
    }
}
