/*
 * Provides a settings panel with up to six warning rows and a delay field, and copies the chosen
 * values between the drop-downs and a handler entry from the dispatcher. The constructor reads the
 * capability and options once, and every later step depends on them. On Load, UpdateLabels sets
 * the headers and visibility and binds each visible row's choices through LoadChoices, then
 * registers RefreshView with the dispatcher. RefreshView binds the choices again and then calls
 * LoadSelections, which stores the handler entry in a field and selects its values. On Validated,
 * SaveSelections writes the controls back into that same entry, so it does nothing until
 * LoadSelections has run. Two change handlers keep each row's main and independent drop-downs
 * consistent, using GetPairedComboBox to find the partner.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Session setting pane for emergency warning.
/// </summary>
public sealed class CacheSettingsPanel : UserControl
{
    /// <summary>
    /// Initializes a new instance of the CacheSettingsPanel class.
    /// </summary>
    /// <param name="sessionForm">The object that the pane is displayed on.</param>
    internal CacheSettingsPanel(ref ViewFactory sessionForm)
    {
        // The ref argument is copied into the field, so reassigning the caller's variable later
        // does not change which form this panel uses.
        this.sessionForm = sessionForm;
        // Capability and options are read before InitializeComponent and only here in this code,
        // so a panel keeps the row layout it was built with until it is recreated.
        this.capability = sessionForm.GetDeviceProvider().GetCapability();
        this.options = sessionForm.GetDeviceProvider().GetOptions();
        this.InitializeComponent();
    }

    #region イベントハンドラ

    /// <summary>
    /// Only labels, visibility and choice lists are prepared here; selections stay at their
    /// defaults until the dispatcher calls RefreshView or a caller invokes LoadSelections.
    /// </summary>
    private void CacheSettingsPanel_Load(object sender, EventArgs e)
    {
        // Labels and bindings are set before the refresh handler is registered, so a refresh that
        // arrives afterwards always finds bound combo boxes to select into.
        this.UpdateLabels();

        //画面を最新の状態に更新する
        this.sessionForm.GetDispatcher().AddRefreshHandler(this.RefreshView);
    }

    /// <summary>
    /// Validation is the only save point shown here, so values changed without the control ever
    /// being validated are not written to the handler entry.
    /// </summary>
    private void CacheSettingsPanel_Validated(object sender, EventArgs e)
    {
        this.SaveSelections();
    }

    /// <summary>
    /// Choices must be bound before selections are loaded, because SelectedValue can only pick an
    /// item that exists in the current DataSource.
    /// </summary>
    private void RefreshView()
    {
        this.LoadChoices();
        this.LoadSelections();
    }

    /// <summary>
    /// Called from a non-UI thread, Invoke reruns this method on the UI thread and waits for it to
    /// finish; without a window handle the call just returns, and nothing is deferred until later.
    /// </summary>
    private void UpdateLabels()
    {
        if (this.InvokeRequired)
        {
            System.Windows.Forms.MethodInvoker del = new System.Windows.Forms.MethodInvoker(this.UpdateLabels);
            this.Invoke(del);

            return;
        }

        if (this.IsHandleCreated == false)
        {
            return;
        }

        // Layout is suspended while many controls change visibility and text, so the grid is
        // measured once at the end instead of after each change.
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();

        this.titleLabel.Text = ResourceText.GetText(1026);

        // With independent columns, the delay row appears only when the capability allows bypass,
        // and both column headers are shown; the delay label text is set only in that case.
        if (this.options.UsesIndependentColumns())
        {
            this.delayLabel.Visible = 
                this.delayNumericUpDown.Visible = this.capability.AllowsBypass();
            if (this.capability.AllowsBypass())
            {
                this.delayLabel.Text = ResourceText.GetText(2048);
            }

            this.mainHeaderLabel.Visible = true;
            this.mainHeaderLabel.Text = ResourceText.GetText(2049);

            this.independentHeaderLabel.Visible = true;
            this.independentHeaderLabel.Text = ResourceText.GetText(2050);
        }
        else
        {
            // The chained assignment hides the delay label, the delay field and both column
            // headers together, leaving only the main column visible.
            this.delayLabel.Visible = this.delayNumericUpDown.Visible =
                this.mainHeaderLabel.Visible =
                    this.independentHeaderLabel.Visible = false;
        }

        //地震動の種類
        this.LoadChoices();

        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    

    /// <summary>
    /// Each call builds a new list holding only ChoiceItem.GetDefault(), so a caller can change the
    /// list without affecting other callers.
    /// </summary>
    private List<ChoiceItem> CreateDefaultChoiceList()
    {
        List<ChoiceItem> commonItemList = new List<ChoiceItem>();
        commonItemList.Add(ChoiceItem.GetDefault());

        return commonItemList;
    }

    /// <summary>
    /// Creates CommonItemList.
    /// </summary>
    /// <param name="defIntensity">EarthquakeIntensity?</param>
    /// <param name="useShindo">Specify whether to use EarthquakeIntensity.</param>
    /// <returns>CommonItemList.</returns>
    private List<ChoiceItem> CreateChoiceList(BindingPair defIntensity, int alertLevel, bool useShindo)
    {
        List<ChoiceItem> commonItemList = new List<ChoiceItem>();
        commonItemList.Add(
            ChoiceItem.GetDefault());

        return commonItemList;
    }

    /// <summary>
    /// Creates CommonItemList.
    /// </summary>
    /// <returns>CommonItemList.</returns>
    private List<CodeEntry> CreateCodeList(int earthquakeIntensity)
    {
        List<CodeEntry> commonItemList = new List<CodeEntry>();

        return commonItemList;
    }
    
    /// <summary>
    /// Each of the six rows follows the same pattern: PrimaryEnabled shows the label and main
    /// drop-down and binds them, and IsSecondaryActive additionally shows and binds the independent
    /// drop-down. The first row uses the Primary selector kinds, and rows two to six share the
    /// Secondary ones.
    /// </summary>
    private void LoadChoices()
    {
        if (this.InvokeRequired)
        {
            System.Windows.Forms.MethodInvoker del = new System.Windows.Forms.MethodInvoker(this.LoadChoices);
            this.Invoke(del);

            return;
        }

        // As in UpdateLabels, calls made before the handle exists are dropped rather than queued.
        if (this.IsHandleCreated == false)
        {
            return;
        }

        //緊急地震速報１
        if (this.options.FirstWarning().PrimaryEnabled)
        {
            this.firstLabel.Visible = this.firstComboBox.Visible = true;
            this.firstLabel.Text = ResourceText.GetText(2051);

            // The bound items must expose "name" and "index" members, because DisplayMember and
            // ValueMember name them; "index" is the value that LoadSelections and SaveSelections
            // treat as an int.
            this.firstComboBox.DataSource = this.options.GetChoices(SelectorKind.Primary);
            this.firstComboBox.DisplayMember = "name";
            this.firstComboBox.ValueMember = "index";

            //独立
            if (this.options.FirstWarning().IsSecondaryActive)
            {
                this.firstIndependentComboBox.Visible = true;

                this.firstIndependentComboBox.DataSource = this.options.GetChoices(SelectorKind.PrimaryIndependent);
                this.firstIndependentComboBox.DisplayMember = "name";
                this.firstIndependentComboBox.ValueMember = "index";
            }
            else
            {
                this.firstIndependentComboBox.Visible = false;
            }
        }
        else
        {
            // When the main drop-down is disabled, the independent one is hidden too, whatever
            // IsSecondaryActive says; hidden boxes keep any DataSource they were given before.
            this.firstLabel.Visible = false;
            this.firstComboBox.Visible = this.firstIndependentComboBox.Visible = false;
        }
        //緊急地震速報２
        if (this.options.SecondWarning().PrimaryEnabled)
        {
            this.secondLabel.Visible = this.secondComboBox.Visible = true;
            this.secondLabel.Text = ResourceText.GetText(2088);

            this.secondComboBox.DataSource = this.options.GetChoices(SelectorKind.Secondary);
            this.secondComboBox.DisplayMember = "name";
            this.secondComboBox.ValueMember = "index";

            //独立
            if (this.options.SecondWarning().IsSecondaryActive)
            {
                this.secondIndependentComboBox.Visible = true;

                this.secondIndependentComboBox.DataSource = this.options.GetChoices(SelectorKind.SecondaryIndependent);
                this.secondIndependentComboBox.DisplayMember = "name";
                this.secondIndependentComboBox.ValueMember = "index";
            }
            else
            {
                this.secondIndependentComboBox.Visible = false;
            }
        }
        else
        {
            this.secondLabel.Visible = false;
            this.secondComboBox.Visible = this.secondIndependentComboBox.Visible = false;
        }

        //緊急地震速報３
        if (this.options.ThirdWarning().PrimaryEnabled)
        {
            this.thirdLabel.Visible = this.thirdComboBox.Visible = true;
            this.thirdLabel.Text = ResourceText.GetText(2089);

            this.thirdComboBox.DataSource = this.options.GetChoices(SelectorKind.Secondary);
            this.thirdComboBox.DisplayMember = "name";
            this.thirdComboBox.ValueMember = "index";

            //独立
            if (this.options.ThirdWarning().IsSecondaryActive)
            {
                this.thirdIndependentComboBox.DataSource = this.options.GetChoices(SelectorKind.SecondaryIndependent);
                this.thirdIndependentComboBox.Visible = true;
                this.thirdIndependentComboBox.DisplayMember = "name";
                this.thirdIndependentComboBox.ValueMember = "index";
            }
            else
            {
                this.thirdIndependentComboBox.Visible = false;
            }
        }
        else
        {
            this.thirdLabel.Visible = false;
            this.thirdComboBox.Visible = this.thirdIndependentComboBox.Visible = false;
        }

        //緊急地震速報４（増えた）
        if (this.options.FourthWarning().PrimaryEnabled)
        {
            this.fourthLabel.Visible = this.fourthComboBox.Visible = true;
            this.fourthLabel.Text = ResourceText.GetText(2090);

            this.fourthComboBox.DataSource = this.options.GetChoices(SelectorKind.Secondary);
            this.fourthComboBox.DisplayMember = "name";
            this.fourthComboBox.ValueMember = "index";

            //独立
            if (this.options.FourthWarning().IsSecondaryActive)
            {
                this.fourthIndependentComboBox.Visible = true;

                this.fourthIndependentComboBox.DataSource = this.options.GetChoices(SelectorKind.SecondaryIndependent);
                this.fourthIndependentComboBox.DisplayMember = "name";
                this.fourthIndependentComboBox.ValueMember = "index";
            }
            else
            {
                this.fourthIndependentComboBox.Visible = false;
            }
        }
        else
        {
            this.fourthLabel.Visible = this.fourthComboBox.Visible = this.fourthIndependentComboBox.Visible = false;
        }

        //緊急地震速報５（増えた）
        if (this.options.FifthWarning().PrimaryEnabled)
        {
            this.fifthLabel.Visible = this.fifthComboBox.Visible = true;
            this.fifthLabel.Text = ResourceText.GetText(2091);

            this.fifthComboBox.DataSource = this.options.GetChoices(SelectorKind.Secondary);
            this.fifthComboBox.DisplayMember = "name";
            this.fifthComboBox.ValueMember = "index";

            //独立
            if (this.options.FifthWarning().IsSecondaryActive)
            {
                this.fifthIndependentComboBox.Visible = true;

                this.fifthIndependentComboBox.DataSource = this.options.GetChoices(SelectorKind.SecondaryIndependent);
                this.fifthIndependentComboBox.DisplayMember = "name";
                this.fifthIndependentComboBox.ValueMember = "index";
            }
            else
            {
                this.fifthIndependentComboBox.Visible = false;
            }
        }
        else
        {
            this.fifthLabel.Visible = this.fifthComboBox.Visible = this.fifthIndependentComboBox.Visible = false;
        }

        //緊急地震速報６
        if (this.options.SixthWarning().PrimaryEnabled)
        {
            this.sixthLabel.Visible = this.sixthComboBox.Visible = true;
            this.sixthLabel.Text = ResourceText.GetText(2056);

            this.sixthComboBox.DataSource = this.options.GetChoices(SelectorKind.Secondary);
            this.sixthComboBox.DisplayMember = "name";
            this.sixthComboBox.ValueMember = "index";

            //独立
            if (this.options.SixthWarning().IsSecondaryActive)
            {
                this.sixthIndependentComboBox.Visible = true;

                this.sixthIndependentComboBox.DataSource = this.options.GetChoices(SelectorKind.SecondaryIndependent);
                this.sixthIndependentComboBox.DisplayMember = "name";
                this.sixthIndependentComboBox.ValueMember = "index";
            }
            else
            {
                this.sixthIndependentComboBox.Visible = false;
            }
        }
        else
        {
            this.sixthLabel.Visible = this.sixthComboBox.Visible = this.sixthIndependentComboBox.Visible = false;
        }
    }

    /// <summary>
    /// 選択されている内容をもとに画面を更新する。
    /// </summary>
    public void LoadSelections()
    {
        // The entry is fetched before the thread check, so on a worker thread it is fetched once
        // here and again by the call marshalled to the UI thread, and the field ends up holding
        // the UI-thread result.
        this.handlerEntry = this.sessionForm.GetDispatcher().GetHandlerEntry();
        
        if (this.InvokeRequired)
        {
            System.Windows.Forms.MethodInvoker del = new System.Windows.Forms.MethodInvoker(this.LoadSelections);
            this.Invoke(del);

            return;
        }

        // Returning early leaves handlerEntry set even though nothing was selected, so a later
        // SaveSelections will still write the controls' current values into it.
        if (this.IsHandleCreated == false)
        {
            return;
        }

        //遅延時間
        //警報
        if (this.capability.AllowsBypass())
        {
            // The stored id is shown in the delay field, whose designer range is 400 to 3000 with
            // a step of 200; this applies only when bypass is allowed, which matches when
            // UpdateLabels can show the field.
            this.delayNumericUpDown.Value = (decimal)this.handlerEntry.GetId();
        }

        //緊急地震速報1
        if (this.options.FirstWarning().PrimaryEnabled)
        {
            // Each assignment uses the same PrimaryEnabled and IsSecondaryActive checks as
            // LoadChoices, so a value is only selected into a combo box that was bound in the
            // preceding refresh.
            this.firstComboBox.SelectedValue = this.handlerEntry.GetPair().First();

            //独立
            if (this.options.FirstWarning().IsSecondaryActive)
            {
                this.firstIndependentComboBox.SelectedValue = this.handlerEntry.GetPair().Second();
            }
        }
        //緊急地震速報2
        if (this.options.SecondWarning().PrimaryEnabled)
        {
            // Warnings two to six read from GetPairs() at indices 0 to 4, while the first
            // warning has its own GetPair(); warning n maps to index n - 2, e.g. the sixth
            // warning reads index 4. SaveSelections must keep the same mapping.
            this.secondComboBox.SelectedValue = this.handlerEntry.GetPairs()[0].First();

            //独立
            if (this.options.SecondWarning().IsSecondaryActive)
            {
                this.secondIndependentComboBox.SelectedValue = this.handlerEntry.GetPairs()[0].Second();
            }
        }

        //緊急地震速報3
        if (this.options.ThirdWarning().PrimaryEnabled)
        {
            this.thirdComboBox.SelectedValue = this.handlerEntry.GetPairs()[1].First();

            //独立
            if (this.options.ThirdWarning().IsSecondaryActive)
            {
                this.thirdIndependentComboBox.SelectedValue = this.handlerEntry.GetPairs()[1].Second();
            }
        }

        //緊急地震速報4（増えた）
        if (this.options.FourthWarning().PrimaryEnabled)
        {
            this.fourthComboBox.SelectedValue = this.handlerEntry.GetPairs()[2].First();

            //独立
            if (this.options.FourthWarning().IsSecondaryActive)
            {
                this.fourthIndependentComboBox.SelectedValue = this.handlerEntry.GetPairs()[2].Second();
            }
        }
        
        //緊急地震速報5（増えた）
        if (this.options.FifthWarning().PrimaryEnabled)
        {
            this.fifthComboBox.SelectedValue = this.handlerEntry.GetPairs()[3].First();

            //独立
            if (this.options.FifthWarning().IsSecondaryActive)
            {
                this.fifthIndependentComboBox.SelectedValue = this.handlerEntry.GetPairs()[3].Second();
            }
        }
        
        //緊急地震速報6
        if (this.options.SixthWarning().PrimaryEnabled)
        {
            this.sixthComboBox.SelectedValue = this.handlerEntry.GetPairs()[4].First();

            //独立
            if (this.options.SixthWarning().IsSecondaryActive)
            {
                this.sixthIndependentComboBox.SelectedValue = this.handlerEntry.GetPairs()[4].Second();
            }
        }
    }

    /// <summary>
    /// 選択されている内容を通知先に反映する。
    /// </summary>
    private void SaveSelections()
    {
        // A null entry means LoadSelections has never run, so there is nothing to write into and
        // the controls are ignored.
        if (this.handlerEntry == null)
        {
            return;
        }

        if (this.capability.AllowsBypass())
        {
            // The decimal value is cast to int, which drops any fraction; with a step of 200 from
            // a minimum of 400 the field normally holds whole numbers, for example 600.
            this.handlerEntry.SetId((int)this.delayNumericUpDown.Value);
        }

        //緊急地震速報1
        if (this.options.FirstWarning().PrimaryEnabled)
        {
            // SelectedValue is unboxed to int, so each visible combo box must have a selected item
            // whose "index" is an int; a null selection would throw on this cast. The value is
            // written into the pair object that GetPair returns.
            this.handlerEntry.GetPair().First((int)this.firstComboBox.SelectedValue);

            //独立
            if (this.options.FirstWarning().IsSecondaryActive)
            {
                this.handlerEntry.GetPair().Second((int)this.firstIndependentComboBox.SelectedValue);
            }
        }
        //緊急地震速報2
        if (this.options.SecondWarning().PrimaryEnabled)
        {
            // Rows two to six write to GetPairs() at indices 0 to 4, mirroring LoadSelections, so
            // a saved row is read back into the same row.
            this.handlerEntry.GetPairs()[0].First((int)this.secondComboBox.SelectedValue);

            //独立
            if (this.options.SecondWarning().IsSecondaryActive)
            {
                this.handlerEntry.GetPairs()[0].Second((int)this.secondIndependentComboBox.SelectedValue);
            }
        }

        //緊急地震速報3
        if (this.options.ThirdWarning().PrimaryEnabled)
        {
            this.handlerEntry.GetPairs()[1].First((int)this.thirdComboBox.SelectedValue);

            //独立
            if (this.options.ThirdWarning().IsSecondaryActive)
            {
                this.handlerEntry.GetPairs()[1].Second((int)this.thirdIndependentComboBox.SelectedValue);
            }
        }

        //緊急地震速報4（増えた）
        if (this.options.FourthWarning().PrimaryEnabled)
        {
            this.handlerEntry.GetPairs()[2].First((int)this.fourthComboBox.SelectedValue);

            //独立
            if (this.options.FourthWarning().IsSecondaryActive)
            {
                this.handlerEntry.GetPairs()[2].Second((int)this.fourthIndependentComboBox.SelectedValue);
            }
        }

        //緊急地震速報5（増えた）
        if (this.options.FifthWarning().PrimaryEnabled)
        {
            this.handlerEntry.GetPairs()[3].First((int)this.fifthComboBox.SelectedValue);

            //独立
            if (this.options.FifthWarning().IsSecondaryActive)
            {
                this.handlerEntry.GetPairs()[3].Second((int)this.fifthIndependentComboBox.SelectedValue);
            }
        }
        
        //緊急地震速報6
        if (this.options.SixthWarning().PrimaryEnabled)
        {
            this.handlerEntry.GetPairs()[4].First((int)this.sixthComboBox.SelectedValue);

            //独立
            if (this.options.SixthWarning().IsSecondaryActive)
            {
                this.handlerEntry.GetPairs()[4].Second((int)this.sixthIndependentComboBox.SelectedValue);
            }
        }
    }

    /// <summary>
    /// Clicking empty space in the grid gives focus to the panel itself, which takes focus away
    /// from any combo box that had it.
    /// </summary>
    private void TableLayoutPanel_Click(object sender, EventArgs e)
    {
        TableLayoutPanel tableLayoutPanel = sender as TableLayoutPanel;

        if (tableLayoutPanel == null)
        {
            return;
        }

        //tableLayoutPanelを選択する
        tableLayoutPanel.Select();
    }

    /// <summary>
    /// Keeps a row consistent when its main value changes. Example: if the main box becomes
    /// ValueTwo, the independent box is set to ValueThree; if the main box later changes to another
    /// value while the independent box still holds ValueThree, the independent box is reset to
    /// EmptyValue.
    /// </summary>
    private void PrimaryComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
        ComboBox comboBox = sender as ComboBox;

        ComboBox otherComboBox = GetPairedComboBox(comboBox);
        // An empty ValueMember means LoadChoices has not bound that box yet, so SelectedValue may
        // not be an int and the casts below would fail; such events are ignored.
        if ((comboBox == null) || (otherComboBox == null) ||
            string.IsNullOrEmpty(comboBox.ValueMember) || string.IsNullOrEmpty(otherComboBox.ValueMember))
        {
            //対象が見つからない場合は終了
            return;
        }

        // Both casts unbox SelectedValue, so both boxes need a current int selection when this
        // runs.
        if ((int)comboBox.SelectedValue == this.options.ValueTwo())
        {
            //番号[2]を設定したら[3]も設定する
            otherComboBox.SelectedValue = this.options.ValueThree();
        }
        else if ((int)otherComboBox.SelectedValue == this.options.ValueThree())
        {
            //番号[3]を設定したら[2]を空にする
            otherComboBox.SelectedValue = this.options.EmptyValue();
        }
    }

    /// <summary>
    /// Applies the same rule when the independent box changes. While the main box holds ValueTwo,
    /// any new independent choice is forced back to ValueThree. If the main box holds anything else
    /// and the user picks ValueThree, it is cleared to EmptyValue. Either way, ValueThree stays in
    /// the independent box only alongside ValueTwo in the main box.
    /// </summary>
    private void IndependentComboBox_SelectedValueChanged(object sender, EventArgs e)
    {
        ComboBox comboBox = sender as ComboBox;

        ComboBox otherComboBox = GetPairedComboBox(comboBox);
        if ((otherComboBox == null) || (comboBox == null) ||
            string.IsNullOrEmpty(otherComboBox.ValueMember) || string.IsNullOrEmpty(comboBox.ValueMember))
        {
            //対象が見つからない場合は終了
            return;
        }

        if ((int)otherComboBox.SelectedValue == this.options.ValueTwo())
        {
            //番号[2]を設定したら[3]も設定する
            comboBox.SelectedValue = this.options.ValueThree();
        }
        else if ((int)comboBox.SelectedValue == this.options.ValueThree())
        {
            //番号[3]を設定したら[2]を空にする
            comboBox.SelectedValue = this.options.EmptyValue();
        }
    }

    /// <summary>
    /// 比較対象となるコンボボックスを返す
    /// </summary>
    private ComboBox GetPairedComboBox(ComboBox comboBox)
    {
        // The mapping is symmetric: each main box returns its row's independent box and the
        // reverse. Any other control returns null, which makes both change handlers exit. A new
        // row needs both directions added here.
        if (comboBox == this.firstComboBox)
        {
            //最初の緊急地震速報の独立
            return this.firstIndependentComboBox;
        }
        else if (comboBox == this.firstIndependentComboBox)
        {
            //最初の緊急地震速報
            return this.firstComboBox;
        }
        else if (comboBox == this.secondComboBox)
        {
            //２つ目の緊急地震速報
            return this.secondIndependentComboBox;
        }
        else if (comboBox == this.secondIndependentComboBox)
        {
            //２つ目の緊急地震速報の独立
            return this.secondComboBox;
        }
        else if (comboBox == this.thirdComboBox)
        {
            //３つ目の緊急地震速報
            return this.thirdIndependentComboBox;
        }
        else if (comboBox == this.thirdIndependentComboBox)
        {
            //３つ目の緊急地震速報の独立
            return this.thirdComboBox;
        }
        else if (comboBox == this.fourthComboBox)
        {
            //４つ目の緊急地震速報（増えた）
            return this.fourthIndependentComboBox;
        }
        else if (comboBox == this.fourthIndependentComboBox)
        {
            //４つ目の緊急地震速報の独立（増えた）
            return this.fourthComboBox;
        }
        else if (comboBox == this.fifthComboBox)
        {
            //５つ目の緊急地震速報（増えた）
            return this.fifthIndependentComboBox;
        }
        else if (comboBox == this.fifthIndependentComboBox)
        {
            //５つ目の緊急地震速報の独立（増えた）
            return this.fifthComboBox;
        }
        else if (comboBox == this.sixthComboBox)
        {
            //６つ目の緊急地震速報
            return this.sixthIndependentComboBox;
        }
        else if (comboBox == this.sixthIndependentComboBox)
        {
            //６つ目の緊急地震速報の独立
            return this.sixthComboBox;
        }
        else
        {
            return null;
        }
    }

    #endregion

    #region Disposeメソッド

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        // Disposal of the child controls is left to base.Dispose, which disposes the controls in
        // the Controls collection.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// Designerサポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.firstLabel = new System.Windows.Forms.Label();
        this.firstComboBox = new System.Windows.Forms.ComboBox();
        this.mainHeaderLabel = new System.Windows.Forms.Label();
        this.secondLabel = new System.Windows.Forms.Label();
        this.thirdLabel = new System.Windows.Forms.Label();
        this.secondComboBox = new System.Windows.Forms.ComboBox();
        this.thirdComboBox = new System.Windows.Forms.ComboBox();
        this.fourthLabel = new System.Windows.Forms.Label();
        this.fourthComboBox = new System.Windows.Forms.ComboBox();
        this.fifthComboBox = new System.Windows.Forms.ComboBox();
        this.fifthLabel = new System.Windows.Forms.Label();
        this.sixthLabel = new System.Windows.Forms.Label();
        this.sixthComboBox = new System.Windows.Forms.ComboBox();
        this.firstIndependentComboBox = new System.Windows.Forms.ComboBox();
        this.secondIndependentComboBox = new System.Windows.Forms.ComboBox();
        this.thirdIndependentComboBox = new System.Windows.Forms.ComboBox();
        this.fourthIndependentComboBox = new System.Windows.Forms.ComboBox();
        this.fifthIndependentComboBox = new System.Windows.Forms.ComboBox();
        this.sixthIndependentComboBox = new System.Windows.Forms.ComboBox();
        this.delayNumericUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
        this.delayLabel = new System.Windows.Forms.Label();
        this.independentHeaderLabel = new System.Windows.Forms.Label();
        this.titleLabel = new System.Windows.Forms.Label();
        this.tableLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.delayNumericUpDown)).BeginInit();
        this.SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.AutoScroll = true;
        this.tableLayoutPanel.AutoSize = true;
        this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel.ColumnCount = 7;
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel.Controls.Add(this.firstLabel, 1, 4);
        this.tableLayoutPanel.Controls.Add(this.firstComboBox, 2, 4);
        this.tableLayoutPanel.Controls.Add(this.mainHeaderLabel, 2, 3);
        this.tableLayoutPanel.Controls.Add(this.secondLabel, 1, 5);
        this.tableLayoutPanel.Controls.Add(this.thirdLabel, 1, 6);
        this.tableLayoutPanel.Controls.Add(this.secondComboBox, 2, 5);
        this.tableLayoutPanel.Controls.Add(this.thirdComboBox, 2, 6);
        this.tableLayoutPanel.Controls.Add(this.fourthLabel, 1, 7);
        this.tableLayoutPanel.Controls.Add(this.fourthComboBox, 2, 7);
        this.tableLayoutPanel.Controls.Add(this.fifthComboBox, 2, 8);
        this.tableLayoutPanel.Controls.Add(this.fifthLabel, 1, 8);
        this.tableLayoutPanel.Controls.Add(this.sixthLabel, 1, 9);
        this.tableLayoutPanel.Controls.Add(this.sixthComboBox, 2, 9);
        this.tableLayoutPanel.Controls.Add(this.firstIndependentComboBox, 4, 4);
        this.tableLayoutPanel.Controls.Add(this.secondIndependentComboBox, 4, 5);
        this.tableLayoutPanel.Controls.Add(this.thirdIndependentComboBox, 4, 6);
        this.tableLayoutPanel.Controls.Add(this.fourthIndependentComboBox, 4, 7);
        this.tableLayoutPanel.Controls.Add(this.fifthIndependentComboBox, 4, 8);
        this.tableLayoutPanel.Controls.Add(this.sixthIndependentComboBox, 4, 9);
        this.tableLayoutPanel.Controls.Add(this.delayNumericUpDown, 4, 1);
        this.tableLayoutPanel.Controls.Add(this.delayLabel, 2, 1);
        this.tableLayoutPanel.Controls.Add(this.independentHeaderLabel, 4, 3);
        this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel.Location = new System.Drawing.Point(0, 21);
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        this.tableLayoutPanel.RowCount = 11;
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.Size = new System.Drawing.Size(771, 255);
        this.tableLayoutPanel.TabIndex = 1;
        this.tableLayoutPanel.Click += new System.EventHandler(this.TableLayoutPanel_Click);
        // 
        // firstLabel
        // 
        this.firstLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.firstLabel.AutoSize = true;
        this.firstLabel.Location = new System.Drawing.Point(3, 86);
        this.firstLabel.Name = "firstLabel";
        this.firstLabel.Size = new System.Drawing.Size(53, 12);
        this.firstLabel.TabIndex = 2;
        this.firstLabel.Text = "１つ目";
        // 
        // firstComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.firstComboBox, 2);
        this.firstComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.firstComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.firstComboBox.FormattingEnabled = true;
        this.firstComboBox.ItemHeight = 12;
        this.firstComboBox.Location = new System.Drawing.Point(62, 82);
        this.firstComboBox.Name = "firstComboBox";
        this.firstComboBox.Size = new System.Drawing.Size(350, 20);
        this.firstComboBox.TabIndex = 2;
        // 
        // mainHeaderLabel
        // 
        this.mainHeaderLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.mainHeaderLabel.AutoSize = true;
        this.tableLayoutPanel.SetColumnSpan(this.mainHeaderLabel, 2);
        this.mainHeaderLabel.Location = new System.Drawing.Point(222, 67);
        this.mainHeaderLabel.Name = "mainHeaderLabel";
        this.mainHeaderLabel.Size = new System.Drawing.Size(29, 12);
        this.mainHeaderLabel.TabIndex = 18;
        this.mainHeaderLabel.Text = "独立";
        // 
        // secondLabel
        // 
        this.secondLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.secondLabel.AutoSize = true;
        this.secondLabel.Location = new System.Drawing.Point(15, 112);
        this.secondLabel.Name = "secondLabel";
        this.secondLabel.Size = new System.Drawing.Size(41, 12);
        this.secondLabel.TabIndex = 22;
        this.secondLabel.Text = "２つ目";
        // 
        // thirdLabel
        // 
        this.thirdLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.thirdLabel.AutoSize = true;
        this.thirdLabel.Location = new System.Drawing.Point(15, 138);
        this.thirdLabel.Name = "thirdLabel";
        this.thirdLabel.Size = new System.Drawing.Size(41, 12);
        this.thirdLabel.TabIndex = 23;
        this.thirdLabel.Text = "３つ目";
        // 
        // secondComboBox
        // 
        this.secondComboBox.BackColor = System.Drawing.SystemColors.Window;
        this.tableLayoutPanel.SetColumnSpan(this.secondComboBox, 2);
        this.secondComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.secondComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.secondComboBox.FormattingEnabled = true;
        this.secondComboBox.ItemHeight = 12;
        this.secondComboBox.Location = new System.Drawing.Point(62, 108);
        this.secondComboBox.Name = "secondComboBox";
        this.secondComboBox.Size = new System.Drawing.Size(350, 20);
        this.secondComboBox.TabIndex = 4;
        // 
        // thirdComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.thirdComboBox, 2);
        this.thirdComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.thirdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.thirdComboBox.FormattingEnabled = true;
        this.thirdComboBox.Location = new System.Drawing.Point(62, 134);
        this.thirdComboBox.Name = "thirdComboBox";
        this.thirdComboBox.Size = new System.Drawing.Size(350, 20);
        this.thirdComboBox.TabIndex = 6;
        // 
        // fourthLabel
        // 
        this.fourthLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.fourthLabel.AutoSize = true;
        this.fourthLabel.Location = new System.Drawing.Point(15, 164);
        this.fourthLabel.Name = "fourthLabel";
        this.fourthLabel.Size = new System.Drawing.Size(41, 12);
        this.fourthLabel.TabIndex = 29;
        this.fourthLabel.Text = "４つ目";
        // 
        // fourthComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.fourthComboBox, 2);
        this.fourthComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fourthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fourthComboBox.FormattingEnabled = true;
        this.fourthComboBox.Location = new System.Drawing.Point(62, 160);
        this.fourthComboBox.Name = "fourthComboBox";
        this.fourthComboBox.Size = new System.Drawing.Size(350, 20);
        this.fourthComboBox.TabIndex = 8;
        // 
        // fifthComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.fifthComboBox, 2);
        this.fifthComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fifthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fifthComboBox.FormattingEnabled = true;
        this.fifthComboBox.Location = new System.Drawing.Point(62, 186);
        this.fifthComboBox.Name = "fifthComboBox";
        this.fifthComboBox.Size = new System.Drawing.Size(350, 20);
        this.fifthComboBox.TabIndex = 10;
        // 
        // fifthLabel
        // 
        this.fifthLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.fifthLabel.AutoSize = true;
        this.fifthLabel.Location = new System.Drawing.Point(15, 190);
        this.fifthLabel.Name = "fifthLabel";
        this.fifthLabel.Size = new System.Drawing.Size(41, 12);
        this.fifthLabel.TabIndex = 32;
        this.fifthLabel.Text = "５つ目";
        // 
        // sixthLabel
        // 
        this.sixthLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.sixthLabel.AutoSize = true;
        this.sixthLabel.Location = new System.Drawing.Point(15, 216);
        this.sixthLabel.Name = "sixthLabel";
        this.sixthLabel.Size = new System.Drawing.Size(41, 12);
        this.sixthLabel.TabIndex = 39;
        this.sixthLabel.Text = "６つ目";
        // 
        // sixthComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.sixthComboBox, 2);
        this.sixthComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sixthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.sixthComboBox.FormattingEnabled = true;
        this.sixthComboBox.Location = new System.Drawing.Point(62, 212);
        this.sixthComboBox.Name = "sixthComboBox";
        this.sixthComboBox.Size = new System.Drawing.Size(350, 20);
        this.sixthComboBox.TabIndex = 38;
        // 
        // firstIndependentComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.firstIndependentComboBox, 2);
        this.firstIndependentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.firstIndependentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.firstIndependentComboBox.FormattingEnabled = true;
        this.firstIndependentComboBox.Location = new System.Drawing.Point(418, 82);
        this.firstIndependentComboBox.Name = "firstIndependentComboBox";
        this.firstIndependentComboBox.Size = new System.Drawing.Size(350, 20);
        this.firstIndependentComboBox.TabIndex = 3;
        // 
        // secondIndependentComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.secondIndependentComboBox, 2);
        this.secondIndependentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.secondIndependentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.secondIndependentComboBox.FormattingEnabled = true;
        this.secondIndependentComboBox.Location = new System.Drawing.Point(418, 108);
        this.secondIndependentComboBox.Name = "secondIndependentComboBox";
        this.secondIndependentComboBox.Size = new System.Drawing.Size(350, 20);
        this.secondIndependentComboBox.TabIndex = 5;
        // 
        // thirdIndependentComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.thirdIndependentComboBox, 2);
        this.thirdIndependentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.thirdIndependentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.thirdIndependentComboBox.FormattingEnabled = true;
        this.thirdIndependentComboBox.Location = new System.Drawing.Point(418, 134);
        this.thirdIndependentComboBox.Name = "thirdIndependentComboBox";
        this.thirdIndependentComboBox.Size = new System.Drawing.Size(350, 20);
        this.thirdIndependentComboBox.TabIndex = 7;
        // 
        // fourthIndependentComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.fourthIndependentComboBox, 2);
        this.fourthIndependentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fourthIndependentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fourthIndependentComboBox.FormattingEnabled = true;
        this.fourthIndependentComboBox.Location = new System.Drawing.Point(418, 160);
        this.fourthIndependentComboBox.Name = "fourthIndependentComboBox";
        this.fourthIndependentComboBox.Size = new System.Drawing.Size(350, 20);
        this.fourthIndependentComboBox.TabIndex = 9;
        // 
        // fifthIndependentComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.fifthIndependentComboBox, 2);
        this.fifthIndependentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.fifthIndependentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fifthIndependentComboBox.FormattingEnabled = true;
        this.fifthIndependentComboBox.Location = new System.Drawing.Point(418, 186);
        this.fifthIndependentComboBox.Name = "fifthIndependentComboBox";
        this.fifthIndependentComboBox.Size = new System.Drawing.Size(350, 20);
        this.fifthIndependentComboBox.TabIndex = 11;
        // 
        // sixthIndependentComboBox
        // 
        this.tableLayoutPanel.SetColumnSpan(this.sixthIndependentComboBox, 2);
        this.sixthIndependentComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sixthIndependentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.sixthIndependentComboBox.FormattingEnabled = true;
        this.sixthIndependentComboBox.Location = new System.Drawing.Point(418, 212);
        this.sixthIndependentComboBox.Name = "sixthIndependentComboBox";
        this.sixthIndependentComboBox.Size = new System.Drawing.Size(350, 20);
        this.sixthIndependentComboBox.TabIndex = 37;
        // 
        // delayNumericUpDown
        // 
        this.delayNumericUpDown.Arithmetic = true;
        this.tableLayoutPanel.SetColumnSpan(this.delayNumericUpDown, 2);
        this.delayNumericUpDown.Increment = new decimal(new int[] {
        200,
        0,
        0,
        0});
        this.delayNumericUpDown.Location = new System.Drawing.Point(418, 23);
        this.delayNumericUpDown.Maximum = new decimal(new int[] {
        3000,
        0,
        0,
        0});
        this.delayNumericUpDown.MaximumText = null;
        this.delayNumericUpDown.Minimum = new decimal(new int[] {
        400,
        0,
        0,
        0});
        this.delayNumericUpDown.MinimumText = null;
        this.delayNumericUpDown.Name = "delayNumericUpDown";
        this.delayNumericUpDown.Size = new System.Drawing.Size(120, 21);
        this.delayNumericUpDown.TabIndex = 0;
        this.delayNumericUpDown.Value = new decimal(new int[] {
        400,
        0,
        0,
        0});
        // 
        // delayLabel
        // 
        this.delayLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.delayLabel.AutoSize = true;
        this.tableLayoutPanel.SetColumnSpan(this.delayLabel, 2);
        this.delayLabel.Location = new System.Drawing.Point(299, 27);
        this.delayLabel.Name = "delayLabel";
        this.delayLabel.Size = new System.Drawing.Size(113, 12);
        this.delayLabel.TabIndex = 35;
        this.delayLabel.Text = "遅延時間(0.1秒単位)";
        // 
        // independentHeaderLabel
        // 
        this.independentHeaderLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.independentHeaderLabel.AutoSize = true;
        this.tableLayoutPanel.SetColumnSpan(this.independentHeaderLabel, 2);
        this.independentHeaderLabel.Location = new System.Drawing.Point(578, 67);
        this.independentHeaderLabel.Name = "independentHeaderLabel";
        this.independentHeaderLabel.Size = new System.Drawing.Size(29, 12);
        this.independentHeaderLabel.TabIndex = 19;
        this.independentHeaderLabel.Text = "独立";
        // 
        // titleLabel
        // 
        this.titleLabel.BackColor = System.Drawing.Color.Silver;
        this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
        this.titleLabel.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.titleLabel.Location = new System.Drawing.Point(0, 0);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(771, 21);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = "緊急地震速報を通知する";
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // CacheSettingsPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.tableLayoutPanel);
        this.Controls.Add(this.titleLabel);
        this.DoubleBuffered = true;
        this.Name = "CacheSettingsPanel";
        this.Size = new System.Drawing.Size(771, 276);
        this.Load += new System.EventHandler(this.CacheSettingsPanel_Load);
        this.Validated += new System.EventHandler(this.CacheSettingsPanel_Validated);
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.delayNumericUpDown)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    #region メンバー変数

    /// <summary>
    /// Provides the device provider during construction and the dispatcher on Load and on each
    /// LoadSelections call.
    /// </summary>
    private ViewFactory sessionForm;
    /// <summary>
    /// Decides whether the delay row is shown, loaded and saved.
    /// </summary>
    private CapabilityBase capability;
    /// <summary>
    /// Decides the column layout, which of the six rows and independent boxes appear, their choice
    /// lists, and the values that the pairing rule compares.
    /// </summary>
    private OptionsBase2 options;
    /// <summary>
    /// Null until the first LoadSelections call; SaveSelections writes into whichever entry it
    /// holds, so loading must happen before saving has any effect.
    /// </summary>
    private HandlerEntry handlerEntry;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private System.Windows.Forms.Label titleLabel;
    /// <summary>
    /// Shows and edits the handler entry's id as a delay; the designer sets its range to 400 to
    /// 3000 with a step of 200 and a starting value of 400.
    /// </summary>
    private JALBETIX.Windows.Forms.ExNumericUpDown delayNumericUpDown;
    private System.Windows.Forms.Label firstLabel;
    private System.Windows.Forms.ComboBox firstComboBox;
    private System.Windows.Forms.ComboBox firstIndependentComboBox;
    private System.Windows.Forms.Label mainHeaderLabel;
    private System.Windows.Forms.Label independentHeaderLabel;
    private System.Windows.Forms.Label secondLabel;
    private System.Windows.Forms.Label thirdLabel;
    private System.Windows.Forms.ComboBox secondComboBox;
    private System.Windows.Forms.ComboBox thirdComboBox;
    private System.Windows.Forms.ComboBox secondIndependentComboBox;
    private System.Windows.Forms.ComboBox thirdIndependentComboBox;
    private System.Windows.Forms.Label fourthLabel;
    private System.Windows.Forms.ComboBox fourthComboBox;
    private System.Windows.Forms.ComboBox fourthIndependentComboBox;
    private System.Windows.Forms.ComboBox fifthIndependentComboBox;
    private System.Windows.Forms.ComboBox fifthComboBox;
    private System.Windows.Forms.Label fifthLabel;
    private System.Windows.Forms.Label delayLabel;
    private System.Windows.Forms.Label sixthLabel;
    private System.Windows.Forms.ComboBox sixthComboBox;
    private System.Windows.Forms.ComboBox sixthIndependentComboBox;
    
    #endregion
}
