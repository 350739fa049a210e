namespace Privodex.Common.Enum
{
    /// <summary>
    /// 用户个人信息权限设置
    /// </summary>
    public enum EnumUsersEmpower
    {
        /// <summary>
        /// 全部用户
        /// </summary>
        ShowAll = 1,
        /// <summary>
        /// 朋友可见 
        /// </summary>
        ShowToFriends = 2,
        /// <summary>
        /// 朋友和粉丝可见
        /// </summary>
        ShowToFriendsFans = 4,
        /// <summary>
        /// 登陆用户可见
        /// </summary>
        ShowToLoginUsers = 8
    }
}
