/*
 * Settings panel that edits the session options handed out by the factory's dispatcher. On Load it
 * sets localized texts, copies the options into the controls and registers LoadOptions as a
 * refresh handler. When the panel is validated, SaveOptions writes the control values back into
 * the same options object. ApplyTexts and LoadOptions re-run themselves through Invoke when called
 * off the UI thread.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

public sealed class OptionsPanel : System.Windows.Forms.UserControl
{
    private ViewFactory factory;
    private SessionOptions options;
    private UpdateContext context;
    private System.Collections.ObjectModel.ReadOnlyCollection<System.TimeZoneInfo> timeZones;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel layoutPanel;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label keyLabel;
    private System.Windows.Forms.CheckBox encryptionCheckBox;
    private System.Windows.Forms.Label intervalLabel;
    private System.Windows.Forms.Label timeoutLabel;
    private JALBETIX.Windows.Forms.ExNumericUpDown timeoutUpDown;
    private JALBETIX.Windows.Forms.ExNumericUpDown intervalUpDown;
    private System.Windows.Forms.TextBox keyTextBox;

    internal OptionsPanel(ref ViewFactory owner)
    {
        timeZones = System.TimeZoneInfo.GetSystemTimeZones();
        factory = owner;
        context = owner.GetDeviceProvider().CreateContext();
        InitializeComponent();
    }

    private void OptionsPanel_Load(object sender, System.EventArgs e)
    {
        ApplyTexts();
        LoadOptions();
        // Registered only after the first load, so later refresh calls from the dispatcher re-read
        // the options into controls that are already filled.
        factory.GetDispatcher().AddRefreshHandler(new System.Windows.Forms.MethodInvoker(LoadOptions));
    }

    private void OptionsPanel_Validated(object sender, System.EventArgs e)
    {
        SaveOptions();
    }

    private void ApplyTexts()
    {
        // Off the UI thread, the method re-enters itself synchronously through Invoke and returns,
        // so the controls are only touched on their own thread.
        if (this.InvokeRequired)
        {
            System.Windows.Forms.MethodInvoker invoker = new System.Windows.Forms.MethodInvoker(ApplyTexts);
            this.Invoke(invoker);
            return;
        }

        if (this.IsHandleCreated)
        {
            layoutPanel.SuspendLayout();
            this.SuspendLayout();

            titleLabel.Text = ResourceText.GetText(3675);
            encryptionCheckBox.Text = ResourceText.GetText(3698);
            intervalLabel.Text = ResourceText.GetText(1957);
            timeoutLabel.Text = ResourceText.GetText(1958);
            keyLabel.Text = ResourceText.GetText(3699);
            timeoutUpDown.MaximumText = ResourceText.GetText(1825);

            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    private void LoadOptions()
    {
        // The options are fetched before the thread check, so a call from another thread fetches
        // them twice. If they are null, the controls keep their values and SaveOptions does
        // nothing.
        options = factory.GetDispatcher().GetSessionOptions();

        if (options != null)
        {
            if (this.InvokeRequired)
            {
                System.Windows.Forms.MethodInvoker invoker = new System.Windows.Forms.MethodInvoker(LoadOptions);
                this.Invoke(invoker);
                return;
            }

            if (this.IsHandleCreated)
            {
                encryptionCheckBox.Checked = options.EncryptionEnabled();
                keyTextBox.Text = options.ApiKey();
                // The interval is set before the timeout so that its ValueChanged handler has
                // already raised the timeout minimum.
                intervalUpDown.Value = options.RefreshInterval();
                int timeout = options.TimeoutSeconds();
                // A stored timeout of 0 is shown as the maximum, 18120. SaveOptions maps that back
                // to 0, so 0 becomes 18120 and then 0 again.
                if (timeout == 0)
                {
                    timeout = (int)timeoutUpDown.Maximum;
                }
                timeoutUpDown.Value = timeout;

                // Called directly because setting Checked raises CheckedChanged only when the
                // value actually changes.
                encryptionCheckBox_CheckedChanged(null, null);
            }
        }
    }

    private void SaveOptions()
    {
        if (options != null)
        {
            options.ConfigValue(encryptionCheckBox.Checked);
            options.ApiKey(keyTextBox.Text);
            options.ConfigValue((int)intervalUpDown.Value);
            // Values above 18000, such as the maximum of 18120, are saved as 0.
            int timeout = (int)timeoutUpDown.Value;
            if (timeout > 18000)
                timeout = 0;
            options.TimeoutSeconds(timeout);
        }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        System.Windows.Forms.KeyEventArgs keyArgs = new System.Windows.Forms.KeyEventArgs(keyData);
        if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Alt)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // End, Home, the four arrow keys, Delete and Backspace always reach the base handler, so
        // navigation and editing keep working.
        if ((keyArgs.KeyCode >= System.Windows.Forms.Keys.End && keyArgs.KeyCode <= System.Windows.Forms.Keys.Down) || (keyArgs.KeyCode == System.Windows.Forms.Keys.Delete || keyArgs.KeyCode == System.Windows.Forms.Keys.Back))
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        if (this.ActiveControl is System.Windows.Forms.TextBox)
        {
            System.Windows.Forms.TextBox textBox = (this.ActiveControl as System.Windows.Forms.TextBox);

            if (textBox != null && textBox == keyTextBox)
            {
                // In the key box, returning true consumes the key. Anything outside the top-row
                // digits, keypad digits and A-F is dropped. KeyCode carries no modifiers, so
                // Shift+A passes as A.
                return ((keyArgs.KeyCode < System.Windows.Forms.Keys.NumPad0 || keyArgs.KeyCode > System.Windows.Forms.Keys.NumPad9) && ((keyArgs.KeyCode < System.Windows.Forms.Keys.D0 || keyArgs.KeyCode > System.Windows.Forms.Keys.D9) && (keyArgs.KeyCode < System.Windows.Forms.Keys.A || keyArgs.KeyCode > System.Windows.Forms.Keys.F))) || base.ProcessCmdKey(ref msg, keyData);
            }
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void layoutPanel_Click(object sender, System.EventArgs e)
    {
        System.Windows.Forms.TableLayoutPanel panel = (sender as System.Windows.Forms.TableLayoutPanel);
        if (panel != null)
        {
            panel.Select();
        }
    }

    private void encryptionCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
        keyTextBox.Enabled = encryptionCheckBox.Checked;
    }

    private void intervalUpDown_ValueChanged(object sender, System.EventArgs e)
    {
        int interval = (int)intervalUpDown.Value;
        // The timeout may not go below twice the interval or 960, whichever is larger: an interval
        // of 300 gives 960, and an interval of 600 gives 1200.
        timeoutUpDown.Minimum = Math.Max(interval * 2, 960);
    }

    private void keyTextBox_Validated(object sender, System.EventArgs e)
    {
        string key = keyTextBox.Text;
        // Short keys are padded on the right with 'F' up to the 32-character MaxLength, so "AB12"
        // gains 28 Fs and an empty key becomes 32 Fs.
        if (key.Length < 32)
        {
            keyTextBox.Text = key.PadRight(32, 'F');
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Both up-down boxes step by 120: the interval runs from 240 to 1800 with a default of 300,
    /// and the timeout from 960 to 18120 with a default of 9600.
    /// </summary>
    private void InitializeComponent()
    {
        layoutPanel = new System.Windows.Forms.TableLayoutPanel();
        encryptionCheckBox = new System.Windows.Forms.CheckBox();
        intervalLabel = new System.Windows.Forms.Label();
        timeoutLabel = new System.Windows.Forms.Label();
        timeoutUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        intervalUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        keyLabel = new System.Windows.Forms.Label();
        keyTextBox = new System.Windows.Forms.TextBox();
        titleLabel = new System.Windows.Forms.Label();
        layoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(timeoutUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(intervalUpDown)).BeginInit();
        this.SuspendLayout();

        layoutPanel.AutoScroll = true;
        layoutPanel.ColumnCount = 6;
        layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
        layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
        layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
        layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25f));
        layoutPanel.Controls.Add(encryptionCheckBox, 2, 1);
        layoutPanel.Controls.Add(intervalLabel, 2, 3);
        layoutPanel.Controls.Add(timeoutLabel, 2, 4);
        layoutPanel.Controls.Add(timeoutUpDown, 3, 4);
        layoutPanel.Controls.Add(intervalUpDown, 3, 3);
        layoutPanel.Controls.Add(keyLabel, 2, 2);
        layoutPanel.Controls.Add(keyTextBox, 3, 2);
        layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        layoutPanel.Location = new System.Drawing.Point(0, 21);
        layoutPanel.Name = ResourceStrings.Resolve(323542784);
        layoutPanel.RowCount = 7;
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
        layoutPanel.Size = new System.Drawing.Size(460, 212);
        layoutPanel.TabIndex = 0;
        layoutPanel.Click += new System.EventHandler(layoutPanel_Click);

        encryptionCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        encryptionCheckBox.AutoSize = true;
        encryptionCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        encryptionCheckBox.Location = new System.Drawing.Point(153, 23);
        encryptionCheckBox.Name = ResourceStrings.Resolve(323546658);
        encryptionCheckBox.Size = new System.Drawing.Size(48, 16);
        encryptionCheckBox.TabIndex = 12;
        encryptionCheckBox.Text = ResourceStrings.Resolve(323544004);
        encryptionCheckBox.UseVisualStyleBackColor = true;
        encryptionCheckBox.CheckedChanged += new System.EventHandler(encryptionCheckBox_CheckedChanged);

        intervalLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        intervalLabel.AutoSize = true;
        intervalLabel.Location = new System.Drawing.Point(148, 76);
        intervalLabel.Name = ResourceStrings.Resolve(323544009);
        intervalLabel.Size = new System.Drawing.Size(53, 12);
        intervalLabel.TabIndex = 11;
        intervalLabel.Text = ResourceStrings.Resolve(323544039);

        timeoutLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        timeoutLabel.AutoSize = true;
        timeoutLabel.Location = new System.Drawing.Point(148, 103);
        timeoutLabel.Name = ResourceStrings.Resolve(323544040);
        timeoutLabel.Size = new System.Drawing.Size(53, 12);
        timeoutLabel.TabIndex = 11;
        timeoutLabel.Text = ResourceStrings.Resolve(323543942);

        timeoutUpDown.Arithmetic = true;
        timeoutUpDown.Increment = new decimal(new int[] { 120, 0, 0, 0});
        timeoutUpDown.Location = new System.Drawing.Point(207, 99);
        timeoutUpDown.Maximum = new decimal(new int[] { 18120, 0, 0, 0});
        timeoutUpDown.MaximumText = null;
        timeoutUpDown.Minimum = new decimal(new int[] { 960, 0, 0, 0});
        timeoutUpDown.MinimumText = null;
        timeoutUpDown.Name = ResourceStrings.Resolve(323543959);
        timeoutUpDown.Size = new System.Drawing.Size(100, 21);
        timeoutUpDown.TabIndex = 15;
        timeoutUpDown.Value = new decimal(new int[] { 9600, 0, 0, 0});

        intervalUpDown.Arithmetic = true;
        intervalUpDown.Increment = new decimal(new int[] { 120, 0, 0, 0});
        intervalUpDown.Location = new System.Drawing.Point(207, 72);
        intervalUpDown.Maximum = new decimal(new int[] { 1800, 0, 0, 0});
        intervalUpDown.MaximumText = null;
        intervalUpDown.Minimum = new decimal(new int[] { 240, 0, 0, 0});
        intervalUpDown.MinimumText = null;
        intervalUpDown.Name = ResourceStrings.Resolve(323543973);
        intervalUpDown.Size = new System.Drawing.Size(100, 21);
        intervalUpDown.TabIndex = 15;
        intervalUpDown.Value = new decimal(new int[] { 300, 0, 0, 0});
        intervalUpDown.ValueChanged += new System.EventHandler(intervalUpDown_ValueChanged);

        keyLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        keyLabel.AutoSize = true;
        keyLabel.Location = new System.Drawing.Point(172, 49);
        keyLabel.Name = ResourceStrings.Resolve(323543987);
        keyLabel.Size = new System.Drawing.Size(29, 12);
        keyLabel.TabIndex = 11;
        keyLabel.Text = ResourceStrings.Resolve(323543878);

        layoutPanel.SetColumnSpan(keyTextBox, 2);
        keyTextBox.Location = new System.Drawing.Point(207, 45);
        keyTextBox.MaxLength = 32;
        keyTextBox.Name = ResourceStrings.Resolve(323543883);
        keyTextBox.ShortcutsEnabled = false;
        keyTextBox.Size = new System.Drawing.Size(218, 21);
        keyTextBox.TabIndex = 16;
        keyTextBox.Text = ResourceStrings.Resolve(323543902);
        keyTextBox.Validated += new System.EventHandler(keyTextBox_Validated);

        titleLabel.BackColor = System.Drawing.Color.Silver;
        titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
        titleLabel.Font = new System.Drawing.Font(ResourceStrings.Resolve(323542971), 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        titleLabel.Location = new System.Drawing.Point(0, 0);
        titleLabel.Name = ResourceStrings.Resolve(323542848);
        titleLabel.Size = new System.Drawing.Size(460, 21);
        titleLabel.TabIndex = 0;
        titleLabel.Text = ResourceStrings.Resolve(323540760);
        titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(layoutPanel);
        this.Controls.Add(titleLabel);
        this.DoubleBuffered = true;
        this.Name = ResourceStrings.Resolve(323543814);
        this.Size = new System.Drawing.Size(460, 233);

        this.Load += new System.EventHandler(OptionsPanel_Load);
        this.Validated += new System.EventHandler(OptionsPanel_Validated);

        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(timeoutUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(intervalUpDown)).EndInit();
        this.ResumeLayout(false);
    }
}
