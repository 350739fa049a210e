/*
 * Builds pager HTML strings for a list of rowSum items, with three overloads that differ in the
 * page-number window and in how navigation works. The first two put the target page in a toid
 * attribute with an onclick that calls the client function ldr_pager, and mark the container with
 * a urlsuffix attribute. The third emits plain href links carrying a page query parameter. All
 * three return an empty string when there is at most one page and cap the current page at the last
 * page. The current page gets class ldr_cpb, and first/previous/next/last links that cannot be
 * used get class disabd.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Privodex.Common.Controls     
{
    /// <summary>
    /// 轻量级分页类
    /// </summary>
    public class PrivodexPager
    {
        /// <param name="rowSum">总条数</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="curPageIndex">当前页码</param>
        /// <param name="strUrlSuffix">url后缀</param>
        public static string GetNetPager(int rowSum, int pageSize, int curPageIndex, string strUrlSuffix)
        {
            // Ceiling division in decimal: 95 rows at 10 per page gives 10 pages. A pageSize of 0
            // throws DivideByZeroException.
            decimal size = Math.Ceiling((decimal)rowSum / pageSize);
            int totalPage = rowSum == 0 ? 0 : Convert.ToInt32(size);
            //小于等于1页不生成搜索条
            if (totalPage <= 1)
                return "";
            // Only the upper bound is enforced; a page index of 0 or less passes through
            // unchanged.
            curPageIndex = curPageIndex > totalPage ? totalPage : curPageIndex;//强制页码参数传值正确
            StringBuilder sb = new StringBuilder();
            sb.Append("<div class='Privodexpager' urlsuffix='" + strUrlSuffix + "'> ");
            if (curPageIndex == 1)
            {
                sb.Append("<a toid='1' class='disabd'>首页</a>");
                // On page 1 this disabled previous link carries toid 0.
                sb.Append("<a toid='" + (curPageIndex - 1) + "' class='disabd'>前页</a>");
            }
            else
            {
                sb.Append("<a onclick='ldr_pager(this);' toid='1'>首页</a>");
                sb.Append("<a onclick='ldr_pager(this);' toid='" + (curPageIndex - 1) + "'>前页</a>");
            }
            // The window starts five pages before the current one (never below 1) and runs up to
            // ten further. With 10 pages, page 7 gives 2..10 and page 3 gives 1..10, so there are
            // at most eleven number links.
            int start = curPageIndex - 5 > 0 ? curPageIndex - 5 : 1;
            int lastPage = start + 10 > totalPage ? totalPage : start + 10;
            for (int j = start; j <= lastPage; j++)
            {
                if (j == curPageIndex)
                    sb.Append("<a toid='" + j + "' class='ldr_cpb'><span>" + j + "</span></a>");
                else
                    sb.Append("<a onclick='ldr_pager(this);' toid='" + j + "'><span>" + j + "</span></a>");
            }
            if (curPageIndex == totalPage)
            {
                // On the last page the next link points one page past the end but is disabled.
                sb.Append("<a toid='" + (curPageIndex + 1) + "' class='disabd'>后页</a>");
                sb.Append("<a toid='" + totalPage + "' class='disabd'>尾页</a>");
            }
            else
            {
                sb.Append("<a onclick='ldr_pager(this);' toid='" + (curPageIndex + 1) + "'>后页</a>");
                sb.Append("<a onclick='ldr_pager(this);' toid='" + totalPage + "'>尾页</a>");
            }
            sb.Append("</div>");
            return sb.ToString();
        }
        /// <param name="rowSum">总条数</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="curPageIndex">当前页码</param>
        /// <param name="iCountNum">显示的页码数量</param>
        /// <param name="strUrlSuffix">url后缀</param>
        public static string GetNetPager(int rowSum, int pageSize, int curPageIndex, int iCountNum, string strUrlSuffix)
        {
            decimal size = Math.Ceiling((decimal)rowSum / pageSize);
            int totalPage = rowSum == 0 ? 0 : Convert.ToInt32(size);
            //小于等于1页不生成搜索条
            if (totalPage <= 1)
                return "";
            curPageIndex = curPageIndex > totalPage ? totalPage : curPageIndex;//强制页码参数传值正确
            StringBuilder sb = new StringBuilder();
            sb.Append("<div class='Privodexpager' urlsuffix='" + strUrlSuffix + "'>");
            if (curPageIndex == 1)
            {
                sb.Append("<a toid='1' class='disabd'>首页</a>");
                sb.Append("<a toid='0' class='disabd'>前页</a>");
            }
            else
            {
                sb.Append("<a onclick='ldr_pager(this);' toid='1'>首页</a>");
                sb.Append("<a onclick='ldr_pager(this);' toid='" + (curPageIndex - 1) + "'>前页</a>");
            }
            // The window is iCountNum pages on either side of the current one, clipped to
            // 1..totalPage. For example, 20 pages, page 10 and iCountNum 3 give 7..13.
            int start = curPageIndex - iCountNum > 0 ? curPageIndex - iCountNum : 1;
            int lastPage = curPageIndex + iCountNum > totalPage ? totalPage : curPageIndex + iCountNum;
            for (int j = start; j <= lastPage; j++)
            {
                if (j == curPageIndex)
                    sb.Append("<a toid='" + j + "' class='ldr_cpb'><span>" + j + "</span></a>");
                else
                    sb.Append("<a onclick='ldr_pager(this);' toid='" + j + "'><span>" + j + "</span></a>");
            }
            if (curPageIndex == totalPage)
            {
                sb.Append("<a toid='" + (curPageIndex + 1) + "' class='disabd'>后页</a>");
                sb.Append("<a toid='" + totalPage + "' class='disabd'>尾页</a>");
            }
            else
            {
                sb.Append("<a onclick='ldr_pager(this);' toid='" + (curPageIndex + 1) + "'>后页</a>");
                sb.Append("<a onclick='ldr_pager(this);' toid='" + totalPage + "'>尾页</a>");
            }
            //附加显示总页码信息
            sb.Append("<span class='pagersum' title='总共" + rowSum + "条数据'>(" + curPageIndex + "/" + totalPage + ")</span>");
            sb.Append("</div>");
            return sb.ToString();
        }

        /// <param name="rowSum">总条数</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="curPageIndex">当前页码</param>
        /// <param name="iCountNum">显示的页码数量</param>
        /// <param name="strUrl">url跳转链接</param>
        /// <param name="strUrlSuffix">url后缀</param>
        public static string GetNetPager(int rowSum, int pageSize, int curPageIndex, int iCountNum, string strUrl, string strUrlSuffix)
        {
            //加入分页特有的url名称部分：去掉原有的page参数，保留其余参数，page放在最后
            if (strUrl.Contains("page="))
                strUrl = Regex.Replace(strUrl, "(?<=[?&])page=[^&]*&?", "").TrimEnd('?', '&');
            // For example, "list.aspx?page=3&type=2" becomes "list.aspx?type=2&page=", and
            // "list.aspx" becomes "list.aspx?page="; each link then appends its page number.
            strUrl += strUrl.Contains("?") ? "&page=" : "?page=";

            decimal size = Math.Ceiling((decimal)rowSum / pageSize);
            int totalPage = rowSum == 0 ? 0 : Convert.ToInt32(size);
            //小于等于1页不生成搜索条
            if (totalPage <= 1)
                return "";
            curPageIndex = curPageIndex > totalPage ? totalPage : curPageIndex;//强制页码参数传值正确
            StringBuilder sb = new StringBuilder();
            // urlsuffix is still written even though these links navigate by href.
            sb.Append("<div class='Privodexpager' urlsuffix='" + strUrlSuffix + "'>");
            if (curPageIndex == 1)
            {
                sb.Append("<a href='javascript:void();' class='disabd'>首页</a>");
                sb.Append("<a href='javascript:void();' class='disabd'>前页</a>");
            }
            else
            {
                // Produces links such as "list.aspx?type=2&page=1".
                sb.Append("<a href='" + strUrl + "1'>首页</a>");
                sb.Append("<a href='" + strUrl + (curPageIndex - 1) + "'>前页</a>");
            }
            // Same window rule as the second overload.
            int start = curPageIndex - iCountNum > 0 ? curPageIndex - iCountNum : 1;
            int lastPage = curPageIndex + iCountNum > totalPage ? totalPage : curPageIndex + iCountNum;
            for (int j = start; j <= lastPage; j++)
            {
                if (j == curPageIndex)
                    sb.Append("<a href='"+ strUrl + j + "' class='ldr_cpb'><span>" + j + "</span></a>");
                else
                    sb.Append("<a href='" + strUrl + j + "'><span>" + j + "</span></a>");
            }
            if (curPageIndex == totalPage)
            {
                sb.Append("<a href='javascript:void();' class='disabd'>后页</a>");
                sb.Append("<a href='javascript:void();' class='disabd'>尾页</a>");
            }
            else
            {
                sb.Append("<a href='" + strUrl + (curPageIndex + 1) + "'>后页</a>");
                sb.Append("<a href='" + strUrl + totalPage + "'>尾页</a>");
            }
            sb.Append("</div>");
            return sb.ToString();
        }
    }
}
