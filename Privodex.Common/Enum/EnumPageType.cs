namespace Privodex.Common.Enum
{
    /// <summary>
    /// 网页类型
    /// </summary>
    public enum EnumPageType : int
    {
        /// <summary>
        /// 站点首页
        /// </summary>
        SiteIndex = 1,
        /// <summary>
        /// 栏目 
        /// </summary>
        NewsChannel = 2,
        /// <summary>
        /// 栏目列表
        /// </summary>
        NewsList = 4,
        /// <summary>
        /// 文章详情
        /// </summary>
        NewsDetail = 8,
        /// <summary>
        /// 文章图集
        /// </summary>
        NewsAlbum = 16,
        /// <summary>
        /// 文章搜索 
        /// </summary>
        NewsSearch = 32
    }
}
