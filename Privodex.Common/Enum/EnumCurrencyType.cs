namespace Privodex.Common.Enum
{
    /// <summary>
    /// 货币类型:中国、美国、欧盟、日本、韩国
    /// </summary>
    public enum EnumCurrencyType : int
    {
        /// <summary>
        /// 人民币
        /// </summary>
        ChinaYuan = 1,
        /// <summary>
        /// 美元
        /// </summary>
        USADollar = 2,
        /// <summary>
        /// 欧元
        /// </summary>
        Euro = 4,
        /// <summary>
        /// 日元
        /// </summary>
        JPYen = 8,
        /// <summary>
        /// 韩币
        /// </summary>
        KRWCNY = 16
    }
}
