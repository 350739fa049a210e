/*
 * Tests the XML and text loggers, the registry helper, machine figures, file permissions and
 * command running, MAC lookup, cache clearing and site restart, and the referrer helper, all
 * against the web root that TestSite copies. The constructor sets up a fresh request on
 * localhost:8080 before each test, and the loggers take their host folders and URLs from that
 * request. Expected log file names are built from DateTime.Now in the same formats the loggers
 * use, so each test reads the file written the same day.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using Privodex.Common;
using Privodex.Common.Command;
using Privodex.Common.Enum;
using Privodex.Common.SiteMgr;
using SiteMgr.Public;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Logs, registry, machine figures and commands.
    /// </summary>
    public class SystemTests
    {
        /// <summary>
        /// The "localhost" folder matches the host of the request the constructor makes.
        /// </summary>
        private const string LogsDir = "/html/xmldata/localhost/SiteLogs/";

        public SystemTests()
        {
            TestSite.Request();
        }

        /// <summary>
        /// Loads a log by its virtual path and returns every Log entry under SiteLogs;
        /// XmlDocument.Load throws if the file is missing.
        /// </summary>
        private static XmlNodeList Logs(string file)
        {
            var doc = new XmlDocument();
            doc.Load(TestSite.Physical(file));
            return doc.SelectNodes("//SiteLogs/Log");
        }

        [Fact]
        public void CreateLogItemWritesEachErrorButNotTheThreadAbort()
        {
            // The file name is the log type followed by today's date in yyyy-MM-dd.
            string file = LogsDir + "NoReason" + DateTime.Now.ToString("yyyy-MM-dd") + ".xml";
            var logs = new SiteLogs();
            logs.CreateLogItem(EnumSiteLogsType.NoReason, "http://localhost:8080/a.aspx", "10.0.0.1", "first", "disk full");
            Thread.Sleep(20);
            // The entry whose detail is the thread-abort message is not written, so only "first"
            // and "second" remain, in the order they were written.
            logs.CreateLogItem(EnumSiteLogsType.NoReason, "http://localhost:8080/b.aspx", "10.0.0.2", "abort", "正在中止线程。");
            logs.CreateLogItem(EnumSiteLogsType.NoReason, "http://localhost:8080/c.aspx", "10.0.0.3", "second", "timeout");
            XmlNodeList items = Logs(file);
            Assert.Equal(new[] { "first", "second" }, items.Cast<XmlNode>().Select(n => n.Attributes["Title"].Value));
            Assert.Equal("10.0.0.3", items[1].Attributes["FromIp"].Value);

            // Looks an entry up by its Id attribute and returns its fields keyed by name; an
            // unknown Id such as "0" gives null.
            Dictionary<string, string> content = logs.GetLogItemContent(file, items[0].Attributes["Id"].Value);
            Assert.Equal("disk full", content["Content"]);
            Assert.Equal("http://localhost:8080/a.aspx", content["FromUrl"]);
            Assert.Null(logs.GetLogItemContent(file, "0"));

            // Deleting one of two entries keeps the other, and deleting the last one removes the
            // whole file.
            logs.DeleteAnLog(file, items[0].Attributes["Id"].Value);
            Assert.Equal("second", Logs(file).Cast<XmlNode>().Single().Attributes["Title"].Value);
            logs.DeleteAnLog(file, Logs(file)[0].Attributes["Id"].Value);
            Assert.False(File.Exists(TestSite.Physical(file)));
        }

        [Fact]
        public void FailuresOfDirFileAreLogged()
        {
            string file = LogsDir + "ManagerError" + DateTime.Now.ToString("yyyy-MM-dd") + ".xml";
            // DeleteDir(null) does not throw here; its failure goes to today's ManagerError log
            // with the source file name as the Title.
            Privodex.Common.Files.DirFile.DeleteDir(null);
            Assert.Contains(Logs(file).Cast<XmlNode>(), n => n.Attributes["Title"].Value == "Common.Files.DirFile.cs");
        }

        [Fact]
        public void AdminCreateLogItemWritesTheSharedLog()
        {
            // This static overload writes to the shared /html/xmldata/SiteLogs/ log, which is
            // named only by date and has no host folder.
            SiteLogs.CreateLogItem("http://localhost:8080/admin.aspx", "10.0.0.9", "admin", "content");
            XmlNodeList items = Logs("/html/xmldata/SiteLogs/" + DateTime.Now.ToString("yyyy-MM-dd") + ".xml");
            Assert.Contains(items.Cast<XmlNode>(), n => n.Attributes["Title"].Value == "admin" && n.Attributes["FromIp"].Value == "10.0.0.9");
        }

        [Fact]
        public void TxtLogsRollToTheNextFileOverTenMegabytes()
        {
            DateTime now = DateTime.Now;
            // Text logs go under /Logss/<host>/<yyyyMMdd>/.
            string dir = TestSite.Physical("/Logss/localhost/" + now.ToString("yyyyMMdd") + "/");
            Directory.CreateDirectory(dir);
            using (var full = File.Create(dir + "ApplicationError_orders_" + now.ToString("yyyy-MM-dd") + "_1.txt"))
            {
                // At 10 × 1024 × 1024 + 1 = 10485761 bytes, part _1 is just over the limit, so the
                // next entry must go to part _2.
                full.SetLength(10 * 1024 * 1024 + 1);
            }
            // The typed overload names its file type_module_date_part.
            SiteLogs.CreateTxtLog(EnumSiteLogsType.ApplicationError, "title", "typed detail", "orders");
            Assert.Contains("Detail   :typed detail", File.ReadAllText(dir + "ApplicationError_orders_" + now.ToString("yyyy-MM-dd") + "_2.txt"));
            // The plain overload writes <date>_1.txt in the same day folder and records the URL of
            // the current request.
            SiteLogs.CreateTxtLog("plain detail");
            string plain = File.ReadAllText(dir + now.ToString("yyyy-MM-dd") + "_1.txt");
            Assert.Contains("Details   :plain detail", plain);
            Assert.Contains("URL       :http://localhost:8080/Default.aspx", plain);
        }

        [Fact]
        public void ThreadTxtLogWritesTheMonthsFile()
        {
            // The file is /Logss/<year>-<month>-qzone.txt with no zero padding, so March gives
            // "-3-" rather than "-03-".
            SiteLogs.CreateThreadTxtLog("thread detail");
            DateTime now = DateTime.Now;
            Assert.Contains("Details   :thread detail", File.ReadAllText(TestSite.Physical("/Logss/" + now.Year + "-" + now.Month + "-qzone.txt")));
        }

        [Fact]
        public void SiteMgrLogsWriteUnderTheCurrentDirectory()
        {
            // Reset because another test moves the current directory.
            Environment.CurrentDirectory = TestSite.Root;
            DateTime now = DateTime.Now;
            SiteMgr.Public.Public.CreateTxtLog("manager detail");
            // "~/Logss/" is the Logss folder in the current directory.
            Assert.Contains("=>manager detail", File.ReadAllText(TestSite.Root + "/Logss/" + now.ToString("yyyyMMdd") + "/" + now.ToString("yyyy-MM-dd") + "_1.txt"));
            // Written under /Logs/ (not /Logss/) as year-month-day followed by the second
            // argument, all unpadded.
            SiteMgr.Public.Logs.CreateThreadTxtLog("watch detail", "watch");
            Assert.Contains("Details   :watch detail", File.ReadAllText(TestSite.Root + "/Logs/" + now.Year + "-" + now.Month + "-" + now.Day + "-watch.txt"));
        }

        [Fact]
        public void RegistryValuesAndSubkeys()
        {
            var registry = new RegistryHelper();
            // A random subkey under HKCU keeps runs apart; it is deleted at the end, unless an
            // assertion fails first.
            string subkey = "Software\\BackendTests\\" + Guid.NewGuid().ToString("N");
            registry.SetRegistryData(Registry.CurrentUser, subkey, "Name", "Value", RegistryValueKind.String);
            Assert.Equal("Value", registry.GetRegistryData(Registry.CurrentUser, subkey, "Name"));
            // A missing value reads as an empty string, not null.
            Assert.Equal("", registry.GetRegistryData(Registry.CurrentUser, subkey, "Missing"));
            // True only when the stored value equals the one given.
            Assert.True(registry.IsRegistryExist(Registry.CurrentUser, subkey, "Name", "Value"));
            Assert.False(registry.IsRegistryExist(Registry.CurrentUser, subkey, "Name", "Other"));
            registry.SetRegistryData(Registry.CurrentUser, subkey + "\\Child", "Name", "Value", RegistryValueKind.String);
            // Removes the subkey named by the third argument and leaves the parent's own values in
            // place.
            registry.DeleteRegist(Registry.CurrentUser, subkey, "Child");
            Assert.Null(Registry.CurrentUser.OpenSubKey(subkey + "\\Child"));
            Assert.Equal("Value", registry.GetRegistryData(Registry.CurrentUser, subkey, "Name"));
            Registry.CurrentUser.DeleteSubKeyTree(subkey);
        }

        [Fact]
        public void StartWithWindowsIsRegisteredCheckedAndDeleted()
        {
            var registry = new RegistryHelper();
            string name = "BackendTests" + Guid.NewGuid().ToString("N");
            Assert.False(registry.IsHasSubKeyValue(name));
            registry.RegForStartWithWindows(name, "/usr/bin/app");
            // A second registration under the same name does not overwrite the first: the value
            // below is still the first path.
            registry.RegForStartWithWindows(name, "/usr/bin/other");
            Assert.True(registry.IsHasSubKeyValue(name));
            // The registration is an HKLM value under the Windows Run key, named by the given
            // name.
            Assert.Equal("/usr/bin/app", registry.GetRegistryData(Registry.LocalMachine, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", name));
            registry.DeleteRegStartWithWindows(name);
            Assert.False(registry.IsHasSubKeyValue(name));
        }

        [Fact]
        public void MachineFiguresAreInRange()
        {
            new Drives();
            // The first CPU reading is thrown away and the one taken 200 ms later is checked.
            Drives.GetCpuPercent();
            Thread.Sleep(200);
            Assert.InRange(Drives.GetCpuPercent(), 0, 100);
            // The memory figure must be at least 0.01, not just zero or more.
            Assert.InRange(Drives.GetMemoryPercent(), 0.01, 100);
            HardDiskInfo root = Drives.GetHardDiskInfoByName("/");
            Assert.Equal("/", root.DiskName);
            Assert.InRange(root.FreeSpace, 1, root.TotalSpace);
            // TotalSpace is in mebibytes: TotalSize in bytes divided by 1048576, so 1 GiB gives
            // 1024.
            Assert.Equal(new DriveInfo("/").TotalSize / 1048576.0, root.TotalSpace);
            Assert.Contains(Drives.GetAllHardDiskInfo(), d => d.DiskName == "/" && d.TotalSpace == root.TotalSpace);
            Drives.Dispose();
        }

        [Fact]
        public void SetDirOrFilePowerGrantsEveryoneFullControl()
        {
            // The folder name has a space in it, so every path passed to a command below is
            // quoted.
            string dir = TestSite.Physical("/html/power " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir + "/sub");
            File.WriteAllText(dir + "/sub/f.txt", "f");
            // chmod 700 removes group and other rights first, so the change PowerSetting makes can
            // be seen.
            Process.Start("chmod", "-R 700 \"" + dir + "\"").WaitForExit();
            PowerSetting.SetDirOrFilePower(dir);
            var stat = Process.Start(new ProcessStartInfo("stat", "-c %A \"" + dir + "/sub/f.txt\"") { RedirectStandardOutput = true, UseShellExecute = false });
            // The file two levels down ends up rwx for everyone, so the change reaches the whole
            // tree.
            Assert.Equal("-rwxrwxrwx", stat.StandardOutput.ReadToEnd().Trim());
            // The third argument is fed to the command's standard input and its standard output is
            // returned.
            Assert.Equal("confirmed", PowerSetting.ExecuteCommand("head", "-n 1", "confirmed").Trim());
            // A child that reads its input to the end, or writes much to stderr, still finishes.
            string output = null;
            // Runs on its own thread so a command that never finishes fails the 60-second Join
            // instead of blocking the whole run.
            var run = new Thread(() => output = PowerSetting.ExecuteCommand("cat", "", "Y") + PowerSetting.ExecuteCommand("bash", "-c \"yes error | head -c 1000000 >&2; echo done\"", null));
            run.Start();
            Assert.True(run.Join(TimeSpan.FromSeconds(60)));
            // "Y\n" shows the input was sent with a newline, and the million bytes sent to stderr
            // do not appear in the returned output.
            Assert.Equal("Y\ndone\n", output);
        }

        [Fact]
        public void MacAddressesComeFromTheInterfaceOfTheAddress()
        {
            // Needs a non-loopback interface with an IPv4 address; First throws if there is none.
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().First(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetIPProperties().UnicastAddresses.Any(a => a.Address.AddressFamily == AddressFamily.InterNetwork));
            string address = nic.GetIPProperties().UnicastAddresses.First(a => a.Address.AddressFamily == AddressFamily.InterNetwork).Address.ToString();
            // The expected form is uppercase hex pairs joined by hyphens, so bytes 0x0a and 0x1b
            // give "0A-1B".
            string expected = string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            Assert.Equal(expected, Privodex.Common.Public.ReadMac(address));
            // An address containing ";" gives an empty string rather than an exception.
            Assert.Equal("", Privodex.Common.Public.ReadMac("bad;name"));
            // GetClientMacAddress asks for the address of the request's client.
            TestSite.Request(headers: new Dictionary<string, string> { { "REMOTE_ADDR", address } });
            Assert.Equal(expected, Privodex.Common.Public.GetClientMacAddress());
            TestSite.Request();
            // Without REMOTE_ADDR in the request, the result is the all-zero MAC string.
            Assert.Equal("00-00-00-00-00-00", Privodex.Common.Public.GetClientMacAddress());
        }

        [Fact]
        public void SiteHelperClearsTheCacheAndTouchesWebConfig()
        {
            DataCache.SetCache("site-helper-test", "cached");
            new SiteHelper().ToClearCacheData();
            Assert.Null(DataCache.GetCache("site-helper-test"));
            // web.config is backdated first so that the touch from ToReStartSite shows up as a
            // write within the last minute.
            File.SetLastWriteTime(TestSite.Physical("/web.config"), new DateTime(2020, 1, 1));
            new SiteHelper().ToReStartSite();
            Assert.True(File.GetLastWriteTime(TestSite.Physical("/web.config")) > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void ComGameLogAndReferrer()
        {
            Privodex.Common.Public.SetComGameLog("game line");
            Assert.Contains("game line", File.ReadAllText(TestSite.Physical("/ComGameLog.txt")));
            // The constructor's request has no Referer header, so the result is an empty string.
            Assert.Equal("", Privodex.Common.Public.GetReferrerUrl());
            TestSite.Request(headers: new Dictionary<string, string> { { "Referer", "http://localhost:8080/from.aspx" } });
            Assert.Equal("http://localhost:8080/from.aspx", Privodex.Common.Public.GetReferrerUrl());
        }
    }
}
