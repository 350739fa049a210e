/*
 * Voter kinds of random, members or anonymous, as single bits.
 */
using System;

namespace Privodex.Common.Enum
{
    public enum EnumVoteType
    {
        NoType = 0,
        RandomNo = 1, //投票者随机
        VipUsers = 2, //会员
        Anonymous = 4 //匿名
    }
}
