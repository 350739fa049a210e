namespace Privodex.Common.Enum
{
    /// <summary>
    /// 人物特征类型:场合、性格、体型、肤色、发型、籍贯、目标月薪
    /// </summary>
    [System.ComponentModel.Description("人物特征类型")]
    public enum EnumFeatureType
    {
        /// <summary>
        /// 场合
        /// </summary>
        Occasion = 1,

        /// <summary>
        /// 性格
        /// </summary>
        Character = 2,

        /// <summary>
        /// 体型
        /// </summary>
        BodyType = 4,
        /// <summary>
        /// 肤色
        /// </summary>
        SkinColor = 8,
        /// <summary>
        /// 发型
        /// </summary>
        HairStyle = 16,
        /// <summary>
        /// 企业性质
        /// </summary>
        CompanyProperty = 32,
        /// <summary>
        /// 注册资本
        /// </summary>
        Fund = 64,
        /// <summary>
        /// 员工数量
        /// </summary>
        EmployeeNum = 128,
        /// <summary>
        /// 时节类型
        /// </summary>
        Season = 140,
        /// <summary>
        /// 婚姻状态
        /// </summary>
        Marriage = 150,
        /// <summary>
        /// 登陆错误信息
        /// </summary>
        LoginError = 160,
        /// <summary>
        /// 好异性友
        /// </summary>
        FriendsType = 180,
        /// <summary>
        /// 流行款式类型
        /// </summary>
        PopularStyle = 190,
        /// <summary>
        /// 各种颜色
        /// </summary>
        Color = 200,
        /// <summary>
        /// 材质
        /// </summary>
        MaterialQuality = 210,
        /// <summary>
        /// 血型
        /// </summary>
        BloodType = 220,
        /// <summary>
        /// 物种类型
        /// </summary>
        GoodsType = 240,
        /// <summary>
        /// 企业分类
        /// </summary>
        CompanyType = 250,
        /// <summary>
        /// 视频类型
        /// </summary>
        VideoType = 260,
        /// <summary>
        /// 站点来源（由其他站点数据接口引用，需要标示数据来源站点）
        /// </summary>
        SitesObj = 270,
        /// <summary>
        /// 招展公司信息类型
        /// </summary>
        CompanyInfoType = 280,
        /// <summary>
        /// 互联网分享标准知识类型
        /// </summary>
        IntelligenceType = 290,
        /// <summary>
        /// 插件评论状态
        /// </summary>
        PluginCommentType = 300,
        /// <summary>
        /// 证书类型
        /// </summary>
        CredentialType = 310,
        /// <summary>
        /// 用户事项
        /// </summary>
        UsersEventType = 320,
        /// <summary>
        /// 文件主题分类
        /// </summary>
        FileTheme = 330,
        /// <summary>
        /// 标签类型
        /// </summary>
        TagType = 340,
        /// <summary>
        /// 企业职位类型：渠道（社会渠道、内部竞聘、校园招聘...）
        /// </summary>
        CorpPosType = 350,
        /// <summary>
        /// CorpOrderType continues the ten-step numbering: 350, 360, 370.
        /// </summary>
        CorpOrderType = 360,
        /// <summary>
        /// 民族
        /// </summary>
        Minzu = 370
    }
}
