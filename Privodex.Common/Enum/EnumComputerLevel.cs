namespace Privodex.Common.Enum
{
    /// <summary>
    /// 移动资费等级
    /// </summary>
    public enum EnumComputerLevel : int
    {
        /// <summary>
        /// 无等级
        /// </summary>
        NoLevel = 0,
        /// <summary>
        /// 1等级
        /// </summary>
        OneLevel = 1,
        /// <summary>
        /// 2等级 
        /// </summary>
        TwoLevel = 2,
        /// <summary>
        /// 3等级
        /// </summary>
        ThreeLevel = 4,
        /// <summary>
        /// 4等级
        /// </summary>
        FourLevel = 8
    }
}
