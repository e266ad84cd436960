/*
 * Hosts the main editing window for one device document: a navigation tree on the left and, on the
 * right, a shared area of feature panels of which only one is visible at a time. On load the form
 * builds tree nodes and panels from the device provider's feature flags, selects the root node,
 * and records a serialized snapshot of the document. After that, each selection in the tree swaps
 * the visible panel by matching the node's Name, or its parent's Name, against lookup tables built
 * once. A context menu on the tree adds, copies, pastes, deletes, renames and sorts the signals of
 * the first cache entry, and keeps the tree's child nodes in step with that entry's signal list.
 * When the form closes, a fresh serialization is compared with the snapshot to decide whether to
 * ask about saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using JALBETIX.TR8500;
using JALBETIX.TR8500.BaseClass;
using JALBETIX.TR8500.BaseClass.Datas;
using JALBETIX.TR8500.Properties;
using System.Drawing;

/// <summary>
/// Form that binds one ViewFactory document to the tree and the panels. Every panel and menu action
/// reads the document through viewFactory.GetDispatcher() or GetDeviceProvider(), so the form holds
/// no copy of document data beyond the snapshot string.
/// </summary>
public sealed class MainForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Document source for every panel and handler. Panels receive it by ref, so their constructors
    /// can reassign this field. It stays null only when the constructor was given null, and in that
    /// case the form closes itself at once.
    /// </summary>
    private ViewFactory viewFactory;
    /// <summary>
    /// Path of the document's file. Null is allowed, and SetFilePath then shows a resource title
    /// instead of a file name.
    /// </summary>
    private string filePath;
    /// <summary>
    /// Panel shown now in the upper content area. OnAfterSelect compares it with its value before
    /// the lookup to decide whether anything must be shown or hidden.
    /// </summary>
    private System.Windows.Forms.Control currentPanel;
    /// <summary>
    /// Fallback panel that CreatePanels builds whenever a factory exists. It serves group nodes and
    /// any node that no lookup table maps.
    /// </summary>
    private TextInfoPanel textInfoPanel;
    /// <summary>
    /// Each panel field from here down is created in CreatePanels only when its feature flag is
    /// set, so any of them may be null. The lookups can then assign null to currentPanel.
    /// </summary>
    private OverviewPanel overviewPanel;
    private SettingsPanel2 settingsPanel2;
    private CacheSettingsPanel cacheSettingsPanel;
    /// <summary>
    /// Tied to the water-flow flag, not to a time-zone node. It is created in CreatePanels, or
    /// later in ShowNavigationTree when the water-flow node has to be inserted, and
    /// SelectPanelByName shows it for the "WaterFlads" node.
    /// </summary>
    private TimeZonePickerPanel timeZonePickerPanel;
    private UnitPanel unitPanel;
    private NetworkSettingsControl networkSettingsControl;
    private SettingsPanel settingsPanel;
    private PackedValueEditor packedValueEditor;
    private PinPanel pinPanel;
    private EncryptDataEditor encryptDataEditor;
    private RecordListControl recordListControl;
    private GraphPanel graphPanel;
    private RowOrderControl rowOrderControl;
    private SignalSettingsControl signalSettingsControl;
    private OptionsPanel optionsPanel;
    /// <summary>
    /// Root of the navigation tree, with Name "Device". CreateNodes builds it and
    /// ShowNavigationTree puts it into the view.
    /// </summary>
    private System.Windows.Forms.TreeNode deviceNode;
    /// <summary>
    /// The Name strings set on these node fields ("Address", "System", "Hardware" and so on) are
    /// the keys that SelectPanelByName and SelectPanelByParentName look up. Changing a Name without
    /// changing the tables leaves that node showing only the fallback panel.
    /// </summary>
    private System.Windows.Forms.TreeNode addressNode;
    private System.Windows.Forms.TreeNode selectionNode;
    private System.Windows.Forms.TreeNode cacheReadNode;
    private System.Windows.Forms.TreeNode locationNode;
    private System.Windows.Forms.TreeNode autoTestNode;
    private System.Windows.Forms.TreeNode systemNode;
    private System.Windows.Forms.TreeNode debugDeviceNode;
    private System.Windows.Forms.TreeNode hardwareNode;
    private System.Windows.Forms.TreeNode principalCommNode;
    private System.Windows.Forms.TreeNode logCommNode;
    private System.Windows.Forms.TreeNode busCommNode;
    private System.Windows.Forms.TreeNode quickNode;
    private System.Windows.Forms.TreeNode flowProtocolNode;
    /// <summary>
    /// Parent of one child node per signal of the first cache entry (FindEntry(0)). Many handlers
    /// decide what to do by comparing SelectedNode, or SelectedNode.Parent, with this exact
    /// reference.
    /// </summary>
    private System.Windows.Forms.TreeNode dataNode;
    private System.Windows.Forms.TreeNode waterFlowNode;
    private System.Windows.Forms.TreeNode consumerNode;
    /// <summary>
    /// Starting node for the four navigation-bar buttons. Their handlers read its PrevNode,
    /// NextNode and Parent.
    /// </summary>
    private System.Windows.Forms.TreeNode navigationNode;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.SplitContainer mainSplitContainer;
    private System.Windows.Forms.TreeView navigationTreeView;
    private System.Windows.Forms.SplitContainer contentSplitContainer;
    private System.Windows.Forms.RichTextBox messageTextBox;
    private System.Windows.Forms.ContextMenuStrip deviceMenu;
    private System.Windows.Forms.ToolStripMenuItem deviceMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addWaterFlowAreaMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addPipeGroupMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addAddressDataMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addUserMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addAddressChannelMenuItem;
    private System.Windows.Forms.ToolStripSeparator separator1;
    private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem renameMenuItem;
    private System.Windows.Forms.ToolStripMenuItem groupMenuItem;
    private System.Windows.Forms.ToolStripMenuItem groupByCodeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem groupByTypeMenuItem;
    private System.Windows.Forms.ToolStripSeparator separator2;
    private System.Windows.Forms.ToolStripMenuItem noGroupMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addHmiMenuItem;
    private System.Windows.Forms.ImageList nodeImageList;
    private System.Windows.Forms.ToolStripMenuItem newFromDataMenuItem;
    private System.Windows.Forms.ToolStripMenuItem oldFromDataMenuItem;
    private System.Windows.Forms.ToolStripMenuItem printViewMenuItem;
    private System.Windows.Forms.SplitContainer dockableListSplitContainer;
    private System.Windows.Forms.TableLayoutPanel navigationPanel;
    private System.Windows.Forms.Label navigationLabel;
    private System.Windows.Forms.Button originButton;
    private System.Windows.Forms.Button prevButton;
    private System.Windows.Forms.Button upButton;
    private System.Windows.Forms.Button closeButton;
    private System.Windows.Forms.ToolStripMenuItem exportSvgMenuItem;
    private System.Windows.Forms.ToolStripSeparator separator3;
    private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem newMenuItem;
    /// <summary>
    /// Base64 text of the document as serialized by StoreSnapshot. When it is null or empty,
    /// IsModified reports no changes, so the closing prompt is skipped.
    /// </summary>
    private string savedSnapshot;
    /// <summary>
    /// Needs a non-null factory. With null, InitializeComponent is skipped and Close is called, so
    /// the form has no controls and no event wiring.
    /// </summary>
    internal MainForm(ViewFactory factory)
    {
        if (factory != null)	{
            this.viewFactory = factory;
            this.InitializeComponent();
            // Clears the icon that InitializeComponent has just loaded from the form's resources.
            this.Icon = null;
        }	else	{
            this.Close();
        }
    }

    /// <summary>
    /// Returns the factory reference passed to the constructor. Callers share the same document
    /// object as the form.
    /// </summary>
    internal ViewFactory GetDocument()	{
        return this.viewFactory;
    }

    public string GetFilePath()	{
        return this.filePath;
    }

    /// <summary>
    /// Keeps the window title in step with the path. For a path ending in "Plant.cfg" the title
    /// becomes "Plant". With null, the title comes from resource text 257.
    /// </summary>
    public void SetFilePath(string path)	{
        this.filePath = path;
        if (this.filePath != null)
            this.Text = System.IO.Path.GetFileNameWithoutExtension(this.filePath);
        else
            this.Text = ResourceText.GetText(257);
    }

    /// <summary>
    /// Reloads the default font through UiHelper and applies it to every control under the form.
    /// Any exception from either call is swallowed, so a failure simply leaves the current fonts in
    /// place.
    /// </summary>
    internal void ApplyFontSettings()
    {
        try
        {
            Font font = base.Font;
            string useFont = Settings.Default.UseFont;
            UiHelper.LoadDefaultFont();
            Control.ControlCollection controls = base.Controls;
            UiHelper.ApplyFontRecursively(controls);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Builds the view in a fixed order while layout is suspended. Menu texts and node objects come
    /// before the panels. The panels come before ShowNavigationTree, which may add the water-flow
    /// panel and shows the overview panel. The snapshot is taken before AttachEvents, so the
    /// freshly built state counts as unmodified, and AfterSelect is not yet handled while the tree
    /// is first filled.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.dockableListSplitContainer.SuspendLayout();
        this.contentSplitContainer.SuspendLayout();
        this.mainSplitContainer.SuspendLayout();
        base.SuspendLayout();
        // Starts with both lower panes collapsed: the read-only message box under the content, and
        // the navigation button bar under the panel area.
        this.contentSplitContainer.Panel2Collapsed = true;
        this.dockableListSplitContainer.Panel2Collapsed = true;
        // Has an empty body. It is called here before the nodes are built.
        this.PrepareControls();
        this.BuildNavigation();
        this.CreatePanels();
        this.ShowNavigationTree();
        this.StoreSnapshot();
        this.AttachEvents();
        this.dockableListSplitContainer.ResumeLayout(false);
        this.dockableListSplitContainer.PerformLayout();
        this.contentSplitContainer.ResumeLayout(false);
        this.contentSplitContainer.PerformLayout();
        this.mainSplitContainer.ResumeLayout(false);
        this.mainSplitContainer.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    /// <summary>
    /// Prompts only when IsModified finds a difference from the snapshot. Yes asks the dispatcher
    /// for focus with true, then saves the active document through DocumentStorage. No discards the
    /// changes. Both answers empty the snapshot before returning, and closing continues. Cancel
    /// sets e.Cancel, so the form stays open and the snapshot is kept.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        if (this.IsModified())
        {
            this.Activate();
            DialogResult dialogResult = Dialogs.ShowMessage(this, ResourceText.GetText(5678) + this.Text + ResourceStrings.Resolve(323521434), this.Text, MessageBoxButtons.YesNoCancel);
            if (dialogResult != DialogResult.Cancel)
            {
                switch (dialogResult)
                {
                case DialogResult.Yes:
                    this.viewFactory.GetDispatcher().RequestFocus(true);
                    DocumentStorage.SaveActiveDocument(base.ParentForm);
                    // Emptying the snapshot makes IsModified return false, so a later closing pass
                    // on this form does not prompt again.
                    this.SetSavedSnapshot(string.Empty);
                    return;
                case DialogResult.No:
                    this.SetSavedSnapshot(string.Empty);
                    return;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Undoes AttachEvents, so the dispatcher no longer holds handlers for the closed form.
    /// </summary>
    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        this.DetachEvents();
    }

    /// <summary>
    /// Can be called from any thread. Off the UI thread it re-invokes itself through Invoke and
    /// returns. On the UI thread it does nothing until the window handle exists, then applies menu
    /// texts and rebuilds the node objects. It does not place the nodes in the view;
    /// ShowNavigationTree does that.
    /// </summary>
    private void BuildNavigation()
    {
        if (this.InvokeRequired)
        {
            MethodInvoker method = new MethodInvoker(this.BuildNavigation);
            this.Invoke(method);
            return;
        }
        if (this.IsHandleCreated)
        {
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.deviceMenu.SuspendLayout();
            this.contentSplitContainer.Panel2.SuspendLayout();
            this.contentSplitContainer.SuspendLayout();
            base.SuspendLayout();
            this.ApplyMenuTexts();
            this.CreateNodes();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            this.deviceMenu.ResumeLayout(false);
            this.contentSplitContainer.Panel2.ResumeLayout(false);
            this.contentSplitContainer.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }

    private void PrepareControls()
    {
    }

    /// <summary>
    /// Replaces the literal captions set in InitializeComponent with localized ResourceText entries
    /// looked up by numeric id. This covers the add submenu and the group submenu. It must run
    /// before the menu is first shown, or the designer captions remain.
    /// </summary>
    private void ApplyMenuTexts()
    {
        this.deviceMenuItem.Text = ResourceText.GetText(1280);
        this.exportSvgMenuItem.Text = ResourceText.GetText(1335);
        this.optionsMenuItem.Text = ResourceText.GetText(1336);
        this.addWaterFlowAreaMenuItem.Text = ResourceText.GetText(1296);
        this.addPipeGroupMenuItem.Text = ResourceText.GetText(1297);
        this.addAddressDataMenuItem.Text = ResourceText.GetText(1298);
        this.addUserMenuItem.Text = ResourceText.GetText(1299);
        this.addHmiMenuItem.Text = ResourceText.GetText(1312);
        this.addAddressChannelMenuItem.Text = ResourceText.GetText(1300);
        this.newFromDataMenuItem.Text = ResourceText.GetText(1321);
        this.oldFromDataMenuItem.Text = ResourceText.GetText(1320);
        this.newMenuItem.Text = ResourceText.GetText(1282);
        this.copyMenuItem.Text = ResourceText.GetText(1397);
        this.pasteMenuItem.Text = ResourceText.GetText(1399);
        this.deleteMenuItem.Text = ResourceText.GetText(1281);
        this.renameMenuItem.Text = ResourceText.GetText(1401);
        this.groupMenuItem.Text = ResourceText.GetText(1402);
        this.groupByCodeMenuItem.Text = ResourceText.GetText(1403);
        this.groupByTypeMenuItem.Text = ResourceText.GetText(1404);
        this.noGroupMenuItem.Text = ResourceText.GetText(1405);
    }

    /// <summary>
    /// Creates each optional panel only when its feature flag is set, docks it to fill the upper
    /// pane and hides it. All panels therefore stack in one area, and OnAfterSelect picks the
    /// visible one by Show and BringToFront. The flag tested follows the node that shows the panel,
    /// not the panel's name: the water-flow flag creates TimeZonePickerPanel, and the cache-read
    /// flag creates UnitPanel, matching the cases in SelectPanelByName.
    /// </summary>
    private void CreatePanels()
    {
        if (this.viewFactory != null)
        {
            // Created without any flag because OnAfterSelect falls back to it for every node that
            // neither lookup maps.
            this.textInfoPanel = new TextInfoPanel();
            this.dockableListSplitContainer.Panel1.Controls.Add(this.textInfoPanel);
            this.textInfoPanel.Dock = DockStyle.Fill;
            this.textInfoPanel.Hide();
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasOverviewPanel())
            {
                // Passing the field by ref lets the panel constructor replace the form's own
                // viewFactory reference, not only read it.
                this.overviewPanel = new OverviewPanel(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.overviewPanel);
                this.overviewPanel.Dock = DockStyle.Fill;
                this.overviewPanel.Hide();
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasAddressNode())
            {
                this.settingsPanel2 = new SettingsPanel2(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.settingsPanel2);
                this.settingsPanel2.Dock = DockStyle.Fill;
                this.settingsPanel2.Hide();
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasSelectionNode())
            {
                this.cacheSettingsPanel = new CacheSettingsPanel(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.cacheSettingsPanel);
                this.cacheSettingsPanel.Dock = DockStyle.Fill;
                this.cacheSettingsPanel.Hide();
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasCacheReadNode())
            {
                this.unitPanel = new UnitPanel(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.unitPanel);
                this.unitPanel.Dock = DockStyle.Fill;
                this.unitPanel.Hide();
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasWaterFlowNode())
            {
                this.timeZonePickerPanel = new TimeZonePickerPanel(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.timeZonePickerPanel);
                this.timeZonePickerPanel.Dock = DockStyle.Fill;
                this.timeZonePickerPanel.Hide();
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasLocationNode())
            {
                this.networkSettingsControl = new NetworkSettingsControl(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.networkSettingsControl);
                this.networkSettingsControl.Dock = DockStyle.Fill;
                this.networkSettingsControl.Hide();
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasAutoTestNode())
            {
                this.settingsPanel = new SettingsPanel(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.settingsPanel);
                this.settingsPanel.Dock = DockStyle.Fill;
                this.settingsPanel.Hide();
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasDebugDeviceNode())
            {
                this.packedValueEditor = new PackedValueEditor(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.packedValueEditor);
                this.packedValueEditor.Dock = DockStyle.Fill;
                this.packedValueEditor.Hide();
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasPinPanel())
            {
                this.pinPanel = new PinPanel(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.pinPanel);
                this.pinPanel.Dock = DockStyle.Fill;
                this.pinPanel.Hide();
            }
            // One editor serves the three hardware communication nodes, so it is created when any
            // of their flags is set.
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasPrincipalCommNode() || this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasLogCommNode() || this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasBusCommNode())
            {
                this.encryptDataEditor = new EncryptDataEditor(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.encryptDataEditor);
                this.encryptDataEditor.Dock = DockStyle.Fill;
                this.encryptDataEditor.Hide();
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasQuickNode())
            {
                this.recordListControl = new RecordListControl(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.recordListControl);
                this.recordListControl.Dock = DockStyle.Fill;
                this.recordListControl.Hide();
            }
            // The data flag creates three editors together. graphPanel works with entries,
            // rowOrderControl with the signal list shown when the Data node is selected, and
            // signalSettingsControl with the single signal chosen under Data. Their change events
            // reach the tree through OnEntryChanged, OnRowChanged, OnRowAdded, OnRowRemoved and
            // OnSignalSettingsChanged.
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasDataPanels())
            {
                this.graphPanel = new GraphPanel(ref this.viewFactory);
                this.graphPanel.AddEntryChangedHandler(new EventHandler<EntryChangedArgs>(this.OnEntryChanged));
                this.dockableListSplitContainer.Panel1.Controls.Add(this.graphPanel);
                this.graphPanel.Dock = DockStyle.Fill;
                this.graphPanel.Hide();
                this.rowOrderControl = new RowOrderControl(ref this.viewFactory);
                this.rowOrderControl.AddRowChangedHandler(new EventHandler<ModelEventArgs>(this.OnRowChanged));
                this.rowOrderControl.AddRowAddedHandler(new EventHandler<ModelEventArgs>(this.OnRowAdded));
                this.rowOrderControl.AddRowRemovedHandler(new EventHandler<ModelEventArgs>(this.OnRowRemoved));
                this.dockableListSplitContainer.Panel1.Controls.Add(this.rowOrderControl);
                this.rowOrderControl.Dock = DockStyle.Fill;
                this.rowOrderControl.Hide();
                // The signal editor starts with the Digital type. SelectPanelByParentName later
                // hands it the chosen signal through SetSignal.
                this.signalSettingsControl = new SignalSettingsControl(SignalTypes.Digital, ref this.viewFactory);
                this.signalSettingsControl.AddSettingsChangedHandler(new EventHandler<ModelEventArgs>(this.OnSignalSettingsChanged));
                this.dockableListSplitContainer.Panel1.Controls.Add(this.signalSettingsControl);
                this.signalSettingsControl.Dock = DockStyle.Fill;
                this.signalSettingsControl.Hide();
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasConsumerNode())
            {
                this.optionsPanel = new OptionsPanel(ref this.viewFactory);
                this.dockableListSplitContainer.Panel1.Controls.Add(this.optionsPanel);
                this.optionsPanel.Dock = DockStyle.Fill;
                this.optionsPanel.Hide();
            }
        }
    }

    /// <summary>
    /// Rebuilds the node objects from the current flags. It first clears the view, so the tree is
    /// empty until ShowNavigationTree adds the root again. Each node's ImageIndex points into
    /// nodeImageList, whose keys run from 0 to 24. Fields for nodes whose flag is off are left as
    /// they were, not set to null.
    /// </summary>
    private void CreateNodes()
    {
        this.navigationTreeView.Nodes.Clear();
        // The root's text is the owner's ProductName, not a resource string. It uses image 24 for
        // both its normal and selected state.
        this.deviceNode = new TreeNode(this.viewFactory.GetDispatcher().GetProfile().GetOwner().ProductName);
        this.deviceNode.ImageIndex = 24;
        this.deviceNode.SelectedImageIndex = 24;
        this.deviceNode.Name = "Device";
        if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasAddressNode())
        {
            this.addressNode = new TreeNode(ResourceText.GetText(1025));
            this.addressNode.ImageIndex = 1;
            this.addressNode.SelectedImageIndex = 1;
            this.addressNode.Name = "Address";
            this.deviceNode.Nodes.Add(this.addressNode);
        }
        if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasSelectionNode())
        {
            this.selectionNode = new TreeNode(ResourceText.GetText(1026));
            this.selectionNode.ImageIndex = 2;
            this.selectionNode.SelectedImageIndex = 2;
            this.selectionNode.Name = "Selection";
            this.deviceNode.Nodes.Add(this.selectionNode);
        }
        if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasCacheReadNode())
        {
            // Unlike its siblings, this node's text is a fixed literal, not a ResourceText id.
            this.cacheReadNode = new TreeNode("\u4EEA\u8868\u63A5\u53E3");
            this.cacheReadNode.ImageIndex = 1;
            this.cacheReadNode.SelectedImageIndex = 1;
            this.cacheReadNode.Name = "CacheRead";
            this.deviceNode.Nodes.Add(this.cacheReadNode);
        }
        if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasWaterFlowNode())
        {
            this.waterFlowNode = new TreeNode(ResourceText.GetText(1049));
            this.waterFlowNode.ImageIndex = 22;
            this.waterFlowNode.SelectedImageIndex = 22;
            // "WaterFlads" must stay spelled exactly like this. ShowNavigationTree and
            // SelectPanelByName compare the Name with this same string.
            this.waterFlowNode.Name = "WaterFlads";
            this.deviceNode.Nodes.Add(this.waterFlowNode);
        }
        if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasLocationNode())
        {
            this.locationNode = new TreeNode(ResourceText.GetText(1051));
            this.locationNode.Name = "Location";
            this.locationNode.ImageIndex = 21;
            this.locationNode.SelectedImageIndex = 21;
            this.deviceNode.Nodes.Add(this.locationNode);
        }
        if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasAutoTestNode())
        {
            // The auto-test node is shown by default once its flag is set. Only the combined
            // condition below suppresses it.
            bool showAutoTest = true;
            // The auto-test node is hidden when both conditions hold: the model is enabled (GetIsEnabled) and the
            // product's code number equals CodeTable.awg's code number.
            if (this.viewFactory.GetDispatcher().GetProfile().GetOwner().GetIsEnabled() && this.viewFactory.GetDispatcher().GetProfile().GetCodedItem().CodeNumber.Equals(CodeTable.awg.CodeNumber))
            {
                showAutoTest = false;
            }
            if (showAutoTest)
            {
                // Default caption. HasAlternateAutoTestText swaps it for a different resource id
                // without changing the node's Name, so panel selection is the same either way.
                string nodeText = ResourceText.GetText(1034);
                if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasAlternateAutoTestText())
                {
                    nodeText = ResourceText.GetText(1086);
                }
                this.autoTestNode = new TreeNode(nodeText);
                this.autoTestNode.Name = "AutoTest";
                this.autoTestNode.ImageIndex = 21;
                this.autoTestNode.SelectedImageIndex = 21;
                this.deviceNode.Nodes.Add(this.autoTestNode);
            }
        }
        // The System group is added when at least one of the flags behind its children is set.
        // Every flag that can create a child is in this condition, so System does not appear
        // without a child.
        if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasDebugDeviceNode() || this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasPinPanel() || this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasPrincipalCommNode() || this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasLogCommNode() || this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasBusCommNode() || this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasQuickNode() || this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasFlowProtocolNode())
        {
            this.systemNode = new TreeNode(ResourceText.GetText(1035));
            this.systemNode.Name = "System";
            this.systemNode.ImageIndex = 13;
            this.systemNode.SelectedImageIndex = 13;
            this.deviceNode.Nodes.Add(this.systemNode);
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasDebugDeviceNode())
            {
                this.debugDeviceNode = new TreeNode(ResourceText.GetText(1036));
                this.debugDeviceNode.Name = "DebugDevice";
                this.debugDeviceNode.ImageIndex = 23;
                this.debugDeviceNode.SelectedImageIndex = 23;
                this.systemNode.Nodes.Add(this.debugDeviceNode);
            }
            // The Hardware node also appears for the pin-panel flag alone, and then has no
            // children. SelectPanelByParentName maps a node named "Hardware" whose parent is
            // "System" to pinPanel.
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasPinPanel() || this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasPrincipalCommNode() || this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasLogCommNode() || this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasBusCommNode())
            {
                this.hardwareNode = new TreeNode(ResourceText.GetText(1080));
                this.hardwareNode.Name = "Hardware";
                this.hardwareNode.ImageIndex = 4;
                this.hardwareNode.SelectedImageIndex = 4;
                this.systemNode.Nodes.Add(this.hardwareNode);
                // The comm nodes live under Hardware, so their parent's Name routes them to the
                // encryptDataEditor branch of SelectPanelByParentName. Their Names
                // "principalComm", "logComm" and "beroMAMBusComm" pick what that branch loads.
                if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasPrincipalCommNode())
                {
                    this.principalCommNode = new TreeNode(ResourceText.GetText(1037));
                    this.principalCommNode.Name = "principalComm";
                    this.principalCommNode.ImageIndex = 4;
                    this.principalCommNode.SelectedImageIndex = 4;
                    this.hardwareNode.Nodes.Add(this.principalCommNode);
                }
                if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasLogCommNode())
                {
                    this.logCommNode = new TreeNode(ResourceText.GetText(1076));
                    this.logCommNode.Name = "logComm";
                    this.logCommNode.ImageIndex = 4;
                    this.logCommNode.SelectedImageIndex = 4;
                    this.hardwareNode.Nodes.Add(this.logCommNode);
                }
                if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasBusCommNode())
                {
                    this.busCommNode = new TreeNode(ResourceText.GetText(1077));
                    this.busCommNode.Name = "beroMAMBusComm";
                    this.busCommNode.ImageIndex = 4;
                    this.busCommNode.SelectedImageIndex = 4;
                    this.hardwareNode.Nodes.Add(this.busCommNode);
                }
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasQuickNode())
            {
                this.quickNode = new TreeNode(ResourceText.GetText(1039));
                this.quickNode.Name = "Quickly";
                this.quickNode.ImageIndex = 8;
                this.quickNode.SelectedImageIndex = 8;
                this.systemNode.Nodes.Add(this.quickNode);
            }
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasFlowProtocolNode())
            {
                this.flowProtocolNode = new TreeNode(ResourceText.GetText(1040));
                this.flowProtocolNode.Name = "FlowProtocol";
                this.flowProtocolNode.ImageIndex = 15;
                this.flowProtocolNode.SelectedImageIndex = 15;
                this.systemNode.Nodes.Add(this.flowProtocolNode);
            }
        }
        // The Data node needs both HasDataPanels and HasDataNode. When it is absent, dataNode is
        // not set here and FillDataNode has nothing to fill.
        if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasDataPanels() && this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasDataNode() && this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasDataNode())
        {
            this.dataNode = new TreeNode(ResourceText.GetText(2487));
            this.dataNode.ImageIndex = 12;
            this.dataNode.SelectedImageIndex = 12;
            this.dataNode.Name = "Data";
            this.deviceNode.Nodes.Add(this.dataNode);
        }
        // The Consumer node pairs with optionsPanel, which CreatePanels creates under the same
        // flag.
        if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasConsumerNode())
        {
            this.consumerNode = new TreeNode(ResourceText.GetText(3675));
            this.consumerNode.ImageIndex = 15;
            this.consumerNode.SelectedImageIndex = 15;
            this.consumerNode.Name = "Consumer";
            this.deviceNode.Nodes.Add(this.consumerNode);
        }
    }

    /// <summary>
    /// Puts the root built by CreateNodes into the view, refills Data with signal nodes, reconciles
    /// the water-flow node with its flag, expands the whole tree and selects the root. It runs at
    /// load and again on every dispatcher refresh, so it reuses the same node objects each time.
    /// Clearing the view first matters because a TreeNode already in a tree cannot be added a
    /// second time.
    /// </summary>
    private void ShowNavigationTree()
    {
        if (this.viewFactory != null)
        {
            this.navigationTreeView.Nodes.Clear();
            this.navigationTreeView.Nodes.Add(this.deviceNode);
            if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasDataPanels())
            {
                this.FillDataNode(this.dataNode);
            }
            // With the flag off, removes the first child named "WaterFlads". The break right after
            // Remove is required, because changing the collection while the foreach continues
            // would throw.
            if (!this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasWaterFlowNode())
            {
                foreach (TreeNode treeNode in this.deviceNode.Nodes)
                {
                    if (treeNode.Name == "WaterFlads")
                    {
                        this.deviceNode.Nodes.Remove(treeNode);
                        break;
                    }
                }
            }
            else
            {
                // With the flag on, only checks whether the node is already present, and logs the
                // result either way.
                bool found = false;
                foreach (TreeNode treeNode2 in this.deviceNode.Nodes)
                {
                    if (treeNode2.Name == "WaterFlads")
                    {
                        Logger.LogLine("\u4E8C\u6B21\u4EEA\u8868\uFF1A\u663E\u793A\u201C\u6C34\u91CF\u8C03\u8BD5\u201D");
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    Logger.LogLine("\u4E8C\u6B21\u4EEA\u8868\uFF1A\u6CA1\u6709\u663E\u793A\u201C\u6C34\u91CF\u8C03\u8BD5\u201D");
                    // A re-created node takes its text from a different resource id than the one
                    // CreateNodes uses. It also has no ImageIndex, so it shows the tree's default
                    // image 0.
                    this.waterFlowNode = new TreeNode(ResourceText.GetText(1310));
                    this.waterFlowNode.Name = "WaterFlads";
                    // The insert position is the fourth child of the root, or the fifth when
                    // HasNodeBeforeWaterFlow reserves a slot before it.
                    int num = 3;
                    if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasNodeBeforeWaterFlow())
                    {
                        num++;
                    }
                    this.deviceNode.Nodes.Insert(num, this.waterFlowNode);
                    // Creates the panel here when CreatePanels skipped it, so the inserted node
                    // has a panel to show.
                    if (this.timeZonePickerPanel == null)
                    {
                        this.timeZonePickerPanel = new TimeZonePickerPanel(ref this.viewFactory);
                        this.dockableListSplitContainer.Panel1.Controls.Add(this.timeZonePickerPanel);
                        this.timeZonePickerPanel.Dock = DockStyle.Fill;
                        this.timeZonePickerPanel.Hide();
                    }
                }
            }
            // At load, AfterSelect is not yet handled, so selecting the root here shows no panel
            // by itself. The block below shows the overview panel directly. On later refreshes,
            // the selection change does go through OnAfterSelect, but only if the root was not
            // already selected.
            this.navigationTreeView.ExpandAll();
            if (this.navigationTreeView.SelectedNode != this.deviceNode)
            {
                this.navigationTreeView.SelectedNode = this.deviceNode;
            }
            // overviewPanel exists only when its capability flag was set in CreatePanels.
            if (this.overviewPanel != null)
            {
                this.overviewPanel.Show();
                this.overviewPanel.BringToFront();
            }
        }
    }

    /// <summary>
    /// Rebuilds children only when given the dataNode reference itself; any other node passed in is
    /// left unchanged. The children are recreated from FindEntry(0)'s signals in list order, so
    /// after a sort the tree follows the new order. Without user bindings, the Data node ends up
    /// with no children.
    /// </summary>
    private void FillDataNode(TreeNode node)
    {
        if (node != null && node == this.dataNode)
        {
            node.Nodes.Clear();
            if (this.viewFactory.GetDispatcher().GetUserBindings() != null)
            {
                // Requires FindEntry(0) to return an entry whenever user bindings exist, because
                // the result is used without a null check.
                foreach (Signal signal in this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0).GetSignals())
                {
                    TreeNode child = this.CreateSignalNode(signal);
                    node.Nodes.Add(child);
                }
            }
        }
    }

    /// <summary>
    /// Applied only to signals newly created through AddSignalNode, before their node is built.
    /// </summary>
    private void ResetSignal(Signal signal)
    {
        signal.TargetId = 0;
    }

    /// <summary>
    /// The node text is the signal name, and every later lookup uses GetByName(node.Text), so node
    /// text and signal name must stay equal. The tooltip comes from four signal types; any other
    /// type gets none. The node's Name is left unset, so these nodes are told apart by their Parent
    /// being dataNode.
    /// </summary>
    private TreeNode CreateSignalNode(Signal signal)
    {
        TreeNode treeNode = new TreeNode(signal.GetName());
        treeNode.ImageIndex = 11;
        treeNode.SelectedImageIndex = 11;
        if (signal.GetSignalType() == SignalTypes.Analog)
        {
            treeNode.ToolTipText = ResourceText.GetText(1323);
        }
        else if (signal.GetSignalType() == SignalTypes.Digital)
        {
            treeNode.ToolTipText = ResourceText.GetText(1322);
        }
        else if (signal.GetSignalType() == SignalTypes.DigitalCompAnalog)
        {
            treeNode.ToolTipText = ResourceText.GetText(1324);
        }
        else if (signal.GetSignalType() == SignalTypes.AnalogCompDigital)
        {
            treeNode.ToolTipText = ResourceText.GetText(1325);
        }
        return treeNode;
    }

    /// <summary>
    /// Right-click selects the clicked node. The context menu's Opening handler inspects
    /// SelectedNode, so this makes it act on the node under the mouse rather than on the previous
    /// selection.
    /// </summary>
    private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
            TreeView treeView = sender as TreeView;
            if (treeView != null)
            {
                treeView.SelectedNode = e.Node;
            }
        }
    }

    /// <summary>
    /// BeginRename itself decides whether the double-clicked node may be renamed, so
    /// double-clicking other nodes does nothing.
    /// </summary>
    private void OnNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        this.BeginRename();
    }

    /// <summary>
    /// F2 renames and Delete removes a signal. Both go through the same checks as the menu items,
    /// so keys and menu behave the same.
    /// </summary>
    private void OnTreeKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.F2)
        {
            this.BeginRename();
            return;
        }
        if (e.KeyCode == System.Windows.Forms.Keys.Delete)
        {
            this.DeleteSelectedSignal();
        }
    }

    /// <summary>
    /// Looks up the panel by the node's own Name first, then by its parent's Name, and otherwise
    /// uses textInfoPanel with empty text. A panel is shown, raised and the previous one hidden
    /// only when the result differs from the panel shown before. Reselecting a node that maps to
    /// the same panel only reloads its data inside the lookup. The navigation buttons also call
    /// this directly with an event argument they build.
    /// </summary>
    private void OnAfterSelect(object sender, TreeViewEventArgs e)
    {
        this.dockableListSplitContainer.Panel1.SuspendLayout();
        // Every selection collapses the navigation bar pane again.
        this.dockableListSplitContainer.Panel2Collapsed = true;
        Control previous = this.currentPanel;
        if (e.Node != null)
        {
            if (!this.SelectPanelByName(e.Node) && !this.SelectPanelByParentName(e.Node))
            {
                this.textInfoPanel.ShowText(string.Empty);
                this.currentPanel = this.textInfoPanel;
            }
        }
        if (this.currentPanel != null && this.currentPanel != previous)
        {
            this.currentPanel.Show();
            this.currentPanel.BringToFront();
            if (previous != null)
            {
                previous.Hide();
            }
        }
        this.dockableListSplitContainer.Panel1.ResumeLayout();
    }

    /// <summary>
    /// Switches on an index from ChannelLookup.CarrierIndex, which the first call builds and later
    /// calls reuse. It returns true for any name in the table, even when the mapped panel field is
    /// null, and that stops OnAfterSelect from trying the parent lookup or the fallback. Some cases
    /// load data before showing: Address binds entry 0's exported rows, Selection reloads its
    /// selections, and Data hands entry 0 to rowOrderControl.
    /// </summary>
    private bool SelectPanelByName(TreeNode node)
    {
        string name = node.Name;
        if (name == null)
        {
            return false;
        }
        if (ChannelLookup.CarrierIndex == null)
        {
            // The capacity of 13 matches the 13 keys below. Dictionary.Add throws on a repeated
            // key, so the three resolved names must differ from each other and from the literal
            // keys.
            Dictionary<string, int> dictionary = new Dictionary<string, int>(13);
            dictionary.Add("Device", 0);
            dictionary.Add("Address", 1);
            dictionary.Add("Selection", 2);
            dictionary.Add("WaterFlads", 3);
            dictionary.Add("CacheRead", 4);
            dictionary.Add("Location", 5);
            dictionary.Add("AutoTest", 6);
            dictionary.Add("Data", 7);
            dictionary.Add("Consumer", 8);
            dictionary.Add(ResourceStrings.Resolve(323519917), 9);
            dictionary.Add(ResourceStrings.Resolve(323519811), 10);
            dictionary.Add(ResourceStrings.Resolve(323519847), 11);
            dictionary.Add("System", 12);
            ChannelLookup.CarrierIndex = dictionary;
        }
        int index;
        if (!ChannelLookup.CarrierIndex.TryGetValue(name, out index))
        {
            return false;
        }
        switch (index)
        {
        case 0:
            this.currentPanel = this.overviewPanel;
            break;
        case 1:
            this.settingsPanel2.BindProfiles(this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0).GetSignals().ExportRows(false));
            this.currentPanel = this.settingsPanel2;
            break;
        case 2:
            this.cacheSettingsPanel.LoadSelections();
            this.currentPanel = this.cacheSettingsPanel;
            break;
        case 3:
            this.currentPanel = this.timeZonePickerPanel;
            break;
        case 4:
            this.currentPanel = this.unitPanel;
            break;
        case 5:
            this.currentPanel = this.networkSettingsControl;
            break;
        case 6:
            this.currentPanel = this.settingsPanel;
            break;
        case 7:
            this.rowOrderControl.Ledger(this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0));
            this.currentPanel = this.rowOrderControl;
            break;
        case 8:
            this.currentPanel = this.optionsPanel;
            break;
        // These group-like names show their own node text in the information panel instead of a
        // dedicated panel.
        case 9:
        case 10:
        case 11:
        case 12:
            this.textInfoPanel.ShowText(node.Text);
            this.currentPanel = this.textInfoPanel;
            break;
        }
        return true;
    }

    /// <summary>
    /// Tried only when the node's own Name is not in the first table. It keys on the parent's Name
    /// through ChannelLookup.CasIndex, built on first use. It returns true for any mapped parent
    /// even when no branch assigns a panel; indices 0, 4 and 5 have no case at all. In those
    /// situations currentPanel keeps its old value, so OnAfterSelect changes nothing on screen.
    /// </summary>
    private bool SelectPanelByParentName(TreeNode node)
    {
        if (node.Parent == null)
        {
            return false;
        }
        string parentName = node.Parent.Name;
        if (parentName == null)
        {
            return false;
        }
        if (ChannelLookup.CasIndex == null)
        {
            Dictionary<string, int> dictionary = new Dictionary<string, int>(6);
            dictionary.Add(ResourceStrings.Resolve(323519811), 0);
            dictionary.Add("Data", 1);
            dictionary.Add("System", 2);
            dictionary.Add("Hardware", 3);
            dictionary.Add(ResourceStrings.Resolve(323519917), 4);
            dictionary.Add(ResourceStrings.Resolve(323519864), 5);
            ChannelLookup.CasIndex = dictionary;
        }
        int index;
        if (!ChannelLookup.CasIndex.TryGetValue(parentName, out index))
        {
            return false;
        }
        switch (index)
        {
        // A child of Data: the node text is used as the signal name in entry 0. If no signal has
        // that name, the shown panel stays as it was.
        case 1:
        {
            CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0);
            Signal signal = entry.GetSignals().GetByName(node.Text);
            if (signal != null)
            {
                this.signalSettingsControl.SetSignal(signal);
                this.currentPanel = this.signalSettingsControl;
            }
            break;
        }
        // A child of System: DebugDevice, Hardware and Quickly each map to their own panel. Any
        // other child name leaves currentPanel as it was.
        case 2:
        {
            string name = node.Name;
            if (name == "DebugDevice")
            {
                this.currentPanel = this.packedValueEditor;
            }
            else if (name == "Hardware")
            {
                this.currentPanel = this.pinPanel;
            }
            else if (name == "Quickly")
            {
                this.currentPanel = this.recordListControl;
            }
            break;
        }
        // All three comm nodes share encryptDataEditor. The encrypt data set is loaded first in
        // every case. principalComm loads the set again, while logComm and beroMAMBusComm then
        // also pass the device code to SetSession.
        case 3:
        {
            this.encryptDataEditor.SetDataSet(this.viewFactory.GetDispatcher().GetEncryptData());
            string name = node.Name;
            if (name == "principalComm")
            {
                this.encryptDataEditor.SetDataSet(this.viewFactory.GetDispatcher().GetEncryptData());
                this.currentPanel = this.encryptDataEditor;
            }
            else if (name == "logComm")
            {
                this.encryptDataEditor.SetSession(this.viewFactory.GetDispatcher().GetDeviceCode());
                this.currentPanel = this.encryptDataEditor;
            }
            else if (name == "beroMAMBusComm")
            {
                this.encryptDataEditor.SetSession(this.viewFactory.GetDispatcher().GetDeviceCode());
                this.currentPanel = this.encryptDataEditor;
            }
            break;
        }
        }
        return true;
    }

    /// <summary>
    /// Selects the sibling before navigationNode and runs OnAfterSelect for it. At the first
    /// sibling PrevNode is null, which clears the selection, and OnAfterSelect then leaves the
    /// shown panel in place.
    /// </summary>
    private void OnOriginButtonClick(object sender, EventArgs e)
    {
        TreeNode prevNode = this.navigationNode.PrevNode;
        this.navigationTreeView.SelectedNode = prevNode;
        this.OnAfterSelect(this.navigationTreeView, new TreeViewEventArgs(prevNode));
    }

    /// <summary>
    /// Selects the sibling after navigationNode. On the last sibling NextNode is null, with the
    /// same effect as in the origin handler.
    /// </summary>
    private void OnPrevButtonClick(object sender, EventArgs e)
    {
        TreeNode nextNode = this.navigationNode.NextNode;
        this.navigationTreeView.SelectedNode = nextNode;
        this.OnAfterSelect(this.navigationTreeView, new TreeViewEventArgs(nextNode));
    }

    /// <summary>
    /// When navigationNode's parent is Data, or has the resolved entry name, a new entry node is
    /// added under that parent and selected. The panel is then looked up again for whatever is
    /// selected at that point. A parent with any other name only refreshes the panel.
    /// </summary>
    private void OnUpButtonClick(object sender, EventArgs e)
    {
        TreeNode parent = this.navigationNode.Parent;
        if (parent != null)
        {
            string text = parent.Name;
            if (text != null)
            {
                if (text == "Data")
                {
                    this.AddEntryNode(this.navigationNode.Parent);
                }
                else if (text == ResourceStrings.Resolve(323519864))
                {
                    this.AddEntryNode(this.navigationNode.Parent);
                }
            }
            this.OnAfterSelect(this.navigationTreeView, new TreeViewEventArgs(this.navigationTreeView.SelectedNode));
        }
    }

    /// <summary>
    /// Asks the bindings for a new entry and adds it. A node appears only when AddEntry accepts the
    /// entry. The node's Name is the resolved entry key, which is how the copy, paste, rename and
    /// group handlers recognise entry nodes, and the node becomes selected. It returns false when
    /// creation or adding fails, and OnDeviceMenuItemClick turns that into a message.
    /// </summary>
    private bool AddEntryNode(TreeNode parent)
    {
        CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings().CreateEntry();
        if (entry != null && this.viewFactory.GetDispatcher().GetUserBindings().AddEntry(entry))
        {
            TreeNode treeNode = new TreeNode(entry.GetName());
            treeNode.Name = ResourceStrings.Resolve(323519864);
            treeNode.ImageIndex = 12;
            treeNode.SelectedImageIndex = 12;
            parent.Nodes.Add(treeNode);
            this.navigationTreeView.SelectedNode = treeNode;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds a new signal to entry 0 only when the entry is in backup mode and the signal list
    /// accepts it. IsBackupMode is checked before AddEntry, so outside that mode the list is not
    /// changed. On success, TargetId is reset, and a node is appended under parent and selected.
    /// </summary>
    private bool AddSignalNode(TreeNode parent)
    {
        CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0);
        if (entry != null)
        {
            Signal signal = entry.GetSignals().CreateEntry();
            if (signal != null && entry.IsBackupMode() && entry.GetSignals().AddEntry(signal))
            {
                this.ResetSignal(signal);
                TreeNode node = this.CreateSignalNode(signal);
                parent.Nodes.Add(node);
                this.navigationTreeView.SelectedNode = node;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Runs ClosePanel only when navigationNode sits under Data, then looks up the panel again for
    /// the current selection.
    /// </summary>
    private void OnCloseButtonClick(object sender, EventArgs e)
    {
        TreeNode parent = this.navigationNode.Parent;
        if (parent != null)
        {
            string text = parent.Name;
            if (text != null && text == "Data")
            {
                this.ClosePanel();
            }
            this.OnAfterSelect(this.navigationTreeView, new TreeViewEventArgs(this.navigationTreeView.SelectedNode));
        }
    }

    private void ClosePanel()
    {
    }

    /// <summary>
    /// First hides and disables every item. Then it enables items by node kind: the Data node gets
    /// the add, new, group and copy items, a signal under Data gets delete, paste and rename, and
    /// any other node cancels opening. A separator shows only between two groups that each have an
    /// enabled item. Example: a signal with delete and paste enabled gives add and edit true and
    /// group false, so only separator1 shows. With nothing enabled, opening is cancelled.
    /// </summary>
    private void OnDeviceMenuOpening(object sender, CancelEventArgs e)
    {
        this.HideMenuItems(this.deviceMenu);
        if (this.IsDataNodeSelected())
        {
            this.EnableDataMenuItems(this.viewFactory.GetDispatcher().GetUserBindings(), false);
        }
        else if (this.IsSignalNodeSelected())
        {
            this.EnableSignalMenuItems();
        }
        else
        {
            e.Cancel = true;
        }
        bool hasAddItems = this.deviceMenuItem.Enabled || this.pasteMenuItem.Enabled || this.copyMenuItem.Enabled || this.newMenuItem.Enabled;
        bool hasEditItems = this.deleteMenuItem.Enabled || this.renameMenuItem.Enabled;
        bool hasGroupItems = this.groupMenuItem.Enabled;
        this.printViewMenuItem.Visible = false;
        this.separator1.Visible = ((hasAddItems && hasEditItems) || (hasAddItems && hasGroupItems));
        this.separator2.Visible = (hasEditItems && hasGroupItems);
        if (!hasAddItems && !hasEditItems && !hasGroupItems)
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Delete is offered only when the selected signal's index in entry 0 differs from the
    /// bindings' selected index, so the signal currently marked as selected cannot be deleted from
    /// this menu. Paste is offered for every signal, and rename only when its flag is set.
    /// </summary>
    private void EnableSignalMenuItems()
    {
        if (this.viewFactory.GetDispatcher().GetUserBindings() != null)
        {
            CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0);
            if (entry != null && this.viewFactory.GetDispatcher().GetUserBindings().ContainsEntry(entry))
            {
                Signal signal = entry.GetSignals().GetByName(this.navigationTreeView.SelectedNode.Text);
                int num = entry.GetSignals().IndexOfEntry(signal);
                if (num != this.viewFactory.GetDispatcher().GetUserBindings().GetSelectedIndex())
                {
                    this.ShowMenuItem(this.deleteMenuItem);
                }
            }
        }
        this.ShowMenuItem(this.pasteMenuItem);
        if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasRenameMenuItem())
        {
            this.ShowMenuItem(this.renameMenuItem);
        }
    }

    /// <summary>
    /// New and the add submenu appear only in backup mode. Grouping needs more than one signal plus
    /// the group flag, so an entry with one signal gets no group item, and each sort option has its
    /// own flag. Copy appears only when the session holds a Signal and the selected node's Name is
    /// "Data".
    /// </summary>
    private void EnableDataMenuItems(BindingPair pair, bool value)
    {
        if (pair != null)
        {
            CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0);
            if (entry.IsBackupMode())
            {
                this.ShowMenuItem(this.newMenuItem);
                this.ShowMenuItem(this.deviceMenuItem);
            }
            if (entry.GetSignals().Count > 1 && this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasGroupMenuItem())
            {
                this.ShowMenuItem(this.groupMenuItem);
                if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasGroupByCodeMenuItem())
                {
                    this.ShowMenuItem(this.groupByCodeMenuItem);
                }
                if (this.viewFactory.GetDeviceProvider().GetFeatureFlags().HasGroupByTypeMenuItem())
                {
                    this.ShowMenuItem(this.groupByTypeMenuItem);
                }
            }
            if (AppState.CurrentSession().GetPayload() is Signal && this.navigationTreeView.SelectedNode.Name.Equals("Data"))
            {
                this.ShowMenuItem(this.copyMenuItem);
            }
        }
    }

    /// <summary>
    /// True for a direct child of dataNode, which is exactly how signal nodes are identified.
    /// </summary>
    private bool IsSignalNodeSelected()
    {
        return this.navigationTreeView.SelectedNode != null && this.navigationTreeView.SelectedNode.Parent != null && this.navigationTreeView.SelectedNode.Parent.Equals(this.dataNode);
    }

    private bool IsDataNodeSelected()
    {
        return this.navigationTreeView.SelectedNode != null && this.navigationTreeView.SelectedNode.Equals(this.dataNode);
    }

    /// <summary>
    /// Recurses through the menu. A ContextMenuStrip visits its items, and a menu item visits its
    /// drop-down items before being disabled and hidden. A separator is only hidden, and other item
    /// types are skipped. optionsMenuItem's drop-down list is cleared at the start of every call.
    /// </summary>
    private void HideMenuItems(object item)
    {
        this.optionsMenuItem.DropDownItems.Clear();
        ContextMenuStrip contextMenuStrip = item as ContextMenuStrip;
        if (contextMenuStrip != null)
        {
            for (int i = 0; i < contextMenuStrip.Items.Count; i++)
            {
                this.HideMenuItems(contextMenuStrip.Items[i]);
            }
        }
        else
        {
            ToolStripMenuItem toolStripMenuItem = item as ToolStripMenuItem;
            if (toolStripMenuItem != null)
            {
                for (int j = 0; j < toolStripMenuItem.DropDownItems.Count; j++)
                {
                    this.HideMenuItems(toolStripMenuItem.DropDownItems[j]);
                }
                toolStripMenuItem.Enabled = false;
                toolStripMenuItem.Visible = false;
                return;
            }
            ToolStripSeparator toolStripSeparator = item as ToolStripSeparator;
            if (toolStripSeparator != null)
            {
                toolStripSeparator.Visible = false;
            }
        }
    }

    /// <summary>
    /// Sets Enabled as well as Visible, because OnDeviceMenuOpening decides separators and
    /// cancellation from Enabled alone.
    /// </summary>
    private void ShowMenuItem(ToolStripMenuItem item)
    {
        item.Enabled = true;
        item.Visible = true;
    }

    /// <summary>
    /// On the Data node, adds one signal, but only when the bindings report a free index. On an
    /// entry-named node, adds an entry. Any other node counts as success. With no free index on
    /// Data, added stays false and the failure message is shown.
    /// </summary>
    private void OnDeviceMenuItemClick(object sender, EventArgs e)
    {
        bool added = false;
        if (this.navigationTreeView.SelectedNode.Equals(this.dataNode))
        {
            if (this.viewFactory.GetDispatcher().GetUserBindings().HasFreeIndex())
            {
                added = this.AddSignalNode(this.navigationTreeView.SelectedNode);
            }
        }
        else if (this.navigationTreeView.SelectedNode.Name.Equals(ResourceStrings.Resolve(323519864)))
        {
            added = this.AddEntryNode(this.navigationTreeView.SelectedNode);
        }
        else
        {
            added = true;
        }
        if (!added)
        {
            Dialogs.ShowMessage(this, ResourceText.GetText(5651));
        }
    }

    private void OnExportSvgMenuItemClick(object sender, EventArgs e)
    {
    }

    private void OnAddMenuItemClick(object sender, EventArgs e)
    {
        TreeNode parent = this.navigationTreeView.SelectedNode.Parent;
    }

    /// <summary>
    /// Serves both "from data" items and tells them apart by sender: newFromDataMenuItem makes an
    /// Analog signal and oldFromDataMenuItem a Digital one. It acts only when the selected node is
    /// a child of Data, then looks up the entry through the bindings indexer using the node text. A
    /// missing entry and a rejected signal each show their own message.
    /// </summary>
    private void OnNewFromDataMenuItemClick(object sender, EventArgs e)
    {
        ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
        if (toolStripMenuItem != null && this.navigationTreeView.SelectedNode.Parent != null && this.navigationTreeView.SelectedNode.Parent.Equals(this.dataNode))
        {
            TreeNode selectedNode = this.navigationTreeView.SelectedNode;
            CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings()[selectedNode.Text];
            if (entry != null)
            {
                Signal signal = entry.GetSignals().CreateEntry();
                if (toolStripMenuItem.Equals(this.newFromDataMenuItem))
                {
                    signal.SetSignalType(SignalTypes.Analog);
                }
                else
                {
                    signal.SetSignalType(SignalTypes.Digital);
                }
                if (signal != null && entry.GetSignals().AddEntry(signal))
                {
                    TreeNode node = this.CreateSignalNode(signal);
                    selectedNode.Nodes.Add(node);
                    selectedNode.Expand();
                    this.navigationTreeView.SelectedNode = node;
                }
                else
                {
                    Dialogs.ShowMessage(this, ResourceText.GetText(5652));
                }
            }
            else
            {
                Dialogs.ShowMessage(this, ResourceText.GetText(5651));
            }
        }
    }

    /// <summary>
    /// Inserts a clone of the payload held in the application session, not the stored object
    /// itself. A CacheEntry payload is handled when the session action is New, Copy, Edit or KeyIn.
    /// A Signal payload is added to entry 0 only when the action is New, which is the action
    /// OnPasteMenuItemClick stores for signals.
    /// </summary>
    private void OnCopyMenuItemClick(object sender, EventArgs e)
    {
        if (AppState.CurrentSession().GetPayload() is CacheEntry)
        {
            CacheEntry copied = AppState.CurrentSession().GetPayload() as CacheEntry;
            if (copied != null)
            {
                copied = (copied.Clone() as CacheEntry);
            }
            if (AppState.CurrentSession().GetAction() == ClipboardAction.New || AppState.CurrentSession().GetAction() == ClipboardAction.Copy || AppState.CurrentSession().GetAction() == ClipboardAction.Edit || AppState.CurrentSession().GetAction() == ClipboardAction.KeyIn)
            {
                bool added = false;
                TreeNode treeNode = null;
                // On the Data node the clone is added to the bindings, and a node is created only
                // if AddEntry accepts it. In the two branches after this, a node is created
                // whenever an entry named like the selected node exists.
                if (this.navigationTreeView.SelectedNode.Equals(this.dataNode))
                {
                    if (this.viewFactory.GetDispatcher().GetUserBindings().AddEntry(copied))
                    {
                        added = true;
                        treeNode = new TreeNode(copied.GetName());
                        treeNode.Name = ResourceStrings.Resolve(323519864);
                        treeNode.ImageIndex = 12;
                        treeNode.SelectedImageIndex = 12;
                    }
                }
                else if (this.navigationTreeView.SelectedNode.Parent.Name.Equals("Data"))
                {
                    TreeNode selectedNode = this.navigationTreeView.SelectedNode;
                    CacheEntry existing = this.viewFactory.GetDispatcher().GetUserBindings()[selectedNode.Text];
                    if (existing != null)
                    {
                        added = true;
                        treeNode = new TreeNode(copied.GetName());
                        treeNode.Name = ResourceStrings.Resolve(323519864);
                        treeNode.ImageIndex = 12;
                        treeNode.SelectedImageIndex = 12;
                    }
                }
                else if (this.navigationTreeView.SelectedNode.Parent.Name.Equals(ResourceStrings.Resolve(323519864)))
                {
                    TreeNode selectedNode2 = this.navigationTreeView.SelectedNode;
                    CacheEntry existing2 = this.viewFactory.GetDispatcher().GetUserBindings()[selectedNode2.Text];
                    if (existing2 != null)
                    {
                        added = true;
                        treeNode = new TreeNode(copied.GetName());
                        treeNode.Name = ResourceStrings.Resolve(323519864);
                        treeNode.ImageIndex = 12;
                        treeNode.SelectedImageIndex = 12;
                    }
                }
                if (added)
                {
                    // The new node goes under the node selected now and then becomes the
                    // selection, which also moves the panel through AfterSelect.
                    this.navigationTreeView.SelectedNode.Nodes.Add(treeNode);
                    this.FillDataNode(treeNode);
                    this.navigationTreeView.SelectedNode = treeNode;
                    this.navigationTreeView.SelectedNode.Expand();
                }
            }
        }
        else if (AppState.CurrentSession().GetPayload() is Signal)
        {
            TreeNode selectedNode3 = this.navigationTreeView.SelectedNode;
            CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0);
            if (entry != null)
            {
                Signal signal = AppState.CurrentSession().GetPayload() as Signal;
                if (signal != null)
                {
                    signal = (signal.Clone() as Signal);
                }
                if (AppState.CurrentSession().GetAction() == ClipboardAction.New && entry.GetSignals().AddEntry(signal))
                {
                    TreeNode node = this.CreateSignalNode(signal);
                    selectedNode3.Nodes.Add(node);
                    selectedNode3.Expand();
                    this.navigationTreeView.SelectedNode = node;
                }
            }
        }
    }

    /// <summary>
    /// Writes to the application session without changing the document. A signal under Data is
    /// stored by name with action New. A child of an entry node is stored as a clone of its entry
    /// with action Edit. OnCopyMenuItemClick accepts exactly these actions, so this pairing decides
    /// what can be inserted later.
    /// </summary>
    private void OnPasteMenuItemClick(object sender, EventArgs e)
    {
        if (this.navigationTreeView.SelectedNode != null && this.navigationTreeView.SelectedNode.Parent != null)
        {
            if (this.navigationTreeView.SelectedNode.Parent.Equals(this.dataNode))
            {
                AppState.CurrentSession().Store(ClipboardAction.New, this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0).GetSignals().GetByName(this.navigationTreeView.SelectedNode.Text));
                return;
            }
            if (this.navigationTreeView.SelectedNode.Parent.Name.Equals(ResourceStrings.Resolve(323519864)))
            {
                CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings()[this.navigationTreeView.SelectedNode.Text];
                AppState.CurrentSession().Store(ClipboardAction.Edit, entry.Clone());
            }
        }
    }

    private void OnDeleteMenuItemClick(object sender, EventArgs e)
    {
        this.DeleteSelectedSignal();
    }

    /// <summary>
    /// Removes the selected Data child from entry 0 and from the tree. It refuses with a message
    /// box when entry 0 has one signal or none, so deleting here cannot empty the list. The
    /// selected index is adjusted before RemoveEntry because AdjustSelectedIndex needs the signal's
    /// position before removal.
    /// </summary>
    private void DeleteSelectedSignal()
    {
        if (this.navigationTreeView.SelectedNode != null && this.navigationTreeView.SelectedNode.Parent != null && this.navigationTreeView.SelectedNode.Parent.Equals(this.dataNode))
        {
            if (this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0).GetSignals().Count > 1)
            {
                CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0);
                if (entry != null)
                {
                    Signal signal = entry.GetSignals().GetByName(this.navigationTreeView.SelectedNode.Text);
                    if (signal != null)
                    {
                        this.AdjustSelectedIndex(signal);
                        entry.GetSignals().RemoveEntry(signal);
                        this.navigationTreeView.SelectedNode.Remove();
                        return;
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this, ResourceText.GetText(5672));
            }
        }
    }

    /// <summary>
    /// Keeps the bindings' selected index on the same signal after a removal. Example: signals at 0
    /// to 4 with 3 selected. Deleting index 1 moves the selection to 2, deleting index 3 resets it
    /// to 0, and deleting index 4 leaves it at 3.
    /// </summary>
    private void AdjustSelectedIndex(Signal signal)
    {
        int index = this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0).GetSignals().IndexOfEntry(signal);
        int selected = this.viewFactory.GetDispatcher().GetUserBindings().GetSelectedIndex();
        if (selected > index)
        {
            this.viewFactory.GetDispatcher().GetUserBindings().SetSelectedIndex(selected - 1);
            return;
        }
        if (selected == index)
        {
            this.viewFactory.GetDispatcher().GetUserBindings().SetSelectedIndex(0);
        }
    }

    private void OnRenameMenuItemClick(object sender, EventArgs e)
    {
        this.BeginRename();
    }

    /// <summary>
    /// Turns on LabelEdit only for children of Data or of a node with one of two resolved names,
    /// then starts editing unless an edit is already running. OnAfterLabelEdit switches LabelEdit
    /// off once a label is accepted or abandoned, so other nodes stay read-only.
    /// </summary>
    private void BeginRename()
    {
        if (this.navigationTreeView.SelectedNode != null)
        {
            if (this.navigationTreeView.SelectedNode.Parent != null)
            {
                if ((this.navigationTreeView.SelectedNode.Parent.Equals(this.dataNode) || this.navigationTreeView.SelectedNode.Parent.Name.Equals(ResourceStrings.Resolve(323519864)) || this.navigationTreeView.SelectedNode.Parent.Name.Equals(ResourceStrings.Resolve(323519880))))
                {
                    this.navigationTreeView.LabelEdit = true;
                    if (!this.navigationTreeView.SelectedNode.IsEditing)
                    {
                        this.navigationTreeView.SelectedNode.BeginEdit();
                    }
                }
            }
        }
    }

    /// <summary>
    /// A null label means the edit was abandoned, and only LabelEdit is switched off. An empty
    /// label or a taken name shows a message and restarts editing, leaving LabelEdit on. An
    /// accepted name is written to the model and to Node.Text directly. CancelEdit is still set so
    /// the tree does not apply the label again, which keeps the shortened text on the node.
    /// </summary>
    private void OnAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        if (e.Label != null)
        {
            if (e.Label.Length <= 0)
            {
                e.CancelEdit = true;
                Dialogs.ShowMessage(this, ResourceText.GetText(5658));
                e.Node.BeginEdit();
                return;
            }
            else
            {
                string text = e.Label;
                // Names longer than AppState.DefaultBufferSize are cut to that length. If the size
                // were 8, typing "PumpStation1" would give "PumpStat", and if the node already
                // reads "PumpStat" the edit is dropped as unchanged.
                if (text.Length > AppState.DefaultBufferSize)
                {
                    text = text.Substring(0, AppState.DefaultBufferSize);
                    if (text == e.Node.Text)
                    {
                        e.CancelEdit = true;
                        return;
                    }
                }
                if (e.Node != null && e.Node.Parent != null)
                {
                    if (e.Node.Parent.Equals(this.dataNode))
                    {
                        // A signal under Data is renamed only if entry 0 has no other signal with
                        // the new name. The signal editor's title is updated to match.
                        Signal signal = this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0).GetSignals().GetByName(e.Node.Text);
                        if (signal != null && signal.GetName() != text)
                        {
                            if (!this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0).GetSignals().ContainsName(text))
                            {
                                signal.SetName(text);
                                e.Node.Text = text;
                                e.CancelEdit = true;
                                this.signalSettingsControl.SetTitle(text);
                            }
                            else
                            {
                                e.CancelEdit = true;
                                Dialogs.ShowMessage(this, ResourceText.GetText(5653));
                                e.Node.BeginEdit();
                                return;
                            }
                        }
                        else
                        {
                            e.CancelEdit = true;
                        }
                    }
                    else
                    {
                        // Under an entry-named parent, the node text names an entry in the
                        // bindings. The rename is allowed only if no entry already uses the new
                        // name.
                        if (e.Node.Parent.Name.Equals(ResourceStrings.Resolve(323519864)))
                        {
                            CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings()[e.Node.Text];
                            if (entry != null && entry.GetName() != text)
                            {
                                if (!this.viewFactory.GetDispatcher().GetUserBindings().ContainsEntryName(text))
                                {
                                    entry.SetName(text);
                                    e.Node.Text = text;
                                    e.CancelEdit = true;
                                }
                                else
                                {
                                    e.CancelEdit = true;
                                    Dialogs.ShowMessage(this, ResourceText.GetText(5653));
                                    e.Node.BeginEdit();
                                    return;
                                }
                            }
                            else
                            {
                                e.CancelEdit = true;
                            }
                        }
                    }
                }
            }
        }
        this.navigationTreeView.LabelEdit = false;
    }

    /// <summary>
    /// On the Data node, sorts the bindings by number and rebuilds the signal nodes from entry 0 in
    /// its new order. On an entry-named node, FillDataNode runs only if the bindings indexer finds
    /// an entry for the node text.
    /// </summary>
    private void OnGroupMenuItemClick(object sender, EventArgs e)
    {
        if (this.navigationTreeView.SelectedNode != null)
        {
            if (this.navigationTreeView.SelectedNode.Equals(this.dataNode))
            {
                this.viewFactory.GetDispatcher().GetUserBindings().SortByNumber();
                this.FillDataNode(this.dataNode);
                return;
            }
            if (this.navigationTreeView.SelectedNode.Name.Equals(ResourceStrings.Resolve(323519864)))
            {
                CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings()[this.navigationTreeView.SelectedNode.Text];
                if (entry != null)
                {
                    this.FillDataNode(this.navigationTreeView.SelectedNode);
                }
            }
        }
    }

    /// <summary>
    /// Both sort options are unchecked before either is applied, so at most one shows a check mark.
    /// </summary>
    private void ClearGroupChecks()
    {
        this.groupByCodeMenuItem.Checked = false;
        this.groupByTypeMenuItem.Checked = false;
    }

    /// <summary>
    /// Acts only on the Data node. It checks its own item, sorts entry 0's signals with mode 1
    /// (SortByName) and rebuilds the nodes. On other nodes it only clears both checks.
    /// </summary>
    private void OnGroupByCodeMenuItemClick(object sender, EventArgs e)
    {
        this.ClearGroupChecks();
        if (this.navigationTreeView.SelectedNode != null)
        {
            if (this.navigationTreeView.SelectedNode == this.dataNode)
            {
                CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0);
                if (entry != null)
                {
                    this.groupByCodeMenuItem.Checked = true;
                    this.SortSignals(1);
                    this.FillDataNode(this.navigationTreeView.SelectedNode);
                }
            }
        }
    }

    /// <summary>
    /// Same flow as the code option, but with mode 2, which sorts by label.
    /// </summary>
    private void OnGroupByTypeMenuItemClick(object sender, EventArgs e)
    {
        this.ClearGroupChecks();
        if (this.navigationTreeView.SelectedNode != null)
        {
            if (this.navigationTreeView.SelectedNode == this.dataNode)
            {
                CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0);
                if (entry != null)
                {
                    this.groupByTypeMenuItem.Checked = true;
                    this.SortSignals(2);
                    this.FillDataNode(this.navigationTreeView.SelectedNode);
                }
            }
        }
    }

    /// <summary>
    /// Finds the signal at the bindings' selected index before sorting, then moves the index to
    /// that signal's new position, so the selection follows the signal and not the slot. Example:
    /// with [A, B, C] and 2 selected (C), sorting to [C, A, B] sets the index to 0. A selected
    /// index outside the list finds no signal and resets to 0. Any mode other than 1 sorts by
    /// label.
    /// </summary>
    private void SortSignals(int mode)	{
        int selected = this.viewFactory.GetDispatcher().GetUserBindings().GetSelectedIndex();
        CacheEntry entry = this.viewFactory.GetDispatcher().GetUserBindings().FindEntry(0);
        int index = 0;
        Signal selectedSignal = null;
        foreach (Signal signal in entry.GetSignals())
        {
            if (index == selected)
            {
                selectedSignal = signal;
                break;
            }
            index++;
        }
        if (mode == 1)
        {
            entry.GetSignals().SortByName();
        }
        else
        {
            entry.GetSignals().SortByLabel();
        }
        if (selectedSignal != null)
        {
            this.viewFactory.GetDispatcher().GetUserBindings().SetSelectedIndex(entry.GetSignals().IndexOfEntry(selectedSignal));
            return;
        }
        this.viewFactory.GetDispatcher().GetUserBindings().SetSelectedIndex(0);
    }

    private void OnNoGroupMenuItemClick(object sender, EventArgs e)
    {
    }

    private string GetSavedSnapshot()	{
        return this.savedSnapshot;
    }

    private void SetSavedSnapshot(string snapshot)	{
        this.savedSnapshot = snapshot;
    }

    /// <summary>
    /// Called at load and whenever FocusTreeView is asked to store. Each call makes the current
    /// document state the new unmodified baseline.
    /// </summary>
    private void StoreSnapshot()
    {
        if (this.viewFactory != null)
        {
            // The snapshot is the serialized document passed through ByteConverter.ToBase64. IsModified
            // must build its comparison value in exactly the same way, or every document will look
            // modified.
            this.SetSavedSnapshot(ByteConverter.ToBase64(DocumentStorage.SerializeDocument(this.viewFactory)));
        }
    }

    /// <summary>
    /// Returns false when no snapshot is held, so a form whose snapshot was emptied by the closing
    /// prompt counts as unchanged. Otherwise the document is serialized again and compared as
    /// Base64 text, and any difference counts as a modification.
    /// </summary>
    private bool IsModified()
    {
        return !string.IsNullOrEmpty(this.GetSavedSnapshot()) && this.viewFactory != null && !this.GetSavedSnapshot().Equals(ByteConverter.ToBase64(DocumentStorage.SerializeDocument(this.viewFactory)));
    }

    /// <summary>
    /// Subscribes to AfterSelect only after the first tree has been built. It also registers for
    /// the dispatcher's focus and refresh requests, which are the only way outside code reaches
    /// FocusTreeView and RefreshNavigation here.
    /// </summary>
    private void AttachEvents()
    {
        this.navigationTreeView.AfterSelect += new TreeViewEventHandler(this.OnAfterSelect);
        if (this.viewFactory != null)
        {
            this.viewFactory.GetDispatcher().AddFocusHandler(new Dispatcher.FocusRequest(this.FocusTreeView));
            this.viewFactory.GetDispatcher().AddRefreshHandler(new MethodInvoker(this.RefreshNavigation));
        }
    }

    /// <summary>
    /// Removing AfterSelect with a newly created delegate works because delegates with the same
    /// target and method compare equal.
    /// </summary>
    private void DetachEvents()
    {
        this.navigationTreeView.AfterSelect -= new TreeViewEventHandler(this.OnAfterSelect);
        if (this.viewFactory != null)
        {
            this.viewFactory.GetDispatcher().RemoveFocusHandler(new Dispatcher.FocusRequest(this.FocusTreeView));
            this.viewFactory.GetDispatcher().RemoveRefreshHandler(new MethodInvoker(this.RefreshNavigation));
        }
    }

    /// <summary>
    /// Matches Dispatcher.FocusRequest. Off the UI thread it re-invokes itself with the same
    /// argument. Once the handle exists, it makes the tree the active control in mainSplitContainer
    /// and, when storeSnapshot is true, records a new baseline for IsModified.
    /// </summary>
    public void FocusTreeView(bool storeSnapshot)
    {
        if (this.InvokeRequired)
        {
            Dispatcher.FocusRequest method = new Dispatcher.FocusRequest(this.FocusTreeView);
            this.Invoke(method, new object[] { storeSnapshot });
            return;
        }
        if (this.IsHandleCreated)
        {
            this.mainSplitContainer.ActiveControl = this.navigationTreeView;
            if (storeSnapshot)
            {
                this.StoreSnapshot();
            }
        }
    }

    /// <summary>
    /// Marshals to the UI thread like FocusTreeView, then focuses the tree and runs
    /// ShowNavigationTree. CreateNodes is not called, so flags changed since load only affect the
    /// water-flow node and the Data children.
    /// </summary>
    private void RefreshNavigation()
    {
        if (this.InvokeRequired)
        {
            MethodInvoker method = new MethodInvoker(this.RefreshNavigation);
            this.Invoke(method);
            return;
        }
        if (this.IsHandleCreated)
        {
            this.mainSplitContainer.ActiveControl = this.navigationTreeView;
            this.ShowNavigationTree();
        }
    }

    /// <summary>
    /// Selects the child of the currently selected node whose text equals the changed entry's name,
    /// which moves the panel through AfterSelect. Nothing changes when no child matches.
    /// </summary>
    private void OnEntryChanged(object sender, EntryChangedArgs e)
    {
        if (e.GetEntry() != null)
        {
            foreach (TreeNode treeNode in this.navigationTreeView.SelectedNode.Nodes)
            {
                if (treeNode.Text == e.GetEntry().GetName())
                {
                    this.navigationTreeView.SelectedNode = treeNode;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Same search as OnEntryChanged, but it matches the payload's own name and runs only when the
    /// payload belongs to an entry.
    /// </summary>
    private void OnRowChanged(object sender, ModelEventArgs e)
    {
        if (e.Payload != null && e.Payload.GetEntry() != null)
        {
            foreach (TreeNode treeNode in this.navigationTreeView.SelectedNode.Nodes)
            {
                if (treeNode.Text == e.Payload.GetName())
                {
                    this.navigationTreeView.SelectedNode = treeNode;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Looks among dataNode's direct children for one named after the payload's entry and passes it
    /// to FillDataNode.
    /// </summary>
    private void OnRowAdded(object sender, ModelEventArgs e)
    {
        if (e.Payload != null && e.Payload.GetEntry() != null)
        {
            foreach (TreeNode treeNode in this.dataNode.Nodes)
            {
                if (treeNode.Text == e.Payload.GetEntry().GetName())
                {
                    this.FillDataNode(treeNode);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Refills the selected node when the sender is a RowOrderControl holding a ledger. That panel
    /// is shown only for the Data node, so the selected node is normally dataNode and FillDataNode
    /// rebuilds its signals.
    /// </summary>
    private void OnRowRemoved(object sender, ModelEventArgs e)
    {
        RowOrderControl control = sender as RowOrderControl;
        if (control != null && control.Ledger() != null)
        {
            this.FillDataNode(this.navigationTreeView.SelectedNode);
        }
    }

    /// <summary>
    /// Finds the node among the selected node's siblings whose text equals the signal's name and
    /// updates its tooltip for the Analog, Digital and CompCH types. Other types keep their current
    /// tooltip. These tooltip ids differ from the ones CreateSignalNode uses.
    /// </summary>
    private void OnSignalSettingsChanged(object sender, ModelEventArgs e)
    {
        SignalSettingsControl control = sender as SignalSettingsControl;
        if (control != null && control.GetSignal() != null)
        {
            Signal signal = control.GetSignal();
            signal.GetEntry();
            TreeNode treeNode = null;
            TreeNode parent = this.navigationTreeView.SelectedNode.Parent;
            if (parent != null)
            {
                foreach (object obj in parent.Nodes)
                {
                    TreeNode treeNode2 = (TreeNode)obj;
                    if (signal.GetName() == treeNode2.Text)
                    {
                        treeNode = treeNode2;
                        break;
                    }
                }
                if (treeNode != null)
                {
                    if (signal.GetSignalType() == SignalTypes.Analog)
                    {
                        treeNode.ToolTipText = ResourceText.GetText(1047);
                    }
                    else
                    {
                        if (signal.GetSignalType() == SignalTypes.Digital)
                        {
                            treeNode.ToolTipText = ResourceText.GetText(1046);
                        }
                        else
                        {
                            if (signal.GetSignalType() == SignalTypes.CompCH)
                            {
                                treeNode.ToolTipText = ResourceText.GetText(1048);
                            }
                        }
                    }
                }
            }
        }
    }

    private void OnPrintViewMenuItemClick(object sender, EventArgs e)
    {
    }

    private void OnItemDrag(object sender, ItemDragEventArgs e)
    {
    }

    /// <summary>
    /// Accepts every effect the drag source allows, so DragOver and DragDrop receive the drag.
    /// </summary>
    private void OnDragEnter(object sender, DragEventArgs e)
    {
        e.Effect = e.AllowedEffect;
    }

    /// <summary>
    /// DragEventArgs gives screen coordinates, so the point is converted to tree coordinates.
    /// Selecting the node under the cursor raises AfterSelect, so the panel switches while the drag
    /// moves.
    /// </summary>
    private void OnDragOver(object sender, DragEventArgs e)
    {
        Point point = this.navigationTreeView.PointToClient(new Point(e.X, e.Y));
        this.navigationTreeView.SelectedNode = this.navigationTreeView.GetNodeAt(point);
    }

    /// <summary>
    /// Finds the target node and the dragged TreeNode from the drop data. It returns early when a
    /// child of the second resolved name is dropped on the first, or when a child of either
    /// resolved name is dropped on the second.
    /// </summary>
    private void OnDragDrop(object sender, DragEventArgs e)
    {
        Point pt = this.navigationTreeView.PointToClient(new Point(e.X, e.Y));
        TreeNode nodeAt = this.navigationTreeView.GetNodeAt(pt);
        TreeNode treeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));
        // A drop that is not a tree node, or that misses every node, does nothing.
        if (nodeAt == null || treeNode == null)
        {
            return;
        }
        if (nodeAt.Name.Equals(ResourceStrings.Resolve(323519917)) && treeNode.Parent.Name.Equals(ResourceStrings.Resolve(323519880)))
        {
            return;
        }
        if (nodeAt.Name.Equals(ResourceStrings.Resolve(323519880)) && (treeNode.Parent.Name.Equals(ResourceStrings.Resolve(323519917)) || treeNode.Parent.Name.Equals(ResourceStrings.Resolve(323519880))))
        {
            return;
        }
    }

    /// <summary>
    /// Asks a CountDialog for a count and tries to add that many signals to the Data node. Once the
    /// bindings report no free index, the remaining passes add nothing. A failed AddSignalNode, for
    /// example outside backup mode, ends the loop. Example: a count of 5 with room for 3 adds 3
    /// signals.
    /// </summary>
    private void OnNewMenuItemClick(object sender, EventArgs e)
    {
        CountDialog dialog = new CountDialog(0);
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            int num = dialog.GetLastIndex();
            for (int i = 0; i < num; i++)
            {
                if (this.viewFactory.GetDispatcher().GetUserBindings().HasFreeIndex() && !this.AddSignalNode(this.dataNode))
                {
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Disposes the designer container, which owns deviceMenu and nodeImageList, before the base
    /// form disposes its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree. mainSplitContainer holds the navigation tree on the left, with a
    /// fixed width, and contentSplitContainer on the right. contentSplitContainer stacks
    /// dockableListSplitContainer over the read-only message box, and dockableListSplitContainer
    /// hosts the feature panels in Panel1 and the navigation button bar in Panel2. Every tree,
    /// menu, button and form event is wired here except AfterSelect, which AttachEvents adds. The
    /// image list keys 0 to 24 are what node ImageIndex values refer to, and the prev and up
    /// buttons start disabled.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.mainSplitContainer = new SplitContainer();
        this.navigationTreeView = new TreeView();
        this.deviceMenu = new ContextMenuStrip(this.components);
        this.deviceMenuItem = new ToolStripMenuItem();
        this.addWaterFlowAreaMenuItem = new ToolStripMenuItem();
        this.addPipeGroupMenuItem = new ToolStripMenuItem();
        this.addAddressDataMenuItem = new ToolStripMenuItem();
        this.addHmiMenuItem = new ToolStripMenuItem();
        this.addUserMenuItem = new ToolStripMenuItem();
        this.addAddressChannelMenuItem = new ToolStripMenuItem();
        this.oldFromDataMenuItem = new ToolStripMenuItem();
        this.newFromDataMenuItem = new ToolStripMenuItem();
        this.exportSvgMenuItem = new ToolStripMenuItem();
        this.newMenuItem = new ToolStripMenuItem();
        this.pasteMenuItem = new ToolStripMenuItem();
        this.copyMenuItem = new ToolStripMenuItem();
        this.separator1 = new ToolStripSeparator();
        this.deleteMenuItem = new ToolStripMenuItem();
        this.renameMenuItem = new ToolStripMenuItem();
        this.separator2 = new ToolStripSeparator();
        this.groupMenuItem = new ToolStripMenuItem();
        this.groupByCodeMenuItem = new ToolStripMenuItem();
        this.groupByTypeMenuItem = new ToolStripMenuItem();
        this.noGroupMenuItem = new ToolStripMenuItem();
        this.printViewMenuItem = new ToolStripMenuItem();
        this.separator3 = new ToolStripSeparator();
        this.optionsMenuItem = new ToolStripMenuItem();
        this.nodeImageList = new ImageList(this.components);
        this.contentSplitContainer = new SplitContainer();
        this.dockableListSplitContainer = new SplitContainer();
        this.navigationPanel = new TableLayoutPanel();
        this.navigationLabel = new Label();
        this.originButton = new Button();
        this.prevButton = new Button();
        this.upButton = new Button();
        this.closeButton = new Button();
        this.messageTextBox = new RichTextBox();
        ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
        this.mainSplitContainer.Panel1.SuspendLayout();
        this.mainSplitContainer.Panel2.SuspendLayout();
        this.mainSplitContainer.SuspendLayout();
        this.deviceMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.contentSplitContainer)).BeginInit();
        this.contentSplitContainer.Panel1.SuspendLayout();
        this.contentSplitContainer.Panel2.SuspendLayout();
        this.contentSplitContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dockableListSplitContainer)).BeginInit();
        this.dockableListSplitContainer.Panel2.SuspendLayout();
        this.dockableListSplitContainer.SuspendLayout();
        this.navigationPanel.SuspendLayout();
        base.SuspendLayout();
        this.mainSplitContainer.BorderStyle = BorderStyle.Fixed3D;
        this.mainSplitContainer.Dock = DockStyle.Fill;
        this.mainSplitContainer.FixedPanel = FixedPanel.Panel1;
        this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
        this.mainSplitContainer.Name = "mainSplitContainer";
        this.mainSplitContainer.Panel1.Controls.Add(this.navigationTreeView);
        this.mainSplitContainer.Panel2.Controls.Add(this.contentSplitContainer);
        this.mainSplitContainer.Size = new System.Drawing.Size(1084, 647);
        this.mainSplitContainer.SplitterDistance = 237;
        this.mainSplitContainer.TabIndex = 0;
        this.navigationTreeView.AllowDrop = true;
        this.navigationTreeView.ContextMenuStrip = this.deviceMenu;
        this.navigationTreeView.Dock = DockStyle.Fill;
        this.navigationTreeView.Font = new System.Drawing.Font("\u5B8B\u4F53", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
        this.navigationTreeView.HideSelection = false;
        this.navigationTreeView.ImageIndex = 0;
        this.navigationTreeView.ImageList = this.nodeImageList;
        this.navigationTreeView.ItemHeight = 26;
        this.navigationTreeView.Location = new System.Drawing.Point(0, 0);
        this.navigationTreeView.Name = "navigationTreeView";
        this.navigationTreeView.SelectedImageIndex = 0;
        this.navigationTreeView.ShowNodeToolTips = true;
        this.navigationTreeView.Size = new System.Drawing.Size(233, 643);
        this.navigationTreeView.TabIndex = 0;
        this.navigationTreeView.AfterLabelEdit += new NodeLabelEditEventHandler(this.OnAfterLabelEdit);
        this.navigationTreeView.ItemDrag += new ItemDragEventHandler(this.OnItemDrag);
        this.navigationTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.OnNodeMouseClick);
        this.navigationTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.OnNodeMouseDoubleClick);
        this.navigationTreeView.DragDrop += new DragEventHandler(this.OnDragDrop);
        this.navigationTreeView.DragEnter += new DragEventHandler(this.OnDragEnter);
        this.navigationTreeView.DragOver += new DragEventHandler(this.OnDragOver);
        this.navigationTreeView.KeyDown += new KeyEventHandler(this.OnTreeKeyDown);
        ToolStripItemCollection items = this.deviceMenu.Items;
        ToolStripItem[] toolStripItems = new ToolStripItem[13];
        toolStripItems[0] = this.deviceMenuItem;
        toolStripItems[1] = this.exportSvgMenuItem;
        toolStripItems[2] = this.newMenuItem;
        toolStripItems[3] = this.pasteMenuItem;
        toolStripItems[4] = this.copyMenuItem;
        toolStripItems[5] = this.separator1;
        toolStripItems[6] = this.deleteMenuItem;
        toolStripItems[7] = this.renameMenuItem;
        toolStripItems[8] = this.separator2;
        toolStripItems[9] = this.groupMenuItem;
        toolStripItems[10] = this.printViewMenuItem;
        toolStripItems[11] = this.separator3;
        toolStripItems[12] = this.optionsMenuItem;
        items.AddRange(toolStripItems);
        this.deviceMenu.Name = "deviceMenu";
        this.deviceMenu.Size = new System.Drawing.Size(133, 242);
        this.deviceMenu.Opening += new CancelEventHandler(this.OnDeviceMenuOpening);
        ToolStripItemCollection dropDownItems = this.deviceMenuItem.DropDownItems;
        ToolStripItem[] toolStripItems2 = new ToolStripItem[8];
        toolStripItems2[0] = this.addWaterFlowAreaMenuItem;
        toolStripItems2[1] = this.addPipeGroupMenuItem;
        toolStripItems2[2] = this.addAddressDataMenuItem;
        toolStripItems2[3] = this.addHmiMenuItem;
        toolStripItems2[4] = this.addUserMenuItem;
        toolStripItems2[5] = this.addAddressChannelMenuItem;
        toolStripItems2[6] = this.oldFromDataMenuItem;
        toolStripItems2[7] = this.newFromDataMenuItem;
        dropDownItems.AddRange(toolStripItems2);
        this.deviceMenuItem.Name = "addToolStripMenuItem";
        this.deviceMenuItem.Size = new System.Drawing.Size(132, 22);
        this.deviceMenuItem.Text = "设备(&D)";
        this.deviceMenuItem.Click += new EventHandler(this.OnDeviceMenuItemClick);
        this.addWaterFlowAreaMenuItem.Name = "addWaterFlowAreaToolStripMenuItem";
        this.addWaterFlowAreaMenuItem.Size = new System.Drawing.Size(141, 22);
        this.addWaterFlowAreaMenuItem.Text = "流量区(&W)...";
        this.addWaterFlowAreaMenuItem.Click += new EventHandler(this.OnAddMenuItemClick);
        this.addPipeGroupMenuItem.Name = "addPipeGroupToolStripMenuItem";
        this.addPipeGroupMenuItem.Size = new System.Drawing.Size(141, 22);
        this.addPipeGroupMenuItem.Text = "管道组(&L)...";
        this.addPipeGroupMenuItem.Click += new EventHandler(this.OnAddMenuItemClick);
        this.addAddressDataMenuItem.Name = "addAddressDataToolStripMenuItem";
        this.addAddressDataMenuItem.Size = new System.Drawing.Size(141, 22);
        this.addAddressDataMenuItem.Text = "仪表(&Z)...";
        this.addAddressDataMenuItem.Click += new EventHandler(this.OnAddMenuItemClick);
        this.addHmiMenuItem.Name = "addHmiToolStripMenuItem";
        this.addHmiMenuItem.Size = new System.Drawing.Size(141, 22);
        this.addHmiMenuItem.Text = "喷射(&F)...";
        this.addHmiMenuItem.Click += new EventHandler(this.OnAddMenuItemClick);
        this.addUserMenuItem.Name = "addUserToolStripMenuItem";
        this.addUserMenuItem.Size = new System.Drawing.Size(141, 22);
        this.addUserMenuItem.Text = "人(&R)...";
        this.addUserMenuItem.Click += new EventHandler(this.OnAddMenuItemClick);
        this.addAddressChannelMenuItem.Name = "addAddressChannelToolStripMenuItem";
        this.addAddressChannelMenuItem.Size = new System.Drawing.Size(141, 22);
        this.addAddressChannelMenuItem.Text = "通道(&T)...";
        this.addAddressChannelMenuItem.Click += new EventHandler(this.OnAddMenuItemClick);
        this.oldFromDataMenuItem.Name = "oldFromDataToolStripMenuItem";
        this.oldFromDataMenuItem.Size = new System.Drawing.Size(141, 22);
        this.oldFromDataMenuItem.Text = "从数据部件(&D)...";
        this.oldFromDataMenuItem.Click += new EventHandler(this.OnNewFromDataMenuItemClick);
        this.newFromDataMenuItem.Name = "newFromDataToolStripMenuItem";
        this.newFromDataMenuItem.Size = new System.Drawing.Size(141, 22);
        this.newFromDataMenuItem.Text = "新建(&N)...";
        this.newFromDataMenuItem.Click += new EventHandler(this.OnNewFromDataMenuItemClick);
        this.exportSvgMenuItem.Name = "exportToSVGToolStripMenuItem";
        this.exportSvgMenuItem.Size = new System.Drawing.Size(132, 22);
        this.exportSvgMenuItem.Text = "导出为SVG(&E)...";
        this.exportSvgMenuItem.Click += new EventHandler(this.OnExportSvgMenuItemClick);
        this.newMenuItem.Name = "newToolStripMenuItem";
        this.newMenuItem.Size = new System.Drawing.Size(132, 22);
        this.newMenuItem.Text = "新建(&N)...";
        this.newMenuItem.Click += new EventHandler(this.OnNewMenuItemClick);
        this.pasteMenuItem.Name = "pasteToolStripMenuItem";
        this.pasteMenuItem.Size = new System.Drawing.Size(132, 22);
        this.pasteMenuItem.Text = "粘贴(&P)";
        this.pasteMenuItem.Click += new EventHandler(this.OnPasteMenuItemClick);
        this.copyMenuItem.Name = "copyToolStripMenuItem";
        this.copyMenuItem.Size = new System.Drawing.Size(132, 22);
        this.copyMenuItem.Text = "复制(&C)";
        this.copyMenuItem.Click += new EventHandler(this.OnCopyMenuItemClick);
        this.separator1.Name = ResourceStrings.Resolve(323518686);
        this.separator1.Size = new System.Drawing.Size(129, 6);
        this.deleteMenuItem.Name = "deleteToolStripMenuItem";
        this.deleteMenuItem.Size = new System.Drawing.Size(132, 22);
        this.deleteMenuItem.Text = "删除(&D)";
        this.deleteMenuItem.Click += new EventHandler(this.OnDeleteMenuItemClick);
        this.renameMenuItem.Name = "renameToolStripMenuItem";
        this.renameMenuItem.Size = new System.Drawing.Size(132, 22);
        this.renameMenuItem.Text = "重命名(&R)";
        this.renameMenuItem.Click += new EventHandler(this.OnRenameMenuItemClick);
        this.separator2.Name = ResourceStrings.Resolve(323518650);
        this.separator2.Size = new System.Drawing.Size(129, 6);
        ToolStripItemCollection dropDownItems2 = this.groupMenuItem.DropDownItems;
        ToolStripItem[] toolStripItems3 = new ToolStripItem[3];
        toolStripItems3[0] = this.groupByCodeMenuItem;
        toolStripItems3[1] = this.groupByTypeMenuItem;
        toolStripItems3[2] = this.noGroupMenuItem;
        dropDownItems2.AddRange(toolStripItems3);
        this.groupMenuItem.Name = "groupOutputToolStripMenuItem";
        this.groupMenuItem.Size = new System.Drawing.Size(132, 22);
        this.groupMenuItem.Text = "设备分组";
        this.groupMenuItem.Click += new EventHandler(this.OnGroupMenuItemClick);
        this.groupByCodeMenuItem.Name = "groupByAddressCodeToolStripMenuItem";
        this.groupByCodeMenuItem.Size = new System.Drawing.Size(130, 22);
        this.groupByCodeMenuItem.Text = "以色编号分组(&G)";
        this.groupByCodeMenuItem.Click += new EventHandler(this.OnGroupByCodeMenuItemClick);
        this.groupByTypeMenuItem.Name = "groupByAddressTypeToolStripMenuItem";
        this.groupByTypeMenuItem.Size = new System.Drawing.Size(130, 22);
        this.groupByTypeMenuItem.Text = "以业务名分组(&I)";
        this.groupByTypeMenuItem.Click += new EventHandler(this.OnGroupByTypeMenuItemClick);
        this.noGroupMenuItem.Name = "groupByAddressNoToolStripMenuItem";
        this.noGroupMenuItem.Size = new System.Drawing.Size(130, 22);
        this.noGroupMenuItem.Text = "不分组(&U)";
        this.noGroupMenuItem.Click += new EventHandler(this.OnNoGroupMenuItemClick);
        this.printViewMenuItem.Name = "printViewToolStripMenuItem";
        this.printViewMenuItem.Size = new System.Drawing.Size(132, 22);
        this.printViewMenuItem.Text = "打印预览(&V)...";
        this.printViewMenuItem.Click += new EventHandler(this.OnPrintViewMenuItemClick);
        this.separator3.Name = ResourceStrings.Resolve(323518871);
        this.separator3.Size = new System.Drawing.Size(129, 6);
        this.optionsMenuItem.Name = "optionsToolStripMenuItem";
        this.optionsMenuItem.Size = new System.Drawing.Size(132, 22);
        this.optionsMenuItem.Text = "属性(&P)...";
        this.nodeImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("waterFlowAreaImageList.ImageStream");
        this.nodeImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.nodeImageList.Images.SetKeyName(0, "application (2).png");
        this.nodeImageList.Images.SetKeyName(1, "application.png");
        this.nodeImageList.Images.SetKeyName(2, "application_add.png");
        this.nodeImageList.Images.SetKeyName(3, "application_delete.png");
        this.nodeImageList.Images.SetKeyName(4, "cross.png");
        this.nodeImageList.Images.SetKeyName(5, "GHLocation.png");
        this.nodeImageList.Images.SetKeyName(6, "NewUser-user-32.png");
        this.nodeImageList.Images.SetKeyName(7, "NewUser-User-icon.png");
        this.nodeImageList.Images.SetKeyName(8, "note_pen.png");
        this.nodeImageList.Images.SetKeyName(9, "shape_square_add.png");
        this.nodeImageList.Images.SetKeyName(10, "shape_square_delete.png");
        this.nodeImageList.Images.SetKeyName(11, "table.png");
        this.nodeImageList.Images.SetKeyName(12, "table_multiple.png");
        this.nodeImageList.Images.SetKeyName(13, "TckPay.png");
        this.nodeImageList.Images.SetKeyName(14, "text_list_bullets.png");
        this.nodeImageList.Images.SetKeyName(15, "text_list_numbers.png");
        this.nodeImageList.Images.SetKeyName(16, "together.png");
        this.nodeImageList.Images.SetKeyName(17, "toggle_log.png");
        this.nodeImageList.Images.SetKeyName(18, "water-flags-icon.png");
        this.nodeImageList.Images.SetKeyName(19, "wrong.png");
        this.nodeImageList.Images.SetKeyName(20, "wrong2.png");
        this.nodeImageList.Images.SetKeyName(21, "xxx.png");
        this.nodeImageList.Images.SetKeyName(22, "xz.ico");
        this.nodeImageList.Images.SetKeyName(23, "该道具的快捷方式.ico");
        this.nodeImageList.Images.SetKeyName(24, "_Portal_256x256-32.png");
        this.contentSplitContainer.BorderStyle = BorderStyle.Fixed3D;
        this.contentSplitContainer.Dock = DockStyle.Fill;
        this.contentSplitContainer.Location = new System.Drawing.Point(0, 0);
        this.contentSplitContainer.Name = "SplitContainer";
        this.contentSplitContainer.Orientation = Orientation.Horizontal;
        this.contentSplitContainer.Panel1.Controls.Add(this.dockableListSplitContainer);
        this.contentSplitContainer.Panel2.Controls.Add(this.messageTextBox);
        this.contentSplitContainer.Size = new System.Drawing.Size(843, 647);
        this.contentSplitContainer.SplitterDistance = 471;
        this.contentSplitContainer.TabIndex = 0;
        this.dockableListSplitContainer.Dock = DockStyle.Fill;
        this.dockableListSplitContainer.FixedPanel = FixedPanel.Panel2;
        this.dockableListSplitContainer.Location = new System.Drawing.Point(0, 0);
        this.dockableListSplitContainer.Name = "dockableListSplitContainer";
        this.dockableListSplitContainer.Orientation = Orientation.Horizontal;
        this.dockableListSplitContainer.Panel2.Controls.Add(this.navigationPanel);
        this.dockableListSplitContainer.Size = new System.Drawing.Size(839, 467);
        this.dockableListSplitContainer.SplitterDistance = 440;
        this.dockableListSplitContainer.SplitterWidth = 2;
        this.dockableListSplitContainer.TabIndex = 0;
        this.navigationPanel.ColumnCount = 6;
        TableLayoutColumnStyleCollection columnStyles = this.navigationPanel.ColumnStyles;
        ColumnStyle firstColumn = new ColumnStyle(SizeType.Absolute, 120f);
        columnStyles.Add(firstColumn);
        this.navigationPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        this.navigationPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        this.navigationPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        this.navigationPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        ColumnStyle lastColumn = new ColumnStyle(SizeType.Absolute, 429f);
        this.navigationPanel.ColumnStyles.Add(lastColumn);
        this.navigationPanel.Controls.Add(this.navigationLabel, 0, 0);
        this.navigationPanel.Controls.Add(this.originButton, 1, 0);
        this.navigationPanel.Controls.Add(this.prevButton, 2, 0);
        this.navigationPanel.Controls.Add(this.upButton, 3, 0);
        this.navigationPanel.Controls.Add(this.closeButton, 4, 0);
        this.navigationPanel.Dock = DockStyle.Fill;
        this.navigationPanel.Location = new System.Drawing.Point(0, 0);
        this.navigationPanel.Name = "navigationPanel";
        this.navigationPanel.RowCount = 1;
        TableLayoutRowStyleCollection rowStyles = this.navigationPanel.RowStyles;
        RowStyle rowStyle = new RowStyle(SizeType.Percent, 100f);
        rowStyles.Add(rowStyle);
        this.navigationPanel.Size = new System.Drawing.Size(839, 25);
        this.navigationPanel.TabIndex = 0;
        this.navigationLabel.Anchor = AnchorStyles.None;
        this.navigationLabel.AutoSize = true;
        this.navigationLabel.Font = new System.Drawing.Font("\u5B8B\u4F53", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
        this.navigationLabel.Location = new System.Drawing.Point(35, 5);
        this.navigationLabel.Name = "navigationLabel";
        this.navigationLabel.Size = new System.Drawing.Size(49, 14);
        this.navigationLabel.TabIndex = 0;
        this.navigationLabel.Text = "导航:";
        this.originButton.BackgroundImage = ImageResources.BitmapResource20();
        this.originButton.BackgroundImageLayout = ImageLayout.Center;
        this.originButton.Dock = DockStyle.Fill;
        this.originButton.Location = new System.Drawing.Point(123, 3);
        this.originButton.Name = "OriginButton";
        this.originButton.Size = new System.Drawing.Size(50, 19);
        this.originButton.TabIndex = 1;
        this.originButton.UseVisualStyleBackColor = true;
        this.originButton.Click += new EventHandler(this.OnOriginButtonClick);
        this.prevButton.BackgroundImage = ImageResources.BitmapResource21();
        this.prevButton.BackgroundImageLayout = ImageLayout.Center;
        this.prevButton.Dock = DockStyle.Fill;
        this.prevButton.Enabled = false;
        this.prevButton.Location = new System.Drawing.Point(179, 3);
        this.prevButton.Name = "PrevButton";
        this.prevButton.Size = new System.Drawing.Size(50, 19);
        this.prevButton.TabIndex = 2;
        this.prevButton.UseVisualStyleBackColor = true;
        this.prevButton.Click += new EventHandler(this.OnPrevButtonClick);
        this.upButton.BackgroundImage = ImageResources.BitmapResource18();
        this.upButton.BackgroundImageLayout = ImageLayout.Center;
        this.upButton.Dock = DockStyle.Fill;
        this.upButton.Enabled = false;
        this.upButton.Location = new System.Drawing.Point(235, 3);
        this.upButton.Name = "UpButton";
        this.upButton.Size = new System.Drawing.Size(50, 19);
        this.upButton.TabIndex = 3;
        this.upButton.UseVisualStyleBackColor = true;
        this.upButton.Click += new EventHandler(this.OnUpButtonClick);
        this.closeButton.BackgroundImageLayout = ImageLayout.Center;
        this.closeButton.Dock = DockStyle.Fill;
        this.closeButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("closeDockableListPanelButton.Image");
        this.closeButton.Location = new System.Drawing.Point(291, 3);
        this.closeButton.Name = "CloseButton";
        this.closeButton.Size = new System.Drawing.Size(50, 19);
        this.closeButton.TabIndex = 4;
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new EventHandler(this.OnCloseButtonClick);
        this.messageTextBox.BackColor = System.Drawing.SystemColors.Info;
        this.messageTextBox.Dock = DockStyle.Fill;
        this.messageTextBox.Location = new System.Drawing.Point(0, 0);
        this.messageTextBox.Name = "messageBox";
        this.messageTextBox.ReadOnly = true;
        this.messageTextBox.Size = new System.Drawing.Size(839, 168);
        this.messageTextBox.TabIndex = 0;
        this.messageTextBox.Text = string.Empty;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(1084, 647);
        base.Controls.Add(this.mainSplitContainer);
        base.DoubleBuffered = true;
        this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
        base.Name = ResourceStrings.Resolve(323525827);
        this.Text = ResourceStrings.Resolve(323525827);
        base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
        base.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
        base.Load += new EventHandler(this.OnFormLoad);
        this.mainSplitContainer.Panel1.ResumeLayout(false);
        this.mainSplitContainer.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
        this.mainSplitContainer.ResumeLayout(false);
        this.deviceMenu.ResumeLayout(false);
        this.contentSplitContainer.Panel1.ResumeLayout(false);
        this.contentSplitContainer.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.contentSplitContainer)).EndInit();
        this.contentSplitContainer.ResumeLayout(false);
        this.dockableListSplitContainer.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dockableListSplitContainer)).EndInit();
        this.dockableListSplitContainer.ResumeLayout(false);
        this.navigationPanel.ResumeLayout(false);
        this.navigationPanel.PerformLayout();
        base.ResumeLayout(false);
    }
}
