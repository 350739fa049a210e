/*
 * Maps an EnumPoliticsType affiliation code to its full Chinese label in one static switch. The
 * member names are short codes, and this switch is what ties each code to its label, so a wrong
 * case here shows the wrong affiliation without any error. NoType returns 无类型 while unlisted
 * values return 无此类型. Callers can therefore tell an unset value from an unknown one.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 政治面貌类型描述
    /// </summary>
    public class PoliticsTypeDesc
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumPoliticsType enu)
        {
            string retDesc = "";

            switch (enu)
            {
                // NoType is the explicit "unset" value and gets its own label, separate from the
                // fallback.
                case (EnumPoliticsType.NoType):
                    retDesc = "无类型";
                    break;

                // Zgdy and Zgybdy are distinct members with distinct labels; mixing up the two
                // cases would mislabel records silently.
                case (EnumPoliticsType.Zgdy):
                    retDesc = "中共党员";
                    break;

                case (EnumPoliticsType.Qunzhong):
                    retDesc = "群众";
                    break;

                case (EnumPoliticsType.Zgybdy):
                    retDesc = "中共预备党员";
                    break;

                case (EnumPoliticsType.Gqty):
                    retDesc = "共青团员";
                    break;


                // Each member from here through Wdprs has exactly one case and one label, so the
                // mapping stays one-to-one.
                case (EnumPoliticsType.Mgdy):
                    retDesc = "民革党员";
                    break;
                case (EnumPoliticsType.Mmdy):
                    retDesc = "民盟盟员";
                    break;
                case (EnumPoliticsType.Mjhy):
                    retDesc = "民建会员";
                    break;
                case (EnumPoliticsType.Mjinhy):
                    retDesc = "民进会员";
                    break;
                case (EnumPoliticsType.Ngddy):
                    retDesc = "农工党党员";
                    break;
                case (EnumPoliticsType.Zgddy):
                    retDesc = "致公党党员";
                    break;
                case (EnumPoliticsType.Jsxssy):
                    retDesc = "九三学社社员";
                    break;
                case (EnumPoliticsType.Tmmy):
                    retDesc = "台盟盟员";
                    break;
                case (EnumPoliticsType.Wdprs):
                    retDesc = "无党派人士";
                    break;
                // Reached only by values without a case.
                default:
                    retDesc = "无此类型";
                    break;
            }

            return retDesc;
        }
    }




}
