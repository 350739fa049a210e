using System;
using System.ComponentModel;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 文章类型
    /// </summary>
    public enum EnumNewsType
    {
        /// <summary>
        /// 默认特殊类型
        /// </summary>
        [Description("一般文章")]
        CommonNews = 1,
        /// <summary>
        /// These members use single-bit values up to 128.
        /// </summary>
        [Description("图集文章")]
        ImgsNews = 2,
        [Description("音视频文章")]
        VideoNews = 4,
        [Description("焦点推荐")]
        TopFocus = 8,
        [Description("名人访谈")]
        Interview = 16,
        /// <summary>
        /// 经验教程类型
        /// </summary>
        [Description("经验教程")]
        Testing = 32,
        /// <summary>
        /// 金玉良言|美言佳句|集锦文章
        /// </summary>
        [Description("微话集锦")]
        Essence = 64,
        /// <summary>
        /// 纯外链文章,跳转站点的第一栏目第一文章
        /// </summary>
        [Description("纯外链")]
        DirectLinks = 128,
        /// <summary>
        /// 网络广告软文
        /// </summary>
        [Description("软文广告")]
        Advertisement = 140,

        /// <summary>
        /// 站点直链到第三方URL
        /// </summary>
        [Description("直链")]
        LinkToOther = 150
    }
}
