/*
 * Maps an EnumUserType to 个人 for Person or 企业 for Corp. Unlisted values get 没有该种类型, which is
 * worded differently from the 无此类型 used elsewhere, so callers matching on fallback text need this
 * exact string.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 用户类型描述
    /// </summary>
    public class UserTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumUserType enu)
        {
            string retDesc = "";

            switch (enu)
            {
                case (EnumUserType.Person):
                    retDesc = "个人";
                    break;

                case (EnumUserType.Corp):
                    retDesc = "企业";
                    break;


                // The only fallback of this wording in these helpers.
                default:
                    retDesc = "没有该种类型";
                    break;
            }


            return retDesc;
        }
    }
}
