/*
 * Converts tone settings between display text, a numeric SignalKey and a two-byte stored form.
 * Subclasses of ToneSettings supply the code lists and flags that ToneList combines into a
 * selection list, while the static helpers classify, normalise, parse, format, encode and decode
 * single tone strings, all using NoneLabel as the no-tone marker. ChannelSlot and TypedName are
 * small value holders.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public abstract class ToneSettings {
  /// <summary>
  /// Set once by the static initializer; IsNoneTone and EncodeTone compare against it by value, and
  /// since it is public and writable, changing it changes what every helper treats as no tone.
  /// </summary>
  public static string NoneLabel = ResourceText.GetText(3864);

  // 获取亚音频和直流亚音频列表
  public string[] ToneList() {
    // Order is NoneLabel when NoneEnable, listCTCS unchanged, each listDCS code with the normal
    // suffix, then, when InvertEnable, each listDCS code again with the inverted suffix; 2 CTCS
    // and 3 DCS entries with both flags on give 1 + 2 + 3 + 3 = 9 items.
    List<string> tones = new List<string>();

    if (NoneEnable) {
      tones.Add(NoneLabel);
    }

    tones.AddRange(listCTCS);
    foreach (string code in listDCS) {
      tones.Add(ResourceStrings.Resolve(323535725) + code + ResourceStrings.Resolve(323535733));
    }

    if (InvertEnable) {
      foreach (string code in listDCS) {
        tones.Add(ResourceStrings.Resolve(323535725) + code + ResourceStrings.Resolve(323535741));
      }
    }

    return tones.ToArray();
  }

  public abstract SubAudioSource SubAudioChip {
    get;
  }

  // 确认是否支持无 CTC 及 DCS
  public abstract bool NoneEnable {
    get;
  }

  // 确认是否支持反相直流亚音频
  public abstract bool InvertEnable {
    get;
  }

  public abstract bool CustomizeEnable{
    get;
  }

  /// <summary>
  /// ToneList copies these strings unchanged, while listDCS entries are only the code part that
  /// ToneList wraps with prefix and suffix.
  /// </summary>
  public abstract string[] listCTCS {
    get;
  }

  public abstract string[] listDCS {
    get;
  }

  public string NormalizeTone(string tone) {
    // Text longer than five characters counts as no tone before any parsing, so "123.45" becomes
    // NoneLabel rather than being clamped.
    if ((string.IsNullOrEmpty(tone) == true) || (tone.Length > 5)) {
      tone = NoneLabel;
    }
    else {
      double frequency = 0.0;
      int code = 0;

      tone = tone.ToUpper();
      if (tone.StartsWith(ResourceStrings.Resolve(323535725), true, null) && tone.EndsWith(ResourceStrings.Resolve(323535733), true, null)) {
        // Trim strips any run of D or N letters at either end, leaving digits for Convert.ToInt32;
        // an empty or non-numeric remainder throws and ends as NoneLabel. A reformatted result
        // containing 8 or 9 is replaced by a fixed resolved string.
        tone = tone.Trim('D', 'd', 'N', 'n');
        try {
          code = Convert.ToInt32(tone);
          tone = ResourceStrings.Resolve(323535725) + code.ToString(ResourceStrings.Resolve(323535269)) + ResourceStrings.Resolve(323535733);
          if ((tone.IndexOf('8') >= 0) || (tone.IndexOf('9') >= 0)) {
            tone = ResourceStrings.Resolve(323535621);
          }
        }
        catch {
          tone = NoneLabel;
        }
      }
      else if (tone.StartsWith(ResourceStrings.Resolve(323535725), true, null) && tone.EndsWith(ResourceStrings.Resolve(323535741), true, null)) {
        tone = tone.Trim('D', 'd', 'I', 'i');
        try {
          code = Convert.ToInt32(tone);
          tone = ResourceStrings.Resolve(323535725) + code.ToString(ResourceStrings.Resolve(323535269)) + ResourceStrings.Resolve(323535741);
          if ((tone.IndexOf('8') >= 0) || (tone.IndexOf('9') >= 0)) {
            tone = ResourceStrings.Resolve(323535625);
          }
        }
        catch {
          tone = NoneLabel;
        }
      }
      else {
        try {
          frequency = Convert.ToDouble(tone);
          if (frequency > 260.0) {
            frequency = 260.0;
          }
          else if (frequency < 60.0) {
            frequency = 60.0;
          }
          tone = frequency.ToString(ResourceStrings.Resolve(323535645));
        }
        catch {
          tone = NoneLabel;
        }
      }
    }

    return tone;
  }

  /// <summary>
  /// In ToneType, 0 means none, 1 means frequency, 2 means normal DCS and 3 means inverted DCS. Any
  /// other value also falls back to the none label. ToneFrequency holds the frequency in tenths; for example,
  /// 670 is shown as 67.0.
  /// </summary>
  public static string FormatTone(SignalKey key) {
		string text = NoneLabel;
		
    if (key.ToneType != 0) {
      if (key.ToneType == 1) {
        // Decimal division keeps tenths exact, so 885 becomes 88.5 before the frequency format is
        // applied.
        text = (key.ToneFrequency / 10.0M).ToString(ResourceStrings.Resolve(323535645));
      }
      else if (key.ToneType == 2) {
        text = string.Format(ResourceStrings.Resolve(323535652), key.ToneCode);
      }
      else if (key.ToneType == 3) {
        text = string.Format(ResourceStrings.Resolve(323535669), key.ToneCode);
      }
    }

    return text;
  }

  public static SignalKey ParseTone(string tone) {
    // None or unparsable input keeps type 0 with frequency 670 and code 23, so both fields stay
    // filled even when the type ignores them.
    SignalKey key = new SignalKey(0, 670, 23);

    if (false == ToneSettings.IsNoneTone(tone)) {
      // Checks run in this order: an in-range number is a frequency, a string passing IsCtcsCode
      // becomes type 2 and one passing IsDcsCode type 3.
      if (ToneSettings.IsFrequency(tone)) {
        decimal frequency = 0.0M;
        if (decimal.TryParse(tone, out frequency)) {
          // The cast truncates, so "88.55" gives 885.5 and then 885.
          int value = (int)(frequency * 10);
          key = new SignalKey(1, value, 23);
        }
      }
      else if (ToneSettings.IsCtcsCode(tone)) {
        string digits = tone.Trim('D', 'N');
				int code = 0;
        if (int.TryParse(digits, out code)) {
          key = new SignalKey(2, 670, code);
        }
      }
      else if (ToneSettings.IsDcsCode(tone)) {
        string invertedDigits = tone.Trim('D', 'I');
				int invertedCode = 0;
        if (int.TryParse(invertedDigits, out invertedCode)) {
          key = new SignalKey(3, 670, invertedCode);
        }
      }
    }

    return key;
  }

  public static bool IsNoneTone(string tone) {
    if (string.IsNullOrEmpty(tone)) {
      return true;
    }

    return (tone == ToneSettings.NoneLabel);
  }

  // 60.0..260.0Hz
  public static bool IsFrequency(string tone) {
    double value = 0.0;
    // Both bounds are inclusive and parsing follows the current culture, so "60" and "260" pass
    // while "59.9" fails.
    if (double.TryParse(tone, out value)) {
      if ((value >= 60.0) && (value <= 260.0)) {
        return true;
      }
    }

    return false;
  }

  // D000N..D777N
  public static bool IsCtcsCode(string tone) {
    if (string.IsNullOrEmpty(tone) || (tone.Length != 5)) {
      return false;
    }

    string ext = tone.ToUpper();
    if (ext.StartsWith(ResourceStrings.Resolve(323535725), true, null) && ext.EndsWith(ResourceStrings.Resolve(323535733), true, null)) {
			int i;
      // Positions 1 to 3 must each be a digit 0 to 7, so an 8 or 9 there rejects the tone even
      // when length and ends match.
      for (i = 1; i < 4; i++) {
        if ((ext[i] < '0') || (ext[i] > '7')) {
          return false;
        }
      }
      return true;
    }

    return false;
  }

  // D000I..D777I
  public static bool IsDcsCode(string tone) {
    if (string.IsNullOrEmpty(tone) || (tone.Length != 5)) {
      return false;
    }

    string ext = tone.ToUpper();
    if (ext.StartsWith(ResourceStrings.Resolve(323535725), true, null) && ext.EndsWith(ResourceStrings.Resolve(323535741), true, null)) {
			int i;
      for (i = 1; i < 4; i++) {
        if ((ext[i] < '0') || (ext[i] > '7')) {
          return false;
        }
      }
      return true;
    }

    return false;
  }
	
  public static byte[] EncodeTone(string tone) {
		int i;
		byte[] result = new byte[] { 0, 0 };

    if (string.IsNullOrEmpty(tone) || (tone == ToneSettings.NoneLabel)) {
      for (i = 0; i < result.Length; i++) {
        result[i] = 255;
      }
      return result;
    }

    string text = tone.ToUpper();
    if (text.EndsWith(ResourceStrings.Resolve(323535733))) {
      // Decimal digits parsed as hex keep their digit pattern: characters 2 and 3 form the first
      // byte, and character 1 after a resolved prefix forms the second; the inverted branch
      // differs only in that prefix. Nothing is caught, so unnormalised text throws from
      // byte.Parse.
      result.SetValue(byte.Parse(text.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier), 0);

      result.SetValue(byte.Parse(ResourceStrings.Resolve(323542214) + text.Substring(1, 1), System.Globalization.NumberStyles.AllowHexSpecifier), 1);
    }
    else if (text.EndsWith(ResourceStrings.Resolve(323535741))) {
      result.SetValue(byte.Parse(text.Substring(2, 2), System.Globalization.NumberStyles.AllowHexSpecifier), 0);

      result.SetValue(byte.Parse(ResourceStrings.Resolve(323536168) + text.Substring(1, 1), System.Globalization.NumberStyles.AllowHexSpecifier), 1);
    }
    else {
      // For a frequency, the character three from the end and the last character form the first
      // byte, skipping the one between; "67.0" gives 0x70 and a second byte built from "6".
      result.SetValue(byte.Parse(text.Substring(text.Length - 3, 1) + text.Substring(text.Length - 1, 1), System.Globalization.NumberStyles.AllowHexSpecifier), 0);

      result.SetValue(byte.Parse(ResourceStrings.Resolve(323535856) + text.Substring(0, text.Length - 3), System.Globalization.NumberStyles.AllowHexSpecifier), 1);
    }

    return result;
  }

  public static string DecodeTone(byte[] data, int offset) {
    string text = "";

    // The byte at offset + 1 selects the form by range and the byte at offset holds the low part;
    // both must exist in data. A frequency combines FromBcd of the second byte times 100 with
    // FromBcd of the first, scaled by 0.1.
    if (data[offset + 1] < 0x30) { // 0x00..0x2F
      text = ((ByteConverter.FromBcd(data[offset + 1]) * 100 + ByteConverter.FromBcd(data[offset])) * 0.1).ToString(ResourceStrings.Resolve(323535645));
    }
    else if (data[offset + 1] < 0x90) { // 0x30..0x8F
      int code = (data[offset + 1] - 0x80) * 100 + ByteConverter.FromBcd(data[offset]);
      text = code.ToString(ResourceStrings.Resolve(323535269));

      text = (ResourceStrings.Resolve(323535725) + text + ResourceStrings.Resolve(323535733)).ToString();
    }
    else if (data[offset + 1] < 0xD0) { // 0x90..0xCF
      text = ((data[offset + 1] - 0xC0) * 100 + ByteConverter.FromBcd(data[offset])).ToString(ResourceStrings.Resolve(323535269));

      text = (ResourceStrings.Resolve(323535725) + text + ResourceStrings.Resolve(323535741)).ToString();
    }
    else { // 0xD0..0xFF
      // The 0xFF pair that EncodeTone writes for no tone lands here and decodes back to NoneLabel.
      text = NoneLabel;
    }

    return text;
  }
}

/// <summary>
/// Mutable holder whose setters store values without checks, so owner or config may be null.
/// </summary>
internal sealed class ChannelSlot {
  private ChannelOwner owner;
  private int index;
  private DeviceBase config;

  public ChannelOwner GetOwner() {
    return owner;
  }

  public void SetOwner(ChannelOwner value) {
    owner = value;
  }

  public int GetIndex() {
    return index;
  }

  public void SetIndex(int value) {
    index = value;
  }

  public DeviceBase GetConfig() {
    return config;
  }

  public void SetConfig(DeviceBase value) {
    config = value;
  }
}

/// <summary>
/// Both setters are private and only the constructor calls them, so an instance cannot change after
/// creation.
/// </summary>
public sealed class TypedName {
  private CallType type;
  private string name;

  public TypedName(CallType type, string name) {
    Type = type;
    Name = name;
  }

  public CallType Type {
    get {
      return type;
    }
    private set {
      type = value;
    }
  }

  public string Name {
    get {
      return name;
    }
    private set {
      name = value;
    }
  }
}
