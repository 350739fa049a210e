/*
 * Keeps per-module XML lists of file records in "<module>_Files.xml" under the configured
 * redundancy directory. Each call loads the whole document, edits the File elements under the
 * RedundanceFiles node, and saves it back. Both methods return silently when the XML file does not
 * exist, so it must already be in place.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Xml;

namespace Privodex.Common.Files
{
    /// <summary>
    /// 备份文件:(图片或附件)
    /// </summary>
    public class RedundanceFiles
    {
        /// <summary>
        /// 创建文件记录
        /// </summary>
        /// <param name="strModuleName"></param>
        /// <param name="strFilePath"></param>
        /// <param name="strAddFileName"></param>
        /// <param name="strDeleteFileName"></param>
        public static void CreateFileXmlData(string strModuleName, string strFilePath, string strAddFileName, string strDeleteFileName)
        {
            // Folder and name are joined directly, so strFilePath must already end with a
            // separator.
            string strFilePathName = strFilePath + strAddFileName;
            string strFileXmlPath = DirFile.GetCurFullPath(Config.AppSetting.StrRedundanceImageDirPath + strModuleName + "_Files.xml");
            if (!File.Exists(strFileXmlPath))
            {
                return;
            }
            //打开文件并创建对象
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strFileXmlPath);
            // If the document has no RedundanceFiles element, filesNode is null and AppendChild
            // below throws.
            XmlNode filesNode = xmldoc.SelectSingleNode("//RedundanceFiles");
            //删除节点
            if (strDeleteFileName.Length > 0)
            {
                // Removes only the first File whose path equals strFilePath + strDeleteFileName;
                // an empty strDeleteFileName skips removal.
                XmlNode xnChildNode = xmldoc.SelectSingleNode("//RedundanceFiles/File[@path='" + strFilePath + strDeleteFileName + "']");
                if (xnChildNode != null)
                {
                    filesNode.RemoveChild(xnChildNode);
                }
            }
            XmlElement fileElement = xmldoc.CreateElement("File");
            fileElement.SetAttribute("path", strFilePathName);
            // DateTime.Now.ToString() uses the current culture's format, so the stored text
            // depends on server settings.
            fileElement.SetAttribute("datetime", DateTime.Now.ToString());
            // There is no duplicate check: adding the same path twice leaves two entries.
            filesNode.AppendChild(fileElement);
            xmldoc.Save(strFileXmlPath);
        }
        /// <summary>
        /// 删除一个文件的记录
        /// </summary>
        /// <param name="strModuleName"></param>
        /// <param name="strDelFilePath"></param>
        public static void DeleteFileXmlData(string strModuleName, string strDelFilePath)
        {
            string strFileXmlPath = DirFile.GetCurFullPath(Config.AppSetting.StrRedundanceImageDirPath + strModuleName + "_Files.xml");
            if (!File.Exists(strFileXmlPath))
            {
                return;
            }

            //打开文件并创建对象
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(strFileXmlPath);
            XmlNode filesNode = xmldoc.SelectSingleNode("//RedundanceFiles");
            //删除节点
            XmlNode xnChildNode = xmldoc.SelectSingleNode("//RedundanceFiles/File[@path='" + strDelFilePath + "']");
            // strDelFilePath must match the stored path in full, folder plus name; only the first
            // match is removed.
            if (xnChildNode != null)
            {
                filesNode.RemoveChild(xnChildNode);
            }
            // The document is saved even when no node matched.
            xmldoc.Save(strFileXmlPath);
        }

    }
}
