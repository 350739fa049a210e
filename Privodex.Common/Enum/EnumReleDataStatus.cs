namespace Privodex.Common.Enum
{
    /// <summary>
    /// 后台上传数据的定版状态
    /// </summary>
    public enum EnumReleDataStatus
    {
        /// <summary>
        /// 非定版数据
        /// </summary>
        NotReleData = 1,
        /// <summary>
        /// 定版数据异常
        /// </summary>
        ErrorReleData = 2,
        /// <summary>
        /// 定版数据正常
        /// </summary>
        OkReleData = 4
    }
}
