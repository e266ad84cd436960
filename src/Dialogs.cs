using System;
using System.Windows.Forms;

/// <summary>
/// The program's message box. Callers name it ShowMessage, Show and ShowWarning. Called from
/// a worker thread, it is shown on the owner's thread.
/// </summary>
internal static class Dialogs
{
    internal static DialogResult ShowMessage(IWin32Window owner, string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
    {
        Control control = owner as Control;
        if (control != null && control.InvokeRequired)
        {
            return (DialogResult)control.Invoke(new Func<DialogResult>(() => MessageBox.Show(owner, text, caption, buttons, icon)));
        }
        return MessageBox.Show(owner, text, caption, buttons, icon);
    }

    internal static DialogResult Show(IWin32Window owner, string text)
    {
        return ShowMessage(owner, text);
    }

    internal static DialogResult ShowWarning(IWin32Window owner, string text)
    {
        return ShowMessage(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
}
