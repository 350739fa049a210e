namespace Privodex.Common.Enum
{
    /// <summary>
    /// 站点验证类型
    /// </summary>
    public enum EnumSiteAuthType
    {
        /// <summary>
        /// 插件收藏
        /// </summary>
        PluginEnshrine = 1,
        /// <summary>
        /// 插件留言
        /// </summary>
        PluginMessage = 2,
        /// <summary>
        /// 插件留言投票
        /// </summary>
        PluginVoteAMsg = 3
    }

    /// <summary>
    /// 站点语种类型
    /// </summary>
    public enum EnumSiteLanType : int
    {
        /// <summary>
        /// 简体中文
        /// </summary>
        CN = 1,
        /// <summary>
        /// 英文
        /// </summary>
        EN = 2
    }

    /// <summary>
    /// 日志类型
    /// </summary>
    public enum EnumSiteLogsType
    {
        /// <summary>
        /// 无原因
        /// </summary>
        NoReason = 0,
        /// <summary>
        /// 用户错误
        /// </summary>
        UserError = 1,
        /// <summary>
        /// 管理员登陆异常
        /// </summary>
        AdminLoginError = 2,
        /// <summary>
        /// 管理员操作失误
        /// </summary>
        ManagerError = 4,
        /// <summary>
        /// 应用程序账号密码配置异常
        /// </summary>
        ApplicationError = 8,
        /// <summary>
        /// WebService错误
        /// </summary>
        WebServiceError = 16,
        /// <summary>
        /// 用户关键操作记录
        /// </summary>
        UserOperRecord = 32,
        /// <summary>
        /// 数据结构异常
        /// </summary>
        DataStructure = 64,
        /// <summary>
        /// 越权警告
        /// </summary>
        NoPowerWarning = 128,
        /// <summary>
        /// 工作流错误
        /// </summary>
        WorkFlow = 138,
        /// <summary>
        /// 业务逻辑
        /// </summary>
        BusinessNeedError = 140,
        /// <summary>
        /// 测试数据
        /// </summary>
        TestData = 150,
        /// <summary>
        /// 重大业务
        /// </summary>
        MajorBusiness = 160
    }
}
