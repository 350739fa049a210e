/*
 * Converts multi-page TIFF files into one JPEG with the pages stacked vertically, either for a
 * single file or for every ".tif" in a folder tree. It also checks image extensions and maps a
 * file name to an ImageFormat. NetImg2LocalImgUrl downloads a remote image into the site's NetImg
 * folder and returns its public URL, and two methods convert between base64 text and JPEG files.
 * The TIFF conversion saves each page as a temporary ".partN.jpg" beside the target, reads the
 * pages back to draw them onto one canvas, then deletes them. Conversion and download failures are
 * rethrown to the caller.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using Privodex.Common.Config;
using System.Web;
using System.Net;
using System.Web.UI.WebControls;

namespace Privodex.Common.Files
{
    /// <summary>
    /// 图像处理类
    /// </summary>
    public class ImageHelper
    {
        /// <summary>
        /// Image.FromFile keeps the TIFF open until tiffImage is disposed, which is why the source
        /// is deleted only after disposal.
        /// </summary>
        public void ConvertTiff2Jpeg(string tiffFileName, string jpegFileName,bool isDelOri=false)
        {
            System.Drawing.Image tiffImage = null, frameImage = null;
            Bitmap bitmapResult = null; Graphics graphicsResult = null;
            try
            {
                tiffImage = System.Drawing.Image.FromFile(tiffFileName);
                int frameCount = tiffImage.GetFrameCount(FrameDimension.Page);
                int width, height;
                for (int i = 0; i < frameCount; i++)
                {
                    // Save writes only the active frame, so each page must be selected before it
                    // is saved.
                    tiffImage.SelectActiveFrame(FrameDimension.Page, i);//这句很重要
                    // Temporary page files are named after the target, e.g. "out.jpg.part0.jpg"
                    // and "out.jpg.part1.jpg".
                    tiffImage.Save(jpegFileName + ".part" + i + ".jpg", ImageFormat.Jpeg);
                }
                // Width and height come from the last selected page; three 800×1000 pages give an
                // 800×3000 canvas.
                width = tiffImage.Width;
                height = tiffImage.Height * frameCount;
                bitmapResult = new Bitmap(width, height);
                graphicsResult = Graphics.FromImage(bitmapResult);
                for (int i = 0; i < frameCount; i++)
                {
                    string strFileName = jpegFileName + ".part" + i + ".jpg";
                    frameImage = System.Drawing.Image.FromFile(strFileName);
                    // Page i is drawn at y = page height × i, so pages of equal height sit one
                    // below another with no gap.
                    graphicsResult.DrawImage(frameImage, 0, frameImage.Height * i, frameImage.Width, frameImage.Height);
                    // Disposing first releases the lock Image.FromFile holds on the part file,
                    // which File.Delete needs.
                    frameImage.Dispose();
                    File.Delete(strFileName);//删除
                }
                bitmapResult.Save(jpegFileName, ImageFormat.Jpeg);
                graphicsResult.Dispose();
                bitmapResult.Dispose();
                tiffImage.Dispose();
                // The source TIFF is removed only after the combined JPEG has been saved.
                if (isDelOri)
                {
                    new FileInfo(tiffFileName).Delete();
                }
            }
            catch (Exception)
            {
                //转换失败交给调用者处理
                throw;
            }
            finally
            {
                if (graphicsResult != null)
                {
                    graphicsResult.Dispose();
                }
                if (bitmapResult != null)
                {
                    bitmapResult.Dispose();
                }
                if (tiffImage != null)
                {
                    tiffImage.Dispose();
                }
            }
        }
        public void ConvertTiff2Jpeg(DirectoryInfo aimDir, bool isDelOri = false)
        {

            foreach (FileInfo file in aimDir.GetFiles())
            {
                // Only the ".tif" extension matches, ignoring case; ".tiff" files are skipped.
                if (file.Extension.ToLower() == ".tif")
                {

                    // The JPEG goes beside the source under the same base name, replacing any
                    // existing file of that name.
                    string jpegF = Path.ChangeExtension(file.FullName, ".jpg");
                    ConvertTiff2Jpeg(file.FullName, jpegF,isDelOri);
                }
            }
            foreach (DirectoryInfo subDir in aimDir.GetDirectories())
            {
                // Recursion converts every subfolder with the same isDelOri setting.
                ConvertTiff2Jpeg(subDir,isDelOri);
            }
        }
        /// <summary>
        /// 检查文件是否为上传图片类型
        /// </summary>
        /// <param name="_fileExt">文件扩展名，不含“.”</param>
        /// <returns>bool</returns>
        public static bool IsImage(string _fileExt)
        {
            var al = new System.Collections.ArrayList {
                "bmp",
                "jpeg",
                "jpg",
                "gif",
                "png"
            };
            // Exact match against five extensions given without a dot, ignoring case: "JPG"
            // passes, ".jpg" does not.
            if (al.Contains(_fileExt.ToLower()))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 图片存储格式
        /// </summary>
        /// <param name="name">图片名称1.jpg</param>
        /// <returns></returns>
        public static ImageFormat GetFormat(string name)
        {
            string ext = name;
            // Only a dot after the first character counts, so "a.PNG" gives Png, a bare "gif"
            // gives Gif, and ".png" stays ".png" and falls to the default.
            if (name.LastIndexOf(".") > 0)
                ext = name.Substring(name.LastIndexOf(".") + 1);

            switch (ext.ToLower())
            {
                case "jpg":
                case "jpeg":
                    return ImageFormat.Jpeg;
                case "bmp":
                    return ImageFormat.Bmp;
                case "png":
                    return ImageFormat.Png;
                case "gif":
                    return ImageFormat.Gif;
                default:
                    // Any unrecognised extension is treated as JPEG.
                    return ImageFormat.Jpeg;
            }
        }

        /// <summary>
        /// NetImg2LocalImgUrl 将网络图片下载到本地并返回本地图片地址
        /// </summary>
        /// <param name="netImgUrl">网络图片地址</param>
        /// <param name="imgName">保存的图片名称(可空)</param>
        /// <returns></returns>
        public static string NetImg2LocalImgUrl(string netImgUrl, string imgName = "")
        {
            string virVerPath = "/html/Images/NetImg/";
            // The file always gets ".png" whatever the downloaded format. Without imgName, the
            // name comes from RandomData.GetIdentityCode with a timestamp format.
            string imgFileUrl = virVerPath + (string.IsNullOrEmpty(imgName) ? RandomData.GetIdentityCode(false, "yyMMddHHmmssffff") : imgName) + @".png";
            // Adding exactly one separator after trimming keeps the prefix check exact, so a
            // sibling folder such as NetImgX does not count as inside NetImg.
            string imgDirPath = Path.GetFullPath(HttpContext.Current.Server.MapPath(virVerPath)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string imgFilePath = Path.GetFullPath(HttpContext.Current.Server.MapPath(imgFileUrl));
            // An imgName whose full path resolves outside the NetImg folder, for example through
            // "..", is rejected before anything is written.
            if (!imgFilePath.StartsWith(imgDirPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("图片名称无效", "imgName");
            }
            Uri netImgUri;
            // Only absolute http or https URLs pass; relative strings, file paths and other
            // schemes are rejected.
            if (!Uri.TryCreate(netImgUrl, UriKind.Absolute, out netImgUri)
                || (netImgUri.Scheme != Uri.UriSchemeHttp && netImgUri.Scheme != Uri.UriSchemeHttps))
            {
                throw new ArgumentException("网络图片地址无效", "netImgUrl");
            }
            // Ensures the target folder exists under the application base directory before the
            // file stream is opened.
            DirFile.CreateDir(AppDomain.CurrentDomain.BaseDirectory + virVerPath);
            WebRequest webRequest = WebRequest.Create(netImgUri);
            WebResponse webResponse = null;
            Stream responseStream = null;
            FileStream fso = null;
            try
            {
                webResponse = webRequest.GetResponse();
                responseStream = webResponse.GetResponseStream();
                fso = new FileStream(imgFilePath, FileMode.Create, System.IO.FileAccess.Write);
                byte[] read = new byte[512];
                int count = 0;
                // Copies the response in 512-byte chunks until Read returns 0 at the end of the
                // body.
                while ((count = responseStream.Read(read, 0, read.Length)) > 0)
                {
                    fso.Write(read, 0, count);
                }
                fso.Close();
                responseStream.Close();
                webResponse.Close();
            }
            catch (Exception)
            {
                //下载失败时删除不完整的图片并把错误交给调用者
                if (fso != null)
                {
                    // The partial file is closed before it is deleted, because the open handle
                    // would block the delete; the exception is then rethrown.
                    fso.Close();
                    File.Delete(imgFilePath);
                }
                throw;
            }
            finally
            {
                if (fso != null)
                {
                    fso.Close();
                }
                if (responseStream != null)
                {
                    responseStream.Close();
                }
                if (webResponse != null)
                {
                    webResponse.Close();
                }
            }

            // Returns the site URL with trailing slashes trimmed, followed by the virtual path,
            // e.g. "<site>/html/Images/NetImg/name.png".
            return SiteInfoConfig._WebSetting.SiteUrl.TrimEnd('/') + imgFileUrl;
        }


        /// <summary>
        /// Base64串转有文件名

        /// </summary>
        /// <param name="base64Data"></param>
        /// <param name="savePath">图片保存的文件全路径(保存为jpg格式)</param>
        public static void Base64ToImage(string base64Data, string savePath)
        {
            // Only the png, jpg and jpeg data-URI prefixes are stripped; with any other prefix,
            // Convert.FromBase64String throws FormatException.
            base64Data =
                base64Data.Replace("data:image/png;base64,", "").Replace("data:image/jpg;base64,", "").Replace(
                    "data:image/jpeg;base64,", "");

            using (var image = System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(base64Data))))
            using (var bitmap = new Bitmap(image))
            {
                // Always encodes as JPEG whatever the extension of savePath, overwriting any
                // existing file.
                bitmap.Save(savePath, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// 图片转Base64串
        /// </summary>
        /// <param name="imgFullPath"></param>
        /// <returns></returns>
        public static string ImageToBase64(string imgFullPath)
        {
            try
            {
                Bitmap bmp = new Bitmap(imgFullPath);
                MemoryStream ms = new MemoryStream();
                // The image is re-encoded as JPEG whatever its source format, so the returned
                // base64 always holds JPEG data.
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                bmp.Dispose();
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                return Convert.ToBase64String(arr);
            }
            catch (System.Exception ex)
            {
                // Any failure, such as a missing file or unreadable image, returns null rather
                // than throwing.
                return null;
            }
        }
    }
}
