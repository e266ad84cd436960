/*
 * Modal dialog where the user picks a model, a range and function flags on an embedded settings
 * panel. The parameterless constructor opens it blank. The other constructor stores initial
 * values, which UpdateStrings pushes into the panel on load. OK copies the panel's choices into
 * the Selected properties, saves the chosen indexes to the application settings and closes with
 * DialogResult.OK. Cancel clears the model and range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Диалог выбора модели, диапазона и набора функций для пакетной настройки.
/// </summary>
public sealed class SelectionDialog : Form
{
    private UsbDeviceNode _selectedModel;
    private ChannelTone _selectedRange;
    private FunctionEntry _selectedInfo;
    private UsbDeviceNode _initialModel;
    private ChannelTone _initialRange;
    private FunctionEntry _initialInfo;
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tlpMain;
    private Button btnCancel;
    private Button btnOk;
    private BatchSettingsPanel pnlSettings;
    /// <summary>
    /// False when built with initial values, which makes UpdateStrings preselect them in the panel.
    /// </summary>
    private bool _isNew = true;

    public SelectionDialog()
    {
        InitializeComponent();
    }

    public SelectionDialog(UsbDeviceNode model, ChannelTone range, FunctionEntry info)
    {
        InitializeComponent();
        _isNew = false;
        _initialModel = model;
        _initialRange = range;
        _initialInfo = info;
    }

    public UsbDeviceNode SelectedModel
    {
        get { return _selectedModel; }
    }

    public ChannelTone SelectedRange
    {
        get { return _selectedRange; }
    }

    public FunctionEntry SelectedInfo
    {
        get { return _selectedInfo; }
    }

    private void SelectionDialog_Load(object sender, EventArgs e)
    {
        // Fonts are applied before texts and preselections.
        ChangeFonts();
        UpdateStrings();
    }

    /// <summary>
    /// Изменяет шрифт согласно системному шрифту.
    /// </summary>
    private void ChangeFonts()
    {
        try
        {
            Font font = UiHelper.LoadDefaultFont();
            // Skips the walk over child controls when the loaded font equals the form's own; any
            // error leaves the fonts as they are.
            if (font == this.Font) { return; }
            Control.ControlCollection ccollection = this.Controls;
            UiHelper.ApplyFontRecursively(ccollection);
        }
        catch { }
    }

    private void UpdateStrings()
    {
        // Re-enters itself on the UI thread when called from another thread.
        if (this.InvokeRequired)
        {
            MethodInvoker invoker = new MethodInvoker(UpdateStrings);
            this.Invoke(invoker);
            return;
        }
        // Without a window handle, neither texts nor preselections are set.
        if (this.IsHandleCreated)
        {
            this.SuspendLayout();
            if (_isNew)
            {
                Text = ResourceText.GetText(7168);
            }
            else
            {
                Text = ResourceText.GetText(7168);
                // Preselects the stored product, variant and function in this order and enables
                // the variant choice.
                pnlSettings.SelectProduct(_initialModel);
                pnlSettings.SelectVariant(_initialRange);
                pnlSettings.SetVariantEnabled(true);
                pnlSettings.SelectFunction(_initialInfo);
            }
            btnOk.Text = ResourceText.GetText(6408);
            btnCancel.Text = ResourceText.GetText(6401);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        // A null key from the panel means the choice is incomplete, so a message is shown and the
        // dialog stays open.
        if (pnlSettings.GetSelectedKey() != null)
        {
            _selectedModel = pnlSettings.SelectedProduct();
            _selectedRange = pnlSettings.SelectedVariant();
            // SelectedInfo is built from the panel's current function flags, not from the initial
            // value.
            _selectedInfo = new CodedItem(pnlSettings.GetFunctionFlags());
            JALBETIX.TR8500.Properties.Settings.Default.LastModel = pnlSettings.SelectedProductIndex();
            JALBETIX.TR8500.Properties.Settings.Default.LastRange = pnlSettings.SelectedVariantIndex();
            // The product index is written to both the general and the batch setting before Save
            // persists all three values.
            JALBETIX.TR8500.Properties.Settings.Default.BatchLastModel = pnlSettings.SelectedProductIndex();
            JALBETIX.TR8500.Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
            return;
        }
        Dialogs.ShowMessage(this, ResourceText.GetText(5656));
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        // SelectedInfo is left as it was.
        _selectedModel = null;
        _selectedRange = null;
        DialogResult = DialogResult.Cancel;
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a table of five columns and four rows with fixed margins of 10 and 20, the settings
    /// panel in row 1 and the OK and Cancel buttons in row 2. UpdateStrings replaces the button and
    /// form texts set here when the form loads.
    /// </summary>
    private void InitializeComponent()
    {
        this.tlpMain = new TableLayoutPanel();
        this.btnCancel = new Button();
        this.btnOk = new Button();
        this.pnlSettings = new BatchSettingsPanel();
        this.tlpMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.AutoSize = true;
        this.tlpMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tlpMain.ColumnCount = 5;
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        this.tlpMain.Controls.Add(this.btnCancel, 3, 2);
        this.tlpMain.Controls.Add(this.btnOk, 1, 2);
        this.tlpMain.Controls.Add(this.pnlSettings, 1, 1);
        this.tlpMain.Dock = DockStyle.Fill;
        this.tlpMain.Location = new Point(0, 0);
        this.tlpMain.Name = ResourceStrings.Resolve(323544813);
        this.tlpMain.RowCount = 4;
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tlpMain.Size = new Size(360, 292);
        this.tlpMain.TabIndex = 0;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.btnCancel.AutoSize = true;
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Location = new Point(248, 246);
        this.btnCancel.Name = ResourceStrings.Resolve(323549322);
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Text = ResourceStrings.Resolve(323523140);
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
        // 
        // btnOk
        // 
        this.btnOk.AutoSize = true;
        this.tlpMain.SetColumnSpan(this.btnOk, 2);
        this.btnOk.Location = new Point(13, 246);
        this.btnOk.Name = ResourceStrings.Resolve(323549427);
        this.btnOk.Size = new Size(75, 23);
        this.btnOk.TabIndex = 2;
        this.btnOk.Text = ResourceStrings.Resolve(323523153);
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new EventHandler(this.btnOk_Click);
        // 
        // pnlSettings
        // 
        this.tlpMain.SetColumnSpan(this.pnlSettings, 3);
        this.pnlSettings.Dock = DockStyle.Fill;
        this.pnlSettings.SetFunctionsEnabled(true);
        this.pnlSettings.SetModified(false);
        this.pnlSettings.SetProductLocked(false);
        this.pnlSettings.Location = new Point(13, 23);
        this.pnlSettings.Name = ResourceStrings.Resolve(323523182);
        this.pnlSettings.Size = new Size(310, 217);
        this.pnlSettings.TabIndex = 4;
        // 
        // SelectionDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.ClientSize = new Size(360, 292);
        this.ControlBox = false;
        this.Controls.Add(this.tlpMain);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Name = ResourceStrings.Resolve(323523199);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStrings.Resolve(323523072);
        this.Load += new EventHandler(this.SelectionDialog_Load);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
