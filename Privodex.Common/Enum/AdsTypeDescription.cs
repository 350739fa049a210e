/*
 * Maps an EnumAdsType ad slot to its Chinese display label in one stateless switch. Several labels
 * end in an underscore followed by a suffix. That suffix is part of the returned text, so any
 * caller that displays or compares the label also sees it. Unlisted values return 无此类型.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 广告类型描述
    /// </summary>
    public class AdsTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetAdsTypeDescription(EnumAdsType enu)
        {
            string retDesc = "";

            switch (enu)
            {
                // The five fixed page-slot cases come first, then three popup slots, then the
                // third-party single-page slot. This grouping is only for reading; case order in a
                // switch does not change the result.
                case (EnumAdsType.PageBottomAds):
                    retDesc = "底部广告_W720";
                    break;
                case (EnumAdsType.PageHeadAds):
                    retDesc = "头部广告_W850_H70";
                    break;
                case (EnumAdsType.PageLeftAds):
                    retDesc = "左边栏广告_W230";
                    break;
                case (EnumAdsType.PageMiddleAds):
                    retDesc = "中间广告_W720";
                    break;
                case (EnumAdsType.PageRightAds):
                    retDesc = "右边栏广告_W300";
                    break;

                // The popup labels also carry an underscore suffix. Callers that split or strip
                // the label must handle it the same way as for the fixed slots.
                case (EnumAdsType.PageRightSiteBarPopupAds):
                    retDesc = "右侧边栏弹窗广告_150";
                    break;
                case (EnumAdsType.PageLeftSiteBarPopupAds):
                    retDesc = "左侧边栏弹窗广告_150";
                    break;
                case (EnumAdsType.PageRightBottomPopupAds):
                    retDesc = "右下弹窗广告_220";
                    break;

                case (EnumAdsType.PluginPageAds):
                    retDesc = "第三方单页(静态页或静态网站)广告";
                    break;

                // Any value without a case, including an out-of-range cast, gets 无此类型 rather than
                // an exception.
                default:
                    retDesc = "无此类型";
                    break;
            }

            return retDesc;
        }
    }




}
