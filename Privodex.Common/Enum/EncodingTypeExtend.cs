/*
 * Converts an EnumEncodingType into a System.Text.Encoding instance. Most members map to the
 * built-in static encodings. The two GB members are looked up by name through
 * Encoding.GetEncoding. None falls back to UTF-8, and any unlisted value throws instead of
 * returning a default.
 */
using System;
using System.Text;
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    public class EncodingTypeExtend
    {
        /// <summary>
        /// Unlike the description helpers, this returns an object that callers use directly for
        /// encoding and decoding text. The choice of member therefore affects bytes, not just
        /// display.
        /// </summary>
        public static Encoding EncodingTypeToEncoding(EnumEncodingType type)
        {
            Encoding encoding;
            switch (type)
            {
                case EnumEncodingType.Ascii:
                    encoding = Encoding.ASCII;
                    break;
                case EnumEncodingType.BigEndianUnicode:
                    encoding = Encoding.BigEndianUnicode;
                    break;
                // Encoding.Default depends on the runtime: it is the system ANSI code page on .NET
                // Framework and UTF-8 on .NET Core and later. The same enum value can encode
                // differently across runtimes.
                case EnumEncodingType.Default:
                    encoding = Encoding.Default;
                    break;
                case EnumEncodingType.Unicode:
                    encoding = Encoding.Unicode;
                    break;
                case EnumEncodingType.Utf32:
                    encoding = Encoding.UTF32;
                    break;
                case EnumEncodingType.Utf7:
                    encoding = Encoding.UTF7;
                    break;
                case EnumEncodingType.Utf8:
                    encoding = Encoding.UTF8;
                    break;
                // GetEncoding throws ArgumentException when the runtime does not know the name. On
                // .NET Core and later, GB2312 and GB18030 are available only after a code-pages
                // encoding provider has been registered.
                case EnumEncodingType.Gb2312:
                    encoding = Encoding.GetEncoding("GB2312");
                    break;
                case EnumEncodingType.Gb18030:
                    encoding = Encoding.GetEncoding("GB18030");
                    break;
                // None is treated exactly like Utf8. A "no preference" value still yields a usable
                // encoding, never null.
                case EnumEncodingType.None:
                    encoding = Encoding.UTF8;
                    break;
                // An unlisted value such as (EnumEncodingType)99 throws. The exception carries the
                // parameter name and the offending value, and a null message makes the exception
                // use its default text.
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
            return encoding;
        }
    }
}
