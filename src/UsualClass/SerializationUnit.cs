/*
 * Turns objects and string-keyed dictionaries into byte arrays with BinaryFormatter and back,
 * using in-memory streams only. Calls must be paired: bytes from SerializeObject go to
 * DeserializeObject, and bytes from SerializeDic go to DeserializeDic, which casts the result to
 * Dictionary<string, object>.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace RalroNix.UsualClass
{
    public class SerializationUnit
    {
        public static byte[] SerializeObject(object obj)
        {
            // Null input yields null instead of an empty array, and DeserializeObject maps null
            // back to null.
            if (obj == null)
                return null;

            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, obj);
            stream.Position = 0;
            // Rewinding to 0 first lets one Read copy the whole stream into the buffer.
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            stream.Close();
            return bytes;
        }

        public static object DeserializeObject(byte[] bytes)
        {
            object obj = null;
            if (bytes == null)
                return obj;

            MemoryStream stream = new MemoryStream(bytes);
            stream.Position = 0;

            BinaryFormatter formatter = new BinaryFormatter();
            obj = formatter.Deserialize(stream);
            stream.Close();

            return obj;
        }


        /// <summary>
        /// 序列化一个字典
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public static byte[] SerializeDic(Dictionary<string, object> dic)
        {
            // An empty dictionary gives null, which DeserializeDic turns back into null rather
            // than an empty dictionary.
            if (dic.Count == 0)
                return null;

            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(stream, dic);
            stream.Position = 0;
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            return bytes;
        }

        public static Dictionary<string, object> DeserializeDic(byte[] bytes)
        {
            Dictionary<string, object> dic = null;
            if (bytes == null)
                return dic;

            MemoryStream stream = new MemoryStream(bytes);
            stream.Position = 0;

            BinaryFormatter formatter = new BinaryFormatter();
            // The cast throws InvalidCastException if the bytes hold any other type.
            dic = (Dictionary<string, object>)formatter.Deserialize(stream);

            return dic;
        }
    }
}
