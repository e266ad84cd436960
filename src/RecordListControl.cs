/*
 * Shows the channel list as a grid with a mark column and lets the user add, remove and
 * bulk-generate entries. On Load the texts and buttons are set and the grid is filled. Every
 * change to the list ends with FillListView, which rebuilds rows from the held list by position.
 * Column 0 holds the text marks "X" and "_", which the cell click, the select-all box and Remove
 * all share. The buttons follow the list's room and whether a row is marked.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Net.NetworkInformation;

#endregion

public sealed partial class RecordListControl : UserControl
{
  private ViewFactory mainWindow;
  private ChannelList m_pParameterList;
  private int m_iRadNetworkSubstate;

  /// <summary>
  /// The list comes from the window's GetDispatcher() result once here, and GetEntries, the grid and the
  /// room check then use this copy until SetEntries replaces it.
  /// </summary>
  internal RecordListControl(ref ViewFactory pWindow)
  {
    mainWindow = pWindow;
    m_pParameterList = pWindow.GetDispatcher().GetMachineParameterList();

    InitializeComponent();
  }

  public ChannelList GetEntries()
  {
    return m_pParameterList;
  }
  public void SetEntries(ChannelList pP)
  {
    m_pParameterList = pP;
    NotifyListChanged();
  }
  private void OnRadFormLanguage_DataSourceChange(object sender, EventArgs e)
  {
    InitializeLanguage();
    NotifyListChanged();
  }
  private void OnEventClearAlarmlist(object sender, EventArgs e)
  {
    UpdateView();
  }
  /**
   * @brief Neuinitialisierung der Anzeigesprache.
   * @return Kein Rückgabewert.
   */
  private void InitializeLanguage()
  {
    // Invoke runs the same method on the UI thread and then returns here. Without a handle nothing
    // can be shown, so the call does nothing until the control exists.
    if (this.InvokeRequired)
    {
      MethodInvoker method = new MethodInvoker(InitializeLanguage);
      this.Invoke(method);
      return;
    }
    if (this.IsHandleCreated == false)
    {
      return;
    }

    tableLayoutPanel.SuspendLayout();
    this.SuspendLayout();

    lblSection.Text = (ResourceText.GetString(1039));
    mpiColumnDesignation.HeaderText = (ResourceText.GetString(3601));
    mpiColumnLink.HeaderText = (ResourceText.GetString(3584));
    mpiColumnVersion.HeaderText = (ResourceText.GetString(3588));
    mpiColumnCheckSum.HeaderText = (ResourceText.GetString(3589));
    mpiColumnParameterSet.HeaderText = (ResourceText.GetString(1823));

    // Starts with Remove disabled because no row is marked yet. Edit and Info depend on whether
    // the list has room.
    EnableButtons(false);

    tableLayoutPanel.ResumeLayout(false);
    tableLayoutPanel.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();
  }

  private void NotifyListChanged()
  {
    if (this.InvokeRequired)
    {
      MethodInvoker method = new MethodInvoker(NotifyListChanged);
      this.Invoke(method);
      return;
    }
    if (this.IsHandleCreated == false)
    {
      return;
    }
    FillListView();
  }

  private void FillListView()
  {
    // Setting RowCount adds or drops rows at the end. Cells in column 0 therefore keep their marks
    // by position, while columns 1 to 5 are overwritten.
    dataGrid.RowCount = m_pParameterList.Count;
    int i = 0;
    foreach (ItemRecord2 currentParam in m_pParameterList)
    {
      //0 Marker
      dataGrid.Rows[i].Cells[1].Value = currentParam.Name;
      dataGrid.Rows[i].Cells[2].Value = GetMachineParamTypeText(currentParam.Type);
      // Type 3 entries show no values in columns 3 and 4.
      if (currentParam.Type != 3)
      {
        dataGrid.Rows[i].Cells[3].Value = currentParam.SysID.ToString();
        dataGrid.Rows[i].Cells[4].Value = currentParam.NumberID.ToString();
      }
      else
      {
        dataGrid.Rows[i].Cells[3].Value = string.Empty;
        dataGrid.Rows[i].Cells[4].Value = string.Empty;
      }
      dataGrid.Rows[i].Cells[5].Value = currentParam.EquID.ToString();

      i++;
    }
  }

  private string GetMachineParamTypeText(int i)
  {
    // Types 1 and 2 have their own texts, and every other value, 3 included, shares the third.
    switch(i)
    {
      case 1:
        return ResourceText.GetString(3585);
      case 2:
        return ResourceText.GetString(3586);
    }
    return ResourceText.GetString(3587);
  }
  private void UpdateView()
  {
  }
  private void OnEventSelectOnClick(object sender, EventArgs e)
  {
    TableLayoutPanel panel = sender as TableLayoutPanel;
    if (panel != null)
    {
      panel.Select();
    }
  }
  private void OnBtnEditClick(object sender, EventArgs e)
  {
    // The draft item comes from the held list, while the confirmed result is stored through the
    // dispatcher's list. The grid is refilled only on OK.
    ItemRecord2 param = m_pParameterList.CreateItem(1);
    EquipmentForm edit = new EquipmentForm(param);
    edit.SetStore(mainWindow.GetDispatcher().GetMachineParameterList());
    if (edit.ShowDialog() == DialogResult.OK)
    {
      mainWindow.GetDispatcher().GetMachineParameterList().TryAdd(edit.GetEquipment());
      FillListView();
    }
  }
  private void OnBtnRemoveClick(object sender, EventArgs e)
  {
    DialogResult diagResult = MessageBox.Show(this, ResourceText.GetString(6149),
      ResourceText.GetString(6252),
      MessageBoxButtons.OKCancel,
      MessageBoxIcon.Question);
    if (diagResult == DialogResult.Cancel)
    {
      return;
    }
    // Rows stay in the grid during the loop, so indexes remain valid while items leave the list,
    // and FillListView afterwards trims the row count. Rows are matched to items by the name in
    // column 1.
    int iRows = dataGrid.Rows.Count;
    for (int i = 0; i < iRows; i++)
    {
      DataGridViewRow row = dataGrid.Rows[i];
      if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() == "X")
      {
        string strName = row.Cells[1].Value.ToString();
        m_pParameterList.RemoveByName(strName);
        row.Cells[0].Value = "_";
      }
    }
    EnableButtons(false);
    FillListView();
  }

  private void OnBtnInfoClick(object sender, EventArgs e)
  {
    CountDialog frmDlg = new CountDialog(1);
    if (frmDlg.ShowDialog() == DialogResult.OK)
    {
      int iLastPoint = frmDlg.GetLastIndex();
      // Blank mode adds plain new items with Add, without the room check or the ID and name repair
      // that TryAdd does. The other mode goes through TryAdd, so items beyond the room are not
      // added.
      if (frmDlg.GetLibIndex() == GenerateMode.Blank)
      {
        for (int i = 0; i < iLastPoint; i++)
        {
          mainWindow.GetDispatcher().GetMachineParameterList().Add(new ItemRecord2());
        }
      }
      else
      {
        for(int i = 0; i < iLastPoint; i++)
        {
          ItemRecord2 param = mainWindow.GetDispatcher().GetMachineParameterList().CreateItem(2);
          mainWindow.GetDispatcher().GetMachineParameterList().TryAdd(param);
        }
      }
    }

    // Runs on Cancel too, which then just redraws the grid.
    FillListView();
  }
  private void EnableButtons(bool bSelected)
  {
    bool bCanAdd = m_pParameterList.HasRoom;
    btnInfo.Enabled = bCanAdd;
    btnRemove.Enabled = bSelected;
    btnEdit.Enabled = bCanAdd;
  }

  private void OnBtnEventClearAlarmlist(object sender, EventArgs e)
  {
    m_pParameterList.ToggleSort();
    // Clearing the rows first makes FillListView build fresh rows, so all marks start empty in the
    // new order.
    dataGrid.Rows.Clear();
    FillListView();
  }
  private void OnDataGridView_DataError(object sender, DataGridViewRowPostPaintEventArgs e)
  {
    Rectangle rect = e.RowBounds;

    rect.Location = new Point(rect.X, rect.Y);
    // Draws the 1-based row number right-aligned in the row header, 4 pixels narrower than the
    // header, so row index 0 shows "1".
    rect.Size = new Size(dataGrid.RowHeadersWidth - 4, rect.Height);
    TextRenderer.DrawText(e.Graphics,
            (e.RowIndex + 1).ToString(),
            dataGrid.RowHeadersDefaultCellStyle.Font,
            rect,
            dataGrid.RowHeadersDefaultCellStyle.ForeColor,
            TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
  }
  private void OnDataGridView_DataCellClick(object sender, DataGridViewCellEventArgs e)
  {
    bool bSelect = false;
    // RowIndex is -1 for the header row, and only the mark column reacts.
    if (e.RowIndex >= 0)
    {
      if (e.ColumnIndex == 0)
      {
        if (dataGrid.Rows[e.RowIndex].Cells[0].Value == null || dataGrid.Rows[e.RowIndex].Cells[0].Value.ToString() == "_")
        {
          dataGrid.Rows[e.RowIndex].Cells[0].Value = "X";
          bSelect = true;
        }
        else
        {
          dataGrid.Rows[e.RowIndex].Cells[0].Value = "_";
        }
        // Remove follows this cell's new state alone; marks in other rows are not checked.
        EnableButtons(bSelect);
      }
    }
  }
  private void OnDataGridView_DataCellDoubleClick(object sender, DataGridViewCellEventArgs e)
  {
  }
  private void OnCheckBoxAllClick(object sender, EventArgs e)
  {
    // Gives "X" when checked and "_" otherwise, the same marks that Remove and the cell click use.
    string strMark = checkBoxAll.Checked ? "X" : "_";
    int iRows = dataGrid.Rows.Count;

    foreach (DataGridViewRow row in dataGrid.Rows)
    {
      row.Cells[0].Value = strMark;
    }
    // Remove follows the box, so clearing it disables Remove.
    EnableButtons(checkBoxAll.Checked);
  }
}
