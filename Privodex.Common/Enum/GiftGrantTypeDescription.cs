/*
 * Maps an EnumGiftGrantType to a Chinese label for how gifts or offers are granted, in one static
 * switch. Unlisted values return 无此类型.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 赠礼发放类型描述
    /// </summary>
    public class GiftGrantTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumGiftGrantType enu)
        {
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumGiftGrantType.ByActivity):
                    retDesc = "活动赠礼";
                    break;

                case (EnumGiftGrantType.ByFullCost):
                    retDesc = "消费满赠";
                    break;

                case (EnumGiftGrantType.BySendEveryone):
                    retDesc = "直接发放";
                    break;

                // ForAllOrder's label 全场优惠 describes a store-wide offer. The other three labels
                // describe ways of handing out gifts.
                case (EnumGiftGrantType.ForAllOrder):
                    retDesc = "全场优惠";
                    break;




                // Any grant type added to the enum without a case shows 无此类型.
                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }
}
