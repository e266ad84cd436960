// Stand-in for the script host's part of the main window (MainForm2's InitializeComponent key):
// it builds the window's menus, status strip and their hookups, calling the program's own classes.
// The menu captions are this stand-in's own; the hidden code's texts are not in the source.
using System;
using System.Drawing;
using System.Windows.Forms;

internal static class MainWindowHost
{
    internal static void Build(Form form)
    {
        MenuStrip menu = new MenuStrip();
        StatusStrip status = new StatusStrip();
        ToolStripStatusLabel link = new ToolStripStatusLabel();
        status.Items.Add(link);
        ToolStripMenuItem windows = new ToolStripMenuItem("Window");
        menu.MdiWindowListItem = windows;
        menu.Items.Add(Menu("File",
            Item("New", () => DocumentStorage.ShowNewDocumentDialog(form)),
            Item("Open", () => DocumentStorage.OpenFile(form)),
            Item("Save", () => DocumentStorage.SaveActiveDocument(form)),
            Item("Save as", () => DocumentStorage.SaveActiveDocumentAs(form)),
            Item("Import XML", () => DocumentStorage.ImportFromXml(form, out string fileName)),
            Item("Export XML", () => DocumentStorage.ExportDocumentXml(form)),
            Item("Document password", () => SetDocumentPassword(form)),
            Item("Exit", form.Close)));
        menu.Items.Add(Menu("Device",
            Item("Read from device", () => ShowPasswordDialog(form, DisplayMode.Import)),
            Item("Write to device", () => ShowPasswordDialog(form, DisplayMode.Update)),
            Item("Backup", () => new BackupForm(CommandCode.Backup).ShowDialog(form)),
            Item("Restore", () => new BackupForm(CommandCode.Update).ShowDialog(form)),
            Item("Firmware update", () => new FirmwareUpdateForm(DisplayMode.Firmware).ShowDialog(form)),
            Item("Upgrade", () => ShowUpgrade(form)),
            Item("Key write", () => new DeviceWriteForm().ShowDialog(form)),
            Item("Connection settings", () => ShowConnectionSettings(form, link))));
        menu.Items.Add(Menu("Options", Item("Font", () => ShowFontPicker(form))));
        menu.Items.Add(windows);
        form.IsMdiContainer = true;
        form.MainMenuStrip = menu;
        form.Controls.Add(status);
        form.Controls.Add(menu);
        form.Text = Application.ProductName;
        form.Size = new Size(1024, 720);
        form.Load += (sender, e) =>
        {
            Logger.InitLogFile();
            StartLink(form, link);
        };
        form.FormClosed += (sender, e) => Radio.Stop();
    }

    /// <summary>
    /// Opens the settings' link and shows its state; Start drops every status listener, so the
    /// status strip's one is set after it.
    /// </summary>
    private static void StartLink(Form form, ToolStripStatusLabel link)
    {
        Radio.Start(form, true);
        Radio.ReportStatus((kind, connected) => form.BeginInvoke((Action)(() => link.Text = kind + (connected ? " connected" : " not connected"))));
    }

    private static ToolStripMenuItem Menu(string text, params ToolStripItem[] items)
    {
        ToolStripMenuItem menu = new ToolStripMenuItem(text);
        menu.DropDownItems.AddRange(items);
        return menu;
    }

    private static ToolStripMenuItem Item(string text, Action click)
    {
        return new ToolStripMenuItem(text, null, (sender, e) => click());
    }

    /// <summary>
    /// Reads a document from the device or writes the active one to it; a document read opens in
    /// its own window.
    /// </summary>
    private static void ShowPasswordDialog(Form form, DisplayMode mode)
    {
        PasswordDialog dialog = new PasswordDialog();
        dialog.SetMode(mode);
        dialog.AddSessionReadyHandler(document => DocumentStorage.ShowChildWindow(form, document));
        dialog.ShowDialog(form);
    }

    private static void SetDocumentPassword(Form form)
    {
        MainForm document = form.ActiveMdiChild as MainForm;
        PasswordDialog2 dialog = new PasswordDialog2();
        if (document != null && dialog.ShowDialog(form) == DialogResult.OK)
        {
            document.GetDocument().GetDispatcher().GetItemRecord().SetCode(dialog.Password());
        }
    }

    /// <summary>
    /// Upgrades the device of the active document's model.
    /// </summary>
    private static void ShowUpgrade(Form form)
    {
        MainForm document = form.ActiveMdiChild as MainForm;
        if (document != null)
        {
            UsbDeviceNode node = document.GetDocument().GetDispatcher().GetProfile().GetOwner();
            new UpgradeForm(node, bool.FalseString).ShowDialog(form);
        }
    }

    private static void ShowConnectionSettings(Form form, ToolStripStatusLabel link)
    {
        if (new UdpSettingsDialog().ShowDialog(form) == DialogResult.OK)
        {
            Radio.Stop();
            StartLink(form, link);
        }
    }

    private static void ShowFontPicker(Form form)
    {
        FontPickerForm picker = new FontPickerForm(form.Font);
        picker.AddFontChangedHandler(font =>
        {
            foreach (Form child in form.MdiChildren)
            {
                ((MainForm)child).ApplyFontSettings();
            }
        });
        picker.ShowDialog(form);
    }
}
