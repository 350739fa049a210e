/*
 * Exception that keeps, besides its message, a caller-supplied list of strings; the list is stored
 * exactly as passed, so it can be null.
 */
using System;
using System.Collections.Generic;

namespace Privodex.Common
{
    /// <summary>
    /// 自定义异常，附带出错位置等信息
    /// </summary>
    public class CustomException : Exception
    {
        /// <summary>
        /// 出错位置、原始消息、堆栈等信息
        /// </summary>
        public List<string> Parms { get; private set; }

        public CustomException(string message, List<string> parms)
            : base(message)
        {
            Parms = parms;
        }
    }
}
