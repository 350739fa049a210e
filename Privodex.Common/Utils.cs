/*
 * Returns the path unchanged when it holds a drive marker or a URL scheme, or when it already
 * starts with the application's physical root. Any other path is mapped through the current
 * request, which must exist.
 */
using System.Web;

namespace Privodex.Common
{
    /// <summary>
    /// 通用工具类
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// 获得当前绝对路径(已是物理路径或网址的保持不变)
        /// </summary>
        /// <param name="strPath">指定的路径</param>
        /// <returns>绝对路径</returns>
        public static string GetMapPath(string strPath)
        {
            return strPath.Contains(@":\") || strPath.Contains("://") || strPath.StartsWith(HttpRuntime.AppDomainAppPath) ? strPath : HttpContext.Current.Server.MapPath(strPath);
        }
    }
}
