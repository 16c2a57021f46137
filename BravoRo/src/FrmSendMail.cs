/*
 * Takes an address, subject, HTML body and optional attachment path from the caller and lets the
 * user edit them. On Send it validates the address, builds a MailMessage and hands it to
 * clsEmailUtils. Only a 0 result logs the send under the source number and customer ID given at
 * construction, sets the flag that EmailSent returns, and closes the form. Other results show an
 * error and leave the form open for another attempt.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// Lets the user edit an e-mail (address, subject, HTML body, attachment), sends it and logs it by its source.
    /// </summary>
    public partial class FrmSendMail : Form
    {
        private int m_CustID;
        private int m_SourceForm;
        /// <summary>
        /// Set only after a 0 send result, so after the dialog closes the caller can tell a
        /// completed send from a cancel through EmailSent.
        /// </summary>
        private bool m_EmailSent = false;

        /// <summary>
        /// From the customer card: send source 1.
        /// </summary>
        public FrmSendMail(string to, string subject, string htmlBody, int custID)
            : this(to, subject, htmlBody, custID, "", 1)
        {
        }

        /// <summary>
        /// The four-argument constructor chains here with an empty attachment path and source 1. An
        /// empty path means SendMail adds no attachment.
        /// </summary>
        public FrmSendMail(string to, string subject, string htmlBody, int custID, string attachmentPath, int sourceForm)
        {
            InitializeComponent();
            m_CustID = custID;
            m_SourceForm = sourceForm;
            txtTo.Text = to;
            txtSubject.Text = subject;
            htmlTxtBody.Text = htmlBody;
            txtAttachment.Text = attachmentPath;
        }

        public bool EmailSent()
        {
            return m_EmailSent;
        }

        private void cmdSend_Click(object sender, EventArgs e)
        {
            SendMail();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SendMail()
        {
            clsEmailUtils emailUtl = new clsEmailUtils();
            // The check runs before any MailMessage is built, so an invalid address returns with
            // nothing created.
            if (!emailUtl.IsValidEmail(txtTo.Text))
            {
                clsCommonLib.MsgBox("הכתובת למשלוח הדואר האלקטרוני אינה תקינה\nאנא תקנו את הכתובת", "משלוח דואר", MessageBoxIcon.Error);
                return;
            }
            MailMessage msg = new MailMessage();
            // The address is trimmed here, while IsValidEmail received the untrimmed text.
            msg.To.Add(txtTo.Text.Trim());
            msg.Subject = txtSubject.Text;
            msg.Body = htmlTxtBody.Text;
            msg.IsBodyHtml = true;
            try
            {
                if (txtAttachment.Text.Length > 0)
                {
                    // Attachment opens the file by path, so a missing or unreadable file throws
                    // here. The catch below logs it, shows a message and abandons the send.
                    msg.Attachments.Add(new Attachment(txtAttachment.Text));
                }
            }
            catch (Exception ex)
            {
                new clsDBLayer().LogErr(ex, "From FrmSendMail.SendMail()");
                clsCommonLib.MsgBox("הקובץ המצורף אינו קיים במחשב\nאנא בדקו את הקובץ המצורף", "משלוח דואר", MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            int res = emailUtl.SendEmail(msg);
            Cursor.Current = Cursors.Default;
            // Results other than 0, 1 and 2 match no case, so they show no message and log
            // nothing.
            switch (res)
            {
                case 1:
                    clsCommonLib.MsgBox("תקלה בשליחת הדואר האלקטרוני\nאנא בדקו כי הכתובת למשלוח הינה תקינה", "משלוח דואר", MessageBoxIcon.Error);
                    break;
                case 2:
                    clsCommonLib.MsgBox("תקלה בהגדרות למשלוח דואר אלקטרוני\nאנא פנו למוקד התמיכה לעזרה", "משלוח דואר", MessageBoxIcon.Error);
                    break;
                case 0:
                    emailUtl.LogEmailSend(m_SourceForm, msg, m_CustID);
                    m_EmailSent = true;
                    clsCommonLib.MsgBox("הדואר האלקטרוני נשלח בהצלחה!", "משלוח דואר", MessageBoxIcon.Information);
                    break;
            }
            msg.Dispose();
            // Closing only on success keeps the user's edits on screen for a retry after any
            // failure.
            if (m_EmailSent)
            {
                this.Close();
            }
        }
    }
}
