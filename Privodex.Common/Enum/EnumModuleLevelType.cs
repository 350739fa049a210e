namespace Privodex.Common.Enum
{
    /// <summary>
    /// 模块权限等级
    /// </summary>
    public enum EnumModuleLevelType
    {
        /// <summary>
        /// 无类型，站点允许，内容管理差异化权限
        /// </summary>
        NoneType = 0,
        /// <summary>
        /// 公开扩散数据，专业人员管理相关数据
        /// </summary>
        CommonData = 1,
        /// <summary>
        /// 允许个体用户操作,管理数据(个人组合商品、统计分析系统的化妆台)
        /// </summary>
        UserData = 2,
        /// <summary>
        /// 特殊内容分类单独管理，继承父站点的设置权限
        /// </summary>
        SpecialData = 4,
        /// <summary>
        /// 模块隐藏，等级为0的注册用户也不可见
        /// </summary>
        Hidden = 8
    }
}
