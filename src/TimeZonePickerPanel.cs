/*
 * A settings panel that shows a calibration record's enabled flag, its mode and, when the device
 * supports it, a schedule level. On Load it fills in texts and choices, copies the record's values
 * into the controls and registers LoadValues as a refresh handler. On Validated it writes the
 * control values back to the same record. The enable check box turns both combo boxes on or off.
 * InitializeComponent builds the layout, and ApplyTexts replaces its initial texts for the title,
 * check box and labels.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class TimeZonePickerPanel : UserControl {
    private ViewFactory viewFactory;
    private CalibrationRecord record;
    private FeatureFlags2 features;
    private ReadOnlyCollection<TimeZoneInfo> timeZones;
    private IContainer components;
    private System.Windows.Forms.TableLayoutPanel layoutPanel;
    private Label titleLabel;
    private Label modeLabel;
    private ComboBox modeComboBox;
    private CheckBox enableCheckBox;
    private Label scheduleLabel;
    private ComboBox scheduleComboBox;
    /// <summary>
    /// The feature flags object is fetched once here and reused by every later call.
    /// </summary>
    internal TimeZonePickerPanel(ref ViewFactory factory) {
        this.timeZones = TimeZoneInfo.GetSystemTimeZones();
        this.viewFactory = factory;
        this.features = factory.GetDeviceProvider().GetFeatureFlags();
        this.InitializeComponent();
    }
    /// <summary>
    /// ApplyTexts must run before LoadValues, because setting SelectedValue only works once the
    /// DataSource lists are bound.
    /// </summary>
    private void OnPanelLoad(object sender, EventArgs e) {
        this.ApplyTexts();
        this.LoadValues();
        // Registers LoadValues through AddRefreshHandler so that later reloads refresh the controls.
        this.viewFactory.GetDispatcher().AddRefreshHandler(new MethodInvoker(this.LoadValues));
    }
    private void OnPanelValidated(object sender, EventArgs e) {
        this.SaveValues();
    }
    /// <summary>
    /// When called from another thread it re-runs itself on the UI thread through Invoke, and it
    /// does nothing before the handle exists. Each combo is bound to a list of number and text
    /// pairs, so SelectedValue is the int key. When HasSchedule is false, the schedule row is
    /// hidden and left unbound.
    /// </summary>
    private void ApplyTexts() {
        if (this.InvokeRequired) {
            MethodInvoker TheMethodInvoker = new MethodInvoker(this.ApplyTexts);
            this.Invoke(TheMethodInvoker);
        } else if (this.IsHandleCreated) {
            this.layoutPanel.SuspendLayout();
            base.SuspendLayout();

            this.titleLabel.Text               = ResourceText.GetText(1049);
            this.enableCheckBox.Text           = ResourceText.GetText(2822);
            this.modeLabel.Text                = ResourceText.GetText(2827);
            var TheListOfAC2ModeText    = new List<KeyValuePair<int, string>>();
            TheListOfAC2ModeText.Add(new KeyValuePair<int, string>(0, ResourceStrings.Resolve(323547111)));
            TheListOfAC2ModeText.Add(new KeyValuePair<int, string>(1, ResourceStrings.Resolve(323547117)));
            TheListOfAC2ModeText.Add(new KeyValuePair<int, string>(2, ResourceStrings.Resolve(323547124)));
            this.modeComboBox.DisplayMember      = ResourceStrings.Resolve(323541731);
            this.modeComboBox.ValueMember        = ResourceStrings.Resolve(323541751);
            this.modeComboBox.DataSource         = TheListOfAC2ModeText;

            this.scheduleLabel.Visible            = this.scheduleComboBox.Visible = this.features.HasSchedule();

            if (this.features.HasSchedule()) {
                this.scheduleLabel.Text           = ResourceText.GetText(2818);
                var TheListOfDorritorScheduleText =
                    new List<KeyValuePair<int, string>>();
                TheListOfDorritorScheduleText.Add(new KeyValuePair<int, string>(0, ResourceText.GetText(2819)));
                TheListOfDorritorScheduleText.Add(new KeyValuePair<int, string>(1, ResourceText.GetText(2820)));
                TheListOfDorritorScheduleText.Add(new KeyValuePair<int, string>(2, ResourceText.GetText(2821)));
                this.scheduleComboBox.DataSource         = TheListOfDorritorScheduleText;
                this.scheduleComboBox.ValueMember        = ResourceStrings.Resolve(323541751);
                this.scheduleComboBox.DisplayMember      = ResourceStrings.Resolve(323541731);
            }
            
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    /// <summary>
    /// The record is fetched before the thread check, so a call from another thread fetches it
    /// again on the UI thread. A schedule level with no matching key falls back to the first item.
    /// OnEnableChanged is called directly because assigning an unchanged Checked value raises no
    /// event.
    /// </summary>
    private void LoadValues() {
        this.record = this.viewFactory.GetDispatcher().GetCalibration();
        if (this.record != null) {
            if (this.InvokeRequired) {
                MethodInvoker TheMethodInvoker = new MethodInvoker(this.LoadValues);
                this.Invoke(TheMethodInvoker);
            } else if (this.IsHandleCreated) {
                this.enableCheckBox.Checked    = this.record.IsEnabled();
                this.modeComboBox.SelectedValue = this.record.GetMode();
                if (this.features.HasSchedule()) {
                    this.scheduleComboBox.SelectedValue = this.record.GetLevel();
                    if (this.scheduleComboBox.SelectedValue == null && this.scheduleComboBox.Items.Count > 0) {
                        this.scheduleComboBox.SelectedIndex = 0;
                    }
                }
                this.OnEnableChanged(null, null);
            }
        }
    }
    /// <summary>
    /// Only int selections are written back, so an empty combo leaves the record's mode or level
    /// unchanged. Nothing is saved until LoadValues has found a record.
    /// </summary>
    private void SaveValues() {
        if (this.record != null) {
            this.record.SetEnabled(this.enableCheckBox.Checked);
            if (this.modeComboBox.SelectedValue is Int32) {
                this.record.SetMode((int)this.modeComboBox.SelectedValue);
            }
            if (this.features.HasSchedule()) {
                if (this.scheduleComboBox.SelectedValue is Int32) {
                    this.record.SetLevel((int)this.scheduleComboBox.SelectedValue);
                }
            }
        }
    }
    /// <summary>
    /// Clicking empty panel space moves focus to the layout panel, away from whichever control held
    /// it.
    /// </summary>
    private void OnLayoutClick(object sender, EventArgs e) {
        TableLayoutPanel TheLayout = sender as TableLayoutPanel;
        if (TheLayout != null) {
            TheLayout.Select();
        }
    }
    /// <summary>
    /// Both combo boxes follow the check box, including the schedule combo while it is hidden.
    /// </summary>
    private void OnEnableChanged(object sender, EventArgs e) {
        bool IsOutdoor       = this.enableCheckBox.Checked;
        this.modeComboBox.Enabled     = IsOutdoor;
        this.scheduleComboBox.Enabled     = IsOutdoor;
    }
    protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// The grid has six columns and five rows. The outer 20 and 24 pixel columns and the 20 pixel
    /// rows pad the edges, while the two 50% columns share the spare width around label column 2
    /// and input column 3. The Load and Validated handlers are hooked here.
    /// </summary>
    private void InitializeComponent() {
        this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.modeLabel = new System.Windows.Forms.Label();
        this.modeComboBox = new System.Windows.Forms.ComboBox();
        this.enableCheckBox = new System.Windows.Forms.CheckBox();
        this.scheduleLabel = new System.Windows.Forms.Label();
        this.scheduleComboBox = new System.Windows.Forms.ComboBox();
        this.titleLabel = new System.Windows.Forms.Label();
        this.layoutPanel.SuspendLayout();
        base.SuspendLayout();
        this.layoutPanel.AutoScroll = true;
        this.layoutPanel.ColumnCount = 6;
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24f));
        this.layoutPanel.Controls.Add(this.modeLabel, 2, 2);
        this.layoutPanel.Controls.Add(this.modeComboBox, 3, 2);
        this.layoutPanel.Controls.Add(this.enableCheckBox, 2, 1);
        this.layoutPanel.Controls.Add(this.scheduleLabel, 2, 3);
        this.layoutPanel.Controls.Add(this.scheduleComboBox, 3, 3);
        this.layoutPanel.Dock = DockStyle.Fill;
        this.layoutPanel.Location = new Point(0, 0x15);
        this.layoutPanel.Name = ResourceStrings.Resolve(323542784);
        this.layoutPanel.RowCount = 5;
        this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.layoutPanel.RowStyles.Add(new RowStyle());
        this.layoutPanel.RowStyles.Add(new RowStyle());
        this.layoutPanel.RowStyles.Add(new RowStyle());
        this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.layoutPanel.Size = new Size(460, 0xd4);
        this.layoutPanel.TabIndex = 0;
        this.layoutPanel.Click += new EventHandler(this.OnLayoutClick);
        this.modeLabel.Anchor = AnchorStyles.Right;
        this.modeLabel.AutoSize = true;
        this.modeLabel.Location = new Point(0x85, 0x31);
        this.modeLabel.Name = ResourceStrings.Resolve(323547013);
        this.modeLabel.Size = new Size(0x35, 12);
        this.modeLabel.TabIndex = 11;
        this.modeLabel.Text = ResourceStrings.Resolve(323547031);
        this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.modeComboBox.DropDownWidth = 120;
        this.modeComboBox.FormattingEnabled = true;
        this.modeComboBox.Location = new Point(0xc0, 0x2d);
        this.modeComboBox.Name = ResourceStrings.Resolve(323547032);
        this.modeComboBox.Size = new Size(130, 20);
        this.modeComboBox.TabIndex = 5;
        this.enableCheckBox.AutoSize = true;
        this.enableCheckBox.CheckAlign = ContentAlignment.MiddleRight;
        this.layoutPanel.SetColumnSpan(this.enableCheckBox, 2);
        this.enableCheckBox.Location = new Point(0x85, 0x17);
        this.enableCheckBox.Name = ResourceStrings.Resolve(323546658);
        this.enableCheckBox.Size = new Size(0x60, 0x10);
        this.enableCheckBox.TabIndex = 12;
        this.enableCheckBox.Text = ResourceStrings.Resolve(323547050);
        this.enableCheckBox.UseVisualStyleBackColor = true;
        this.enableCheckBox.CheckedChanged += new EventHandler(this.OnEnableChanged);
        this.scheduleLabel.Anchor = AnchorStyles.Right;
        this.scheduleLabel.AutoSize = true;
        this.scheduleLabel.Location = new Point(0x85, 0x4b);
        this.scheduleLabel.Name = ResourceStrings.Resolve(323546951);
        this.scheduleLabel.Size = new Size(0x35, 12);
        this.scheduleLabel.TabIndex = 11;
        this.scheduleLabel.Text = ResourceStrings.Resolve(323546952);
        this.layoutPanel.SetColumnSpan(this.scheduleComboBox, 2);
        this.scheduleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.scheduleComboBox.DropDownWidth = 120;
        this.scheduleComboBox.FormattingEnabled = true;
        this.scheduleComboBox.Location = new Point(0xc0, 0x47);
        this.scheduleComboBox.Name = ResourceStrings.Resolve(323546969);
        this.scheduleComboBox.Size = new Size(0xb9, 20);
        this.scheduleComboBox.TabIndex = 5;
        this.titleLabel.BackColor = Color.Silver;
        this.titleLabel.Dock = DockStyle.Top;
        this.titleLabel.Font = new Font(ResourceStrings.Resolve(323542971), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
        this.titleLabel.Location = new Point(0, 0);
        this.titleLabel.Name = ResourceStrings.Resolve(323542848);
        this.titleLabel.Size = new Size(460, 0x15);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = ResourceStrings.Resolve(323546986);
        this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.layoutPanel);
        this.Controls.Add(this.titleLabel);
        this.DoubleBuffered = true;
        this.Name = ResourceStrings.Resolve(323547001);
        this.Size = new Size(460, 0xe9);
        this.Load += new EventHandler(this.OnPanelLoad);
        this.Validated += new EventHandler(this.OnPanelValidated);
        this.layoutPanel.ResumeLayout(false);
        this.layoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
