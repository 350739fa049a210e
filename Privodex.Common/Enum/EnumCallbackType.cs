namespace Privodex.Common.Enum
{
    /// <summary>
    /// 在线咨询回访方式
    /// </summary>
    public enum EnumCallbackType
    {
        /// <summary>
        /// 无类型
        /// </summary>
        NoType = 0,
        /// <summary>
        /// 电话回访
        /// </summary>
        Phone = 1,
        /// <summary>
        /// 短信回访
        /// </summary>
        Message = 2,
        /// <summary>
        /// QQ
        /// </summary>
        QQ = 4,
        /// <summary>
        /// 微信
        /// </summary>
        Weixin = 8,
        /// <summary>
        /// 邮件
        /// </summary>
        Mail = 16
    }
}
