/*
 * Turns a confirmation state (not passed, awaiting confirmation, passed) into its Chinese label
 * through one static switch with no shared state.
 */
using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 确认状态描述
    /// </summary>
    public class ConfirmTypeDesc
    {
        /// <summary>
        /// 获取确认状态的中文描述
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumConfirmType enu)
        {
            string desc = "";
            switch (enu)
            {
                case EnumConfirmType.NotPass:
                    desc = "未通过";
                    break;
                case EnumConfirmType.WaitConfirm:
                    desc = "待确认";
                    break;
                case EnumConfirmType.Pass:
                    desc = "通过";
                    break;
                // Unlike most of the sibling lookups, an unknown value returns an empty string
                // here rather than a not-found label.
                default:
                    desc = "";
                    break;
            }
            return desc;
        }
    }
}
