/*
 * Keeps a capacity-limited list of SortableItem objects and makes each added item's ID, Name and
 * Number differ from those already stored. The format string and capacity passed to the
 * constructor drive Add. The capacity bounds the item count and the ranges searched for
 * replacement IDs and names. The format string turns numbers into generated names. Lookup and
 * Contains methods scan the list linearly and stop at the first match, while ToggleSort switches
 * between ascending and descending name order through a nested comparer whose direction lives in a
 * static field.
 */
using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// 消息集合。
/// </summary>
public sealed class NumberedCollection : CollectionBase
{
    // 字段
    private bool sortAscending = true;
    /// <summary>
    /// Numeric format passed to int.ToString when Add builds names, so with "D3" the number 5
    /// becomes "005".
    /// </summary>
    private string valueFormat; // 数值类型的输出格式。
    /// <summary>
    /// Add refuses items once the list holds this many, and it also bounds the searches:
    /// replacement IDs are tried from 0 to maxCount-1 and replacement names from 1 to maxCount.
    /// </summary>
    private int maxCount; // 消息最大容量。

    // 构造函数
    public NumberedCollection(string format, int capacity)
    {
        SetPrefix(format); // 初始化数值类型的输出格式。
        SetStart(capacity); // 初始化消息最大容量。
    }

    // 访问器
    /// <summary>
    /// 数值类型的输出格式。
    /// </summary>
    public string GetPrefix()
    {
        return this.valueFormat;
    }

    // 变更器
    /// <summary>
    /// 初始化数值类型的输出格式。
    /// </summary>
    protected void SetPrefix(string value)
    {
        this.valueFormat = value;
    }

    /// <summary>
    /// 消息最大容量。
    /// </summary>
    public int GetStart()
    {
        return this.maxCount;
    }

    /// <summary>
    /// 初始化消息最大容量。
    /// </summary>
    protected void SetStart(int value)
    {
        this.maxCount = value;
    }

    // 方法
    /// <summary>
    /// 是否未达到最大容量。
    /// </summary>
    public bool IsFull()
    {
        // True while there is still room. With capacity 3, two stored items give true and three
        // give false. A capacity of zero or less makes every call return false, so Add then
        // rejects everything.
        int count = this.InnerList.Count;
        if (count < this.GetStart())
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 新建一条消息。
    /// </summary>
    public SortableItem CreateItem()
    {
        SortableItem instance = new SortableItem();
        return instance;
    }
    /// <summary>
    /// 添加一条消息。
    /// </summary>
    public bool Add(SortableItem item)
    {
        // A null item is rejected with false instead of throwing.
        if (item == null) { return false; }
        // 如果未达到最大容量，则添加消息。
        if (this.IsFull())
        {
            // Working copies. The item's own properties are written only after all three values
            // are settled, just before insertion.
            int temp_id = item.ID;
            string temp_name = item.Name;
            string temp_num = item.Number;
            // 如果该标识已被占用，则为其重设标识以避免重复。
            if (this.ContainsId(temp_id))
            {
                // Only runs when the ID is already taken, and picks the lowest unused ID from 0
                // upward. With IDs 0 and 1 stored and an incoming ID of 1, temp_id ends as 2.
                for (temp_id = 0; temp_id < this.GetStart(); temp_id++)
                {
                    if (this.ContainsId(temp_id) == false)
                    {
                        break;
                    }
                }
            }
            // 如果该名称为空，则以标识生成一个名称。
            if (string.IsNullOrEmpty(temp_name))
            {
                // An empty or null name is built from the final ID plus one, so ID 2 with format
                // "D3" gives "003".
                temp_name = (temp_id + 1).ToString(this.GetPrefix());
            }
            // 如果该名称已被添加，则为其重新设置名称。
            if (this.ContainsName(temp_name))
            {
                // Tries 1, 2, 3 and so on, formatted the same way, until a name not yet stored is
                // found. This also catches a generated name that already exists.
                for (int i = 1; i <= this.GetStart(); i++)
                {
                    temp_name = i.ToString(this.GetPrefix());
                    if (this.ContainsName(temp_name) == false)
                    {
                        break;
                    }
                }
            }
            // 如果该编号已被添加，则为其重新设置编号。
            while (this.ContainsNumber(temp_num))
            {
                // A numeric number is incremented, so "7" becomes "8". Any other text gets "1"
                // appended, so "A" becomes "A1" and then "A11". A null number that matches becomes
                // "1", because null + 1 concatenates to "1". The loop repeats until the value is
                // unused.
                int num;
                if (int.TryParse(temp_num, out num))
                {
                    temp_num = (num + 1).ToString();
                }
                else
                {
                    temp_num = temp_num + 1;
                }
            }
            item.ID = temp_id;
            item.Name = temp_name;
            item.Number = temp_num;
            // The item object itself is stored and its properties were overwritten above, so the
            // caller's reference sees the adjusted ID, Name and Number.
            this.InnerList.Add(item);
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 套取指定标识的消息。
    /// </summary>
    public SortableItem FindById(int id)
    {
        // Returns the first item with the given ID, or null when there is none. Add keeps IDs
        // distinct at insertion, so there is at most one match unless an item's ID is changed
        // afterwards.
        SortableItem item = null;
        foreach (SortableItem msg in this.InnerList)
        {
            item = msg;
            if (item.ID == id)
            {
                return item;
            }
        }
        return null;
    }
    /// <summary>
    /// 移除该消息。
    /// </summary>
    public void Remove(SortableItem item)
    {
        SortableItem target = item;
        if (target != null)
        {
            // ArrayList.Remove drops the first element equal to item and does nothing when it is
            // absent. A null argument is ignored by the check above.
            this.InnerList.Remove(item);
        }
    }
    /// <summary>
    /// 套取指定名称的消息。
    /// </summary>
    public SortableItem FindByName(string name)
    {
        // Compares names with string equality and returns the first match, or null when none
        // matches.
        SortableItem item = null;
        foreach (SortableItem msg in this.InnerList)
        {
            item = msg;
            if (item.Name == name)
            {
                return item;
            }
        }
        return null;
    }
    /// <summary>
    /// 是否有指定标识的消息。
    /// </summary>
    public bool ContainsId(int id)
    {
        SortableItem item = null;
        foreach (SortableItem msg in this.InnerList)
        {
            item = msg;
            int v = item.ID;
            if (v.Equals(id))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 是否有指定名称的消息。
    /// </summary>
    public bool ContainsName(string name)
    {
        SortableItem item = null;
        foreach (SortableItem msg in this.InnerList)
        {
            item = msg;
            // Calls Equals on each stored name, so stored names are expected to be non-null. Add
            // always gives an item a non-empty name.
            if (item.Name.Equals(name))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 是否有指定编号的消息。
    /// </summary>
    public bool ContainsNumber(string number)
    {
        SortableItem item = null;
        foreach (SortableItem msg in this.InnerList)
        {
            item = msg;
            // The == operator compares string values, and a null number matches a stored null.
            if (item.Number == number)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 排序。
    /// </summary>
    public void ToggleSort()
    {
        // With zero or one item nothing is sorted and the direction flag is not flipped, so the
        // next call with more items still uses the pending direction.
        if (this.Count > 1)
        {
            if (this.sortAscending)
            {
                // The first call sorts ascending by Name, then the flag flips so the next call
                // sorts descending. For example, names B, A, C become A, B, C and then C, B, A.
                this.InnerList.Sort(new SortComparer(SortOrder.Ascending));
            }
            else
            {
                this.InnerList.Sort(new SortComparer(SortOrder.Descending));
            }
            this.sortAscending = !this.sortAscending;
        }
    }
    /// <summary>
    /// Orders SortableItem objects by Name using string.CompareTo. The result is multiplied by
    /// relation, so 1 keeps the order and -1 reverses it.
    /// </summary>
    public sealed class SortComparer : IComparer
    {
        public SortComparer(SortOrder order)
        {
            if (order == SortOrder.Descending)
            {
                relation = -1;
            }
            else if (order == SortOrder.Ascending)
            {
                relation = 1;
            }
        }

        /// <summary>
        /// Static, so each new SortComparer overwrites the value shared by every instance. A
        /// SortOrder other than Ascending or Descending leaves the previous value in place.
        /// </summary>
        private static int relation = 1;

        public int Compare(object a, object b)
        {
            SortableItem x = (SortableItem)a;
            SortableItem y = (SortableItem)b;
            if (a != null)
            {
                if (b != null)
                {
                    return x.Name.CompareTo(y.Name) * relation;
                }
            }
            // A null on either side yields 1, whatever the sort direction.
            return 1;
        }
    }
}
