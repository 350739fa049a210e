/*
 * Loads an XML file into a new XmlDocument; errors such as a missing file or malformed XML reach
 * the caller.
 */
using System.Xml;

namespace Privodex.Common.xml
{
    /// <summary>
    /// XML文档操作类
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// 加载指定路径的XML文档
        /// </summary>
        /// <param name="strPath">文件的物理路径</param>
        public static XmlDocument LoadXmlDoc(string strPath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(strPath);
            return doc;
        }
    }
}
