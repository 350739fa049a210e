/*
 * Holds four independent label lookups: vote status, storage status, data status (in full and
 * one-character forms) and vote type. Each is a stateless static switch. Their fallbacks differ.
 * Vote status, full data status and vote type return 无此类型. The short data-status form returns 无.
 * Storage status has no default and returns an empty string for unlisted values.
 */
using Privodex.Common.Enum;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 投票状态描述
    /// </summary>
    public class VoteStatusDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumVoteStatus enu)
        {
            // Starts empty; the default branch always replaces it.
            string retDesc = string.Empty;

            switch (enu)
            {
                // NoStatus is labelled 无特殊类型 (no special type), which is separate from Invalid,
                // the label for a void vote.
                case (EnumVoteStatus.NoStatus):
                    retDesc = "无特殊类型";
                    break;
                case (EnumVoteStatus.Invalid):
                    retDesc = "无效";
                    break;
                case (EnumVoteStatus.InProgress):
                    retDesc = "进行中";
                    break;
                case (EnumVoteStatus.IsOver):
                    retDesc = "已结束";
                    break;

                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }


    /// <summary>
    /// 仓储完整状态
    /// </summary>
    public class StorageStatusDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumStorageStatus enu)
        {
            // Stays empty for any value not in the five cases, because this switch has no default.
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumStorageStatus.NoneStatus):
                    retDesc = "默认值";
                    break;

                case (EnumStorageStatus.IsStopped):
                    retDesc = "停用";
                    break;
                case (EnumStorageStatus.Inactive):
                    retDesc = "尚未激活";
                    break;

                case (EnumStorageStatus.Active):
                    retDesc = "正在使用";
                    break;

                case (EnumStorageStatus.Filled):
                    retDesc = "已满";
                    break;

            }
            return retDesc;
        }
    }

    /// <summary>
    /// 数据状态描述
    /// </summary>
    public class DataStatusDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumDataStatus enu)
        {
            // Full-text status labels. GetViewDesc gives one-character forms of the same statuses.
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumDataStatus.NoStatus):
                    retDesc = "无状态";
                    break;

                case (EnumDataStatus.Deleted):
                    retDesc = "删除";
                    break;
                case (EnumDataStatus.IsStopped):
                    retDesc = "停用";
                    break;
                // NormalData's label means "awaiting listing".
                case (EnumDataStatus.NormalData):
                    retDesc = "待上架";
                    break;
                // PutawayAndHidden's label says the item is listed but not shown in lists; Putaway
                // is listed and shown.
                case (EnumDataStatus.PutawayAndHidden):
                    retDesc = "已上架但不显示在列表";
                    break;

                case (EnumDataStatus.Putaway):
                    retDesc = "已上架";
                    break;

                case (EnumDataStatus.ForEver):
                    retDesc = "永久";
                    break;

                default:
                    retDesc = "无此类型";
                    break;

            }



            return retDesc;
        }



        /// <summary>
        /// Returns one character per status for compact views; for example, Putaway gives 上 and
        /// Deleted gives 删. NoStatus and unlisted values both give 无, so this short form cannot
        /// tell them apart, whereas GetDescription can (无状态 vs 无此类型).
        /// </summary>
        public static string GetViewDesc(EnumDataStatus enu)
        {
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumDataStatus.NoStatus):
                    retDesc = "无";
                    break;

                case (EnumDataStatus.Deleted):
                    retDesc = "删";
                    break;
                case (EnumDataStatus.IsStopped):
                    retDesc = "停";
                    break;
                case (EnumDataStatus.NormalData):
                    retDesc = "下";
                    break;
                case (EnumDataStatus.PutawayAndHidden):
                    retDesc = "隐";
                    break;

                case (EnumDataStatus.Putaway):
                    retDesc = "上";
                    break;

                case (EnumDataStatus.ForEver):
                    retDesc = "固";
                    break;

                // Same character as NoStatus.
                default:
                    retDesc = "无";
                    break;

            }



            return retDesc;
        }
    }

    /// <summary>
    /// 投票类型描述
    /// </summary>
    public class VoteTypeDescription
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="enu"></param>
        /// <returns></returns>
        public static string GetDescription(EnumVoteType enu)
        {
            // Vote-type labels. Unlisted values give 无此类型.
            string retDesc = string.Empty;

            switch (enu)
            {
                case (EnumVoteType.NoType):
                    retDesc = "无特殊类型";
                    break;
                // RandomNo and VipUsers are both invitation-style votes, by random code and by VIP
                // user respectively. Anonymous is labelled as the anonymous mode.
                case (EnumVoteType.RandomNo):
                    retDesc = "随机码发放邀请式";
                    break;
                case (EnumVoteType.VipUsers):
                    retDesc = "vip用户邀请式";
                    break;

                case (EnumVoteType.Anonymous):
                    retDesc = "匿名方式";
                    break;

                default:
                    retDesc = "无此类型";
                    break;
            }


            return retDesc;
        }
    }
}
