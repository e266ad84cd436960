using System;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace JALBETIX.TR8500.BaseClass.Datas
{
    /// <summary>
    /// Class for encryption.
    /// </summary>
    public class EncryptData : IComparable
    {
        private int _ID;

        private int _Number;

        private string _Name;

        private string _Key;

        private bool _IsMask;

        private EncryptDataCollection _SetMode;

        #region Initialize

        /// <summary>
        /// Default instance creater.
        /// </summary>
        public EncryptData()
        {
            ID = 0;
            Number = 0;
            Name = null;
            Key = string.Empty;
            IsMask = false;

            // The pause runs before key generation in both constructors; it does not affect key
            // content, which comes from the cryptographic generator below.
            System.Threading.Thread.Sleep(1);
            // A default instance always carries a 10-digit key, replacing the empty key set just
            // above.
            Key = SetKey(10);
        }

        /// <summary>
        /// Key length needed instance creater.
        /// </summary>
        /// <param name="keyLen">Key length.</param>
        public EncryptData(int keyLen)
        {
            ID = 0;
            Number = 1;
            Name = null;
            Key = string.Empty;

            System.Threading.Thread.Sleep(1);
            // Unlike the default constructor, this one sets Number to 1 and leaves IsMask at its
            // field default of false.
            Key = SetKey(keyLen);
        }

        internal static int MaxValue()
        {
            int result = 255;
            return result;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Obtaining identification number.
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Obtaining number.
        /// </summary>
        public int Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        /// <summary>
        /// Obtaining name.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Obtaining key.
        /// </summary>
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        /// <summary>
        /// Obtaining mask value.
        /// </summary>
        public bool IsMask
        {
            get { return _IsMask; }
            set { _IsMask = value; }
        }

        /// <summary>
        /// Obtaining managed entity.
        /// </summary>
        internal EncryptDataCollection Validator()
        {
            return _SetMode;
        }

        internal void SetValidator(EncryptDataCollection setMode)
        {
            _SetMode = setMode;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Key recreation.
        /// </summary>
        /// <param name="keyLen">The length of key.</param>
        public string SetKey(int keyLen)
        {
            // Each key character is one uppercase hex digit from 1 to F; zero is never produced.
            // For example, keyLen 4 could give "3A9F". A keyLen of zero or less returns an empty
            // string.
            string result = string.Empty;

            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[1];

                for (int i = 0; i < keyLen; ++i)
                {
                    int value;
                    do
                    {
                        random.GetBytes(buffer);
                        // Only the low four bits of each random byte are used, and a zero nibble
                        // is drawn again. The other 15 nibbles are kept, so each digit is evenly
                        // spread over 1 to F.
                        value = buffer[0] & 0x0F;
                    }
                    while (value == 0);

                    // Appending strings is quadratic in keyLen, which only matters for long keys.
                    result += string.Format("{0:X}", value);
                }
            }

            return result;
        }

        /// <summary>
        /// Setting EncryptData Name has been Overridden by a new name, but the managed entity already exists two name when the return false.
        /// </summary>
        /// <param name="name">The name to be set.</param>
        /// <returns>True :non-duplicate competition, false :competition.</returns>
        public bool SetName(string name)
        {
            // With no managing collection attached, any name is accepted, including one another
            // instance already uses.
            if (Validator() != null)
            {
                if (!Validator().ContainsName(name))
                {
                    Name = name;
                    return true;
                }
                // On a duplicate, the current name is left unchanged.
                return false;
            }
            Name = name;
            return true;
        }

        /// <summary>
        /// Setting number to EncryptData Number overwrite, when the register already exists the number returns false.
        /// </summary>
        /// <param name="number">Number you want to set.</param>
        /// <returns>True :successful.false :unsuccessful.</returns>
        public bool SetNumber(int number)
        {
            // The uniqueness check goes through the collection's ContainsId, and Number is changed
            // only when that check passes.
            if (Validator() != null)
            {
                if (!Validator().ContainsId(number))
                {
                    Number = number;
                    return true;
                }
                return false;
            }
            Number = number;
            return true;
        }

        /// <summary>
        /// Sorting conditions as defined in IComparable interface object class.
        /// </summary>
        /// <param name="obj">Sorting objects.</param>
        /// <returns>Result of comparing the names; 1 when obj is not EncryptData.</returns>
        public int CompareTo(object obj)
        {
            EncryptData target;
            EncryptData ed = obj as EncryptData;
            if (ed != null)
            {
                target = ed;
                return string.Compare(this.Name, target.Name);
            }
            // Any object that is not an EncryptData, null included, sorts before this instance.
            return 1;
        }
        #endregion
    }
}
