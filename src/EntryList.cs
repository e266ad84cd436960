/*
 * Keeps the Signal entries of one CacheEntry and gives each a stored index, a numeric ID and a
 * name. The owner's binding, reached through GetDefinition, supplies the bounds and number format
 * and answers whether an index or name is taken. IDs are checked against this list alone. AddEntry
 * and ReplaceEntry link an entry to this list, while CreateEntry only prepares a Signal for the
 * caller to add. Lookups scan the list linearly and return the first match.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public sealed class EntryList : System.Collections.CollectionBase {

    /// <summary>
    /// The constructor sets this to a non-null owner, but SetOwner accepts null later, which is why
    /// the methods below check GetOwner or GetDefinition first.
    /// </summary>
    private CacheEntry owner;

    public EntryList(CacheEntry owner) {
        if (owner != null) {
            SetOwner(owner);
        } else {
            throw new ArgumentNullException();
        }
    }

    public CacheEntry GetOwner() {
        return owner;
    }

    public void SetOwner(CacheEntry value) {
        owner = value;
    }

    /// <summary>
    /// Definition of the owner, or null without an owner.
    /// </summary>
    public BindingPair GetDefinition() {
        if (GetOwner() == null) {
            return null;
        } else {
            return GetOwner().GetBinding();
        }
    }

    /// <summary>
    /// Indexer by position.
    /// </summary>
    public Signal this[int iPosition] {
        // Looks up by the index stored on each Signal, not by list position, and returns null when
        // no entry holds that index.
        get {
            return FindByIndex(iPosition);
        }
    }

    /// <summary>
    /// Entry by name.
    /// </summary>
    public Signal GetByName(string strBezeichnung) {
        return FindByName(strBezeichnung);
    }

    /// <summary>
    /// New entry on the next free position.
    /// </summary>
    public Signal CreateEntry() {
        // Without an owner or binding a bare Signal is returned, and outside backup mode the
        // result is null, so callers must handle both.
        if (GetOwner() == null || GetDefinition() == null) {
            return new Signal();
        }
        if (GetOwner().IsBackupMode()) {
            Signal toRet = new Signal();
            toRet.SetIndex(FindFreeIndex());
            toRet.SetNumber(FindFreeNumber());
            // Names default to the one-based position, so index 2 gives 3 formatted with the
            // binding's number format. With no free index, FindFreeIndex gives -1 and the name
            // comes from 0.
            string str_Nr = (toRet.GetIndex() + 1).ToString(GetOwner().GetBinding().GetNumberFormat());
            if (GetDefinition().ContainsName(str_Nr)) {
                toRet.SetName(MakeUniqueName(str_Nr));
            } else {
                toRet.SetName(str_Nr);
            }
            return toRet;
        }
        return null;
    }

    /// <summary>
    /// Next free position
    /// </summary>
    public int FindFreeIndex() {
        // Asks the binding, not this list, whether a position is taken. Positions run from 0 to
        // GetMaxCount minus 1, and the owner must be non-null.
        for (int i = 0; i < GetOwner().GetBinding().GetMaxCount(); ++i) {
            if (!GetDefinition().IsIndexUsed(i)) {
                return i;
            }
        }
        // When every position is used this returns -1, which AddEntry refuses.
        return -1;
    }

    /// <summary>
    /// Get next free record ID.
    /// </summary>
    public int FindFreeNumber() {
        // IDs start at 1 and are checked only against entries in this list. A result of 0 means
        // none is free, for example when GetMaxNumber is below 1.
        for (int i = 1; i <= GetOwner().GetBinding().GetMaxNumber(); ++i) {
            if (!ContainsId(i)) {
                return i;
            }
        }
        return 0;
    }

    /// <summary>
    /// Get free String ID.
    /// </summary>
    public string MakeUniqueName(string ID) {
        string next;
        int nextCounter = 1;
        while (true) {
            // The suffix is the resolved resource text followed by the counter, tried as 1, 2, 3
            // and so on until the binding reports the name as unused.
            next = ResourceStrings.Resolve(323536160) + nextCounter.ToString();
            // FitLength shortens ID so that ID plus suffix stays within
            // AppState.DefaultBufferSize. The suffix grows with each extra counter digit, so later
            // tries may cut ID further.
            next = ResourceText.FitLength(ID, AppState.DefaultBufferSize - next.Length) + next;
            if (!GetDefinition().ContainsName(next)) {
                return next;
            }
            nextCounter++;
        }
    }

    /// <summary>
    /// Get the List of entries.
    /// </summary>
    /// <param name="bNull">null value included</param>
    public List<CodeEntry> ExportRows(bool bNull) {
        List<CodeEntry> toRet = new List<CodeEntry>();
        if (bNull) {
            toRet.Add(CodeEntry.GetPrimaryEntry());
        }
        // Rows follow the current list order, so sort first if the export should be ordered by
        // name.
        foreach (Signal value in InnerList) {
            toRet.Add(new CodeEntry(value.GetIndex(), value.GetName()));
        }
        return toRet;
    }

    public bool TryAddEntry(object item) {
        Signal obj = item as Signal;
        if (obj != null) {
            return AddEntry(obj);
        } else {
            return false;
        }
    }

    /// <summary>
    /// Adds an entry.
    /// </summary>
    public bool AddEntry(Signal item) {
        if (item != null) {
            // An entry already owned by this list counts as added and is left unchanged, so a
            // second AddEntry cannot put it in twice.
            if (item.GetOwner() == this) {
                return true;//already contained.
            }
            // Without a binding no checks apply: every entry gets index 0 and the current count
            // plus 1 as ID, so with two entries present the third gets ID 3.
            if (GetDefinition() == null) {
                item.Reset();
                item.SetIndex(0);
                item.SetNumber(InnerList.Count + 1);
                item.SetOwner(this);
                InnerList.Add(item);
            } else if (GetOwner().IsBackupMode() && GetDefinition().IsIndexSupported()) {
                item.Reset();
                // Reset runs first, so these checks see the values the item holds after Reset. A
                // taken index is replaced by the first free one.
                if (GetDefinition().IsIndexUsed(item.GetIndex())) {
                    item.SetIndex(FindFreeIndex());
                }
                // When no position is free, the item is refused before its ID, name or owner
                // change.
                if (item.GetIndex() < 0) {
                    return false;
                }
                // ID 0 counts as unset, so both a missing and a duplicate ID get the lowest free
                // ID from 1 upward.
                if (item.GetNumber() == 0 || ContainsId(item.GetNumber())) {
                    item.SetNumber(FindFreeNumber());
                }
                if (string.IsNullOrEmpty(item.GetName())) {
                    item.SetName((item.GetIndex() + 1).ToString(GetOwner().GetBinding().GetNumberFormat()));
                }
                // Names are checked against the binding, not this list, and a clash gets a
                // suffixed name from MakeUniqueName.
                if (GetDefinition().ContainsName(item.GetName())) {
                    item.SetName(MakeUniqueName(item.GetName()));
                }
                item.SetOwner(this);
                InnerList.Add(item);
            } else {
                return false;
            }
        } else {
            return false;
        }

        return true;
    }

    /// <summary>
    /// True if an entry has this position.
    /// </summary>
    public bool ContainsNumber(int value) {
        foreach (Signal cStatus in InnerList) {
            if (cStatus.GetIndex().Equals(value)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True if an entry has this ID.
    /// </summary>
    public bool ContainsId(int value) {
        foreach (Signal cStatus in InnerList) {
            if (cStatus.GetNumber().Equals(value)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True if an entry has this name.
    /// </summary>
    public bool ContainsName(string value) {
        foreach (Signal cStatus in InnerList) {
            if (cStatus.GetName().Equals(value)) {
                return true;
            }
        }
        return false;
    }

    public int IndexOfEntry(Signal poTransitionscode) {
        // Returns the position in the list, or -1 when absent, unlike the indexer, which matches
        // stored index values.
        return InnerList.IndexOf(poTransitionscode);
    }

    private Signal FindByIndex(int xmlIndexPosition) {
        foreach (Signal value in InnerList) {
            if (value.GetIndex().Equals(xmlIndexPosition)) {
                return value;
            }
        }
        return null;
    }

    public Signal GetByNumber(int number) {
        foreach (Signal value in InnerList) {
            if (value.GetNumber().Equals(number)) {
                return value;
            }
        }
        return null;
    }

    private Signal FindByName(string strBezeichnung) {
        foreach (Signal value in InnerList) {
            if (value.GetName().Equals(strBezeichnung)) {
                return value;
            }
        }
        return null;
    }

    /// <summary>
    /// Sort List by name.
    /// </summary>
    public void SortByName() {
        if (Count > 1) {
            InnerList.Sort(new NameComparer());
        }
    }

    /// <summary>
    /// Sort List by label.
    /// </summary>
    public void SortByLabel() {
        if (Count > 1) {
            InnerList.Sort(new NameSortComparer());
        }
    }

    /// <summary>
    /// removes item with index position.
    /// </summary>
    public void RemoveAtIndex(int index) {
        // this[index] matches the stored index, not the list position. The entry is only removed
        // when it is found and an owner is set.
        Signal temp = this[index];
        if (temp != null) {
            if (GetOwner() != null) {
                RemoveEntry(temp);
            }
        }
    }

    /// <summary>
    /// Removes the item from the List.
    /// </summary>
    public void RemoveEntry(Signal poTransitionscode) {
        Signal item = poTransitionscode;
        if (item != null) {
            InnerList.Remove(item);
        }
    }

    /// <summary>
    /// Replaces an entry.
    /// </summary>
    public void ReplaceEntry(Signal oldEntry, Signal newEntry) {
        Signal temp = newEntry;
        if (temp != null) {
            InnerList.Remove(oldEntry);
            newEntry.SetOwner(this);
            // The replacement is appended at the end rather than put in the old entry's place. It
            // gets this list as owner and skips AddEntry's checks on index, ID and name. A null
            // replacement leaves the list as it was.
            InnerList.Add(newEntry);
        }
    }

    private sealed class NameComparer : IComparer {
        public int Compare(object x, object y) {
            Signal first = x as Signal;
            Signal second = y as Signal;
            // Names are compared with the culture-aware string CompareTo, and an item that is not
            // a Signal sorts before any Signal.
            if (first != null && second != null) {
                return first.GetName().CompareTo(second.GetName());
            }
            if (first != null && second == null) {
                return 1;
            }
            return -1;
        }
    }

    private sealed class NameSortComparer : IComparer {
        public int Compare(object x, object y) {
            Signal first = x as Signal;
            Signal second = y as Signal;
            if (first != null && second != null) {
                return first.GetName().CompareTo(second.GetName());
            }
            if (first != null && second == null) {
                return 1;
            }
            return -1;
        }
    }
}
