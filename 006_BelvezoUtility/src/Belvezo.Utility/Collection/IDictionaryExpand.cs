/*
 * Joins a dictionary into one string as key, vSpit, value, kSpit per entry, so {a:1, b:2} with ';'
 * and '=' gives "a=1;b=2". TrimEnd drops the final separator, and an empty dictionary gives an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Belvezo.Utility.Collection
{
    public static class IDictionaryExpand
    {
        public static string ToListString<K,V>(this IDictionary<K,V> dictionary,char kSpit,char vSpit)
        {
            var sb = new StringBuilder("");
            Action<KeyValuePair<K,V>> append=p=>{sb.Append(p.Key);sb.Append(vSpit);sb.Append(p.Value);sb.Append(kSpit);};
            dictionary.ForEach(append);
            return sb.ToString().TrimEnd(kSpit);
        }
    }
}
