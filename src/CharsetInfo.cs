/// <summary>
/// One GDI character set offered by FontPickerForm: the GDI charset number that becomes the
/// preview font's GdiCharSet.
/// </summary>
public sealed class CharsetInfo
{
	public CharsetInfo(int gdiID)
	{
		this.GdiID = gdiID;
	}

	public int GdiID { get; private set; }
}
