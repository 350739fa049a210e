/*
 * Job application stages as single bits from 1 to 256, with Cancel as 0. The Description texts
 * pair a fail and a pass outcome for each step: qualification review, written exam, interview and
 * joining.
 */
using System;
using System.ComponentModel;

namespace Privodex.Common.Enum
{
    public enum EnumJobFlowStatus
    {
        #region 流程状态
        [Description("默认状态")]
        Cancel = 0,
        [Description("资格审查未通过")]
        IdentityAuditNo = 1,
        [Description("岗位已申请：待资格审查")]
        Sended = 2,
        [Description("资格已审查：待笔试")]
        IdentityAuditYes = 4,
        [Description("笔试未通过")]
        WrittenExamNo = 8,
        [Description("通过笔试：待面试")]
        WrittenExamYes = 16,
        [Description("面试未通过")]
        InterViewNo = 32,
        [Description("通过面试：待入职")]
        InterViewYes = 64,
        [Description("已录取：未入职")]
        TakingWorkNo = 128,
        [Description("已入职")]
        TakingWorkYes = 256
        #endregion
    }
}
