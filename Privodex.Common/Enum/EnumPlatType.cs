using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 支持平台类型:PC Web应用程序，微网站，微信，手机APP
    /// </summary>
    public enum EnumPlatType : int
    {
        /// <summary>
        /// 通用 
        /// </summary>
        [System.ComponentModel.Description("通用")]
        Common = 0,
        /// <summary>
        /// 微信公众号
        /// </summary>
        [System.ComponentModel.Description("公众号")]
        Weixin = 1,
        /// <summary>
        /// PC站点
        /// </summary>
        [System.ComponentModel.Description("PC站点")]
        PCSite = 2,
        /// <summary>
        /// 微站点 
        /// </summary>
        [System.ComponentModel.Description("微网站")]
        WeiZhan = 4,
        /// <summary>
        /// 手机应用
        /// </summary>
        [System.ComponentModel.Description("手机APP")]
        PhoneAPP = 8,
        /// <summary>
        /// PC应用
        /// </summary>
        [System.ComponentModel.Description("PC APP")]
        PCAPP = 16,
        /// <summary>
        /// 小程序
        /// </summary>
        [System.ComponentModel.Description("小程序")]
        SmallApp = 32
    }
}
