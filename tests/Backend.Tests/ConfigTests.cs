using Privodex.Common.Config;
using Xunit;

namespace Backend.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void WebSettingIsTheSiteOfTheRequestHost()
        {
            TestSite.Request();
            Assert.Equal("Example Site", SiteInfoConfig._WebSetting.SiteName);
            TestSite.Request("other.example:8080");
            Assert.Null(SiteInfoConfig._WebSetting);
        }
    }
}
