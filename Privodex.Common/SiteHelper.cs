/*
 * Administrative actions for the running web application: emptying the ASP.NET cache, restarting
 * IIS, and restarting the site. ToClearCacheData and ToReStartSite read HttpContext.Current, so
 * they only work while a request is being handled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Web;

namespace Privodex.Common
{
    public class SiteHelper
    {
        /// <summary>
        /// 清理缓存
        /// </summary>
        public void ToClearCacheData()
        {
            // Keys are collected first and removed afterwards, so the cache is not changed while
            // it is being enumerated.
            List<string> Keys = new List<string>();
            IDictionaryEnumerator CacheEnum = HttpContext.Current.Cache.GetEnumerator();
            while (CacheEnum.MoveNext())
            {
                Keys.Add(CacheEnum.Key.ToString());
            }

            foreach (string key in Keys)
            {
                HttpContext.Current.Cache.Remove(key);
            }
        }

        /// <summary>
        /// 重新启动IIS
        /// </summary>
        public void ToReStartIIS()
        {
            // Controls the Windows service named "iisadmin" and starts it only if it is stopped.
            ServiceController sc = new ServiceController("iisadmin");
            //服务已在运行时Start会抛出异常
            if (sc.Status == ServiceControllerStatus.Stopped)
            {
                sc.Start();
            }
            // Unloads the current application domain before iisreset restarts IIS as a whole.
            HttpRuntime.UnloadAppDomain();
            Process.Start("iisreset");
        }

        /// <summary>
        /// 重新启动网站
        /// </summary>
        public void ToReStartSite()
        {
            // Updating web.config's timestamp without changing its content makes ASP.NET's file
            // monitoring restart the application.
            System.IO.File.SetLastWriteTime(HttpContext.Current.Server.MapPath("~/web.config"), DateTime.Now);
        }
    }
}
