/// <summary>
/// Describes one function by name, code and description, plus five capability flags that start
/// false and are switched on from the bits of a numeric function code by ApplyFunctionFlags.
/// </summary>
public class FunctionEntry
{
	private string name = null;

	private string code = null;

	private int codeNumber = 0;

	private string description = null;

	private bool system8100Function = false;

	private bool system8200Function = false;

	private bool ipFunction = false;

	private bool simulcastFunction = false;

	private bool upgradeFunction = false;

	public string Name
	{
		get
		{
			string result = name;
			return result;
		}
		set
		{
			name = value;
		}
	}

	public string Code
	{
		get
		{
			string result = code;
			return result;
		}
		set
		{
			code = value;
		}
	}

	public int CodeNumber
	{
		get
		{
			int result = codeNumber;
			return result;
		}
		set
		{
			codeNumber = value;
		}
	}

	public string Description
	{
		get
		{
			string result = description;
			return result;
		}
		set
		{
			description = value;
		}
	}

	public bool System8100Function
	{
		get
		{
			bool result = system8100Function;
			return result;
		}
		set
		{
			system8100Function = value;
		}
	}

	public bool System8200Function
	{
		get
		{
			bool result = system8200Function;
			return result;
		}
		set
		{
			system8200Function = value;
		}
	}

	public bool IPFunction
	{
		get
		{
			bool result = ipFunction;
			return result;
		}
		set
		{
			ipFunction = value;
		}
	}

	public bool SimulcastFunction
	{
		get
		{
			bool result = simulcastFunction;
			return result;
		}
		set
		{
			simulcastFunction = value;
		}
	}

	public bool UpgradeFunction
	{
		get
		{
			bool result = upgradeFunction;
			return result;
		}
		set
		{
			upgradeFunction = value;
		}
	}

	public FunctionEntry()
	{
		SimulcastFunction = false;
		System8200Function = false;
		System8100Function = false;
		UpgradeFunction = false;
		IPFunction = false;
	}

	/// <summary>
	/// Only ever sets flags, never clears them, so repeated calls accumulate. For 0x0193, the low
	/// byte 0x93 has bits 0, 1, 4 and 7 set and the high byte 0x01 has bit 0 set, so IPFunction,
	/// System8100Function, SimulcastFunction, System8200Function and UpgradeFunction all become
	/// true.
	/// </summary>
	public void ApplyFunctionFlags(int functionCode)
	{
		byte lowByte = (byte)(functionCode & 0xFF);
		// The byte cast keeps only bits 8 to 15; anything above them is dropped.
		byte highByte = (byte)(functionCode >> 8);
		if ((highByte & 1) == 1)
		{
			UpgradeFunction = true;
		}
		if ((lowByte & 1) == 1)
		{
			IPFunction = true;
		}
		// Bits 2, 3, 5 and 6 of the low byte map to no flag.
		if ((lowByte >> 1 & 1) == 1)
		{
			System8100Function = true;
		}
		if ((lowByte >> 4 & 1) == 1)
		{
			SimulcastFunction = true;
		}
		if ((lowByte >> 7 & 1) == 1)
		{
			System8200Function = true;
		}
	}
}
