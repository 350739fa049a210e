/*
 * Sort direction; Ascending is 0, so an unset value means ascending.
 */
using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 排序类型
    /// </summary>
    public enum EnumOrderByType
    {
        Ascending = 0,
        Descending = 1
    }
}
