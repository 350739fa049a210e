/*
 * Tests the site's mail sender against an in-process SMTP server listening on loopback port 25.
 * SmtpSink takes connections one at a time on a background thread, answers each command the sender
 * issues, and records the envelope, data and sign-in of every message. Each test creates a sink,
 * sends, checks the recorded Mails and then disposes the sink, which stops the listener so the
 * next test can bind the port. The config-based overloads are expected to use the example site's
 * sender and credentials. The last test checks the bodies' text and links without sending
 * anything.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Privodex.Common.Email;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// An SMTP server on loopback port 25, where the site's mail settings send, that takes every
    /// mail and keeps it.
    /// </summary>
    public sealed class SmtpSink : IDisposable
    {
        /// <summary>
        /// One captured message: envelope sender and recipients as sent, angle brackets included,
        /// the DATA lines joined by Environment.NewLine, and the sign-in as user:password, or null
        /// when the client did not sign in.
        /// </summary>
        public class Mail
        {
            public string From;
            public List<string> To = new List<string>();
            public string Data;
            public string Auth;
        }

        /// <summary>
        /// Because the port is fixed, only one sink can listen at a time.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 25);
        /// <summary>
        /// Filled on the server thread under lock(Mails); tests read it after the send call has
        /// returned.
        /// </summary>
        public readonly List<Mail> Mails = new List<Mail>();

        public SmtpSink()
        {
            listener.Start();
            // A background thread does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Clients are served strictly one after another, never in parallel.
        /// </summary>
        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    // Dispose stops the listener, which makes AcceptTcpClient throw and ends this
                    // loop.
                    return;
                }
                using (client)
                {
                    var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                    // SMTP lines end in CRLF, and AutoFlush sends each reply at once so the client
                    // is not left waiting.
                    var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                    writer.WriteLine("220 localhost");
                    var mail = new Mail();
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The verb is the first space-separated word, upper-cased so that
                        // lower-case commands still match.
                        string verb = line.Split(' ')[0].ToUpperInvariant();
                        if (verb == "EHLO")
                        {
                            // Advertises the two sign-in methods handled below. Only the last line
                            // uses a space after 250, which ends the multi-line reply.
                            writer.WriteLine("250-localhost");
                            writer.WriteLine("250 AUTH LOGIN PLAIN");
                        }
                        else if (verb == "AUTH" && line.ToUpperInvariant().StartsWith("AUTH LOGIN"))
                        {
                            // LOGIN exchange: two prompts, each answered by one base64 line, first
                            // the user and then the password.
                            writer.WriteLine("334 VXNlcm5hbWU6");
                            string user = Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine()));
                            writer.WriteLine("334 UGFzc3dvcmQ6");
                            mail.Auth = user + ":" + Encoding.UTF8.GetString(Convert.FromBase64String(reader.ReadLine()));
                            writer.WriteLine("235 OK");
                        }
                        else if (verb == "AUTH")
                        {
                            // Any other AUTH is treated as PLAIN with the credentials on the same
                            // line. The third word is base64 of three NUL-separated fields, so
                            // parts[1] and parts[2] are the user and password.
                            string[] parts = Encoding.UTF8.GetString(Convert.FromBase64String(line.Split(' ')[2])).Split('\0');
                            mail.Auth = parts[1] + ":" + parts[2];
                            writer.WriteLine("235 OK");
                        }
                        else if (verb == "MAIL")
                        {
                            // Keeps everything after the colon, so "MAIL FROM:<a@b>" gives
                            // "<a@b>"; that is why the tests compare with brackets.
                            mail.From = line.Substring(line.IndexOf(':') + 1).Trim();
                            writer.WriteLine("250 OK");
                        }
                        else if (verb == "RCPT")
                        {
                            mail.To.Add(line.Substring(line.IndexOf(':') + 1).Trim());
                            writer.WriteLine("250 OK");
                        }
                        else if (verb == "DATA")
                        {
                            writer.WriteLine("354 go on");
                            var data = new StringBuilder();
                            // Reads up to the lone "." terminator. A lone "." inside the data must
                            // arrive dot-stuffed, and any stuffed line is kept as sent.
                            while ((line = reader.ReadLine()) != null && line != ".")
                            {
                                data.AppendLine(line);
                            }
                            mail.Data = data.ToString();
                            // The mail is recorded before the 250 reply, so it is already in Mails
                            // when the client's send returns.
                            lock (Mails)
                            {
                                Mails.Add(mail);
                            }
                            // The next message on the same connection starts empty but keeps the
                            // sign-in, which happens only once per session.
                            mail = new Mail { Auth = mail.Auth };
                            writer.WriteLine("250 OK");
                        }
                        else if (verb == "QUIT")
                        {
                            writer.WriteLine("221 bye");
                            break;
                        }
                        else
                        {
                            // Any other command, such as RSET, just gets 250.
                            writer.WriteLine("250 OK");
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            // Stops accepting connections, and the server thread exits on the resulting exception.
            listener.Stop();
        }
    }

    public class MailTests
    {
        public MailTests()
        {
            // Sets up the site request that the config-based overloads read.
            TestSite.Request();
        }

        [Fact]
        public void SendMailDeliversTheMessage()
        {
            using (var sink = new SmtpSink())
            {
                MailSender.sendMail("localhost", 0, "site@localhost", "secret", "Site", "site@localhost", "user@localhost", "Hello", "<b>body</b>");
                SmtpSink.Mail mail = sink.Mails.Single();
                Assert.Equal("<site@localhost>", mail.From);
                Assert.Equal(new[] { "<user@localhost>" }, mail.To);
                Assert.Contains("Subject: Hello", mail.Data);
                Assert.Contains("text/html", mail.Data);
                Assert.Equal("site@localhost:secret", mail.Auth);
            }
        }

        [Fact]
        public void SendMailWithAttachmentSignsInWhenAsked()
        {
            string attachment = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(attachment, "attached text");
            var smtp = new SmtpMail { Server = "localhost", User = "u@localhost", Password = "pw", Sender = "s@localhost" };
            using (var sink = new SmtpSink())
            {
                // The bool after the encoding decides sign-in: true sends the credentials, and
                // false sends none, as Mails[1].Auth being null shows.
                MailSender.SendMail(smtp, "r@localhost", "Report", "see file", false, Encoding.UTF8, true, attachment);
                MailSender.SendMail(smtp, "r@localhost", "Plain", "no sign in", false, Encoding.UTF8, false);
                Assert.Equal("u@localhost:pw", sink.Mails[0].Auth);
                Assert.Contains(Path.GetFileName(attachment), sink.Mails[0].Data);
                // The attachment's content is expected in base64 within the data.
                Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("attached text")), sink.Mails[0].Data);
                Assert.Null(sink.Mails[1].Auth);
            }
        }

        [Fact]
        public void SendMailUsesTheSitesEmailConfig()
        {
            using (var sink = new SmtpSink())
            {
                MailSender.SendMail("member@localhost", "Welcome", "body");
                SmtpSink.Mail mail = sink.Mails.Single();
                Assert.Equal("<site@localhost>", mail.From);
                Assert.Equal("site@localhost:secret", mail.Auth);
                Assert.Equal(new[] { "<member@localhost>" }, mail.To);
            }
        }

        [Fact]
        public void SendMailToUsersSendsOneMailEachAddress()
        {
            using (var sink = new SmtpSink())
            {
                // A comma-separated list is expected to produce one message per address, each with
                // a single recipient, in the listed order.
                MailSender.SendMailToUsers("a@localhost,b@localhost", "News", "body");
                Assert.Equal(new[] { "<a@localhost>", "<b@localhost>" }, sink.Mails.Select(m => m.To.Single()));
            }
        }

        [Fact]
        public void SendMailsSendsToTheConfiguredAddresses()
        {
            using (var sink = new SmtpSink())
            {
                // The recipients come from the site configuration, not from arguments.
                new MailSender().SendMails("Alert", "body");
                Assert.Equal(new[] { "<admin@localhost>", "<webmaster@localhost>" }, sink.Mails.Select(m => m.To.Single()));
                Assert.All(sink.Mails, m => Assert.Equal("site@localhost:secret", m.Auth));
                Assert.Contains("Example Site", sink.Mails[0].Data);
            }
        }

        [Fact]
        public void BodiesCarryTheSitesNameAndUrl()
        {
            // Bodies are built from the site's name and URL; the verify link ends with the third
            // argument as verifycode.
            string register = MailSender.GetAfterUserRegisterBody("tom", "1", "tom@localhost");
            Assert.Contains("欢迎来到Example Site乐园", register);
            Assert.Contains("http://localhost:8080/aspx/Pub/UsersRegisterVerify.aspx?verifycode=tom@localhost", register);
            string password = MailSender.GetModifyUserPwdBody("tom", "pw123");
            Assert.Contains("您当前账号密码是：pw123", password);
            Assert.Contains("<a href='http://localhost:8080/'", password);
            string police = MailSender.GetCallPoliceBody("Title", "Content");
            Assert.Contains("用户电话：000-0000000", police);
            Assert.Contains(">Example Site</a>", police);
        }
    }
}
