/*
 * Labels an EnumMailType message kind (system notice, private letter, topic push, ad push).
 * Unlisted values return an empty string rather than 无此类型, so a blank label signals an unknown
 * mail type.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 消息类型描述
    /// </summary>
    public class MailTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumMailType enu)
        {
            string retDesc = "";

            switch (enu)
            {
                case (EnumMailType.Notice):
                    retDesc = "系统通知";
                    break;

                case (EnumMailType.PrivateLetter):
                    retDesc = "私信";
                    break;
                case (EnumMailType.SpecialNotice):
                    retDesc = "专题推送";
                    break;

                case (EnumMailType.AdsNotice):
                    retDesc = "广告推送";
                    break;

                // The empty fallback means a caller that displays the label shows nothing for an
                // unknown type.
                default:
                    retDesc = "";
                    break;
            }


            return retDesc;
        }
    }
}
