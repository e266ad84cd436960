/*
 * Starts the app as a single instance: a named mutex keyed to the entry assembly's name lets only
 * the first process run MainForm2. When the resource text for 0 is null, or another instance
 * already holds the mutex, a message is shown instead. Its language is chosen by comparing the
 * installed UI culture name with a resolved name.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using System.Threading;

internal static class Program {
    /// <summary>
    /// 應用程式的主要進入點。
    /// </summary>
    [STAThread]
    internal static void Main() {
        var mutex = new Mutex(true, Assembly.GetEntryAssembly().GetName().Name, out Boolean ret);
        if (ret) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (ResourceText.GetText(0) != null) {
                Application.Run(new MainForm2());
            } else if (CultureInfo.InstalledUICulture.Name == ResourceStrings.Resolve(323542912)) {
                Dialogs.ShowMessage(null, ResourceStrings.Resolve(323547225));
            } else {
                Dialogs.ShowMessage(null, ResourceStrings.Resolve(323547148));
            }
            // The mutex is released only after Application.Run returns or the message is closed.
            mutex.ReleaseMutex();
        } else {
            if (CultureInfo.InstalledUICulture.Name == ResourceStrings.Resolve(323542912)) {
                Dialogs.ShowMessage(null, ResourceStrings.Resolve(323547598), ResourceStrings.Resolve(323547617), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else {
                Dialogs.ShowMessage(null, ResourceStrings.Resolve(323547634), ResourceStrings.Resolve(323547528), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
