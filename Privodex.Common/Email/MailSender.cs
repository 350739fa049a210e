/*
 * Sends HTML mail through System.Net.Mail and builds the HTML bodies for registration, password
 * and notice mails. Settings come from two sources. The static fields are read from appSettings
 * when the type is first used; the instance method SendMails passes them to sendMail. The XML mail
 * file is read through SmtpConfig._SmtpMail on each call to the three-argument SendMail, and so
 * also on each SendMailToUsers recipient. Every send is synchronous, so a failure surfaces as an
 * exception to the caller. The body builders concatenate strings, using site name and URL from
 * SiteInfoConfig._WebSetting and a date footer.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Configuration;
using System.Web;
using Privodex.Common.Encryption;
using Privodex.Common.Config;


namespace Privodex.Common.Email
{
    /// <summary>
    /// 邮件发送类
    /// </summary>
    public class MailSender
    {
        private static readonly string smtpServer = ConfigurationManager.AppSettings["SmtpServer"];
        private static readonly string userName = ConfigurationManager.AppSettings["UserName"];
        private static readonly string pwd = ConfigurationManager.AppSettings["Pwd"];
        /// <summary>
        /// Convert.ToInt32 gives 0 for a missing SmtpPort key and throws for a non-numeric one,
        /// which appears as a TypeInitializationException on first use of MailSender.
        /// </summary>
        private static readonly int smtpPort = Convert.ToInt32(ConfigurationManager.AppSettings["SmtpPort"]);
        private static readonly string authorName = ConfigurationManager.AppSettings["AuthorName"];
        /// <summary>
        /// Comma-separated recipient list used by SendMails.
        /// </summary>
        private static readonly string to = ConfigurationManager.AppSettings["To"];

        /// <summary>
        /// 发起邮件邮件
        /// </summary>
        /// <param name="smtpserver">smtp服务器地址</param>
        /// <param name="userName">发件人邮箱账号</param>
        /// <param name="pwd">发件人邮箱账号密码</param>
        /// <param name="nickName">发件人邮箱昵称</param>
        /// <param name="strfrom">发件邮件地址</param>
        /// <param name="strto">收件邮件地址</param>
        /// <param name="subj">邮件标题</param>
        /// <param name="bodys">邮件内容</param>
        /// <param name="enablessl">SSL(1 是使用，0 否)，有些smtp需要使用SSL链接，如126网易邮箱(25 端口不支持SSL 使用非标准端口465）</param>
        public static void sendMail(string smtpserver, int enablessl, string userName, string pwd, string nickName, string strfrom, string strto, string subj, string bodys)
        {
            //创建邮件
            SmtpClient client = new SmtpClient();
            // No port is assigned here, so the client keeps its default.
            client.DeliveryMethod = SmtpDeliveryMethod.Network;
            client.Host = smtpserver;
            client.Credentials = new NetworkCredential(userName, pwd);
            // Only the exact value 1 turns SSL on; any other number leaves it off.
            if (enablessl == 1)
            {
                client.EnableSsl = true;
            }
            //邮件地址
            MailAddress fromAddress = new MailAddress(strfrom, nickName);
            MailAddress toAddress = new MailAddress(strto);
            MailMessage mm = new MailMessage(fromAddress, toAddress);
            mm.Subject = subj;
            mm.Body = bodys;
            // Body uses Encoding.Default, the platform's default code page; the subject encoding
            // is left unset.
            mm.BodyEncoding = Encoding.Default;
            mm.IsBodyHtml = true;
            mm.Priority = MailPriority.Normal;
            //邮件函数执行开始
            client.Send(mm);
        }
        public static void SendMail(SmtpMail smtpMail, string recipient, string subject, string body, bool isBodyHtml, Encoding encoding, bool isAuthentication, params string[] files)
        {
            // Only the host is given; the port stays at the client's default.
            SmtpClient sc = new SmtpClient(smtpMail.Server);
            MailMessage mailMessage = new MailMessage(smtpMail.Sender, recipient);
            mailMessage.IsBodyHtml = isBodyHtml;
            mailMessage.SubjectEncoding = encoding;
            mailMessage.BodyEncoding = encoding;
            mailMessage.Subject = subject;
            mailMessage.Body = body;
            mailMessage.Attachments.Clear();
            // Each entry is a file path opened as an attachment; a null or empty array means no
            // attachments.
            if ((files != null) && (files.Length > 0))
            {
                for (int i = 0; i < files.Length; i++)
                {
                    Attachment attachment = new Attachment(files[i]);
                    mailMessage.Attachments.Add(attachment);
                }
            }
            // Credentials are attached only when isAuthentication is true.
            if (isAuthentication)
            {
                sc.Credentials = new NetworkCredential(smtpMail.User, smtpMail.Password);
            }
            sc.Send(mailMessage);
            mailMessage.Dispose();
            sc.Dispose();
        }
        public static void SendMail(string recipient, string subject, string body)
        {
            // Reads the XML mail settings again on every call, sends as HTML with
            // Encoding.Default, passes true for authentication so the file's user and password are
            // used, and attaches nothing.
            SendMail(SmtpConfig._SmtpMail, recipient, subject, body, true, Encoding.Default, true, null);
        }
        public static void SendMailToUsers(string strMailToList, string subject, string body)
        {
            // A list of two addresses gives two separate messages. An empty entry, e.g. from a
            // trailing comma, reaches MailMessage, which rejects an empty address.
            string[] strList = strMailToList.Split(new char[] { ',' });
            foreach (string strItem in strList)
            {
                SendMail(strItem, subject, body);
                // Blocks the calling thread for six seconds after every message, the last one
                // included, so three recipients take at least 18 seconds.
                System.Threading.Thread.Sleep(6000);
            }
        }
        /// <summary>
        /// Instance method over the appSettings values. It sends from the UserName account with
        /// AuthorName as the display name and SSL off, one message per address.
        /// </summary>
        public void SendMails(string subject, string body)
        {
            // The To setting goes through StringPlus.ToDBC and is then split on ',' by
            // StringPlus.GetSubStringList.
            string[] mailArray = StringPlus.GetSubStringList(StringPlus.ToDBC(to), ',');
            foreach (string mail in mailArray)
            {
                sendMail(smtpServer, 0, userName, pwd, authorName, userName, mail, subject, body);
            }
        }

        public static string GetAfterUserRegisterBody(string userName,string inviteId,string mail)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<body style=\"font-size:10pt\">");
            sb.Append("<div style=\"font-size:10pt; font-weight:bold\">尊敬的用户 "+userName+" 您好：</div>");
            sb.Append("<br/>");
            // The activation link carries the mail argument as verifycode. SiteUrl is joined
            // directly to "aspx/...", so it needs a trailing slash.
            sb.Append("<div>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; 感谢您的注册，欢迎来到"+ SiteInfoConfig._WebSetting.SiteName + "乐园，请点击此处激活您的账号：<a href='" + SiteInfoConfig._WebSetting.SiteUrl + "aspx/Pub/UsersRegisterVerify.aspx?verifycode=" + mail + "'><font size=\"3\" color=\"#6699cc\">"+ SiteInfoConfig._WebSetting.SiteName + "</font></a></div>");
            sb.Append("<br/><br/>");
            sb.Append("<div>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; 也可以直接在url中输入网址下面的网址 " + SiteInfoConfig._WebSetting.SiteUrl + "aspx/Pub/UsersRegisterVerify.aspx?verifycode=" + mail + " 激活账户</div>");
            sb.Append("<br/>");
            sb.Append("<div>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; 如有任何疑问，欢迎致青松工作室Email:contact@mail.example,qq:123456789，我们将热情为您解答。</div>");
            sb.Append("<br/><br/><br/>");
            sb.Append("<div style=\"text-align:center\">这里是您的乐园，送给那些喜欢挑战生命的人--<a href='" + SiteInfoConfig._WebSetting.SiteUrl + "' target='_blank'>" + SiteInfoConfig._WebSetting.SiteName + "</a></div>");
            // Footer shows year, month and day from server local time, without zero padding.
            sb.Append("<div style=\"text-align:center\">" + DateTime.Now.Year.ToString()+"年"+DateTime.Now.Month.ToString()+"月"+ DateTime.Now.Day.ToString() + "号</div></body>");
            return sb.ToString();
        }

        public static string GetModifyUserPwdBody(string strUserName, string strUPwd)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<body style=\"font-size:10pt\">");
            sb.Append("<div style=\"font-size:10pt; font-weight:bold\">尊敬的用户" + strUserName + ", 您好：</div>");
            sb.Append("<br/>");
            sb.Append("<div>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; 欢迎来到" + SiteInfoConfig._WebSetting.SiteName + "乐园！<a href='" + SiteInfoConfig._WebSetting.SiteUrl + "'><font size=\"3\" color=\"#6699cc\">" + SiteInfoConfig._WebSetting.SiteName + "</font></a></div>");
            sb.Append("<br/><br/>");
            // strUPwd is written into the body exactly as given.
            sb.Append("<div>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; 您当前账号密码是：" + strUPwd + "&nbsp;&nbsp;&nbsp;请您及时修改密码，该邮件也有可能是其他人索取密码时填写您的邮箱造成的系统对您账号的安全提醒！ </div>");
            sb.Append("<br/>");
            sb.Append("<div>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; 如有任何疑问，欢迎联系青松工作室官方服务人员，我们将热情为您解答。</div>");
            sb.Append("<br/><br/><br/>");
            sb.Append("<div style=\"text-align:center\">这里是您的乐园，送给那些喜欢挑战生命的人--<a href='" + SiteInfoConfig._WebSetting.SiteUrl + "' target='_blank'>" + SiteInfoConfig._WebSetting.SiteName + "</a></div>");
            sb.Append("<div style=\"text-align:center\">" + DateTime.Now.Year.ToString() + "年" + DateTime.Now.Month.ToString() + "月" + DateTime.Now.Day.ToString() + "号</div></body>");
            return sb.ToString();
        }

        public static string GetCallPoliceBody(string strTitle, string strContent)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<body style=\"font-size:10pt\">");
            sb.Append("<div style=\"font-size:10pt; font-weight:bold\">" + strTitle + "</div>");
            sb.Append("<br/>");
            sb.Append("<div>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; 欢迎来到" + SiteInfoConfig._WebSetting.SiteName + "乐园！<a href='" + SiteInfoConfig._WebSetting.SiteUrl + "'><font size=\"3\" color=\"#6699cc\">" + SiteInfoConfig._WebSetting.SiteName + "</font></a></div>");
            sb.Append("<br/><br/>");
            // strContent is inserted as raw HTML inside a div.
            sb.Append("<div>" + strContent+ "</div>");
            sb.Append("<br/><br/>");
            // Contact email and phone come from the site settings, not from the arguments.
            sb.Append("<div>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; 用户邮箱：" + SiteInfoConfig._WebSetting.WebEmail + "</div>");
            sb.Append("<br/>");
            sb.Append("<div>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; 用户电话："+ SiteInfoConfig._WebSetting.WebTel + "</div>");
            sb.Append("<br/><br/><br/>");
            sb.Append("<div style=\"text-align:center\">这里是您的乐园，送给那些喜欢挑战生命的人--<a href='" + SiteInfoConfig._WebSetting.SiteUrl + "' target='_blank'>" + SiteInfoConfig._WebSetting.SiteName + "</a></div>");
            sb.Append("<div style=\"text-align:center\">" + DateTime.Now.Year.ToString() + "年" + DateTime.Now.Month.ToString() + "月" + DateTime.Now.Day.ToString() + "号</div></body>");
            return sb.ToString();
        }
    }
}
