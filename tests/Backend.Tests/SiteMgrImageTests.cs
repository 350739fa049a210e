/*
 * Checks the SiteMgr.Public picture functions (thumbnails, a site watermark, text marks and a
 * picture stamp) by drawing test pictures, running each function and comparing output sizes or
 * per-channel pixel differences from TestSite.Difference. Before each test the constructor sets
 * the current directory to the copied web root and makes a request context, because SiteMgr
 * resolves the paths it reads against the current directory. Each test gets its own GUID-named
 * folder, which `rel` names as a virtual path and `dir` as a physical one. Sources are always
 * passed as `rel`; destinations are passed either way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using SiteMgr.Public;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// SiteMgr.Public maps the paths it reads (and some it writes) under the current directory, the web
    /// root's copy here; the others are physical.
    /// </summary>
    public class SiteMgrImageTests
    {
        /// <summary>
        /// Virtual path of this test's folder, with a leading and trailing "/" so file names can be
        /// appended directly.
        /// </summary>
        private readonly string rel;
        /// <summary>
        /// The same folder as a physical path, TestSite.Root followed by `rel`.
        /// </summary>
        private readonly string dir;

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with an empty folder of
        /// its own; the folders are left in place afterwards.
        /// </summary>
        public SiteMgrImageTests()
        {
            // Must run before any SiteMgr call, and on every test, because
            // ToWaterMarkStampsTheSitesPicture moves the current directory to a temporary site.
            Environment.CurrentDirectory = TestSite.Root;
            TestSite.Request();
            rel = "/sitemgr/" + Guid.NewGuid().ToString("N") + "/";
            dir = TestSite.Physical(rel);
            Directory.CreateDirectory(dir);
        }

        [Fact]
        public void MakeThumbnailGivesTheSizeOfEachMode()
        {
            TestSite.MakePicture(dir + "wide.jpg", 1200, 600, Color.White);
            TestSite.MakePicture(dir + "photo.jpg", 1200, 800, Color.White);
            // "HW" gives exactly the 300x300 box even though the source is 2:1.
            Thumbnail.MakeThumbnail(rel + "wide.jpg", dir + "hw.jpg", 300, 300, 90, "HW");
            Assert.Equal(new Size(300, 300), TestSite.SizeOf(dir + "hw.jpg"));
            // A source smaller than the box is cropped about its centre, where its black stripe is.
            TestSite.MakePicture(dir + "small.jpg", 200, 100, Color.White, new Rectangle(75, 0, 50, 100));
            // The stripe spans x 75 to 125 of the 200-pixel width, centred on x 100, so the checks
            // below look for dark at the output's centre (150) and white near its left edge (30);
            // the loose thresholds allow for JPEG noise.
            Thumbnail.MakeThumbnail(rel + "small.jpg", dir + "small-hw.jpg", 300, 300, 90, "HW");
            using (var small = new Bitmap(dir + "small-hw.jpg"))
            {
                Assert.True(small.GetPixel(150, 150).R < 60);
                Assert.True(small.GetPixel(30, 150).R > 200);
            }
            // "Cut" also fills the whole 300x300 box from the 1200x600 source.
            Thumbnail.MakeThumbnail(rel + "wide.jpg", dir + "cut.jpg", 300, 300, 90, "Cut");
            Assert.Equal(new Size(300, 300), TestSite.SizeOf(dir + "cut.jpg"));
            // Without quality or mode the aspect is kept: 1200x800 scaled by 300/1200 = 0.25 gives
            // 300x200, inside the 300x300 box.
            Thumbnail.MakeThumbnail(rel + "photo.jpg", dir + "w.jpg", 300, 300);
            Assert.Equal(new Size(300, 200), TestSite.SizeOf(dir + "w.jpg"));
            // With a 300x200 box, 1200x800 scaled by 200/800 = 0.25 also comes out at 300x200.
            Thumbnail.MakeThumbnail(rel + "photo.jpg", dir + "h.jpg", 300, 200, 90, "H");
            Assert.Equal(new Size(300, 200), TestSite.SizeOf(dir + "h.jpg"));
        }

        [Fact]
        public void ToWaterMarkStampsTheSitesPicture()
        {
            TestSite.MakePicture(dir + "in.jpg", 400, 300, Color.White);
            // Watermark settings come from the web root's site config; both paths are virtual.
            ImageWaterMark.ToWaterMark(rel + "in.jpg", rel + "out.jpg");
            // The 40x20 stamp goes to the bottom right (position 9).
            Assert.True(TestSite.Difference(dir + "in.jpg", dir + "out.jpg", new Rectangle(356, 277, 40, 20)) > 100);
            // Away from the stamp, the picture changes by less than 20 per channel, which leaves
            // room for the JPEG re-encoding.
            Assert.True(TestSite.Difference(dir + "in.jpg", dir + "out.jpg", new Rectangle(0, 0, 300, 200)) < 20);

            // Slanted text over the whole page, at transparency 7 of 10: about 0.7 of white.
            string site = Path.Combine(Path.GetTempPath(), "sitemgr-" + Guid.NewGuid().ToString("N"));
            // Edits go into a temporary copy of the example config so the shared web root keeps
            // its settings for the other tests.
            TestSite.CopyTree(Path.Combine(TestSite.RepoRoot, "example/xmlconfig"), site + "/xmlconfig");
            string config = File.ReadAllText(site + "/xmlconfig/SitesInfo.config");
            // The string replacements only take effect if the example config has these exact
            // elements and values; otherwise the test runs with the settings unchanged.
            config = config.Replace("<IsWatermark>2</IsWatermark>", "<IsWatermark>1</IsWatermark>").Replace("<WatermarkStatus>9</WatermarkStatus>", "<WatermarkStatus>10</WatermarkStatus>");
            File.WriteAllText(site + "/xmlconfig/SitesInfo.config", config.Replace("<ImgWaterTransparency>10</ImgWaterTransparency>", "<ImgWaterTransparency>7</ImgWaterTransparency>"));
            // From here SiteMgr reads its config from the temporary site; the next test's
            // constructor moves the current directory back.
            Environment.CurrentDirectory = site;
            TestSite.MakePicture(site + "/black.jpg", 400, 300, Color.Black);
            ImageWaterMark.ToWaterMark("/black.jpg", "/lean.jpg");
            // White at 0.7 over black comes to about 0.7 × 255 ≈ 178 per channel, so the range of
            // 100 to 220 allows for antialiased edges and JPEG loss.
            Assert.InRange(TestSite.Difference(site + "/black.jpg", site + "/lean.jpg", new Rectangle(100, 100, 200, 100)), 100, 220);
        }

        [Fact]
        public void TextMarksChangeThePicture()
        {
            TestSite.MakePicture(dir + "in.jpg", 400, 300, Color.White);
            // The checks place the mark in the top-left 100x40 corner and leave the bottom-right
            // quarter unchanged.
            ImageWaterMark.AddGeneralTextMark(rel + "in.jpg", rel + "text.jpg", "MARK", 1, 90, "DejaVu Sans", 30);
            Assert.True(TestSite.Difference(dir + "in.jpg", dir + "text.jpg", new Rectangle(0, 0, 100, 40)) > 100);
            Assert.True(TestSite.Difference(dir + "in.jpg", dir + "text.jpg", new Rectangle(200, 150, 200, 150)) < 20);

            TestSite.MakePicture(dir + "black.jpg", 400, 300, Color.Black);
            // A second, identical black picture serves as the reference, because lean.jpg is
            // overwritten in place.
            TestSite.MakePicture(dir + "lean.jpg", 400, 300, Color.Black);
            // Source and destination are the same file; afterwards the test checks that no
            // lean_cache.jpg is left beside it.
            ImageWaterMark.AddLeanTextMark(rel + "lean.jpg", rel + "lean.jpg", "MARK", 10, 90, "DejaVu Sans", 30, "#111111", 0.5f);
            Assert.True(TestSite.Difference(dir + "black.jpg", dir + "lean.jpg", new Rectangle(150, 120, 100, 60)) > 60);
            Assert.False(File.Exists(dir + "lean_cache.jpg"));
        }

        [Fact]
        public void ImageSignPicStampsOnlyASmallEnoughPicture()
        {
            TestSite.MakePicture(dir + "in.jpg", 400, 300, Color.White);
            ImageWaterMark.AddImageSignPic(rel + "in.jpg", rel + "out.jpg", "/images/watermark.png", 1, 90, 10);
            // The area checked is 40x20, the stamp's size, set slightly in from the top-left
            // corner.
            Assert.True(TestSite.Difference(dir + "in.jpg", dir + "out.jpg", new Rectangle(4, 3, 40, 20)) > 100);
            TestSite.MakePicture(dir + "small.jpg", 100, 100, Color.White);
            // With the same arguments on a 100x100 source, no output file is written at all, not
            // even an unchanged copy.
            ImageWaterMark.AddImageSignPic(rel + "small.jpg", rel + "small-out.jpg", "/images/watermark.png", 1, 90, 10);
            Assert.False(File.Exists(dir + "small-out.jpg"));
        }

        [Fact]
        public void ManyLeanTextsAreDrawnInTheirOwnBands()
        {
            TestSite.MakePicture(dir + "in.jpg", 600, 600, Color.Black);
            ImageWaterMark.ToManyLeanWaterMarkText(rel + "in.jpg", rel + "many.jpg", new List<string> { "FIRST LINE", "SECOND LINE", "THIRD LINE" });
            for (int band = 0; band < 3; band++)
            {
                // The 600-pixel height is split into three 200-pixel bands, and each band's 200x60
                // middle strip starts at y 70, 270 and 470 in turn.
                Assert.True(TestSite.Difference(dir + "in.jpg", dir + "many.jpg", new Rectangle(200, band * 200 + 70, 200, 60)) > 10);
            }
        }
    }
}
