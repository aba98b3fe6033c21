/*
 * Round-trips serializable objects through byte arrays with BinaryFormatter; DeserializeO returns
 * a plain object, so callers cast it to the type that was serialized, as SavePackGoods does with a
 * DataTable.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace FenveRex.Core
{
    /// <summary>
    /// 对象二进制序列化（DataSet、DataTable、byte[] 等可序列化对象）
    /// </summary>
    public class SerializeObject
    {
        public static byte[] SerializeO(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object DeserializeO(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                return new BinaryFormatter().Deserialize(ms);
            }
        }
    }
}
