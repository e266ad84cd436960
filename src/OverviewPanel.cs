using System.Windows.Forms;

/// <summary>
/// Panel shown for the "Device" node (the root of the settings tree). It has no settings of its own.
/// </summary>
public sealed class OverviewPanel : UserControl
{
    internal OverviewPanel(ref ViewFactory factory)
    {
    }
}
