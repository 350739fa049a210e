using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 虚拟币充值原因
    /// </summary>
    public enum EnumRechargeReason
    {
        /// <summary>
        /// 无原因
        /// </summary>
        NoReason = 0,
        /// <summary>
        /// 自己充值
        /// </summary>
        RechargeSelf = 1,
        /// <summary>
        /// 返利
        /// </summary>
        Rebate = 2,
        /// <summary>
        /// 赢得奖品
        /// </summary>
        WinAPrize = 4
    }
}
