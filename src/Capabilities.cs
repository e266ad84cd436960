/// <summary>
/// The rule objects a DeviceProvider holds, one per kind. Each answer is false unless a model's
/// subclass overrides it (the pattern of ProbeBase). The subclasses override numbered members;
/// the panels ask readable ones, joined here to the numbered one in the order the panel first
/// asks them. Readable members with no numbered twin answer false.
/// </summary>
public class ActiveCapabilities
{
    public virtual bool Capability01() { return false; }
    public virtual bool Capability02() { return false; }
    public virtual bool Capability03() { return false; }
    public virtual bool Capability04() { return false; }
    public virtual bool Capability05() { return false; }
    public virtual bool Capability06() { return false; }
    public virtual bool Capability07() { return false; }
    public virtual bool Capability08() { return false; }
    public virtual bool Capability09() { return false; }
    public virtual bool Capability10() { return false; }
    public virtual bool Capability11() { return false; }
    public virtual bool Capability12() { return false; }
    public virtual bool Capability13() { return false; }
    public virtual bool Capability14() { return false; }
    public virtual bool Capability15() { return false; }
    public virtual bool Capability16() { return false; }
    public virtual bool Capability17() { return false; }
    public virtual bool Capability18() { return false; }
    public virtual bool Capability19() { return false; }

    public bool SupportsSignalType() { return Capability01(); }
    public bool SupportsLevelMode() { return Capability02(); }
    public bool SupportsCustomLevel() { return Capability03(); }
    public bool SupportsPrivacy() { return Capability04(); }
    public bool SupportsPower() { return Capability05(); }
    public bool SupportsTalkaround() { return Capability06(); }
    public bool SupportsReceiveFrequency() { return Capability07(); }
    public bool SupportsTransmitFrequency() { return Capability08(); }
    public bool HasCustomLevel() { return Capability09(); }
    public bool SupportsCompatibleType() { return Capability10(); }
    public bool SupportsFrequencyOffset() { return Capability11(); }
    public bool SupportsToneMode() { return Capability12(); }
    public bool SupportsColorCode() { return Capability13(); }
    public bool SupportsTransmitMode() { return Capability14(); }
}

/// <summary>Digital signals' rules: the shared capabilities and the digital ones.</summary>
public class DigitalCapabilities : ActiveCapabilities
{
    public virtual bool Digital01() { return false; }
    public virtual bool Digital02() { return false; }
    public virtual bool Digital03() { return false; }
    public virtual bool Digital04() { return false; }
    public virtual bool Digital05() { return false; }
    public virtual bool Digital06() { return false; }
    public virtual bool Digital07() { return false; }
    public virtual bool Digital08() { return false; }
    public virtual bool Digital09() { return false; }

    public bool SupportsReceiveMode() { return Digital01(); }
    public bool SupportsRssiThreshold() { return Digital02(); }
    public bool SupportsDataOption() { return Digital03(); }
    public bool SupportsSystemOption() { return Digital04(); }
    public bool SupportsExtraOption() { return Digital05(); }
    public bool SupportsTarget() { return Digital06(); }
    public bool SupportsTargetType() { return Digital07(); }
    public bool SupportsTargetSelection() { return Digital08(); }
    public bool SupportsFirstTargetOption() { return Digital09(); }
    public bool SupportsSecondTargetOption() { return false; }
    public bool SupportsTargetSwitch() { return false; }
    public virtual bool IsAvailable() { return false; }
}

/// <summary>Which network-setting fields a model shows (NetworkSettingsControl).</summary>
public class AudioBase
{
    public virtual bool Audio01() { return false; }
    public virtual bool Audio02() { return false; }
    public virtual bool Audio03() { return false; }
    public virtual bool Audio04() { return false; }
    public virtual bool Audio05() { return false; }
    public virtual bool Audio06() { return false; }
    public virtual bool Audio07() { return false; }
    public virtual bool Audio08() { return false; }
    public virtual bool Audio09() { return false; }
    public virtual bool Audio10() { return false; }
    public virtual bool Audio11() { return false; }
    public virtual bool Audio12() { return false; }
    public virtual bool Audio13() { return false; }
    public virtual bool Audio14() { return false; }

    public bool IsDhcpEnabled() { return Audio01(); }
    public bool HasProtocol() { return Audio02(); }
    public bool HasNumber() { return Audio03(); }
    public bool HasPlural() { return Audio04(); }
    public bool HasRetryCount() { return Audio05(); }
    public bool HasName() { return Audio06(); }
    public bool HasMaxDisp() { return Audio07(); }
    public bool HasBusyOff() { return Audio08(); }
    public bool HasDestIP() { return Audio09(); }
    public bool HasMachineIP() { return Audio10(); }
    public bool HasServerIP() { return Audio11(); }
    public bool HasMask() { return Audio12(); }
    public bool HasSensorLU() { return Audio13(); }
    public bool HasPort() { return Audio14(); }
}

/// <summary>Which server-connection rows a model shows (SettingsPanel).</summary>
public class CacheSettings
{
    public virtual bool Cache01() { return false; }
    public virtual bool Cache02() { return false; }
    public virtual bool Cache03() { return false; }
    public virtual bool Cache04() { return false; }

    public bool ShowHost() { return Cache01(); }
    public bool ShowPort() { return Cache02(); }
    public bool ShowTimeout() { return Cache03(); }
    public bool ShowUserName() { return Cache04(); }
    public bool ShowRetryCount() { return false; }
    public bool UseAlternateTexts() { return false; }
}

/// <summary>
/// The rule kinds no caller reads beyond their presence; their members are the ones the models
/// override.
/// </summary>
public class BoolFlagBase
{
    public virtual bool Toggle01() { return false; }
    public virtual bool Toggle02() { return false; }
}

/// <summary>
/// One block's switch. On unless a model turns it off (the subclasses are named Disabled... and
/// answer false).
/// </summary>
public class DisabledBase
{
    public virtual bool IsEnabled() { return true; }
}

/// <summary>One switch, off unless a model turns it on.</summary>
public class EnabledBase
{
    public virtual bool IsEnabled() { return false; }
}

/// <summary>One availability switch, on unless a model hides it.</summary>
public class HiddenBase
{
    public virtual bool IsAvailable() { return true; }
}

public class FeatureFlags2
{
    public virtual bool Feature01() { return false; }
    public virtual bool Feature02() { return false; }
    public virtual bool Feature03() { return false; }
    // TimeZonePickerPanel's schedule switch; no model turns it on.
    public bool HasSchedule() { return false; }
    // MainForm's node and panel switches, in the order CreatePanels first asks them: the first three
    // are the numbered switches the models set, the rest answer false.
    public bool HasOverviewPanel() { return Feature01(); }
    public bool HasAddressNode() { return Feature02(); }
    public bool HasSelectionNode() { return Feature03(); }
    public bool HasCacheReadNode() { return false; }
    public bool HasLocationNode() { return false; }
    public bool HasAutoTestNode() { return false; }
    public bool HasDebugDeviceNode() { return false; }
    public bool HasPinPanel() { return false; }
    public bool HasLogCommNode() { return false; }
    public bool HasBusCommNode() { return false; }
    public bool HasQuickNode() { return false; }
    public bool HasDataPanels() { return false; }
    public bool HasConsumerNode() { return false; }
    public bool HasWaterFlowNode() { return false; }
    public bool HasAlternateAutoTestText() { return false; }
    public bool HasPrincipalCommNode() { return false; }
    public bool HasFlowProtocolNode() { return false; }
    public bool HasDataNode() { return false; }
    public bool HasNodeBeforeWaterFlow() { return false; }
    public bool HasRenameMenuItem() { return false; }
    public bool HasGroupMenuItem() { return false; }
    public bool HasGroupByCodeMenuItem() { return false; }
    public bool HasGroupByTypeMenuItem() { return false; }
}

public class FlagBaseA
{
    public virtual bool FlagA01() { return false; }
    public virtual bool FlagA02() { return false; }
    public virtual bool FlagA03() { return false; }
}

public class FlagBaseB
{
    public virtual bool FlagB01() { return false; }
    public virtual bool FlagB02() { return false; }
    public virtual bool FlagB03() { return false; }
    public virtual bool FlagB04() { return false; }
    public virtual bool FlagB05() { return false; }
    public virtual bool FlagB06() { return false; }
    public virtual bool FlagB07() { return false; }
    public virtual bool FlagB08() { return false; }
}

public class InputBase
{
    public virtual bool Input01() { return false; }
    public virtual bool Input02() { return false; }
    public virtual bool Input03() { return false; }
}

public class PublicBase
{
    public virtual bool getHasDividedLine() { return false; }
    public virtual bool getHasBenifitToClearModel() { return false; }
    public virtual bool getHasBenifitToClearClock() { return false; }
    public virtual bool getHasBenifitToOpen() { return false; }
    public virtual bool getHasBenifitToClearChannel() { return false; }
}

public class NetworkBase
{
}

public class ListFlags
{
}

public class ModeFlags
{
}

/// <summary>
/// Which blocks a model's document holds and which the device reads and writes (DocumentStorage,
/// UsbDeviceProtocol). The models answer all forty alike, so the order of the join decides
/// nothing.
/// </summary>
public class RenderBase
{
    public virtual bool Render01() { return false; }
    public virtual bool Render02() { return false; }
    public virtual bool Render03() { return false; }
    public virtual bool Render04() { return false; }
    public virtual bool Render05() { return false; }
    public virtual bool Render06() { return false; }
    public virtual bool Render07() { return false; }
    public virtual bool Render08() { return false; }
    public virtual bool Render09() { return false; }
    public virtual bool Render10() { return false; }
    public virtual bool Render11() { return false; }
    public virtual bool Render12() { return false; }
    public virtual bool Render13() { return false; }
    public virtual bool Render14() { return false; }
    public virtual bool Render15() { return false; }
    public virtual bool Render16() { return false; }
    public virtual bool Render17() { return false; }
    public virtual bool Render18() { return false; }
    public virtual bool Render19() { return false; }
    public virtual bool Render20() { return false; }
    public virtual bool Render21() { return false; }
    public virtual bool Render22() { return false; }
    public virtual bool Render23() { return false; }
    public virtual bool Render24() { return false; }
    public virtual bool Render25() { return false; }
    public virtual bool Render26() { return false; }
    public virtual bool Render27() { return false; }
    public virtual bool Render28() { return false; }
    public virtual bool Render29() { return false; }
    public virtual bool Render30() { return false; }
    public virtual bool Render31() { return false; }
    public virtual bool Render32() { return false; }
    public virtual bool Render33() { return false; }
    public virtual bool Render34() { return false; }
    public virtual bool Render35() { return false; }
    public virtual bool Render36() { return false; }
    public virtual bool Render37() { return false; }
    public virtual bool Render38() { return false; }
    public virtual bool Render39() { return false; }
    public virtual bool Render40() { return false; }

    public bool HasStatus() { return Render01(); }
    public bool HasTable() { return Render02(); }
    public bool HasText() { return Render03(); }
    public bool IsTextReadOnly() { return Render04(); }
    public bool HasLabels() { return Render05(); }
    public bool HasCalibration() { return Render06(); }
    public bool HasSession() { return Render07(); }
    public bool HasRangeLimits() { return Render08(); }
    public bool HasDeviceCode() { return Render09(); }
    public bool HasBaseEncryption() { return Render10(); }
    public bool HasArcEncryption() { return Render11(); }
    public bool HasAesEncryption() { return Render12(); }
    public bool HasApplicationSettings() { return Render13(); }
    public bool HasOfflineSettings() { return Render14(); }
    public bool SupportsSignalTable() { return Render15(); }
    public bool CanReadStatus() { return Render16(); }
    public bool CanReadTable() { return Render17(); }
    public bool CanReadAuxiliary() { return Render18(); }
    public bool CanReadSettings() { return Render19(); }
    public bool CanReadDirectory() { return Render20(); }
    public bool CanReadExtended() { return Render21(); }
    public bool HasPosition() { return Render22(); }
    public bool HasEncryption() { return Render23(); }
    public bool CanReadClearBlock() { return Render24(); }
    public bool CanReadReserved() { return Render25(); }
    public bool CanReadAppendix() { return Render26(); }
    public bool HasChannels() { return Render27(); }
    public bool HasZones() { return Render28(); }
    public bool HasTime() { return Render29(); }
    public bool CanReadLargeBlock() { return Render30(); }
    public bool CanReadTail() { return Render31(); }
    public bool CanReadOptional() { return Render32(); }
    public bool SkipSettingsWrite() { return Render33(); }
    public bool CanWriteReset() { return Render34(); }
    public bool CanWriteClearBlock() { return Render35(); }
    public bool CanWriteExtended() { return Render36(); }
    public bool CanWriteReserved() { return Render37(); }
    public bool CanWriteAppendix() { return Render38(); }
}

/// <summary>
/// The six alert slots of CacheSettingsPanel: which slots show, with or without an independent
/// list, and the lists to pick from.
/// </summary>
public abstract class OptionsBase2
{
    /// <summary>A choice as the combo boxes bind it: DisplayMember "name", ValueMember "index".</summary>
    public sealed class Choice
    {
        public Choice(int index, string name) { this.index = index; this.name = name; }
        public int index { get; private set; }
        public string name { get; private set; }
    }

    public bool UsesIndependentColumns() { return false; }
    public FlagPair FirstWarning() { return new FlagPair(); }
    public FlagPair SecondWarning() { return new FlagPair(); }
    public FlagPair ThirdWarning() { return new FlagPair(); }
    public FlagPair FourthWarning() { return new FlagPair(); }
    public FlagPair FifthWarning() { return new FlagPair(); }
    public FlagPair SixthWarning() { return new FlagPair(); }
    public System.Collections.Generic.List<Choice> GetChoices(SelectorKind kind) { return new System.Collections.Generic.List<Choice>(); }
    public int EmptyValue() { return 0; }
    public int ValueTwo() { return 2; }
    public int ValueThree() { return 3; }
}
