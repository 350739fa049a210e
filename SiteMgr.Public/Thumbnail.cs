/*
 * Builds a JPEG thumbnail from an image file. MakeThumbnail works out the output size and the
 * source rectangle from the mode, then draws that part of the original with high-quality bicubic
 * interpolation. For "HW" it passes the result to GetCutImageByHW for a centred crop to the exact
 * box. The target is deleted first, and the result is saved at the given quality with the encoder
 * GetImageCodecInfo finds; a save failure is logged and rethrown.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Privodex.Common.Files;
using Privodex.Common.SiteMgr;

namespace SiteMgr.Public
{
    public class Thumbnail
    {
        /// <summary>
        /// 制作缩略图
        /// </summary>
        /// <param name="originalImagePath">原图片地址</param>
        /// <param name="thumbnailToFile">生成的缩略图文件</param>
        /// <param name="width">缩略图等比的最大宽度</param>
        /// <param name="height">缩略图等比的最大高度</param>
        /// <param name="quality">压缩比</param>
        /// <param name="mode">生成缩略图的方式</param>
        public static void MakeThumbnail(string originalImagePath, string thumbnailToFile, int width, int height, long quality = 90, string mode = "W")
        {
            DirFile.DeleteFile(thumbnailToFile);
            //获取图片对象
            Image imgOri = Image.FromFile(Public.GetFullPath(originalImagePath));
            // imgWidth and imgHeight start as the box and become the output size. rcWidth,
            // rcHeight, startx and starty describe the source area, which is the whole original
            // unless mode is "Cut".
            int imgHeight = height;
            int imgWidth = width;
            int startx = 0;
            int starty = 0;
            int rcWidth = imgOri.Width;
            /// 生成矩形的建实际大小，作用：在高度超过宽度时起作用
            int rcHeight = imgOri.Height;
            switch (mode)
            {
                // HW: an image larger than the box in both directions is scaled to cover it,
                // keeping its aspect, and cropped later; e.g. 1600x900 into 400x300 becomes
                // 533x300 here. Otherwise the original size is kept, and the later crop scales it
                // to fill the box; e.g. 300x200 is cut to 266x200 from x = 17 and enlarged to
                // 400x300.
                case "HW":
                    if (imgOri.Width > width && imgOri.Height > height)
                    {
                        if ((double)imgOri.Width / (double)imgOri.Height > (double)imgWidth / (double)imgHeight)
                        {
                            //宽大于高。按宽大于缩略图宽来算。
                            imgWidth = imgOri.Width * height / imgOri.Height;//按高度差如比来计算宽度
                        }
                        else
                        {
                            //高大于宽
                            imgHeight = imgOri.Height * width / imgOri.Width;//按宽度差的比例计算高度
                        }
                    }
                    else
                    {
                        imgWidth = imgOri.Width;
                        imgHeight = imgOri.Height;
                    }
                    break;
                // W: an image narrower than width keeps its size. Otherwise width becomes the box
                // width and height follows the aspect ratio, e.g. 1600x900 at width 400 gives
                // 400x225. The height argument plays no part.
                case "W":
                    if (imgOri.Width < width)
                    {
                        imgWidth = imgOri.Width;
                        imgHeight = imgOri.Height;
                    }
                    else
                    {
                        imgHeight = imgOri.Height * width / imgOri.Width;
                    }
                    break;
                // H works like W on the other axis, e.g. 1600x900 at height 300 gives 533x300; the
                // width argument plays no part.
                case "H":
                    if (imgOri.Height < height)
                    {
                        imgWidth = imgOri.Width;
                        imgHeight = imgOri.Height;
                    }
                    else
                    {
                        imgWidth = imgOri.Width * height / imgOri.Height;
                    }
                    break;
                // Cut takes the largest centred area with the box's aspect from the original and
                // scales it to exactly width x height; e.g. 1600x900 into 400x300 takes 1200x900
                // starting at x = 200.
                case "Cut":
                    if ((double)imgOri.Width / (double)imgOri.Height > (double)imgWidth / (double)imgHeight)
                    {
                        rcHeight = imgOri.Height;
                        //计算矩形的建实际大小
                        rcWidth = imgOri.Height * imgWidth / imgHeight;
                        starty = 0;
                        startx = (imgOri.Width - rcWidth) / 2;
                    }
                    else
                    {
                        rcWidth = imgOri.Width;
                        rcHeight = imgOri.Width * height / imgWidth;
                        startx = 0;
                        starty = (imgOri.Height - rcHeight) / 2;
                    }
                    break;
                // Any other mode stretches the whole original to width x height without keeping
                // its aspect ratio.
                default:
                    break;
            }

            //新建一个bmp图片
            Image image = new Bitmap(imgWidth, imgHeight);
            //新建一个画板
            Graphics g = Graphics.FromImage(image);

            //设置高质量插值法
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            //设置高质量
            g.SmoothingMode = SmoothingMode.HighQuality;
            //用透明底色画底图
            g.Clear(Color.Transparent);

            //在指定位置并且按指定大小绘制原图片的指定部分
            g.DrawImage(imgOri, new Rectangle(0, 0, imgWidth, imgHeight),
                            new Rectangle(startx, starty, rcWidth, rcHeight),
                            GraphicsUnit.Pixel);
            g.Dispose();

            // The crop box is the requested width and height, so "HW" output always ends up
            // exactly that size.
            if (mode == "HW")
            {
                Image cutImage = GetCutImageByHW(mode, image, width, height);
                image.Dispose();
                image = cutImage;
            }


            EncoderParameters encoderParameters = new EncoderParameters(1);
            encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
            // GetImageCodecInfo returns null when no JPEG encoder is listed.
            ImageCodecInfo imageCodecInfo = GetImageCodecInfo(ImageFormat.Jpeg);
            //保存缩略图
            Image thumbImage = image.GetThumbnailImage(image.Width, image.Height, null, new System.IntPtr(0));
            // GetThumbnailImage is asked for the image's own size, so it yields a copy of the
            // drawn image, which then replaces it.
            image.Dispose();
            image = thumbImage;
            try
            {
                image.Save(thumbnailToFile, imageCodecInfo, encoderParameters);
            }
            catch (System.Exception ex)
            {
                // The failure is logged with the target path, message, stack trace and source
                // before being rethrown to the caller.
                SiteLogs.CreateTxtLog("生成缩略图：" + thumbnailToFile + ";" + ex.Message + "$$" + ex.StackTrace + "$" + ex.Source);
                throw ex;
            }
            finally
            {
                //释放资源
                imgOri.Dispose();
                image.Dispose();
                g.Dispose();
            }
        }


        /// <summary>
        /// Crops the largest centred area with the width:height aspect from bitmap and scales it to
        /// exactly width x height; e.g. a 533x300 input for 400x300 takes 400x300 from x = 66. The
        /// caller keeps ownership of bitmap and disposes it.
        /// </summary>
        private static Image GetCutImageByHW(string mode, Image bitmap, int width, int height)
        {
            //新建一个画板
            int imgHeight = height;
            int imgWidth = width;
            int startx = 0;
            int starty = 0;
            int rcWidth = bitmap.Width;
            ///生成矩形的建实际大小，作用：在高度超过宽度时起作用
            int rcHeight = bitmap.Height;
            if ((double)bitmap.Width / (double)bitmap.Height > (double)imgWidth / (double)imgHeight)
            {
                rcHeight = bitmap.Height;
                //计算矩形的建实际大小
                rcWidth = bitmap.Height * imgWidth / imgHeight;
                starty = 0;
                startx = (bitmap.Width - rcWidth) / 2;
            }
            else
            {
                rcWidth = bitmap.Width;
                rcHeight = bitmap.Width * height / imgWidth;
                startx = 0;
                starty = (bitmap.Height - rcHeight) / 2;
            }

            Image newBitmap = new Bitmap(imgWidth, imgHeight);
            Graphics newGraphics = Graphics.FromImage(newBitmap);

            //设置高质量插值法
            newGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            //设置高质量
            newGraphics.SmoothingMode = SmoothingMode.HighQuality;
            //用透明底色画底图
            newGraphics.Clear(Color.Transparent);

            //在指定位置并且按指定大小绘制原图片的指定部分
            newGraphics.DrawImage(bitmap, new Rectangle(0, 0, imgWidth, imgHeight),
                            new Rectangle(startx, starty, rcWidth, rcHeight),
                            GraphicsUnit.Pixel);
            newGraphics.Dispose();

            return newBitmap;
        }


        /// <summary>
        /// 获取指定图片格式的编码器信息
        /// </summary>
        /// <param name="format">图片格式</param>
        /// <returns></returns>
        private static ImageCodecInfo GetImageCodecInfo(ImageFormat format)
        {
            ImageCodecInfo[] ImageEncoders = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo i in ImageEncoders)
            {
                // Encoders are matched by format GUID, and the first match is returned.
                if (i.FormatID == format.Guid) return i;
            }
            return null;
        }
    }
}
