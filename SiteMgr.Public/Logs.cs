/*
 * Appends each detail line, followed by a dashed separator, to a text file named by day and type
 * under a Logs folder in the current directory, creating the folder and file when missing.
 */
using System;
using System.IO;
using static System.Environment;

namespace SiteMgr.Public
{
    //监控日志
    public class Logs
    {
        public static void CreateThreadTxtLog(string detail, string typeName = "default")
        {
            StreamWriter sw = null;
            DateTime now = DateTime.Now;
            // Date parts are not zero-padded, so month 3 appears as "3", not "03"; typeName ends
            // the name, giving one file per type per day.
            string path = now.Year.ToString() + '-' + now.Month.ToString() + '-' + now.Day.ToString() + '-' + typeName;
            try
            {
                // The folder and file paths are joined with backslashes.
                if (!Directory.Exists(CurrentDirectory + "\\Logs"))
                {
                    Directory.CreateDirectory(CurrentDirectory + "\\Logs");
                }
                path = CurrentDirectory + "\\Logs\\" + path + ".txt";
                if (!File.Exists(path))
                {
                    //文件不存在则创建
                    sw = File.CreateText(path);
                }
                else
                {
                    //文件存在则以追加方式写入
                    sw = File.AppendText(path);
                }
                sw.WriteLine("Details   :" + detail + "\r");
                sw.WriteLine("------------------------------------------------------------");
                sw.Flush();//清空缓存.
            }
            catch (Exception ex)
            {
                // Any failure is passed on to the caller; the finally block still closes the
                // writer if it was opened.
                throw ex;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }
    }
}
