namespace Privodex.Common.Enum
{
    /// <summary>
    /// 广告位置封装
    /// </summary>
    public enum EnumAdsType
    {
        /// <summary>
        /// 头部广告
        /// </summary>
        PageHeadAds = 1,
        /// <summary>
        /// 页面左广告
        /// </summary>
        PageLeftAds = 2,
        /// <summary>
        /// 页面右广告
        /// </summary>
        PageRightAds = 4,
        /// <summary>
        /// 页面正文广告
        /// </summary>
        PageMiddleAds = 8,
        /// <summary>
        /// 页面底部广告
        /// </summary>
        PageBottomAds = 16,
        /// <summary>
        /// 页面右弹窗
        /// </summary>
        PageRightSiteBarPopupAds = 32,
        /// <summary>
        /// 页面左弹窗
        /// </summary>
        PageLeftSiteBarPopupAds = 64,
        /// <summary>
        /// 右下方弹窗
        /// </summary>
        PageRightBottomPopupAds = 128,
        /// <summary>
        /// 插件广告(右、左、上、下，正文)
        /// </summary>
        PluginPageAds = 140,
    }
}
