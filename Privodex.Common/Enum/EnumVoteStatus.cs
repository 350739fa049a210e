/*
 * Vote states of invalid, in progress and over, with NoStatus as zero.
 */
using System;

namespace Privodex.Common.Enum
{
    public enum EnumVoteStatus
    {
        NoStatus = 0,
        Invalid = 1, //无效
        InProgress = 2, //进行中
        IsOver = 4 //结束
    }
}
