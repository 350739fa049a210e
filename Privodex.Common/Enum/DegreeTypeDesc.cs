/*
 * Returns the Chinese label for a degree level, from none through bachelor, master and doctor,
 * using a single static switch with no stored state.
 */
using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 学位流程描述
    /// </summary>
    public class DegreeTypeDesc
    {
        /// <summary>
        /// 学位字典
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumDegreeType enu)
        {
            // This empty start value is never returned: each listed member sets its own label, and
            // any other value, such as a cast integer with no member, gets the no-such-type text.
            string desc = "";
            switch (enu)
            {
                case EnumDegreeType.NoType:
                    desc = "无学位";
                    break;
                case EnumDegreeType.Xueshi:
                    desc = "学士学位";
                    break;
                case EnumDegreeType.Shuoshi:
                    desc = "硕士学位";
                    break;
                case EnumDegreeType.Boshi:
                    desc = "博士学位";
                    break;
                default:
                    desc = "无此类型";
                    break;
            }
            return desc;
        }
    }
}
