namespace Privodex.Common.Enum
{
    /// <summary>
    /// 编码类型
    /// </summary>
    public enum EnumEncodingType : int
    {
        /// <summary>
        /// 无类型
        /// </summary>
        None = 0,
        /// <summary>
        /// ASCII编码
        /// </summary>
        Ascii = 1,
        /// <summary>
        /// Unicode大端编码
        /// </summary>
        BigEndianUnicode = 2,
        /// <summary>
        /// 系统默认编码
        /// </summary>
        Default = 3,
        /// <summary>
        /// Unicode编码
        /// </summary>
        Unicode = 4,
        /// <summary>
        /// Utf32 and Utf7 are numbered in sequence with the others.
        /// </summary>
        Utf32 = 5,
        Utf7 = 6,
        /// <summary>
        /// Utf-8编码
        /// </summary>
        Utf8 = 7,
        /// <summary>
        /// 简体中文所用的编码
        /// </summary>
        Gb2312 = 8,
        /// <summary>
        /// Unlike most enums here, the values are sequential rather than bits; Gb18030 is the last
        /// one, 9.
        /// </summary>
        Gb18030 = 9
    }
}
