/*
 * A WinForms dialog that lets the user pick an update archive, waits for a device link, and then
 * sends the archive's contents to the device on a BackgroundWorker. Load wires up the worker and
 * asks Radio to open a link, and the status callback records the link type and USB flag and turns
 * Start on or off. Start checks the chosen path, the licence and the link before it runs DoWork.
 * DoWork reads the device profile, extracts the archive into a temp folder, checks that a text
 * file inside names the device's serial number, and sends the files in the extracted folder. The
 * temp folder is removed after sending and again when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JALBETIX_Common;
using ZipHelper;

/// <summary>
/// Update form
/// </summary>
public sealed class FirmwareUpdateForm : Form {
    /// <summary>
    /// Reads the text file found in the extracted archive; DoWork uses its entry count and compares
    /// its first entry with the device serial number.
    /// </summary>
    readonly TXTManager _TXTManager = new TXTManager();
    private BackgroundWorker _backgroundWorker;
    /// <summary>
    /// Default folder for the file picker, under the user data folder; the constructor creates it
    /// if it is missing.
    /// </summary>
    readonly string _folderInitial = String.Concat(PathHelper.GetUserDataFolder(), ResourceStrings.Resolve(323548244));
    /// <summary>
    /// Archive chosen in BrowseFile; DoWork extracts it and FormClosing uses it to find the temp
    /// folder to delete.
    /// </summary>
    private String _dataPath;
    /// <summary>
    /// _connectType and _uAR are written only by the Radio status callback (NewMethod); Start
    /// refuses to run while _uAR is false and resets the USB pipe first when the link is USB.
    /// </summary>
    LinkType _connectType;

    DisplayMode _dataType;

    /// <summary>
    /// Path of the last file written by DecompressProductUpdateFile; DoWork treats its directory as
    /// the update folder, and ClearTempInflateFile overwrites it with the folder it deletes.
    /// </summary>
    private String _extractPath;

    readonly String _filter = ResourceStrings.Resolve(323548259);
    /// <summary>
    /// Set in Load, so extraction and cleanup depend on Load having run first.
    /// </summary>
    String _tempFolderPath;
    Boolean _uAR;

    private IContainer components;
    private TableLayoutPanel tableLayoutPanel;
    private ProgressBar progressBar;
    private Label lblIdentifyCode;
    private Label lblCheckText;
    private Button btnStart;
    private Button btnCancel;
    private FolderBrowserDialog folderBrowserDialog;
    private Label lblPort;
    private ComboBox cboPort;
    private Label lblFile;
    private TextBox txtAddress;
    private Button btnBrowse;
    private TextBox txtCheckCode;

    /// <summary>
    /// Update form
    /// </summary>
    /// <param name="dataType">Data type</param>
    public FirmwareUpdateForm(DisplayMode dataType) {
        this._dataType = dataType;

        this.InitializeComponent();

        if (!Directory.Exists(this._folderInitial))
            Directory.CreateDirectory(this._folderInitial);
    }

    private void FormUpdate_Load(Object sender, EventArgs e) {
        this.ApplyLocalizedText();
        // The worker is created in Load, not in the constructor; btnStart_Click and FormClosing
        // check it for null before they use it.
        this._backgroundWorker = new BackgroundWorker();
        this._backgroundWorker.WorkerReportsProgress = true;
        this._backgroundWorker.DoWork += this.backgroundWorkerMain_DoWork;
        this._backgroundWorker.ProgressChanged += this.backgroundWorkerMain_ProgressChanged;
        this._backgroundWorker.RunWorkerCompleted += this.backgroundWorkerMain_RunWorkerCompleted;

        // Asks Radio to open a link with a timeout value of 30000; the result arrives through
        // NewMethod, which decides whether Start is enabled.
        Radio.EnsureOpenWithTimeout(new Radio.StatusCallback(this.NewMethod), 30000);
        this._tempFolderPath = Path.GetTempPath() + ResourceStrings.Resolve(323535206);
    }

    private void NewMethod(LinkType connectType, Boolean USBEnable) {
        this._uAR = USBEnable;
        this._connectType = connectType;
        this.CheckConnect(USBEnable);
    }

    /// <summary>
    /// A true status shows the 6181 text on green and enables Start; false shows the 6182 text on
    /// the form's own back colour and disables Start, so Start stays off until a link is reported.
    /// </summary>
    private void CheckConnect(Boolean checkStatus) {
        if (checkStatus) {
            this.lblCheckText.Text = ResourceText.GetText(6181);
            this.lblCheckText.BackColor = Color.LimeGreen;
            this.btnStart.Enabled = true;
            return;
        }

        this.lblCheckText.Text = ResourceText.GetText(6182);
        this.lblCheckText.BackColor = this.BackColor;
        this.btnStart.Enabled = false;
    }

    private void btnBrowse_Click(Object sender, EventArgs e) {
        // Only firmware mode opens a picker; in config mode txtAddress stays empty and Start stops
        // at the 8455 message.
        if (this._dataType == DisplayMode.Firmware)
            _ = this.BrowseFile();
    }

    private void btnStart_Click(Object sender, EventArgs e) {
        // The checks run in order: a chosen file, an enabled Start, an activated licence, a
        // USB-enabled link and an idle worker. Each failure shows its own message and returns
        // without starting any work.
        if (this.txtAddress.Text.Trim() == String.Empty) {
            _ = Dialogs.ShowMessage(this, ResourceText.GetText(8455));
            return;
        }

        if (!this.btnStart.Enabled)
            return;

        if (!LicenseGuard.IsActivated()) {
            _ = Dialogs.ShowMessage(this, ResourceText.GetText(6180));
            this.btnCancel.Enabled = true;
            this.btnStart.Enabled = true;
            return;
        }
        if (this._uAR)
            if (this._backgroundWorker != null && !this._backgroundWorker.IsBusy) {
                this.Cursor = Cursors.WaitCursor;
                this.txtCheckCode.Enabled = false;
                this.btnCancel.Enabled = false;
                this.btnStart.Enabled = false;
                // For a USB link the pipe is reset before the worker starts; other link types skip
                // this step.
                if (this._connectType == LinkType.USB)
                    Radio.GetUsbDevice().ResetPipe();
                // The bar stays in Marquee style until RunWorkerCompleted switches it back to
                // Blocks through UpdateModeImage.
                this.progressBar.Style = ProgressBarStyle.Marquee;
                this._backgroundWorker.RunWorkerAsync();
            } else {
                _ = Dialogs.ShowMessage(this, ResourceText.GetText(6178));
                this.btnCancel.Enabled = true;
                this.btnStart.Enabled = true;
            }

        else {
            _ = Dialogs.ShowMessage(this, ResourceText.GetText(6179));
            this.btnCancel.Enabled = true;
            this.btnStart.Enabled = true;
        }
    }

    private void backgroundWorkerMain_DoWork(Object sender, DoWorkEventArgs e) {
        // Result starts as false and the method returns early on each failed check;
        // ReportProgress(100) is reached only when SendFiles reports success.
        e.Result = false;
        var backgroundWorkerWorker = sender as BackgroundWorker;
        Byte retryCount = 10;
        var updated = false;
        if (backgroundWorkerWorker != null) {
            backgroundWorkerWorker.ReportProgress(0);
            // The session key is cleared before the profile is read, and LeaveMode runs right
            // after the read whether or not a profile came back.
            UsbDeviceProtocol.SetSessionKey(String.Empty);
            Int32 errorCode;
            var profile = UsbDeviceProtocol.ReadDeviceProfile(this, CommandCode.ReadFile, MessageOwner.None, out errorCode);
            UsbDeviceProtocol.LeaveMode(retryCount);
            // A null profile stops the update; the error text is shown when a code is reported.
            if (profile == null) {
                if (errorCode != 0)
                    _ = Dialogs.ShowMessage(this, ResourceText.GetText(errorCode));
                return;
            }
            Logger.LogLine(profile.GetOwner().GetSerialNumber());

            if (!LicenseGuard.CheckForm(this)) {
                _ = Dialogs.ShowMessage(this, ResourceText.GetText(6173));
                return;
            }
            retryCount = 10;
            backgroundWorkerWorker.ReportProgress(1);
            // In any mode other than Firmware, updated stays false and the method returns without
            // reporting 100.
            if (this._dataType == DisplayMode.Firmware) {
                Logger.LogLine(ResourceStrings.Resolve(323548264));
                // If extraction fails, DecompressProductUpdateFile has already shown its own
                // message and nothing is sent.
                if (this.DecompressProductUpdateFile(this._dataPath)) {
                    // The update folder is the directory of the last extracted file, so the text
                    // file and the files to send are looked for next to it.
                    var updateTxtPath = Path.GetDirectoryName(this._extractPath);
                    Logger.LogLine(ResourceStrings.Resolve(323548178) + updateTxtPath);
                    var updateDirectory = new DirectoryInfo(updateTxtPath);
                    var updateTxtFiles = updateDirectory.GetFiles(ResourceStrings.Resolve(323548198));
                    // Exactly one matching text file is required; zero matches or two both end in
                    // the 6229 message, and the folder is deleted.
                    if (updateTxtFiles.Length == 1) {
                        var readTxtData = this._TXTManager.ReadTxt(updateTxtFiles[0].FullName);
                        Logger.LogLine(String.Format(ResourceStrings.Resolve(323548202), updateTxtFiles.Length, readTxtData.Count, readTxtData.Count > 0 ? readTxtData[0] : String.Empty));
                        if (readTxtData.Count <= 0) {
                            _ = Dialogs.ShowMessage(this, ResourceText.GetText(6229));
                            if (Directory.Exists(updateTxtPath))
                                Directory.Delete(updateTxtPath, true);
                            return;
                        }
                        // The first entry of the text file must equal the device serial number; a
                        // mismatch shows 6228 and deletes the folder without sending anything.
                        if (profile.GetOwner().GetSerialNumber() != readTxtData[0]) {
                            _ = Dialogs.ShowMessage(this, ResourceText.GetText(6228));
                            if (Directory.Exists(updateTxtPath))
                                Directory.Delete(updateTxtPath, true);
                            return;
                        }
                        // Every file in the update folder, the text file included, is passed to
                        // SendFiles along with the trimmed check code and a retry count of 10.
                        var f = updateDirectory.GetFiles();
                        updated = UsbDeviceProtocol.SendFiles(this, backgroundWorkerWorker, f, this.txtCheckCode.Text.Trim(), retryCount);
                        // The folder is deleted whether or not sending succeeded.
                        if (Directory.Exists(updateTxtPath))
                            Directory.Delete(updateTxtPath, true);
                    } else {
                        _ = Dialogs.ShowMessage(this, ResourceText.GetText(6229));
                        if (Directory.Exists(updateTxtPath))
                            Directory.Delete(updateTxtPath, true);
                        return;
                    }
                }
            }
            if (!updated)
                return;
            backgroundWorkerWorker.ReportProgress(100);
        }
    }

    private void backgroundWorkerMain_ProgressChanged(Object sender, ProgressChangedEventArgs e) {

    }

    private void backgroundWorkerMain_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e) {
        // Invoked on the progress bar to return it from Marquee to Blocks, after which the
        // controls disabled in btnStart_Click are enabled again.
        _ = this.progressBar.Invoke(new Action(this.UpdateModeImage));
        this.txtCheckCode.Enabled = true;
        this.btnCancel.Enabled = true;
        this.btnStart.Enabled = true;
        this.Cursor = Cursors.Default;
        this.progressBar.Value = 0;
        // Only exceptions thrown out of DoWork arrive here; failures that DoWork handles itself
        // show their own message and leave Error null.
        if (e.Error != null)
            _ = Dialogs.ShowMessage(this, e.Error.Message);
    }

    private void FormUpdate_FormClosing(Object sender, FormClosingEventArgs e) {
        // Closing is refused while the worker runs; otherwise the extracted files for the chosen
        // archive are removed and Radio is released.
        if (this._backgroundWorker != null && this._backgroundWorker.IsBusy) {
            e.Cancel = true;
            return;
        }
        this.ClearTempInflateFile(this._dataPath);
        Radio.Release();
    }

    private void btnCancel_Click(Object sender, EventArgs e) {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    public void ApplyLocalizedText() {
        // Only Config and Firmware set a title; any other mode keeps the designer text.
        switch (this._dataType) {
            case DisplayMode.Config:
                this.Text = ResourceText.GetText(6660);
                break;
            case DisplayMode.Firmware:
                this.Text = ResourceText.GetText(6671);
                break;
        }

        this.lblIdentifyCode.Text = ResourceText.GetText(6661);
        this.btnStart.Text = ResourceText.GetText(6408);
        this.btnCancel.Text = ResourceText.GetText(6401);
        this.lblFile.Text = ResourceText.GetText(8454);
    }

    private void BrowseFolder() {
        var dialog = new FolderBrowserDialog();
        dialog.SelectedPath = Application.StartupPath;
        if (dialog.ShowDialog() == DialogResult.OK)
            this.txtAddress.Text = dialog.SelectedPath;
    }

    private Boolean BrowseFile() {
        var openFileDialog = new OpenFileDialog();
        // The last folder used is remembered in the app settings; when that setting is empty, the
        // picker falls back to _folderInitial.
        if (JALBETIX.TR8500.Properties.Settings.Default.UpdatePath != String.Empty)
            openFileDialog.InitialDirectory = JALBETIX.TR8500.Properties.Settings.Default.UpdatePath;
        else
            openFileDialog.InitialDirectory = this._folderInitial;

        openFileDialog.Filter = ResourceStrings.Resolve(323548639) + this._filter + ResourceStrings.Resolve(323548642) + this._filter;
        openFileDialog.ValidateNames = true;
        openFileDialog.CheckFileExists = true;
        openFileDialog.CheckPathExists = true;
        if (openFileDialog.ShowDialog() == DialogResult.OK) {
            this._dataPath = openFileDialog.FileName;
            // Saving here keeps the chosen folder for the next session.
            JALBETIX.TR8500.Properties.Settings.Default.UpdatePath = Path.GetDirectoryName(openFileDialog.FileName);
            JALBETIX.TR8500.Properties.Settings.Default.Save();
            this.txtAddress.Text = this._dataPath;
            return true;
        }
        return false;
    }

    private Boolean BrowseSave(String path, String filter) {
        var saveFileDialog = new SaveFileDialog();
        saveFileDialog.InitialDirectory = this._folderInitial;
        saveFileDialog.Filter = ResourceStrings.Resolve(323548648) + path + ResourceStrings.Resolve(323548666) + path;
        saveFileDialog.AddExtension = true;
        saveFileDialog.CreatePrompt = false;
        saveFileDialog.OverwritePrompt = true;
        saveFileDialog.ValidateNames = true;
        saveFileDialog.FileName = filter;
        if (saveFileDialog.ShowDialog() == DialogResult.OK) {
            this._dataPath = saveFileDialog.FileName;
            this.txtAddress.Text = this._dataPath;

            return true;
        }
        return false;
    }

    /// <summary>
    /// Removes a resolved prefix and the _filter extension from the path, splits the rest on
    /// backslashes, joins the parts with a resolved separator and trims trailing '_' characters;
    /// any exception gives null.
    /// </summary>
    private String GetUpdateRealPath(String dataPath) {
        try {
            String realFile = null;
            var x = dataPath.Replace(ResourceStrings.Resolve(323548559), String.Empty);
            var y = x.Replace(this._filter, String.Empty);
            var newFix = y.Split(new[] { '\\' });
            realFile = null;
            for (var i = 0; i < newFix.Length; i++)
                realFile += newFix[i] + ResourceStrings.Resolve(323536160);
            return realFile.TrimEnd(new[] { '_' });
        } catch {
            return null;
        }
    }

    /// <summary>
    /// Each entry name is checked before extraction, directory entries are created, and file
    /// entries are decompressed under _tempFolderPath. Any exception, including the
    /// InvalidDataException raised for a rejected name, is shown in a message box and gives false,
    /// and entries already written before the failure stay on disk.
    /// </summary>
    private Boolean DecompressProductUpdateFile(String updateFilePath) {
        try {
            var inf = new InflateZipFile();
            inf.OpenZipFile(updateFilePath);
            var zipDirectory = inf.ZipDir;
            foreach (var fileH in zipDirectory) {
                FileHeader fh;
                fh = fileH;
                if (!IsRelativeEntryName(fh.FileName))
                    throw new InvalidDataException("Zip entry name is outside the extraction folder: " + fh.FileName);
                var extractPath = String.Format(ResourceStrings.Resolve(323548567), this._tempFolderPath, fh.FileName);
                if ((fh.FileAttr & FileAttributes.Directory) != 0) {
                    if (!Directory.Exists(extractPath))
                        _ = Directory.CreateDirectory(extractPath);
                } else {
                    inf.DecompressZipFile(fh, null, extractPath, true, true);
                    // _extractPath ends up as the last file entry; an archive that holds only
                    // directories leaves the previous value in place.
                    this._extractPath = extractPath;
                }
            }
            return true;
        } catch (Exception ex) {
            MessageBox.Show(String.Format(ResourceStrings.Resolve(323548569), updateFilePath, ex.ToString()));
        }

        return false;
    }

    /// <summary>
    /// An empty name counts as relative; a rooted name or any '..' segment, split on either slash,
    /// is rejected. For example, 'a/../b' fails while 'a/b.txt' passes.
    /// </summary>
    private static Boolean IsRelativeEntryName(String name) {
        if (String.IsNullOrEmpty(name))
            return true;
        if (Path.IsPathRooted(name))
            return false;
        foreach (var part in name.Split('/', '\\'))
            if (part == "..")
                return false;
        return true;
    }

    /// <summary>
    /// Does nothing when no archive was chosen; otherwise recursively deletes the temp folder built
    /// from GetUpdateRealPath.
    /// </summary>
    private void ClearTempInflateFile(String dataPath) {
        if (!String.IsNullOrEmpty(dataPath)) {
            var realFile = this.GetUpdateRealPath(dataPath);
            this._extractPath = String.Format(ResourceStrings.Resolve(323548604), this._tempFolderPath, realFile);
            if (Directory.Exists(this._extractPath))
                Directory.Delete(this._extractPath, true);
        }
    }

    private void UpdateModeImage() {
        this.progressBar.Style = ProgressBarStyle.Blocks;
        this.progressBar.Refresh();
    }

    protected override void Dispose(Boolean disposing) {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// txtCheckCode accepts at most 8 characters and masks them with '*'; the port label and combo
    /// box start hidden; Start and Cancel serve as the form's Accept and Cancel buttons.
    /// </summary>
    private void InitializeComponent() {
        this.tableLayoutPanel = new TableLayoutPanel();
        this.txtCheckCode = new TextBox();
        this.progressBar = new ProgressBar();
        this.lblIdentifyCode = new Label();
        this.lblCheckText = new Label();
        this.btnStart = new Button();
        this.btnCancel = new Button();
        this.lblPort = new Label();
        this.cboPort = new ComboBox();
        this.lblFile = new Label();
        this.txtAddress = new TextBox();
        this.btnBrowse = new Button();
        this.folderBrowserDialog = new FolderBrowserDialog();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // tableLayoutPanel
        this.tableLayoutPanel.AutoSize = true;
        this.tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel.BackgroundImageLayout = ImageLayout.None;
        this.tableLayoutPanel.ColumnCount = 6;
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel.Controls.Add(this.txtCheckCode, 4, 1);
        this.tableLayoutPanel.Controls.Add(this.progressBar, 0, 5);
        this.tableLayoutPanel.Controls.Add(this.lblIdentifyCode, 3, 1);
        this.tableLayoutPanel.Controls.Add(this.lblCheckText, 2, 1);
        this.tableLayoutPanel.Controls.Add(this.btnStart, 3, 4);
        this.tableLayoutPanel.Controls.Add(this.btnCancel, 4, 4);
        this.tableLayoutPanel.Controls.Add(this.lblPort, 1, 2);
        this.tableLayoutPanel.Controls.Add(this.cboPort, 2, 2);
        this.tableLayoutPanel.Controls.Add(this.lblFile, 1, 3);
        this.tableLayoutPanel.Controls.Add(this.txtAddress, 2, 3);
        this.tableLayoutPanel.Controls.Add(this.btnBrowse, 4, 3);
        this.tableLayoutPanel.Dock = DockStyle.Fill;
        this.tableLayoutPanel.Location = new Point(0, 0);
        this.tableLayoutPanel.Name = ResourceStrings.Resolve(323542784);
        this.tableLayoutPanel.RowCount = 6;
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel.Size = new Size(720, 164);
        this.tableLayoutPanel.TabIndex = 1;
        // txtCheckCode
        this.txtCheckCode.Anchor = AnchorStyles.Left;
        this.txtCheckCode.Font = new Font(ResourceStrings.Resolve(323542971), 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
        this.txtCheckCode.Location = new Point(617, 23);
        this.txtCheckCode.MaxLength = 8;
        this.txtCheckCode.Name = ResourceStrings.Resolve(323548495);
        this.txtCheckCode.PasswordChar = '*';
        this.txtCheckCode.Size = new Size(80, 23);
        this.txtCheckCode.TabIndex = 87;
        // progressBar
        this.tableLayoutPanel.SetColumnSpan(this.progressBar, 6);
        this.progressBar.Dock = DockStyle.Bottom;
        this.progressBar.Location = new Point(3, 138);
        this.progressBar.Name = ResourceStrings.Resolve(323548497);
        this.progressBar.Size = new Size(714, 23);
        this.progressBar.TabIndex = 1;
        // lblIdentifyCode
        this.lblIdentifyCode.Anchor = AnchorStyles.Right;
        this.lblIdentifyCode.AutoSize = true;
        this.lblIdentifyCode.Location = new Point(552, 28);
        this.lblIdentifyCode.Name = ResourceStrings.Resolve(323548526);
        this.lblIdentifyCode.Size = new Size(59, 12);
        this.lblIdentifyCode.TabIndex = 0;
        this.lblIdentifyCode.Text = ResourceStrings.Resolve(323548528);
        // lblCheckText
        this.lblCheckText.Anchor = AnchorStyles.None;
        this.lblCheckText.AutoSize = true;
        this.lblCheckText.BackColor = SystemColors.Control;
        this.lblCheckText.Font = new Font(ResourceStrings.Resolve(323542971), 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(134)));
        this.lblCheckText.Location = new Point(274, 24);
        this.lblCheckText.Name = ResourceStrings.Resolve(323548431);
        this.lblCheckText.Size = new Size(76, 21);
        this.lblCheckText.TabIndex = 5;
        this.lblCheckText.Text = ResourceStrings.Resolve(323548447);
        // btnStart
        this.btnStart.Anchor = AnchorStyles.Left;
        this.btnStart.Location = new Point(536, 107);
        this.btnStart.Name = ResourceStrings.Resolve(323548450);
        this.btnStart.Size = new Size(75, 23);
        this.btnStart.TabIndex = 1;
        this.btnStart.Text = ResourceStrings.Resolve(323548469);
        this.btnStart.UseVisualStyleBackColor = true;
        this.btnStart.Click += this.btnStart_Click;
        // btnCancel
        this.btnCancel.Anchor = AnchorStyles.Right;
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Location = new Point(622, 107);
        this.btnCancel.Name = ResourceStrings.Resolve(323548474);
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = ResourceStrings.Resolve(323548873);
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += this.btnCancel_Click;
        // lblPort
        this.lblPort.AutoSize = true;
        this.lblPort.Dock = DockStyle.Top;
        this.lblPort.Location = new Point(20, 54);
        this.lblPort.Margin = new Padding(0, 5, 0, 0);
        this.lblPort.Name = ResourceStrings.Resolve(323548894);
        this.lblPort.Size = new Size(71, 12);
        this.lblPort.TabIndex = 6;
        this.lblPort.Text = ResourceStrings.Resolve(323548907);
        this.lblPort.TextAlign = ContentAlignment.MiddleCenter;
        this.lblPort.Visible = false;
        // cboPort
        this.cboPort.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboPort.FormattingEnabled = true;
        this.cboPort.Location = new Point(94, 52);
        this.cboPort.Name = ResourceStrings.Resolve(323548926);
        this.cboPort.Size = new Size(337, 20);
        this.cboPort.TabIndex = 9;
        this.cboPort.Visible = false;
        // lblFile
        this.lblFile.Anchor = AnchorStyles.None;
        this.lblFile.AutoSize = true;
        this.lblFile.Location = new Point(23, 83);
        this.lblFile.Name = ResourceStrings.Resolve(323548811);
        this.lblFile.Size = new Size(65, 12);
        this.lblFile.TabIndex = 10;
        this.lblFile.Text = ResourceStrings.Resolve(323548824);
        // txtAddress
        this.tableLayoutPanel.SetColumnSpan(this.txtAddress, 2);
        this.txtAddress.Dock = DockStyle.Fill;
        this.txtAddress.Location = new Point(94, 78);
        this.txtAddress.Name = ResourceStrings.Resolve(323548855);
        this.txtAddress.ReadOnly = true;
        this.txtAddress.Size = new Size(517, 21);
        this.txtAddress.TabIndex = 11;
        // btnBrowse
        this.btnBrowse.Location = new Point(617, 78);
        this.btnBrowse.Name = ResourceStrings.Resolve(323548740);
        this.btnBrowse.Size = new Size(47, 23);
        this.btnBrowse.TabIndex = 12;
        this.btnBrowse.Text = ResourceStrings.Resolve(323544939);
        this.btnBrowse.UseVisualStyleBackColor = true;
        this.btnBrowse.Click += this.btnBrowse_Click;
        // FirmwareUpdateForm
        this.AcceptButton = this.btnStart;
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new Size(720, 164);
        this.Controls.Add(this.tableLayoutPanel);
        this.MaximizeBox = false;
        this.MaximumSize = new Size(736, 203);
        this.MinimizeBox = false;
        this.MinimumSize = new Size(736, 203);
        this.Name = ResourceStrings.Resolve(323548753);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = ResourceStrings.Resolve(323548779);
        this.FormClosing += this.FormUpdate_FormClosing;
        this.Load += this.FormUpdate_Load;
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
