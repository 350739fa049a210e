namespace Privodex.Common.Enum
{
    /// <summary>
    /// 礼品赠送的形式
    /// </summary>
    public enum EnumGiftGrantType : int
    {
        /// <summary>
        /// 活动赠送
        /// </summary>
        ByActivity = 1,
        /// <summary>
        /// 按消费额赠送
        /// </summary>
        ByFullCost = 2,
        /// <summary>
        /// 赠送全体人员
        /// </summary>
        BySendEveryone = 4,
        /// <summary>
        /// 对于所有订单进行赠送
        /// </summary>
        ForAllOrder = 8
    }
}
