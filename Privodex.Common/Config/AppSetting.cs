/*
 * Holds site-wide settings as static fields and builds per-site file and folder paths for the
 * current request. StrAuthority is the request's host and port with dots and colons replaced. It
 * is cached under a key that also carries the managed thread id, and FilesConfig and
 * SiteInfoConfig append it to their own cache keys so each host gets separate entries. Every path
 * getter except StrSitesInfoPath reads SiteInfoConfig._WebSetting, so they need a current HTTP
 * request whose host matches a configured site. Several of them also call DirFile.CreateDir on
 * their folder at each read.
 */
using System;
using System.Web;
using Privodex.Common.Files;

namespace Privodex.Common.Config
{
    /// <summary>
    /// 配置信息────────────全局的，优先级最高
    /// </summary>
    public class AppSetting
    {
        public AppSetting()
        { }
        /// <summary>
        /// 是否为101网站中采用互联网页分配版 true/false
        /// </summary>
        public static bool IsUrlReWrite = true;
        /// <summary>
        /// 网站生成页面后缀
        /// </summary>
        public static string StrUrlSuffix = ".html";
        /// <summary>
        /// 多级栏目分割符[36]"$"
        /// </summary>
        public static Char StrSeparator = '$';
        /// <summary>
        /// 栏目：子栏目分隔符[58]":"
        /// </summary>
        public static char StrSepChild = ':';
        /// <summary>
        /// 整合系统中栏目分割符[8750]"∮"
        /// </summary>
        public static char StrSeparatorIntegral = '∮';
        /// <summary>
        /// JS中栏目分割符[36]"$$"
        /// </summary>
        public static string StrSeparatorJS = "$$";
        /// <summary>
        /// 域名+WebSetting 用与当前域名区分开来作为Key缓存 还有一种方法treadId
        /// </summary>
        public static string StrAuthority
        {
            get
            {
                if (DataCache.GetCache(StrSiteKey4Thread) == null)
                {
                    string url_Authority = HttpContext.Current.Request.Url.Authority.Replace(".", "_").Replace(":", "_");
                    DataCache.SetCache(StrSiteKey4Thread, url_Authority);
                }
                return (string)DataCache.GetCache(StrSiteKey4Thread);
            }
            // Replaces the value only under the current thread's key, so other threads keep their
            // own.
            set
            {
                DataCache.SetCache(StrSiteKey4Thread, value);
            }
        }
        static string _strsitekey4thread = string.Empty;
        /// <summary>
        /// 每个线程开始时缓存_域名：{域名等配置}
        /// </summary>
        public static string StrSiteKey4Thread
        {
            get
            {
                string url_Authority = HttpContext.Current.Request.Url.Authority.Replace(".", "_").Replace(":", "_");
                url_Authority = System.Threading.Thread.CurrentThread.ManagedThreadId.ToString() + url_Authority + "_Authority";
                _strsitekey4thread = url_Authority;
                return url_Authority;
            }
            set
            {
                _strsitekey4thread = value;
            }
        }
        /// <summary>
        /// 认证设置
        /// </summary>
        public static string StrOauthInfoPath
        {
            get
            {
                // These paths join TemplatePath with a relative part, so TemplatePath must end
                // with a slash: /templates/a/ gives /templates/a/Config/AppOauth.config.
                return SiteInfoConfig._WebSetting.TemplatePath + "Config/AppOauth.config";
            }
        }
        /// <summary>地区配置Path
        /// </summary>
        public static string StrChildSitePath
        {
            get
            {
                return SiteInfoConfig._WebSetting.TemplatePath + "Config/ChildSite.config";
            }
        }
        /// <summary>
        /// 存储邮箱配置的文件路径
        /// </summary>
        public static string StrMailConfigPath
        {
            get
            {
                return SiteInfoConfig._WebSetting.TemplatePath + "Config/Email.config";
            }
        }
        /// <summary>
        /// 安全配置
        /// </summary>
        public static string StrSecretConfigPath
        {
            get
            {
                return SiteInfoConfig._WebSetting.TemplatePath + "Config/Security.config";
            }
        }
        /// <summary>产品基本信息配置相对路径
        /// </summary>
        public static string StrSitesInfoPath
        {
            get
            {
                // Fixed rather than built from _WebSetting, because SiteInfoConfig reads this file
                // to find the current site; a path derived from _WebSetting would call back into
                // that same lookup.
                return "/xmlconfig/SitesInfo.config";
            }
        }
        /// <summary>产品发布静态化判断依据路径
        /// </summary>
        public static string StrPageIsStaticPath
        {
            get
            {
                return SiteInfoConfig._WebSetting.TemplatePath + "Config/PageIsStatic.Config";
            }
        }
        /// <summary>产品详细静态表路径
        /// </summary>
        public static string StrKeyValuePath
        {
            get
            {
                return SiteInfoConfig._WebSetting.TemplatePath + "Config/KeyValue.Config";
            }
        }
        /// <summary>
        /// 站点日志所在的文件夹路径
        /// </summary>
        public static string StrSiteLogsDirPath
        {
            get
            {
                // Reading this property calls DirFile.CreateDir on the folder every time before
                // returning it; SiteFilesDir s1 gives /html/xmldata/s1/SiteLogs/.
                string strSiteLogsDir = "/html/xmldata/" + SiteInfoConfig._WebSetting.SiteFilesDir + "/SiteLogs/";
                DirFile.CreateDir(strSiteLogsDir);
                return strSiteLogsDir;
            }
        }
        //面包屑导航路径xml文件名
        public static string StrCrumbsNavPath
        {
            get
            {
                // Shares the Crumbs folder with StrXmlCrumbsDirPath and returns the file path
                // inside it, not the folder.
                string strCrumbsNavXmlFileDir = "/html/xmldata/" + SiteInfoConfig._WebSetting.SiteFilesDir + "/Crumbs/";
                DirFile.CreateDir(strCrumbsNavXmlFileDir);
                return strCrumbsNavXmlFileDir + "CrumbsNav.xml";
            }
        }
        /// <summary>
        /// 存储站点地图的文件夹的路径
        /// </summary>
        public static string StrSiteMapDirPath
        {
            get
            {
                string sitemapDir = "/html/xmldata/" + SiteInfoConfig._WebSetting.SiteFilesDir + "/sitemap/";
                DirFile.CreateDir(sitemapDir);
                return sitemapDir;
            }
        }
        /// <summary>面包屑导航路径Xml文件夹/html/xmldata/{SiteFilesDir}/Crumbs/
        /// </summary>
        public static string StrXmlCrumbsDirPath
        {
            get
            {
                //--导航菜单路径
                string _strXmlCrumbsFileDir = "/html/xmldata/" + SiteInfoConfig._WebSetting.SiteFilesDir + "/Crumbs/";
                DirFile.CreateDir(_strXmlCrumbsFileDir);
                return _strXmlCrumbsFileDir;
            }
        }
        /// <summary>
        /// 友情链接信息
        /// </summary>
        public static string StrFriendsSitesPath
        {
            get
            {
                return SiteInfoConfig._WebSetting.TemplatePath + "Config/FriendsSites.config";
            }
        }
        /// <summary>
        /// 文件上传对应的文件信息
        /// </summary>
        public static string StrUploadFilesConfigPath
        {
            get
            {
                return SiteInfoConfig._WebSetting.TemplatePath + "Config/UploadFiles.config";
            }
        }
        /// <summary>
        /// 各模块公用JS
        /// </summary>
        public static string StrBasicAreaJSPath
        {
            get
            {
                return SiteInfoConfig._WebSetting.TemplatePath + "js/BasicArea.js";
            }
        }
        public static string StrModulesChildrenPath
        {
            get
            {
                // The folder has no trailing slash, so the file name is added with a leading one:
                // SiteFilesDir s1 gives /html/xmldata/s1/ModulesChilren.xml.
                string strModulesChilren = "/html/xmldata/" + SiteInfoConfig._WebSetting.SiteFilesDir;
                DirFile.CreateDir(strModulesChilren);
                return strModulesChilren + "/ModulesChilren.xml";
            }
        }
        /// <summary>
        /// 页面显示方式(固定静态页面或者解析模板产生动态页面)
        /// </summary>
        public static int? GetDataIsserType()
        {
            return null;
        }
        //冗余图片在服务器路径
        public static string StrRedundanceImageDirPath
        {
            get
            {
                // Unlike the xmldata paths, this getter makes no DirFile.CreateDir call.
                string strRedundancePath = SiteInfoConfig._WebSetting.TemplatePath + "CacheData/RedundanceFiles/";
                return strRedundancePath;
            }
        }
        ///html/Crumbs/{SiteFilesDir}/，其下含static/与active/
        public static string StrCrumbsHtmlDirPath
        {
            get
            {
                // Both subfolders are passed to DirFile.CreateDir on each read, but the returned
                // path is their parent.
                string strPath = "/html/Crumbs/" + SiteInfoConfig._WebSetting.SiteFilesDir + "/";
                DirFile.CreateDir(strPath + "static/");
                DirFile.CreateDir(strPath + "active/");
                return strPath;
            }
        }
    }
}
