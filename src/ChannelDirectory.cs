/*
 * Builds a fixed catalogue of sixteen UsbDeviceNode models once, in the static constructor, and
 * keeps them both in named fields and in one shared array. Callers reach them through the
 * per-model getters, through SortedChannels and ScanEnabledChannels, or through FindChannel, which
 * maps a serial number plus a function code number to one variant of a model group. SortedChannels
 * reorders the shared array in place, so the order FindChannel scans and its fallback node depend
 * on whether it has run. AreRelatedTones and IsSupportedVersion are standalone checks over node
 * serial numbers and a version threshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JALBETIX.IO.USB;

public static class ChannelDirectory {
  /// <summary>
  /// Holds all sixteen nodes in declaration order until SortedChannels sorts it in place;
  /// SortedChannels also hands out this same array, so writes into the returned array land here.
  /// </summary>
  private static UsbDeviceNode[] entries;

  /// <summary>
  /// The three primary fields form one group that FindChannel picks from by code number; the
  /// secondary A/B/C, quaternary A/B with quinaryA, and senary A/B with septenaryA sets are the
  /// other such groups.
  /// </summary>
  private static UsbDeviceNode primaryVhfA;
  private static UsbDeviceNode primaryVhfB;
  private static UsbDeviceNode primaryVhfC;

  private static UsbDeviceNode secondaryVhfA;
  private static UsbDeviceNode secondaryVhfB;
  private static UsbDeviceNode secondaryVhfC;

  /// <summary>
  /// FindChannel does not split the tertiary and octonary pairs by code; AreRelatedTones treats
  /// each pair as related.
  /// </summary>
  private static UsbDeviceNode tertiaryA;
  private static UsbDeviceNode tertiaryB;

  private static UsbDeviceNode quaternaryA;
  private static UsbDeviceNode quaternaryB;
  private static UsbDeviceNode quinaryA;

  private static UsbDeviceNode senaryA;
  private static UsbDeviceNode senaryB;
  private static UsbDeviceNode septenaryA;

  private static UsbDeviceNode octonaryA;
  private static UsbDeviceNode octonaryB;

  //-----------------------------------------------------------------

  // 静态构造函数
  static ChannelDirectory() {
    // Every node gets its own DeviceInfo, a new four-tone array and a two-entry function array
    // whose second entry is always CodeTable.awm; the first entry is awl for A variants, awh for B
    // variants, awi for the third variant, awj for tertiary and awk for octonary nodes. Nodes
    // whose third boolean argument is true pass string.Empty last; every other node passes the
    // same resolved string as its own second argument.
    primaryVhfA = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535188), ResourceStrings.Resolve(323535206), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awl, CodeTable.awm }, null, false, true, true, false, false, string.Empty);
    primaryVhfB = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535188), ResourceStrings.Resolve(323535206), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awh, CodeTable.awm }, null, false, true, false, false, false, ResourceStrings.Resolve(323535188));
    primaryVhfC = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535188), ResourceStrings.Resolve(323535206), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awi, CodeTable.awm }, null, false, true, false, false, false, ResourceStrings.Resolve(323535188));

    secondaryVhfA = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535188), ResourceStrings.Resolve(323535230), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awl, CodeTable.awm }, null, false, true, false, false, false, ResourceStrings.Resolve(323535188));
    secondaryVhfB = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535188), ResourceStrings.Resolve(323535230), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awh, CodeTable.awm }, null, false, true, false, false, false, ResourceStrings.Resolve(323535188));
    secondaryVhfC = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535188), ResourceStrings.Resolve(323535230), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awi, CodeTable.awm }, null, false, true, false, false, false, ResourceStrings.Resolve(323535188));

    tertiaryA = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535105), ResourceStrings.Resolve(323535135), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awj, CodeTable.awm }, null, false, true, true, false, false, string.Empty);
    tertiaryB = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535105), ResourceStrings.Resolve(323535138), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awj, CodeTable.awm }, null, false, true, false, false, false, ResourceStrings.Resolve(323535105));

    // The fourth boolean argument is true only for the quaternary, quinary, senary and septenary
    // nodes.
    quaternaryA = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535157), ResourceStrings.Resolve(323535554), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awl, CodeTable.awm }, null, false, true, true, true, false, string.Empty);
    quaternaryB = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535573), ResourceStrings.Resolve(323535554), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awh, CodeTable.awm }, null, false, true, true, true, false, string.Empty);
    quinaryA = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535585), ResourceStrings.Resolve(323535554), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awi, CodeTable.awm }, null, false, true, true, true, false, string.Empty);

    senaryA = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535157), ResourceStrings.Resolve(323535612), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awl, CodeTable.awm }, null, false, true, false, true, false, ResourceStrings.Resolve(323535157));
    senaryB = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535573), ResourceStrings.Resolve(323535612), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awh, CodeTable.awm }, null, false, true, false, true, false, ResourceStrings.Resolve(323535573));
    septenaryA = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535585), ResourceStrings.Resolve(323535612), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awi, CodeTable.awm }, null, false, true, false, true, false, ResourceStrings.Resolve(323535585));

    // The fifth boolean argument is true only for the two octonary nodes.
    octonaryA = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535503), ResourceStrings.Resolve(323535514), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awk, CodeTable.awm }, null, false, true, true, false, true, string.Empty);
    octonaryB = new UsbDeviceNode(CreateDeviceInfo(), ResourceStrings.Resolve(323535503), ResourceStrings.Resolve(323535533), ResourceStrings.Resolve(323535209), new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow(), ToneFactory.CreateUhfMiddle(), ToneFactory.CreateUhfHigh() }, true, new FunctionEntry[] { CodeTable.awk, CodeTable.awm }, null, false, true, false, false, true, ResourceStrings.Resolve(323535503));

    // 主机设备信息数组
    entries = new UsbDeviceNode[16] { primaryVhfA, primaryVhfB, primaryVhfC, secondaryVhfA, secondaryVhfB, secondaryVhfC, tertiaryA, tertiaryB, quaternaryA, quaternaryB, quinaryA, senaryA, senaryB, septenaryA, octonaryA, octonaryB };
  }

  /// <summary>
  /// 获取排序后的主机型号数组
  /// </summary>
  public static UsbDeviceNode[] SortedChannels() {
    // Sorts the shared array itself rather than a copy, so after the first call entries[0], the
    // FindChannel fallback, is the node with the ordinally lowest ProductName instead of
    // primaryVhfA.
    Array.Sort(entries, new ChannelComparer());

    return entries;
  }

  /// <summary>
  /// 获取排序后的已锁定主机型号数组
  /// </summary>
  public static UsbDeviceNode[] ScanEnabledChannels() {
    // Only nodes whose GetIsLocked is true are copied out, so the shared array is neither filtered
    // nor reordered; with no locked node the result is an empty array.
    List<UsbDeviceNode> lockedEntries = new List<UsbDeviceNode>();

    foreach (UsbDeviceNode entry in entries) {
      if (entry.GetIsLocked()) {
        lockedEntries.Add(entry);
      }
    }

    UsbDeviceNode[] result = lockedEntries.ToArray();
    Array.Sort(result, new ChannelComparer());

    return result;
  }

  /// <summary>
  /// Each getter returns the instance built in the static constructor, so all callers share the
  /// same node object.
  /// </summary>
  public static UsbDeviceNode GetPrimaryVhfA() {
    return primaryVhfA;
  }

  public static UsbDeviceNode GetPrimaryVhfB() {
    return primaryVhfB;
  }

  public static UsbDeviceNode GetPrimaryVhfC() {
    return primaryVhfC;
  }

  public static UsbDeviceNode GetSecondaryVhfA() {
    return secondaryVhfA;
  }

  public static UsbDeviceNode GetSecondaryVhfB() {
    return secondaryVhfB;
  }

  public static UsbDeviceNode GetSecondaryVhfC() {
    return secondaryVhfC;
  }

  public static UsbDeviceNode GetTertiaryA() {
    return tertiaryA;
  }

  public static UsbDeviceNode GetTertiaryB() {
    return tertiaryB;
  }

  public static UsbDeviceNode GetQuaternaryA() {
    return quaternaryA;
  }

  public static UsbDeviceNode GetQuaternaryB() {
    return quaternaryB;
  }

  public static UsbDeviceNode GetQuinaryA() {
    return quinaryA;
  }

  public static UsbDeviceNode GetSenaryA() {
    return senaryA;
  }

  public static UsbDeviceNode GetSenaryB() {
    return senaryB;
  }

  public static UsbDeviceNode GetSeptenaryA() {
    return septenaryA;
  }

  public static UsbDeviceNode GetOctonaryA() {
    return octonaryA;
  }

  public static UsbDeviceNode GetOctonaryB() {
    return octonaryB;
  }

  /// <summary>
  /// Builds a new DeviceInfo on each call, so no two nodes share one; new Guid throws
  /// FormatException if a resolved string is not a recognised GUID format.
  /// </summary>
  public static DeviceInfo CreateDeviceInfo() {
    Guid classGuid = new Guid(ResourceStrings.Resolve(323535536));
    Guid interfaceClassGuid = new Guid(ResourceStrings.Resolve(323535459));

    DeviceInfo info = new DeviceInfo();
    info.ClassGuid = classGuid;
    info.InterfaceClassGuid = interfaceClassGuid;
    info.DeviceID = ResourceStrings.Resolve(323535382);

    return info;
  }
	
  internal static UsbDeviceNode FindChannel(string serialNumber, int codeNumber, bool useDefault) {
    // Scans in the array's current order and stops at the first node whose serial number equals
    // the argument; what comes back then depends on which group that serial belongs to, not on
    // which node matched.
    foreach (UsbDeviceNode entry in entries) {
      if (serialNumber == entry.GetSerialNumber()) {
				// For the four grouped serials codeNumber picks the variant: awl's code number
				// gives the A node, awh's gives the B node, and any other value, including the 0
				// that HasChannel passes, gives the third node; a primary serial with awh's number
				// returns primaryVhfB whichever node the loop matched.
				if (serialNumber.Equals(primaryVhfA.GetSerialNumber())) {
					if (codeNumber == CodeTable.awl.CodeNumber) {
						return primaryVhfA;
					}

					if (codeNumber == CodeTable.awh.CodeNumber) {
						return primaryVhfB;
					}
					
					return primaryVhfC;
				}
				else if (serialNumber.Equals(secondaryVhfA.GetSerialNumber())) {
					if (codeNumber == CodeTable.awl.CodeNumber) {
						return secondaryVhfA;
					}

					if (codeNumber == CodeTable.awh.CodeNumber) {
						return secondaryVhfB;
					}

					return secondaryVhfC;
				}
				else if (serialNumber.Equals(quaternaryA.GetSerialNumber())) {
					if (codeNumber == CodeTable.awl.CodeNumber) {
						return quaternaryA;
					}

					if (codeNumber == CodeTable.awh.CodeNumber) {
						return quaternaryB;
					}
					
					return quinaryA;
				}
				else if (serialNumber.Equals(senaryA.GetSerialNumber())) {
					if (codeNumber == CodeTable.awl.CodeNumber) {
						return senaryA;
					}

					if (codeNumber == CodeTable.awh.CodeNumber) {
						return senaryB;
					}
					
					return septenaryA;
				}
				else {
					// Serials outside those groups return the matched node itself, so if several
					// nodes share it, the first in current array order wins.
					return entry;
				}
			}
    }
    // With no match, useDefault yields whichever node is first in the array at that moment;
    // otherwise the caller gets null.
    if (useDefault) {
      return ChannelDirectory.entries[0];
    }

    return null;
  }
	
  internal static bool HasChannel(string serialNumber) {
    // Code 0 and no default only affect which variant comes back, so the result is non-null
    // exactly when some node has this serial number.
    UsbDeviceNode entry = FindChannel(serialNumber, 0, false);
    if (entry != null) {
      return true;
    }

    return false;
  }

  /// <summary>
  /// Returns the first entry whose CodeNumber matches; with no match, including an empty array, it
  /// returns a new CodedItem for that number, so the result is never null.
  /// </summary>
  internal static FunctionEntry FindCode(FunctionEntry[] codes, int codeNumber) {
    foreach (FunctionEntry code in codes) {
      if (code.CodeNumber == codeNumber) {
        return code;
      }
    }

    return new CodedItem(codeNumber);
  }
	
  internal static bool AreRelatedTones(string first, string second) {
    // Compares serial numbers only: two serials are related when equal or when both fall in one of
    // four pairs, primaryVhfA/secondaryVhfA, tertiaryA/tertiaryB, octonaryA/octonaryB and
    // quaternaryB/senaryB. Each test is symmetric, so swapping the arguments never changes the
    // result.
    if (((first == ChannelDirectory.GetPrimaryVhfA().GetSerialNumber()) || (first == ChannelDirectory.GetSecondaryVhfA().GetSerialNumber())) && ((second == ChannelDirectory.GetPrimaryVhfA().GetSerialNumber()) || (second == ChannelDirectory.GetSecondaryVhfA().GetSerialNumber()))) {
      return true;
    }
    else if (first == second) {
      return true;
    }
    else if (((first == ChannelDirectory.GetTertiaryA().GetSerialNumber()) || (first == ChannelDirectory.GetTertiaryB().GetSerialNumber())) && ((second == ChannelDirectory.GetTertiaryA().GetSerialNumber()) || (second == ChannelDirectory.GetTertiaryB().GetSerialNumber()))) {
      return true;
    }
    else if (((first == ChannelDirectory.GetOctonaryA().GetSerialNumber()) || (first == ChannelDirectory.GetOctonaryB().GetSerialNumber())) && ((second == ChannelDirectory.GetOctonaryA().GetSerialNumber()) || (second == ChannelDirectory.GetOctonaryB().GetSerialNumber()))) {
      return true;
    }
    else if (((first == ChannelDirectory.GetQuaternaryB().GetSerialNumber()) || (first == ChannelDirectory.GetSenaryB().GetSerialNumber())) && ((second == ChannelDirectory.GetQuaternaryB().GetSerialNumber()) || (second == ChannelDirectory.GetSenaryB().GetSerialNumber()))) {
      return true;
    }
    return false;
  }

  internal static bool IsSupportedVersion(Version version) {
    // Accepts versions strictly above 1.3.0 or with major version 0; 1.3.0 is rejected, and so is
    // a two-part 1.3 because its undefined build compares lower than 0. For example 1.3.1 and 0.5
    // pass while 1.2.9 fails.
    Version minimum = new Version(1, 3, 0);

    bool isNewer = (version.CompareTo(minimum) > 0);

    bool isZeroMajor = (version.Major == 0);

    if (isNewer || isZeroMajor) {
      return true;
    }

    return false;
  }
}

/// <summary>
/// Orders the models of ChannelDirectory by product name, the text they show in lists.
/// </summary>
internal sealed class ChannelComparer : IComparer<UsbDeviceNode> {
  /// <summary>
  /// Ordinal comparison ranks by character code, so ASCII uppercase letters sort before lowercase
  /// ones, e.g. "Zeta" before "alpha", and the current culture has no effect.
  /// </summary>
  public int Compare(UsbDeviceNode x, UsbDeviceNode y) {
    return string.Compare(x.ProductName, y.ProductName, System.StringComparison.Ordinal);
  }
}
