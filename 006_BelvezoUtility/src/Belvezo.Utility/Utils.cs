namespace Belvezo.Utility
{
    public static class Utils
    {
        /// <summary>
        /// 截取字符串,超出长度时加上尾部字符串
        /// </summary>
        public static string GetSubString(string srcString, int length, string tailString)
        {
            if (string.IsNullOrEmpty(srcString) || srcString.Length <= length)
                return srcString ?? "";
            return srcString.Substring(0, length) + tailString;
        }
    }
}
