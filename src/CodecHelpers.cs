/*
 * Static helpers that turn the current time, shifted by an offset, into Unix seconds, join
 * dash-separated segments with each padded to two characters, and pack or unpack a 5-bit type with
 * a 19-bit value in one int.
 */
using System;

internal sealed class CodecHelpers {
    /// <summary>
    /// The dst minutes take the sign of tz: tz=-5 with dst=60 gives UtcNow minus 5 hours and 60
    /// minutes. The seconds since 1970 are truncated to int.
    /// </summary>
    public static int UnixSecondsFromOffset(sbyte tz, byte dst) {
        DateTime TheDate;
        if (tz < 0) {
            DateTime UnregisteredBiographySimConstant = DateTime.UtcNow;
            TheDate = UnregisteredBiographySimConstant.AddMinutes(-dst);
        } else {
            TheDate = DateTime.UtcNow.AddMinutes(dst);
        }
        TheDate = TheDate.AddHours(tz);
        DateTime UnixStart = new DateTime(1970, 1, 1, 0, 0, 0);
        TimeSpan Elapsed = TheDate - UnixStart;
        int TheOutput = (int) Elapsed.TotalSeconds;
        return TheOutput;
    }
    public static string PadSegments(string MacAddress) {
        string TheOutput = string.Empty;
        string[] TheStrings = MacAddress.Split(new char[] { '-' });
        foreach (string TheString in TheStrings) {
            TheOutput += TheString.PadLeft(2, '0');
        }
        return TheOutput;
    }
    /// <summary>
    /// Type keeps only bits 19-23, so 3 becomes 0x180000 and 33 wraps to 1. A value above 0x7FFFF
    /// overlaps those bits, so UnpackFields returns both parts intact only for values from 0 to
    /// 0x7FFFF.
    /// </summary>
    public static int PackFields(int Type, int AtomCountOrHandle) {
        int TheOutput = (Type << 19) & 0xF80000;
        TheOutput |= AtomCountOrHandle;
        return TheOutput;
    }
    public static bool UnpackFields(int TheOutput, out int Type, out int AtomCountOrHandle) {
        Type = (int) ((TheOutput & 0xF80000) >> 19);
        AtomCountOrHandle = TheOutput & 0x7FFFF;
        return true;
    }
}
