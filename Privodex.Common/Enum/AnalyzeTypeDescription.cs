/*
 * Provides two static lookups keyed on EnumAnalyzeType: a Chinese label for an analysis period,
 * and an integer length for each period. They share no state and can be called in any order. The
 * label lookup covers every listed member and falls back to 无此类型. The length lookup lists only
 * some periods and relies on its starting value for the others.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    public class AnalyzeTypeDescription
    {
        /// <summary>
        /// Returns the period label. NoType gets its own label (默认类型) here, whereas GetTimeStrLen
        /// has no case for it.
        /// </summary>
        public static string GetDescription(EnumAnalyzeType enu)
        {
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumAnalyzeType.NoType):
                    retDesc = "默认类型";
                    break;

                case (EnumAnalyzeType.Yearly):
                    retDesc = "按年";
                    break;

                case (EnumAnalyzeType.Monthly):
                    retDesc = "按月";
                    break;

                case (EnumAnalyzeType.Weekly):
                    retDesc = "按周";
                    break;

                case (EnumAnalyzeType.Daily):
                    retDesc = "按天";
                    break;

                case (EnumAnalyzeType.Hourly):
                    retDesc = "按小时";
                    break;

                default:
                    retDesc = "无此类型";
                    break;
            }
            return retDesc;
        }


        /// <summary>
        /// Returns a length that grows as the period gets finer: Yearly 4, Monthly 7, Daily 10,
        /// Hourly 13.
        /// </summary>
        public static int GetTimeStrLen(EnumAnalyzeType enu)
        {
            // This start value is the answer for every value without a case. For example, Weekly
            // matches no case and returns 7, the same as Monthly; NoType and out-of-range values
            // also return 7.
            int retObj = 7;

            switch (enu)
            {


                case (EnumAnalyzeType.Yearly):
                    retObj = 4;
                    break;

                case (EnumAnalyzeType.Monthly):
                    retObj = 7;
                    break;


                case (EnumAnalyzeType.Daily):
                    retObj = 10;
                    break;

                case (EnumAnalyzeType.Hourly):
                    retObj = 13;
                    break;


            }
            return retObj;
        }
    }
}
