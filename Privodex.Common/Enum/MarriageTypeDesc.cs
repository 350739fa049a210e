/*
 * Maps a marital status (default, single, in a relationship, married, divorced) to its Chinese
 * label through one static switch with no shared state.
 */
using System;

namespace Privodex.Common.Enum
{
   /// <summary>
    /// 婚姻状况类型字典
   /// </summary>
   public class MarriageTypeDesc
   {
        /// <summary>
        /// 婚姻状况类型字典
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumMarriageType enu)
        {
            string desc = "";
            switch (enu)
            {
                // NoType has its own default-type label, which differs from the no-such-type text
                // that the default branch returns for values with no member.
                case EnumMarriageType.NoType:
                    desc = "默认类型";
                    break;
                case EnumMarriageType.Singlehood:
                    desc = "单身";
                    break;
                case EnumMarriageType.Loving:
                    desc = "恋爱中";
                    break;
                case EnumMarriageType.Married:
                    desc = "已婚";
                    break;
                case EnumMarriageType.Divorced:
                    desc = "离异";
                    break;
               default:
                    desc = "无此类型";
                    break;
            }
            return desc;
        }
    }
}
