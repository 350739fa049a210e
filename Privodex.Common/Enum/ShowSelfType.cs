using System;
using System.Web;
using System.ComponentModel;

namespace Privodex.Common.Enum
{
    /// <summary>
    /// 展示个人，化妆台类型
    /// </summary>
    public enum ShowSelfType
    {
        /// <summary>
        /// 化妆
        /// </summary>
        [Description("化妆")]
        MakeUp = 1,
        /// <summary>
        /// 搭配秀
        /// </summary>
        [Description("搭配秀")]
        Collocation = 2
    }
}
