/*
 * Message kinds: administrator notice, system notice, private letter and ad push. Each is a single
 * bit with display text in its Description attribute.
 */
using System;
using System.ComponentModel;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 消息类型
    /// </summary>
    [Description("消息类型")]
    public enum EnumMessageType
    {
        [Description("管理员通知")]
        AdminLetter = 1,
        [Description("系统通知")]
        SysLetter = 2,
        [Description("私信")]
        PrivateLetter = 4,
        [Description("广告推送")]
        ForcedADPush = 8,
    }
}
