/*
 * Looks up an operating-system thread of the current process by its Id passed as text, and
 * disposes the ProcessThread object found. ToDisposeThread goes through GetThreadById, which
 * returns null when nothing matches.
 */
using System.Diagnostics;

namespace Privodex.Common.SiteMgr
{
   public class ThreadHelper
    {
   
        /// <summary>
        /// 通过线程ID取得线程
        /// </summary>
        /// <param name="mgrThreadId">线程ID</param>
        /// <returns>线程</returns>
       public static ProcessThread GetThreadById(string mgrThreadId)
       {
           ProcessThread thread = null;
           //前台传入的thread.ManagedThreadId在任务管理器中对应的ID为thread.Id属性
           Process process = Process.GetCurrentProcess();
           foreach (ProcessThread pthread in process.Threads)
           {
               // Matches the decimal text of ProcessThread.Id; the loop runs on after a match, and
               // no match leaves thread null.
               if (pthread.Id.ToString() == mgrThreadId)
                   thread = pthread;
           }
           process.Dispose();

           return thread;
       }

        /// <summary>
        /// 销毁指定的线程
        /// </summary>
        /// <param name="mgrThreadId">线程ID</param>
       public static void ToDisposeThread(string mgrThreadId)
       {
           ProcessThread thread =GetThreadById(mgrThreadId);
         
           if (thread != null)
           {
               thread.Dispose();
           }
       }


    }
}
