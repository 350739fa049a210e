/*
 * Reads and writes objects as XML files through XmlSerializer. Load needs the caller to name the
 * type. Save takes the type from the object's runtime type, so a file saved from a derived
 * instance should be loaded with that same type. Both methods close the stream in finally, even
 * when serialization throws.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Privodex.Common
{
    public class SerializationHelper
    {
        public static object Load(Type type, string filename)
        {
            FileStream fStream = null;
            try
            {
                // FileMode.Open throws if the file does not exist, and FileShare.ReadWrite lets
                // other handles keep the file open while it is read.
                fStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                XmlSerializer xs = new XmlSerializer(type);
                // Returns a plain object, which the caller must cast to the requested type.
                return xs.Deserialize(fStream);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fStream != null)
                    fStream.Close();
            }
        }

        public static void Save(object obj, string filename)
        {
            FileStream fStream = null;
            try
            {
                // FileMode.Create truncates an existing file, so a failure during Serialize can
                // leave a partial file behind.
                fStream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                XmlSerializer xs = new XmlSerializer(obj.GetType());
                xs.Serialize(fStream, obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fStream != null)
                    fStream.Close();
            }
        }
    }
}
