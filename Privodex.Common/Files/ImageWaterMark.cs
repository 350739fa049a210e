/*
 * Stamps a watermark onto an image file on disk, taking the kind, position, text, font, color,
 * JPEG quality and opacity from the site's web settings. ToWaterMark picks the kind: text at an
 * anchor spot, text slanted along the picture's diagonal, a bitmap logo, or slanted text with a
 * logo drawn over it. Each Add method resolves the paths, decodes the source, draws on it with
 * GDI+ and writes the output path. The slanted-text paths hand their Graphics to
 * DealLeanWatermarkText, which draws a rotated text layer onto it and then disposes it. Anchor
 * positions 1 to 9 follow one pattern in both anchored methods: a 1% margin from an edge, centred
 * at 50%, or 99% of the size minus the mark's size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using Privodex.Common.Config;
using System.Drawing.Drawing2D;

namespace Privodex.Common.Files
{
    /// <summary> 
    /// 图片水印处理操作。
    /// </summary>
    public class ImageWaterMark
    {
        /// <summary>
        /// 添加图片加水印 0不加 1文字 2图片
        /// </summary>
        /// <param name="serverFileName"></param>
        /// <param name="waterImageFile"></param>
        public static void ToWaterMark(string serverFileName, string waterImageFile)
        {
            WebSetting webSetting = SiteInfoConfig._WebSetting;
            int isWatermark = webSetting.IsWatermark;
            string waterText = webSetting.WaterText;
            int watermarkStatus = webSetting.WatermarkStatus;
            //图片水印配置
            int quality = webSetting.ImgQuality;
            string waterFont = webSetting.WaterFont;
            int fontSize = webSetting.FontSize;
            // The logo path is the template path with the configured logo path appended after its
            // leading slashes are removed, so "skin/" and "/logo.png" give "skin/logo.png".
            string imgWatermarkPath = webSetting.TemplatePath + webSetting.ImgWaterPath.TrimStart('/');
            float watermarkTransparency = webSetting.ImgWaterTransparency;
            string waterTextColor = webSetting.WaterTextColor;

            // All settings are read first, but nothing is drawn when IsWatermark is zero or
            // negative. Values above 3 match no case and also leave the file untouched.
            if (isWatermark <= 0)
                return;
            switch (isWatermark)
            {
                // Text mode: status 10 selects the diagonal text across the whole picture, and any
                // other status selects text placed at an anchor spot.
                case 1:
                    //文字水印
                    if (watermarkStatus == 10)
                    {
                        // 全屏平铺水印文本，透明度与图片水印一样按1--10取十分之几
                        float opacity = watermarkTransparency > 10 ? 0.5F : watermarkTransparency >= 1 ? watermarkTransparency / 10.0F : watermarkTransparency;
                        // The opacity passed here is worked out from the setting. A value above 10
                        // gives 0.5, a value from 1 to 10 gives tenths (7 gives 0.7), and a value
                        // below 1 is used unchanged as a fraction.
                        AddLeanTextMark(serverFileName, waterImageFile, waterText, watermarkStatus, quality, waterFont, fontSize, waterTextColor, opacity);
                    }
                    else
                    {
                        //文本水印
                        AddGeneralTextMark(serverFileName, waterImageFile, waterText, watermarkStatus, quality, waterFont, fontSize, waterTextColor);
                    }
                    break;
                case 2:
                    //图片水印
                    AddImageSignPic(serverFileName, waterImageFile, imgWatermarkPath, watermarkStatus, quality, watermarkTransparency);
                    break;
                // Combined mode writes the faint slanted text, at a fixed 0.04 opacity, into
                // waterImageFile. The logo step then reads waterImageFile back as its source, so
                // the logo lands on top of the text. Both steps need to run in this order.
                case 3:
                    //图片水印和文字
                    AddLeanTextMark(serverFileName, waterImageFile, waterText, watermarkStatus, quality, waterFont, fontSize, waterTextColor, 0.04f);
                    AddImageSignPic(waterImageFile, waterImageFile, imgWatermarkPath, watermarkStatus, quality, watermarkTransparency);
                    break;
            }
        }
        /// <summary>
        /// 图片型水印
        /// </summary>
        /// <param name="imgPath">服务器图片相对路径</param>
        /// <param name="filename">保存文件名</param>
        /// <param name="watermarkFilename">水印文件相对路径</param>
        /// <param name="watermarkStatus">图片水印位置 0=不使用 1=左上 2=中上 3=右上 4=左中  9=右下</param>
        /// <param name="quality">附加水印图片质量,0-100</param>
        /// <param name="watermarkTransparency">水印的透明度 1--10</param>
        public static void AddImageSignPic(string imgPath, string filename, string watermarkFilename, int watermarkStatus, int quality, float watermarkTransparency)
        {
            // The file is read fully into memory and decoded from a MemoryStream, so GDI+ does not
            // keep the source file open. Because of this, Save below can overwrite the same path,
            // as the combined mode and the thumbnail code both do.
            imgPath = DirFile.GetCurFullPath(imgPath);
            Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(imgPath)));//注意图片路径问题
            filename = DirFile.GetCurFullPath(filename);
            //处理路径映射为物理路径
            watermarkFilename = DirFile.GetCurFullPath(watermarkFilename);
            // When the logo file does not exist, nothing is drawn and the output file is not
            // written at all.
            if (!File.Exists(watermarkFilename))
            {
                img.Dispose();
                return;
            }
            Graphics g = Graphics.FromImage(img);
            //获取水印图
            Image watermark = new Bitmap(watermarkFilename);

            // Size guard: the logo has to be under half the picture's height and under a third of
            // its width. For a 600x400 picture, a logo 150 high passes (150 < 200), but a logo 200
            // wide does not (200 >= 200), and then nothing is saved. The guard also applies to the
            // stretched modes 10 and 11.
            if (watermark.Height >= img.Height / 2 || watermark.Width >= img.Width / 3)
            {
                g.Dispose();
                img.Dispose();
                watermark.Dispose();
                return;
            }

            // A remap table turns fully opaque pure-green logo pixels into fully transparent ones,
            // so green works as a colour key for the logo background.
            ImageAttributes imageAttributes = new ImageAttributes();
            ColorMap colorMap = new ColorMap();
            colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
            colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
            ColorMap[] remapTable = { colorMap };
            imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);

            // The default of 0.5 applies to settings above 10. Values from 1 to 10 become tenths,
            // and values below 1 are used as a fraction directly.
            float transparency = 0.5F;
            //1--10
            if (watermarkTransparency >= 1 && watermarkTransparency <= 10)
                transparency = watermarkTransparency / 10.0F;
            else if (watermarkTransparency < 1)
                transparency = watermarkTransparency;

            //水印图片量转换
            float[][] colorMatrixElements = {
                                                new float[] {1.0f,  0.0f,  0.0f,  0.0f, 0.0f},//调整x轴红色
                                                new float[] {0.0f,  1.0f,  0.0f,  0.0f, 0.0f},//调整y轴绿色
                                                new float[] {0.0f,  0.0f,  1.0f,  0.0f, 0.0f},//调整z轴蓝色
                                                new float[] {0.0f,  0.0f,  0.0f,  transparency, 0.0f},//调整alpha值【范围在0-1之间】
                                                new float[] {0.0f,  0.0f,  0.0f,  0.0f, 1.0f}
                                            };

            // The matrix keeps red, green and blue as they are and multiplies each pixel's alpha
            // by the transparency factor. With 0.6, an opaque logo pixel is blended at 60%
            // strength.
            ColorMatrix wmColorMatrix = new ColorMatrix(colorMatrixElements);
            imageAttributes.SetColorMatrix(wmColorMatrix, ColorMatrixFlag.Default,ColorAdjustType.Bitmap);
            //水印绘制图片的左上角X,Y,宽,高
            int x = 0; int y = 0; int wmWidth = watermark.Width; int wmHeight = watermark.Height;
            //设置水印起始截取坐标，设置水印截取宽度，截取高度
            int sourceX = 0; int sourceY = 0;
            int sourceW = watermark.Width; int sourceH = watermark.Height;

            // The status chooses the top-left corner of the logo. For a 1000x800 picture with a
            // 100x50 logo, status 9 gives x = 990 - 100 = 890 and y = 792 - 50 = 742. Status 0
            // draws at 0,0 at natural size, and any unlisted status falls back to the bottom-right
            // placement.
            switch (watermarkStatus)
            {
                case 1:
                    x = (int)(img.Width * .01f);
                    y = (int)(img.Height * .01f);
                    break;
                case 2:
                    x = (int)((img.Width * .5f) - (watermark.Width / 2));
                    y = (int)(img.Height * .01f);
                    break;
                case 3:
                    x = (int)((img.Width * .99f) - (watermark.Width));
                    y = (int)(img.Height * .01f);
                    break;
                case 4:
                    x = (int)(img.Width * .01f);
                    y = (int)((img.Height * .5f) - (watermark.Height / 2));
                    break;
                case 5:
                    x = (int)((img.Width * .5f) - (watermark.Width / 2));
                    y = (int)((img.Height * .5f) - (watermark.Height / 2));
                    break;
                case 6:
                    x = (int)((img.Width * .99f) - (watermark.Width));
                    y = (int)((img.Height * .5f) - (watermark.Height / 2));
                    break;
                case 7:
                    x = (int)(img.Width * .01f);
                    y = (int)((img.Height * .99f) - watermark.Height);
                    break;
                case 8:
                    x = (int)((img.Width * .5f) - (watermark.Width / 2));
                    y = (int)((img.Height * .99f) - watermark.Height);
                    break;
                case 9:
                    x = (int)((img.Width * .99f) - (watermark.Width));
                    y = (int)((img.Height * .99f) - watermark.Height);
                    break;
                // The logo is stretched from 0,0 to cover the whole picture.
                case 10://全屏平铺  适用于目前的营销图，一般用图片水印，所以写在这里吧
                    x = y = 0;
                    wmWidth = img.Width;
                    wmHeight = img.Height;
                    break;
                // The logo is stretched to the full picture size but starts at the 1% offset, so
                // its right and bottom parts extend past the picture edges.
                case 11:
                    x = (int)(img.Width * .01f);
                    y = (int)(img.Height * .01f);
                    wmWidth = img.Width;
                    wmHeight = img.Height;
                    break;
                case 0:
                    break;
                default:
                    x = (int)((img.Width * .99f) - (watermark.Width));
                    y = (int)((img.Height * .99f) - watermark.Height);
                    break;
            }

            // The source rectangle is always the whole logo; the destination rectangle alone
            // decides the position and the scale.
            g.DrawImage(watermark, new Rectangle(x, y, wmWidth, wmHeight),
                sourceX, sourceY, sourceW, sourceH, GraphicsUnit.Pixel, imageAttributes);   //重绘图片，设置图片属性，比如透明度等 

            // The loop keeps the last encoder whose MIME type contains "jpeg". When it finds one,
            // the output is JPEG-encoded whatever extension the file name has.
            ImageCodecInfo[] CodecInfo = ImageCodecInfo.GetImageEncoders();
            ImageCodecInfo ici = null;
            foreach (ImageCodecInfo icf in CodecInfo)
            {
                if (icf.MimeType.IndexOf("jpeg") > -1)
                    ici = icf;
            }
            EncoderParameters ep = new EncoderParameters();
            //图片质量  需要和新图大小 一起控制
            if (quality < 0 || quality > 100)
                quality = 80;//范围0-100
            long[] longs = new long[1];
            longs[0] = quality;
            EncoderParameter ept = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, longs);

            // The parameterless EncoderParameters has exactly one slot, and that slot carries the
            // quality value.
            ep.Param[0] = ept;
            // Without a JPEG encoder, the image is saved with no quality setting.
            if (ici != null)
                img.Save(filename, ici, ep);
            else
                img.Save(filename);
            g.Dispose();
            img.Dispose();
            watermark.Dispose();
            imageAttributes.Dispose();
        }

        /// <summary>
        /// 文本水印 ("watermarkText")
        /// </summary>
        /// <param name="imgPath">服务器图片相对路径</param>
        /// <param name="filename">文件名，为空覆盖原文件</param>
        /// <param name="watermarkText">水印文字</param>
        /// <param name="watermarkStatus">图片水印位置 0=不使用 1=左上 2=中上 3=右上 4=左中  9=右下</param>
        /// <param name="quality">附加水印图片质量,0-100</param>
        /// <param name="fontname">字体</param>
        /// <param name="fontsize">字体大小</param>
        /// <param name="colorValue">颜色#111111</param>
        public static void AddGeneralTextMark(string imgPath, string filename, string watermarkText, int watermarkStatus, int quality, string fontname, int fontsize, string colorValue = "#111111")
        {
            imgPath = DirFile.GetCurFullPath(imgPath);
            filename = DirFile.GetCurFullPath(filename);

            // This uses the same in-memory decode as the logo method, so the output may be the
            // source path itself.
            Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(imgPath)));
            Graphics g = Graphics.FromImage(img);

            // The font size is given in pixels, so the text height does not depend on the
            // picture's DPI. The measured text box drives the anchor maths below.
            System.Drawing.Font font = new System.Drawing.Font(fontname, fontsize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            SizeF crSize = g.MeasureString(watermarkText, font);

            float x = 0;
            float y = 0;

            // These are the same anchor rules as the logo, using the measured text size and
            // keeping fractional coordinates. Status 10 only places one line of text at 0,0, and
            // unlisted statuses go to the bottom right.
            switch (watermarkStatus)
            {
                case 1:
                    x = img.Width * .01f;
                    y = img.Height * .01f;
                    break;
                case 2:
                    x = (img.Width * .5f) - (crSize.Width / 2);
                    y = img.Height * .01f;
                    break;
                case 3:
                    x = (img.Width * .99f) - crSize.Width;
                    y = img.Height * .01f;
                    break;
                case 4:
                    x = (img.Width * .01f);
                    y = (img.Height * .5f) - (crSize.Height / 2);
                    break;
                case 5:
                    x = (img.Width * .5f) - (crSize.Width / 2);
                    y = (img.Height * .5f) - (crSize.Height / 2);
                    break;
                case 6:
                    x = (img.Width * .99f) - crSize.Width;
                    y = (img.Height * .5f) - (crSize.Height / 2);
                    break;
                case 7:
                    x = (img.Width * .01f);
                    y = (img.Height * .99f) - crSize.Height;
                    break;
                case 8:
                    x = (img.Width * .5f) - (crSize.Width / 2);
                    y = (img.Height * .99f) - crSize.Height;
                    break;
                case 9:
                    x = (img.Width * .99f) - crSize.Width;
                    y = (img.Height * .99f) - crSize.Height;
                    break;
                case 10://全屏平铺
                    x = y = 0;
                    break;
                default:
                    x = (img.Width * .99f) - crSize.Width;
                    y = (img.Height * .99f) - crSize.Height;
                    break;
            }

            // A white copy of the text is drawn one pixel down and to the right first, and then
            // the coloured text goes on top, which gives a light edge. The colour string is parsed
            // as an HTML colour such as "#111111".
            using (SolidBrush shadowBrush = new SolidBrush(Color.White), textBrush = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(colorValue)))
            {
                g.DrawString(watermarkText, font, shadowBrush, x + 1, y + 1);

                g.DrawString(watermarkText, font, textBrush, x, y);
            }
            font.Dispose();

            // This picks the encoder the same way as the logo method, except that an out-of-range
            // quality falls back to 85.
            ImageCodecInfo[] CodecInfo = ImageCodecInfo.GetImageEncoders();
            ImageCodecInfo ici = null;
            foreach (ImageCodecInfo icf in CodecInfo)
            {
                if (icf.MimeType.IndexOf("jpeg") > -1)
                    ici = icf;
            }
            EncoderParameters ep = new EncoderParameters();
            //图片质量  需要和新图大小 一起控制
            if (quality < 0 || quality > 100)
                quality = 85;//范围0-100
            long[] longs = new long[1];
            longs[0] = quality;
            EncoderParameter ept = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, longs);

            ep.Param[0] = ept;
            if (ici != null)
                img.Save(filename, ici, ep);
            else
                img.Save(filename);
            g.Dispose();
            img.Dispose();
        }

        /// <summary>
        /// 文本水印 ("watermarkText")
        /// </summary>
        /// <param name="imgPath">服务器图片相对路径</param>
        /// <param name="fileSavePath">文件名，为空覆盖原文件</param>
        /// <param name="watermarkText">水印文字</param>
        /// <param name="watermarkStatus">图片水印位置 0=不使用 1=左上 2=中上 3=右上 4=左中  9=右下</param>
        /// <param name="quality">附加水印图片质量,0-100</param>
        /// <param name="fontname">字体</param>
        /// <param name="fontsize">字体大小</param>
        /// <param name="colorValue">颜色</param>
        /// <param name="opacityValue">透明度</param>
        public static void AddLeanTextMark(string imgPath, string fileSavePath, string watermarkText, int watermarkStatus, int quality, string fontname, int fontsize, string colorValue = "#111111", float opacityValue = 0.07F)
        {
            imgPath = DirFile.GetCurFullPath(imgPath);
            fileSavePath = DirFile.GetCurFullPath(fileSavePath);
            // Image.FromFile keeps the source file locked until the image is disposed. That is why
            // overwriting in place goes through a temporary file further down.
            using (Image image = Image.FromFile(imgPath))
            {
                PropertyItem[] propertyItems = image.PropertyItems;
                byte value = 0;
                // The code reads the first byte of the EXIF orientation value. If the tag is
                // absent, the value stays 0 and no rotation happens.
                foreach (var propertyItem in propertyItems.Where(m => m.Id == 0x0112).ToArray())//EXIF方向标签
                {
                    value = propertyItem.Value[0];
                    break;
                }
                // Each EXIF orientation value is mapped to the rotate/flip that shows the picture
                // upright; for example, 6 rotates it 90 degrees clockwise. A 90 or 270 degree turn
                // swaps width and height, so the canvas below uses the corrected size.
                switch (value)
                {
                    case 2:
                        image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;
                    case 3:
                        image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                    case 4:
                        image.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                    case 5:
                        image.RotateFlip(RotateFlipType.Rotate90FlipX);
                        break;
                    case 6:
                        image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                    case 7:
                        image.RotateFlip(RotateFlipType.Rotate270FlipX);
                        break;
                    case 8:
                        image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                }

                // The canvas is 24-bit and cleared to white, so any transparent parts of the
                // source become white, and the saved JPEG has no alpha.
                Bitmap bitmap = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
                Graphics graphics = Graphics.FromImage(bitmap);
                graphics.Clear(Color.White);
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.InterpolationMode = InterpolationMode.High;

                graphics.DrawImage(image, 0, 0, image.Width, image.Height);

                // When saving over the source, the output goes to a sibling file first:
                // "photo.jpg" becomes "photo_cache.jpg". The path needs to contain a dot for this
                // split to work.
                if (fileSavePath == imgPath)
                {
                    int point = fileSavePath.LastIndexOf('.');
                    string path = fileSavePath.Substring(0, point);
                    string ext = fileSavePath.Substring(point, fileSavePath.Length - point);
                    string fileSavePathTmp = path + "_cache" + ext;

                    // DealLeanWatermarkText writes its bare text layer as a PNG to the path it is
                    // given and disposes graphics. The JPEG saved next must come after it, because
                    // it overwrites that PNG.
                    DealLeanWatermarkText(graphics, fileSavePathTmp, watermarkText, image.Width, image.Height, opacityValue);
                    bitmap.Save(fileSavePathTmp, ImageFormat.Jpeg);
                    // The bitmap and the source image are disposed before the delete so that the
                    // lock on imgPath is released. The temporary file is then moved onto the
                    // original name.
                    bitmap.Dispose();
                    image.Dispose();
                    DirFile.DeleteFile(imgPath);
                    DirFile.FileMoveTo(fileSavePathTmp, imgPath);
                }
                else
                {
                    // This also writes the text-layer PNG to fileSavePath first; the JPEG saved
                    // next replaces it.
                    DealLeanWatermarkText(graphics, fileSavePath, watermarkText, image.Width, image.Height, opacityValue);
                    bitmap.Save(fileSavePath, ImageFormat.Jpeg);
                    bitmap.Dispose();
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// 倾斜水印文字
        /// </summary>
        /// <param name="gSrcCanvas"></param>
        /// <param name="fileSavePath"></param>
        /// <param name="watermarkText"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="opacityValue"></param>
        private static void DealLeanWatermarkText(Graphics gSrcCanvas, string fileSavePath, string watermarkText, int width, int height, float opacityValue)
        {
            int i = 0;

            // wLen is the picture's diagonal length; a 1600x1200 picture gives 2000.
            double wLen = Math.Sqrt(Math.Pow(width, 2) + Math.Pow(height, 2));
            // These are 70 candidate bold font sizes, running from 280 down to 4 in steps of 4.
            // The loop below uses the first one that fits.
            int[] attempts = { 280, 276, 272, 268, 264, 260, 256, 252, 248, 244, 240, 236, 232, 228, 224, 220, 216, 212, 208, 204, 200, 196, 192, 188, 184, 180, 176, 172, 168, 164, 160, 156, 152, 148, 144, 140, 136, 132, 128, 124, 120, 116, 112, 108, 104, 100, 96, 92, 88, 84, 80, 76, 72, 68, 64, 60, 56, 52, 48, 44, 40, 36, 32, 28, 24, 20, 16, 12, 8, 4 };
            // The angle is the diagonal's slope in degrees, truncated to a whole number. For
            // 1600x1200, asin(1200/2000) is about 36.87, so the angle is 36.
            double angle = (int)(Math.Asin(Convert.ToDouble(height) / wLen) / Math.PI * 180);
            System.Drawing.Font fnt = null;
            SizeF sizef = new SizeF();//记录文字长度
            //计算合适的大小
            for (i = 0; i < attempts.Length; ++i)
            {
                if (fnt != null)
                {
                    fnt.Dispose();
                }
                fnt = new System.Drawing.Font("微软雅黑", attempts[i], FontStyle.Bold);//微软雅黑
                sizef = gSrcCanvas.MeasureString(watermarkText, fnt);
                if ((int)sizef.Width < (int)wLen * 0.9)
                {
                    break;
                }
            }

            // The text is drawn on its own transparent ARGB layer of the target size, so the
            // opacity can be applied to it as a whole later.
            Bitmap textAreaBitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);

            Graphics gWaterCanvas = Graphics.FromImage(textAreaBitmap);

            // The transform order matters. The origin is moved to the layer centre, the layer is
            // rotated counter-clockwise by the angle so the text rises along the diagonal, and it
            // is then shifted back by half the text box so the text is centred.
            gWaterCanvas.TranslateTransform(width / 2, height / 2);
            gWaterCanvas.RotateTransform((int)-angle);
            gWaterCanvas.TranslateTransform(-(sizef.Width / 2), -(sizef.Height / 2));

            #region 文字阴影
            PointF ptf = new PointF(0, 0);
            SolidBrush blackBrush = new SolidBrush(Color.FromArgb(255, Color.Black));
            SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(255, Color.Black));

            // Black copies at the offsets (0,1), (1,0), (1,1), (0,2) and (2,0) form a dark outline
            // behind the text; both brushes are opaque black.
            gWaterCanvas.DrawString(watermarkText, fnt, blackBrush, ptf.X, ptf.Y + 1);
            gWaterCanvas.DrawString(watermarkText, fnt, blackBrush, ptf.X + 1, ptf.Y);

            gWaterCanvas.DrawString(watermarkText, fnt, shadowBrush, ptf.X + 1, ptf.Y + 1);
            gWaterCanvas.DrawString(watermarkText, fnt, shadowBrush, ptf.X, ptf.Y + 2);
            gWaterCanvas.DrawString(watermarkText, fnt, shadowBrush, ptf.X + 2, ptf.Y);

            blackBrush.Dispose();
            shadowBrush.Dispose();
            #endregion

            gWaterCanvas.SmoothingMode = SmoothingMode.HighQuality;
            // The white text is drawn fully opaque at the origin; its faintness comes only from
            // the colour matrix applied when the layer is stamped.
            SolidBrush semiTransBrush = new SolidBrush(Color.FromArgb(255, Color.White));
            gWaterCanvas.DrawString(watermarkText, fnt, semiTransBrush, ptf.X, ptf.Y, StringFormat.GenericDefault);
            semiTransBrush.Dispose();
            fnt.Dispose();

            gWaterCanvas.Save();
            gWaterCanvas.Dispose();

            // The rotated layer is written as a PNG to fileSavePath, and every caller later
            // overwrites that file with its final JPEG.
            textAreaBitmap.Save(fileSavePath, ImageFormat.Png);

            //水印加盖到图片上
            using (ImageAttributes imageAttributes = new ImageAttributes())
            {
                // Pure green is colour-keyed to transparent here in the same way as in the logo
                // method.
                ColorMap colorMap = new ColorMap();
                colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
                colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
                ColorMap[] remapTable = { colorMap };
                imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);

                //水印图片量转换
                float[][] colorMatrixElements = {
                                                new float[] {1.0f,  0.0f,  0.0f,  0.0f, 0.0f},//调整x轴红色
                                                new float[] {0.0f,  1.0f,  0.0f,  0.0f, 0.0f},//调整y轴绿色
                                                new float[] {0.0f,  0.0f,  1.0f,  0.0f, 0.0f},//调整z轴蓝色
                                                new float[] {0.0f,  0.0f,  0.0f,  opacityValue, 0.0f},//调整alpha值【范围在0-1之间】
                                                new float[] {0.0f,  0.0f,  0.0f,  0.0f, 1.0f}
                                            };
                // The layer's alpha is multiplied by opacityValue; at the default 0.07, the opaque
                // white text ends up at roughly 18 of 255.
                ColorMatrix wmColorMatrix = new ColorMatrix(colorMatrixElements);
                imageAttributes.SetColorMatrix(wmColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                // The layer is stamped at 0,0 at full size through any transform already on the
                // caller's Graphics, and then that Graphics is disposed. Callers must not use it
                // afterwards.
                gSrcCanvas.DrawImage(textAreaBitmap, new Rectangle(0, 0, textAreaBitmap.Width, textAreaBitmap.Height), 0, 0, textAreaBitmap.Width, textAreaBitmap.Height, GraphicsUnit.Pixel, imageAttributes);   //重绘图片，设置图片属性，比如透明度等                
                gSrcCanvas.Dispose();
            }
            textAreaBitmap.Dispose();
        }

        /// <summary>
        /// 多次水印
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <param name="waterText"></param>
        public static void ToManyLeanWaterMarkText(string input, string output, List<string> waterText)
        {
            output = DirFile.GetCurFullPath(output);
            // The in-memory decode leaves the input unlocked, so output may be the same file.
            // Unlike AddLeanTextMark, the 24-bit canvas is not cleared to white before the copy is
            // drawn.
            Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(DirFile.GetCurFullPath(input))));
            Bitmap bitmap = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.DrawImage(image, 0, 0, image.Width, image.Height);
            graphics.Dispose();
            // Each text is slanted across its own band, one band a text down the picture.
            int bandHeight = image.Height / waterText.Count;
            for (int i = 0; i < waterText.Count; i++)
            {
                // A new Graphics is made on each pass because DealLeanWatermarkText disposes the
                // one it receives. The translation moves the layer down to band i.
                graphics = Graphics.FromImage(bitmap);
                graphics.TranslateTransform(0, bandHeight * i);
                DealLeanWatermarkText(graphics, output, waterText[i], image.Width, bandHeight, 0.07F);
            }
            // Each pass also wrote a PNG layer to output; this final JPEG save replaces it.
            bitmap.Save(output, ImageFormat.Jpeg);
            bitmap.Dispose();
            image.Dispose();
        }

    }
}
