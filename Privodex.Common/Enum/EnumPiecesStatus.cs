namespace Privodex.Common.Enum
{
    /// <summary>
    /// 升级包状态类型
    /// </summary>
    public enum EnumPiecesStatus : int
    {
        /// <summary>
        /// 非升级包
        /// </summary>
        NotPieces = 1,
        /// <summary>
        /// 升级包异常
        /// </summary>
        ErrorPieces = 2,
        /// <summary>
        /// 升级包正常
        /// </summary>
        OkPieces = 4
    }
}
