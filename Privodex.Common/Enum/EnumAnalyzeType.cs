/*
 * Statistics granularity from year down to hour as single bits, with NoType as zero.
 */
namespace Privodex.Common.Enum
{
    /// <summary>
    /// 统计分析类型
    /// </summary>
    public enum EnumAnalyzeType : int
    {
        NoType = 0,
        Yearly = 1,
        Monthly = 2,
        Weekly = 4,
        Daily = 8,
        Hourly = 16
    }
}
