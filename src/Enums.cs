using System.Collections.Generic;

// Enums and constant tables of the document model and the device link. A value is taken from the
// code where the code shows it (a cast, a switch label, a byte a reply is checked against);
// elsewhere the members keep their order of first use, and the device has to confirm them.

/// <summary>
/// Mode the device is asked to enter; sent as byte 0 of the handshake body.
/// </summary>
public enum CommandCode
{
    Idle,
    Query,
    WriteParam,
    ReadParam,
    ValverCode,
    Backup,
    Update,
    WriteFile,
    ReadFile,
    RemoteUpgradeBOOT,
    RemoteUpgradeApp
}

/// <summary>
/// What a password or firmware dialog is opened for.
/// </summary>
public enum DisplayMode
{
    Update,
    Import,
    Config,
    Firmware
}

/// <summary>
/// Transport to the device. None is 0: the connection kind starts unset.
/// </summary>
public enum LinkType
{
    None = 0,
    USB,
    UDP,
    TCP
}

/// <summary>
/// Encryption flag of a frame (frame byte 9). None is 0 and leaves the body plain; any other value
/// encrypts it.
/// </summary>
public enum MessageOwner
{
    None = 0,
    Level0,
    Read,
    Write,
    Window,
    All,
    OnlyCurrent
}

/// <summary>
/// Frame command (frame byte 8). A reply carries the command with bit 7 set, so Read = 3 answers
/// with 131.
/// </summary>
public enum FrameCommand
{
    Probe = 0,
    Handshake = 1,
    ReadSerial = 2,
    Read = 3,
    FileHeader = 4,
    FileData = 5,
    SendParameter = 6,
    Block = 7
}

/// <summary>
/// The document file names the frame command of its blocks DataType.Block.
/// </summary>
public static class DataType
{
    public const FrameCommand Block = FrameCommand.Block;
}

/// <summary>
/// Kind of a command body (byte 1). Read requests put 4 (data) and 6 (packet count) in the same
/// byte, so these stay clear of both.
/// </summary>
public enum ParameterKind
{
    Parameter = 0,
    Append = 1,
    Validation = 2
}

/// <summary>
/// The document file wraps each block the way a parameter write does, in the kind slot of the
/// command body.
/// </summary>
public static class CipherRank
{
    public const ParameterKind RankD = ParameterKind.Parameter;
}

/// <summary>
/// Address byte of the short frames; no caller names a value.
/// </summary>
public enum FrameAddress
{
}

/// <summary>
/// Which choice set a warning slot lists.
/// </summary>
public enum SelectorKind
{
    Primary,
    PrimaryIndependent,
    Secondary,
    SecondaryIndependent
}

/// <summary>
/// Last clipboard action of the session.
/// </summary>
public enum ClipboardAction
{
    New,
    Copy,
    Edit,
    KeyIn
}

/// <summary>
/// Who uses a key: compared with Signal.GetUserID().
/// </summary>
public enum EnChangeIDType
{
    None,
    Encrypt
}

/// <summary>
/// Kind of one type-wrapping layer.
/// </summary>
public enum ChannelInfo
{
    Array,
    ByRef,
    Pointer
}

/// <summary>
/// One layer of a type's array/by-ref/pointer wrapping; Index is the array rank.
/// </summary>
public struct ChannelState
{
    public ChannelInfo Channel;
    public int Index;
}

/// <summary>
/// Chip that produces the sub-audio tones.
/// </summary>
public enum SubAudioSource
{
    None
}

/// <summary>
/// One-byte control codes of the device link, by their ASCII values.
/// </summary>
public static class ControlChars
{
    public static byte Stx() { return 0x02; }
    public static byte Enquiry() { return 0x05; }
    public static byte Ack() { return 0x06; }
    public static byte Err() { return 0x07; }
    public static byte Nak() { return 0x15; }
    public static byte Cancel() { return 0x18; }
}

/// <summary>
/// Head and tail bytes of an envelope frame: start and end of text.
/// </summary>
public static class FrameConstants
{
    public static byte GetHead() { return 0x02; }
    public static byte GetTail() { return 0x03; }
}

/// <summary>
/// Lookup tables of the tree's node names, filled on first use.
/// </summary>
internal static class ChannelLookup
{
    public static Dictionary<string, int> CarrierIndex;
    public static Dictionary<string, int> CasIndex;
}

/// <summary>
/// Ids of the calibration parameters and the groups they are shown in.
/// </summary>
public static class ParameterDefinitions
{
    /// <summary>
    /// Sent to the device as one byte (the Build byte of a calibration record).
    /// </summary>
    public enum ParameterId
    {
        General1, General2,
        Level1, Level2, Level3, Level4,
        VoltageA1, VoltageA2,
        VoltageB1, VoltageB2,
        DacA1, DacA2, DacA3,
        DacB1, DacB2, DacB3,
        Threshold1, Threshold2,
        FrequencyA1, FrequencyA2, FrequencyA3,
        FrequencyB1, FrequencyB2, FrequencyB3,
        PowerA1, PowerA2, PowerA3, PowerA4, PowerA5, PowerA6,
        PowerB1, PowerB2, PowerB3, PowerB4, PowerB5, PowerB6
    }

    public enum GroupKind
    {
        General,
        Level,
        VoltageA,
        VoltageB,
        Dac,
        Threshold,
        FrequencyA,
        FrequencyB,
        Power
    }
}
