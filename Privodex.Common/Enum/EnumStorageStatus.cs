namespace Privodex.Common.Enum
{
    /// <summary>
    /// 仓库状态类型
    /// </summary>
    public enum EnumStorageStatus
    {
        /// <summary>
        /// 默认值
        /// </summary>
        [System.ComponentModel.Description("默认值")]
        NoneStatus = 0,
        /// <summary>
        /// 已被停用
        /// </summary>
        [System.ComponentModel.Description("停用")]
        IsStopped = 1,
        /// <summary>
        /// 尚未使用(审核确认使用状态)
        /// </summary>
        [System.ComponentModel.Description("尚未激活")]
        Inactive = 2,
        /// <summary>
        /// 在使用中的状态
        /// </summary>
        [System.ComponentModel.Description("正在使用")]
        Active = 4,
        /// <summary>
        /// 当前仓库已满不可在继续使用
        /// </summary>
        [System.ComponentModel.Description("已满")]
        Filled = 8
    }
}
