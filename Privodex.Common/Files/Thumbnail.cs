/*
 * Builds resized JPEG copies of an uploaded picture, one for each image entry configured for a
 * module in FilesConfig._UploadFileInfo. Each copy goes into a sibling folder named by that
 * entry's DirName, placed beside the original's folder. The path-based MakeThumbnail does the
 * resizing under four modes, and the other builders work out paths, delete stale files and call it
 * for each entry, optionally passing the result to ImageWaterMark.ToWaterMark. GetThumbnailPath
 * and ToReMakeThumbNail can instead watermark only the widest size and derive the other sizes from
 * that file. CropSaveAs crops and scales a local avatar in memory, overwrites it, and then
 * rebuilds the "USERS" sizes, while DeleteRedundanceFiles removes an original and its size copies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Privodex.Common.Config;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Privodex.Common.SiteMgr;
using System.Drawing.Drawing2D;

namespace Privodex.Common.Files
{
    public class Thumbnail
    {
        #region 接口

        /// <summary>
        /// 生成全部缩略图
        /// </summary>
        /// <param name="originalImagePath">原图完整路径</param>
        /// <param name="fileSavePath">生成图片存放目录</param>
        /// <param name="originalImgName">原始文件名</param>
        /// <param name="modules">模块名</param>
        /// <param name="strDelFileName">文件名</param>
        /// <param name="_isWater">是否生成水印(不生成水印:0,生成水印:2)</param>
        public static void MakeAllThumbnail(string originalImagePath, string fileSavePath, string originalImgName, string modules, string strDelFileName, int _isWater = 0)
        {
            // Entries that are not images are skipped. For each image entry, the folder is
            // fileSavePath plus DirName, so "upload/goods/" and "200_200" give
            // "upload/goods/200_200/".
            Dictionary<string, FilesConfig.UploadFileInfo> di = FilesConfig._UploadFileInfo[modules];
            foreach (FilesConfig.UploadFileInfo filinfo in di.Values) //modules
            {
                if (filinfo.IsImage)
                {
                    string afterDirName = filinfo.DirName;
                    string filepath = DirFile.GetCurFullPath(fileSavePath + afterDirName + "/");
                    if (!Directory.Exists(filepath))
                    {
                        Directory.CreateDirectory(filepath);
                    }
                    string strSavePath = filepath + originalImgName;
                    string strDelFile = filepath + strDelFileName;

                    // A non-empty strDelFileName deletes that older file from each size folder
                    // before the new copy is written. The value must not be null, because .Length
                    // is read.
                    if (strDelFileName.Length > 0)
                    {
                        //如果传入的参数strDelFileName不为空，就删除指定文件名的图片
                        //注意，这里容易引起误解的是，虽然传入的是文件名，但不是原图的文件名，而是带有缩略图DirName的文件名
                        if (File.Exists(strDelFile))
                        {
                            File.Delete(strDelFile);
                        }
                    }
                    MakeThumbnail(originalImagePath, strSavePath, filinfo.Width, filinfo.Height, filinfo.Priority);
                    // Only the value 2 turns on watermarking, which rewrites the new thumbnail in
                    // place.
                    if (_isWater == 2)//生成水印时进行水印处理
                    {
                        ImageWaterMark.ToWaterMark(strSavePath, strSavePath);
                    }
                }
            }
        }

        /// <summary>
        /// 创建固定模块缩略图
        /// </summary>
        /// <param name="filinfo">模块信息</param>
        /// <param name="originalImagePath">原始图片路径</param>
        /// <param name="fileSavePath">文件路径</param>
        /// <param name="originalImgName">原始文件名</param>
        /// <param name="modules">模块类型</param>
        /// <param name="strDelFileName">删除文件名</param>
        /// <returns></returns>
        public static string MakeThumbnail(FilesConfig.UploadFileInfo filinfo, string originalImagePath, string fileSavePath, string originalImgName, string modules, string strDelFileName)
        {
            // This is the single-entry form of the loop above, without watermarking. It returns ""
            // for non-image entries and otherwise returns the full path it saved.
            if (!filinfo.IsImage)
            { return ""; }
            string afterDirName = filinfo.DirName;
            string filepath = DirFile.GetCurFullPath(fileSavePath + afterDirName + "/");
            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }
            string strSavePath = filepath + originalImgName;
            string strDelFile = filepath + strDelFileName;

            if (strDelFileName.Length > 0)
            {
                //如果传入的参数strDelFileName不为空，就删除指定文件名的图片
                //注意，这里容易引起误解的是，虽然传入的是文件名，但不是原图的文件名，而是带有缩略图DirName的文件名
                if (File.Exists(strDelFile))
                {
                    File.Delete(strDelFile);
                }
            }
            MakeThumbnail(originalImagePath, strSavePath, filinfo.Width, filinfo.Height, filinfo.Priority);
            return strSavePath;
        }


        /// <summary>
        /// 生成制定规格缩略图（生成的图片类型为jpg，与原图类型无关）
        /// </summary>
        /// <param name="originalImagePath">原图保存的完整路径,如:D:\aaa.gif</param>
        /// <param name="thumbnailToFile">生成缩略图完整保存路径，如 D:\aaa_thum.gif</param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="mode">缩略尺寸模式 HW 自动按指定高宽缩略图 W 自动按指定宽度缩略图  H 自动按指定高度缩略图 Cut 裁剪</param>
        public static void MakeThumbnail(string originalImagePath, string thumbnailToFile, int width, int height, string mode)
        {
            //删除已存在的缩略图

            string originalImagePath_Full = DirFile.GetCurFullPath(originalImagePath);
            // The thumbnail path is used as given. Callers pass paths that have already been
            // resolved, and any old file there is removed before drawing.
            DirFile.DeleteFile(thumbnailToFile);

            //获取原始图片
            Image originalImage = System.Drawing.Image.FromFile(originalImagePath_Full);
            int towidth = width;
            int toheight = height;
            int x = 0;
            int y = 0;
            int ow = originalImage.Width;
            int oh = originalImage.Height;

            //对缩略图尺寸进行处理
            switch (mode)
            {
                //按指定高宽(不做例外让步,对于广告图是最理想的模式):固定高宽,按指定高宽优先
                case "HW":
                    // HW only scales when both sides exceed the target, and it scales along the
                    // side that leaves the other side at least as large as the target. For
                    // 1000x500 to 200x200, the ratio 2 > 1 gives 400x200, which is then
                    // centre-cropped to 200x200 further down.
                    if ((ow > width && oh > height))
                    {
                        if ((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                        {
                            towidth = originalImage.Width * height / originalImage.Height;
                        }
                        else
                        {
                            toheight = originalImage.Height * width / originalImage.Width;
                        }
                    }
                    else
                    {
                        // A picture at or under the target in either direction keeps its size
                        // here. The HW crop below still turns it into a full width x height
                        // picture, enlarging a centred square cut where needed.
                        towidth = ow;
                        toheight = oh;
                    }
                    break;
                //按指定宽度，高度按比例
                case "W":
                    // W: a picture narrower than width keeps its size. Otherwise the height
                    // follows the aspect ratio, so 1000x500 with a width of 200 gives 200x100 and
                    // the height argument is ignored.
                    if (ow < width)
                    {
                        towidth = ow;
                        toheight = oh;
                    }
                    else
                    {
                        toheight = originalImage.Height * width / originalImage.Width;
                    }
                    break;
                //按指定高度，宽度按比例
                case "H":
                    // H mirrors W: a picture shorter than height keeps its size, and otherwise the
                    // width follows the aspect ratio.
                    if (oh < height)
                    {
                        towidth = ow;
                        toheight = oh;
                    }
                    else
                    {
                        towidth = originalImage.Width * height / originalImage.Height;
                    }

                    break;
                //指定高宽裁减（自动剪裁与缩放）
                case "Cut":
                    // Cut takes the central region of the original that has the target aspect
                    // ratio. For 1000x500 to 200x200, the source becomes (250,0,500,500), which is
                    // then scaled to 200x200.
                    if ((double)originalImage.Width / (double)originalImage.Height > (double)towidth / (double)toheight)
                    {
                        oh = originalImage.Height;
                        ow = originalImage.Height * towidth / toheight;
                        y = 0;
                        x = (originalImage.Width - ow) / 2;
                    }
                    else
                    {
                        ow = originalImage.Width;
                        oh = originalImage.Width * height / towidth;
                        x = 0;
                        y = (originalImage.Height - oh) / 2;
                    }
                    break;
                // Any other mode stretches the whole original to exactly width x height, without
                // keeping the aspect ratio.
                default:
                    break;
            }

            //新建一个bmp图片
            Image thumbimage = new Bitmap(towidth, toheight);

            //新建一个画板
            Graphics g = System.Drawing.Graphics.FromImage(thumbimage);

            //设置高质量插值法
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            //设置高质量,低速度呈现平滑程度
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            //清空画布并以透明背景色填充
            g.Clear(Color.Transparent);

            //在指定位置并且按指定大小绘制原图片的指定部分
            g.DrawImage(originalImage, new Rectangle(0, 0, towidth, toheight),
                new Rectangle(x, y, ow, oh),
                GraphicsUnit.Pixel);
            g.Dispose();
            // HW output is cut to the exact target size by GetCutImageByHW, and the scaled
            // intermediate is disposed.
            if (mode == "HW")
            {
                Image cutImage = GetCutImageByHW(mode, thumbimage, width, height);
                thumbimage.Dispose();
                thumbimage = cutImage;
            }

            EncoderParameters ep = new EncoderParameters(1);
            // Thumbnails are always encoded as JPEG at quality 90, whatever the file's extension.
            ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
            ImageCodecInfo ici = GetImageCodecInfo(ImageFormat.Jpeg);

            Image copyImage = thumbimage.GetThumbnailImage(thumbimage.Width, thumbimage.Height, null, new System.IntPtr(0));
            thumbimage.Dispose();
            thumbimage = copyImage;
            try
            {
                //以jpg格式保存缩略图
                thumbimage.Save(thumbnailToFile, ici, ep);
            }
            catch (System.Exception e)
            {
                SiteLogs.CreateTxtLog("生成缩略图：" + thumbnailToFile + ";" + e.Message + "$$" + e.StackTrace + "$" + e.Source);
                throw e;
            }
            finally
            {
                originalImage.Dispose();
                thumbimage.Dispose();
                g.Dispose();
            }
        }

        #endregion

        #region 内部逻辑
        /// <summary>
        /// 取得指定规格图片的缩略图
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="bitmap"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private static Image GetCutImageByHW(string mode, Image bitmap, int width, int height)
        {
            // The picture is centre-cropped to the target aspect ratio and then drawn into a new
            // width x height bitmap. When the picture is smaller than the target, this enlarges
            // it.
            int toheight = height;
            int towidth = width;
            int x = 0;
            int y = 0;
            int ow = bitmap.Width;
            int oh = bitmap.Height;
            //指定高宽裁减（自动剪裁与缩放）
            if ((double)bitmap.Width / (double)bitmap.Height > (double)towidth / (double)toheight)
            {
                oh = bitmap.Height;
                ow = bitmap.Height * towidth / toheight;
                y = 0;
                x = (bitmap.Width - ow) / 2;
            }
            else
            {
                ow = bitmap.Width;
                oh = bitmap.Width * height / towidth;
                x = 0;
                y = (bitmap.Height - oh) / 2;
            }

            //新建一个bmp图片
            Bitmap newBitmap = new Bitmap(towidth, toheight);

            //新建一个画板
            Graphics newGraphics = Graphics.FromImage(newBitmap);
            //设置高质量插值法
            newGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            //设置高质量,低速度呈现平滑程度
            newGraphics.SmoothingMode = SmoothingMode.HighQuality;
            //清空画布并以透明背景色填充
            newGraphics.Clear(Color.Transparent);

            //在指定位置并且按指定大小绘制原图片的指定部分
            newGraphics.DrawImage(bitmap, new Rectangle(0, 0, towidth, toheight),
                new Rectangle(x, y, ow, oh),
                GraphicsUnit.Pixel);
            newGraphics.Dispose();

            return newBitmap;
        }

        /// <summary>
        /// 图片文件扩展名
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        private static ImageCodecInfo GetImageCodecInfo(ImageFormat format)
        {
            // Returns the first installed encoder whose FormatID matches the format's GUID, or
            // null if none matches.
            ImageCodecInfo ici = null;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
                if (codec.FormatID == format.Guid)
                {
                    ici = codec;
                    break;
                }
            return ici;
        }
        #endregion


        #region 裁剪图片（头像使用)

        /// <summary>
        /// 保存图片
        /// </summary>
        public static string CropSaveAs(string fileUri, int maxWidth, int maxHeight, int cropWidth, int cropHeight, int X, int Y)
        {
            // fileExt is the extension without its dot, so "/upload/a.png" gives "png"; it is
            // checked with ImageHelper.IsImage.
            string fileExt = Path.GetExtension(fileUri).Trim('.');

            if (string.IsNullOrEmpty(fileExt) || !ImageHelper.IsImage(fileExt))
            {
                return "{\"status\": 0, \"msg\": \"该文件不是图片！\"}";
            }

            byte[] buff = null;

            string strMapPath = string.Empty;

            // Only local paths are read. An http or https address, or a missing file, leaves buff
            // null and gets the same "not an image" reply.
            if (!fileUri.ToLower().StartsWith("http://") && !fileUri.ToLower().StartsWith("https://"))
            {
                //说明：读取原图地址
                strMapPath = Utils.GetMapPath(fileUri);
                if (File.Exists(strMapPath))
                {
                    //说明：读取原图
                    FileStream stream = File.OpenRead(strMapPath);
                    BinaryReader br = new BinaryReader(stream);
                    br.BaseStream.Seek(0, SeekOrigin.Begin);
                    buff = br.ReadBytes((int)br.BaseStream.Length);
                    stream.Close(); //关闭流
                }
            }
            //网络图片或原图不存在时没有可裁剪的图片
            if (buff == null)
            {
                return "{\"status\": 0, \"msg\": \"该文件不是图片！\"}";
            }

            //生成缩略图
            buff = MakeThumbnailImage(buff, fileExt, maxWidth, maxHeight, cropWidth, cropHeight, X, Y);

            //删除原图
            DirFile.DeleteFile(strMapPath);
            //保存缩略图
            bool saveRes = DirFile.SaveFile(buff, strMapPath);

            // The "USERS" sizes are rebuilt from the newly saved file whatever saveRes is.
            // strMapPath is a physical path here, which ToReMakeThumbNail's separator check relies
            // on.
            ToReMakeThumbNail(strMapPath, "USERS", "");

            if (saveRes)
            {
                // The success reply reports the original URI as both the path and the thumbnail,
                // and the size as the byte length of the cropped data.
                return "{\"status\": 1, \"msg\": \"上传文件成功！\", \"name\": \"" + DirFile.GetFileName(fileUri) + "\", \"path\": \"" + fileUri + "\", \"thumb\": \"" + fileUri + "\", \"size\": " + buff.Length.ToString() + ", \"ext\": \"" + fileExt + "\"}";
            }
            else
            {
                return "{\"status\": 0, \"msg\": \"该文件不是图片！\"}";
            }
        }




        /// <summary>
        /// 裁剪并生成缩略图
        /// </summary>
        /// <param name="byteData">二进制图片</param>
        /// <param name="fileExt">原图扩展名</param>
        /// <param name="maxWidth">最大宽度</param>
        /// <param name="maxHeight">最大高度</param>
        /// <param name="cropWidth">裁剪宽度</param>
        /// <param name="cropHeight">裁剪高度</param>
        /// <param name="X">坐标X位置</param>
        /// <param name="Y">坐标Y位置</param>
        /// <returns></returns>
        public static byte[] MakeThumbnailImage(byte[] byteData, string fileExt, int maxWidth, int maxHeight, int cropWidth, int cropHeight, int X, int Y)
        {
            //创建图片对象
            System.Drawing.Image image = System.Drawing.Image.FromStream(new MemoryStream(byteData));

            //创建高宽
            Bitmap cropBitmap = new Bitmap(cropWidth, cropHeight);

            // A crop box that reaches past the source leaves the uncovered part transparent. A
            // zero or negative crop size already makes the Bitmap constructor above throw, before
            // this try.
            try
            {
                using (Graphics g = System.Drawing.Graphics.FromImage(cropBitmap))
                {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;//指定高质量的双立方插值法。执行预先筛选以确保高质量的收缩。
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;//指定消除锯齿的呈现。
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;//指定在呈现期间将以高质量、低速度方式实施最大像素偏移。
                    g.Clear(Color.Transparent);
                    //画图片（开始对象：左、上、要裁剪的宽、高）延伸值指定要绘制的图像部分，以像素为单位进行度量。
                    g.DrawImage(image, new Rectangle(0, 0, cropWidth, cropHeight), X, Y, cropWidth, cropHeight, GraphicsUnit.Pixel);
                    //创建缩略图形处理图片
                    Image m = new Bitmap(cropBitmap, maxWidth, maxHeight);
                    // The scaled picture is encoded in the format chosen from the original
                    // extension, so a crop of 300x300 with a maximum of 100x100 comes back as
                    // 100x100 bytes of the same type.
                    using (MemoryStream ms = new MemoryStream())
                    {
                        //保存缩略图
                        m.Save(ms, ImageHelper.GetFormat(fileExt));
                        m.Dispose();
                        //保存成byte
                        byte[] bits = new byte[ms.Length];
                        ms.Seek(0, SeekOrigin.Begin);
                        ms.Read(bits, 0, bits.Length);
                        //返回二进制
                        return bits;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The finally block disposes the decoded source and the crop canvas on both
                // success and failure, after the bytes have been copied out.
                throw ex;
            }
            finally
            {
                //如果图片没有关闭就关闭它
                image.Dispose();
                cropBitmap.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// 生成缩略图并返回路径
        /// </summary>
        /// <param name="originalPath">原图片</param>
        /// <param name="modules">模块名</param>
        /// <param name="aimName">文件上传位置名</param>
        /// <param name="isResource">所有图片都以一个标准生成（添加logo）</param>
        /// <returns></returns>
        public static string GetThumbnailPath(string originalPath, string modules, string aimName, bool isResource = false)
        {
            string splitFlag = "/";
            string retfileNamePath = string.Empty;//headvd/003.png
            // The file's own folder is dropped and the result points one level up.
            // "upload/goods/original/123.png" gives the folder "upload/goods/" and the file
            // "123.png". The path must contain "/".
            string dirname = originalPath.Substring(0, originalPath.LastIndexOf(splitFlag));
            dirname = dirname.Length > 0 ? dirname.Substring(0, dirname.LastIndexOf(splitFlag) + 1) : dirname;//.../v_mt_img/original/headvd/
            string fileName = originalPath.Substring(originalPath.LastIndexOf(splitFlag) + 1, originalPath.Length - originalPath.LastIndexOf(splitFlag) - 1);//877702271424209313.png
            // The requested size entry's folder is added, so the example above becomes
            // "upload/goods/200_200/123.png".
            string afterDirName = FilesConfig._UploadFileInfo[modules][aimName].DirName;//200_200

            retfileNamePath = dirname + afterDirName + splitFlag + fileName;
            // Sizes are only built when the requested file is missing; an existing file is
            // returned as it is.
            if (!DirFile.FileExists(retfileNamePath))//文件不存在即生成缩略图
            {
                // The widest entry (the first one on ties) is built from the original and
                // watermarked in place. Every entry with a different width is then built from that
                // watermarked file, so each carries the same watermark, scaled.
                if (isResource)//添加logo(保存较大图片为源图片，其余都是较大图片的缩略图，提高清晰度减少误差
                {
                    Dictionary<string, FilesConfig.UploadFileInfo> di = FilesConfig._UploadFileInfo[modules];
                    FilesConfig.UploadFileInfo _maxinfo = new FilesConfig.UploadFileInfo();
                    _maxinfo.Width = 0;
                    foreach (FilesConfig.UploadFileInfo filinfo in di.Values)
                    {
                        _maxinfo = (filinfo.Width > _maxinfo.Width) ? filinfo : _maxinfo;
                    }
                    string fullpath = MakeThumbnail(_maxinfo, originalPath, dirname, fileName, modules, "");
                    //水印处理
                    ImageWaterMark.ToWaterMark(fullpath, fullpath);
                    foreach (FilesConfig.UploadFileInfo filinfo in di.Values)
                    {
                        if (filinfo.Width != _maxinfo.Width)//除了较大的原图，生成其余大小
                        {
                            MakeThumbnail(filinfo, fullpath, dirname, fileName, modules, "");
                        }
                    }
                }
                else
                {
                    //直接生成各种尺寸的缩略图
                    MakeAllThumbnail(originalPath, dirname, fileName, modules, "", 0);
                }
                //生成不了该规格的缩略图(如非图片规格)时返回原图路径
                retfileNamePath = DirFile.FileExists(retfileNamePath) ? retfileNamePath : originalPath;
            }
            return retfileNamePath;
        }

        /// <summary>
        /// 重新保存缩略图
        /// </summary>
        /// <param name="originalPath"></param>
        /// <param name="modules"></param>
        /// <param name="aimName"></param>
        /// <param name="isResource"></param>
        public static void ToReMakeThumbNail(string originalPath, string modules, string aimName, bool isResource = false)
        {
            // A path containing a drive marker such as ":\" is split on backslashes, and any other
            // path is split on "/". The folder and file name are then worked out as in
            // GetThumbnailPath.
            string splitFlag = originalPath.Contains(":\\") ? "\\" : "/";
            string dirname = originalPath.Substring(0, originalPath.LastIndexOf(splitFlag));
            dirname = dirname.Length > 0 ? dirname.Substring(0, dirname.LastIndexOf(splitFlag) + 1) : dirname;//.../v_mt_img/original/headvd/
            string fileName = originalPath.Substring(originalPath.LastIndexOf(splitFlag) + 1, originalPath.Length - originalPath.LastIndexOf(splitFlag) - 1);//877702271424209313.png

            // Unlike GetThumbnailPath, this step always rebuilds the sizes, whether or not they
            // already exist.
            if (isResource)//添加logo(保存较大图片为源图片，其余都是较大图片的缩略图，提高清晰度减少误差
            {
                Dictionary<string, FilesConfig.UploadFileInfo> di = FilesConfig._UploadFileInfo[modules];
                FilesConfig.UploadFileInfo _maxinfo = new FilesConfig.UploadFileInfo();
                _maxinfo.Width = 0;
                foreach (FilesConfig.UploadFileInfo filinfo in di.Values)
                {
                    _maxinfo = (filinfo.Width > _maxinfo.Width) ? filinfo : _maxinfo;
                }
                string fullpath = MakeThumbnail(_maxinfo, originalPath, dirname, fileName, modules, "");
                //水印处理
                ImageWaterMark.ToWaterMark(fullpath, fullpath);
                foreach (FilesConfig.UploadFileInfo filinfo in di.Values)
                {
                    if (filinfo.Width != _maxinfo.Width)//除了较大的原图，生成其余大小
                    {
                        MakeThumbnail(filinfo, fullpath, dirname, fileName, modules, "");
                    }
                }
            }
            else
            {
                //直接生成各种尺寸的缩略图
                MakeAllThumbnail(originalPath, dirname, fileName, modules, "", 0);
            }
        }
        /// <summary>
        /// 删除冗余文件(旧主体被替换的情况)
        /// </summary>
        /// <param name="strModuleName">模块名</param>
        /// <param name="strOriginalImagePath">原始文件的绝对路径</param>
        public static void DeleteRedundanceFiles(string strModuleName, string strOriginalImagePath)
        {
            // The original is deleted first. The size copies are then found by cutting the given
            // path before "Original" followed by the platform separator, a case-sensitive match.
            string strOriginalImagePath_Full = DirFile.GetCurFullPath(strOriginalImagePath);
            if (File.Exists(strOriginalImagePath_Full))
            {
                File.Delete(strOriginalImagePath_Full);
            }
            foreach (FilesConfig.UploadFileInfo filinfo in FilesConfig._UploadFileInfo[strModuleName].Values)
            {
                string before = strOriginalImagePath.Substring(0, strOriginalImagePath.LastIndexOf("Original" + Path.DirectorySeparatorChar));
                string filename = Path.GetFileName(strOriginalImagePath);
                string afterDirName = filinfo.DirName;
                string strSmallImagePath = before + afterDirName + "/" + filename;
                strSmallImagePath = DirFile.GetCurFullPath(strSmallImagePath);
                if (File.Exists(strSmallImagePath))
                {
                    File.Delete(strSmallImagePath);
                }
            }
        }
    }
}
