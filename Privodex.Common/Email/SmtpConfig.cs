/*
 * Builds an SmtpMail from the XML mail settings file each time _SmtpMail is read, with no caching.
 * The file path is mapped through the current HTTP request, so the getter works only while a
 * request is being handled.
 */
using System;
using System.Xml;
using Privodex.Common.Config;
using Privodex.Common.Encryption;
using System.Web;

namespace Privodex.Common.Email
{
     /// <summary>
     /// 邮件信息配置类
    /// </summary>
    public class SmtpConfig
    {
        /// <summary>
        ///返回MailConfigBaseInfo类实例属性
        /// </summary>               
        public static Email.SmtpMail _SmtpMail
        {
            get
            {
                string strMailFilePath = HttpContext.Current.Request.MapPath(AppSetting.StrMailConfigPath);
                XmlDocument doc = new XmlDocument();
                doc.Load(strMailFilePath);

                Email.SmtpMail smtp = new Email.SmtpMail();
                // Uses the first SmtpMail element under SmtpMails; a missing node or child element
                // causes a NullReferenceException.
                XmlNode smtpNode = doc.SelectSingleNode("//SmtpMails/SmtpMail");
                smtp.Server = smtpNode["Server"].InnerText;//服务器
                smtp.Authentication = Convert.ToBoolean(smtpNode["Authentication"].InnerText);//认证
                smtp.User = smtpNode["User"].InnerText;//账户
                string strPass = smtpNode["Password"].InnerText;//密码
                // The password is stored encrypted in the file and decrypted with
                // DESEncrypt.Decrypt.
                smtp.Password = DESEncrypt.Decrypt(strPass);//获取解密密码
                smtp.Sender = smtpNode["Sender"].InnerText;//发件箱
                return smtp;
            }
        } 
    }
}
