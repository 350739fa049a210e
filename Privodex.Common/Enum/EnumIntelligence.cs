namespace Privodex.Common.Enum
{
    /// <summary>
    /// 互联网共享知识
    /// </summary>
    public enum EnumIntelligence
    {
        /// <summary>
        /// 常识
        /// </summary>
        GeneralKnowledge = 1,
        /// <summary>
        /// 生活商识
        /// </summary>
        LifeCommerce = 2
    }
}
