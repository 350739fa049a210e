/*
 * Labels a category level (default, official, user, topic). The switch has no default branch, so
 * other values yield an empty string.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 分类层次类型描述
    /// </summary>
    public class ModuleLevelTypeDescription
    {
        /// <summary>
        /// Stateless lookup; it has no fallback text.
        /// </summary>
        public static string GetDescription(EnumModuleLevelType enu)
        {
            // Returned unchanged for any value outside the four cases, because nothing else
            // assigns it.
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumModuleLevelType.NoneType):
                    retDesc = "默认类别";
                    break;
                case (EnumModuleLevelType.CommonData):
                    retDesc = "官方分类(通用分类)";
                    break;
                case (EnumModuleLevelType.UserData):
                    retDesc = "用户分类";
                    break;
                case (EnumModuleLevelType.SpecialData):
                    retDesc = "专题专用";
                    break;

            }

            return retDesc;
        }
    }
}
