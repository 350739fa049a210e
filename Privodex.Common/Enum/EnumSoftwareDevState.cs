using System;
using System.ComponentModel;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// Development states, each with its own bit and a Description label.
    /// </summary>
    public enum EnumSoftwareDevState
    {
        /// <summary>
        /// 申请中：根据用户需求上报信息
        /// </summary>
        [Description("申请中")]
        Applying = 1,
        /// <summary>
        /// 不符合公司平台的可行性，不被立项（申请权限作废状态）
        /// </summary>
        [Description("作废无效")]
        Void = 2,
        /// <summary>
        /// 研发进行中：已经开始着手研发
        /// </summary>
        [Description("研发中")]
        Developing=4,
        /// <summary>
        /// 测试中：Bug,功能测试等等
        /// </summary>
        [Description("测试中")]
        Testing=8,
        /// <summary>
        /// 研发已经完成
        /// </summary>
        [Description("完成并打包中")]
        Developed = 16,
        /// <summary>
        /// 已经上市
        /// </summary>
        [Description("已经上市")]
        IntheMarket=32
    }
}
