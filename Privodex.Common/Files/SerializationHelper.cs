/*
 * Writes any object to an XML file and reads it back with XmlSerializer. Both static methods open
 * a FileStream and build a serializer for the type at hand. Each closes the stream in a finally
 * block whether the call succeeds or throws, and any exception still reaches the caller.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Privodex.Common.Files
{
    /// <summary>
    /// 序列化对象，实现xml文档保存或加载
    /// </summary>
    public class SerializationHelper
    {
        public SerializationHelper()
        {
        }
        /// <summary>
        /// 反序列化:从文件加载数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static object Load(Type type, string filename)
        {
            FileStream stream = null;
            try
            {
                // FileShare.ReadWrite lets other handles keep reading or writing the file while it
                // is parsed. The type argument must match the root element that Save wrote for it,
                // or Deserialize throws.
                stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                XmlSerializer formatter = new XmlSerializer(type);
                return formatter.Deserialize(stream);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
        /// <summary>
        /// 序列化：将对象存储为XML数据
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="filename"></param>
        public static void Save(object obj, string filename)
        {
            FileStream stream = null;
            try
            {
                // FileMode.Create truncates an existing file before anything is written, so if
                // Serialize fails partway the file is left partial or empty. A null obj throws at
                // GetType only after the file has already been created or truncated.
                stream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                // GetType gives the runtime type, so a derived object is written with its own
                // members and must be loaded with that same type.
                XmlSerializer formatter = new XmlSerializer(obj.GetType());
                formatter.Serialize(stream, obj);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
    }
}
