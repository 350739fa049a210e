using System;

namespace Privodex.Common.Command
{
    /// <summary>
    /// Runs external commands for folder permission changes.
    /// </summary>
    public class PowerSetting
    {
        #region 文件夹添加权限
        /// <summary>
        /// 文件夹添加权限
        /// </summary>
        /// <param name="strPath"></param>
        public static void SetDirOrFilePower(string strPath)
        {
            // Quote characters are stripped and the path is wrapped in quotes, so a path with
            // spaces stays one argument; a null path becomes "". /t recurses into subfolders and
            // /g everyone:f grants full control. "Y" is piped in to answer the confirmation
            // prompt.
            PowerSetting.ExecuteCommand("cacls", "\"" + (strPath ?? "").Replace("\"", "") + "\" /t /g everyone:f", "Y");
        }
        #endregion


        #region 通过CMD执行
        /// <summary>
        /// 通过CMD执行
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="arg"></param>
        /// <param name="comfirm"></param>
        /// <returns></returns>
        public static string ExecuteCommand(string cmd, string arg, string comfirm)
        {
            // Starts cmd with arg, optionally writes comfirm to its stdin, and returns everything
            // it wrote to stdout.
            System.Diagnostics.Process myPro = new System.Diagnostics.Process();

            myPro.StartInfo.FileName = cmd;
            myPro.StartInfo.Arguments = arg;
            // UseShellExecute must be false for the stream redirection below to work.
            myPro.StartInfo.UseShellExecute = false;
            myPro.StartInfo.RedirectStandardInput = true;
            myPro.StartInfo.RedirectStandardOutput = true;
            myPro.StartInfo.RedirectStandardError = true;
            myPro.StartInfo.CreateNoWindow = true;

            myPro.Start();
            // Stderr is read in the background and dropped, so the child cannot block on a full
            // error pipe while stdout is read.
            myPro.BeginErrorReadLine();

            // With a null comfirm nothing is written; stdin is then closed, so a child that reads
            // to its end does not wait for more.
            if (comfirm != null)
            {
                myPro.StandardInput.WriteLine(comfirm);
            }
            myPro.StandardInput.Close();

            // Stdout is read to the end before waiting for exit, so the child cannot block on a
            // full output pipe.
            string result = myPro.StandardOutput.ReadToEnd();

            myPro.WaitForExit();
            myPro.Close();

            return result;
        }
        #endregion
    }
}
