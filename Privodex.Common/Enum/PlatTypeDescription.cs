/*
 * Maps an EnumPlatType to a Chinese platform label. The switch has no default branch, so unlisted
 * values return an empty string.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// Stateless lookup class with one static method.
    /// </summary>
    public class PlatTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumPlatType enu)
        {
            // This empty string is the result for any platform without a case, because nothing
            // else assigns it.
            string retDesc = string.Empty;

            switch (enu)
            {
                // Common gets the generic label 通用; each remaining case names one specific
                // platform. A platform added to the enum stays blank until it gets a case here.
                case (EnumPlatType.Common):
                    retDesc = "通用";
                    break;
                case (EnumPlatType.Weixin):
                    retDesc = "微信";
                    break;
                case (EnumPlatType.PCSite):
                    retDesc = "PC站点";
                    break;
                case (EnumPlatType.WeiZhan):
                    retDesc = "微站";
                    break;
                case (EnumPlatType.PhoneAPP):
                    retDesc = "手机App";
                    break;

                case (EnumPlatType.PCAPP):
                    retDesc = "PC软件";
                    break;

                case (EnumPlatType.SmallApp):
                    retDesc = "小程序";
                    break;
            }
            return retDesc;
        }
    }
}
