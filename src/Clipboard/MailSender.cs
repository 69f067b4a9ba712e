using System.Net.Mail;

namespace Clipboard
{
    /// <summary>
    /// Mails the password-recovery code. Server and sender come from the mail settings of the
    /// program's .config file.
    /// </summary>
    internal class MailSender
    {
        public void SendMail(string to, string code)
        {
            using (SmtpClient client = new SmtpClient())
            using (MailMessage message = new MailMessage())
            {
                message.To.Add(to);
                message.Subject = code;
                message.Body = code;
                client.Send(message);
            }
        }
    }
}
