/*
 * Reads the current site's upload files config into a two-level dictionary, from module name to
 * entry name to UploadFileInfo. The result is kept in DataCache under a key that ends with
 * AppSetting.StrAuthority. On a miss, _UploadFileInfo fills the cache through IniCacheState, which
 * calls GetDicFileInfo. GetDicFileInfo reloads the shared XmlDocument from
 * StrUploadFilesConfigPath before reading it.
 */
using System.Web;
using System.Web.UI;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using Privodex.Common.Files;

namespace Privodex.Common.Config
{
    /// <summary>
    /// 文件上传配置信息
    /// </summary>
    public class FilesConfig
    {
        private static XmlDocument _xmlDocu = new XmlDocument();
        /// <summary>
        /// A struct, so an entry read from the dictionary is a copy; changing its fields does not
        /// change the cached entry.
        /// </summary>
        public struct UploadFileInfo
        {
            public string Name { get; set; }
            public string ServerName { get; set; }
            public string OriginalDir { get; set; }
            public string DirName { get; set; }
            public bool IsImage { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public string Priority { get; set; }
        }
        public static Dictionary<string, Dictionary<string, UploadFileInfo>> _UploadFileInfo
        {
            get
            {
                if (DataCache.GetCache("_UploadFileInfo_" + AppSetting.StrAuthority) == null)
                {
                    IniCacheState();
                }
                return (Dictionary<string, Dictionary<string, UploadFileInfo>>)DataCache.GetCache("_UploadFileInfo_" + AppSetting.StrAuthority);
            }
        }
        private static void IniCacheState()
        {
            DataCache.SetCache("_UploadFileInfo_" + AppSetting.StrAuthority, GetDicFileInfo(), DirFile.GetCurFullPath(AppSetting.StrUploadFilesConfigPath));
        }
        public static Dictionary<string, Dictionary<string, UploadFileInfo>> GetDicFileInfo()
        {
            Dictionary<string, Dictionary<string, UploadFileInfo>> dicFiles = new Dictionary<string, Dictionary<string, UploadFileInfo>>();
            // One load and read of the shared document at a time, so no request reloads it while
            // another reads its nodes.
            lock (_xmlDocu)
            {
                LoadXmlFile();
                XmlNodeList xnlModuleArray = _xmlDocu.SelectNodes("//Modules/Module");
                foreach (XmlNode xn in xnlModuleArray)
                {
                    // Each Module element must carry Name, Server and OriginalDir attributes; a
                    // missing one gives a null attribute and a NullReferenceException.
                    string strModuleName = xn.Attributes["Name"].InnerText;
                    string serverName = xn.Attributes["Server"].InnerText;
                    string originalDir = xn.Attributes["OriginalDir"].InnerText;
                    Dictionary<string, UploadFileInfo> tmpInfo = new Dictionary<string, UploadFileInfo>();
                    // The module itself is stored under its own name with IsImage false. A child
                    // whose Name equals the module name replaces this entry, and among children a
                    // later duplicate Name replaces an earlier one.
                    tmpInfo[strModuleName] = new UploadFileInfo { Name = strModuleName, ServerName = serverName, OriginalDir = originalDir, IsImage = false };
                    // Every child node is read as an element with Name, DirName, Width, Height and
                    // Priority attributes, and it inherits the module's Server and OriginalDir.
                    foreach (XmlNode xntemp in xn.ChildNodes)
                    {
                        UploadFileInfo info = new UploadFileInfo();
                        info.Name = xntemp.Attributes["Name"].InnerText;
                        info.ServerName = serverName;
                        info.OriginalDir = originalDir;
                        info.IsImage = !string.IsNullOrWhiteSpace(info.Name);
                        info.DirName = xntemp.Attributes["DirName"].InnerText;
                        string widthtemp = xntemp.Attributes["Width"].InnerText;
                        // Blank sizes become 0 and other text goes to int.Parse, which throws on
                        // non-numbers: Width 120 and an empty Height give 120 and 0. IsImage is
                        // true whenever the child's Name is not blank.
                        info.Width = int.Parse(string.IsNullOrWhiteSpace(widthtemp) ? "0" : widthtemp);
                        string heighttemp = xntemp.Attributes["Height"].InnerText;
                        info.Height = int.Parse(string.IsNullOrWhiteSpace(heighttemp) ? "0" : heighttemp);
                        info.Priority = xntemp.Attributes["Priority"].InnerText;
                        tmpInfo[info.Name] = info;
                    }
                    dicFiles[strModuleName] = tmpInfo;
                }
            }
            return dicFiles;
        }
        private static void LoadXmlFile()
        {
            _xmlDocu.Load(DirFile.GetCurFullPath(AppSetting.StrUploadFilesConfigPath));
        }
        private void SaveXmlFile()
        {
            _xmlDocu.Save(DirFile.GetCurFullPath(AppSetting.StrUploadFilesConfigPath));
        }
    }
}
