using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The document window's list panels (machine parameters, member order, network settings) and
/// the dialogs they open, driven through their own controls. Documents are built with the host
/// constructors ViewFactory.Create calls (see ViewFactoryTests).
/// Its modal dialogs must not run beside another class's, hence the shared "Forms" collection.
/// </summary>
[Collection("Forms")]
public class ListTests
{
    private static ViewFactory Session()
    {
        UsbDeviceNode d = new UsbDeviceNode(new JALBETIX.IO.USB.DeviceInfo(), "M", "m.bin", "1.0",
            new ChannelTone[] { ToneFactory.CreateDefault() }, true, new FunctionEntry[] { CodeTable.awl },
            null, false, true, true, false, false, "Model M");
        return new SessionHost(d, d.GetInterfaces()[0], d.GetSubConfigs()[0], true, null, null, null);
    }

    private static ViewFactory Protocol()
    {
        UsbDeviceNode d = new UsbDeviceNode(new JALBETIX.IO.USB.DeviceInfo(), "M", "m.bin", "1.0",
            new ChannelTone[] { ToneFactory.CreateDefault() }, true, new FunctionEntry[] { CodeTable.awl },
            null, false, true, true, false, false, "Model M");
        return new ProtocolHost(d, d.GetInterfaces()[0], d.GetSubConfigs()[0], false, new ProtocolHost.StaticDefaults(), new IEncoder(), new DefaultLogger());
    }

    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    private static void Call(object owner, string name)
    {
        owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
    }

    /// <summary>Shows the panel in a form, so that its Load runs.</summary>
    private static Form Host(Control panel)
    {
        Form form = new Form();
        form.Controls.Add(panel);
        form.Show();
        return form;
    }

    /// <summary>Runs the action; when the modal dialog of type T opens, fills it in.</summary>
    private static void Answer<T>(Action<T> fill, Action action) where T : Form
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is T && f.Visible)
                {
                    timer.Stop();
                    fill((T)f);
                    break;
                }
            }
        };
        timer.Start();
        try { action(); } finally { timer.Stop(); }
    }

    // Job: System > Quickly, "Info": the count from CountDialog is added, generated as type 2
    // records with their own ID and equipment ID; the grid shows every record.
    [Fact]
    public void MachineParameterListAddsTheCountTheDialogGives()
    {
        ViewFactory doc = Protocol();
        ChannelList list = doc.GetDispatcher().GetMachineParameterList();
        var view = new RecordListControl(ref doc);
        using (Host(view))
        {
            Assert.NotNull(Field<Button>(view, "btnEdit").Image);
            Answer<CountDialog>(d =>
            {
                Field<NumericUpDown>(d, "nudCount").Value = 3;
                Field<ComboBox>(d, "cmbMode").SelectedIndex = 1;
                Field<Button>(d, "btnOk").PerformClick();
            }, () => Call(view, "OnBtnInfoClick"));
            Assert.Equal(4, list.Count);
            Assert.Equal(new[] { 1, 2, 2, 2 }, list.GetAllItems().ConvertAll(p => p.Type).ToArray());
            Assert.Equal(new[] { 0, 1, 2, 3 }, list.GetAllItems().ConvertAll(p => p.ID).ToArray());
            Assert.Equal(new[] { 1, 1, 2, 3 }, list.GetAllItems().ConvertAll(p => p.EquID).ToArray());
            Assert.Equal(4, Field<DataGridView>(view, "dataGrid").RowCount);
        }
    }

    // Job: "Remove": select-all marks every row as the cell click does, and Remove takes them all.
    [Fact]
    public void MachineParameterListRemovesTheRowsSelectAllMarks()
    {
        ViewFactory doc = Protocol();
        ChannelList list = doc.GetDispatcher().GetMachineParameterList();
        list.TryAdd(list.CreateItem(2));
        var view = new RecordListControl(ref doc);
        using (Host(view))
        {
            Field<CheckBox>(view, "checkBoxAll").Checked = true;
            Call(view, "OnCheckBoxAllClick");
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm") { timer.Stop(); f.DialogResult = DialogResult.OK; break; }
                }
            };
            timer.Start();
            Call(view, "OnBtnRemoveClick");
            Assert.Empty(list);
        }
    }

    // Job: "Edit": one type 1 record with the name and IDs typed in EquipmentForm.
    [Fact]
    public void MachineParameterListAddsTheRecordTheFormGives()
    {
        ViewFactory doc = Protocol();
        ChannelList list = doc.GetDispatcher().GetMachineParameterList();
        var view = new RecordListControl(ref doc);
        using (Host(view))
        {
            Answer<EquipmentForm>(d =>
            {
                Field<TextBox>(d, "txtName").Text = "Pump";
                Field<NumericUpDown>(d, "nudSysId").Value = 2;
                Field<NumericUpDown>(d, "nudNumberId").Value = 7;
                Field<Button>(d, "btnOk").PerformClick();
            }, () => Call(view, "OnBtnEditClick"));
            ItemRecord2 added = list.FindByName("Pump");
            Assert.Equal(1, added.Type);
            Assert.Equal(CodecHelpers.PackFields(2, 7), added.EquID);
            Assert.Equal("Pump", Field<DataGridView>(view, "dataGrid").Rows[1].Cells[1].Value);
        }
    }

    // Job: Data node, member order: occupied slots show their number twice over two digits.
    [Fact]
    public void MemberOrderShowsEachSignalInItsSlot()
    {
        ViewFactory doc = Session();
        BindingPair lists = doc.GetDispatcher().GetUserBindings();
        CacheEntry entry = lists.CreateEntry();
        lists.AddEntry(entry);
        Signal signal = entry.GetSignals().CreateEntry();
        signal.SetNumber(5);
        signal.SetEmergencyNumber(5);
        Assert.True(entry.GetSignals().AddEntry(signal));
        var view = new RowOrderControl(ref doc);
        using (Host(view))
        {
            view.Ledger(entry);
            DataGridView grid = Field<DataGridView>(view, "dataGridView_List");
            Assert.Equal(lists.GetMaxNumber(), grid.RowCount);
            Assert.Equal("05", grid.Rows[4].Cells[1].Value);
            Assert.Null(grid.Rows[3].Cells[1].Value);
        }
    }

    // Job: Location: leaving the panel writes the fields the model shows into the channel
    // record. (The IP boxes hold IpAddress.ToString, a hidden format, so they are not saved.)
    // Load (run on a hidden panel, so its throw reaches the test) fills the fields, then stops
    // at the version check: ChannelDirectory's static constructor parses a hidden Guid. The four
    // port-like values are in their spinners' range 1024..65535, as a device gives them; a new
    // record's 0 makes the fill throw earlier.
    [Fact]
    public void NetworkSettingsAreWrittenWhenThePanelIsLeft()
    {
        ViewFactory doc = Session();
        ChannelRecord record = doc.GetDispatcher().GetChannelRecord();
        record.SetRetryCount(1024);
        record.SetMaxDisp(1024);
        record.SetSensorLU(1024);
        record.SetPort(1024);
        record.SetName("Old");
        using (var view = new NetworkSettingsControl(ref doc))
        {
            view.Visible = false;
            IntPtr handle = view.Handle;
            var stop = Assert.Throws<TargetInvocationException>(() => Call(view, "RS232CSettingControlLoad"));
            Assert.IsType<TypeInitializationException>(stop.InnerException);
            Assert.Equal("Old", Field<TextBox>(view, "tbName").Text);
            Field<TextBox>(view, "tbName").Text = "Office";
            Field<TextBox>(view, "tbNumber").Text = "0A1F";
            Field<NumericUpDown>(view, "num_ipabPort").Value = 5000;
            Call(view, "RS232CSettingControlValidated");
            Assert.Equal("Office", record.GetName());
            Assert.Equal("0A1F", record.GetAlias());
            Assert.Equal(5000, record.GetPort());
        }
    }

    // Job: Hardware > key table: a typed hex key is kept, upper-cased and padded with F to the
    // key length (10 for the two-point table, a hex table: Code8).
    [Fact]
    public void KeyTableKeepsATypedHexKey()
    {
        // The editor logs; the log goes to a temporary file, as in ProtocolTests.
        typeof(Logger).GetField("logFilePath", BindingFlags.NonPublic | BindingFlags.Static)
            .SetValue(null, Path.Combine(Path.GetTempPath(), "ListTests.log"));
        ViewFactory doc = Protocol();
        EncryptDataCollection keys = doc.GetDispatcher().GetEncryptDataB();
        var editor = new EncryptDataEditor(ref doc);
        using (Host(editor))
        {
            editor.SetSession(doc.GetDispatcher().GetDeviceCode());
            editor.SetDataSet(keys);
            DataGridView grid = Field<DataGridView>(editor, "dgridvKeys");
            grid.CurrentCell = grid.Rows[0].Cells[3];
            grid.Rows[0].Cells[3].Value = "abc12";
            editor.GetType().GetMethod("dgridvKeys_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(editor, new object[] { grid, new DataGridViewCellEventArgs(3, 0) });
            Assert.Equal("ABC12FFFFF", keys.FindByName((string)grid.Rows[0].Cells[2].Value).Key);
        }
    }

    // Job: a contacts file is read and each device linked to its organisations (ImportContacts
    // reads the file the user picks with this serializer, then links).
    [Fact]
    public void ContactsLinkDevicesToTheirOrganisations()
    {
        string json = "{\"orgs\":[{\"orgShortName\":\"HQ\",\"dmrId\":\"0x000010\",\"orgIsVirtual\":0},"
            + "{\"orgShortName\":\"V\",\"dmrId\":\"0x000010\",\"orgIsVirtual\":1}],"
            + "\"devices\":[{\"selfId\":\"D1\",\"dmrId\":\"0x00012A\",\"orgDmrId\":\"0x000010\",\"virOrgsDmrId\":[\"0x000010\",\"0x999999\"]}]}";
        var ser = new DataContractJsonSerializer(typeof(ContactImporter.Contacts),
            new[] { typeof(ContactImporter.Organization), typeof(ContactImporter.Device) });
        var contacts = (ContactImporter.Contacts)ser.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));
        contacts.Associate();
        ContactImporter.Device device = contacts.Devices[0];
        Assert.Equal("HQ", device.Organization.Name);
        Assert.Equal("V", Assert.Single(device.VirtualOrganizations).Name);
        Assert.Equal(298, device.Number);
    }
}
