/*
 * Labels how a service fee is charged: as a percentage, a fixed amount or in kind. Unlisted values
 * return 无此类型.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 服务收费类型描述
    /// </summary>
    public class SerViceChargeTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumServiceChargeType enu)
        {
            // Always overwritten, because the switch has a default branch.
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumServiceChargeType.Percentage):
                    retDesc = "百分比";
                    break;

                case (EnumServiceChargeType.FixedQuota):
                    retDesc = "固定额度";
                    break;

                case (EnumServiceChargeType.InKind):
                    retDesc = "实物";
                    break;

                // Reached by any charge type without a case.
                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }
}
