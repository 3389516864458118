/*
 * Extension methods on FileInfo that encrypt or decrypt a file in place with DES, and that unzip
 * it through ZipHelper. EnFile and DeFile both pass the caller's key through Get8Key and use the
 * resulting 8 ASCII bytes as both key and IV. A file therefore decrypts only with a key that
 * normalizes to the same 8 characters. Each method reads the whole file into memory, then reopens
 * it with FileMode.Create to overwrite it.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using Belvezo.Utility.Text;
using System.Linq;

namespace Belvezo.Utility.Security.Files
{
    public static class FileInfoExpand
    {
        /// <summary>
        /// 加密文件
        /// </summary>
        /// <param name="file">文件</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public static bool EnFile(this FileInfo file, string key)
        {
            key=Get8Key(key);
            if (!file.Exists)
                throw new FileNotFoundException("找不到将要进行加密的文件！");
            // DES takes an 8-byte key and an 8-byte IV, so the key is normalized to 8 characters
            // first. Encoding.ASCII turns non-ASCII characters into '?' bytes, so the result still
            // has 8 bytes.
            ICryptoTransform transform = new DESCryptoServiceProvider { Key = Encoding.ASCII.GetBytes(key), IV = Encoding.ASCII.GetBytes(key) }.CreateEncryptor();
            byte[] data;
            using (FileStream fileStrm = new FileStream(file.FullName, FileMode.Open, FileAccess.Read))
            {
                data = new byte[fileStrm.Length];
                fileStrm.Read(data, 0, data.Length);
            }
            using (FileStream fileStrm = new FileStream(file.FullName, FileMode.Create, FileAccess.Write))
            {
                // Disposing the CryptoStream writes the final padded block, which grows the file
                // to the next multiple of 8 bytes; for example, 10 bytes become 16.
                using (CryptoStream crStrm = new CryptoStream(fileStrm, transform, CryptoStreamMode.Write))
                {
                    crStrm.Write(data, 0, data.Length);
                }
            }
            return true;
        }




        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="file">被解密的文件</param>
        /// <param name="key">密钥</param>
        public static bool DeFile(this FileInfo file, string key)
        {
            key=Get8Key(key);
            if (!file.Exists)
                throw new System.IO.FileNotFoundException("找不到将要进行解密的文件！");
            byte[] data = null;
            using (FileStream fileStrm = new FileStream(file.FullName, FileMode.Open, FileAccess.Read))
            {
                DESCryptoServiceProvider cryptograph = new DESCryptoServiceProvider();
                cryptograph.Key = Encoding.ASCII.GetBytes(key);
                cryptograph.IV = Encoding.ASCII.GetBytes(key);
                ICryptoTransform CTransform = cryptograph.CreateDecryptor();
                using (CryptoStream crStrm = new CryptoStream(fileStrm, CTransform, CryptoStreamMode.Read))
                {
                    // Plaintext is never longer than its ciphertext, so a buffer the size of the
                    // file is enough. The loop fills the buffer, and Array.Resize trims it to the
                    // bytes actually decrypted, for example from 16 back to 10.
                    data = new byte[fileStrm.Length];
                    int count = 0;
                    int read;
                    while ((read = crStrm.Read(data, count, data.Length - count)) > 0)
                        count += read;
                    Array.Resize(ref data, count);
                }
            }
            // The file is overwritten only after decryption has finished. With a wrong key, the
            // padding check usually throws a CryptographicException during the reads above, before
            // this point.
            using (FileStream fileStrm = new FileStream(file.FullName, FileMode.Create, FileAccess.Write))
            {
                fileStrm.Write(data, 0, data.Length);
                return true;
            }
        }


        /// <summary>
        /// Cuts key to its first 8 characters or pads it with '1' up to 8: "abc" gives "abc11111",
        /// and "abcdefghij" gives "abcdefgh".
        /// </summary>
        private static string Get8Key(string key)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(key);
            if (sb.Length > 8)
                sb.Remove(8, sb.Length  - 8);
            if (sb.Length < 8)
               sb.Append(Enumerable.Repeat('1', 8 - sb.Length).ToArray());
            return sb.ToString();
        }

        public static bool UnZip(this FileInfo fs, string path, string password)
        {
            return ZipHelper.UnZip(fs.FullName, path, password);
        }

        public static bool UnZip(this FileInfo fs, string path)
        {

            return ZipHelper.UnZip(fs.FullName, path, null);
        }
        public static bool UnZip(this FileInfo fs)
        {
            // This TrimEnd is the string overload from Belvezo.Utility.Text. It strips the file
            // name from the full path, so C:\data\a.zip extracts into C:\data\.
            var path_new = fs.FullName.TrimEnd(fs.Name);
            return ZipHelper.UnZip(fs.FullName,path_new , null);
        }

    }
}
