/*
 * A user control that shows and edits one record's wireless and time settings, with each row
 * appearing only when the device probe reports support for it. When the control loads, ApplyTexts
 * shows or hides each label and editor pair, sets captions and fills the fixed combo lists.
 * LoadValues then copies the dispatcher's current record into the editors, and SaveValues writes
 * the editors back into that record. LoadValues and SaveValues are registered as the dispatcher's
 * refresh and save handlers, and SaveValues also runs when the control is validated. The isBinding
 * flag is set while code fills the controls, so the time zone handlers ignore those programmatic
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using JALBETIX.Windows.Forms;

/// <summary>
/// 무선설정 사용자 컨트롤을 표현합니다.
/// </summary>
public sealed class SettingsPanel2 : UserControl
{
    // ■ 필드 및 생성자 ==========================================================================

    #region 변수 목록

    private ViewFactory owner;
    /// <summary>
    /// The record being edited. Each LoadValues call replaces it with the dispatcher's current
    /// record. It stays null until one is found, and SaveValues does nothing while it is null.
    /// </summary>
    private ItemRecord record;
    /// <summary>
    /// Taken from the owner once, in the constructor. Its capability checks decide which rows are
    /// shown, loaded and saved, and the same check guards a field in all three places.
    /// </summary>
    private ProbeBase probe;

    /// <summary>
    /// True while ApplyTexts or LoadValues is filling controls. OnTimeZoneTypeChanged and
    /// OnTimeZoneValueChanged return early while it is set. The data rate, filter and ack handlers
    /// do not check it.
    /// </summary>
    private bool isBinding;

    #endregion

    /// <summary>
    /// <see cref="SettingsPanel2"/> 클래스의 새 인스턴스를 초기화합니다.
    /// </summary>
    /// <param name="owner">중계기 설정 정보를 표시하는 부모 폼을 입력합니다.</param>
    internal SettingsPanel2(ref ViewFactory owner)
    {
        // 변수 초기화
        this.owner = owner;
        this.probe = owner.GetDeviceProvider().GetProbe();

        // 컨트롤 초기화
        this.InitializeComponent();
    }

    // ■ 메서드 =================================================================================

    #region 컨트롤 바인딩
    /// <summary>
    /// 콤보박스에 바인딩할 리스트를 설정합니다.
    /// </summary>
    /// <param name="freqList">콤보박스에 바인딩할 채널 목록을 입력합니다.</param>
    internal void BindProfiles(List<CodeEntry> freqList)
    {
        // The channel list is bound only when the channel row is supported. A list with no items
        // leaves the selection untouched. Example: with 3 items and a stored index of 5, item 0 is
        // selected and the record's index is reset to 0. This reads record, so a record must
        // already have been loaded.
        if (probe.Probe19())
        {
            channelComboBox.DataSource = freqList;
            if (channelComboBox.Items.Count > 0)
            {
                if (record.Index() >= channelComboBox.Items.Count)
                {
                    channelComboBox.SelectedIndex = 0;
                    record.SetIndex(0);
                }
                else
                {
                    channelComboBox.SelectedIndex = record.Index();
                }
            }
        }
    }
    #endregion
    
    #region 이벤트 핸들러

    #region 컨트롤 이벤트

    /// <summary>
    /// 컨트롤이 로드되면 표시 텍스트와 설정값을 초기화합니다.
    /// </summary>
    private void OnPanelLoad(object sender, EventArgs e)
    {
        // ApplyTexts runs before LoadValues so the boot speed and time zone combos already have
        // data sources when LoadValues sets their SelectedValue.
        this.ApplyTexts();
        this.LoadValues();

        // The dispatcher can then ask this panel to reload its values on refresh and to push the
        // editors into the record on save.
        this.owner.GetDispatcher().AddRefreshHandler(new MethodInvoker(this.ReloadValues));

        this.owner.GetDispatcher().AddSaveHandler(new MethodInvoker(this.SaveValues));
    }

    /// <summary>
    /// Commits edits to the record each time the control is validated, in addition to the
    /// dispatcher's save request.
    /// </summary>
    private void OnPanelValidated(object sender, EventArgs e)
    {
        this.SaveValues();
    }

    /// <summary>
    /// Adapter passed to the dispatcher as the refresh handler. It fetches the record again, which
    /// may be a different record.
    /// </summary>
    private void ReloadValues()
    {
        this.LoadValues();
    }

    #endregion

    private void ApplyTexts()
    {
        // Calls from another thread are re-run synchronously on the control's thread through
        // Invoke.
        if (this.InvokeRequired)
        {
            MethodInvoker invoker = new MethodInvoker(this.ApplyTexts);
            this.Invoke(invoker);
            return;
        }

        // Does nothing if the window handle has not been created yet.
        if (this.IsHandleCreated)
        {
            // Layout is suspended so that the many visibility changes below are laid out once, at
            // the end.
            this.isBinding = true;

            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();

            this.titleLabel.Text = ResourceText.GetText(1025);

            // Each row follows the same pattern: the label and editor are visible exactly when the
            // capability holds, and the caption is loaded only in that case.
            this.networkLabel.Visible = this.networkTextBox.Visible = this.probe.SupportsNetworkName();
            if (this.probe.SupportsNetworkName())
            {
                this.networkLabel.Text = ResourceText.GetText(1792);
            }

            this.uniqueIdLabel.Visible = this.uniqueIdUpDown.Visible = this.probe.Probe03();
            if (this.probe.Probe03())
            {
                this.uniqueIdLabel.Text = ResourceText.GetText(1823);
            }

            this.recognitionIdLabel.Visible = this.recognitionIdUpDown.Visible = this.probe.Probe04();
            if (this.probe.Probe04())
            {
                this.recognitionIdLabel.Text = ResourceText.GetText(1794);
            }

            this.encryptionKeyLabel.Visible = this.encryptionKeyBox.Visible = this.probe.Probe05();
            if (this.probe.Probe05())
            {
                this.encryptionKeyLabel.Text = ResourceText.GetText(1826);
            }

            this.bootSpeedLabel.Visible = this.bootSpeedComboBox.Visible = this.probe.SupportsBootSpeed();
            if (this.probe.SupportsBootSpeed())
            {
                this.bootSpeedLabel.Text = ResourceText.GetText(1805);

                // Keys 0 and 1 are the values stored in the record's offset. Each entry is
                // displayed by its Value and bound by its Key, so SelectedValue is the int key.
                List<KeyValuePair<int, String>> data = new List<KeyValuePair<int, string>>();
                data.Add(new KeyValuePair<int, string>(0, ResourceText.GetText(1806)));
                data.Add(new KeyValuePair<int, string>(1, ResourceText.GetText(1807)));

                this.bootSpeedComboBox.DataSource = data;
                this.bootSpeedComboBox.DisplayMember = "Value";
                this.bootSpeedComboBox.ValueMember = "Key";
            }

            this.maxDataRateLabel.Visible = this.maxDataRateUpDown.Visible = this.probe.SupportsMaxDataRate();
            if (this.probe.SupportsMaxDataRate())
            {
                this.maxDataRateLabel.Text = ResourceText.GetText(1798);
            }

            this.plainDataRateLabel.Visible = this.plainDataRateUpDown.Visible = this.probe.Probe09();
            if (this.probe.Probe09())
            {
                this.plainDataRateLabel.Text = ResourceText.GetText(1799);
            }

            this.encryptedDataRateLabel.Visible = this.encryptedDataRateUpDown.Visible = this.probe.Probe10();
            if (this.probe.Probe10())
            {
                this.encryptedDataRateLabel.Text = ResourceText.GetText(1800);
            }

            this.stopDataRateLabel.Visible = this.stopDataRateUpDown.Visible = this.probe.Probe11();
            if (this.probe.Probe11())
            {
                this.stopDataRateLabel.Text = ResourceText.GetText(1801);
            }

            this.filterTimeLabel.Visible = this.filterTimeUpDown.Visible = this.probe.Probe12();
            if (this.probe.Probe12())
            {
                this.filterTimeLabel.Text = ResourceText.GetText(1803);
            }

            this.filterLevelLabel.Visible = this.filterLevelUpDown.Visible = this.probe.Probe13();
            if (this.probe.Probe13())
            {
                this.filterLevelLabel.Text = ResourceText.GetText(1804);
                this.filterLevelUpDown.MinimumText = ResourceText.GetText(1825);
            }

            this.powerLabel.Visible = this.powerUpDown.Visible = this.probe.Probe14();
            if (this.probe.Probe14())
            {
                this.powerLabel.Text = ResourceText.GetText(1827);
            }

            this.powerTenthLabel.Visible = this.powerTenthUpDown.Visible = this.probe.Probe15();
            if (this.probe.Probe15())
            {
                this.powerTenthLabel.Text = ResourceText.GetText(4440);
            }

            this.ackIntervalLabel.Visible = this.ackIntervalUpDown.Visible = this.ackCountLabel.Visible = this.ackCountUpDown.Visible = this.probe.Probe16();
            if (this.probe.Probe16())
            {
                this.ackIntervalLabel.Text = ResourceText.GetText(1955);
                this.ackCountLabel.Text = ResourceText.GetText(1956);

                this.ackIntervalUpDown.MinimumText = ResourceText.GetText(6404);
            }

            this.bitStuffingCheckBox.Visible = this.probe.Probe07();
            if (this.probe.Probe07())
            {
                this.bitStuffingCheckBox.Text = ResourceText.GetText(1833);
            }

            this.widebandCheckBox.Visible = this.probe.Probe17();
            if (this.probe.Probe17())
            {
                this.widebandCheckBox.Text = ResourceText.GetText(1796);
            }

            this.secureModeCheckBox.Visible = this.probe.SupportsSecureMode();
            if (this.probe.SupportsSecureMode())
            {
                this.secureModeCheckBox.Text = ResourceText.GetText(1797);
            }

            // Only the caption is set here. The checkbox's visibility is decided in LoadValues,
            // because it also depends on the current profile.
            if (this.probe.Probe20())
            {
                this.sleepModeCheckBox.Text = ResourceText.GetText(4439);
            }

            this.fhssCheckBox.Visible = this.channelLabel.Visible = this.channelComboBox.Visible = this.probe.Probe19();
            if (this.probe.Probe19())
            {
                // Items bound later by BindProfiles are displayed by their Key member and valued
                // by their Value member.
                this.channelComboBox.DisplayMember = "Key";
                this.channelComboBox.ValueMember = "Value";

                this.fhssCheckBox.Text = ResourceText.GetText(1811);
                this.channelLabel.Text = ResourceText.GetText(1815);
            }


            // The whole time section, including the sync button, is shown or hidden by one
            // capability check.
            this.timeTitleLabel.Visible = this.timeZoneTypeLabel.Visible = this.timeZoneTypeComboBox.Visible = this.timeZoneHourLabel.Visible = this.timeZoneHourUpDown.Visible = this.timeZoneMinuteLabel.Visible = this.timeZoneMinuteUpDown.Visible =
            this.currentTimeCaptionLabel.Visible = this.currentTimeLabel.Visible = this.syncPcTimeButton.Visible = this.deviceTimeCaptionLabel.Visible = this.deviceTimeLabel.Visible = this.probe.Probe21();
            if (this.probe.Probe21())
            {
                this.timeTitleLabel.Text = ResourceText.GetText(1918);
                this.timeZoneTypeLabel.Text = ResourceText.GetText(2816);
                this.timeZoneHourLabel.Text = ResourceText.GetText(1836);
                this.timeZoneMinuteLabel.Text = ResourceText.GetText(1837);
                this.currentTimeCaptionLabel.Text = ResourceText.GetText(1838);

                this.syncPcTimeButton.Text = ResourceText.GetText(7745);
                this.deviceTimeCaptionLabel.Text = ResourceText.GetText(1545);

                // Key 0xFFFF marks the custom entry, where the hour and minute are typed by hand.
                // It lies outside the hour range -12..14, so it cannot collide with a preset.
                List<KeyValuePair<int, string>> data = new List<KeyValuePair<int, string>>();
                data.Add(new KeyValuePair<int, string>(0xFFFF, ResourceText.GetText(6407)));

                // Counting down from 12 adds keys -12 through -1 in ascending order, ahead of UTC.
                for (int i = 12; i > 0; i--)
                {
                    data.Add(new KeyValuePair<int, string>(i * -1, string.Format("UTC-{0}", i)));
                }
                data.Add(new KeyValuePair<int, string>(0, "UTC"));
                // Adds UTC+1 through UTC+14. Together with the custom entry and UTC, the list has
                // 28 entries.
                for (int i = 1; i < 15; i++)
                {
                    data.Add(new KeyValuePair<int, string>(i, string.Format("UTC+{0}", i)));
                }

                // The members are set before DataSource so that the first binding already uses
                // them.
                this.timeZoneTypeComboBox.DisplayMember = "Value";
                this.timeZoneTypeComboBox.ValueMember = "Key";

                this.timeZoneTypeComboBox.DataSource = data;
            }

            // The flag is cleared before layout resumes. Layout changes do not raise the value
            // handlers that depend on it.
            this.isBinding = false;

            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// The record is fetched before the thread check. A null record leaves every control unchanged.
    /// </summary>
    private void LoadValues()
    {
        this.record = this.owner.GetDispatcher().GetItemRecord();
        if (this.record == null)
        {
            return;
        }

        if (this.InvokeRequired)
        {
            MethodInvoker invoker = new MethodInvoker(this.LoadValues);
            this.Invoke(invoker);
            return;
        }

        if (this.IsHandleCreated)
        {
            // The sleep mode checkbox is shown only when the probe supports it and the profile's
            // coded item has the simulcast function.
            this.sleepModeCheckBox.Visible = this.probe.Probe20() && this.owner.GetDispatcher().GetProfile().GetCodedItem().SimulcastFunction;
            this.isBinding = true;

            if (this.probe.SupportsNetworkName())
            {
                this.networkTextBox.Text = this.record.Name();
            }
            if (this.probe.Probe03())
            {
                this.uniqueIdUpDown.Value = this.record.Colors().GetValue();
            }
            if (this.probe.Probe04())
            {
                this.recognitionIdUpDown.Value = this.record.Number();
            }
            if (this.probe.Probe05())
            {
                this.encryptionKeyBox.Text = this.record.Code();
            }
            if (this.probe.SupportsBootSpeed())
            {
                // An offset that matches no key leaves SelectedValue null, so the first entry is
                // selected instead.
                this.bootSpeedComboBox.SelectedValue = this.record.Offset();
                if ((this.bootSpeedComboBox.SelectedValue == null) && (this.bootSpeedComboBox.Items.Count > 0))
                {
                    this.bootSpeedComboBox.SelectedIndex = 0;
                }
            }
            if (this.probe.SupportsMaxDataRate())
            {
                // Each data rate assignment raises OnDataRateChanged, which does not check
                // isBinding. The maximum is set first, so rates loaded after it are clamped to it.
                // Example: maximum 3000 and stored plain rate 5000 show 3000.
                this.maxDataRateUpDown.Value = this.record.Priority();
            }
            if (this.probe.Probe09())
            {
                this.plainDataRateUpDown.Value = this.record.Length();
            }
            if (this.probe.Probe10())
            {
                this.encryptedDataRateUpDown.Value = this.record.Depth();
            }
            if (this.probe.Probe11())
            {
                this.stopDataRateUpDown.Value = this.record.Position();
            }
            if (this.probe.Probe12())
            {
                this.filterTimeUpDown.Value = this.record.Step();
            }

            if (this.probe.Probe13())
            {
                this.filterLevelUpDown.Value = this.record.Limit();
                // Called directly because ValueChanged is not raised when the value is unchanged.
                // This keeps the filter time box's enabled state in step with the loaded level.
                this.OnFilterLevelChanged(null, null);
            }
            if (this.probe.Probe14())
            {
                this.powerUpDown.Value = this.record.Ratio();
            }
            if (this.probe.Probe15())
            {
                this.powerTenthUpDown.Value = this.record.Ordinal();
            }

            if (this.probe.Probe16())
            {
                this.ackIntervalUpDown.Value = this.record.Score();
                this.ackCountUpDown.Value = this.record.Total();
            }

            if (this.probe.Probe07())
            {
                this.bitStuffingCheckBox.Checked = this.record.IsHidden();
            }
            if (this.probe.Probe17())
            {
                this.widebandCheckBox.Checked = this.record.IsActive();
            }
            if (this.probe.SupportsSecureMode())
            {
                this.secureModeCheckBox.Checked = this.record.IsEnabled();
            }

            if (this.probe.Probe20())
            {
                this.sleepModeCheckBox.Checked = this.record.IsReadOnly();
            }
            if (this.probe.Probe19())
            {
                this.fhssCheckBox.Checked = this.record.IsRequired();
                // Same range rule as BindProfiles: an index past the end of the list selects item
                // 0 and is written back to the record as 0.
                if (this.channelComboBox.Items.Count > 0)
                {
                    if (record.Index() >= channelComboBox.Items.Count)
                    {
                        channelComboBox.SelectedIndex = 0;
                        record.SetIndex(0);
                    }
                    else
                    {
                        channelComboBox.SelectedIndex = record.Index();
                    }
                }

                // Called directly so the channel combo's enabled state follows the loaded checkbox
                // even if Checked did not change.
                this.OnFhssCheckedChanged(null, null);
            }

            // The time zone fields are loaded whether or not the time section is shown. The hour
            // comes from the signed value and the minute from the rank.
            this.timeZoneHourUpDown.Value = this.record.SignedValue();
            this.timeZoneMinuteUpDown.Value = this.record.Rank();

            // Zero minutes selects the preset for that hour, and any minutes select the custom
            // entry. Example: +9 h 0 m selects "UTC+9", and +5 h 30 m selects custom. Because
            // isBinding is set, OnTimeZoneTypeChanged returns early, so the Enabled state of the
            // hour and minute boxes is not changed here.
            if (this.record.Rank() == 0)
            {
                this.timeZoneTypeComboBox.SelectedValue = (int)this.record.SignedValue();
            }
            else
            {
                this.timeZoneTypeComboBox.SelectedValue = 0xFFFF;
            }
            // The current time label shows UTC now shifted by the loaded offset. The device time
            // label shows the record's level read as Unix seconds.
            this.currentTimeLabel.Text = this.FormatUtcOffset(this.record.SignedValue(), (byte)this.record.Rank());
            this.deviceTimeLabel.Text = this.FormatUnixTime(this.record.Level());

            // Each tick, every 1000 ms, refreshes the current time label from the hour and minute
            // boxes.
            this.clockTimer.Start();

            this.isBinding = false;
        }
    }

    /// <summary>
    /// Zero gives an empty string. Any other value is added as seconds to 1970-01-01 00:00:00 with
    /// no local time conversion. Example: 86400 gives "1970-01-02 00:00:00".
    /// </summary>
    public String FormatUnixTime(int timeValue)
    {
        if (timeValue == 0)
        {
            return string.Empty;
        }
        else
        {
            DateTime Dt1970 = new DateTime(1970, 1, 1, 0, 0, 0);
            TimeSpan ts = TimeSpan.FromSeconds(timeValue);

            return Dt1970.Add(ts).ToString("yyyy-MM-dd HH:mm:ss");
        }
    }

    /// <summary>
    /// The minutes take the sign of the hour and are applied before the hours. Example: hour -3 and
    /// minute 30 give UTC now minus 3 h 30 m. When the hour is 0, the minutes are added.
    /// </summary>
    public String FormatUtcOffset(sbyte hour, byte minute)
    {
        DateTime time;
        if (hour < 0)
        {
            time = DateTime.UtcNow.AddMinutes(-minute);
        }
        else
        {
            time = DateTime.UtcNow.AddMinutes(minute);
        }
        time = time.AddHours(hour);

        return time.ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// Reads the controls directly, with no thread marshalling. Each field is guarded by the same
    /// probe check LoadValues uses.
    /// </summary>
    private void SaveValues()
    {
        if (this.record == null)
        {
            return;
        }

        if (this.probe.SupportsNetworkName())
        {
            this.record.SetName(this.networkTextBox.Text);
        }
        if (this.probe.Probe03())
        {
            this.record.Colors().SetValue((int)this.uniqueIdUpDown.Value);
        }
        if (this.probe.Probe04())
        {
            this.record.SetNumber((int)this.recognitionIdUpDown.Value);
        }
        if (this.probe.Probe05())
        {
            this.record.SetCode(this.encryptionKeyBox.Text);
        }
        // Boot speed is written only while the combo has a selection. SelectedValue is null when
        // nothing is selected.
        if (this.probe.SupportsBootSpeed() && (this.bootSpeedComboBox.SelectedValue is int))
        {
            this.record.SetOffset((int)this.bootSpeedComboBox.SelectedValue);
        }
        if (this.probe.SupportsMaxDataRate())
        {
            this.record.SetPriority((int)this.maxDataRateUpDown.Value);
        }
        if (this.probe.Probe09())
        {
            this.record.SetLength((int)this.plainDataRateUpDown.Value);
        }
        if (this.probe.Probe10())
        {
            this.record.SetDepth((int)this.encryptedDataRateUpDown.Value);
        }
        if (this.probe.Probe11())
        {
            this.record.SetPosition((int)this.stopDataRateUpDown.Value);
        }
        if (this.probe.Probe12())
        {
            this.record.SetStep((int)this.filterTimeUpDown.Value);
        }
        if (this.probe.Probe13())
        {
            this.record.SetLimit((int)this.filterLevelUpDown.Value);
        }
        if (this.probe.Probe14())
        {
            // The decimal value is passed unchanged. The designer limits it to 1.5 to 3.0 in steps
            // of 0.5.
            this.record.SetRatio(this.powerUpDown.Value);
        }
        if (this.probe.Probe15())
        {
            this.record.SetOrdinal((int)this.powerTenthUpDown.Value);
        }

        if (this.probe.Probe16())
        {
            this.record.SetScore((int)this.ackIntervalUpDown.Value);
            this.record.SetTotal((int)this.ackCountUpDown.Value);
        }

        if (this.probe.Probe07())
        {
            this.record.SetIsHidden(this.bitStuffingCheckBox.Checked);
        }
        if (this.probe.Probe17())
        {
            this.record.SetIsActive(this.widebandCheckBox.Checked);
        }
        if (this.probe.SupportsSecureMode())
        {
            this.record.SetIsEnabled(this.secureModeCheckBox.Checked);
        }

        if (this.probe.Probe20())
        {
            this.record.SetIsReadOnly(this.sleepModeCheckBox.Checked);
        }
        if (this.probe.Probe19())
        {
            this.record.SetIsRequired(this.fhssCheckBox.Checked);
            // Stores SelectedIndex, which is -1 when no channel is selected.
            this.record.SetIndex(this.channelComboBox.SelectedIndex);
        }

        // The time zone is written whether or not the time section is shown. The hour box's range
        // of -13 to 14 fits in an sbyte.
        this.record.SetSignedValue((sbyte)this.timeZoneHourUpDown.Value);
        this.record.SetRank((int)this.timeZoneMinuteUpDown.Value);
    }
    #endregion

    #region 컨트롤 이벤트 핸들러

    #region 컨트롤 검증 이벤트 핸들러

    /// <summary>
    /// 이벤트 발생 시 지정한 텍스트 상자가 비어있거나 16자를 넘으면 경고를 표시하고 검증을 취소합니다.
    /// </summary>
    private void OnNetworkNameValidating(object sender, CancelEventArgs e)
    {
        // Any other sender is ignored. The designer's MaxLength of 16 stops typing past 16
        // characters, so in practice this check catches an empty name. Cancelling keeps focus in
        // the box.
        TextBox textBox = sender as TextBox;
        if (textBox != null)
        {
            if ((textBox.TextLength == 0) || (textBox.TextLength > 16))
            {
                Dialogs.ShowWarning(this.ParentForm, ResourceText.GetText(5645));
                e.Cancel = true;
            }
        }
    }

    #endregion

    #region 컨트롤 선택 이벤트 핸들러

    /// <summary>
    /// 이벤트 발생 시 지정한 컨트롤을 선택합니다.
    /// </summary>
    private void OnLayoutPanelClick(object sender, EventArgs e)
    {
        TableLayoutPanel control = sender as TableLayoutPanel;
        if (control != null)
        {
            control.Select();
        }
    }

    #endregion

    #region 값 변경 이벤트 핸들러

    /// <summary>
    /// The boot speed combo is also wired to this handler. The sender check makes it ignore that
    /// combo. Choosing the custom entry unlocks the hour and minute boxes. Choosing a preset locks
    /// them and writes its hour with 0 minutes. Example: "UTC+9" gives hour 9 and minute 0.
    /// </summary>
    private void OnTimeZoneTypeChanged(object sender, EventArgs e)
    {
        if (this.isBinding || (sender != this.timeZoneTypeComboBox))
        {
            return;
        }

        // The cast needs the combo to be bound to the int-keyed list built in ApplyTexts.
        if ((int)this.timeZoneTypeComboBox.SelectedValue == 0xFFFF)
        {
            this.timeZoneHourUpDown.Enabled = true;
            this.timeZoneMinuteUpDown.Enabled = true;
        }
        else
        {
            this.timeZoneHourUpDown.Enabled = false;
            this.timeZoneMinuteUpDown.Enabled = false;

            this.timeZoneHourUpDown.Value = (int)this.timeZoneTypeComboBox.SelectedValue;
            this.timeZoneMinuteUpDown.Value = 0;
        }
    }

    /// <summary>
    /// Updates the label at once instead of waiting up to a second for the next timer tick.
    /// </summary>
    private void OnTimeZoneValueChanged(object sender, EventArgs e)
    {
        if (this.isBinding)
        {
            return;
        }

        this.currentTimeLabel.Text = this.FormatUtcOffset((sbyte)this.timeZoneHourUpDown.Value, (byte)this.timeZoneMinuteUpDown.Value);
    }

    /// <summary>
    /// 값 변경 이벤트 발생 시 데이터 전송 속도 설정을 조정합니다.
    /// </summary>
    private void OnDataRateChanged(object sender, EventArgs e)
    {
        // The maximum is a ceiling for the other three rates. Lowering it pulls any larger rate
        // down to it, and raising it changes nothing else. Example: maximum 2000 and encrypted
        // rate 3500 set the encrypted rate to 2000. That assignment raises this handler again,
        // which then finds nothing above the maximum.
        int highestValue = (int)this.maxDataRateUpDown.Value;
        int nonEncDataValue = (int)this.plainDataRateUpDown.Value;
        int encDataValue = (int)this.encryptedDataRateUpDown.Value;
        int stopCommValue = (int)this.stopDataRateUpDown.Value;

        if (nonEncDataValue > highestValue)
        {
            this.plainDataRateUpDown.Value = highestValue;
        }
        if (encDataValue > highestValue)
        {
            this.encryptedDataRateUpDown.Value = highestValue;
        }
        if (stopCommValue > highestValue)
        {
            this.stopDataRateUpDown.Value = highestValue;
        }
    }

    /// <summary>
    /// 값 변경 이벤트 발생 시 간섭신호 필터링 설정을 조정합니다.
    /// </summary>
    private void OnFilterLevelChanged(object sender, EventArgs e)
    {
        // A level of 0 disables the filter time box. Any other level enables it.
        int value = (int)this.filterLevelUpDown.Value;

        this.filterTimeUpDown.Enabled = !(value == 0);
    }

    private void OnAckIntervalChanged(object sender, EventArgs e)
    {
        int value = (int)this.ackIntervalUpDown.Value;

        // An interval of 0 disables the ack count box.
        this.ackCountUpDown.Enabled = !(value == 0);            
    }

    /// <summary>
    /// Keeps the displayed offset time running while the panel is shown.
    /// </summary>
    private void OnClockTimerTick(object sender, EventArgs e)
    {
        this.currentTimeLabel.Text = this.FormatUtcOffset((sbyte)this.timeZoneHourUpDown.Value, (byte)this.timeZoneMinuteUpDown.Value);
    }

    /// <summary>
    /// Copies the PC's current UTC offset into the hour and minute boxes.
    /// </summary>
    private void OnSyncPcTimeClick(object sender, EventArgs e)
    {
        sbyte hour;
        byte min;

        TimeSpan utc = System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
        hour = (sbyte)utc.Hours;
        // For negative offsets, both the hours and the minutes of the TimeSpan are negative. The
        // sign is kept on the hour only. Example: -3:30 gives hour -3 and minute 30.
        min = (byte)Math.Abs(System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).Minutes);

        this.timeZoneHourUpDown.Value = hour;
        this.timeZoneMinuteUpDown.Value = min;

        // A whole-hour offset chooses the preset for the hour, which raises the type change handler
        // to lock the boxes and apply that preset. Any minutes choose the custom entry.
        this.timeZoneTypeComboBox.SelectedValue = (min == 0) ? (int) hour : 0xFFFF;
    }
            
    /// <summary>
    /// A channel can be picked only while frequency hopping is checked.
    /// </summary>
    private void OnFhssCheckedChanged(object sender, EventArgs e)
    {
        this.channelComboBox.Enabled = this.fhssCheckBox.Checked;
    }


    #endregion
    #endregion

    #region 가상 메서드
    /// <summary>
    /// 비관리 리소스에 연결된 관리 리소스를 모두 릴리스합니다.
    /// </summary>
    /// <param name="disposing">true면 관리 및 비관리 리소스를 모두 릴리스하고, false면 비관리 리소스만 해제합니다.</param>
    protected override void Dispose(bool disposing)
    {
        // The components container owns clockTimer, so disposing it also releases the timer.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region 윈도우즈 폼 디자이너 생성 코드
    /// <summary>
    /// 사용자 컨트롤 구성 요소를 초기화합니다.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.titleLabel = new System.Windows.Forms.Label();
        this.uniqueIdLabel = new System.Windows.Forms.Label();
        this.encryptionKeyBox = new JALBETIX.Windows.Forms.PasswordBox();
        this.encryptionKeyLabel = new System.Windows.Forms.Label();
        this.networkTextBox = new System.Windows.Forms.TextBox();
        this.fhssCheckBox = new System.Windows.Forms.CheckBox();
        this.secureModeCheckBox = new System.Windows.Forms.CheckBox();
        this.widebandCheckBox = new System.Windows.Forms.CheckBox();
        this.encryptedDataRateLabel = new System.Windows.Forms.Label();
        this.plainDataRateLabel = new System.Windows.Forms.Label();
        this.stopDataRateLabel = new System.Windows.Forms.Label();
        this.networkLabel = new System.Windows.Forms.Label();
        this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.channelComboBox = new System.Windows.Forms.ComboBox();
        this.channelLabel = new System.Windows.Forms.Label();
        this.uniqueIdUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.recognitionIdLabel = new System.Windows.Forms.Label();
        this.recognitionIdUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.sleepModeCheckBox = new System.Windows.Forms.CheckBox();
        this.timeZoneHourUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.timeTitleLabel = new System.Windows.Forms.Label();
        this.timeZoneMinuteUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.timeZoneHourLabel = new System.Windows.Forms.Label();
        this.timeZoneMinuteLabel = new System.Windows.Forms.Label();
        this.currentTimeCaptionLabel = new System.Windows.Forms.Label();
        this.deviceTimeCaptionLabel = new System.Windows.Forms.Label();
        this.maxDataRateLabel = new System.Windows.Forms.Label();
        this.maxDataRateUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.powerTenthLabel = new System.Windows.Forms.Label();
        this.powerTenthUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.plainDataRateUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.encryptedDataRateUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.stopDataRateUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.powerLabel = new System.Windows.Forms.Label();
        this.powerUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.timeZoneTypeLabel = new System.Windows.Forms.Label();
        this.timeZoneTypeComboBox = new System.Windows.Forms.ComboBox();
        this.currentTimeLabel = new System.Windows.Forms.Label();
        this.deviceTimeLabel = new System.Windows.Forms.Label();
        this.syncPcTimeButton = new System.Windows.Forms.Button();
        this.ackIntervalLabel = new System.Windows.Forms.Label();
        this.ackCountLabel = new System.Windows.Forms.Label();
        this.ackIntervalUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.ackCountUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.bootSpeedLabel = new System.Windows.Forms.Label();
        this.bootSpeedComboBox = new System.Windows.Forms.ComboBox();
        this.bitStuffingCheckBox = new System.Windows.Forms.CheckBox();
        this.filterTimeUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.filterLevelUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.filterTimeLabel = new System.Windows.Forms.Label();
        this.filterLevelLabel = new System.Windows.Forms.Label();
        this.clockTimer = new System.Windows.Forms.Timer(this.components);
        this.layoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.uniqueIdUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.recognitionIdUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.timeZoneHourUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.timeZoneMinuteUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.maxDataRateUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.powerTenthUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.plainDataRateUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.encryptedDataRateUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.stopDataRateUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.powerUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ackIntervalUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ackCountUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.filterTimeUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.filterLevelUpDown)).BeginInit();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.BackColor = System.Drawing.Color.Silver;
        this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
        this.titleLabel.Font = new System.Drawing.Font("맑은 고딕", 15.75F, System.Drawing.FontStyle.Bold);
        this.titleLabel.Location = new System.Drawing.Point(0, 0);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(463, 21);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = "  ■ 무선 설정";
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // uniqueIdLabel
        // 
        this.uniqueIdLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.uniqueIdLabel.AutoSize = true;
        this.uniqueIdLabel.Location = new System.Drawing.Point(93, 54);
        this.uniqueIdLabel.Name = "uniqueIdLabel";
        this.uniqueIdLabel.Size = new System.Drawing.Size(47, 12);
        this.uniqueIdLabel.TabIndex = 1;
        this.uniqueIdLabel.Text = "고유 ID";
        // 
        // encryptionKeyBox
        // 
        this.encryptionKeyBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.encryptionKeyBox.Location = new System.Drawing.Point(146, 104);
        this.encryptionKeyBox.MaxLength = 8;
        this.encryptionKeyBox.Name = "encryptionKeyBox";
        this.encryptionKeyBox.PasswordFixedLength = false;
        this.encryptionKeyBox.PasswordType = JALBETIX.Windows.Forms.PasswordTypes.HexString;
        this.encryptionKeyBox.ShortcutsEnabled = false;
        this.encryptionKeyBox.Size = new System.Drawing.Size(100, 21);
        this.encryptionKeyBox.TabIndex = 3;
        this.encryptionKeyBox.UseSystemPasswordChar = true;
        // 
        // encryptionKeyLabel
        // 
        this.encryptionKeyLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.encryptionKeyLabel.AutoSize = true;
        this.encryptionKeyLabel.Location = new System.Drawing.Point(87, 108);
        this.encryptionKeyLabel.Name = "encryptionKeyLabel";
        this.encryptionKeyLabel.Size = new System.Drawing.Size(53, 12);
        this.encryptionKeyLabel.TabIndex = 7;
        this.encryptionKeyLabel.Text = "암호화 키";
        // 
        // networkTextBox
        // 
        this.networkTextBox.Location = new System.Drawing.Point(146, 23);
        this.networkTextBox.MaxLength = 16;
        this.networkTextBox.Name = "networkTextBox";
        this.networkTextBox.ShortcutsEnabled = false;
        this.networkTextBox.Size = new System.Drawing.Size(213, 21);
        this.networkTextBox.TabIndex = 0;
        this.networkTextBox.Text = "abcdefghijklmnop";
        this.networkTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnNetworkNameValidating);
        // 
        // fhssCheckBox
        // 
        this.fhssCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.fhssCheckBox.AutoSize = true;
        this.fhssCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.fhssCheckBox.Location = new System.Drawing.Point(44, 535);
        this.fhssCheckBox.Name = "fhssCheckBox";
        this.fhssCheckBox.Size = new System.Drawing.Size(96, 16);
        this.fhssCheckBox.TabIndex = 28;
        this.fhssCheckBox.Text = "FHSS 사용";
        this.fhssCheckBox.UseVisualStyleBackColor = true;
        this.fhssCheckBox.CheckedChanged += new System.EventHandler(this.OnFhssCheckedChanged);
        // 
        // secureModeCheckBox
        // 
        this.secureModeCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.secureModeCheckBox.AutoSize = true;
        this.secureModeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.secureModeCheckBox.Location = new System.Drawing.Point(74, 491);
        this.secureModeCheckBox.Name = "secureModeCheckBox";
        this.secureModeCheckBox.Size = new System.Drawing.Size(66, 16);
        this.secureModeCheckBox.TabIndex = 26;
        this.secureModeCheckBox.Text = "보안 모드";
        this.secureModeCheckBox.UseVisualStyleBackColor = true;
        // 
        // widebandCheckBox
        // 
        this.widebandCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.widebandCheckBox.AutoSize = true;
        this.widebandCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.widebandCheckBox.Location = new System.Drawing.Point(56, 469);
        this.widebandCheckBox.Name = "widebandCheckBox";
        this.widebandCheckBox.Size = new System.Drawing.Size(84, 16);
        this.widebandCheckBox.TabIndex = 25;
        this.widebandCheckBox.Text = "광대역 사용";
        this.widebandCheckBox.UseVisualStyleBackColor = true;
        // 
        // encryptedDataRateLabel
        // 
        this.encryptedDataRateLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.encryptedDataRateLabel.AutoSize = true;
        this.encryptedDataRateLabel.Location = new System.Drawing.Point(3, 215);
        this.encryptedDataRateLabel.Name = "encryptedDataRateLabel";
        this.encryptedDataRateLabel.Size = new System.Drawing.Size(137, 12);
        this.encryptedDataRateLabel.TabIndex = 6;
        this.encryptedDataRateLabel.Text = "무선 암호화 데이터 속도";
        // 
        // plainDataRateLabel
        // 
        this.plainDataRateLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.plainDataRateLabel.AutoSize = true;
        this.plainDataRateLabel.Location = new System.Drawing.Point(3, 188);
        this.plainDataRateLabel.Name = "plainDataRateLabel";
        this.plainDataRateLabel.Size = new System.Drawing.Size(137, 12);
        this.plainDataRateLabel.TabIndex = 4;
        this.plainDataRateLabel.Text = "무선 비 암호화 데이터 속도";
        // 
        // stopDataRateLabel
        // 
        this.stopDataRateLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.stopDataRateLabel.AutoSize = true;
        this.stopDataRateLabel.Location = new System.Drawing.Point(51, 242);
        this.stopDataRateLabel.Name = "stopDataRateLabel";
        this.stopDataRateLabel.Size = new System.Drawing.Size(89, 12);
        this.stopDataRateLabel.TabIndex = 2;
        this.stopDataRateLabel.Text = "통신정지 데이터 속도";
        // 
        // networkLabel
        // 
        this.networkLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.networkLabel.AutoSize = true;
        this.networkLabel.Font = new System.Drawing.Font("맑은 고딕", 9F);
        this.networkLabel.Location = new System.Drawing.Point(87, 27);
        this.networkLabel.Name = "networkLabel";
        this.networkLabel.Size = new System.Drawing.Size(53, 12);
        this.networkLabel.TabIndex = 0;
        this.networkLabel.Text = "네트워크";
        // 
        // layoutPanel
        // 
        this.layoutPanel.AutoScroll = true;
        this.layoutPanel.AutoSize = true;
        this.layoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.layoutPanel.ColumnCount = 4;
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.layoutPanel.Controls.Add(this.networkTextBox, 2, 1);
        this.layoutPanel.Controls.Add(this.networkLabel, 1, 1);
        this.layoutPanel.Controls.Add(this.widebandCheckBox, 1, 18);
        this.layoutPanel.Controls.Add(this.secureModeCheckBox, 1, 19);
        this.layoutPanel.Controls.Add(this.fhssCheckBox, 1, 21);
        this.layoutPanel.Controls.Add(this.channelComboBox, 2, 22);
        this.layoutPanel.Controls.Add(this.channelLabel, 1, 22);
        this.layoutPanel.Controls.Add(this.uniqueIdLabel, 1, 2);
        this.layoutPanel.Controls.Add(this.uniqueIdUpDown, 2, 2);
        this.layoutPanel.Controls.Add(this.recognitionIdLabel, 1, 3);
        this.layoutPanel.Controls.Add(this.recognitionIdUpDown, 2, 3);
        this.layoutPanel.Controls.Add(this.sleepModeCheckBox, 1, 20);
        this.layoutPanel.Controls.Add(this.timeZoneHourUpDown, 2, 26);
        this.layoutPanel.Controls.Add(this.timeTitleLabel, 1, 24);
        this.layoutPanel.Controls.Add(this.timeZoneMinuteUpDown, 2, 27);
        this.layoutPanel.Controls.Add(this.timeZoneHourLabel, 1, 26);
        this.layoutPanel.Controls.Add(this.timeZoneMinuteLabel, 1, 27);
        this.layoutPanel.Controls.Add(this.currentTimeCaptionLabel, 1, 28);
        this.layoutPanel.Controls.Add(this.deviceTimeCaptionLabel, 1, 30);
        this.layoutPanel.Controls.Add(this.encryptionKeyBox, 2, 4);
        this.layoutPanel.Controls.Add(this.encryptionKeyLabel, 1, 4);
        this.layoutPanel.Controls.Add(this.maxDataRateLabel, 1, 6);
        this.layoutPanel.Controls.Add(this.maxDataRateUpDown, 2, 6);
        this.layoutPanel.Controls.Add(this.powerTenthLabel, 1, 13);
        this.layoutPanel.Controls.Add(this.powerTenthUpDown, 2, 13);
        this.layoutPanel.Controls.Add(this.plainDataRateLabel, 1, 7);
        this.layoutPanel.Controls.Add(this.encryptedDataRateLabel, 1, 8);
        this.layoutPanel.Controls.Add(this.stopDataRateLabel, 1, 9);
        this.layoutPanel.Controls.Add(this.plainDataRateUpDown, 2, 7);
        this.layoutPanel.Controls.Add(this.encryptedDataRateUpDown, 2, 8);
        this.layoutPanel.Controls.Add(this.stopDataRateUpDown, 2, 9);
        this.layoutPanel.Controls.Add(this.powerLabel, 1, 12);
        this.layoutPanel.Controls.Add(this.powerUpDown, 2, 12);
        this.layoutPanel.Controls.Add(this.timeZoneTypeLabel, 1, 25);
        this.layoutPanel.Controls.Add(this.timeZoneTypeComboBox, 2, 25);
        this.layoutPanel.Controls.Add(this.currentTimeLabel, 2, 28);
        this.layoutPanel.Controls.Add(this.deviceTimeLabel, 2, 30);
        this.layoutPanel.Controls.Add(this.syncPcTimeButton, 1, 29);
        this.layoutPanel.Controls.Add(this.ackIntervalLabel, 1, 14);
        this.layoutPanel.Controls.Add(this.ackCountLabel, 1, 15);
        this.layoutPanel.Controls.Add(this.ackIntervalUpDown, 2, 14);
        this.layoutPanel.Controls.Add(this.ackCountUpDown, 2, 15);
        this.layoutPanel.Controls.Add(this.bootSpeedLabel, 1, 5);
        this.layoutPanel.Controls.Add(this.bootSpeedComboBox, 2, 5);
        this.layoutPanel.Controls.Add(this.bitStuffingCheckBox, 1, 17);
        this.layoutPanel.Controls.Add(this.filterTimeUpDown, 2, 11);
        this.layoutPanel.Controls.Add(this.filterLevelUpDown, 2, 10);
        this.layoutPanel.Controls.Add(this.filterTimeLabel, 1, 11);
        this.layoutPanel.Controls.Add(this.filterLevelLabel, 1, 10);
        this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutPanel.Location = new System.Drawing.Point(0, 21);
        this.layoutPanel.Name = "layoutPanel";
        this.layoutPanel.RowCount = 32;
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.Size = new System.Drawing.Size(463, 800);
        this.layoutPanel.TabIndex = 0;
        this.layoutPanel.Click += new System.EventHandler(this.OnLayoutPanelClick);
        // 
        // channelComboBox
        // 
        this.channelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.channelComboBox.FormattingEnabled = true;
        this.channelComboBox.Location = new System.Drawing.Point(146, 557);
        this.channelComboBox.Name = "channelComboBox";
        this.channelComboBox.Size = new System.Drawing.Size(150, 20);
        this.channelComboBox.TabIndex = 29;
        // 
        // channelLabel
        // 
        this.channelLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.channelLabel.AutoSize = true;
        this.channelLabel.Location = new System.Drawing.Point(87, 561);
        this.channelLabel.Name = "channelLabel";
        this.channelLabel.Size = new System.Drawing.Size(53, 12);
        this.channelLabel.TabIndex = 75;
        this.channelLabel.Text = "채널설정";
        // 
        // uniqueIdUpDown
        // 
        this.uniqueIdUpDown.Arithmetic = true;
        this.uniqueIdUpDown.Location = new System.Drawing.Point(146, 50);
        this.uniqueIdUpDown.Maximum = new decimal(new int[] {
        16776415,
        0,
        0,
        0});
        this.uniqueIdUpDown.MaximumText = null;
        this.uniqueIdUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.uniqueIdUpDown.MinimumText = null;
        this.uniqueIdUpDown.Name = "uniqueIdUpDown";
        this.uniqueIdUpDown.Size = new System.Drawing.Size(100, 21);
        this.uniqueIdUpDown.TabIndex = 1;
        this.uniqueIdUpDown.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // recognitionIdLabel
        // 
        this.recognitionIdLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.recognitionIdLabel.AutoSize = true;
        this.recognitionIdLabel.Location = new System.Drawing.Point(93, 81);
        this.recognitionIdLabel.Name = "recognitionIdLabel";
        this.recognitionIdLabel.Size = new System.Drawing.Size(47, 12);
        this.recognitionIdLabel.TabIndex = 1;
        this.recognitionIdLabel.Text = "인식 ID";
        // 
        // recognitionIdUpDown
        // 
        this.recognitionIdUpDown.Arithmetic = true;
        this.recognitionIdUpDown.Location = new System.Drawing.Point(146, 77);
        this.recognitionIdUpDown.Maximum = new decimal(new int[] {
        16777215,
        0,
        0,
        0});
        this.recognitionIdUpDown.MaximumText = null;
        this.recognitionIdUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.recognitionIdUpDown.MinimumText = null;
        this.recognitionIdUpDown.Name = "recognitionIdUpDown";
        this.recognitionIdUpDown.Size = new System.Drawing.Size(100, 21);
        this.recognitionIdUpDown.TabIndex = 2;
        this.recognitionIdUpDown.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // sleepModeCheckBox
        // 
        this.sleepModeCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.sleepModeCheckBox.AutoSize = true;
        this.sleepModeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.sleepModeCheckBox.Location = new System.Drawing.Point(68, 513);
        this.sleepModeCheckBox.Name = "sleepModeCheckBox";
        this.sleepModeCheckBox.Size = new System.Drawing.Size(72, 16);
        this.sleepModeCheckBox.TabIndex = 27;
        this.sleepModeCheckBox.Text = "슬립모드";
        this.sleepModeCheckBox.UseVisualStyleBackColor = true;
        // 
        // timeZoneHourUpDown
        // 
        this.timeZoneHourUpDown.Arithmetic = false;
        this.timeZoneHourUpDown.Enabled = false;
        this.timeZoneHourUpDown.Location = new System.Drawing.Point(146, 648);
        this.timeZoneHourUpDown.Maximum = new decimal(new int[] {
        14,
        0,
        0,
        0});
        this.timeZoneHourUpDown.MaximumText = null;
        this.timeZoneHourUpDown.Minimum = new decimal(new int[] {
        13,
        0,
        0,
        -2147483648});
        this.timeZoneHourUpDown.MinimumText = null;
        this.timeZoneHourUpDown.Name = "timeZoneHourUpDown";
        this.timeZoneHourUpDown.Size = new System.Drawing.Size(100, 21);
        this.timeZoneHourUpDown.TabIndex = 43;
        this.timeZoneHourUpDown.ValueChanged += new System.EventHandler(this.OnTimeZoneValueChanged);
        // 
        // timeTitleLabel
        // 
        this.timeTitleLabel.AutoSize = true;
        this.timeTitleLabel.BackColor = System.Drawing.Color.Silver;
        this.layoutPanel.SetColumnSpan(this.timeTitleLabel, 2);
        this.timeTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.timeTitleLabel.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.timeTitleLabel.Location = new System.Drawing.Point(3, 600);
        this.timeTitleLabel.Name = "timeTitleLabel";
        this.timeTitleLabel.Size = new System.Drawing.Size(457, 19);
        this.timeTitleLabel.TabIndex = 99;
        this.timeTitleLabel.Text = "■ 시간 설정";
        this.timeTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // timeZoneMinuteUpDown
        // 
        this.timeZoneMinuteUpDown.Arithmetic = false;
        this.timeZoneMinuteUpDown.Enabled = false;
        this.timeZoneMinuteUpDown.Location = new System.Drawing.Point(146, 675);
        this.timeZoneMinuteUpDown.Maximum = new decimal(new int[] {
        59,
        0,
        0,
        0});
        this.timeZoneMinuteUpDown.MaximumText = null;
        this.timeZoneMinuteUpDown.MinimumText = null;
        this.timeZoneMinuteUpDown.Name = "timeZoneMinuteUpDown";
        this.timeZoneMinuteUpDown.Size = new System.Drawing.Size(100, 21);
        this.timeZoneMinuteUpDown.TabIndex = 44;
        this.timeZoneMinuteUpDown.ValueChanged += new System.EventHandler(this.OnTimeZoneValueChanged);
        // 
        // timeZoneHourLabel
        // 
        this.timeZoneHourLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.timeZoneHourLabel.AutoSize = true;
        this.timeZoneHourLabel.Location = new System.Drawing.Point(87, 652);
        this.timeZoneHourLabel.Name = "timeZoneHourLabel";
        this.timeZoneHourLabel.Size = new System.Drawing.Size(53, 12);
        this.timeZoneHourLabel.TabIndex = 101;
        this.timeZoneHourLabel.Text = "타임존(H)";
        // 
        // timeZoneMinuteLabel
        // 
        this.timeZoneMinuteLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.timeZoneMinuteLabel.AutoSize = true;
        this.timeZoneMinuteLabel.Location = new System.Drawing.Point(87, 679);
        this.timeZoneMinuteLabel.Name = "timeZoneMinuteLabel";
        this.timeZoneMinuteLabel.Size = new System.Drawing.Size(53, 12);
        this.timeZoneMinuteLabel.TabIndex = 102;
        this.timeZoneMinuteLabel.Text = "타임존(M)";
        // 
        // currentTimeCaptionLabel
        // 
        this.currentTimeCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.currentTimeCaptionLabel.AutoSize = true;
        this.currentTimeCaptionLabel.Location = new System.Drawing.Point(87, 705);
        this.currentTimeCaptionLabel.Name = "currentTimeCaptionLabel";
        this.currentTimeCaptionLabel.Size = new System.Drawing.Size(53, 12);
        this.currentTimeCaptionLabel.TabIndex = 103;
        this.currentTimeCaptionLabel.Text = "시간 설정";
        // 
        // deviceTimeCaptionLabel
        // 
        this.deviceTimeCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.deviceTimeCaptionLabel.AutoSize = true;
        this.deviceTimeCaptionLabel.Location = new System.Drawing.Point(51, 761);
        this.deviceTimeCaptionLabel.Name = "deviceTimeCaptionLabel";
        this.deviceTimeCaptionLabel.Size = new System.Drawing.Size(89, 12);
        this.deviceTimeCaptionLabel.TabIndex = 105;
        this.deviceTimeCaptionLabel.Text = "중계기 시간 설정";
        // 
        // maxDataRateLabel
        // 
        this.maxDataRateLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.maxDataRateLabel.AutoSize = true;
        this.maxDataRateLabel.Location = new System.Drawing.Point(27, 161);
        this.maxDataRateLabel.Name = "maxDataRateLabel";
        this.maxDataRateLabel.Size = new System.Drawing.Size(113, 12);
        this.maxDataRateLabel.TabIndex = 2;
        this.maxDataRateLabel.Text = "최대 데이터 전송 속도";
        // 
        // maxDataRateUpDown
        // 
        this.maxDataRateUpDown.Arithmetic = true;
        this.maxDataRateUpDown.Increment = new decimal(new int[] {
        500,
        0,
        0,
        0});
        this.maxDataRateUpDown.Location = new System.Drawing.Point(146, 157);
        this.maxDataRateUpDown.Maximum = new decimal(new int[] {
        7000,
        0,
        0,
        0});
        this.maxDataRateUpDown.MaximumText = null;
        this.maxDataRateUpDown.Minimum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.maxDataRateUpDown.MinimumText = null;
        this.maxDataRateUpDown.Name = "maxDataRateUpDown";
        this.maxDataRateUpDown.Size = new System.Drawing.Size(100, 21);
        this.maxDataRateUpDown.TabIndex = 14;
        this.maxDataRateUpDown.Value = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.maxDataRateUpDown.ValueChanged += new System.EventHandler(this.OnDataRateChanged);
        // 
        // powerTenthLabel
        // 
        this.powerTenthLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.powerTenthLabel.AutoSize = true;
        this.powerTenthLabel.Location = new System.Drawing.Point(75, 350);
        this.powerTenthLabel.Name = "powerTenthLabel";
        this.powerTenthLabel.Size = new System.Drawing.Size(65, 12);
        this.powerTenthLabel.TabIndex = 6;
        this.powerTenthLabel.Text = "출력(1/10dB)";
        // 
        // powerTenthUpDown
        // 
        this.powerTenthUpDown.Arithmetic = true;
        this.powerTenthUpDown.Increment = new decimal(new int[] {
        180,
        0,
        0,
        0});
        this.powerTenthUpDown.Location = new System.Drawing.Point(146, 346);
        this.powerTenthUpDown.Maximum = new decimal(new int[] {
        780,
        0,
        0,
        0});
        this.powerTenthUpDown.MaximumText = null;
        this.powerTenthUpDown.Minimum = new decimal(new int[] {
        240,
        0,
        0,
        0});
        this.powerTenthUpDown.MinimumText = null;
        this.powerTenthUpDown.Name = "powerTenthUpDown";
        this.powerTenthUpDown.Size = new System.Drawing.Size(100, 21);
        this.powerTenthUpDown.TabIndex = 16;
        this.powerTenthUpDown.Value = new decimal(new int[] {
        240,
        0,
        0,
        0});
        // 
        // plainDataRateUpDown
        // 
        this.plainDataRateUpDown.Arithmetic = true;
        this.plainDataRateUpDown.Increment = new decimal(new int[] {
        500,
        0,
        0,
        0});
        this.plainDataRateUpDown.Location = new System.Drawing.Point(146, 184);
        this.plainDataRateUpDown.Maximum = new decimal(new int[] {
        7000,
        0,
        0,
        0});
        this.plainDataRateUpDown.MaximumText = null;
        this.plainDataRateUpDown.MinimumText = null;
        this.plainDataRateUpDown.Name = "plainDataRateUpDown";
        this.plainDataRateUpDown.Size = new System.Drawing.Size(100, 21);
        this.plainDataRateUpDown.TabIndex = 15;
        this.plainDataRateUpDown.ValueChanged += new System.EventHandler(this.OnDataRateChanged);
        // 
        // encryptedDataRateUpDown
        // 
        this.encryptedDataRateUpDown.Arithmetic = true;
        this.encryptedDataRateUpDown.Increment = new decimal(new int[] {
        500,
        0,
        0,
        0});
        this.encryptedDataRateUpDown.Location = new System.Drawing.Point(146, 211);
        this.encryptedDataRateUpDown.Maximum = new decimal(new int[] {
        7000,
        0,
        0,
        0});
        this.encryptedDataRateUpDown.MaximumText = null;
        this.encryptedDataRateUpDown.MinimumText = null;
        this.encryptedDataRateUpDown.Name = "encryptedDataRateUpDown";
        this.encryptedDataRateUpDown.Size = new System.Drawing.Size(100, 21);
        this.encryptedDataRateUpDown.TabIndex = 16;
        this.encryptedDataRateUpDown.ValueChanged += new System.EventHandler(this.OnDataRateChanged);
        // 
        // stopDataRateUpDown
        // 
        this.stopDataRateUpDown.Arithmetic = true;
        this.stopDataRateUpDown.Increment = new decimal(new int[] {
        500,
        0,
        0,
        0});
        this.stopDataRateUpDown.Location = new System.Drawing.Point(146, 238);
        this.stopDataRateUpDown.Maximum = new decimal(new int[] {
        7000,
        0,
        0,
        0});
        this.stopDataRateUpDown.MaximumText = null;
        this.stopDataRateUpDown.MinimumText = null;
        this.stopDataRateUpDown.Name = "stopDataRateUpDown";
        this.stopDataRateUpDown.Size = new System.Drawing.Size(100, 21);
        this.stopDataRateUpDown.TabIndex = 14;
        this.stopDataRateUpDown.ValueChanged += new System.EventHandler(this.OnDataRateChanged);
        // 
        // powerLabel
        // 
        this.powerLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.powerLabel.AutoSize = true;
        this.powerLabel.Location = new System.Drawing.Point(87, 323);
        this.powerLabel.Name = "powerLabel";
        this.powerLabel.Size = new System.Drawing.Size(53, 12);
        this.powerLabel.TabIndex = 2;
        this.powerLabel.Text = "출력 (dB)";
        // 
        // powerUpDown
        // 
        this.powerUpDown.Arithmetic = true;
        this.powerUpDown.DecimalPlaces = 1;
        this.powerUpDown.Increment = new decimal(new int[] {
        5,
        0,
        0,
        65536});
        this.powerUpDown.Location = new System.Drawing.Point(146, 319);
        this.powerUpDown.Maximum = new decimal(new int[] {
        30,
        0,
        0,
        65536});
        this.powerUpDown.MaximumText = null;
        this.powerUpDown.Minimum = new decimal(new int[] {
        15,
        0,
        0,
        65536});
        this.powerUpDown.MinimumText = null;
        this.powerUpDown.Name = "powerUpDown";
        this.powerUpDown.Size = new System.Drawing.Size(100, 21);
        this.powerUpDown.TabIndex = 14;
        this.powerUpDown.Value = new decimal(new int[] {
        15,
        0,
        0,
        65536});
        // 
        // timeZoneTypeLabel
        // 
        this.timeZoneTypeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.timeZoneTypeLabel.AutoSize = true;
        this.timeZoneTypeLabel.Location = new System.Drawing.Point(111, 626);
        this.timeZoneTypeLabel.Name = "timeZoneTypeLabel";
        this.timeZoneTypeLabel.Size = new System.Drawing.Size(29, 12);
        this.timeZoneTypeLabel.TabIndex = 101;
        this.timeZoneTypeLabel.Text = "타입";
        // 
        // timeZoneTypeComboBox
        // 
        this.timeZoneTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.timeZoneTypeComboBox.FormattingEnabled = true;
        this.timeZoneTypeComboBox.Location = new System.Drawing.Point(146, 622);
        this.timeZoneTypeComboBox.Name = "timeZoneTypeComboBox";
        this.timeZoneTypeComboBox.Size = new System.Drawing.Size(121, 20);
        this.timeZoneTypeComboBox.TabIndex = 116;
        this.timeZoneTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnTimeZoneTypeChanged);
        // 
        // currentTimeLabel
        // 
        this.currentTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.currentTimeLabel.AutoSize = true;
        this.currentTimeLabel.Location = new System.Drawing.Point(146, 705);
        this.currentTimeLabel.Name = "currentTimeLabel";
        this.currentTimeLabel.Size = new System.Drawing.Size(17, 12);
        this.currentTimeLabel.TabIndex = 104;
        this.currentTimeLabel.Text = "-";
        // 
        // deviceTimeLabel
        // 
        this.deviceTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.deviceTimeLabel.AutoSize = true;
        this.deviceTimeLabel.Location = new System.Drawing.Point(146, 761);
        this.deviceTimeLabel.Name = "deviceTimeLabel";
        this.deviceTimeLabel.Size = new System.Drawing.Size(17, 12);
        this.deviceTimeLabel.TabIndex = 104;
        this.deviceTimeLabel.Text = "-";
        // 
        // syncPcTimeButton
        // 
        this.syncPcTimeButton.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.layoutPanel.SetColumnSpan(this.syncPcTimeButton, 2);
        this.syncPcTimeButton.Location = new System.Drawing.Point(3, 727);
        this.syncPcTimeButton.Name = "syncPcTimeButton";
        this.syncPcTimeButton.Size = new System.Drawing.Size(457, 25);
        this.syncPcTimeButton.TabIndex = 117;
        this.syncPcTimeButton.Text = "현재 PC 시간으로 설정";
        this.syncPcTimeButton.UseVisualStyleBackColor = true;
        this.syncPcTimeButton.Click += new System.EventHandler(this.OnSyncPcTimeClick);
        // 
        // ackIntervalLabel
        // 
        this.ackIntervalLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.ackIntervalLabel.AutoSize = true;
        this.ackIntervalLabel.Location = new System.Drawing.Point(63, 377);
        this.ackIntervalLabel.Name = "ackIntervalLabel";
        this.ackIntervalLabel.Size = new System.Drawing.Size(77, 12);
        this.ackIntervalLabel.TabIndex = 6;
        this.ackIntervalLabel.Text = "ACK 재시도 간격";
        // 
        // ackCountLabel
        // 
        this.ackCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.ackCountLabel.AutoSize = true;
        this.ackCountLabel.Location = new System.Drawing.Point(63, 404);
        this.ackCountLabel.Name = "ackCountLabel";
        this.ackCountLabel.Size = new System.Drawing.Size(77, 12);
        this.ackCountLabel.TabIndex = 6;
        this.ackCountLabel.Text = "ACK 미전송 회수";
        // 
        // ackIntervalUpDown
        // 
        this.ackIntervalUpDown.Arithmetic = true;
        this.ackIntervalUpDown.Location = new System.Drawing.Point(146, 373);
        this.ackIntervalUpDown.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.ackIntervalUpDown.MaximumText = null;
        this.ackIntervalUpDown.MinimumText = null;
        this.ackIntervalUpDown.Name = "ackIntervalUpDown";
        this.ackIntervalUpDown.Size = new System.Drawing.Size(100, 21);
        this.ackIntervalUpDown.TabIndex = 16;
        this.ackIntervalUpDown.Value = new decimal(new int[] {
        240,
        0,
        0,
        0});
        this.ackIntervalUpDown.ValueChanged += new System.EventHandler(this.OnAckIntervalChanged);
        // 
        // ackCountUpDown
        // 
        this.ackCountUpDown.Arithmetic = true;
        this.ackCountUpDown.Location = new System.Drawing.Point(146, 400);
        this.ackCountUpDown.Maximum = new decimal(new int[] {
        23,
        0,
        0,
        0});
        this.ackCountUpDown.MaximumText = null;
        this.ackCountUpDown.MinimumText = null;
        this.ackCountUpDown.Name = "ackCountUpDown";
        this.ackCountUpDown.Size = new System.Drawing.Size(100, 21);
        this.ackCountUpDown.TabIndex = 16;
        this.ackCountUpDown.Value = new decimal(new int[] {
        23,
        0,
        0,
        0});
        // 
        // bootSpeedLabel
        // 
        this.bootSpeedLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.bootSpeedLabel.AutoSize = true;
        this.bootSpeedLabel.Location = new System.Drawing.Point(87, 135);
        this.bootSpeedLabel.Name = "bootSpeedLabel";
        this.bootSpeedLabel.Size = new System.Drawing.Size(53, 12);
        this.bootSpeedLabel.TabIndex = 7;
        this.bootSpeedLabel.Text = "Boot Speed";
        // 
        // bootSpeedComboBox
        // 
        this.bootSpeedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.bootSpeedComboBox.FormattingEnabled = true;
        this.bootSpeedComboBox.Location = new System.Drawing.Point(146, 131);
        this.bootSpeedComboBox.Name = "bootSpeedComboBox";
        this.bootSpeedComboBox.Size = new System.Drawing.Size(100, 20);
        this.bootSpeedComboBox.TabIndex = 116;
        this.bootSpeedComboBox.SelectedIndexChanged += new System.EventHandler(this.OnTimeZoneTypeChanged);
        // 
        // bitStuffingCheckBox
        // 
        this.bitStuffingCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.bitStuffingCheckBox.AutoSize = true;
        this.bitStuffingCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.bitStuffingCheckBox.Location = new System.Drawing.Point(44, 447);
        this.bitStuffingCheckBox.Name = "bitStuffingCheckBox";
        this.bitStuffingCheckBox.Size = new System.Drawing.Size(96, 16);
        this.bitStuffingCheckBox.TabIndex = 25;
        this.bitStuffingCheckBox.Text = "비트 충전 사용";
        this.bitStuffingCheckBox.UseVisualStyleBackColor = true;
        // 
        // filterTimeUpDown
        // 
        this.filterTimeUpDown.Arithmetic = true;
        this.filterTimeUpDown.Increment = new decimal(new int[] {
        60,
        0,
        0,
        0});
        this.filterTimeUpDown.Location = new System.Drawing.Point(146, 292);
        this.filterTimeUpDown.Maximum = new decimal(new int[] {
        600,
        0,
        0,
        0});
        this.filterTimeUpDown.MaximumText = null;
        this.filterTimeUpDown.Minimum = new decimal(new int[] {
        300,
        0,
        0,
        0});
        this.filterTimeUpDown.MinimumText = null;
        this.filterTimeUpDown.Name = "filterTimeUpDown";
        this.filterTimeUpDown.Size = new System.Drawing.Size(100, 21);
        this.filterTimeUpDown.TabIndex = 14;
        this.filterTimeUpDown.Value = new decimal(new int[] {
        300,
        0,
        0,
        0});
        // 
        // filterLevelUpDown
        // 
        this.filterLevelUpDown.Arithmetic = true;
        this.filterLevelUpDown.Increment = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.filterLevelUpDown.Location = new System.Drawing.Point(146, 265);
        this.filterLevelUpDown.Maximum = new decimal(new int[] {
        300,
        0,
        0,
        0});
        this.filterLevelUpDown.MaximumText = null;
        this.filterLevelUpDown.MinimumText = null;
        this.filterLevelUpDown.Name = "filterLevelUpDown";
        this.filterLevelUpDown.Size = new System.Drawing.Size(100, 21);
        this.filterLevelUpDown.TabIndex = 14;
        this.filterLevelUpDown.ValueChanged += new System.EventHandler(this.OnFilterLevelChanged);
        // 
        // filterTimeLabel
        // 
        this.filterTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.filterTimeLabel.AutoSize = true;
        this.filterTimeLabel.Location = new System.Drawing.Point(3, 296);
        this.filterTimeLabel.Name = "filterTimeLabel";
        this.filterTimeLabel.Size = new System.Drawing.Size(137, 12);
        this.filterTimeLabel.TabIndex = 2;
        this.filterTimeLabel.Text = "간섭 신호 필터링 시간(ms)";
        // 
        // filterLevelLabel
        // 
        this.filterLevelLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.filterLevelLabel.AutoSize = true;
        this.filterLevelLabel.Location = new System.Drawing.Point(3, 269);
        this.filterLevelLabel.Name = "filterLevelLabel";
        this.filterLevelLabel.Size = new System.Drawing.Size(137, 12);
        this.filterLevelLabel.TabIndex = 2;
        this.filterLevelLabel.Text = "간섭 신호 필터링 level(dB)";
        // 
        // clockTimer
        // 
        this.clockTimer.Interval = 1000;
        this.clockTimer.Tick += new System.EventHandler(this.OnClockTimerTick);
        // 
        // SettingsPanel2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.layoutPanel);
        this.Controls.Add(this.titleLabel);
        this.DoubleBuffered = true;
        this.Name = "SettingsPanel2";
        this.Size = new System.Drawing.Size(463, 821);
        this.Load += new System.EventHandler(this.OnPanelLoad);
        this.Validated += new System.EventHandler(this.OnPanelValidated);
        this.layoutPanel.ResumeLayout(false);
        this.layoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.uniqueIdUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.recognitionIdUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.timeZoneHourUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.timeZoneMinuteUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.maxDataRateUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.powerTenthUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.plainDataRateUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.encryptedDataRateUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.stopDataRateUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.powerUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ackIntervalUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ackCountUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.filterTimeUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.filterLevelUpDown)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    #region 컨트롤 선언
    /// <summary>
    /// Holds clockTimer, which Dispose releases.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.Label uniqueIdLabel;
    /// <summary>
    /// The designer limits it to 8 characters with the HexString password type.
    /// </summary>
    private JALBETIX.Windows.Forms.PasswordBox encryptionKeyBox;
    private System.Windows.Forms.Label encryptionKeyLabel;
    private System.Windows.Forms.TableLayoutPanel layoutPanel;
    private System.Windows.Forms.Label networkLabel;
    private System.Windows.Forms.Label stopDataRateLabel;
    private System.Windows.Forms.Label plainDataRateLabel;
    private System.Windows.Forms.Label encryptedDataRateLabel;
    /// <summary>
    /// The designer limits it to 16 characters, matching the rule in OnNetworkNameValidating.
    /// </summary>
    private System.Windows.Forms.TextBox networkTextBox;
    private System.Windows.Forms.CheckBox widebandCheckBox;
    private System.Windows.Forms.CheckBox secureModeCheckBox;
    private System.Windows.Forms.CheckBox fhssCheckBox;
    private ExNumericUpDown encryptedDataRateUpDown;
    private ExNumericUpDown plainDataRateUpDown;
    private ExNumericUpDown stopDataRateUpDown;
    /// <summary>
    /// A drop-down list whose items come from BindProfiles. It is enabled only while fhssCheckBox
    /// is checked.
    /// </summary>
    private System.Windows.Forms.ComboBox channelComboBox;
    private System.Windows.Forms.Label channelLabel;
    private ExNumericUpDown uniqueIdUpDown;
    private System.Windows.Forms.Label recognitionIdLabel;
    private ExNumericUpDown recognitionIdUpDown;
    /// <summary>
    /// Its visibility is set in LoadValues rather than in ApplyTexts.
    /// </summary>
    private System.Windows.Forms.CheckBox sleepModeCheckBox;
    private System.Windows.Forms.Label timeTitleLabel;
    /// <summary>
    /// Ranges from -13 to 14 and starts disabled. It is enabled only when the custom time zone
    /// entry is chosen.
    /// </summary>
    private ExNumericUpDown timeZoneHourUpDown;
    /// <summary>
    /// Ranges up to 59 and starts disabled, like the hour box.
    /// </summary>
    private ExNumericUpDown timeZoneMinuteUpDown;
    private System.Windows.Forms.Label timeZoneHourLabel;
    private System.Windows.Forms.Label timeZoneMinuteLabel;
    private System.Windows.Forms.Label currentTimeCaptionLabel;
    private System.Windows.Forms.Label deviceTimeLabel;
    private System.Windows.Forms.Label deviceTimeCaptionLabel;
    private System.Windows.Forms.Label maxDataRateLabel;
    /// <summary>
    /// Ranges from 1000 to 7000 in steps of 500. It caps the plain, encrypted and stop rates.
    /// </summary>
    private ExNumericUpDown maxDataRateUpDown;
    private System.Windows.Forms.Label powerTenthLabel;
    /// <summary>
    /// Ranges from 240 to 780 in steps of 180.
    /// </summary>
    private ExNumericUpDown powerTenthUpDown;
    private System.Windows.Forms.Label filterTimeLabel;
    private System.Windows.Forms.Label filterLevelLabel;
    private System.Windows.Forms.Label powerLabel;
    /// <summary>
    /// Ranges from 300 to 600 in steps of 60. It is disabled while the filter level is 0.
    /// </summary>
    private ExNumericUpDown filterTimeUpDown;
    /// <summary>
    /// Ranges up to 300 in steps of 10. A value of 0 disables the filter time box.
    /// </summary>
    private ExNumericUpDown filterLevelUpDown;
    /// <summary>
    /// Shows one decimal place and ranges from 1.5 to 3.0 in steps of 0.5.
    /// </summary>
    private ExNumericUpDown powerUpDown;
    private System.Windows.Forms.Label timeZoneTypeLabel;
    /// <summary>
    /// Bound to the 28-entry list built in ApplyTexts. Its SelectedIndexChanged event runs
    /// OnTimeZoneTypeChanged.
    /// </summary>
    private System.Windows.Forms.ComboBox timeZoneTypeComboBox;
    private System.Windows.Forms.Label currentTimeLabel;
    private System.Windows.Forms.Button syncPcTimeButton;
    private System.Windows.Forms.Label ackIntervalLabel;
    private System.Windows.Forms.Label ackCountLabel;
    /// <summary>
    /// Ranges up to 255. A value of 0 disables ackCountUpDown.
    /// </summary>
    private ExNumericUpDown ackIntervalUpDown;
    private ExNumericUpDown ackCountUpDown;
    /// <summary>
    /// Ticks every 1000 ms once LoadValues starts it.
    /// </summary>
    private System.Windows.Forms.Timer clockTimer;
    private System.Windows.Forms.Label bootSpeedLabel;
    /// <summary>
    /// Its SelectedIndexChanged event is wired to OnTimeZoneTypeChanged, which returns at once for
    /// this sender.
    /// </summary>
    private System.Windows.Forms.ComboBox bootSpeedComboBox;
    private System.Windows.Forms.CheckBox bitStuffingCheckBox;
    #endregion
}
