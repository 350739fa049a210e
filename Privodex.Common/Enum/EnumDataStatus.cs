namespace Privodex.Common.Enum
{
    /// <summary>
    /// 数据当前状态
    /// </summary>
    public enum EnumDataStatus
    {
        /// <summary>
        /// 默认值
        /// </summary>
        NoStatus = 0,
        /// <summary>
        /// 已删除
        /// </summary>
        Deleted = 1,
        /// <summary>
        /// 已停售
        /// </summary>
        IsStopped = 2,
        /// <summary>
        /// 上架：正常数据
        /// </summary>
        NormalData = 4,
        /// <summary>
        /// 上架并隐藏
        /// </summary>
        PutawayAndHidden = 8,
        /// <summary>
        /// 上架(待还是否进入回收站)
        /// </summary>
        Putaway = 16,
        /// <summary>
        /// 永久
        /// </summary>
        ForEver = 32
    }
}
