/*
 * Takes a device password and, on a background worker, either imports data from a connected device
 * into a document or writes the active document to the device, depending on the mode set before
 * loading. Load binds to the owning MDI frame, wires the worker and opens the Radio link, whose
 * status callback enables OK only while connected. OK checks activation, link and worker, disables
 * the inputs, captures the password and starts the worker. The busy flag blocks closing during a
 * transfer, and the completion handler re-enables the inputs and hands a successful import to a
 * new or existing document.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using JALBETIX.Windows.Forms;

public sealed class PasswordDialog : Form
{
	public PasswordDialog()
	{
		this.InitializeComponent();
	}

	public DisplayMode GetMode()
	{
		return this.mode;
	}

	public void SetMode(DisplayMode mode)
	{
		this.mode = mode;
	}

	/// <summary>
	/// Lock-free subscribe: reads the current delegate, builds the combined one, and retries if
	/// another thread replaced the field in between, so no concurrent add or remove is lost.
	/// </summary>
	public void AddSessionReadyHandler(PasswordDialog.SessionReadyHandler handler)
	{
		PasswordDialog.SessionReadyHandler src;
		do
		{
			src = this.sessionReady;
		}
		while ((object)Interlocked.CompareExchange<PasswordDialog.SessionReadyHandler>(ref this.sessionReady, (PasswordDialog.SessionReadyHandler)Delegate.Combine(src, handler), src) != (object)src);
	}

	/// <summary>
	/// Same compare-exchange retry as the add path, using Delegate.Remove; removing a handler that
	/// is not subscribed leaves the chain unchanged.
	/// </summary>
	public void RemoveSessionReadyHandler(PasswordDialog.SessionReadyHandler handler)
	{
		PasswordDialog.SessionReadyHandler src;
		do
		{
			src = this.sessionReady;
		}
		while ((object)Interlocked.CompareExchange<PasswordDialog.SessionReadyHandler>(ref this.sessionReady, (PasswordDialog.SessionReadyHandler)Delegate.Remove(src, handler), src) != (object)src);
	}

	/// <summary>
	/// When true, the next import goes into a new document even if serial and code number match the
	/// open one; ReadFromDevice clears the flag once it has applied it against an open document.
	/// </summary>
	public void SetValidationSkipped(bool value)
	{
		this.validationSkipped = value;
	}

	public bool IsValidationSkipped()
	{
		return this.validationSkipped;
	}

	/// <summary>
	/// Setup runs in a fixed order: texts depend on the mode, owner binding may close the dialog,
	/// and the worker must exist before OK can start it. The link callback is registered last, so a
	/// status report finds the connected and disconnected texts already set.
	/// </summary>
	private void PasswordDialog_Load(object sender, EventArgs e)
	{
		this.busy = false;
		this.ApplyDefaultFont();
		this.ApplyTexts();
		this.BindOwner();
		this.worker = new BackgroundWorker();
		this.worker.WorkerReportsProgress = true;
		this.worker.WorkerSupportsCancellation = true;
		this.worker.DoWork += this.Worker_DoWork;
		this.worker.RunWorkerCompleted += this.Worker_RunWorkerCompleted;
		Radio.EnsureOpen(new Radio.StatusCallback(this.OnLinkStatusChanged));
	}

	/// <summary>
	/// Skips the recursive font pass when == reports the loaded default font equal to the form's
	/// font; any failure is swallowed and the designer fonts stay.
	/// </summary>
	private void ApplyDefaultFont()
	{
		try
		{
			Font font = UiHelper.LoadDefaultFont();
			Font font2 = base.Font;
			if (font == font2)
			{
				return;
			}
			Control.ControlCollection controls = base.Controls;
			UiHelper.ApplyFontRecursively(controls);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Closing is refused while busy, which is set only after a profile was read; before that, a
	/// running worker is merely asked to cancel and the close goes ahead.
	/// </summary>
	private void PasswordDialog_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (this.busy)
		{
			e.Cancel = true;
			return;
		}
		if (this.worker != null && this.worker.IsBusy)
		{
			this.worker.CancelAsync();
			Console.Beep();
		}
	}

	/// <summary>
	/// Releases the Radio link opened in Load.
	/// </summary>
	private void PasswordDialog_FormClosed(object sender, FormClosedEventArgs e)
	{
		Radio.Release();
	}

	/// <summary>
	/// Re-invokes itself on the UI thread when called from another thread. Any mode other than
	/// Update or Import closes the dialog, yet the remaining texts are still assigned before layout
	/// resumes.
	/// </summary>
	private void ApplyTexts()
	{
		if (base.InvokeRequired)
		{
			MethodInvoker method = new MethodInvoker(this.ApplyTexts);
			base.Invoke(method);
			return;
		}
		if (!base.IsHandleCreated)
		{
			return;
		}
		base.SuspendLayout();
		switch (this.GetMode())
		{
		case DisplayMode.Update:
			this.Text = ResourceText.GetText(6659);
			this.Icon = ImageResources.IconResource03();
			break;
		case DisplayMode.Import:
			this.Text = ResourceText.GetText(6660);
			this.Icon = ImageResources.IconResource02();
			break;
		default:
			base.Close();
			break;
		}
		this.passwordLabel.Text = ResourceText.GetText(6661);
		this.connectedText = ResourceText.GetText(6662);
		this.disconnectedText = ResourceText.GetText(6663);
		this.okButton.Text = ResourceText.GetText(6408);
		this.cancelButton.Text = ResourceText.GetText(6401);
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// The owner must be a MainForm2, otherwise the dialog closes. The active MDI child, possibly
	/// null, becomes the target document; Update mode needs one and closes with a message without
	/// it, while Import proceeds and later creates a new document.
	/// </summary>
	private void BindOwner()
	{
		MainForm2 owner = base.Owner as MainForm2;
		if (owner == null)
		{
			base.Close();
			return;
		}
		this.passwordBox.Text = string.Empty;
		this.documentForm = (owner.ActiveMdiChild as MainForm);
		if (this.GetMode() != DisplayMode.Update)
		{
			return;
		}
		if (this.documentForm == null)
		{
			Dialogs.ShowMessage(this, ResourceText.GetText(5648));
			base.Close();
			return;
		}
		this.documentForm.GetDocument().GetDispatcher().GetProfile();
	}

	/// <summary>
	/// Each failed precondition shows a message and re-enables both buttons. The password is copied
	/// into a field here on the UI thread, so the worker never reads the control; the log is closed
	/// and reset before every run, and a USB link has its pipe reset first.
	/// </summary>
	private void OkButton_Click(object sender, EventArgs e)
	{
		if (!this.okButton.Enabled)
		{
			return;
		}
		if (!LicenseGuard.IsActivated())
		{
			Dialogs.ShowMessage(this, ResourceText.GetText(5662));
			this.cancelButton.Enabled = true;
			this.okButton.Enabled = true;
			return;
		}
		if (!this.linkConnected)
		{
			Dialogs.ShowMessage(this, ResourceText.GetText(5659));
			this.cancelButton.Enabled = true;
			this.okButton.Enabled = true;
			return;
		}
		if (this.worker == null || this.worker.IsBusy)
		{
			Dialogs.ShowMessage(this, ResourceText.GetText(5657));
			this.cancelButton.Enabled = true;
			this.okButton.Enabled = true;
			return;
		}
		Logger.CloseLog();
		Logger.ResetLog();
		base.Cursor = Cursors.WaitCursor;
		this.passwordBox.Enabled = false;
		this.cancelButton.Enabled = false;
		this.okButton.Enabled = false;
		this.progressBar.Style = ProgressBarStyle.Marquee;
		this.password = this.passwordBox.Text;
		if (this.linkType == LinkType.USB)
		{
			Radio.GetUsbDevice().ResetPipe();
		}
		this.worker.RunWorkerAsync();
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	/// <summary>
	/// Called by the Radio link with its kind and state; both are stored for OkButton_Click before
	/// the display is updated.
	/// </summary>
	private void OnLinkStatusChanged(LinkType link, bool connected)
	{
		this.linkConnected = connected;
		this.linkType = link;
		this.UpdateLinkState(connected);
	}

	/// <summary>
	/// Re-invokes itself on the UI thread through BusyStateHandler, whose (bool) signature matches.
	/// Connected shows green status text and enables OK; disconnected restores the form colour and
	/// disables OK.
	/// </summary>
	private void UpdateLinkState(bool connected)
	{
		if (base.InvokeRequired)
		{
			PasswordDialog.BusyStateHandler method = new PasswordDialog.BusyStateHandler(this.UpdateLinkState);
			object[] args = new object[]
			{
				connected
			};
			base.Invoke(method, args);
			return;
		}
		if (connected)
		{
			this.statusLabel.Text = this.connectedText;
			this.statusLabel.BackColor = Color.LimeGreen;
			this.okButton.Enabled = true;
			return;
		}
		this.statusLabel.Text = this.disconnectedText;
		this.statusLabel.BackColor = this.BackColor;
		this.okButton.Enabled = false;
	}

	/// <summary>
	/// Result starts as false so the completion handler can always cast it to bool, including after
	/// early returns and caught exceptions. A null profile ends the run, with a message only for a
	/// nonzero error code; after a profile is read, busy stays set until completion.
	/// </summary>
	private void Worker_DoWork(object sender, DoWorkEventArgs e)
	{
		e.Result = false;
		try
		{
			Logger.LogLine(ResourceStrings.Resolve(323523117));
			int errorCode;
			DeviceProfile profile = UsbDeviceProtocol.ReadDeviceProfile(this, CommandCode.ReadParam, MessageOwner.OnlyCurrent, out errorCode);
			if (profile == null)
			{
				if (errorCode != 0)
				{
					Dialogs.ShowMessage(this, ResourceText.GetText(errorCode));
				}
				return;
			}
			this.busy = true;
			// A serial with no entry in ChannelDirectory is rejected before either mode runs.
			if (!ChannelDirectory.HasChannel(profile.GetOwner().GetSerialNumber()))
			{
				UsbDeviceProtocol.IsProbeAcknowledged();
				string text = string.Format(ResourceStrings.Resolve(323523128), ResourceText.GetText(5668), profile.GetOwner().GetSerialNumber());
				Dialogs.ShowMessage(this, text);
			}
			else if (this.GetMode() == DisplayMode.Import)
			{
				e.Result = this.ReadFromDevice(profile);
			}
			else if (this.GetMode() == DisplayMode.Update)
			{
				// Writing requires the device serial to be related to the document's serial per
				// ChannelDirectory.AreRelatedTones, and the same code number on both profiles.
				if (ChannelDirectory.AreRelatedTones(profile.GetOwner().GetSerialNumber(), this.documentForm.GetDocument().GetDispatcher().GetProfile().GetOwner().GetSerialNumber()) && profile.GetCodedItem().CodeNumber == this.documentForm.GetDocument().GetDispatcher().GetProfile().GetCodedItem().CodeNumber)
				{
					e.Result = this.WriteToDevice(profile);
				}
				else
				{
					UsbDeviceProtocol.IsProbeAcknowledged();
					Dialogs.ShowMessage(this, ResourceText.GetText(5668));
				}
			}
		}
		catch
		{
			Dialogs.ShowMessage(this, ResourceText.GetText(5673), ResourceText.GetText(5674));
		}
	}

	/// <summary>
	/// Writes only when the document's range equals the device's; the captured password becomes the
	/// session key before the steps run. A failure with code 0 shows a generic message, a nonzero
	/// code shows none here, and true is returned only after the success message.
	/// </summary>
	private bool WriteToDevice(DeviceProfile profile)
	{
		try
		{
			if (this.documentForm.GetDocument().GetDispatcher().GetProfile().GetRange().Equals(profile.GetRange()))
			{
				string text = this.password;
				UsbDeviceProtocol.SetSessionKey(text);
				int num;
				if (!UsbDeviceProtocol.RunStepsForDevice(this, this.documentForm.GetDocument(), profile, out num, true))
				{
					if (num == 0)
					{
						Dialogs.ShowMessage(this, ResourceText.GetText(5633));
					}
					return false;
				}
				string text2 = ResourceText.GetText(5632);
				Dialogs.ShowMessage(this, text2);
				return true;
			}
			else
			{
				UsbDeviceProtocol.IsProbeAcknowledged();
				string text3 = ResourceText.GetText(5665);
				Dialogs.ShowMessage(this, text3);
			}
		}
		catch
		{
			Dialogs.ShowMessage(this, ResourceText.GetText(5673), ResourceText.GetText(5675));
		}
		return false;
	}

	/// <summary>
	/// The serial, range and version text is built before the try so every failure message can
	/// append it. The channel node must offer an interface spanning the device's minimum to maximum
	/// frequency, or the read is refused.
	/// </summary>
	private bool ReadFromDevice(DeviceProfile profile)
	{
		string text = string.Format(ResourceStrings.Resolve(323523557), new object[]
		{
			profile.GetOwner().GetSerialNumber(),
			profile.GetRange().ToString(),
			profile.GetVersion().ToString()
		});
		try
		{
			UsbDeviceNode node = ChannelDirectory.FindChannel(profile.GetOwner().GetSerialNumber(), profile.GetCodedItem().CodeNumber, false);
			if (node.HasInterface(profile.GetRange().MinFrequency(), profile.GetRange().MaxFrequency()))
			{
				// A new document is chosen when none is open, when validation was skipped, or when
				// serial or code number differ from the open document; otherwise completion copies
				// into the open document's dispatcher.
				if (this.documentForm == null)
				{
					this.createNewDocument = true;
				}
				else if (this.IsValidationSkipped() || profile.GetOwner().GetSerialNumber() != this.documentForm.GetDocument().GetDispatcher().GetProfile().GetOwner().GetSerialNumber() || profile.GetCodedItem().CodeNumber != this.documentForm.GetDocument().GetDispatcher().GetProfile().GetCodedItem().CodeNumber)
				{
					this.createNewDocument = true;
					this.SetValidationSkipped(false);
				}
				// Kept in a field because the completion handler either passes it to a new
				// MainForm or copies its dispatcher.
				this.viewFactory = ViewFactory.Create(node, profile.GetRange(), profile.GetCodedItem(), true);
				Dispatcher dispatcher = this.viewFactory.CreateDispatcher(node, profile.GetRange(), profile.GetCodedItem());
				UsbDeviceProtocol.SetSessionKey(this.password);
				return UsbDeviceProtocol.ReadDevice(this, this.viewFactory, dispatcher);
			}
			else
			{
				UsbDeviceProtocol.IsProbeAcknowledged();
				string text2 = ResourceText.GetText(5665) + text;
				Dialogs.ShowMessage(this, text2);
			}
		}
		catch
		{
			Dialogs.ShowMessage(this, ResourceText.GetText(5673) + text, ResourceText.GetText(5676));
		}
		return false;
	}

	/// <summary>
	/// Runs on the UI thread and always restores the controls. In Update mode nothing more happens,
	/// so the dialog stays open either way. A successful import shows a message, then raises
	/// sessionReady with a new MainForm or copies into the open document, and closes; a failed
	/// import stays open for another try.
	/// </summary>
	private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		this.busy = false;
		this.passwordBox.Enabled = true;
		this.cancelButton.Enabled = true;
		this.okButton.Enabled = true;
		base.Cursor = Cursors.Default;
		this.progressBar.Style = ProgressBarStyle.Blocks;
		if (this.GetMode() == DisplayMode.Update)
		{
			if ((bool)e.Result)
			{
				return;
			}
		}
		else if ((bool)e.Result)
		{
			Dialogs.ShowMessage(this, ResourceText.GetText(5634));
			if (this.createNewDocument)
			{
				this.documentForm = new MainForm(this.viewFactory);
				this.sessionReady(this.documentForm);
			}
			else
			{
				this.documentForm.GetDocument().GetDispatcher().CopyFrom(this.viewFactory.GetDispatcher());
			}
			base.Close();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Places status label, password label and box on one row, OK and Cancel below, and a
	/// full-width progress bar at the bottom; the password is limited to 8 characters, Enter
	/// triggers OK and Escape triggers Cancel.
	/// </summary>
	private void InitializeComponent()
	{
		this.tableLayoutPanel = new TableLayoutPanel();
		this.progressBar = new ProgressBar();
		this.passwordBox = new PasswordBox();
		this.passwordLabel = new Label();
		this.statusLabel = new Label();
		this.okButton = new Button();
		this.cancelButton = new Button();
		this.tableLayoutPanel.SuspendLayout();
		base.SuspendLayout();
		this.tableLayoutPanel.AutoSize = true;
		this.tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.tableLayoutPanel.BackgroundImageLayout = ImageLayout.None;
		this.tableLayoutPanel.ColumnCount = 5;
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		this.tableLayoutPanel.Controls.Add(this.progressBar, 0, 3);
		this.tableLayoutPanel.Controls.Add(this.passwordBox, 3, 1);
		this.tableLayoutPanel.Controls.Add(this.passwordLabel, 2, 1);
		this.tableLayoutPanel.Controls.Add(this.statusLabel, 1, 1);
		this.tableLayoutPanel.Controls.Add(this.okButton, 2, 2);
		this.tableLayoutPanel.Controls.Add(this.cancelButton, 3, 2);
		this.tableLayoutPanel.Location = new Point(2, 1);
		this.tableLayoutPanel.Name = ResourceStrings.Resolve(323542784);
		this.tableLayoutPanel.RowCount = 4;
		this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.tableLayoutPanel.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.tableLayoutPanel.Size = new Size(506, 105);
		this.tableLayoutPanel.TabIndex = 0;
		this.tableLayoutPanel.SetColumnSpan(this.progressBar, 5);
		this.progressBar.Dock = DockStyle.Bottom;
		this.progressBar.Location = new Point(3, 79);
		this.progressBar.Name = ResourceStrings.Resolve(323548497);
		this.progressBar.Size = new Size(500, 23);
		this.progressBar.TabIndex = 1;
		this.passwordBox.ImeMode = ImeMode.Disable;
		this.passwordBox.Location = new Point(383, 23);
		this.passwordBox.MaxLength = 8;
		this.passwordBox.Name = ResourceStrings.Resolve(323545227);
		this.passwordBox.PasswordFixedLength = false;
		this.passwordBox.PasswordType = PasswordTypes.General;
		this.passwordBox.ShortcutsEnabled = false;
		this.passwordBox.Size = new Size(100, 21);
		this.passwordBox.TabIndex = 0;
		this.passwordBox.UseSystemPasswordChar = true;
		this.passwordLabel.Anchor = AnchorStyles.Right;
		this.passwordLabel.AutoSize = true;
		this.passwordLabel.Location = new Point(318, 27);
		this.passwordLabel.Name = ResourceStrings.Resolve(323545241);
		this.passwordLabel.Size = new Size(59, 12);
		this.passwordLabel.TabIndex = 0;
		this.passwordLabel.Text = ResourceStrings.Resolve(323548528);
		this.statusLabel.Anchor = AnchorStyles.None;
		this.statusLabel.AutoSize = true;
		this.statusLabel.BackColor = SystemColors.Control;
		this.statusLabel.Font = new Font(ResourceStrings.Resolve(323542971), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
		this.statusLabel.Location = new Point(121, 23);
		this.statusLabel.Name = ResourceStrings.Resolve(323523488);
		this.statusLabel.Size = new Size(76, 21);
		this.statusLabel.TabIndex = 5;
		this.statusLabel.Text = ResourceStrings.Resolve(323548447);
		this.okButton.Anchor = AnchorStyles.Left;
		this.okButton.Location = new Point(302, 50);
		this.okButton.Name = ResourceStrings.Resolve(323549427);
		this.okButton.Size = new Size(75, 23);
		this.okButton.TabIndex = 1;
		this.okButton.Text = ResourceStrings.Resolve(323548469);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += this.OkButton_Click;
		this.cancelButton.Anchor = AnchorStyles.Right;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(408, 50);
		this.cancelButton.Name = ResourceStrings.Resolve(323549322);
		this.cancelButton.Size = new Size(75, 23);
		this.cancelButton.TabIndex = 2;
		this.cancelButton.Text = ResourceStrings.Resolve(323548873);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += this.CancelButton_Click;
		this.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new SizeF(6f, 12f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSize = true;
		this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.CancelButton = this.cancelButton;
		base.ClientSize = new Size(519, 155);
		base.Controls.Add(this.tableLayoutPanel);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = ResourceStrings.Resolve(323523514);
		this.ShowInTaskbar = false;
		this.SizeGripStyle = SizeGripStyle.Hide;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = ResourceStrings.Resolve(323548779);
		this.FormClosing += this.PasswordDialog_FormClosing;
		this.FormClosed += this.PasswordDialog_FormClosed;
		base.Load += this.PasswordDialog_Load;
		this.tableLayoutPanel.ResumeLayout(false);
		this.tableLayoutPanel.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// Last state reported by the Radio callback; OK refuses to start without a connection.
	/// </summary>
	private bool linkConnected;

	private LinkType linkType;

	private MainForm documentForm;

	private string connectedText;

	private string disconnectedText;

	private BackgroundWorker worker;

	private PasswordDialog.SessionReadyHandler sessionReady;

	/// <summary>
	/// Set by ReadFromDevice and read on completion to choose between a new document and copying
	/// into documentForm.
	/// </summary>
	private bool createNewDocument;

	private ViewFactory viewFactory;

	/// <summary>
	/// True from a successful profile read until completion; closing is blocked meanwhile.
	/// </summary>
	private bool busy;

	/// <summary>
	/// Captured on the UI thread and used by the worker as the session key.
	/// </summary>
	private string password;

	private IContainer components;

	private TableLayoutPanel tableLayoutPanel;

	private Label passwordLabel;

	private PasswordBox passwordBox;

	private Button okButton;

	private Button cancelButton;

	private ProgressBar progressBar;

	private Label statusLabel;

	/// <summary>
	/// Must be set before the dialog loads; it selects title, icon and whether the worker imports
	/// or writes.
	/// </summary>
	private DisplayMode mode;

	private bool validationSkipped;

	public delegate void SessionReadyHandler(MainForm p0);

	public delegate void BusyStateHandler(bool p0);
}
