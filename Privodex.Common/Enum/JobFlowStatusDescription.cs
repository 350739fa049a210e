/*
 * Describes each stage of a job application in Chinese, from submission through qualification
 * review, written exam and interview to offer and onboarding. Each stage has a failed member and a
 * passed member, and each passed label also names the next stage awaited, so the label alone shows
 * where the applicant stands.
 */
using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 流程状态描述
    /// </summary>
    public class JobFlowStatusDescription
    {
        /// <summary>
        /// 根据状态获取中文意思
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string JobFlowStatusDesc(EnumJobFlowStatus enu)
        {
            string desc = "不不存在该类型！";
            switch (enu)
            {
                // Cancel is labelled as the default state, not as cancelled, so matching on the
                // displayed text will not find a cancellation.
                case EnumJobFlowStatus.Cancel:
                    desc = "默认状态";
                    break; 
                case EnumJobFlowStatus.Sended:
                    desc = "岗位已申请：待资格审查";
                    break; 
                case EnumJobFlowStatus.IdentityAuditNo:
                    desc = "资格审查未通过";
                    break; 
                case EnumJobFlowStatus.IdentityAuditYes:
                    desc = "资格已审查：待笔试";
                    break; 
                case EnumJobFlowStatus.WrittenExamNo:
                    desc = "笔试未通过";
                    break; 
                case EnumJobFlowStatus.WrittenExamYes:
                    desc = "已笔试：待面试";
                    break; 
                case EnumJobFlowStatus.InterViewNo:
                    desc = "面试未通过";
                    break; 
                case EnumJobFlowStatus.InterViewYes:
                    desc = "已面试：待录取";
                    break; 
                // TakingWorkNo still means the applicant was admitted and only the start of work
                // is pending, so unlike the other No members it is not a rejection.
                case EnumJobFlowStatus.TakingWorkNo:
                    desc = "已录取：未入职";
                    break; 
                case EnumJobFlowStatus.TakingWorkYes:
                    desc = "已入职";
                    break; 
                default:
                    desc = "不不存在该类型！";
                    break;
            }
            return desc;
        }
    }
}
