/*
 * Decodes raw byte buffers received from a device into the program's record objects, using one
 * routine per record type and layout. Most record types have two layouts: a ...ByVersion method
 * logs the layout selector, sends 0x00 to the A routine and 0x01 to the B routine, and returns
 * false for any other selector. Each routine reads fixed byte offsets and pushes the values into
 * the caller's object through its setters, so the target is filled in place rather than returned.
 * Routines wrapped in try/catch log an exception and stop at the failing field, leaving earlier
 * fields set, and several of them return true either way. Signal, rack and encryption-entry
 * routines look up an existing entry by number before creating one, so repeated packets update the
 * same objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using JALBETIX.PO.UIText;
using JALBETIX.TR8500.BaseClass.Datas;
using JALBETIX.TR8500.BaseClass.Parameters;
using JALBETIX.TR8500.BaseClass;

internal static class PacketDecoder
{
	/// <summary>
	/// Builds a record from a two-byte header and a run of 12-byte frames: byte 0 gives both Kind
	/// and the number of frames read, and byte 1 gives the level. There is no try/catch or length
	/// check, so a buffer shorter than Kind frames throws to the caller.
	/// </summary>
	public static ShortRecord ParseRecordTable(byte[] data)
	{
		ShortRecord record = default(ShortRecord);
		record.Kind = data[0];
		record.Level = data[1];
		record.Items = new List<DataFrame>();
		int frameSize = 12;
		// Frame i starts at offset i*12+4. With Kind = 2, the second frame takes its Id from bytes
		// 16..19, its Offset from 20..23 and its Count from 24..25.
		for (int i = 0; i < record.Kind; ++i)
		{
			DataFrame frame = new DataFrame();
			frame.Id = (uint)ByteConverter.ToInt32(data, i * frameSize + 4);
			frame.Offset = (uint)ByteConverter.ToInt32(data, i * frameSize + 8);
			frame.Count = ByteConverter.ToUInt16(data, i * frameSize + 12);
			record.Items.Add(frame);
		}
		return record;
	}

	/// <summary>
	/// Reads a device header: a 6-character ASCII model at 0, a device code at 6..7, a range at
	/// 8..11 and a version at 12..14.
	/// </summary>
	public static bool TryReadDeviceInfo(byte[] data, out DeviceProfile profile)
	{
		try
		{
			string model = Encoding.ASCII.GetString(data, 0, 6);
			// The code is big-endian across bytes 6 and 7, so 0x12 and 0x34 give 0x1234 (4660).
			// The same code selects both the channel node and, further down, the function entry.
			int code = (data[6] << 8) + data[7];
			UsbDeviceNode node = ChannelDirectory.FindChannel(model, code, false);
			// A model and code pair with no matching node gives a null profile and false.
			if (node == null)
			{
				profile = null;
				return false;
			}
			profile = new DeviceProfile(node);
			FunctionEntry entry = ChannelDirectory.FindCode(node.GetSubConfigs(), code);
			profile.SetCodedItem(entry);
			int low = ByteConverter.ToUInt16(data, 8);
			int high = ByteConverter.ToUInt16(data, 10);
			profile.SetRange(new ChannelTone(low, high));
			// Bytes 12, 13 and 14 become major, minor and build, so 2, 1 and 7 give version 2.1.7.
			profile.SetVersion(new Version(data[12], data[13], data[14]));
			return true;
		}
		catch
		{
			// Any exception from the reads or lookups, such as a buffer under 15 bytes, ends in
			// the same null/false result as an unknown device.
			profile = null;
			return false;
		}
	}

	/// <summary>
	/// Only selector 0x01 also fills the settings record; selector 0x00 leaves it untouched.
	/// </summary>
	public static bool ParseStatusByVersion(byte get, byte[] data, ItemRecord _ajp500_datablock, SettingsRecord datablock)
	{
		Logger.LogLine(string.Format(ResourceStrings.Resolve(323536176), get));
		switch (get)
		{
			case 0x00: return ParseStatusBlockA(data, _ajp500_datablock);
			case 0x01: return ParseStatusBlockB(data, _ajp500_datablock, datablock);
		}
		return false;
	}

	/// <summary>
	/// Newer status layout. It fills the item record and also sets mode, level and the enabled flag
	/// of the settings record from byte 83. Fields are set in offset order, so an exception keeps
	/// the setters already applied, is logged, and returns false.
	/// </summary>
	public static bool ParseStatusBlockB(byte[] data, ItemRecord _ajp500_datablock, SettingsRecord datablock)
	{
		try
		{
			_ajp500_datablock.SetName(ByteConverter.ToText(data, 0, 34));
			// Byte 43 holds the ratio in tenths: 25 becomes 2.5.
			_ajp500_datablock.SetRatio(data[43] / 10M);
			_ajp500_datablock.SetPriority(ByteConverter.ToUInt16(data, 44));
			_ajp500_datablock.SetDepth(ByteConverter.ToUInt16(data, 46));
			_ajp500_datablock.SetLength(ByteConverter.ToUInt16(data, 48));
			_ajp500_datablock.SetStep(ByteConverter.ToUInt16(data, 52));
			_ajp500_datablock.SetLimit(ByteConverter.ToUInt16(data, 54));
			_ajp500_datablock.SetOffset(data[56]);
			_ajp500_datablock.SetIsActive(ByteConverter.ToBoolean(data[57]));
			_ajp500_datablock.SetWeight(data[58]);
			// The weight is read back from the record after it is set, then written to the log.
			string s = string.Format(ResourceStrings.Resolve(323536615), _ajp500_datablock.Weight());
			Logger.LogLine(s);
			_ajp500_datablock.SetIsEnabled(ByteConverter.ToBoolean(data[59]));
			// Only bit 2 of byte 60 is used.
			BitArray ba = ByteConverter.ToBitArray(data, 60, 1);
			_ajp500_datablock.SetIsHidden(ba[2]);
			_ajp500_datablock.SetIsRequired(ByteConverter.ToBoolean(data[61]));
			_ajp500_datablock.SetIndex(ByteConverter.ToUInt16(data, 70));
			_ajp500_datablock.SetLevel(ByteConverter.ToInt32(data, 72));
			// Byte 83 packs the three settings values: two are read with GetBits at positions 3
			// and 4, and the enabled flag is bit 5.
			BitArray b = ByteConverter.ToBitArray(data, 83, 1);
			datablock.SetMode(ByteConverter.GetBits(b, 3, 1));
			datablock.SetLevel(ByteConverter.GetBits(b, 4, 1));
			datablock.SetEnabled(b[5]);
			// Byte 94 is reinterpreted as signed, so 0xFF becomes -1 and 0x80 becomes -128. The
			// unchecked cast cannot throw, even in a checked context.
			_ajp500_datablock.SetSignedValue(unchecked((sbyte)(data[94])));
			_ajp500_datablock.SetRank(data[95]);
			_ajp500_datablock.SetScore(data[96]);
			_ajp500_datablock.SetTotal(data[97]);
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
			return false;
		}
		return true;
	}

	/// <summary>
	/// Older status layout. It starts with a colour value and a number, and the name moves to
	/// offset 8. There is no settings record here, and an exception is logged and returns false.
	/// </summary>
	public static bool ParseStatusBlockA(byte[] data, ItemRecord _ajp500_datablock)
	{
		try
		{
			_ajp500_datablock.Colors().SetValue(ByteConverter.ToInt32(data, 0));
			_ajp500_datablock.SetNumber(ByteConverter.ToInt32(data, 4));
			_ajp500_datablock.SetName(ByteConverter.ToText(data, 8, 34));
			_ajp500_datablock.SetPriority((ushort)ByteConverter.ToUInt16(data, 42));
			_ajp500_datablock.SetDepth(ByteConverter.ToUInt16(data, 44));
			_ajp500_datablock.SetLength(ByteConverter.ToUInt16(data, 46));
			_ajp500_datablock.SetPosition(ByteConverter.ToUInt16(data, 48));
			_ajp500_datablock.SetOffset(data[50]);
			_ajp500_datablock.SetIsActive(ByteConverter.ToBoolean(data[51]));
			// Byte 53 carries two flags, in bits 0 and 1.
			BitArray ba = ByteConverter.ToBitArray(data, 53, 1);
			_ajp500_datablock.SetIsEnabled(ba[0]);
			_ajp500_datablock.SetIsReadOnly(ba[1]);
			_ajp500_datablock.SetRatio(data[61] / 10M);
			_ajp500_datablock.SetOrdinal(ByteConverter.ToUInt16(data, 62));
			_ajp500_datablock.SetIsRequired(ByteConverter.ToBoolean(data[65]));
			// The index is a single byte here, whereas layout B reads it as a 16-bit value at 70.
			_ajp500_datablock.SetIndex(data[67]);
			_ajp500_datablock.SetStep(ByteConverter.ToUInt16(data, 68));
			_ajp500_datablock.SetLimit(ByteConverter.ToUInt16(data, 70));
			_ajp500_datablock.SetLevel(ByteConverter.ToInt32(data, 72));
			_ajp500_datablock.SetSignedValue(unchecked((sbyte)(data[76])));
			_ajp500_datablock.SetRank(data[77]);
			_ajp500_datablock.SetScore(data[78]);
			_ajp500_datablock.SetTotal(data[79]);
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
			return false;
		}
		return true;
	}

	/// <summary>
	/// Logs the selector and picks the channel-table layout.
	/// </summary>
	public static bool ParseChannelsByVersion(byte get, byte[] data, HandlerEntry nav)
	{
		Logger.LogLine(string.Format(ResourceStrings.Resolve(323536638), get));
		switch (get)
		{
			case 0x00: return ParseChannelTableA(data, nav);
			case 0x01: return ParseChannelTableB(data, nav);
		}
		return false;
	}

	/// <summary>
	/// The id is a 16-bit value at 0. Four first values follow in bytes 2..5 and four second values
	/// in bytes 6..9, so pair 1 takes data[3] and data[7]. Bytes 10 and 11 feed the separate single
	/// pair. Exceptions are only logged, and the result is true regardless.
	/// </summary>
	public static bool ParseChannelTableA(byte[] data, HandlerEntry _ct_no)
	{
		try
		{
			_ct_no.SetId(ByteConverter.ToUInt16(data, 0));
			for (int i = 0; i < 4; ++i)
			{
				_ct_no.GetPairs()[i].First(data[i + 2]);
				_ct_no.GetPairs()[i].Second(data[i + 6]);
			}
			_ct_no.GetPair().First(data[10]);
			_ct_no.GetPair().Second(data[11]);
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Same id and four pairs as layout A, but the single pair is not read.
	/// </summary>
	public static bool ParseChannelTableB(byte[] data, HandlerEntry _ct_no)
	{
		try
		{
			_ct_no.SetId(ByteConverter.ToUInt16(data, 0));
			for (int i = 0; i < 4; ++i)
			{
				_ct_no.GetPairs()[i].First(data[i + 2]);
				_ct_no.GetPairs()[i].Second(data[i + 6]);
			}
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Logs the selector and picks the calibration layout.
	/// </summary>
	public static bool ParseCalibrationByVersion(byte get, byte[] data, CalibrationRecord _acceleration_lcd_display)
	{
		Logger.LogLine(string.Format(ResourceStrings.Resolve(323536550), get));
		switch (get)
		{
			case 0x00: return ParseCalibrationA(data, _acceleration_lcd_display);
			case 0x01: return ParseCalibrationB(data, _acceleration_lcd_display);
		}
		return false;
	}

	public static bool ParseCalibrationA(byte[] data, CalibrationRecord _acceleration_lcd_display)
	{
		try
		{
			// Byte 1 is skipped in this layout.
			_acceleration_lcd_display.SetMode(data[0]);
			_acceleration_lcd_display.SetEnabled(ByteConverter.ToBoolean(data[2]));
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// The newer layout reads enabled first (byte 0), then mode (byte 1), then adds a level from
	/// byte 3; byte 2 is not read. The result is true even after a logged exception.
	/// </summary>
	public static bool ParseCalibrationB(byte[] data, CalibrationRecord _acceleration_lcd_display)
	{
		try
		{
			_acceleration_lcd_display.SetEnabled(ByteConverter.ToBoolean(data[0]));
			_acceleration_lcd_display.SetMode(data[1]);
			_acceleration_lcd_display.SetLevel(data[3]);
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Logs the selector and picks the settings layout.
	/// </summary>
	public static bool ParseSettingsByVersion(byte get, byte[] data, SettingsRecord datablock)
	{
		Logger.LogLine(string.Format(ResourceStrings.Resolve(323536449), get));
		switch (get)
		{
			case 0x00: return ParseSettingsA(data, datablock);
			case 0x01: return ParseSettingsB(data, datablock);
		}
		return false;
	}

	/// <summary>
	/// Three consecutive bytes map to mode, level and the enabled flag.
	/// </summary>
	public static bool ParseSettingsA(byte[] data, SettingsRecord _common)
	{
		try
		{
			_common.SetMode(data[0]);
			_common.SetLevel(data[1]);
			_common.SetEnabled(ByteConverter.ToBoolean(data[2]));
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	public static bool ParseSettingsB(byte[] data, SettingsRecord _common)
	{
		return true;
	}

	/// <summary>
	/// Logs the selector and picks the channel-record layout.
	/// </summary>
	public static bool ParseLabelsByVersion(byte get, byte[] data, ChannelRecord _dr3000_datablock)
	{
		Logger.LogLine(string.Format(ResourceStrings.Resolve(323536483), get));
		switch (get)
		{
			case 0x00: return ParseLabelsA(data, _dr3000_datablock);
			case 0x01: return ParseLabelsB(data, _dr3000_datablock);
		}
		return false;
	}

	/// <summary>
	/// Fixed layout up to offset 235. The three text fields are ASCII with '?' trimmed, and the
	/// four addresses at 216, 220, 224 and 228 are cast to uint, so values with the top bit set
	/// keep their bit pattern.
	/// </summary>
	public static bool ParseLabelsA(byte[] data, ChannelRecord _dr3000_datablock)
	{
		try
		{
			_dr3000_datablock.SetProtocol(data[0]);
			// Encoding.ASCII turns bytes above 127 into '?', and Trim strips that character only
			// from both ends; any inside the text remain.
			_dr3000_datablock.SetName(Encoding.ASCII.GetString(data, 1, 17).Trim(new char[] { '?' }));
			_dr3000_datablock.SetRetryCount(ByteConverter.ToUInt16(data, 18));
			_dr3000_datablock.SetAlias(Encoding.ASCII.GetString(data, 20, 96).Trim(new char[] { '?' }));
			_dr3000_datablock.SetMaxDisp(ByteConverter.ToUInt16(data, 116));
			_dr3000_datablock.SetSensorLU(ByteConverter.ToUInt16(data, 118));
			_dr3000_datablock.SetPlural(Encoding.ASCII.GetString(data, 120, 96).Trim(new char[] { '?' }));
			_dr3000_datablock.SetDestIP((uint)ByteConverter.ToInt32(data, 216));
			_dr3000_datablock.SetMachineIP((uint)ByteConverter.ToInt32(data, 220));
			_dr3000_datablock.SetServerIP((uint)ByteConverter.ToInt32(data, 224));
			_dr3000_datablock.SetMask((uint)ByteConverter.ToInt32(data, 228));
			_dr3000_datablock.SetPort(ByteConverter.ToUInt16(data, 232));
			_dr3000_datablock.SetBusyOff(ByteConverter.ToBoolean(data[234]));
			_dr3000_datablock.SetTimeZone(ByteConverter.ToBoolean(data[235]));
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Compact layout with no text fields. The address order differs from layout A: destination at
	/// 4, server at 8, machine at 12 and mask at 16, so the two routines cannot share offsets.
	/// </summary>
	public static bool ParseLabelsB(byte[] data, ChannelRecord _dr3000_datablock)
	{
		try
		{
			_dr3000_datablock.SetDhcp(ByteConverter.ToBoolean(data[0]));
			_dr3000_datablock.SetBusyOff(ByteConverter.ToBoolean(data[1]));
			_dr3000_datablock.SetMaxDisp(ByteConverter.ToUInt16(data, 2));
			_dr3000_datablock.SetDestIP((uint)ByteConverter.ToInt32(data, 4));
			_dr3000_datablock.SetServerIP((uint)ByteConverter.ToInt32(data, 8));
			_dr3000_datablock.SetMachineIP((uint)ByteConverter.ToInt32(data, 12));
			_dr3000_datablock.SetMask((uint)ByteConverter.ToInt32(data, 16));
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Logs the selector and picks the server-options layout.
	/// </summary>
	public static bool ParseTextByVersion(byte get, byte[] data, ServerOptions selfPref)
	{
		Logger.LogLine(string.Format(ResourceStrings.Resolve(323536386), get));
		switch (get)
		{
			case 0x00: return ParseTextA(data, selfPref);
			case 0x01: return ParseTextB(data, selfPref);
		}
		return false;
	}

	/// <summary>
	/// The host is 96 ASCII bytes taken without trimming, so every byte after the text stays in the
	/// string. Port and timeout follow at 96 and 98.
	/// </summary>
	public static bool ParseTextA(byte[] data, ServerOptions _self_pref)
	{
		try
		{
			_self_pref.SetHost(Encoding.ASCII.GetString(data, 0, 96));
			_self_pref.SetPort(ByteConverter.ToUInt16(data, 96));
			_self_pref.SetTimeoutSeconds(ByteConverter.ToUInt16(data, 98));
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Extends layout A with a 96-byte user name at 100 and a retry count at 196, so it needs at
	/// least 198 bytes. A short buffer throws after host, port and timeout are already set.
	/// </summary>
	public static bool ParseTextB(byte[] data, ServerOptions _self_pref)
	{
		try
		{
			_self_pref.SetHost(Encoding.ASCII.GetString(data, 0, 96));
			_self_pref.SetPort(ByteConverter.ToUInt16(data, 96));
			_self_pref.SetTimeoutSeconds(ByteConverter.ToUInt16(data, 98));
			_self_pref.SetUserName(Encoding.ASCII.GetString(data, 100, 96));
			_self_pref.SetRetryCount(ByteConverter.ToUInt16(data, 196));
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Reads two 32-bit values, at offsets 0 and 8; bytes 4..7 are not read.
	/// </summary>
	public static bool ParseRangeLimits(byte get, byte[] data, LayoutRules time_datablock)
	{
		try
		{
			time_datablock.PackedValue(ByteConverter.ToInt32(data, 0));
			time_datablock.CombinedValue(ByteConverter.ToInt32(data, 8));
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}
	/// <summary>
	/// Logs the selector and picks the rack-signal layout.
	/// </summary>
	public static bool ParseSignalsByVersion(byte get, byte[] data, BindingPair _dr3000_module, List<Signal> _dr3000_signals)
	{
		Logger.LogLine(string.Format(ResourceStrings.Resolve(323536427), get));
		switch (get)
		{
			case 0x00: return ParseSignalsA(data, _dr3000_module, _dr3000_signals);
			case 0x01: return ParseSignalsB(data, _dr3000_module, _dr3000_signals);
		}
		return false;
	}

	/// <summary>
	/// Byte 0 is the rack number and byte 1 the signal count. Signal numbers sit in the first byte
	/// of each two-byte slot from offset 2, so a count of 3 reads bytes 2, 4 and 6. The rack is
	/// found or created and added to the module first, so it exists even if a later read throws.
	/// </summary>
	public static bool ParseSignalsA(byte[] data, BindingPair _dr3000_module, List<Signal> _dr3000_signals)
	{
		try
		{
			byte rackByte = data[0];
			int _rack_id = rackByte;
			CacheEntry _rack = _dr3000_module.FindEntry(_rack_id);
			if (_rack == null)
			{
				_rack = new CacheEntry();
				_rack.SetNumber(_rack_id);
				_dr3000_module.AddEntry(_rack);
			}

			byte countByte = data[1];
			int _signal_count = countByte;

			Signal _signal = null;

			// Each id is matched by number against the shared list. A match is reused; otherwise a
			// new signal gets the id and a 1-based index i+1. Either way it joins the rack's
			// signals, but new signals are not put into the shared list here.
			for (int i = 0; i < _signal_count; ++i)
			{
				_signal = null;
				byte idByte = data[i * 2 + 2];
				int _signal_id = idByte;
				foreach (var itr in _dr3000_signals)
				{
					if (itr.GetNumber() == _signal_id)
					{
						_signal = itr;
						break;
					}
				}

				if (_signal == null)
				{
					_signal = new Signal();
					_signal.SetNumber(_signal_id);
					_signal.SetIndex(i + 1);
					_rack.GetSignals().AddEntry(_signal);
				}
				else _rack.GetSignals().AddEntry(_signal);

			}
			// The name is read last, from 32 bytes at 200, so an exception in the loop leaves the
			// rack's previous name.
			_rack.SetName(ByteConverter.ToText(data, 200, 32));
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// The rack number is 16-bit at 0, and the name (32 bytes at 2) is read before the signals. The
	/// count is 16-bit at 36, and ids are the first byte of each two-byte slot from 40, so a count
	/// of 2 reads bytes 40 and 42.
	/// </summary>
	public static bool ParseSignalsB(byte[] data, BindingPair _dr3000_module, List<Signal> _dr3000_signals)
	{
		try
		{
			int _rack_id = ByteConverter.ToUInt16(data, 0);
			CacheEntry _rack = _dr3000_module.FindEntry(_rack_id);
			if (_rack == null)
			{
				_rack = new CacheEntry();
				_rack.SetNumber(_rack_id);
				_dr3000_module.AddEntry(_rack);
			}

			_rack.SetName(ByteConverter.ToText(data, 2, 32));
			Signal _signal = null;

			int _signal_count = ByteConverter.ToUInt16(data, 36);
			for (int i = 0; i < _signal_count; ++i)
			{
				_signal = null;
				int _signal_id = data[i * 2 + 40];
				foreach (var itr in _dr3000_signals)
				{
					if (itr.GetNumber() == _signal_id)
					{
						_signal = itr;
						break;
					}
				}
				if (_signal == null)
				{
					_signal = new Signal();
					_signal.SetNumber(_signal_id);
					_signal.SetIndex(i + 1);
					_rack.GetSignals().AddEntry(_signal);
				}
				else _rack.GetSignals().AddEntry(_signal);

			}
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Finds or creates the rack whose 16-bit number is at 0, then names it from 32 bytes at 2.
	/// With no try/catch, a short buffer throws to the caller, possibly after a new rack was
	/// already added.
	/// </summary>
	public static bool ParseGroupA(byte[] data, BindingPair module)
	{
		int _rack_id;

		_rack_id = ByteConverter.ToUInt16(data, 0);
		CacheEntry _rack = module.FindEntry(_rack_id);

		if (_rack == null)
		{
			_rack = new CacheEntry();
			_rack.SetNumber(_rack_id);
			module.AddEntry(_rack);
		}

		_rack.SetName(ByteConverter.ToText(data, 2, 32));
		return true;
	}

	/// <summary>
	/// Reads exactly the same layout as ParseGroupA.
	/// </summary>
	public static bool ParseGroupB(byte[] data, BindingPair module)
	{
		int _rack_id;

		_rack_id = ByteConverter.ToUInt16(data, 0);
		CacheEntry _rack = module.FindEntry(_rack_id);

		if (_rack == null)
		{
			_rack = new CacheEntry();
			_rack.SetNumber(_rack_id);
			module.AddEntry(_rack);
		}

		_rack.SetName(ByteConverter.ToText(data, 2, 32));
		return true;
	}

	/// <summary>
	/// Logs the selector and picks the signal-definition layout.
	/// </summary>
	public static bool ParseSignalListByVersion(byte get, byte[] data, List<Signal> _dr3000_signals)
	{
		Logger.LogLine(string.Format(ResourceStrings.Resolve(323536847), get));
		switch (get)
		{
			case 0x00: return ParseSignalListA(data, _dr3000_signals);
			case 0x01: return ParseSignalListB(data, _dr3000_signals);
		}
		return false;
	}
	/// <summary>
	/// Decodes one full signal definition. The 16-bit number at 0 is matched against the list: a
	/// match is updated in place, otherwise a fresh signal is filled. An exception skips the add,
	/// so a fresh signal stays out of the list, while an existing one keeps whatever fields were
	/// set before the failure.
	/// </summary>
	public static bool ParseSignalListA(byte[] data, List<Signal> _dr3000_signals)
	{
		try
		{
			Signal _signal = null;
			int _signal_id = ByteConverter.ToUInt16(data, 0);
			foreach (var itr in _dr3000_signals)
			{
				if (itr.GetNumber() == _signal_id)
				{
					_signal = itr;
					break;
				}
			}

			if (_signal == null)
			{
				_signal = new Signal();
				_signal.SetNumber(_signal_id);
			}
			_signal.SetSignalType((SignalTypes)data[2]);
			_signal.ColorCode = data[3];
			_signal.SetTimeSlot(data[4]);
			_signal.Power = data[5];
			_signal.Squelch = data[6];
			// Byte 7 packs three values: bandwidth read with GetBits at position 0, the wide-band
			// flag in bit 2, and tone mode read at position 3.
			BitArray ba = ByteConverter.ToBitArray(data, 7, 1);
			_signal.Bandwidth = ByteConverter.GetBits(ba, 0, 2);
			_signal.SetWideBand(ba[2]);
			_signal.ToneMode = ByteConverter.GetBits(ba, 3, 3);
			_signal.ScanList = ByteConverter.ToUInt16(data, 8);
			_signal.SetName(ByteConverter.ToText(data, 10, 32));
			// Frequencies are integers divided by 1,000,000 as decimal, so 446006250 becomes
			// exactly 446.00625.
			_signal.ReceiveFrequency = ByteConverter.ToInt32(data, 44) / 1000000M;
			_signal.TransmitFrequency = ByteConverter.ToInt32(data, 48) / 1000000M;

			// Type 0 reads only the digital block, Analog only the analog block, and every other
			// type reads both from the same buffer.
			if (_signal.GetSignalType() == 0x00)
			{
				ReadDigitalFieldsA(_signal, data);
			}
			else if (_signal.GetSignalType() == SignalTypes.Analog)
			{
				ReadAnalogFieldsA(_signal, data);
			}
			else
			{
				ReadDigitalFieldsA(_signal, data);
				ReadAnalogFieldsA(_signal, data);
			}

			// The signal is added only when it was not found in the list already.
			if (!_dr3000_signals.Contains(_signal))
				_dr3000_signals.Add(_signal);
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Layout A digital block, bytes 52..61.
	/// </summary>
	private static void ReadDigitalFieldsA(Signal signal, byte[] sigdata)
	{
		signal.TargetId = ByteConverter.ToUInt16(sigdata, 52);
		signal.SetSignalMode(sigdata[54]);
		BitArray ba = ByteConverter.ToBitArray(sigdata, 55, 1);
		signal.ReceiveMode = ByteConverter.GetBits(ba, 0, 4);
		signal.TransmitMode = ByteConverter.GetBits(ba, 4, 4);
		// Byte 57 is stored offset by 130: a stored 10 gives -120, and the full byte range maps to
		// -130..125.
		signal.RssiThreshold = sigdata[57] - 130;
		signal.SetHangTime(sigdata[58]);
		ba = ByteConverter.ToBitArray(sigdata, 59, 1);
		signal.SetReverse(ba[0]);
		signal.SetPriority(ByteConverter.GetBits(ba, 1, 3));
		// The group follows from the priority value: 0 or 1 give group 0, 5 gives group 1, and
		// anything else gives group 2, so priority 3 lands in group 2.
		if (signal.GetPriority() == 0x00 || signal.GetPriority() == 0x01)
			signal.SetPriorityGroup(0);
		else if (signal.GetPriority() == 0x05)
			signal.SetPriorityGroup(1);
		else signal.SetPriorityGroup(2);
		signal.SetPrimary(ba[4]);
		signal.Talkaround = ba[5];
		signal.SetRoamGroup(sigdata[60]);
		signal.SetColorCodeEnabled(ByteConverter.ToBoolean(sigdata[61]));
	}
	/// <summary>
	/// Layout A analog block, bytes 64..83, with byte 76 unread. For each direction, the tone type,
	/// value and code are set first and then combined by ToneSettings.FormatTone, so those setters
	/// must come before the FormatTone call.
	/// </summary>
	private static void ReadAnalogFieldsA(Signal signal, byte[] sigdata)
	{
		signal.SetAdmitMode(sigdata[64]);
		signal.SetTimeout(sigdata[65]);
		signal.SetRekeyDelay(sigdata[66]);
		signal.SetSquelchEnabled(ByteConverter.ToBoolean(sigdata[67]));
		signal.SetBandwidth(ByteConverter.ToBoolean(sigdata[68]));
		signal.ReceiveToneType = sigdata[69];
		signal.SetRxTone(ByteConverter.ToUInt16(sigdata, 70));
		signal.ReceiveToneCode = ByteConverter.ToUInt16(sigdata, 72);
		signal.ReceiveTone = ToneSettings.FormatTone(new SignalKey(signal.ReceiveToneType, signal.GetRxTone(), signal.ReceiveToneCode));

		signal.SetCompander(sigdata[74]);
		signal.SetScrambler(sigdata[75]);
		signal.TransmitToneType = sigdata[77];
		signal.SetRxCodeValue(ByteConverter.ToUInt16(sigdata, 78));
		signal.TransmitToneCode = ByteConverter.ToUInt16(sigdata, 80);
		signal.TransmitTone = ToneSettings.FormatTone(new SignalKey(signal.TransmitToneType, signal.GetRxCodeValue(), signal.TransmitToneCode));
		signal.SetToneEnabled(ByteConverter.ToBoolean(sigdata[82]));
		signal.SetTailTone(sigdata[83]);
	}

	/// <summary>
	/// Newer signal layout. Time slot (3) and colour code (4) swap places against layout A, and
	/// squelch and tone mode come from bits of byte 6. Name and frequencies keep layout A's
	/// offsets, and the same lookup and add rules apply.
	/// </summary>
	public static bool ParseSignalListB(byte[] data, List<Signal> _dr3000_signals)
	{
		try
		{
			Signal _signal = null;
			int _signal_id = ByteConverter.ToUInt16(data, 0);
			foreach (var itr in _dr3000_signals)
			{
				if (itr.GetNumber() == _signal_id)
				{
					_signal = itr;
					break;
				}
			}

			if (_signal == null)
			{
				_signal = new Signal();
				_signal.SetNumber(_signal_id);
			}
			_signal.SetSignalType((SignalTypes)data[2]);
			_signal.SetTimeSlot(data[3]);
			_signal.ColorCode = data[4];
			BitArray ba = ByteConverter.ToBitArray(data, 6, 1);
			_signal.Squelch = ByteConverter.GetBits(ba, 0, 1);
			_signal.ToneMode = ByteConverter.GetBits(ba, 3, 3);
			_signal.SetName(ByteConverter.ToText(data, 10, 32));
			_signal.ReceiveFrequency = ByteConverter.ToInt32(data, 44) / 1000000M;
			_signal.TransmitFrequency = ByteConverter.ToInt32(data, 48) / 1000000M;

			if (_signal.GetSignalType() == 0x00)
			{
				ReadDigitalFieldsB(_signal, data);
			}
			else if (_signal.GetSignalType() == SignalTypes.Analog)
			{
				ReadAnalogFieldsB(_signal, data);
			}
			else
			{
				ReadDigitalFieldsB(_signal, data);
				ReadAnalogFieldsB(_signal, data);
			}

			// As in the older layout, an existing signal is not added again to the list.
			if (!_dr3000_signals.Contains(_signal))
				_dr3000_signals.Add(_signal);
		}
		catch (Exception ex)
		{
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Layout B digital block. Bit flags in bytes 55, 58 and 63 replace several whole-byte fields
	/// of layout A, and the roam group moves to byte 59.
	/// </summary>
	private static void ReadDigitalFieldsB(Signal signal, byte[] sigdata)
	{
		signal.SetSignalMode(sigdata[54]);
		BitArray ba = ByteConverter.ToBitArray(sigdata, 55, 1);
		signal.SetDualSlot(ba[0]);
		signal.RssiThreshold = sigdata[57] - 130;
		ba = ByteConverter.ToBitArray(sigdata, 58, 1);
		signal.SetReverse(ba[0]);
		signal.SetPriority(ByteConverter.GetBits(ba, 1, 3));
		signal.SetColorCodeEnabled(ba[4]);
		signal.SetRoamGroup(sigdata[59]);
		// Same priority-to-group mapping as layout A, done after byte 58 supplies the priority.
		if (signal.GetPriority() == 0x00 || signal.GetPriority() == 0x01)
			signal.SetPriorityGroup(0);
		else if (signal.GetPriority() == 0x05)
			signal.SetPriorityGroup(1);
		else signal.SetPriorityGroup(2);
		ba = ByteConverter.ToBitArray(sigdata, 63, 1);
		signal.SetPrimary(ba[2]);
		signal.Talkaround = ba[3];
		signal.SetHighPower(ba[4]);
	}
	/// <summary>
	/// Layout B packs the analog options into bits of bytes 64 to 66 and moves the tone values to
	/// 68..75. Each tone is formatted right after its type, value and code are set.
	/// </summary>
	private static void ReadAnalogFieldsB(Signal signal, byte[] sigdata)
	{
		BitArray ba = ByteConverter.ToBitArray(sigdata, 64, 1);
		signal.SetAdmitMode(ByteConverter.GetBits(ba, 0, 1));
		signal.SetRekeyDelay(ByteConverter.GetBits(ba, 4, 4));
		ba = ByteConverter.ToBitArray(sigdata, 65, 1);
		signal.SetSquelchEnabled(ba[0]);
		signal.SetCompander(ByteConverter.GetBits(ba, 2, 2));
		signal.SetScrambler(ByteConverter.GetBits(ba, 4, 1));
		signal.SetToneEnabled(ba[5]);
		signal.ReceiveToneType = ByteConverter.GetBits(ba, 6, 2);
		ba = ByteConverter.ToBitArray(sigdata, 66, 1);
		signal.TransmitToneType = ByteConverter.GetBits(ba, 0, 2);
		signal.SetTailTone(ByteConverter.GetBits(ba, 2, 1));
		signal.SetRxTone(ByteConverter.ToUInt16(sigdata, 68));
		signal.ReceiveToneCode = ByteConverter.ToUInt16(sigdata, 70);
		signal.ReceiveTone = ToneSettings.FormatTone(new SignalKey(signal.ReceiveToneType, signal.GetRxTone(), signal.ReceiveToneCode));
		signal.SetRxCodeValue(ByteConverter.ToUInt16(sigdata, 72));
		signal.TransmitToneCode = ByteConverter.ToUInt16(sigdata, 74);
		signal.TransmitTone = ToneSettings.FormatTone(new SignalKey(signal.TransmitToneType, signal.GetRxCodeValue(), signal.TransmitToneCode));
	}

	/// <summary>
	/// Convert.ToBoolean makes any non-zero byte 0 true. Bytes 1..16 are copied out and rendered as
	/// hex, and 16-bit values follow at 20 and 22; bytes 17..19 are not read. ConfigValue is called
	/// twice, first with the boolean and then with the 16-bit value.
	/// </summary>
	public static bool ParseSessionBlock(byte get, byte[] data, SessionOptions _dr3000_relayt_datablock)
	{
		try {
			_dr3000_relayt_datablock.ConfigValue(Convert.ToBoolean(data[0]));
			byte[] uuid = new byte[16];
			Buffer.BlockCopy(data, 1, uuid, 0, uuid.Length);
			_dr3000_relayt_datablock.ApiKey(ByteConverter.ToHex(uuid));
			_dr3000_relayt_datablock.ConfigValue(ByteConverter.ToUInt16(data, 20));
			_dr3000_relayt_datablock.TimeoutSeconds(ByteConverter.ToUInt16(data, 22));
		}
		catch (Exception ex) {
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Reads one boolean from byte 0, then logs the value read back from the record.
	/// </summary>
	public static bool ParseDeviceCode(byte get, byte[] data, DeviceCodeRecord _dr3000_widget)
	{
		try {
			_dr3000_widget.SetLoginControl(ByteConverter.ToBoolean(data[0]));
			string s = string.Format(ResourceStrings.Resolve(323536864), _dr3000_widget.EnabledLoginControl());
			Logger.LogLine(s);
		}
		catch (Exception ex) {
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Finds or creates the entry whose id is byte 0. A new entry is added to the collection before
	/// the other reads, so a later failure leaves it partly filled. This layout takes the key as 10
	/// ASCII bytes from 2..11 and the name from 32 bytes at 16.
	/// </summary>
	public static bool ParseEncryptDataA(byte get, byte[] data, EncryptDataCollection security)
	{
		try {
			int id = data[0];
			EncryptData entry = security.FindById(id);
			if (entry == null) {
				entry = new EncryptData();
				entry.ID = id;
				security.Add(entry);
			}
			entry.IsMask = true;
			entry.Number = data[1];
			byte[] keyBytes = new byte[10];
			Buffer.BlockCopy(data, 2, keyBytes, 0, 10);
			entry.Key = Encoding.ASCII.GetString(keyBytes);
			entry.Name = ByteConverter.ToText(data, 16, 32);
		}
		catch (Exception ex) {
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Same steps as layout A, except the key is 5 bytes at 2..6 rendered as hex and the name
	/// starts at 8.
	/// </summary>
	public static bool ParseEncryptDataB(byte get, byte[] data, EncryptDataCollection security)
	{
		try {
			int id = data[0];
			EncryptData entry = security.FindById(id);
			if (entry == null) {
				entry = new EncryptData();
				entry.ID = id;
				security.Add(entry);
			}
			entry.IsMask = true;
			entry.Number = data[1];
			byte[] keyBytes = new byte[5];
			Buffer.BlockCopy(data, 2, keyBytes, 0, 5);
			entry.Key = ByteConverter.ToHex(keyBytes);
			entry.Name = ByteConverter.ToText(data, 8, 32);
		}
		catch (Exception ex) {
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	/// <summary>
	/// Same steps with a 32-byte key at 2..33 rendered as hex, and the name read from 32 bytes at
	/// 36.
	/// </summary>
	public static bool ParseEncryptDataC(byte get, byte[] data, EncryptDataCollection security)
	{
		try {
			int id = data[0];
			EncryptData entry = security.FindById(id);
			if (entry == null) {
				entry = new EncryptData();
				entry.ID = id;
				security.Add(entry);
			}
			entry.IsMask = true;
			entry.Number = data[1];
			byte[] keyBytes = new byte[32];
			Buffer.BlockCopy(data, 2, keyBytes, 0, 32);
			entry.Key = ByteConverter.ToHex(keyBytes);
			entry.Name = ByteConverter.ToText(data, 36, 32);
		}
		catch (Exception ex) {
			Logger.LogLine(ex.ToString());
		}
		return true;
	}

	public static bool ParseEmptySection(byte[] data, SignalTypes signalType, ItemCollection ks, PageCollection sa)
	{
		return true;
	}
}
