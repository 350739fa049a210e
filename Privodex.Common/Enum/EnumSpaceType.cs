namespace Privodex.Common.Enum
{
    /// <summary>
    /// 用户个人空间类型
    /// </summary>
    public enum EnumSpaceType
    {
        /// <summary>
        /// 个人管理中心
        /// </summary>
        MySpace = 1,
        /// <summary>
        /// 书房
        /// </summary>
        MyBookroom = 2,
        /// <summary>
        /// 保健屋
        /// </summary>
        MyHealth = 4,
        /// <summary>
        /// 厨房
        /// </summary>
        MyKitchen = 8,
        /// <summary>
        /// 宝剑宠物
        /// </summary>
        MyBaobei = 16,
        /// <summary>
        /// 我的衣柜
        /// </summary>
        MyClothespress = 32,
        /// <summary>
        /// 我的化妆镜
        /// </summary>
        MyMagicbox = 64
    }
}
