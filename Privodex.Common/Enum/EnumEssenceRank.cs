namespace Privodex.Common.Enum
{
    /// <summary>
    /// 精华等级
    /// </summary>
    [System.ComponentModel.Description("商品、新闻、品牌等精华等级划分")]
    public enum EnumEssenceRank
    {
        /// <summary>
        /// 非精华
        /// </summary>
        [System.ComponentModel.Description("非精华")]
        EssenceRankZero = 0,
        /// <summary>
        /// 精华一星级
        /// </summary>
        [System.ComponentModel.Description("精华一星级")]
        EssenceRankOne = 1,
        /// <summary>
        /// 精华二星级
        /// </summary>
        [System.ComponentModel.Description("精华二星级")]
        EssenceRankTwo = 2,
        /// <summary>
        /// 精华三星级
        /// </summary>
        [System.ComponentModel.Description("精华三星级")]
        EssenceRankThree = 4,
        /// <summary>
        /// 精华四星级
        /// </summary>
        [System.ComponentModel.Description("精华四星级")]
        EssenceRankFour = 8,
        /// <summary>
        /// 精华五星级
        /// </summary>
        [System.ComponentModel.Description("精华五星级")]
        EssenceRankFive = 16,
        /// <summary>
        /// 精华六星级
        /// </summary>
        [System.ComponentModel.Description("精华六星级")]
        EssenceRankSix = 32,
        /// <summary>
        /// 精华七星级
        /// </summary>
        [System.ComponentModel.Description("精华七星级")]
        EssenceRankSeven= 64,
        /// <summary>
        /// 精华八星级
        /// </summary>
        [System.ComponentModel.Description("精华八星级")]
        EssenceRankEight = 128,
        /// <summary>
        /// 精华九星级
        /// </summary>
        [System.ComponentModel.Description("精华九星级")]
        EssenceRankNine = 130,
        /// <summary>
        /// 精华十星级
        /// </summary>
        [System.ComponentModel.Description("精华十星级")]
        EssenceRankTen = 140

    }
}
