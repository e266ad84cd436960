/*
 * A WinForms user control that binds three combo boxes (series, product, version) plus a
 * function-code combo and a set of function checkboxes, and reports the chosen product and version
 * to subscribers. Load fills the product list from ChannelDirectory.ScanEnabledChannels and
 * restores the saved index. Each product change rebinds the versions and function codes, shows or
 * hides the checkboxes, resizes the panel and invokes mProductSelected. Picking a function code
 * either copies preset flags from CodeTable.Presets or switches to manual mode, tracked by
 * isDR8700Custom, where GetFunctionFlags builds a bit mask from the checkboxes.
 */
using JALBETIX.TR8500.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class BatchSettingsPanel : UserControl
{
  /// <summary>
  /// True only while manual mode is on. It decides whether GetCustomFunction reads the combo key or
  /// combines checkbox bits, and whether the checkbox handlers enforce their exclusions.
  /// </summary>
  private bool isDR8700Custom = false;
  /// <summary>
  /// Subscriber list changed through AddSelectionChanged and RemoveSelectionChanged, and invoked on
  /// both product and version changes.
  /// </summary>
  private BatchSettingsPanel.SelectionChangedHandler mProductSelected;
  private UsbDeviceNode mCurrentProduct;
  private bool isProductLocked = false;
  private IContainer components;
  private TableLayoutPanel tableLayoutPanel1;
  private Label label1;
  private Label label4;
  private ComboBox comboBoxProducts;
  private ComboBox comboBoxVersions;
  private Label label2;
  private CheckBox checkBox1;
  private CheckBox checkBox2;
  private CheckBox checkBox3;
  private CheckBox checkBox4;
  private ComboBox comboBoxCustom;
  private Label label3;
  private ComboBox productModelComboBox;
  private CheckBox checkBoxHighFreq;
  private CheckBox checkBox4G;
  /// <summary>
  /// Modified flag behind IsModified and SetModified; Load resets it, and nothing else here sets
  /// it.
  /// </summary>
  private bool isInner = false;

  public BatchSettingsPanel()
  {
    this.InitializeComponent();
  }

  /// <summary>
  /// Adds without a lock: it combines the handler with the list it read, and CompareExchange stores
  /// the result only if the field still holds that list. If another thread changed the field in
  /// between, the loop retries with the newer list, so no concurrent add is lost.
  /// </summary>
  public void AddSelectionChanged(BatchSettingsPanel.SelectionChangedHandler eventHandler)
  {
    BatchSettingsPanel.SelectionChangedHandler invokeEventHandler = this.mProductSelected;
    BatchSettingsPanel.SelectionChangedHandler current;
    do
    {
      current = invokeEventHandler;
      BatchSettingsPanel.SelectionChangedHandler value = (BatchSettingsPanel.SelectionChangedHandler) Delegate.Combine((Delegate) current, (Delegate) eventHandler);
      invokeEventHandler = System.Threading.Interlocked.CompareExchange<BatchSettingsPanel.SelectionChangedHandler>(ref this.mProductSelected, value, current);
    }
    while (invokeEventHandler != current);
  }

  /// <summary>
  /// Same retry loop as AddSelectionChanged; Delegate.Remove returns the list unchanged when the
  /// handler is not in it.
  /// </summary>
  public void RemoveSelectionChanged(BatchSettingsPanel.SelectionChangedHandler eventHandler)
  {
    BatchSettingsPanel.SelectionChangedHandler invokeEventHandler = this.mProductSelected;
    BatchSettingsPanel.SelectionChangedHandler current;
    do
    {
      current = invokeEventHandler;
      BatchSettingsPanel.SelectionChangedHandler value = (BatchSettingsPanel.SelectionChangedHandler) Delegate.Remove((Delegate) current, (Delegate) eventHandler);
      invokeEventHandler = System.Threading.Interlocked.CompareExchange<BatchSettingsPanel.SelectionChangedHandler>(ref this.mProductSelected, value, current);
    }
    while (invokeEventHandler != current);
  }

  public bool IsModified()
  {
    return this.isInner;
  }

  public void SetModified(bool modified)
  {
    this.isInner = modified;
  }

  public string GetSelectedKey()
  {
    return this.GetKey();
  }

  public UsbDeviceNode SelectedProduct()
  {
    return this.comboBoxProducts.SelectedItem as UsbDeviceNode;
  }

  /// <summary>
  /// FindString matches the first item whose display text starts with ProductName, ignoring case;
  /// with no match (-1) the current selection stays.
  /// </summary>
  public void SelectProduct(UsbDeviceNode product)
  {
    int num = this.comboBoxProducts.FindString(product.ProductName);
    if (num == -1)
      return;
    this.comboBoxProducts.SelectedIndex = num;
  }

  public bool IsProductLocked()
  {
    return this.isProductLocked;
  }

  /// <summary>
  /// Locking hides the series row, but unlocking does not show it again.
  /// </summary>
  public void SetProductLocked(bool isLocked)
  {
    this.isProductLocked = isLocked;
    this.comboBoxProducts.Enabled = !this.isProductLocked;
    if (!isLocked)
      return;
    this.label3.Visible = this.productModelComboBox.Visible = false;
  }

  public ChannelTone SelectedVariant()
  {
    return this.comboBoxVersions.SelectedItem as ChannelTone;
  }

  public void SelectVariant(ChannelTone software)
  {
    int num = this.comboBoxVersions.FindString(software.Description);
    if (num == -1)
      return;
    this.comboBoxVersions.SelectedIndex = num;
  }

  public void SetVariantEnabled(bool lockVersion)
  {
    if (lockVersion)
      this.comboBoxVersions.Enabled = false;
    else
      this.comboBoxVersions.Enabled = true;
  }

  public int GetFunctionFlags()
  {
    return this.GetCustomFunction();
  }

  /// <summary>
  /// Does nothing when the selected product has functions disabled. Setting SelectedIndex can raise
  /// comboBoxCustom_SelectedIndexChanged, which may switch modes; loadCustomFunction then
  /// overwrites the checkbox states with this entry's flags.
  /// </summary>
  public void SelectFunction(FunctionEntry function)
  {
    if (!this.SelectedProduct().GetIsEnabled())
      return;
    int num = this.comboBoxCustom.FindString(function.Description);
    if (num == -1)
      return;
    this.comboBoxCustom.SelectedIndex = num;
    this.loadCustomFunction(function);
  }

  public int SelectedVariantIndex()
  {
    return this.comboBoxVersions.SelectedIndex;
  }

  public int SelectedProductIndex()
  {
    return this.comboBoxProducts.SelectedIndex;
  }

  public bool IsValid()
  {
    return true;
  }

  /// <summary>
  /// The product combo follows the lock state rather than enable.
  /// </summary>
  public void SetFunctionsEnabled(bool enable)
  {
    this.SetSelectionEnable(enable);
  }

  private void BatchSettingsPanel_Load(object sender, EventArgs e)
  {
    this.isInner = false;
    this.productModelComboBox.ValueMember = "PModel";
    this.productModelComboBox.DisplayMember = "PName";
    this.productModelComboBox.DataSource = BatchCatalog.AllSeries;
    this.label3.Visible = this.productModelComboBox.Visible = false;
    this.productModelComboBox.SelectedIndex = 0;
    this.checkBoxHighFreq.Visible = false;
    // Key and Value match the KeyValuePair list the product handler binds, so SelectedValue
    // becomes the function code.
    this.comboBoxCustom.ValueMember = "Key";
    this.comboBoxCustom.DisplayMember = "Value";
    this.label3.Text = ResourceText.GetText(8746);
    this.label1.Text = ResourceText.GetText(7169);
    this.label4.Text = ResourceText.GetText(7170);
    this.label2.Text = ResourceText.GetText(1556);
    this.comboBoxProducts.DisplayMember = "Name";
    this.comboBoxProducts.DataSource = (object) ChannelDirectory.ScanEnabledChannels();
    // The saved index is applied only when it lies inside the scanned list. Setting it
    // raises comboBoxProducts_SelectedIndexChanged, which fills the versions and custom lists.
    if (Settings.Default.BatchLastModel >= -1 && Settings.Default.BatchLastModel < this.comboBoxProducts.Items.Count)
      this.comboBoxProducts.SelectedIndex = Settings.Default.BatchLastModel;
    this.checkBox3.Text = ResourceText.GetText(1549);
    this.checkBox4G.Text = ResourceText.GetText(1554);
    this.checkBox2.Text = ResourceText.GetText(1548);
    this.checkBox1.Text = ResourceText.GetText(4439);
    this.checkBox4.Text = ResourceText.GetText(544);
    // The checkboxes start disabled and not clickable until manual mode is entered.
    this.SetCustomControlEnable(false);
  }

  private void comboBoxProducts_SelectedIndexChanged(object sender, EventArgs e)
  {
    UsbDeviceNode definition = this.comboBoxProducts.SelectedItem as UsbDeviceNode;
    if (definition != null)
    {
      this.checkBoxHighFreq.Checked = definition.GetIsVerbose();
      this.mCurrentProduct = definition;
      this.comboBoxVersions.DisplayMember = "Description";
      this.comboBoxVersions.DataSource = (object) definition.GetInterfaces();
      // Falls back to the first version; this assumes GetInterfaces returned at least one item.
      if (this.comboBoxVersions.SelectedItem == null)
        this.comboBoxVersions.SelectedIndex = 0;
      if (definition.GetIsEnabled())
      {
        // Pairs each sub-config's CodeNumber with its Name. Binding the list can raise
        // comboBoxCustom_SelectedIndexChanged, which loads presets or enters manual mode for the
        // first code.
        List<KeyValuePair<int, string>> keyValuePairList = new List<KeyValuePair<int, string>>();
        int length = definition.GetSubConfigs().Length;
        for (int index = 0; index < length; ++index)
        {
          FunctionEntry productFunction = definition.GetSubConfigs()[index];
          keyValuePairList.Add(new KeyValuePair<int, string>(productFunction.CodeNumber, productFunction.Name));
        }
        this.comboBoxCustom.DataSource = (object) keyValuePairList;
        this.label2.Visible = this.comboBoxCustom.Visible = true;
        this.checkBox2.Visible = this.checkBox1.Visible = this.checkBox4.Visible = true;
        // Only one of checkBox3 and checkBox4G is shown at a time, in grid rows 4 and 5.
        if (definition.GetIsTracing())
        {
          this.checkBox3.Visible = false;
          this.checkBox4G.Visible = true;
        }
        else
        {
          this.checkBox3.Visible = true;
          this.checkBox4G.Visible = false;
        }
        // 500x200 leaves room for the function rows; 500x60 collapses the panel to the product and
        // version rows.
        this.Size = new System.Drawing.Size(500, 200);
      }
      else
      {
        this.label2.Visible = this.comboBoxCustom.Visible = false;
        this.checkBox3.Visible = this.checkBox4G.Visible = this.checkBox2.Visible = this.checkBox1.Visible = this.checkBox4.Visible = false;
        this.Size = new System.Drawing.Size(500, 60);
      }
      // Binding the versions above may already have notified subscribers through
      // comboBoxVersions_SelectedIndexChanged, so one product change can reach them twice.
      if (this.mProductSelected != null)
        this.mProductSelected(definition.GetSerialNumber(), this.comboBoxVersions.SelectedItem as ChannelTone);
    }
    else
      this.comboBoxVersions.DataSource = (object) null;
  }

  private void comboBoxCustom_SelectedIndexChanged(object sender, EventArgs e)
  {
    // Ignores events where SelectedValue is not yet an int, such as null during binding.
    if (!(this.comboBoxCustom.SelectedValue is int))
      return;
    // Leaving manual mode makes the checkboxes read-only again before the new code is applied.
    if (this.isDR8700Custom)
    {
      this.isDR8700Custom = false;
      this.SetCustomControlEnable(false);
    }
    int codeNumber = (int) this.comboBoxCustom.SelectedValue;
    bool flag = true;
    // A code found in CodeTable.Presets loads its preset flags. A code not found there switches the
    // panel to manual picking.
    foreach (FunctionEntry productFunction in CodeTable.Presets)
    {
      // The loop does not stop at a match, so with duplicate codes the last entry's flags are the
      // ones shown.
      if (codeNumber == productFunction.CodeNumber)
      {
        flag = false;
        this.loadCustomFunction(productFunction);
      }
    }
    if (!flag)
      return;
    this.enableManualFunction();
  }

  private void loadCustomFunction(FunctionEntry function)
  {
    this.checkBox3.Checked = function.System8100Function;
    this.checkBox4G.Checked = function.System8200Function;
    this.checkBox2.Checked = function.IPFunction;
    this.checkBox1.Checked = function.SimulcastFunction;
    this.checkBox4.Checked = function.UpgradeFunction;
  }

  /// <summary>
  /// Starting state: checkBox3, checkBox2 and checkBox1 are cleared, and checkBox4 is checked and
  /// locked, so GetCustomFunction returns 256 until the user changes something. Clearing checkBox2
  /// runs its handler, which also disables checkBox1; checkBox4G keeps its previous state.
  /// </summary>
  private void enableManualFunction()
  {
    this.isDR8700Custom = true;
    this.SetCustomControlEnable(true);
    this.checkBox3.Checked = false;
    this.checkBox2.Checked = false;
    this.checkBox1.Checked = false;
    this.checkBox4.Checked = true;
    this.checkBox4.Enabled = false;
    this.checkBox1.Enabled = false;
  }

  /// <summary>
  /// With AutoCheck off, clicks no longer toggle the boxes, but code can still set Checked, so
  /// presets stay visible on read-only boxes.
  /// </summary>
  private void SetCustomControlEnable(bool Enable)
  {
    this.checkBox4.Enabled = Enable;
    this.checkBox1.Enabled = Enable;
    this.checkBox4G.Enabled = Enable;
    this.checkBox2.Enabled = this.checkBox3.Enabled = Enable;
    this.checkBox2.AutoCheck = this.checkBox3.AutoCheck = this.checkBox4G.AutoCheck = this.checkBox1.AutoCheck = this.checkBox4.AutoCheck = Enable;
  }

  private void SetSelectionEnable(bool enable)
  {
    this.comboBoxProducts.Enabled = !this.IsProductLocked();
    this.comboBoxVersions.Enabled = enable;
    this.comboBoxCustom.Enabled = enable;
  }

  /// <summary>
  /// Returns null when no version is selected. Versions are unbound whenever no product is
  /// selected, so a non-null version implies a product.
  /// </summary>
  private string GetKey()
  {
    UsbDeviceNode product = this.comboBoxProducts.SelectedItem as UsbDeviceNode;
    ChannelTone definition = this.comboBoxVersions.SelectedItem as ChannelTone;
    return definition == null ? null : product.GetSerialNumber();
  }

  /// <summary>
  /// Preset mode returns the combo key directly. Manual mode ORs the bits: checkBox2, checkBox1 and
  /// checkBox4 checked give 1|16|256 = 273. checkBox4G adds no bit.
  /// </summary>
  private int GetCustomFunction()
  {
    int num = 0;
    if (!this.isDR8700Custom)
      num = (int) this.comboBoxCustom.SelectedValue;
    else
    {
      if (this.checkBox3.Checked)
        num |= 2;
      if (this.checkBox2.Checked)
        num |= 1;
      if (this.checkBox1.Checked)
        num |= 16;
      if (this.checkBox4.Checked)
        num |= 256;
    }
    return num;
  }

  /// <summary>
  /// Also wired to checkBox4G, but the test reads checkBox3 whichever box raised the event.
  /// </summary>
  private void checkBox3_CheckedChanged(object sender, EventArgs e)
  {
    if (!this.isDR8700Custom || !this.checkBox3.Checked)
      return;
    this.checkBox2.Checked = false;
  }

  /// <summary>
  /// In manual mode checkBox2 and checkBox3 exclude each other, and checkBox1 is enabled only while
  /// checkBox2 is checked. For example, unchecking checkBox2 also unchecks and disables checkBox1.
  /// </summary>
  private void checkBox2_CheckedChanged(object sender, EventArgs e)
  {
    if (!this.isDR8700Custom)
      return;
    if (!this.checkBox2.Checked)
    {
      this.checkBox1.Checked = false;
      this.checkBox1.Enabled = false;
      return;
    }
    this.checkBox1.Enabled = true;
    this.checkBox3.Checked = false;
  }

  private void comboBoxVersions_SelectedIndexChanged(object sender, EventArgs e)
  {
    UsbDeviceNode hdProduct = this.comboBoxProducts.SelectedItem as UsbDeviceNode;
    // Skipped when nothing is subscribed or no product is selected, and below when no version is
    // selected.
    if (hdProduct == null || this.mProductSelected == null)
      return;
    ChannelTone definition = this.comboBoxVersions.SelectedItem as ChannelTone;
    if (definition == null)
      return;
    this.mProductSelected(hdProduct.GetSerialNumber(), definition);
  }

  private void productModelComboBox_SelectedIndexChanged(object sender, EventArgs e)
  {
    if (!(this.productModelComboBox.SelectedValue is int))
      return;
    this.comboBoxProducts.DisplayMember = "Name";
    // Rebinds the same scan whatever series is chosen; this raises the product change handler
    // again.
    this.comboBoxProducts.DataSource = (object) ChannelDirectory.ScanEnabledChannels();
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Grid rows: 0 series, 1 product, 2 version, 3 function code, 4 to 8 checkboxes.
  /// checkBoxHighFreq sits in column 2 across rows 4 and 5 and is disabled, so it only displays
  /// GetIsVerbose. Load replaces most of these texts with ResourceText strings.
  /// </summary>
  private void InitializeComponent()
  {
    this.tableLayoutPanel1 = new TableLayoutPanel();
    this.label1 = new Label();
    this.label4 = new Label();
    this.comboBoxProducts = new ComboBox();
    this.comboBoxVersions = new ComboBox();
    this.label2 = new Label();
    this.checkBox1 = new CheckBox();
    this.checkBox2 = new CheckBox();
    this.checkBox3 = new CheckBox();
    this.checkBox4 = new CheckBox();
    this.comboBoxCustom = new ComboBox();
    this.label3 = new Label();
    this.productModelComboBox = new ComboBox();
    this.checkBoxHighFreq = new CheckBox();
    this.checkBox4G = new CheckBox();
    this.tableLayoutPanel1.SuspendLayout();
    this.SuspendLayout();
    this.tableLayoutPanel1.AutoSize = true;
    this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.tableLayoutPanel1.ColumnCount = 3;
    this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
    this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
    this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
    this.tableLayoutPanel1.Controls.Add((Control) this.label1, 0, 1);
    this.tableLayoutPanel1.Controls.Add((Control) this.label4, 0, 2);
    this.tableLayoutPanel1.Controls.Add((Control) this.comboBoxProducts, 1, 1);
    this.tableLayoutPanel1.Controls.Add((Control) this.comboBoxVersions, 1, 2);
    this.tableLayoutPanel1.Controls.Add((Control) this.label2, 0, 3);
    this.tableLayoutPanel1.Controls.Add((Control) this.checkBox1, 1, 7);
    this.tableLayoutPanel1.Controls.Add((Control) this.checkBox2, 1, 6);
    this.tableLayoutPanel1.Controls.Add((Control) this.checkBox3, 1, 4);
    this.tableLayoutPanel1.Controls.Add((Control) this.checkBox4, 1, 8);
    this.tableLayoutPanel1.Controls.Add((Control) this.comboBoxCustom, 1, 3);
    this.tableLayoutPanel1.Controls.Add((Control) this.label3, 0, 0);
    this.tableLayoutPanel1.Controls.Add((Control) this.productModelComboBox, 1, 0);
    this.tableLayoutPanel1.Controls.Add((Control) this.checkBoxHighFreq, 2, 4);
    this.tableLayoutPanel1.Controls.Add((Control) this.checkBox4G, 1, 5);
    this.tableLayoutPanel1.Dock = DockStyle.Fill;
    this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
    this.tableLayoutPanel1.Name = "tableLayoutPanel1";
    this.tableLayoutPanel1.RowCount = 12;
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel1.Size = new System.Drawing.Size(310, 222);
    this.tableLayoutPanel1.TabIndex = 3;
    this.label1.Anchor = AnchorStyles.Right;
    this.label1.AutoSize = true;
    this.label1.Location = new System.Drawing.Point(57, 33);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(35, 12);
    this.label1.TabIndex = 0;
    this.label1.Text = "产品：";
    this.label4.Anchor = AnchorStyles.Right;
    this.label4.AutoSize = true;
    this.label4.Location = new System.Drawing.Point(3, 59);
    this.label4.Name = "label4";
    this.label4.Size = new System.Drawing.Size(89, 12);
    this.label4.TabIndex = 1;
    this.label4.Text = "软件工程版本：";
    this.tableLayoutPanel1.SetColumnSpan((Control) this.comboBoxProducts, 2);
    this.comboBoxProducts.Dock = DockStyle.Fill;
    this.comboBoxProducts.DropDownStyle = ComboBoxStyle.DropDownList;
    this.comboBoxProducts.FormattingEnabled = true;
    this.comboBoxProducts.Location = new System.Drawing.Point(98, 29);
    this.comboBoxProducts.Name = "comboBoxProducts";
    this.comboBoxProducts.Size = new System.Drawing.Size(209, 20);
    this.comboBoxProducts.TabIndex = 0;
    this.comboBoxProducts.SelectedIndexChanged += new EventHandler(this.comboBoxProducts_SelectedIndexChanged);
    this.tableLayoutPanel1.SetColumnSpan((Control) this.comboBoxVersions, 2);
    this.comboBoxVersions.Dock = DockStyle.Fill;
    this.comboBoxVersions.DropDownStyle = ComboBoxStyle.DropDownList;
    this.comboBoxVersions.FormattingEnabled = true;
    this.comboBoxVersions.Location = new System.Drawing.Point(98, 55);
    this.comboBoxVersions.Name = "comboBoxVersions";
    this.comboBoxVersions.Size = new System.Drawing.Size(209, 20);
    this.comboBoxVersions.TabIndex = 1;
    this.comboBoxVersions.SelectedIndexChanged += new EventHandler(this.comboBoxVersions_SelectedIndexChanged);
    this.label2.Anchor = AnchorStyles.Right;
    this.label2.AutoSize = true;
    this.label2.Location = new System.Drawing.Point(33, 85);
    this.label2.Name = "label2";
    this.label2.Size = new System.Drawing.Size(59, 12);
    this.label2.TabIndex = 13;
    this.label2.Text = "附加功能：";
    this.checkBox1.AutoSize = true;
    this.checkBox1.Location = new System.Drawing.Point(98, 173);
    this.checkBox1.Name = "checkBox1";
    this.checkBox1.Size = new System.Drawing.Size(72, 16);
    this.checkBox1.TabIndex = 17;
    this.checkBox1.Text = "IP网关功能";
    this.checkBox1.UseVisualStyleBackColor = true;
    this.checkBox2.AutoSize = true;
    this.checkBox2.Location = new System.Drawing.Point(98, 151);
    this.checkBox2.Name = "checkBox2";
    this.checkBox2.Size = new System.Drawing.Size(60, 16);
    this.checkBox2.TabIndex = 17;
    this.checkBox2.Text = "扩展频率";
    this.checkBox2.UseVisualStyleBackColor = true;
    this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
    this.checkBox3.AutoSize = true;
    this.checkBox3.Location = new System.Drawing.Point(98, 107);
    this.checkBox3.Name = "checkBox3";
    this.checkBox3.Size = new System.Drawing.Size(72, 16);
    this.checkBox3.TabIndex = 17;
    this.checkBox3.Text = "转发器功能";
    this.checkBox3.UseVisualStyleBackColor = true;
    this.checkBox3.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
    this.checkBox4.AutoSize = true;
    this.checkBox4.Location = new System.Drawing.Point(98, 195);
    this.checkBox4.Name = "checkBox4";
    this.checkBox4.Size = new System.Drawing.Size(48, 16);
    this.checkBox4.TabIndex = 18;
    this.checkBox4.Text = "中继";
    this.checkBox4.UseVisualStyleBackColor = true;
    this.tableLayoutPanel1.SetColumnSpan((Control) this.comboBoxCustom, 2);
    this.comboBoxCustom.Dock = DockStyle.Fill;
    this.comboBoxCustom.DropDownStyle = ComboBoxStyle.DropDownList;
    this.comboBoxCustom.FormattingEnabled = true;
    this.comboBoxCustom.Location = new System.Drawing.Point(98, 81);
    this.comboBoxCustom.Name = "comboBoxCustom";
    this.comboBoxCustom.Size = new System.Drawing.Size(209, 20);
    this.comboBoxCustom.TabIndex = 19;
    this.comboBoxCustom.SelectedIndexChanged += new EventHandler(this.comboBoxCustom_SelectedIndexChanged);
    this.label3.Anchor = AnchorStyles.Right;
    this.label3.AutoSize = true;
    this.label3.Location = new System.Drawing.Point(33, 7);
    this.label3.Name = "label3";
    this.label3.Size = new System.Drawing.Size(59, 12);
    this.label3.TabIndex = 0;
    this.label3.Text = "产品系列：";
    this.tableLayoutPanel1.SetColumnSpan((Control) this.productModelComboBox, 2);
    this.productModelComboBox.Dock = DockStyle.Fill;
    this.productModelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    this.productModelComboBox.FormattingEnabled = true;
    this.productModelComboBox.Location = new System.Drawing.Point(98, 3);
    this.productModelComboBox.Name = "productModelComboBox";
    this.productModelComboBox.Size = new System.Drawing.Size(209, 20);
    this.productModelComboBox.TabIndex = 0;
    this.productModelComboBox.SelectedIndexChanged += new EventHandler(this.productModelComboBox_SelectedIndexChanged);
    this.checkBoxHighFreq.AutoSize = true;
    this.checkBoxHighFreq.Enabled = false;
    this.checkBoxHighFreq.Location = new System.Drawing.Point(265, 107);
    this.checkBoxHighFreq.Name = "checkBoxHighFreq";
    this.tableLayoutPanel1.SetRowSpan((Control) this.checkBoxHighFreq, 2);
    this.checkBoxHighFreq.Size = new System.Drawing.Size(42, 16);
    this.checkBoxHighFreq.TabIndex = 18;
    this.checkBoxHighFreq.Text = "高频";
    this.checkBoxHighFreq.UseVisualStyleBackColor = true;
    this.checkBox4G.AutoSize = true;
    this.checkBox4G.Location = new System.Drawing.Point(98, 129);
    this.checkBox4G.Name = "checkBox4G";
    this.checkBox4G.Size = new System.Drawing.Size(72, 16);
    this.checkBox4G.TabIndex = 17;
    this.checkBox4G.Text = "4G 中继器";
    this.checkBox4G.UseVisualStyleBackColor = true;
    this.checkBox4G.CheckedChanged += new EventHandler(this.checkBox3_CheckedChanged);
    this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.Controls.Add((Control) this.tableLayoutPanel1);
    this.Name = "DR8500BatchRegControl";
    this.Size = new System.Drawing.Size(310, 222);
    this.Load += new System.EventHandler(this.BatchSettingsPanel_Load);
    this.tableLayoutPanel1.ResumeLayout(false);
    this.tableLayoutPanel1.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();
  }

  /// <summary>
  /// The first argument is the product's GetSerialNumber value. The version can be null on the
  /// product change path.
  /// </summary>
  public delegate void SelectionChangedHandler(string kernel, ChannelTone version);
}
