using System;
using System.ComponentModel;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 支付类型(终生免费，付费永久使用，按年费，按月费，按天费，按次使用)
    /// </summary>
    public enum EnumPayType
    {
        /// <summary>
        /// 终身免费
        /// </summary>
        [Description("永久免费")]
        FreeForever = 1,
        /// <summary>
        /// 买断终生授权
        /// </summary>
        [Description("一次买断终生授权")]
        PayForever = 2,
        /// <summary>
        /// 按次付费
        /// </summary>
        [Description("按次付费")]
        PayPerTime = 4,
        /// <summary>
        /// 按天付费
        /// </summary>
        [Description("按天付费")]
        PayPerDay = 8,
        /// <summary>
        /// 按月付费
        /// </summary>
        [Description("按月付费")]
        PayPerMonth = 16,
        /// <summary>
        /// 按年付费
        /// </summary>
        [Description("按年付费")]
        PayPerYear = 32,
        /// <summary>
        /// 购买商品付款
        /// </summary>
        [Description("购买商品付款")]
        BuyGoods = 64,
        /// <summary>
        /// 账户充值
        /// </summary>
        [Description("账户充值")]
        RechargeAccount = 128,
        /// <summary>
        /// 退款
        /// </summary>
        [Description("退款")]
        Refund = 130
    }
}
