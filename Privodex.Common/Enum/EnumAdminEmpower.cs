using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 管理员部门权限
    /// </summary>
    public enum EnumAdminEmpower
    {
        /// <summary>
        /// 无操作类型
        /// </summary>
        [System.ComponentModel.Description("无操作")]
        NoOperate = 0,
        /// <summary>
        /// 查
        /// </summary>
        [System.ComponentModel.Description("查")]
        Query = 1,
        /// <summary>
        /// 增
        /// </summary>
        [System.ComponentModel.Description("增")]
        Add = 2,
        /// <summary>
        /// 删
        /// </summary>
        [System.ComponentModel.Description("删")]
        Delete = 4,
        /// <summary>
        /// 改
        /// </summary>
        [System.ComponentModel.Description("改")]
        Modify = 8,
        /// <summary>
        /// 审核冻结部署
        /// </summary>
        [System.ComponentModel.Description("审")]
        Verify = 16,
        /// <summary>
        /// 锁定
        /// </summary>
        [System.ComponentModel.Description("锁")]
        Locked = 32,
        /// <summary>
        /// 上架
        /// </summary>
        [System.ComponentModel.Description("上架")]
        Putaway = 64,
        /// <summary>
        /// 下载
        /// </summary>
        [System.ComponentModel.Description("下载")]
        Down = 128
    }
}
