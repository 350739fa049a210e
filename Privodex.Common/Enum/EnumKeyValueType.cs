namespace Privodex.Common.Enum
{
    /// <summary>
    /// 提供key-value数据介质备选类型
    /// </summary>
    public enum EnumKeyValueType
    {
        /// <summary>
        /// 右侧链接
        /// </summary>
        RightSitebar = 1,
        /// <summary>
        /// 左侧链接
        /// </summary>
        LeftSitebar = 2,
        /// <summary>
        /// 黑名单用户
        /// </summary>
        BlackList = 4,
        /// <summary>
        /// 友情站点链接
        /// </summary>
        AmitySites = 8,
        /// <summary>
        /// 短信消息
        /// </summary>
        SMS = 16,
        /// <summary>
        /// 用户积分值控制
        /// </summary>
        UserPoint = 32,
        /// <summary>
        /// 微信消息
        /// </summary>
        WeiXin = 64,
        /// <summary>
        /// 站点设置
        /// </summary>
        SiteSetting=128,
        /// <summary>
        /// 图片管理
        /// </summary>
        Photos = 140,
        /// <summary>
        /// 商品管理
        /// </summary>
        Goods = 150,
        /// <summary>
        /// 工作流管理
        /// </summary>
        Flow = 160,
        /// <summary>
        /// 企业管理
        /// </summary>
        Corp = 170,
        /// <summary>
        /// 个人管理
        /// </summary>
        Users = 180
    }
}
