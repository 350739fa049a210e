namespace Privodex.Common.Enum
{
    /// <summary>
    /// 商品模式类型
    /// </summary>
    public enum EnumGoodsMode : int
    {
        /// <summary>
        /// Default is 0, which has no bit of its own.
        /// </summary>
        Default = 0,
        /// <summary>
        /// 实体商品
        /// </summary>
        EntityGoods = 1,
        /// <summary>
        /// 下载类数字化商品
        /// </summary>
        Digital4Down = 2,
        /// <summary>
        /// 会员资质类数字化商品
        /// </summary>
        Digital4Vip = 4,
        /// <summary>
        /// 充值卡
        /// </summary>
        Recharge = 8,
        /// <summary>
        /// AV视频在线(使用金盾视频防篡改系统)
        /// </summary>
        AVOnline = 16,
        /// <summary>
        /// 购买商品赠送商品
        /// </summary>
        GoodsGiftGoods = 32,
        /// <summary>
        /// 商品优惠券
        /// </summary>
        GoodsCoupon = 64,
        /// <summary>
        /// 店铺赠送商品
        /// </summary>
        ShopGiftGoods = 128,
        /// <summary>
        /// 店铺优惠券
        /// </summary>
        ShopCoupon = 138,
        /// <summary>
        /// 积分商品
        /// </summary>
        PointGoods = 148,
        /// <summary>
        /// 电子书商品
        /// </summary>
        Digital4Read = 150
    }
}
