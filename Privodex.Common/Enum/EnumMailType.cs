namespace Privodex.Common.Enum
{
    /// <summary>
    /// 系统推送消息类型
    /// </summary>
    [System.ComponentModel.Description("消息类型")]
    public enum EnumMailType
    {
        /// <summary>
        /// 系统通知
        /// </summary>
        [System.ComponentModel.Description("系统通知")]
        Notice = 1,
        /// <summary>
        /// 私信
        /// </summary>
        [System.ComponentModel.Description("私信")]
        PrivateLetter = 2,
        /// <summary>
        /// 专题推送
        /// </summary>
        [System.ComponentModel.Description("专题推送")]
        SpecialNotice = 4,
        /// <summary>
        /// 广告推送
        /// </summary>
        [System.ComponentModel.Description("广告推送")]
        AdsNotice = 8
    }
}
