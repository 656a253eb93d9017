using System;
using System.Text;
using System.Linq;
using System.Security.Cryptography;

namespace Link.Cob.NonSafe.Utility
{
    public partial class CredentialsEncryptionUtility
    {
        /// <summary>
        /// The length of the encrypted bytes
        /// </summary>
        public static readonly int PASSWORD_LENGTH_IN_BYTES = 88;
        /// <summary>
        /// The key used for encryption and decryption.
        /// </summary>
        private static readonly string PasswordHash = "YOUR_PASSWORD_HASH";
        /// <summary>
        /// The Init_Vector used for encryption and decryption. Chnage this when encryption tampering is detected.
        /// </summary>
        private static readonly string VIKey = "YOUR_IV_KEY_HERE";
        /// <summary>
        /// Encrypts the plaintext into bytes
        /// </summary>
        /// <param name="plainText">The plain text to be encrypted</param>
        /// <param name="strKey">The key used for encrypting the bytes</param>
        /// <returns>The cipher text</returns>
        public static byte[] EncrptInBytes(string plainText, string strKey)
        {
            // Returns an empty array, never null, both for null or empty text and for any failure
            // inside the try. Callers cannot tell the two apart.
            byte[] cipherTextBytes = null;

            if (!String.IsNullOrEmpty(plainText))
            {
                // Encoding.Unicode is UTF-16 little-endian, two bytes per character, so "abc"
                // becomes 6 bytes. The decrypt side must decode with the same encoding.
                byte[] plainTextBytes = Encoding.Unicode.GetBytes(plainText);

                try
                {
                    // Rijndael accepts only 16, 24 or 32 key bytes. A PasswordHash of any other
                    // ASCII length makes CreateEncryptor throw, and the catch turns that into an
                    // empty result.
                    byte[] keyBytes = Encoding.ASCII.GetBytes(PasswordHash);
                  
                    using (RijndaelManaged symmetricKey = new RijndaelManaged())
                    {
                        symmetricKey.Mode = CipherMode.CBC;
                        // Zero padding rounds up to the 16-byte block. The 6 bytes of "abc" gain
                        // 10 zero bytes and give 16 cipher bytes, while 8 characters (16 bytes)
                        // gain none. The decrypt methods rely on this and read with no padding.
                        symmetricKey.Padding = PaddingMode.Zeros;
                        // strKey is the IV and must give exactly 16 ASCII bytes, the block size. A
                        // null strKey throws inside the try and also yields an empty array.
                        using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(strKey)))
                        {
                            using (var memoryStream = new System.IO.MemoryStream())
                            {
                                using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                                {
                                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                    // The final block is only written here; reading the stream
                                    // before this call would miss the last 16 bytes.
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
                    cipherTextBytes = new byte[0];
                    LinkTraceLog.WriteLine(string.Format("LinkNonSafeUtility.TextEncryptionUtility.EncrptionBytes: {0} {1}", ex.Message, ex.StackTrace));
                }
            }
            else
            {
                cipherTextBytes = new byte[0];
            }

            return cipherTextBytes;
        }


        /// <summary>
        /// Encrypts the plaintext into bytes
        /// </summary>
        /// <param name="plainTextBytes">The Hash bytes to be encrypted-AES</param>
        /// <param name="strKey">The key used for encrypting the bytes</param>
        /// <returns>The cipher text bytes</returns>
        public static byte[] EncryptHash(byte[] plainTextBytes, string strKey)
        {
            // Byte-array counterpart of EncrptInBytes with the same key, mode and padding; null or
            // empty input gives an empty array. A 32-byte SHA-256 digest fills two blocks exactly
            // and gains no padding. Other lengths gain trailing zeros, which DecryptHash keeps.
            byte[] cipherTextBytes = null;

            if (plainTextBytes != null && plainTextBytes.Length > 0)
            {
                try
                {
                    byte[] keyBytes = Encoding.ASCII.GetBytes(PasswordHash);
                    using (RijndaelManaged symmetricKey = new RijndaelManaged())
                    {
                        symmetricKey.Mode = CipherMode.CBC;
                        symmetricKey.Padding = PaddingMode.Zeros;
                        using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(strKey)))
                        {
                            using (var memoryStream = new System.IO.MemoryStream())
                            {
                                using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                                {
                                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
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
                    cipherTextBytes = new byte[0];
                    LinkTraceLog.WriteLine(string.Format("LinkNonSafeUtility.TextEncryptionUtility.EncrptionBytes: {0} {1}", ex.Message, ex.StackTrace));
                }
            }
            else
            {
                cipherTextBytes = new byte[0];
            }

            return cipherTextBytes;
        }

        /// <summary>
        /// Encrypts the plain text to cipher text
        /// </summary>
        /// <param name="plainText">plain text</param>
        /// <returns>cipher text</returns>
        public static string Encrypt(string plainText)
        {
            string encryptedValue = string.Empty;

            try
            {
                // VIKey serves as the IV, so only Decrypt(string) or a call passing VIKey reverses
                // this. Empty input yields Base64 of an empty array, which is an empty string.
                encryptedValue = Convert.ToBase64String(EncrptInBytes(plainText, VIKey));
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(string.Format("CredentialsEncryptionUtility.Encrypt : {0} {1}", ex.Message, ex.StackTrace));
            }
            return encryptedValue;
        }

        /// <summary>
        /// Encrypts the plain text into the cipher text
        /// </summary>
        /// <param name="plainText">The contents of the file to be encrypted</param>
        /// <param name="strKey">The key used to encrypt the file</param>
        /// <returns>cipher text</returns>
        public static string Encrypt(string plainText, string strKey)
        {
            string encryptedValue = string.Empty;

            try
            {
                // A null or empty key returns an empty string without encrypting, the same value
                // returned for empty text.
                if (!String.IsNullOrEmpty(strKey))
                {
                    encryptedValue = Convert.ToBase64String(EncrptInBytes(plainText, strKey));
                }
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(string.Format("CredentialsEncryptionUtility.Encrypt : {0} {1}", ex.Message, ex.StackTrace));
            }
            return encryptedValue;
        }

        /// <summary>
        /// Decrypts the cipher text into the plain text
        /// </summary>
        /// <param name="cipherTextBytes">The cipher text</param>
        /// <param name="strKey">The key used to encrypt the contents of the file</param>
        /// <returns>plain text</returns>
        public static string DecrptFromBytes(byte[] cipherTextBytes, string strKey)
        {
            // Exceptions here are not caught, so a cipher length that is not a multiple of 16, a
            // wrong key length or a null strKey reaches the caller. Decrypt catches them; other
            // callers must.
            string plainText = string.Empty;

            if (cipherTextBytes != null && cipherTextBytes.Length > 0)
            {
                byte[] keyBytes = Encoding.ASCII.GetBytes(PasswordHash);
                byte[] plainTextBytes;
                int decryptedByteCount;
               
                using (RijndaelManaged symmetricKey = new RijndaelManaged())
                {
                    //Here 'mode' must be same as used in encryption process 
                    //The zero padding added on encryption is left in the decrypted bytes
                    symmetricKey.Mode = CipherMode.CBC;
                    symmetricKey.Padding = PaddingMode.None;
                    using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, Encoding.ASCII.GetBytes(strKey)))
                    {
                        using (var memoryStream = new System.IO.MemoryStream(cipherTextBytes))
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                // Plain text is never longer than the cipher text, so a buffer of
                                // cipher length holds it all, padding included.
                                plainTextBytes = new byte[cipherTextBytes.Length];
                                decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                            }
                        }
                    }
                }
                // Only the bytes actually read are decoded. The zero padding decodes to '\0'
                // characters, which TrimEnd removes. For example, the 16 bytes for "abc" decode to
                // "abc" plus five '\0' and come back as "abc". Trailing '\0' characters of the
                // original text are removed the same way.
                plainText = Encoding.Unicode.GetString(plainTextBytes, 0, decryptedByteCount).TrimEnd("\0".ToCharArray());


            }
            
            return plainText;
        }

        /// <summary>
        /// Decrypts the cipher text bytes into the plain text bytes
        /// </summary>
        /// <param name="cipherTextBytes">The cipher text</param>
        /// <param name="strKey">The key used to decrypt the contents of the file</param>
        /// <returns>plain text</returns>
        public static byte[] DecrptFromBytes(string strKey, byte[] cipherTextBytes)
        {
            // The parameter order, the reverse of the string-returning overload, selects this one.
            // Null or empty input, or any exception, returns this one-byte array. Otherwise the
            // result has the cipher length with the zero padding left in.
            byte[] plainTextBytes = new byte[1];

            try
            {
                if (cipherTextBytes != null && cipherTextBytes.Length > 0)
                {
                    byte[] keyBytes = Encoding.ASCII.GetBytes(PasswordHash);
                    using (RijndaelManaged symmetricKey_1 = new RijndaelManaged())
                    {
                        //Here 'mode' must be same as used in encryption process 
                        //The zero padding added on encryption is left in the decrypted bytes
                        symmetricKey_1.Mode = CipherMode.CBC;
                        symmetricKey_1.Padding = PaddingMode.None;
                        using (var decryptor = symmetricKey_1.CreateDecryptor(keyBytes, Encoding.ASCII.GetBytes(strKey)))
                        {
                            using (var memoryStream = new System.IO.MemoryStream(cipherTextBytes))
                            {
                                using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                                {
                                    plainTextBytes = new byte[cipherTextBytes.Length];
                                    cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.StackTrace);
            }

            return plainTextBytes;
        }

        /// <summary>
        ///  Decrypts the Cipher text Hash contents into plain texts hash contents
        /// </summary>
        /// <param name="cipherTextBytes">The cipher text Hash</param>
        /// <param name="strKey">The key used to decrypt the Cipher text Hash</param>
        /// <returns></returns>
        public static byte[] DecryptHash(byte[] cipherTextBytes, string strKey)
        {
            // Unlike the overload above, nothing is caught here. Null or empty input gives an
            // empty array. The result keeps any zero padding EncryptHash added, so its length is
            // the cipher length.
            byte[] plainTextBytes = null;
            if (cipherTextBytes != null && cipherTextBytes.Length > 0)
            {
                byte[] keyBytes = Encoding.ASCII.GetBytes(PasswordHash);
                using (RijndaelManaged symmetricKey = new RijndaelManaged())
                {
                    //Here 'mode' must be same as used in encryption process 
                    //The zero padding added on encryption is left in the decrypted bytes
                    symmetricKey.Mode = CipherMode.CBC;
                    symmetricKey.Padding = PaddingMode.None;
                    using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, Encoding.ASCII.GetBytes(strKey)))
                    {
                        using (var memoryStream = new System.IO.MemoryStream(cipherTextBytes))
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                plainTextBytes = new byte[cipherTextBytes.Length];
                                cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                            }
                        }
                    }
                }

            }
            if (plainTextBytes == null)
            {
                plainTextBytes = new byte[0];
            }
            return plainTextBytes;
        }

        /// <summary>
        /// Decrypts the cipher text into the plain text
        /// </summary>
        /// <param name="encryptedText">The cipher text</param>
        /// <returns>plain text</returns>
        public static string Decrypt(string encryptedText)
        {
            string plainText = string.Empty;

            try
            {
                // Null or non-Base64 input throws in FromBase64String. Like any decrypt failure,
                // it ends as an empty string after logging.
                plainText = DecrptFromBytes(Convert.FromBase64String(encryptedText), VIKey);
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(string.Format("CredentialsEncryptionUtility.Decrypt : {0} {1}", ex.Message, ex.StackTrace));
            }
            return plainText;
        }

        /// <summary>
        /// Decrypts the cipher text into the plain text
        /// </summary>
        /// <param name="encryptedText">The cipher text</param>
        /// <param name="strKey">The key used to decrypt the contents of the file</param>
        /// <returns>plain text</returns>
        public static string Decrypt(string encryptedText, string strKey)
        {
            string plainText = string.Empty;

            try
            {
                // An empty key returns an empty string without decoding, so a missing key and a
                // failed decrypt look the same to the caller.
                if (!String.IsNullOrEmpty(strKey))
                {
                    plainText = DecrptFromBytes(Convert.FromBase64String(encryptedText), strKey);
                }
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(string.Format("CredentialsEncryptionUtility.Decrypt : {0} {1}", ex.Message, ex.StackTrace));

            }
            return plainText;
        }

        #region Digest encryption
        /// <summary>
        /// Encrypts digest data using the Windows CryptoApi with an AES 256 key derived
        /// from the SHA 256 hash of the passphrase.
        /// The returned array is sized to hold the cipher text reported by the CryptoApi.
        /// </summary>
        /// <param name="strPassphrase">Password to be used, encrypt method does not constraint on password length.</param>
        /// <param name="byData">Array to be encrypted</param>
        /// <returns>Encrypted array, or null when the CryptoApi fails</returns>
        public static byte[] encrypt(string strPassphrase, byte[] byData)
        {
            // Create a 'cipher text' variable.
            byte[] cipherTextBytes = null;
            // Handles start at zero so the finally block releases only what was actually acquired.
            IntPtr hCryptProv = IntPtr.Zero;
            IntPtr hCryptKey = IntPtr.Zero;

            // A null byData throws at its first use below and is caught, so the method returns
            // null.
            try
            {
                // Create a 'crypto provider' instance using CryptAcquireContext().
                if (!WinApi.CryptAcquireContext(ref hCryptProv,
                    null,
                    WinApi.MS_ENHAES_PROV,
                    WinApi.PROV_RSA_AES,
                    WinApi.CRYPT_VERIFYCONTEXT))
                    failed("CryptAcquireContext");

                // Get the key.
                hCryptKey = getCryptoKey(hCryptProv, strPassphrase);

                // Do a 'mock' encrypt so we can size to the buffer correctly.
                uint dwDataLen = (uint)byData.Length;
                // The sizing call below passes a null buffer, so CryptEncrypt only writes the
                // needed cipher length into dwDataLen. With Final set, block padding makes that
                // longer than the input; for example, 20 bytes need 32.
                uint dwBufferSize = (uint)byData.Length;

                // Obtain the required buffer length.
                if (!WinApi.CryptEncrypt(hCryptKey,
                    IntPtr.Zero,
                    true,
                    0,
                    null,
                    ref dwDataLen,
                    dwBufferSize))
                    failed("CryptEncrypt");

                //////////////////////////////////////////////////////////////////////////
                // Create a new array and copy the array into the array.
                cipherTextBytes = new byte[dwDataLen];
                // CryptEncrypt works in place, so the plain text is copied into a buffer big
                // enough for the padded result.
                Buffer.BlockCopy(byData, 0, cipherTextBytes, 0, byData.Length);

                //////////////////////////////////////////////////////////////////////////
                // Do the actual encryption.
                dwDataLen = (uint)byData.Length;
                // The sizing call overwrote dwDataLen, so it is reset above to the plain text
                // length; dwBufferSize now states the full capacity.
                dwBufferSize = (uint)cipherTextBytes.Length;

                if (!WinApi.CryptEncrypt(hCryptKey,
                    IntPtr.Zero,
                    true,
                    0,
                    cipherTextBytes,
                    ref dwDataLen,
                    dwBufferSize))
                {
                    // The buffer still holds the plain text, so it is not returned.
                    failed("CryptEncrypt");
                    cipherTextBytes = null;
                }
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine("CredentialsEncryptionUtility.encrypt " + ex.Message + ex.StackTrace);
            }
            finally
            {
                // The key is destroyed before the provider it came from is released.
                if (hCryptKey != IntPtr.Zero)
                    WinApi.CryptDestroyKey(hCryptKey);

                if (hCryptProv != IntPtr.Zero)
                    WinApi.CryptReleaseContext(hCryptProv, 0);
            }

            return cipherTextBytes;
        }

        /// <summary>
        /// Simple function to log the relevant error string from CryptoApi.
        /// </summary>
        /// <param name="strCommand"></param>
        private static void failed(string strCommand)
        {
            // Only logs; it neither throws nor returns a result, so callers carry on after a
            // failed call.
            try
            {
                // Must run straight after the failing call, before any other API call can replace
                // the last error.
                uint errCode = WinApi.GetLastError();
                LinkTraceLog.WriteLine(String.Format("{0} failed.\r\nLast error - 0x{1:x}.", strCommand, errCode));
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine("CredentialsEncryptionUtility.failed " + ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Attempts to get the crypto key from a given passphrase.
        /// </summary>
        /// <param name="hProv"></param>
        /// <param name="strPassphrase"></param>
        /// <returns></returns>
        private static IntPtr getCryptoKey(IntPtr hProv, string strPassphrase)
        {
            // Returns zero when no key is derived. The caller owns a non-zero handle and must
            // destroy it.
            IntPtr hCryptKey = IntPtr.Zero;
            IntPtr hCryptHash = IntPtr.Zero;
            // The passphrase is read as ASCII, where characters outside ASCII become '?', so
            // passphrases differing only in such characters derive the same key. A null passphrase
            // throws in GetBytes.
            try
            {
                // Create a CryptoApi SHA256 hasher object.
                if (!WinApi.CryptCreateHash(hProv,
                    WinApi.CALG_SHA_256,
                    IntPtr.Zero,
                    0,
                    ref hCryptHash))
                    failed("CryptCreateHash");

                // Get the bytes from the password.
                byte[] keybytes = Encoding.ASCII.GetBytes(strPassphrase);

                // Hash the password string.
                if (!WinApi.CryptHashData(hCryptHash,
                    keybytes,
                    (uint)keybytes.Length,
                    0))
                    failed("CryptHashData");

                // Create the key for enc/dec.
                if (!WinApi.CryptDeriveKey(hProv,
                    WinApi.CALG_AES_256,
                    hCryptHash,
                    WinApi.CRYPT_CREATE_SALT,
                    ref hCryptKey))
                    failed("CryptDeriveKey");
            }
            finally
            {
                // The hash handle is only needed for derivation and is destroyed whether or not
                // that succeeded; the key handle stays with the caller.
                if (hCryptHash != IntPtr.Zero)
                    WinApi.CryptDestroyHash(hCryptHash);
            }

            return hCryptKey;
        }

        /// <summary>
        /// Decrypts an encrypted digest byte array using the Windows CryptoApi with an AES 256 key
        /// derived from the SHA 256 hash of the passphrase.
        /// </summary>
        /// <param name="strPassphrase">Password to be used. Decrypt does not impose constraint on length of password</param>
        /// <param name="byData">Array to be decrypted</param>
        /// <returns>Decrypted array, or null when the CryptoApi fails</returns>
        public static byte[] decrypt(string strPassphrase, byte[] byData)
        {
            // We'll need to modify this, so clone the original array.
            byte[] cipherTextBytes = (byte[])byData.Clone();

            // byData is cloned above because CryptDecrypt overwrites its buffer in place, so the
            // caller's array keeps the cipher text. A null byData throws at the Clone call,
            // outside any handler.
            byte[] plainTextBytes = null;
            IntPtr hCryptProv = IntPtr.Zero;
            IntPtr hCryptKey = IntPtr.Zero;

            // There is no catch here, so exceptions reach the caller, while API failures are only
            // logged and give null.
            try
            {
                // Create a 'crypto provider' instance with CryptAcquireContext().
                if (!WinApi.CryptAcquireContext(ref hCryptProv,
                    null,
                    WinApi.MS_ENHAES_PROV,
                    WinApi.PROV_RSA_AES,
                    WinApi.CRYPT_VERIFYCONTEXT))
                    failed("CryptAcquireContext");

                // Get the key.
                hCryptKey = getCryptoKey(hCryptProv, strPassphrase);

                // Decrypt the data in 'pbData'.
                uint dwDataLen = (uint)cipherTextBytes.Length;
                if (!WinApi.CryptDecrypt(hCryptKey,
                    IntPtr.Zero,
                    true,
                    0,
                    cipherTextBytes,
                    ref dwDataLen))
                    failed("CryptDecrypt");
                else
                {
                    // Copy to the returning array.
                    plainTextBytes = new byte[dwDataLen];
                    // dwDataLen now holds the plain text length after padding removal, so only
                    // that prefix is copied; for example, 32 cipher bytes from a 20-byte input
                    // give 20.
                    Buffer.BlockCopy(cipherTextBytes, 0, plainTextBytes, 0, (int)dwDataLen);
                }
            }
            finally
            {
                // The key is destroyed before its provider is released.
                if (hCryptKey != IntPtr.Zero)
                    WinApi.CryptDestroyKey(hCryptKey);

                if (hCryptProv != IntPtr.Zero)
                    WinApi.CryptReleaseContext(hCryptProv, 0);
            }

            return plainTextBytes;
        }

        /// <summary>
        /// Returns the 32-byte SHA-256 digest of the ASCII bytes of strPassphrase, the same bytes
        /// getCryptoKey hashes.
        /// </summary>
        public static byte[] createHash(string strPassphrase)
        {
            IntPtr hCryptProv = IntPtr.Zero;
            IntPtr hCryptHash = IntPtr.Zero;

            byte[] byRetData = null;

            // WinCE goes through the coredll imports and other platforms through advapi32. Both
            // branches take the same steps, so keep them in step when changing either.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                try
                {
                    // Create a 'crypto provider' instance using CryptAcquireContext().
                    if (!WinApi.CryptAcquireContext(ref hCryptProv,
                        null,
                        WinApi.MS_ENHAES_PROV,
                        WinApi.PROV_RSA_AES,
                        WinApi.CRYPT_VERIFYCONTEXT))
                        failed("CryptAcquireContext");

                    // Create a SHA 256-bit hash object.
                    if (!WinApi.CryptCreateHash(hCryptProv,
                        WinApi.CALG_SHA_256,
                        IntPtr.Zero,
                        0,
                        ref hCryptHash))
                        failed("CryptCreateHash");

                    // Get the ANSI bytes from the password.
                    byte[] keybytes = Encoding.ASCII.GetBytes(strPassphrase);

                    // Hash the password string.
                    if (!WinApi.CryptHashData(hCryptHash,
                        keybytes,
                        (uint)keybytes.Length,
                        0))
                        failed("CryptHashData");

                    uint dwLen = 0;
                    if (!WinApi.CryptGetHashParam(hCryptHash,
                        WinApi.HP_HASHSIZE,
                        null,
                        ref dwLen,
                        0))
                        failed("CryptGetHashParam");

                    // 32 bytes is the SHA-256 digest length.
                    byRetData = new byte[32];
                    dwLen = (uint)byRetData.Length;
                    if (!WinApi.CryptGetHashParam(hCryptHash,
                        WinApi.HP_HASHVAL,
                        byRetData,
                        ref dwLen,
                        0))
                        failed("CryptGetHashParam");
                }
                finally
                {
                    if (hCryptHash != IntPtr.Zero)
                        WinApi.CryptDestroyHash(hCryptHash);

                    if (hCryptProv != IntPtr.Zero)
                        WinApi.CryptReleaseContext(hCryptProv, 0);
                }
            }
            else
            {
                try
                {
                    // Create a 'crypto provider' instance using CryptAcquireContext().
                    if (!Win32API.CryptAcquireContext(ref hCryptProv,
                        null,
                        WinApi.MS_ENHAES_PROV,
                        WinApi.PROV_RSA_AES,
                        WinApi.CRYPT_VERIFYCONTEXT))
                        failed("CryptAcquireContext");

                    // Create a SHA 256-bit hash object.
                    if (!Win32API.CryptCreateHash(hCryptProv,
                        WinApi.CALG_SHA_256,
                        IntPtr.Zero,
                        0,
                        ref hCryptHash))
                        failed("CryptCreateHash");

                    // Get the ANSI bytes from the password.
                    byte[] keybytes = Encoding.ASCII.GetBytes(strPassphrase);

                    // Hash the password string.
                    if (!Win32API.CryptHashData(hCryptHash,
                        keybytes,
                        (uint)keybytes.Length,
                        0))
                        failed("CryptHashData");

                    uint dwLen = 0;
                    if (!Win32API.CryptGetHashParam(hCryptHash,
                        WinApi.HP_HASHSIZE,
                        null,
                        ref dwLen,
                        0))
                        failed("CryptGetHashParam");

                    // Same fixed 32-byte SHA-256 digest length as the WinCE branch.
                    byRetData = new byte[32];
                    dwLen = (uint)byRetData.Length;
                    if (!Win32API.CryptGetHashParam(hCryptHash,
                        WinApi.HP_HASHVAL,
                        byRetData,
                        ref dwLen,
                        0))
                        failed("CryptGetHashParam");
                }
                finally
                {
                    if (hCryptHash != IntPtr.Zero)
                        Win32API.CryptDestroyHash(hCryptHash);

                    if (hCryptProv != IntPtr.Zero)
                        Win32API.CryptReleaseContext(hCryptProv, 0);
                }
            }

            return byRetData;
        }

        /// <summary>
        /// Encrypts the plain text into bytes
        /// </summary>
        /// <param name="strKey">The key to be used in encrypting the plain text</param>
        /// <param name="plainText">The plain text to be encrypted</param>
        /// <returns>The cipher text</returns>
        public static byte[] EncryptInBytes(string strKey, string plainText)
        {
            // Same as EncrptInBytes but with the key first, and failures are swallowed without
            // logging. Both parameters are strings, so swapped arguments compile and the text
            // becomes the IV; the spelling of the name is what selects the order.
            byte[] cipherTextBytes = null;

            if (!String.IsNullOrEmpty(plainText))
            {
                byte[] plainTextBytes = Encoding.Unicode.GetBytes(plainText);

                try
                {
                    byte[] keyBytes = Encoding.ASCII.GetBytes(PasswordHash);
                    
                    using (RijndaelManaged symmetricKey = new RijndaelManaged())
                    {
                        symmetricKey.Mode = CipherMode.CBC;
                        symmetricKey.Padding = PaddingMode.Zeros;
                        using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(strKey)))
                        {
                            using (var memoryStream = new System.IO.MemoryStream())
                            {
                                using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                                {
                                    cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                    cryptoStream.FlushFinalBlock();
                                    cipherTextBytes = memoryStream.ToArray();
                                    cryptoStream.Close();
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    cipherTextBytes = new byte[0];
                }
            }
            else
            {
                cipherTextBytes = new byte[0];
            }
            return cipherTextBytes;
        }
        #endregion
    }
}
