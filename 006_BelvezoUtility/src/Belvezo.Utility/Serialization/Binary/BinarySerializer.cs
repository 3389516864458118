/*
 * Saves any object to a file with BinaryFormatter and loads it back. Load errors are swallowed and
 * reported as null, or as default(T) in LoadBinary.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace Belvezo.Utility.Serialization.Binary
{
    /// <summary>
    /// 二进制的序列化与反序列化
    /// </summary>
    public static class BinarySerializer
    {
        public static void SaveFile(this object info, string outputPath)
        {
            // FileMode.Create overwrites an existing file. The object graph must be serializable,
            // otherwise Serialize throws after the file has already been created.
            using (var fileStream = new FileStream(outputPath,
                FileMode.Create,
                FileAccess.Write,
                FileShare.ReadWrite))
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(fileStream, info);
            }
        }
        public static object LoadFile(string filePath)
        {
            object obj = null;
            try
            {
                using (var fileStream = new FileStream(filePath,
                    FileMode.Open,
                    FileAccess.Read,
                    FileShare.ReadWrite))
                {
                    IFormatter formatter = new BinaryFormatter();
                    obj = formatter.Deserialize(fileStream);
                }
            }
            catch
            { }
            return obj;
        }

        public static T LoadBinary<T>(string filePath) where T :new()
        {
            // A failed load gives null for reference types and the zero value for value types. A
            // file that holds another type makes the cast throw InvalidCastException.
            return (T)(LoadFile(filePath) ?? default(T));
        }
    }
}
