using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks how many items to add. Kind 1 (machine parameters, RecordListControl) also picks how they
/// are made: Blank adds plain records (RecordListControl then calls Add, which builds type 1
/// records), the other choice generates type 2 records. Kind 0 (signals, MainForm) asks the count
/// only.
/// </summary>
public sealed class CountDialog : Form
{
    private TableLayoutPanel tlpMain;
    private NumericUpDown nudCount;
    private ComboBox cmbMode;
    private Button btnOk;
    private Button btnCancel;

    public CountDialog(int kind)
    {
        InitializeComponent();
        if (kind == 1)
        {
            cmbMode.Items.Add(ResourceText.GetText(3585));
            cmbMode.Items.Add(ResourceText.GetText(3586));
            cmbMode.SelectedIndex = 0;
        }
        else
        {
            cmbMode.Visible = false;
        }
        btnOk.Text = ResourceText.GetText(6408);
        btnCancel.Text = ResourceText.GetText(6401);
    }

    /// <summary>
    /// The number of items to add.
    /// </summary>
    public int GetLastIndex()
    {
        return (int)nudCount.Value;
    }

    /// <summary>
    /// Blank for the first choice, None for the second or when no choice is shown.
    /// </summary>
    public GenerateMode GetLibIndex()
    {
        return cmbMode.Visible && cmbMode.SelectedIndex == 0 ? GenerateMode.Blank : GenerateMode.None;
    }

    private void InitializeComponent()
    {
        this.tlpMain = new TableLayoutPanel();
        this.nudCount = new NumericUpDown();
        this.cmbMode = new ComboBox();
        this.btnOk = new Button();
        this.btnCancel = new Button();
        ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
        this.tlpMain.SuspendLayout();
        this.SuspendLayout();

        this.tlpMain.AutoSize = true;
        this.tlpMain.ColumnCount = 2;
        this.tlpMain.RowCount = 3;
        this.tlpMain.Dock = DockStyle.Fill;
        this.tlpMain.Padding = new Padding(10);
        this.tlpMain.Controls.Add(this.nudCount, 0, 0);
        this.tlpMain.Controls.Add(this.cmbMode, 0, 1);
        this.tlpMain.Controls.Add(this.btnOk, 0, 2);
        this.tlpMain.Controls.Add(this.btnCancel, 1, 2);
        this.tlpMain.SetColumnSpan(this.nudCount, 2);
        this.tlpMain.SetColumnSpan(this.cmbMode, 2);

        this.nudCount.Dock = DockStyle.Fill;
        this.nudCount.Minimum = 1;
        this.nudCount.Maximum = 999;
        this.nudCount.Value = 1;

        this.cmbMode.Dock = DockStyle.Fill;
        this.cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;

        this.btnOk.DialogResult = DialogResult.OK;
        this.btnCancel.DialogResult = DialogResult.Cancel;

        this.AcceptButton = this.btnOk;
        this.CancelButton = this.btnCancel;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.ClientSize = new Size(200, 100);
        this.Controls.Add(this.tlpMain);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
