/*
 * Checks the shared helpers for client addresses, IP limits, file names, hex parsing, the list
 * pager and enum descriptions. Each IP test first builds a request through TestSite with the
 * headers to try, because the helpers read the current request.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Privodex.Common;
using Privodex.Common.Controls;
using Privodex.Common.Enum;
using Xunit;

namespace Backend.Tests
{
    public class PublicTests
    {
        [Fact]
        public void GetClientIPPrefersTheProxyHeaders()
        {
            // X-Real-IP is preferred over X-Forwarded-For, which is preferred over the connection
            // address. A Via header alone leaves the result at 127.0.0.1.
            TestSite.Request(headers: new Dictionary<string, string> { { "X-Real-IP", "10.1.1.1" }, { "X-Forwarded-For", "10.2.2.2" } });
            Assert.Equal("10.1.1.1", Public.GetClientIP());
            TestSite.Request(headers: new Dictionary<string, string> { { "X-Forwarded-For", "10.2.2.2" } });
            Assert.Equal("10.2.2.2", Public.GetClientIP());
            TestSite.Request();
            Assert.Equal("127.0.0.1", Public.GetClientIP());
            TestSite.Request(headers: new Dictionary<string, string> { { "Via", "1.1 proxy" } });
            Assert.Equal("127.0.0.1", Public.GetClientIP());
            Assert.Equal("127.0.0.1", Public.GetInnerIP());
        }

        [Fact]
        public void ValidateIPRefusesTheLimitedAddresses()
        {
            TestSite.Request(headers: new Dictionary<string, string> { { "X-Real-IP", "192.168.3.4" } });
            Assert.False(Public.ValidateIP("192.168.*.*"));
            Assert.False(Public.ValidateIP("192.168.3.4"));
            Assert.True(Public.ValidateIP("2.168.3.4"));
            Assert.True(Public.ValidateIP("10.*.*.*"));
            Assert.True(Public.ValidateIP(" "));
            // A client outside the inner network that names another address in the headers is still refused.
            TestSite.Request(headers: new Dictionary<string, string> { { "REMOTE_ADDR", "203.0.113.5" }, { "X-Real-IP", "10.1.1.1" }, { "X-Forwarded-For", "10.2.2.2" } });
            // The test expects the public REMOTE_ADDR to decide, so the rule for 203.0.113.*
            // refuses the client.
            Assert.False(Public.ValidateIP("203.0.113.*"));
        }

        [Fact]
        public void IsInnerIPKnowsThePrivateRanges()
        {
            Assert.True(Public.IsInnerIP("10.0.0.1"));
            Assert.True(Public.IsInnerIP("172.31.255.255"));
            Assert.True(Public.IsInnerIP("192.168.1.1"));
            Assert.True(Public.IsInnerIP("127.0.0.1"));
            Assert.False(Public.IsInnerIP("172.32.0.1"));
            Assert.False(Public.IsInnerIP("8.8.8.8"));
            Assert.False(Public.IsInnerIP("localhost"));
        }

        [Fact]
        public void NewFileNameIsTheTimeAndFiveRandomCharacters()
        {
            string name = Public.NewFileName();
            // Digits from the time, 9 to 14 of them, then five letters or digits; two calls in a
            // row must give different names.
            Assert.Matches(new Regex("^[0-9]{9,14}[0-9a-zA-Z]{5}$"), name);
            Assert.NotEqual(name, Public.NewFileName());
        }

        [Fact]
        public void FileExtensionsAndHexBytes()
        {
            Assert.Equal("jpg", Public.getFileExtName("a.b.jpg"));
            Assert.Equal("", Public.getFileExtName("noext"));
            // Two hex digits make each byte.
            Assert.Equal(new byte[] { 0x0A, 0xFF, 0x10 }, Public.StringToByte("0AFF10"));
        }

        [Fact]
        public void PagerGivesItsThreeForms()
        {
            // 10 items at 10 per page fill a single page, which gives an empty pager.
            Assert.Equal("", PrivodexPager.GetNetPager(10, 10, 1, ".html"));
            string first = PrivodexPager.GetNetPager(95, 10, 1, ".html");
            Assert.Contains("<a toid='1' class='ldr_cpb'><span>1</span></a>", first);
            Assert.Contains("<a onclick='ldr_pager(this);' toid='10'>尾页</a>", first);
            // 95 items at 10 per page make 10 pages. A request for page 20 is shown as the last
            // page (10/10), and page 7, outside the shown window, is left out.
            string counted = PrivodexPager.GetNetPager(95, 10, 20, 2, ".html");
            Assert.Contains("<a toid='10' class='ldr_cpb'><span>10</span></a>", counted);
            Assert.Contains("(10/10)", counted);
            Assert.DoesNotContain("<span>7</span>", counted);
            // The link form rewrites the page value in the given URL.
            string linked = PrivodexPager.GetNetPager(30, 10, 2, 5, "/list.aspx?type=1&page=4", ".html");
            Assert.Contains("<a href='/list.aspx?type=1&page=1'>首页</a>", linked);
            Assert.Contains("<a href='/list.aspx?type=1&page=3'>后页</a>", linked);
            // The other query parameters stay, wherever the page parameter stood.
            Assert.Contains("<a href='/list.aspx?type=1&sort=new&page=3'>后页</a>", PrivodexPager.GetNetPager(30, 10, 2, 5, "/list.aspx?type=1&page=4&sort=new", ".html"));
            // A URL without a page parameter gets ?page= added.
            Assert.Contains("<a href='/news.aspx?page=2'", PrivodexPager.GetNetPager(30, 10, 1, 5, "/news.aspx", ""));
        }

        [Fact]
        public void EnumDescribersNameEachValueAndFallBack()
        {
            Assert.Equal("ManagerError", SiteLogsTypeDescription.GetDescription(EnumSiteLogsType.ManagerError));
            Assert.Equal("Tif转Jpeg", CmdTypeDesc.GetDescription(EnumCmdType.TifToJpeg));
            // Values outside the enum fall back to a fixed message.
            Assert.Equal("不不存在该类型！", CmdTypeDesc.GetDescription((EnumCmdType)3));
            Assert.Equal("按周", AnalyzeTypeDescription.GetDescription(EnumAnalyzeType.Weekly));
            Assert.Equal("无此类型", AnalyzeTypeDescription.GetDescription((EnumAnalyzeType)99));
            // Weekly maps to a time-string length of 7.
            Assert.Equal(7, AnalyzeTypeDescription.GetTimeStrLen(EnumAnalyzeType.Weekly));
        }
    }
}
