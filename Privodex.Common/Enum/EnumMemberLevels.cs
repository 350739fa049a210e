/*
 * Seven member levels from primary to master, each a single bit from 1 to 64, with display text in
 * Description; none is zero.
 */
using System;
using System.ComponentModel;

namespace Privodex.Common.Enum
{
    public enum EnumMemberLevels
    {
        [Description("达人初级")]
        Primary = 1,
        [Description("达人中级")]
        Middle = 2,
        [Description("达人高级")]
        Senior = 4,
        [Description("达人专家级")]
        Specialist = 8,
        [Description("达人院士级")]
        Academician = 16,
        [Description("达人灭绝师太级")]
        Extinct = 32,
        [Description("达人宗师级")]
        Master = 64
    }
}
