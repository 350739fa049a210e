namespace Privodex.Common.Enum
{
    /// <summary>
    /// 商品交易类型
    /// </summary>
    [System.ComponentModel.Description("人物特征类型")]
    public enum EnumGoodsDealType : int
    {
        /// <summary>
        /// 普通交易
        /// </summary>
        CommonDeal = 1,
        /// <summary>
        /// 拍卖
        /// </summary>
        Auction = 2,
        /// <summary>
        /// 团购
        /// </summary>
        Groupon = 4,
        /// <summary>
        /// 秒杀
        /// </summary>
        Seckill = 8,
        /// <summary>
        /// 积分兑换
        /// </summary>
        ScoreTeam = 16,
        /// <summary>
        /// 限时抢购
        /// </summary>
        Promotion = 32,
        /// <summary>
        /// 限时抢购
        /// </summary>
        Expire = 1024
    }
}
