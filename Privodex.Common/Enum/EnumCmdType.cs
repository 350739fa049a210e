namespace Privodex.Common.Enum
{
    /// <summary>
    /// 命令行参数类型(或是文件格式)
    /// </summary>
    public enum EnumCmdType
    {
        /// <summary>
        /// Office文件转成图片
        /// </summary>
        [System.ComponentModel.Description("Office文件转图片")]
        OfficeToImg = 1,
        /// <summary>
        /// PSB文件转成Jpeg
        /// </summary>
        [System.ComponentModel.Description("高清PSB转Jpeg")]
        PsbToJpeg = 2,
        /// <summary>
        /// tif文件转Jpeg
        /// </summary>
        [System.ComponentModel.Description("Tif转Jpeg")]
        TifToJpeg = 4
    }
}
