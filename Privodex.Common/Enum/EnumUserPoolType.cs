namespace Privodex.Common.Enum
{
    /// <summary>
    /// 应聘人人才池类别
    /// </summary>
    public enum EnumUserPoolType
    {
        /// <summary>
        /// 无类型
        /// </summary>
        NoType = 0,
        /// <summary>
        /// 应届毕业生
        /// </summary>
        FreshGraduate = 1,
        /// <summary>
        /// 非应届毕业生
        /// </summary>
        NonFreshGraduate = 2,
        /// <summary>
        /// 海归(应届毕业生)
        /// </summary>
        AbroadFreshGraduate = 4,
        /// <summary>
        /// 海归(非应届毕业生)
        /// </summary>
        AbroadNonFreshGraduate = 8
    }
}
