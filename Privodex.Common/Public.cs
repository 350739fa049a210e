/*
 * Static helpers for ASP.NET requests. They read the current request's URL, referrer and server
 * variables to work out a client address, and test addresses against private ranges or a wildcard
 * block list. They also look up MAC addresses by running nbtstat, and do small string jobs: file
 * extensions, time-based file names, log appends and hex parsing. GetClientIP feeds ValidateIP and
 * GetClientMacAddress, and relies on IsInnerIP, which turns dotted addresses into numbers through
 * GetIpNum and range-checks them with IsInner. GetClientIP and GetIPChainStr turn any failure into
 * an empty string, and SetComGameLog falls back to a fixed drive when path mapping fails.
 */
using System;
using System.Linq;
using System.Web;
using System.Net;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;



namespace Privodex.Common
{
    public class Public
    {

        /// <summary>
        /// Both URL properties read HttpContext.Current directly, so they only work while a request
        /// is being handled.
        /// </summary>
        public static System.Uri _SiteCurUri
        {
            get
            {
                HttpContext httpContext = System.Web.HttpContext.Current;
                return httpContext.Request.Url;
            }
        }
        public static string _SiteCurUrl
        {
            get
            {
                HttpContext httpContext = System.Web.HttpContext.Current;
                return httpContext.Request.Url.ToString();
            }
        }

        /// <summary>
        /// 获取客户端IP
        /// </summary>
        /// <returns></returns>
        public static string GetClientIP()
        {
            try
            {
                string result = string.Empty;
                //只信任内网代理转发来的代理头，外网客户端自带的代理头不算
                bool isFromProxy = IsInnerIP(System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"]);
                // Proxy headers count only when the direct peer (REMOTE_ADDR) is a private or
                // loopback address; otherwise a client could claim any address by sending these
                // headers itself.
                if (isFromProxy && System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_REAL_IP"] != null)
                {
                    result = System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_REAL_IP"].ToString();
                }
                else if (isFromProxy && System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
                {
                    // The X-Forwarded-For value is returned as is, so it may hold several
                    // comma-separated addresses rather than one.
                    result = System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString();
                }
                else if (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_VIA"] != null)
                {
                    // When Via is present but the peer is not inner, the direct peer address is
                    // still used; this gives the same result as the final branch.
                    result = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"].ToString();
                }
                else
                {
                    result = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"].ToString();
                }
                return result;
            }
            catch
            {
                return "";
            } 
        }

        public static string GetIPChainStr()
        {
            try
            {
                string result = string.Empty;
                // Builds a record of every address source in a fixed order (X-Real-IP,
                // X-Forwarded-For, Via, REMOTE_ADDR), each joined by ';' with no trailing
                // separator after REMOTE_ADDR; absent headers are skipped, and no headers gives
                // "".
                if (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_REAL_IP"] != null)
                {
                    result += System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_REAL_IP"].ToString() + ";";
                }
                if (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
                {
                    result += System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString()+";";
                }
                if (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_VIA"] != null)
                {
                    result += System.Web.HttpContext.Current.Request.ServerVariables["HTTP_VIA"].ToString() + ";";
                }
                if (System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"] != null)
                {
                    result+= System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"].ToString();
                }
                return result;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 获取内网IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetInnerIP()
        {
            string Result = string.Empty;
            // With a Via header the forwarded value is taken even if it is null; an empty result
            // then falls back to UserHostAddress.
            if (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_VIA"] != null)
            {
                Result = System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            }
            else
            {
                Result = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"].ToString();
            }
            if (!string.IsNullOrEmpty(Result))
            {
                return Result;
            }
            return System.Web.HttpContext.Current.Request.UserHostAddress;
        }

        /// <summary>
        /// 获取MAC地址
        /// </summary>
        /// <returns></returns>
        public static string GetClientMacAddress()
        {
            #region 获取IP
            string Ip = GetClientIP(); //获取客户端Ip
            #endregion

            string strGetMac = "";
            #region 设置nbtstat进程属性
            // Runs nbtstat -a against the client address; stripping double quotes keeps the
            // address inside its own quoted argument.
            ProcessStartInfo ps = new ProcessStartInfo();
            ps.FileName = "nbtstat";
            ps.RedirectStandardInput = false;
            ps.RedirectStandardOutput = true;
            ps.Arguments = "-a \"" + Ip.Replace("\"", "") + "\"";
            ps.UseShellExecute = false;
            #endregion
            Process p = Process.Start(ps);
            // Output is read to the end before WaitForExit, so the child cannot block on a full
            // output pipe while this thread waits.
            strGetMac = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            p.Dispose();
            // Matches six hyphen-separated groups, the form nbtstat prints for a MAC; when nothing
            // matches, a fixed not-found message is returned instead of an address.
            Regex macRegex = new Regex("\\w+\\-\\w+\\-\\w+\\-\\w+\\-\\w+\\-\\w\\w");
            Match macMatch = macRegex.Match(strGetMac);
            if (macMatch.ToString() != "")
            {
                return macMatch.ToString();
            }
            else
            {
                return "找不到主机信息";
            }
        }

        /// <summary>
        ///  返回指定IP的mac地址
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static string ReadMac(string ip)
        {
            string mac = "";
            // Only letters, digits, '.', '_' and '-' are accepted, so the address cannot add
            // further arguments; anything else, or null or empty, returns "".
            if (string.IsNullOrEmpty(ip) || !Regex.IsMatch(ip, "^[A-Za-z0-9._\\-]+$"))
            {
                return mac;
            }
            Process pr = new Process
            {
                StartInfo =
                {
                    FileName = "nbtstat",
                    Arguments = "-a " + ip,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true
                }
            };
            pr.Start();
            string str = pr.StandardOutput.ReadToEnd();
            int i = str.IndexOf("MAC Address = ");
            if (i > 0)
            {
                // 14 is the length of "MAC Address = " and 17 is six two-digit hex pairs with five
                // separators.
                mac = str.Substring(i + 14, 17);
            }
            pr.WaitForExit();
            pr.Dispose();
            return mac;
        }

        public static string GetReferrerUrl()
        {
            System.Uri urlReferrer = System.Web.HttpContext.Current.Request.UrlReferrer;
            if (urlReferrer != null)
            {
                return urlReferrer.ToString();
            }
            return string.Empty;
        }

        public static string getFileExtName(string filename)
        {
            if (string.IsNullOrEmpty(filename) || filename.IndexOf(".") == -1)
            {
                return "";
            }

            // Takes the text after the last dot, e.g. "a.tar.gz" gives "gz"; a trailing dot gives
            // "".
            return filename.Substring(filename.LastIndexOf(".") + 1);
        }

		/// <summary>
        /// 屏蔽指定IP
        /// </summary>
        /// <param name="LimitedIP"></param>
        public static bool ValidateIP(string LimitedIP)
        {
            //获取客户IP
            string strUserIP = GetClientIP();

            // A null or blank list blocks no one, so the client passes.
            if(LimitedIP == null || LimitedIP.Trim() == String.Empty)
            {
                return true;
            }

            LimitedIP = LimitedIP.Replace(".","\\.");
            LimitedIP = LimitedIP.Replace("*","[^\\.]{1,3}");

            //限制非法IP地址
            //整个IP须与限制的IP相符，不只是其中一段
            Regex re = new Regex("^(" + LimitedIP + ")$", RegexOptions.Compiled);
            // Returns false when the client address matches a blocked pattern, true otherwise.
            return (!re.Match(
                strUserIP).Success);
        }


        /// <summary>
        /// 生成新文件名
        /// </summary>
        /// <returns></returns>
        public static string NewFileName()
        {
            #region 八个冻结文件名
            StringBuilder sb = new StringBuilder();
            // Date parts are not zero-padded, so the name length varies with the time.
            sb.Append(System.DateTime.Now.Year.ToString());
            sb.Append(System.DateTime.Now.Month.ToString());
            sb.Append(System.DateTime.Now.Day.ToString());
            sb.Append(System.DateTime.Now.Hour.ToString());
            sb.Append(System.DateTime.Now.Minute.ToString());
            sb.Append(System.DateTime.Now.Second.ToString());

            sb.Append(RandomData.Str(5));

            #endregion

            return (sb.ToString());
        }

        /// <summary>
        /// 设置记录Bug的路径
        /// </summary>
        /// <param name="text"></param>
        public static void SetComGameLog(string text)
        {
            StreamWriter sw;

            string strFile = "ComGameLog.txt";
            string strPath = "D:\\";
            try
            {
                // MapPath throws without a request context; the catch then keeps the log at D:\
                // plus the file name.
                strPath = System.Web.HttpContext.Current.Server.MapPath("/") + "\\" + strFile;
            }
            catch
            {
                strPath += strFile;
            }

            if (File.Exists(strPath))
            {
                sw = File.AppendText(strPath);
            }
            else
            {
                sw = File.CreateText(strPath);
            }
            sw.WriteLine(text);
            sw.Close();
        }

        public static bool IsInnerIP(string ipAddress)
        {
            bool isInnerIp = false;

            // Only the first segment is checked as an integer; an address with fewer than four
            // numeric parts can still throw in GetIpNum.
            string[] li = ipAddress.Split('.');

            if (Input.IsInteger(li[0]))
            {
                long ipNum = GetIpNum(li);

                long aBegin = GetIpNum("10.0.0.0");
                long aEnd = GetIpNum("10.255.255.255");

                long bBegin = GetIpNum("172.16.0.0");
                long bEnd = GetIpNum("172.31.255.255");

                long cBegin = GetIpNum("192.168.0.0");
                long cEnd = GetIpNum("192.168.255.255");

                isInnerIp = IsInner(ipNum, aBegin, aEnd) || IsInner(ipNum, bBegin, bEnd) || IsInner(ipNum, cBegin, cEnd) || ipAddress.Equals("127.0.0.1");
            }

            return isInnerIp;
        }

        private static long GetIpNum(string[] ipLi)
        {
            long a = int.Parse(ipLi[0]);
            long b = int.Parse(ipLi[1]);
            long c = int.Parse(ipLi[2]);
            long d = int.Parse(ipLi[3]);

            long ipNum = a * 256 * 256 * 256 + b * 256 * 256 + c * 256 + d;
            return ipNum;
        }

        private static long GetIpNum(string ipAddress)
        {
            string[] ip = ipAddress.Split('.');
            long a = int.Parse(ip[0]);
            long b = int.Parse(ip[1]);
            long c = int.Parse(ip[2]);
            long d = int.Parse(ip[3]);

            long ipNum = a * 256 * 256 * 256 + b * 256 * 256 + c * 256 + d;
            return ipNum;
        }

        private static bool IsInner(long userIp, long begin, long end)
        {
            // Both bounds are inclusive, so network and broadcast addresses of each range count as
            // inner.
            return (userIp >= begin) && (userIp <= end);
        }

        /// <summary>
        /// 字符串转化为16进制
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] StringToByte(string s)
        {
            // Every two characters form one byte, high nibble first; an odd trailing character is
            // ignored. E.g. "1A": '1' gives 1 and 'A' gives 10, so (1<<4)|10 = 26.
            byte[] b = new byte[s.Length / 2];
            char[] c = s.ToCharArray();
            for (int i = 0; i < s.Length / 2; i++)
            {
                b[i] = unchecked((byte)(
                    ((HexCharToNibble(c[2 * i]) << 4) & 0xF0)
                  | (HexCharToNibble(c[2 * i + 1]) & 0x0F)));
            }
            return b;
        }

        public static byte HexCharToNibble(char c)
        {
            byte b = (byte)c;
            // Codes below 65 ('A') are treated as digits and reduced by 48, the rest by 55, so 'F'
            // (70) gives 15 and '9' (57) gives 9.
            if (b < 65)
            {
                b -= 48;
            }
            else
                b -= 55;

            return b;
        }
    }
}
