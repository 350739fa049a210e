namespace Privodex.Common.Enum
{
    /// <summary>
    /// 章节在线阅读方式
    /// </summary>
    public enum EnumChapterReadMode : int
    {
        /// <summary>
        /// 章节模式
        /// </summary>
        Chapter = 1,
        /// <summary>
        /// 文章模式
        /// </summary>
        Article = 2,
        /// <summary>
        /// 当前章节存在子集
        /// </summary>
        HadChild = 4,
        /// <summary>
        /// HadChildStreamRead has the next bit, 8, after HadChild.
        /// </summary>
        HadChildStreamRead = 8
    }
}
