/*
 * Turns device, channel, signal and settings records into fixed-size byte blocks in a binary
 * layout. Each encoder allocates a zero-filled array of a set length and writes every field at a
 * fixed offset, so any field it skips or cannot convert stays zero. The versioned entry points log
 * the requested version, then pick the layout for version 0 or 1 and return null for any other
 * value, so callers must check for null. The class holds no state, but ToDeviceBytes and
 * ToDeviceExtendedBytes recompute and store the item's level as they encode it. Numeric and
 * bit-packing conversions go through ByteConverter, and text goes in as raw ASCII with no length
 * check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using JALBETIX.TR8500.BaseClass.Datas;

/// <summary>
/// Holds only stateless static helpers. Within any one block the order of writes matters: a later
/// write to an overlapping offset replaces the earlier bytes.
/// </summary>
static class Encoder
{
    /// <summary>
    /// Builds a block of UsbDeviceProtocol.BlockSize bytes. The serial number sits at 0, CodeNumber
    /// sits at 6–7 with the high byte first, the range bytes start at 8, and the major, minor and
    /// build version numbers sit at 12–14.
    /// </summary>
    public static byte[] ToSystemInfoBytes(DeviceProfile profile)
    {
        byte[] sum = new byte[UsbDeviceProtocol.BlockSize];
        byte[] pAB;
        string code = profile.GetOwner().GetSerialNumber();
        pAB = System.Text.Encoding.ASCII.GetBytes(code);
        // A serial number longer than six characters runs into byte 6 and beyond, and the writes
        // that follow overwrite that overflow. A serial longer than the whole block makes CopyTo
        // throw.
        pAB.CopyTo(sum, 0);
        // Writes big-endian by hand. For example, CodeNumber 0x1234 gives sum[6] = 0x12 and sum[7]
        // = 0x34.
        sum[6] = (byte)(profile.GetCodedItem().CodeNumber >> 8);
        sum[7] = (byte)(profile.GetCodedItem().CodeNumber & 0xff);
        pAB = profile.GetRange().ToBytes();
        pAB.CopyTo(sum, 8);
        // In the default unchecked context each byte cast keeps only the low eight bits of the
        // version part, so 300 would be stored as 44.
        sum[12] = (byte)profile.GetVersion().Major;
        sum[13] = (byte)profile.GetVersion().Minor;
        sum[14] = (byte)profile.GetVersion().Build;
        return sum;
    }

    /// <summary>
    /// Converts num with TryToBytes into a 160-byte block. If the conversion fails, the caller
    /// still gets the full block, all zeros.
    /// </summary>
    public static byte[] ToFileBytes(string num)
    {
        byte[] sum = new byte[160];
        byte[] buffer;
        if (ByteConverter.TryToBytes(num, out buffer))
        {
            buffer.CopyTo(sum, 0);
        }
        return sum;
    }

    /// <summary>
    /// Writes a 12-byte header followed by one 12-byte frame per child. With three children the
    /// array is 48 bytes, and the frames start at 12, 24 and 36.
    /// </summary>
    public static byte[] ToImageBytes(BlockRecord a)
    {
        byte[] sum = new byte[12 * a.Children.Count + 12];
        int pos = 0;
        sum[pos] = a.Major;
        pos++;
        sum[pos] = a.Minor;
        pos++;
        sum[pos] = a.Patch;
        pos++;
        sum[pos] = a.Build;
        pos++;
        // The header leaves exactly eight bytes for Payload. A longer payload spills into the
        // first frame's bytes, or makes CopyTo throw when there are no children.
        a.Payload.CopyTo(sum, pos);
        pos += 8;
        byte[] buffer = null;
        for (int i = 0; i < a.Children.Count; i++)
        {
            buffer = ToFrameBytes(a.Children[i]);
            buffer.CopyTo(sum, pos);
            pos += 12;
        }
        return sum;
    }

    /// <summary>
    /// Lays out 12 bytes: Id in bytes 0–3, Offset in 4–7, Count in 8–9, and a reserved tail in
    /// 10–11.
    /// </summary>
    static byte[] ToFrameBytes(DataFrame a)
    {
        byte[] sum = new byte[12];
        int pos = 0;
        // BitConverter writes in the platform's byte order, which BitConverter.IsLittleEndian
        // reports. ByteConverter is used everywhere else in this class.
        byte[] buffer = BitConverter.GetBytes(a.Id);
        buffer.CopyTo(sum, pos);
        pos += 4;
        buffer = BitConverter.GetBytes(a.Offset);
        buffer.CopyTo(sum, pos);
        pos += 4;
        buffer = BitConverter.GetBytes(a.Count);
        buffer.CopyTo(sum, pos);
        pos += 2;
        //ushort,保留，默认全0
        pos += 2;
        return sum;
    }

    /// <summary>
    /// Returns the 16-byte MD5 digest of the ASCII bytes of a. A null or empty string is hashed as
    /// an empty input, so both give the same digest.
    /// </summary>
    public static byte[] ComputeMd5(string a)
    {
        byte[] sum = new byte[16];
        if (string.IsNullOrEmpty(a))
        {
            a = string.Empty;
        }
        // Encoding.ASCII replaces every non-ASCII character with '?', so two strings that differ
        // only in such characters hash to the same value.
        byte[] password = Encoding.ASCII.GetBytes(a);
        System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
        try
        {
            password = md5.ComputeHash(password);
            password.CopyTo(sum, 0);
        }
        finally
        {
            ((IDisposable)md5).Dispose();
        }
        return sum;
    }

    /// <summary>
    /// Picks the 80-byte item layout for version 0 or the 100-byte layout for version 1. Any other
    /// version logs and returns null. The settings argument is used only by the version 1 layout.
    /// </summary>
    public static byte[] ToVersionedBytes(byte version, ItemRecord a, SettingsRecord settings, bool includeLevel)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323536800), version));
        if (version == 0)
        {
            return ToDeviceBytes(a, includeLevel);
        }
        else if (version == 1)
        {
            return ToDeviceExtendedBytes(a, settings, includeLevel);
        }
        return null;
    }

    /// <summary>
    /// Lays out an 80-byte item record. Bytes the code never writes, such as 52 and 54–60, stay
    /// zero.
    /// </summary>
    public static byte[] ToDeviceBytes(ItemRecord a, bool includeLevel)
    {
        byte[] sum = new byte[80];
        byte[] pAB = ByteConverter.ToBytes(a.Colors().GetValue());
        pAB.CopyTo(sum, 0);
        pAB = ByteConverter.ToBytes(a.Number());
        pAB.CopyTo(sum, 4);
        pAB = ByteConverter.ToBytesOrNull(a.Name());
        if (pAB != null)
        {
            pAB.CopyTo(sum, 8);
        }
        pAB = ByteConverter.ToBytes((short)a.Priority());
        pAB.CopyTo(sum, 42);
        pAB = ByteConverter.ToBytes((short)a.Depth());
        pAB.CopyTo(sum, 44);
        pAB = ByteConverter.ToBytes((short)a.Length());
        pAB.CopyTo(sum, 46);
        pAB = ByteConverter.ToBytes((short)a.Position());
        pAB.CopyTo(sum, 48);
        sum[50] = (byte)a.Offset();
        sum[51] = Convert.ToByte(a.IsActive());
        BitArray bits = new BitArray(8);
        bits[0] = a.IsEnabled();
        bits[1] = a.IsReadOnly();
        pAB = ByteConverter.ToBytes(bits);
        pAB.CopyTo(sum, 53);
        // The ratio is stored in tenths and the decimal-to-byte cast truncates: 2.57 becomes 25. A
        // ratio of 25.6 or more gives 256 or more, and the decimal conversion then throws
        // OverflowException.
        sum[61] = (byte)(a.Ratio() * 10M);
        pAB = ByteConverter.ToBytes((short)a.Ordinal());
        pAB.CopyTo(sum, 62);
        sum[65] = Convert.ToByte(a.IsRequired());
        sum[66] = 0x00;
        sum[67] = Convert.ToByte(a.Index());
        pAB = ByteConverter.ToBytes((short)a.Step());
        pAB.CopyTo(sum, 68);
        pAB = ByteConverter.ToBytes((short)a.Limit());
        pAB.CopyTo(sum, 70);
        // Recomputes the level from the signed value and rank and stores it on the item whether or
        // not includeLevel is set. Encoding therefore changes the record even when bytes 72–75 are
        // left zero.
        a.SetLevel(CodecHelpers.UnixSecondsFromOffset(a.SignedValue(), (byte)a.Rank()));
        if (includeLevel)
        {
            pAB = ByteConverter.ToBytes(a.Level());
            pAB.CopyTo(sum, 72);
        }
        // Bytes 76–79 repeat, as single bytes, the inputs that were just used to compute the
        // level.
        sum[76] = (byte)a.SignedValue();
        sum[77] = Convert.ToByte(a.Rank());
        sum[78] = (byte)a.Score();
        sum[79] = (byte)a.Total();
        return sum;
    }

    /// <summary>
    /// Lays out a 100-byte item record for version 1. It uses different offsets from ToDeviceBytes
    /// and also packs flags taken from the settings record.
    /// </summary>
    public static byte[] ToDeviceExtendedBytes(ItemRecord a, SettingsRecord settings, bool includeLevel)
    {
        byte[] sum = new byte[100];
        byte[] pAB = ByteConverter.ToBytesOrNull(a.Name());
        if (pAB != null)
        {
            pAB.CopyTo(sum, 0);
        }
        // Tenths as in the version 0 layout, but here at byte 43, just after the name field that
        // starts at 0.
        sum[43] = (byte)(a.Ratio() * 10M);
        pAB = ByteConverter.ToBytes((short)a.Priority());
        pAB.CopyTo(sum, 44);
        pAB = ByteConverter.ToBytes((short)a.Depth());
        pAB.CopyTo(sum, 46);
        pAB = ByteConverter.ToBytes((short)a.Length());
        pAB.CopyTo(sum, 48);
        pAB = ByteConverter.ToBytes((short)a.Step());
        pAB.CopyTo(sum, 52);
        pAB = ByteConverter.ToBytes((short)a.Limit());
        pAB.CopyTo(sum, 54);
        sum[56] = (byte)a.Offset();
        sum[57] = Convert.ToByte(a.IsActive());
        sum[58] = (byte)a.Weight();
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323536727), a.Weight()));
        sum[59] = Convert.ToByte(a.IsEnabled());
        BitArray bits = new BitArray(8);
        bits[2] = a.IsHidden();
        pAB = ByteConverter.ToBytes(bits);
        pAB.CopyTo(sum, 60);
        sum[61] = Convert.ToByte(a.IsRequired());
        pAB = ByteConverter.ToBytes(a.Index());
        pAB.CopyTo(sum, 70);
        // The level is recomputed and stored on the item here too, before the includeLevel check.
        a.SetLevel(CodecHelpers.UnixSecondsFromOffset(a.SignedValue(), (byte)a.Rank()));
        if (includeLevel)
        {
            pAB = ByteConverter.ToBytes(a.Level());
            pAB.CopyTo(sum, 72);
        }
        // Starts a new flag byte for byte 83. The settings mode and level each go into a one-bit
        // field at bits 3 and 4, and the enabled flag goes into bit 5.
        bits = new BitArray(8);
        ByteConverter.SetBits(settings.GetMode(), 3, 1, ref bits);
        ByteConverter.SetBits(settings.GetLevel(), 4, 1, ref bits);
        bits[5] = settings.IsEnabled();
        pAB = ByteConverter.ToBytes(bits);
        pAB.CopyTo(sum, 83);
        sum[94] = (byte)a.SignedValue();
        sum[95] = Convert.ToByte(a.Rank());
        sum[96] = (byte)a.Score();
        sum[97] = (byte)a.Total();
        return sum;
    }

    /// <summary>
    /// Picks the table-entry layout by version. Versions 0 and 1 currently give identical bytes,
    /// and any other version returns null.
    /// </summary>
    public static byte[] ToTableBytes(byte version, HandlerEntry a, ViewFactory factory)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323536750), version));
        if (version == 0)
        {
            return ToTableBlockBytes(a, factory);
        }
        else if (version == 1)
        {
            return ToTableBlockAltBytes(a, factory);
        }
        return null;
    }

    /// <summary>
    /// Writes the entry id at 0–1. For each slot, the first value of the pair goes at 2+i and the
    /// second at 6+i.
    /// </summary>
    public static byte[] ToTableBlockBytes(HandlerEntry a, ViewFactory factory)
    {
        byte[] sum = new byte[32];
        {
            byte[] yams = new byte[2];
            {
                yams = ByteConverter.ToBytes((short)a.GetId());
                yams.CopyTo(sum, 0);
                // The loop bound comes from the factory's slot count, not from the pair list, so
                // GetPairs must hold at least that many entries. With four slots the first values
                // fill 2–5 and the second values fill 6–9. A fifth slot's first value would land
                // on byte 6.
                for (int i = 0; i < factory.GetDeviceProvider().GetSlotCount(); i++)
                {
                    sum[i + 2] = (byte)a.GetPairs()[i].First();
                    sum[i + 6] = (byte)a.GetPairs()[i].Second();
                }
            }
        }
        return sum;
    }

    /// <summary>
    /// Same layout and offsets as ToTableBlockBytes.
    /// </summary>
    public static byte[] ToTableBlockAltBytes(HandlerEntry a, ViewFactory factory)
    {
        byte[] sum = new byte[32];
        {
            byte[] yams = new byte[2];
            {
                yams = ByteConverter.ToBytes((short)a.GetId());
                yams.CopyTo(sum, 0);
                for (int i = 0; i < factory.GetDeviceProvider().GetSlotCount(); i++)
                {
                    sum[i + 2] = (byte)a.GetPairs()[i].First();
                    sum[i + 6] = (byte)a.GetPairs()[i].Second();
                }
            }
        }
        return sum;
    }

    /// <summary>
    /// Returns a zero-filled block: 516 bytes for version 0, 288 bytes for version 1, and null for
    /// any other version.
    /// </summary>
    public static byte[] CreateEmptyBlock(byte a)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323536662), a));
        if (a == 0)
        {
            return new byte[516];
        }
        else if (a == 1)
        {
            return new byte[288];
        }
        return null;
    }

    /// <summary>
    /// Picks the calibration layout by version and returns null for an unknown version.
    /// </summary>
    public static byte[] ToPositionBytes(byte a, CalibrationRecord b)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323536673), a));
        if (a == 0)
        {
            return ToPositionBlockBytes(b);
        }
        else if (a == 1)
        {
            return ToPositionAltBytes(b);
        }
        return null;
    }

    /// <summary>
    /// Version 0 puts the mode at byte 0 and the enabled flag at byte 2. Bytes 1 and 3 stay zero.
    /// </summary>
    public static byte[] ToPositionBlockBytes(CalibrationRecord a)
    {
        byte[] sum = new byte[4];
        {
            sum[0] = (byte)a.GetMode();
            sum[2] = Convert.ToByte(a.IsEnabled());
        }
        return sum;
    }

    /// <summary>
    /// Version 1 moves the enabled flag to byte 0, the mode to byte 1 and the level to byte 3.
    /// </summary>
    public static byte[] ToPositionAltBytes(CalibrationRecord a)
    {
        byte[] sum = new byte[4];
        {
            sum[0] = Convert.ToByte(a.IsEnabled());
            sum[1] = (byte)a.GetMode();
            sum[3] = (byte)a.GetLevel();
        }
        return sum;
    }

    /// <summary>
    /// Picks the status layout by version. The version 1 encoder returns null, as an unknown
    /// version does.
    /// </summary>
    public static byte[] ToStatusBytes(byte a, SettingsRecord b)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323535052), a));
        if (a == 0)
        {
            return ToStatusBlockBytes(b);
        }
        else if (a == 1)
        {
            return ToStatusAltBytes(b);
        }
        return null;
    }

    /// <summary>
    /// Mode, level and enabled flag go into bytes 0, 1 and 2. Byte 3 stays zero.
    /// </summary>
    public static byte[] ToStatusBlockBytes(SettingsRecord a)
    {
        byte[] sum = new byte[4];
        {
            sum[0] = (byte)a.GetMode();
            sum[1] = (byte)a.GetLevel();
            sum[2] = Convert.ToByte(a.IsEnabled());
        }
        return sum;
    }

    public static byte[] ToStatusAltBytes(SettingsRecord a)
    {
        return null;
    }

    /// <summary>
    /// Picks the 236-byte full channel layout for version 0 or the 20-byte compact layout for
    /// version 1. Any other version returns null.
    /// </summary>
    public static byte[] ToChannelBytes(byte version, ChannelRecord a)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323535086), version));
        if (version == 0)
        {
            return ToChannelBlockBytes(a);
        }
        else if (version == 1)
        {
            return ToChannelAltBytes(a);
        }
        return null;
    }

    /// <summary>
    /// The text fields have fixed slots: name at 1–17, alias at 20–115 and description at 120–215.
    /// Longer text runs into the next field until that field's own write replaces it.
    /// </summary>
    public static byte[] ToChannelBlockBytes(ChannelRecord a)
    {
        byte[] sum = new byte[236];
        {
            sum[0] = (byte)a.GetKind();
            byte[] qg;
            if (!string.IsNullOrEmpty(a.GetName()))
            {
                qg = Encoding.ASCII.GetBytes(a.GetName());
                qg.CopyTo(sum, 1);
            }
            qg = ByteConverter.ToBytes((short)a.GetNumber());
            qg.CopyTo(sum, 18);
            // Empty or null strings are skipped, so their slots read as all zero bytes.
            if (!string.IsNullOrEmpty(a.GetAlias()))
            {
                qg = Encoding.ASCII.GetBytes(a.GetAlias());
                qg.CopyTo(sum, 20);
            }
            qg = ByteConverter.ToBytes((short)a.GetGroup());
            qg.CopyTo(sum, 116);
            qg = ByteConverter.ToBytes((short)a.GetSubGroup());
            qg.CopyTo(sum, 118);
            if (!string.IsNullOrEmpty(a.GetDescription()))
            {
                qg = Encoding.ASCII.GetBytes(a.GetDescription());
                qg.CopyTo(sum, 120);
            }
            // The four frequency and code fields start four bytes apart, at 216, 220, 224 and 228.
            // If a converted value were wider than four bytes, the next write and the later power
            // and flag writes would replace its tail.
            qg = ByteConverter.ToBytes((long)a.GetReceiveFrequency());
            qg.CopyTo(sum, 216);
            qg = ByteConverter.ToBytes((long)a.GetTransmitFrequency());
            qg.CopyTo(sum, 220);
            qg = ByteConverter.ToBytes((long)a.GetReceiveCode());
            qg.CopyTo(sum, 224);
            qg = ByteConverter.ToBytes((long)a.GetTransmitCode());
            qg.CopyTo(sum, 228);
            qg = ByteConverter.ToBytes((short)a.GetPower());
            qg.CopyTo(sum, 232);
            sum[234] = ByteConverter.ToByte(a.IsScanEnabled());
            sum[235] = ByteConverter.ToByte(a.IsTalkAround());
        }
        return sum;
    }

    /// <summary>
    /// The compact layout has the enabled flag at 0, the scan flag at 1, the group at 2–3, and then
    /// four 4-byte fields in the order receive frequency, receive code, transmit frequency,
    /// transmit code.
    /// </summary>
    public static byte[] ToChannelAltBytes(ChannelRecord a)
    {
        byte[] sum = new byte[20];
        {
            byte[] qg;
            sum[0] = Convert.ToByte(a.IsEnabled());
            sum[1] = ByteConverter.ToByte(a.IsScanEnabled());
            qg = ByteConverter.ToBytes((short)a.GetGroup());
            qg.CopyTo(sum, 2);
            qg = ByteConverter.ToBytes((long)a.GetReceiveFrequency());
            qg.CopyTo(sum, 4);
            qg = ByteConverter.ToBytes((long)a.GetReceiveCode());
            qg.CopyTo(sum, 8);
            qg = ByteConverter.ToBytes((long)a.GetTransmitFrequency());
            qg.CopyTo(sum, 12);
            qg = ByteConverter.ToBytes((long)a.GetTransmitCode());
            // Only the first four bytes of the transmit code are copied, so the field ends exactly
            // at byte 20 whatever the length of qg.
            Array.Copy(qg, 0, sum, 16, 4);
        }
        return sum;
    }

    /// <summary>
    /// Picks the 100-byte server layout for version 0 or the 200-byte layout for version 1. Any
    /// other version returns null.
    /// </summary>
    public static byte[] ToZoneBytes(byte version, ServerOptions a)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323534989), version));
        if (version == 0)
        {
            return ToZoneBlockBytes(a);
        }
        else if (version == 1)
        {
            return ToZoneExtendedBytes(a);
        }
        return null;
    }

    /// <summary>
    /// Host text at 0–95, port at 96–97, timeout at 98–99. A host of 96 or more characters reaches
    /// into the port bytes, and the port write then replaces them.
    /// </summary>
    public static byte[] ToZoneBlockBytes(ServerOptions a)
    {
        byte[] sum = new byte[100];
        {
            byte[] void2;
            if (!string.IsNullOrEmpty(a.GetHost()))
            {
                void2 = Encoding.ASCII.GetBytes(a.GetHost());
                void2.CopyTo(sum, 0);
            }
            void2 = ByteConverter.ToBytes((short)a.GetPort());
            void2.CopyTo(sum, 96);
            void2 = ByteConverter.ToBytes((short)a.GetTimeoutSeconds());
            void2.CopyTo(sum, 98);
        }
        return sum;
    }

    /// <summary>
    /// Keeps the first 100 bytes laid out exactly as in version 0, then adds the user name at
    /// 100–195 and the retry count at 196–197. Bytes 198–199 stay zero.
    /// </summary>
    public static byte[] ToZoneExtendedBytes(ServerOptions a)
    {
        byte[] sum = new byte[200];
        {
            byte[] void2;
            if (!string.IsNullOrEmpty(a.GetHost()))
            {
                void2 = Encoding.ASCII.GetBytes(a.GetHost());
                void2.CopyTo(sum, 0);
            }
            void2 = ByteConverter.ToBytes((short)a.GetPort());
            void2.CopyTo(sum, 96);
            void2 = ByteConverter.ToBytes((short)a.GetTimeoutSeconds());
            void2.CopyTo(sum, 98);
            if (!string.IsNullOrEmpty(a.GetUserName()))
            {
                void2 = Encoding.ASCII.GetBytes(a.GetUserName());
                void2.CopyTo(sum, 100);
            }
            void2 = ByteConverter.ToBytes((short)a.GetRetryCount());
            void2.CopyTo(sum, 196);

        }
        return sum;
    }

    /// <summary>
    /// Writes the packed value at 0 and the combined value at 8 in a 20-byte block. The version
    /// argument does not change the layout.
    /// </summary>
    public static byte[] ToTimeBytes(byte version, LayoutRules a)
    {
        byte[] sum = new byte[20];
        {
            byte[] qg;
            qg = ByteConverter.ToBytes(a.PackedValue());
            qg.CopyTo(sum, 0);
            qg = ByteConverter.ToBytes(a.CombinedValue());
            qg.CopyTo(sum, 8);
        }
        return sum;
    }

    /// <summary>
    /// Only byte 0 carries data, the login-control flag. The flag is logged after it is written and
    /// bytes 1–3 stay zero.
    /// </summary>
    public static byte[] ToModeBytes(byte version, DeviceCodeRecord a)
    {
        byte[] WanPlag = new byte[4];
        {
            WanPlag[0] = ByteConverter.ToByte(a.EnabledLoginControl());
            Logger.LogLine(string.Format(ResourceStrings.Resolve(323535030), a.EnabledLoginControl()));
        }
        return WanPlag;
    }

    /// <summary>
    /// 52-byte record: ID and Number cast to single bytes at 0 and 1, the key as ASCII from 2, and
    /// the name from 16. The key therefore has 14 bytes before the name slot begins.
    /// </summary>
    public static byte[] EncodeBase(byte interval, EncryptData data, int startCode)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323534922), data.ID, data.Number));
        byte[] sum = new byte[52];
        sum[0] = (byte)data.ID;
        sum[1] = (byte)data.Number;
        byte[] buffer = new byte[10];
        if (!string.IsNullOrEmpty(data.Key))
        {
            buffer = Encoding.ASCII.GetBytes(data.Key);
            buffer.CopyTo(sum, 2);
        }
        if (!string.IsNullOrEmpty(data.Name))
        {
            buffer = ByteConverter.ToBytesOrNull(data.Name);
            buffer.CopyTo(sum, 16);
        }
        return sum;
    }

    /// <summary>
    /// 44-byte record with the same ID and Number header. The key is converted with TryToBytes at 2
    /// and the name starts at 8, so six bytes are left for the key.
    /// </summary>
    public static byte[] EncodeARC(byte interval, EncryptData data, int startCode)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323534966), data.ID, data.Number));
        byte[] sum = new byte[44];
        sum[0] = (byte)data.ID;
        sum[1] = (byte)data.Number;
        byte[] buffer;
        if (!string.IsNullOrEmpty(data.Key))
        {
            // If the key cannot be converted, its bytes stay zero and encoding goes on with the
            // name.
            if (ByteConverter.TryToBytes(data.Key, out buffer))
            {
                buffer.CopyTo(sum, 2);
            }
        }
        if (!string.IsNullOrEmpty(data.Name))
        {
            buffer = ByteConverter.ToBytesOrNull(data.Name);
            buffer.CopyTo(sum, 8);
        }
        return sum;
    }

    /// <summary>
    /// 72-byte record: the key is converted at 2, which leaves 34 bytes before the name at 36.
    /// </summary>
    public static byte[] EncodeAES(byte interval, EncryptData data, int startCode)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323534867), data.ID, data.Number));
        byte[] sum = new byte[72];
        sum[0] = (byte)data.ID;
        sum[1] = (byte)data.Number;
        byte[] buffer;
        if (!string.IsNullOrEmpty(data.Key))
        {
            if (ByteConverter.TryToBytes(data.Key, out buffer))
            {
                buffer.CopyTo(sum, 2);
            }
        }
        if (!string.IsNullOrEmpty(data.Name))
        {
            buffer = ByteConverter.ToBytesOrNull(data.Name);
            buffer.CopyTo(sum, 36);
        }
        return sum;
    }

    /// <summary>
    /// 24-byte record: encryption flag at 0, API key bytes from 1, refresh interval at 20 and
    /// timeout at 22. If the key fails to convert, bytes 1–19 stay zero.
    /// </summary>
    public static byte[] ToContactBytes(byte interval, SessionOptions a)
    {
        byte[] sum = new byte[24];
        {
            sum[0] = Convert.ToByte(a.EncryptionEnabled());
            byte[] vt;
            if (!string.IsNullOrEmpty(a.ApiKey()))
            {
                if (ByteConverter.TryToBytes(a.ApiKey(), out vt))
                {
                    vt.CopyTo(sum, 1);
                }
            }
            vt = ByteConverter.ToBytes((short)a.RefreshInterval());
            vt.CopyTo(sum, 20);
            vt = ByteConverter.ToBytes((short)a.TimeoutSeconds());
            vt.CopyTo(sum, 22);
        }
        return sum;
    }

    /// <summary>
    /// Picks the 234-byte or 238-byte channel-list layout by version and returns null for any other
    /// version.
    /// </summary>
    public static byte[] ToChannelListBytes(byte version, CacheEntry a, ViewFactory factory)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323534896), version));
        if (version == 0)
        {
            return ToChannelListBlockBytes(a, factory);
        }
        else if (version == 1)
        {
            return ToChannelListAltBytes(a, factory);
        }
        return null;
    }

    /// <summary>
    /// Number at 0, member count at 1, then 99 two-byte member slots at 2–199, then the name from
    /// 200.
    /// </summary>
    public static byte[] ToChannelListBlockBytes(CacheEntry a, ViewFactory factory)
    {
        byte[] sum = new byte[234];
        {
            sum[0] = (byte)a.GetNumber();
            byte[] ww;
            int i;
            int count = a.GetSignals().Count;
            // The count is cast to a byte, so it keeps only the low eight bits: 300 members would
            // be stored as 44.
            sum[1] = (byte)count;
            i = 0;
            // Fills every slot with 0xFF first, so unused slots read as 0xFFFF rather than a zero
            // member number. With three signals, bytes 2–7 are written and 8–199 stay 0xFF.
            byte[] fill = Enumerable.Repeat((byte)0xff, 99 * 2).ToArray();
            fill.CopyTo(sum, 2);
            foreach (Signal signal in a.GetSignals())
            {
                ww = ByteConverter.ToBytes((short)signal.GetNumber());
                ww.CopyTo(sum, i * 2 + 2);
                i++;
            }

            // The name is written after the member loop, so it replaces any member written past
            // the 99th slot.
            ww = ByteConverter.ToBytesOrNull(a.GetName());
            if (ww != null)
            {
                ww.CopyTo(sum, 200);
            }
        }
        return sum;
    }

    /// <summary>
    /// Number at 0–1, name at 2–35, count at 36, then 99 two-byte member slots from 40. 40 + 198
    /// ends exactly at 238, the array length.
    /// </summary>
    public static byte[] ToChannelListAltBytes(CacheEntry a, ViewFactory factory)
    {
        byte[] sum = new byte[238];
        {
            byte[] yt;
            yt = ByteConverter.ToBytes(a.GetNumber());
            yt.CopyTo(sum, 0);
            yt = ByteConverter.ToBytesOrNull(a.GetName());
            if (yt != null)
            {
                yt.CopyTo(sum, 2);
            }
            int i;
            int count = a.GetSignals().Count;
            yt = ByteConverter.ToBytes(count);
            yt.CopyTo(sum, 36);
            i = 0;
            byte[] fill = Enumerable.Repeat((byte)0xff, 99 * 2).ToArray();
            fill.CopyTo(sum, 40);
            foreach (Signal signal in a.GetSignals())
            {
                yt = ByteConverter.ToBytes((short)signal.GetNumber());
                yt.CopyTo(sum, i * 2 + 40);
                i++;
            }
        }
        return sum;
    }

    /// <summary>
    /// 36 bytes: the number at 0–1 and the name from 2.
    /// </summary>
    public static byte[] ToChannelSummaryBytes(CacheEntry a)
    {
        byte[] sum = new byte[36];
        byte[] qg = ByteConverter.ToBytes((short)a.GetNumber());
        qg.CopyTo(sum, 0);
        qg = ByteConverter.ToBytesOrNull(a.GetName());
        if (qg != null)
        {
            qg.CopyTo(sum, 2);
        }
        return sum;
    }

    /// <summary>
    /// Same fields as ToChannelSummaryBytes, but in a 40-byte block whose last four bytes stay
    /// zero.
    /// </summary>
    public static byte[] ToChannelSummaryAltBytes(CacheEntry a)
    {
        byte[] sum = new byte[40];
        byte[] qg = ByteConverter.ToBytes((short)a.GetNumber());
        qg.CopyTo(sum, 0);
        qg = ByteConverter.ToBytesOrNull(a.GetName());
        if (qg != null)
        {
            qg.CopyTo(sum, 2);
        }
        return sum;
    }

    /// <summary>
    /// Picks the 84-byte or 76-byte signal layout by version and returns null for any other
    /// version.
    /// </summary>
    public static byte[] ToEntryBytes(byte version, Signal a)
    {
        Logger.LogLine(string.Format(ResourceStrings.Resolve(323535306), version));
        if (version == 0)
        {
            return ToEntryBlockBytes(a);
        }
        else if (version == 1)
        {
            return ToEntryAltBytes(a);
        }
        return null;
    }

    /// <summary>
    /// A null signal still gives a full 84-byte block of zeros, so callers get a fixed-size entry
    /// either way.
    /// </summary>
    public static byte[] ToEntryBlockBytes(Signal a)
    {
        byte[] sum = new byte[84];
        if (a == null)
        {
            return sum;
        }
        byte[] buffer;
        {
            buffer = ByteConverter.ToBytes(a.GetNumber());
            buffer.CopyTo(sum, 0);
            sum[2] = (byte)(int)a.GetSignalType();
            sum[3] = (byte)a.ColorCode;
            sum[4] = (byte)a.GetTimeSlot();
            sum[5] = (byte)a.Power;
            sum[6] = (byte)a.Squelch;
            // Byte 7 packs three values: bandwidth in bits 0–1, the wide-band flag in bit 2, and
            // the tone mode in bits 3–5, going by the start and width arguments.
            BitArray bits = new BitArray(8);
            ByteConverter.SetBits(a.Bandwidth, 0, 2, ref bits);
            bits[2] = a.IsWideBand();
            ByteConverter.SetBits(a.ToneMode, 3, 3, ref bits);
            buffer = ByteConverter.ToBytes(bits);
            buffer.CopyTo(sum, 7);
            buffer = ByteConverter.ToBytes((short)a.ScanList);
            buffer.CopyTo(sum, 8);
            buffer = ByteConverter.ToBytesOrNull(a.GetName());
            if (buffer != null)
            {
                buffer.CopyTo(sum, 10);
            }
            // Frequencies are scaled by one million and truncated to int, so 438.5 is stored as
            // 438500000.
            buffer = ByteConverter.ToBytes((int)(a.ReceiveFrequency * 1000000));
            buffer.CopyTo(sum, 44);
            buffer = ByteConverter.ToBytes((int)(a.TransmitFrequency * 1000000));
            buffer.CopyTo(sum, 48);
            // Type 0 fills only bytes 52–61 and type 1 fills only 64–83. Any other type fills both
            // groups, and since they do not overlap the order of the two calls does not matter.
            switch ((int)a.GetSignalType())
            {
                case 0:
                    WriteModeZeroFields(a, ref sum);
                    break;
                case 1:
                    WriteModeOneFields(a, ref sum);
                    break;
                default:
                    WriteModeZeroFields(a, ref sum);
                    WriteModeOneFields(a, ref sum);
                    break;
            }
        }
        return sum;
    }

    /// <summary>
    /// Writes the type 0 fields. Bytes 56 and 60 are left untouched.
    /// </summary>
    private static void WriteModeZeroFields(Signal a, ref byte[] sum)
    {
        {
            byte[] buffer = ByteConverter.ToBytes((short)a.TargetId);
            buffer.CopyTo(sum, 52);
            sum[54] = (byte)a.GetSignalMode();
            BitArray bits = new BitArray(8);
            // Byte 55 holds the receive mode in the low nibble and the transmit mode in the high
            // nibble.
            ByteConverter.SetBits(a.ReceiveMode, 0, 4, ref bits);
            ByteConverter.SetBits(a.TransmitMode, 4, 4, ref bits);
            buffer = ByteConverter.ToBytes(bits);
            buffer.CopyTo(sum, 55);
            // Adding 130 maps the RSSI threshold onto a byte, so -120 is stored as 10 and the
            // range -130 to 125 fits 0 to 255.
            sum[57] = (byte)(a.RssiThreshold + 130);
            sum[58] = (byte)a.GetHangTime();
            bits = new BitArray(8);
            bits[0] = a.IsReverse();
            // Byte 59: reverse in bit 0, priority in bits 1–3, primary in bit 4, talkaround in bit
            // 5.
            ByteConverter.SetBits(a.GetPriority(), 1, 3, ref bits);
            bits[4] = a.IsPrimary();
            bits[5] = a.Talkaround;
            buffer = ByteConverter.ToBytes(bits);
            buffer.CopyTo(sum, 59);
            sum[61] = ByteConverter.ToByte(a.IsColorCodeEnabled());
        }
    }

    /// <summary>
    /// Writes the type 1 fields at 64–83. Byte 76 is left untouched and byte 83, the last byte of
    /// the block, gets the tail tone.
    /// </summary>
    private static void WriteModeOneFields(Signal a, ref byte[] sum)
    {
        {
            sum[64] = (byte)a.GetAdmitMode();
            sum[65] = (byte)a.GetTimeout();
            sum[66] = (byte)a.GetRekeyDelay();
            sum[67] = ByteConverter.ToByte(a.IsSquelchEnabled());
            sum[68] = Convert.ToByte(a.Bandwidth);
            // Logs the receive tone type, tone and code before they are written.
            Logger.LogLine(string.Format(ResourceStrings.Resolve(323535329), a.ReceiveToneType, a.GetRxTone(), a.ReceiveToneCode));
            sum[69] = (byte)a.ReceiveToneType;
            byte[] buffer = ByteConverter.ToBytes((short)a.GetRxTone());
            buffer.CopyTo(sum, 70);
            buffer = ByteConverter.ToBytes((short)a.ReceiveToneCode);
            buffer.CopyTo(sum, 72);
            sum[74] = (byte)a.GetCompander();
            sum[75] = (byte)a.GetScrambler();
            sum[77] = (byte)a.TransmitToneType;
            // The value from GetRxCodeValue goes to 78 and TransmitToneCode to 80, which mirrors
            // the receive pair at 70 and 72.
            buffer = ByteConverter.ToBytes((short)a.GetRxCodeValue());
            buffer.CopyTo(sum, 78);
            buffer = ByteConverter.ToBytes((short)a.TransmitToneCode);
            buffer.CopyTo(sum, 80);
            sum[82] = ByteConverter.ToByte(a.IsToneEnabled());
            sum[83] = (byte)a.GetTailTone();
        }
    }

    /// <summary>
    /// Version 1 signal layout of 76 bytes. A null signal returns all zeros. Time slot and color
    /// code swap positions compared with ToEntryBlockBytes, taking bytes 3 and 4.
    /// </summary>
    public static byte[] ToEntryAltBytes(Signal a)
    {
        byte[] sum = new byte[76];
        if (a == null)
        {
            return sum;
        }
        {
            byte[] zach;
            zach = ByteConverter.ToBytes(a.GetNumber());
            zach.CopyTo(sum, 0);
            sum[2] = (byte)(int)a.GetSignalType();
            sum[3] = (byte)a.GetTimeSlot();
            sum[4] = (byte)a.ColorCode;
            BitArray bits = new BitArray(8);
            // Byte 6: squelch in bit 0 and tone mode in bits 3–5, going by the start and width
            // arguments.
            ByteConverter.SetBits(a.Squelch, 0, 1, ref bits);
            ByteConverter.SetBits(a.ToneMode, 3, 3, ref bits);
            zach = ByteConverter.ToBytes(bits);
            zach.CopyTo(sum, 6);
            zach = ByteConverter.ToBytesOrNull(a.GetName());
            if (zach != null)
            {
                zach.CopyTo(sum, 10);
            }
            // Same frequency scaling and offsets as the version 0 layout.
            zach = ByteConverter.ToBytes((int)(a.ReceiveFrequency * 1000000));
            zach.CopyTo(sum, 44);
            zach = ByteConverter.ToBytes((int)(a.TransmitFrequency * 1000000));
            zach.CopyTo(sum, 48);
            // Chooses the field groups the same way as ToEntryBlockBytes: type 0, type 1, or both.
            switch ((int)a.GetSignalType())
            {
                case 0:
                    WriteAltModeZeroFields(a, ref sum);
                    break;
                case 1:
                    WriteAltModeOneFields(a, ref sum);
                    break;
                default:
                    WriteAltModeZeroFields(a, ref sum);
                    WriteAltModeOneFields(a, ref sum);
                    break;
            }
        }
        return sum;
    }

    /// <summary>
    /// Packs the type 0 fields more densely than the version 0 layout. Flags share bytes 55, 58 and
    /// 63, and the roam group goes to 59.
    /// </summary>
    private static void WriteAltModeZeroFields(Signal signal, ref byte[] sum)
    {
        {
            sum[54] = (byte)signal.GetSignalMode();
            byte[] zach;
            BitArray bits = new BitArray(8);
            bits[0] = signal.IsDualSlot();
            zach = ByteConverter.ToBytes(bits);
            zach.CopyTo(sum, 55);
            // Same RSSI offset of 130 as the version 0 layout, so -130 maps to 0.
            sum[57] = (byte)(signal.RssiThreshold + 130);
            bits = new BitArray(8);
            bits[0] = signal.IsReverse();
            ByteConverter.SetBits(signal.GetPriority(), 1, 3, ref bits);
            // Byte 58: reverse in bit 0, priority in bits 1–3, color-code flag in bit 4.
            bits[4] = signal.IsColorCodeEnabled();
            zach = ByteConverter.ToBytes(bits);
            zach.CopyTo(sum, 58);
            sum[59] = (byte)signal.GetRoamGroup();
            bits = new BitArray(8);
            // Byte 63 uses bits 2–4 only. Bits 0–1 stay clear.
            bits[2] = signal.IsPrimary();
            bits[3] = signal.Talkaround;
            bits[4] = signal.IsHighPower();
            zach = ByteConverter.ToBytes(bits);
            zach.CopyTo(sum, 63);
        }
    }

    /// <summary>
    /// Packs the type 1 fields into bits at 64–66, followed by four 2-byte tone values at 68–75
    /// that end exactly at the 76-byte boundary.
    /// </summary>
    private static void WriteAltModeOneFields(Signal signal, ref byte[] sum)
    {
        {
            BitArray bits = new BitArray(8);
            // Byte 64: admit mode in bit 0 and rekey delay in bits 4–7.
            ByteConverter.SetBits(signal.GetAdmitMode(), 0, 1, ref bits);
            ByteConverter.SetBits(signal.GetRekeyDelay(), 4, 4, ref bits);
            byte[] zach = ByteConverter.ToBytes(bits);
            zach.CopyTo(sum, 64);
            bits = new BitArray(8);
            bits[0] = signal.IsSquelchEnabled();
            // Byte 65: squelch in bit 0, compander in bits 2–3, scrambler in bit 4, tone-enabled
            // in bit 5, receive tone type in bits 6–7.
            ByteConverter.SetBits(signal.GetCompander(), 2, 2, ref bits);
            ByteConverter.SetBits(signal.GetScrambler(), 4, 1, ref bits);
            bits[5] = signal.IsToneEnabled();
            ByteConverter.SetBits(signal.ReceiveToneType, 6, 2, ref bits);
            zach = ByteConverter.ToBytes(bits);
            zach.CopyTo(sum, 65);
            bits = new BitArray(8);
            // Byte 66: transmit tone type in bits 0–1 and tail tone in bit 2.
            ByteConverter.SetBits(signal.TransmitToneType, 0, 2, ref bits);
            ByteConverter.SetBits(signal.GetTailTone(), 2, 1, ref bits);
            zach = ByteConverter.ToBytes(bits);
            zach.CopyTo(sum, 66);
            zach = ByteConverter.ToBytes((short)signal.GetRxTone());
            zach.CopyTo(sum, 68);
            zach = ByteConverter.ToBytes((short)signal.ReceiveToneCode);
            zach.CopyTo(sum, 70);
            zach = ByteConverter.ToBytes((short)signal.GetRxCodeValue());
            zach.CopyTo(sum, 72);
            zach = ByteConverter.ToBytes((short)signal.TransmitToneCode);
            zach.CopyTo(sum, 74);
        }
    }

    public static byte[] ToModeBlockBytes(DeviceCodeRecord a)
    {
        return new byte[4];
    }

    public static byte[] ToSpecialBytes(SpecialRecord a)
    {
        return new byte[52];
    }

    public static byte[] ToExtendedBytes(ExtendedRecord a)
    {
        return new byte[20];
    }

    public static byte[] ToReservedBytes(ItemGroup a)
    {
        return new byte[44];
    }
}
