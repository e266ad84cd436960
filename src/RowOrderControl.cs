using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


/// <summary>
/// List of rows that can be reordered by drag and drop.
/// </summary>
public sealed class RowOrderControl : UserControl
{
    /// <summary>
    /// Asked for the data locate.
    /// </summary>
    private CacheEntry _model;

    /// <summary>
    /// Asked for the control locate.
    /// </summary>
    private ViewFactory _page;

    /// <summary>
    /// Grid starting point of mouse button left.
    /// </summary>
    private Rectangle _dragBoxFromMouseDown;

    /// <summary>
    /// Grid line number when the mouse button left starting point.
    /// </summary>
    private int _rowIndexFromMouseDown;

    /// <summary>
    /// Does the change to the content of the list for the sake of the event handler.
    /// </summary>
    private EventHandler<ModelEventArgs> _parameterSet;
    
    /// <summary>
    /// Does the list setting occurred to the event handler.
    /// </summary>
    private EventHandler<ModelEventArgs> _partyMemberSetInformation;

    /// <summary>
    /// Does the content of the list occurs in the cancellation event handler.
    /// </summary>
    private EventHandler<ModelEventArgs> _parameterCancel;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label_Title;
    private System.Windows.Forms.DataGridView dataGridView_List;
    private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem _insertItem;
    private System.Windows.Forms.ToolStripMenuItem _addItem;
    private System.Windows.Forms.ToolStripMenuItem _deleteItem;
    private System.Windows.Forms.DataGridViewTextBoxColumn 番号;
    private System.Windows.Forms.DataGridViewTextBoxColumn 電話番号;
    private System.Windows.Forms.DataGridViewTextBoxColumn 英数字帳;
  
    /// <summary>
    /// Initializes the list.
    /// </summary>
    /// <param name="uiText">Control language information.</param>
    internal RowOrderControl(ref ViewFactory uiText)
    {
        InitializeComponent();
        _page = uiText;
    }

    #region Function

    /// <summary>
    /// List the user interface to the model.
    /// </summary>
    /// <returns></returns>
    internal CacheEntry Ledger()
    {
        CacheEntry model = _model;

        return model;
    }

    /// <summary>
    /// Sets the data for the list.
    /// </summary>
    /// <param name="detail">List data.</param>
    internal void Ledger(CacheEntry detail)
    {
        _model = detail;
        RefreshList();
    }

    /// <summary>
    /// Event handler called when the control is loaded.
    /// </summary>
    private void OnControl_Load(object sender, EventArgs e)
    {
        RefuseWindow();
    }

    /// <summary>
    /// Event handler called when the control is validated.
    /// </summary>
    private void OnExecuteValidated(object sender, EventArgs e)
    {
        UpdateCellPosition();
    }

    /// <summary>
    /// List screen update processing.
    /// </summary>
    private void RefuseWindow()
    {
        if (this.InvokeRequired)
        {
            // This re-enters itself on the UI thread, so grid and menu changes always run on the
            // thread that owns the handle.
            MethodInvoker method = new MethodInvoker(RefuseWindow);
            Invoke(method);
        }
        else
        {
            // Before the handle exists, nothing is rebuilt. The Load event calls this again once
            // the control is created.
            if (IsHandleCreated)
            {
                SuspendLayout();

                番号.HeaderText = ResourceText.GetText(2311);
                電話番号.HeaderText = ResourceText.GetText(4356);
                英数字帳.HeaderText = ResourceText.GetText(4358);
                _insertItem.Text = ResourceText.GetText(3350);
                _addItem.Text = ResourceText.GetText(6402);
                _deleteItem.Text = ResourceText.GetText(6403);

                // Clearing first means the row count below always comes from the current limit,
                // with no rows left over from an earlier layout.
                dataGridView_List.Rows.Clear();
                // There is one row per possible member slot. Row i stands for member number i + 1.
                dataGridView_List.RowCount = _page.GetDispatcher().GetMaximumOfPartyChatNumber();
                // Dragging rows is enabled only when the locked settings allow it.
                dataGridView_List.AllowDrop = _page.GetDispatcher().RelationOfPartyChatList().DragAndDrop();

                ResumeLayout(false);
                PerformLayout();
            }
        }
    }

    /// <summary>
    /// Data for the list display .
    /// </summary>
    private void RefreshList()
    {
        #region pre processing

        decimal partyChatNumber;

        decimal emergencyNumber;

        #endregion

        if (this.InvokeRequired)
        {
            // This is marshalled to the UI thread like the window rebuild. It does nothing until
            // the handle exists.
            MethodInvoker method = new MethodInvoker(RefreshList);
            Invoke(method);
        }
        else
        {
            if (IsHandleCreated)
            {
                label_Title.Text = ResourceText.GetText(2487);

                #region update list, empty data initializes the row

                for (int i = 0; i < dataGridView_List.RowCount; ++i)
                {
                    // Members are looked up by 1-based number, so row 0 shows member 1.
                    var party = _model.GetSignals().GetByNumber(i + 1);

                    if (party != null)
                    {
                        dataGridView_List.Rows[i].DefaultCellStyle.BackColor = Color.White;
                        dataGridView_List.Rows[i].Cells[番号.Name].Value = party.GetNumber();
                        partyChatNumber = party.GetNumber();
                        // The "00" format pads to two digits. For example, member 5 shows as "05".
                        dataGridView_List.Rows[i].Cells[電話番号.Name].Value = partyChatNumber.ToString("00");
                        emergencyNumber = party.GetEmergencyNumber();
                        dataGridView_List.Rows[i].Cells[英数字帳.Name].Value = emergencyNumber.ToString("00");
                        continue;
                    }

                    // Empty slots take the control's background colour and blank cells, so stale
                    // values from an earlier model never stay visible.
                    dataGridView_List.Rows[i].DefaultCellStyle.BackColor = this.BackColor;

                    dataGridView_List.Rows[i].Cells[番号.Name].Value = null;
                    dataGridView_List.Rows[i].Cells[電話番号.Name].Value = null;
                    dataGridView_List.Rows[i].Cells[英数字帳.Name].Value = null;
                }
                #endregion

                #region the list of header number of alignment

                for (int i = 0; i < dataGridView_List.RowCount; ++i)
                {
                    // Row headers are 1-based, to match the member numbers used for lookup.
                    dataGridView_List.Rows[i].HeaderCell.Value = (i + 1).ToString();
                }

                dataGridView_List.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);

                #endregion
            }
        }
    }

    /// <summary>
    /// Renewal on the cell position.
    /// </summary>
    private void UpdateCellPosition()
    {
        Signal party = null;

        if (_model != null)
        {
            foreach (DataGridViewRow row in dataGridView_List.Rows)
            {
                if (row.Cells[番号.Name].Value is string == false)
                {
                    continue;
                }

                party = null;

                if (party == null)
                {
                    continue;
                }

                party.SetNumber(row.Index + 1);
            }
        }
    }

    /// <summary>
    /// The left mouse button when pressed, will save the rectangle coordinates and smallest mouse when pressed on the line number.
    /// </summary>
    private void dataGridView_List_MouseDown(object sender, MouseEventArgs e)
    {
        // When the left mouse button is pressed, remember the rectangle coordinates and position and size of the drag-and-drow.
        _rowIndexFromMouseDown = dataGridView_List.HitTest(e.X, e.Y).RowIndex;

        // A press outside any row clears the drag rectangle, so a later move cannot start a drag.
        if (_rowIndexFromMouseDown != -1)
        {
            // Set a drag-and-drop rectangle.
            // The center of the rectangular structure, it is determined that the gap to the smallest moves of the mouse.
            _dragBoxFromMouseDown = dataGridView_List.GetRowDisplayRectangle(_rowIndexFromMouseDown, true);
        }
        else
        {
            // Without line number of mouse left click, reset of drag-and-clear rectangle.
            _dragBoxFromMouseDown = Rectangle.Empty;
        }
    }

    /// <summary>
    /// If the left mouse button is pressed for a number of dozens, collected around the number of lines.
    /// </summary>
    private void dataGridView_List_MouseMove(object sender, MouseEventArgs e)
    {
        // If there is a drag-and-drop rectangle and the left mouse button is pressed, start the drag-and-drop.
        if (((e.Button & MouseButtons.Left) == MouseButtons.Left) && (_dragBoxFromMouseDown != Rectangle.Empty))
        {
            // For the mouse is pressed line drag-and-drop rectangle, the drag-and-drop of the actual outside of the rectangle, and starts drag-and-drop.
            if (!_dragBoxFromMouseDown.Contains(e.X, e.Y))
            {
                // The row object is the drag payload, but the drop handler uses the saved source
                // index, not the payload.
                dataGridView_List.DoDragDrop(dataGridView_List.Rows[_rowIndexFromMouseDown], DragDropEffects.Move | DragDropEffects.Scroll);
            }
        }
    }

    /// <summary>
    /// When the row number is the target, change the shape of the mouse pointer to slim.
    /// </summary>
    private void dataGridView_List_DragOver(object sender, DragEventArgs e)
    {
        // The coordinates of the mouse to the client coordinates to convert.
        Point clientPoint = dataGridView_List.PointToClient(new Point(e.X, e.Y));

        // If the mouse near the upper close, will scroll up.
        if (clientPoint.Y < dataGridView_List.RowTemplate.Height * 1.5)
        {
            // This scrolls one row per DragOver event near the top edge. The pause keeps scrolling
            // from racing past rows.
            if (dataGridView_List.FirstDisplayedScrollingRowIndex > 0)
            {
                // While scrolling, the effect is Scroll rather than Move, so a drop made at that
                // moment moves no data.
                e.Effect = DragDropEffects.Scroll;
                dataGridView_List.FirstDisplayedScrollingRowIndex--;
                System.Threading.Thread.Sleep(100);
            }
            else
            {
                e.Effect = DragDropEffects.Move;
            }
        }
        // If the mouse near the bottom, it will scroll down.
        else if (clientPoint.Y > dataGridView_List.DisplayRectangle.Bottom - dataGridView_List.RowTemplate.Height * 0.5)
        {
            if (dataGridView_List.FirstDisplayedScrollingRowIndex < dataGridView_List.RowCount)
            {
                e.Effect = DragDropEffects.Scroll;
                dataGridView_List.FirstDisplayedScrollingRowIndex++;
                System.Threading.Thread.Sleep(100);
            }
            else
            {
                e.Effect = DragDropEffects.Move;
            }
        }
        else
        {
            e.Effect = DragDropEffects.Move;
        }
    }

    /// <summary>
    /// When dropping, is converted coordinates of the mouse in the client.
    /// </summary>
    private void dataGridView_List_DragDrop(object sender, DragEventArgs e)
    {
        // The coordinates of the mouse to the client coordinates to convert.
        Point clientPoint = dataGridView_List.PointToClient(new Point(e.X, e.Y));

        // This is -1 when the drop lands outside any row, such as on a header or empty space.
        int rowIndexOfItemUnderMouseToDrop = dataGridView_List.HitTest(clientPoint.X, clientPoint.Y).RowIndex; // We get the line number of the drop destination location.

        if (rowIndexOfItemUnderMouseToDrop >= 0)
        {
            // Move only when it is in the move?
            if (e.Effect == DragDropEffects.Move)
            {
                // Grid indexes are 0-based and member numbers are 1-based, hence the + 1 on both.
                MoveData(_rowIndexFromMouseDown + 1, rowIndexOfItemUnderMouseToDrop + 1);
                // Resetting the source index means a later drop cannot reuse an old source row.
                _rowIndexFromMouseDown = -1; // drag of origin line number, reset.
            }
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    /// <summary>
    /// Switching process of rows.
    /// </summary>
    /// <param name="insertNumber">Switch the first line number.</param>
    /// <param name="afterNumber">Switch the end line number.</param>
    private void MoveData(int insertNumber, int afterNumber)
    {
        // Dropping a row onto itself changes nothing.
        if (insertNumber != afterNumber)
        {
            Signal insertParty = _model.GetSignals().GetByNumber(insertNumber);

            // Only an occupied source row can be moved. Dragging an empty slot is ignored.
            if (insertParty != null)
            {
                Signal afterParty = _model.GetSignals().GetByNumber(afterNumber);

                if (afterParty != null)
                {
                    // When the target slot is occupied, the two members swap numbers. When it is
                    // empty, the source simply moves there.
                    afterParty.SetNumber(insertNumber);

                    // When this setting is off, the emergency number and display text follow the
                    // new position, and each changed member is reported through the row-added
                    // event.
                    if (!_page.GetDispatcher().RelationOfPartyChatList().DragAndDropSetting())
                    {
                        afterParty.SetEmergencyNumber(insertNumber);
                        // The display text is the new number formatted with the owner's format
                        // string.
                        afterParty.SetDisplayText(insertNumber.ToString(_model.GetSignals().GetOwner().GetBinding().GetNumberFormat()));
                        OnRowAdded(this, new ModelEventArgs(afterParty));
                    }
                }

                insertParty.SetNumber(afterNumber);

                if (!_page.GetDispatcher().RelationOfPartyChatList().DragAndDropSetting())
                {
                    insertParty.SetEmergencyNumber(afterNumber);
                    insertParty.SetDisplayText(afterNumber.ToString(_model.GetSignals().GetOwner().GetBinding().GetNumberFormat()));
                    OnRowAdded(this, new ModelEventArgs(insertParty));
                }

                // The grid is redrawn only after both members are renumbered, so it never shows a
                // half-swapped state.
                RefreshList();
            }
        }
    }

    /// <summary>
    /// When the opening of the context menu is performed.
    /// </summary>
    private void OnContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // The menu can open from the keyboard, so the row is found from the current cursor
        // position rather than from event coordinates.
        Point clientPoint = dataGridView_List.PointToClient(Cursor.Position);
        int rowIndex = dataGridView_List.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

        if (rowIndex != -1)
        {
            if (dataGridView_List.CurrentRow.Index != rowIndex)
            {
                // The row under the cursor becomes current first, so the menu items and handlers
                // act on that row.
                dataGridView_List.CurrentCell = dataGridView_List[0, rowIndex];
            }

            // An occupied slot offers insert and delete. An empty slot offers only add.
            if (_model.GetSignals().ContainsId(dataGridView_List.CurrentCell.RowIndex + 1))
            {
                _insertItem.Enabled = true;
                _insertItem.Visible = true;
                _addItem.Enabled = false;
                _addItem.Visible = false;

                // This compares a 0-based row index with the highest member number. Delete is
                // hidden on that row, and its Enabled state is left as it was.
                if (dataGridView_List.CurrentCell.RowIndex == _page.GetDispatcher().GetMaximumOfPartyChatNumber())
                {
                    _deleteItem.Visible = false;
                }
                else
                {
                    _deleteItem.Enabled = true;
                    _deleteItem.Visible = true;
                }
            }
            else
            {
                _insertItem.Enabled = false;
                _insertItem.Visible = false;
                _addItem.Enabled = true;
                _addItem.Visible = true;
                _deleteItem.Enabled = false;
                _deleteItem.Visible = false;
            }
        }
        else
        {
            // Right-clicking outside any row shows no menu.
            e.Cancel = true;
        }
    }

    private void OnInsertMenu_Click(object sender, EventArgs e)
    {
        // Opening the editor is only reported for an occupied slot.
        var party = _model.GetSignals().GetByNumber(dataGridView_List.CurrentCell.RowIndex + 1);

        if (party != null)
        {
            OnRowChanged(this, new ModelEventArgs(party));
        }
    }

    private void OnAddMenu_Click(object sender, EventArgs e)
    {
        int displayNumber;

        var party = _model.GetSignals().GetByNumber(dataGridView_List.CurrentCell.RowIndex + 1);

        if (party == null)
        {
            party = _model.GetSignals().CreateEntry();
            // The emergency number is the 0-based row index, while the number and display text are
            // 1-based. For example, row 2 gives emergency number 2, number 3, and display text
            // formatted from 3.
            party.SetEmergencyNumber(dataGridView_List.CurrentCell.RowIndex);
            party.SetNumber(dataGridView_List.CurrentCell.RowIndex + 1);
            party.SetDisplayText((displayNumber = dataGridView_List.CurrentCell.RowIndex + 1).ToString(_model.GetBinding().GetNumberFormat()));

            // The grid is refreshed and listeners are told only when the collection accepts the
            // new member.
            if (_model.GetSignals().AddEntry(party) == true)
            {
                OnRowRemoved(this);
                RefreshList();
            }
        }
    }

    private void OnDeleteMenu_Click(object sender, EventArgs e)
    {
        // The delete rule is decided by the locked settings. When it refuses, a message is shown
        // and nothing changes.
        if (_page.GetDispatcher().RelationOfPartyChatList().CanDelete(_model))
        {
            var key = _model.GetSignals().GetByNumber(dataGridView_List.CurrentCell.RowIndex + 1);
            
            if (key != null)
            {
                // The member is reset in place rather than taken out of the collection.
                key.InitializeValue();
                OnRowRemoved(this);
                RefreshList();
            }
        }
        else
        {
            MessageBox.Show(this, ResourceText.GetText(5672));
        }
    }

    private void OnControl_DoubleClick(object sender, MouseEventArgs e)
    {
        // Double-clicking an empty slot creates a member with the same numbering as the add menu,
        // then opens it for editing.
        int rowIndex = dataGridView_List.HitTest(e.X, e.Y).RowIndex;

        if (rowIndex != -1)
        {
            var target = _model.GetSignals().GetByNumber(rowIndex + 1);

            if (target != null)
            {
                OnRowChanged(this, new ModelEventArgs(target));
            }
            else
            {
                target = _model.GetSignals().CreateEntry();
                target.SetEmergencyNumber(rowIndex);
                target.SetNumber(rowIndex + 1);
                target.SetDisplayText((rowIndex + 1).ToString(_model.GetBinding().GetNumberFormat()));

                // The editor opens only when the new member was accepted. A rejected member is
                // dropped.
                if (_model.GetSignals().AddEntry(target) == true)
                {
                    OnRowRemoved(this);
                    OnRowChanged(this, new ModelEventArgs(target));
                }
            }
        }
    }

    /// <summary>
    /// Causing a change in the list for the sake of events added connects.
    /// </summary> 
    public void AddRowChangedHandler(EventHandler<ModelEventArgs> handler)
    {
        EventHandler<ModelEventArgs> oldHandler = _parameterSet;
        EventHandler<ModelEventArgs> assumedHandler;

        // This is a lock-free subscribe: the new delegate is stored only if the field still holds
        // the value it was built from, and otherwise the loop retries. A handler added
        // concurrently is never lost.
        do
        {
            assumedHandler = oldHandler;
            EventHandler<ModelEventArgs> newHandler = (EventHandler<ModelEventArgs>)System.Delegate.Combine(assumedHandler, handler);
            oldHandler = System.Threading.Interlocked.CompareExchange(ref _parameterSet, newHandler, assumedHandler);
        }
        while (oldHandler != assumedHandler);
    }

    /// <summary>
    /// Causing a change in the list for the sake of the event handler Disconnect.
    /// </summary>
    public void RemoveRowChangedHandler(EventHandler<ModelEventArgs> handler)
    {
        EventHandler<ModelEventArgs> oldHandler = _parameterSet;
        EventHandler<ModelEventArgs> assumedHandler;

        // This is the same compare-and-swap retry as the add, so a concurrent subscribe is kept.
        // Removing a handler that is not subscribed leaves the list unchanged.
        do
        {
            assumedHandler = oldHandler;
            EventHandler<ModelEventArgs> newHandler = (EventHandler<ModelEventArgs>)System.Delegate.Remove(assumedHandler, handler);
            oldHandler = System.Threading.Interlocked.CompareExchange(ref _parameterSet, newHandler, assumedHandler);
        }
        while (oldHandler != assumedHandler);
    }

    /// <summary>
    /// The occurred list of setting events added connects.
    /// </summary>
    public void AddRowAddedHandler(EventHandler<ModelEventArgs> handler)
    {
        EventHandler<ModelEventArgs> oldHandler = _partyMemberSetInformation;
        EventHandler<ModelEventArgs> assumedHandler;

        do
        {
            assumedHandler = oldHandler;
            EventHandler<ModelEventArgs> newHandler = (EventHandler<ModelEventArgs>)System.Delegate.Combine(assumedHandler, handler);
            oldHandler = System.Threading.Interlocked.CompareExchange(ref _partyMemberSetInformation, newHandler, assumedHandler);
        }
        while (oldHandler != assumedHandler);
    }

    /// <summary>
    /// The occurred list of setting events handler Disconnect.
    /// </summary>
    public void RemoveRowAddedHandler(EventHandler<ModelEventArgs> handler)
    {
        EventHandler<ModelEventArgs> oldHandler = _partyMemberSetInformation;
        EventHandler<ModelEventArgs> assumedHandler;

        do
        {
            assumedHandler = oldHandler;
            EventHandler<ModelEventArgs> newHandler = (EventHandler<ModelEventArgs>)System.Delegate.Remove(assumedHandler, handler);
            oldHandler = System.Threading.Interlocked.CompareExchange(ref _partyMemberSetInformation, newHandler, assumedHandler);
        }
        while (oldHandler != assumedHandler);
    }

    /// <summary>
    /// The occurred event list of items cancel the event handler added connects.
    /// </summary>
    public void AddRowRemovedHandler(EventHandler<ModelEventArgs> handler)
    {
        EventHandler<ModelEventArgs> oldHandler = _parameterCancel;
        EventHandler<ModelEventArgs> assumedHandler;

        do
        {
            assumedHandler = oldHandler;
            EventHandler<ModelEventArgs> newHandler = (EventHandler<ModelEventArgs>)System.Delegate.Combine(assumedHandler, handler);
            oldHandler = System.Threading.Interlocked.CompareExchange(ref _parameterCancel, newHandler, assumedHandler);
        }
        while (oldHandler != assumedHandler);
    }

    /// <summary>
    /// Cancel the list of items can occur events handler Disconnect.
    /// </summary>
    public void RemoveRowRemovedHandler(EventHandler<ModelEventArgs> handler)
    {
        EventHandler<ModelEventArgs> oldHandler = _parameterCancel;
        EventHandler<ModelEventArgs> assumedHandler;

        do
        {
            assumedHandler = oldHandler;
            EventHandler<ModelEventArgs> newHandler = (EventHandler<ModelEventArgs>)System.Delegate.Remove(assumedHandler, handler);
            oldHandler = System.Threading.Interlocked.CompareExchange(ref _parameterCancel, newHandler, assumedHandler);
        }
        while (oldHandler != assumedHandler);
    }

    /// <summary>
    /// Cause a change to the list to the event handler.
    /// </summary>
    protected void OnRowChanged(Object sender, ModelEventArgs e)
    {
        // The field is read twice here, unlike the atomic add and remove above.
        if (_parameterSet != null)
        {
            _parameterSet(sender, e);
        }
    }

    /// <summary>
    /// The list to the event handler set.
    /// </summary>
    protected void OnRowAdded(Object sender, ModelEventArgs e)
    {
        if (_partyMemberSetInformation != null)
        {
            _partyMemberSetInformation(sender, e);
        }
    }

    /// <summary>
    /// Report a cancellation event handler.
    /// </summary>
    protected void OnRowRemoved(Object sender)
    {
        if (_parameterCancel != null)
        {
            // Listeners always receive null event arguments from this event.
            _parameterCancel(sender, null);
        }
    }
    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Release all used resources that ended.
    /// </summary>
    /// <param name="disposing">If you want to discard the managed resources, so the true, if manage iwth or is the ture.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.label_Title = new System.Windows.Forms.Label();
        this.dataGridView_List = new System.Windows.Forms.DataGridView();
        this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this._insertItem = new System.Windows.Forms.ToolStripMenuItem();
        this._addItem = new System.Windows.Forms.ToolStripMenuItem();
        this._deleteItem = new System.Windows.Forms.ToolStripMenuItem();
        this.番号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.電話番号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.英数字帳 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).BeginInit();
        this._contextMenuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // label_Title
        // 
        this.label_Title.BackColor = System.Drawing.Color.Silver;
        this.label_Title.Dock = System.Windows.Forms.DockStyle.Top;
        this.label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.label_Title.Location = new System.Drawing.Point(0, 0);
        this.label_Title.Name = "label_Title";
        this.label_Title.Size = new System.Drawing.Size(603, 21);
        this.label_Title.TabIndex = 0;
        this.label_Title.Text = "緊急呼び出し通話者一覧";
        this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // dataGridView_List
        // 
        this.dataGridView_List.AllowUserToAddRows = false;
        this.dataGridView_List.AllowUserToDeleteRows = false;
        this.dataGridView_List.AllowUserToResizeColumns = false;
        this.dataGridView_List.AllowUserToResizeRows = false;
        this.dataGridView_List.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
        this.dataGridView_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.dataGridView_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.番号,
        this.電話番号,
        this.英数字帳});
        this.dataGridView_List.ContextMenuStrip = this._contextMenuStrip;
        this.dataGridView_List.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dataGridView_List.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.dataGridView_List.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.dataGridView_List.Location = new System.Drawing.Point(0, 21);
        this.dataGridView_List.MultiSelect = false;
        this.dataGridView_List.Name = "dataGridView_List";
        this.dataGridView_List.ReadOnly = true;
        this.dataGridView_List.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dataGridView_List.RowTemplate.Height = 23;
        this.dataGridView_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dataGridView_List.Size = new System.Drawing.Size(603, 281);
        this.dataGridView_List.TabIndex = 4;
        this.dataGridView_List.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_List_MouseDown);
        this.dataGridView_List.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView_List_MouseMove);
        this.dataGridView_List.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnControl_DoubleClick);
        this.dataGridView_List.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView_List_DragOver);
        this.dataGridView_List.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView_List_DragDrop);
        // 
        // _contextMenuStrip
        // 
        this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this._insertItem,
        this._addItem,
        this._deleteItem});
        this._contextMenuStrip.Name = "contextMenuStrip_ListMenu";
        this._contextMenuStrip.Size = new System.Drawing.Size(95, 70);
        this._contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuStrip_Opening);
        // 
        // _insertItem
        // 
        this._insertItem.Name = "insertItem";
        this._insertItem.Size = new System.Drawing.Size(94, 22);
        this._insertItem.Text = "挿入";
        this._insertItem.Click += new System.EventHandler(this.OnInsertMenu_Click);
        // 
        // _addItem
        // 
        this._addItem.Name = "addItem";
        this._addItem.Size = new System.Drawing.Size(94, 22);
        this._addItem.Text = "追加";
        this._addItem.Click += new System.EventHandler(this.OnAddMenu_Click);
        // 
        // _deleteItem
        // 
        this._deleteItem.Name = "deleteItem";
        this._deleteItem.Size = new System.Drawing.Size(94, 22);
        this._deleteItem.Text = "削除";
        this._deleteItem.Click += new System.EventHandler(this.OnDeleteMenu_Click);
        // 
        // 番号
        // 
        this.番号.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.番号.HeaderText = "番号";
        this.番号.MinimumWidth = 100;
        this.番号.Name = "番号";
        this.番号.ReadOnly = true;
        this.番号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // 電話番号
        // 
        this.電話番号.HeaderText = "電話番号";
        this.電話番号.Name = "電話番号";
        this.電話番号.ReadOnly = true;
        this.電話番号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.電話番号.Width = 150;
        // 
        // 英数字帳
        // 
        this.英数字帳.HeaderText = "英数字帳";
        this.英数字帳.Name = "英数字帳";
        this.英数字帳.ReadOnly = true;
        this.英数字帳.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.英数字帳.Width = 150;
        // 
        // PhonebookListCtrl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.dataGridView_List);
        this.Controls.Add(this.label_Title);
        this.DoubleBuffered = true;
        this.Name = "PhonebookListCtrl";
        this.Size = new System.Drawing.Size(603, 302);
        this.Load += new System.EventHandler(this.OnControl_Load);
        this.Validated += new System.EventHandler(this.OnExecuteValidated);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView_List)).EndInit();
        this._contextMenuStrip.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

}
