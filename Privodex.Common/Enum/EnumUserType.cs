using System;
using System.ComponentModel;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 记录用户状态类型
    /// </summary>
    public enum EnumUserType
    {
        /// <summary>
        /// NoType is 0, the default value.
        /// </summary>
        [Description("无类型")]
        NoType = 0,
        /// <summary>
        /// 个人用户
        /// </summary>
        [Description("个人")]
        Person = 1,
        /// <summary>
        /// 企业/公司用户
        /// </summary>
        [Description("企业/公司")]
        Corp = 2
    }
}
