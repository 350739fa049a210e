/*
 * Labels the states of a knowledge-base order in Chinese. The states form a chain: published,
 * reviewed, assigned, accepted, handled and rated. Each in-progress label pairs the step that is
 * done with the step now awaited, and the region markers only group the code.
 */
using System;

namespace Privodex.Common.Enum
{
    #region 【知识库订单状态】
    
    /// <summary>
    /// 【知识库订单状态】
    /// </summary>
    public class OrderFlowStatus
    {
        /// <summary>
        /// 【知识库订单流程状态】
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumOrderFlowStatus enu)
        {
            // Every branch overwrites string.Empty, so the method never returns an empty string.
            string desc = string.Empty;
            switch (enu)
            {
                case EnumOrderFlowStatus.NoStatus:
                    desc = "默认状态";
                    break;
                // For example, Issued reads as published and awaiting review, while Dealed and
                // Remark name only the finished step because nothing further is pending.
                case EnumOrderFlowStatus.Issued:
                    desc = "已发布:待审阅";
                    break;
                case EnumOrderFlowStatus.Readed:
                    desc = "已审阅:待派单";
                    break;
                case EnumOrderFlowStatus.Assigned:
                    desc = "已派单:待接单";
                    break;
                case EnumOrderFlowStatus.Received:
                    desc = "已接单:处理中";
                    break;
                case EnumOrderFlowStatus.Dealed:
                    desc = "已处理";
                    break;
                case EnumOrderFlowStatus.Remark:
                    desc = "已评价";
                    break;
                default:
                    desc = "无此类型";
                    break;
            }
            return desc;
        }
    } 
    #endregion
}
