/*
 * String extensions that DES-encrypt text to Base64 and back, building the key from SKey with a
 * fixed IV inside each method. Both methods return their input unchanged when anything throws, so
 * a failed call cannot be told apart from one that returned the text as is.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Belvezo.Utility.Security.Text
{
    public static class StringExpand
    {
        public static string EncryptDES(this string encryptString)
        {
            try
            {
                string SKey = "CHANGEME";

                //有加密对应有解密这两个参数要一样才可以
                byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
                byte[] key = Encoding.UTF8.GetBytes(SKey.Substring(0, 8));
                // Text is UTF-8 encoded, and the default padding fills the last 8-byte block. For
                // example, 5 bytes give 8 bytes of ciphertext, or 12 Base64 characters; 8 bytes
                // give 16, or 24 characters.
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dcsp = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, dcsp.CreateEncryptor(key, rgbIV),
                CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
               return Convert.ToBase64String(ms.ToArray());
            }
            catch
            {
                return encryptString;
            }
        }
        public static string DecryptDES(this string decryptString)
        {
            try
            { 
                string SKey = "CHANGEME";
                byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
                // This method takes the whole SKey, while EncryptDES takes its first 8 characters.
                // The two agree only while SKey is exactly 8 single-byte characters.
                byte[] key = Encoding.UTF8.GetBytes(SKey);
                // Invalid Base64 throws here, and a wrong key usually throws at FlushFinalBlock;
                // both fall through to the catch.
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider dcsp = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, dcsp.CreateDecryptor(key, rgbIV),
                CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return Encoding.UTF8.GetString(ms.ToArray());
            }
            catch
            {
                return decryptString;
            }
        }
    }
}
