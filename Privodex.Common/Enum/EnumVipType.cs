/*
 * VIP scopes from full site to e-books are single bits, so several can be combined with OR;
 * Default is zero.
 */
using System;
using System.ComponentModel;
namespace Privodex.Common.Enum
{
    [Description("VIP类型")]
    public enum EnumVipType
    {
        [Description("默认会员")]
        Default = 0,
        [Description("全站会员")]
        FullSite = 1,
        [Description("文章阅读")]
        NewsRead = 2,
        [Description("在线购物")]
        Shop = 4,
        [Description("图片库")]
        Photos = 8,
        [Description("音视频")]
        Video = 16,
        [Description("电子书")]
        EBook = 32
    }
}
