/*
 * Gives the Chinese label for an EnumCallbackType follow-up channel in one static switch. NoType
 * is labelled as needing no follow-up (不用回访). Values outside the listed members get the 无此类型
 * fallback. An explicit "none" and an unknown value therefore display differently.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 回访类型描述
    /// </summary>
    public class CallbackTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetCallbackTypeDescription(EnumCallbackType enu)
        {

            // Starts empty but is always replaced, because the switch has a default branch.
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumCallbackType.NoType):
                    retDesc = "不用回访";
                    break;

                case (EnumCallbackType.Phone):
                    retDesc = "电话回访";
                    break;

                case (EnumCallbackType.Message):
                    retDesc = "短信回访";
                    break;

                // Each channel case returns a fixed literal. The QQ and Weixin labels embed those
                // names as written.
                case (EnumCallbackType.QQ):
                    retDesc = "QQ回访";
                    break;

                case (EnumCallbackType.Weixin):
                    retDesc = "微信回访";
                    break;
                case (EnumCallbackType.Mail):
                    retDesc = "邮件回访";
                    break;
                default:
                    retDesc = "无此类型";
                    break;
            }
            return retDesc;
        }
    }
}
