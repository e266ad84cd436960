using System.Windows.Forms;

/// <summary>
/// Panel shown for the "CacheRead" node. It has no settings of its own.
/// </summary>
public sealed class UnitPanel : UserControl
{
    internal UnitPanel(ref ViewFactory factory)
    {
    }
}
