namespace Privodex.Common.Enum
{
    /// <summary>
    /// 订单状态类型
    /// </summary>
    public enum EnumOrderStatus
    {
        /// <summary>
        /// 未知状态
        /// </summary>
        NoStatus = 0,
        /// <summary>
        /// 提交订单
        /// </summary>
        SubmitOrder = 1,
        /// <summary>
        /// 供应商确认
        /// </summary>
        SupplierVerify = 2,
        /// <summary>
        /// 保险确认
        /// </summary>
        InsureVerify = 4,
        /// <summary>
        /// 已付款
        /// </summary>
        Paid = 8,
        /// <summary>
        /// 已发货
        /// </summary>
        SendOut = 16,
        /// <summary>
        /// 已经收货
        /// </summary>
        TakeGoods = 32,
        /// <summary>
        /// 交易已经完成：以上步骤合并一次操作(处理状态)
        /// </summary>
        CompleteTrade = 64,
        /// <summary>
        /// 评价
        /// </summary>
        Comment = 128,

        /// <summary>
        /// 互相评价：操作状态
        /// </summary>
        CommentEachother = 130,
        /// <summary>
        /// 申请退货
        /// </summary>
        ApplyForReturn = 140,

        /// <summary>
        /// 同意退货
        /// </summary>
        VerifyReturn = 150,

        /// <summary>
        /// 完成退货
        /// </summary>
        Returned = 160,
        /// <summary>
        /// 关闭订单
        /// </summary>
        CloseOrder = 170
    }
}
