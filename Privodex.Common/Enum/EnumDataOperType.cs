namespace Privodex.Common.Enum
{
    /// <summary>
    /// 商品数据操作来源
    /// </summary>
    public enum EnumDataOperType
    {
        /// <summary>
        /// 本平台创建
        /// </summary>
        CreateSelf = 1,
        /// <summary>
        /// 用户手工填写
        /// </summary>
        UserHandwork = 2,
        /// <summary>
        /// 交换
        /// </summary>
        Exchange = 4
    }
}
