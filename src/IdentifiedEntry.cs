/*
 * Pairs a name with an id whose bit 7 marks which source it came from. BuildEntries turns pages
 * into marked entries and list entries into unmarked ones through EncodeWithFlag, and IsMarked
 * reads the bit back. One marked entry is held statically as the current entry. Entries order by
 * id first, then by name.
 */
using System;
using System.Collections.Generic;

public sealed class IdentifiedEntry : IComparable<IdentifiedEntry>, IEquatable<IdentifiedEntry> {
    private int id;
    private string name;
    private static IdentifiedEntry currentEntry;
    /// <summary>
    /// The current entry is built from Page.MasterPageId() with the flag set.
    /// </summary>
    static IdentifiedEntry() {
        SetCurrentEntry(new IdentifiedEntry(Page.MasterPageId(), ResourceText.GetText(6405), true));
    }
    public IdentifiedEntry(int rawId, string entryName, bool flag) {
        this.ID     = EncodeWithFlag(rawId, flag);
        this.Name   = entryName;
    }
    public int ID {
        get {
            return this.id;
        }
        private set {
            this.id = value;
        }
    }
    public string Name {
        get {
            return this.name;
        }
        private set {
            this.name = value;
        }
    }
    internal static IdentifiedEntry GetCurrentEntry() {
        return currentEntry;
    }
    private static void SetCurrentEntry(IdentifiedEntry MasterControllerItem) {
        currentEntry = MasterControllerItem;
    }
    public static List<IdentifiedEntry> BuildEntries(List<Page> pages, List<ListEntry> entries) {
        List<IdentifiedEntry> TheOutput = new List<IdentifiedEntry>();
        if (pages != null) {
            foreach (Page IDU in pages) {
                TheOutput.Add(new IdentifiedEntry(IDU.ID, IDU.Name, true));
            }
        }
        if (entries != null) {
            foreach (ListEntry PM in entries) {
                TheOutput.Add(new IdentifiedEntry(PM.ID, PM.Name, false));
            }
        }
        return TheOutput;
    }
    /// <summary>
    /// 0x7F and 0xFF both map to 0xFF. Otherwise bit 7 is set or cleared: 5 with the flag gives
    /// 0x85, and 0x85 without the flag gives 5.
    /// </summary>
    public static int EncodeWithFlag(int value, bool flag) {
        if ((value == 0xff) || (value == 0x7f)) {
            return 0xff;
        }
        if (flag) {
            return value | 0x80;
        }
        return value & 0x7f;
    }
    /// <summary>
    /// Any value with bit 7 on gives 0x80, so this is true exactly when that bit is set, and also
    /// for the two values that EncodeWithFlag turns into 0xFF.
    /// </summary>
    public static bool IsMarked(int value) {
        if ((value == 0xff) || (value == 0x7f)) {
            return true;
        }
        return (value & 0x80) > 1;
    }
    /// <summary>
    /// A null other throws; when the IDs are equal, the name order decides.
    /// </summary>
    public int CompareTo(IdentifiedEntry other) {
        if (this.ID != other.ID) {
            return this.ID.CompareTo(other.ID);
        }
        return this.Name.CompareTo(other.Name);
    }
    public bool Equals(IdentifiedEntry other) {
        return ((this.ID == other.ID) && this.Name.Equals(other.Name));
    }
}
