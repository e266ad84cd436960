using System.Windows.Forms;

/// <summary>
/// Panel shown for the "Hardware" node. It has no settings of its own.
/// </summary>
public sealed class PinPanel : UserControl
{
    internal PinPanel(ref ViewFactory factory)
    {
    }
}
