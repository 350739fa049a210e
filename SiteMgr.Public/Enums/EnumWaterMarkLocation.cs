/*
 * Numbers the watermark placements: 1 to 9 form a three-by-three grid of anchor points, and 10 and
 * 11 cover the whole image.
 */
namespace SiteMgr.Public.Enums
{
    /// <summary>
    /// 水印位置
    /// </summary>
    public enum EnumWaterMarkLocation : int
    {
        LeftUp = 1,
        MiddleUp = 2,
        RightUp = 3,
        LeftMiddle = 4,
        Middle = 5,
        RightMiddle = 6,
        LeftDown = 7,
        MiddleDown = 8,
        RightDown = 9,
        OneInAllPage = 10,
        MultiLean = 11,
    }
}
