namespace Privodex.Common.Enum
{
    /// <summary>
    /// 审核枚举 
    /// </summary>
    public enum EnumConfirmType : int
    {
        /// <summary>
        /// 没通过
        /// </summary>
        NotPass = 0,
        /// <summary>
        /// 等待审核
        /// </summary>
        WaitConfirm = 1,
        /// <summary>
        /// 通过  
        /// </summary>
        Pass = 2
    }
}
