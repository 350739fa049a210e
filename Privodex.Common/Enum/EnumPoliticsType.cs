namespace Privodex.Common.Enum
{
    /// <summary>
    /// 政治面貌
    /// </summary>
    public enum EnumPoliticsType
    {
        /// <summary>
        /// 无类型
        /// </summary>
        NoType = 0,
        /// <summary>
        /// 中共党员
        /// </summary>
        Zgdy = 1,
        /// <summary>
        /// 群众
        /// </summary>
        Qunzhong = 2,
        /// <summary>
        /// 中共预备党员
        /// </summary>
        Zgybdy = 4,
        /// <summary>
        /// 共青团员
        /// </summary>
        Gqty = 8,
        /// <summary>
        /// 民革党员
        /// </summary>
        Mgdy = 16,
        /// <summary>
        /// 民盟盟员
        /// </summary>
        Mmdy = 32,
        /// <summary>
        /// 民建会员
        /// </summary>
        Mjhy = 64,
        /// <summary>
        /// 民进会员
        /// </summary>
        Mjinhy = 128,
        /// <summary>
        /// 农工党党员
        /// </summary>
        Ngddy = 140,
        /// <summary>
        /// 致公党党员
        /// </summary>
        Zgddy = 150,
        /// <summary>
        /// 九三学社社员
        /// </summary>
        Jsxssy = 160,
        /// <summary>
        /// 台盟盟员
        /// </summary>
        Tmmy = 170,
        /// <summary>
        /// 无党派人士
        /// </summary>
        Wdprs = 180
    }
}
