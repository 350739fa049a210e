/*
 * Builds a QR code image with the QRCoder library, saves it to a file and returns it. The level
 * string selects the error-correction level. The code is drawn with the given colours, an optional
 * centre icon and a quiet zone, at pixelsPerModule pixels per module. The save folder is created
 * through DirFile.CreateDir first. The returned Bitmap is not disposed here, so the caller owns
 * it.
 */
using System;
using QRCoder;
using System.Drawing;
using System.Drawing.Imaging;
using Privodex.Common.Config;
using Privodex.Common.Files;

namespace Privodex.Common.Files
{
    public class QRCoder
    {
        /// <summary>
        /// 设置二维码
        /// </summary>
        /// <param name="qrInfo">二维码信息</param>
        /// <param name="darkColor">深色部分</param>
        /// <param name="lightColor">浅色部分</param>
        /// <param name="savePath">保存位置</param>
        /// <param name="imgFt">格式(可空)</param>
        /// <param name="width">设置宽度</param>
        /// <param name="height">设置高度</param>
        /// <param name="level">设置层级(可空)L M Q H</param>
        /// <param name="iconImg">图标,如 Bitmap.FromStream(Request.Files[0].InputStream)</param>
        /// <param name="iconSizePercent">图标大小(深色部分的百分比)10-40之间</param>
        /// <param name="iconBorderWidth"></param>
        /// <param name="drawQuietZones"></param>
        /// <param name="pixelsPerModule"></param>
        /// <returns></returns>
        public static Bitmap ToCreateQRCoder(string qrInfo, Color darkColor, Color lightColor, string savePath, ImageFormat imgFt, int width = 600, int height = 600, string level = "H", Bitmap iconImg = null, int iconSizePercent = 15, int iconBorderWidth = 6, bool drawQuietZones = true, int pixelsPerModule = 20)
        {
            Bitmap bitmap = null;
            // A null format falls back to PNG.
            imgFt = imgFt == null ? ImageFormat.Png : imgFt;


            // Only exact "L", "M" and "Q" select those levels; anything else, including lowercase
            // letters or null, yields H.
            QRCodeGenerator.ECCLevel _ecc = (level == "L") ? QRCodeGenerator.ECCLevel.L : ((level == "M") ? QRCodeGenerator.ECCLevel.M : ((level == "Q") ? QRCodeGenerator.ECCLevel.Q : QRCodeGenerator.ECCLevel.H));

            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            {
                using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrInfo, _ecc, false, false))
                {
                    using (QRCode qrCode = new QRCode(qrCodeData))
                    {
                        // The bitmap's side in pixels is the module count times pixelsPerModule;
                        // the bitmap stays valid after the using blocks dispose the generator,
                        // data and renderer.
                        bitmap = qrCode.GetGraphic(pixelsPerModule, darkColor, lightColor, iconImg, iconSizePercent, iconBorderWidth, drawQuietZones);
                    }
                }
            }
            // Creates the folder part of savePath so the following Save does not fail on a missing
            // directory.
            DirFile.CreateDir(System.IO.Path.GetDirectoryName(savePath));
            bitmap.Save(savePath, imgFt);
            return bitmap;
        }
    }
}
