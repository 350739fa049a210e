/*
 * Three comment states; NoStatus is zero, the default for an unset field.
 */
namespace Privodex.Common.Enum
{
    /// <summary>
    /// 评论状态
    /// </summary>
    public enum EnumCommentStatus
    {
        NoStatus = 0,
        ToSender = 1,
        ToAdmin = 2
    }
}
