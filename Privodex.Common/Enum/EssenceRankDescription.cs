/*
 * Holds several lookups keyed on the eleven EnumEssenceRank members, Zero through Ten: two
 * identical star-rating label lists, a tiered member-title list, VIP labels, and an integer grade.
 * It also has one method keyed on EnumModuleType that computes a count. None of them hold state,
 * so they can be called in any order. Every method has a default branch, so out-of-range values
 * get a fallback instead of an exception. The fallback differs per method, which matters if
 * callers compare results.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 精华等级类型
    /// </summary>
    public class EssenceRankDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetGoodsDescription(EnumEssenceRank enu)
        {
            // Returns exactly the same label as GetDescription for every input, including the 无此类型
            // fallback. The two lists are separate copies, so an edit to one is not seen by
            // callers of the other.
            string retDesc = "";

            switch (enu)
            {
                // Zero is the non-essence state (非精华). One through Ten each add one star to the
                // label.
                case (EnumEssenceRank.EssenceRankZero):
                    retDesc = "非精华";
                    break;
                case (EnumEssenceRank.EssenceRankOne):
                    retDesc = "精华一星级";
                    break;
                case (EnumEssenceRank.EssenceRankTwo):
                    retDesc = "精华二星级";
                    break;
                case (EnumEssenceRank.EssenceRankThree):
                    retDesc = "精华三星级";
                    break;
                case (EnumEssenceRank.EssenceRankFour):
                    retDesc = "精华四星级";
                    break;

                case (EnumEssenceRank.EssenceRankFive):
                    retDesc = "精华五星级";
                    break;

                case (EnumEssenceRank.EssenceRankSix):
                    retDesc = "精华六星级";
                    break;
                case (EnumEssenceRank.EssenceRankSeven):
                    retDesc = "精华七星级";
                    break;
                case (EnumEssenceRank.EssenceRankEight):
                    retDesc = "精华八星级";
                    break;
                case (EnumEssenceRank.EssenceRankNine):
                    retDesc = "精华九星级";
                    break;

                case (EnumEssenceRank.EssenceRankTen):
                    retDesc = "精华十星级";
                    break;

                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }


        /// <summary>
        /// Star-rating label for a rank; for example, EssenceRankThree gives 精华三星级. Its output
        /// matches GetGoodsDescription case for case.
        /// </summary>
        public static string GetDescription(EnumEssenceRank enu)
        {
            string retDesc = "";

            switch (enu)
            {
                case (EnumEssenceRank.EssenceRankZero):
                    retDesc = "非精华";
                    break;
                case (EnumEssenceRank.EssenceRankOne):
                    retDesc = "精华一星级";
                    break;
                case (EnumEssenceRank.EssenceRankTwo):
                    retDesc = "精华二星级";
                    break;
                case (EnumEssenceRank.EssenceRankThree):
                    retDesc = "精华三星级";
                    break;
                case (EnumEssenceRank.EssenceRankFour):
                    retDesc = "精华四星级";
                    break;

                case (EnumEssenceRank.EssenceRankFive):
                    retDesc = "精华五星级";
                    break;

                case (EnumEssenceRank.EssenceRankSix):
                    retDesc = "精华六星级";
                    break;
                case (EnumEssenceRank.EssenceRankSeven):
                    retDesc = "精华七星级";
                    break;
                case (EnumEssenceRank.EssenceRankEight):
                    retDesc = "精华八星级";
                    break;
                case (EnumEssenceRank.EssenceRankNine):
                    retDesc = "精华九星级";
                    break;

                case (EnumEssenceRank.EssenceRankTen):
                    retDesc = "精华十星级";
                    break;

                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }

        /// <summary>
        /// 会员狼种
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetWolfDescription(EnumEssenceRank enu)
        {
            // Maps each rank to a member title that rises from Zero (lowest) to Ten (highest). The
            // fallback here is 无此狼种, not 无此类型, so code that detects unknown ranks by text must
            // check for this string.
            string retDesc = "";

            switch (enu)
            {
                case (EnumEssenceRank.EssenceRankZero):
                    retDesc = "外围野狼";
                    break;
                case (EnumEssenceRank.EssenceRankOne):
                    retDesc = "狼族成员";
                    break;
                case (EnumEssenceRank.EssenceRankTwo):
                    retDesc = "初级战狼";
                    break;
                case (EnumEssenceRank.EssenceRankThree):
                    retDesc = "中级战狼";
                    break;
                case (EnumEssenceRank.EssenceRankFour):
                    retDesc = "高级战狼";
                    break;

                case (EnumEssenceRank.EssenceRankFive):
                    retDesc = "狼族族长";
                    break;

                case (EnumEssenceRank.EssenceRankSix):
                    retDesc = "狼王";
                    break;
                case (EnumEssenceRank.EssenceRankSeven):
                    retDesc = "狼皇";
                    break;
                case (EnumEssenceRank.EssenceRankEight):
                    retDesc = "狼仙";
                    break;
                case (EnumEssenceRank.EssenceRankNine):
                    retDesc = "狼神";
                    break;

                case (EnumEssenceRank.EssenceRankTen):
                    retDesc = "圣狼";
                    break;

                default:
                    retDesc = "无此狼种";
                    break;
            }


            return retDesc;
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetVipDesc(EnumEssenceRank enu)
        {
            // Each label is a literal "VIP" followed by the rank's ordinal, for example
            // EssenceRankTen gives VIP10. An unlisted value gives 无此类型 rather than any VIP label.
            string retDesc = "";

            switch (enu)
            {
                case (EnumEssenceRank.EssenceRankZero):
                    retDesc = "VIP0";
                    break;
                case (EnumEssenceRank.EssenceRankOne):
                    retDesc = "VIP1";
                    break;
                case (EnumEssenceRank.EssenceRankTwo):
                    retDesc = "VIP2";
                    break;
                case (EnumEssenceRank.EssenceRankThree):
                    retDesc = "VIP3";
                    break;
                case (EnumEssenceRank.EssenceRankFour):
                    retDesc = "VIP4";
                    break;

                case (EnumEssenceRank.EssenceRankFive):
                    retDesc = "VIP5";
                    break;

                case (EnumEssenceRank.EssenceRankSix):
                    retDesc = "VIP6";
                    break;
                case (EnumEssenceRank.EssenceRankSeven):
                    retDesc = "VIP7";
                    break;
                case (EnumEssenceRank.EssenceRankEight):
                    retDesc = "VIP8";
                    break;
                case (EnumEssenceRank.EssenceRankNine):
                    retDesc = "VIP9";
                    break;

                case (EnumEssenceRank.EssenceRankTen):
                    retDesc = "VIP10";
                    break;

                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }

        /// <summary>
        /// 模型个数
        /// </summary>
        /// <param name="enumObj"></param>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static int GetModulesCount(EnumModuleType enumObj, int enumValue)
        {
            // Ignores EnumEssenceRank entirely. The result depends on the module type and, only
            // for News and Goods, on enumValue.
            int retInt = 0;

            switch (enumObj)
            {
                case EnumModuleType.News:
                    // Base of 3 plus the caller's value; for example, News with enumValue 2 gives
                    // 5.
                    retInt = 3 + enumValue;
                    break;
                case EnumModuleType.Goods:
                    // Base of 6 plus the caller's value; for example, Goods with enumValue 2 gives
                    // 8.
                    retInt = 6 + enumValue;
                    break;

                // Any other module type returns 3 and discards enumValue, so the same call with
                // enumValue 2 gives 3. enumValue is not range-checked, so a negative value lowers
                // the News and Goods results below their base.
                default:
                    retInt = 3;
                    break;
            }

            return retInt;
        }

        /// <summary>
        /// 会员等级值
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static int UserGradeValue(EnumEssenceRank enu)
        {
            // Converts a rank to its ordinal 0–10 through explicit cases rather than a cast. The
            // result therefore does not depend on the enum's underlying numbers; for example,
            // EssenceRankSeven gives 7.
            int retInt = 0;

            switch (enu)
            {
                case (EnumEssenceRank.EssenceRankZero):
                    retInt = 0;
                    break;
                case (EnumEssenceRank.EssenceRankOne):
                    retInt = 1;
                    break;
                case (EnumEssenceRank.EssenceRankTwo):
                    retInt = 2;
                    break;
                case (EnumEssenceRank.EssenceRankThree):
                    retInt = 3;
                    break;
                case (EnumEssenceRank.EssenceRankFour):
                    retInt = 4;
                    break;

                case (EnumEssenceRank.EssenceRankFive):
                    retInt = 5;
                    break;

                case (EnumEssenceRank.EssenceRankSix):
                    retInt = 6;
                    break;
                case (EnumEssenceRank.EssenceRankSeven):
                    retInt = 7;
                    break;
                case (EnumEssenceRank.EssenceRankEight):
                    retInt = 8;
                    break;
                case (EnumEssenceRank.EssenceRankNine):
                    retInt = 9;
                    break;

                case (EnumEssenceRank.EssenceRankTen):
                    retInt = 10;
                    break;

                // An unlisted value returns 0, the same as EssenceRankZero, so a 0 result cannot
                // distinguish the lowest rank from an unknown one.
                default:
                    retInt = 0;
                    break;
            }
            return retInt;
        }
    }
}
