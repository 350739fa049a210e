/*
 * Ad page kinds. Values 1 to 128 are single bits, while 130 to 190 step by ten, so 130 shares bits
 * with 128 and 2.
 */
namespace Privodex.Common.Enum
{
    /// <summary>
    /// 广告页面类型
    /// </summary>
    public enum EnumAdsPageType : int
    {
        SiteIndex = 1,
        SiteNewsIndex = 2,
        SiteNewsList = 4,
        SiteNewsDetail = 8,
        SiteGoodsIndex = 16,
        SiteGoodsList = 32,
        SiteGoodsDetail = 64,
        SiteOneWordIndex = 128,
        SiteOneWordList = 130,
        SiteOneWordDetail = 140,
        SiteUserIndex = 150,
        SiteOtherCommon = 160,
        SiteAll = 170,
        SiteUsersAds = 180,
        SitePluginAds = 190,
    }
}
