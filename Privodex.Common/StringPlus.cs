/*
 * String helpers: one converts full-width characters to half-width, the other splits on a single
 * separator and drops empty pieces.
 */
using System;

namespace Privodex.Common
{
    /// <summary>
    /// 字符串操作类
    /// </summary>
    public static class StringPlus
    {
        /// <summary>
        /// 全角字符转半角字符
        /// </summary>
        public static string ToDBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // The ideographic space 12288 maps to 32. Full-width forms 65281–65374 sit exactly
                // 65248 above ASCII 33–126, so full-width 'Ａ' (65313) becomes 'A' (65).
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                }
                else if (c[i] > 65280 && c[i] < 65375)
                {
                    c[i] = (char)(c[i] - 65248);
                }
            }
            return new string(c);
        }
        /// <summary>
        /// 按指定分隔符拆分字符串，略去空项
        /// </summary>
        public static string[] GetSubStringList(string str, char separator)
        {
            return str.Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
