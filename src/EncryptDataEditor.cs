/*
 * Shows and edits a list of key entries from an EncryptDataCollection in a grid, one row per entry
 * with sequence, number, name and key columns. The host calls SetSession and then SetDataSet,
 * which stores the key length and redraws the title, grid and buttons; the redraw does nothing
 * while the session is still null. Each cell edit is checked in CellEndEdit against the text
 * captured in CellEnter, then written back to the entry found by name or number, or rolled back.
 * ProcessCmdKey filters keystrokes in the key column by layout, and deleting a key that a signal
 * uses repoints that signal first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using JALBETIX.TR8500.BaseClass.Datas;

/////////////////////////////////
//** 加密钥匙对话框用户控件类：EncryptDataEditor
//** 用户界面中加密钥匙对话框功能界面
/////////////////////////////////
public sealed class EncryptDataEditor : UserControl
{
	#region [Private members]
	/// <summary>
	/// Used only by the delete handler, to reach the signals that may refer to a key.
	/// </summary>
	private ViewFactory mMainForm;				// 主窗体        
	/// <summary>
	/// Its EnabledLoginControl result enables or disables the grid and all three buttons; while it
	/// is null, DisplayGlobalDataInformation returns without drawing.
	/// </summary>
	private DeviceCodeRecord mSession;		// 设备记录
	/// <summary>
	/// Grid rows are matched back to entries in this collection by the name cell (column 2) or the
	/// number cell (column 1), so names and numbers must stay unique.
	/// </summary>
	private EncryptDataCollection gData;		// 密钥数据对象
	/// <summary>
	/// Copied from StartIndex in SetDataSet; CellEndEdit pads or truncates every edited key to
	/// exactly this many characters.
	/// </summary>
	private int mCodeCount;			// 密钥位数
	/// <summary>
	/// Built in the Load handler; CellEndEdit uses it to validate keys in Car layout.
	/// </summary>
	private Regex regexNumber;		// 校验数字用的正则表达式
	/// <summary>
	/// Built in the Load handler; CellEndEdit uses it to validate keys in every other layout.
	/// </summary>
	private Regex regexKey;			// 校验密钥用的正则表达式
	/// <summary>
	/// Text of the cell as it was when focus entered it; CellEndEdit compares against it and
	/// restores it when an edit is rejected.
	/// </summary>
	private string oldValue = null;	// 编辑前的值
	private System.ComponentModel.IContainer components = null;
	private TableLayoutPanel tableLayoutPanel;
	private Label m_titleLabel;
	private Button m_buttonUpdate;
	private Button m_buttonDelete;
	private DataGridView dgridvKeys;
	private Button m_buttonRandom;
	private DataGridViewTextBoxColumn nowgridcol1;
	private DataGridViewTextBoxColumn colNumber;
	private DataGridViewTextBoxColumn colName;
	private DataGridViewTextBoxColumn colKey;

	#endregion

	#region [Construct]
	///////////////////////////////////////
	//** 启用密钥用户界面类的构造函数：EncryptDataEditor
	///////////////////////////////////////
	internal EncryptDataEditor(ref ViewFactory mForm)
	{
		mMainForm = mForm;			// 赋值主窗体
		this.InitializeComponent();	// 载入窗体组件
	}
	#endregion

	#region [Get/Set]
	///////////////////////////////////////
	//** 取得设备记录：GetSession
	///////////////////////////////////////
	internal DeviceCodeRecord GetSession()
	{
		return this.mSession;
	}

	///////////////////////////////////////
	//** 设置设备记录：SetSession
	///////////////////////////////////////
	internal void SetSession(DeviceCodeRecord session)
	{
		// Does not redraw, so call it before SetDataSet, whose redraw returns early while the
		// session is null.
		this.mSession = session;
	}

	///////////////////////////////////////
	//** 取得密钥数据：GetDataSet
	///////////////////////////////////////
	public EncryptDataCollection GetDataSet()
	{
		return this.gData;
	}

	///////////////////////////////////////
	//** 设置密钥数据：SetDataSet
	///////////////////////////////////////
	public void SetDataSet(EncryptDataCollection value)
	{
		// 密钥数据
		this.gData = value;
		// 密钥位数
		this.mCodeCount = value.StartIndex();
		// 更新控件显示
		this.DisplayGlobalDataInformation();
	}
	#endregion

	#region [Private member function]
	#region [List of event response function set]
	///////////////////////////////////////
	//** 功能：加载改控件时执行
	///////////////////////////////////////
	private void WfmEncrypt_Load(object sender, EventArgs e)
	{
		// Accepts one to ten decimal digits only.
		this.regexNumber = new Regex(@"^\d{1,10}$");							// 安全码正则表达式匹配格式
		// A value that fails this is emptied and then padded, so with a key length of 8 it becomes
		// "FFFFFFFF".
		this.regexKey = new Regex(@"^[\dABCDEFabcdef]{1,16}$");					// 密钥格式【1到16个数字或字母】
		// Runs here because the control handle now exists; UpdateUIText returns early without one.
		this.UpdateUIText();
	}

	///////////////////////////////////////
	//** 功能：验证窗体
	///////////////////////////////////////
	private void DR3000_ENCRYPT_Validated(object sender, EventArgs e)
	{
		//// 结束编辑
		this.dgridvKeys.EndEdit();
		this.GetCurrentFocus();
	}

	///////////////////////////////////////
	//** 功能：更新界面文本
	///////////////////////////////////////
	private void UpdateUIText()
	{
		// When called off the UI thread, it runs itself synchronously on the control's thread and
		// returns, so the body below only runs on the UI thread.
		if (this.InvokeRequired)			// 等待调用
		{
			MethodInvoker method = new MethodInvoker(UpdateUIText);
			this.Invoke(method);
			return;
		}

		// Without a handle the designer texts stay in place.
		if (!(this.IsHandleCreated))		// 判断句柄存在性
		{
			return;
		}

		// 更新界面文本
		this.tableLayoutPanel.SuspendLayout();	// 挂起至下
		this.SuspendLayout();				// 挂起控件
		// 标题
		this.m_titleLabel.Text = ResourceText.GetText(4353);
		// 增加密钥
		this.m_buttonUpdate.Text = ResourceText.GetText(1280);
		// 删除密钥
		this.m_buttonDelete.Text = ResourceText.GetText(1281);
		// 随机生成
		this.m_buttonRandom.Text = ResourceText.GetText(6667);
		// 列表
		this.nowgridcol1.HeaderText = ResourceText.GetText(4620);	// 序列
		// The number column header is not set here, so it keeps its designer text.
		this.colName.HeaderText = ResourceText.GetText(3841);		// 密钥名称
		this.colKey.HeaderText = ResourceText.GetText(3842);		// 密钥Key
		// Layout is resumed without an immediate pass and then performed once per container, so
		// all the text changes cause one layout pass each.
		this.tableLayoutPanel.ResumeLayout(false);
		this.tableLayoutPanel.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	///////////////////////////////////////
	//** 功能：更新控件显示
	///////////////////////////////////////
	private void DisplayGlobalDataInformation()
	{
		// Same thread marshalling as UpdateUIText.
		if (this.InvokeRequired)			// 等待调用
		{
			MethodInvoker method = new MethodInvoker(DisplayGlobalDataInformation);
			this.Invoke(method);
			return;
		}

		// Both the session and the data must be set; if SetDataSet runs before SetSession, nothing
		// is shown until SetDataSet runs again.
		if (!this.IsHandleCreated ||
			this.mSession == null || this.gData == null)	// 判断句柄存在性
		{
			return;
		}

		// 更新控件显示
		this.dgridvKeys.CurrentCell = null;									// 取消任何单元格的选中状态
		// The layout picks the title and decides whether the number column can be edited: locked
		// for Car, editable for Code8 and Code16, and unchanged for any other value.
		switch (this.gData.Layout())
		{
			case KeyMode.Car:
				this.m_titleLabel.Text = ResourceText.GetText(3694);		// 标题
				colNumber.ReadOnly = true;
				break;
			case KeyMode.Code8:
				this.m_titleLabel.Text = ResourceText.GetText(1076);
				colNumber.ReadOnly = false;
				break;
			case KeyMode.Code16:
				this.m_titleLabel.Text = ResourceText.GetText(1077);
				colNumber.ReadOnly = false;
				break;
			default:
				break;
		}
		// Replaces the designer limit of 10 with the collection's key length, the same value
		// stored in mCodeCount.
		this.colKey.MaxInputLength = this.gData.StartIndex();	// 秘钥最大长度
		this.DisplayCodeList();										// 君用密钥列表
		this.UpdateButtonsState();									// 更新按钮状态
	}

	///////////////////////////////////////
	//** 功能：显示密钥列表
	///////////////////////////////////////
	private void DisplayCodeList()
	{
		// 刷新密钥列表
		this.dgridvKeys.RowCount = this.gData.Count;				// 关键核实维持数量
		// Cells are addressed by position: 0 sequence, 1 number, 2 name, 3 key, matching the
		// column order set in InitializeComponent.
		EncryptData ed;
		int codeRow = 0;
		String keyStr = String.Empty;
		// The mask is one '*' per key character, for example "********" for a length of 8;
		// CellEnter and CellEndEdit treat any '*' in a key cell as masked.
		keyStr = keyStr.PadLeft(this.gData.StartIndex(), '*');				// 掩码助理格式
		// The two loops differ only in that Car keys are shown as stored, while all other layouts
		// show keys upper-cased.
		if (this.gData.Layout() == KeyMode.Car)
		{
			foreach (EncryptData code in this.gData)				// 循环处理密钥列表
			{
				ed = code;

				// 更新密钥列表
				this.dgridvKeys.Rows[codeRow].Cells[1].Value = ed.Number;		// 数字
				// The sequence is zero-padded to three digits, so row index 0 shows "001"; rows
				// added by the add button or renumbered after a delete get a plain integer
				// instead.
				this.dgridvKeys.Rows[codeRow].Cells[0].Value = String.Format("{0:D3}", codeRow + 1);	// 顺序
				this.dgridvKeys.Rows[codeRow].Cells[2].Value = ed.Name;			// 名字
				if (ed.IsMask)													// 匹配密钥
				{
					this.dgridvKeys.Rows[codeRow].Cells[3].Value = keyStr;
				}
				else
				{
					this.dgridvKeys.Rows[codeRow].Cells[3].Value = ed.Key;
				}
				codeRow++;														// 更新下标
			}
		}
		else
		{
			foreach (EncryptData code in this.gData)				// 循环处理密钥列表
			{
				// 更新密钥列表
				this.dgridvKeys.Rows[codeRow].Cells[1].Value = code.Number;		// 数字
				this.dgridvKeys.Rows[codeRow].Cells[0].Value = String.Format("{0:D3}", codeRow + 1);	// 顺序
				this.dgridvKeys.Rows[codeRow].Cells[2].Value = code.Name;			// 名字
				if (code.IsMask)													// 匹配密钥
				{
					this.dgridvKeys.Rows[codeRow].Cells[3].Value = keyStr;
				}
				else
				{
					this.dgridvKeys.Rows[codeRow].Cells[3].Value = code.Key.ToUpper();
				}
				codeRow++;														// 更新下标
			}
		}
	}

	///////////////////////////////////////
	//** 功能：预留
	///////////////////////////////////////
	private void GetCurrentFocus()
	{
	}

	///////////////////////////////////////
	//** 功能；空白处单击鼠标
	///////////////////////////////////////
	private void m_bigPanel_Click(object sender, EventArgs e)
	{
		TableLayoutPanel tlp = sender as TableLayoutPanel;
		if (tlp != null)
		{
			// Acts only when the sender is the panel itself.
			tlp.Select();
		}
	}

	///////////////////////////////////////
	//** 功能：更新控件状态
	///////////////////////////////////////
	private void UpdateButtonsState()
	{
		// The chained assignment gives the grid and all three buttons the same enabled state from
		// the session.
		this.dgridvKeys.Enabled =
            this.m_buttonUpdate.Enabled =
            this.m_buttonDelete.Enabled =
            this.m_buttonRandom.Enabled =
            this.mSession.EnabledLoginControl();
		if (this.mSession.EnabledLoginControl())
		{
			// Only when editing is allowed are the buttons refined further by the current
			// selection.
			this.UpdateEditButtonsState();
		}
	}

	///////////////////////////////////////
	//** 功能：更新编辑按钮状态
	///////////////////////////////////////
	private void UpdateEditButtonsState()
	{
		// The add button follows IsFull's result directly.
		this.m_buttonUpdate.Enabled = this.gData.IsFull();

		// Random and delete need a current cell, and delete also needs more than one entry, so
		// with Count 1 the last key cannot be deleted.
		if (this.dgridvKeys.CurrentCell != null)
		{
			this.m_buttonRandom.Enabled = true;
			if (this.gData.Count > 1)
			{
				this.m_buttonDelete.Enabled = true;
			}
			else
			{
				this.m_buttonDelete.Enabled = false;
			}
		}
		else
		{
			this.m_buttonDelete.Enabled = this.m_buttonRandom.Enabled = false;
		}
	}

	///////////////////////////////////////
	//** 功能：增加密钥
	///////////////////////////////////////
	private void begin8code_Click(object sender, EventArgs e)//添加
	{
		// The new entry is sized to the collection's key length; if Add rejects it, the grid is
		// left unchanged and a message is shown.
		EncryptData newEncryptData = new EncryptData(this.gData.StartIndex());	// 代理密钥逆行处理
		if (this.gData.Add(newEncryptData))
		{
			// A row is appended only after the collection accepts the entry, which keeps the row
			// count equal to gData.Count.
			int rowIndex = this.dgridvKeys.Rows.Add();								// 更新网格视图
			this.dgridvKeys.Rows[rowIndex].Cells[1].Value = newEncryptData.Number;		// 数字
			this.dgridvKeys.Rows[rowIndex].Cells[0].Value = (rowIndex + 1);			// 顺序
			this.dgridvKeys.Rows[rowIndex].Cells[2].Value = newEncryptData.Name;		// 名字
			this.dgridvKeys.Rows[rowIndex].Cells[3].Value = newEncryptData.Key;		// 密钥
			this.UpdateEditButtonsState();											// 更新控件状态
		}
		else
		{
			MessageBox.Show(ResourceText.GetText(5651));							// 无法添加密钥
		}
	}

	///////////////////////////////////////
	//** 功能：随机生成
	///////////////////////////////////////
	private void m_buttonRandom_Click(object sender, EventArgs e)
	{
		if (this.dgridvKeys.CurrentRow == null)		// 数据网格视图的当前行为空
		{
			return;
		}
		// The entry is found through the name in the current row, so this depends on the unique
		// names that CellEndEdit enforces.
		EncryptData ed = this.gData.FindByName(		// 从密钥名称中提取密钥数据
			this.dgridvKeys.CurrentRow.Cells[2].Value.ToString());
		if (ed != null)												// 密钥数据非空
		{
			// Key is replaced by what SetKey returns for the collection's key length, and clearing
			// IsMask lets the real key show and be edited again.
			ed.Key = ed.SetKey(this.gData.StartIndex());		// 密钥代理提取内码
			ed.IsMask = false;										// 不是掩码
			this.dgridvKeys.CurrentRow.Cells[3].Value = ed.Key;		// 随机生成
		}
		else
		{
			MessageBox.Show(this, ResourceText.GetText(5672));					// 无法生成随机数据
		}
	}

	///////////////////////////////////////
	//** 功能：删除密钥
	///////////////////////////////////////
	private void m_buttonDelete_Click(object sender, EventArgs e) //删除
	{
		if (this.dgridvKeys.CurrentRow == null)		// 数据网格视图的当前行为空
		{
			return;
		}
		EncryptData ed = this.gData.FindByName(		// 从密钥名称中提取密钥数据
			this.dgridvKeys.CurrentRow.Cells[2].Value.ToString());
		if (ed != null)												// 密钥数据非空
		{
			bool isFind = false;				// 密钥匹配标志
			Signal usedNode = null;				// 使用该密钥的节点
			// Looks through the signals of binding entry 0 for the first one of user type Encrypt,
			// with the same code type as this layout and a code equal to this entry's ID.
			foreach (Signal subNode in this.mMainForm.GetDispatcher().GetUserBindings().FindEntry(0).GetSignals())		// 获取全部次级节点数据
			{
				// 密钥类型相同的节点
				if (subNode.GetUserID() == EnChangeIDType.Encrypt &&
					subNode.GetEncryptCodeType() == (int)this.gData.Layout())
				{
					if (subNode.GetCode().Equals(ed.ID))
					{
						usedNode = subNode;
						isFind = true;
						break;
					}
				}
			}

			bool isSucceed = false;			// 删除成功标志
			// A key in use is removed only after the user confirms; on Cancel, neither the
			// collection nor the grid changes.
			if (isFind)
			{
				if (MessageBox.Show(this,
					ResourceText.GetText(4611),
					ResourceText.GetText(6252),
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Question) == DialogResult.OK)
				{
					this.gData.Remove(ed);
					// The signal is disabled and pointed at the ID of the first item
					// GetAdjacentDuplicates returns; this runs after Remove, so that list comes
					// from the collection without the deleted entry.
					usedNode.SetEnabled(false);
					usedNode.SetCode(this.gData.GetAdjacentDuplicates()[0].ID);
					isSucceed = true;
				}
			}
			else
			{
				this.gData.Remove(ed);
				isSucceed = true;
			}

			//更新界面
			if (isSucceed)
			{
				// The grid row is removed only when the collection removal happened, keeping the
				// grid and the collection in step.
				this.RemoveCurrentRow();
				this.UpdateEditButtonsState();
			}
		}
		else
		{
			MessageBox.Show(this, ResourceText.GetText(5672));
		}
	}

	///////////////////////////////////////
	//** 功能：在界面中删除当前行
	///////////////////////////////////////
	private void RemoveCurrentRow()
	{
		// 在界面中删除密钥
		this.dgridvKeys.Rows.Remove(this.dgridvKeys.CurrentRow);		// 删除选中的行
		// After the removal, CurrentRow is the row that took the selection; it and every row below
		// are renumbered from its index plus one, so deleting the third of five rows renumbers the
		// old fourth and fifth rows to 3 and 4.
		int rowIndex = this.dgridvKeys.CurrentRow.Index;				// 获取选中行的下标
		int index = this.dgridvKeys.CurrentRow.Index;
		for (int code = index; code < this.dgridvKeys.Rows.Count; code++)
		{
			this.gData.FindById(Convert.ToInt32(this.dgridvKeys.Rows[code].Cells[1].Value));
			// 更新界面
			this.dgridvKeys.Rows[code].Cells[0].Value = (rowIndex + 1);
			rowIndex++;
		}
	}

	///////////////////////////////////////
	//** 功能：对序列进行排序
	///////////////////////////////////////
	private void m_commonDataGridView_Sorted(object sender, EventArgs e)
	{
		// Only the name column is sortable, since the others are NotSortable, so this runs on a
		// name header click; the grid is then rebuilt from the collection's own order rather than
		// left in the grid's sort.
		this.gData.ToggleSortOrder();	// 序列排序
		this.dgridvKeys.Rows.Clear();	// 全部清除
		this.DisplayCodeList();					// 重新显示
	}

	///////////////////////////////////////
	//** 功能：更新密钥前处理
	///////////////////////////////////////
	private void dgridvKeys_CellEnter(object sender, DataGridViewCellEventArgs e)
	{
		DataGridView dgv = (DataGridView)sender;
		if (sender != null)
		{
			// The entered cell's text is saved for every column; this is the baseline CellEndEdit
			// restores on rejection.
			object objValue = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;		// 提取当前密钥
			if (objValue != null)
			{
				// 提取数据
				this.m_buttonRandom.Enabled = true;
				// This only enables delete; it never disables it, which is left to
				// UpdateEditButtonsState.
				if (this.gData.Count > 1)	// 字段数量大于1
				{
					this.m_buttonDelete.Enabled = true;
				}

				// 记录更新前的密钥
				this.oldValue = objValue.ToString();
				// 无法编辑掩码
				if (dgv.Columns[e.ColumnIndex].Name == "colKey")
				{
					// A key cell containing '*' is masked and made read-only, so it stays locked
					// until the random button replaces the key and clears IsMask.
					int offset = this.oldValue.IndexOf('*');
					Logger.LogLine(String.Format("offset {0}", offset));
					if (offset != -1)
					{
						dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
					}
					else
					{
						dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
					}
				}
			}
		}
	}

	///////////////////////////////////////
	//** 功能：更新密钥内容
	///////////////////////////////////////
	private void dgridvKeys_CellEndEdit(object sender, DataGridViewCellEventArgs e)
	{
		if (this.dgridvKeys.CurrentRow == null)		// 当前没有选择
		{
			return;
		}

		DataGridView dgv = (DataGridView)sender;

		// The edited value is trimmed; a null cell counts as empty, and each column treats empty
		// as a rejected edit.
		object obj = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
		string curValue = string.Empty;
           // 去掉空格
		if (obj != null)							// 非空
		{
               curValue = obj.ToString().Trim();		// 去掉空格
		}
		switch (dgv.Columns[e.ColumnIndex].Name)	// 根据序列名对代理内容进行切换
		{
			case "colNumber":						// 密钥数字，即安全吗
				if (!(String.IsNullOrEmpty(curValue)))
				{
					int number;
					if (Int32.TryParse(curValue, out number))	// 判断是否为数字
					{
						// The parsed number is forced into the collection's allowed range before
						// any comparison.
						number = this.gData.ClampToBounds(number);
						curValue = number.ToString();
						this.dgridvKeys.CurrentRow.Cells[1].Value = curValue;

						// An unchanged number puts back the original text, so typing "05" over "5"
						// still shows "5".
						int oldNumber = Convert.ToInt32(oldValue);
						if (number == oldNumber)
						{
							this.dgridvKeys.CurrentRow.Cells[1].Value = oldValue;
							break;
						}
						// 密钥数字已存在则还原
						EncryptData tmpEncrypt = this.gData.FindByNumber(number);
						if (tmpEncrypt != null)
						{
							MessageBox.Show(ResourceText.GetText(3844));
							this.dgridvKeys.CurrentRow.Cells[1].Value = oldValue;
							break;
						}
						// 更新列表
						EncryptData ec = this.gData.FindByNumber(oldNumber);
						if (ec != null)
						{
							if (ec.SetNumber(number))
							{
								this.dgridvKeys.CurrentRow.Cells[1].Value = curValue;
								break;
							}
						}
					}
				}
				// 如果失败着不论何种情况均进行甘原
				this.dgridvKeys.CurrentRow.Cells[1].Value = oldValue;
				// Ends the number column case.
				break;
			case "colName":										// 密钥名称
				if (!(String.IsNullOrEmpty(curValue)))
				{
					// Names longer than AppState.DefaultBufferSize are cut to that length before
					// comparing.
					if (curValue.Length > AppState.DefaultBufferSize)	// 检查密钥长度
					{
						curValue = curValue.Substring(0, AppState.DefaultBufferSize);
					}
					// An unchanged name leaves the collection alone; an empty name falls through
					// to the restore below.
					if (curValue != this.oldValue)			// 检查是否修改密钥
					{
						// 非法密锁则还原
						EncryptData enName = this.gData.FindByName(curValue);
						if (enName != null)					// 非法密钥
						{
							MessageBox.Show(ResourceText.GetText(3845));
							this.dgridvKeys.CurrentRow.Cells[2].Value = oldValue;
							break;
						}
						// 对内存进行更新
						EncryptData ecName = this.gData.FindByName(this.oldValue);
						if (ecName != null)
						{
							if (ecName.SetName(curValue))
							{
								this.dgridvKeys.CurrentRow.Cells[2].Value = curValue;
								break;
							}
						}
					}
					else
					{
						break;
					}
				}
				// 如果失败着不论何种情况均进行甘原
				this.dgridvKeys.CurrentRow.Cells[2].Value = oldValue;
				break;
			case "colKey":								// 密钥Key
				if (!(String.IsNullOrEmpty(curValue)))
				{
					// Masked text leaves the method at once, without restoring or writing
					// anything.
					int maskOffset = curValue.IndexOf('*');		// 查找代理偏移量
					if (maskOffset != -1)						// 掩码不允许编辑
					{
						return;
					}
					// Car keys must be decimal digits and other layouts hexadecimal; invalid input
					// is emptied here and then becomes all 'F' through the padding below.
					if (this.gData.Layout() == KeyMode.Car)
					{
						if (!(this.regexNumber.IsMatch(curValue)))
						{
							curValue = string.Empty;
						}
					}
					else
					{
						// Hex keys are checked with regexKey, which lets A-F in as the key filter does.
						if (!(this.regexKey.IsMatch(curValue)))
						{
							curValue = string.Empty;
						}
					}
					// Keys are forced to exactly mCodeCount characters: with a length of 8, "12ab"
					// becomes "12ABFFFF" in a hex layout, and "123" becomes "123FFFFF" in Car.
					if (curValue.Length >= this.mCodeCount)	// 超出密钥长度则截取
					{
						if (this.gData.Layout() == KeyMode.Car)
						{
							curValue = curValue.Substring(0, this.mCodeCount);
						}
						else
						{
							curValue = curValue.Substring(0, this.mCodeCount).ToUpper();
						}
					}
					else if (curValue.Length < this.mCodeCount)
					{
						if (this.gData.Layout() == KeyMode.Car)
						{
							curValue = curValue.PadRight(this.mCodeCount, 'F');
						}
						else
						{
							curValue = curValue.PadRight(this.mCodeCount, 'F').ToUpper();
						}
					}
					// Only a changed key is written, to the entry named in the current row; if no
					// entry has that name, the cell reverts.
					if (curValue != this.oldValue)		// 更新密钥数据库
					{
						EncryptData ecKey = this.gData.FindByName(
							this.dgridvKeys.CurrentRow.Cells[2].Value.ToString());
						if (ecKey != null)
						{
							ecKey.Key = curValue;
							this.dgridvKeys.CurrentRow.Cells[3].Value = curValue;
						}
						else
						{
							this.dgridvKeys.CurrentRow.Cells[3].Value = this.oldValue;
						}
					}
				}
				else
				{
					// An empty key restores the previous text.
					this.dgridvKeys.CurrentRow.Cells[3].Value = this.oldValue;
				}
				break;
			default:
				break;
		}
	}

	///////////////////////////////////////
	//** 功能：对密钥操作结果赋值
	///////////////////////////////////////
	private void dgridvKeys_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
	{
		DataGridViewCellFormattingEventArgs eValidate = e;
		if (eValidate != null)
		{
			switch (this.dgridvKeys.Columns[e.ColumnIndex].Name)
			{
				default:
					break;
			}
		}
	}
	#endregion

	///////////////////////////////////////
	//** 功能：检查密钥是否符合规范，即当数据缺失时补充缺失的位数
	///////////////////////////////////////
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// KeyEventArgs splits keyData into the key code and the Shift and Control flags.
		KeyEventArgs eData = new KeyEventArgs(keyData);
		// Keys.End through Keys.Down covers End, Home and the four arrows; together with Delete
		// and Back, these always reach normal handling.
		if ((
			eData.KeyCode >= Keys.End && eData.KeyCode <= Keys.Down) ||
			(eData.KeyCode == Keys.Delete || eData.KeyCode == Keys.Back))
		{
			return base.ProcessCmdKey(ref msg, keyData);
		}

		// Filtering applies only while a key cell is being edited; every other column gets normal
		// key handling.
		if (this.dgridvKeys.IsCurrentCellInEditMode)
		{
			string columnName =
				this.dgridvKeys.Columns[this.dgridvKeys.CurrentCell.ColumnIndex].Name;
			if (columnName == "colKey")
			{
				// Returning true marks the key as handled, so any Shift combination is swallowed
				// in the key cell.
				if (eData.Shift)
				{
					return true;
				}
				if (eData.Control)
				{
					if (eData.KeyCode == Keys.C)
					{
						// Copies the cell's stored Value, because the grid's own clipboard copy is
						// disabled in the designer.
						Clipboard.SetText(this.dgridvKeys.CurrentCell.Value.ToString());
						return true;
					}
					if (eData.KeyCode == Keys.V)
					{
						// Pasted text is not filtered here; CellEndEdit's regex check and padding
						// handle it after the edit ends.
						return base.ProcessCmdKey(ref msg, keyData);
					}
					return true;
				}
				else
				{
					// Car allows top-row and numpad digits, A to Z and Enter; other layouts allow
					// digits, A to F and Enter; any other key is swallowed.
					if (this.gData.Layout() == KeyMode.Car)
					{
						if ((eData.KeyCode >= Keys.NumPad0 && eData.KeyCode <= Keys.NumPad9)
							|| (eData.KeyCode >= Keys.D0 && eData.KeyCode <= Keys.D9))
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
						if (eData.KeyCode >= Keys.A && eData.KeyCode <= Keys.Z)
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
						if (eData.KeyCode == Keys.Enter)
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
						return true;
					}
					else
					{
						if ((eData.KeyCode >= Keys.NumPad0 && eData.KeyCode <= Keys.NumPad9)
							|| (eData.KeyCode >= Keys.D0 && eData.KeyCode <= Keys.D9))
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
						if (eData.KeyCode >= Keys.A && eData.KeyCode <= Keys.F)
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
						if (eData.KeyCode == Keys.Enter)
						{
							return base.ProcessCmdKey(ref msg, keyData);
						}
						return true;
					}
				}
			}
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}


	// list编辑列表显示
	private void m_commonDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
	{
		DataGridViewEditingControlShowingEventArgs eData = e;
		if (eData != null)
		{
			if (e.Control is DataGridViewTextBoxEditingControl)
			{
				string CellColumnName = this.dgridvKeys.CurrentCell.OwningColumn.Name;
			}
		}
	}
	#endregion

	#region [Overrided member function]
	///////////////////////////////////////
	//** 功能：清除内存
	//** 参数：boolean --> disposing true: Managed和Unmanaged都会被释放
	//**                                 false: 仅Managed会被释放
	///////////////////////////////////////
	protected override void Dispose(bool disposing)
	{
		// Designer components are released only on an explicit dispose; the base class then
		// releases the child controls.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	#endregion

	#region [Windows Form Designer generated code]
	///////////////////////////////////////
	//** 功能：预留设计器支持所需的方法
	//** * 不要使用代码编辑器修改!
	///////////////////////////////////////
	private void InitializeComponent()
	{
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		this.dgridvKeys = new System.Windows.Forms.DataGridView();
		this.m_buttonUpdate = new System.Windows.Forms.Button();
		this.m_buttonRandom = new System.Windows.Forms.Button();
		this.m_buttonDelete = new System.Windows.Forms.Button();
		this.m_titleLabel = new System.Windows.Forms.Label();
		this.nowgridcol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.colKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.tableLayoutPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dgridvKeys)).BeginInit();
		this.SuspendLayout();
		// 
		// tableLayoutPanel
		// 
		this.tableLayoutPanel.ColumnCount = 4;
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutPanel.Controls.Add(this.dgridvKeys, 1, 1);
		this.tableLayoutPanel.Controls.Add(this.m_buttonUpdate, 2, 2);
		this.tableLayoutPanel.Controls.Add(this.m_buttonRandom, 2, 3);
		this.tableLayoutPanel.Controls.Add(this.m_buttonDelete, 2, 4);
		this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tableLayoutPanel.Location = new System.Drawing.Point(0, 21);
		this.tableLayoutPanel.Name = "tableLayoutPanel";
		this.tableLayoutPanel.RowCount = 7;
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
		this.tableLayoutPanel.Size = new System.Drawing.Size(879, 294);
		this.tableLayoutPanel.TabIndex = 4;
		this.tableLayoutPanel.Click += new System.EventHandler(this.m_bigPanel_Click);
		// 
		// dgridvKeys
		// 
		this.dgridvKeys.AllowUserToAddRows = false;
		this.dgridvKeys.AllowUserToDeleteRows = false;
		this.dgridvKeys.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
		this.dgridvKeys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.dgridvKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
           this.nowgridcol1,
           this.colNumber,
           this.colName,
           this.colKey});
		this.dgridvKeys.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dgridvKeys.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
		this.dgridvKeys.Location = new System.Drawing.Point(14, 23);
		this.dgridvKeys.MultiSelect = false;
		this.dgridvKeys.Name = "m_commonDataGridView";
		this.tableLayoutPanel.SetRowSpan(this.dgridvKeys, 5);
		this.dgridvKeys.RowTemplate.Height = 23;
		this.dgridvKeys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.dgridvKeys.Size = new System.Drawing.Size(770, 260);
		this.dgridvKeys.TabIndex = 7;
		this.dgridvKeys.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgridvKeys_CellEndEdit);
		this.dgridvKeys.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgridvKeys_CellEnter);
		this.dgridvKeys.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.m_commonDataGridView_EditingControlShowing);
		this.dgridvKeys.Sorted += new System.EventHandler(this.m_commonDataGridView_Sorted);
		// 
		// m_buttonUpdate
		// 
		this.m_buttonUpdate.Location = new System.Drawing.Point(790, 53);
		this.m_buttonUpdate.Name = "m_buttonUpdate";
		this.m_buttonUpdate.Size = new System.Drawing.Size(75, 24);
		this.m_buttonUpdate.TabIndex = 4;
		this.m_buttonUpdate.Text = "增加密钥";
		this.m_buttonUpdate.UseVisualStyleBackColor = true;
		this.m_buttonUpdate.Click += new System.EventHandler(this.begin8code_Click);
		// 
		// m_buttonRandom
		// 
		this.m_buttonRandom.Location = new System.Drawing.Point(790, 83);
		this.m_buttonRandom.Name = "m_buttonRandom";
		this.m_buttonRandom.Size = new System.Drawing.Size(75, 24);
		this.m_buttonRandom.TabIndex = 4;
		this.m_buttonRandom.Text = "随机生成";
		this.m_buttonRandom.UseVisualStyleBackColor = true;
		this.m_buttonRandom.Click += new System.EventHandler(this.m_buttonRandom_Click);
		// 
		// m_buttonDelete
		// 
		this.m_buttonDelete.Location = new System.Drawing.Point(790, 113);
		this.m_buttonDelete.Name = "m_buttonDelete";
		this.m_buttonDelete.Size = new System.Drawing.Size(75, 24);
		this.m_buttonDelete.TabIndex = 6;
		this.m_buttonDelete.Text = "删除密钥";
		this.m_buttonDelete.UseVisualStyleBackColor = true;
		this.m_buttonDelete.Click += new System.EventHandler(this.m_buttonDelete_Click);
		// 
		// m_titleLabel
		// 
		this.m_titleLabel.BackColor = System.Drawing.Color.Silver;
		this.m_titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
		this.m_titleLabel.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.m_titleLabel.Location = new System.Drawing.Point(0, 0);
		this.m_titleLabel.Name = "m_titleLabel";
		this.m_titleLabel.Size = new System.Drawing.Size(879, 21);
		this.m_titleLabel.TabIndex = 3;
		this.m_titleLabel.Text = "已添加密钥";
		this.m_titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// nowgridcol1
		// 
		dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
		this.nowgridcol1.DefaultCellStyle = dataGridViewCellStyle1;
		this.nowgridcol1.FillWeight = 50F;
		this.nowgridcol1.HeaderText = "序号";
		this.nowgridcol1.MinimumWidth = 20;
		this.nowgridcol1.Name = "nowgridcol1";
		this.nowgridcol1.ReadOnly = true;
		this.nowgridcol1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.nowgridcol1.Width = 50;
		// 
		// colNumber
		// 
		this.colNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
		this.colNumber.HeaderText = "安全码";
		this.colNumber.MinimumWidth = 20;
		this.colNumber.Name = "colNumber";
		this.colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.colNumber.Width = 60;
		// 
		// colName
		// 
		this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
		this.colName.HeaderText = "密钥名称";
		this.colName.MaxInputLength = 16;
		this.colName.MinimumWidth = 210;
		this.colName.Name = "colName";
		// 
		// colKey
		// 
		this.colKey.HeaderText = "密钥Key";
		this.colKey.MaxInputLength = 10;
		this.colKey.Name = "colKey";
		this.colKey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.colKey.Width = 400;
		// 
		// EncryptDataEditor
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.tableLayoutPanel);
		this.Controls.Add(this.m_titleLabel);
		this.Name = "WfmEncrypt";
		this.Size = new System.Drawing.Size(879, 315);
		this.Load += new System.EventHandler(this.WfmEncrypt_Load);
		this.Validated += new System.EventHandler(this.DR3000_ENCRYPT_Validated);
		this.tableLayoutPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dgridvKeys)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
}
