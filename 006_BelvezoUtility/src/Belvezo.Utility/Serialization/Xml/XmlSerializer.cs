/*
 * Writes objects to XML files and reads them back with System.Xml.Serialization.XmlSerializer. The
 * name is fully qualified because this static class reuses it. SaveFile serializes by the object's
 * runtime type. LoadFile needs the type passed in, and XmlLoad supplies typeof(T) and casts the
 * result.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Belvezo.Utility.Serialization.Xml
{
    /// <summary>
    /// Xml格式的序列化与反序列化
    /// </summary>
    public static class XmlSerializer
    {
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="outputPath"></param>
        public static void SaveFile(this object  info,string outputPath)
        {

            // FileMode.Create replaces an existing file. FileShare.ReadWrite lets other handles
            // read or write the file while it is open.
            using (var fileStream = new FileStream(outputPath,
                FileMode.Create,
                FileAccess.Write,
                FileShare.ReadWrite))
            {
                // A null info throws at GetType before anything is written.
                var serializer = new System.Xml.Serialization.XmlSerializer(info.GetType());
                serializer.Serialize(fileStream, info);
            }
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static object LoadFile(Type type,string filePath)
        {
            object obj = null;
            // Any failure, such as a missing file or malformed XML, is swallowed and yields null.
            try
            {
                using (var fileStream = new FileStream(filePath,
                    FileMode.Open,
                    FileAccess.Read,
                    FileShare.ReadWrite))
                {
                    var serializer = new System.Xml.Serialization.XmlSerializer(type);
                    obj = serializer.Deserialize(fileStream);
                }
            }
            catch
            { }
            return obj;
        }

        public static T XmlLoad<T>(string filePath) where T :new()
        {
            // A null from LoadFile stays null for a reference-type T, but throws on the cast for a
            // value type.
            return (T)LoadFile(typeof(T), filePath);
        }
    }
}
