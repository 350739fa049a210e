using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    /// <summary>
    /// The example web root, copied once to a temporary folder, and requests on it.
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
            string root = Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid().ToString("N"));
            CopyTree(Path.Combine(RepoRoot, "example"), root);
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
            HttpContext.Current = new HttpContext(new HostRequest("Default.aspx", "", host, headers ?? new Dictionary<string, string>()));
            return HttpContext.Current;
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

            public HostRequest(string page, string query, string host, Dictionary<string, string> headers)
                : base(page, query, new StringWriter())
            {
                this.host = host;
                this.headers = headers;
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
