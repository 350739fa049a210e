namespace Privodex.Common.Enum
{
    /// <summary>
    /// 婚姻信息
    /// </summary>
    public enum EnumMarriageType : int
    {
        /// <summary>
        /// 无类型 
        /// </summary>
        NoType = 0,
        /// <summary>
        /// 单身
        /// </summary>
        Singlehood = 1,
        /// <summary>
        /// 恋爱中
        /// </summary>
        Loving = 2,
        /// <summary>
        /// 已婚
        /// </summary>
        Married = 4,
        /// <summary>
        /// 离异
        /// </summary>
        Divorced = 8
    }
}
