/*
 * Exercises the site's picture helpers against real files in a fresh folder of the example site:
 * watermarks, text and picture marks, thumbnails by mode, bulk and on-demand thumbnails, cropping,
 * and the XML record of redundant files. Each test draws a synthetic picture through TestSite and
 * calls a helper with site-relative paths built on dir. It then checks sizes, single pixels or a
 * region difference on the matching physical files, so dir and physical must always name the same
 * folder. Tests that change the shared site settings put them back in finally blocks so that later
 * tests run with the restored values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using Privodex.Common.Config;
using Privodex.Common.Files;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Privodex.Common's pictures, under a request for the example site.
    /// </summary>
    public class ImageTests
    {
        /// <summary>
        /// Site-relative folder handed to the helpers; xUnit builds the class once per test, so
        /// every test gets its own folder.
        /// </summary>
        private readonly string dir;
        /// <summary>
        /// Disk path of dir, used whenever the test itself writes or reads a file.
        /// </summary>
        private readonly string physical;

        public ImageTests()
        {
            // The request is set up before the folder is mapped to disk; the GUID in "N" form adds
            // 32 hex digits, so repeated or parallel runs never share files.
            TestSite.Request();
            dir = "/html/images-test/" + Guid.NewGuid().ToString("N") + "/";
            physical = TestSite.Physical(dir);
            Directory.CreateDirectory(physical);
        }

        [Fact]
        public void ToWaterMarkStampsTheSitesPicture()
        {
            // With the settings as restored below, the test expects a strong change in the 40x20
            // box at (356,277), which reaches (396,297) on the 400x300 picture, and almost none in
            // the top-left 300x200 area.
            TestSite.MakePicture(physical + "in.jpg", 400, 300, Color.White);
            ImageWaterMark.ToWaterMark(dir + "in.jpg", dir + "out.jpg");
            Assert.True(TestSite.Difference(physical + "in.jpg", physical + "out.jpg", new Rectangle(356, 277, 40, 20)) > 100);
            Assert.True(TestSite.Difference(physical + "in.jpg", physical + "out.jpg", new Rectangle(0, 0, 300, 200)) < 20);

            // IsWatermark 1 with WatermarkStatus 10 slants the site's text across the picture, in place
            // as UpLoad calls it.
            WebSetting site = SiteInfoConfig._WebSetting;
            // A black source makes the white text show up as a rise in the region difference.
            TestSite.MakePicture(physical + "black.jpg", 400, 300, Color.Black);
            // The copy lets the call read and write the same path while black.jpg stays as the
            // unchanged reference.
            File.Copy(physical + "black.jpg", physical + "t10.jpg");
            // Transparency 7 of 10 leaves the white text at about 0.7 of white.
            site.IsWatermark = 1;
            site.WatermarkStatus = 10;
            site.ImgWaterTransparency = 7;
            // The finally block restores the shared SiteInfoConfig._WebSetting values even if the
            // call throws, because the other tests read them.
            try
            {
                ImageWaterMark.ToWaterMark(dir + "t10.jpg", dir + "t10.jpg");
            }
            finally
            {
                site.IsWatermark = 2;
                site.WatermarkStatus = 9;
                site.ImgWaterTransparency = 10;
            }
            // The upper bound of 220 fails text drawn at full white. The next check requires that
            // no _cache side file is left after the same-path write.
            Assert.InRange(TestSite.Difference(physical + "black.jpg", physical + "t10.jpg", new Rectangle(100, 100, 200, 100)), 100, 220);
            Assert.False(File.Exists(physical + "t10_cache.jpg"));

            // IsWatermark 3 writes the faint slanted text and then stamps the picture on the same output.
            site.IsWatermark = 3;
            // Only IsWatermark is switched here; WatermarkStatus 9 and transparency 10 were
            // already restored above, so this run uses those values.
            try
            {
                ImageWaterMark.ToWaterMark(dir + "black.jpg", dir + "both.jpg");
            }
            finally
            {
                site.IsWatermark = 2;
            }
            // Both effects must show: a small change in the centre band from the faint text and a
            // large one at the corner stamp.
            Assert.True(TestSite.Difference(physical + "black.jpg", physical + "both.jpg", new Rectangle(100, 100, 200, 100)) > 5);
            Assert.True(TestSite.Difference(physical + "black.jpg", physical + "both.jpg", new Rectangle(356, 277, 40, 20)) > 100);
        }

        [Fact]
        public void TheAddMethodsChangeThePicture()
        {
            TestSite.MakePicture(physical + "in.jpg", 400, 300, Color.White);
            // The test expects position 5 to place the size-30 text inside the central 100x40 box
            // of the 400x300 picture.
            ImageWaterMark.AddGeneralTextMark(dir + "in.jpg", dir + "text.jpg", "MARK", 5, 90, "DejaVu Sans", 30);
            Assert.True(TestSite.Difference(physical + "in.jpg", physical + "text.jpg", new Rectangle(150, 130, 100, 40)) > 100);
            // Position 3 is expected to put the sign picture in the top-right 40x20 box at
            // (356,3).
            ImageWaterMark.AddImageSignPic(dir + "in.jpg", dir + "sign.jpg", "/Template/Default/images/watermark.png", 3, 90, 10);
            Assert.True(TestSite.Difference(physical + "in.jpg", physical + "sign.jpg", new Rectangle(356, 3, 40, 20)) > 100);
            TestSite.MakePicture(physical + "black.jpg", 400, 300, Color.Black);
            // Dark text at 0.5 opacity on black changes the picture less, so the threshold here is
            // 60 rather than 100.
            ImageWaterMark.AddLeanTextMark(dir + "black.jpg", dir + "lean.jpg", "MARK", 10, 90, "DejaVu Sans", 30, "#111111", 0.5F);
            Assert.True(TestSite.Difference(physical + "black.jpg", physical + "lean.jpg", new Rectangle(150, 120, 100, 60)) > 60);
        }

        [Fact]
        public void ManyLeanTextsAreDrawnInTheirOwnBands()
        {
            // The 600x600 picture is split into three 200-pixel bands. Each line must change a
            // 200x60 box that starts 70 pixels into its band, so band 1 is checked from y 270 to
            // 330.
            TestSite.MakePicture(physical + "in.jpg", 600, 600, Color.Black);
            ImageWaterMark.ToManyLeanWaterMarkText(dir + "in.jpg", dir + "many.jpg", new List<string> { "FIRST LINE", "SECOND LINE", "THIRD LINE" });
            for (int band = 0; band < 3; band++)
            {
                Assert.True(TestSite.Difference(physical + "in.jpg", physical + "many.jpg", new Rectangle(200, band * 200 + 70, 200, 60)) > 10);
            }
        }

        [Fact]
        public void MakeThumbnailByMode()
        {
            // Left half black: a crop keeps the edge at the middle, a squash would move it right.
            TestSite.MakePicture(physical + "in.jpg", 900, 600, Color.White, new Rectangle(0, 0, 450, 600));
            // HW fills the exact 400x300 box. The source ratio is 1.5 and the box ratio 1.333, so
            // the sides are cut and the black edge stays near x 200, between the sampled pixels at
            // 190 and 212.
            Thumbnail.MakeThumbnail(dir + "in.jpg", physical + "hw.jpg", 400, 300, "HW");
            Assert.Equal(new Size(400, 300), TestSite.SizeOf(physical + "hw.jpg"));
            using (var hw = new Bitmap(physical + "hw.jpg"))
            {
                Assert.True(hw.GetPixel(190, 150).R < 60);
                Assert.True(hw.GetPixel(212, 150).R > 200);
            }
            // A source smaller than the box is cropped about its centre, where its black stripe is.
            TestSite.MakePicture(physical + "small.jpg", 200, 100, Color.White, new Rectangle(75, 0, 50, 100));
            // The result is read at its centre and near its left edge.
            Thumbnail.MakeThumbnail(dir + "small.jpg", physical + "small-hw.jpg", 300, 300, "HW");
            using (var small = new Bitmap(physical + "small-hw.jpg"))
            {
                Assert.True(small.GetPixel(150, 150).R < 60);
                Assert.True(small.GetPixel(30, 150).R > 200);
            }
            // W fixes only the width, so the 3:2 source gives 300x200 and the 300 height is
            // ignored. H fixes only the height, giving 450x300 even though 450 exceeds the width
            // given.
            Thumbnail.MakeThumbnail(dir + "in.jpg", physical + "w.jpg", 300, 300, "W");
            Assert.Equal(new Size(300, 200), TestSite.SizeOf(physical + "w.jpg"));
            Thumbnail.MakeThumbnail(dir + "in.jpg", physical + "h.jpg", 300, 300, "H");
            Assert.Equal(new Size(450, 300), TestSite.SizeOf(physical + "h.jpg"));
            // Cut gives the exact 100x100 box.
            Thumbnail.MakeThumbnail(dir + "in.jpg", physical + "cut.jpg", 100, 100, "Cut");
            Assert.Equal(new Size(100, 100), TestSite.SizeOf(physical + "cut.jpg"));
        }

        [Fact]
        public void MakeAllThumbnailWritesEachConfiguredSize()
        {
            TestSite.MakePicture(physical + "Original/a.jpg", 900, 600, Color.White);
            // The helper is given the folder that holds Original, and one folder per configured
            // USERS size is expected under it.
            Thumbnail.MakeAllThumbnail(dir + "Original/a.jpg", dir, "a.jpg", "USERS", "");
            Assert.Equal(new Size(100, 100), TestSite.SizeOf(physical + "100_100/a.jpg"));
            // 300_W keeps the 3:2 ratio. 600_HW is an exact box, and because 600x400 already
            // matches the source ratio, nothing is cut.
            Assert.Equal(new Size(300, 200), TestSite.SizeOf(physical + "300_W/a.jpg"));
            Assert.Equal(new Size(600, 400), TestSite.SizeOf(physical + "600_HW/a.jpg"));
        }

        [Fact]
        public void GetThumbnailPathMakesMissingThumbnails()
        {
            TestSite.MakePicture(physical + "Original/b.jpg", 900, 600, Color.White);
            // The Small entry maps to the 100_100 folder. The File.Exists check further down shows
            // that the other sizes are written as a side effect.
            Assert.Equal(dir + "100_100/b.jpg", Thumbnail.GetThumbnailPath(dir + "Original/b.jpg", "USERS", "Small"));
            // The module's own entry has no thumbnail size: the original's path comes back.
            var request = System.Web.HttpContext.Current;
            string path = null;
            // The second call runs on a new thread that first sets its HttpContext.Current to the
            // test's request. The 60-second Join makes the test fail instead of hanging.
            var call = new System.Threading.Thread(() =>
            {
                System.Web.HttpContext.Current = request;
                path = Thumbnail.GetThumbnailPath(dir + "Original/b.jpg", "USERS", "USERS");
            });
            call.Start();
            Assert.True(call.Join(TimeSpan.FromSeconds(60)));
            Assert.Equal(dir + "Original/b.jpg", path);
            Assert.True(File.Exists(physical + "300_W/b.jpg"));
            // Removing one size and calling ToReMakeThumbNail shows that it writes the missing
            // thumbnail again.
            File.Delete(physical + "300_W/b.jpg");
            Thumbnail.ToReMakeThumbNail(dir + "Original/b.jpg", "USERS", "");
            Assert.True(File.Exists(physical + "300_W/b.jpg"));
        }

        [Fact]
        public void DeleteRedundanceFilesDeletesTheOriginalAndItsThumbnails()
        {
            TestSite.MakePicture(physical + "Original/c.jpg", 900, 600, Color.White);
            Thumbnail.MakeAllThumbnail(dir + "Original/c.jpg", dir, "c.jpg", "USERS", "");
            // This helper takes the physical path, unlike the others, which take dir-based paths.
            Thumbnail.DeleteRedundanceFiles("USERS", physical + "Original/c.jpg");
            Assert.False(File.Exists(physical + "Original/c.jpg"));
            Assert.False(File.Exists(physical + "100_100/c.jpg"));
            Assert.False(File.Exists(physical + "600_HW/c.jpg"));
        }

        [Fact]
        public void CropSaveAsCropsTheUploadAndRemakesItsThumbnails()
        {
            TestSite.MakePicture(physical + "Original/d.jpg", 400, 400, Color.White, new Rectangle(100, 100, 200, 200));
            // The last pair (100,100) is the black square's corner. The test expects a 200x200
            // all-black result that overwrites the original in place.
            string json = Thumbnail.CropSaveAs(dir + "Original/d.jpg", 200, 200, 200, 200, 100, 100);
            // The JSON carries the file's size after the crop, so the expected length is read only
            // after the call.
            Assert.Equal("{\"status\": 1, \"msg\": \"上传文件成功！\", \"name\": \"d.jpg\", \"path\": \"" + dir + "Original/d.jpg\", \"thumb\": \"" + dir + "Original/d.jpg\", \"size\": " + new FileInfo(physical + "Original/d.jpg").Length + ", \"ext\": \"jpg\"}", json);
            using (var cropped = new Bitmap(physical + "Original/d.jpg"))
            {
                Assert.Equal(new Size(200, 200), cropped.Size);
                Assert.True(cropped.GetPixel(100, 100).R < 60);
            }
            Assert.Equal(new Size(100, 100), TestSite.SizeOf(physical + "100_100/d.jpg"));
            // A name without a picture extension gets the status 0 reply.
            Assert.Equal("{\"status\": 0, \"msg\": \"该文件不是图片！\"}", Thumbnail.CropSaveAs(dir + "notes.txt", 1, 1, 1, 1, 0, 0));
            Assert.Equal("{\"status\": 0, \"msg\": \"该文件不是图片！\"}", Thumbnail.CropSaveAs(dir + "Original/missing.jpg", 200, 200, 200, 200, 100, 100));
        }

        [Fact]
        public void MakeThumbnailImageCropsThenScales()
        {
            TestSite.MakePicture(physical + "e.png", 300, 300, Color.White, new Rectangle(0, 0, 150, 300));
            // Taken as a 200x200 region at (50,0), black covers x 50 to 150, half of its width.
            // Scaled to 50 wide, the edge falls near x 25, between the sampled pixels at 10 and
            // 40.
            byte[] png = Thumbnail.MakeThumbnailImage(File.ReadAllBytes(physical + "e.png"), "png", 50, 100, 200, 200, 50, 0);
            using (var image = new Bitmap(new MemoryStream(png)))
            {
                // The output keeps the requested png format.
                Assert.Equal(ImageFormat.Png.Guid, image.RawFormat.Guid);
                Assert.Equal(new Size(50, 100), image.Size);
                Assert.True(image.GetPixel(10, 50).R < 60);
                Assert.True(image.GetPixel(40, 50).R > 200);
            }
        }

        [Fact]
        public void RedundanceFilesRecordsAndDeletesFiles()
        {
            // The USERS records sit in one XML file under the template's cache folder, shared by
            // every test.
            string records = TestSite.Physical("/Template/Default/CacheData/RedundanceFiles/USERS_Files.xml");
            RedundanceFiles.CreateFileXmlData("USERS", dir, "f1.jpg", "");
            // Passing f1.jpg as the last argument drops its record while f2.jpg is added, as the
            // two assertions show.
            RedundanceFiles.CreateFileXmlData("USERS", dir, "f2.jpg", "f1.jpg");
            var doc = new XmlDocument();
            doc.Load(records);
            Assert.Null(doc.SelectSingleNode("//File[@path='" + dir + "f1.jpg']"));
            Assert.NotNull(doc.SelectSingleNode("//File[@path='" + dir + "f2.jpg']"));
            // Deletion takes the full dir-based path and removes that File element.
            RedundanceFiles.DeleteFileXmlData("USERS", dir + "f2.jpg");
            doc.Load(records);
            Assert.Null(doc.SelectSingleNode("//File[@path='" + dir + "f2.jpg']"));
        }
    }
}
