using System.Windows.Forms;

/// <summary>
/// The program's message box. Callers name it csi, ShowMessage, Show and ShowWarning.
/// </summary>
internal static class Dialogs
{
    internal static DialogResult csi(IWin32Window owner, string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
    {
        return MessageBox.Show(owner, text, caption, buttons, icon);
    }

    internal static DialogResult ShowMessage(IWin32Window owner, string text, string caption = "")
    {
        return csi(owner, text, caption);
    }

    internal static DialogResult Show(IWin32Window owner, string text)
    {
        return csi(owner, text);
    }

    internal static DialogResult ShowWarning(IWin32Window owner, string text)
    {
        return csi(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
}
