/*
 * Labels why an account was recharged: no reason, direct top-up, promotion rebate or prize.
 * Unlisted values return 无此类型.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 充值原因描述
    /// </summary>
    public class RechargeReasonDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumRechargeReason enu)
        {
            string retDesc = string.Empty;

            switch (enu)
            {
                // NoReason has its own label 无原因, distinct from the 无此类型 given to unlisted values.
                case (EnumRechargeReason.NoReason):
                    retDesc = "无原因";
                    break;

                case (EnumRechargeReason.RechargeSelf):
                    retDesc = "直接充值";
                    break;

                case (EnumRechargeReason.Rebate):
                    retDesc = "购物推广返利";
                    break;

                case (EnumRechargeReason.WinAPrize):
                    retDesc = "中奖";
                    break;

                // Catches any value without a case, including out-of-range casts.
                default:
                    retDesc = "无此类型";
                    break;
            }

            return retDesc;
        }
    }
}
