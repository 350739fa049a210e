/*
 * Provides two independent label lookups, one for tag attribute types and one for resource types.
 * TagAttrTypeDescription returns 无类型 both for NoType and for unlisted values, so callers cannot
 * tell these apart by label. ResourcesTypeDescription gives NoType 默认类型 and unlisted values 无此类型.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 标签属性类型描述
    /// </summary>
    public class TagAttrTypeDescription
    {
        /// <summary>
        /// Tag attribute label lookup. It returns non-empty text on every path.
        /// </summary>
        public static string GetDescription(EnumTagAttrType enu)
        {
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumTagAttrType.NoType):
                    retDesc = "无类型";
                    break;
                case (EnumTagAttrType.CommonAttr):
                    retDesc = "公共属性";
                    break;
                case (EnumTagAttrType.TagTypeAttr):
                    retDesc = "纵向属性";
                    break;
                // Same text as NoType, so an unknown value reads like an explicit "no type".
                default:
                    retDesc = "无类型";
                    break;

            }

            return retDesc;
        }
    }



    /// <summary>
    /// 资源类型类型描述
    /// </summary>
    public class ResourcesTypeDescription
    {
        /// <summary>
        /// Resource-kind label lookup. It returns non-empty text on every path.
        /// </summary>
        public static string GetDescription(EnumResourcesType enu)
        {
            string retDesc = string.Empty;

            switch (enu)
            {
                // NoType is labelled 默认类型 here, unlike the 无类型 used for NoType in the tag lookup
                // above.
                case (EnumResourcesType.NoType):
                    retDesc = "默认类型";
                    break;
                case (EnumResourcesType.Book):
                    retDesc = "图书";
                    break;
                case (EnumResourcesType.Magazine):
                    retDesc = "杂志";
                    break;
                case (EnumResourcesType.Image):
                    retDesc = "图片";
                    break;
                case (EnumResourcesType.NewsPage):
                    retDesc = "报纸";
                    break;
                // Unlisted resource kinds get 无此类型, which is distinct from NoType's label.
                default:
                    retDesc = "无此类型";
                    break;

            }

            return retDesc;
        }
    }
}
