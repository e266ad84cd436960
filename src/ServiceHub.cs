using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// A document's data, built by its ViewFactory (SessionHost.SessionContext,
/// ProtocolHost.HostChannel). The panels read and write these records and register to be told
/// when the data is replaced.
/// </summary>
public abstract class Dispatcher
{
    public delegate void FocusRequest(bool storeSnapshot);

    private ViewFactory owner;
    private DeviceProfile profile;
    private ItemRecord itemRecord;
    private SettingsRecord settings;
    private HandlerEntry handlerEntry;
    private List<Signal> signals;
    private BindingPair bindings;
    private BindingPair bindingsAlt;
    private BindingPair userBindings;
    private CalibrationRecord calibration;
    private ChannelRecord channelRecord;
    private ServerOptions serverOptions;
    private SessionOptions sessionOptions;
    private LayoutRules layoutRules;
    private DeviceCodeRecord deviceCode;
    private EncryptDataCollection encryptData;
    private EncryptDataCollection encryptDataB;
    private EncryptDataCollection encryptDataC;
    private ChannelList machineParameters;
    private List<MethodInvoker> refreshHandlers = new List<MethodInvoker>();
    private List<FocusRequest> focusHandlers = new List<FocusRequest>();

    public ViewFactory GetOwner() { return owner; }
    public void SetOwner(ViewFactory value) { owner = value; }
    public DeviceProfile GetProfile() { return profile; }
    public void SetProfile(DeviceProfile value) { profile = value; }
    public ItemRecord GetItemRecord() { return itemRecord; }
    public void SetItemRecord(ItemRecord value) { itemRecord = value; }
    public SettingsRecord GetSettings() { return settings; }
    public void SetSettings(SettingsRecord value) { settings = value; }
    public HandlerEntry GetHandlerEntry() { return handlerEntry; }
    public void SetHandlerEntry(HandlerEntry value) { handlerEntry = value; }
    public List<Signal> GetSignalList() { return signals; }
    public void SetSignalList(List<Signal> value) { signals = value; }
    public BindingPair GetBindings() { return bindings; }
    public void SetBindings(BindingPair value) { bindings = value; }
    public BindingPair GetBindingsAlt() { return bindingsAlt; }
    public void SetBindingsAlt(BindingPair value) { bindingsAlt = value; }
    public BindingPair GetUserBindings() { return userBindings; }
    public void SetUserBindings(BindingPair value) { userBindings = value; }
    public CalibrationRecord GetCalibration() { return calibration; }
    public void SetCalibration(CalibrationRecord value) { calibration = value; }
    public ChannelRecord GetChannelRecord() { return channelRecord; }
    public void SetChannelRecord(ChannelRecord value) { channelRecord = value; }
    public ServerOptions GetServerOptions() { return serverOptions; }
    public void SetServerOptions(ServerOptions value) { serverOptions = value; }
    public SessionOptions GetSessionOptions() { return sessionOptions; }
    public void SetSessionOptions(SessionOptions value) { sessionOptions = value; }
    public LayoutRules GetLayoutRules() { return layoutRules; }
    public void SetLayoutRules(LayoutRules value) { layoutRules = value; }
    public DeviceCodeRecord GetDeviceCode() { return deviceCode; }
    public void SetDeviceCode(DeviceCodeRecord value) { deviceCode = value; }
    public EncryptDataCollection GetEncryptData() { return encryptData; }
    public void SetEncryptData(EncryptDataCollection value) { encryptData = value; }
    public EncryptDataCollection GetEncryptDataB() { return encryptDataB; }
    public void SetEncryptDataB(EncryptDataCollection value) { encryptDataB = value; }
    public EncryptDataCollection GetEncryptDataC() { return encryptDataC; }
    public void SetEncryptDataC(EncryptDataCollection value) { encryptDataC = value; }
    public ChannelList GetMachineParameterList() { return machineParameters; }
    public void SetMachineParameterList(ChannelList value) { machineParameters = value; }
    // RowOrderControl's member list: one row per signal number, and its rules (MemberListRules).
    public int GetMaximumOfPartyChatNumber() { return GetUserBindings().GetMaxNumber(); }
    public MemberListRules RelationOfPartyChatList() { return new MemberListRules(); }
    // No document holds an extended record; its block is written as zeros.
    public ExtendedRecord GetExtendedInfo() { return null; }

    /// <summary>
    /// Fills a new document's item record with the values SettingsPanel2's designer gives the
    /// editors that show them; the record's other values stay as built.
    /// </summary>
    public void ResetAll()
    {
        itemRecord.Colors().SetValue(1);
        itemRecord.SetNumber(1);
        itemRecord.SetPriority(1000);
        itemRecord.SetOrdinal(240);
        itemRecord.SetRatio(1.5m);
        itemRecord.SetScore(240);
        itemRecord.SetTotal(23);
        itemRecord.SetStep(300);
    }

    public void AddRefreshHandler(MethodInvoker handler) { refreshHandlers.Add(handler); }
    public void RemoveRefreshHandler(MethodInvoker handler) { refreshHandlers.Remove(handler); }
    // Nothing asks the views to save; they save when they lose focus.
    public void AddSaveHandler(MethodInvoker handler) { }
    public void AddFocusHandler(FocusRequest handler) { focusHandlers.Add(handler); }
    public void RemoveFocusHandler(FocusRequest handler) { focusHandlers.Remove(handler); }

    /// <summary>Tells every view that registered for it to read the data again.</summary>
    public void Refresh()
    {
        foreach (MethodInvoker handler in refreshHandlers.ToArray())
            handler();
    }

    public void RequestFocus(bool storeSnapshot)
    {
        foreach (FocusRequest handler in focusHandlers.ToArray())
            handler(storeSnapshot);
    }

    /// <summary>True when the other document is for the same function set.</summary>
    public bool Matches(Dispatcher other)
    {
        return other != null && GetProfile().GetCodedItem().CodeNumber == other.GetProfile().GetCodedItem().CodeNumber;
    }

    /// <summary>
    /// Takes every record of the other document (the one read from a device) in place of this
    /// one's, keeps the owner and the registered views, and tells the views.
    /// </summary>
    public void CopyFrom(Dispatcher other)
    {
        profile = other.profile;
        itemRecord = other.itemRecord;
        settings = other.settings;
        handlerEntry = other.handlerEntry;
        signals = other.signals;
        bindings = other.bindings;
        bindingsAlt = other.bindingsAlt;
        userBindings = other.userBindings;
        calibration = other.calibration;
        channelRecord = other.channelRecord;
        serverOptions = other.serverOptions;
        sessionOptions = other.sessionOptions;
        layoutRules = other.layoutRules;
        deviceCode = other.deviceCode;
        encryptData = other.encryptData;
        encryptDataB = other.encryptDataB;
        encryptDataC = other.encryptDataC;
        machineParameters = other.machineParameters;
        Refresh();
    }
}

/// <summary>
/// The block codes of the device link and the format version of each block. The codes run from
/// 1 (identity) and 2 (name), as ApplyResponse reads them, up to LastCode; the device would have to
/// confirm the order of the others. Every block is in its first format (version 0).
/// </summary>
public class IEncoder
{
    public byte IdentityCode() { return 1; }
    public byte VersionCode() { return 2; }
    public byte StatusCode() { return 3; }
    public byte TableCode() { return 4; }
    public byte AuxiliaryCode() { return 5; }
    public byte SettingsCode() { return 6; }
    public byte DirectoryCode() { return 7; }
    public byte ExtendedCode() { return 8; }
    public byte PositionCode() { return 9; }
    public byte ResetCode() { return 10; }
    public byte ClearBlockCode() { return 11; }
    public byte ReservedCode() { return 12; }
    public byte AppendixCode() { return 13; }
    public byte ChannelCode() { return 14; }
    public byte ZoneCode() { return 15; }
    public byte SessionCode() { return 16; }
    public byte TimeCode() { return 17; }
    public byte ModeCode() { return 18; }
    public byte EncryptCodeA() { return 19; }
    public byte EncryptCodeB() { return 20; }
    public byte EncryptCodeC() { return 21; }
    public byte LargeBlockCode() { return 22; }
    public byte TailCode() { return 23; }
    public byte BindingCode() { return 24; }
    public byte BindingAltCode() { return 25; }
    public byte ChannelListCode() { return 26; }
    public byte EntryCode() { return 27; }
    public byte OptionalCode() { return 28; }
    public byte LastCode() { return 28; }

    public byte StatusVersion() { return 0; }
    public byte TableVersion() { return 0; }
    public byte SettingsVersion() { return 0; }
    public byte PositionVersion() { return 0; }
    public byte ChannelVersion() { return 0; }
    public byte ZoneVersion() { return 0; }
    public byte SessionVersion() { return 0; }
    public byte TimeVersion() { return 0; }
    public byte ModeVersion() { return 0; }
    public byte EncryptVersionA() { return 0; }
    public byte EncryptVersionB() { return 0; }
    public byte EncryptVersionC() { return 0; }
    public byte ChannelListVersion() { return 0; }
    public byte EntryVersion() { return 0; }
    public byte ProductDataVersion() { return 0; }
}

/// <summary>A document's log; no member is called on it.</summary>
public interface ILogger
{
}

public sealed class DefaultLogger : ILogger
{
}

/// <summary>A document's channel bindings; no member is called on them.</summary>
public interface IChannelBindings
{
}

public sealed class ChannelBindings : IChannelBindings
{
}

/// <summary>The document's header record, named after the model's display name.</summary>
public sealed class ProductNameBinding : ItemRecord
{
    public ProductNameBinding(string productName)
    {
        SetName(productName);
    }
}

/// <summary>
/// The services a document's context holds (SessionHost, ProtocolHost); nothing creates one yet.
/// </summary>
public class ServiceHub
{
    public ConfigStore Config { get; set; }
    public FileCache Frequencies { get; set; }
    public CallRecord Calls { get; set; }
    public DataStore Diagnostics { get; set; }
    public SlotCollection Receiver { get; set; }
    public Options Battery { get; set; }
    public ComPort Ports { get; set; }
    public KeyManager Keys { get; set; }
    public AccessPolicy Audio { get; set; }
}

public sealed class ConfigStore { }
public sealed class FileCache { }
public sealed class DataStore { }
public sealed class Options { }
public sealed class ComPort { }
public sealed class KeyManager { }
public sealed class AccessPolicy { }
public sealed class EventBus { }

public sealed class CallRecord
{
    public void SetEnabled(bool value) { }
}

/// <summary>
/// The usual sub-audio set: the 50 CTCSS tones and the 104 standard DCS codes, with "none" and
/// inverted DCS offered and no custom tone.
/// </summary>
public sealed class Provider : ToneSettings
{
    private static readonly string[] ctcss = {
        "67.0", "69.3", "71.9", "74.4", "77.0", "79.7", "82.5", "85.4", "88.5", "91.5",
        "94.8", "97.4", "100.0", "103.5", "107.2", "110.9", "114.8", "118.8", "123.0", "127.3",
        "131.8", "136.5", "141.3", "146.2", "150.0", "151.4", "156.7", "159.8", "162.2", "165.5",
        "167.9", "171.3", "173.8", "177.3", "179.9", "183.5", "186.2", "189.9", "192.8", "196.6",
        "199.5", "203.5", "206.5", "210.7", "218.1", "225.7", "229.1", "233.6", "241.8", "250.3" };

    private static readonly string[] dcs = {
        "023", "025", "026", "031", "032", "036", "043", "047", "051", "053", "054", "065", "071",
        "072", "073", "074", "114", "115", "116", "122", "125", "131", "132", "134", "143", "145",
        "152", "155", "156", "162", "165", "172", "174", "205", "212", "223", "225", "226", "243",
        "244", "245", "246", "251", "252", "255", "261", "263", "265", "266", "271", "274", "306",
        "311", "315", "325", "331", "332", "343", "346", "351", "356", "364", "365", "371", "411",
        "412", "413", "423", "431", "432", "445", "446", "452", "454", "455", "462", "464", "465",
        "466", "503", "506", "516", "523", "526", "532", "546", "565", "606", "612", "624", "627",
        "631", "632", "654", "662", "664", "703", "712", "723", "731", "732", "734", "743", "754" };

    public override SubAudioSource SubAudioChip { get { return default(SubAudioSource); } }
    public override bool NoneEnable { get { return true; } }
    public override bool InvertEnable { get { return true; } }
    public override bool CustomizeEnable { get { return false; } }
    public override string[] listCTCS { get { return ctcss; } }
    public override string[] listDCS { get { return dcs; } }
}
