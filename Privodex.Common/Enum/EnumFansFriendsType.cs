namespace Privodex.Common.Enum
{
    /// <summary>
    /// 记录当前已该记录自己喜欢的择偶类型
    /// </summary>
    public enum EnumFansFriendsType : int
    {
        /// <summary>
        /// 兴趣相同
        /// </summary>
        SameInterest = 1,
        /// <summary>
        /// 朋友
        /// </summary>
        Friend = 2,
        /// <summary>
        /// 明星类
        /// </summary>
        Star = 4,
        /// <summary>
        /// 博学多才
        /// </summary>
        Knowledgeable = 8,
        /// <summary>
        /// 技术精通
        /// </summary>
        Skillful = 16,
        /// <summary>
        /// 幽默风趣
        /// </summary>
        Humorous = 32,
        /// <summary>
        /// 时尚
        /// </summary>
        Fashion = 64,
        /// <summary>
        /// 其他
        /// </summary>
        Others = 128
    }
}
