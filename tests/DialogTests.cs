using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using JALBETIX.TR8500.Properties;
using Xunit;

/// <summary>
/// The dialogs the main window opens, driven through their own controls. Message boxes they raise
/// are closed and their texts returned (hidden texts read "T" and their id).
/// </summary>
[Collection("Forms")]
public class DialogTests
{
    /// <summary>
    /// Runs the action while a 50 ms timer closes one message box per tick and collects its text,
    /// so a modal MessageBox.Show inside the action returns instead of blocking the test.
    /// </summary>
    private static List<string> Messages(Action action)
    {
        var texts = new List<string>();
        // A Windows Forms timer ticks on the UI thread through the message loop the modal box
        // runs, so the handler runs while the action is still inside Show.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                // The type name and the private field msgbox_text belong to the message box form
                // of the Windows Forms implementation the tests run on. Where that field is
                // absent, GetField gives null and the read throws.
                if (f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                    // Closing the form changes Application.OpenForms, so enumeration stops here;
                    // any further box is taken on a later tick.
                    break;
                }
            }
        };
        timer.Start();
        // Stopped in finally so the timer cannot close boxes raised by a later test.
        try { action(); } finally { timer.Stop(); }
        return texts;
    }

    private static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static List<string> Click(Form form, string button)
    {
        return Messages(() => Field<Button>(form, button).PerformClick());
    }

    [Fact]
    public void UdpSettingsDialogSavesAddressAndPort()
    {
        // The dialog's OK saves these settings, so the old values are put back and saved again in
        // finally.
        string ip = Settings.Default.UDPIP;
        ushort port = Settings.Default.UDPPort;
        try
        {
            using (var dialog = new UdpSettingsDialog())
            {
                dialog.Show();
                // The surrounding spaces are trimmed before saving, and a port of 0 is accepted.
                Field<TextBox>(dialog, "ipTextBox").Text = " 127.0.0.1 ";
                Field<TextBox>(dialog, "portTextBox").Text = "0";
                Assert.Empty(Click(dialog, "okButton"));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal("127.0.0.1", Settings.Default.UDPIP);
                Assert.Equal((ushort)0, Settings.Default.UDPPort);
            }
        }
        finally
        {
            Settings.Default.UDPIP = ip;
            Settings.Default.UDPPort = port;
            Settings.Default.Save();
        }
    }

    [Fact]
    public void UdpSettingsDialogRefusesBareNumberAndPortAbove65535()
    {
        using (var dialog = new UdpSettingsDialog())
        {
            dialog.Show();
            string ip = Settings.Default.UDPIP;
            Field<TextBox>(dialog, "ipTextBox").Text = "1234";
            // The address is checked before the port, so a bare number gives only the address
            // message.
            Assert.Equal(new[] { "T6190" }, Click(dialog, "okButton"));
            Field<TextBox>(dialog, "ipTextBox").Text = "127.0.0.1";
            Field<TextBox>(dialog, "portTextBox").Text = "70000";
            // 70000 is above 65535, the largest ushort port.
            Assert.Equal(new[] { "T6188" }, Click(dialog, "okButton"));
            Assert.Equal(ip, Settings.Default.UDPIP);
            // A refused entry leaves the saved address as it was and the dialog open.
            Assert.True(dialog.Visible);
        }
    }

    [Fact]
    public void PasswordDialog2GivesTheTypedPasswordOnlyAfterOk()
    {
        using (var dialog = new PasswordDialog2())
        {
            dialog.Show();
            Field<TextBox>(dialog, "passwordBox").Text = "1234";
            // Password stays null until OK is pressed.
            Assert.Null(dialog.Password());
            Click(dialog, "okButton");
            Assert.Equal("1234", dialog.Password());
        }
    }

    [Fact]
    public void BackupStopsAtTheLicenceCheck()
    {
        using (var form = new BackupForm(CommandCode.Backup))
        {
            form.Show();
            Field<TextBox>(form, "filePathBox").Text = "device.bf";
            Assert.Equal(new[] { "T6180" }, Click(form, "updateButton"));
        }
    }

    // Job: Device, Key write. The worker stops at UsbDeviceProtocol's hidden cipher IV, before the
    // licence check, and its error is shown; while it runs, the window does not close.
    [Fact]
    public void KeyWriteShowsTheErrorItsWorkerStopsAt()
    {
        using (var main = new MainForm2())
        using (var form = new DeviceWriteForm())
        {
            main.Show();
            form.Show(main);
            var worker = Field<System.ComponentModel.BackgroundWorker>(form, "Worker");
            var texts = Messages(() =>
            {
                Field<Button>(form, "buttonOK").PerformClick();
                // Close is refused while the worker is busy. The loop below pumps messages until
                // the worker ends, so the box its completion raises is caught here.
                form.Close();
                Assert.True(form.Visible);
                while (worker.IsBusy) Application.DoEvents();
            });
            // This is the message of the TypeInitializationException the worker stopped at.
            Assert.Equal(new[] { "The type initializer for 'UsbDeviceProtocol' threw an exception." }, texts);
        }
    }

    [Fact]
    public void ReadFromDeviceStopsAtTheLicenceCheck()
    {
        using (var main = new MainForm2())
        using (var dialog = new PasswordDialog())
        {
            dialog.SetMode(DisplayMode.Import);
            dialog.AddSessionReadyHandler(document => DocumentStorage.ShowChildWindow(main, document));
            dialog.Show(main);
            Assert.Equal(new[] { "T5662" }, Click(dialog, "okButton"));
        }
    }

    [Fact]
    public void WriteToDeviceNeedsAnOpenDocument()
    {
        using (var main = new MainForm2())
        using (var dialog = new PasswordDialog())
        {
            dialog.SetMode(DisplayMode.Update);
            // Show itself raises the message and disposes the dialog, so nothing is clicked.
            Assert.Equal(new[] { "T5648" }, Messages(() => dialog.Show(main)));
            Assert.True(dialog.IsDisposed);
        }
    }
}
