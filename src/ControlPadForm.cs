/*
 * Shows a borderless 3x3 pad of image buttons and reports each click to registered handlers as a
 * command string. Handlers build up in one multicast delegate field, and each click method invokes
 * it with the form as sender. By grid position the commands are: top row disabled, "Up", empty
 * string; middle row "A", "1", "2"; bottom row "3", "4", "5".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public sealed class ControlPadForm : Form
{
    private LogHandler commandHandler;

    public ControlPadForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Adds without a lock: it combines the handler onto the snapshot and publishes the result with
    /// CompareExchange. If another thread changed the field in the meantime, the returned value
    /// differs from the snapshot and the loop retries, so no concurrent change is lost.
    /// </summary>
    public void AddCommandHandler(LogHandler handler)
    {
        LogHandler previous;
        LogHandler current = this.commandHandler;
        do
        {
            previous = current;
            LogHandler combined = (LogHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<LogHandler>(ref this.commandHandler, combined, previous);
        }
        while ((current != previous));
    }

    /// <summary>
    /// Uses the same retry loop as AddCommandHandler; Delegate.Remove drops the last matching
    /// entry, and a handler that is not in the list leaves it unchanged.
    /// </summary>
    public void RemoveCommandHandler(LogHandler handler)
    {
        LogHandler previous;
        LogHandler current = this.commandHandler;
        do
        {
            previous = current;
            LogHandler remaining = (LogHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<LogHandler>(ref this.commandHandler, remaining, previous);
        }
        while ((current != previous));
    }

    private void AButton_Click(object sender, EventArgs e)
    {
        this.commandHandler(this, "A");
    }

    private void UpButton_Click(object sender, EventArgs e)
    {
        this.commandHandler(this, "Up");
    }

    private void OneButton_Click(object sender, EventArgs e)
    {
        this.commandHandler(this, "1");
    }

    private void TwoButton_Click(object sender, EventArgs e)
    {
        this.commandHandler(this, "2");
    }

    private void ThreeButton_Click(object sender, EventArgs e)
    {
        this.commandHandler(this, "3");
    }

    private void FourButton_Click(object sender, EventArgs e)
    {
        this.commandHandler(this, "4");
    }

    private void FiveButton_Click(object sender, EventArgs e)
    {
        this.commandHandler(this, "5");
    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
        this.commandHandler(this, string.Empty);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Grid rows and columns each take a third of the space; StartPosition is Manual, so the caller
    /// must set Location.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager manager = new ComponentResourceManager(typeof(ControlPadForm));
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.button1 = new Button();
        this.button2 = new Button();
        this.button3 = new Button();
        this.button4 = new Button();
        this.button5 = new Button();
        this.button6 = new Button();
        this.button7 = new Button();
        this.button8 = new Button();
        this.button9 = new Button();
        this.tableLayoutPanel1.SuspendLayout();
        base.SuspendLayout();
        this.tableLayoutPanel1.ColumnCount = 3;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
        this.tableLayoutPanel1.Controls.Add(this.button1, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.button2, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.button3, 2, 0);
        this.tableLayoutPanel1.Controls.Add(this.button4, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.button5, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.button6, 2, 1);
        this.tableLayoutPanel1.Controls.Add(this.button7, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.button8, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.button9, 2, 2);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 3;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
        this.tableLayoutPanel1.Size = new Size(230, 180);
        this.tableLayoutPanel1.TabIndex = 0;
        this.button1.BackgroundImage = (Image)manager.GetObject("button1.BackgroundImage");
        this.button1.BackgroundImageLayout = ImageLayout.Stretch;
        this.button1.Dock = DockStyle.Fill;
        this.button1.Enabled = false;
        this.button1.FlatStyle = FlatStyle.Flat;
        this.button1.ForeColor = SystemColors.Control;
        this.button1.Location = new Point(3, 3);
        this.button1.Name = "button1";
        this.button1.Size = new Size(70, 54);
        this.button1.TabIndex = 0;
        this.button1.UseVisualStyleBackColor = true;
        this.button2.BackgroundImage = (Image)manager.GetObject("button2.BackgroundImage");
        this.button2.BackgroundImageLayout = ImageLayout.Stretch;
        this.button2.Dock = DockStyle.Fill;
        this.button2.Location = new Point(0x4f, 3);
        this.button2.Name = "button2";
        this.button2.Size = new Size(70, 54);
        this.button2.TabIndex = 1;
        this.button2.TextAlign = ContentAlignment.BottomCenter;
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new EventHandler(this.UpButton_Click);
        this.button3.BackgroundImage = (Image)manager.GetObject("button3.BackgroundImage");
        this.button3.BackgroundImageLayout = ImageLayout.Stretch;
        this.button3.Dock = DockStyle.Fill;
        this.button3.Location = new Point(0x9b, 3);
        this.button3.Name = "button3";
        this.button3.Size = new Size(0x48, 54);
        this.button3.TabIndex = 2;
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new EventHandler(this.ClearButton_Click);
        this.button4.BackgroundImage = (Image)manager.GetObject("button4.BackgroundImage");
        this.button4.BackgroundImageLayout = ImageLayout.Stretch;
        this.button4.Dock = DockStyle.Fill;
        this.button4.Location = new Point(3, 0x3f);
        this.button4.Name = "button4";
        this.button4.Size = new Size(70, 54);
        this.button4.TabIndex = 3;
        this.button4.UseVisualStyleBackColor = true;
        this.button4.Click += new EventHandler(this.AButton_Click);
        this.button5.BackgroundImage = (Image)manager.GetObject("button5.BackgroundImage");
        this.button5.BackgroundImageLayout = ImageLayout.Stretch;
        this.button5.Dock = DockStyle.Fill;
        this.button5.Location = new Point(0x4f, 0x3f);
        this.button5.Name = "button5";
        this.button5.Size = new Size(70, 54);
        this.button5.TabIndex = 4;
        this.button5.UseVisualStyleBackColor = true;
        this.button5.Click += new EventHandler(this.OneButton_Click);
        this.button6.BackgroundImage = (Image)manager.GetObject("button6.BackgroundImage");
        this.button6.BackgroundImageLayout = ImageLayout.Stretch;
        this.button6.Dock = DockStyle.Fill;
        this.button6.Location = new Point(0x9b, 0x3f);
        this.button6.Name = "button6";
        this.button6.Size = new Size(0x48, 54);
        this.button6.TabIndex = 5;
        this.button6.UseVisualStyleBackColor = true;
        this.button6.Click += new EventHandler(this.TwoButton_Click);
        this.button7.BackgroundImage = (Image)manager.GetObject("button7.BackgroundImage");
        this.button7.BackgroundImageLayout = ImageLayout.Stretch;
        this.button7.Dock = DockStyle.Fill;
        this.button7.Location = new Point(3, 0x7b);
        this.button7.Name = "button7";
        this.button7.Size = new Size(70, 54);
        this.button7.TabIndex = 6;
        this.button7.UseVisualStyleBackColor = true;
        this.button7.Click += new EventHandler(this.ThreeButton_Click);
        this.button8.BackgroundImage = (Image)manager.GetObject("button8.BackgroundImage");
        this.button8.BackgroundImageLayout = ImageLayout.Stretch;
        this.button8.Dock = DockStyle.Fill;
        this.button8.Location = new Point(0x4f, 0x7b);
        this.button8.Name = "button8";
        this.button8.Size = new Size(70, 54);
        this.button8.TabIndex = 7;
        this.button8.UseVisualStyleBackColor = true;
        this.button8.Click += new EventHandler(this.FourButton_Click);
        this.button9.BackgroundImage = (Image)manager.GetObject("button9.BackgroundImage");
        this.button9.BackgroundImageLayout = ImageLayout.Stretch;
        this.button9.Dock = DockStyle.Fill;
        this.button9.Location = new Point(0x9b, 0x7b);
        this.button9.Name = "button9";
        this.button9.Size = new Size(0x48, 54);
        this.button9.TabIndex = 8;
        this.button9.UseVisualStyleBackColor = true;
        this.button9.Click += new EventHandler(this.FiveButton_Click);
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(230, 180);
        this.ControlBox = false;
        base.Controls.Add(this.tableLayoutPanel1);
        this.FormBorderStyle = FormBorderStyle.None;
        this.KeyPreview = true;
        this.Name = "NumberPadForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.Text = "NumberPadForm";
        this.tableLayoutPanel1.ResumeLayout(false);
        base.ResumeLayout(false);
    }

    private IContainer components = null;
    private TableLayoutPanel tableLayoutPanel1;
    private Button button1;
    private Button button2;
    private Button button3;
    private Button button4;
    private Button button5;
    private Button button6;
    private Button button7;
    private Button button8;
    private Button button9;
}
