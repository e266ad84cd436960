using System;
using System.Windows.Forms;

/// <summary>
/// Panel created with the "Data" node's panels. MainForm subscribes to its entry-changed event
/// through cyd; no tree node shows the panel.
/// </summary>
public sealed class GraphPanel : UserControl
{
    private event EventHandler<EntryChangedArgs> EntryChanged;

    internal GraphPanel(ref ViewFactory factory)
    {
    }

    /// <summary>
    /// Adds a handler for the entry-changed event.
    /// </summary>
    public void cyd(EventHandler<EntryChangedArgs> handler)
    {
        this.EntryChanged += handler;
    }
}
