/*
 * Saves an uploaded file from an ASP.NET request into a monthly folder after checking its
 * extension against the site's allowed types. fileSaveAs sends resources and non-images to
 * DealFileUpLoad and other images to DealImgUpLoad, which first checks that the content decodes
 * and may add a watermark. Both routes save the original under a generated name, make thumbnails
 * and record the file with RedundanceFiles. Results are a code, a dollar sign, then text: 1 with
 * the relative path, or -1 with a message.
 */
using System;
using System.Web;
using System.Drawing;
using System.IO;
using Privodex.Common.Files;
using Privodex.Common.SiteMgr;
using Privodex.Common.Enum;
using Privodex.Common.Config;

namespace Privodex.Common.Files
{
    /// <summary>
    /// UpLoad。 
    /// </summary>
    public class UpLoad
    {
        public UpLoad()
        {
           
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="_postedFile">上传文件句柄</param>
        /// <param name="_isWater">是否加水印 1为加水印 0为不加</param>
        /// <param name="strDelFileName">删除冗余文件</param>
        /// <param name="fileSavePath">保存路径</param>
        /// <param name="isResource">是否下载资源</param>
        /// <param name="modules">模块名称</param>
        /// <returns></returns>
        public string fileSaveAs(HttpPostedFile _postedFile, int _isWater, string modules, bool isResource, string strDelFileName, string fileSavePath)
        {
            try
            {
                // The extension is whatever follows the last dot, so photo.final.JPG gives JPG; a
                // name with no dot yields the whole file name, because LastIndexOf returns -1 and
                // -1 + 1 is 0.
                string fileExt = _postedFile.FileName.Substring(_postedFile.FileName.LastIndexOf(".") + 1);
                //只保存站点允许的文件类型
                if (!DirFile.CheckFileExt(SiteInfoConfig._WebSetting.WebFileType, fileExt))
                    return "-1$不允许上传该类型的文件！";
                bool bGraphFlag = DirFile.CheckFileExt("BMP|JPEG|JPG|GIF|PNG|TIFF", fileExt);

                //保存资源文件或者非图片文件
                if (isResource || !bGraphFlag)
                {
                    // An image flagged isResource takes this route, so it skips both the decode
                    // check and the watermark on its original.
                    return DealFileUpLoad(_postedFile, _isWater, modules, strDelFileName, fileSavePath, fileExt);
                }
                else
                {
                    return DealImgUpLoad(_postedFile, _isWater, modules, strDelFileName, fileSavePath, fileExt);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with the request URL, the client IP and the stack trace,
                // then returned as the -1 result; this includes a failed image decode. Logging
                // reads HttpContext.Current, so the method depends on a live request.
                SiteLogs siteLogs = new SiteLogs();
                siteLogs.CreateLogItem(EnumSiteLogsType.UserError, HttpContext.Current.Request.Url.ToString(), Public.GetClientIP(), "Common/Files/Upload.cs", ex.Message.ToString() + "$$$" + ex.StackTrace);
                return "-1$上传过程中发生意外错误！";
            }
        }


        private string DealFileUpLoad(HttpPostedFile _postedFile, int _isWater, string modules, string strDelFileName, string fileSavePath, string fileExt)
        {
            //生成文件名：主文件名(时间加随机字符)＋文件类型
            string fileSaveName = RandomData.GetIdentityCode(true, "yyyyMMddHHmmssff") + "." + fileExt;

            //上传目录
            if (!fileSavePath.EndsWith("/"))
                fileSavePath += "/";
            //获取年月采取指定月存放方式
            fileSavePath = fileSavePath + DateTime.Now.ToString("yyyyMM") + "/";

            // With fileSavePath "upload", the steps above give upload/<yyyyMM>/, and the original
            // goes in upload/<yyyyMM>/Original/. GetCurFullPath maps that relative folder to the
            // disk folder, which is created if it is missing.
            string OriginalPath = fileSavePath + "Original/";
            string serverPath = DirFile.GetCurFullPath(OriginalPath);
            //检查是否有该路径，没有就创建
            if (!Directory.Exists(serverPath))
                Directory.CreateDirectory(serverPath);

            //保存文件
            _postedFile.SaveAs(serverPath + fileSaveName);

            //原图相对路径
            string serverFilePath = OriginalPath + fileSaveName;

            #region 剪切缩略图操作
            // This is taken from the same posted name as fileExt, so on this route thumbnails are
            // made only for resource uploads that have an image extension.
            string postedExt = _postedFile.FileName.Substring(_postedFile.FileName.LastIndexOf(".") + 1);
            bool bGraphFlag = DirFile.CheckFileExt("BMP|JPEG|JPG|GIF|PNG|TIFF", postedExt);
            if (bGraphFlag)
            {
                //生成缩略图
                Thumbnail.MakeAllThumbnail(serverFilePath, fileSavePath, fileSaveName, modules, strDelFileName, _isWater);//表示文件内容必须是图片才可生成缩略图，否则程序会出现bug
            }
            #endregion

            //创建xml文档。保存上传日志
            RedundanceFiles.CreateFileXmlData(modules, OriginalPath, fileSaveName, strDelFileName);

            return "1$" + serverFilePath;
        }

        private string DealImgUpLoad(HttpPostedFile _postedFile, int _isWater, string modules, string strDelFileName, string fileSavePath, string fileExt)
        {
            // Decoding serves only as a content check: bytes that are not an image throw here
            // before anything is saved, and fileSaveAs reports the generic error. The image is
            // disposed at once because nothing else uses it.
            var image = Image.FromStream(_postedFile.InputStream);
            image.Dispose();

            //生成文件名：主文件名(时间加随机字符)＋文件类型
            string fileSaveName = RandomData.GetIdentityCode(true, "yyyyMMddHHmmssff") + "." + fileExt;

            //上传目录
            if (!fileSavePath.EndsWith("/"))
                fileSavePath += "/";
            //获取年月采取指定月存放方式
            fileSavePath = fileSavePath + DateTime.Now.ToString("yyyyMM") + "/";

            //原图文件夹
            string OriginalPath = fileSavePath + "Original/";
            // The folder layout is the same as in DealFileUpLoad. Further down, only an _isWater
            // of 1 watermarks the saved original in place (source and target are the same path),
            // and this happens before MakeAllThumbnail is given that path.
            string serverPath = DirFile.GetCurFullPath(OriginalPath);

            //检查是否有该路径，没有就创建
            if (!Directory.Exists(serverPath))
                Directory.CreateDirectory(serverPath);

            //保存文件
            _postedFile.SaveAs(serverPath + fileSaveName);


            //原图相对路径
            string serverFilePath = OriginalPath + fileSaveName;

            //是否对图片添加水印
            if (_isWater == 1)
            {
                //添加图片水印或文字水印
                ImageWaterMark.ToWaterMark(serverFilePath, serverFilePath);
            }
            #region 剪切缩略图操作
            //生成缩略图
            Thumbnail.MakeAllThumbnail(serverFilePath, fileSavePath, fileSaveName, modules, strDelFileName, _isWater);
            #endregion

            //创建xml文档。保存上传日志
            RedundanceFiles.CreateFileXmlData(modules, OriginalPath, fileSaveName, strDelFileName);

            // As on the other route, the caller gets 1$ plus the relative path of the original.
            // The client's own file name is not kept.
            return "1$" + serverFilePath;
        }
    }
}
