using System;
using System.Data;
using System.Net;
using System.Net.Mail;

namespace BravoRo
{
    /// <summary>
    /// Sends e-mail through the SMTP account saved in SendSettings row 0 (SendMean 0) and logs the sends.
    /// </summary>
    public class clsEmailUtils
    {
        private clsDBLayer DBLayerCls = new clsDBLayer();

        public bool IsValidEmail(string email)
        {
            try
            {
                return new MailAddress(email).Address == email.Trim();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 0 sent, 1 sending failed, 2 settings missing or wrong, -1 nothing to send.
        /// </summary>
        public int SendEmail(MailMessage msg)
        {
            if (msg == null || msg.To.Count == 0)
            {
                return -1;
            }
            DataSet settings = DBLayerCls.GetSendSettings(0);
            if (settings == null || settings.Tables[0].Rows.Count == 0)
            {
                return 2;
            }
            object[] row = settings.Tables[0].Rows[0].ItemArray;
            return Send(msg, row[3].ToString(), row[0].ToString(), row[1].ToString(), row[2].ToString());
        }

        /// <summary>
        /// Sends a test message with the settings given (not yet saved): 0 sent, 1 sending failed, 2 settings wrong.
        /// </summary>
        public int CheckEmailSettings(string from, string to, string user, string password, string server)
        {
            if (!IsValidEmail(to))
            {
                return 2;
            }
            MailMessage msg = new MailMessage();
            msg.To.Add(to);
            msg.Subject = "בדיקת הגדרות דואר";
            msg.Body = "בדיקת הגדרות דואר";
            return Send(msg, from, user, password, server);
        }

        /// <summary>
        /// The server may carry a port after a colon; it is 25 otherwise.
        /// </summary>
        private int Send(MailMessage msg, string from, string user, string password, string server)
        {
            SmtpClient client;
            try
            {
                string[] hostPort = server.Trim().Split(':');
                if (hostPort[0].Length == 0 || !IsValidEmail(from))
                {
                    return 2;
                }
                msg.From = new MailAddress(from);
                msg.ReplyToList.Clear();
                msg.ReplyToList.Add(msg.From);
                client = new SmtpClient(hostPort[0], hostPort.Length > 1 ? Convert.ToInt32(hostPort[1]) : 25);
                if (user.Length > 0)
                {
                    client.Credentials = new NetworkCredential(user, password);
                }
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From clsEmailUtils.Send() - settings");
                return 2;
            }
            try
            {
                client.Send(msg);
                return 0;
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From clsEmailUtils.Send()");
                return 1;
            }
        }

        /// <summary>
        /// Logs a sent e-mail (send mean 0); the body is kept between BODY tags, as the send history reads it.
        /// </summary>
        public void LogEmailSend(int source, MailMessage msg, int custID)
        {
            string recipients = "";
            foreach (MailAddress adr in msg.To)
            {
                recipients += (recipients.Length > 0 ? ";" : "") + adr.Address;
            }
            string body = msg.Body;
            if (!body.Contains("<BODY>"))
            {
                body = "<BODY>" + body + "</BODY>";
            }
            DBLayerCls.LogInfoSend(0, source, recipients, body, DateTime.Now.ToString(), custID);
        }
    }
}
