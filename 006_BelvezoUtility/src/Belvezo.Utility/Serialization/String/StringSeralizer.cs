/*
 * Turns objects into Base64 text and back. SaveString serializes with BinaryFormatter and
 * Base64-encodes the bytes. LoadString decodes and deserializes, and DeString casts that result to
 * T. Unlike ByteSerializer, these methods catch no exceptions, so bad input propagates to the
 * caller.
 */
using System;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.IO;

namespace Belvezo.Utility.Serialization.String
{
    /// <summary>
    /// 字符串类型的序列化与反序列化
    /// </summary>
    public static class StringSeralizer
    {
        /// <summary>
        /// 保存为字符串
        /// </summary>
        /// <param name="info"></param>
        public static string SaveString(this object info)
        {
            IFormatter formatter = new BinaryFormatter();
            var str = "";
            using (MemoryStream ms = new MemoryStream())
            {
                formatter.Serialize(ms, info);
                byte[] b = ms.ToArray();
                str = Convert.ToBase64String(b);
                ms.Flush();
            }
            return str;
        }
        /// <summary>
        /// 字符串加载
        /// </summary>
        /// <param name="sText"></param>
        /// <returns></returns>
        public static object LoadString(string sText)
        {
            object obj = null;
            // A null string throws ArgumentNullException, and text that is not valid Base64 throws
            // FormatException.
            byte[] bText = Convert.FromBase64String(sText);
            using (MemoryStream ms = new MemoryStream(bText))
            {
                IFormatter formatter = new BinaryFormatter();
                obj = formatter.Deserialize(ms);
                ms.Flush();
            }
            return obj;
        }

        public static T DeString<T>(string sText) where T : new()
        {
            // A stored object of another type makes the cast throw InvalidCastException.
            return  (T)LoadString(sText);
        }
    }
}
