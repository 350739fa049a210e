/*
 * Tests the site configuration under requests simulated by TestSite. They check which site the
 * request host selects, that SaveConfig rewrites the SitesInfo file and later reads follow it, the
 * per-site paths, and the upload sizes parsed for each module. All tests share the example site's
 * file, so the save test restores the original name.
 */
using System.Diagnostics;
using System.Threading;
using System.Xml;
using Privodex.Common.Config;
using Xunit;

namespace Backend.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void WebSettingIsTheSiteOfTheRequestHost()
        {
            // The default request host matches the example site; a host with no Site entry leaves
            // _WebSetting null.
            TestSite.Request();
            Assert.Equal("Example Site", SiteInfoConfig._WebSetting.SiteName);
            TestSite.Request("other.example:8080");
            Assert.Null(SiteInfoConfig._WebSetting);
        }

        [Fact]
        public void SaveConfigWritesTheSiteAndTheNextReadReturnsIt()
        {
            TestSite.Request();
            Assert.Equal("Example Site", SiteInfoConfig._WebSetting.SiteName);
            try
            {
                // The new values should appear in the file and in the in-memory list at once, and
                // in _WebSetting once the change is picked up.
                SaveSiteName("Renamed Site", "2");
                var doc = new XmlDocument();
                doc.Load(TestSite.Physical("/xmlconfig/SitesInfo.config"));
                Assert.Equal("Renamed Site", doc.SelectSingleNode("//Sites/Site/SiteName").InnerText);
                Assert.Equal("2", doc.SelectSingleNode("//Sites/Site/MainSiteId").InnerText);
                Assert.Equal("Renamed Site", SiteInfoConfig._SiteInfoList[0].SiteName);
                // The cached site depends on the file, so the edit reaches the next read.
                Assert.True(WaitForSiteName("Renamed Site"));
            }
            finally
            {
                // Restoring in finally keeps the other tests, which expect "Example Site",
                // independent of whether the assertions above passed; MainSiteId goes back to "1".
                SaveSiteName("Example Site");
                WaitForSiteName("Example Site");
            }
        }

        private static void SaveSiteName(string name, string mainSiteId = "1")
        {
            var doc = new XmlDocument();
            doc.Load(TestSite.Physical("/xmlconfig/SitesInfo.config"));
            // Starting from the file's current first site means only the two edited fields change.
            WebSetting site = SiteInfoConfig.ToIniModel(doc.SelectSingleNode("//Sites/Site"));
            site.SiteName = name;
            site.MainSiteId = mainSiteId;
            new SiteInfoConfig().SaveConfig(site);
        }

        private static bool WaitForSiteName(string name)
        {
            var watch = Stopwatch.StartNew();
            // Polls every 50 ms and gives up after 10 s, since the cached site is refreshed only
            // after the file change is noticed.
            while (SiteInfoConfig._WebSetting.SiteName != name)
            {
                if (watch.ElapsedMilliseconds > 10000)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        [Fact]
        public void AppSettingPathsAreUnderTheSitesFolders()
        {
            TestSite.Request();
            // StrAuthority is host:port with ':' turned into '_', while the xmldata paths use the
            // host without its port.
            Assert.Equal("localhost_8080", AppSetting.StrAuthority);
            Assert.Equal("/Template/Default/Config/Email.config", AppSetting.StrMailConfigPath);
            Assert.Equal("/Template/Default/Config/UploadFiles.config", AppSetting.StrUploadFilesConfigPath);
            Assert.Equal("/Template/Default/CacheData/RedundanceFiles/", AppSetting.StrRedundanceImageDirPath);
            Assert.Equal("/html/xmldata/localhost/SiteLogs/", AppSetting.StrSiteLogsDirPath);
            Assert.True(System.IO.Directory.Exists(TestSite.Physical("/html/xmldata/localhost/SiteLogs/")));
            Assert.Equal("/html/xmldata/localhost/ModulesChilren.xml", AppSetting.StrModulesChildrenPath);
        }

        [Fact]
        public void UploadFileInfoHoldsTheModulesSizes()
        {
            TestSite.Request();
            // The USERS module maps entry names to settings: four entries, including the non-image
            // original and a 100-wide Small image with priority Cut.
            var users = FilesConfig._UploadFileInfo["USERS"];
            Assert.False(users["USERS"].IsImage);
            Assert.Equal("Original", users["USERS"].OriginalDir);
            Assert.True(users["Small"].IsImage);
            Assert.Equal("100_100", users["Small"].DirName);
            Assert.Equal(100, users["Small"].Width);
            Assert.Equal("Cut", users["Small"].Priority);
            Assert.Equal(4, users.Count);
        }
    }
}
