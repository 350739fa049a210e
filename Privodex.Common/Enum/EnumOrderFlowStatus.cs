using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 订单流转状态类型
    /// </summary>
    public enum EnumOrderFlowStatus
    {
        /// <summary>
        /// 未知状态
        /// </summary>
        NoStatus = 0,
        /// <summary>
        /// 发出
        /// </summary>
        Issued = 1,
        /// <summary>
        /// 已阅读
        /// </summary>
        Readed = 2,
        /// <summary>
        /// 已经分配
        /// </summary>
        Assigned = 4,
        /// <summary>
        /// 已经收到
        /// </summary>
        Received = 8,
        /// <summary>
        /// 处理完成
        /// </summary>
        Dealed = 16,
        /// <summary>
        /// 备注
        /// </summary>
        Remark = 32
    }
}
