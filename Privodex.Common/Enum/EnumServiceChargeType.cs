/*
 * Service fee modes of percentage, fixed quota and in kind, as single bits.
 */
namespace Privodex.Common.Enum
{
    /// <summary>
    /// 服务费计算方式
    /// </summary>
    public enum EnumServiceChargeType : int
    {
        Percentage = 1,
        FixedQuota = 2,
        InKind = 4
    }
}
