namespace Privodex.Common.Enum
{
    /// <summary>
    /// 商品珍藏结构类型
    /// </summary>
    public enum EnumGoodsEnshrineType : int
    {
        /// <summary>
        /// 默认值
        /// </summary>
        Default = 0,
        /// <summary>
        /// NoGuifang has the first bit, 1.
        /// </summary>
        NoGuifang = 1,
        /// <summary>
        /// 魔法化妆箱
        /// </summary>
        MagicMakeupBox = 2,
        /// <summary>
        /// 衣橱
        /// </summary>
        ClotheSpress = 4
    }
}
