/*
 * Three value type tags; intType is 0, the default of an unset field.
 */
namespace Privodex.Common
{
    public enum RequestObjType
    {
        intType = 0,
        stringType = 1,
        floatType = 2
    }
}
