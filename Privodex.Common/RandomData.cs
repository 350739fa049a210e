/*
 * Builds random alphanumeric strings from one shared Random, locked while drawing because Random
 * is not thread-safe, and time-based codes that can add four such characters.
 */
using System;
using System.Text;

namespace Privodex.Common
{
    /// <summary>
    /// 随机数据生成类
    /// </summary>
    public static class RandomData
    {
        private const string Chars = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private static readonly Random random = new Random();

        /// <summary>
        /// 生成指定长度的随机字母与数字
        /// </summary>
        public static string Str(int length)
        {
            StringBuilder sb = new StringBuilder(length);
            lock (random)
            {
                for (int i = 0; i < length; i++)
                {
                    // Next(62) returns an index from 0 to 61, so each character is drawn evenly
                    // from the 62 digits and letters.
                    sb.Append(Chars[random.Next(Chars.Length)]);
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// 生成以时间为标识的编号
        /// </summary>
        /// <param name="isAddRandom">是否在时间后追加随机字符</param>
        /// <param name="dateFormat">时间格式，如yyMMddHHmmssffff</param>
        public static string GetIdentityCode(bool isAddRandom, string dateFormat)
        {
            string code = DateTime.Now.ToString(dateFormat);
            // With the format yyMMddHHmmssffff the code is 16 characters long, or 20 when random
            // characters are added.
            return isAddRandom ? code + Str(4) : code;
        }
    }
}
