using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// NoType is 0; the two kinds of attribute are 1 and 2.
    /// </summary>
    public enum EnumTagAttrType
    {
        /// <summary>
        /// 无类型
        /// </summary>
        NoType = 0,
        /// <summary>
        /// 通用属性
        /// </summary>
        CommonAttr = 1,
        /// <summary>
        /// 标签专属属性
        /// </summary>
        TagTypeAttr = 2
    }
}
