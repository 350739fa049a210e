/*
 * Accepts an optional sign followed only by digits, with no length limit: "+12" passes, while ""
 * and null fail.
 */
using System.Text.RegularExpressions;

namespace Privodex.Common
{
    /// <summary>
    /// 输入验证类
    /// </summary>
    public static class Input
    {
        /// <summary>
        /// 是否为整数(可带正负号)
        /// </summary>
        public static bool IsInteger(string strInput)
        {
            return !string.IsNullOrEmpty(strInput) && Regex.IsMatch(strInput, @"^[+-]?\d+$");
        }
    }
}
