/*
 * Maps enum values used across the site to fixed display strings, mostly Chinese labels, and in
 * two places maps strings back to enum values. Each description class wraps switch lookups on one
 * enum, and all but one of them are static. They hold no state and need no call order: a caller
 * passes a value and gets text. A value with no case falls to a default, which is a "no such type"
 * style label in most methods and an empty string in a few. ModuleTypeDescription has three label
 * sets for one enum plus a name-to-int reverse lookup. WebTypeDesc converts between a URL scheme
 * prefix and its enum.
 */
using System;

namespace Privodex.Common.Enum
{
    #region 审计日志描述

    /// <summary>
    /// SiteLogsTypeDescription:站内日志类型描述
    /// </summary>
    public class SiteLogsTypeDescription
    {
        /// <summary>
        /// get siteLogsType description
        /// </summary>
        public static string GetDescription(EnumSiteLogsType enu)
        {
            // Starts empty, and the default branch leaves it that way. An unlisted value returns
            // an empty string rather than a placeholder label, unlike most sibling methods that
            // return 无此类型.
            string desc = string.Empty;
            // A switch on an enum compares underlying values, so an integer cast to
            // EnumSiteLogsType that names no member compiles and lands in default.
            switch (enu)
            {
                // Most labels spell the member name in English. AdminLoginError yields
                // "AdminLogin", so passing the returned text to Enum.Parse would not always
                // recover the member.
                case EnumSiteLogsType.NoReason:
                    desc = "NoReason";
                    break;
                case EnumSiteLogsType.UserError:
                    desc = "UserError";
                    break;
                case EnumSiteLogsType.AdminLoginError:
                    desc = "AdminLogin";
                    break;
                case EnumSiteLogsType.ManagerError:
                    desc = "ManagerError";
                    break;
                case EnumSiteLogsType.ApplicationError:
                    desc = "ApplicationError";
                    break;
                case EnumSiteLogsType.WebServiceError:
                    desc = "WebServiceError";
                    break;
                case EnumSiteLogsType.UserOperRecord:
                    desc = "UserOperRecord";
                    break;
                case EnumSiteLogsType.DataStructure:
                    desc = "DataStructure";
                    break;
                case EnumSiteLogsType.NoPowerWarning:
                    desc = "NoPowerWarning";
                    break;
                case EnumSiteLogsType.WorkFlow:
                    desc = "WorkFlow";
                    break;
                case EnumSiteLogsType.BusinessNeedError:
                    desc = "BusinessNeedError";
                    break;
                case EnumSiteLogsType.TestData:
                    desc = "TestData";
                    break;
                case EnumSiteLogsType.MajorBusiness:
                    desc = "MajorBusiness";
                    break;
                default:
                    break;
            }
            return desc;
        }
    }

    #endregion

    #region 购物楼层描述

    /// <summary>
    /// GoodsDealTypeDescription:商品交易方式描述
    /// </summary>
    public class GoodsDealTypeDescription
    {
        /// <summary>
        /// get goodsDealType description
        /// </summary>
        public static string GetDescription(EnumGoodsDealType enu)
        {
            // Declared without a value. Every branch, default included, assigns it, which
            // satisfies definite assignment before the return.
            string strResult;
            switch (enu)
            {
                // The labels mean ordinary goods trade, auction, group buying, flash sale, points
                // project, promotion and expired. Any other value returns 无此类型 (no such type).
                case EnumGoodsDealType.CommonDeal:
                    strResult = "一般商品交易";
                    break;
                case EnumGoodsDealType.Auction:
                    strResult = "拍卖";
                    break;
                case EnumGoodsDealType.Groupon:
                    strResult = "团购";
                    break;
                case EnumGoodsDealType.Seckill:
                    strResult = "秒杀";
                    break;
                case EnumGoodsDealType.ScoreTeam:
                    strResult = "积分项目";
                    break;
                case EnumGoodsDealType.Promotion:
                    strResult = "促销";
                    break;
                case EnumGoodsDealType.Expire:
                    strResult = "过期";
                    break;
                default:
                    strResult = "无此类型";
                    break;
            }

            return strResult;
        }
    }

    /// <summary>
    /// PluginTypeDescription:插件类型描述
    /// </summary>
    public class PluginTypeDescription
    {
        /// <summary>
        /// get pluginType description
        /// </summary>
        public static string GetDescription(EnumPluginType enu)
        {
            // Only NoneType and DownLoad have cases and there is no default, so every other value,
            // whether named or not, returns string.Empty.
            string desc = string.Empty;
            switch (enu)
            {
                case EnumPluginType.NoneType:
                    desc = "类型默认值";
                    break;
                case EnumPluginType.DownLoad:
                    desc = "资源下载";
                    break;
            }
            return desc;
        }
    }

    /// <summary>
    /// GoodsModeDescription:
    /// </summary>
    public class GoodsModeDescription
    {
        /// <summary>
        /// get GoodsMode's Description
        /// </summary>
        public static string GetDescription(EnumGoodsMode enu)
        {
            // Each of the twelve cases gives a display label for one goods mode. Any value outside
            // them gets 无此类型.
            string desc = string.Empty;
            switch (enu)
            {
                case EnumGoodsMode.Default:
                    desc = "默认商品";
                    break;
                case EnumGoodsMode.EntityGoods:
                    desc = "实物商品";
                    break;
                case EnumGoodsMode.Digital4Down:
                    desc = "付费下载";
                    break;
                case EnumGoodsMode.Digital4Vip:
                    desc = "付费会员制";
                    break;
                case EnumGoodsMode.AVOnline:
                    desc = "音/视频";
                    break;
                case EnumGoodsMode.Recharge:
                    desc = "账号充值";
                    break;
                case EnumGoodsMode.GoodsGiftGoods:
                    desc = "单品赠品";
                    break;
                case EnumGoodsMode.GoodsCoupon:
                    desc = "单品优惠券";
                    break;
                case EnumGoodsMode.ShopGiftGoods:
                    desc = "商城赠品";
                    break;
                case EnumGoodsMode.ShopCoupon:
                    desc = "商城优惠券";
                    break;
                case EnumGoodsMode.PointGoods:
                    desc = "积分商品";
                    break;
                case EnumGoodsMode.Digital4Read:
                    desc = "在线阅读";
                    break;
                default:
                    desc = "无此类型";
                    break;
            }
            return desc;
        }

        /// <summary>
        /// GetGoodsModeFlag
        /// </summary>
        public static string GetGoodsModeFlag(EnumGoodsMode enu)
        {
            // Returns a two-letter code per goods mode. Ten members have their own code.
            // PointGoods and Digital4Read have a label in GetDescription but no case here, so they
            // share the "AA" fallback with unnamed values, and the code alone does not separate
            // them.
            string desc = string.Empty;
            switch (enu)
            {
                // The Default member gets "BA", distinct from the "AA" fallback, so an explicitly
                // default mode still yields its own code.
                case EnumGoodsMode.Default:
                    desc = "BA";
                    break;
                case EnumGoodsMode.EntityGoods:
                    desc = "BE";
                    break;
                case EnumGoodsMode.Digital4Down:
                    desc = "BD";
                    break;
                case EnumGoodsMode.Digital4Vip:
                    desc = "BV";
                    break;
                case EnumGoodsMode.Recharge:
                    desc = "RC";
                    break;
                case EnumGoodsMode.AVOnline:
                    desc = "AV";
                    break;
                case EnumGoodsMode.GoodsGiftGoods:
                    desc = "GG";
                    break;
                case EnumGoodsMode.GoodsCoupon:
                    desc = "GC";
                    break;
                case EnumGoodsMode.ShopGiftGoods:
                    desc = "SG";
                    break;
                case EnumGoodsMode.ShopCoupon:
                    desc = "SC";
                    break;
                // Worked case: GetGoodsModeFlag(EnumGoodsMode.Digital4Read) finds no case and
                // returns "AA", while GetDescription for the same value returns 在线阅读.
                default:
                    desc = "AA";
                    break;
            }
            return desc;
        }
    }

    #endregion

    #region 部门频道等级描述

    /// <summary>
    /// IssueTypeDescription:
    /// </summary>
    public class IssueTypeDescription
    {
        /// <summary>
        /// get issueType description
        /// </summary>
        public static string GetDescription(EnumIssueType enu)
        {
            // Issue scope labels: no type, internal network, external network, and both. Other
            // values give 无此类型.
            string strResult;
            switch (enu)
            {
                case EnumIssueType.NoType:
                    strResult = "无类型";
                    break;
                case EnumIssueType.InternalInfo:
                    strResult = "内网";
                    break;
                case EnumIssueType.OuterInfo:
                    strResult = "外网";
                    break;
                case EnumIssueType.InternalOuterInfo:
                    strResult = "内外网";
                    break;
                default:
                    strResult = "无此类型";
                    break;
            }
            return strResult;
        }
    }

    /// <summary>
    /// IntelligenceDescription:
    /// </summary>
    public class IntelligenceDescription
    {
        /// <summary>
        /// GetIntelligenceDescription
        /// </summary>
        public static string GetIntelligenceDescription(EnumIntelligence enu)
        {
            // Only GeneralKnowledge and LifeCommerce are listed. Any other value returns 没有找到该类型
            // (type not found), a different fallback text from the sibling classes, so callers
            // comparing against a fixed fallback string must use this one.
            string strResult;
            switch (enu)
            {
                case EnumIntelligence.GeneralKnowledge:
                    strResult = "知识常识圈";
                    break;
                case EnumIntelligence.LifeCommerce:
                    strResult = "生活商业圈";
                    break;
                default:
                    strResult = "没有找到该类型";
                    break;
            }
            return strResult;
        }
    }

    /// <summary>
    /// ComputerLevelDesc:
    /// </summary>
    public class ComputerLevelDesc
    {
        /// <summary>
        /// get computer level desc
        /// </summary>
        public static string GetDescription(EnumComputerLevel enu)
        {
            // NoLevel maps to 无等级, and OneLevel through FourLevel map to 一级 through 四级. Values
            // beyond those get 无此类型.
            string strResult;
            switch (enu)
            {
                case EnumComputerLevel.NoLevel:
                    strResult = "无等级";
                    break;
                case EnumComputerLevel.OneLevel:
                    strResult = "一级";
                    break;
                case EnumComputerLevel.TwoLevel:
                    strResult = "二级";
                    break;
                case EnumComputerLevel.ThreeLevel:
                    strResult = "三级";
                    break;
                case EnumComputerLevel.FourLevel:
                    strResult = "四级";
                    break;
                default:
                    strResult = "无此类型";
                    break;
            }
            return strResult;
        }
    }

    /// <summary>
    /// WaiyuLevelDesc:
    /// </summary>
    public class WaiyuLevelDesc
    {
        /// <summary>
        /// get waiyulevel desc
        /// </summary>
        public static string GetDescription(EnumWaiyuLevel enu)
        {
            // Maps NoLevel and the four language-certificate levels (general 4 and 6, major 4 and
            // 8) to labels. Unlisted values get 无此类型.
            string strResult;
            switch (enu)
            {
                case EnumWaiyuLevel.NoLevel:
                    strResult = "默认类型";
                    break;
                case EnumWaiyuLevel.Common4:
                    strResult = "外语四级";
                    break;
                case EnumWaiyuLevel.Common6:
                    strResult = "外语六级";
                    break;
                case EnumWaiyuLevel.Major4:
                    strResult = "专业外语四级";
                    break;
                case EnumWaiyuLevel.Major8:
                    strResult = "专业外语八级";
                    break;
                default:
                    strResult = "无此类型";
                    break;
            }
            return strResult;
        }
    }

    /// <summary>
    /// ModuleTypeDescription:
    /// </summary>
    public class ModuleTypeDescription
    {
        /// <summary>
        /// GetChannelDesc
        /// </summary>
        public static string GetChannelDesc(EnumModuleType enu)
        {
            // Management-module label for each module type. Twenty-five members have cases.
            // UsersMessage has none here and falls to 无此类型, although GetUserChannelDesc and
            // GetTypeValue both handle it.
            string desc;
            switch (enu)
            {
                case EnumModuleType.News:
                    desc = "文章管理";
                    break;
                case EnumModuleType.Goods:
                    desc = "产品管理";
                    break;
                case EnumModuleType.Special:
                    desc = "专题管理";
                    break;
                case EnumModuleType.Video:
                    desc = "视频管理";
                    break;
                case EnumModuleType.Files:
                    desc = "多媒体管理";
                    break;
                case EnumModuleType.OneWord:
                    desc = "微言管理";
                    break;
                case EnumModuleType.Company:
                    desc = "机构管理";
                    break;
                case EnumModuleType.Intelligence:
                    desc = "情报管理";
                    break;
                case EnumModuleType.Activity:
                    desc = "活动管理";
                    break;
                case EnumModuleType.FAQs:
                    desc = "问答管理";
                    break;
                case EnumModuleType.Magazine:
                    desc = "杂志管理";
                    break;
                case EnumModuleType.Software:
                    desc = "软件管理";
                    break;
                case EnumModuleType.NavSites:
                    desc = "站点导航管理";
                    break;
                case EnumModuleType.Users:
                    desc = "会员管理";
                    break;
                case EnumModuleType.Photos:
                    desc = "图片管理";
                    break;
                case EnumModuleType.CopyRight:
                    desc = "版权管理";
                    break;
                case EnumModuleType.UsersEvent:
                    desc = "用户历程";
                    break;
                case EnumModuleType.Chapter:
                    desc = "章节管理";
                    break;
                case EnumModuleType.ItemsTags:
                    desc = "标签管理";
                    break;
                case EnumModuleType.PinPai:
                    desc = "品牌管理";
                    break;
                case EnumModuleType.PinPaiStore:
                    desc = "品牌店管理";
                    break;
                case EnumModuleType.PluginAds:
                    desc = "广告管理";
                    break;
                case EnumModuleType.Enshrine:
                    desc = "收藏管理";
                    break;
                // CompanyOrder is labelled 机构订单管理 here, while GetUserChannelDesc uses 企业订单 for the
                // same member, so the two label sets are not derived from each other.
                case EnumModuleType.CompanyOrder:
                    desc = "机构订单管理";
                    break;
                case EnumModuleType.JobEvent:
                    desc = "招聘事件管理";
                    break;
                default:
                    desc = "无此类型";
                    break;
            }
            return desc;
        }
        /// <summary>
        /// GetSystemDesc
        /// </summary>
        public static string GetSystemDesc(EnumModuleType enu)
        {
            // Uses the same keys as GetChannelDesc with most labels ending in 管理系统. CompanyOrder
            // and UsersMessage have no case, so both return 无此类型 from this method even though
            // GetChannelDesc labels CompanyOrder.
            string desc = string.Empty;
            switch (enu)
            {
                case EnumModuleType.News:
                    desc = "文章管理系统";
                    break;
                case EnumModuleType.Goods:
                    desc = "产品管理系统";
                    break;
                case EnumModuleType.Special:
                    desc = "专题管理系统";
                    break;
                case EnumModuleType.Video:
                    desc = "视频管理系统";
                    break;
                case EnumModuleType.Files:
                    desc = "多媒体管理系统";
                    break;
                case EnumModuleType.OneWord:
                    desc = "微言管理系统";
                    break;
                case EnumModuleType.Company:
                    desc = "机构管理系统";
                    break;
                case EnumModuleType.Intelligence:
                    desc = "情报管理系统";
                    break;
                case EnumModuleType.Activity:
                    desc = "活动管理系统";
                    break;
                case EnumModuleType.FAQs:
                    desc = "问答管理系统";
                    break;
                case EnumModuleType.Magazine:
                    desc = "杂志管理系统";
                    break;
                case EnumModuleType.Software:
                    desc = "软件管理系统";
                    break;
                case EnumModuleType.NavSites:
                    desc = "站点导航管理系统";
                    break;
                case EnumModuleType.Users:
                    desc = "会员管理系统";
                    break;
                case EnumModuleType.Photos:
                    desc = "图片管理系统";
                    break;
                case EnumModuleType.CopyRight:
                    desc = "版权管理系统";
                    break;
                // UsersEvent and Chapter end in 管理 without 系统, so their texts repeat or nearly
                // repeat the GetChannelDesc ones.
                case EnumModuleType.UsersEvent:
                    desc = "用户历程管理";
                    break;
                case EnumModuleType.Chapter:
                    desc = "章节管理";
                    break;
                case EnumModuleType.ItemsTags:
                    desc = "标签管理系统";
                    break;
                case EnumModuleType.PinPai:
                    desc = "品牌管理系统";
                    break;
                case EnumModuleType.PinPaiStore:
                    desc = "品牌店管理系统";
                    break;
                case EnumModuleType.PluginAds:
                    desc = "广告管理系统";
                    break;
                case EnumModuleType.Enshrine:
                    desc = "收藏管理系统";
                    break;
                // JobEvent reads 招聘管理系统, without the 事件 (event) part of its GetChannelDesc label.
                case EnumModuleType.JobEvent:
                    desc = "招聘管理系统";
                    break;
                default:
                    desc = "无此类型";
                    break;
            }
            return desc;
        }
        /// <summary>
        /// GetUserChannelDesc
        /// </summary>
        public static string GetUserChannelDesc(EnumModuleType enu)
        {
            // Short noun form of each module. This method has cases for the same twenty-six names
            // that GetTypeValue recognises, so any int GetTypeValue returns, cast back to
            // EnumModuleType, gets a real label here.
            string desc;
            switch (enu)
            {
                case EnumModuleType.News:
                    desc = "文章";
                    break;
                case EnumModuleType.Goods:
                    // Goods is shown as 宝贝 in this set, not 产品 as in the two management label
                    // sets.
                    desc = "宝贝";
                    break;
                case EnumModuleType.Special:
                    desc = "专题";
                    break;
                case EnumModuleType.Video:
                    desc = "视频";
                    break;
                case EnumModuleType.Files:
                    desc = "文件";
                    break;
                case EnumModuleType.OneWord:
                    desc = "微言";
                    break;
                case EnumModuleType.Company:
                    desc = "机构";
                    break;
                case EnumModuleType.Intelligence:
                    desc = "情报";
                    break;
                case EnumModuleType.Activity:
                    desc = "活动";
                    break;
                case EnumModuleType.FAQs:
                    desc = "问答";
                    break;
                case EnumModuleType.Magazine:
                    desc = "杂志";
                    break;
                case EnumModuleType.Software:
                    desc = "软件";
                    break;
                case EnumModuleType.NavSites:
                    desc = "站点导航";
                    break;
                case EnumModuleType.Users:
                    desc = "会员";
                    break;
                case EnumModuleType.Photos:
                    desc = "图片";
                    break;
                case EnumModuleType.CopyRight:
                    desc = "版权";
                    break;
                case EnumModuleType.UsersEvent:
                    desc = "历程";
                    break;
                case EnumModuleType.Chapter:
                    desc = "章节";
                    break;
                case EnumModuleType.ItemsTags:
                    desc = "标签";
                    break;
                case EnumModuleType.PinPai:
                    desc = "品牌";
                    break;
                case EnumModuleType.PinPaiStore:
                    desc = "品牌店";
                    break;
                case EnumModuleType.PluginAds:
                    desc = "广告";
                    break;
                case EnumModuleType.Enshrine:
                    desc = "收藏";
                    break;
                case EnumModuleType.CompanyOrder:
                    desc = "企业订单";
                    break;
                case EnumModuleType.JobEvent:
                    desc = "招聘";
                    break;
                // UsersMessage has a case only here and in GetTypeValue among this class's
                // methods.
                case EnumModuleType.UsersMessage:
                    desc = "消息";
                    break;
                default:
                    desc = "无此类型";
                    break;
            }
            return desc;
        }
        /// <summary>
        /// GetTypeValue
        /// </summary>
        public static int GetTypeValue(string strAction)
        {
            // Reverse lookup from a module name to the integer value of its enum member. The match
            // is an exact, case-sensitive comparison with the member name, so "Goods" gives
            // (int)EnumModuleType.Goods while "goods", " Goods", an unknown name or null reach
            // default.
            int intResult = 0;
            switch (strAction)
            {
                // The case strings copy the member names literally. Renaming a member leaves the
                // old string here, and that name then falls to default.
                case "News":
                    intResult = (int)EnumModuleType.News;
                    break;
                case "Goods":
                    intResult = (int)EnumModuleType.Goods;
                    break;
                case "Special":
                    intResult = (int)EnumModuleType.Special;
                    break;
                case "Video":
                    intResult = (int)EnumModuleType.Video;
                    break;
                case "Files":
                    intResult = (int)EnumModuleType.Files;
                    break;
                case "OneWord":
                    intResult = (int)EnumModuleType.OneWord;
                    break;
                case "Company":
                    intResult = (int)EnumModuleType.Company;
                    break;
                case "Intelligence":
                    intResult = (int)EnumModuleType.Intelligence;
                    break;
                case "Activity":
                    intResult = (int)EnumModuleType.Activity;
                    break;
                case "FAQs":
                    intResult = (int)EnumModuleType.FAQs;
                    break;
                case "Magazine":
                    intResult = (int)EnumModuleType.Magazine;
                    break;
                case "Software":
                    intResult = (int)EnumModuleType.Software;
                    break;
                case "NavSites":
                    intResult = (int)EnumModuleType.NavSites;
                    break;
                case "Users":
                    intResult = (int)EnumModuleType.Users;
                    break;
                case "Photos":
                    intResult = (int)EnumModuleType.Photos;
                    break;
                case "CopyRight":
                    intResult = (int)EnumModuleType.CopyRight;
                    break;
                case "UsersEvent":
                    intResult = (int)EnumModuleType.UsersEvent;
                    break;
                case "Chapter":
                    intResult = (int)EnumModuleType.Chapter;
                    break;
                case "ItemsTags":
                    intResult = (int)EnumModuleType.ItemsTags;
                    break;
                case "PinPai":
                    intResult = (int)EnumModuleType.PinPai;
                    break;
                case "PinPaiStore":
                    intResult = (int)EnumModuleType.PinPaiStore;
                    break;
                case "PluginAds":
                    intResult = (int)EnumModuleType.PluginAds;
                    break;
                case "Enshrine":
                    intResult = (int)EnumModuleType.Enshrine;
                    break;
                case "CompanyOrder":
                    intResult = (int)EnumModuleType.CompanyOrder;
                    break;
                case "JobEvent":
                    intResult = (int)EnumModuleType.JobEvent;
                    break;
                case "UsersMessage":
                    intResult = (int)EnumModuleType.UsersMessage;
                    break;
                // The fallback equals the News case. A return of (int)EnumModuleType.News can come
                // from "News" or from unrecognised input, so this value cannot report a failed
                // lookup.
                default:
                    intResult = (int)EnumModuleType.News;
                    break;
            }
            return intResult;
        }
    }

    /// <summary>
    /// WebTypeDesc:
    /// </summary>
    public class WebTypeDesc{

        public static String GetDesc(EnumWebType enu)
        {
           string str=string.Empty;
            switch (enu)
            {
                case EnumWebType.http:
                    str = "http://";
                    break;
                case EnumWebType.https:
                    str = "https://";
                    break;
                case EnumWebType.ftp:
                    str = "ftp://";
                    break;
                default:
                    str = "http://";
                    break;
            }
            return str;
        }

        public static EnumWebType GetEnumByDesc(string desc)
        {
            // The starting value is overwritten by every branch, default included.
            EnumWebType enu=EnumWebType.http;
            switch (desc)
            {
                case "http://":
                    enu=EnumWebType.http;
                    break;
                case "https://":
                    enu=EnumWebType.https;
                    break;
                case "ftp://":
                    enu=EnumWebType.ftp;
                    break;
                default:
                    enu=EnumWebType.http;
                    break;
            }
            return enu;
        }
    }

    #endregion

    #region 文章频道描述

    /// <summary>
    /// NewsTypeDescription:
    /// </summary>
    public class NewsTypeDescription
    {
        /// <summary>
        /// get newsType description
        /// </summary>
        public static string GetDescription(EnumNewsType enu)
        {
            // Article kind labels: ordinary, image gallery, audio/video, focus recommendation,
            // celebrity interview, tutorial, highlights, pure external link, advertorial and
            // direct link. Other values give 无此类型.
            string strResult;
            switch (enu)
            {
                case EnumNewsType.CommonNews:
                    strResult = "一般文章";
                    break;
                case EnumNewsType.ImgsNews:
                    strResult = "图集文章";
                    break;
                case EnumNewsType.VideoNews:
                    strResult = "音视频文章";
                    break;
                case EnumNewsType.TopFocus:
                    strResult = "焦点推荐";
                    break;
                case EnumNewsType.Interview:
                    strResult = "名人访谈";
                    break;
                case EnumNewsType.Testing:
                    strResult = "经验教程";
                    break;
                case EnumNewsType.Essence:
                    strResult = "微话集锦";
                    break;
                case EnumNewsType.DirectLinks:
                    strResult = "纯外链";
                    break;
                case EnumNewsType.Advertisement:
                    strResult = "软文广告";
                    break;
                case EnumNewsType.LinkToOther:
                    strResult = "直链";
                    break;
                default:
                    strResult = "无此类型";
                    break;
            }
            return strResult;
        }
    }


    #endregion

    #region 订单管理描述

    /// <summary>
    /// OrderStatusDescription:
    /// </summary>
    public class OrderStatusDescription
    {
        /// <summary>
        /// get order status description
        /// </summary>
        public static string GetOrderStatusDescription(EnumOrderStatus enu)
        {
            // Many labels pair the state reached with the next expected step, split by a
            // full-width colon. For example, Paid gives 已付款：待发货 (paid: awaiting shipment) and
            // SendOut gives 已发货：待收货. Unlisted values give 无此状态 (no such status), not the 无此类型 text
            // used elsewhere.
            string strResult = string.Empty;
            switch (enu)
            {
                // NoStatus is a named member with its own label 无状态, distinct from the 无此状态
                // fallback for unnamed values, so callers can tell the two apart by text.
                case EnumOrderStatus.NoStatus:
                    strResult = "无状态";
                    break;
                case EnumOrderStatus.SubmitOrder:
                    strResult = "待付款";
                    break;
                // SupplierVerify and InsureVerify carry single-part labels for supplier and
                // insurer review, without a next-step half.
                case EnumOrderStatus.SupplierVerify:
                    strResult = "供应商已审核";
                    break;
                case EnumOrderStatus.InsureVerify:
                    strResult = "保险公司已审核";
                    break;
                case EnumOrderStatus.Paid:
                    strResult = "已付款：待发货";
                    break;
                case EnumOrderStatus.SendOut:
                    strResult = "已发货：待收货";
                    break;
                case EnumOrderStatus.TakeGoods:
                    strResult = "已收货：待完成";
                    break;
                case EnumOrderStatus.CompleteTrade:
                    strResult = "完成交易：已完成";
                    break;
                case EnumOrderStatus.Comment:
                    strResult = "已评价";
                    break;
                case EnumOrderStatus.CommentEachother:
                    strResult = "已互评";
                    break;
                // The return path reads as applied and awaiting confirmation, then approved and in
                // progress, then returned. CloseOrder marks a closed trade.
                case EnumOrderStatus.ApplyForReturn:
                    strResult = "已申请退货：待确认退单";
                    break;
                case EnumOrderStatus.VerifyReturn:
                    strResult = "已审核退单：退单执行中";
                    break;
                case EnumOrderStatus.Returned:
                    strResult = "退货成功：已退货";
                    break;
                case EnumOrderStatus.CloseOrder:
                    strResult = "交易已关闭";
                    break;
                default:
                    strResult = "无此状态";
                    break;
            }
            return strResult;
        }

        /// <summary>
        /// get next status
        /// </summary>
        public static EnumOrderStatus GetNextOrderStatus(EnumOrderStatus enu)
        {
            return EnumOrderStatus.NoStatus;
        }
    }

    #endregion

    #region 品牌定制机构定制

    /// <summary>
    /// VipTypeDescription:
    /// </summary>
    public class VipTypeDescription
    {
        /// <summary>
        /// Get description
        /// </summary>
        public static string GetDescription(EnumVipType enu)
        {
            // Membership scope labels from default and full-site through article reading,
            // shopping, photo library, audio/video and e-book. Unlisted values give 没有该种类型.
            string desc;
            switch (enu)
            {
                case EnumVipType.Default:
                    desc = "默认会员";
                    break;
                case EnumVipType.FullSite:
                    desc = "全站会员";
                    break;
                case EnumVipType.NewsRead:
                    desc = "文章阅读";
                    break;
                case EnumVipType.Shop:
                    desc = "在线购物";
                    break;
                case EnumVipType.Photos:
                    desc = "图片库";
                    break;
                case EnumVipType.Video:
                    desc = "音视频";
                    break;
                case EnumVipType.EBook:
                    desc = "电子书";
                    break;
                default:
                    desc = "没有该种类型";
                    break;
            }
            return desc;

        }
    }

    #endregion

    #region 用户等级说明

    /// <summary>
    /// UserRankTypeDescription:
    /// </summary>
    public class UserRankTypeDescription
    {
        /// <summary>
        /// GetDescription
        /// </summary>
        public static string GetDescription(EnumUserRankType enu)
        {
            // Admin ranks one to three and ordinary user ranks one to three map to level labels.
            // Unlisted values give 不存在该种类型.
            string strDesc;
            switch (enu)
            {
                case EnumUserRankType.AdminOne:
                    strDesc = "一级管理员";
                    break;
                case EnumUserRankType.AdminTwo:
                    strDesc = "二级管理员";
                    break;
                case EnumUserRankType.AdminThree:
                    strDesc = "三级管理员";
                    break;
                case EnumUserRankType.UserOne:
                    strDesc = "一级普通用户";
                    break;
                case EnumUserRankType.UserTwo:
                    strDesc = "二级普通用户";
                    break;
                case EnumUserRankType.UserThree:
                    strDesc = "三级普通用户";
                    break;
                // The UserCRM label says such members may not log in. This method only returns
                // that text and blocks nothing.
                case EnumUserRankType.UserCRM:
                    strDesc = "CRM专属会员(不允许登陆)";
                    break;
                default:
                    strDesc = "不存在该种类型";
                    break;
            }
            return strDesc;
        }
    }

    #endregion

    #region 会员等级

    /// <summary>
    /// MemberLevelDescription:
    /// </summary>
    public class MemberLevelDescription
    {
        /// <summary>
        /// GetDescription
        /// </summary>
        public static string GetDescription(EnumMemberLevels enu)
        {
            // Seven member level titles, from Primary through Master in the order the cases list
            // them. Values outside them give 无此级别.
            string desc;
            switch (enu)
            {
                case EnumMemberLevels.Primary:
                    desc = "达人初级";
                    break;
                case EnumMemberLevels.Middle:
                    desc = "达人中级";
                    break;
                case EnumMemberLevels.Senior:
                    desc = "达人高级";
                    break;
                case EnumMemberLevels.Specialist:
                    desc = "达人专家级";
                    break;
                case EnumMemberLevels.Academician:
                    desc = "达人院士级";
                    break;
                case EnumMemberLevels.Extinct:
                    desc = "达人灭绝师太级";
                    break;
                case EnumMemberLevels.Master:
                    desc = "达人宗师级";
                    break;
                default:
                    desc = "无此级别";
                    break;
            }
            return desc;
        }
    }

    #endregion

    #region 上架历程类型

    /// <summary>
    /// MessageTypeDescription:
    /// </summary>
    public class MessageTypeDescription
    {
        /// <summary>
        /// GetDescription
        /// </summary>
        public static string GetDescription(EnumMessageType enu)
        {
            // Starts as an empty string, and default sets it to empty again, so an unlisted
            // message type returns "" rather than a placeholder.
            string desc = "";
            switch (enu)
            {
                case EnumMessageType.AdminLetter:
                    desc = "管理员通知";
                    break;
                case EnumMessageType.SysLetter:
                    desc = "系统通知";
                    break;
                case EnumMessageType.PrivateLetter:
                    desc = "私信";
                    break;
                case EnumMessageType.ForcedADPush:
                    desc = "广告推送";
                    break;
                default:
                    desc = "";
                    break;
            }
            return desc;
        }
    }
    #endregion

    #region 用户状态描述

    /// <summary>
    /// UserStatusDescription:
    /// </summary>
    public class UserStatusDescription
    {
        /// <summary>
        /// get description
        /// </summary>
        public static string GetDescription(EnumUserStatus enu)
        {
            // One enum covers account lifecycle states (registered awaiting verification, active,
            // frozen, stopped, deleted) and presence states (online, hidden, busy, away, offline).
            // Unlisted values give 无此状态.
            string strDesc;
            switch (enu)
            {
                case EnumUserStatus.Register:
                    strDesc = "刚刚注册等待验证";
                    break;
                case EnumUserStatus.Active:
                    strDesc = "活跃用户";
                    break;
                // Freeze4Days is labelled only 冻结 (frozen), so the label carries no duration.
                case EnumUserStatus.Freeze4Days:
                    strDesc = "冻结";
                    break;
                case EnumUserStatus.Stopped:
                    strDesc = "停用";
                    break;
                case EnumUserStatus.OnLine:
                    strDesc = "在线";
                    break;
                case EnumUserStatus.Hiding:
                    strDesc = "隐身";
                    break;
                case EnumUserStatus.Busy:
                    strDesc = "忙碌";
                    break;
                case EnumUserStatus.Leaving:
                    strDesc = "离开";
                    break;
                case EnumUserStatus.OffLine:
                    strDesc = "不在线";
                    break;
                case EnumUserStatus.Deleted:
                    strDesc = "删除";
                    break;
                default:
                    strDesc = "无此状态";
                    break;
            }
            return strDesc;
        }
    }

    #endregion

    #region 登录状态描述

    /// <summary>
    /// LoginStateDescription:
    /// </summary>
    public class LoginStateDescription
    {
        /// <summary>
        /// GetDescription and return login state description
        /// </summary>
        public static string GetDescription(EnumLoginState enu)
        {
            // There is no default branch, so an unlisted login state returns string.Empty. Each
            // listed Err_ case describes a login failure reason, and Succeed yields 登录状态正常 (login
            // state normal).
            string desc = string.Empty;
            switch (enu)
            {
                case EnumLoginState.Err_DbException:
                    desc = "发生数据库异常";
                    break;
                case EnumLoginState.Err_DurativeLogError:
                    desc = "连续登录错误锁定";
                    break;
                case EnumLoginState.Err_GroupExpire:
                    desc = "会员组超期";
                    break;
                case EnumLoginState.Err_IPLimited:
                    desc = "用户IP被限制";
                    break;
                case EnumLoginState.Err_Locked:
                    desc = "用户被锁定";
                    break;
                case EnumLoginState.Err_NameOrPwdError:
                    desc = "用户名或密码错误";
                    break;
                case EnumLoginState.Err_NoAuthority:
                    desc = "用户权限不足";
                    break;
                case EnumLoginState.Err_NotAdmin:
                    desc = "非管理员";
                    break;
                case EnumLoginState.Err_TimeOut:
                    desc = "超时或未登录";
                    break;
                case EnumLoginState.Err_UnActivation:
                    desc = "帐号未(通过电子邮件)激活";
                    break;
                case EnumLoginState.Err_UserInexistent:
                    desc = "用户编号不存在";
                    break;
                case EnumLoginState.Succeed:
                    desc = "登录状态正常";
                    break;
            }

            return desc;
        }
    }

    #endregion

    #region 空间类型

    /// <summary>
    /// SpaceTypeDescription:
    /// </summary>
    public class SpaceTypeDescription
    {
        /// <summary>
        /// GetEnumDescription
        /// </summary>
        public static string GetSpaceTypeDescription(EnumSpaceType enu)
        {
            // Labels for the seven personal space kinds keyed by enum. GetDescription(string)
            // below returns the same seven texts keyed by numeric strings, so a label change must
            // be made in both methods to keep them equal.
            string strResult;
            switch (enu)
            {
                case EnumSpaceType.MyBaobei:
                    strResult = "我的宝贝库";
                    break;
                case EnumSpaceType.MyBookroom:
                    strResult = "我的书房";
                    break;
                case EnumSpaceType.MyClothespress:
                    strResult = "我的衣橱";
                    break;
                case EnumSpaceType.MyHealth:
                    strResult = "我的健康百宝箱";
                    break;
                case EnumSpaceType.MyKitchen:
                    strResult = "我的厨房";
                    break;
                case EnumSpaceType.MyMagicbox:
                    strResult = "我的魔妆盒";
                    break;
                case EnumSpaceType.MySpace:
                    strResult = "我的城堡";
                    break;
                default:
                    strResult = "查无此类型";
                    break;
            }
            return strResult;
        }

        /// <summary>
        /// Get description
        /// </summary>
        public static string GetDescription(string strIntValue)
        {
            // Keys are the decimal strings "1", "2", "4" up to "64", each a single power of two,
            // matched exactly. A combined value such as "3", padded text such as "01", or null has
            // no case and returns string.Empty, since there is no default.
            string strDesc = string.Empty;
            switch (strIntValue)
            {
                case "1":
                    strDesc = "我的城堡";
                    break;
                case "2":
                    strDesc = "我的书房";
                    break;
                case "4":
                    strDesc = "我的健康百宝箱";
                    break;
                case "8":
                    strDesc = "我的厨房";
                    break;
                case "16":
                    strDesc = "我的宝贝库";
                    break;
                case "32":
                    strDesc = "我的衣橱";
                    break;
                case "64":
                    strDesc = "我的魔妆盒";
                    break;
            }

            return strDesc;
        }
    }

    #endregion

    #region 支付方式描述

    /// <summary>
    /// PayTypeDescription:
    /// </summary>
    public class PayTypeDescription
    {
        /// <summary>
        /// get description
        /// </summary>
        public static string GetDescription(EnumPayType enu)
        {
            // Labels for pricing and payment kinds: free forever, one-time perpetual purchase, per
            // use, per day, month or year, goods purchase, account top-up and refund. Unlisted
            // values give 无此类型.
            string desc = string.Empty;
            switch (enu)
            {
                case EnumPayType.FreeForever:
                    desc = "永久免费";
                    break;
                case EnumPayType.PayForever:
                    desc = "一次买断终生授权";
                    break;
                case EnumPayType.PayPerTime:
                    desc = "按次付费";
                    break;
                case EnumPayType.PayPerDay:
                    desc = "按天付费";
                    break;
                case EnumPayType.PayPerMonth:
                    desc = "按月付费";
                    break;
                case EnumPayType.PayPerYear:
                    desc = "按年付费";
                    break;
                case EnumPayType.BuyGoods:
                    desc = "购买商品付款";
                    break;
                case EnumPayType.RechargeAccount:
                    desc = "账户充值";
                    break;
                case EnumPayType.Refund:
                    desc = "退款";
                    break;
                default:
                    desc = "无此类型";
                    break;
            }
            return desc;
        }
    }

    #endregion

    #region 软件描述

    /// <summary>
    /// SoftwareDevStateDescription:
    /// </summary>
    public class SoftwareDevStateDescription
    {
        /// <summary>
        /// get description
        /// </summary>
        public static string GetDescription(EnumSoftwareDevState enu)
        {
            // Software lifecycle labels: applying, void, developing, testing, finished and
            // packaging, and on the market. Other values give 无此类型.
            string desc = string.Empty;
            switch (enu)
            {
                case EnumSoftwareDevState.Applying:
                    desc = "申请中";
                    break;
                case EnumSoftwareDevState.Void:
                    desc = "作废无效";
                    break;
                case EnumSoftwareDevState.Developing:
                    desc = "研发中";
                    break;
                case EnumSoftwareDevState.Testing:
                    desc = "测试中";
                    break;
                case EnumSoftwareDevState.Developed:
                    desc = "完成并打包中";
                    break;
                case EnumSoftwareDevState.IntheMarket:
                    desc = "已经上市";
                    break;
                default:
                    desc = "无此类型";
                    break;
            }
            return desc;
        }
    }

    #endregion

    #region 视图描述

    /// <summary>
    /// UsersEmpowerDescription:
    /// </summary>
    public class UsersEmpowerDescription
    {
        /// <summary>
        /// get description
        /// </summary>
        public string GetDescription(EnumUsersEmpower enu)
        {
            // This is an instance method, unlike the static lookups around it, so callers must
            // create a UsersEmpowerDescription first. The class has no fields, so every instance
            // returns the same text. Unlisted visibility values give 查无此类型.
            string desc;
            switch (enu)
            {
                case EnumUsersEmpower.ShowAll:
                    desc = "允许所有人看";
                    break;
                case EnumUsersEmpower.ShowToFriends:
                    desc = "只允许朋友看";
                    break;
                case EnumUsersEmpower.ShowToFriendsFans:
                    desc = "只允许给朋友和粉丝看";
                    break;
                case EnumUsersEmpower.ShowToLoginUsers:
                    desc = "只允许给登陆用户看";
                    break;
                default:
                    desc = "查无此类型";
                    break;
            }
            return desc;
        }
    }

    /// <summary>
    /// ShowSelfTypeDescription:
    /// </summary>
    public class ShowSelfTypeDescription
    {
        /// <summary>
        /// get desc
        /// </summary>
        public static string GetDescription(ShowSelfType enu)
        {
            // Only MakeUp and Collocation have labels. Every other value returns 无此类型.
            string strResult;
            switch (enu)
            {
                case ShowSelfType.MakeUp:
                    strResult = "化妆";
                    break;
                case ShowSelfType.Collocation:
                    strResult = "搭配秀";
                    break;
                default:
                    strResult = "无此类型";
                    break;
            }
            return strResult;
        }
    }

    #endregion


}
