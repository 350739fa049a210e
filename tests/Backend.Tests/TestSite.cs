using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// The example web root, copied once to the tests' output folder, and requests on it.
    /// </summary>
    public static class TestSite
    {
        public static readonly string RepoRoot = FindRepoRoot();
        public static readonly string Root = CopyWebRoot();

        private static string FindRepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Backend.sln")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        private static string CopyWebRoot()
        {
            // Outside a web server Mono's System.Web, once started, reads no web.config, so
            // MailSender reads its settings now, from the test's App.config (the same as the site's).
            RuntimeHelpers.RunClassConstructor(typeof(Privodex.Common.Email.MailSender).TypeHandle);
            // As under a web host, the web root is the app domain's base directory (the tests' output
            // folder); the example is copied into it, and what the jobs wrote in an earlier run is removed.
            string root = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            if (Directory.Exists(root + "/html"))
            {
                Directory.Delete(root + "/html", true);
            }
            CopyTree(Path.Combine(RepoRoot, "example"), root);
            // Windows programs that the code runs (cacls, nbtstat) have stand-ins in stubs/.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(RepoRoot, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            AppDomain.CurrentDomain.SetData(".appPath", root + "/");
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            return root;
        }

        public static void CopyTree(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(from))
            {
                CopyTree(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
        }

        /// <summary>
        /// Makes HttpContext.Current a request for the page on the given host.
        /// </summary>
        public static HttpContext Request(string host = "localhost:8080", Dictionary<string, string> headers = null)
        {
            HttpContext.Current = new HttpContext(new HostRequest("Default.aspx", "", host, headers ?? new Dictionary<string, string>(), null));
            return HttpContext.Current;
        }

        /// <summary>
        /// Makes HttpContext.Current a multipart POST of one file, as a browser's upload form sends it.
        /// </summary>
        public static HttpPostedFile PostFile(string fileName, byte[] content)
        {
            string boundary = "----backendtests";
            var body = new MemoryStream();
            byte[] head = System.Text.Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            byte[] tail = System.Text.Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            body.Write(head, 0, head.Length);
            body.Write(content, 0, content.Length);
            body.Write(tail, 0, tail.Length);
            var headers = new Dictionary<string, string> { { "Content-Type", "multipart/form-data; boundary=" + boundary }, { "Content-Length", body.Length.ToString() } };
            HttpContext.Current = new HttpContext(new HostRequest("Default.aspx", "", "localhost:8080", headers, body.ToArray()));
            return HttpContext.Current.Request.Files["file"];
        }

        /// <summary>
        /// Writes a picture of one colour, with an optional black block, in the format its name gives.
        /// </summary>
        public static void MakePicture(string file, int width, int height, Color color, Rectangle black = default(Rectangle))
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                    g.FillRectangle(Brushes.Black, black);
                }
                bitmap.Save(file, file.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
            }
        }

        public static Size SizeOf(string file)
        {
            using (var image = Image.FromStream(new MemoryStream(File.ReadAllBytes(file))))
            {
                return image.Size;
            }
        }

        /// <summary>
        /// The largest difference of any colour channel between two pictures, within an area.
        /// </summary>
        public static int Difference(string fileA, string fileB, Rectangle area)
        {
            using (var a = new Bitmap(new MemoryStream(File.ReadAllBytes(fileA))))
            using (var b = new Bitmap(new MemoryStream(File.ReadAllBytes(fileB))))
            {
                int most = 0;
                for (int x = area.Left; x < area.Right; x++)
                {
                    for (int y = area.Top; y < area.Bottom; y++)
                    {
                        Color ca = a.GetPixel(x, y), cb = b.GetPixel(x, y);
                        most = Math.Max(most, Math.Max(Math.Abs(ca.R - cb.R), Math.Max(Math.Abs(ca.G - cb.G), Math.Abs(ca.B - cb.B))));
                    }
                }
                return most;
            }
        }

        /// <summary>
        /// The physical path of a path under the web root.
        /// </summary>
        public static string Physical(string virtualPath)
        {
            return Root + virtualPath;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private class HostRequest : SimpleWorkerRequest
        {
            private readonly string host;
            private readonly Dictionary<string, string> headers;
            private readonly byte[] body;

            public HostRequest(string page, string query, string host, Dictionary<string, string> headers, byte[] body)
                : base(page, query, new StringWriter())
            {
                this.host = host;
                this.headers = headers;
                this.body = body;
            }

            public override string GetHttpVerbName()
            {
                return body == null ? "GET" : "POST";
            }

            public override byte[] GetPreloadedEntityBody()
            {
                return body;
            }

            public override bool IsEntireEntityBodyIsPreloaded()
            {
                return true;
            }

            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderHost)
                {
                    return host;
                }
                string value;
                return headers.TryGetValue(GetKnownRequestHeaderName(index), out value) ? value : base.GetKnownRequestHeader(index);
            }

            public override string[][] GetUnknownRequestHeaders()
            {
                return headers.Where(h => GetKnownRequestHeaderIndex(h.Key) < 0).Select(h => new[] { h.Key, h.Value }).ToArray();
            }

            public override string GetRemoteAddress()
            {
                string value;
                return headers.TryGetValue("REMOTE_ADDR", out value) ? value : base.GetRemoteAddress();
            }

            public override string GetServerName()
            {
                return host.Split(':')[0];
            }

            public override int GetLocalPort()
            {
                return host.Contains(":") ? int.Parse(host.Split(':')[1]) : 80;
            }
        }
    }

    /// <summary>
    /// An HTTP server on loopback that answers every request with one body and counts the requests.
    /// </summary>
    public sealed class LoopbackServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly byte[] body;
        public int Hits;
        public readonly string Url;

        public LoopbackServer(byte[] body)
        {
            this.body = body;
            Url = "http://127.0.0.1:" + TestSite.FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    Interlocked.Increment(ref Hits);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
