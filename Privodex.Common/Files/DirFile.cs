/*
 * Resolves web-relative or physical paths and performs file and directory operations for a web
 * application. It also provides string helpers that split paths and format byte sizes. Most
 * path-taking methods share one rule: a string containing ":\" or "://", or starting with the
 * application's physical root, is used as given, and anything else goes through Server.MapPath.
 * Server.MapPath reads HttpContext.Current, so relative paths only resolve inside a request.
 * GetCurFullPath and FileExists use looser tests, and the byte-level, copy and move methods take
 * their arguments unmapped. DeleteFile and DeleteDir log failures through SiteLogs instead of
 * throwing, while ReadFile rethrows them as CustomException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using Privodex.Common.SiteMgr;
using Privodex.Common.Config;
using Privodex.Common.Enum;
using System.Net;
using System.Text.RegularExpressions;
using System.Text;

namespace Privodex.Common.Files
{
    /// <summary>
    /// 文件处理类
    /// </summary>
    public static class DirFile
    {
        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="dir">要创建的目录名称(绝对路径或相对于网站的根目录)</param>
        public static void CreateDir(string dir)//创建目录
        {
            // An empty string returns without doing anything; a null argument throws
            // NullReferenceException here because Length is read before any other check.
            if (dir.Length < 1)
            {
                return;
            }
            // Example: "/upload/2" has neither marker nor the app root, so it is mapped to a
            // physical folder under the site; "D:\data\x" is used as is.
            string strdir = dir.Contains(@":\") || dir.Contains("://") || dir.StartsWith(HttpRuntime.AppDomainAppPath) ? dir : HttpContext.Current.Server.MapPath(dir);
            if (!Directory.Exists(strdir))
            {
                // Directory.CreateDirectory also creates any missing parent folders, so a nested
                // path needs only one call.
                Directory.CreateDirectory(strdir);
            }
        }
        /// <summary>
        /// 取得文件是否存在(完整物理路径或者相对于网站的路径)
        /// </summary>
        /// <param name="dirFile">文件的完整物理路径或者相对于网站的路径</param>
        /// <returns>true:存在 false:不存在</returns>
        public static bool FileExists(string dirFile)
        {
            // Tests ":/" rather than "://", so any string containing ":/", URLs included, reaches
            // File.Exists unmapped; File.Exists returns false instead of throwing for missing or
            // malformed paths.
            return File.Exists(dirFile.Contains(@":\") || dirFile.Contains(":/") || dirFile.StartsWith(HttpRuntime.AppDomainAppPath) ? dirFile : HttpContext.Current.Server.MapPath(dirFile));
        }

        /// <summary>
        /// 取得目录是否存在
        /// </summary>
        /// <param name="dirFile">目录的完整物理路径或者相对于网站的路径</param>
        /// <returns>true:存在 false:不存在</returns>
        public static bool DirExists(string dirFile)
        {
            // Directory.Exists likewise returns false rather than throwing when the path is
            // missing or not valid.
            return Directory.Exists(dirFile.Contains(@":\") || dirFile.Contains("://") || dirFile.StartsWith(HttpRuntime.AppDomainAppPath) ? dirFile : HttpContext.Current.Server.MapPath(dirFile));
        }
        /// <summary>
        /// 创建指定物理路径的文件
        /// </summary>
        /// <param name="strFilePath">带物理路径的文件名,如:c:\\web1\\search.htm</param>
        public static void CreateFile(string strFilePath)//创建文件
        {
            // The argument is overwritten with its resolved form, so relative paths accepted by
            // the other methods work here too.
            strFilePath = strFilePath.Contains(@":\") || strFilePath.Contains("://") || strFilePath.StartsWith(HttpRuntime.AppDomainAppPath) ? strFilePath : HttpContext.Current.Server.MapPath(strFilePath);
            if (!File.Exists(strFilePath))
            {
                // Closing the stream returned by File.Create at once releases the handle for later
                // writers. An existing file is left untouched and is never truncated.
                File.Create(strFilePath).Close();
            }
        }
        /// <summary>
        /// 读取文件的内容
        /// </summary>
        /// <param name="dirFile">要读取的文件名(绝对路径或相对于网站的根目录)</param>
        /// <returns>文件的内容</returns>
        public static string ReadFile(string dirFile)
        {
            try
            {
                string dirfile = dirFile.Contains(@":\") || dirFile.Contains("://") || dirFile.StartsWith(HttpRuntime.AppDomainAppPath) ? dirFile : HttpContext.Current.Server.MapPath(dirFile);
                // The already resolved path goes through FileExists, which applies its mapping
                // test a second time; a path containing ":\" or starting with the app root passes
                // through unchanged.
                if (FileExists(dirfile))
                {
                    // Decodes as UTF-8; this StreamReader constructor still honours a byte-order
                    // mark if the file has one.
                    using (StreamReader r = new StreamReader(dirfile,Encoding.UTF8))
                    {
                        string strLine = r.ReadToEnd();
                        r.Close();
                        return strLine;
                    }
                }
                else
                {
                    // A missing file yields an empty string, so callers see a missing file and an
                    // empty file the same way.
                    return "";
                }

            }
            catch(Exception ex)
            {
                // Any failure, including path mapping outside a request, is rethrown as
                // CustomException whose parameter list holds a location label, the message and the
                // stack trace.
                List<string> parms = new List<string>()
                { @"位置：Common.Files.DirFile.cs ReadFile方法", ex.Message, ex.StackTrace };
                throw new CustomException(ex.Message, parms);
            }
        }
        /// <summary>
        /// 写文件中的内容
        /// </summary>
        /// <param name="strText">写入的内容</param>
        /// <param name="dirFile">要写入的文件名(绝对路径或相对于网站的根目录)</param>
        public static void SaveFile(string strText, string dirFile)
        {
            // File.Create creates or truncates the target, so earlier content is fully replaced;
            // the folder must already exist. With Encoding.UTF8 the writer puts a byte-order mark
            // at the start of the file.
            StreamWriter sw = new StreamWriter(File.Create(dirFile.Contains(@":\") || dirFile.Contains("://") || dirFile.StartsWith(HttpRuntime.AppDomainAppPath) ? dirFile : HttpContext.Current.Server.MapPath(dirFile)),Encoding.UTF8);
            sw.Write(strText);
            sw.Flush();
            sw.Close();
            sw.Dispose();
            GC.Collect();
        }
        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="binData">文件的二进制流</param>
        /// <param name="fullName">要保存文件的全文件名</param>
        /// <returns>true：保存成功  false保存失败</returns>
        public static bool SaveFile(byte[] binData, string fullName)
        {
            // fullName is used as given, without the web-path mapping.
            FileStream objFso = null;
            // Created before the try, so a null binData throws ArgumentNullException to the caller
            // instead of returning false.
            MemoryStream dataStream = new MemoryStream(binData);
            try
            {
                // FileMode.Create overwrites an existing file; a missing folder, a locked file or
                // a denied write ends in the catch and returns false.
                objFso = new FileStream(fullName, FileMode.Create);
                // WriteTo copies the stream's whole buffer regardless of its position.
                dataStream.WriteTo(objFso);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                //清除缓存
                dataStream.Close();
                // objFso is still null when the FileStream constructor failed, so only a stream
                // that was opened gets closed.
                if (objFso != null)
                {
                    objFso.Close();
                }
            }
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="dirFile">要删除的文件名(绝对路径或相对于网站的根目录)</param>
        public static void DeleteFile(string dirFile)
        {
            try
            {
                // Empty input is ignored; a null argument throws inside the try and so is logged
                // rather than propagated.
                if (dirFile.Length < 1)
                {
                    return;
                }
                string dirfile = dirFile.Contains(@":\") || dirFile.Contains("://") || dirFile.StartsWith(HttpRuntime.AppDomainAppPath) ? dirFile : HttpContext.Current.Server.MapPath(dirFile);
                if (File.Exists(dirfile))
                {
                    //删除
                    FileInfo File = new FileInfo(dirfile);
                    // Resetting attributes to Normal clears ReadOnly, which FileInfo.Delete would
                    // otherwise refuse. Inside this block the local named File hides the
                    // System.IO.File type.
                    File.Attributes = FileAttributes.Normal;
                    File.Delete();
                }
            }
            catch (Exception ex)
            {
                // The error is recorded as ManagerError with the request URL and client IP and is
                // not rethrown, so the caller receives no failure signal.
                new SiteLogs().CreateLogItem(EnumSiteLogsType.ManagerError
                    , HttpContext.Current.Request.Url.ToString(), Public.GetClientIP(), @"Common.Files.DirFile.cs"
                    , ex.Message.ToString() + @"$$$" + ex.StackTrace);
            }
        }
        /// <summary>
        /// 移动文件
        /// </summary>
        /// <param name="fileFullPath">原始文件的完整路径名</param>
        /// <param name="saveFullPath">新文件的完整路径名</param>
        public static void FileMoveTo(string fileFullPath, string saveFullPath)
        {
            // Neither argument is mapped; both must be physical paths.
            FileInfo fileInfo = new FileInfo(fileFullPath);
            // Setting Normal first means the file arrives at its new place without ReadOnly or
            // Hidden.
            fileInfo.Attributes = FileAttributes.Normal;
            // MoveTo throws IOException when saveFullPath already exists and FileNotFoundException
            // when the source is missing.
            fileInfo.MoveTo(saveFullPath);
        }
        /// <summary>
        /// 获取指定目录下的路径信息
        /// </summary>
        /// <param name="filePath">绝对路径的文件名</param>
        /// <returns>文件所在的目录路径</returns>
        public static string GetFoldPath(string filePath)
        {
            // Uses the backslash separator, treating the argument as a physical path.
            return GetFoldPath(false, filePath);
        }
        /// <summary>
        /// 获取指定目录下的路径信息
        /// </summary>
        /// <param name="isUrl">是否为Url</param>
        /// <param name="filePath">绝对路径的文件名</param>
        /// <returns>文件所在的目录路径</returns>
        public static string GetFoldPath(bool isUrl, string filePath)
        {
            if (isUrl)
            {
                // Keeps the trailing "/": "/img/news/a.png" gives "/img/news/". With no "/",
                // LastIndexOf returns -1 and the result is an empty string.
                return filePath.Substring(0, filePath.LastIndexOf("/") + 1);
            }
            else
            {
                // Example: @"C:\web\a.htm" gives @"C:\web\"; forward slashes are not recognised in
                // this branch.
                return filePath.Substring(0, filePath.LastIndexOf(@"\") + 1);
            }
        }
        /// <summary>
        /// 获取指定文件名
        /// </summary>
        /// <param name="filePath">文件路径包含文件名</param>
        /// <returns></returns>
        public static string GetFileName(string filePath)
        {
            // Whenever the path contains a "/", the text after the last "/" is returned even if
            // backslashes follow; otherwise the last "\" is used.
            if (filePath.Contains("/"))
            {
                // Example: in "/up/pic/a.jpg" the last "/" is at index 7, so Substring(8, 13 - 7 -
                // 1) returns "a.jpg".
                return filePath.Substring(filePath.LastIndexOf("/") + 1, filePath.Length - filePath.LastIndexOf("/") - 1);
            }
            else
            {
                // With no separator at all, LastIndexOf gives -1 and the whole string comes back.
                return filePath.Substring(filePath.LastIndexOf(@"\") + 1, filePath.Length - filePath.LastIndexOf(@"\") - 1);
            }
        }
        /// <summary>
        /// 获取文件扩展名
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        public static string GetFileExt(string filePath)
        {
            // Returns the text after the last dot, lower-cased and without the dot: "Photo.JPG"
            // gives "jpg". With no dot the index is -1 and the whole string is returned
            // lower-cased.
            return filePath.Substring(filePath.LastIndexOf(".") + 1, filePath.Length - filePath.LastIndexOf(".") - 1).ToLower();
        }
        /// <summary>
        /// 验证指定文件扩展名是否合符后缀
        /// </summary>
        /// <param name="_fileType">限制的文件后缀</param>
        /// <param name="_fileExt">指定要被检查的文件扩展名</param>
        /// <returns></returns>
        public static bool CheckFileExt(string _fileType, string _fileExt)
        {
            // Splits on "|" and compares each part exactly, ignoring case, so "jpg|png" accepts
            // "PNG" but not ".png".
            string[] _arr = _fileType.Split('|');
            foreach (string _obj in _arr)
            {
                if (_obj.ToLower() == _fileExt.ToLower())
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取指定文件的大小(精确到KB)
        /// </summary>
        /// <param name="_filepath">文件路径</param>
        /// <returns></returns>
        public static int GetFileSize(string _filepath)
        {
            // Null or empty input returns 0 without touching the disk.
            if (string.IsNullOrEmpty(_filepath))
            {
                return 0;
            }
            string FullfilePath = Utils.GetMapPath(_filepath);
            if (File.Exists(FullfilePath))
            {
                FileInfo Fi = new FileInfo(FullfilePath);
                // Integer division truncates: 1500 bytes gives 1, and any file under 1024 bytes
                // gives 0.
                return (int)(Fi.Length / 1024);
            }
            // A path that does not exist also returns 0, the same as a file under 1 KB.
            return 0;
        }
        /// <summary>
        /// 判断是否为图像文件
        /// </summary>
        /// <param name="strFilePath">文件後缀</param>
        /// <returns>是：true  不是：false</returns>
        public static bool IsImageFile(string strFilePath)
        {
            // Path.GetExtension keeps the leading dot and gives an empty string when there is no
            // extension, which matches none of the values below.
            string ext = Path.GetExtension(strFilePath).ToLower();
            // The comparison is exact, so ".tiff" is accepted but ".tif" is not.
            if (ext == ".jpg" || ext == ".ico" || ext == ".jpeg" ||
                ext == ".gif" || ext == ".png" || ext == ".bmp" || ext == ".tiff")
            {
                return true;
            }
            return false;
        }
        #region 功能：复制与删除文件夹
        /// <summary>
        /// 复制文件夹到指定目录（包含操作目录）
        /// </summary>
        /// <param name="oldDir">原文件夹地址</param>
        /// <param name="newDir">新目录地址</param>
        public static void CopyDir(string oldDir, string newDir)
        {
            // Paths are used unmapped. The source folder itself is recreated inside newDir, so
            // CopyDir(@"C:\a\src", @"D:\dst") produces D:\dst\src.
            DirectoryInfo oldDirInfo = new DirectoryInfo(oldDir);
            DirectoryInfo newDirInfo = new DirectoryInfo(newDir);
            CopyDir(oldDirInfo, newDirInfo);
        }
        /// <summary>
        /// 将原始的文件夹复制到新的目录下(不包含后面的操作)，私有递归函数
        /// </summary>
        /// <param name="oldDirInfo">原始文件夹信息</param>
        /// <param name="newDirInfo">目标目录信息(文件夹可以不存在，会自动创建)</param>
        private static void CopyDir(DirectoryInfo oldDirInfo, DirectoryInfo newDirInfo)
        {
            //文件夹
            string newDirPath = newDirInfo.FullName + @"\" + oldDirInfo.Name;
            // An existing target folder is reused, so copying into it merges with what is already
            // there.
            if (!Directory.Exists(newDirPath))
            {
                Directory.CreateDirectory(newDirPath);
            }
            // 文件
            foreach (FileInfo fileInfo in oldDirInfo.GetFiles())
            {
                // The overwrite flag replaces same-named files at the destination; files there
                // that are absent from the source are kept.
                File.Copy(fileInfo.FullName, newDirPath + @"\" + fileInfo.Name, true);
            }
            // 子文件夹
            foreach (DirectoryInfo childDirInfo in oldDirInfo.GetDirectories())
            {
                // Each child is copied into newDirPath, which recreates the child under its own
                // name one level deeper and mirrors the whole tree.
                DirectoryInfo subDirInfo = new DirectoryInfo(newDirPath);
                CopyDir(childDirInfo, subDirInfo);
            }
        }
        /// <summary>
        /// 彻底删除目标目录及目录下的所有文件（无法恢复）
        /// </summary>
        /// <param name="oldDir">目录路径</param>
        public static void DeleteDir(string oldDir)
        {
            try
            {
                // Empty input is ignored; a null argument throws inside the try and is logged.
                if (oldDir.Length < 1)
                {
                    return;
                }
                string strDir = oldDir.Contains(@":\") || oldDir.Contains("://") || oldDir.StartsWith(HttpRuntime.AppDomainAppPath) ? oldDir : HttpContext.Current.Server.MapPath(oldDir);
                if (Directory.Exists(strDir))
                {
                    DirectoryInfo dir = new DirectoryInfo(strDir);
                    // Delete(true) removes the folder with all files and subfolders; a failure
                    // partway can leave some contents already removed.
                    dir.Delete(true);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the request URL and client IP and are not rethrown.
                new SiteLogs().CreateLogItem(EnumSiteLogsType.ManagerError
                    , HttpContext.Current.Request.Url.ToString(), Public.GetClientIP(), @"Common.Files.DirFile.cs"
                    , ex.Message.ToString() + @"$$$" + ex.StackTrace);
            }
        }
        /// <summary>
        /// 按指定路径删除文件
        /// </summary>
        /// <param name="content">记录列表</param>
        /// <param name="startstr">指定路径</param>
        public static void DeleteContentPic(string content, string startstr)
        {
            // Null or empty content returns without scanning.
            if (string.IsNullOrEmpty(content))
            {
                return;
            }
            string _tempimgpath;
            // Matches the src value of an IMG tag in double or single quotes, ignoring case; group
            // 1 holds the value without quotes, so <img src='/up/a.jpg'> yields /up/a.jpg.
            Regex r = new Regex("IMG[^>]*?src\\s*=\\s*(?:\"(?<1>[^\"]*)\"|'(?<1>[^']*)')", RegexOptions.IgnoreCase);
            MatchCollection mc = r.Matches(content);
            foreach (Match m in mc)
            {
                _tempimgpath = m.Groups[1].Value;
                string FullfilePath = Utils.GetMapPath(_tempimgpath);
                try
                {
                    // Only sources that begin with startstr, compared ignoring case, and that
                    // exist on disk are deleted; a failure on one image is swallowed so the
                    // remaining matches are still processed.
                    if (_tempimgpath.ToLower().StartsWith(startstr.ToLower()) && File.Exists(FullfilePath))
                    {
                        File.Delete(FullfilePath);
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 复制目标文件夹至新目录后删除原始目标的文件夹
        /// </summary>
        /// <param name="oldDirectory">原始目录完全限定名</param>
        /// <param name="newDirectory">目标目录完全限定名</param>
        public static void CopyAndDelDir(string oldDirectory, string newDirectory)
        {
            // Deletion runs only after the copy returns, so an exception from CopyDir leaves the
            // source in place. The moved folder ends up as newDirectory\<source name>.
            CopyDir(oldDirectory, newDirectory);
            DeleteDir(oldDirectory);
        }
        #endregion
        #region 功能：更新目录
        /// <summary>
        /// 获取当前路径的完整路径
        /// </summary>
        /// <param name="curPath"></param>
        /// <returns></returns>
        public static string GetCurFullPath(string curPath)
        {
            string filePath = curPath;
            // Any ":" counts as a physical path here, a looser test than the ":\" and "://" check
            // used by the other methods.
            if (!curPath.Contains(":") && !curPath.StartsWith(HttpRuntime.AppDomainAppPath))
            {
                filePath = HttpContext.Current.Server.MapPath(curPath);
            }
            return filePath;
        }
        /// <summary>
        /// 获取域名所在服务器上的文件
        /// </summary>
        /// <param name="key"></param>
        /// <param name="uriPath"></param>
        /// <returns></returns>
        public static string GetDomainStr(string key, string uriPath)
        {
            // A cached value that is not a string counts as a miss and triggers a new download.
            string dataStr = DataCache.GetCache(key) as string;
            if (dataStr == null)
            {
                WebClient wc = new WebClient();
                try
                {
                    wc.Encoding = Encoding.UTF8;
                    dataStr = wc.DownloadString(uriPath);
                }
                catch
                {
                    // On any download failure the fallback message takes the place of the content.
                    dataStr = "暂时无法连接!";
                }
                // The fallback message is cached like a real response, so it is served until the
                // entry expires; the duration 60 is interpreted by DataCache.SetCache.
                DataCache.SetCache(key, dataStr, 60);
            }
            return dataStr;
        }

        #endregion

        /// <summary>
        /// 返回文件的二进制流
        /// </summary>
        /// <param name="fullName">要获取的文件的全文件名</param>
        /// <returns>文件的二进制流</returns>
        public static byte[] GetBinaryFile(string fullName)
        {
            // fullName is not mapped; a missing file and a read error both return an empty array.
            if (File.Exists(fullName))
            {
                FileStream fs = null;
                try
                {
                    fs = File.OpenRead(fullName);
                    return ConvertStreamToByteBuffer(fs);
                }
                catch
                {
                    return new byte[0];
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
            return new byte[0];
        }
        /// <summary>
        /// 将流转换位byte[]
        /// </summary>
        /// <param name="theStream">输入流</param>
        /// <returns>返回二进制集合</returns>
        public static byte[] ConvertStreamToByteBuffer(System.IO.Stream theStream)
        {
            int b;
            MemoryStream tempStream = new MemoryStream();
            try
            {
                // Copies one byte at a time from the stream's current position to its end; the
                // input stream is left open for the caller.
                while ((b = theStream.ReadByte()) != -1)
                {
                    tempStream.WriteByte((byte)b);
                }
                return tempStream.ToArray();
            }
            catch
            {
                // A read error discards the partial data and returns an empty array.
                return new byte[0];
            }
            finally
            {
                tempStream.Close();
            }
        }

        /// <summary>
        /// 返回最大单位为Gb的文件大小的格式化输出（默认为B）
        /// </summary>
        /// <param name="byteLen">文件大小</param>
        /// <returns>String</returns>
        public static string ConvertFileSize(long? byteLen)
        {
            double dByteLen = Convert.ToDouble(byteLen);

            //GB=byte/1073741824(1024*1024*1024)
            if (byteLen > 0x40000000L)
            {
                // Thresholds are strict: exactly 1073741824 bytes is formatted as "1024.00Mb", and
                // exactly 1024 bytes falls through to "1024b".
                return (dByteLen / 1073741824D).ToString("0.00") + "Gb";
            }

            //MB=byte/1048576(1024*1024)
            if (byteLen > 0x100000L)
            {
                return (dByteLen / 1048576D).ToString("0.00") + "Mb";
            }

            //KB=byte/1024
            if (byteLen > 0x400L)
            {
                // Example: 1536 bytes exceeds 0x400, so 1536 / 1024 = 1.5 and the result is
                // "1.50Kb".
                return (dByteLen / 1024D).ToString("0.00") + "Kb";
            }

            //B=byte
            return byteLen.ToString() + "b";
        }

    }
}
