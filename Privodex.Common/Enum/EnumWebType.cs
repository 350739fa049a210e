/*
 * Member names are lowercase, so ToString yields the scheme text, such as https.
 */
using System;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 网站模式
    /// </summary>
    public enum EnumWebType : int
    {
        http = 1,
        https = 2,
        ftp = 4
    }
}
