using System;
using System.ComponentModel;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// Registration and account states are bits 1 to 8, and presence states are bits 16 to 128.
    /// </summary>
    [Description("用户状态类型")]
    public enum EnumUserStatus
    {
        /// <summary>
        /// 数据库默认状态，不需要审核，直接验证
        /// </summary>
        [Description("刚刚注册等待验证")]
        Register = 1,
        /// <summary>
        /// 冻结若干时间（一旦冻结，则不会再自动解冻，必须申请后才可开放账号）
        /// </summary>
        [Description("用户处于冻结若干时间状态（一旦冻结，必须申请后才可开放账号）")]
        Freeze4Days = 2,
        /// <summary>
        /// 被管理员停用
        /// </summary>
        [Description("用户处于停用状态")]
        Stopped = 4,
        /// <summary>
        /// 正常活跃状态
        /// </summary>
        [Description("用户处于活跃状态")]
        Active = 8,
        /// <summary>
        /// 在线
        /// </summary>
        [Description("在线")]
        OnLine = 16,
        /// <summary>
        /// 隐身
        /// </summary>
        [Description("隐身")]
        Hiding = 32,
        /// <summary>
        /// 忙碌
        /// </summary>
        [Description("忙碌")]
        Busy = 64,
        /// <summary>
        /// 离开
        /// </summary>
        [Description("离开")]
        Leaving = 128,
        /// <summary>
        /// 不在线
        /// </summary>
        [Description("不在线")]
        OffLine = 138,
        /// <summary>
        /// 被删除(自动用户：程序定义的)
        /// </summary>
        [Description("删除")]
        Deleted = 148
    }
}
