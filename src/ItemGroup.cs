/*
 * Groups carry an id, name, group id, kind and colour set, alongside a static default group and a
 * shared default colour set. The kind decides the colour set: for Chiller, both GetColorSet and
 * SetColorSet use the shared default and ignore the instance's own set, which is why the
 * kind-taking constructors set the kind first. New groups get group id 65535, and
 * CreateDefaultGroup and the static default group use id 65535. Groups sort by name.
 */
using System;

public sealed class ItemGroup : ICloneable, IComparable {
    private ColorSet colorSet;
    private static ItemGroup defaultGroup;
    public static int PaleColor;
    public static int WhiteColor;
    private static ColorSet defaultColorSet;
    private bool isActive;
    private bool isSystem;
    private ItemCollection owner;
    private GenerateMode kind;
    private int id;
    private string name;
    private int groupId;
    /// <summary>
    /// The default colour set uses the same value as WhiteColor. The default group has kind
    /// Unit_Cooler, text 6405 and the id from GetDefaultId.
    /// </summary>
    static ItemGroup() {
        PaleColor = 16776415;
        WhiteColor = 16777215;
        defaultColorSet            = new ColorSet(16777215);
        defaultGroup            = new ItemGroup();
        defaultGroup.SetKind(GenerateMode.Unit_Cooler);
        defaultGroup.Name       = ResourceText.GetText(6405);
        defaultGroup.ID         = GetDefaultId();
    }
    /// <summary>
    /// SetColorSet runs while kind still holds its default value, so the new set is kept unless
    /// that default happens to be Chiller.
    /// </summary>
    public ItemGroup() {
        this.SetColorSet(new ColorSet());
        this.GroupID    = GetDefaultGroupId();
    }
    public ItemGroup(GenerateMode GeneralMode) {
        this.SetKind(GeneralMode);
        if (GeneralMode == GenerateMode.Chiller) {
            this.SetColorSet(GetDefaultColorSet());
        } else {
            this.SetColorSet(new ColorSet());
        }
        this.GroupID    = GetDefaultGroupId();
    }
    public ItemGroup(GenerateMode GeneralMode, bool IsIndoorUnitGroup, bool IsAutoChange) {
        this.SetKind(GeneralMode);
        this.SetIsActive(IsIndoorUnitGroup);
        this.SetIsSystem(IsAutoChange);
        if (GeneralMode == GenerateMode.Chiller) {
            this.SetColorSet(GetDefaultColorSet());
        } else {
            this.SetColorSet(new ColorSet());
        }
        this.GroupID    = GetDefaultGroupId();
    }
    internal static int GetDefaultGroupId() {
        return 65535;
    }
    internal static int GetDefaultId() {
        return 65535;
    }
    internal static ColorSet GetDefaultColorSet() {
        return defaultColorSet;
    }
    internal static ItemGroup GetDefaultGroup() {
        return defaultGroup;
    }
    /// <summary>
    /// Renames the shared default instance itself, not a copy, so every holder of GetDefaultGroup
    /// sees text 3630 afterwards.
    /// </summary>
    internal static ItemGroup GetDefaultGroupLabelled() {
        ItemGroup UnavailableSetting   = defaultGroup;
        UnavailableSetting.Name = ResourceText.GetText(3630);
        return UnavailableSetting;
    }
    /// <summary>
    /// Builds a new group on each call, so renaming the result leaves the static default untouched.
    /// </summary>
    internal static ItemGroup CreateDefaultGroup() {
        ItemGroup UnavailableSetting   = new ItemGroup();
        UnavailableSetting.ID   = GetDefaultId();
        UnavailableSetting.SetKind(GenerateMode.Unit_Cooler);
        UnavailableSetting.Name = ResourceText.GetText(3630);
        return UnavailableSetting;
    }
    internal ItemCollection GetOwner() {
        return this.owner;
    }
    internal void SetOwner(ItemCollection TheVenti) {
        this.owner = TheVenti;
    }
    internal GenerateMode GetKind() {
        return this.kind;
    }
    internal void SetKind(GenerateMode TheMode) {
        this.kind = TheMode;
    }
    public int ID {
        get {
            return this.id;
        }
        set {
            this.id = value;
        }
    }
    public string Name {
        get {
            return this.name;
        }
        set {
            this.name = value;
        }
    }
    public int GroupID {
        get {
            return this.groupId;
        }
        set {
            this.groupId = value;
        }
    }
    internal ColorSet GetColorSet() {
        if (this.GetKind() == GenerateMode.Chiller) {
            return GetDefaultColorSet();
        }
        return this.colorSet;
    }
    internal void SetColorSet(ColorSet TheSetpointRange) {
        if (this.GetKind() == GenerateMode.Chiller) {
            this.colorSet = GetDefaultColorSet();
        } else {
            this.colorSet = TheSetpointRange;
        }
    }
    internal bool GetIsActive() {
        return this.isActive;
    }
    internal void SetIsActive(bool IsIndoorUnitGroup) {
        this.isActive = IsIndoorUnitGroup;
    }
    internal bool GetIsSystem() {
        return false;
    }
    internal void SetIsSystem(bool IsAutoChange) {
        this.isSystem = IsAutoChange;
    }
    /// <summary>
    /// ID and owner are not copied, and GroupID becomes 65535 from the constructor. For non-Chiller
    /// kinds, the colour value is copied into the copy's own set instead of sharing the instance.
    /// </summary>
    public object Clone() {
        ItemGroup copy = new ItemGroup();
        copy.SetKind(this.GetKind());
        copy.GetColorSet().SetValue(this.GetColorSet().GetValue());
        copy.Name       = this.Name;
        copy.SetIsActive(this.GetIsActive());
        copy.SetIsSystem(this.GetIsSystem());
        return copy;
    }
    /// <summary>
    /// Anything that is not an ItemGroup, null included, returns 1 and so sorts before this group.
    /// A null Name on either group throws.
    /// </summary>
    public int CompareTo(Object obj) {
        ItemGroup TheOther = obj as ItemGroup;
        if (TheOther != null) {
            return this.Name.CompareTo(TheOther.Name);
        }
        return 1;
    }
}
