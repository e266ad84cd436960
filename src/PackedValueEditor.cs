/*
 * Edits a packed integer that keeps a start value in its low 19 bits and an end value in the five
 * bits above them, plus a second packed value whose low and high parts are stored separately. On
 * Load, captions are localized and each row is shown or hidden according to the field-visibility
 * object, then the current LayoutRules object is fetched from the dispatcher and its values are
 * pushed into the spin boxes. Editing the packed box decodes it into start and end, and editing
 * start or end encodes them back into the packed box. When the control is validated, the box
 * values are written back to the cached LayoutRules object, and later dispatcher refreshes repeat
 * the fetch-and-display step.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>编码值编辑用户控件，将起始值与结束值合成一个编码值。</summary>
public sealed class PackedValueEditor : UserControl
{
  #region  构造

  /// <summary>初始化 PackedValueEditor。</summary>
  /// <param name="curParts">用户控件部件。</param>
  internal PackedValueEditor(ref ViewFactory curParts)
    : base()
  {
    _sysTimeZones = TimeZoneInfo.GetSystemTimeZones();
    _parts = curParts;
    // The same visibility answers decide which rows Load shows and which values the display and
    // save methods read or write, so one object keeps the screen and the stored data in step.
    _clockParts = curParts.GetDeviceProvider().GetFieldVisibility();
    // The fields above are assigned first because the Load and Validated handlers wired here read
    // them.
    this.InitializeMyComponent();
  }

  #endregion  构造

  #region  方法

  #region  事件方法

  private void 首页UserControlMainPage_Load(object sender, EventArgs e)
  {
    // The flag is raised while the packed box is filled: its decode handler sets start and end,
    // and this flag stops their handlers from encoding back into the packed box during the load.
    _loading = true;

    this.首页UserControlMainPage_Load();
    // Captions and visibility come first, then values, since the display step checks the same
    // visibility flags before filling each box.
    this.首页UserControlMainPage_Validated();

    _loading = false;

    // This is registered only after the first fill, so each later dispatcher refresh re-reads the
    // rules and redisplays them, and those runs happen with _loading false.
    _parts.GetDispatcher().AddRefreshHandler(new MethodInvoker(this.首页UserControlMainPage_Validated));
  }

  /// <summary>
  /// Fires after the control passes validation, which is the only point where edited values are
  /// copied back to the rules object.
  /// </summary>
  private void 首页UserControlMainPage_Validated(object sender, EventArgs e)
  {
    首页UserControlMainPage_Save();
  }

  // 切换到所选的控件。
  private void 封装TableLayoutPanel_Click(object sender, EventArgs e)
  {
    // Moving focus to the panel lets a click on blank space take focus away from the spin boxes.
    TableLayoutPanel curTableLayout = sender as TableLayoutPanel;
    if (curTableLayout != null)
      curTableLayout.Select();
  }

  private void 闰年时间NumericUpDown_ValueChanged(object sender, EventArgs e)
  {
    if (_loading)
      return;   // 在界面加载及更新其中工作时，值的变化忽略不处理。

    // Start and end are re-encoded together, e.g. start 2200 and end 31 give 31 << 19 + 2200 =
    // 16255128 in the packed box.
    int[] curValues = { (int)_P8起始NumericUpDown.Value, (int)_P9结束NumericUpDown.Value };
    _P5编码NumericUpDown.Value = this.GetEncode(curValues);
  }

  /// <summary>
  /// This handler has no _loading check, so setting the packed box during load still fills start
  /// and end; e.g. 16255128 splits back into 2200 and 31.
  /// </summary>
  private void 闰年时间NumericUpDown_ValueChanged_Immediate(object sender, EventArgs e)
  {
    int[] curValues = this.GetDecode((int)_P5编码NumericUpDown.Value);
    _P8起始NumericUpDown.Value = curValues[0];
    _P9结束NumericUpDown.Value = curValues[1];
  }

  #endregion  事件方法

  #region  界面方法

  /// <summary>
  /// Applies localized captions and per-row visibility; the no-argument overload exists so it can
  /// be passed as a MethodInvoker.
  /// </summary>
  private void 首页UserControlMainPage_Load()
  {
    // Called off the UI thread, it re-invokes itself synchronously on the UI thread and does no
    // work on the caller's thread.
    if (this.InvokeRequired)
    {
      MethodInvoker curInvoke = new MethodInvoker(this.首页UserControlMainPage_Load);
      this.Invoke(curInvoke);
      return;
    }

    // Before the window handle exists there is nothing to lay out, so the call silently does
    // nothing.
    if (this.IsHandleCreated)
    {
      // Layout is suspended on both the panel and the control so that all the visibility and text
      // changes are measured once, at the resume below.
      _封装TableLayoutPanel.SuspendLayout();
      this.SuspendLayout();

      this._正常木铎路TableLayoutPanel.Text = ResourceText.GetText(1036);

      // The chained assignment gives the header, label and packed box one shared visibility value.
      this._P2DateLocal美利坚合众国.Visible = this._P5WeekstartSundayLabel.Visible = this._P5编码NumericUpDown.Visible = _clockParts.IsPackedVisible();
      if (_clockParts.IsPackedVisible())
      {
        this._P2DateLocal美利坚合众国.Text = ResourceText.GetText(1831);
        this._P5WeekstartSundayLabel.Text = ResourceText.GetText(3590);
      }

      // The end row's label and spin box are shown together, and the label text is only replaced
      // when the row is visible.
      _P12闰年NumericUpDown.Visible = _P9结束NumericUpDown.Visible = _clockParts.IsEndVisible();
      if (_clockParts.IsEndVisible())
        _P12闰年NumericUpDown.Text = ResourceText.GetText(3588);

      _P7起结字符Label.Visible = _P8起始NumericUpDown.Visible = _clockParts.IsStartVisible();
      if (_clockParts.IsStartVisible())
        _P7起结字符Label.Text = ResourceText.GetText(3589);

      // The second header, its label and the second packed box form one group tied to the
      // second-packed flag.
      this._P6DirectionStyleLabel.Visible = this._P11EraLabel.Visible = _P12闰年时间NumericUpDown.Visible = _clockParts.IsSecondPackedVisible();
      if (_clockParts.IsSecondPackedVisible())
      {
        this._P6DirectionStyleLabel.Text = ResourceText.GetText(1829);
        this._P11EraLabel.Text = ResourceStrings.Resolve(323539408);
      }

      // ResumeLayout(false) followed by PerformLayout forces a single explicit layout pass after
      // the batch of changes.
      _封装TableLayoutPanel.ResumeLayout(false);
      _封装TableLayoutPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }

  /// <summary>
  /// Loads the current rules and shows them in the boxes; it also serves as the dispatcher refresh
  /// callback.
  /// </summary>
  private void 首页UserControlMainPage_Validated()
  {
    // The rules are fetched on the calling thread before marshaling, and the marshaled call
    // fetches them again on the UI thread, so _userData ends up holding the later result.
    _userData = _parts.GetDispatcher().GetLayoutRules();
    if (_userData != null)
    {
      if (this.InvokeRequired)
      {
        MethodInvoker curInvoke = new MethodInvoker(this.首页UserControlMainPage_Validated);
        this.Invoke(curInvoke);
        return;
      }

      if (this.IsHandleCreated)
      {
        // Filling only the packed box is enough, because its handler decodes the value into both
        // the start and end boxes.
        if (_clockParts.IsStartVisible() || _clockParts.IsEndVisible())
          _P5编码NumericUpDown.Value = _userData.PackedValue();

        if (_clockParts.IsSecondPackedVisible())
          _P12闰年时间NumericUpDown.Value = _userData.CombinedValue();
      }
    }
  }

  /// <summary>
  /// Writes box values into the cached rules; with no rules fetched yet, nothing is saved.
  /// </summary>
  private void 首页UserControlMainPage_Save()
  {
    if (_userData != null)
    {
      if (_clockParts.IsStartVisible())
        _userData.StartValue((int)_P8起始NumericUpDown.Value);

      // The packed value is rebuilt from the stored start, not the box, so a hidden start row
      // still contributes whatever start the rules object already held.
      if (_clockParts.IsEndVisible())
      {
        _userData.EndValue((int)_P9结束NumericUpDown.Value);
        int[] curValues = { _userData.StartValue(), _userData.EndValue() };
        _userData.PackedValue(this.GetEncode(curValues));
      }

      if (_clockParts.IsSecondPackedVisible())
      {
        _userData.CombinedValue((int)_P12闰年时间NumericUpDown.Value);
        // The stored combined value is split with the same 19/5-bit layout and saved as its low
        // and high parts, e.g. 16255128 gives 2200 and 31.
        int[] curValues = this.GetDecode(_userData.CombinedValue());
        _userData.LowPart(curValues[0]);
        _userData.HighPart(curValues[1]);
      }
    }
  }

  #endregion  界面方法

  /// <summary>
  /// The low 19 bits (mask 524287 = 2^19 − 1) become the first element, and bits 19 to 23 (shift
  /// 19, mask 31) become the second; higher bits are dropped.
  /// </summary>
  private int[] GetDecode(int curValue)
  {
    int[] curValues = new int[2];
    {
      curValues[0] = curValue & 524287;
      curValues[1] = (curValue >> 19) & 31;
    }
    return curValues;
  }
  /// <summary>
  /// Shifts the second element left by 19 and adds the first; the sum equals a bitwise OR only
  /// while the first element stays below 2^19.
  /// </summary>
  private int GetEncode(int[] curValue)
  {
    int[] curValues = curValue;
    return (curValues[1] << 19) + curValues[0];
  }

  protected override void Dispose(bool disposing)
  {
    // components is only disposed when it was created; the child controls are released through the
    // base Control.Dispose.
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds and places the child controls and wires all event handlers; BeginInit/EndInit around
  /// the spin boxes defer their range and value checks until every property is set.
  /// </summary>
  private void InitializeMyComponent()
  {
    this._封装TableLayoutPanel = new TableLayoutPanel();
    this._P8起始NumericUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
    this._P11EraLabel = new Label();
    this._P7起结字符Label = new Label();
    this._P9结束NumericUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
    this._P12闰年NumericUpDown = new Label();
    this._P12闰年时间NumericUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
    this._P2DateLocal美利坚合众国 = new Label();
    this._P5WeekstartSundayLabel = new Label();
    this._P5编码NumericUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
    this._P6DirectionStyleLabel = new Label();
    this._正常木铎路TableLayoutPanel = new Label();
    _封装TableLayoutPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)_P8起始NumericUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)_P9结束NumericUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)_P12闰年时间NumericUpDown).BeginInit();
    ((System.ComponentModel.ISupportInitialize)_P5编码NumericUpDown).BeginInit();
    this.SuspendLayout();
    // 
    // _封装TableLayoutPanel
    // 
    this._封装TableLayoutPanel.AutoScroll = true;
    // The two fixed outer columns pad the edges, and the two 50% columns share the spare width,
    // keeping the auto-sized label and box columns centered.
    this._封装TableLayoutPanel.ColumnCount = 6;
    this._封装TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
    this._封装TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
    this._封装TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
    this._封装TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
    this._封装TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
    this._封装TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));

    // Labels sit in column 2 and inputs in column 3: row 1 holds the first header, rows 2 to 4
    // hold end, start and packed, row 6 holds the second header, and row 8 holds the second packed
    // box.
    this._封装TableLayoutPanel.Controls.Add(this._P8起始NumericUpDown, 3, 3);
    this._封装TableLayoutPanel.Controls.Add(this._P7起结字符Label, 2, 3);
    this._封装TableLayoutPanel.Controls.Add(this._P9结束NumericUpDown, 3, 2);
    this._封装TableLayoutPanel.Controls.Add(this._P12闰年NumericUpDown, 2, 2);
    this._封装TableLayoutPanel.Controls.Add(this._P12闰年时间NumericUpDown, 3, 8);
    this._封装TableLayoutPanel.Controls.Add(this._P11EraLabel, 2, 8);
    this._封装TableLayoutPanel.Controls.Add(this._P2DateLocal美利坚合众国, 2, 1);
    this._封装TableLayoutPanel.Controls.Add(this._P5WeekstartSundayLabel, 2, 4);
    this._封装TableLayoutPanel.Controls.Add(this._P5编码NumericUpDown, 3, 4);
    this._封装TableLayoutPanel.Controls.Add(this._P6DirectionStyleLabel, 2, 6);
    this._封装TableLayoutPanel.Dock = DockStyle.Fill;
    this._封装TableLayoutPanel.Location = new System.Drawing.Point(0, 21);
    this._封装TableLayoutPanel.Name = "LibraryParts";
    this._封装TableLayoutPanel.RowCount = 10;
    // The fixed 20-pixel rows act as spacers around the auto-sized content rows.
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle());
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle());
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle());
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle());
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle());
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle());
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle());
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
    this._封装TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
    this._封装TableLayoutPanel.Size = new System.Drawing.Size(502, 213);
    this._封装TableLayoutPanel.TabIndex = 0;
    this._封装TableLayoutPanel.Click += new EventHandler(封装TableLayoutPanel_Click);
    // 
    // _P8起始NumericUpDown
    // 
    this._P8起始NumericUpDown.Arithmetic = true;
    this._P8起始NumericUpDown.Location = new System.Drawing.Point(145, 71);
    // The start range runs from 1 to 523487, which fits inside the 19-bit field that GetEncode
    // places it in.
    this._P8起始NumericUpDown.Maximum = new decimal(new int[] { 523487, 0, 0, 0 });
    this._P8起始NumericUpDown.MaximumText = null;
    this._P8起始NumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
    this._P8起始NumericUpDown.MinimumText = null;
    this._P8起始NumericUpDown.Name = "_P8起始NumericUpDown";
    this._P8起始NumericUpDown.Size = new System.Drawing.Size(100, 21);
    this._P8起始NumericUpDown.TabIndex = 14;
    this._P8起始NumericUpDown.Value = new decimal(new int[] { 2200, 0, 0, 0 });
    // Both start and end share one handler, so a change to either one re-encodes the pair.
    this._P8起始NumericUpDown.ValueChanged += new EventHandler(闰年时间NumericUpDown_ValueChanged);
    // 
    // _P7起结字符Label
    // 
    this._P7起结字符Label.Anchor = AnchorStyles.Right;
    this._P7起结字符Label.AutoSize = true;
    this._P7起结字符Label.Location = new System.Drawing.Point(98, 75);
    this._P7起结字符Label.Name = "_P7起结字符Label";
    this._P7起结字符Label.Size = new System.Drawing.Size(41, 12);
    this._P7起结字符Label.TabIndex = 7;
    this._P7起结字符Label.Text = "起始";
    // 
    // _P9结束NumericUpDown
    // 
    this._P9结束NumericUpDown.Arithmetic = true;
    this._P9结束NumericUpDown.Location = new System.Drawing.Point(145, 44);
    // The maximum of 31 is the largest value the 5-bit end field can hold.
    this._P9结束NumericUpDown.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
    this._P9结束NumericUpDown.MaximumText = null;
    this._P9结束NumericUpDown.MinimumText = null;
    this._P9结束NumericUpDown.Name = "_P9结束NumericUpDown";
    this._P9结束NumericUpDown.Size = new System.Drawing.Size(100, 21);
    this._P9结束NumericUpDown.TabIndex = 14;
    this._P9结束NumericUpDown.Value = new decimal(new int[] { 31, 0, 0, 0 });
    this._P9结束NumericUpDown.ValueChanged += new EventHandler(闰年时间NumericUpDown_ValueChanged);
    // 
    // _P12闰年NumericUpDown
    // 
    this._P12闰年NumericUpDown.Anchor = AnchorStyles.Right;
    this._P12闰年NumericUpDown.AutoSize = true;
    this._P12闰年NumericUpDown.Location = new System.Drawing.Point(98, 48);
    this._P12闰年NumericUpDown.Name = "_P12闰年NumericUpDown";
    this._P12闰年NumericUpDown.Size = new System.Drawing.Size(41, 12);
    this._P12闰年NumericUpDown.TabIndex = 7;
    this._P12闰年NumericUpDown.Text = "结束";
    // 
    // _P12闰年时间NumericUpDown
    // 
    this._P12闰年时间NumericUpDown.Arithmetic = true;
    this._P12闰年时间NumericUpDown.Location = new System.Drawing.Point(145, 166);
    // 16777215 is 2^24 − 1, the largest value whose bits all lie in the 24 bits GetDecode reads;
    // this box has no change handler, so its value is only read when saving.
    this._P12闰年时间NumericUpDown.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
    this._P12闰年时间NumericUpDown.MaximumText = null;
    this._P12闰年时间NumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
    this._P12闰年时间NumericUpDown.MinimumText = null;
    this._P12闰年时间NumericUpDown.Name = "_P12闰年时间NumericUpDown";
    this._P12闰年时间NumericUpDown.Size = new System.Drawing.Size(100, 21);
    this._P12闰年时间NumericUpDown.TabIndex = 14;
    this._P12闰年时间NumericUpDown.Value = new decimal(new int[] { 1024, 0, 0, 0 });

    this._P11EraLabel.Anchor = AnchorStyles.Right;
    this._P11EraLabel.AutoSize = true;
    this._P11EraLabel.Location = new System.Drawing.Point(98, 170);
    this._P11EraLabel.Name = "_P11EraLabel";
    this._P11EraLabel.Size = new System.Drawing.Size(41, 12);
    this._P11EraLabel.TabIndex = 7;
    this._P11EraLabel.Text = "闰年";
    // 
    // 时间Label
    // 
    this._P2DateLocal美利坚合众国.BackColor = System.Drawing.Color.Silver;
    this._封装TableLayoutPanel.SetColumnSpan(this._P2DateLocal美利坚合众国, 2);
    this._P2DateLocal美利坚合众国.Dock = DockStyle.Fill;
    this._P2DateLocal美利坚合众国.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    this._P2DateLocal美利坚合众国.Location = new System.Drawing.Point(98, 20);
    this._P2DateLocal美利坚合众国.Name = "_P2DateLocal美利坚合众国";
    this._P2DateLocal美利坚合众国.Size = new System.Drawing.Size(300, 21);
    this._P2DateLocal美利坚合众国.TabIndex = 17;
    this._P2DateLocal美利坚合众国.Text = "全局/本地性";
    this._P2DateLocal美利坚合众国.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // _P5WeekstartSundayLabel
    // 
    this._P5WeekstartSundayLabel.Anchor = AnchorStyles.Right;
    this._P5WeekstartSundayLabel.AutoSize = true;
    this._P5WeekstartSundayLabel.Location = new System.Drawing.Point(98, 102);
    this._P5WeekstartSundayLabel.Name = "_P5WeekstartSundayLabel";
    this._P5WeekstartSundayLabel.Size = new System.Drawing.Size(41, 12);
    this._P5WeekstartSundayLabel.TabIndex = 7;
    this._P5WeekstartSundayLabel.Text = "闰年";
    // 
    // _P5编码NumericUpDown
    // 
    this._P5编码NumericUpDown.Arithmetic = true;
    this._P5编码NumericUpDown.Location = new System.Drawing.Point(145, 98);
    this._P5编码NumericUpDown.Maximum = new decimal(new int[] { 16776415, 0, 0, 0 });
    this._P5编码NumericUpDown.MaximumText = null;
    this._P5编码NumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
    this._P5编码NumericUpDown.MinimumText = null;
    this._P5编码NumericUpDown.Name = "_P12闰年时间NumericUpDown";
    this._P5编码NumericUpDown.Size = new System.Drawing.Size(100, 21);
    this._P5编码NumericUpDown.TabIndex = 14;
    this._P5编码NumericUpDown.Value = new decimal(new int[] { 2200, 0, 0, 0 });
    // The packed box alone uses the decode handler, which closes the loop with the start and end
    // boxes.
    this._P5编码NumericUpDown.ValueChanged += new EventHandler(闰年时间NumericUpDown_ValueChanged_Immediate);
    // 
    // 时间风格Label
    // 
    this._P6DirectionStyleLabel.BackColor = System.Drawing.Color.Silver;
    this._封装TableLayoutPanel.SetColumnSpan(this._P6DirectionStyleLabel, 2);
    this._P6DirectionStyleLabel.Dock = DockStyle.Fill;
    this._P6DirectionStyleLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    this._P6DirectionStyleLabel.Location = new System.Drawing.Point(98, 142);
    this._P6DirectionStyleLabel.Name = "时间风格Label";
    this._P6DirectionStyleLabel.Size = new System.Drawing.Size(300, 21);
    this._P6DirectionStyleLabel.TabIndex = 17;
    this._P6DirectionStyleLabel.Text = "全局/本地性";
    this._P6DirectionStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // 通用模式Label
    // 
    this._正常木铎路TableLayoutPanel.BackColor = System.Drawing.Color.Silver;
    this._正常木铎路TableLayoutPanel.Dock = DockStyle.Top;
    this._正常木铎路TableLayoutPanel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
    this._正常木铎路TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
    this._正常木铎路TableLayoutPanel.Name = "通用模式Label";
    this._正常木铎路TableLayoutPanel.Size = new System.Drawing.Size(502, 21);
    this._正常木铎路TableLayoutPanel.TabIndex = 0;
    this._正常木铎路TableLayoutPanel.Text = "系统时区/时间设置";
    this._正常木铎路TableLayoutPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // 布局UserControlMainPage
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this._封装TableLayoutPanel);
    this.Controls.Add(this._正常木铎路TableLayoutPanel);
    this.DoubleBuffered = true;
    this.Name = "页UserControlMainPage";
    this.Size = new System.Drawing.Size(502, 234);
    // Load runs the first display, and Validated saves the edits back.
    Load += new EventHandler(首页UserControlMainPage_Load);
    Validated += new EventHandler(首页UserControlMainPage_Validated);
    _封装TableLayoutPanel.ResumeLayout(false);
    _封装TableLayoutPanel.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)_P8起始NumericUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)_P9结束NumericUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)_P12闰年时间NumericUpDown).EndInit();
    ((System.ComponentModel.ISupportInitialize)_P5编码NumericUpDown).EndInit();
    this.ResumeLayout(false);
  }

  #endregion  方法

  #region  字段

  /// <summary>
  /// This factory supplies the dispatcher used to fetch rules and to register the refresh callback.
  /// </summary>
  private ViewFactory _parts;
  private FieldVisibility _clockParts;
  /// <summary>
  /// It holds the rules object from the most recent fetch, and Save writes into this same instance.
  /// </summary>
  private LayoutRules _userData;
  private ReadOnlyCollection<TimeZoneInfo> _sysTimeZones;
  /// <summary>
  /// While true, edits to the start and end boxes do not re-encode the packed value.
  /// </summary>
  private bool _loading;

  private IContainer components;
  private System.Windows.Forms.TableLayoutPanel _封装TableLayoutPanel;
  private System.Windows.Forms.Label _正常木铎路TableLayoutPanel;
  private JALBETIX.Windows.Forms.ExNumericUpDown _P8起始NumericUpDown;
  private JALBETIX.Windows.Forms.ExNumericUpDown _P9结束NumericUpDown;
  private System.Windows.Forms.Label _P12闰年NumericUpDown;
  private System.Windows.Forms.Label _P7起结字符Label;
  private System.Windows.Forms.Label _P2DateLocal美利坚合众国;
  private System.Windows.Forms.Label _P6DirectionStyleLabel;
  private System.Windows.Forms.Label _P5WeekstartSundayLabel;
  private System.Windows.Forms.Label _P11EraLabel;
  private JALBETIX.Windows.Forms.ExNumericUpDown _P12闰年时间NumericUpDown;
  private JALBETIX.Windows.Forms.ExNumericUpDown _P5编码NumericUpDown;

  #endregion  字段

}
