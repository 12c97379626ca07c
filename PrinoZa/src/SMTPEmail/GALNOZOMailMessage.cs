using System.Collections.Generic;
using System.Configuration;
using System.Net.Mail;
using System.Net.Sockets;

namespace PrinoZa.SMTPEmail
{
    /// <summary>
    /// A documentation mail, sent through the SMTP server named by <see cref="SmtpHost"/> and
    /// <see cref="SmtpPort"/>. The passcode is kept as given; nothing is decoded from it.
    /// </summary>
    public class GALNOZOMailMessage
    {
        /// <summary>
        /// The SMTP server: the appSettings entries "SmtpHost" and "SmtpPort" when the program's
        /// configuration has them. The code names no server, so the default is this machine.
        /// </summary>
        public static string SmtpHost = ConfigurationManager.AppSettings["SmtpHost"] ?? "localhost";
        public static int SmtpPort = int.Parse(ConfigurationManager.AppSettings["SmtpPort"] ?? "25");
        public static string SenderAddress = "deragger-config@localhost";

        private List<string> recipients;
        private string subject;
        private string body;
        private List<FileAndMD5Hash> attachments;
        private string passcode;

        public GALNOZOMailMessage(string _passcode)
            : this(new List<string>(), string.Empty, string.Empty, new List<FileAndMD5Hash>(), _passcode)
        {
        }

        public GALNOZOMailMessage(List<string> _recipients, string _subject, string _body, List<FileAndMD5Hash> _attachments, string _passcode)
        {
            recipients = _recipients;
            subject = _subject;
            body = _body;
            attachments = _attachments;
            passcode = _passcode;
        }

        /// <summary>
        /// True when the SMTP server accepts a connection.
        /// </summary>
        public bool IsConnectedToSmtpServer()
        {
            try
            {
                using (TcpClient client = new TcpClient(SmtpHost, SmtpPort))
                {
                    return client.Connected;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the mail with its attachments to every recipient; a failure throws.
        /// </summary>
        public void SendToServiceEmail()
        {
            using (MailMessage message = new MailMessage())
            using (SmtpClient client = new SmtpClient(SmtpHost, SmtpPort))
            {
                message.From = new MailAddress(SenderAddress);
                foreach (string recipient in recipients)
                {
                    message.To.Add(recipient);
                }
                message.Subject = subject;
                message.Body = body;
                foreach (FileAndMD5Hash attachment in attachments)
                {
                    message.Attachments.Add(new Attachment(attachment.FileName));
                }
                client.Send(message);
            }
        }
    }
}
