/*
 * Maps each background command type to a fixed Chinese label for display, using one static switch
 * with no state or setup.
 */
using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 后台命令描述
    /// </summary>
    public class CmdTypeDesc
    {
        /// <summary>
        /// 后台命令描述
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumCmdType enu)
        {
            // This seed matches the default branch, so an integer cast to the enum that matches no
            // case still gets the not-found text.
            string desc = "不不存在该类型！";
            switch (enu)
            {
                case EnumCmdType.OfficeToImg:
                    desc = "Office文件转图片";
                    break;
                case EnumCmdType.PsbToJpeg:
                    desc = "高清PSB转Jpeg";
                    break;
                case EnumCmdType.TifToJpeg:
                    desc = "Tif转Jpeg";
                    break;               

                default:
                    desc = "不不存在该类型！";
                    break;
            }
            return desc;
        }
    }
}
