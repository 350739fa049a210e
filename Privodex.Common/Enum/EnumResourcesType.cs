namespace Privodex.Common.Enum
{
    /// <summary>
    /// 知识来源:书籍、杂志、图片、新闻整理
    /// </summary>
    public enum EnumResourcesType : int
    {
        /// <summary>
        /// NoType is 0; the sources start at bit 1.
        /// </summary>
        NoType = 0,
        /// <summary>
        /// 书籍
        /// </summary>
        Book = 1,
        /// <summary>
        /// 杂志
        /// </summary>
        Magazine = 2,
        /// <summary>
        /// 图片
        /// </summary>
        Image = 4,
        /// <summary>
        /// 新闻网页
        /// </summary>
        NewsPage = 8
    }
}
