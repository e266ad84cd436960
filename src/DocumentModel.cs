using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A frequency range of a model, in MHz: low and high end. The device sends it as two 16-bit
/// values; a model lists the ranges it accepts.
/// </summary>
public sealed class ChannelTone
{
    private int low;
    private int high;

    public ChannelTone(int low, int high)
    {
        this.low = low;
        this.high = high;
    }

    public static ChannelTone Empty()
    {
        return new ChannelTone(0, 0);
    }

    public int MinFrequency() { return this.low; }
    public int MaxFrequency() { return this.high; }

    /// <summary>
    /// True when this range is the one given by its two ends.
    /// </summary>
    public bool Matches(int low, int high)
    {
        return this.low == low && this.high == high;
    }

    /// <summary>
    /// Low end then high end, 16 bits each.
    /// </summary>
    public byte[] ToBytes()
    {
        byte[] result = new byte[4];
        ByteConverter.ToBytes((short)this.low).CopyTo(result, 0);
        ByteConverter.ToBytes((short)this.high).CopyTo(result, 2);
        return result;
    }

    public string Description
    {
        get { return this.ToString(); }
    }

    public override bool Equals(object obj)
    {
        ChannelTone other = obj as ChannelTone;
        return other != null && other.low == this.low && other.high == this.high;
    }

    public override int GetHashCode()
    {
        return (this.low << 16) ^ this.high;
    }

    public override string ToString()
    {
        return this.low + "-" + this.high;
    }
}

/// <summary>
/// The frequency ranges the models are built with. The device has to confirm them.
/// </summary>
public static class ToneFactory
{
    public static ChannelTone CreateDefault() { return new ChannelTone(136, 174); }
    public static ChannelTone CreateUhfLow() { return new ChannelTone(350, 400); }
    public static ChannelTone CreateUhfMiddle() { return new ChannelTone(400, 470); }
    public static ChannelTone CreateUhfHigh() { return new ChannelTone(450, 520); }
}

/// <summary>
/// The function codes a model can report. Each flag of an entry comes from its code number, as in
/// CodedItem. The numbers follow the order of the entries; the device has to confirm them.
/// </summary>
public static class CodeTable
{
    public static readonly FunctionEntry DefaultEntry = Create(0);
    public static readonly FunctionEntry awg = Create(1);
    public static readonly FunctionEntry awh = Create(2);
    public static readonly FunctionEntry awi = Create(3);
    public static readonly FunctionEntry awj = Create(4);
    public static readonly FunctionEntry awk = Create(5);
    public static readonly FunctionEntry awl = Create(6);
    public static readonly FunctionEntry awm = Create(7);
    public static readonly FunctionEntry Primary = Create(8);
    public static readonly FunctionEntry Secondary = Create(9);
    public static readonly FunctionEntry Tertiary = Create(10);

    /// <summary>
    /// The preset entries a batch setting can pick.
    /// </summary>
    public static readonly IEnumerable<FunctionEntry> Presets = new FunctionEntry[] { awg, awh, awi, awj, awk, awl, awm };

    private static FunctionEntry Create(int codeNumber)
    {
        FunctionEntry entry = new FunctionEntry();
        entry.CodeNumber = codeNumber;
        entry.ApplyFunctionFlags(codeNumber);
        return entry;
    }
}

/// <summary>
/// One channel list ("rack") of a document: its number, name and the signals it holds.
/// </summary>
public sealed class CacheEntry : ICloneable
{
    private int number;
    private string name = string.Empty;
    private string times = string.Empty;
    private EntryList signals;
    private BindingPair binding;

    public CacheEntry()
    {
        this.signals = new EntryList(this);
    }

    public int GetNumber() { return this.number; }
    public void SetNumber(int value) { this.number = value; }
    public string GetName() { return this.name; }
    public void SetName(string value) { this.name = value; }
    public string GetTimes() { return this.times; }
    public void SetTimes(string value) { this.times = value; }
    public EntryList GetSignals() { return this.signals; }
    public BindingPair GetBinding() { return this.binding; }

    internal void SetBinding(BindingPair value)
    {
        this.binding = value;
    }

    /// <summary>
    /// Signals can be created and added only while the entry belongs to a document's list.
    /// </summary>
    public bool IsBackupMode()
    {
        return this.binding != null;
    }

    /// <summary>
    /// A copy with copies of the signals, in no list until it is added to one.
    /// </summary>
    public object Clone()
    {
        CacheEntry copy = new CacheEntry();
        copy.number = this.number;
        copy.name = this.name;
        copy.times = this.times;
        foreach (Signal signal in this.signals)
        {
            Signal signalCopy = (Signal)signal.Clone();
            signalCopy.SetOwner(copy.signals);
            ((IList)copy.signals).Add(signalCopy);
        }
        return copy;
    }
}

/// <summary>
/// The channel lists of a document for one device profile, with the limits its signals follow:
/// 99 signal slots a list (the size of the list block) and signal numbers from 1 to 99.
/// </summary>
public sealed class BindingPair : CollectionBase
{
    private const int MaxSlots = 99;

    private DeviceProfile profile;
    private string numberFormat;
    private string nameFormat;

    /// <param name="numberFormat">Format of a signal's default name, from its position.</param>
    /// <param name="nameFormat">Format of a new list's name, from its number.</param>
    public BindingPair(DeviceProfile profile, string numberFormat, string nameFormat)
    {
        this.profile = profile;
        this.numberFormat = numberFormat;
        this.nameFormat = nameFormat;
    }

    public string GetNumberFormat() { return this.numberFormat; }
    public int GetMaxCount() { return MaxSlots; }
    public int GetMaxNumber() { return MaxSlots; }

    public bool IsIndexSupported()
    {
        return this.profile != null;
    }

    public CacheEntry GetItem(int index)
    {
        return (CacheEntry)this.InnerList[index];
    }

    /// <summary>
    /// The list with this number, or null.
    /// </summary>
    public CacheEntry FindEntry(int number)
    {
        foreach (CacheEntry entry in this.InnerList)
        {
            if (entry.GetNumber() == number)
            {
                return entry;
            }
        }
        return null;
    }

    /// <summary>
    /// The list with this name, or null.
    /// </summary>
    public CacheEntry this[string name]
    {
        get
        {
            foreach (CacheEntry entry in this.InnerList)
            {
                if (entry.GetName() == name)
                {
                    return entry;
                }
            }
            return null;
        }
    }

    public bool ContainsEntryName(string name)
    {
        return this[name] != null;
    }

    // Members the document window (MainForm) and the signal page call.
    private int selectedIndex;

    /// <summary>
    /// True when the list is one of these lists.
    /// </summary>
    public bool ContainsEntry(CacheEntry entry)
    {
        return this.InnerList.Contains(entry);
    }

    /// <summary>
    /// True while a signal position is free in the lists, so one more signal can be added.
    /// </summary>
    public bool HasFreeIndex()
    {
        for (int index = 0; index < MaxSlots; index++)
        {
            if (!this.IsIndexUsed(index))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Puts the lists in number order.
    /// </summary>
    public void SortByNumber()
    {
        this.InnerList.Sort(new NumberOrder());
    }

    /// <summary>
    /// Position of the selected signal in the first list.
    /// </summary>
    public int GetSelectedIndex()
    {
        return this.selectedIndex;
    }

    public void SetSelectedIndex(int value)
    {
        this.selectedIndex = value;
    }

    /// <summary>
    /// True when there is a list a signal can be pointed at.
    /// </summary>
    public bool IsTargetEnabled()
    {
        return this.Count > 0;
    }

    private sealed class NumberOrder : IComparer
    {
        public int Compare(object x, object y)
        {
            return ((CacheEntry)x).GetNumber().CompareTo(((CacheEntry)y).GetNumber());
        }
    }

    /// <summary>
    /// Adds a list; one whose number is taken gets the next free number.
    /// </summary>
    public bool AddEntry(CacheEntry entry)
    {
        if (entry == null)
        {
            return false;
        }
        if (this.FindEntry(entry.GetNumber()) != null)
        {
            entry.SetNumber(this.NextFreeNumber());
        }
        entry.SetBinding(this);
        this.InnerList.Add(entry);
        return true;
    }

    /// <summary>
    /// A new list with the next free number, named from it; it is not added yet.
    /// </summary>
    public CacheEntry CreateEntry()
    {
        CacheEntry entry = new CacheEntry();
        entry.SetNumber(this.NextFreeNumber());
        entry.SetName(string.Format(this.nameFormat, entry.GetNumber()));
        return entry;
    }

    private int NextFreeNumber()
    {
        int number = 0;
        while (this.FindEntry(number) != null)
        {
            number++;
        }
        return number;
    }

    /// <summary>
    /// The first signal with this number in any of the lists, or null.
    /// </summary>
    public Signal FindSignal(int number)
    {
        foreach (CacheEntry entry in this.InnerList)
        {
            Signal signal = entry.GetSignals().GetByNumber(number);
            if (signal != null)
            {
                return signal;
            }
        }
        return null;
    }

    /// <summary>
    /// True when a signal of any list has this position.
    /// </summary>
    public bool IsIndexUsed(int index)
    {
        foreach (CacheEntry entry in this.InnerList)
        {
            if (entry.GetSignals().ContainsNumber(index))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True when a signal of any list has this name.
    /// </summary>
    public bool ContainsName(string name)
    {
        foreach (CacheEntry entry in this.InnerList)
        {
            if (entry.GetSignals().ContainsName(name))
            {
                return true;
            }
        }
        return false;
    }
}

/// <summary>
/// Position block: mode, enabled flag and level.
/// </summary>
public sealed class CalibrationRecord
{
    private int mode;
    private bool enabled;
    private int level;

    public int GetMode() { return this.mode; }
    public bool IsEnabled() { return this.enabled; }
    public int GetLevel() { return this.level; }
    public void SetMode(int value) { this.mode = value; }
    public void SetEnabled(bool value) { this.enabled = value; }
    public void SetLevel(int value) { this.level = value; }
}

/// <summary>
/// Status block shared by the settings: mode, level and enabled flag.
/// </summary>
public sealed class SettingsRecord
{
    private int mode;
    private int level;
    private bool enabled;

    public int GetMode() { return this.mode; }
    public int GetLevel() { return this.level; }
    public bool IsEnabled() { return this.enabled; }
    public void SetMode(int value) { this.mode = value; }
    public void SetEnabled(bool value) { this.enabled = value; }
    public void SetLevel(int value) { this.level = value; }
}

/// <summary>
/// The network settings block. The encoder reads its fields by their place in the block (kind,
/// name, number, ...), the block reader and the network page set them by their meaning; both
/// reach the same fields.
/// </summary>
public sealed class ChannelRecord
{
    private int kind;
    private string name = string.Empty;
    private int number;
    private string alias = string.Empty;
    private int group;
    private int subGroup;
    private string description = string.Empty;
    private uint receiveFrequency;
    private uint transmitFrequency;
    private uint receiveCode;
    private uint transmitCode;
    private int power;
    private bool scanEnabled;
    private bool talkAround;
    private bool enabled;

    public int GetKind() { return this.kind; }
    public string GetName() { return this.name; }
    public int GetNumber() { return this.number; }
    public string GetAlias() { return this.alias; }
    public int GetGroup() { return this.group; }
    public int GetSubGroup() { return this.subGroup; }
    public string GetDescription() { return this.description; }
    public uint GetReceiveFrequency() { return this.receiveFrequency; }
    public uint GetTransmitFrequency() { return this.transmitFrequency; }
    public uint GetReceiveCode() { return this.receiveCode; }
    public uint GetTransmitCode() { return this.transmitCode; }
    public int GetPower() { return this.power; }
    public bool IsScanEnabled() { return this.scanEnabled; }
    public bool IsTalkAround() { return this.talkAround; }
    public bool IsEnabled() { return this.enabled; }

    public bool GetDhcp() { return this.enabled; }
    public void SetDhcp(bool value) { this.enabled = value; }
    public int GetProtocol() { return this.kind; }
    public void SetProtocol(int value) { this.kind = value; }
    public void SetName(string value) { this.name = value; }
    public void SetAlias(string value) { this.alias = value; }
    public string GetPlural() { return this.description; }
    public void SetPlural(string value) { this.description = value; }
    public int GetRetryCount() { return this.number; }
    public void SetRetryCount(int value) { this.number = value; }
    public int GetMaxDisp() { return this.group; }
    public void SetMaxDisp(int value) { this.group = value; }
    public int GetSensorLU() { return this.subGroup; }
    public void SetSensorLU(int value) { this.subGroup = value; }
    public int GetPort() { return this.power; }
    public void SetPort(int value) { this.power = value; }
    public bool GetBusyOff() { return this.scanEnabled; }
    public void SetBusyOff(bool value) { this.scanEnabled = value; }
    public bool GetTimeZone() { return this.talkAround; }
    public void SetTimeZone(bool value) { this.talkAround = value; }
    public uint GetDestIP() { return this.receiveFrequency; }
    public void SetDestIP(uint value) { this.receiveFrequency = value; }
    public uint GetMachineIP() { return this.transmitFrequency; }
    public void SetMachineIP(uint value) { this.transmitFrequency = value; }
    public uint GetServerIP() { return this.receiveCode; }
    public void SetServerIP(uint value) { this.receiveCode = value; }
    public uint GetMask() { return this.transmitCode; }
    public void SetMask(uint value) { this.transmitCode = value; }
}

/// <summary>
/// Mode block: one flag, whether login control is on.
/// </summary>
public sealed class DeviceCodeRecord
{
    private bool loginControl;

    public bool EnabledLoginControl() { return this.loginControl; }
    public void SetLoginControl(bool value) { this.loginControl = value; }
}

/// <summary>
/// Time/range limits block: two 32-bit values (the packed start/end value and the combined value)
/// and the parts the editor derives them from.
/// </summary>
public sealed class LayoutRules
{
    private int packedValue;
    private int combinedValue;
    private int startValue;
    private int endValue;

    public int PackedValue() { return this.packedValue; }
    public void PackedValue(int value) { this.packedValue = value; }
    public int CombinedValue() { return this.combinedValue; }
    public void CombinedValue(int value) { this.combinedValue = value; }
    public int StartValue() { return this.startValue; }
    public void StartValue(int value) { this.startValue = value; }
    public int EndValue() { return this.endValue; }
    public void EndValue(int value) { this.endValue = value; }
    // PackedValueEditor hands in the two parts as well; nothing reads them.
    public void LowPart(int value) { }
    public void HighPart(int value) { }
}

/// <summary>
/// Which fields of the packed value editor a model shows; no model here shows them.
/// </summary>
public class FieldVisibility
{
    public bool IsPackedVisible() { return false; }
    public bool IsStartVisible() { return false; }
    public bool IsEndVisible() { return false; }
    public bool IsSecondPackedVisible() { return false; }
}

/// <summary>
/// Header of one image block: four version bytes, an 8-byte payload and its child frames.
/// </summary>
public sealed class BlockRecord
{
    public byte Major;
    public byte Minor;
    public byte Patch;
    public byte Build;
    public byte[] Payload = new byte[8];
    public List<DataFrame> Children = new List<DataFrame>();
}

/// <summary>
/// One child frame of an image block: id, offset and count.
/// </summary>
public sealed class DataFrame
{
    public uint Id;
    public uint Offset;
    public ushort Count;
}

/// <summary>
/// The device's answer to an image block: frame count (Kind), level and the frames.
/// </summary>
public struct ShortRecord
{
    public byte Kind;
    public byte Level;
    public List<DataFrame> Items;
}

/// <summary>
/// Extended block (20 zero bytes when written).
/// </summary>
public class ExtendedRecord
{
    public void SetActive(bool value)
    {
        // Nothing reads the flag: the block is written as zeros.
    }
}

/// <summary>
/// Special block (52 zero bytes when written).
/// </summary>
public sealed class SpecialRecord
{
}

/// <summary>
/// State a device provider prepares for an options page.
/// </summary>
public class UpdateContext
{
}

/// <summary>
/// The application's clipboard: the last copied signal or list and the action it was stored with.
/// </summary>
public sealed class Session
{
    private ClipboardAction action;
    private object payload;

    public object GetPayload()
    {
        return this.payload;
    }

    public ClipboardAction GetAction()
    {
        return this.action;
    }

    public void Store(ClipboardAction action, object payload)
    {
        this.action = action;
        this.payload = payload;
    }
}
