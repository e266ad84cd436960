/*
 * Keeps an in-memory list of ItemGroup entries under a count limit, with lookups, filters, sorting
 * and removal over it; subclasses supply LoadItems and set the label and limit through the
 * protected setters. AddItem is where the list's rules are enforced: it refuses entries when the
 * list is full or when a second KindThree entry arrives, and otherwise rewrites a clashing ID,
 * name or per-kind color value using FirstFreeId, UniqueName and HasKindWithCount before storing
 * the entry and setting its owner. CreateItem prepares an entry with a free color value and a
 * generated name but does not store it, so its result still goes through AddItem. The label
 * doubles as the numeric format for generated names, so it should be set before names are
 * generated. Lookups and filters scan the list linearly and filters return new lists, while the
 * two sort methods reorder the shared list in place and flip their direction on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// 车辆信息表
/// </summary>
public abstract class ItemCollection
{
    /// <summary>
    /// 列表名称
    /// </summary>
    private string label;

    /// <summary>
    /// 车辆数量上限
    /// </summary>
    private int level;

    /// <summary>
    /// 名称正序排序方式
    /// </summary>
    private bool sortByNameAscending;

    /// <summary>
    /// 类型和名称正序排序方式
    /// </summary>
    private bool sortByKindAscending;

    /// <summary>
    /// (私有)车辆数据
    /// </summary>
    protected List<ItemGroup> items = new List<ItemGroup>();

    /// <summary>
    /// 枚举车辆信息
    /// </summary>
    /// <param name="encode">是否对部分信息加密输出</param>
    /// <returns>枚举列表</returns>
    public abstract List<ItemGroup> LoadItems(bool encode);

    /// <summary>
    /// 获取列表名称
    /// </summary>
    /// <returns>列表名称</returns>
    public string Label()
    {
        return label;
    }

    /// <summary>
    /// 设置列表名称
    /// </summary>
    /// <param name="value">列表名称</param>
    protected void SetLabel(string value)
    {
        // The value becomes the format string passed to Int32.ToString in UniqueName, so it must
        // be a valid numeric format, or name generation throws a FormatException.
        label = value;
    }

    /// <summary>
    /// 获取车辆数量上限
    /// </summary>
    /// <returns>当前车辆数量上限</returns>
    public int Level()
    {
        return level;
    }

    /// <summary>
    /// 设置车辆数量上限
    /// </summary>
    /// <param name="value">车辆数量上限</param>
    protected void SetLevel(int value)
    {
        // Until a subclass calls this the limit is 0, so HasRoom returns false and AddItem rejects
        // every entry.
        level = value;
    }

    /// <summary>
    /// 判断车辆数量是否超设置上限
    /// </summary>
    /// <returns>true:车辆数小于设置上限;false:车辆数大于或等于设置上限</returns>
    public bool HasRoom()
    {
        // A null list counts as full, so AddItem refuses instead of adding.
        if (items == null)
            return false;
        // The comparison is strict: with a limit of 5 and 5 entries this returns false.
        return items.Count < Level();
    }

    /// <summary>
    /// 获取车辆数量
    /// </summary>
    /// <returns>车辆数量</returns>
    public int ItemCount()
    {
        if (items == null)
            return 0;
        return items.Count;
    }

    /// <summary>
    /// 创建新车辆
    /// </summary>
    /// <param name="kind">车辆状态</param>
    /// <param name="autoFit">是否自动适配车辆数</param>
    /// <returns>创建的车辆</returns>
    public virtual ItemGroup CreateItem(GenerateMode kind, bool autoFit)
    {
        var item = new ItemGroup(kind);
        item.SetKind(kind);
        // Only entries whose GetIsActive() is false get a color value and a generated name;
        // otherwise the entry keeps what the ItemGroup constructor gave it.
        if (!item.GetIsActive())
        {
            item.GetColorSet().SetValue(NextSuffix(kind, autoFit));
            // Name generation starts from 1. The entry is not added here, so AddItem may still
            // change its ID, name or color value.
            item.Name = UniqueName(1);
        }
        return item;
    }

    /// <summary>
    /// 添加新车辆
    /// </summary>
    /// <param name="item">车辆</param>
    /// <returns>是否成功</returns>
    public virtual bool AddItem(ItemGroup item)
    {
        // Any exception during the checks or the add is swallowed and reported as false, the same
        // result as a rejected entry.
        try
        {
            if (item == null)
                return false;
            var list = items;
            // Capacity and the KindThree rule are checked before the entry is touched, so a
            // rejected entry comes back unmodified.
            if (!HasRoom())
                return false;
            if (item.GetKind() == GenerateMode.KindThree && HasKindThree())
                return false;

            var id = item.ID;
            var count = (int)item.GetColorSet();
            var name = item.Name;
            // A clashing ID is replaced by the lowest unused one; for example, with IDs 0, 1 and 3
            // present, the entry gets 2.
            if (HasId(id))
                id = FirstFreeId();
            // The replacement name is derived from the final ID, so a renamed entry's name follows
            // its possibly reassigned ID.
            if (string.IsNullOrEmpty(name) || HasName(name))
                name = UniqueName(id);
            // Color values only need to be unique within one kind; for example, a KindOne entry
            // with value 2, while KindOne values 2 and 3 are taken, ends at 4.
            while (HasKindWithCount(item.GetKind(), count))
                count++;

            // The resolved values are written back onto the caller's object only after all checks
            // pass, and the entry then points to this collection as its owner.
            item.ID = id;
            item.GetColorSet().SetValue(count);
            item.Name = name;
            item.SetOwner(this);
            // list is the same reference as items, so this adds to the collection itself.
            list.Add(item);
            return true;
        }
        catch (Exception)
        {
        }
        return false;
    }

    /// <summary>
    /// 获取尚未使用的最小车辆编号
    /// </summary>
    /// <returns>尚未使用的最小车辆编号</returns>
    public int FirstFreeId()
    {
        // The scan stops at ItemGroup.GetDefaultId() even if that ID is taken, so when every lower
        // ID is occupied the result can equal an ID already in use.
        int id = 0;
        while (HasId(id) && id < ItemGroup.GetDefaultId())
            id++;
        return id;
    }

    /// <summary>
    /// 获取尚未使用的车辆编号
    /// </summary>
    /// <param name="kind">车辆状态</param>
    /// <param name="autoFit">是否自动适配车辆数</param>
    /// <returns>尚未使用的编号</returns>
    public int NextSuffix(GenerateMode kind, bool autoFit)
    {
        // None maps to 0 and KindThree to the default color set's value, without checking existing
        // entries.
        if (kind == GenerateMode.None)
            return 0;
        if (kind == GenerateMode.KindThree)
            return ItemGroup.GetDefaultColorSet().GetValue();

        // Other kinds search upward from 1; for example, with KindTwo values 1 and 2 taken and
        // autoFit false, the loop ends at 3, provided ItemGroup.PaleColor is above 3.
        var colorSet = new ColorSet(1);
        // tries caps the search at ItemGroup.PaleColor - 1 steps; if the cap is reached, the
        // returned value may still belong to an existing entry of that kind.
        var tries = 1;
        if (autoFit)
        {
            // With autoFit, the next candidate is the ColorSet returned by Offset, which replaces
            // colorSet; the other branch raises the value on the same object.
            while (HasKindWithCount(kind, colorSet.GetValue()) && tries < ItemGroup.PaleColor)
            {
                colorSet = colorSet.Offset(1);
                tries++;
            }
        }
        else
        {
            while (HasKindWithCount(kind, colorSet.GetValue()) && tries < ItemGroup.PaleColor)
            {
                colorSet.SetValue(colorSet.GetValue() + 1);
                tries++;
            }
        }
        return colorSet.GetValue();
    }

    /// <summary>
    /// 获取车辆名称
    /// </summary>
    /// <param name="id">car ID</param>
    /// <returns>car name</returns>
    public string UniqueName(int id)
    {
        // Label() is the numeric format for the ID, and the loop retries with the incremented
        // counter until HasName finds no entry with the formatted name.
        var name = id.ToString(Label());
        while (HasName(name))
        {
            var previous = id++;
            var current = previous;
            name = current.ToString(Label());
        }
        return name;
    }

    /// <summary>
    /// 判断gps车辆是否已添加
    /// </summary>
    /// <returns>已添加返回true;未添加返回false</returns>
    public bool HasKindThree()
    {
        // Returns at the first KindThree entry; AddItem uses this to refuse a second one.
        foreach (var item in items)
        {
            if (item.GetKind().Equals(GenerateMode.KindThree) == false) continue;
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断车辆编号是否已存在
    /// </summary>
    /// <param name="id">车辆编号</param>
    /// <returns>true:已存在;false:不存在</returns>
    public bool HasId(int id)
    {
        // Also drives FirstFreeId and the ID clash check in AddItem.
        int itemId;
        foreach (var item in items)
        {
            itemId = item.ID;
            if (itemId.Equals(id) == false) continue;
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断车辆编号是否已存在
    /// </summary>
    /// <param name="kind">车辆状态</param>
    /// <param name="count">车辆编号</param>
    /// <returns>true:已存在;false:不存在</returns>
    public bool HasKindWithCount(GenerateMode kind, int count)
    {
        // Kind and color value must both match, so the same value under different kinds is not a
        // clash.
        int value;
        foreach (var item in items)
        {
            if (item.GetKind() != kind) continue;
            value = item.GetColorSet().GetValue();
            if (value.Equals(count) == false) continue;
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断车辆名称是否已存在
    /// </summary>
    /// <param name="name">车辆名称</param>
    /// <returns>true:已存在;false:不存在</returns>
    public bool HasName(string name)
    {
        // Uses ordinal, case-sensitive string equality; an entry with a null Name makes this
        // throw, which AddItem turns into false.
        foreach (var item in items)
        {
            if (item.Name.Equals(name) == false) continue;
            return true;
        }
        return false;
    }

    /// <summary>
    /// 通过车辆编号查询车辆
    /// </summary>
    /// <param name="id">车辆编号</param>
    /// <returns>查询到的车辆,null表示查询不到</returns>
    public ItemGroup FindById(int id)
    {
        foreach (var item in items)
        {
            if (item.ID.Equals(id) == false) continue;
            return item;
        }
        return null;
    }

    /// <summary>
    /// 通过车辆名称查询车辆
    /// </summary>
    /// <param name="name">车辆名称</param>
    /// <returns>查询到的车辆,null表示查询不到</returns>
    public ItemGroup FindByName(string name)
    {
        // Uses the same equality as HasName and returns the first match in list order.
        foreach (var item in items)
        {
            if (item.Name.Equals(name) == false) continue;
            return item;
        }
        return null;
    }

    /// <summary>
    /// 通过状态和车辆编号查询车辆
    /// </summary>
    /// <param name="kind">车辆状态</param>
    /// <param name="count">车辆编号</param>
    /// <returns>查询到的车辆,null表示查询不到</returns>
    public ItemGroup FindByKindAndCount(GenerateMode kind, int count)
    {
        // Same test as HasKindWithCount, but returns the matching entry.
        int value;
        foreach (var item in items)
        {
            if (item.GetKind() != kind) continue;
            value = item.GetColorSet().GetValue();
            if (value.Equals(count) == false) continue;
            return item;
        }
        return null;
    }

    /// <summary>
    /// 获取车辆在分组中的顺序
    /// </summary>
    /// <param name="item">车辆</param>
    /// <param name="groupId">车辆分组ID</param>
    /// <returns>车辆在分组中的顺序</returns>
    public int IndexInGroup(ItemGroup item, int groupId)
    {
        // The position is within the filtered group list, not the whole list, and is -1 when the
        // entry is not in that group.
        var group = GetGroup(groupId);
        return group.IndexOf(item);
    }

    /// <summary>
    /// 获取分组车辆数量
    /// </summary>
    /// <param name="groupId">车辆分组ID</param>
    /// <returns>分组车辆数量</returns>
    public int GroupSize(int groupId)
    {
        // Builds the filtered list only to count it, so each call scans every entry.
        var group = GetGroup(groupId);
        return group.Count;
    }

    /// <summary>
    /// 获取指定分组内的车辆
    /// </summary>
    /// <param name="groupId">分组ID</param>
    /// <returns>指定分组内的车辆</returns>
    public List<ItemGroup> GetGroup(int groupId)
    {
        // Returns a new list, so adding to or removing from it leaves the collection unchanged,
        // though the entries themselves are shared.
        var result = new List<ItemGroup>();
        if (items != null)
        {
            foreach (var item in items)
            {
                if (item.GroupID.Equals(groupId) == false) continue;
                result.Add(item);
            }
        }
        return result;
    }

    /// <summary>
    /// 查询删除车辆数量
    /// </summary>
    /// <returns>删除车辆数量</returns>
    public int CountComplete()
    {
        // Counts entries whose GetIsActive() returns true, the same test RemoveComplete uses to
        // drop entries.
        var count = 0;
        foreach (var item in items)
        {
            if (item.GetIsActive() == false) continue;
            count++;
        }
        return count;
    }

    /// <summary>
    /// 对车辆按名称排序
    /// </summary>
    public void SortByName()
    {
        // The flag starts false, so the first call sorts descending and the next ascending; a list
        // with 0 or 1 entry returns early and leaves the flag unchanged.
        var list = items;
        if (list.Count <= 1)
            return;
        if (sortByNameAscending)
            list.Sort(new NameComparer(SortOrder.Ascending));
        else
            list.Sort(new NameComparer(SortOrder.Descending));
        sortByNameAscending = !sortByNameAscending;
    }

    /// <summary>
    /// 对车辆按类型和名称排序
    /// </summary>
    public void SortByKindAndName()
    {
        // Alternates direction the same way as SortByName, using its own flag.
        var list = items;
        if (list.Count <= 1)
            return;
        if (sortByKindAscending)
            list.Sort(new KindNameComparer(SortOrder.Ascending));
        else
            list.Sort(new KindNameComparer(SortOrder.Descending));
        sortByKindAscending = !sortByKindAscending;
    }

    /// <summary>
    /// 删除车辆
    /// </summary>
    /// <param name="item">要删除的车辆</param>
    public void Remove(ItemGroup item)
    {
        if (item == null)
            return;
        // Removes only the first entry equal to item under ItemGroup's equality; an entry not in
        // the list is ignored.
        items.Remove(item);
    }

    /// <summary>
    /// 删除数据库中标记删除的车辆
    /// </summary>
    public void RemoveComplete()
    {
        // The index advances only when nothing was removed, because a removal shifts the next
        // entry into the current slot.
        int index = 0;
        while (index < items.Count)
        {
            if (items[index].GetIsActive())
                items.Remove(items[index]);
            else
                index++;
        }
    }

    /// <summary>
    /// 返回所有车辆
    /// </summary>
    public List<ItemGroup> PreviousItems()
    {
        // Copies references into a new list; PrecedingItems and GetAllCopies build the same
        // result.
        var result = new List<ItemGroup>();
        if (items != null)
        {
            foreach (var item in items)
            {
                result.Add(item);
            }
        }
        return result;
    }

    /// <summary>
    /// 返回所有车辆
    /// </summary>
    /// <returns>所有车辆</returns>
    public List<ItemGroup> PrecedingItems()
    {
        var result = new List<ItemGroup>();
        if (items != null)
        {
            foreach (var item in items)
            {
                result.Add(item);
            }
        }
        return result;
    }

    /// <summary>
    /// 返回指定分组内及未分组的车辆
    /// </summary>
    /// <param name="groupId">车辆分组ID</param>
    /// <returns>指定车辆分组内及未分组的车辆</returns>
    public List<ItemGroup> GetGroupMembers(int groupId)
    {
        var result = new List<ItemGroup>();
        if (items != null)
        {
            foreach (var item in items)
            {
                // Entries in the default group are kept along with those in groupId, so ungrouped
                // entries appear for every group.
                if (item.GroupID != ItemGroup.GetDefaultGroupId() && item.GroupID != groupId) continue;
                result.Add(item);
            }
        }
        return result;
    }

    /// <summary>
    /// 查询未分组车辆数量
    /// </summary>
    /// <returns>未分组车辆数量</returns>
    public int CountUngrouped()
    {
        var count = 0;
        foreach (var item in items)
        {
            // Only entries still in the default group are counted.
            if (item.GroupID != ItemGroup.GetDefaultGroupId()) continue;
            count++;
        }
        return count;
    }

    /// <summary>
    /// 查询第一类车辆列表
    /// </summary>
    /// <returns>第一类车辆</returns>
    public List<ItemGroup> GetKindOneItems()
    {
        var result = new List<ItemGroup>();
        if (items != null)
        {
            foreach (var item in items)
            {
                // Same filter as GetKindOneEntries.
                if (item.GetKind() != GenerateMode.KindOne) continue;
                result.Add(item);
            }
        }
        return result;
    }

    /// <summary>
    /// 返回所有车辆列表
    /// </summary>
    public List<ItemGroup> GetAllCopies()
    {
        var result = new List<ItemGroup>();
        if (items != null)
        {
            foreach (var item in items)
            {
                result.Add(item);
            }
        }
        return result;
    }

    /// <summary>
    /// 查询第二类车辆列表
    /// </summary>
    /// <returns>第二类车辆</returns>
    public List<ItemGroup> GetKindTwoItems()
    {
        var result = new List<ItemGroup>();
        if (items != null)
        {
            foreach (var item in items)
            {
                // Only KindTwo entries are kept.
                if (item.GetKind() != GenerateMode.KindTwo) continue;
                result.Add(item);
            }
        }
        return result;
    }

    /// <summary>
    /// 查询第一类车辆
    /// </summary>
    /// <returns>第一类车辆</returns>
    public List<ItemGroup> GetKindOneEntries()
    {
        var result = new List<ItemGroup>();
        if (items != null)
        {
            foreach (var item in items)
            {
                if (item.GetKind() != GenerateMode.KindOne) continue;
                result.Add(item);
            }
        }
        return result;
    }

    /// <summary>
    /// 按类型和名称排序的比较方式
    /// </summary>
    private sealed class KindNameComparer : IComparer<ItemGroup>
    {
        /// <summary>
        /// 构造排序方式
        /// </summary>
        /// <param name="order">排序方式</param>
        public KindNameComparer(SortOrder order)
        {
            // direction is static, so each new comparer sets it for every instance of this class;
            // any other SortOrder value leaves it as it was.
            if (order == SortOrder.Descending)
                direction = -1;
            else if (order == SortOrder.Ascending)
                direction = 1;
        }

        /// <summary>
        /// 排序方式
        /// </summary>
        private static int direction = 1;

        /// <summary>
        /// 比较方法
        /// </summary>
        /// <param name="x">尾车辆</param>
        /// <param name="y">首车辆</param>
        /// <returns>排序结果</returns>
        public int Compare(ItemGroup x, ItemGroup y)
        {
            // A null x sorts before a non-null y, and a non-null x after a null y.
            if (x == null || y == null)
            {
                if (x != null && y == null)
                    return 1;
                return -1;
            }
            // Kinds order by the enum's underlying value and names only break ties within a kind;
            // direction reverses both.
            if (x.GetKind() != y.GetKind())
                return x.GetKind().CompareTo(y.GetKind()) * direction;
            // String.CompareTo compares using the current culture.
            return x.Name.CompareTo(y.Name) * direction;
        }
    }

    /// <summary>
    /// 按名称排序的比较方式
    /// </summary>
    private sealed class NameComparer : IComparer<ItemGroup>
    {
        /// <summary>
        /// 构造排序方式
        /// </summary>
        /// <param name="order">排序方式</param>
        public NameComparer(SortOrder order)
        {
            // As in KindNameComparer, the static direction is shared by all instances, and other
            // SortOrder values leave it unchanged.
            if (order == SortOrder.Descending)
                direction = -1;
            else if (order == SortOrder.Ascending)
                direction = 1;
        }

        /// <summary>
        /// 排序方式
        /// </summary>
        private static int direction = 1;

        /// <summary>
        /// 比较方法
        /// </summary>
        /// <param name="x">尾车辆</param>
        /// <param name="y">首车辆</param>
        /// <returns>排序结果</returns>
        public int Compare(ItemGroup x, ItemGroup y)
        {
            // Nulls are ordered the same way as in KindNameComparer.
            if (x == null || y == null)
            {
                if (x != null && y == null)
                    return 1;
                return -1;
            }
            // Names compare with the current culture, and direction reverses the order for a
            // descending sort.
            return x.Name.CompareTo(y.Name) * direction;
        }
    }
}
