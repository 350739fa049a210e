/*
 * Records site logs on disk in two formats: daily XML files holding one Log element per entry, and
 * plain-text files under a Logss folder. It also reads or removes single XML entries by their Id.
 * XML writes and deletes take lockHelper, text writes take _lock4TXTLog, and the two CreateTxtLog
 * overloads also hold _writeLock inside it. Per-day text files roll over through
 * ToGetCurLogFilePath once a file passes 10 MB. Both CreateLogItem overloads and both CreateTxtLog
 * overloads resolve paths through HttpContext.Current, so they need a current request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Web;
using System.Threading;
using Privodex.Common.Files;

namespace Privodex.Common.SiteMgr
{
    public class SiteLogs
    {
        /// <summary>
        /// Static, so every SiteLogs instance and the static admin CreateLogItem share it; it
        /// covers the whole read-modify-write of an XML file, so two concurrent appends cannot
        /// overwrite each other's entry.
        /// </summary>
        private static object lockHelper = new object();
        /// <summary>
        /// Monitor shared by all three text-log writers, so only one of them writes at a time
        /// within this process.
        /// </summary>
        private static object _lock4TXTLog = new object();
        /// <summary>
        /// Entered only by the CreateTxtLog overloads while they hold _lock4TXTLog, and released in
        /// their finally blocks after that monitor is let go.
        /// </summary>
        private static readonly ReaderWriterLockSlim _writeLock = new ReaderWriterLockSlim();
        /// <summary>
        /// Appends to one XML file per log type per day: the SiteLogsTypeDescription text, then
        /// yyyy-MM-dd and .xml, under /html/xmldata/&lt;SiteFilesDir&gt;/SiteLogs/. strContent must
        /// not be null, since Contains is called on it first.
        /// </summary>
        public void CreateLogItem(Enum.EnumSiteLogsType enumSiteLogsType, string strFromUrl, string strFromIp,string strTitle, string strContent)
        {

          // Content holding the thread-abort message ("正在中止线程") is not recorded, since a
          // redirect or Response.End aborts the thread and is no error; all other content is.
          if (strContent.Contains("正在中止线程"))
              return;

            lock (lockHelper)
            {
                DateTime dtNow = DateTime.Now;
                // The configured SiteFilesDir is a path segment here; the folder is created on
                // first use.
                string dataPath = System.Web.HttpContext.Current.Server.MapPath(@"/html/xmldata/"+ Privodex.Common.Config.SiteInfoConfig._WebSetting.SiteFilesDir +"/SiteLogs/");

                if (!Directory.Exists(dataPath))
                {
                    Directory.CreateDirectory(dataPath);
                }

                  string strLogFile = System.Web.HttpContext.Current.Server.MapPath(@"/html/xmldata/" + Privodex.Common.Config.SiteInfoConfig._WebSetting.SiteFilesDir + "/SiteLogs/" + Privodex.Common.Enum.SiteLogsTypeDescription.GetDescription(enumSiteLogsType) + dtNow.ToString("yyyy-MM-dd") + ".xml");

                // The first entry of a day writes a new document with XmlWriter; later entries
                // load the whole file, append one Log and save it back, so each write costs the
                // file's full size.
                if (!File.Exists(strLogFile))
                {

                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    using (XmlWriter writer = XmlWriter.Create(strLogFile, settings))
                    {
                        writer.WriteStartDocument(false);
                        writer.WriteStartElement("SiteLogs");

                        writer.WriteStartElement("Log");
                        // Each part is zero-padded, so Ids of different times never coincide.
                        writer.WriteAttributeString("Id", dtNow.ToString("yyyyMMddHHmmssfff"));
                        writer.WriteAttributeString("Title", strTitle);
                        writer.WriteAttributeString("FromUrl", strFromUrl);
                        writer.WriteAttributeString("Content", strContent);
                        writer.WriteAttributeString("FromIp", strFromIp);
                        // OccurTime reads the clock a second time, so it can trail the Id's time
                        // slightly; it carries four fractional digits against the Id's three.
                        writer.WriteAttributeString("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffff"));
                        writer.WriteEndElement();

                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Flush();
                        writer.Close();
                    }
                }
                else
                {
                    XmlDocument doc = new XmlDocument();
                    // Opened read-only with FileShare.ReadWrite and closed right after Load, so no
                    // handle from this method is still open when doc.Save rewrites the same path.
                    using (FileStream fs = new FileStream(strLogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        doc.Load(fs);
                        fs.Flush();
                        fs.Close();
                        fs.Dispose();

                        // If the file has no SiteLogs element, root is null and AppendChild
                        // throws.
                        XmlNode root = doc.SelectSingleNode("//SiteLogs");

                        XmlElement xe = doc.CreateElement("Log");//创建一个节点 
                        xe.SetAttribute("Id", dtNow.ToString("yyyyMMddHHmmssfff"));
                        xe.SetAttribute("Title", strTitle);
                        xe.SetAttribute("FromUrl", strFromUrl);
                        xe.SetAttribute("Content", strContent);
                        xe.SetAttribute("FromIp", strFromIp);
                        xe.SetAttribute("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:ffff"));
                        root.AppendChild(xe);


                        doc.Save(strLogFile);
                    }
                }
            }

        }

        /// <summary>
        /// Removes the Log with the given Id from the file strFilePath resolves to through
        /// DirFile.GetCurFullPath. An unknown Id removes nothing, but the document is still saved,
        /// or the file deleted if no Log is left.
        /// </summary>
        public void DeleteAnLog(string strFilePath, string strId)
        {
            lock (lockHelper)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(DirFile.GetCurFullPath(strFilePath));
                XmlNode root = doc.SelectSingleNode("//SiteLogs");
                XmlNode log = root.SelectSingleNode("Log[@Id='" + strId + "']");
                if (log != null)
                {
                    root.RemoveChild(log);
                }
                // The file goes with its last Log.
                if (root.SelectSingleNode("Log") == null)
                {
                    DeleteLogFile(strFilePath);
                }
                else
                {
                    doc.Save(DirFile.GetCurFullPath(strFilePath));
                }
            }
        }
        /// <summary>
        /// 删除日志文件
        /// </summary>
        /// <param name="strFilePath"></param>
        private void DeleteLogFile(string strFilePath)
        {
            DirFile.DeleteFile(strFilePath);
        }
        /// <summary>
        /// Returns every attribute of the first Log with that Id, keyed by attribute name (Id,
        /// Title, FromUrl, Content, FromIp, OccurTime for entries written here), or null when none
        /// matches. It reads without taking lockHelper.
        /// </summary>
        public Dictionary<string, string> GetLogItemContent(string strFilePath, string strId)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(DirFile.GetCurFullPath(strFilePath));
            XmlNode log = doc.SelectSingleNode("//SiteLogs/Log[@Id='" + strId + "']");
            if (log == null)
            {
                return null;
            }
            Dictionary<string, string> content = new Dictionary<string, string>();
            foreach (XmlAttribute attr in log.Attributes)
            {
                content[attr.Name] = attr.Value;
            }
            return content;
        }


        /// <summary>
        /// TXT 日志生成
        /// </summary>
        /// <param name="detail"></param>
        public static void CreateTxtLog(string detail)
        {
            // Writes one entry to ~/Logss/<SiteFilesDir>/yyyyMMdd/yyyy-MM-dd_N.txt, where N comes
            // from ToGetCurLogFilePath.
            StreamWriter streamWriter = null;
            try
            {
                lock (_lock4TXTLog)
                {

                    _writeLock.EnterWriteLock();
                    DateTime dtNow = DateTime.Now;
                    string Dt = dtNow.ToString("yyyy-MM-dd");

                    string dirpath = "~/Logss/" + Privodex.Common.Config.SiteInfoConfig._WebSetting.SiteFilesDir + "/" + dtNow.ToString("yyyyMMdd") + "/";
                    if (!Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(dirpath)))
                    {
                        Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath(dirpath));
                    }
                    Dt = System.Web.HttpContext.Current.Server.MapPath(dirpath) + Dt;
                    // Until here Dt is the base path without extension; the helper appends _N.txt.
                    Dt = ToGetCurLogFilePath(Dt, 1);

                    if (File.Exists(Dt))
                    {
                        streamWriter = File.AppendText(Dt);
                    }
                    else
                    {
                        streamWriter = File.CreateText(Dt);
                    }
                    // Each entry is a line with client IP and time, then the request URL, the
                    // details and a dashed separator; IP and "Time:" are joined with no space.
                    streamWriter.WriteLine("IP        :" + Public.GetClientIP() + "Time:" + dtNow.ToString("yyyy-MM-dd HH:mm:ss:ffff") + "\r");
                    streamWriter.WriteLine("URL       :" + HttpContext.Current.Request.Url + "\r");
                    streamWriter.WriteLine("Details   :" + detail + "\r");
                    streamWriter.WriteLine("------------------------------------------------------------");
                    streamWriter.Flush();
                }
            }
            catch (Exception ex)
            {
                // Errors still reach the caller, and the finally block still closes the writer and
                // exits _writeLock as the exception leaves.
                throw ex;
            }
            finally
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
                // Runs after the _lock4TXTLog monitor is already released, since the lock block
                // ends inside the try.
                _writeLock.ExitWriteLock();
            }

        }
        /// <summary>
        /// 日志记入
        /// </summary>
        /// <param name="enumlogtype">录入日志类型</param>
        /// <param name="title"></param>
        /// <param name="detail"></param>
        /// <param name="filename"></param>
        public static void CreateTxtLog(Enum.EnumSiteLogsType enumlogtype, string title, string detail, string filename = "")
        {
            // Same layout as the overload above plus a Title line; the file name is the enum
            // member name, an optional filename part and the date, e.g. filename "pay" gives
            // <member>_pay_yyyy-MM-dd_1.txt.
            StreamWriter streamWriter = null;
            try
            {
                lock (_lock4TXTLog)
                {
                    _writeLock.EnterWriteLock();
                    DateTime dtNow = DateTime.Now;
                    // ToString gives the enum member name, not the SiteLogsTypeDescription text
                    // the XML log uses; an empty filename drops its part and its underscore.
                    string Dt = enumlogtype.ToString() + "_" + (string.IsNullOrEmpty(filename) ? "" : filename + "_") + dtNow.ToString("yyyy-MM-dd");
                    string dirpath = "~/Logss/" + Privodex.Common.Config.SiteInfoConfig._WebSetting.SiteFilesDir + "/" + dtNow.ToString("yyyyMMdd") + "/";
                    if (!Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(dirpath)))
                    {
                        Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath(dirpath));
                    }
                    Dt = System.Web.HttpContext.Current.Server.MapPath(dirpath) + Dt;
                                        Dt = ToGetCurLogFilePath(Dt, 1);
        
                    if (File.Exists(Dt))
                    {
                        streamWriter = File.AppendText(Dt);
                    }
                    else
                    {
                        streamWriter = File.CreateText(Dt);
                    }
                    streamWriter.WriteLine("IP        :" + Public.GetClientIP() + "Time:" + dtNow.ToString("yyyy-MM-dd HH:mm:ss:ffff") + "\r");
                    streamWriter.WriteLine("URL       :" + HttpContext.Current.Request.Url + "\r");
                    streamWriter.WriteLine("Title      :" + title + "\r");
                    streamWriter.WriteLine("Detail   :" + detail + "\r");
                    streamWriter.WriteLine("------------------------------------------------------------");
                    streamWriter.Flush();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                }
                _writeLock.ExitWriteLock();
            }

        }

        private static string ToGetCurLogFilePath(string basePath, int lastno)
        {
            // Tries _1, _2, ... in turn. A file over 10 MB (10,485,760 bytes) moves on to the next
            // number, while a missing file or one at or under the limit is used. With _1 at 12 MB
            // and _2 at 3 MB, lastno 1 returns _2.txt.
            string curfile = basePath + "_" + lastno + ".txt";
            if (File.Exists(curfile) && new System.IO.FileInfo(curfile).Length > 1024 * 1024 * 10)
            {
                curfile = ToGetCurLogFilePath(basePath, lastno + 1);
            }
            return curfile;
        }


        /// <summary>
        /// 线程记入
        /// </summary>
        /// <param name="detail"></param>
        public static void CreateThreadTxtLog(string detail)
        {
            // Writes to one file per month under the application root's Logss folder, named
            // year-month-qzone.txt with the month unpadded, so March gives <year>-3-qzone.txt.
            // There is no size rollover, no _writeLock and no HttpContext use.
            StreamWriter streamWriter = null;

            DateTime dtNow = DateTime.Now;
            string Dt = dtNow.Year.ToString() + "-" + dtNow.Month.ToString();
            // The same lock as the other text logs, so concurrent callers take turns on the
            // monthly file.
            lock (_lock4TXTLog)
            {
                try
                {
                    if (!Directory.Exists(System.Web.HttpRuntime.AppDomainAppPath + "Logss"))
                    {
                        Directory.CreateDirectory(System.Web.HttpRuntime.AppDomainAppPath + "Logss");
                    }
                    Dt = System.Web.HttpRuntime.AppDomainAppPath + @"Logss\" + Dt + @"-qzone.txt";

                    if (!File.Exists(Dt))
                    {
                        streamWriter = File.CreateText(Dt);
                    }
                    else
                    {
                        streamWriter = File.AppendText(Dt);
                    }

                    streamWriter.WriteLine("Details   :" + detail + "\r");
                    streamWriter.WriteLine("------------------------------------------------------------");
                    streamWriter.Flush();
                }
                catch (Exception ex)
                {
                    // The finally block closes the writer before the exception leaves the lock.
                    throw ex;
                }
                finally
                {
                    if (streamWriter != null)
                    {
                        streamWriter.Close();
                    }
                }
            }
        }
        //ADMIN租户调用此方法
        public static void CreateLogItem(string strFromUrl, string strFromIp, string strTitle, string strContent)
        {
            lock (lockHelper)
            {
                DateTime dtNow = DateTime.Now;
                string dataPath = System.Web.HttpContext.Current.Server.MapPath(@"/html/xmldata/SiteLogs/" );

                if (!Directory.Exists(dataPath))
                {
                    Directory.CreateDirectory(dataPath);
                }

                 string strLogFile = System.Web.HttpContext.Current.Server.MapPath(@"/html/xmldata/SiteLogs/"  + dtNow.ToString("yyyy-MM-dd") + ".xml");

                if (!File.Exists(strLogFile))
                {

                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    using (XmlWriter writer = XmlWriter.Create(strLogFile, settings))
                    {
                        writer.WriteStartDocument(false);
                        writer.WriteStartElement("SiteLogs");

                        writer.WriteStartElement("Log");
                        writer.WriteAttributeString("Id", dtNow.ToString("yyyyMMddHHmmssfff"));
                        writer.WriteAttributeString("Title", strTitle);
                        writer.WriteAttributeString("FromUrl", strFromUrl);
                        writer.WriteAttributeString("Content", strContent);
                        writer.WriteAttributeString("FromIp", strFromIp);
                        // OccurTime here is DateTime.Now.ToString() in the current culture's
                        // default format, not the fixed pattern of the instance overload.
                        writer.WriteAttributeString("OccurTime", DateTime.Now.ToString());
                        writer.WriteEndElement();

                        writer.WriteEndElement();
                        writer.WriteEndDocument();
                        writer.Flush();
                        writer.Close();
                    }
                }
                else
                {
                    XmlDocument doc = new XmlDocument();
                    using (FileStream fs = new FileStream(strLogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        doc.Load(fs);
                        fs.Flush();
                        fs.Close();
                        fs.Dispose();

                        XmlNode root = doc.SelectSingleNode("//SiteLogs");

                        XmlElement xe = doc.CreateElement("Log");//创建一个节点 
                        xe.SetAttribute("Id", dtNow.ToString("yyyyMMddHHmmssfff"));
                        xe.SetAttribute("Title", strTitle);
                        xe.SetAttribute("FromUrl", strFromUrl);
                        xe.SetAttribute("Content", strContent);
                        xe.SetAttribute("FromIp", strFromIp);
                        xe.SetAttribute("OccurTime", DateTime.Now.ToString());
                        root.AppendChild(xe);


                        doc.Save(strLogFile);
                    }
                }



            }

        }

    }
}
