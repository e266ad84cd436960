using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits a new machine parameter record (name, SysID, NumberID) before RecordListControl stores it
/// with TryAdd.
/// </summary>
public sealed class EquipmentForm : Form
{
    private ItemRecord2 equipment;
    private TableLayoutPanel tlpMain;
    private Label lblName;
    private Label lblSysId;
    private Label lblNumberId;
    private TextBox txtName;
    private NumericUpDown nudSysId;
    private NumericUpDown nudNumberId;
    private Button btnOk;
    private Button btnCancel;

    public EquipmentForm(ItemRecord2 item)
    {
        equipment = item;
        // Must run before the spinners get their values: the ranges are set here, and a Value
        // outside them throws ArgumentOutOfRangeException.
        InitializeComponent();
        lblName.Text = ResourceText.GetText(3601);
        lblSysId.Text = ResourceText.GetText(3588);
        lblNumberId.Text = ResourceText.GetText(3589);
        btnOk.Text = ResourceText.GetText(6408);
        btnCancel.Text = ResourceText.GetText(6401);
        txtName.Text = item.Name;
        nudSysId.Value = item.SysID;
        nudNumberId.Value = item.NumberID;
    }

    /// <summary>
    /// RecordListControl hands in the list it adds the record to; the form needs nothing of it.
    /// </summary>
    public void SetStore(ChannelList list)
    {
    }

    /// <summary>
    /// The same object the constructor got; only OK writes to it, so after Cancel it keeps its old
    /// values.
    /// </summary>
    public ItemRecord2 GetEquipment()
    {
        return equipment;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        string name = txtName.Text.Trim();
        int sysId = (int)nudSysId.Value;
        int numberId = (int)nudNumberId.Value;
        equipment.Name = name;
        equipment.SysID = sysId;
        equipment.NumberID = numberId;
        // Rebuilt from the two values just stored, so EquID always matches SysID and NumberID
        // after OK.
        equipment.EquID = CodecHelpers.PackFields(sysId, numberId);
        DialogResult = DialogResult.OK;
        Close();
    }

    private void InitializeComponent()
    {
        this.tlpMain = new TableLayoutPanel();
        this.lblName = new Label();
        this.lblSysId = new Label();
        this.lblNumberId = new Label();
        this.txtName = new TextBox();
        this.nudSysId = new NumericUpDown();
        this.nudNumberId = new NumericUpDown();
        this.btnOk = new Button();
        this.btnCancel = new Button();
        ((System.ComponentModel.ISupportInitialize)(this.nudSysId)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudNumberId)).BeginInit();
        this.tlpMain.SuspendLayout();
        this.SuspendLayout();

        this.tlpMain.AutoSize = true;
        this.tlpMain.ColumnCount = 2;
        this.tlpMain.RowCount = 4;
        this.tlpMain.Dock = DockStyle.Fill;
        this.tlpMain.Padding = new Padding(10);
        this.tlpMain.Controls.Add(this.lblName, 0, 0);
        this.tlpMain.Controls.Add(this.txtName, 1, 0);
        this.tlpMain.Controls.Add(this.lblSysId, 0, 1);
        this.tlpMain.Controls.Add(this.nudSysId, 1, 1);
        this.tlpMain.Controls.Add(this.lblNumberId, 0, 2);
        this.tlpMain.Controls.Add(this.nudNumberId, 1, 2);
        this.tlpMain.Controls.Add(this.btnOk, 0, 3);
        this.tlpMain.Controls.Add(this.btnCancel, 1, 3);

        this.lblName.AutoSize = true;
        this.lblSysId.AutoSize = true;
        this.lblNumberId.AutoSize = true;

        this.txtName.MaxLength = AppState.DefaultBufferSize;
        this.txtName.Width = 150;

        // SysID fills bits 19-23 and NumberID the low 19 bits of the equipment ID (CodecHelpers),
        // the same split and ranges as PackedValueEditor's end and start spinners.
        this.nudSysId.Minimum = 0;
        this.nudSysId.Maximum = 31;
        this.nudNumberId.Minimum = 1;
        this.nudNumberId.Maximum = 523487;

        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        this.btnCancel.DialogResult = DialogResult.Cancel;

        this.AcceptButton = this.btnOk;
        this.CancelButton = this.btnCancel;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.ClientSize = new Size(260, 140);
        this.Controls.Add(this.tlpMain);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        ((System.ComponentModel.ISupportInitialize)(this.nudSysId)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudNumberId)).EndInit();
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
