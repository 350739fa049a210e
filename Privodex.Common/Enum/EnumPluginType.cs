namespace Privodex.Common.Enum
{
    /// <summary>
    /// 插件类型
    /// </summary>
    public enum EnumPluginType
    {
        /// <summary>
        /// 默认类型
        /// </summary>
        [System.ComponentModel.Description("默认值")]
        NoneType = 0,
        /// <summary>
        /// 附件下载
        /// </summary>
        [System.ComponentModel.Description("附件下载")]
        DownLoad = 1
    }
}
