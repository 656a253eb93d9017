using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Its used to derived from the Rijndael algorithm
    /// </summary>
    public class TextEncryptionUtility
    {
        /// <summary>
        /// Both strings are ASCII-encoded on every call. The key must give 16, 24 or 32 bytes and
        /// the IV 16 bytes, otherwise creating the transform throws.
        /// </summary>
        private static readonly string PasswordHash = "<ENCRYPTION_KEY>";
        private static readonly string VIKey = "<INIT_VECTOR_IV>";

        /// <summary>
        /// Encrpted data
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        public static byte[] EncrptInBytes(string plainText)
        {

            // If it is null or data is empty then we are returning an empty array
            if (!string.IsNullOrEmpty(plainText))
            {
                //Convert the data into byte array
                byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

                // This stays null only until one of the try or catch paths assigns it, so a
                // non-empty input never returns null.
                byte[] cipherTextBytes = null;

                try
                {
                    /// Convert the password hash into the bytes
                    byte[] keyBytes = Encoding.ASCII.GetBytes(PasswordHash);

                    using (RijndaelManaged symmetricKey = new RijndaelManaged())
                    {
                        // set the mode - Cypher Block Chaining mode
                        symmetricKey.Mode = CipherMode.CBC;

                        // set teh padding - 
                        symmetricKey.Padding = PaddingMode.PKCS7;

                        using (ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(VIKey)))
                        {
                            using (MemoryStream memoryStream = new MemoryStream())
                            {
                                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                                {
                                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                    // The PKCS7-padded last block is written only on
                                    // FlushFinalBlock, so this must run before ToArray. Output is
                                    // a multiple of 16 bytes, for example 5 input bytes give 16
                                    // and 16 give 32.
                                    cryptoStream.FlushFinalBlock();
                                    cipherTextBytes = memoryStream.ToArray();
                                    cryptoStream.Close();
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure returns an empty array, the same result as null or empty input.
                    cipherTextBytes = new byte[0];
                    LinkTraceLog.WriteLine(string.Format("LinkNonSafeUtility.TextEncryptionUtility.EncrptionBytes: {0} {1}", ex.Message, ex.StackTrace));
                }
                return cipherTextBytes;
            }
            else
                return new byte[0];
        }
        
        /// <summary>
        /// Encrpt the text
        /// </summary>
        /// <param name="plainText"></param>
        /// <returns></returns>
        public static string Encrypt(string plainText)
        {
            // Null, empty or failed input yields an empty array, which encodes to an empty string.
            return Convert.ToBase64String(EncrptInBytes(plainText));
        }

        /// <summary>
        /// Convert the cypher byte into the plain text
        /// </summary>
        /// <param name="cipherText"></param>
        /// <returns></returns>
        public static string DecrptFromBytes(byte[] cipherTextBytes)
        {
            string plainText = string.Empty;

            // Null or empty input returns string.Empty without creating a cipher.
            if ((cipherTextBytes != null) && (cipherTextBytes.Length > 0))
            {

                // Convert the key into bytes
                byte[] keyBytes = Encoding.ASCII.GetBytes(PasswordHash);

                byte[] plainTextBytes;

                int decryptedByteCount;

                // Unlike encryption, nothing is caught here. A wrong key, a damaged input or bad
                // padding throws to the caller.
                using (RijndaelManaged symmetricKey = new RijndaelManaged())
                {
                    // set the mode - Cypher Block Chaining mode
                    symmetricKey.Mode = CipherMode.CBC;

                    // set teh padding - 
                    symmetricKey.Padding = PaddingMode.PKCS7;

                    using (ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, Encoding.ASCII.GetBytes(VIKey)))
                    {
                        using (MemoryStream memoryStream = new MemoryStream(cipherTextBytes))
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                // Padding is stripped, so plaintext is never longer than the
                                // ciphertext and always fits this buffer.
                                plainTextBytes = new byte[cipherTextBytes.Length];

                                decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                            }
                        }
                    }
                }

                // Only the bytes reported by Read are decoded. Trailing NUL characters are then
                // removed.
                plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount).TrimEnd("\0".ToCharArray());
            }
            return plainText;
        }

        /// <summary>
        /// Converting the string into the Plain text
        /// </summary>
        /// <param name="encryptedText"></param>
        /// <returns></returns>
        public static string Decrypt(string encryptedText)
        {
            // Invalid Base64 throws FormatException and null throws ArgumentNullException. An
            // empty string decodes to no bytes and returns string.Empty.
            return DecrptFromBytes(Convert.FromBase64String(encryptedText));
        }
    }
}
