/*
 * Sends mail through System.Web.Mail. The constructor sets the SMTP server on the static
 * SmtpMail.SmtpServer, so the setting applies to every later send in the process, not only this
 * instance. SendMail builds a message with optional file attachments, an HTML or text body, a
 * display-name sender and a Reply-To header, and returns true on success.
 */
using System;

namespace IxnoDex
{
	public class Mail
	{
        public Mail(string SmtpServer)
        {
            System.Web.Mail.SmtpMail.SmtpServer = SmtpServer;
        }

        public bool SendMail(string To, string Subject, string Message, string[] Attachments, bool HTML, string From, string FromDisplay, string ReplyTo)
        {
            try
            {
                System.Web.Mail.MailAttachment ma = null;
                System.Web.Mail.MailMessage mm = new System.Web.Mail.MailMessage();
                mm.To = To;
                mm.Subject = Subject;
                mm.Body = Message;

                if (Attachments != null)
                {
                    foreach (string Attachment in Attachments)
                    {
                        ma = new System.Web.Mail.MailAttachment(Attachment);
                        mm.Attachments.Add(ma);
                    }
                }

                if (HTML)
                    mm.BodyFormat = System.Web.Mail.MailFormat.Html;
                else
                    mm.BodyFormat = System.Web.Mail.MailFormat.Text;

                // An empty FromDisplay sends the bare address; otherwise the sender becomes
                // "Display" <address>.
                if (FromDisplay != "")
                    mm.From = "\"" + FromDisplay + "\" <" + From + ">";
                else
                    mm.From = From;

                // An empty ReplyTo adds no Reply-To header.
                if (ReplyTo != "")
                    mm.Headers.Add("Reply-To", ReplyTo);

                System.Web.Mail.SmtpMail.Send(mm);
            }
            catch (Exception ex)
            {
                // Every exception makes SendMail return false. Only an exception whose message is
                // exactly this text also shows an error dialog.
                if (ex.Message == "Could not access 'CDO.Message' object.")
                    System.Windows.Forms.MessageBox.Show("Neispravan mail server ili nemate prava pristupa tj. slanja mailova preko istog.", "Greška", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

	}
}
