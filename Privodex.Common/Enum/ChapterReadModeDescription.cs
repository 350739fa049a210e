/*
 * Maps an EnumChapterReadMode value to its Chinese reading-mode label with a stateless switch.
 * Unlisted values return 无此类型.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 章节阅读模式描述
    /// </summary>
    public class ChapterReadModeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumChapterReadMode enu)
        {
            string retDesc = "";

            switch (enu)
            {
                case (EnumChapterReadMode.Chapter):
                    retDesc = "按章节阅读";
                    break;

                case (EnumChapterReadMode.Article):
                    retDesc = "按文章阅读";
                    break;

                // HadChild and HadChildStreamRead are separate cases with separate labels, not a
                // fall-through. Both describe multi-level reading; only the second label adds the
                // streaming wording.
                case (EnumChapterReadMode.HadChild):
                    retDesc = "多层阅读（含子章节）";
                    break;

                case (EnumChapterReadMode.HadChildStreamRead):
                    retDesc = "多层流式阅读";
                    break;

                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }
}
