/*
 * A capacity-limited list of ListEntry items that keeps ids and names unique when entries are
 * added through TryAdd. TryAdd also assigns each entry's final id, name and owner. The lookups
 * scan the list linearly and need exact matches. SortItems relies on ListEntry's own comparison.
 */
using JALBETIX.IO;
using System;
using System.Collections;
using System.Collections.Generic;

public sealed class ItemList : CollectionBase {
    private string nameTemplate;
    private int maxCount;
    private int groupId;
    public ItemList(string settingsNameTemplate, int maxSettings, int groupID) {
        this.nameTemplate = settingsNameTemplate;
        this.maxCount = maxSettings;
        this.groupId = groupID;
        base.InnerList.Clear();
    }
    public bool HasRoom() {
        if ((base.InnerList != null) && (base.InnerList.Count < this.maxCount)) {
            return true;
        }
        return false;
    }
    internal int GetGroupId() {
        return this.groupId;
    }
    /// <summary>
    /// A taken id is replaced by the lowest free one counting up from 0, stopping once it reaches
    /// maxCount: with ids {0,1} present, PM.ID 1 becomes 2. An empty name becomes ID+1 formatted
    /// with the template. A taken name is replaced by the first free one among 1..maxCount,
    /// formatted the same way. Any exception, such as one from a null PM, yields false.
    /// </summary>
    public bool TryAdd(ListEntry PM) {
        try {
            if (this.HasRoom()) {
                int ID = PM.ID;
                string Name = PM.Name;
                if (this.IdExists(ID)) {
                    ID = 0;
                    while (this.IdExists(ID)) {
                        ID++;
                        if (ID >= this.maxCount) {
                            break;
                        }
                    }
                }
                if (string.IsNullOrEmpty(Name)) {
                    Name = (ID + 1).ToString(this.nameTemplate);
                }
                if (this.NameExists(Name)) {
                    for (int TheCounter = 1; TheCounter <= this.maxCount; TheCounter++) {
                        Name = TheCounter.ToString(this.nameTemplate);
                        if (!this.NameExists(Name)) {
                            break;
                        }
                    }
                }
                PM.ID = ID;
                PM.Name = Name;
                PM.SetOwner(this);
                base.InnerList.Add(PM);
                return true;
            }
        } catch {
        }
        return false;
    }
    /// <summary>
    /// Uses a case-sensitive ordinal match, and an entry with a null Name throws here.
    /// </summary>
    public bool NameExists(string TheName) {
        foreach (ListEntry PM in base.InnerList) {
            if (PM.Name.Equals(TheName)) {
                return true;
            }
        }
        return false;
    }
    public bool IdExists(int TheID) {
        foreach (ListEntry PM in base.InnerList) {
            int ID = PM.ID;
            if (ID.Equals(TheID)) {
                return true;
            }
        }
        return false;
    }
    public ListEntry FindByName(string TheName) {
        foreach (ListEntry PM in base.InnerList) {
            if (PM.Name.Equals(TheName)) {
                return PM;
            }
        }
        return null;
    }
    public ListEntry FindById(int TheID) {
        foreach (ListEntry PM in base.InnerList) {
            int ID = PM.ID;
            if (ID.Equals(TheID)) {
                return PM;
            }
        }
        return null;
    }
    public int IndexOfItem(ListEntry PM) {
        return base.InnerList.IndexOf(PM);
    }
    /// <summary>
    /// Returns a new list holding the same entry objects, so later adds or removals on this
    /// collection do not change it.
    /// </summary>
    public List<ListEntry> ToList() {
        List<ListEntry> TheOutput = new List<ListEntry>();
        foreach (ListEntry PM in base.InnerList) {
            TheOutput.Add(PM);
        }
        return TheOutput;
    }
    /// <summary>
    /// ArrayList.Sort uses each ListEntry's IComparable implementation and throws if the entries
    /// have none.
    /// </summary>
    public void SortItems() {
        if (this.Count > 1) {
            base.InnerList.Sort();
        }
    }
    public void RemoveItem(ListEntry PM) {
        base.InnerList.Remove(PM);
    }
}
