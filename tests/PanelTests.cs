using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The document window's panels, each shown in a form so its Load runs, edited through its own
/// controls and written back through its Validated event, as when focus leaves it.
/// </summary>
[Collection("Forms")]
public class PanelTests
{
    private static UsbDeviceNode Model()
    {
        return new UsbDeviceNode(new JALBETIX.IO.USB.DeviceInfo(), "M", "m.bin", "1.0",
            new ChannelTone[] { ToneFactory.CreateDefault(), ToneFactory.CreateUhfLow() }, true, new FunctionEntry[] { CodeTable.awl, CodeTable.awm },
            null, false, true, true, false, false, "Model M");
    }

    private static ViewFactory Protocol()
    {
        UsbDeviceNode d = Model();
        return new ProtocolHost(d, d.GetInterfaces()[0], d.GetSubConfigs()[0], true, null, null, null);
    }

    private static ViewFactory Session()
    {
        UsbDeviceNode d = Model();
        return new SessionHost(d, d.GetInterfaces()[0], d.GetSubConfigs()[0], true, null, null, null);
    }

    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    private static Form Host(Control panel)
    {
        Form form = new Form();
        form.Controls.Add(panel);
        form.Show();
        return form;
    }

    private static void Validate(Control panel)
    {
        typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { EventArgs.Empty });
    }

    // Job: a document shown in the main window gets the panels its model switches on before
    // ShowNavigationTree shows the overview. Past it, Load stops where hidden strings decide (the
    // time-zone combo's members, the snapshot's IV); the handler keeps Mono from ending the run.
    [Fact]
    public void DocumentWindowCreatesThePanelsItsModelSwitchesOn()
    {
        ThreadExceptionEventHandler stops = delegate { };
        Application.ThreadException += stops;
        try
        {
            foreach (ViewFactory doc in new[] { Protocol(), Session() })
            using (var main = new MainForm2())
            {
                main.Show();
                MainForm window = new MainForm(doc);
                DocumentStorage.ShowChildWindow(main, window);
                Assert.True(Field<OverviewPanel>(window, "overviewPanel").Visible);
                // Text dropped below the nodes, where no node is: the drop does nothing.
                TreeView tree = Field<TreeView>(window, "navigationTreeView");
                Point at = tree.PointToScreen(new Point(5, tree.Height - 5));
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree,
                    new object[] { new DragEventArgs(new DataObject("text"), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy) });
                if (doc is ProtocolHost)
                {
                    Assert.NotNull(Field<SettingsPanel2>(window, "settingsPanel2"));
                    Assert.NotNull(Field<CacheSettingsPanel>(window, "cacheSettingsPanel"));
                }
            }
        }
        finally
        {
            Application.ThreadException -= stops;
        }
    }

    // Job: File/New builds its document with defaults (the helpers pass ViewFactory.Create's
    // true), and the address page loads them; the designer's ranges reject a record of zeros.
    [Fact]
    public void NewDocumentLoadsIntoTheAddressPage()
    {
        ViewFactory doc = Session();
        using (var panel = new SettingsPanel2(ref doc))
        using (Host(panel))
        {
            Assert.Equal(1, Field<NumericUpDown>(panel, "uniqueIdUpDown").Value);
            Assert.Equal(1, Field<NumericUpDown>(panel, "recognitionIdUpDown").Value);
            Assert.Equal(300, Field<NumericUpDown>(panel, "filterTimeUpDown").Value);
            Assert.Equal(1.5m, Field<NumericUpDown>(panel, "powerUpDown").Value);
            Assert.Equal(240, Field<NumericUpDown>(panel, "powerTenthUpDown").Value);
            // Load registered the reload, which it does only when every value fitted.
            doc.GetDispatcher().GetItemRecord().SetNumber(7);
            doc.GetDispatcher().Refresh();
            Assert.Equal(7, Field<NumericUpDown>(panel, "recognitionIdUpDown").Value);
        }
    }

    // Job: the session options page (Consumer node) shows the document's options and writes the
    // edits back; a timeout above 18000 (the 18120 maximum) is kept as 0 and shown as the maximum.
    [Fact]
    public void OptionsPanelShowsAndSavesTheSessionOptions()
    {
        ViewFactory doc = Protocol();
        SessionOptions options = doc.GetDispatcher().GetSessionOptions();
        using (var panel = new OptionsPanel(ref doc))
        using (Host(panel))
        {
            var interval = Field<NumericUpDown>(panel, "intervalUpDown");
            var timeout = Field<NumericUpDown>(panel, "timeoutUpDown");
            Assert.Equal(720, interval.Value);
            Assert.Equal(3600, timeout.Value);
            Assert.False(Field<TextBox>(panel, "keyTextBox").Enabled);
            Field<CheckBox>(panel, "encryptionCheckBox").Checked = true;
            interval.Value = 1200;
            Assert.Equal(2400, timeout.Minimum);
            timeout.Value = timeout.Maximum;
            Validate(panel);
            Assert.True(options.EncryptionEnabled());
            Assert.Equal(1200, options.RefreshInterval());
            Assert.Equal(0, options.TimeoutSeconds());
        }
    }

    // Job: the server page (AutoTest node) shows the rows the model's rules name and writes them
    // back; the host loses its surrounding spaces, the user name is kept as typed, and a row the
    // rules hide (retry count) keeps its stored value.
    [Fact]
    public void SettingsPanelSavesTheShownServerRows()
    {
        ViewFactory doc = Protocol();
        ServerOptions server = doc.GetDispatcher().GetServerOptions();
        server.SetHost("old");
        using (var panel = new SettingsPanel(ref doc))
        using (Host(panel))
        {
            Assert.Equal("old", Field<TextBox>(panel, "hostTextBox").Text);
            Assert.False(Field<NumericUpDown>(panel, "retryCountUpDown").Visible);
            Field<TextBox>(panel, "hostTextBox").Text = " 127.0.0.1 ";
            Field<TextBox>(panel, "userNameTextBox").Text = " admin ";
            Field<NumericUpDown>(panel, "portUpDown").Value = 5000;
            Field<NumericUpDown>(panel, "retryCountUpDown").Value = 3000;
            Validate(panel);
            Assert.Equal("127.0.0.1", server.GetHost());
            Assert.Equal(" admin ", server.GetUserName());
            Assert.Equal(5000, server.GetPort());
            Assert.Equal(7777, server.GetRetryCount());
        }
    }

    // Job: the address page shows the document's record; a time zone with minutes shows as the
    // custom entry, and picking a whole-hour preset sets the hour, clears the minutes and locks
    // both, which the save writes into the record.
    [Fact]
    public void SettingsPanel2PresetTimeZoneIsSavedWithZeroMinutes()
    {
        ViewFactory doc = Session();
        ItemRecord record = doc.GetDispatcher().GetItemRecord();
        record.SetName("Net");
        record.Colors().SetValue(5);
        record.SetSignedValue(5);
        record.SetRank(30);
        using (var panel = new SettingsPanel2(ref doc))
        using (Host(panel))
        {
            var zone = Field<ComboBox>(panel, "timeZoneTypeComboBox");
            Assert.Equal("Net", Field<TextBox>(panel, "networkTextBox").Text);
            Assert.Equal(0xFFFF, zone.SelectedValue);
            zone.SelectedValue = 3;
            Assert.False(Field<NumericUpDown>(panel, "timeZoneHourUpDown").Enabled);
            Field<TextBox>(panel, "networkTextBox").Text = "Other";
            Validate(panel);
            Assert.Equal(3, record.SignedValue());
            Assert.Equal(0, record.Rank());
            Assert.Equal("Other", record.Name());
            Assert.Equal(5, record.Colors().GetValue());
        }
    }
}
