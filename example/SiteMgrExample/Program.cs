using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using SiteMgr.Public;

namespace SiteMgrExample
{
    /// <summary>
    /// The site manager's picture step, run from the web root (example/) as current directory:
    /// mono SiteMgrExample/bin/SiteMgrExample.exe /images/sample.png
    /// makes a 300 px wide thumbnail under /html/thumbs/, watermarks it and logs the step.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // SiteMgr.Public takes a path without a drive letter as relative to the current directory.
            string picture = args[0];
            string thumbnail = "/html/thumbs/" + Path.GetFileNameWithoutExtension(picture) + ".jpg";
            Directory.CreateDirectory(Public.GetFullPath("/html/thumbs/"));
            // Thumbnail first deletes an old thumbnail through Privodex.Common's DirFile, which takes a
            // path under the web host's root as physical: here the web root is the current directory.
            AppDomain.CurrentDomain.SetData(".appPath", Environment.CurrentDirectory + "/");
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new SimpleWorkerRequest("", "", TextWriter.Null));

            Thumbnail.MakeThumbnail(picture, Public.GetFullPath(thumbnail), 300, 300);
            ImageWaterMark.ToWaterMark(thumbnail, thumbnail);
            Public.CreateTxtLog("thumbnail " + thumbnail + " made from " + picture);
            Console.WriteLine(Public.GetFullPath(thumbnail));
        }
    }
}
