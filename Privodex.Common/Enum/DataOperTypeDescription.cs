/*
 * Labels how a data record was created (automatically, by hand, or by exchange). The switch has no
 * default branch, so any other value returns an empty string.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 数据操作类型描述
    /// </summary>
    public class DataOperTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumDataOperType enu)
        {
            // This empty string is the result for every unlisted value, because no other code
            // assigns it.
            string retDesc = string.Empty;

            // Only three members are handled. A caller that shows the result should expect a blank
            // for anything else.
            switch (enu)
            {
                case (EnumDataOperType.CreateSelf):
                    retDesc = "自动创建";
                    break;

                case (EnumDataOperType.UserHandwork):
                    retDesc = "人工创建";
                    break;

                case (EnumDataOperType.Exchange):
                    retDesc = "兑换创建";
                    break;

            }


            return retDesc;
        }
    }
}
