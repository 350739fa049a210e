/*
 * Returns the Chinese label for a talent-pool category through a single static switch; the
 * categories separate fresh graduates from others and domestic study from study abroad.
 */
using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 人才库保护期流程描述
    /// </summary>
    public class UserPoolTypeDesc
    {
        /// <summary>
        /// 人才库保护期字典
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumUserPoolType enu)
        {
            // Every case, including NoType with its no-type text, replaces this blank, and
            // unlisted values get the no-such-type text, so the method never returns empty.
            string desc = "";
            switch (enu)
            {
                case EnumUserPoolType.NoType:
                    desc = "无类型";
                    break;
                case EnumUserPoolType.FreshGraduate:
                    desc = "应届生";
                    break;
                case EnumUserPoolType.NonFreshGraduate:
                    desc = "非应届生";
                    break;
                case EnumUserPoolType.AbroadFreshGraduate:
                    desc = "留学应届生";
                    break;
                case EnumUserPoolType.AbroadNonFreshGraduate:
                    desc = "留学非应届生";
                    break;
                default:
                    desc = "无此类型";
                    break;
            }
            return desc;
        }
    }
}
