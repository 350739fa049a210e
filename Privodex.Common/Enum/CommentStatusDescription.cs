/*
 * Labels an EnumCommentStatus from two viewpoints: GetUserCmtStatusDesc for the user side and
 * GetAdminCmtStatusDesc for the admin side. Both map NoStatus to 已阅 (read) but swap the other two.
 * ToSender reads 待读 (to read) for the user and 已发送 (sent) for the admin; ToAdmin is the reverse.
 * Unlisted values give an empty string rather than a "no such type" label, so callers should
 * expect "".
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 评论状态类型描述
    /// </summary>
    public class CommentStatusDescription
    {
        /// <summary>
        /// Use this in the user's view. Calling the admin version there would flip 待读 and 已发送 for
        /// ToSender and ToAdmin.
        /// </summary>
        public static string GetUserCmtStatusDesc(EnumCommentStatus enu)
        {

            string retDesc = "";


            switch (enu)
            {
                // NoStatus reads 已阅 in both views; only the two directional statuses differ
                // between them.
                case (EnumCommentStatus.NoStatus):
                    retDesc = "已阅";
                    break;

                case (EnumCommentStatus.ToSender):
                    retDesc = "待读";
                    break;
                case (EnumCommentStatus.ToAdmin):
                    retDesc = "已发送";
                    break;
                default:
                    retDesc = "";
                    break;
            }
            return retDesc;
        }


        /// <summary>
        /// Mirror of the user version. For example, ToAdmin gives 待读 here but 已发送 in
        /// GetUserCmtStatusDesc.
        /// </summary>
        public static string GetAdminCmtStatusDesc(EnumCommentStatus enu)
        {

            string retDesc = "";



            switch (enu)
            {
                case (EnumCommentStatus.NoStatus):
                    retDesc = "已阅";
                    break;

                case (EnumCommentStatus.ToSender):
                    retDesc = "已发送";
                    break;
                case (EnumCommentStatus.ToAdmin):
                    retDesc = "待读";
                    break;
                // As in the user version, an unknown status yields an empty label, not an error
                // text.
                default:
                    retDesc = "";
                    break;
            }

            return retDesc;
        }
    }
}
