using System;
using System.IO;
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
        public static HttpContext Request(string host = "localhost:8080", string page = "Default.aspx", string query = "", params string[] headers)
        {
            var request = new HostRequest(page, query, host, headers);
            HttpContext.Current = new HttpContext(request);
            return HttpContext.Current;
        }

        public static string Path2(string virtualPath)
        {
            return Root + virtualPath;
        }

        private class HostRequest : SimpleWorkerRequest
        {
            private readonly string host;
            private readonly string[] headers;

            public HostRequest(string page, string query, string host, string[] headers)
                : base(page, query, new StringWriter())
            {
                this.host = host;
                this.headers = headers;
            }

            public override string GetKnownRequestHeader(int index)
            {
                return index == HeaderHost ? host : base.GetKnownRequestHeader(index);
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
}
