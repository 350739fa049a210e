/*
 * Labels a version record (void, cached, ordinary, latest). NoType and unlisted values both return
 * 无此类型.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 版本类型描述
    /// </summary>
    public class VersionTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumVersionType enu)
        {
            string retDesc = string.Empty;

            switch (enu)
            {
                // NoType shares its label with the default branch, so it displays exactly like an
                // unknown type.
                case (EnumVersionType.NoType):
                    retDesc = "无此类型";
                    break;
                case (EnumVersionType.Cancel):
                    retDesc = "作废";
                    break;
                case (EnumVersionType.Cache):
                    retDesc = "缓存";
                    break;
                case (EnumVersionType.Common):
                    retDesc = "一般版本";
                    break;
                case (EnumVersionType.Last):
                    retDesc = "最新版本";
                    break;
                // Reached by any value without a case; the result is indistinguishable from
                // NoType.
                default:
                    retDesc = "无此类型";
                    break;

            }

            return retDesc;
        }
    }
}
