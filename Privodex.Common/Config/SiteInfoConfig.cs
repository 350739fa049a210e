/*
 * Loads the per-domain site settings from the fixed SitesInfo.config file into WebSetting objects,
 * caches them, and writes an edited WebSetting back. _SiteInfoList keeps the whole list in
 * DataCache under a key built from AppSetting.StrAuthority and rebuilds it through IniCacheState
 * and GetSiteInfoList on a miss. _WebSetting picks the entry whose Domain equals the request's
 * authority and caches it under a second key. SaveConfig reloads the file, updates the matching
 * Site element, saves it and rebuilds the list cache. Loading and saving go through the static
 * _xmlDocu, guarded by lockHelper.
 */
using System.Web;
using System.Web.UI;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using Privodex.Common.Files;
using Privodex.Common.xml;

namespace Privodex.Common.Config
{
    /// <summary>
    /// 配置的产品基本信息
    /// </summary>
    public class SiteInfoConfig
    {
        /// <summary>
        /// Shared by every request; LoadXmlFile replaces it with a freshly loaded document instead
        /// of loading into it.
        /// </summary>
        private static XmlDocument _xmlDocu = new XmlDocument();
        private static WebSetting _websetting;
        /// <summary>
        /// 从缓存中获取SitesInfo.config的信息，没有缓存就初始化缓存
        /// </summary>
        public static List<WebSetting> _SiteInfoList
        {
            get
            {
                // Each host gets its own cached copy of the full list, since the key ends with the
                // current authority.
                string strKeyList = "SitesInfoList_" + AppSetting.StrAuthority;
                if (DataCache.GetCache(strKeyList) == null)
                {
                    IniCacheState(strKeyList);
                }
                return (List<WebSetting>)DataCache.GetCache(strKeyList);
            }
            set
            {
                DataCache.SetCache("SitesInfoList_" + AppSetting.StrAuthority, value);
            }
        }
        /// <summary>
        /// 获取基础信息配置文件中product表中的数据，以网站域名为Key从缓存中读取信息
        /// </summary>
        public static WebSetting _WebSetting
        {
            get
            {
                string strKey = "CurSiteInfo_" + AppSetting.StrAuthority;
                if (DataCache.GetCache(strKey) == null)
                {
                    foreach (WebSetting ws in _SiteInfoList)
                    {
                        if (HttpContext.Current.Request.Url.Authority == ws.Domain)
                        {
                            _websetting = ws;
                            DataCache.SetCache(strKey, ws, DirFile.GetCurFullPath(AppSetting.StrSitesInfoPath));
                            break;
                        }
                    }
                }
                // When no site matched, nothing was stored, so the lookup comes back empty and the
                // scan runs again on the next read. AppSetting's path getters, which read
                // TemplatePath from this value, then throw.
                return (WebSetting)DataCache.GetCache(strKey);
            }
            set
            {
                // The setter stores the value for the current authority only; the list cache is
                // left unchanged.
                _websetting = value;
                DataCache.SetCache("CurSiteInfo_" + AppSetting.StrAuthority, value, DirFile.GetCurFullPath(AppSetting.StrSitesInfoPath));
            }
        }
        /// <summary>
        /// 构造函数中使用 如果不存在缓存，则重新添加
        /// </summary>
        private static void IniCacheState(string strkey)
        {
            DataCache.SetCache(strkey, GetSiteInfoList(), DirFile.GetCurFullPath(AppSetting.StrSitesInfoPath));
        }
        /// <summary>
        /// 初始化缓存，INI State of WebState
        /// </summary>
        private static List<WebSetting> GetSiteInfoList()
        {
            List<WebSetting> lstWebStates = new List<WebSetting>();
            LoadXmlFile();
            // Only the first Sites element is read, and each of its child nodes becomes one
            // WebSetting in document order, so every child must have the shape ToIniModel expects.
            XmlNode xnSites = _xmlDocu.SelectSingleNode("//Sites");
            WebSetting ws = null;
            foreach (XmlNode xn in xnSites.ChildNodes)
            {
                ws = ToIniModel(xn);
                lstWebStates.Add(ws);
            }
            return lstWebStates;
        }
        /// <summary>
        /// Domain comes from an attribute and every other value from a child element of the same
        /// name. A missing element gives a null node and a NullReferenceException, and int.Parse
        /// and float.Parse throw on text that is not a number in the current culture. IsSSO is true
        /// for any text but 0, so 1, true and an empty element all read as true.
        /// </summary>
        public static WebSetting ToIniModel(XmlNode xn)
        {
            return new WebSetting()
            {
                Domain = xn.Attributes["Domain"].InnerText,
                SiteName = xn["SiteName"].InnerText,
                SiteIndexTitle = xn["SiteIndexTitle"].InnerText,
                SiteId = int.Parse(xn["SiteId"].InnerText),
                SitesList = xn["SitesList"].InnerText,
                MainSiteId = xn["MainSiteId"].InnerText,
                BackHomeUrl = xn["BackHomeUrl"].InnerText,
                SiteUrl = xn["SiteUrl"].InnerText,
                IssueType = int.Parse(xn["IssueType"].InnerText),
                SiteFilesDir = xn["SiteFilesDir"].InnerText,
                WebPath = xn["WebPath"].InnerText,
                WeblogPath = xn["WeblogPath"].InnerText,
                WebTel = xn["WebTel"].InnerText,
                WebFax = xn["WebFax"].InnerText,
                WebEmail = xn["WebEmail"].InnerText,
                WebCrod = xn["WebCrod"].InnerText,
                WebCopyright = xn["WebCopyright"].InnerText,
                WebKeywords = xn["WebKeywords"].InnerText,
                WebDescription = xn["WebDescription"].InnerText,
                WebLogStatus = int.Parse(xn["WebLogStatus"].InnerText),
                WebKillKeywords = xn["WebKillKeywords"].InnerText,
                WebProSize = int.Parse(xn["WebProSize"].InnerText),
                WebNewsSize = int.Parse(xn["WebNewsSize"].InnerText),
                SafeLoginIps = xn["SafeLoginIps"].InnerText,
                WebFileType = xn["WebFileType"].InnerText,
                WebFileSize = int.Parse(xn["WebFileSize"].InnerText),
                IsR_Proxy = int.Parse(xn["IsR_Proxy"].InnerText),
                ProWidth = int.Parse(xn["ProWidth"].InnerText),
                ProHight = int.Parse(xn["ProHight"].InnerText),
                IsWatermark = int.Parse(xn["IsWatermark"].InnerText),
                WatermarkStatus = int.Parse(xn["WatermarkStatus"].InnerText),
                ImgQuality = int.Parse(xn["ImgQuality"].InnerText),
                ImgWaterPath = xn["ImgWaterPath"].InnerText,
                ImgWaterTransparency = float.Parse(xn["ImgWaterTransparency"].InnerText),
                WaterText = xn["WaterText"].InnerText,
                WaterTextColor = xn["WaterTextColor"].InnerText,
                WaterFont = xn["WaterFont"].InnerText,
                FontSize = int.Parse(xn["FontSize"].InnerText),
                ContentImgWidth = xn["ContentImgWidth"].InnerText,
                IsCustomDateStyle = int.Parse(xn["IsCustomDateStyle"].InnerText),
                DateFormat = xn["DateFormat"].InnerText,
                NetPagerType = int.Parse(xn["NetPagerType"].InnerText),
                IsSpecialAlone = int.Parse(xn["IsSpecialAlone"].InnerText),
                IsPinPaiRelyModule = int.Parse(xn["IsPinPaiRelyModule"].InnerText),
                TemplateNo = xn["TemplateNo"].InnerText,
                TemplateClass = xn["TemplateClass"].InnerText,
                TemplateName = xn["TemplateName"].InnerText,
                TemplatePath = xn["TemplatePath"].InnerText,
                CrumbsPath = xn["CrumbsPath"].InnerText,
                IsStaticSite = int.Parse(xn["IsStaticSite"].InnerText),
                IsSSO = xn["IsSSO"].InnerText != "0",
                ReadOnlineType = int.Parse(xn["ReadOnlineType"].InnerText)
            };
        }
        /// <summary>
        /// mode.Domain selects the Site element to update, so a save keeps the Domain unchanged and
        /// cannot rename a site; the element must already exist with every child element ToIniModel
        /// reads.
        /// </summary>
        public void SaveConfig(WebSetting mode)
        {
            // The load, the edit and the save hold the lock, so no other request reloads the
            // shared document in between.
            lock (lockHelper)
            {
                // LoadXmlFile takes lockHelper again; a Monitor lock is re-entrant for the same
                // thread, so this nesting does not block.
                LoadXmlFile();
                XmlNode xnSite = null;
                // Only Site elements under Sites are searched here, whereas GetSiteInfoList reads
                // every child of Sites; the first element whose Domain attribute equals
                // mode.Domain is chosen.
                foreach (XmlNode xn in _xmlDocu.SelectNodes("//Sites/Site"))
                {
                    XmlAttribute domainAttr = xn.Attributes["Domain"];
                    if (domainAttr != null && domainAttr.InnerText == mode.Domain)
                    {
                        xnSite = xn;
                        break;
                    }
                }
                xnSite.Attributes["Domain"].InnerText = mode.Domain;
                xnSite["SiteName"].InnerText = mode.SiteName;
                xnSite["SiteIndexTitle"].InnerText = mode.SiteIndexTitle;
                xnSite["SiteId"].InnerText = mode.SiteId.ToString();
                xnSite["SitesList"].InnerText = mode.SitesList;
                xnSite["MainSiteId"].InnerText = mode.MainSiteId;
                xnSite["BackHomeUrl"].InnerText = mode.BackHomeUrl;
                xnSite["SiteUrl"].InnerText = mode.SiteUrl;
                xnSite["IssueType"].InnerText = mode.IssueType.ToString();
                xnSite["SiteFilesDir"].InnerText = mode.SiteFilesDir;
                xnSite["WebPath"].InnerText = mode.WebPath;
                xnSite["WeblogPath"].InnerText = mode.WeblogPath;
                xnSite["WebTel"].InnerText = mode.WebTel;
                xnSite["WebFax"].InnerText = mode.WebFax;
                xnSite["WebEmail"].InnerText = mode.WebEmail;
                xnSite["WebCrod"].InnerText = mode.WebCrod;
                xnSite["WebCopyright"].InnerText = mode.WebCopyright;
                xnSite["WebKeywords"].InnerText = mode.WebKeywords;
                xnSite["WebDescription"].InnerText = mode.WebDescription;
                xnSite["WebLogStatus"].InnerText = mode.WebLogStatus.ToString();
                xnSite["WebKillKeywords"].InnerText = mode.WebKillKeywords;
                xnSite["WebProSize"].InnerText = mode.WebProSize.ToString();
                xnSite["WebNewsSize"].InnerText = mode.WebNewsSize.ToString();
                xnSite["SafeLoginIps"].InnerText = mode.SafeLoginIps.ToString();
                xnSite["WebFileType"].InnerText = mode.WebFileType.ToString();
                xnSite["WebFileSize"].InnerText = mode.WebFileSize.ToString();
                xnSite["IsR_Proxy"].InnerText = mode.IsR_Proxy.ToString();
                xnSite["ProWidth"].InnerText = mode.ProWidth.ToString();
                xnSite["ProHight"].InnerText = mode.ProHight.ToString();
                xnSite["IsWatermark"].InnerText = mode.IsWatermark.ToString();
                xnSite["WatermarkStatus"].InnerText = mode.WatermarkStatus.ToString();
                xnSite["ImgQuality"].InnerText = mode.ImgQuality.ToString();
                xnSite["ImgWaterPath"].InnerText = mode.ImgWaterPath;
                // ToString here and float.Parse in ToIniModel both use the current culture, so a
                // value reads back the same only under a culture with the same decimal separator:
                // 0.5 is written as 0,5 under a comma culture.
                xnSite["ImgWaterTransparency"].InnerText = mode.ImgWaterTransparency.ToString();
                xnSite["WaterText"].InnerText = mode.WaterText;
                xnSite["WaterTextColor"].InnerText = mode.WaterTextColor;
                xnSite["WaterFont"].InnerText = mode.WaterFont;
                xnSite["FontSize"].InnerText = mode.FontSize.ToString();
                xnSite["ContentImgWidth"].InnerText = mode.ContentImgWidth;
                xnSite["IsCustomDateStyle"].InnerText = mode.IsCustomDateStyle.ToString();
                xnSite["DateFormat"].InnerText = mode.DateFormat;
                xnSite["NetPagerType"].InnerText = mode.NetPagerType.ToString();
                xnSite["IsSpecialAlone"].InnerText = mode.IsSpecialAlone.ToString();
                xnSite["IsPinPaiRelyModule"].InnerText = mode.IsPinPaiRelyModule.ToString();
                xnSite["TemplateNo"].InnerText = mode.TemplateNo;
                xnSite["TemplateClass"].InnerText = mode.TemplateClass;
                xnSite["TemplateName"].InnerText = mode.TemplateName;
                xnSite["TemplatePath"].InnerText = mode.TemplatePath;
                xnSite["CrumbsPath"].InnerText = mode.CrumbsPath;
                xnSite["IsStaticSite"].InnerText = mode.IsStaticSite.ToString();
                // Written as 1 or 0, which ToIniModel reads back as true or false.
                xnSite["IsSSO"].InnerText = mode.IsSSO ? "1" : "0";
                xnSite["ReadOnlineType"].InnerText = mode.ReadOnlineType.ToString();
                SaveXmlFile();
                // Rebuilding the list after the save makes the next _SiteInfoList read for this
                // host return the saved values; the CurSiteInfo_ entry read by _WebSetting is not
                // rebuilt here.
                IniCacheState("SitesInfoList_" + AppSetting.StrAuthority);
            }
        }
        private void SaveXmlFile()
        {
            // Saves to the same path LoadXmlFile reads, overwriting the file with the edited
            // shared document.
            _xmlDocu.Save(DirFile.GetCurFullPath(AppSetting.StrSitesInfoPath));
        }
        /// <summary>
        /// Guards the load in LoadXmlFile and the whole load, edit and save in SaveConfig.
        /// </summary>
        private static object lockHelper = new object();
        /// <summary>
        /// 加载指定配置文件中的信息到docu
        /// </summary>
        private static void LoadXmlFile()
        {
            lock (lockHelper)
            {
                _xmlDocu = XmlHelper.LoadXmlDoc(DirFile.GetCurFullPath(AppSetting.StrSitesInfoPath));
            }
        }
    }
}
