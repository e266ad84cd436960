/*
 * Builds the calibration catalog as eleven ParameterGroup objects in a fixed order: general,
 * level, voltage A and B, two DAC groups, threshold, frequency A and B, and two power groups. Each
 * entry is a SignalLevelSetting with a label from ResourceText, a ParameterDefinitions id and four
 * numbers. Paired A/B groups reuse the same label keys, so their entry labels match and they
 * differ by ids and title keys.
 */
using System.Collections.Generic;

public sealed class ParameterCatalog
{
	/// <summary>
	/// Each call builds new lists and settings, so callers may edit the result without affecting
	/// later calls.
	/// </summary>
	public static IList<ParameterGroup> BuildParameterCatalog(UsbDeviceNode deviceType)
	{
		List<SignalLevelSetting> list;
		ParameterGroup group = null;
		List<ParameterGroup> groups = new List<ParameterGroup>();
		List<SignalLevelSetting> list2;
		List<SignalLevelSetting> list3;
		List<SignalLevelSetting> list4;
		List<SignalLevelSetting> list5;
		List<SignalLevelSetting> list6 = new List<SignalLevelSetting>();
		// Both general entries use the numbers 1, 0, 255 and 1.
		list6.Add(new SignalLevelSetting(ResourceText.GetText(8197), ParameterDefinitions.ParameterId.General1, 1, 0, 255, 1));
		list6.Add(new SignalLevelSetting(ResourceText.GetText(8196), ParameterDefinitions.ParameterId.General2, 1, 0, 255, 1));
		list = list6;
		group = new ParameterGroup(ResourceText.GetText(8195), list, ParameterDefinitions.GroupKind.General);
		groups.Add(group);
		list5 = new List<SignalLevelSetting>();
		// The four level entries share 5, 0, 255 and 1.
		list5.Add(new SignalLevelSetting(ResourceText.GetText(8199), ParameterDefinitions.ParameterId.Level1, 5, 0, 255, 1));
		list5.Add(new SignalLevelSetting(ResourceText.GetText(8200), ParameterDefinitions.ParameterId.Level2, 5, 0, 255, 1));
		list5.Add(new SignalLevelSetting(ResourceText.GetText(8201), ParameterDefinitions.ParameterId.Level3, 5, 0, 255, 1));
		list5.Add(new SignalLevelSetting(ResourceText.GetText(8202), ParameterDefinitions.ParameterId.Level4, 5, 0, 255, 1));
		list = list5;
		group = new ParameterGroup(ResourceText.GetText(8198), list, ParameterDefinitions.GroupKind.Level);
		groups.Add(group);
		List<SignalLevelSetting> list7 = new List<SignalLevelSetting>();
		// Voltage entries run up to 3300 with 10 as last value; the B group reuses label keys 8260
		// and 8261 and differs only in its ids and a third value of 1.
		list7.Add(new SignalLevelSetting(ResourceText.GetText(8260), ParameterDefinitions.ParameterId.VoltageA1, 5, 0, 3300, 10));
		list7.Add(new SignalLevelSetting(ResourceText.GetText(8261), ParameterDefinitions.ParameterId.VoltageA2, 5, 0, 3300, 10));
		list = list7;
		group = new ParameterGroup(ResourceText.GetText(8205), list, ParameterDefinitions.GroupKind.VoltageA);
		groups.Add(group);
		List<SignalLevelSetting> list8 = new List<SignalLevelSetting>();
		list8.Add(new SignalLevelSetting(ResourceText.GetText(8260), ParameterDefinitions.ParameterId.VoltageB1, 1, 0, 3300, 10));
		list8.Add(new SignalLevelSetting(ResourceText.GetText(8261), ParameterDefinitions.ParameterId.VoltageB2, 1, 0, 3300, 10));
		list = list8;
		group = new ParameterGroup(ResourceText.GetText(8208), list, ParameterDefinitions.GroupKind.VoltageB);
		groups.Add(group);
		List<SignalLevelSetting> list9 = new List<SignalLevelSetting>();
		// 4095 is the largest 12-bit value; the two DAC groups carry the same labels and numbers
		// and differ only in ids and title key.
		list9.Add(new SignalLevelSetting(ResourceText.GetText(4388), ParameterDefinitions.ParameterId.DacA1, 5, 0, 4095, 10));
		list9.Add(new SignalLevelSetting(ResourceText.GetText(8211), ParameterDefinitions.ParameterId.DacA2, 5, 0, 4095, 10));
		list9.Add(new SignalLevelSetting(ResourceText.GetText(4387), ParameterDefinitions.ParameterId.DacA3, 5, 0, 4095, 10));
		list = list9;
		group = new ParameterGroup(ResourceText.GetText(8248), list, ParameterDefinitions.GroupKind.Dac);
		groups.Add(group);
		List<SignalLevelSetting> list10 = new List<SignalLevelSetting>();
		list10.Add(new SignalLevelSetting(ResourceText.GetText(4388), ParameterDefinitions.ParameterId.DacB1, 5, 0, 4095, 10));
		list10.Add(new SignalLevelSetting(ResourceText.GetText(8211), ParameterDefinitions.ParameterId.DacB2, 5, 0, 4095, 10));
		list10.Add(new SignalLevelSetting(ResourceText.GetText(4387), ParameterDefinitions.ParameterId.DacB3, 5, 0, 4095, 10));
		list = list10;
		// Also tagged GroupKind.Dac, so the kind alone does not tell the two DAC groups apart.
		group = new ParameterGroup(ResourceText.GetText(8249), list, ParameterDefinitions.GroupKind.Dac);
		groups.Add(group);
		List<SignalLevelSetting> list11 = new List<SignalLevelSetting>();
		// The fourth value is 1 here, where every other entry in the catalog uses 0; the third is
		// 6.
		list11.Add(new SignalLevelSetting(ResourceText.GetText(8214), ParameterDefinitions.ParameterId.Threshold1, 6, 1, 255, 1));
		list11.Add(new SignalLevelSetting(ResourceText.GetText(8215), ParameterDefinitions.ParameterId.Threshold2, 6, 1, 255, 1));
		list = list11;
		group = new ParameterGroup(ResourceText.GetText(8213), list, ParameterDefinitions.GroupKind.Threshold);
		groups.Add(group);
		list2 = new List<SignalLevelSetting>();
		// Entries are listed by id as 1, 3, 2, so list position does not follow id order; the
		// third entry has 175 as fifth value where the first two have 95.
		list2.Add(new SignalLevelSetting(ResourceText.GetText(8218), ParameterDefinitions.ParameterId.FrequencyA1, 1, 0, 95, 1));
		list2.Add(new SignalLevelSetting(ResourceText.GetText(8220), ParameterDefinitions.ParameterId.FrequencyA3, 1, 0, 95, 1));
		list2.Add(new SignalLevelSetting(ResourceText.GetText(8221), ParameterDefinitions.ParameterId.FrequencyA2, 1, 0, 175, 1));
		list = list2;
		group = new ParameterGroup(ResourceText.GetText(8217), list, ParameterDefinitions.GroupKind.FrequencyA);
		groups.Add(group);
		list3 = new List<SignalLevelSetting>();
		// Same labels, order and numbers as the A group, with B ids.
		list3.Add(new SignalLevelSetting(ResourceText.GetText(8218), ParameterDefinitions.ParameterId.FrequencyB1, 1, 0, 95, 1));
		list3.Add(new SignalLevelSetting(ResourceText.GetText(8220), ParameterDefinitions.ParameterId.FrequencyB3, 1, 0, 95, 1));
		list3.Add(new SignalLevelSetting(ResourceText.GetText(8221), ParameterDefinitions.ParameterId.FrequencyB2, 1, 0, 175, 1));
		list = list3;
		group = new ParameterGroup(ResourceText.GetText(8222), list, ParameterDefinitions.GroupKind.FrequencyB);
		groups.Add(group);
		List<SignalLevelSetting> list12 = new List<SignalLevelSetting>();
		// Six power entries, each with 5, 0, 127 and 1.
		list12.Add(new SignalLevelSetting(ResourceText.GetText(8228), ParameterDefinitions.ParameterId.PowerA1, 5, 0, 127, 1));
		list12.Add(new SignalLevelSetting(ResourceText.GetText(8229), ParameterDefinitions.ParameterId.PowerA2, 5, 0, 127, 1));
		list12.Add(new SignalLevelSetting(ResourceText.GetText(8230), ParameterDefinitions.ParameterId.PowerA3, 5, 0, 127, 1));
		list12.Add(new SignalLevelSetting(ResourceText.GetText(8231), ParameterDefinitions.ParameterId.PowerA4, 5, 0, 127, 1));
		list12.Add(new SignalLevelSetting(ResourceText.GetText(8232), ParameterDefinitions.ParameterId.PowerA5, 5, 0, 127, 1));
		list12.Add(new SignalLevelSetting(ResourceText.GetText(8233), ParameterDefinitions.ParameterId.PowerA6, 5, 0, 127, 1));
		list = list12;
		group = new ParameterGroup(ResourceText.GetText(8227), list, ParameterDefinitions.GroupKind.Power);
		groups.Add(group);
		list4 = new List<SignalLevelSetting>();
		// Reuses the A group's six label keys with B ids.
		list4.Add(new SignalLevelSetting(ResourceText.GetText(8228), ParameterDefinitions.ParameterId.PowerB1, 5, 0, 127, 1));
		list4.Add(new SignalLevelSetting(ResourceText.GetText(8229), ParameterDefinitions.ParameterId.PowerB2, 5, 0, 127, 1));
		list4.Add(new SignalLevelSetting(ResourceText.GetText(8230), ParameterDefinitions.ParameterId.PowerB3, 5, 0, 127, 1));
		list4.Add(new SignalLevelSetting(ResourceText.GetText(8231), ParameterDefinitions.ParameterId.PowerB4, 5, 0, 127, 1));
		list4.Add(new SignalLevelSetting(ResourceText.GetText(8232), ParameterDefinitions.ParameterId.PowerB5, 5, 0, 127, 1));
		list4.Add(new SignalLevelSetting(ResourceText.GetText(8233), ParameterDefinitions.ParameterId.PowerB6, 5, 0, 127, 1));
		list = list4;
		// Second GroupKind.Power group, titled from its own key rather than the A group's.
		group = new ParameterGroup(ResourceText.GetText(8263), list, ParameterDefinitions.GroupKind.Power);
		groups.Add(group);
		// Returned as IList over the List built here.
		return groups;
	}
}

/// <summary>
/// One titled group of calibration settings in ParameterCatalog.
/// </summary>
public sealed class ParameterGroup
{
	public ParameterGroup(string name, List<SignalLevelSetting> items, ParameterDefinitions.GroupKind kind)
	{
		this.Items = items;
	}

	/// <summary>
	/// Holds the very list passed to the constructor, so later changes to it show through Items.
	/// </summary>
	public List<SignalLevelSetting> Items { get; private set; }
}
