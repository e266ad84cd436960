/*
 * Dialog that either saves a device's parameters to a .bf file or loads them back from one,
 * depending on the CommandCode passed in. On Load it builds a BackgroundWorker and asks Radio to
 * open the link. The link's status callback stores canRun and linkType and refreshes the status
 * label through UpdateStatus. Browsing stores the chosen path in selectedFile, and starting hands
 * the trimmed password to the worker, which reads mode and selectedFile. Progress and completion
 * handlers restore the controls, and closing releases Radio unless a run is still in progress.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion

/// <summary>
///     参数备份窗体
/// </summary>
public sealed class BackupForm : Form {
    /// <summary>
    /// Signature UpdateStatus uses to re-invoke itself through Invoke.
    /// </summary>
    public delegate void StatusUpdateHandler(bool p0);

    /// <summary>
    /// Backup picks the save dialog and ImportDevice, and Update picks the open dialog and
    /// UpdateDevice. Any other value changes only the titles and makes the worker do nothing.
    /// </summary>
    private readonly CommandCode mode;
    private readonly string backupFolder = PathHelper.GetUserDataFolder() + @"\参数备份";
    /// <summary>
    /// Written by the Radio status callback and read by OnStartClick; it stays false until that
    /// callback reports a usable link.
    /// </summary>
    private bool canRun;
    private BackgroundWorker backgroundWorker;
    private LinkType linkType;
    private IContainer components;
    private TableLayoutPanel layoutPanel;
    private ProgressBar progressBar;
    private Label passwordLabel;
    private Label statusLabel;
    private Label fileLabel;
    private TextBox passwordBox;
    private Button updateButton;
    private Button exitButton;
    private Button browseButton;
    private TextBox filePathBox;
    /// <summary>
    /// A cancelled dialog leaves this unchanged but clears filePathBox, and OnStartClick tests the
    /// box, so a run needs a path on screen.
    /// </summary>
    private string selectedFile = string.Empty;

    public BackupForm(CommandCode type) {
        mode = type;
        InitializeComponent();

        passwordLabel.Text = ResourceText.GetText(6656);
        updateButton.Text = ResourceText.GetText(6408);
        exitButton.Text = ResourceText.GetText(6401);

        if (mode == CommandCode.Backup) {
            Text = ResourceText.GetText(781);
            fileLabel.Text = ResourceText.GetText(8450);
        }
        else {
            Text = ResourceText.GetText(782);
            fileLabel.Text = ResourceText.GetText(8451);
        }

        if (!Directory.Exists(backupFolder)) Directory.CreateDirectory(backupFolder);
    }

    public sealed override string Text {
        get { return base.Text; }
        set { base.Text = value; }
    }

    /// <summary>
    /// Accepts only an existing file on an existing path; on OK it stores the name in selectedFile
    /// and returns true.
    /// </summary>
    private bool SelectOpenFile() {
        var saveFileDialog = new OpenFileDialog();
        saveFileDialog.InitialDirectory = backupFolder;
        saveFileDialog.Filter = "BF文件|*.bf|所有文件|*.*";
        saveFileDialog.ValidateNames = true;
        saveFileDialog.CheckFileExists = true;
        saveFileDialog.CheckPathExists = true;
        if (saveFileDialog.ShowDialog() == DialogResult.OK) {
            selectedFile = saveFileDialog.FileName;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Save counterpart, which asks before overwriting an existing file.
    /// </summary>
    private bool SelectSaveFile() {
        var saveFileDialog = new SaveFileDialog();
        saveFileDialog.InitialDirectory = backupFolder;
        saveFileDialog.Filter = "BF文件|*.bf|所有文件|*.*";
        saveFileDialog.AddExtension = true;
        saveFileDialog.CreatePrompt = false;
        saveFileDialog.OverwritePrompt = true;
        saveFileDialog.ValidateNames = true;
        if (saveFileDialog.ShowDialog() == DialogResult.OK) {
            selectedFile = saveFileDialog.FileName;
            return true;
        }
        return false;
    }

    private void OnBrowseClick(object sender, EventArgs e) {
        if (mode == CommandCode.Backup) {
            if (SelectSaveFile()) filePathBox.Text = selectedFile;
            else filePathBox.Text = string.Empty;
        }
        else {
            if (SelectOpenFile()) filePathBox.Text = selectedFile;
            else filePathBox.Text = string.Empty;
        }
    }

    /// <summary>
    /// Each check stops at the first failure and shows a message: empty path, then activation, then
    /// canRun, then an idle worker, which is null until Load has run.
    /// </summary>
    private void OnStartClick(object sender, EventArgs e) {
        if (filePathBox.Text == string.Empty) {
            if (mode == CommandCode.Backup) Dialogs.ShowMessage(this, ResourceText.GetText(8452));
            else Dialogs.ShowMessage(this, ResourceText.GetText(8453));
            return;
        }

        if (!LicenseGuard.IsActivated()) {
            Dialogs.ShowMessage(this, ResourceText.GetText(6180));
            exitButton.Enabled = true;
            updateButton.Enabled = true;
            return;
        }

        if (canRun) {
            // 判断背景线程是否繁忙
            if (backgroundWorker != null && !backgroundWorker.IsBusy) {
                Cursor = Cursors.WaitCursor;
                passwordBox.Enabled = false;
                exitButton.Enabled = false;
                updateButton.Enabled = false;
                // The pipe is reset before each run when the last status reported a USB link.
                if (linkType == LinkType.USB) Radio.GetUsbDevice().ResetPipe();
                progressBar.Style = ProgressBarStyle.Marquee;
                backgroundWorker.RunWorkerAsync(passwordBox.Text.Trim());
            }
            else {
                Dialogs.ShowMessage(this, ResourceText.GetText(6178));
                exitButton.Enabled = true;
                updateButton.Enabled = true;
            }
        }
        else {
            Dialogs.ShowMessage(this, ResourceText.GetText(6179));
            exitButton.Enabled = true;
            updateButton.Enabled = true;
        }
    }

    private void OnExitClick(object sender, EventArgs e) {
        Close();
    }

    private void OnFormLoad(object sender, EventArgs e) {
        // 背景执行线程
        backgroundWorker = new BackgroundWorker();
        backgroundWorker.WorkerReportsProgress = true;
        // Both operations pass the first entry of ChannelDirectory.SortedChannels() and show a
        // success text only when the protocol call returns true.
        backgroundWorker.DoWork += (s, arg) => {
            arg.Result = false;
            var worker = s as BackgroundWorker;
            if (worker == null) return;
            var password = (string)arg.Argument;
            UsbDeviceProtocol.SetSessionKey(string.Empty);
            if (mode == CommandCode.Backup) {
                if (UsbDeviceProtocol.ImportDevice(this, worker, password, selectedFile, ChannelDirectory.SortedChannels()[0])) {
                    Dialogs.ShowMessage(this, ResourceText.GetText(6214));
                }
            }
            else if (mode == CommandCode.Update) {
                var specialFail = 0;
                // The profile is read back first, and only a non-null result leads to
                // UpdateDevice. On failure, a nonzero specialFail is used as the number of the
                // text to show.
                var readItems = UsbDeviceProtocol.ReadDeviceProfile(this, CommandCode.WriteParam, MessageOwner.All, out specialFail);
                if (readItems != null) {
                    Logger.LogLine("回读参数成功");
                    if (UsbDeviceProtocol.UpdateDevice(this, worker, password, selectedFile, ChannelDirectory.SortedChannels()[0])) {
                        Dialogs.ShowMessage(this, ResourceText.GetText(6217));
                    }
                    else {
                        Logger.LogLine("未成功更新参数");
                    }
                }
                else {
                    if (specialFail != 0) {
                        Dialogs.ShowMessage(this, ResourceText.GetText(specialFail));
                    }
                }
            }
        };
        backgroundWorker.ProgressChanged += (s, arg) => {
            var percentage = arg.ProgressPercentage;
            // Reports above Maximum are clamped, so with Maximum 100 a report of 130 sets Value to
            // 100.
            if (percentage > progressBar.Maximum) progressBar.Value = progressBar.Maximum;
            else progressBar.Value = arg.ProgressPercentage;
        };
        // Restores everything OnStartClick locked and resets the bar before logging and showing
        // any exception from DoWork.
        backgroundWorker.RunWorkerCompleted += (s, arg) => {
            passwordBox.Enabled = true;
            exitButton.Enabled = true;
            updateButton.Enabled = true;
            Cursor = Cursors.Default;
            progressBar.Value = 0;
            progressBar.Style = ProgressBarStyle.Blocks;
            if (arg.Error != null) {
                Logger.LogLine(arg.Error.ToString());
                Dialogs.ShowMessage(this, arg.Error.Message);
            }
        };

        Radio.EnsureOpen(new Radio.StatusCallback((type, runAble) => {
            canRun = runAble;
            linkType = type;
            UpdateStatus(runAble);
        }));
    }

    private void UpdateStatus(bool runAble) {
        // From another thread it re-enters itself through Invoke with the same flag and returns,
        // so controls are touched only on the UI thread.
        if (InvokeRequired) {
            var d = new StatusUpdateHandler(UpdateStatus);
            Invoke(d, runAble);
            return;
        }

        // The start button is enabled only while the link is usable.
        if (runAble) {
            statusLabel.Text = ResourceText.GetText(6181);
            statusLabel.BackColor = Color.LimeGreen;
            updateButton.Enabled = true;
        }
        else {
            statusLabel.Text = ResourceText.GetText(6182);
            statusLabel.BackColor = BackColor;
            updateButton.Enabled = false;
        }
    }

    /// <summary>
    /// The USB connection opened in Load with EnsureOpen is released here, on every close but one
    /// asked for while the worker runs, which is refused.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e) {
        if (backgroundWorker != null && backgroundWorker.IsBusy) {
            e.Cancel = true;
            return;
        }
        // 关闭USB
        Radio.Release();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a five-column, six-row table. The password box is masked and limited to eight
    /// characters, and the path box is read-only and disabled, so paths come only from browsing.
    /// The buttons, Load and FormClosing are wired to this class's handlers.
    /// </summary>
    private void InitializeComponent() {
        this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.filePathBox = new System.Windows.Forms.TextBox();
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.passwordLabel = new System.Windows.Forms.Label();
        this.statusLabel = new System.Windows.Forms.Label();
        this.fileLabel = new System.Windows.Forms.Label();
        this.passwordBox = new System.Windows.Forms.TextBox();
        this.updateButton = new System.Windows.Forms.Button();
        this.exitButton = new System.Windows.Forms.Button();
        this.browseButton = new System.Windows.Forms.Button();
        this.layoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.layoutPanel.AutoSize = true;
        this.layoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.layoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.layoutPanel.ColumnCount = 5;
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));

        this.layoutPanel.Controls.Add(this.passwordBox, 3, 1);
        this.layoutPanel.Controls.Add(this.progressBar, 0, 5);
        this.layoutPanel.Controls.Add(this.passwordLabel, 2, 1);
        this.layoutPanel.Controls.Add(this.statusLabel, 0, 1);
        this.layoutPanel.Controls.Add(this.filePathBox, 1, 3);
        this.layoutPanel.Controls.Add(this.exitButton, 3, 4);
        this.layoutPanel.Controls.Add(this.updateButton, 1, 4);
        this.layoutPanel.Controls.Add(this.browseButton, 3, 3);
        this.layoutPanel.Controls.Add(this.fileLabel, 0, 2);
        this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.layoutPanel.Location = new System.Drawing.Point(0, 0);
        this.layoutPanel.Name = "tableLayoutPanel1";
        this.layoutPanel.RowCount = 6;
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.layoutPanel.Size = new System.Drawing.Size(724, 155);
        this.layoutPanel.TabIndex = 3;
        // 
        // textBox4
        // 
        this.passwordBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.passwordBox.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.passwordBox.Location = new System.Drawing.Point(573, 23);
        this.passwordBox.MaxLength = 8;
        this.passwordBox.Name = "CryptoPassword";
        this.passwordBox.PasswordChar = '*';
        this.passwordBox.Size = new System.Drawing.Size(128, 23);
        this.passwordBox.TabIndex = 86;
        // 
        // progressBar1
        // 
        this.layoutPanel.SetColumnSpan(this.progressBar, 5);
        this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.progressBar.Location = new System.Drawing.Point(3, 129);
        this.progressBar.Name = "progressBar1";
        this.progressBar.Size = new System.Drawing.Size(718, 23);
        this.progressBar.TabIndex = 1;
        // 
        // label3
        // 
        this.passwordLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.Location = new System.Drawing.Point(508, 28);
        this.passwordLabel.Name = "label3";
        this.passwordLabel.Size = new System.Drawing.Size(59, 12);
        this.passwordLabel.TabIndex = 0;
        this.passwordLabel.Text = "参数密码:";
        // 
        // label1
        // 
        this.statusLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.statusLabel.AutoSize = true;
        this.statusLabel.BackColor = System.Drawing.SystemColors.Control;
        this.layoutPanel.SetColumnSpan(this.statusLabel, 2);
        this.statusLabel.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.statusLabel.Location = new System.Drawing.Point(214, 24);
        this.statusLabel.Name = "label1";
        this.statusLabel.Size = new System.Drawing.Size(76, 21);
        this.statusLabel.TabIndex = 5;
        this.statusLabel.Text = "等待连接";
        // 
        // label2
        // 
        this.fileLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.fileLabel.AutoSize = true;
        this.layoutPanel.SetColumnSpan(this.fileLabel, 3);
        this.fileLabel.Location = new System.Drawing.Point(3, 53);
        this.fileLabel.Name = "label2";
        this.fileLabel.Size = new System.Drawing.Size(65, 12);
        this.fileLabel.TabIndex = 6;
        this.fileLabel.Text = "当前文件：";
        this.fileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // textBox3
        // 
        this.layoutPanel.SetColumnSpan(this.filePathBox, 2);
        this.filePathBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.filePathBox.Enabled = false;
        this.filePathBox.Location = new System.Drawing.Point(84, 72);
        this.filePathBox.Name = "textBox3";
        this.filePathBox.ReadOnly = true;
        this.filePathBox.Size = new System.Drawing.Size(483, 21);
        this.filePathBox.TabIndex = 7;
        // 
        // button2
        // 
        this.updateButton.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.updateButton.Location = new System.Drawing.Point(229, 99);
        this.updateButton.Name = "button2";
        this.updateButton.Size = new System.Drawing.Size(128, 23);
        this.updateButton.TabIndex = 1;
        this.updateButton.Text = "参数更新";
        this.updateButton.UseVisualStyleBackColor = true;
        this.updateButton.Click += new System.EventHandler(this.OnStartClick);
        // 
        // button3
        // 
        this.exitButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.exitButton.Location = new System.Drawing.Point(573, 99);
        this.exitButton.Name = "button3";
        this.exitButton.Size = new System.Drawing.Size(128, 23);
        this.exitButton.TabIndex = 2;
        this.exitButton.Text = "退出";
        this.exitButton.UseVisualStyleBackColor = true;
        this.exitButton.Click += new System.EventHandler(this.OnExitClick);
        // 
        // button4
        // 
        this.browseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
        this.browseButton.Location = new System.Drawing.Point(615, 72);
        this.browseButton.Name = "button4";
        this.browseButton.Size = new System.Drawing.Size(43, 21);
        this.browseButton.TabIndex = 8;
        this.browseButton.Text = "...";
        this.browseButton.UseVisualStyleBackColor = true;
        this.browseButton.Click += new System.EventHandler(this.OnBrowseClick);
        // 
        // ParamIOForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(724, 161);
        this.Controls.Add(this.layoutPanel);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ParamIOForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "参数";

        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.layoutPanel.ResumeLayout(false);
        this.layoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
