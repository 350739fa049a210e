/*
 * Builds the site settings from the first Sites/Site element of the SitesInfo file, whose path is
 * resolved with Public.GetFullPath instead of a web request.
 */
using Privodex.Common.Config;
using Privodex.Common.xml;

namespace SiteMgr.Public
{
    /// <summary>
    /// 站点配置：站点管理器不在网站请求中运行，直接读取站点所用的SitesInfo.config
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 读取SitesInfo.config(相对当前目录)中第一个站点的配置
        /// </summary>
        public static WebSetting GetWebConfig()
        {
            return SiteInfoConfig.ToIniModel(XmlHelper.LoadXmlDoc(Public.GetFullPath(AppSetting.StrSitesInfoPath)).SelectSingleNode("//Sites/Site"));
        }
    }
}
