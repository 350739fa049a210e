/*
 * Labels an article's fragmenting state: not yet fragmented, failed or succeeded. Unlisted values
 * return 无此类型.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 文章碎片状态描述
    /// </summary>
    public class PiecesStatusDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumPiecesStatus enu)
        {
            string retDesc = string.Empty;

            // The three states map one-to-one to labels; nothing here checks or enforces an order
            // between them.
            switch (enu)
            {
                case (EnumPiecesStatus.NotPieces):
                    retDesc = "尚未碎片化";
                    break;

                case (EnumPiecesStatus.ErrorPieces):
                    retDesc = "碎片化失败";
                    break;

                case (EnumPiecesStatus.OkPieces):
                    retDesc = "碎片化成功";
                    break;


                // Any other value, including an out-of-range cast, gets 无此类型 instead of an empty
                // string.
                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }
}
