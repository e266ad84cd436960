/*
 * Shows a dialog that writes two key strings to a connected radio device on a background worker.
 * Loading sets the captions, builds the worker and registers Run with Radio.EnsureOpen; Run
 * records the link type and connection state, and UpdateStatus enables OK only while connected.
 * Clicking OK checks that state, locks the inputs and starts WorkerDoWork, which authenticates
 * with the password, reads the device profile, sends both keys and probes the device.
 * WorkerRunWorkerCompleted unlocks the inputs, and FormClosing holds the form open while the
 * worker runs and otherwise releases the radio.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

#endregion

/// <summary>
/// 機器書き込みフォーム
/// </summary>
public sealed class DeviceWriteForm : Form
{
    #region フィールド

    /// <summary>
    /// Created in the Load handler, so it is null until the form has loaded; ButtonRenewClick
    /// checks for that.
    /// </summary>
    private BackgroundWorker Worker;
    /// <summary>
    /// Latest connection state reported through Run; OK refuses to start the worker while it is
    /// false.
    /// </summary>
    private bool comp;
    /// <summary>
    /// Link type from the last Run callback; a USB link gets its pipe reset before each write.
    /// </summary>
    private LinkType Device;
    private IContainer components;
    private TableLayoutPanel mainTable;
    private ProgressBar progressBar;
    private Label label4;
    private Label label3;
    private Button buttonOK;
    private Button buttonCancel;
    private TextBox textBoxPassword;
    private Label label1;
    public TextBox FirstKeyBox;
    public TextBox SecondKeyBox;
    private Label label2;

    #endregion

    #region コンストラクタ＆デストラクタ

    public DeviceWriteForm()
    {
        this.InitializeComponent();
    }

    #endregion

    #region イベント ハンドラ

    private void VersionUpdateForm_Load(object sender, EventArgs e)
    {
        this.UpdateTexts();

        // Threadを作成
        this.Worker = new BackgroundWorker();
        this.Worker.WorkerReportsProgress = true;
        this.Worker.DoWork += new DoWorkEventHandler(this.WorkerDoWork);
        this.Worker.ProgressChanged += new ProgressChangedEventHandler(this.WorkerProgressChanged);
        this.Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.WorkerRunWorkerCompleted);

        // 接続状態の通知を登録
        Radio.EnsureOpen(new Radio.StatusCallback(this.Run));
    }

    #endregion

    #region メソッド

    /// <summary>
    /// 画面の文言を更新
    /// </summary>
    public void UpdateTexts()
    {
        this.Text = ResourceText.GetString( 6670 );
		this.label4.Text = ResourceText.GetString( 6661 );
        this.label1.Text = ResourceText.GetString( 1816 );
		this.label2.Text = ResourceText.GetString( 1817 );
		this.buttonCancel.Text = ResourceText.GetString( 6401 );
		this.buttonOK.Text = ResourceText.GetString( 6408 );
    }

    /// <summary>
    /// 接続状態の通知
    /// </summary>
    private void Run(LinkType link, bool connected)
    {
        // Both fields are stored before the display changes, so ButtonRenewClick sees the same
        // state that UpdateStatus shows.
        this.comp = connected;
        this.Device = link;
        this.UpdateStatus( connected );
    }

    /// <summary>
    /// 接続状態の表示
    /// </summary>
    private void UpdateStatus( bool connected )
    {
        if ( connected )
        {
            this.label3.Text = ResourceText.GetString( 6181 );
            this.label3.BackColor = Color.LimeGreen;
            this.buttonOK.Enabled = true;
            return;
        }

        this.label3.Text = ResourceText.GetString( 6182 );
        // When disconnected the status label takes the form's own background color, dropping the
        // green highlight.
        this.label3.BackColor = this.BackColor;
        this.buttonOK.Enabled = false;
    }

    #endregion
    
    /// <summary>
    /// Releases the designer component container when disposing explicitly, then lets the base form
    /// dispose its controls.
    /// </summary>
    protected override void Dispose ( bool Disposing )
    {
        if ( Disposing && ( this.components != null ) )
        {
            this.components.Dispose();
        }
        base.Dispose( Disposing );
    }

    /// <summary>
    /// Lays out a six-column, eight-row table, limits the password and both key boxes to 8
    /// characters masked with '*', maps Enter and Escape to OK and Cancel, and wires the click,
    /// Load and FormClosing handlers.
    /// </summary>
    private void InitializeComponent()
    {
		this.mainTable = new System.Windows.Forms.TableLayoutPanel();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.progressBar = new System.Windows.Forms.ProgressBar();
		this.label3 = new System.Windows.Forms.Label();
		this.textBoxPassword = new System.Windows.Forms.TextBox();
		this.label4 = new System.Windows.Forms.Label();
		this.buttonOK = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.FirstKeyBox = new System.Windows.Forms.TextBox();
		this.SecondKeyBox = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.mainTable.SuspendLayout();
		this.SuspendLayout();
		// 
		// mainTable
		// 
		this.mainTable.AutoSize = true;
		this.mainTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.mainTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.mainTable.ColumnCount = 6;
		this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
		this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.mainTable.Controls.Add(this.label1, 0, 3);
		this.mainTable.Controls.Add(this.SecondKeyBox, 3, 4);
		this.mainTable.Controls.Add(this.FirstKeyBox, 3, 3);
		this.mainTable.Controls.Add(this.label3, 1, 1);
		this.mainTable.Controls.Add(this.label4, 1, 2);
		this.mainTable.Controls.Add(this.buttonOK, 1, 5);
		this.mainTable.Controls.Add(this.buttonCancel, 3, 5);
		this.mainTable.Controls.Add(this.textBoxPassword, 4, 2);
		this.mainTable.Controls.Add(this.progressBar, 0, 6);
		this.mainTable.Controls.Add(this.label2, 0, 4);
		this.mainTable.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mainTable.Location = new System.Drawing.Point(0, 0);
		this.mainTable.Name = "mainTable";
		this.mainTable.RowCount = 8;
		this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
		this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
		this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.mainTable.Size = new System.Drawing.Size(598, 178);
		this.mainTable.TabIndex = 1;
		// 
		// buttonCancel
		// 
		this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.mainTable.SetColumnSpan(this.buttonCancel, 2);
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.Location = new System.Drawing.Point(443, 137);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new System.Drawing.Size(132, 23);
		this.buttonCancel.TabIndex = 2;
		this.buttonCancel.Text = "buttonCancel";
		this.buttonCancel.UseVisualStyleBackColor = true;
		this.buttonCancel.Click += new System.EventHandler(this.ButtonStopClick);
		// 
		// progressBar
		// 
		this.mainTable.SetColumnSpan(this.progressBar, 6);
		this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.progressBar.Location = new System.Drawing.Point(3, 166);
		this.progressBar.Name = "progressBar";
		this.progressBar.Size = new System.Drawing.Size(592, 23);
		this.progressBar.TabIndex = 1;
		// 
		// label3
		// 
		this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.label3.AutoSize = true;
		this.label3.BackColor = System.Drawing.SystemColors.Control;
		this.mainTable.SetColumnSpan(this.label3, 3);
		this.label3.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.label3.Location = new System.Drawing.Point(218, 24);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(76, 21);
		this.label3.TabIndex = 5;
		this.label3.Text = "label3";
		// 
		// textBoxPassword
		// 
		this.textBoxPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.textBoxPassword.Font = new System.Drawing.Font("メイリオ", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.textBoxPassword.Location = new System.Drawing.Point(495, 52);
		this.textBoxPassword.MaxLength = 8;
		this.textBoxPassword.Name = "textBoxPassword";
		this.textBoxPassword.PasswordChar = '*';
		this.textBoxPassword.Size = new System.Drawing.Size(80, 23);
		this.textBoxPassword.TabIndex = 87;
		// 
		// label4
		// 
		this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.label4.AutoSize = true;
		this.mainTable.SetColumnSpan(this.label4, 3);
		this.label4.Location = new System.Drawing.Point(430, 57);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(59, 12);
		this.label4.TabIndex = 0;
		this.label4.Text = "label4";
		// 
		// buttonOK
		// 
		this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.mainTable.SetColumnSpan(this.buttonOK, 2);
		this.buttonOK.Location = new System.Drawing.Point(126, 137);
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Size = new System.Drawing.Size(132, 23);
		this.buttonOK.TabIndex = 1;
		this.buttonOK.Text = "buttonOK";
		this.buttonOK.UseVisualStyleBackColor = true;
		this.buttonOK.Click += new System.EventHandler(this.ButtonRenewClick);
		// 
		// label1
		// 
		this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.label1.AutoSize = true;
		this.mainTable.SetColumnSpan(this.label1, 3);
		this.label1.Location = new System.Drawing.Point(284, 86);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(77, 12);
		this.label1.TabIndex = 88;
		this.label1.Text = "label1";
		// 
		// FirstKeyBox
		// 
		this.FirstKeyBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.FirstKeyBox.Location = new System.Drawing.Point(369, 82);
		this.FirstKeyBox.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.FirstKeyBox.MaxLength = 8;
		this.FirstKeyBox.Name = "textBoxFrom";
		this.FirstKeyBox.PasswordChar = '*';
		this.FirstKeyBox.Size = new System.Drawing.Size(120, 21);
		this.FirstKeyBox.TabIndex = 89;
		// 
		// SecondKeyBox
		// 
		this.SecondKeyBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.SecondKeyBox.Location = new System.Drawing.Point(369, 110);
		this.SecondKeyBox.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.SecondKeyBox.MaxLength = 8;
		this.SecondKeyBox.Name = "textBoxTo";
		this.SecondKeyBox.PasswordChar = '*';
		this.SecondKeyBox.Size = new System.Drawing.Size(120, 21);
		this.SecondKeyBox.TabIndex = 105;
		// 
		// label2
		// 
		this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.label2.AutoSize = true;
		this.mainTable.SetColumnSpan(this.label2, 3);
		this.label2.Location = new System.Drawing.Point(284, 114);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(77, 12);
		this.label2.TabIndex = 104;
		this.label2.Text = "label2";
		// 
		// DeviceWriteForm
		// 
		this.AcceptButton = this.buttonOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.buttonCancel;
		this.ClientSize = new System.Drawing.Size(598, 178);
		this.Controls.Add(this.mainTable);
		this.MaximizeBox = false;
		this.MaximumSize = new System.Drawing.Size(700, 217);
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(519, 217);
		this.Name = "VersionUpdateForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "VersionUpdateForm";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VersionUpdateForm_FormClosing);
		this.Load += new System.EventHandler(this.VersionUpdateForm_Load);
		this.mainTable.ResumeLayout(false);
		this.mainTable.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
  
    }

    /// <summary>
    /// 中止ボタンのクリック
    /// </summary>
    private void ButtonStopClick( object sender, EventArgs e )
    {
        // Setting DialogResult first lets the caller see Cancel; closing still passes through
        // FormClosing, which refuses while a write is running.
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// 実行ボタンのクリック
    /// </summary>
    private void ButtonRenewClick( object sender, EventArgs e )
    {
        // Does nothing while OK is disabled; the failure paths below re-enable both buttons so the
        // user can try again.
        if ( this.buttonOK.Enabled == true )
        {
            if ( this.comp == false )
            {
                Dialogs.Show( this, ResourceText.GetString( 6179 ) );
                this.buttonCancel.Enabled = true;
                this.buttonOK.Enabled = true;
                return;
            }

            if ( this.Worker == null || this.Worker.IsBusy )
            {
                Dialogs.Show( this, ResourceText.GetString( 6178 ) );
                this.buttonCancel.Enabled = true;
                this.buttonOK.Enabled = true;
                return;
            }

            // execute worker
            this.Cursor = Cursors.WaitCursor;
            // Inputs stay locked until WorkerRunWorkerCompleted restores them, which keeps a
            // second write from starting.
            this.textBoxPassword.Enabled = false;
            this.buttonCancel.Enabled = false;
            this.buttonOK.Enabled = false;

            if ( this.Device == LinkType.USB )
            {
                Radio.GetUsbDevice().ResetPipe();
            }

            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.Worker.RunWorkerAsync();
        }
    }

    /// <summary>
    /// 非同期処理スレッド
    /// </summary>
    /// <remarks>スレッド内では、認証およびキーの書き込みを行なう</remarks>
    private void WorkerDoWork( object sender, DoWorkEventArgs e )
    {
        e.Result = false;
        BackgroundWorker backgroundWorker = sender as BackgroundWorker;
        if ( backgroundWorker != null )
        {
            backgroundWorker.ReportProgress( 0 );
            // The session key is cleared before the license check and set from the trimmed
            // password only after it passes.
            UsbDeviceProtocol.SetSessionKey( string.Empty );
            if ( LicenseGuard.CheckForm( this ) == false )
            {
                return;
            }

            backgroundWorker.ReportProgress( 50 );
            UsbDeviceProtocol.SetSessionKey( this.textBoxPassword.Text.Trim() );

            int errorCode = 0;
            DeviceProfile profile = UsbDeviceProtocol.ReadDeviceProfile( CommandCode.WriteParam, MessageOwner.Window, out errorCode );
            if ( profile != null )
            {
                // The first key goes out with argument 3 and the second with 4; a failure on
                // either shows message 6175 and stops before the probe.
                if ( UsbDeviceProtocol.SendStringCommand( this.FirstKeyBox.Text.Trim(), MessageOwner.Window, 3 ) == false )
                {
                    Dialogs.Show( this, ResourceText.GetString( 6175 ) );
                    return;
                }

                if ( UsbDeviceProtocol.SendStringCommand( this.SecondKeyBox.Text.Trim(), MessageOwner.Window, 4 ) == false )
                {
                    Dialogs.Show( this, ResourceText.GetString( 6175 ) );
                    return;
                }

                // A failed probe ends silently at 100 percent; only a successful probe shows
                // message 6166.
                if ( UsbDeviceProtocol.Probe( MessageOwner.Window, 10 ) == false )
                {
                    backgroundWorker.ReportProgress( 100 );
                    return;
                }

                Dialogs.Show( this, ResourceText.GetString( 6166 ) );
                backgroundWorker.ReportProgress( 100 );
                return;
            }

            // An error code of 0 from ReadDeviceProfile still means failure here, so it is replaced
            // by the generic 6165 message.
            if ( errorCode == 0 )
            {
                errorCode = 6165;
            }
            Dialogs.Show( this, ResourceText.GetString( errorCode ) );
        }
    }

    /// <summary>
    /// プログレスバー制御
    /// </summary>
    private void WorkerProgressChanged( object sender, ProgressChangedEventArgs e )
    {
        // Clamps only the upper end, so a report of 120 with a maximum of 100 shows 100.
        this.progressBar.Value = ( e.ProgressPercentage <= this.progressBar.Maximum ) ? e.ProgressPercentage : this.progressBar.Maximum;
    }

    /// <summary>
	/// 非同期スレッド終了
    /// </summary>
    /// <remarks>スレッド終了時にフォームのコントロールの制御を行なう</remarks>
    private void WorkerRunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
    {
        // Runs on completion whether the work succeeded, failed or returned early, so the controls
        // are restored each time; an exception thrown in WorkerDoWork surfaces here as e.Error.
        this.progressBar.Style = ProgressBarStyle.Blocks;
        this.textBoxPassword.Enabled = true;
        this.buttonCancel.Enabled = true;
        this.buttonOK.Enabled = true;
        this.buttonOK.Focus();
        this.Cursor = Cursors.Default;
        this.progressBar.Value = 0;
        if ( e.Error != null )
        {
            Dialogs.Show( this, e.Error.Message );
        }
    }

    /// <summary>
    /// 閉じた時
    /// </summary>
    private void VersionUpdateForm_FormClosing( object sender, FormClosingEventArgs e )
    {
        // A close requested while a write is running is refused so the worker keeps the radio.
        if ( this.Worker != null && this.Worker.IsBusy )
        {
            e.Cancel = true;
            return;
        }

        // The radio is released on every other close, including Cancel and the window close box, to
        // balance the EnsureOpen call made on load.
        Radio.Release();
    }
}

/// <summary>
/// 整数の組
/// </summary>
public sealed class IntPair
{
	/// <summary>
	/// 一つ目の変数
	/// </summary>
	int Number1;

	/// <summary>
	/// 二つ目の変数
	/// </summary>
	int Number2;

	/// <summary>
	///  一つ目の番号を戻す
	/// </summary>
	public int First ()
	{
		// Each number has a getter and a setter overload sharing one name; both fields start at 0
		// until set.
		return Number1;
	}

	/// <summary>
	/// 一つ目の番号をセット
	/// </summary>
	public void First ( int data )
	{
		Number1 = data;
	}

	/// <summary>
	/// 二つ目の番号を戻す
	/// </summary>
	public int Second ()
	{
		return Number2;
	}

	/// <summary>
	/// 二つ目の番号をセット
	/// </summary>
	public void Second ( int data )
	{
		Number2 = data;
	}
}
