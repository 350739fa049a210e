/*
 * Tests upload saving, the picture helpers and QR output against the example site. The constructor
 * opens a request and gives each test its own GUID folder under /html/files-test/, so tests share
 * no files. Uploads are checked through their "status$path" result, the thumbnail folders beside
 * Original, pixel differences where a watermark would fall, and the module's record XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Privodex.Common.Files;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Uploads, picture helpers and QR codes, under a request for the example site.
    /// </summary>
    public class FileJobTests
    {
        private readonly string dir;
        private readonly string physical;

        /// <summary>
        /// xUnit creates a new instance for each test, so this setup runs before every test.
        /// </summary>
        public FileJobTests()
        {
            TestSite.Request();
            dir = "/html/files-test/" + Guid.NewGuid().ToString("N") + "/";
            physical = TestSite.Physical(dir);
            Directory.CreateDirectory(physical);
        }

        /// <summary>
        /// Looks for a File element whose path attribute equals the saved path; the path is placed
        /// inside single quotes in the XPath, so it must contain no single quote itself.
        /// </summary>
        private static bool IsRecorded(string path)
        {
            var doc = new XmlDocument();
            doc.Load(TestSite.Physical("/Template/Default/CacheData/RedundanceFiles/USERS_Files.xml"));
            return doc.SelectSingleNode("//File[@path='" + path + "']") != null;
        }

        [Fact]
        public void UploadedPictureIsSavedWatermarkedThumbnailedAndRecorded()
        {
            // A plain white 900x600 picture makes watermark pixels easy to detect as differences.
            TestSite.MakePicture(physical + "photo.jpg", 900, 600, Color.White);
            var file = TestSite.PostFile("photo.jpg", File.ReadAllBytes(physical + "photo.jpg"));
            // Watermark mode 1 and module USERS; the folder has no trailing slash, yet the result
            // still reads dir/upload/yyyyMM/Original/.
            string result = new UpLoad().fileSaveAs(file, 1, "USERS", false, "", dir + "upload");
            string month = DateTime.Now.ToString("yyyyMM");
            Assert.StartsWith("1$" + dir + "upload/" + month + "/Original/", result);
            // Substring(2) drops the "1$" status and leaves the site path.
            string saved = result.Substring(2);
            string name = Path.GetFileName(saved);
            // The 40x20 box at (851,574) is the bottom-right corner of the 900x600 original; a
            // difference above 100 shows that mode 1 stamped the original.
            Assert.True(TestSite.Difference(physical + "photo.jpg", TestSite.Physical(saved), new Rectangle(851, 574, 40, 20)) > 100);
            Assert.Equal(new Size(100, 100), TestSite.SizeOf(physical + "upload/" + month + "/100_100/" + name));
            // 600_HW keeps the 3:2 ratio, so 900x600 becomes 600x400, while 100_100 comes out
            // square.
            Assert.Equal(new Size(600, 400), TestSite.SizeOf(physical + "upload/" + month + "/600_HW/" + name));
            Assert.True(IsRecorded(saved));

            // _isWater 2 stamps each thumbnail instead of the original.
            result = new UpLoad().fileSaveAs(TestSite.PostFile("photo.jpg", File.ReadAllBytes(physical + "photo.jpg")), 2, "USERS", false, "", dir + "thumbs");
            name = Path.GetFileName(result);
            // A white 600x400 reference stands for the thumbnail without a watermark.
            TestSite.MakePicture(physical + "white.jpg", 600, 400, Color.White);
            // In mode 2 the original stays near the source (difference under 20), while the
            // thumbnail's corner box at (554,376) differs from white by more than 100.
            Assert.True(TestSite.Difference(physical + "photo.jpg", TestSite.Physical(result.Substring(2)), new Rectangle(851, 574, 40, 20)) < 20);
            Assert.True(TestSite.Difference(physical + "white.jpg", physical + "thumbs/" + month + "/600_HW/" + name, new Rectangle(554, 376, 40, 20)) > 100);
        }

        [Fact]
        public void UploadedTextFileIsSavedAndRecordedWithoutThumbnails()
        {
            var file = TestSite.PostFile("notes.txt", Encoding.UTF8.GetBytes("notes"));
            string result = new UpLoad().fileSaveAs(file, 0, "USERS", false, "", dir + "docs/");
            string saved = result.Substring(2);
            Assert.StartsWith("1$" + dir + "docs/" + DateTime.Now.ToString("yyyyMM") + "/Original/", result);
            Assert.EndsWith(".txt", saved);
            Assert.Equal("notes", File.ReadAllText(TestSite.Physical(saved)));
            // A text file gets no 100_100 folder, since thumbnails are made only for pictures.
            Assert.False(Directory.Exists(physical + "docs/" + DateTime.Now.ToString("yyyyMM") + "/100_100"));
            Assert.True(IsRecorded(saved));
            // A type that the site's WebFileType does not list, such as a server page, is refused unsaved.
            file = TestSite.PostFile("page.aspx", Encoding.UTF8.GetBytes("<%= 6 * 7 %>"));
            // The .aspx upload is refused with -1 and a message, and its target folder is never
            // created.
            Assert.Equal("-1$不允许上传该类型的文件！", new UpLoad().fileSaveAs(file, 0, "USERS", false, "", dir + "pages/"));
            Assert.False(Directory.Exists(physical + "pages"));
        }

        [Fact]
        public void UploadThatCannotBeSavedAnswersMinusOne()
        {
            var file = TestSite.PostFile("broken.jpg", Encoding.UTF8.GetBytes("not a picture"));
            // Bytes named .jpg that are not a picture fail while saving and come back as -1 with
            // the generic error text.
            Assert.Equal("-1$上传过程中发生意外错误！", new UpLoad().fileSaveAs(file, 0, "USERS", false, "", dir + "broken"));
        }

        /// <summary>
        /// Writes an uncompressed RGB TIFF of two 120x80 pages, white then black (libgdiplus cannot add pages).
        /// </summary>
        private static void MakeTiff(string file)
        {
            // Layout: an 8-byte little-endian header (II, 42, first IFD at 8), then for each page
            // a 10-entry IFD of 2 + 10×12 + 4 = 126 bytes, 120×80×3 = 28800 pixel bytes, and the
            // 6-byte BitsPerSample array.
            const int width = 120, height = 80, pageBytes = width * height * 3;
            using (var w = new BinaryWriter(File.Create(file)))
            {
                w.Write((ushort)0x4949);
                w.Write((ushort)42);
                w.Write(8);
                for (int page = 0; page < 2; page++)
                {
                    // data is where this page's pixels begin, right after its IFD: for page 0, ifd
                    // is 8 and data is 8 + 126 = 134.
                    int ifd = (int)w.BaseStream.Position, data = ifd + 2 + 10 * 12 + 4;
                    // Each row is tag, type (3 SHORT, 4 LONG), count and value: width, height,
                    // BitsPerSample, no compression, RGB, strip offset, 3 samples per pixel, rows
                    // per strip, strip byte count and chunky planar layout.
                    var tags = new[]
                    {
                        new[] { 256, 3, 1, width }, new[] { 257, 3, 1, height }, new[] { 258, 3, 3, data + pageBytes },
                        new[] { 259, 3, 1, 1 }, new[] { 262, 3, 1, 2 }, new[] { 273, 4, 1, data },
                        new[] { 277, 3, 1, 3 }, new[] { 278, 3, 1, height }, new[] { 279, 4, 1, pageBytes }, new[] { 284, 3, 1, 1 }
                    };
                    w.Write((ushort)tags.Length);
                    foreach (int[] tag in tags)
                    {
                        w.Write((ushort)tag[0]);
                        w.Write((ushort)tag[1]);
                        w.Write(tag[2]);
                        // A SHORT value sits in the low two bytes of the 4-byte field;
                        // BitsPerSample (258) instead holds the offset of its three values, which
                        // do not fit in 4 bytes.
                        w.Write(tag[0] == 258 ? tag[3] : tag[1] == 3 ? (tag[3] & 0xFFFF) : tag[3]);
                    }
                    // The next-IFD offset on page 0 points past its pixels and BitsPerSample array
                    // (134 + 28800 + 6 = 28940); page 1 writes 0 to end the chain.
                    w.Write(page == 0 ? data + pageBytes + 6 : 0);
                                        w.Write(Enumerable.Repeat(page == 0 ? (byte)255 : (byte)0, pageBytes).ToArray());
                    w.Write(new byte[] { 8, 0, 8, 0, 8, 0 });
                }
            }
        }

        [Fact]
        public void ConvertTiff2JpegStacksThePages()
        {
            MakeTiff(physical + "scan.tif");
            new ImageHelper().ConvertTiff2Jpeg(physical + "scan.tif", physical + "scan.jpg");
            using (var image = new Bitmap(physical + "scan.jpg"))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                // The two 120x80 pages are stacked into one 120x160 JPEG, white on top and black
                // below.
                Assert.Equal(new Size(120, 160), image.Size);
                Assert.True(image.GetPixel(60, 40).R > 200);
                Assert.True(image.GetPixel(60, 120).R < 60);
            }
            Directory.CreateDirectory(physical + "scans/sub");
            MakeTiff(physical + "scans/sub/page.tif");
            MakeTiff(physical + "scans/sub/UPPER.TIF");
            File.WriteAllText(physical + "scans/sub/README", "no extension");
            // With true, the directory overload reaches files two levels down, converts both .tif
            // and .TIF, names each output .jpg and deletes the source.
            new ImageHelper().ConvertTiff2Jpeg(new DirectoryInfo(physical + "scans"), true);
            Assert.Equal(new Size(120, 160), TestSite.SizeOf(physical + "scans/sub/page.jpg"));
            Assert.False(File.Exists(physical + "scans/sub/page.tif"));
            Assert.Equal(new Size(120, 160), TestSite.SizeOf(physical + "scans/sub/UPPER.jpg"));
            Assert.False(File.Exists(physical + "scans/sub/UPPER.TIF"));
            // A file that is no TIFF is not converted, and the caller hears of it.
            File.WriteAllText(physical + "broken.tif", "not a picture");
            Assert.ThrowsAny<Exception>(() => new ImageHelper().ConvertTiff2Jpeg(physical + "broken.tif", physical + "broken.jpg"));
        }

        [Fact]
        public void PictureTypesFormatsAndBase64()
        {
            Assert.True(ImageHelper.IsImage("PNG"));
            // IsImage ignores letter case and does not count tif as a picture type.
            Assert.False(ImageHelper.IsImage("tif"));
            Assert.Equal(ImageFormat.Gif, ImageHelper.GetFormat("a.b.gif"));
            Assert.Equal(ImageFormat.Png, ImageHelper.GetFormat("png"));
            // GetFormat reads the last extension and falls back to Jpeg for an unknown one such as
            // webp.
            Assert.Equal(ImageFormat.Jpeg, ImageHelper.GetFormat("a.webp"));
            // The extra rectangle covers the left half, which the check at (5,10) expects to read
            // back dark.
            TestSite.MakePicture(physical + "b64.png", 30, 20, Color.White, new Rectangle(0, 0, 15, 20));
            string base64 = ImageHelper.ImageToBase64(physical + "b64.png");
            // Base64ToImage accepts a data-URL prefix and writes a JPEG even though the data came
            // from a PNG.
            ImageHelper.Base64ToImage("data:image/jpeg;base64," + base64, physical + "back.jpg");
            using (var image = new Bitmap(physical + "back.jpg"))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                Assert.Equal(new Size(30, 20), image.Size);
                Assert.True(image.GetPixel(5, 10).R < 60);
            }
            // A missing file gives null instead of an exception.
            Assert.Null(ImageHelper.ImageToBase64(physical + "missing.png"));
        }

        [Fact]
        public void NetImg2LocalImgUrlDownloadsIntoTheSitesFolder()
        {
            byte[] picture = File.ReadAllBytes(TestSite.Physical("/images/watermark.png"));
            using (var server = new LoopbackServer(picture))
            {
                string name = Guid.NewGuid().ToString("N");
                // The URL is built from the site's configured host, localhost:8080, plus the given
                // name and .png; without a name a 16-digit one is generated.
                Assert.Equal("http://localhost:8080/html/Images/NetImg/" + name + ".png", ImageHelper.NetImg2LocalImgUrl(server.Url + "a.png", name));
                Assert.Equal(picture, File.ReadAllBytes(TestSite.Physical("/html/Images/NetImg/" + name + ".png")));
                Assert.Matches("^http://localhost:8080/html/Images/NetImg/[0-9]{16}\\.png$", ImageHelper.NetImg2LocalImgUrl(server.Url + "a.png"));
            }
            // A download that fails throws, and leaves no picture behind.
            string failed = Guid.NewGuid().ToString("N");
            // A refused connection throws WebException and leaves no file; a name with
            // parent-folder steps or a file: URL is rejected with ArgumentException.
            Assert.Throws<System.Net.WebException>(() => ImageHelper.NetImg2LocalImgUrl("http://127.0.0.1:" + TestSite.FreePort() + "/a.png", failed));
            Assert.False(File.Exists(TestSite.Physical("/html/Images/NetImg/" + failed + ".png")));
            Assert.Throws<ArgumentException>(() => ImageHelper.NetImg2LocalImgUrl("http://127.0.0.1/a.png", "../../escape"));
            Assert.Throws<ArgumentException>(() => ImageHelper.NetImg2LocalImgUrl("file:///etc/passwd", "local"));
        }

        /// <summary>
        /// Collects every distinct ARGB value; the bytes are read into memory first so the Bitmap
        /// does not keep the file open.
        /// </summary>
        private static HashSet<int> Colours(string file, ImageFormat format)
        {
            var colours = new HashSet<int>();
            using (var image = new Bitmap(new MemoryStream(File.ReadAllBytes(file))))
            {
                Assert.Equal(format.Guid, image.RawFormat.Guid);
                for (int x = 0; x < image.Width; x++)
                {
                    for (int y = 0; y < image.Height; y++)
                    {
                        colours.Add(image.GetPixel(x, y).ToArgb());
                    }
                }
            }
            return colours;
        }

        [Fact]
        public void QRCodeHoldsOnlyTheAskedColours()
        {
            Color dark = Color.FromArgb(255, 0, 0, 128), light = Color.FromArgb(255, 255, 255, 0);
            // The qr/ folder does not exist yet, so ToCreateQRCoder has to create it.
            Privodex.Common.Files.QRCoder.ToCreateQRCoder("https://localhost/qr", dark, light, physical + "qr/plain.bmp", ImageFormat.Bmp, pixelsPerModule: 4);
            Assert.True(Directory.Exists(physical + "qr"));
            // Without an icon, the bitmap must hold exactly the two requested colours and no
            // blended shades.
            Assert.Equal(new HashSet<int> { dark.ToArgb(), light.ToArgb() }, Colours(physical + "qr/plain.bmp", ImageFormat.Bmp));

            Color iconColour = Color.FromArgb(255, 200, 0, 0);
            using (var icon = new Bitmap(40, 40))
            {
                // An icon colour unlike both dark and light shows that the icon was drawn into the
                // code.
                Graphics.FromImage(icon).Clear(iconColour);
                // A null format still produces a PNG, as the Colours check below confirms.
                Privodex.Common.Files.QRCoder.ToCreateQRCoder("https://localhost/qr", dark, light, physical + "qr/icon.png", null, iconImg: icon, pixelsPerModule: 4);
            }
            HashSet<int> colours = Colours(physical + "qr/icon.png", ImageFormat.Png);
            Assert.Contains(iconColour.ToArgb(), colours);
            Assert.Contains(dark.ToArgb(), colours);
            Assert.Contains(light.ToArgb(), colours);
        }
    }
}
