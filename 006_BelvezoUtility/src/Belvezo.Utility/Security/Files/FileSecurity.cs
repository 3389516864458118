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
            return Encoding.ASCII.GetString(provider.Key);
        }
    }
}
