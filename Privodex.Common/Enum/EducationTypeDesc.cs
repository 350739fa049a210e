/*
 * Gives the Chinese label for an education level through one static switch, with nothing cached or
 * shared. The cases run from no education through primary, junior and senior secondary, vocational
 * secondary, junior college and undergraduate, up to master and doctoral study.
 */
using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 学历描述
    /// </summary>
    public class EducationTypeDesc
    {
        /// <summary>
        /// 学历字典
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumEducationType enu)
        {
            // Every branch overwrites this empty value, so the method always returns non-empty
            // text; a value with no case, for example a cast integer that matches no member, gets
            // the no-such-type label.
            string desc = "";
            switch (enu)
            {
                case EnumEducationType.NoType:
                    desc = "无学历";
                    break;
                case EnumEducationType.Xiaoxue:
                    desc = "小学";
                    break;
                case EnumEducationType.Chuzhong:
                    desc = "初中";
                    break;
                case EnumEducationType.Gaozhong:
                    desc = "高中";
                    break;
                case EnumEducationType.Zhongzhuan:
                    desc = "中专";
                    break;
                case EnumEducationType.Zhuanke:
                    desc = "专科";
                    break;
                case EnumEducationType.Benke:
                    desc = "本科";
                    break;
                case EnumEducationType.Shuoshi:
                    desc = "硕士研究生";
                    break;
                case EnumEducationType.Boshi:
                    desc = "博士研究生";
                    break;
                default:
                    desc = "无此类型";
                    break;
            }
            return desc;
        }
    }
}
