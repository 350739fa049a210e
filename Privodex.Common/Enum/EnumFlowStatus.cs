using System.ComponentModel;
namespace Privodex.Common.Enum
{
    /// <summary>
    /// 流程状态类型
    /// </summary>
    public enum EnumFlowStatus
    {
        #region 流程状态
        /// <summary>
        /// 废除
        /// </summary>
        [Description("作废")]
        Cancel = 0,
        /// <summary>
        /// 刚刚创建
        /// </summary>
        [Description("待启动")]
        NoStart = 1,
        /// <summary>
        /// 暂时停用
        /// </summary>
        [Description("暂停")]
        Pause = 2,
        /// <summary>
        /// 进行中
        /// </summary>
        [Description("审核中")]
        Start = 4,
        /// <summary>
        /// 已经完成了
        /// </summary>
        [Description("完成")]
        Completed = 8,
        #endregion
    }
}
