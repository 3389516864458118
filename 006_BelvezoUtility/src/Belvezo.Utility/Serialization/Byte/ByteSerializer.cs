/*
 * Converts objects to and from byte arrays with BinaryFormatter. SaveBytes serializes through a
 * memory stream and returns its contents. LoadBytes reverses this, swallows any exception and
 * returns null instead. The generic LoadBytes builds on it and returns default(T) when the result
 * is null or not a T.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Belvezo.Utility.Serialization.Byte
{
    public static class ByteSerializer
    {
        public static byte[] SaveBytes(this object info)
        {
            byte[] data;
            using (MemoryStream mstr = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                // Objects that cannot be serialized make Serialize throw, and that exception is
                // not caught here.
                formatter.Serialize(mstr, info);
                data = mstr.ToArray();
            }
            return data;
        }
        public static object LoadBytes(byte[] data)
        {
            object obj = null;
            try
            {
                using (MemoryStream mstr = new MemoryStream(data))
                {
                    IFormatter formatter = new BinaryFormatter();
                    obj = formatter.Deserialize(mstr);
                }
            }
            catch
            { }
            return obj;
        }
        public static T LoadBytes<T>(byte[] data) where T : new()
        {
            T entity = default(T);
            var obj = LoadBytes(data);
            if (obj != null && obj is T)
                entity = (T)obj;
            return entity;
        }
    }
}
