/// <summary>
/// One GDI character set offered by FontPickerForm: its display name and the GDI charset number
/// that becomes the preview font's GdiCharSet.
/// </summary>
public sealed class CharsetInfo
{
	public CharsetInfo(string name, int gdiID)
	{
		this.Name = name;
		this.GdiID = gdiID;
	}

	public string Name { get; private set; }

	public int GdiID { get; private set; }
}
