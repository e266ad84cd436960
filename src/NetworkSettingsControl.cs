/*
 * Shows and edits one channel record's network settings as a table of labelled inputs, and each
 * input appears only if the device info reports the matching capability. On load, the texts are
 * set and the values are read from the dispatcher's channel record. That read is also registered
 * as a refresh handler, so every later dispatcher refresh reloads the inputs. When the control is
 * validated, every input whose capability flag is set is written back into the same record. Both
 * load-time methods switch to the UI thread and do nothing until the window handle exists. The
 * protocol choice and the check boxes decide which inputs are enabled.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using JALBETIX.IO;
using JALBETIX.IO.Xml;
using JALBETIX.Windows.Forms;

public sealed class NetworkSettingsControl : UserControl
{
	/// <summary>
	/// Supplies the dispatcher, which in turn provides the profile, the channel record and refresh
	/// registration.
	/// </summary>
	private ViewFactory m_Contr;
	
	/// <summary>
	/// Holds the record fetched most recently by UpdateConfigValue. SetConfigValue writes into it
	/// and does nothing while it is null, for example before the first load has found a record.
	/// </summary>
	private ChannelRecord m_RS232C;
	
	/// <summary>
	/// Read once in the constructor. Each field's show, load and save steps all check the same
	/// flag, so a field is hidden, not loaded and not saved together.
	/// </summary>
	private AudioBase m_DR_3000_Info;
	
	private ReadOnlyCollection<TimeZoneInfo> m_tzList;
		
	#region Windows Form Designer generated code
	private IContainer components = null;

	private TableLayoutPanel tableLayoutPanel;
	private Label lblTitle, lblName, lblProtocol;
	private ComboBox cboProtocol;
	private CheckBox chkBusyOff;
	/// <summary>
	/// All four numeric boxes share a range of 1024 to 65535, which InitializeComponent sets.
	/// </summary>
	private ExNumericUpDown numMaxDisp, numRetryCount, numSensorLU;
	private TextBox tbNumber, tbPlural;
	private TextBox tbName;
	private Label lblRetryCount, lblNumber, lblPlural, lblSensorLU;
	private Label lblBPS;
	private Label lblMaxDisp;
	private IPAddressBox ipabMachineIP;
	private Label lblServerAddress;
	private IPAddressBox ipabServerIP;
	private IPAddressBox ipabMask;
	private ExNumericUpDown num_ipabPort;
	private Label lbl_num_ipabPort;
	private Label lbl_ipabTimeZone;
	private Label lblServerMask;
	private IPAddressBox ipabDestIP;
	private CheckBox chkDHCP;
	private CheckBox chk_cbTimeZone;
	#endregion
	
	/// <summary>
	/// The ref parameter is only read here and is never reassigned.
	/// </summary>
	internal NetworkSettingsControl(ref ViewFactory main)
	{
		this.m_tzList = TimeZoneInfo.GetSystemTimeZones();
		
		m_Contr = main;
		this.m_DR_3000_Info = main.GetDeviceProvider().GetInfo();
		
		InitializeComponent();
	}
	
	#region Common
	/// <summary>
	/// Rebuilds the protocol list. Key 0 is always added; keys 1 to 3 are added only when the
	/// profile's coded item reports IPFunction. These keys are the values that
	/// CboProtocolSelectedIndexChanged switches on and SetConfigValue stores. Setting DataSource
	/// replaces the whole list.
	/// </summary>
	private void OnServerClientModelChanged()
	{
		var lst = new List<KeyValuePair<int, string>>();
		lst.Add(new KeyValuePair<int, string>(0, ResourceText.GetText(6405)));
		if (m_Contr.GetDispatcher().GetProfile().GetCodedItem().IPFunction)
		{
			lst.Add(new KeyValuePair<int, string>(1, ResourceText.GetText(3344)));
			lst.Add(new KeyValuePair<int, string>(2, ResourceText.GetText(3346)));
			lst.Add(new KeyValuePair<int, string>(3, ResourceText.GetText(3345)));
		}
		this.cboProtocol.DataSource = lst;
	}
	
	/// <summary>
	/// Clicking empty space in the panel selects the panel, which takes focus away from the current
	/// input.
	/// </summary>
	private void TableLayoutPanel1Click(object sender, EventArgs e)
	{
		TableLayoutPanel panel = sender as TableLayoutPanel;
		if (panel != null)
		{
			panel.Select();
		}
	}
	
	private void CboProtocolSelectedIndexChanged(object sender, EventArgs e)
	{
		// SelectedValue is not an int when no item is selected, and then nothing changes. Any
		// value outside 0 to 3 also leaves the inputs as they are.
		if (cboProtocol.SelectedValue is int)
		{
			switch ((int)cboProtocol.SelectedValue)
			{
				case 0:
					ApplyProtocolNone();
					break;
				case 1:
					ApplyProtocolAll();
					break;
				case 2:
					ApplyProtocolPartial();
					break;
				case 3:
					ApplyProtocolNumberOnly();
					break;
			}
		}
	}
	
	/// <summary>
	/// The four Apply methods set the same six inputs. None disables all six, All enables all six,
	/// NumberOnly keeps only tbNumber enabled, and Partial keeps tbNumber, tbPlural and
	/// numRetryCount enabled.
	/// </summary>
	private void ApplyProtocolNone()
	{
		tbNumber.Enabled = tbPlural.Enabled = numRetryCount.Enabled = tbName.Enabled = numMaxDisp.Enabled = chkBusyOff.Enabled = false;
	}
	
	private void ApplyProtocolAll()
	{
		tbNumber.Enabled = tbPlural.Enabled = numRetryCount.Enabled = tbName.Enabled = numMaxDisp.Enabled = chkBusyOff.Enabled = true;
	}
	
	private void ApplyProtocolNumberOnly()
	{
		tbNumber.Enabled = true;
		tbPlural.Enabled = numRetryCount.Enabled = tbName.Enabled = numMaxDisp.Enabled = chkBusyOff.Enabled = false;
	}
	
	private void ApplyProtocolPartial()
	{
		tbNumber.Enabled = tbPlural.Enabled = numRetryCount.Enabled = true;
		tbName.Enabled = numMaxDisp.Enabled = chkBusyOff.Enabled = false;
	}
	
	private void ChkBusyOffCheckedChanged(object sender, EventArgs e)
	{
		// Checking busy-off disables the four address boxes, and unchecking it enables them again.
		// chk_cbTimeZone is also wired to this handler, and whichever box raises the event, the
		// state of chkBusyOff is what gets applied.
		ipabDestIP.Enabled = ipabMachineIP.Enabled = ipabServerIP.Enabled = ipabMask.Enabled = !chkBusyOff.Checked;
	}
	
	private void ChkDHCPCheckedChanged(object sender, EventArgs e)
	{
		// The DHCP box drives enabling only on devices that support DHCP; there, checking it
		// enables the busy-off box and the four address boxes. UpdateConfigValue calls this method
		// with null arguments, which is possible because the arguments are never read.
		if (this.m_DR_3000_Info.IsDhcpEnabled())
		{
			chkBusyOff.Enabled = ipabDestIP.Enabled = ipabMachineIP.Enabled = ipabServerIP.Enabled = ipabMask.Enabled = chkDHCP.Checked;
		}
	}
	
	private void TbNumberKeyPress(object sender, KeyPressEventArgs e)
	{
		// Accepts digits, uppercase A to F and backspace. Any other key is marked handled and so
		// is never typed. For example, 'A' is kept but 'a' is dropped.
		if (char.IsDigit(e.KeyChar)) return;
		if (e.KeyChar >= 'A' && e.KeyChar <= 'F') return;
		if (e.KeyChar != '\b')
		{
			e.Handled = true;
		}
	}
	#endregion
	
	#region Load
	void RS232CSettingControlLoad(object sender, EventArgs e)
	{
		// Order matters here: texts first, then values, then registration, so that each later
		// dispatcher refresh calls UpdateConfigValue again.
		InitializeTexts();
		UpdateConfigValue();
		m_Contr.GetDispatcher().AddRefreshHandler(new MethodInvoker(UpdateConfigValue));
	}
	
	private void InitializeTexts()
	{
		// When called from another thread, the method runs itself again on the UI thread; Invoke
		// blocks until that call finishes.
		if (InvokeRequired)
		{
			MethodInvoker method = delegate(){InitializeTexts();};
			this.Invoke(method);
		}
		else
		{
			// If the handle does not exist yet, nothing is set, so an early call has no effect.
			if (this.IsHandleCreated)
			{
				// Layout is suspended while many Visible and Text values change, then resumed once
				// with PerformLayout instead of being recalculated after every change.
				this.tableLayoutPanel.SuspendLayout();
				this.SuspendLayout();
				this.lblTitle.Text = ResourceText.GetText(1032);

				this.chkDHCP.Visible = this.m_DR_3000_Info.IsDhcpEnabled();
				if (this.m_DR_3000_Info.IsDhcpEnabled()) this.chkDHCP.Text = ResourceText.GetText(7765);

				// ValueMember "Key" and DisplayMember "Value" match the KeyValuePair list built by
				// OnServerClientModelChanged. They are what make SelectedValue return the int key.
				this.lblProtocol.Visible = this.cboProtocol.Visible = this.m_DR_3000_Info.HasProtocol();
				if (this.m_DR_3000_Info.HasProtocol())
				{
					this.lblProtocol.Text = ResourceText.GetText(3340);
					cboProtocol.DisplayMember = "Value";
					cboProtocol.ValueMember = "Key";
				}

				// Each capability flag shows or hides, together, one label and the input in the
				// same table row. Text is looked up only for labels that will be visible.
				this.lblName.Visible = this.tbNumber.Visible = this.m_DR_3000_Info.HasNumber();
				if (this.m_DR_3000_Info.HasNumber())
				{
					this.lblName.Text = ResourceText.GetText(3341);
				}
				this.lblRetryCount.Visible = this.tbPlural.Visible = this.m_DR_3000_Info.HasPlural();
				if (this.m_DR_3000_Info.HasPlural())
				{
					this.lblRetryCount.Text = ResourceText.GetText(3342);
				}
				this.lblNumber.Visible = this.numRetryCount.Visible = this.m_DR_3000_Info.HasRetryCount();
				if (this.m_DR_3000_Info.HasRetryCount())
				{
					this.lblNumber.Text = ResourceText.GetText(3343);
				}
				this.lblPlural.Visible = this.tbName.Visible = this.m_DR_3000_Info.HasName();
				if (this.m_DR_3000_Info.HasName())
				{
					this.lblPlural.Text = ResourceText.GetText(3347);
				}
				this.lblSensorLU.Visible = this.numMaxDisp.Visible = this.m_DR_3000_Info.HasMaxDisp();
				if (this.m_DR_3000_Info.HasMaxDisp())
				{
					this.lblSensorLU.Text = ResourceText.GetText(3348);
				}
				this.chkBusyOff.Visible = this.m_DR_3000_Info.HasBusyOff();

				this.lblServerMask.Visible = this.ipabDestIP.Visible = this.m_DR_3000_Info.HasDestIP();
				if (this.m_DR_3000_Info.HasDestIP())
				{
					this.lblServerMask.Text = ResourceText.GetText(3331);
				}
				this.lblMaxDisp.Visible = this.ipabMachineIP.Visible = this.m_DR_3000_Info.HasMachineIP();
				if (this.m_DR_3000_Info.HasMachineIP())
				{
					this.lblMaxDisp.Text = ResourceText.GetText(3332);
				}
				this.lblBPS.Visible = this.ipabServerIP.Visible = this.m_DR_3000_Info.HasServerIP();
				if (this.m_DR_3000_Info.HasServerIP())
				{
					this.lblBPS.Text = ResourceText.GetText(3333);
				}
				this.lblServerAddress.Visible = this.ipabMask.Visible = this.m_DR_3000_Info.HasMask();
				if (this.m_DR_3000_Info.HasMask())
				{
					this.lblServerAddress.Text = ResourceText.GetText(3336);
				}
				this.lbl_num_ipabPort.Visible = this.numSensorLU.Visible = this.m_DR_3000_Info.HasSensorLU();
				if (this.m_DR_3000_Info.HasSensorLU())
				{
					this.lbl_num_ipabPort.Text = ResourceText.GetText(3334);
				}
				this.lbl_ipabTimeZone.Visible = this.num_ipabPort.Visible = this.m_DR_3000_Info.HasPort();
				if (this.m_DR_3000_Info.HasPort())
				{
					this.lbl_ipabTimeZone.Text = ResourceText.GetText(3349);
				}
				// The time-zone box text is always set. Whether the box is visible is decided
				// later in UpdateConfigValue, from the profile version.
				this.chk_cbTimeZone.Text = ResourceText.GetText(3351);

				this.tableLayoutPanel.ResumeLayout(false);
				this.tableLayoutPanel.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		}
	}
	#endregion
	
	#region Validated
	/// <summary>
	/// Validated is raised after focus leaves the control and validation succeeds, and that is the
	/// point where edits are committed to the record.
	/// </summary>
	void RS232CSettingControlValidated(object sender, EventArgs e)
	{
		SetConfigValue();
	}
	#endregion
	
	#region  Update
	private void SetConfigValue()
	{
		// Only fields whose flag is set are written, so hidden inputs never overwrite the record.
		if (this.m_RS232C != null)
		{
			if (this.m_DR_3000_Info.IsDhcpEnabled())
			{
				this.m_RS232C.SetDhcp(this.chkDHCP.Checked);
			}
			if (this.m_DR_3000_Info.HasProtocol())
			{
				if (cboProtocol.SelectedValue is int)
				{
					this.m_RS232C.SetProtocol((int)cboProtocol.SelectedValue);
				}
			}
			if (this.m_DR_3000_Info.HasNumber())
			{
				this.m_RS232C.SetAlias(tbNumber.Text);
			}
			if (this.m_DR_3000_Info.HasPlural())
			{
				this.m_RS232C.SetPlural(tbPlural.Text);
			}
			if (this.m_DR_3000_Info.HasRetryCount())
			{
				// Casting the box's decimal Value to int drops any fraction; the boxes' range fits
				// in an int.
				this.m_RS232C.SetRetryCount((int)numRetryCount.Value);
			}
			if (this.m_DR_3000_Info.HasName())
			{
				this.m_RS232C.SetName(tbName.Text);
			}
			if (this.m_DR_3000_Info.HasMaxDisp())
			{
				this.m_RS232C.SetMaxDisp((int)numMaxDisp.Value);
			}
			if (this.m_DR_3000_Info.HasBusyOff())
			{
				this.m_RS232C.SetBusyOff(chkBusyOff.Checked);
			}
			IPAddress address;
			// The same address variable is reused for each TryParse. Text that TryParse rejects
			// leaves the stored address unchanged. Text it accepts is normalised through ToString
			// and then converted by IpAddress into a uint.
			if (this.m_DR_3000_Info.HasDestIP() && IPAddress.TryParse(ipabDestIP.Text, out address))
			{
				this.m_RS232C.SetDestIP((uint)new IpAddress(address.ToString()));
			}
			if (this.m_DR_3000_Info.HasMachineIP() && IPAddress.TryParse(ipabMachineIP.Text, out address))
			{
				this.m_RS232C.SetMachineIP((uint)new IpAddress(address.ToString()));
			}
			if (this.m_DR_3000_Info.HasServerIP() && IPAddress.TryParse(ipabServerIP.Text, out address))
			{
				this.m_RS232C.SetServerIP((uint)new IpAddress(address.ToString()));
			}
			if (this.m_DR_3000_Info.HasMask() && IPAddress.TryParse(ipabMask.Text, out address))
			{
				this.m_RS232C.SetMask((uint)new IpAddress(address.ToString()));
			}
			if (this.m_DR_3000_Info.HasSensorLU())
			{
				this.m_RS232C.SetSensorLU((int)numSensorLU.Value);
			}
			if (this.m_DR_3000_Info.HasPort())
			{
				this.m_RS232C.SetPort((int)num_ipabPort.Value);
			}
			// The time-zone state is written whatever the capability flags say, including when the
			// box is hidden because the version is not supported.
			this.m_RS232C.SetTimeZone(chk_cbTimeZone.Checked);
		}
	}
	
	private void UpdateConfigValue()
	{
		// The record is fetched again before the thread check, so a call from another thread
		// fetches it twice, once on each thread. If the record is null, every input is left as it
		// is.
		this.m_RS232C = m_Contr.GetDispatcher().GetChannelRecord();
		if (this.m_RS232C != null)
		{
			if (InvokeRequired)
			{
				MethodInvoker method = delegate(){UpdateConfigValue();};
				this.Invoke(method);
			}
			else
			{
				if (this.IsHandleCreated)
				{
					// The list is rebuilt first so that the stored protocol key can be found in
					// it. A stored key that is missing from the list, such as 2 when IPFunction is
					// false, has no item to select.
					OnServerClientModelChanged();
					if (this.m_DR_3000_Info.IsDhcpEnabled()) this.chkDHCP.Checked = this.m_RS232C.GetDhcp();
					if (this.m_DR_3000_Info.HasProtocol()) cboProtocol.SelectedValue = this.m_RS232C.GetProtocol();
					if (this.m_DR_3000_Info.HasNumber()) tbNumber.Text = this.m_RS232C.GetAlias();
					if (this.m_DR_3000_Info.HasPlural()) tbPlural.Text = this.m_RS232C.GetPlural();
					if (this.m_DR_3000_Info.HasRetryCount()) numRetryCount.Value = this.m_RS232C.GetRetryCount();
					if (this.m_DR_3000_Info.HasName()) tbName.Text = this.m_RS232C.GetName();
					if (this.m_DR_3000_Info.HasMaxDisp()) numMaxDisp.Value = this.m_RS232C.GetMaxDisp();
					if (this.m_DR_3000_Info.HasBusyOff()) chkBusyOff.Checked = this.m_RS232C.GetBusyOff();
					// Stored uint addresses are turned into dotted text through IpAddress for the
					// address boxes, the reverse of what SetConfigValue does.
					if (this.m_DR_3000_Info.HasDestIP()) ipabDestIP.Text = new IpAddress(this.m_RS232C.GetDestIP()).ToString();
					if (this.m_DR_3000_Info.HasMachineIP()) ipabMachineIP.Text = new IpAddress(this.m_RS232C.GetMachineIP()).ToString();
					if (this.m_DR_3000_Info.HasServerIP()) ipabServerIP.Text = new IpAddress(this.m_RS232C.GetServerIP()).ToString();
					if (this.m_DR_3000_Info.HasMask()) ipabMask.Text = new IpAddress(this.m_RS232C.GetMask()).ToString();
					if (this.m_DR_3000_Info.HasSensorLU()) numSensorLU.Value = this.m_RS232C.GetSensorLU();
					if (this.m_DR_3000_Info.HasPort()) num_ipabPort.Value = this.m_RS232C.GetPort();
					
					// The time-zone box is shown, and its stored state loaded, only for profile
					// versions that ChannelDirectory supports.
					bool supported = ChannelDirectory.IsSupportedVersion(m_Contr.GetDispatcher().GetProfile().GetVersion());
					chk_cbTimeZone.Visible = supported;
					if (supported)
					{
						chk_cbTimeZone.Checked = this.m_RS232C.GetTimeZone();
					}
					// Applies the DHCP-based enabling again once values are loaded. It is needed
					// because setting chkDHCP.Checked to the value it already has raises no
					// CheckedChanged event.
					ChkDHCPCheckedChanged(null, null);
				}
			}
		}
	}
	#endregion

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Components are released only when disposing is true; base.Dispose runs in both cases.
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent()
	{
		this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		this.ipabMask = new JALBETIX.Windows.Forms.IPAddressBox();
		this.ipabDestIP = new JALBETIX.Windows.Forms.IPAddressBox();
		this.lblServerAddress = new System.Windows.Forms.Label();
		this.lblServerMask = new System.Windows.Forms.Label();
		this.ipabServerIP = new JALBETIX.Windows.Forms.IPAddressBox();
		this.lblBPS = new System.Windows.Forms.Label();
		this.chkBusyOff = new System.Windows.Forms.CheckBox();
		this.numMaxDisp = new JALBETIX.Windows.Forms.ExNumericUpDown();
		this.ipabMachineIP = new JALBETIX.Windows.Forms.IPAddressBox();
		this.lblMaxDisp = new System.Windows.Forms.Label();
		this.tbNumber = new System.Windows.Forms.TextBox();
		this.lblSensorLU = new System.Windows.Forms.Label();
		this.lblName = new System.Windows.Forms.Label();
		this.tbName = new System.Windows.Forms.TextBox();
		this.lblPlural = new System.Windows.Forms.Label();
		this.cboProtocol = new System.Windows.Forms.ComboBox();
		this.lblProtocol = new System.Windows.Forms.Label();
		this.numRetryCount = new JALBETIX.Windows.Forms.ExNumericUpDown();
		this.lblNumber = new System.Windows.Forms.Label();
		this.numSensorLU = new JALBETIX.Windows.Forms.ExNumericUpDown();
		this.tbPlural = new System.Windows.Forms.TextBox();
		this.lblRetryCount = new System.Windows.Forms.Label();
		this.num_ipabPort = new JALBETIX.Windows.Forms.ExNumericUpDown();
		this.lbl_num_ipabPort = new System.Windows.Forms.Label();
		this.lbl_ipabTimeZone = new System.Windows.Forms.Label();
		this.chkDHCP = new System.Windows.Forms.CheckBox();
		this.lblTitle = new System.Windows.Forms.Label();
		this.chk_cbTimeZone = new System.Windows.Forms.CheckBox();
		this.tableLayoutPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numMaxDisp)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numRetryCount)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.numSensorLU)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.num_ipabPort)).BeginInit();
		this.SuspendLayout();
		// 
		// tableLayoutPanel
		// 
		this.tableLayoutPanel.AutoScroll = true;
		this.tableLayoutPanel.ColumnCount = 6;
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
		this.tableLayoutPanel.Controls.Add(this.ipabMask, 3, 14);
		this.tableLayoutPanel.Controls.Add(this.ipabDestIP, 3, 11);
		this.tableLayoutPanel.Controls.Add(this.lblServerAddress, 2, 14);
		this.tableLayoutPanel.Controls.Add(this.lblServerMask, 2, 11);
		this.tableLayoutPanel.Controls.Add(this.ipabServerIP, 3, 13);
		this.tableLayoutPanel.Controls.Add(this.lblBPS, 2, 13);
		this.tableLayoutPanel.Controls.Add(this.chkBusyOff, 2, 10);
		this.tableLayoutPanel.Controls.Add(this.numMaxDisp, 3, 7);
		this.tableLayoutPanel.Controls.Add(this.ipabMachineIP, 3, 12);
		this.tableLayoutPanel.Controls.Add(this.lblMaxDisp, 2, 12);
		this.tableLayoutPanel.Controls.Add(this.tbNumber, 3, 3);
		this.tableLayoutPanel.Controls.Add(this.lblSensorLU, 2, 7);
		this.tableLayoutPanel.Controls.Add(this.lblName, 2, 3);
		this.tableLayoutPanel.Controls.Add(this.tbName, 3, 6);
		this.tableLayoutPanel.Controls.Add(this.lblPlural, 2, 6);
		this.tableLayoutPanel.Controls.Add(this.cboProtocol, 3, 2);
		this.tableLayoutPanel.Controls.Add(this.lblProtocol, 2, 2);
		this.tableLayoutPanel.Controls.Add(this.numRetryCount, 3, 5);
		this.tableLayoutPanel.Controls.Add(this.lblNumber, 2, 5);
		this.tableLayoutPanel.Controls.Add(this.numSensorLU, 3, 16);
		this.tableLayoutPanel.Controls.Add(this.tbPlural, 3, 4);
		this.tableLayoutPanel.Controls.Add(this.lblRetryCount, 2, 4);
		this.tableLayoutPanel.Controls.Add(this.num_ipabPort, 3, 17);
		this.tableLayoutPanel.Controls.Add(this.lbl_num_ipabPort, 2, 16);
		this.tableLayoutPanel.Controls.Add(this.lbl_ipabTimeZone, 2, 17);
		this.tableLayoutPanel.Controls.Add(this.chkDHCP, 2, 1);
		this.tableLayoutPanel.Controls.Add(this.chk_cbTimeZone, 2, 8);
		this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tableLayoutPanel.Location = new System.Drawing.Point(0, 21);
		this.tableLayoutPanel.Name = "tableLayoutPanel";
		this.tableLayoutPanel.RowCount = 19;
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.tableLayoutPanel.Size = new System.Drawing.Size(519, 463);
		this.tableLayoutPanel.TabIndex = 0;
		this.tableLayoutPanel.Click += new System.EventHandler(this.TableLayoutPanel1Click);
		// 
		// ipabMask
		// 
		this.ipabMask.AllowInternalTab = false;
		this.ipabMask.AutoHeight = true;
		this.ipabMask.BackColor = System.Drawing.SystemColors.Window;
		this.ipabMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.ipabMask.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.ipabMask.Location = new System.Drawing.Point(154, 379);
		this.ipabMask.MinimumSize = new System.Drawing.Size(96, 21);
		this.ipabMask.Name = ResourceStrings.Resolve(323544935);
		this.ipabMask.ReadOnly = false;
		this.ipabMask.Size = new System.Drawing.Size(144, 21);
		this.ipabMask.TabIndex = 16;
		this.ipabMask.Text = ResourceStrings.Resolve(323544939);
		// 
		// ipabDestIP
		// 
		this.ipabDestIP.AllowInternalTab = false;
		this.ipabDestIP.AutoHeight = true;
		this.ipabDestIP.BackColor = System.Drawing.SystemColors.Window;
		this.ipabDestIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.ipabDestIP.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.ipabDestIP.Location = new System.Drawing.Point(154, 298);
		this.ipabDestIP.MinimumSize = new System.Drawing.Size(96, 21);
		this.ipabDestIP.Name = ResourceStrings.Resolve(323544945);
		this.ipabDestIP.ReadOnly = false;
		this.ipabDestIP.Size = new System.Drawing.Size(144, 21);
		this.ipabDestIP.TabIndex = 16;
		this.ipabDestIP.Text = ResourceStrings.Resolve(323544939);
		// 
		// lblServerAddress
		// 
		this.lblServerAddress.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblServerAddress.AutoSize = true;
		this.lblServerAddress.Location = new System.Drawing.Point(77, 383);
		this.lblServerAddress.Name = "lblServerAddress";
		this.lblServerAddress.Size = new System.Drawing.Size(71, 12);
		this.lblServerAddress.TabIndex = 7;
		this.lblServerAddress.Text = "服务器";
		// 
		// lblServerMask
		// 
		this.lblServerMask.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblServerMask.AutoSize = true;
		this.lblServerMask.Location = new System.Drawing.Point(107, 302);
		this.lblServerMask.Name = "lblServerMask";
		this.lblServerMask.Size = new System.Drawing.Size(41, 12);
		this.lblServerMask.TabIndex = 7;
		this.lblServerMask.Text = "子网掩码";
		// 
		// ipabServerIP
		// 
		this.ipabServerIP.AllowInternalTab = false;
		this.ipabServerIP.AutoHeight = true;
		this.ipabServerIP.BackColor = System.Drawing.SystemColors.Window;
		this.ipabServerIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.ipabServerIP.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.ipabServerIP.Location = new System.Drawing.Point(154, 352);
		this.ipabServerIP.MinimumSize = new System.Drawing.Size(96, 21);
		this.ipabServerIP.Name = ResourceStrings.Resolve(323543247);
		this.ipabServerIP.ReadOnly = false;
		this.ipabServerIP.Size = new System.Drawing.Size(144, 21);
		this.ipabServerIP.TabIndex = 16;
		this.ipabServerIP.Text = ResourceStrings.Resolve(323544939);
		// 
		// lblBPS
		// 
		this.lblBPS.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblBPS.AutoSize = true;
		this.lblBPS.Location = new System.Drawing.Point(95, 356);
		this.lblBPS.Name = ResourceStrings.Resolve(323543250);
		this.lblBPS.Size = new System.Drawing.Size(53, 12);
		this.lblBPS.TabIndex = 7;
		this.lblBPS.Text = ResourceStrings.Resolve(323543268);
		// 
		// chkBusyOff
		// 
		this.chkBusyOff.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkBusyOff.AutoSize = true;
		this.chkBusyOff.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.chkBusyOff.Location = new System.Drawing.Point(100, 276);
		this.chkBusyOff.Name = ResourceStrings.Resolve(323543285);
		this.chkBusyOff.Size = new System.Drawing.Size(48, 16);
		this.chkBusyOff.TabIndex = 8;
		this.chkBusyOff.Text = ResourceStrings.Resolve(323543175);
		this.chkBusyOff.UseVisualStyleBackColor = true;
		this.chkBusyOff.CheckedChanged += new System.EventHandler(this.ChkBusyOffCheckedChanged);
		// 
		// numMaxDisp
		// 
		this.numMaxDisp.Arithmetic = true;
		this.numMaxDisp.Location = new System.Drawing.Point(154, 207);
		this.numMaxDisp.Maximum = new decimal(new int[] {
		65535,
		0,
		0,
		0});
		this.numMaxDisp.MaximumText = null;
		this.numMaxDisp.Minimum = new decimal(new int[] {
		1024,
		0,
		0,
		0});
		this.numMaxDisp.MinimumText = null;
		this.numMaxDisp.Name = ResourceStrings.Resolve(323543180);
		this.numMaxDisp.Size = new System.Drawing.Size(100, 21);
		this.numMaxDisp.TabIndex = 14;
		this.numMaxDisp.Value = new decimal(new int[] {
		2200,
		0,
		0,
		0});
		// 
		// ipabMachineIP
		// 
		this.ipabMachineIP.AllowInternalTab = false;
		this.ipabMachineIP.AutoHeight = true;
		this.ipabMachineIP.BackColor = System.Drawing.SystemColors.Window;
		this.ipabMachineIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.ipabMachineIP.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.ipabMachineIP.Location = new System.Drawing.Point(154, 325);
		this.ipabMachineIP.MinimumSize = new System.Drawing.Size(96, 21);
		this.ipabMachineIP.Name = ResourceStrings.Resolve(323543193);
		this.ipabMachineIP.ReadOnly = false;
		this.ipabMachineIP.Size = new System.Drawing.Size(144, 21);
		this.ipabMachineIP.TabIndex = 16;
		this.ipabMachineIP.Text = ResourceStrings.Resolve(323544939);
		// 
		// lblMaxDisp
		// 
		this.lblMaxDisp.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblMaxDisp.AutoSize = true;
		this.lblMaxDisp.Location = new System.Drawing.Point(107, 329);
		this.lblMaxDisp.Name = ResourceStrings.Resolve(323543209);
		this.lblMaxDisp.Size = new System.Drawing.Size(41, 12);
		this.lblMaxDisp.TabIndex = 7;
		this.lblMaxDisp.Text = ResourceStrings.Resolve(323543224);
		// 
		// tbNumber
		// 
		this.tbNumber.Location = new System.Drawing.Point(154, 71);
		this.tbNumber.MaxLength = 16;
		this.tbNumber.Name = ResourceStrings.Resolve(323543113);
		this.tbNumber.Size = new System.Drawing.Size(127, 21);
		this.tbNumber.TabIndex = 15;
		this.tbNumber.Text = ResourceStrings.Resolve(323543131);
		this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbNumberKeyPress);
		// 
		// lblSensorLU
		// 
		this.lblSensorLU.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblSensorLU.AutoSize = true;
		this.lblSensorLU.Location = new System.Drawing.Point(65, 211);
		this.lblSensorLU.Name = ResourceStrings.Resolve(323543156);
		this.lblSensorLU.Size = new System.Drawing.Size(83, 12);
		this.lblSensorLU.TabIndex = 7;
		this.lblSensorLU.Text = ResourceStrings.Resolve(323543041);
		// 
		// lblName
		// 
		this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblName.AutoSize = true;
		this.lblName.Location = new System.Drawing.Point(107, 75);
		this.lblName.Name = ResourceStrings.Resolve(323543066);
		this.lblName.Size = new System.Drawing.Size(41, 12);
		this.lblName.TabIndex = 7;
		this.lblName.Text = ResourceStrings.Resolve(323543084);
		// 
		// tbName
		// 
		this.tbName.Location = new System.Drawing.Point(154, 166);
		this.tbName.MaxLength = 95;
		this.tbName.Multiline = true;
		this.tbName.Name = ResourceStrings.Resolve(323543103);
		this.tbName.Size = new System.Drawing.Size(295, 35);
		this.tbName.TabIndex = 15;
		this.tbName.Text = ResourceStrings.Resolve(323543500);
		// 
		// lblPlural
		// 
		this.lblPlural.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblPlural.AutoSize = true;
		this.lblPlural.Location = new System.Drawing.Point(71, 177);
		this.lblPlural.Name = ResourceStrings.Resolve(323543550);
		this.lblPlural.Size = new System.Drawing.Size(77, 12);
		this.lblPlural.TabIndex = 7;
		this.lblPlural.Text = ResourceStrings.Resolve(323543435);
		// 
		// cboProtocol
		// 
		this.cboProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboProtocol.FormattingEnabled = true;
		this.cboProtocol.Location = new System.Drawing.Point(154, 45);
		this.cboProtocol.Name = "cboProtocol";
		this.cboProtocol.Size = new System.Drawing.Size(127, 20);
		this.cboProtocol.TabIndex = 0;
		this.cboProtocol.SelectedIndexChanged += new System.EventHandler(this.CboProtocolSelectedIndexChanged);
		// 
		// lblProtocol
		// 
		this.lblProtocol.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblProtocol.AutoSize = true;
		this.lblProtocol.Location = new System.Drawing.Point(95, 49);
		this.lblProtocol.Name = "lblProtocol";
		this.lblProtocol.Size = new System.Drawing.Size(53, 12);
		this.lblProtocol.TabIndex = 6;
		this.lblProtocol.Text = "IP方式";
		// 
		// numRetryCount
		// 
		this.numRetryCount.Arithmetic = true;
		this.numRetryCount.Location = new System.Drawing.Point(154, 139);
		this.numRetryCount.Maximum = new decimal(new int[] {
		65535,
		0,
		0,
		0});
		this.numRetryCount.MaximumText = null;
		this.numRetryCount.Minimum = new decimal(new int[] {
		1024,
		0,
		0,
		0});
		this.numRetryCount.MinimumText = null;
		this.numRetryCount.Name = ResourceStrings.Resolve(323543479);
		this.numRetryCount.Size = new System.Drawing.Size(100, 21);
		this.numRetryCount.TabIndex = 14;
		this.numRetryCount.Value = new decimal(new int[] {
		2200,
		0,
		0,
		0});
		// 
		// lblNumber
		// 
		this.lblNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblNumber.AutoSize = true;
		this.lblNumber.Location = new System.Drawing.Point(65, 143);
		this.lblNumber.Name = ResourceStrings.Resolve(323543364);
		this.lblNumber.Size = new System.Drawing.Size(83, 12);
		this.lblNumber.TabIndex = 7;
		this.lblNumber.Text = ResourceStrings.Resolve(323543377);
		// 
		// numSensorLU
		// 
		this.numSensorLU.Arithmetic = true;
		this.numSensorLU.Location = new System.Drawing.Point(154, 406);
		this.numSensorLU.Maximum = new decimal(new int[] {
		65535,
		0,
		0,
		0});
		this.numSensorLU.MaximumText = null;
		this.numSensorLU.Minimum = new decimal(new int[] {
		1024,
		0,
		0,
		0});
		this.numSensorLU.MinimumText = null;
		this.numSensorLU.Name = ResourceStrings.Resolve(323543402);
		this.numSensorLU.Size = new System.Drawing.Size(100, 21);
		this.numSensorLU.TabIndex = 14;
		this.numSensorLU.Value = new decimal(new int[] {
		1024,
		0,
		0,
		0});
		// 
		// tbPlural
		// 
		this.tbPlural.Location = new System.Drawing.Point(154, 98);
		this.tbPlural.MaxLength = 95;
		this.tbPlural.Multiline = true;
		this.tbPlural.Name = ResourceStrings.Resolve(323543421);
		this.tbPlural.Size = new System.Drawing.Size(295, 35);
		this.tbPlural.TabIndex = 15;
		this.tbPlural.Text = ResourceStrings.Resolve(323543306);
		// 
		// lblRetryCount
		// 
		this.lblRetryCount.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblRetryCount.AutoSize = true;
		this.lblRetryCount.Location = new System.Drawing.Point(95, 109);
		this.lblRetryCount.Name = ResourceStrings.Resolve(323543796);
		this.lblRetryCount.Size = new System.Drawing.Size(53, 12);
		this.lblRetryCount.TabIndex = 7;
		this.lblRetryCount.Text = ResourceStrings.Resolve(323543681);
		// 
		// num_ipabPort
		// 
		this.num_ipabPort.Arithmetic = true;
		this.num_ipabPort.Location = new System.Drawing.Point(154, 433);
		this.num_ipabPort.Maximum = new decimal(new int[] {
		65535,
		0,
		0,
		0});
		this.num_ipabPort.MaximumText = null;
		this.num_ipabPort.Minimum = new decimal(new int[] {
		1024,
		0,
		0,
		0});
		this.num_ipabPort.MinimumText = null;
		this.num_ipabPort.Name = "num_ipabPort";
		this.num_ipabPort.Size = new System.Drawing.Size(100, 21);
		this.num_ipabPort.TabIndex = 14;
		this.num_ipabPort.Value = new decimal(new int[] {
		1024,
		0,
		0,
		0});
		// 
		// lbl_num_ipabPort
		// 
		this.lbl_num_ipabPort.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lbl_num_ipabPort.AutoSize = true;
		this.lbl_num_ipabPort.Location = new System.Drawing.Point(77, 410);
		this.lbl_num_ipabPort.Name = "lbl_num_ipabPort";
		this.lbl_num_ipabPort.Size = new System.Drawing.Size(71, 12);
		this.lbl_num_ipabPort.TabIndex = 7;
		this.lbl_num_ipabPort.Text = "抓拍";
		// 
		// lbl_ipabTimeZone
		// 
		this.lbl_ipabTimeZone.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lbl_ipabTimeZone.AutoSize = true;
		this.lbl_ipabTimeZone.Location = new System.Drawing.Point(83, 437);
		this.lbl_ipabTimeZone.Name = "lbl_ipabTimeZone";
		this.lbl_ipabTimeZone.Size = new System.Drawing.Size(65, 12);
		this.lbl_ipabTimeZone.TabIndex = 7;
		this.lbl_ipabTimeZone.Text = "服务器IP地址";
		// 
		// chkDHCP
		// 
		this.chkDHCP.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkDHCP.AutoSize = true;
		this.chkDHCP.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.chkDHCP.Location = new System.Drawing.Point(100, 23);
		this.chkDHCP.Name = "chkDHCP";
		this.chkDHCP.Size = new System.Drawing.Size(48, 16);
		this.chkDHCP.TabIndex = 8;
		this.chkDHCP.Text = "DHCP";
		this.chkDHCP.UseVisualStyleBackColor = true;
		this.chkDHCP.CheckedChanged += new System.EventHandler(this.ChkDHCPCheckedChanged);
		// 
		// lblTitle
		// 
		this.lblTitle.BackColor = System.Drawing.Color.Silver;
		this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
		this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.lblTitle.Location = new System.Drawing.Point(0, 0);
		this.lblTitle.Name = "lblTitle";
		this.lblTitle.Size = new System.Drawing.Size(519, 21);
		this.lblTitle.TabIndex = 0;
		this.lblTitle.Text = "Network Setting";
		this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// chk_cbTimeZone
		// 
		this.chk_cbTimeZone.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.chk_cbTimeZone.AutoSize = true;
		this.chk_cbTimeZone.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.tableLayoutPanel.SetColumnSpan(this.chk_cbTimeZone, 2);
		this.chk_cbTimeZone.Location = new System.Drawing.Point(65, 234);
		this.chk_cbTimeZone.Name = "chk_cbTimeZone";
		this.chk_cbTimeZone.Size = new System.Drawing.Size(138, 16);
		this.chk_cbTimeZone.TabIndex = 8;
		this.chk_cbTimeZone.Text = "启用";
		this.chk_cbTimeZone.UseVisualStyleBackColor = true;
		this.chk_cbTimeZone.CheckedChanged += new System.EventHandler(this.ChkBusyOffCheckedChanged);
		// 
		// NetworkSettingsControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.tableLayoutPanel);
		this.Controls.Add(this.lblTitle);
		this.DoubleBuffered = true;
		this.Name = "RS232CSettingControl";
		this.Size = new System.Drawing.Size(519, 484);
		this.Load += new System.EventHandler(this.RS232CSettingControlLoad);
		this.Validated += new System.EventHandler(this.RS232CSettingControlValidated);
		this.tableLayoutPanel.ResumeLayout(false);
		this.tableLayoutPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.numMaxDisp)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numRetryCount)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.numSensorLU)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.num_ipabPort)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
}
