using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Panel that shows one line of text. MainForm shows it for the "System" node and for nodes that
/// have no settings panel of their own.
/// </summary>
public sealed class TextInfoPanel : UserControl
{
    private Label textLabel;

    public TextInfoPanel()
    {
        this.textLabel = new Label();
        this.textLabel.Dock = DockStyle.Fill;
        this.textLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.Controls.Add(this.textLabel);
    }

    /// <summary>
    /// Shows the given text; an empty string leaves the panel blank.
    /// </summary>
    public void ShowText(string text)
    {
        this.textLabel.Text = text;
    }
}
