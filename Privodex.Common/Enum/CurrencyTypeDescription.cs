/*
 * Maps an EnumCurrencyType to the Chinese name of the currency in one static switch. Unlisted
 * values return 无此类型.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 货币类型描述
    /// </summary>
    public class CurrencyTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumCurrencyType enu)
        {
            // Always overwritten, because the switch below ends in a default branch.
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumCurrencyType.ChinaYuan):
                    retDesc = "人民币";
                    break;

                case (EnumCurrencyType.USADollar):
                    retDesc = "美元";
                    break;

                case (EnumCurrencyType.Euro):
                    retDesc = "欧元";
                    break;

                case (EnumCurrencyType.JPYen):
                    retDesc = "日元";
                    break;

                case (EnumCurrencyType.KRWCNY):
                    retDesc = "韩元";
                    break;


                // Any currency member without a case, including one added to the enum later, shows
                // 无此类型 until a case is written for it.
                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }
}
