/*
 * Shows a panel for editing server connection options and writes the edits back to the options
 * object it read them from. On load it sets which rows are visible and what their labels say,
 * based on the cache settings. It then fills the inputs from the dispatcher's server options and
 * registers the same reload for later refreshes. When the panel is validated, the values are
 * copied back, but only for rows that are visible.
 */
using System;
using System.Windows.Forms;

public sealed class SettingsPanel : UserControl
{
	private ViewFactory factory;

	private ServerOptions serverOptions;

	private CacheSettings cacheSettings;

	private System.ComponentModel.IContainer components;

	private TableLayoutPanel layoutPanel;

	private Label titleLabel;

	private JALBETIX.Windows.Forms.ExNumericUpDown timeoutUpDown;

	private JALBETIX.Windows.Forms.ExNumericUpDown portUpDown;

	private TextBox hostTextBox;

	private Label hostLabel;

	private Label portLabel;

	private Label timeoutLabel;

	private Label userNameLabel;

	private Label retryCountLabel;

	private TextBox userNameTextBox;

	private JALBETIX.Windows.Forms.ExNumericUpDown retryCountUpDown;

	/// <summary>
	/// Only the reference held in the factory argument is stored. The cache settings are read
	/// before the controls exist and are kept for the whole life of the panel.
	/// </summary>
	internal SettingsPanel(ref ViewFactory factory)
	{
		this.factory = factory;
		cacheSettings = factory.GetDeviceProvider().GetCacheSettings();
		InitializeComponent();
	}

	private void SettingsPanel_Load(object sender, EventArgs e)
	{
		// The layout runs first, so the rows are shown or hidden before any values are loaded into
		// them.
		UpdateLayout();
		LoadOptions();
		factory.GetDispatcher().AddRefreshHandler(new MethodInvoker(LoadOptions));
	}

	private void SettingsPanel_Validated(object sender, EventArgs e)
	{
		SaveOptions();
	}

	/// <summary>
	/// Marshals itself onto the UI thread. It does nothing until a window handle exists.
	/// </summary>
	private void UpdateLayout()
	{
		if (InvokeRequired)
		{
			MethodInvoker invoker = new MethodInvoker(UpdateLayout);
			Invoke(invoker);
		}
		else
		{
			if (!IsHandleCreated)
			{
				return;
			}
			layoutPanel.SuspendLayout();
			SuspendLayout();
			hostLabel.Visible = (hostTextBox.Visible = cacheSettings.ShowHost());
			portLabel.Visible = (((Control)portUpDown).Visible = cacheSettings.ShowPort());
			timeoutLabel.Visible = (((Control)timeoutUpDown).Visible = cacheSettings.ShowTimeout());
			userNameLabel.Visible = (userNameTextBox.Visible = cacheSettings.ShowUserName());
			retryCountLabel.Visible = (((Control)retryCountUpDown).Visible = cacheSettings.ShowRetryCount());
			if (cacheSettings.UseAlternateTexts())
			{
				titleLabel.Text = ResourceText.GetText(1086);
				if (cacheSettings.ShowHost())
				{
					hostLabel.Text = ResourceText.GetText(1087);
				}
				if (cacheSettings.ShowPort())
				{
					portLabel.Text = ResourceText.GetText(1088);
				}
				if (cacheSettings.ShowTimeout())
				{
					timeoutLabel.Text = ResourceText.GetText(1089);
				}
				if (cacheSettings.ShowUserName())
				{
					userNameLabel.Text = ResourceText.GetText(1090);
				}
				if (cacheSettings.ShowRetryCount())
				{
					retryCountLabel.Text = ResourceText.GetText(1091);
				}
			}
			else
			{
				titleLabel.Text = ResourceText.GetText(1034);
				if (cacheSettings.ShowHost())
				{
					hostLabel.Text = ResourceText.GetText(3335);
				}
				if (cacheSettings.ShowPort())
				{
					portLabel.Text = ResourceText.GetText(3329);
				}
				if (cacheSettings.ShowTimeout())
				{
					timeoutLabel.Text = ResourceText.GetText(3334);
				}
			}
			layoutPanel.ResumeLayout(performLayout: false);
			layoutPanel.PerformLayout();
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}

	private void LoadOptions()
	{
		// The options are fetched before the thread check. A call from a background thread
		// therefore fetches them once there and again on the UI thread.
		serverOptions = factory.GetDispatcher().GetServerOptions();
		if (serverOptions == null)
		{
			return;
		}
		if (InvokeRequired)
		{
			MethodInvoker invoker = new MethodInvoker(LoadOptions);
			Invoke(invoker);
		}
		else if (IsHandleCreated)
		{
			if (cacheSettings.ShowHost())
			{
				hostTextBox.Text = serverOptions.GetHost();
			}
			if (cacheSettings.ShowPort())
			{
				((NumericUpDown)portUpDown).Value = serverOptions.GetPort();
			}
			if (cacheSettings.ShowTimeout())
			{
				((NumericUpDown)timeoutUpDown).Value = serverOptions.GetTimeoutSeconds();
			}
			if (cacheSettings.ShowUserName())
			{
				userNameTextBox.Text = serverOptions.GetUserName();
			}
			if (cacheSettings.ShowRetryCount())
			{
				((NumericUpDown)retryCountUpDown).Value = serverOptions.GetRetryCount();
			}
		}
	}

	private void SaveOptions()
	{
		// Nothing is saved until LoadOptions has received non-null options. Hidden rows leave
		// their stored values unchanged.
		if (serverOptions != null)
		{
			if (cacheSettings.ShowHost())
			{
				serverOptions.SetHost(hostTextBox.Text.Trim());
			}
			if (cacheSettings.ShowPort())
			{
				// The decimal control values are cast to int.
				serverOptions.SetPort((int)((NumericUpDown)portUpDown).Value);
			}
			if (cacheSettings.ShowTimeout())
			{
				serverOptions.SetTimeoutSeconds((int)((NumericUpDown)timeoutUpDown).Value);
			}
			if (cacheSettings.ShowUserName())
			{
				// The host is trimmed before saving, but the user name is saved as typed.
				serverOptions.SetUserName(userNameTextBox.Text);
			}
			if (cacheSettings.ShowRetryCount())
			{
				serverOptions.SetRetryCount((int)((NumericUpDown)retryCountUpDown).Value);
			}
		}
	}

	private void LayoutPanel_Click(object sender, EventArgs e)
	{
		// Selecting the panel when its blank area is clicked takes focus away from whichever input
		// had it.
		TableLayoutPanel tableLayoutPanel = sender as TableLayoutPanel;
		tableLayoutPanel?.Select();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Places the labels in column 2 and their inputs in column 3. Host, port and timeout sit in
	/// rows 1 to 3, and user name and retry count sit in rows 5 and 6.
	/// </summary>
	private void InitializeComponent()
	{
		layoutPanel = new System.Windows.Forms.TableLayoutPanel();
		timeoutUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
		timeoutLabel = new System.Windows.Forms.Label();
		portUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
		portLabel = new System.Windows.Forms.Label();
		hostTextBox = new System.Windows.Forms.TextBox();
		hostLabel = new System.Windows.Forms.Label();
		titleLabel = new System.Windows.Forms.Label();
		userNameLabel = new System.Windows.Forms.Label();
		retryCountLabel = new System.Windows.Forms.Label();
		userNameTextBox = new System.Windows.Forms.TextBox();
		retryCountUpDown = new JALBETIX.Windows.Forms.ExNumericUpDown();
		layoutPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)timeoutUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)portUpDown).BeginInit();
		((System.ComponentModel.ISupportInitialize)retryCountUpDown).BeginInit();
		SuspendLayout();
		layoutPanel.AutoScroll = true;
		layoutPanel.ColumnCount = 6;
		layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25f));
		layoutPanel.Controls.Add(timeoutUpDown, 3, 3);
		layoutPanel.Controls.Add(timeoutLabel, 2, 3);
		layoutPanel.Controls.Add(portUpDown, 3, 2);
		layoutPanel.Controls.Add(portLabel, 2, 2);
		layoutPanel.Controls.Add(hostTextBox, 3, 1);
		layoutPanel.Controls.Add(hostLabel, 2, 1);
		layoutPanel.Controls.Add(userNameLabel, 2, 5);
		layoutPanel.Controls.Add(retryCountLabel, 2, 6);
		layoutPanel.Controls.Add(userNameTextBox, 3, 5);
		layoutPanel.Controls.Add(retryCountUpDown, 3, 6);
		layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		layoutPanel.Location = new System.Drawing.Point(0, 21);
		layoutPanel.Name = ResourceStrings.Resolve(323542784);
		layoutPanel.RowCount = 8;
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.Size = new System.Drawing.Size(441, 229);
		layoutPanel.TabIndex = 0;
		layoutPanel.Click += LayoutPanel_Click;
		timeoutUpDown.Arithmetic = true;
		((System.Windows.Forms.Control)timeoutUpDown).Location = new System.Drawing.Point(106, 91);
		JALBETIX.Windows.Forms.ExNumericUpDown exNumericUpDown = timeoutUpDown;
		int[] bits = new int[4] { 65535, 0, 0, 0 };
		((System.Windows.Forms.NumericUpDown)exNumericUpDown).Maximum = new decimal(bits);
		timeoutUpDown.MaximumText = null;
		JALBETIX.Windows.Forms.ExNumericUpDown exNumericUpDown2 = timeoutUpDown;
		int[] bits2 = new int[4] { 1024, 0, 0, 0 };
		((System.Windows.Forms.NumericUpDown)exNumericUpDown2).Minimum = new decimal(bits2);
		timeoutUpDown.MinimumText = null;
		((System.Windows.Forms.Control)timeoutUpDown).Name = ResourceStrings.Resolve(323543824);
		((System.Windows.Forms.Control)timeoutUpDown).Size = new System.Drawing.Size(100, 21);
		((System.Windows.Forms.Control)timeoutUpDown).TabIndex = 14;
		JALBETIX.Windows.Forms.ExNumericUpDown exNumericUpDown3 = timeoutUpDown;
		int[] bits3 = new int[4] { 2200, 0, 0, 0 };
		((System.Windows.Forms.NumericUpDown)exNumericUpDown3).Value = new decimal(bits3);
		timeoutLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		timeoutLabel.AutoSize = true;
		timeoutLabel.Location = new System.Drawing.Point(47, 95);
		timeoutLabel.Name = ResourceStrings.Resolve(323543853);
		timeoutLabel.Size = new System.Drawing.Size(53, 12);
		timeoutLabel.TabIndex = 7;
		timeoutLabel.Text = ResourceStrings.Resolve(323543866);
		portUpDown.Arithmetic = true;
		((System.Windows.Forms.Control)portUpDown).Location = new System.Drawing.Point(106, 64);
		JALBETIX.Windows.Forms.ExNumericUpDown exNumericUpDown4 = portUpDown;
		int[] bits4 = new int[4] { 65535, 0, 0, 0 };
		((System.Windows.Forms.NumericUpDown)exNumericUpDown4).Maximum = new decimal(bits4);
		portUpDown.MaximumText = null;
		JALBETIX.Windows.Forms.ExNumericUpDown exNumericUpDown5 = portUpDown;
		int[] bits5 = new int[4] { 1024, 0, 0, 0 };
		((System.Windows.Forms.NumericUpDown)exNumericUpDown5).Minimum = new decimal(bits5);
		portUpDown.MinimumText = null;
		((System.Windows.Forms.Control)portUpDown).Name = ResourceStrings.Resolve(323550411);
		((System.Windows.Forms.Control)portUpDown).Size = new System.Drawing.Size(100, 21);
		((System.Windows.Forms.Control)portUpDown).TabIndex = 14;
		JALBETIX.Windows.Forms.ExNumericUpDown exNumericUpDown6 = portUpDown;
		int[] bits6 = new int[4] { 2200, 0, 0, 0 };
		((System.Windows.Forms.NumericUpDown)exNumericUpDown6).Value = new decimal(bits6);
		portLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		portLabel.AutoSize = true;
		portLabel.Location = new System.Drawing.Point(35, 68);
		portLabel.Name = ResourceStrings.Resolve(323550429);
		portLabel.Size = new System.Drawing.Size(65, 12);
		portLabel.TabIndex = 7;
		portLabel.Text = ResourceStrings.Resolve(323550447);
		hostTextBox.Location = new System.Drawing.Point(106, 23);
		hostTextBox.MaxLength = 95;
		hostTextBox.Multiline = true;
		hostTextBox.Name = ResourceStrings.Resolve(323550462);
		hostTextBox.Size = new System.Drawing.Size(295, 35);
		hostTextBox.TabIndex = 15;
		hostTextBox.Text = ResourceStrings.Resolve(323543306);
		hostLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		hostLabel.AutoSize = true;
		hostLabel.Location = new System.Drawing.Point(35, 34);
		hostLabel.Name = ResourceStrings.Resolve(323550337);
		hostLabel.Size = new System.Drawing.Size(65, 12);
		hostLabel.TabIndex = 7;
		hostLabel.Text = ResourceStrings.Resolve(323550356);
		titleLabel.BackColor = System.Drawing.Color.Silver;
		titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
		titleLabel.Font = new System.Drawing.Font(ResourceStrings.Resolve(323542971), 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134);
		titleLabel.Location = new System.Drawing.Point(0, 0);
		titleLabel.Name = ResourceStrings.Resolve(323542848);
		titleLabel.Size = new System.Drawing.Size(441, 21);
		titleLabel.TabIndex = 0;
		titleLabel.Text = ResourceStrings.Resolve(323550371);
		titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		userNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		userNameLabel.AutoSize = true;
		userNameLabel.Location = new System.Drawing.Point(35, 149);
		userNameLabel.Name = ResourceStrings.Resolve(323543550);
		userNameLabel.Size = new System.Drawing.Size(65, 12);
		userNameLabel.TabIndex = 7;
		userNameLabel.Text = ResourceStrings.Resolve(323550356);
		retryCountLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		retryCountLabel.AutoSize = true;
		retryCountLabel.Location = new System.Drawing.Point(35, 183);
		retryCountLabel.Name = ResourceStrings.Resolve(323550386);
		retryCountLabel.Size = new System.Drawing.Size(65, 12);
		retryCountLabel.TabIndex = 7;
		retryCountLabel.Text = ResourceStrings.Resolve(323550447);
		userNameTextBox.Location = new System.Drawing.Point(106, 138);
		userNameTextBox.MaxLength = 95;
		userNameTextBox.Multiline = true;
		userNameTextBox.Name = ResourceStrings.Resolve(323543103);
		userNameTextBox.Size = new System.Drawing.Size(295, 35);
		userNameTextBox.TabIndex = 15;
		userNameTextBox.Text = ResourceStrings.Resolve(323543306);
		retryCountUpDown.Arithmetic = true;
		((System.Windows.Forms.Control)retryCountUpDown).Location = new System.Drawing.Point(106, 179);
		JALBETIX.Windows.Forms.ExNumericUpDown exNumericUpDown7 = retryCountUpDown;
		int[] bits7 = new int[4] { 65535, 0, 0, 0 };
		((System.Windows.Forms.NumericUpDown)exNumericUpDown7).Maximum = new decimal(bits7);
		retryCountUpDown.MaximumText = null;
		JALBETIX.Windows.Forms.ExNumericUpDown exNumericUpDown8 = retryCountUpDown;
		int[] bits8 = new int[4] { 1024, 0, 0, 0 };
		((System.Windows.Forms.NumericUpDown)exNumericUpDown8).Minimum = new decimal(bits8);
		retryCountUpDown.MinimumText = null;
		((System.Windows.Forms.Control)retryCountUpDown).Name = ResourceStrings.Resolve(323550286);
		((System.Windows.Forms.Control)retryCountUpDown).Size = new System.Drawing.Size(100, 21);
		((System.Windows.Forms.Control)retryCountUpDown).TabIndex = 14;
		JALBETIX.Windows.Forms.ExNumericUpDown exNumericUpDown9 = retryCountUpDown;
		int[] bits9 = new int[4] { 2200, 0, 0, 0 };
		((System.Windows.Forms.NumericUpDown)exNumericUpDown9).Value = new decimal(bits9);
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(layoutPanel);
		Controls.Add(titleLabel);
		DoubleBuffered = true;
		Name = ResourceStrings.Resolve(323550298);
		Size = new System.Drawing.Size(441, 250);
		Load += SettingsPanel_Load;
		base.Validated += SettingsPanel_Validated;
		layoutPanel.ResumeLayout(performLayout: false);
		layoutPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)timeoutUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)portUpDown).EndInit();
		((System.ComponentModel.ISupportInitialize)retryCountUpDown).EndInit();
		ResumeLayout(performLayout: false);
	}
}
