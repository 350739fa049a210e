/*
 * Holds four independent label lookups, each a static switch from one enum to Chinese display
 * text: feature categories, goods-collection targets, fan/friend reasons and friend relationships.
 * The classes share nothing and can be used separately. They differ in their fallbacks. The
 * feature, goods-collection and friend lookups return 无此类型 for unlisted values. The fan/friend
 * lookup returns 其它 ("other"), the same text as its Others member, so an unknown fan type looks
 * the same as an explicit Others.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 特色类型描述
    /// </summary>
    public class FeatureTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumFeatureType enu)
        {
            // One switch labels every feature category, even though the enum mixes unrelated
            // groups such as appearance, company facts, account issues and content kinds. The
            // label is the only thing this method distinguishes them by.
            string retDesc = "";

            switch (enu)
            {
                case (EnumFeatureType.Occasion):
                    retDesc = "场合";
                    break;

                case (EnumFeatureType.Character):
                    retDesc = "气质";
                    break;
                case (EnumFeatureType.BodyType):
                    retDesc = "体型";
                    break;
                case (EnumFeatureType.SkinColor):
                    retDesc = "肤色";
                    break;
                case (EnumFeatureType.HairStyle):
                    retDesc = "发型";
                    break;
                case (EnumFeatureType.CompanyProperty):
                    retDesc = "公司性质";
                    break;
                case (EnumFeatureType.Fund):
                    retDesc = "注册资金";
                    break;
                case (EnumFeatureType.EmployeeNum):
                    retDesc = "员工数量";
                    break;
                case (EnumFeatureType.Season):
                    retDesc = "季节";
                    break;
                case (EnumFeatureType.Marriage):
                    retDesc = "婚姻状况";
                    break;
                // LoginError and FriendsType sit in the same enum as the appearance categories and
                // are labelled the same way; nothing here treats them differently.
                case (EnumFeatureType.LoginError):
                    retDesc = "登陆出错类型";
                    break;
                case (EnumFeatureType.FriendsType):
                    retDesc = "朋友类型";
                    break;
                case (EnumFeatureType.PopularStyle):
                    retDesc = "流行风格";
                    break;
                case (EnumFeatureType.Color):
                    retDesc = "颜色";
                    break;
                case (EnumFeatureType.MaterialQuality):
                    retDesc = "材质";
                    break;
                case (EnumFeatureType.BloodType):
                    retDesc = "血型";
                    break;
                case (EnumFeatureType.GoodsType):
                    retDesc = "商品类型";
                    break;
                case (EnumFeatureType.CompanyType):
                    retDesc = "公司类型";
                    break;
                case (EnumFeatureType.VideoType):
                    retDesc = "视频类型";
                    break;
                case (EnumFeatureType.SitesObj):
                    retDesc = "网站对象";
                    break;

                case (EnumFeatureType.CompanyInfoType):
                    retDesc = "公司信息类型";
                    break;
                case (EnumFeatureType.PluginCommentType):
                    retDesc = "系统留言类型";
                    break;
                case (EnumFeatureType.CredentialType):
                    retDesc = "证书类别";
                    break;

                case (EnumFeatureType.UsersEventType):
                    retDesc = "历程类型";
                    break;
                case (EnumFeatureType.FileTheme):
                    retDesc = "素材之题材";
                    break;
                case (EnumFeatureType.TagType):
                    retDesc = "标签类型";
                    break;

                // Each of these later members has exactly one case, so every listed category gets
                // a distinct label.
                case (EnumFeatureType.CorpPosType):
                    retDesc = "企业网点类型";
                    break;
                case (EnumFeatureType.CorpOrderType):
                    retDesc = "机构预约类型";
                    break;
                case (EnumFeatureType.Minzu):
                    retDesc = "民族";
                    break;


                // Reached by any member without a case. Adding a category to the enum requires a
                // case here, otherwise it displays as 无此类型.
                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }

    /// <summary>
    /// 商品收藏类型描述
    /// </summary>
    public class GoodsEnshringTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumGoodsEnshrineType enu)
        {
            // Labels where a liked goods item is filed. Unlisted values give 无此类型.
            string retDesc = "";

            switch (enu)
            {
                // NoGuifang is a real choice ("liked, not filed yet") with a full-sentence label,
                // not a missing value. It should not be confused with the fallback.
                case (EnumGoodsEnshrineType.NoGuifang):
                    retDesc = "单纯的喜欢，暂时不收入闺房";
                    break;

                case (EnumGoodsEnshrineType.MagicMakeupBox):
                    retDesc = "魔妆盒";
                    break;
                case (EnumGoodsEnshrineType.ClotheSpress):
                    retDesc = "衣橱";
                    break;


                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }


    /// <summary>
    /// 粉丝朋友类型描述
    /// </summary>
    public class FansFriendsTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumFansFriendsType enu)
        {
            // Labels why a user follows someone. Every path returns a non-empty string.
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumFansFriendsType.SameInterest):
                    retDesc = "志同道合";
                    break;

                case (EnumFansFriendsType.Friend):
                    retDesc = "您人朋友";
                    break;
                case (EnumFansFriendsType.Star):
                    retDesc = "明星";
                    break;
                case (EnumFansFriendsType.Knowledgeable):
                    retDesc = "才华横溢";
                    break;
                case (EnumFansFriendsType.Skillful):
                    retDesc = "技术精湛";
                    break;
                case (EnumFansFriendsType.Humorous):
                    retDesc = "风趣幽默";
                    break;
                case (EnumFansFriendsType.Fashion):
                    retDesc = "时尚达人";
                    break;
                // Others and the default branch both return 其它, so an unknown value displays as
                // "other" rather than as an error label.
                case (EnumFansFriendsType.Others):
                    retDesc = "其它";
                    break;
                // Because of this fallback, the method cannot signal an unrecognised fan type
                // through its text.
                default:
                    retDesc = "其它";
                    break;
            }


            return retDesc;
        }
    }
    /// <summary>
    /// 朋友类型描述
    /// </summary>
    public class FriendsTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetFriendsTypeDescription(EnumFriendsType enu)
        {
            // Relationship labels. Unlike the fan lookup above, Other and unlisted values differ:
            // Other gives 其它, while unlisted values give 无此类型.
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumFriendsType.Family):
                    retDesc = "家人";
                    break;

                case (EnumFriendsType.Girlfriend):
                    retDesc = "闺蜜";
                    break;
                case (EnumFriendsType.SchoolMate):
                    retDesc = "同学";
                    break;
                case (EnumFriendsType.Workmate):
                    retDesc = "同事";
                    break;
                // Other is an explicit member with its own case; it is not the catch-all.
                case (EnumFriendsType.Other):
                    retDesc = "其它";
                    break;
                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }
}
