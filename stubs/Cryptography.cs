// Stand-in for the maker's cryptography library (namespace JALBETIX.Cryptography), which is not in
// the source. AESsvr does real AES-CBC with PKCS7 padding through the framework, as the callers in
// UsbDeviceProtocol use it; RSAsvr is only the type of LicenseGuard's field.
using System.Security.Cryptography;

namespace JALBETIX.Cryptography
{
    public class AESsvr
    {
        public byte[] Key { get; set; }

        public byte[] IV { get; set; }

        public byte[] Encrypt(byte[] data)
        {
            using (Aes aes = this.CreateAes())
            using (ICryptoTransform transform = aes.CreateEncryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Gives null when the data does not decrypt (wrong length, key or padding).
        /// </summary>
        public byte[] Decrypt(byte[] data)
        {
            try
            {
                using (Aes aes = this.CreateAes())
                using (ICryptoTransform transform = aes.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
            catch (System.ArgumentException)
            {
                // Mono reports a length that is not a whole number of blocks this way.
                return null;
            }
        }

        private Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = this.Key;
            aes.IV = this.IV;
            return aes;
        }
    }

    /// <summary>
    /// No member is called: LicenseGuard only declares a field of this type, and its checks run in
    /// the script host.
    /// </summary>
    public class RSAsvr
    {
    }
}
