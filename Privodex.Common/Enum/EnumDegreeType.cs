namespace Privodex.Common.Enum
{
    /// <summary>
    /// 学位类型:学士、硕士、博士
    /// </summary>
    public enum EnumDegreeType : int
    {
        /// <summary>
        /// 无类型
        /// </summary>
        NoType = 0,
        /// <summary>
        /// 学士
        /// </summary>
        Xueshi = 1,
        /// <summary>
        /// 硕士
        /// </summary>
        Shuoshi = 2,
        /// <summary>
        /// 博士
        /// </summary>
        Boshi = 4
    }
}
