/*
 * Edits the saved UDP target. On load it fills the address and port boxes from the application
 * settings, and on OK it validates both, writes them back and persists the settings before
 * closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using JALBETIX.TR8500.Properties;

public sealed class UdpSettingsDialog : Form
{
	private IContainer components = null;

	private Button okButton;

	private Button cancelButton;

	private Label portLabel;

	private TextBox portTextBox;

	private TextBox ipTextBox;

	private Label ipLabel;

	private TableLayoutPanel tableLayoutPanel;

	public UdpSettingsDialog()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The checks run in order and stop at the first failure, showing a message and leaving the
	/// dialog open.
	/// </summary>
	private void okButton_Click(object sender, EventArgs e)
	{
		IPAddress address = IPAddress.Any;
		int port = -1;
		if (this.ipTextBox.Text.Trim() == string.Empty)
		{
			Dialogs.ShowMessage(this, ResourceText.GetString(6189));
			return;
		}
		// Requiring a dot restricts input to dotted IPv4 form; for example, "::1" parses as an
		// address but is rejected.
		if (!IPAddress.TryParse(this.ipTextBox.Text.Trim(), out address) || this.ipTextBox.Text.Trim().IndexOf('.') == -1)
		{
			Dialogs.ShowMessage(this, ResourceText.GetString(6190));
			return;
		}
		if (this.portTextBox.Text.Trim() == string.Empty)
		{
			Dialogs.ShowMessage(this, ResourceText.GetString(6187));
			return;
		}
		// Accepts 0 to 65535, so "70000" or "-1" is rejected.
		if (!int.TryParse(this.portTextBox.Text.Trim(), out port) || port < 0 || port > ushort.MaxValue)
		{
			Dialogs.ShowMessage(this, ResourceText.GetString(6188));
			return;
		}
		Settings.Default.UDPPort = (ushort)port;
		// Stores the parsed address's own text form rather than the typed string.
		Settings.Default.UDPIP = address.ToString();
		Settings.Default.Save();
		DialogResult = DialogResult.OK;
		Close();
	}

	private void cancelButton_Click(object sender, EventArgs e)
	{
		// Leaves the stored settings untouched.
		DialogResult = DialogResult.Cancel;
		Close();
	}

	private void UdpSettingsDialog_Load(object sender, EventArgs e)
	{
		ApplyLanguage();
		portTextBox.Text = Settings.Default.UDPPort.ToString();
		ipTextBox.Text = Settings.Default.UDPIP;
	}

	private void ApplyLanguage()
	{
		ipLabel.Text = ResourceText.GetString(6669);
		Text = ResourceText.GetString(6415);
		portLabel.Text = ResourceText.GetString(6668);
		okButton.Text = ResourceText.GetString(6408);
		cancelButton.Text = ResourceText.GetString(6401);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		okButton = new Button();
		cancelButton = new Button();
		portLabel = new Label();
		portTextBox = new TextBox();
		ipTextBox = new TextBox();
		ipLabel = new Label();
		tableLayoutPanel = new TableLayoutPanel();
		tableLayoutPanel.SuspendLayout();
		SuspendLayout();
		okButton.Anchor = AnchorStyles.Right;
		okButton.Location = new System.Drawing.Point(55, 72);
		okButton.Margin = new Padding(3, 3, 30, 3);
		okButton.Name = ResourceStrings.Resolve(323548450);
		okButton.Size = new System.Drawing.Size(57, 22);
		okButton.TabIndex = 20;
		okButton.Text = ResourceStrings.Resolve(323548469);
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += okButton_Click;
		cancelButton.Anchor = AnchorStyles.Left;
		cancelButton.Location = new System.Drawing.Point(172, 71);
		cancelButton.Margin = new Padding(30, 3, 3, 3);
		cancelButton.Name = ResourceStrings.Resolve(323530131);
		cancelButton.Size = new System.Drawing.Size(57, 24);
		cancelButton.TabIndex = 21;
		cancelButton.Text = ResourceStrings.Resolve(323548873);
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += cancelButton_Click;
		portLabel.Anchor = AnchorStyles.Right;
		portLabel.AutoSize = true;
		portLabel.Location = new System.Drawing.Point(86, 51);
		portLabel.Name = ResourceStrings.Resolve(323530147);
		portLabel.Size = new System.Drawing.Size(53, 12);
		portLabel.TabIndex = 18;
		portLabel.Text = ResourceStrings.Resolve(323530161);
		portTextBox.Location = new System.Drawing.Point(142, 47);
		portTextBox.Margin = new Padding(0);
		portTextBox.Name = ResourceStrings.Resolve(323530050);
		portTextBox.Size = new System.Drawing.Size(103, 21);
		portTextBox.TabIndex = 19;
		ipTextBox.Location = new System.Drawing.Point(145, 23);
		ipTextBox.Name = ResourceStrings.Resolve(323530067);
		ipTextBox.Size = new System.Drawing.Size(100, 21);
		ipTextBox.TabIndex = 29;
		ipLabel.Anchor = AnchorStyles.Right;
		ipLabel.AutoSize = true;
		ipLabel.Location = new System.Drawing.Point(86, 27);
		ipLabel.Name = ResourceStrings.Resolve(323521503);
		ipLabel.Size = new System.Drawing.Size(53, 12);
		ipLabel.TabIndex = 28;
		ipLabel.Text = ResourceStrings.Resolve(323530095);
		tableLayoutPanel.ColumnCount = 4;
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.Controls.Add(okButton, 1, 3);
		tableLayoutPanel.Controls.Add(ipLabel, 1, 1);
		tableLayoutPanel.Controls.Add(ipTextBox, 2, 1);
		tableLayoutPanel.Controls.Add(portLabel, 1, 2);
		tableLayoutPanel.Controls.Add(cancelButton, 2, 3);
		tableLayoutPanel.Controls.Add(portTextBox, 2, 2);
		tableLayoutPanel.Dock = DockStyle.Fill;
		tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
		tableLayoutPanel.Name = ResourceStrings.Resolve(323542784);
		tableLayoutPanel.RowCount = 5;
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.Size = new System.Drawing.Size(284, 120);
		tableLayoutPanel.TabIndex = 30;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(284, 120);
		base.ControlBox = false;
		base.Controls.Add(tableLayoutPanel);
		base.MaximumSize = new System.Drawing.Size(300, 159);
		base.MinimumSize = new System.Drawing.Size(300, 159);
		base.Name = ResourceStrings.Resolve(323530110);
		StartPosition = FormStartPosition.CenterScreen;
		Text = ResourceStrings.Resolve(323525541);
		base.Load += UdpSettingsDialog_Load;
		tableLayoutPanel.ResumeLayout(performLayout: false);
		tableLayoutPanel.PerformLayout();
		ResumeLayout(performLayout: false);
	}
}
