/*
 * Encrypts and decrypts strings with DES in the provider's default mode and padding, using a fixed
 * 8-byte IV shared by both directions. Ciphertext travels as Base64 text. Encode and Decode each
 * bring the key to 8 characters the same way, by shortening it with Utils.GetSubString and then
 * padding with spaces. Decode reports any failure as an empty string.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

/// <summary>
/// Stateless static helper; the only shared data is the IV array, which both methods pass to the
/// provider unchanged.
/// </summary>
[Serializable]
    public class DES
    {
        #region DES加密解密

        //DES偏移量
        static byte[] IV = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        #region Encode
        /// <summary>
        /// 对字符串进行加密
        /// </summary>
        /// <param name="encryptString">源代码</param>
        /// <param name="encryptKey">密钥</param>
        /// <returns>编码后代码</returns>
        public static string Encode(string encryptString, string encryptKey)
        {
            // Shortening comes first so that the padding below only ever adds characters.
            encryptKey = Belvezo.Utility.Utils.GetSubString(encryptKey, 8, "");
            // If the shortened key is "abc", padding gives "abc" followed by five spaces, which is
            // eight characters for the 8-byte DES key.
            encryptKey = encryptKey.PadRight(8, ' ');
            // Taking the first 8 characters keeps the key length at 8 even if the helper returned
            // a longer string.
            byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
            byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
            // Stream chain: plaintext is written into cStream, encrypted by transform, and the
            // ciphertext collects in mStream.
            using (DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider())
            using (ICryptoTransform transform = dCSP.CreateEncryptor(rgbKey, IV))
            using (MemoryStream mStream = new MemoryStream())
            using (CryptoStream cStream = new CryptoStream(mStream, transform, CryptoStreamMode.Write))
            {
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // Writes the last block with its padding; without this call mStream would lack the
                // final block and decryption would fail.
                cStream.FlushFinalBlock();
                // mStream is read before the using blocks dispose it. Base64 keeps the binary
                // ciphertext safe to store as text.
                return Convert.ToBase64String(mStream.ToArray());
            }
        }
        #endregion
        #region Decode
        /// <summary>
        /// 对字符串进行解密
        /// </summary>
        /// <param name="decryptString">待解密的字符串</param>
        /// <param name="decryptKey">密钥,要求为8位</param>
        /// <returns>解密后的代码</returns>
        public static string Decode(string decryptString, string decryptKey)
        {
            // Any failure here, such as non-Base64 input, a wrong key or bad padding, ends in the
            // catch and returns "".
            try
            {
                decryptKey = Belvezo.Utility.Utils.GetSubString(decryptKey, 8, "");
                decryptKey = decryptKey.PadRight(8, ' ');
                // Here the whole padded string is encoded, with no Substring(0, 8) step as in
                // Encode.
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey);
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                using (DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider())
                using (ICryptoTransform transform = DCSP.CreateDecryptor(rgbKey, IV))
                using (MemoryStream mStream = new MemoryStream())
                using (CryptoStream cStream = new CryptoStream(mStream, transform, CryptoStreamMode.Write))
                {
                    cStream.Write(inputByteArray, 0, inputByteArray.Length);
                    // Padding is checked and stripped at this point, so a wrong key usually throws
                    // here.
                    cStream.FlushFinalBlock();
                    return Encoding.UTF8.GetString(mStream.ToArray());
                }
            }
            catch
            {
                // An empty result cannot be told apart from an encrypted empty string.
                return "";
            }
        }
        #endregion
        #endregion
    }
