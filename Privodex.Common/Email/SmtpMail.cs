/*
 * Holds one SMTP account's settings, filled by SmtpConfig and read by MailSender.SendMail.
 */
namespace Privodex.Common.Email
{
    public class SmtpMail
    {
        private string _server;
        private bool _authentication;
        private string _user;
        private string _sender;
        /// <summary>
        /// Holds the decrypted password once SmtpConfig has set it from the file.
        /// </summary>
        private string _password;

        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }

        public bool Authentication
        {
            get { return _authentication; }
            set { _authentication = value; }
        }

        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        public string Sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
    }
}
