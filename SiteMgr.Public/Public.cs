/*
 * Resolves application-relative paths and writes timestamped log lines into per-day folders,
 * moving on to a new numbered file once the current one passes 10 MB. CreateTxtLog builds its path
 * with GetFullPath and ToGetCurLogFilePath and writes while holding both of its static locks.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace SiteMgr.Public
{
    public class Public
    {
        /// <summary>
        /// 获取完整路径
        /// </summary>
        /// <param name="oriPath"></param>
        /// <returns></returns>
        public static string GetFullPath(string oriPath)
        {
            // A path without ':' counts as relative and is appended to the current directory
            // as given, less a leading '~' (the application root); no separator is inserted
            // between them.
            if (!oriPath.Contains(':'))
            {
                return Environment.CurrentDirectory + oriPath.TrimStart('~');
            }
            else
            {
                return oriPath;
            }
        }

        /// <summary>
        /// These two static locks guard every CreateTxtLog call, so concurrent callers within the
        /// process write their lines one at a time.
        /// </summary>
        private static object _lock4TXTLog = new object();

        private static ReaderWriterLockSlim _writeLock = new ReaderWriterLockSlim();
        /// <summary>
        /// 创建一个TXT
        /// </summary>
        /// <param name="detail"></param>
        public static void CreateTxtLog(string detail)
        {
            StreamWriter sw = null;
            try
            {
                lock (_lock4TXTLog)
                {
                    _writeLock.EnterWriteLock();

                    DateTime now = DateTime.Now;
                    string path = now.ToString("yyyy-MM-dd");
                    // The folder resolves to <current directory>/Logss/yyyyMMdd/, and the file
                    // inside it is yyyy-MM-dd_N.txt, with N chosen by ToGetCurLogFilePath.
                    string folderPath = "~/Logss/" + now.ToString("yyyyMMdd") + "/";
                    if (!Directory.Exists(GetFullPath(folderPath)))
                    {
                        Directory.CreateDirectory(GetFullPath(folderPath));
                    }
                    path = GetFullPath(folderPath) + path;
                    path = ToGetCurLogFilePath(path, 1);
                    if (System.IO.File.Exists(path))
                    {
                        //文件存在则以追加方式写入
                        sw = File.AppendText(path);
                    }
                    else
                    {
                        //文件不存在则创建
                        sw = File.CreateText(path);
                    }
                    // The fraction after the seconds, written after a colon, has four digits
                    // (ten-thousandths of a second).
                    sw.WriteLine("Time:" + now.ToString("yyyy-MM-dd HH:mm:ss:ffff") + "=>" + detail);
                    sw.Flush();//清空缓存.
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
                _writeLock.ExitWriteLock();
            }
        }
        /// <summary>
        /// Starting at lastno, returns the first numbered file that is missing or no larger than 10
        /// MB (10,485,760 bytes), recursing once for each full file. Example: with _1 at 12 MB and
        /// _2 at 3 MB it returns _2. Appends can later push _2 past the limit, and a later call
        /// then moves on to _3.
        /// </summary>
        private static string ToGetCurLogFilePath(string basePath, int lastno)
        {
            string fullpath = basePath + "_" + lastno.ToString() + ".txt";
            if (File.Exists(fullpath))
            {
                FileInfo fi = new FileInfo(fullpath);
                if (fi.Length > 10 * 1024 * 1024)
                {
                    fullpath = ToGetCurLogFilePath(basePath, lastno + 1);
                }
            }
            return fullpath;
        }
    }
}
