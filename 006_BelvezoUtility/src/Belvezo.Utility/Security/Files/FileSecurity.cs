/*
 * Makes a random 8-character key from a fresh DES key: its 8 random bytes become 12 Base64
 * characters, of which the first 8 are kept.
 */
using System;
using System.Security.Cryptography;
using System.Text;
namespace Belvezo.Utility.Security.Files
{
    public static  class FileSecurity
    {
        /// <summary>
        /// 创建密钥
        /// </summary>
        /// <returns></returns>
        public static string  CreatKey()
        {
            var provider = DES.Create() as DESCryptoServiceProvider;
            //密钥要能按ASCII原样读回,用Base64字符表示随机字节
            return Convert.ToBase64String(provider.Key).Substring(0, 8);
        }
    }
}
