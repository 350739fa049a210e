/*
 * Turns an EnumAdsPageType value into the Chinese label for the page an ad is placed on, using one
 * static switch that keeps no state. Each listed member has its own fixed label. Any other value,
 * including an integer cast to the enum that matches no member, falls to the default label 无此类型
 * ("no such type"). The method never returns null, so callers can display or concatenate the
 * result directly.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 广告页面类型描述
    /// </summary>
    public class AdsPageTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetAdsPageTypeDescription(EnumAdsPageType enu)
        {
            // Starts empty, but every path through the switch overwrites it, the default branch
            // included, so the empty string is never returned.
            string retDesc = "";

            // A new EnumAdsPageType member without a case here does not fail; it silently shows
            // 无此类型. Each new member therefore needs its own case to get a real label.
            switch (enu)
            {
                case (EnumAdsPageType.SiteIndex):
                    retDesc = "网站首页";
                    break;
                case (EnumAdsPageType.SiteNewsIndex):
                    retDesc = "文章首页";
                    break;
                case (EnumAdsPageType.SiteNewsList):
                    retDesc = "文章列表页";
                    break;
                case (EnumAdsPageType.SiteNewsDetail):
                    retDesc = "文章明细页";
                    break;
                case (EnumAdsPageType.SiteGoodsIndex):
                    retDesc = "商品首页";
                    break;
                case (EnumAdsPageType.SiteGoodsList):
                    retDesc = "商品列表页";
                    break;
                case (EnumAdsPageType.SiteGoodsDetail):
                    retDesc = "商品明细页";
                    break;
                case (EnumAdsPageType.SiteOneWordIndex):
                    retDesc = "一句话首页";
                    break;
                case (EnumAdsPageType.SiteOneWordList):
                    retDesc = "一句话列表页";
                    break;
                case (EnumAdsPageType.SiteOneWordDetail):
                    retDesc = "一句话明细页";
                    break;
                case (EnumAdsPageType.SiteUserIndex):
                    retDesc = "用户首页";
                    break;
                case (EnumAdsPageType.SiteOtherCommon):
                    retDesc = "通用页面类型";
                    break;
                // SiteAll is handled like any other page type here. Nothing in this lookup gives
                // the whole-site value special treatment beyond its label.
                case (EnumAdsPageType.SiteAll):
                    retDesc = "全站类型";
                    break;
                case (EnumAdsPageType.SiteUsersAds):
                    retDesc = "用户个人广告";
                    break;
                case (EnumAdsPageType.SitePluginAds):
                    retDesc = "第三方单页广告";
                    break;

                // Reached by unlisted members and by out-of-range casts such as
                // (EnumAdsPageType)999. Both get the same fallback text.
                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }
}
