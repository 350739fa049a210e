namespace Privodex.Common.Enum
{
    /// <summary>
    /// 外语水平等级
    /// </summary>
    public enum EnumWaiyuLevel
    {
        /// <summary>
        /// 无等级
        /// </summary>
        NoLevel = 0,
        /// <summary>
        /// 普通4级
        /// </summary>
        Common4 = 1,
        /// <summary>
        /// 普通6级
        /// </summary>
        Common6 = 2,
        /// <summary>
        /// 专业4级
        /// </summary>
        Major4 = 4,
        /// <summary>
        /// 专业8级
        /// </summary>
        Major8 = 8
    }
}
