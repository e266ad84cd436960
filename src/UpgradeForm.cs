/*
 * A Windows Forms dialog that sends a firmware upgrade file to a device over a USB or TCP link
 * held by the shared Radio connection. Load forces the USB setting on, fills the three combo boxes
 * and calls their change handlers so the device id, mode flag and link state match the first
 * selections. Link status arrives through devConnector_ModeSwitched, which records whether a
 * device was found and enables Run only then. Run starts a BackgroundWorker that either sends the
 * chosen file as a BOOT upgrade or unzips it into a temp folder and sends the single matching file
 * as an app upgrade. Closing is refused while the worker runs; otherwise the link is released and
 * the settings are restored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using ZipHelper;
using JALBETIX.Common;
using JALBETIX.Cryptography;
using JALBETIX.IO;
using JALBETIX.PO.UIText;
using JALBETIX.TcpUdpCommunication;
using JALBETIX.Windows.Forms;
using JALBETIX.TR8500.Properties;

public sealed class UpgradeForm : Form
{
    string m_OpenFileFilter;
    string m_UpgradeFilter;
    BackgroundWorker m_BgWorker;

    /// <summary>
    /// Device id from m_cbDevice (10, 9 or 12), cast to byte when passed to SendFile.
    /// </summary>
    ushort m_USBDevID;
    string m_FilePath;
    /// <summary>
    /// True when the mode combo value is 1; it picks the BOOT branch in BgWorker_DoWork and the
    /// file dialog filter.
    /// </summary>
    bool m_OnlyBOOT;
    /// <summary>
    /// Root folder under the system temp path, set in Load; each zip entry is extracted beneath it.
    /// </summary>
    string m_UnzipTempDir;
    /// <summary>
    /// Holds the last file entry extracted by UnzipUpgradeFile; BgWorker_DoWork searches and then
    /// deletes that file's directory.
    /// </summary>
    string m_AppFile;
    string m_PackageFileName = ResourceStrings.Resolve(323523401);
    string m_UpgradeDataPath = PathHelper.GetUserDataFolder() + ResourceStrings.Resolve(323548244);
    // 保留此標記，表示是否是在顯示此窗口之前就已經切換到 USB 模式下
    bool m_WasPreviUSB;

    /// <summary>
    /// Stores the found flag from the latest ModeSwitched call, so it is true only while a device
    /// is reported found; btnOnlyDetectDev uses it to choose between disconnect and connect.
    /// </summary>
    bool m_ModeChanged;
    /// <summary>
    /// Link kind from the latest callback; btnRun resets the USB pipe and BgWorker_DoWork releases
    /// the link when it is TCP.
    /// </summary>
    LinkType m_NowTransmitWay;

    readonly UsbDeviceNode m_mainForm;
    string m_isBootloader;

    /// <summary>
    /// Matches ShowFoundDev so the call can be marshalled to the UI thread through Invoke.
    /// </summary>
    public delegate void UpdateConnectionHandler(bool found);

    public UpgradeForm(UsbDeviceNode deviceNode, string isBootloader)
    {
        // Only builds the controls; no link is opened until Load runs the type handler.
        InitializeComponent();
        m_mainForm = deviceNode;
        m_isBootloader = isBootloader;
    }

    /// <summary>
    /// 更改窗体上的文字值
    /// </summary>
    private void ChangeLanguage()
    {
        this.Text = ResourceText.GetText(544);

        btnRun.Text = ResourceText.GetText(6408);
        btnCancel.Text = ResourceText.GetText(6401);

        //设置网络控件的值
        m_IPControl.Text = Settings.Default.UpdateIP;
        // The port always starts from this resolved default, while the IP comes from saved
        // settings and is written back on close.
        m_PortControl.Text = ResourceStrings.Resolve(323523421);
        lblNotice.Text = String.Format(ResourceStrings.Resolve(323523425), m_mainForm.ProductName, m_isBootloader);
        m_OpenFileFilter = ResourceText.GetText(6662);
        m_UpgradeFilter = ResourceText.GetText(6663);
    }

    /// <summary>
    /// 取所有设备列表信息的结果
    /// </summary>
    private List<KeyValuePair<int, string>> GetAllDevice()
    {
        // Builds a new list each call, with the same id and text pairs and order that
        // LoadControlInfo binds to the device combo.
        var ls = new List<KeyValuePair<int, string>>();
        ls.Add(new KeyValuePair<int, string>(10, ResourceText.GetText(8733)));
        ls.Add(new KeyValuePair<int, string>(9, ResourceText.GetText(8739)));
        ls.Add(new KeyValuePair<int, string>(12, ResourceText.GetText(8735)));
        return ls;
    }

    /// <summary>
    /// 加载各控件信息
    /// </summary>
    private void LoadControlInfo()
    {
        // These member names choose which part of each pair is shown and which becomes
        // SelectedValue; cbDevice_SelectedIndexChanged parses that value as text.
        m_cbDevice.DisplayMember = ResourceStrings.Resolve(323541731);
        m_cbDevice.ValueMember = ResourceStrings.Resolve(323541751);

        var ls = new List<KeyValuePair<int, string>>();
        ls.Add(new KeyValuePair<int, string>(10, ResourceText.GetText(8733)));
        ls.Add(new KeyValuePair<int, string>(9, ResourceText.GetText(8739)));
        ls.Add(new KeyValuePair<int, string>(12, ResourceText.GetText(8735)));

        m_cbDevice.DataSource = ls;
        m_cbDevice.SelectedIndex = 0;

        // Type 0 keeps the USB path in cbType_SelectedIndexChanged; type 1 enables the network
        // panel and releases the link.
        var tls = new List<KeyValuePair<int, string>>();
        tls.Add(new KeyValuePair<int, string>(0, ResourceStrings.Resolve(323523442) + ResourceText.GetText(546)));
        tls.Add(new KeyValuePair<int, string>(1, ResourceStrings.Resolve(323523335) + ResourceText.GetText(546)));

        m_cbType.DataSource = tls;
        m_cbType.DisplayMember = ResourceStrings.Resolve(323541731);
        m_cbType.ValueMember = ResourceStrings.Resolve(323541751);

        // Mode value 1 turns on m_OnlyBOOT in cbMode_SelectedIndexChanged.
        var ts = new List<KeyValuePair<int, string>>();
        ts.Add(new KeyValuePair<int, string>(0, ResourceStrings.Resolve(323523340) + ResourceText.GetText(544)));
        ts.Add(new KeyValuePair<int, string>(1, ResourceStrings.Resolve(323523345) + ResourceText.GetText(544)));
        m_cbMode.DataSource = ts;
        m_cbMode.DisplayMember = ResourceStrings.Resolve(323541731);
        m_cbMode.ValueMember = ResourceStrings.Resolve(323541751);
    }

    private void UpgradeForm_Load(object sender, EventArgs e)
    {
        // The previous value is kept so FormClosing can restore it; USB is forced only while this
        // dialog is open.
        m_WasPreviUSB = Settings.Default.IfUSB;
        Settings.Default.IfUSB = true; // 既然需要升级了，那么需要强制为USB方式
        Settings.Default.Save();

        ChangeLanguage(); //更改语言设置
        LoadControlInfo(); //加载各控件信息

        this.m_UnzipTempDir = Path.GetTempPath() + ResourceStrings.Resolve(323523365);
        m_cbMode.SelectedValue = 0;

        m_BgWorker = new BackgroundWorker();
        m_BgWorker.WorkerReportsProgress = true;
        m_BgWorker.DoWork += new DoWorkEventHandler(BgWorker_DoWork);
        m_BgWorker.ProgressChanged += new ProgressChangedEventHandler(BgWorker_ProgressChanged);
        m_BgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BgWorker_Completed);

        // The handlers are called directly so the fields match the initial selections; with type 0
        // this opens the link through Radio.EnsureOpen unless a device is already found.
        cbDevice_SelectedIndexChanged(m_cbDevice, null);
        cbType_SelectedIndexChanged(m_cbType, null);
        cbMode_SelectedIndexChanged(m_cbMode, null);
    }

    /// <summary>
    /// Passed as the status callback to Radio.EnsureOpen and EnsureOpenTcp and also called from
    /// form code, so it may run off the UI thread.
    /// </summary>
    private void devConnector_ModeSwitched(LinkType tw, bool found)
    {
        m_ModeChanged = found;
        m_NowTransmitWay = tw;
        ShowFoundDev(found);
    }

    /// <summary>
    /// 显示找到设备还是没找到
    /// </summary>
    private void ShowFoundDev(bool found)
    {
        // Invoke blocks until the UI thread has run the re-entered call; the IsHandleCreated check
        // skips updates when the form has no window handle.
        if (InvokeRequired)
        {
            UpdateConnectionHandler d = new UpdateConnectionHandler(ShowFoundDev);
            Invoke(d, found);
        }
        else if (this.IsHandleCreated)
        {
            if (found)
            {
                lblFindNotice.Text = ResourceText.GetText(6181);
                lblFindNotice.BackColor = Color.LimeGreen;
                btnRun.Enabled = true;

                m_IPControl.Enabled = false;
                m_PortControl.Enabled = false;
                btnOnlyDetectDev.Text = ResourceText.GetText(2458);
            }
            else
            {
                lblFindNotice.Text = ResourceText.GetText(6182);
                lblFindNotice.BackColor = this.BackColor;
                btnRun.Enabled = false;

                m_IPControl.Enabled = true;
                m_PortControl.Enabled = true;

                btnOnlyDetectDev.Text = ResourceText.GetText(546);
            }
        }
    }

    private void BgWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        e.Result = false;
        var bw = sender as BackgroundWorker;
        if (bw == null) return;

        //清空SecurityKey
        bw.ReportProgress(0);
        // The session key is cleared before any transfer; progress steps 0 and 1 are the only
        // values reported here.
        UsbDeviceProtocol.SetSessionKey(string.Empty);
        bw.ReportProgress(1);

        // A failed licence check returns silently, so no completion message is shown.
        if (!LicenseGuard.CheckForm(this)) return;

        // The path is checked again on the worker thread because the file may have gone since it
        // was chosen.
        if (!File.Exists(m_FilePath))
        {
            Dialogs.ShowMessage(this, ResourceText.GetText(6212));
            return;
        }

        if (m_OnlyBOOT)
        {
            FileInfo fi = new FileInfo(m_FilePath);
            if (!UsbDeviceProtocol.SendFile(this, (byte)m_USBDevID, CommandCode.RemoteUpgradeBOOT, fi)) return;
        }
        else
        {
            if (!UnzipUpgradeFile(m_FilePath))
            {
                Dialogs.ShowMessage(this, ResourceText.GetText(8743));
                return;
            }
            string tempAppUpgradeFileDir = Path.GetDirectoryName(m_AppFile);
            DirectoryInfo dirInfo = new DirectoryInfo(tempAppUpgradeFileDir);
            // Exactly one matching file is required; for example, a package holding two matches
            // gives Length 2, so the folder is deleted and the run ends without sending.
            FileInfo[] fis = dirInfo.GetFiles(ResourceStrings.Resolve(323523369));
            if (fis.Length == 0 || fis.Length > 1)
            {
                if (Directory.Exists(tempAppUpgradeFileDir))
                    Directory.Delete(tempAppUpgradeFileDir, true);
                return;
            }

            if (!UsbDeviceProtocol.SendFile(this, (byte)m_USBDevID, CommandCode.RemoteUpgradeApp, fis[0]))
            {
                if (Directory.Exists(tempAppUpgradeFileDir))
                    Directory.Delete(tempAppUpgradeFileDir, true);
                return;
            }

            // The extracted folder is removed after success as well, so each run unzips afresh.
            if (Directory.Exists(tempAppUpgradeFileDir))
                Directory.Delete(tempAppUpgradeFileDir, true);
        }

        Logger.LogLine(ResourceStrings.Resolve(323523389));
        // The probe always targets device id 10, whichever device was selected.
        UsbDeviceProtocol.Probe(default(MessageOwner), (byte)10);
        Dialogs.ShowMessage(this, ResourceText.GetText(6211));

        // After a TCP upgrade the link is dropped and the UI reset to not found, so the user must
        // detect the device again.
        if (m_NowTransmitWay == LinkType.TCP)
        {
            Radio.Release();
            devConnector_ModeSwitched(LinkType.TCP, false);
        }
    }

    private void BgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        // Clamped because ProgressBar.Value throws above Maximum; for example, 150 with Maximum
        // 100 sets 100.
        m_Progress.Value = e.ProgressPercentage > m_Progress.Maximum ? m_Progress.Maximum : e.ProgressPercentage;
    }

    private void BgWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
    {
        // Runs on the UI thread; EnableControls(false) re-enables the layout panel that btnRun
        // disabled.
        if (e.Error != null)
            MessageBox.Show(e.Error.Message);
        m_Progress.Style = ProgressBarStyle.Blocks;
        EnableControls(false);

        this.Cursor = Cursors.Default;
        m_Progress.Value = 0;
    }

    private void btnRun_Click(object sender, EventArgs e)
    {
        if (String.IsNullOrEmpty(m_tbFilePath.Text))
        {
            MessageBox.Show(ResourceText.GetText(7999));
            return;
        }

        // Run is enabled only while ShowFoundDev reports a device, so a click is ignored without
        // one.
        if (!btnRun.Enabled) return;
        if (m_BgWorker != null && !m_BgWorker.IsBusy)
        {
            this.Cursor = Cursors.WaitCursor;

            EnableControls(true);

            // The USB pipe is reset before the worker starts sending over it.
            if (m_NowTransmitWay == LinkType.USB)
                Radio.GetUsbDevice().ResetPipe();

            m_Progress.Style = ProgressBarStyle.Marquee;
            m_BgWorker.RunWorkerAsync();
        }
        else
        {
            // Reached when the worker is busy or missing; both buttons are enabled again.
            btnCancel.Enabled = true;
            btnRun.Enabled = true;
        }
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void EnableControls(bool b)
    {
        // The flag is inverted: true disables the whole upgrade panel during a run.
        tlpUpgrade.Enabled = !b;
    }

    private void UpgradeForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Closing is refused while the worker runs, because it still shows dialogs and reports
        // progress through this form.
        if (m_BgWorker != null && m_BgWorker.IsBusy)
        {
            e.Cancel = true;
            return;
        }
        // The link is released, and the USB and IP settings are saved on every other close, including
        // when Cancel is used.
        Radio.Release();

        Settings.Default.IfUSB = m_WasPreviUSB; // 还原原本的模式设置
        Settings.Default.UpdateIP = m_IPControl.Text;
        Settings.Default.Save();
    }

    void cbDevice_SelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedValue is parsed from its text; the bound ids 10, 9 and 12 all fit a ushort.
        ushort index = ushort.Parse(m_cbDevice.SelectedValue.ToString());
        m_USBDevID = index;
    }

    private void btnSelectFile_Click(object sender, EventArgs e)
    {
        OpenSelectFileDialog();
    }

    /// <summary>
    /// 打开选择下载文件对话框
    /// </summary>
    bool OpenSelectFileDialog()
    {
        var ofd = new OpenFileDialog();
        ofd.Filter = ResourceStrings.Resolve(323529928);
        // The filter follows the mode at the time the dialog opens; changing mode afterwards
        // clears the chosen path.
        if (m_OnlyBOOT)
        {
            ofd.Filter = ResourceStrings.Resolve(323529954);
        }
        ofd.ValidateNames = true;
        ofd.CheckFileExists = true;
        ofd.CheckPathExists = true;

        if (ofd.ShowDialog() == DialogResult.OK)
        {
            m_FilePath = ofd.FileName;
            m_tbFilePath.Text = m_FilePath;
            return true;
        }
        return false;
    }

    private void btnOnlyDetectDev_Click(object sender, EventArgs e)
    {
        // While a device is found the button disconnects and resets the progress bar; otherwise it
        // tries a TCP connection.
        if (m_ModeChanged)
        {
            Radio.Release();
            devConnector_ModeSwitched(LinkType.TCP, false);

            //重置进度条
            m_Progress.Style = ProgressBarStyle.Blocks;
            m_Progress.Value = 0;

            m_PortControl.Enabled = true;
        }
        else
        {
            IPAddress ipAddr;
            // An invalid IP or port returns silently; for example, port text "70000" fails
            // ushort.TryParse.
            if (!IPAddress.TryParse(m_IPControl.Text, out ipAddr)) return;

            string ip = ipAddr.ToString();
            ushort port;
            if (!ushort.TryParse(m_PortControl.Text, out port)) return;

            // The port box stays disabled until ShowFoundDev reports not found.
            m_PortControl.Enabled = false;

            Radio.EnsureOpenTcp(new Radio.StatusCallback(devConnector_ModeSwitched), ip, port);   //检测网络设备是否连续成功
        }
    }

    /// <summary>
    /// 检测传入的Zip文件是否正确升级文件，解压出来
    /// </summary>
    private bool UnzipUpgradeFile(string filePath)
    {
        try
        {
            var zipFileHelper = new InflateZipFile();
            zipFileHelper.OpenZipFile(filePath);

            List<FileHeader> headers = zipFileHelper.ZipDir;
            foreach (FileHeader head in headers)
            {
                string tempFile = String.Format(ResourceStrings.Resolve(323548567), m_UnzipTempDir, head.FileName);
                // An entry whose full path resolves outside the temp root throws, which the catch
                // below turns into a false result.
                if (!IsInsideFolder(tempFile, m_UnzipTempDir))
                    throw new IOException(head.FileName);
                if ((head.FileAttr & FileAttributes.Directory) != 0)
                {
                    if (!Directory.Exists(tempFile))
                        Directory.CreateDirectory(tempFile);
                }
                else
                {
                    zipFileHelper.DecompressZipFile(head, null, tempFile, true, true);

                    // Only the last file entry is kept, so with nested folders the directory
                    // searched later depends on entry order.
                    this.m_AppFile = tempFile;
                }
            }
            return true;
        }
        catch (Exception ex)
        {
            // The exception text is shown here, and BgWorker_DoWork then shows its own message
            // after the false result.
            MessageBox.Show(String.Format(ResourceStrings.Resolve(323529982), filePath, ex.ToString(), ResourceText.GetText(8745)));
            return false;
        }
    }

    private static bool IsInsideFolder(string path, string folder)
    {
        // Trailing separators are trimmed so a folder given with or without one compares equal;
        // the separator added below keeps a sibling such as C:\tmp2 from matching C:\tmp.
        string baseDir = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        string fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        return string.Equals(fullPath, baseDir, StringComparison.OrdinalIgnoreCase)
            || fullPath.StartsWith(baseDir + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
    }

    private string GetDstFileName(string file)
    {
        string fileFullName = string.Empty;

        try
        {
            // Removes the resolved text and the package name, splits on backslash and joins the
            // pieces with the resolved separator, trimming trailing underscores; any exception
            // gives null.
            string str1 = file.Replace(ResourceStrings.Resolve(323548559), string.Empty);
            string str2 = str1.Replace(m_PackageFileName, string.Empty);
            string[] tempArray = str2.Split(new char[] { '\\' });
            // Concatenating onto null treats it as empty, so the loop starts from an empty string.
            fileFullName = null;

            for (int i = 0; i < tempArray.Length; i++)
                fileFullName += tempArray[i] + ResourceStrings.Resolve(323536160);

            fileFullName = fileFullName.TrimEnd(new char[] { '_' });

            return fileFullName;
        }
        catch
        { }
        return null;
    }

    private void DeleteUnzipFile(string file)
    {
        // A null or empty name skips everything; otherwise m_AppFile is overwritten with the
        // derived folder under the temp root, which is deleted with its contents.
        if (!string.IsNullOrEmpty(file))
        {
            string strDstFileName = GetDstFileName(file);
            this.m_AppFile = String.Format(ResourceStrings.Resolve(323548604), m_UnzipTempDir, strDstFileName);
            if (Directory.Exists(m_AppFile))
                Directory.Delete(m_AppFile, true);
        }
    }

    private void cbType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Acts only when SelectedValue unboxes to an int, so other value types seen during binding
        // are ignored.
        if (m_cbType.SelectedValue is Int32)
        {
            int type = (int)m_cbType.SelectedValue;
            tlpNetConfig.Enabled = 1 == type;
            if (0 == type) //切换到基带升级时要释放网口((数传直连的情况下))
            {
                // Switching to type 0 first drops a TCP link, then opens the default link unless a
                // device is already found.
                if (Radio.GetConnectionKind() == LinkType.TCP) //如果在网口下就要释放
                {
                    Radio.Release();
                    devConnector_ModeSwitched(LinkType.None, false);
                }

                if (!m_ModeChanged) // 如果没有连接成功则自动开始
                    Radio.EnsureOpen(new Radio.StatusCallback(devConnector_ModeSwitched));
            }
            else
            {
                // Type 1 drops any link and waits for the detect button to connect over TCP.
                Radio.Release();
                devConnector_ModeSwitched(LinkType.None, false);
            }
        }
    }

    /// <summary>
    /// 下载模式 下(此时强制升级Boot) 选项改变处理
    /// </summary>
    private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The old flag is kept so the chosen file is cleared only when the mode really changes.
        bool bl1 = this.m_OnlyBOOT;
        if (m_cbMode.SelectedValue is Int32)
        {
            this.m_OnlyBOOT = ((int)m_cbMode.SelectedValue == 1);
            if (bl1 != m_OnlyBOOT)
            {
                m_FilePath = String.Empty;     //模式切换后重置升级文件选择
                m_tbFilePath.Text = m_FilePath;
            }
        }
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
    /// Change handlers are wired here, so binding data in LoadControlInfo can already fire them.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnSelectFile = new System.Windows.Forms.Button();
        this.m_Progress = new System.Windows.Forms.ProgressBar();
        this.btnRun = new System.Windows.Forms.Button();
        this.lblFindNotice = new System.Windows.Forms.Label();
        this.tlpNetConfig = new System.Windows.Forms.TableLayoutPanel();
        this.m_IPControl = new JALBETIX.Windows.Forms.IPAddressBox();
        this.btnOnlyDetectDev = new System.Windows.Forms.Button();
        this.m_PortControl = new System.Windows.Forms.TextBox();
        this.m_tbFilePath = new System.Windows.Forms.TextBox();
        this.btnCancel = new System.Windows.Forms.Button();
        this.m_cbDevice = new System.Windows.Forms.ComboBox();
        this.m_cbType = new System.Windows.Forms.ComboBox();
        this.m_cbMode = new System.Windows.Forms.ComboBox();
        this.tlpUpgrade = new System.Windows.Forms.TableLayoutPanel();
        this.tlpNotice = new System.Windows.Forms.TableLayoutPanel();
        this.lblNotice = new System.Windows.Forms.Label();
        this.tlpNetConfig.SuspendLayout();
        this.tlpUpgrade.SuspendLayout();
        this.tlpNotice.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnSelectFile
        // 
        this.btnSelectFile.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnSelectFile.Location = new System.Drawing.Point(530, 156);
        this.btnSelectFile.Name = ResourceStrings.Resolve(323548740);
        this.btnSelectFile.Size = new System.Drawing.Size(44, 21);
        this.btnSelectFile.TabIndex = 22;
        this.btnSelectFile.Text = ResourceStrings.Resolve(323544939);
        this.btnSelectFile.UseVisualStyleBackColor = true;
        this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
        // 
        // m_Progress
        // 
        this.tlpUpgrade.SetColumnSpan(this.m_Progress, 5);
        this.m_Progress.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_Progress.Location = new System.Drawing.Point(23, 232);
        this.m_Progress.Name = ResourceStrings.Resolve(323548497);
        this.m_Progress.Size = new System.Drawing.Size(551, 24);
        this.m_Progress.TabIndex = 1;
        // 
        // btnRun
        // 
        this.btnRun.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tlpUpgrade.SetColumnSpan(this.btnRun, 2);
        this.btnRun.Location = new System.Drawing.Point(88, 203);
        this.btnRun.Name = ResourceStrings.Resolve(323548450);
        this.btnRun.Size = new System.Drawing.Size(75, 23);
        this.btnRun.TabIndex = 1;
        this.btnRun.Text = ResourceStrings.Resolve(323548469);
        this.btnRun.UseVisualStyleBackColor = true;
        this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
        // 
        // lblFindNotice
        // 
        this.lblFindNotice.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.lblFindNotice.AutoSize = true;
        this.lblFindNotice.BackColor = System.Drawing.SystemColors.Control;
        this.lblFindNotice.Font = new System.Drawing.Font(ResourceStrings.Resolve(323542971), 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lblFindNotice.Location = new System.Drawing.Point(82, 14);
        this.lblFindNotice.Name = ResourceStrings.Resolve(323548431);
        this.lblFindNotice.Size = new System.Drawing.Size(76, 21);
        this.lblFindNotice.TabIndex = 5;
        this.lblFindNotice.Text = ResourceStrings.Resolve(323548447);
        // 
        // tlpNetConfig
        // 
        this.tlpNetConfig.ColumnCount = 2;
        this.tlpUpgrade.SetColumnSpan(this.tlpNetConfig, 2);
        this.tlpNetConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpNetConfig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
        this.tlpNetConfig.Controls.Add(this.m_IPControl, 0, 0);
        this.tlpNetConfig.Controls.Add(this.btnOnlyDetectDev, 1, 0);
        this.tlpNetConfig.Controls.Add(this.m_PortControl, 0, 1);
        this.tlpNetConfig.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpNetConfig.Location = new System.Drawing.Point(23, 49);
        this.tlpNetConfig.Name = ResourceStrings.Resolve(323529875);
        this.tlpNetConfig.RowCount = 3;
        this.tlpNetConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpNetConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpNetConfig.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpNetConfig.Size = new System.Drawing.Size(205, 55);
        this.tlpNetConfig.TabIndex = 37;
        // 
        // m_IPControl
        // 
        this.m_IPControl.AllowInternalTab = false;
        this.m_IPControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.m_IPControl.AutoHeight = true;
        this.m_IPControl.BackColor = System.Drawing.SystemColors.Window;
        this.m_IPControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.m_IPControl.Cursor = System.Windows.Forms.Cursors.IBeam;
        this.m_IPControl.Location = new System.Drawing.Point(3, 3);
        this.m_IPControl.MinimumSize = new System.Drawing.Size(96, 21);
        this.m_IPControl.Name = ResourceStrings.Resolve(323529889);
        this.m_IPControl.ReadOnly = false;
        this.m_IPControl.Size = new System.Drawing.Size(111, 21);
        this.m_IPControl.TabIndex = 24;
        this.m_IPControl.Text = ResourceStrings.Resolve(323529914);
        // 
        // btnOnlyDetectDev
        // 
        this.btnOnlyDetectDev.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnOnlyDetectDev.Font = new System.Drawing.Font(ResourceStrings.Resolve(323542971), 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnOnlyDetectDev.Location = new System.Drawing.Point(120, 3);
        this.btnOnlyDetectDev.Name = ResourceStrings.Resolve(323529800);
        this.tlpNetConfig.SetRowSpan(this.btnOnlyDetectDev, 2);
        this.btnOnlyDetectDev.Size = new System.Drawing.Size(82, 48);
        this.btnOnlyDetectDev.TabIndex = 1;
        this.btnOnlyDetectDev.Text = ResourceStrings.Resolve(323529827);
        this.btnOnlyDetectDev.UseVisualStyleBackColor = true;
        this.btnOnlyDetectDev.Click += new System.EventHandler(this.btnOnlyDetectDev_Click);
        // 
        // m_PortControl
        // 
        this.m_PortControl.BackColor = System.Drawing.SystemColors.Window;
        this.m_PortControl.Location = new System.Drawing.Point(3, 30);
        this.m_PortControl.Name = ResourceStrings.Resolve(323529832);
        this.m_PortControl.Size = new System.Drawing.Size(111, 21);
        this.m_PortControl.TabIndex = 37;
        this.m_PortControl.Text = ResourceStrings.Resolve(323523421);
        // 
        // m_tbFilePath
        // 
        this.tlpUpgrade.SetColumnSpan(this.m_tbFilePath, 3);
        this.m_tbFilePath.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_tbFilePath.Location = new System.Drawing.Point(169, 156);
        this.m_tbFilePath.Name = ResourceStrings.Resolve(323548855);
        this.m_tbFilePath.ReadOnly = true;
        this.m_tbFilePath.Size = new System.Drawing.Size(355, 21);
        this.m_tbFilePath.TabIndex = 21;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.tlpUpgrade.SetColumnSpan(this.btnCancel, 2);
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(416, 203);
        this.btnCancel.Name = ResourceStrings.Resolve(323548474);
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = ResourceStrings.Resolve(323548873);
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // m_cbDevice
        // 
        this.m_cbDevice.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_cbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.m_cbDevice.FormattingEnabled = true;
        this.m_cbDevice.Location = new System.Drawing.Point(23, 156);
        this.m_cbDevice.Name = ResourceStrings.Resolve(323529850);
        this.m_cbDevice.Size = new System.Drawing.Size(140, 20);
        this.m_cbDevice.TabIndex = 19;
        this.m_cbDevice.SelectedIndexChanged += new System.EventHandler(this.cbDevice_SelectedIndexChanged);
        // 
        // m_cbType
        // 
        this.tlpUpgrade.SetColumnSpan(this.m_cbType, 2);
        this.m_cbType.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.m_cbType.FormattingEnabled = true;
        this.m_cbType.Location = new System.Drawing.Point(23, 23);
        this.m_cbType.Name = ResourceStrings.Resolve(323529750);
        this.m_cbType.Size = new System.Drawing.Size(205, 20);
        this.m_cbType.TabIndex = 1;
        this.m_cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
        // 
        // m_cbMode
        // 
        this.m_cbMode.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.m_cbMode.FormattingEnabled = true;
        this.m_cbMode.Location = new System.Drawing.Point(23, 130);
        this.m_cbMode.Name = ResourceStrings.Resolve(323529761);
        this.m_cbMode.Size = new System.Drawing.Size(140, 20);
        this.m_cbMode.TabIndex = 0;
        this.m_cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
        // 
        // tlpUpgrade
        // 
        this.tlpUpgrade.ColumnCount = 7;
        this.tlpUpgrade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpUpgrade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpUpgrade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpUpgrade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpUpgrade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpUpgrade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
        this.tlpUpgrade.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpUpgrade.Controls.Add(this.tlpNotice, 4, 1);
        this.tlpUpgrade.Controls.Add(this.btnSelectFile, 5, 5);
        this.tlpUpgrade.Controls.Add(this.m_Progress, 1, 8);
        this.tlpUpgrade.Controls.Add(this.tlpNetConfig, 1, 2);
        this.tlpUpgrade.Controls.Add(this.btnRun, 1, 7);
        this.tlpUpgrade.Controls.Add(this.m_cbType, 1, 1);
        this.tlpUpgrade.Controls.Add(this.btnCancel, 4, 7);
        this.tlpUpgrade.Controls.Add(this.m_cbMode, 1, 4);
        this.tlpUpgrade.Controls.Add(this.m_cbDevice, 1, 5);
        this.tlpUpgrade.Controls.Add(this.m_tbFilePath, 2, 5);
        this.tlpUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpUpgrade.Location = new System.Drawing.Point(0, 0);
        this.tlpUpgrade.Name = ResourceStrings.Resolve(323529787);
        this.tlpUpgrade.RowCount = 10;
        this.tlpUpgrade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpUpgrade.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpUpgrade.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpUpgrade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpUpgrade.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpUpgrade.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpUpgrade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpUpgrade.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpUpgrade.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpUpgrade.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpUpgrade.Size = new System.Drawing.Size(597, 269);
        this.tlpUpgrade.TabIndex = 3;
        // 
        // tlpNotice
        // 
        this.tlpNotice.ColumnCount = 1;
        this.tlpUpgrade.SetColumnSpan(this.tlpNotice, 2);
        this.tlpNotice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpNotice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpNotice.Controls.Add(this.lblFindNotice, 0, 0);
        this.tlpNotice.Controls.Add(this.lblNotice, 0, 1);
        this.tlpNotice.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpNotice.Location = new System.Drawing.Point(334, 23);
        this.tlpNotice.Name = ResourceStrings.Resolve(323539149);
        this.tlpNotice.RowCount = 2;
        this.tlpUpgrade.SetRowSpan(this.tlpNotice, 4);
        this.tlpNotice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
        this.tlpNotice.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
        this.tlpNotice.Size = new System.Drawing.Size(240, 127);
        this.tlpNotice.TabIndex = 4;
        // 
        // lblNotice
        // 
        this.lblNotice.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.lblNotice.AutoSize = true;
        this.lblNotice.Font = new System.Drawing.Font(ResourceStrings.Resolve(323530187), 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblNotice.Location = new System.Drawing.Point(62, 75);
        this.lblNotice.Name = ResourceStrings.Resolve(323539870);
        this.lblNotice.Size = new System.Drawing.Size(115, 27);
        this.lblNotice.TabIndex = 38;
        this.lblNotice.Text = ResourceStrings.Resolve(323530207);
        // 
        // UpgradeForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(597, 269);
        this.Controls.Add(this.tlpUpgrade);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceStrings.Resolve(323530209);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = ResourceStrings.Resolve(323530234);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpgradeForm_FormClosing);
        this.Load += new System.EventHandler(this.UpgradeForm_Load);
        this.tlpNetConfig.ResumeLayout(false);
        this.tlpNetConfig.PerformLayout();
        this.tlpUpgrade.ResumeLayout(false);
        this.tlpUpgrade.PerformLayout();
        this.tlpNotice.ResumeLayout(false);
        this.tlpNotice.PerformLayout();
        this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ProgressBar m_Progress;
    private System.Windows.Forms.Label lblFindNotice;
    private System.Windows.Forms.Button btnRun;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.ComboBox m_cbDevice;
    private System.Windows.Forms.TextBox m_tbFilePath;
    private System.Windows.Forms.Button btnSelectFile;
    private System.Windows.Forms.Button btnOnlyDetectDev;
    private System.Windows.Forms.TableLayoutPanel tlpNetConfig;
    private JALBETIX.Windows.Forms.IPAddressBox m_IPControl;
    private System.Windows.Forms.ComboBox m_cbType;
    private System.Windows.Forms.ComboBox m_cbMode;
    private System.Windows.Forms.TableLayoutPanel tlpUpgrade;
    private System.Windows.Forms.TableLayoutPanel tlpNotice;
    private System.Windows.Forms.Label lblNotice;
    private System.Windows.Forms.TextBox m_PortControl;
}
