/*
 * Labels site plugin permissions (like, message and review plugins). The switch has no default, so
 * unlisted values return an empty string.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 网站插件权限类型描述
    /// </summary>
    public class SiteAuthTypeDesc
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDesc(EnumSiteAuthType enu)
        {
            // Stays empty for any value other than the three plugin cases.
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumSiteAuthType.PluginEnshrine):
                    retDesc = "喜欢/点赞插件";
                    break;
                case (EnumSiteAuthType.PluginMessage):
                    retDesc = "留言插件";
                    break;
                case (EnumSiteAuthType.PluginVoteAMsg):
                    retDesc = "点评插件";
                    break;

            }

            return retDesc;
        }
    }
}
