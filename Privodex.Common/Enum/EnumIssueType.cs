namespace Privodex.Common.Enum
{
    /// <summary>
    /// 栏目信息类型
    /// </summary>
    public enum EnumIssueType
    {
        /// <summary>
        /// 无类型
        /// </summary>
        [System.ComponentModel.Description("无类型")]
        NoType = 0,
        /// <summary>
        /// 内部信息
        /// </summary>
        [System.ComponentModel.Description("内网")]
        InternalInfo = 1,
        /// <summary>
        /// 外部信息
        /// </summary>
        [System.ComponentModel.Description("外网")]
        OuterInfo = 2,
        /// <summary>
        /// 内外部信息
        /// </summary>
        [System.ComponentModel.Description("内外网")]
        InternalOuterInfo = 4
    }
}
