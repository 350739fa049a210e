/*
 * Labels an article's data-linking state: not yet linked, failed or succeeded. Unlisted values
 * return 无此类型.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 文章关联状态描述
    /// </summary>
    public class ReleDataStatusDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumReleDataStatus enu)
        {
            // Always overwritten, because the switch ends in a default branch.
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumReleDataStatus.NotReleData):
                    retDesc = "尚未数据关联";
                    break;

                case (EnumReleDataStatus.ErrorReleData):
                    retDesc = "数据关联失败";
                    break;

                case (EnumReleDataStatus.OkReleData):
                    retDesc = "数据关联成功";
                    break;


                // Any value outside the three states gets 无此类型.
                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }
}
