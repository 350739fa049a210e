/*
 * End-to-end tests that copy the example web root to a temporary folder and run it as a separate
 * process. The first starts the site with its start script on free ports, then over HTTP fetches
 * the home page and the star control's resources, posts a vote, and uploads a picture. The second
 * runs the site manager executable under mono and checks its thumbnail, watermark and log. Field
 * and Post build WebForms postbacks from a fetched page.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// The examples, run the README's way on copies of the web root.
    /// </summary>
    public class ExampleTests
    {
        private static string Field(string page, string name)
        {
            // Returns a hidden field's value by id, or an empty string when the field is absent,
            // because an unmatched group's Value is empty.
            return Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        /// <summary>
        /// Builds a multipart/form-data postback. The page's __VIEWSTATE and __EVENTVALIDATION go
        /// first so WebForms accepts the post, then the name/value pairs from fields, then an
        /// optional file part named fileUpload sent as image/png.
        /// </summary>
        private static string Post(WebClient client, string url, string page, string[] fields, string fileName = null, byte[] file = null)
        {
            string boundary = "----example" + Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            Action<string> write = text => { byte[] b = Encoding.UTF8.GetBytes(text); body.Write(b, 0, b.Length); };
            string[] state = { "__VIEWSTATE", Field(page, "__VIEWSTATE"), "__EVENTVALIDATION", Field(page, "__EVENTVALIDATION") };
            string[] all = new string[state.Length + fields.Length];
            state.CopyTo(all, 0);
            fields.CopyTo(all, state.Length);
            // fields alternate name and value, so the loop steps by 2 and needs an even count.
            for (int i = 0; i < all.Length; i += 2)
            {
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + all[i] + "\"\r\n\r\n" + all[i + 1] + "\r\n");
            }
            if (file != null)
            {
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"fileUpload\"; filename=\"" + fileName + "\"\r\nContent-Type: image/png\r\n\r\n");
                body.Write(file, 0, file.Length);
                write("\r\n");
            }
            // The closing boundary ends with "--" to mark the end of the body.
            write("--" + boundary + "--\r\n");
            client.Headers[HttpRequestHeader.ContentType] = "multipart/form-data; boundary=" + boundary;
            return Encoding.UTF8.GetString(client.UploadData(url, body.ToArray()));
        }

        [Fact]
        public void TheSiteServesItsPageStarsVotesAndUploads()
        {
            // The site lies in a folder that other users cannot enter, as a clone in root's home does.
            string home = Path.Combine(Path.GetTempPath(), "example-home-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            // Mode 700 makes the parent folder closed to other users.
            Process.Start("chmod", "700 " + home).WaitForExit();
            string site = home + "/site";
            TestSite.CopyTree(Path.Combine(TestSite.RepoRoot, "example"), site);
            int port = TestSite.FreePort(), fastcgi = TestSite.FreePort();
            // The listen and FastCGI ports both become free ports, and the site's Domain is
            // changed to the same port so the request host still selects the example site.
            string conf = File.ReadAllText(site + "/nginx.conf").Replace("listen 127.0.0.1:8080;", "listen 127.0.0.1:" + port + ";").Replace("fastcgi_pass 127.0.0.1:9000;", "fastcgi_pass 127.0.0.1:" + fastcgi + ";");
            File.WriteAllText(site + "/nginx.conf", conf);
            string sites = File.ReadAllText(site + "/xmlconfig/SitesInfo.config").Replace("Domain=\"localhost:8080\"", "Domain=\"localhost:" + port + "\"");
            File.WriteAllText(site + "/xmlconfig/SitesInfo.config", sites);
            string url = "http://localhost:" + port + "/";
            Process server = Process.Start(new ProcessStartInfo("bash", site + "/start") { UseShellExecute = false });
            try
            {
                var client = new WebClient { Encoding = Encoding.UTF8 };
                string page = null;
                var watch = Stopwatch.StartNew();
                // The server starts in the background, so the page is retried every 500 ms; after
                // 2 minutes the filter no longer matches and the WebException surfaces.
                while (page == null)
                {
                    try
                    {
                        page = client.DownloadString(url + "Default.aspx");
                    }
                    catch (WebException) when (watch.Elapsed < TimeSpan.FromMinutes(2))
                    {
                        Thread.Sleep(500);
                    }
                }
                Assert.Contains("<h1 id=\"siteName\">Example Site</h1>", page);
                Assert.Contains("<div class='Privodexpager'", page);
                Assert.Contains("width:78px", page);
                // Each star of the vote control fills the control's current layer.
                Assert.Contains("onmouseover=\"omover(&#39;postStars_divCur&#39;,7)\"", page);
                // Resource URLs appear HTML-encoded in the page, so &amp; is turned back into &
                // before each is requested.
                string css = Regex.Match(page, "<link href=\"(/WebResource.axd[^\"]*)\"").Groups[1].Value.Replace("&amp;", "&");
                string js = Regex.Match(page, "<script type='text/javascript' src='(/WebResource.axd[^']*)'").Groups[1].Value;
                string png = Regex.Match(page, "background-image:url\\((/WebResource.axd[^)]*)\\)").Groups[1].Value.Replace("&amp;", "&");
                Assert.Contains(".ulist", client.DownloadString(url + css.TrimStart('/')));
                Assert.Contains("function omclick(hiddenName, backId, listId, curId, n)", client.DownloadString(url + js.TrimStart('/')));
                using (var stars = new Bitmap(new MemoryStream(client.DownloadData(url + png.TrimStart('/')))))
                {
                    Assert.Equal(new Size(26, 52), stars.Size);
                }

                // Targeting postStars with argument 7 raises the vote control's postback, and the
                // page then shows the score.
                string voted = Post(client, url + "Default.aspx", page, new[] { "__EVENTTARGET", "postStars", "__EVENTARGUMENT", "7" });
                Assert.Contains("<p id=\"score\">Score: 7</p>", voted);
                Assert.Contains("title=\"评分：7\"", voted);

                string uploaded = Post(client, url + "Default.aspx", page, new[] { "btnUpload", "Upload" }, "sample.png", File.ReadAllBytes(site + "/images/sample.png"));
                // The upload label shows "1$" followed by the saved site path.
                string saved = Regex.Match(uploaded, "<p id=\"upload\">1\\$([^<]*)</p>").Groups[1].Value;
                Assert.StartsWith("/html/upload/users/" + DateTime.Now.ToString("yyyyMM") + "/Original/", saved);
                Assert.True(File.Exists(site + saved));
                // The sample picture gives a 100x100 thumbnail and a 300x200 one beside the
                // original.
                Assert.Equal(new Size(100, 100), TestSite.SizeOf(site + saved.Replace("/Original/", "/100_100/")));
                Assert.Equal(new Size(300, 200), TestSite.SizeOf(site + saved.Replace("/Original/", "/300_W/")));
            }
            finally
            {
                // The web server is stopped with its -s stop signal and the copied config; the
                // start script then gets 30 s to exit.
                Process.Start("nginx", "-p " + site + "/ -c nginx.conf -s stop").WaitForExit();
                server.WaitForExit(30000);
            }
        }

        [Fact]
        public void TheSiteManagerExampleThumbnailsWatermarksAndLogs()
        {
            string root = Path.Combine(Path.GetTempPath(), "example-mgr-" + Guid.NewGuid().ToString("N"));
            TestSite.CopyTree(Path.Combine(TestSite.RepoRoot, "example"), root);
            // The copied root is the working directory because the executable resolves site paths
            // against the current directory.
            var start = new ProcessStartInfo("mono", Path.Combine(TestSite.RepoRoot, "example/SiteMgrExample/bin/SiteMgrExample.exe") + " /images/sample.png") { UseShellExecute = false, WorkingDirectory = root, RedirectStandardOutput = true };
            Process example = Process.Start(start);
            Assert.Equal(root + "/html/thumbs/sample.jpg", example.StandardOutput.ReadToEnd().Trim());
            example.WaitForExit();
            Assert.Equal(0, example.ExitCode);
            Assert.Equal(new Size(300, 200), TestSite.SizeOf(root + "/html/thumbs/sample.jpg"));
            // The site's watermark (position 9) stamps the bottom right: its picture is red.
            using (var thumb = new Bitmap(root + "/html/thumbs/sample.jpg"))
            {
                // (280,185) lies in the bottom-right corner of the 300x200 thumbnail, where the
                // watermark is expected, so a red-dominated pixel shows it was applied.
                Color stamp = thumb.GetPixel(280, 185);
                Assert.True(stamp.R > 150 && stamp.G < 90, stamp.ToString());
            }
            DateTime now = DateTime.Now;
            // The log goes into a yyyyMMdd folder, in a file named yyyy-MM-dd_1.txt, and each
            // entry follows "=>".
            Assert.Contains("=>thumbnail /html/thumbs/sample.jpg made from /images/sample.png", File.ReadAllText(root + "/Logss/" + now.ToString("yyyyMMdd") + "/" + now.ToString("yyyy-MM-dd") + "_1.txt"));
        }
    }
}
