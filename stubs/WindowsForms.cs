// Stand-in for the maker's control library (namespace JALBETIX.Windows.Forms), which is not in the
// source: the standard controls with the properties the designers set.
using System.Windows.Forms;

namespace JALBETIX.Windows.Forms
{
    /// <summary>
    /// A NumericUpDown that shows MinimumText at Minimum and MaximumText at Maximum when they are
    /// set (for example "off" for the lowest value), and the number otherwise.
    /// </summary>
    public class ExNumericUpDown : NumericUpDown
    {
        private string minimumText;

        private string maximumText;

        /// <summary>
        /// Kept as the designers set it; no caller reads it.
        /// </summary>
        public bool Arithmetic { get; set; }

        public string MinimumText
        {
            get { return this.minimumText; }
            set { this.minimumText = value; this.UpdateEditText(); }
        }

        public string MaximumText
        {
            get { return this.maximumText; }
            set { this.maximumText = value; this.UpdateEditText(); }
        }

        protected override void UpdateEditText()
        {
            if (this.UserEdit)
            {
                this.ParseEditText();
            }
            string text = null;
            if (this.Value == this.Minimum)
            {
                text = this.minimumText;
            }
            else if (this.Value == this.Maximum)
            {
                text = this.maximumText;
            }
            if (string.IsNullOrEmpty(text))
            {
                base.UpdateEditText();
                return;
            }
            this.ChangingText = true;
            this.Text = text;
        }
    }

    /// <summary>
    /// A text box for a dotted IPv4 address, up to 15 characters.
    /// </summary>
    public class IPAddressBox : TextBox
    {
        public IPAddressBox()
        {
            this.MaxLength = 15;
        }

        /// <summary>
        /// Tab between the four parts; this box is one field, so Tab always leaves it.
        /// </summary>
        public bool AllowInternalTab { get; set; }

        public bool AutoHeight
        {
            get { return this.AutoSize; }
            set { this.AutoSize = value; }
        }
    }

    public enum PasswordTypes
    {
        General,
        HexString
    }

    /// <summary>
    /// A masked text box. HexString takes only the digits 0-9 and A-F.
    /// </summary>
    public class PasswordBox : TextBox
    {
        public PasswordBox()
        {
            this.UseSystemPasswordChar = true;
        }

        public bool PasswordFixedLength { get; set; }

        public PasswordTypes PasswordType { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (this.PasswordType == PasswordTypes.HexString && !char.IsControl(e.KeyChar) && !System.Uri.IsHexDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
