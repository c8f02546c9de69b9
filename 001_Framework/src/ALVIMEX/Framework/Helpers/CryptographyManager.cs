/*
 * Encrypts and decrypts strings with Rijndael at a 256-bit key size and a 256-bit block size, and
 * carries the ciphertext as uppercase hex text. The key and the IV are both built from one static
 * key string. EncryptString and DecryptString read the same constants and key helpers, so a value
 * only round-trips while all of these stay unchanged. DecryptString gives back its input on any
 * failure instead of throwing.
 */
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ALVIMEX.Framework.Helpers
{
    public class CryptographyManager
    {
        private static string strKeyString = "<ENCRYPTION_KEY>";

        private const int KeySize = 256;
        private const int BlockSize = 256;

        /// <summary>
        /// KeySize / 16 gives 16 characters, and UTF-16 turns them into 32 bytes, which is the 256
        /// bits set on the cipher. A longer string is cut and a shorter one is padded with '#'. The
        /// static field itself is rewritten, so later calls find it already sized.
        /// </summary>
        private static byte[] GetKeyByKeyString()
        {
            int intKeySize = KeySize / 16;
            if (strKeyString.Length > intKeySize) strKeyString = strKeyString.Substring(0, intKeySize);
            if (strKeyString.Length < intKeySize) strKeyString = strKeyString.PadRight(intKeySize, '#');
            return Encoding.Unicode.GetBytes(strKeyString);
        }

        /// <summary>
        /// The IV is the key bytes again; 32 bytes fits the 256-bit block size.
        /// </summary>
        private static byte[] GetIVByKeyString()
        {
            return GetKeyByKeyString();
        }

        /// <summary>
        /// The plaintext is encoded as UTF-16, so each character is two bytes before padding. Any
        /// exception is passed on, so a value is never returned unencrypted.
        /// </summary>
        public static string EncryptString(string strValue)
        {
            byte[] clearKey = CryptographyManager.GetKeyByKeyString();
            byte[] clearIV = CryptographyManager.GetIVByKeyString();

            string strEncrypted = "";

            RijndaelManaged rMan = new RijndaelManaged();
            rMan.BlockSize = CryptographyManager.BlockSize;
            rMan.KeySize = CryptographyManager.KeySize;

            MemoryStream streamIn = new MemoryStream(Encoding.Unicode.GetBytes(strValue));
            MemoryStream streamOut = new MemoryStream();
            CryptoStream cryptStream = new CryptoStream(streamOut, rMan.CreateEncryptor(clearKey, clearIV), CryptoStreamMode.Write);

            int intData;
            while ((intData = streamIn.ReadByte()) != -1) cryptStream.WriteByte((byte)intData);

            // Closing the CryptoStream flushes the final padded block, so it must come before
            // ToArray, which still works on a closed MemoryStream.
            cryptStream.Close();
            streamOut.Close();
            streamIn.Close();

            byte[] encrypted = streamOut.ToArray();

            // Each byte becomes two hex digits over whole 32-byte blocks: "abc" is 6 bytes, pads
            // to one block and yields 64 characters.
            foreach(byte b in encrypted) 
            {
                strEncrypted += b.ToString("X2");
            }

            return (strEncrypted);
        }

        public static string DecryptString(string strValue)
        {
            try
            {
                byte[] clearKey = CryptographyManager.GetKeyByKeyString();
                byte[] clearIV = CryptographyManager.GetIVByKeyString();

                RijndaelManaged rMan = new RijndaelManaged();
                MemoryStream streamIn = new MemoryStream();
                rMan.BlockSize = CryptographyManager.BlockSize;
                rMan.KeySize = CryptographyManager.KeySize;

                // An odd length or a non-hex pair throws here, and control passes to the catch.
                for (int i = 0; i < strValue.Length; i += 2)
                {
                    streamIn.WriteByte(byte.Parse(strValue.Substring(i, 2), NumberStyles.AllowHexSpecifier));
                }
                streamIn.Position = 0;

                MemoryStream streamOut = new MemoryStream();
                CryptoStream cryptStream = new CryptoStream(streamIn, rMan.CreateDecryptor(clearKey, clearIV), CryptoStreamMode.Read);

                int intData;
                while ((intData = cryptStream.ReadByte()) != -1) streamOut.WriteByte((byte)intData);

                cryptStream.Close();
                streamOut.Close();
                streamIn.Close();

                byte[] decrypted = streamOut.ToArray();

                return (Encoding.Unicode.GetString(decrypted));
            }
            catch
            {
                // Input that is not valid hex, or that fails to decrypt, comes back as given, so
                // an unencrypted value passes through.
                return (strValue);
            }
        }
    }
}
