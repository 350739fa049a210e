/*
 * Labels the stages of a message's life: not sent, sending, sent, read, handled. Unlisted values
 * return an empty string.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 消息状态类型描述
    /// </summary>
    public class MessageStatusDescription
    {
        /// <summary>
        /// Each status maps to one fixed literal. Case order is only for reading and has no effect
        /// on the result.
        /// </summary>
        public static string GetDescription(EnumMessageStatus enu)
        {
            string retDesc = "";

            switch (enu)
            {
                case (EnumMessageStatus.NoSend):
                    retDesc = "未发送";
                    break;
                case (EnumMessageStatus.Sending):
                    retDesc = "正发送";
                    break;
                case (EnumMessageStatus.Sended):
                    retDesc = "已发送";
                    break;

                case (EnumMessageStatus.IsRead):
                    retDesc = "已阅读";
                    break;
                case (EnumMessageStatus.IsDeal):
                    retDesc = "已处理";
                    break;

                // Empty rather than 无此类型, which matches the mail-type lookup but differs from most
                // other description helpers.
                default:
                    retDesc = "";
                    break;
            }
            return retDesc;
        }
    }
}
