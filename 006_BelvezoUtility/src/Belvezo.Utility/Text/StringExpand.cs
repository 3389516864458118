/*
 * String helpers for arithmetic on numeric strings, conversion to a dictionary, removal of one
 * prefix or suffix, and thin wrappers over Regex. The numeric methods throw FormatException when
 * parsing fails instead of returning a fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Belvezo.Utility.Collection;

namespace Belvezo.Utility.Text
{
    public static class StringExpand
    {
        /// <summary>
        /// Parses, adds and formats the result back, so "41".AddInt(1) gives "42".
        /// </summary>
        public static string AddInt(this string str, int i)
        {
            int num;
            if (!int.TryParse(str, out num))
                throw new FormatException("只有可以转换为整数的字符串才可以调用此方法!");
            return Convert.ToString(num + i);
        }
        public static int ToInt(this string str)
        {
            int num;
            if (!int.TryParse(str, out num))
                throw new FormatException("只有可以转换为整数的字符串才可以调用此方法!");
            return num;
        }


        /// <summary>
        /// double.TryParse and Convert.ToString both use the current culture, so the text
        /// round-trips within that culture. For example, "1.5" plus 1 gives "2.5" where '.' is the
        /// decimal separator.
        /// </summary>
        public static string AddDouble(this string str, double d)
        {
            double num;
            if (!double.TryParse(str, out num))
                throw new FormatException("只有可以转换为浮点类型的字符串才可以调用此方法!");
            return Convert.ToString(num + d);
        }
        public static double ToDouble(this string str)
        {
            double num;
            if (!double.TryParse(str, out num))
                throw new FormatException("只有可以转换为浮点类型的字符串才可以调用此方法!");
            return num;
        }


        public static Dictionary<string, string> ToDictionary(this string str, char kSpit, char vSpit)
        {
            // Empty entries are dropped, so "a=1;;b=2;" with ';' and '=' gives {a:1, b:2}. An
            // empty string throws, since it contains no vSpit.
            var items = str.Split(new[] { kSpit }, StringSplitOptions.RemoveEmptyEntries);
            if (!str.Contains(vSpit) || items.Any(p => !p.Contains(vSpit)))
                throw new FormatException("字符串中不包含指定的属性与值的分隔符,不能转为字典类型!");
            var dic = new Dictionary<string, string>();
            // Only the text between the first and second vSpit becomes the value, so "a=1=2" gives
            // a:1. A repeated key makes Dictionary.Add throw ArgumentException.
            items.ForEach(p => dic.Add(p.Split(vSpit)[0], p.Split(vSpit)[1]));
            return dic;
        }
        /// <summary>
        /// Removes one trailing occurrence of sEnd, so "a.zip.zip".TrimEnd(".zip") gives "a.zip".
        /// </summary>
        public static string TrimEnd(this string str, string sEnd)
        {
            if (sEnd == null)
                throw new ArgumentNullException();
            if (!str.EndsWith(sEnd))
                return str;
            return str.Substring(0, str.Length - sEnd.Length);
        }
        /// <summary>
        /// Removes one leading occurrence of sStart; otherwise str is returned unchanged.
        /// </summary>
        public static string TrimStart(this string str, string sStart)
        {
            if (sStart == null)
                throw new ArgumentNullException();
            if (!str.StartsWith(sStart))
                return str;
            return str.Substring(sStart.Length, str.Length - sStart.Length);
        }
        //--------------------------正则---------------------------
        public static bool IsMatch(this string str,string pattern)
        {
            var regex=new Regex(pattern);
            return regex.IsMatch(str);
        }
        /// <summary>
        /// Deletes every match of the pattern, so "a1b22".Remove("[0-9]") gives "ab".
        /// </summary>
        public static string Remove(this string str, string pattern)
        {
            var regex = new Regex(pattern);
            return regex.Replace(str,"");
        }
        /// <summary>
        /// Returns the values of all non-overlapping matches in order, or an empty array when there
        /// are none.
        /// </summary>
        public static string[] Matchs(this string str, string pattern)
        {
            var list = new List<string>();
            var regex = new Regex(pattern);
            var collection = regex.Matches(str);
            foreach (Match m in collection)
            {
                list.Add(m.Value);
            }
            return list.ToArray();
        }
    }
}
