namespace Privodex.Common.Enum
{
    /// <summary>
    /// 记录当前已该记录自己喜欢的择偶类型
    /// </summary>
    public enum EnumFriendsType : int
    {
        /// <summary>
        /// 同学
        /// </summary>
        SchoolMate = 1,
        /// <summary>
        /// 家人
        /// </summary>
        Family = 2,
        /// <summary>
        /// 同事
        /// </summary>
        Workmate = 4,
        /// <summary>
        /// 女友类
        /// </summary>
        Girlfriend = 8,
        /// <summary>
        /// 其他
        /// </summary>
        Other = 16
    }
}
