using System;
using System.Linq;
using System.Windows.Forms;

///<summary>
///该密码框带有数字虚拟键盘。
///</summary>
public sealed class PasswordTextBox : TextBox
{
    private System.ComponentModel.IContainer components;

    private ControlPadForm keyboardFrm = new ControlPadForm();

    public PasswordTextBox()
    {
        this.InitializeComponent();
        // The password is fixed at six characters and always masked with '*'.
        this.MaxLength = 6;
        this.PasswordChar = '*';
        keyboardFrm.AddCommandHandler(this.OnKeyboardInput);
        keyboardFrm.TopMost = true;
        
    }


    public PasswordTextBox(System.ComponentModel.IContainer container)
    {
        ///
        /// Required for Windows.Forms Class Composition Designer support
        ///
        container.Add(this);
        this.InitializeComponent();
        this.MaxLength = 6;
        this.PasswordChar = '*';
        keyboardFrm.AddCommandHandler(this.OnKeyboardInput);
        keyboardFrm.TopMost = true;

    }


    [System.ComponentModel.Browsable(false)]
    public override int MaxLength
    {
        get
        {
            return base.MaxLength;

        }
        // Any value set is ignored and 6 is stored, so the length cannot change.
        set
        {
            base.MaxLength = 6;

        }
    }

    public char GetMaskChar()
    {
        return this.PasswordChar;
    }
    /// <summary>
    /// The argument is ignored; the mask stays '*'.
    /// </summary>
    public void SetMaskChar(char value)
    {
        this.PasswordChar = '*';
    }

    /// <summary>
    /// 获得焦点后，显示键盘
    /// </summary>
    /// <param name="e"></param>
    protected override void OnEnter(System.EventArgs e)
    {

        // Places the keypad just below the box's top-left corner in screen coordinates.
        System.Drawing.Point p = this.PointToScreen(new System.Drawing.Point(1, 23));
        keyboardFrm.Location = p;
        keyboardFrm.Show();
        base.OnEnter(e);

    }

    protected override void OnLeave(System.EventArgs e)
    {
        // An incomplete password, shorter than six characters, is cleared when focus leaves.
        if (this.Text.Length < this.MaxLength)
        {
            this.Text = string.Empty;
        }

        keyboardFrm.Hide();
        base.OnLeave(e);

    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        // All typed characters are dropped; text can only come from the on-screen keypad.
        e.Handled = true;
    }


    /// <summary>
    /// 目的是为是键盘实现点击赋值文本框。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="str"></param>
    private void OnKeyboardInput(object sender, string str)
    {
        string text = this.Text;

        // A null or empty string from the keypad means backspace; it does nothing when the text is
        // empty.
        if (string.IsNullOrEmpty(str))//退格键
        {
            if (text.Length > 0)
            {
                this.Text = text.Substring(0, text.Length - 1);
            }
        }
        else
        {

            // Input beyond six characters is ignored.
            if (text.Length < this.MaxLength)
            {
                this.Text += str;
            }
        }

        // Keeps the caret at the end after every change.
        this.Select(this.Text.Length, 0);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
    #endregion

}
