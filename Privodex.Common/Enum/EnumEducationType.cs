namespace Privodex.Common.Enum
{
    /// <summary>
    /// 学历类型:小学、初中、高中、中专、专科、本科、硕士、博士
    /// </summary>
    public enum EnumEducationType : int
    {
        /// <summary>
        /// 无类型
        /// </summary>
        NoType = 0,
        /// <summary>
        /// 小学
        /// </summary>
        Xiaoxue = 1,
        /// <summary>
        /// 初中
        /// </summary>
        Chuzhong = 2,
        /// <summary>
        /// 高中
        /// </summary>
        Gaozhong = 4,
        /// <summary>
        /// 中专
        /// </summary>
        Zhongzhuan = 8,
        /// <summary>
        /// 专科
        /// </summary>
        Zhuanke = 16,
        /// <summary>
        /// 本科
        /// </summary>
        Benke = 32,
        /// <summary>
        /// 硕士
        /// </summary>
        Shuoshi = 64,
        /// <summary>
        /// 博士
        /// </summary>
        Boshi = 128
    }
}
