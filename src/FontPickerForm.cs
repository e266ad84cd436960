/*
 * A dialog for choosing an installed font family and a GDI charset, with a live preview; OK saves
 * the family name to Settings.Default.UseFont and passes the new font to subscribed handlers. Load
 * fills and preselects both lists, then applies the shared UI font and localized texts. Every
 * selection change rebuilds selectedFont in UpdatePreview, and OK sends whatever it last built.
 */
using JALBETIX.TR8500.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;

public sealed class FontPickerForm : Form
{
	private FontPickerForm.FontChangedHandler fontChanged;
	private Font currentFont;
	private Font selectedFont;
	private List<CharsetInfo> charsets;
	private IContainer components;
	private TableLayoutPanel layoutPanel;
	private Label fontLabel;
	private ComboBox fontComboBox;
	private Button okButton;
	private Label previewCaptionLabel;
	private Label previewLabel;
	private ComboBox charsetComboBox;
	private Label charsetLabel;

	/// <summary>
	/// The font is the one in use when the dialog opens; its size, style and unit are kept for the
	/// new font, and its charset is selected first. The list holds the GDI character sets.
	/// </summary>
	public FontPickerForm(Font font)
	{
		this.InitializeComponent();
		this.currentFont = font;
		this.charsets = new List<CharsetInfo>
		{
			new CharsetInfo(0),
			new CharsetInfo(1),
			new CharsetInfo(2),
			new CharsetInfo(128),
			new CharsetInfo(129),
			new CharsetInfo(130),
			new CharsetInfo(134),
			new CharsetInfo(136),
			new CharsetInfo(161),
			new CharsetInfo(162),
			new CharsetInfo(163),
			new CharsetInfo(177),
			new CharsetInfo(178),
			new CharsetInfo(186),
			new CharsetInfo(204),
			new CharsetInfo(222),
			new CharsetInfo(238),
			new CharsetInfo(255)
		};
	}

	/// <summary>
	/// Lock-free add: the loop retries whenever another thread replaced the delegate between the
	/// read and the compare-exchange.
	/// </summary>
	public void AddFontChangedHandler(FontPickerForm.FontChangedHandler handler)
	{
		FontPickerForm.FontChangedHandler current = this.fontChanged;
		FontPickerForm.FontChangedHandler previous;
		do
		{
			previous = current;
			FontPickerForm.FontChangedHandler combined = (FontPickerForm.FontChangedHandler)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange(ref this.fontChanged, combined, previous);
		}
		while ((object)current != (object)previous);
	}

	/// <summary>
	/// Same retry loop; removing a handler that was never added leaves the list unchanged.
	/// </summary>
	public void RemoveFontChangedHandler(FontPickerForm.FontChangedHandler handler)
	{
		FontPickerForm.FontChangedHandler current = this.fontChanged;
		FontPickerForm.FontChangedHandler previous;
		do
		{
			previous = current;
			FontPickerForm.FontChangedHandler remaining = (FontPickerForm.FontChangedHandler)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange(ref this.fontChanged, remaining, previous);
		}
		while ((object)current != (object)previous);
	}

	private void FontPickerForm_Load(object sender, EventArgs e)
	{
		// Families load first because binding and selecting a charset fire
		// charsetComboBox_SelectedIndexChanged, whose UpdatePreview reads the family combo box
		// text.
		this.LoadFontNames();
		this.charsetComboBox.DisplayMember = ResourceStrings.Resolve(323526001);
		this.charsetComboBox.ValueMember = ResourceStrings.Resolve(323525891);
		this.charsetComboBox.DataSource = this.charsets;
		// Converted to int to match the bound values; with no match SelectedValue reads null and
		// the first charset is taken.
		this.charsetComboBox.SelectedValue = Convert.ToInt32(this.currentFont.GdiCharSet);
		if (this.charsetComboBox.SelectedValue == null)
		{
			if (this.charsetComboBox.Items.Count > 0)
			{
				this.charsetComboBox.SelectedIndex = 0;
			}
		}
		// Replaces the font set by UpdatePreview during binding, so the preview opens in the
		// current font.
		this.previewLabel.Font = this.currentFont;
		this.ApplyFont();
		this.ApplyTexts();
	}

	private void ApplyTexts()
	{
		try
		{
			// One text key serves as both window title and preview sample; any failure shows the
			// whole exception.
			this.Text = ResourceText.GetText(6432);
			this.fontLabel.Text = ResourceText.GetText(6433);
			this.charsetLabel.Text = ResourceText.GetText(6434);
			this.previewCaptionLabel.Text = ResourceText.GetText(6435);
			this.previewLabel.Text = ResourceText.GetText(6432);
			this.okButton.Text = ResourceText.GetText(6436);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.ToString());
		}
	}

	private void ApplyFont()
	{
		try
		{
			Font font = UiHelper.LoadDefaultFont();
			Font getFont = this.Font;
			// Child controls get the shared font only when the loaded default differs from
			// this.Font; errors are ignored.
			if (font != getFont)
			{
				Control.ControlCollection controls = this.Controls;
				if (controls != null)
				{
					UiHelper.ApplyFontRecursively(controls);
				}
			}
		}
		catch
		{
		}
	}

	private string GetSavedFontName()
	{
		try
		{
			Font font = new Font(Settings.Default.UseFont, 9.0f);
			string useFont = font.Name;
			return useFont;
		}
		catch
		{
		}
		return null;
	}

	private void LoadFontNames()
	{
		try
		{
			InstalledFontCollection installedFontCollection = new InstalledFontCollection();
			FontFamily[] families = installedFontCollection.Families;
			this.fontComboBox.Items.Clear();
			int count = families.Length;
			for (int i = 0; i < count; i++)
			{
				string name = families[i].Name;
				this.fontComboBox.Items.Add(name);
			}
			// FindString matches the first family whose name starts with the saved one, ignoring
			// case; otherwise the first family is used.
			int index = this.fontComboBox.FindString(this.GetSavedFontName());
			if (index != -1)
			{
				this.fontComboBox.SelectedIndex = index;
			}
			else
			{
				this.fontComboBox.SelectedIndex = 0;
			}
		}
		catch
		{
		}
	}

	private void fontComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.UpdatePreview();
	}

	private void okButton_Click(object sender, EventArgs e)
	{
		try
		{
			Settings.Default.UseFont = this.selectedFont.Name;
			Settings.Default.Save();
			// UseFont is saved before handlers run; any exception, such as a null selectedFont or
			// no subscribed handler, is swallowed and the dialog stays open.
			this.fontChanged(this.selectedFont);
			this.Close();
		}
		catch
		{
		}
	}

	private void charsetComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.UpdatePreview();
	}

	private void UpdatePreview()
	{
		try
		{
			float size = this.currentFont.Size;
			int index = this.charsetComboBox.SelectedIndex;
			if (index == -1)
			{
				// While Load fills the family list the charsets are not yet bound, so the preview
				// is skipped here.
				return;
			}
			byte charSet = (byte)this.charsets[index].GdiID;
			string text = this.fontComboBox.Text;
			this.selectedFont = new Font(text, size, this.currentFont.Style, this.currentFont.Unit, charSet);
			this.previewLabel.Font = this.selectedFont;
		}
		catch (Exception ex)
		{
			// If the Font cannot be built, only the message is shown and selectedFont keeps its
			// old value.
			MessageBox.Show(ex.Message);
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
	/// A three-column, five-row table: family list on row 0, charset list and OK button on row 2,
	/// preview on row 4.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(FontPickerForm));
		this.layoutPanel = new TableLayoutPanel();
		this.charsetComboBox = new ComboBox();
		this.charsetLabel = new Label();
		this.fontLabel = new Label();
		this.fontComboBox = new ComboBox();
		this.previewCaptionLabel = new Label();
		this.previewLabel = new Label();
		this.okButton = new Button();
		this.layoutPanel.SuspendLayout();
		this.SuspendLayout();
		this.layoutPanel.ColumnCount = 3;
		this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
		this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
		this.layoutPanel.Controls.Add(this.charsetComboBox, 1, 2);
		this.layoutPanel.Controls.Add(this.charsetLabel, 0, 2);
		this.layoutPanel.Controls.Add(this.fontLabel, 0, 0);
		this.layoutPanel.Controls.Add(this.fontComboBox, 1, 0);
		this.layoutPanel.Controls.Add(this.previewCaptionLabel, 0, 4);
		this.layoutPanel.Controls.Add(this.previewLabel, 1, 4);
		this.layoutPanel.Controls.Add(this.okButton, 2, 2);
		this.layoutPanel.Location = new Point(16, 16);
		this.layoutPanel.Margin = new Padding(4);
		this.layoutPanel.Name = ResourceStrings.Resolve(323542784);
		this.layoutPanel.RowCount = 5;
		this.layoutPanel.RowStyles.Add(new RowStyle());
		this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 13.0f));
		this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 41.0f));
		this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 13.0f));
		this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 13.0f));
		this.layoutPanel.Size = new Size(433, 169);
		this.layoutPanel.TabIndex = 0;
		this.charsetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.charsetComboBox.FormattingEnabled = true;
		this.charsetComboBox.Location = new Point(84, 49);
		this.charsetComboBox.Margin = new Padding(4);
		this.charsetComboBox.Name = ResourceStrings.Resolve(323525911);
		this.charsetComboBox.Size = new Size(225, 24);
		this.charsetComboBox.TabIndex = 1;
		this.charsetComboBox.SelectedIndexChanged += new EventHandler(this.charsetComboBox_SelectedIndexChanged);
		this.charsetLabel.Anchor = AnchorStyles.Left;
		this.charsetLabel.AutoSize = true;
		this.charsetLabel.Location = new Point(4, 57);
		this.charsetLabel.Margin = new Padding(4, 0, 4, 0);
		this.charsetLabel.Name = ResourceStrings.Resolve(323525925);
		this.charsetLabel.Size = new Size(72, 16);
		this.charsetLabel.TabIndex = 1;
		this.charsetLabel.Text = ResourceStrings.Resolve(323525928);
		this.fontLabel.Anchor = AnchorStyles.Left;
		this.fontLabel.AutoSize = true;
		this.fontLabel.Location = new Point(4, 8);
		this.fontLabel.Margin = new Padding(4, 0, 4, 0);
		this.fontLabel.Name = ResourceStrings.Resolve(323521503);
		this.fontLabel.Size = new Size(56, 16);
		this.fontLabel.TabIndex = 1;
		this.fontLabel.Text = ResourceStrings.Resolve(323525945);
		this.fontComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.fontComboBox.FormattingEnabled = true;
		this.fontComboBox.Location = new Point(84, 4);
		this.fontComboBox.Margin = new Padding(4);
		this.fontComboBox.Name = ResourceStrings.Resolve(323526348);
		this.fontComboBox.Size = new Size(225, 24);
		this.fontComboBox.TabIndex = 2;
		this.fontComboBox.SelectedIndexChanged += new EventHandler(this.fontComboBox_SelectedIndexChanged);
		this.previewCaptionLabel.AutoSize = true;
		this.previewCaptionLabel.Location = new Point(4, 99);
		this.previewCaptionLabel.Margin = new Padding(4, 0, 4, 0);
		this.previewCaptionLabel.Name = ResourceStrings.Resolve(323526364);
		this.previewCaptionLabel.Size = new Size(56, 16);
		this.previewCaptionLabel.TabIndex = 4;
		this.previewCaptionLabel.Text = ResourceStrings.Resolve(323526383);
		this.previewLabel.AutoSize = true;
		this.previewLabel.Location = new Point(84, 99);
		this.previewLabel.Margin = new Padding(4, 0, 4, 0);
		this.previewLabel.Name = ResourceStrings.Resolve(323526386);
		this.previewLabel.Size = new Size(72, 16);
		this.previewLabel.TabIndex = 5;
		this.previewLabel.Text = ResourceStrings.Resolve(323526277);
		this.okButton.Location = new Point(317, 49);
		this.okButton.Margin = new Padding(4);
		this.okButton.Name = ResourceStrings.Resolve(323526294);
		this.okButton.Size = new Size(112, 33);
		this.okButton.TabIndex = 3;
		this.okButton.Text = ResourceStrings.Resolve(323526296);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new EventHandler(this.okButton_Click);
		this.AutoScaleDimensions = new SizeF(8.0f, 16.0f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(460, 225);
		this.Controls.Add(this.layoutPanel);
		this.Font = new Font(ResourceStrings.Resolve(323542971), 12.0f, FontStyle.Regular, GraphicsUnit.Point, 134);
		this.Icon = (Icon)resources.GetObject(ResourceStrings.Resolve(323519284));
		this.Margin = new Padding(4);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = ResourceStrings.Resolve(323526315);
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = ResourceStrings.Resolve(323526277);
		this.Load += new EventHandler(this.FontPickerForm_Load);
		this.layoutPanel.ResumeLayout(false);
		this.layoutPanel.PerformLayout();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Handlers receive the chosen Font typed as object.
	/// </summary>
	public delegate void FontChangedHandler(object font);
}
