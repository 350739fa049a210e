/*
 * Version states as single bits, with NoType as the zero default.
 */
namespace Privodex.Common.Enum
{
    public enum EnumVersionType
    {
        NoType = 0,
        Cancel = 1,
        Cache = 2,
        Common = 4,
        Last = 8
    }
}
