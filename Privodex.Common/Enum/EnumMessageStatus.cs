/*
 * Message states from not sent through sending, sent, read and handled, each a single bit.
 */
using System;
using System.ComponentModel;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 消息状态
    /// </summary>
    [Description("消息状态")]
    public enum EnumMessageStatus
    {
        NoSend = 1,
        Sending = 2,
        Sended = 4,
        IsRead = 8,
        IsDeal = 16
    }
}
