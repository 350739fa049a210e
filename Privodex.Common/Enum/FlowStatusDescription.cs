/*
 * Translates a workflow status into the Chinese text shown to users. Unlike the other lookups, the
 * method is named FlowStatusDesc rather than GetDescription, so callers must use that name.
 */
using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 流程状态描述
    /// </summary>
    public class FlowStatusDescription
    {
        /// <summary>
        /// 根据流程状态获取中文意思
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string FlowStatusDesc(EnumFlowStatus enu)
        {
            // Start is labelled as under review, and Pause, Cancel and Completed as paused, voided
            // and finished. The seed matches the default branch's not-found text.
            string desc = "不不存在该类型！";
            switch (enu)
            {
                case EnumFlowStatus.Cancel:
                    desc = "已作废";
                    break;
                case EnumFlowStatus.NoStart:
                    desc = "待启动";
                    break;
                case EnumFlowStatus.Pause:
                    desc = "已暂停";
                    break;
                case EnumFlowStatus.Start:
                    desc = "审核中";
                    break;
                case EnumFlowStatus.Completed:
                    desc = "已完成";
                    break;               
                default:
                    desc = "不不存在该类型！";
                    break;
            }
            return desc;
        }
    }
}
