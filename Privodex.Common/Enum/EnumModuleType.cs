namespace Privodex.Common.Enum
{
    /// <summary>
    /// 投票对象：针对ItemsVote表格里的ModuleId
    /// </summary>
    [System.ComponentModel.Description("投票对象：针对ItemsVote表格里的ModuleId")]
    public enum EnumModuleType
    {
        /// <summary>
        /// 新闻模块
        /// </summary>
        News = 1,
        /// <summary>
        /// 商品模块
        /// </summary>
        Goods = 2,
        /// <summary>
        /// 专题模块
        /// </summary>
        Special = 3,
        /// <summary>
        /// 视频模块
        /// </summary>
        Video = 4,
        /// <summary>
        /// 文件模块
        /// </summary>
        Files = 5,
        /// <summary>
        /// 微语模块
        /// </summary>
        OneWord = 6,
        /// <summary>
        /// 企业单位模块
        /// </summary>
        Company = 7,
        /// <summary>
        /// 知识模块
        /// </summary>
        Intelligence = 8,
        /// <summary>
        /// 活动模块
        /// </summary>
        Activity = 9,
        /// <summary>
        /// 答疑知识模块
        /// </summary>
        FAQs = 10,
        /// <summary>
        /// 杂志访谈模块
        /// </summary>
        Magazine = 11,
        /// <summary>
        /// 软件模块
        /// </summary>
        Software = 12,
        /// <summary>
        /// 优秀网站模块
        /// </summary>
        NavSites = 13,
        /// <summary>
        /// 用户模块
        /// </summary>
        Users = 14,
        /// <summary>
        /// 图片库模块
        /// </summary>
        Photos = 15,
        /// <summary>
        /// 共享版权模块
        /// </summary>
        CopyRight = 16,
        /// <summary>
        /// 用户事项
        /// </summary>
        UsersEvent = 17,
        /// <summary>
        /// 电子书章节
        /// </summary>
        Chapter = 18,
        /// <summary>
        /// 标签
        /// </summary>
        ItemsTags = 19,
        /// <summary>
        /// 品牌
        /// </summary>
        PinPai = 20,
        /// <summary>
        /// 品牌分店
        /// </summary>
        PinPaiStore = 21,
        /// <summary>
        /// 广告插件
        /// </summary>
        PluginAds = 22,
        /// <summary>
        /// 珍藏(糗事,全能百科)
        /// </summary>
        Enshrine = 23,
        /// <summary>
        /// 企业订单
        /// </summary>
        CompanyOrder = 24,

        /// <summary>
        /// 企业职位
        /// </summary>
        JobEvent = 25,

        /// <summary>
        /// 用户消息
        /// </summary>
        UsersMessage = 30
    }
}
