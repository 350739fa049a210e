/*
 * Plain key/value pair structs that combine string or int keys with int or string values, with no
 * behaviour.
 */
namespace Privodex.Common.Struct
{
    public struct SKey_IValue
    {
        public string Key { get; set; }
        public int Value { get; set; }
    }
    public struct SKey_SValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
    public struct IKey_IValue
    {
        public int Key { get; set; }
        public int Value { get; set; }
    }
}
