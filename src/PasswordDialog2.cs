/*
 * Modal password prompt. The OK handler copies the entered text into the password field and
 * returns OK, Cancel returns without storing anything, and the caller reads the result through
 * Password afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class PasswordDialog2 : Form
{
	private IContainer components = null;

	private Button okButton;

	private Button cancelButton;

	private Label passwordLabel;

	private JALBETIX.Windows.Forms.PasswordBox passwordBox;

	private TableLayoutPanel tableLayoutPanel;

	private string password = null;

	public PasswordDialog2()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Stays null unless OK was clicked.
	/// </summary>
	internal string Password()
	{
		string result = password;
		return result;
	}

	private void SetPassword(string value)
	{
		password = value;
	}

	private void PasswordDialog2_Load(object sender, EventArgs e)
	{
		ApplyLanguage();
	}

	/// <summary>
	/// Re-invokes itself on the UI thread when called from another thread, and does nothing until
	/// the window handle exists; the Load event fires after the handle is created.
	/// </summary>
	private void ApplyLanguage()
	{
		if (base.InvokeRequired)
		{
			MethodInvoker method = ApplyLanguage;
			Invoke(method);
		}
		else if (IsHandleCreated)
		{
			SuspendLayout();
			Text = ResourceText.GetString(5677);
			passwordLabel.Text = ResourceText.GetString(4866);
			okButton.Text = ResourceText.GetString(5120);
			cancelButton.Text = ResourceText.GetString(5121);
			ResumeLayout(performLayout: false);
			PerformLayout();
		}
	}

	private void okButton_Click(object sender, EventArgs e)
	{
		// The text is taken as typed, with no trimming or length check here.
		SetPassword(passwordBox.Text);
		DialogResult = DialogResult.OK;
	}

	private void cancelButton_Click(object sender, EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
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
		passwordLabel = new Label();
		passwordBox = new JALBETIX.Windows.Forms.PasswordBox();
		tableLayoutPanel = new TableLayoutPanel();
		tableLayoutPanel.SuspendLayout();
		SuspendLayout();
		okButton.Location = new System.Drawing.Point(23, 50);
		okButton.Name = ResourceStrings.Resolve(323549427);
		okButton.Size = new System.Drawing.Size(75, 23);
		okButton.TabIndex = 0;
		okButton.Text = ResourceStrings.Resolve(323548469);
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += okButton_Click;
		cancelButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		cancelButton.Location = new System.Drawing.Point(129, 50);
		cancelButton.Name = ResourceStrings.Resolve(323549322);
		cancelButton.Size = new System.Drawing.Size(75, 23);
		cancelButton.TabIndex = 1;
		cancelButton.Text = ResourceStrings.Resolve(323548873);
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += cancelButton_Click;
		passwordLabel.Anchor = AnchorStyles.Right;
		passwordLabel.AutoSize = true;
		passwordLabel.Location = new System.Drawing.Point(39, 27);
		passwordLabel.Name = ResourceStrings.Resolve(323545241);
		passwordLabel.Size = new System.Drawing.Size(59, 12);
		passwordLabel.TabIndex = 2;
		passwordLabel.Text = ResourceStrings.Resolve(323526095);
		passwordBox.ImeMode = ImeMode.Disable;
		passwordBox.Location = new System.Drawing.Point(104, 23);
		passwordBox.MaxLength = 8;
		passwordBox.Name = ResourceStrings.Resolve(323545227);
		passwordBox.ShortcutsEnabled = false;
		passwordBox.Size = new System.Drawing.Size(100, 21);
		passwordBox.TabIndex = 3;
		passwordBox.UseSystemPasswordChar = true;
		tableLayoutPanel.AutoSize = true;
		tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		tableLayoutPanel.ColumnCount = 4;
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.Controls.Add(okButton, 1, 2);
		tableLayoutPanel.Controls.Add(passwordBox, 2, 1);
		tableLayoutPanel.Controls.Add(cancelButton, 2, 2);
		tableLayoutPanel.Controls.Add(passwordLabel, 1, 1);
		tableLayoutPanel.Location = new System.Drawing.Point(3, 2);
		tableLayoutPanel.Name = ResourceStrings.Resolve(323542784);
		tableLayoutPanel.RowCount = 4;
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.Size = new System.Drawing.Size(227, 96);
		tableLayoutPanel.TabIndex = 4;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.AutoSize = true;
		AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.ClientSize = new System.Drawing.Size(235, 103);
		base.ControlBox = false;
		base.Controls.Add(tableLayoutPanel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		base.Name = ResourceStrings.Resolve(323526110);
		StartPosition = FormStartPosition.CenterScreen;
		Text = ResourceStrings.Resolve(323526120);
		base.Load += PasswordDialog2_Load;
		tableLayoutPanel.ResumeLayout(performLayout: false);
		tableLayoutPanel.PerformLayout();
		ResumeLayout(performLayout: false);
		PerformLayout();
	}
}
