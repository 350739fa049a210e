/*
 * Stamps watermarks onto image files with System.Drawing. ToWaterMark reads the web configuration
 * and, based on its IsWatermark setting, calls one of these: a text mark at a grid position, a
 * faint slanted caption, a picture stamp, or the caption followed by the stamp. Each public method
 * resolves its paths through Public.GetFullPath, draws onto an in-memory image and writes the
 * result to the target path, normally as JPEG. AddLeanTextMark and ToManyLeanWaterMarkText pass
 * their canvas to DealLeanWatermarkText, which draws the slanted text on a transparent layer,
 * blends it in at a given opacity and then disposes that canvas. Positions are
 * EnumWaterMarkLocation values compared as plain integers.
 */
using SiteMgr.Public.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Privodex.Common.Config;
using Privodex.Common.SiteMgr;

namespace SiteMgr.Public
{

    public class ImageWaterMark
    {
        /// <summary>
		/// 建立图片水印
		/// </summary>
		/// <param name="serverFileName">上传的文件名（绝对的）</param>
		/// <param name="waterImageFile">生成的水印图片文件名</param>
        public static void ToWaterMark(string serverFileName, string waterImageFile)
        {
            var webMgr = Config.GetWebConfig();
            string waterText = webMgr.WaterText;
            int watermarkStatus = webMgr.WatermarkStatus;
            int quality = webMgr.ImgQuality;
            string fontname = webMgr.WaterFont;
            int fontsize = webMgr.FontSize;
            // AddImageSignPic maps this path under the current directory itself.
            string watermarkFilename = webMgr.ImgWaterPath;
            float watermarkTransparency = webMgr.ImgWaterTransparency;
            string textColor = webMgr.WaterTextColor;
            int IsWatermark = webMgr.IsWatermark;
            // IsWatermark selects the kind of mark: 0 leaves the file untouched, 1 draws text, 2
            // stamps the configured picture, and 3 draws a faint slanted caption and then stamps
            // the picture over that output. Any other value does nothing, and waterImageFile is
            // then not written at all.
            switch (IsWatermark)
            {
                case 0:
                    break;
                case 1:
                    // Only the whole-page position gives the slanted caption; the configured
                    // transparency is read as AddImageSignPic reads it (1-10 as tenths, below 1 as
                    // the factor itself, above 10 as 0.5) to give its alpha factor.
                    if (watermarkStatus == (int)EnumWaterMarkLocation.OneInAllPage)
                    {
                        // Worked values: a setting of 3 gives 0.3, 0.6 stays 0.6, and 15 gives
                        // 0.5.
                        float opacity = watermarkTransparency > 10 ? 0.5f : watermarkTransparency >= 1 ? watermarkTransparency / 10.0f : watermarkTransparency;
                        AddLeanTextMark(serverFileName, waterImageFile, waterText, watermarkStatus, quality, fontname, fontsize, textColor, opacity);
                    }
                    else
                    {
                        // Positions outside 1 to 9, MultiLean included, leave the text in the
                        // top-left corner, because AddGeneralTextMark keeps x and y at 0 for them.
                        AddGeneralTextMark(serverFileName, waterImageFile, waterText, watermarkStatus, quality, fontname, fontsize, textColor);
                    }
                    break;
                case 2:
                    AddImageSignPic(serverFileName, waterImageFile, watermarkFilename, watermarkStatus, quality, watermarkTransparency);
                    break;
                case 3:
                    // Here the caption opacity is fixed at 0.04 whatever transparency is
                    // configured; the configured value governs only the picture stamp on the next
                    // line.
                    AddLeanTextMark(serverFileName, waterImageFile, waterText, watermarkStatus, quality, fontname, fontsize, textColor, 0.04f);
                    // Input and output are the same file here. AddImageSignPic reads the file
                    // fully into memory before saving, so it can overwrite it. If the stamp is
                    // skipped because the picture is missing or too large, the caption-only result
                    // stays on disk.
                    AddImageSignPic(waterImageFile, waterImageFile, watermarkFilename, watermarkStatus, quality, watermarkTransparency);
                    break;
            }
        }


        /// <summary>
        /// 不带图片的简单水印
        /// </summary>
        /// <param name="imgPath"></param>
        /// <param name="filename"></param>
        /// <param name="watermarkText"></param>
        /// <param name="watermarkStatus"></param>
        /// <param name="quality"></param>
        /// <param name="fontname"></param>
        /// <param name="fontsize"></param>
        public static void AddGeneralTextMark(string imgPath, string filename, string watermarkText, int watermarkStatus, int quality, string fontname, int fontsize, string colorValue = "#111111")
        {
            //建立需要被处理的原始图片，为图片创建语境,这里我们要按照实际比例生成
            Image img = Image.FromStream(new MemoryStream(System.IO.File.ReadAllBytes(Public.GetFullPath(imgPath))));
            // The source was loaded from a MemoryStream of its bytes, so the file is not held open
            // and filename may be the same path as imgPath.
            filename = Public.GetFullPath(filename);
            Graphics g = Graphics.FromImage(img);

            //建立显示水印字符串时的字型
            Font drawFont = new Font(fontname, fontsize, FontStyle.Bold, GraphicsUnit.Pixel);
            //测量出要写入的字符串大小，存储在SizeF里
            SizeF crSize = g.MeasureString(watermarkText, drawFont);

            //确定水印字符串位置，左、中、右，上中下九个位置，
            float xpos = 0;
            float ypos = 0;

            // Each anchor keeps a 1% margin from the edges it touches and centres on half the
            // image size otherwise. Example: a 1000 px wide image with text measuring 200 px gives
            // RightUp x = 990 - 200 = 790 and MiddleUp x = 500 - 100 = 400. Values outside 1 to 9
            // match no case and keep x = y = 0.
            switch (watermarkStatus)
            {
                case (int)EnumWaterMarkLocation.LeftUp:
                    xpos = img.Width * .01f;
                    ypos = img.Height * .01f;
                    break;
                case (int)EnumWaterMarkLocation.MiddleUp:
                    xpos = img.Width * .50f - (crSize.Width / 2);
                    ypos = img.Height * .01f;
                    break;
                case (int)EnumWaterMarkLocation.RightUp:
                    xpos = img.Width * .99f - crSize.Width;
                    ypos = img.Height * .01f;
                    break;
                case (int)EnumWaterMarkLocation.LeftMiddle:
                    xpos = img.Width * .01f;
                    ypos = img.Height * .50f - (crSize.Height / 2);
                    break;
                case (int)EnumWaterMarkLocation.Middle:
                    xpos = img.Width * .50f - (crSize.Width / 2);
                    ypos = img.Height * .50f - (crSize.Height / 2);
                    break;
                case (int)EnumWaterMarkLocation.RightMiddle:
                    xpos = img.Width * .99f - crSize.Width;
                    ypos = img.Height * .50f - (crSize.Height / 2);
                    break;
                case (int)EnumWaterMarkLocation.LeftDown:
                    xpos = img.Width * .01f;
                    ypos = img.Height * .99f - crSize.Height;
                    break;
                case (int)EnumWaterMarkLocation.MiddleDown:
                    xpos = img.Width * .50f - (crSize.Width / 2);
                    ypos = img.Height * .99f - crSize.Height;
                    break;
                case (int)EnumWaterMarkLocation.RightDown:
                    xpos = img.Width * .99f - crSize.Width;
                    ypos = img.Height * .99f - crSize.Height;
                    break;
            }

            // A white copy offset one pixel down and right is drawn first, so the coloured text
            // sits on a light shadow. colorValue goes through ColorTranslator.FromHtml, which
            // accepts forms such as "#111111" as well as colour names.
            using (SolidBrush shadowBrush = new SolidBrush(Color.White), textBrush = new SolidBrush(ColorTranslator.FromHtml(colorValue)))
            {
                g.DrawString(watermarkText, drawFont, shadowBrush, xpos + 1, ypos + 1);
                g.DrawString(watermarkText, drawFont, textBrush, xpos, ypos);
            }
            drawFont.Dispose();

            // The loop keeps the last encoder whose MIME type contains "jpeg", not the first, and
            // the quality parameter below is only passed to that encoder.
            ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
            ImageCodecInfo jpegICI = null;
            foreach (ImageCodecInfo s in arrayICI)
            {
                if (s.MimeType.IndexOf("jpeg") > -1)
                {
                    jpegICI = s;
                }
            }
            EncoderParameters ep = new EncoderParameters();
            long[] qy = new long[1];
            // Quality outside 0 to 100 falls back to 85, so -1 and 120 both save at 85; 0 and 100
            // are kept as given.
            if (quality < 0 || quality > 100)
            {
                quality = 85;
            }
            qy[0] = quality;
            EncoderParameter eParam = new EncoderParameter(Encoder.Quality, qy);
            ep.Param[0] = eParam;

            // Without a JPEG encoder the image is saved with no encoder parameters, so the quality
            // setting has no effect on that path.
            if (jpegICI != null)
            {
                img.Save(filename, jpegICI, ep);
            }
            else
            {
                img.Save(filename);
            }

            g.Dispose();
            img.Dispose();
        }

        /// <summary>
        /// 给大图加淡淡的文字
        /// </summary>
        /// <param name="imgPath">原图地址：imgPath.LastIndexOf('.')</param>
        /// <param name="fileSavePath"></param>
        /// <param name="watermarkText"></param>
        /// <param name="watermarkStatus"></param>
        /// <param name="quality"></param>
        /// <param name="fontname"></param>
        /// <param name="fontsize"></param>
        /// <param name="colorValue"></param>
        public static void AddLeanTextMark(string imgPath, string fileSavePath, string watermarkText, int watermarkStatus, int quality, string fontname, int fontsize, string colorValue = "#111111", float opacityValue = 0.07f)
        {
            // Both paths are made absolute before the equality test below, so the in-place branch
            // is taken only when GetFullPath produces identical strings for them.
            imgPath = Public.GetFullPath(imgPath);
            fileSavePath = Public.GetFullPath(fileSavePath);
            // Image.FromFile keeps the source file open until the image is disposed, which is why
            // the in-place branch disposes srcImage before deleting and replacing that file.
            using (var srcImage = Image.FromFile(imgPath))
            {
                var proItems = srcImage.PropertyItems;

                byte flag = 0;
                // The first value byte of property 0x0112 chooses the RotateFlip applied below. An
                // image without that property keeps flag 0, matches no case and is drawn as
                // stored.
                PropertyItem[] ItemArr = proItems.Where(e => e.Id == 0x0112).ToArray();
                if (ItemArr.Length > 0)
                    flag = ItemArr[0].Value[0];

                switch (flag)
                {
                    case 2:
                        //水平镜像
                        srcImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;
                    case 3:
                        //旋转180度
                        srcImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                    case 4:
                        //垂直镜像
                        srcImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                    case 5:
                        //不清楚发生了什么
                        srcImage.RotateFlip(RotateFlipType.Rotate90FlipX);
                        break;
                    case 6:
                        //顺时针模式90度
                        srcImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                    case 7:
                        //不清楚发生了什么
                        srcImage.RotateFlip(RotateFlipType.Rotate270FlipX);
                        break;
                    case 8:
                        //逆时针模式90度
                        srcImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                }
                // Width and Height are read after RotateFlip, so a 90 or 270 degree turn swaps
                // them for the canvas. The canvas is 24-bit RGB cleared to white, so any
                // transparency in the source becomes white and the output has no alpha.
                var bitmap = new Bitmap(srcImage.Width, srcImage.Height, PixelFormat.Format24bppRgb);
                var gSrcCanvas = Graphics.FromImage(bitmap);
                //1. 清空画布并以白色背景色填充  
                gSrcCanvas.Clear(Color.White);
                //2. 指定高质量、低速度呈现平滑程度  
                gSrcCanvas.SmoothingMode = SmoothingMode.HighQuality;
                //3.指定在缩放时复制像素所使用的算法 
                gSrcCanvas.InterpolationMode = InterpolationMode.High;
                //4. 在指定位置绘制原图片对象
                gSrcCanvas.DrawImage(srcImage, 0, 0, srcImage.Width, srcImage.Height);

                // When the source and target are the same file, the result goes to a sibling
                // "_cache" file, e.g. pic.jpg becomes pic_cache.jpg, which then replaces the
                // original. A path with no '.' makes LastIndexOf return -1, and Substring then
                // throws.
                if (fileSavePath == imgPath)
                {
                    int fileSeparatorIndex = fileSavePath.LastIndexOf('.');
                    string distPath1 = fileSavePath.Substring(0, fileSeparatorIndex);
                    string postfix = fileSavePath.Substring(fileSeparatorIndex, fileSavePath.Length - fileSeparatorIndex);
                    string distPath = distPath1 + "_cache" + postfix;
                    //PNG图片处理
                    DealLeanWatermarkText(gSrcCanvas, distPath, watermarkText, srcImage.Width, srcImage.Height, opacityValue);
                    // DealLeanWatermarkText has already written its transparent text layer as PNG
                    // to distPath; this JPEG save replaces that file with the finished picture
                    // before it is moved over imgPath.
                    bitmap.Save(distPath, ImageFormat.Jpeg);
                    bitmap.Dispose();
                    // srcImage is disposed here, inside the using block, so its hold on imgPath is
                    // released before the Delete and Move that follow.
                    srcImage.Dispose();
                    File.Delete(imgPath);
                    File.Move(distPath, imgPath);
                }
                else
                {
                    // As in the branch above, the PNG layer written to fileSavePath is replaced by
                    // the JPEG saved on the next line.
                    DealLeanWatermarkText(gSrcCanvas, fileSavePath, watermarkText, srcImage.Width, srcImage.Height, opacityValue);
                    bitmap.Save(fileSavePath, ImageFormat.Jpeg);
                    bitmap.Dispose();
                    srcImage.Dispose();
                }
            }
        }
        /// <summary>
        /// 处理斜水印文字
        /// </summary>
        /// <param name="gSrcCanvas"></param>
        /// <param name="fileSavePath"></param>
        /// <param name="watermarkText"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="opacityValue"></param>
        private static void DealLeanWatermarkText(Graphics gSrcCanvas, string fileSavePath, string watermarkText, int width, int height, float opacityValue)
        {
            //计算对角线长度
            var diagonalLength = Math.Sqrt(Math.Pow(width, 2) + Math.Pow(height, 2));
            // The slant follows the area's diagonal: the angle is asin(height / diagonal) in
            // degrees. Example: an 800x600 area has a 1000 px diagonal and asin(0.6) ≈ 36.87
            // degrees.
            var angle = Math.Asin(height / Math.Sqrt(Math.Pow(width, 2) + Math.Pow(height, 2))) / Math.PI * 180;
            //自动调整字体大小
            int[] size = new int[] { 280, 276, 272, 268, 264, 260, 256, 252, 248, 244, 240, 236, 232, 228, 224, 220, 216, 212, 208, 204, 200, 196, 192, 188, 184, 180, 176, 172, 168, 164, 160, 156, 152, 148, 144, 140, 136, 132, 128, 124, 120, 116, 112, 108, 104, 100, 96, 92, 88, 84, 80, 76, 72, 68, 64, 60, 56, 52, 48, 44, 40, 36, 32, 28, 24, 20, 16, 12, 8, 4 };
            // Sizes are tried from 280 down to 4 in steps of 4. The first size whose measured
            // width is under 90% of the truncated diagonal is kept, e.g. under 900 px for a 1000
            // px diagonal. If none fits, the loop ends on size 4. Each rejected font is disposed
            // before the next one is created, and the font family is fixed here rather than taken
            // from configuration.
            Font font = null;
            SizeF crSize = new SizeF();
            for (int i = 0; i < size.Length; i++)
            {
                if (font != null)
                {
                    font.Dispose();
                }
                font = new Font("微软雅黑", size[i], FontStyle.Bold);
                crSize = gSrcCanvas.MeasureString(watermarkText, font);
                if ((int)(crSize.Width) < (int)diagonalLength * 0.9)
                {
                    break;
                }
            }
            //5. 在画布上绘画，请参照System.Drawing命名空间下的诸如Graphics，Bitmap类的使用  
            //5.1 产生缩放或平移效果，对原图坐标进行变换  
            //6. 根据原图对象创建新的画布以用于处理  
            Bitmap textAreaBitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            // The text is drawn on a separate 32-bit ARGB bitmap the size of the area. It starts
            // fully transparent, so only the glyphs remain when it is blended back onto the
            // canvas.
            Graphics textAreaBitmapDrawing = Graphics.FromImage(textAreaBitmap);
            textAreaBitmapDrawing.TranslateTransform(width / 2, height / 2);  // 设置平移的矩阵  
            textAreaBitmapDrawing.RotateTransform(-(int)(angle)); //围绕原点旋转指定的角度  
            textAreaBitmapDrawing.TranslateTransform(-crSize.Width / 2, -crSize.Height / 2);  // 设置平移的矩阵，让画布中心与文字中心重合  
            // After the three transforms above, text drawn at (0,0) is centred on the area. The
            // angle is truncated to whole degrees and negated, so 36.87 becomes a rotation of -36.
            PointF textPointF = new PointF(0, 0);
            // Both brushes are opaque black; the five copies, offset by up to 2 px, build a dark
            // outline behind the white text drawn last.
            Brush copyrightTextBrush = new SolidBrush(Color.FromArgb(255, Color.Black));
            Brush watermarkTextBrush = new SolidBrush(Color.FromArgb(255, Color.Black));
            //7. 绘制阴影文字（错位）  
            textAreaBitmapDrawing.DrawString(watermarkText, font, copyrightTextBrush, textPointF.X, textPointF.Y + 1);
            textAreaBitmapDrawing.DrawString(watermarkText, font, copyrightTextBrush, textPointF.X + 1, textPointF.Y);
            textAreaBitmapDrawing.DrawString(watermarkText, font, watermarkTextBrush, textPointF.X + 1, textPointF.Y + 1);
            textAreaBitmapDrawing.DrawString(watermarkText, font, watermarkTextBrush, textPointF.X, textPointF.Y + 2);
            textAreaBitmapDrawing.DrawString(watermarkText, font, watermarkTextBrush, textPointF.X + 2, textPointF.Y);
            copyrightTextBrush.Dispose();
            watermarkTextBrush.Dispose();
            //8. 绘制主体文字  
            textAreaBitmapDrawing.SmoothingMode = SmoothingMode.HighQuality; // 使绘图质量最高，即消除锯齿  
            Brush textBrush = new SolidBrush(Color.FromArgb(255, Color.White));
            textAreaBitmapDrawing.DrawString(watermarkText, font, textBrush, textPointF.X, textPointF.Y, StringFormat.GenericDefault);
            textBrush.Dispose();
            font.Dispose();
            // 9.保存对画布的修改，  
            textAreaBitmapDrawing.Save();
            textAreaBitmapDrawing.Dispose();
            // 设定文件保存类型和文件名，生成相应文件  
            textAreaBitmap.Save(fileSavePath, ImageFormat.Png); //绘制了文本的临时文件  
            // The layer is composited through these attributes. Opaque pure green (255,0,255,0) is
            // remapped to fully transparent, and the alpha entry of the matrix multiplies each
            // pixel's alpha by opacityValue, so 0.07 leaves the glyphs at 7% strength.
            using (ImageAttributes imgAttributes = new ImageAttributes())
            {
                // Create and initialize a ColorMap.
                ColorMap colorMap = new ColorMap();
                colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
                colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
                ColorMap[] remapTable = { colorMap };

                // Set the color remap convert table...
                imgAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);

                // Create and initialize a color matrix for transparency.
                // By changing the value of the Matrix33 fiels, the image will be more deeper...
                float[][] colorMatrixElements = { 
					new float[] {  1.0f,  0.0f,  0.0f,  0.0f, 0f},
				    new float[] {  0.0f,  1.0f,  0.0f,  0.0f, 0f},
				    new float[] {  0.0f,  0.0f,  1.0f,  0.0f, 0f},
					new float[] {  0.0f,  0.0f,  0.0f,  opacityValue, 0f},
				    new float[] {  0.0f,  0.0f,  0.0f,  0.0f, 1f}
                };

                ColorMatrix wmColorMatrix = new ColorMatrix(colorMatrixElements);
                imgAttributes.SetColorMatrix(wmColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                //9. 将绘制了文字的临时画布输出至原始图片文件  
                gSrcCanvas.DrawImage(textAreaBitmap, new Rectangle(0, 0, textAreaBitmap.Width, textAreaBitmap.Height), 0, 0, textAreaBitmap.Width, textAreaBitmap.Height, GraphicsUnit.Pixel, imgAttributes);
                // The caller's Graphics is disposed here, so a caller must create a new one before
                // drawing again, as ToManyLeanWaterMarkText does for each band. The underlying
                // bitmap can still be saved.
                gSrcCanvas.Dispose();
            }
            textAreaBitmap.Dispose();
        }

        /// <summary>
        /// 多条倾斜文本水印
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <param name="waterText"></param>
        public static void ToManyLeanWaterMarkText(string input, string output, List<string> waterText)
        {
            output = Public.GetFullPath(output);
            // Reading the bytes into memory leaves the input file unlocked, so output may name the
            // same file.
            Image srcImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(Public.GetFullPath(input))));
            // The copy is a 24-bit canvas independent of the source image, so any transparency in
            // the source is dropped.
            var bitmap = new Bitmap(srcImage.Width, srcImage.Height, PixelFormat.Format24bppRgb);
            var gSrcCanvas = Graphics.FromImage(bitmap);
            gSrcCanvas.DrawImage(srcImage, 0, 0, srcImage.Width, srcImage.Height);
            gSrcCanvas.Dispose();
            // Each text is slanted across its own band, one band a text down the picture.
            int bandHeight = srcImage.Height / waterText.Count;
            for (int i = 0; i < waterText.Count; i++)
            {
                gSrcCanvas = Graphics.FromImage(bitmap);
                // The translation moves this band's origin down. DealLeanWatermarkText sizes its
                // layer and angle from the full width and the band height, then disposes this
                // Graphics, which is why a new one is created on each pass.
                gSrcCanvas.TranslateTransform(0, bandHeight * i);
                // Each pass also writes that band's PNG layer to output; only the JPEG saved after
                // the loop remains there.
                DealLeanWatermarkText(gSrcCanvas, output, waterText[i], srcImage.Width, bandHeight, 0.07f);
            }
            bitmap.Save(output, ImageFormat.Jpeg);
            bitmap.Dispose();
            srcImage.Dispose();
        }

        /// <summary>
        /// 图片图章
        /// </summary>
        /// <param name="imgPath"></param>
        /// <param name="filename"></param>
        /// <param name="watermarkFilename"></param>
        /// <param name="watermarkStatus"></param>
        /// <param name="quality"></param>
        /// <param name="watermarkTransparency"></param>
        public static void AddImageSignPic(string imgPath, string filename, string watermarkFilename, int watermarkStatus, int quality, float watermarkTransparency)
        {
            //被转置的原始图片
            Image img = Image.FromStream(new MemoryStream(System.IO.File.ReadAllBytes(Public.GetFullPath(imgPath))));
            filename = Public.GetFullPath(filename);//将图片转化为绝对路径
            watermarkFilename = Public.GetFullPath(watermarkFilename);//将图片转化为绝对路径
            // If the stamp picture is missing, the method returns without writing filename,
            // leaving any earlier file at that path as it was.
            if (!System.IO.File.Exists(watermarkFilename))
            {
                img.Dispose();
                return;
            }
            Graphics g = Graphics.FromImage(img);
            //水印位置
            Image watermark = new Bitmap(watermarkFilename);//加载位于絶對路徑上的檔案  

            // The stamp must be smaller than half the image's height and a third of its width,
            // both by integer division. For a 900x600 image it needs width < 300 and height < 300;
            // otherwise nothing is written. The check applies to every position, including the two
            // that stretch the stamp.
            if (watermark.Height >= (img.Height / 2) || watermark.Width >= (img.Width / 3))
            {
                g.Dispose();
                img.Dispose();
                watermark.Dispose();
                return;
            }

            ImageAttributes imageAttributes = new ImageAttributes();
            ColorMap colorMap = new ColorMap();

            // Opaque pure green in the stamp becomes fully transparent, so pixels of exactly that
            // colour are left out of the drawn stamp.
            colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
            colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
            ColorMap[] remapTable = { colorMap };

            imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);

            //透明度
            float transparencyValue = 0.5f;
            // Worked values: 7 gives 0.7, 0.3 stays 0.3, 12 keeps the default 0.5, and a negative
            // value passes through as it is.
            if (watermarkTransparency >= 1 && watermarkTransparency <= 10)
            {
                transparencyValue = watermarkTransparency / 10.0f;
            }
            else if (watermarkTransparency < 1)
            {
                transparencyValue = watermarkTransparency;
            }

            // Only the alpha entry differs from the identity matrix, so colours are unchanged and
            // each pixel's alpha is multiplied by transparencyValue.
            float[][] colorMatrixElements = { 
                new float[] {1.0f, 0.0f,  0.0f,  0.0f, 0.0f},
                new float[] {0.0f, 1.0f,  0.0f,  0.0f, 0.0f},
                new float[] {0.0f, 0.0f,  1.0f,  0.0f, 0.0f},
                new float[] {0.0f, 0.0f,  0.0f, transparencyValue, 0.0f},
                new float[] {0.0f, 0.0f,  0.0f,  0.0f, 1.0f}
            };

            ColorMatrix wmColorMatrix = new ColorMatrix(colorMatrixElements);

            imageAttributes.SetColorMatrix(wmColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);


            int xpos = 0; int ypos = 0;

            // The source rectangle is always the whole stamp. drawW and drawH give the destination
            // size, which differs from the stamp's own size only for the two whole-page positions.
            int drawX = 0, drawY = 0, drawW = watermark.Width, drawH = watermark.Height,
                watermarkX = watermark.Width, watermarkY = watermark.Height;

            // The grid positions mirror AddGeneralTextMark but are truncated to whole pixels.
            // Example: a 1000x800 image and a 200x100 stamp give RightDown at (990 - 200, 792 -
            // 100) = (790, 692).
            switch (watermarkStatus)
            {
                case (int)EnumWaterMarkLocation.LeftUp:
                    xpos = (int)(img.Width * .01f);
                    ypos = (int)(img.Height * .01f);
                    break;
                case (int)EnumWaterMarkLocation.MiddleUp:
                    xpos = (int)(img.Width * .50f - (watermark.Width / 2));
                    ypos = (int)(img.Height * .01f);
                    break;
                case (int)EnumWaterMarkLocation.RightUp:
                    xpos = (int)(img.Width * .99f - (watermark.Width));
                    ypos = (int)(img.Height * .01f);
                    break;
                case (int)EnumWaterMarkLocation.LeftMiddle:
                    xpos = (int)(img.Width * .01f);
                    ypos = (int)(img.Height * .50f - (watermark.Height / 2));
                    break;
                case (int)EnumWaterMarkLocation.Middle:
                    xpos = (int)(img.Width * .50f - (watermark.Width / 2));
                    ypos = (int)(img.Height * .50f - (watermark.Height / 2));
                    break;
                case (int)EnumWaterMarkLocation.RightMiddle:
                    xpos = (int)(img.Width * .99f - (watermark.Width));
                    ypos = (int)(img.Height * .50f - (watermark.Height / 2));
                    break;
                case (int)EnumWaterMarkLocation.LeftDown:
                    xpos = (int)(img.Width * .01f);
                    ypos = (int)(img.Height * .99f - watermark.Height);
                    break;
                case (int)EnumWaterMarkLocation.MiddleDown:
                    xpos = (int)(img.Width * .50f - (watermark.Width / 2));
                    ypos = (int)(img.Height * .99f - watermark.Height);
                    break;
                case (int)EnumWaterMarkLocation.RightDown:
                    xpos = (int)(img.Width * .99f - (watermark.Width));
                    ypos = (int)(img.Height * .99f - watermark.Height);
                    break;
                // Both whole-page cases stretch the stamp to the image size. MultiLean starts 1%
                // in from the top-left, so the stretched stamp runs past the right and bottom
                // edges.
                case (int)EnumWaterMarkLocation.OneInAllPage:
                    xpos = 0; ypos = 0;
                    drawW = img.Width; drawH = img.Height;
                    break;
                case (int)EnumWaterMarkLocation.MultiLean:
                    xpos = (int)(img.Width * .01f);
                    ypos = (int)(img.Height * .01f);
                    drawW = img.Width; drawH = img.Height;
                    break;
                // 0 draws the stamp at its own size in the top-left corner; any other unlisted
                // value falls to the default bottom-right placement.
                case 0:
                    break;
                default:
                    xpos = (int)(img.Width * .99f - (watermark.Width));
                    ypos = (int)(img.Height * .99f - watermark.Height);//计算说明较大图片上的坐标。
                    break;
            }
            g.DrawImage(watermark, new Rectangle(xpos, ypos, drawW, drawH), drawX, drawY, watermarkX, watermarkY, GraphicsUnit.Pixel, imageAttributes); //用原始大小绘制（后面两参数）位于画布（前两参数）上的原始图片的一部分（中间四个参数）  


            // As in AddGeneralTextMark, the last matching JPEG encoder is used, but here quality
            // outside 0 to 100 falls back to 80 instead of 85.
            ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
            ImageCodecInfo jpegICI = null;
            foreach (ImageCodecInfo s in arrayICI)
            {
                if (s.MimeType.IndexOf("jpeg") > -1)
                {
                    jpegICI = s;
                }
            }
            EncoderParameters ep = new EncoderParameters();
            long[] qy = new long[1];
            if (quality < 0 || quality > 100)
            {
                quality = 80;
            }
            qy[0] = quality;
            EncoderParameter eParam = new EncoderParameter(Encoder.Quality, qy);
            ep.Param[0] = eParam;

            if (jpegICI != null)
            {
                img.Save(filename, jpegICI, ep);
            }
            else
            {
                img.Save(filename);
            }

            g.Dispose();
            img.Dispose();
            watermark.Dispose();
            imageAttributes.Dispose();
        }
    }
}
