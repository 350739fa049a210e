/*
 * Tests DirFile against the example site under a TestSite request, which lets site paths such as
 * /html/dirfile/ map to physical ones; a few calls take physical paths from TestSite.Physical
 * instead. The tests cover saving, reading, deleting, copying, extension and size checks, deleting
 * pictures referenced in HTML, and a cached remote download.
 */
using System.IO;
using System.Linq;
using System.Text;
using Privodex.Common;
using Privodex.Common.Files;
using Xunit;

namespace Backend.Tests
{
    public class DirFileTests
    {
        [Fact]
        public void FilesAreSavedFoundAndDeleted()
        {
            TestSite.Request();
            DirFile.CreateDir("/html/dirfile/");
            Assert.True(DirFile.DirExists("/html/dirfile/"));
            DirFile.SaveFile("文本 text", "/html/dirfile/a.txt");
            Assert.Equal("文本 text", File.ReadAllText(TestSite.Physical("/html/dirfile/a.txt")));
            Assert.True(DirFile.FileExists("/html/dirfile/a.txt"));
            Assert.Equal("文本 text", DirFile.ReadFile("/html/dirfile/a.txt"));
            // The saved file begins with a 3-byte UTF-8 byte order mark, which Skip(3) drops
            // before comparing with the plain UTF-8 bytes.
            Assert.Equal(Encoding.UTF8.GetBytes("文本 text"), DirFile.GetBinaryFile(TestSite.Physical("/html/dirfile/a.txt")).Skip(3));
            Assert.True(DirFile.SaveFile(new byte[] { 1, 2, 3 }, TestSite.Physical("/html/dirfile/b.bin")));
            // CreateFile leaves the new file closed, so it can be written at once.
            DirFile.CreateFile("/html/dirfile/c.txt");
            File.WriteAllText(TestSite.Physical("/html/dirfile/c.txt"), "c");
            DirFile.DeleteFile("/html/dirfile/a.txt");
            Assert.False(DirFile.FileExists("/html/dirfile/a.txt"));
            // Reading a missing file returns an empty string instead of throwing.
            Assert.Equal("", DirFile.ReadFile("/html/dirfile/a.txt"));
            DirFile.DeleteDir("/html/dirfile/");
            Assert.False(DirFile.DirExists("/html/dirfile/"));
        }

        [Fact]
        public void ReadFileWrapsFailuresInCustomException()
        {
            TestSite.Request();
            // A null path makes ReadFile throw CustomException instead of the underlying
            // exception.
            Assert.Throws<CustomException>(() => DirFile.ReadFile(null));
        }

        [Fact]
        public void FoldersAreCopiedWithTheirContents()
        {
            string from = TestSite.Physical("/html/copyfrom");
            Directory.CreateDirectory(from + "/sub");
            File.WriteAllText(from + "/sub/c.txt", "c");
            string to = TestSite.Physical("/html/copyto");
            DirFile.CopyDir(from, to);
            // CopyDir copies the source folder itself into the target, so sub/c.txt ends up under
            // to/copyfrom/.
            Assert.Equal("c", File.ReadAllText(to + "/copyfrom/sub/c.txt"));
        }

        [Fact]
        public void FileExtensionsAndSizes()
        {
            TestSite.Request();
            Assert.True(DirFile.CheckFileExt("BMP|JPEG|JPG|GIF|PNG|TIFF", "jpg"));
            Assert.False(DirFile.CheckFileExt("BMP|JPEG|JPG|GIF|PNG|TIFF", "txt"));
            Directory.CreateDirectory(TestSite.Physical("/html/size"));
            File.WriteAllBytes(TestSite.Physical("/html/size/big.bin"), new byte[5000]);
            // 5000 bytes is reported as 4, so the size is in whole KB with the fraction dropped
            // (5000/1024 ≈ 4.88); a missing file gives 0.
            Assert.Equal(4, DirFile.GetFileSize("/html/size/big.bin"));
            Assert.Equal(0, DirFile.GetFileSize("/html/size/missing.bin"));
            Assert.Equal("512b", DirFile.ConvertFileSize(512));
            // 1536/1024 = 1.5 is shown with two decimals as 1.50Kb, while a count under 1024 is
            // shown as is with b.
            Assert.Equal("1.50Kb", DirFile.ConvertFileSize(1536));
            Assert.Equal("2.00Mb", DirFile.ConvertFileSize(2 * 1048576));
            Assert.Equal("3.00Gb", DirFile.ConvertFileSize(3L * 1073741824));
        }

        [Fact]
        public void DeleteContentPicDeletesOnlyPicturesUnderThePath()
        {
            TestSite.Request();
            Directory.CreateDirectory(TestSite.Physical("/html/pics"));
            Directory.CreateDirectory(TestSite.Physical("/html/keep"));
            File.WriteAllText(TestSite.Physical("/html/pics/a.jpg"), "a");
            File.WriteAllText(TestSite.Physical("/html/keep/b.jpg"), "b");
            // The two tags differ in letter case and quote style; only a.jpg is expected to go,
            // because it lies under the given path.
            DirFile.DeleteContentPic("<p><img src=\"/html/pics/a.jpg\"/><IMG src='/html/keep/b.jpg'></p>", "/html/pics/");
            Assert.False(File.Exists(TestSite.Physical("/html/pics/a.jpg")));
            Assert.True(File.Exists(TestSite.Physical("/html/keep/b.jpg")));
        }

        [Fact]
        public void GetDomainStrDownloadsOnceThenUsesTheCache()
        {
            TestSite.Request();
            using (var server = new LoopbackServer(Encoding.UTF8.GetBytes("远程 text")))
            {
                Assert.Equal("远程 text", DirFile.GetDomainStr("domainstr-test", server.Url + "data.txt"));
                Assert.Equal("远程 text", DirFile.GetDomainStr("domainstr-test", server.Url + "data.txt"));
                // The second call with the same key is answered from the cache, so the server
                // receives only one request.
                Assert.Equal(1, server.Hits);
            }
            // With nothing listening on the port, GetDomainStr returns its fixed failure message
            // instead of throwing.
            Assert.Equal("暂时无法连接!", DirFile.GetDomainStr("domainstr-none", "http://127.0.0.1:" + TestSite.FreePort() + "/"));
        }
    }
}
