using System;
using System.Runtime.InteropServices;

namespace Link.Cob.NonSafe.Utility
{
    public partial class CredentialsEncryptionUtility
    {
        /// <summary>
        /// P/Invoke declarations for the WinCE CryptoApi in coredll.dll. encrypt, decrypt and
        /// getCryptoKey use them whatever the platform; createHash uses them only on WinCE.
        /// Algorithm ids combine class, type and sub-id bits: CALG_AES_256 = (3 &lt;&lt; 13) | (3
        /// &lt;&lt; 9) | 16 = 0x6610, and CALG_SHA_256 = (4 &lt;&lt; 13) | 0 | 12 = 0x800C.
        /// </summary>
        private class WinApi
        {
            // #define ALG_CLASS_HASH (4 << 13)
            private const uint ALG_CLASS_HASH = (4 << 13);

            // #define ALG_TYPE_ANY (0)
            private const uint ALG_TYPE_ANY = (0);

            // #define ALG_CLASS_DATA_ENCRYPT (3 << 13)
            private const uint ALG_CLASS_DATA_ENCRYPT = (3 << 13);

            // #define ALG_TYPE_BLOCK (3 << 9) 
            private const uint ALG_TYPE_BLOCK = (3 << 9);

            // #define ALG_SID_AES_256					16
            private const uint ALG_SID_AES_256 = (16);

            // #define ALG_SID_SHA_256						12
            private const uint ALG_SID_SHA_256 = (12);

            // HP_HASHVAL
            public const uint HP_HASHVAL = 0x0002;

            // HP_HASHSIZE
            public const uint HP_HASHSIZE = 0x0004;

            // #define MS_ENH_RSA_AES_PROV "Microsoft Enhanced RSA and AES Cryptographic Provider"
            public const string MS_ENHAES_PROV = "Microsoft Enhanced RSA and AES Cryptographic Provider";

            // #define PROV_RSA_AES					24
            public const uint PROV_RSA_AES = 24; 

            // #define CRYPT_VERIFYCONTEXT 0xF0000000
            public const uint CRYPT_VERIFYCONTEXT = 0xF0000000;

            // #define CRYPT_CREATE_SALT 4
            public const uint CRYPT_CREATE_SALT = 4;

            // #define CALG_AES_256		(ALG_CLASS_DATA_ENCRYPT|ALG_TYPE_BLOCK|ALG_SID_AES_256)
            public const uint CALG_AES_256 = (ALG_CLASS_DATA_ENCRYPT | ALG_TYPE_BLOCK | ALG_SID_AES_256);

            // #define CALG_SHA_256              (ALG_CLASS_HASH | ALG_TYPE_ANY | ALG_SID_SHA_256)
            public const uint CALG_SHA_256 = (ALG_CLASS_HASH | ALG_TYPE_ANY | ALG_SID_SHA_256);

            // WinCE.
            private const string CRYPT_DLL = "coredll.dll";
            /// <summary>
            /// On WinCE the crypto and kernel functions both live in coredll.dll, so both names
            /// point there.
            /// </summary>
            private const string KERNEL_DLL = "coredll.dll";

            /// <summary>
            /// CryptAcquireContext() - WinCE wrapper.
            /// 
            /// http://msdn.microsoft.com/en-us/library/ms893738.aspx
            /// 
            /// </summary>
            /// <param name="phProv"></param>
            /// <param name="pszContainer"></param>
            /// <param name="pszProvider"></param>
            /// <param name="dwProvType"></param>
            /// <param name="dwFlags"></param>
            /// <returns></returns>
            [DllImport(CRYPT_DLL)]
            public static extern bool CryptAcquireContext(
                ref IntPtr phProv,
                string pszContainer,
                string pszProvider,
                uint dwProvType,
                uint dwFlags);

            /// <summary>
            /// CryptReleaseContext() - WinCE wrapper.
            /// 
            /// http://msdn.microsoft.com/en-us/library/aa380268%28VS.85%29.aspx
            /// 
            /// </summary>
            /// <param name="hProv"></param>
            /// <param name="dwFlags"></param>
            /// <returns></returns>
            [DllImport(CRYPT_DLL)]
            public static extern bool CryptReleaseContext(
                IntPtr hProv,
                uint dwFlags);

            /// <summary>
            /// CryptDeriveKey() - WinCE wrapper.
            /// 
            /// http://msdn.microsoft.com/en-us/library/ms909037.aspx
            /// 
            /// </summary>
            /// <param name="hProv"></param>
            /// <param name="Algid"></param>
            /// <param name="hBaseData"></param>
            /// <param name="dwFlags"></param>
            /// <param name="phKey"></param>
            /// <returns></returns>
            [DllImport(CRYPT_DLL)]
            public static extern bool CryptDeriveKey(
                IntPtr hProv,
                uint Algid,
                IntPtr hBaseData,
                uint dwFlags,
                ref IntPtr phKey);

            /// <summary>
            /// CryptCreateHash() - WinCE wrapper.
            /// 
            /// http://msdn.microsoft.com/en-us/library/ms893356.aspx
            /// 
            /// </summary>
            /// <param name="hProv"></param>
            /// <param name="Algid"></param>
            /// <param name="hKey"></param>
            /// <param name="dwFlags"></param>
            /// <param name="phHash"></param>
            /// <returns></returns>
            [DllImport(CRYPT_DLL)]
            public static extern bool CryptCreateHash(
                IntPtr hProv,
                uint Algid,
                IntPtr hKey,
                uint dwFlags,
                ref IntPtr phHash);

            /// <summary>
            /// CryptHashData() - WinCE wrapper.
            /// 
            /// http://msdn.microsoft.com/en-us/library/ms905094.aspx
            /// 
            /// </summary>
            /// <param name="hHash"></param>
            /// <param name="pbData"></param>
            /// <param name="dwDataLen"></param>
            /// <param name="dwFlags"></param>
            /// <returns></returns>
            [DllImport(CRYPT_DLL)]
            public static extern bool CryptHashData(
                IntPtr hHash,
                byte[] pbData,
                uint dwDataLen,
                uint dwFlags);

            /// <summary>
            /// CryptEncrypt() - WinCE wrapper.
            /// 
            /// http://msdn.microsoft.com/en-us/library/ms894305.aspx
            /// 
            /// </summary>
            /// <param name="hKey"></param>
            /// <param name="hHash"></param>
            /// <param name="Final"></param>
            /// <param name="dwFlags"></param>
            /// <param name="pbData"></param>
            /// <param name="pdwDataLen"></param>
            /// <param name="dwBufLen"></param>
            /// <returns></returns>
            [DllImport(CRYPT_DLL)]
            public static extern bool CryptEncrypt(
                IntPtr hKey,
                IntPtr hHash,
                bool Final,
                uint dwFlags,
                byte[] pbData,
                ref uint pdwDataLen,
                uint dwBufLen);

            /// <summary>
            /// CryptDecrypt() - WinCE wrapper.
            /// 
            /// http://msdn.microsoft.com/en-us/library/ms891251.aspx
            /// 
            /// </summary>
            /// <param name="hKey"></param>
            /// <param name="hHash"></param>
            /// <param name="Final"></param>
            /// <param name="dwFlags"></param>
            /// <param name="pbData"></param>
            /// <param name="pdwDataLen"></param>
            /// <returns></returns>
            [DllImport(CRYPT_DLL)]
            public static extern bool CryptDecrypt(
                IntPtr hKey,
                IntPtr hHash,
                bool Final,
                uint dwFlags,
                byte[] pbData,
                ref uint pdwDataLen);

            /// <summary>
            /// CryptDestroyHash() - WinCE wrapper.
            /// 
            /// http://msdn.microsoft.com/en-us/library/ms893312.aspx
            /// 
            /// </summary>
            /// <param name="hHash"></param>
            /// <returns></returns>
            [DllImport(CRYPT_DLL)]
            public static extern bool CryptDestroyHash(IntPtr hHash);            

            /// <summary>
            /// CryptDestroyKey() - WinCE wrapper.
            /// 
            /// http://msdn.microsoft.com/en-us/library/ms893876.aspx
            /// 
            /// </summary>
            /// <param name="hKey"></param>
            /// <returns></returns>
            [DllImport(CRYPT_DLL)]
            public static extern bool CryptDestroyKey(IntPtr hKey);            
            
            /// <summary>
            /// CryptGetHashParam() - WinCE wrapper.
            /// 
            /// http://msdn.microsoft.com/en-us/library/ms896670.aspx
            /// 
            /// </summary>
            /// <param name="hHash"></param>
            /// <param name="dwParam"></param>
            /// <param name="pbData"></param>
            /// <param name="pdwDataLen"></param>
            /// <param name="dwFlags"></param>
            /// <returns></returns>
            [DllImport(CRYPT_DLL)]
            public static extern bool CryptGetHashParam(
                IntPtr hHash,
                uint dwParam,
                byte[] pbData,
                ref uint pdwDataLen,
                uint dwFlags);

            /// <summary>
            /// GetLastError() - WinCE wrapper.
            /// </summary>
            /// <returns></returns>
            [DllImport(KERNEL_DLL)]
            public static extern uint GetLastError();
        }

        /// <summary>
        /// Desktop advapi32 counterparts, used only by createHash outside WinCE. It declares no
        /// constants, so callers take the ids and flags from WinApi. It has no encrypt, decrypt or
        /// derive entries.
        /// </summary>
        private class Win32API
        {
            private const string ADVAPI32 = "advapi32.dll";

            /// <summary>
            /// No CharSet is given, so strings marshal as ANSI. Because advapi32 exports no
            /// unsuffixed CryptAcquireContext, the runtime binds the ANSI-suffixed entry point.
            /// CRYPT_VERIFYCONTEXT with a null container opens a provider without a persisted key
            /// container.
            /// </summary>
            [DllImport(ADVAPI32)]
            public static extern bool
            CryptAcquireContext(ref IntPtr phProv, string pszContainer, string pszProvider, uint dwProvType, uint dwFlags);

            /// <summary>
            /// hKey is zero for an unkeyed hash such as SHA-256. phHash receives a handle the
            /// caller must pass to CryptDestroyHash.
            /// </summary>
            [DllImport(ADVAPI32)]
            public static extern bool CryptCreateHash(IntPtr hProv, uint Algid, IntPtr hKey, uint dwFlags, ref IntPtr phHash);

            [DllImport(ADVAPI32)]
            public static extern bool CryptHashData(IntPtr hHash, byte[] pbData, uint dwDataLen, uint dwFlags);

            /// <summary>
            /// With pbData null, only pdwDataLen is filled. With a buffer, pdwDataLen gives its
            /// size on entry and the bytes written on return.
            /// </summary>
            [DllImport(ADVAPI32)]
            public static extern bool CryptGetHashParam(IntPtr hHash, uint dwParam, byte[] pbData, ref uint pdwDataLen, uint dwFlags);

            /// <summary>
            /// Destroy the hash before releasing the provider that created it.
            /// </summary>
            [DllImport(ADVAPI32)]
            public static extern bool CryptDestroyHash(IntPtr hHash);

            /// <summary>
            /// dwFlags must be zero.
            /// </summary>
            [DllImport(ADVAPI32)]
            public static extern bool CryptReleaseContext(IntPtr hProv, uint dwFlags);
        }
    }
}
