using System;

public sealed class DeviceProfile
{
	private UsbDeviceNode owner;
	private ChannelTone range;
	private FunctionEntry codedItem;
	private string name;
	private string title;
	private Version version;
	private string publisher;
	private string copyright;

	public DeviceProfile(UsbDeviceNode DevType)
	{
		this.SetOwner(DevType);
		this.SetName(string.Empty);
		this.SetVersion(new Version(0, 0, 0));
		this.SetCodedItem(CodeTable.DefaultEntry);
	}

	public UsbDeviceNode GetOwner()
	{
		return this.owner;
	}

	private void SetOwner(UsbDeviceNode value)
	{
		this.owner = value;
	}

	public ChannelTone GetRange()
	{
		return this.range;
	}

	public void SetRange(ChannelTone value)
	{
		this.range = value;
	}

	public FunctionEntry GetCodedItem()
	{
		return this.codedItem;
	}

	public void SetCodedItem(FunctionEntry value)
	{
		this.codedItem = value;
	}

	public string GetName()
	{
		return this.name;
	}

	public void SetName(string value)
	{
		this.name = value;
	}

	public string GetTitle()
	{
		return this.title;
	}

	public void SetTitle(string value)
	{
		this.title = value;
	}

	public Version GetVersion()
	{
		return this.version;
	}

	public void SetVersion(Version value)
	{
		this.version = value;
	}

	public string GetPublisher()
	{
		return this.publisher;
	}

	public void SetPublisher(string value)
	{
		this.publisher = value;
	}

	public string GetCopyright()
	{
		return this.copyright;
	}

	public void SetCopyright(string value)
	{
		this.copyright = value;
	}

	/// <summary>
	/// Example with a range of 100 to 200: 50 returns 100, 250 returns 200, and 150 comes back
	/// unchanged.
	/// </summary>
	public decimal ClampToRange(decimal value)
	{
		if (value < (decimal)this.GetRange().MinFrequency())
		{
			return (decimal)this.GetRange().MinFrequency();
		}
		if (value > (decimal)this.GetRange().MaxFrequency())
		{
			return (decimal)this.GetRange().MaxFrequency();
		}
		return value;
	}

	/// <summary>
	/// Both ends are inclusive, so 100 and 200 both pass for a 100 to 200 range.
	/// </summary>
	public bool IsWithinRange(decimal value)
	{
		return value >= (decimal)this.GetRange().MinFrequency() && value <= (decimal)this.GetRange().MaxFrequency();
	}
}
