using System;
using System.Windows.Forms;

/// <summary>
/// Panel created with the "Data" node's panels. MainForm subscribes to its entry-changed event
/// through AddEntryChangedHandler; no tree node shows the panel, and it never raises the event.
/// </summary>
public sealed class GraphPanel : UserControl
{
    internal GraphPanel(ref ViewFactory factory)
    {
    }

    /// <summary>
    /// Takes a handler for the entry-changed event; the panel never raises it, so none is kept.
    /// </summary>
    public void AddEntryChangedHandler(EventHandler<EntryChangedArgs> handler)
    {
    }
}
