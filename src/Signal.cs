using System;
using JALBETIX.TR8500.BaseClass.Datas;

/// <summary>
/// One signal (channel) of a document: the fields of its device entry block, its place in a list
/// and the values the editors keep with it. A field is read and written under one name each:
/// Get/Set methods, a property of the settings panel, or, where nothing else sets it, the block
/// reader's short setter names, which are overloaded by value type.
/// </summary>
public sealed class Signal : ICloneable
{
    private EntryList owner;
    private int index;
    private int number;
    private string name = string.Empty;
    private SignalTypes signalType;
    private int colorCode;
    private int timeSlot;
    private int power;
    private int squelch;
    private int bandwidth;
    private bool wideBand;
    private int tone;
    private int groupId;
    private decimal receiveFrequency;
    private decimal transmitFrequency;
    // Digital fields.
    private int contactId;
    private int signalMode;
    private int rxCode;
    private int txCode;
    private int threshold;
    private int hangTime;
    private bool reverse;
    private int priority;
    private bool primary;
    private bool talkAround;
    private int roamGroup;
    private bool colorCodeEnabled;
    private bool dualSlot;
    private bool highPower;
    // Analog fields. Emphasis/RxTone/TxTone hold the receive tone's type, frequency and code, and
    // Signaling/RxCodeValue/TxCodeValue the transmit tone's; the reader builds the tone texts from
    // these triples.
    private int admitMode;
    private int timeout;
    private int rekeyDelay;
    private bool squelchEnabled;
    private int emphasis;
    private int rxTone;
    private int txTone;
    private int compander;
    private int scrambler;
    private int signaling;
    private int rxCodeValue;
    private int txCodeValue;
    private bool toneEnabled;
    private int tailTone;
    private string receiveTone = string.Empty;
    private string transmitTone = string.Empty;
    // Values of the document file.
    private string times = string.Empty;
    private decimal offset;
    private decimal ratio;
    private int decimals;
    // Values of the list and key editors.
    private int emergencyNumber;
    private string displayText = string.Empty;
    private int code;
    private int encryptCodeType;
    private EnChangeIDType userID;
    private bool enabled;

    /// <summary>
    /// Ids of the rows that stand for no signal in a signal picker; 65535 also marks an unused
    /// signal slot in a list block.
    /// </summary>
    public static int PrimaryCode() { return 65535; }
    public static int SecondaryCode() { return 65534; }
    public static int TertiaryCode() { return 65533; }

    public object Clone()
    {
        // The copy belongs to no list until it is added to one.
        Signal copy = (Signal)this.MemberwiseClone();
        copy.owner = null;
        return copy;
    }

    /// <summary>
    /// Detaches the signal from its list before it is added to another.
    /// </summary>
    public void Reset()
    {
        this.owner = null;
    }

    /// <summary>
    /// Puts the values the document file stores with a signal (times, offset, ratio, decimals)
    /// back to their defaults, for a model without a signal table.
    /// </summary>
    public void ResetToDefault()
    {
        this.times = string.Empty;
        this.offset = 0;
        this.ratio = 0;
        this.decimals = 0;
    }

    /// <summary>
    /// Clears the values the member list edits (emergency number and display text); the member
    /// keeps its number and place.
    /// </summary>
    public void InitializeValue()
    {
        this.emergencyNumber = 0;
        this.displayText = string.Empty;
    }

    public EntryList GetOwner() { return this.owner; }
    public void SetOwner(EntryList value) { this.owner = value; }

    /// <summary>
    /// The list entry (channel list) that holds this signal, or null.
    /// </summary>
    public CacheEntry GetEntry() { return this.owner == null ? null : this.owner.GetOwner(); }

    public int GetIndex() { return this.index; }
    public void SetIndex(int value) { this.index = value; }
    public int GetNumber() { return this.number; }
    public void SetNumber(int value) { this.number = value; }
    public string GetName() { return this.name; }
    public void SetName(string value) { this.name = value; }
    public SignalTypes GetSignalType() { return this.signalType; }
    public void SetSignalType(SignalTypes value) { this.signalType = value; }
    public int GetTimeSlot() { return this.timeSlot; }
    public bool IsWideBand() { return this.wideBand; }
    public int GetSignalMode() { return this.signalMode; }
    public int GetHangTime() { return this.hangTime; }
    public bool IsReverse() { return this.reverse; }
    public int GetPriority() { return this.priority; }
    public bool IsPrimary() { return this.primary; }
    public int GetRoamGroup() { return this.roamGroup; }
    public bool IsColorCodeEnabled() { return this.colorCodeEnabled; }
    public bool IsDualSlot() { return this.dualSlot; }
    public bool IsHighPower() { return this.highPower; }
    public int GetAdmitMode() { return this.admitMode; }
    public int GetTimeout() { return this.timeout; }
    public int GetRekeyDelay() { return this.rekeyDelay; }
    public bool IsSquelchEnabled() { return this.squelchEnabled; }
    public int GetRxTone() { return this.rxTone; }
    public int GetCompander() { return this.compander; }
    public int GetScrambler() { return this.scrambler; }
    public int GetRxCodeValue() { return this.rxCodeValue; }
    public bool IsToneEnabled() { return this.toneEnabled; }
    public int GetTailTone() { return this.tailTone; }

    public string GetTimes() { return this.times; }
    public void SetTimes(string value) { this.times = value; }
    public decimal GetOffset() { return this.offset; }
    public void SetOffset(decimal value) { this.offset = value; }
    public decimal GetRatio() { return this.ratio; }
    public void SetRatio(decimal value) { this.ratio = value; }
    public int GetDecimals() { return this.decimals; }
    public void SetDecimals(int value) { this.decimals = value; }

    public int GetEmergencyNumber() { return this.emergencyNumber; }
    public void SetEmergencyNumber(int value) { this.emergencyNumber = value; }
    public void SetDisplayText(string value) { this.displayText = value; }
    public int GetCode() { return this.code; }
    public void SetCode(int value) { this.code = value; }
    public int GetEncryptCodeType() { return this.encryptCodeType; }
    public EnChangeIDType GetUserID() { return this.userID; }
    public void SetEnabled(bool value) { this.enabled = value; }

    // Setters the block reader calls.
    public void SetPrimary(bool value) { this.primary = value; }
    public void SetWideBand(bool value) { this.wideBand = value; }
    public void SetReverse(bool value) { this.reverse = value; }
    public void SetColorCodeEnabled(bool value) { this.colorCodeEnabled = value; }
    public void SetTimeSlot(int value) { this.timeSlot = value; }
    public void SetDualSlot(bool value) { this.dualSlot = value; }
    public void SetHighPower(bool value) { this.highPower = value; }
    public void SetSquelchEnabled(bool value) { this.squelchEnabled = value; }
    public void SetBandwidth(bool value) { this.bandwidth = value ? 1 : 0; }
    public void SetToneEnabled(bool value) { this.toneEnabled = value; }
    public void SetSignalMode(int value) { this.signalMode = value; }
    public void SetHangTime(int value) { this.hangTime = value; }
    public void SetPriority(int value) { this.priority = value; }
    // PacketDecoder hands in the priority group too; nothing reads it.
    public void SetPriorityGroup(int value) { }
    public void SetRoamGroup(int value) { this.roamGroup = value; }
    public void SetAdmitMode(int value) { this.admitMode = value; }
    public void SetTimeout(int value) { this.timeout = value; }
    public void SetRekeyDelay(int value) { this.rekeyDelay = value; }
    public void SetRxTone(int value) { this.rxTone = value; }
    public void SetCompander(int value) { this.compander = value; }
    public void SetScrambler(int value) { this.scrambler = value; }
    public void SetRxCodeValue(int value) { this.rxCodeValue = value; }
    public void SetTailTone(int value) { this.tailTone = value; }

    // Properties of the settings panel; those with a block field use it.
    public int ColorCode { get { return this.colorCode; } set { this.colorCode = value; } }
    public int Power { get { return this.power; } set { this.power = value; } }
    public int Squelch { get { return this.squelch; } set { this.squelch = value; } }
    public int Bandwidth { get { return this.bandwidth; } set { this.bandwidth = value; } }
    public decimal ReceiveFrequency { get { return this.receiveFrequency; } set { this.receiveFrequency = value; } }
    public decimal TransmitFrequency { get { return this.transmitFrequency; } set { this.transmitFrequency = value; } }
    public bool Talkaround { get { return this.talkAround; } set { this.talkAround = value; } }
    public int RssiThreshold { get { return this.threshold; } set { this.threshold = value; } }
    public int TargetId { get { return this.contactId; } set { this.contactId = value; } }
    public int ReceiveMode { get { return this.rxCode; } set { this.rxCode = value; } }
    public int TransmitMode { get { return this.txCode; } set { this.txCode = value; } }
    public int ScanList { get { return this.groupId; } set { this.groupId = value; } }
    public int ToneMode { get { return this.tone; } set { this.tone = value; } }
    public bool Tail { get { return this.tailTone != 0; } set { this.tailTone = value ? 1 : 0; } }
    public string ReceiveTone { get { return this.receiveTone; } set { this.receiveTone = value; } }
    public string TransmitTone { get { return this.transmitTone; } set { this.transmitTone = value; } }
    public int ReceiveToneType { get { return this.emphasis; } set { this.emphasis = value; } }
    public int ReceiveToneCode { get { return this.txTone; } set { this.txTone = value; } }
    public int TransmitToneType { get { return this.signaling; } set { this.signaling = value; } }
    public int TransmitToneCode { get { return this.txCodeValue; } set { this.txCodeValue = value; } }
    public bool ReceiveToneInverted { get; set; }
    public bool TransmitToneInverted { get; set; }
    public int ReceiveToneOption { get; set; }
    public int TransmitToneOption { get; set; }
    public int CompatibleType { get; set; }
    public int CustomLevel { get; set; }
    public int LevelMode { get; set; }
    public int Privacy { get; set; }
    public int TargetType { get; set; }
    public int TargetKind { get; set; }
    public bool DataOption { get; set; }
    public bool ExtraOption { get; set; }
    public bool FirstTargetOption { get; set; }
    public bool SecondTargetOption { get; set; }
    public bool SystemOption { get; set; }
    public bool TargetEnabled { get; set; }
    public bool Remote { get; set; }
}

/// <summary>
/// A sub-audio tone: type 0 none, 1 frequency (in tenths, 670 = 67.0), 2 normal DCS code, 3
/// inverted DCS code.
/// </summary>
public sealed class SignalKey
{
    public SignalKey(int type, int frequency, int code)
    {
        this.ToneType = type;
        this.ToneFrequency = frequency;
        this.ToneCode = code;
    }

    public int ToneType { get; private set; }
    public int ToneFrequency { get; private set; }
    public int ToneCode { get; private set; }

    public bool IsInverted
    {
        get { return this.ToneType == 3; }
    }
}
