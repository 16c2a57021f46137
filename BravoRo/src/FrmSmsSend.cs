/*
 * Shows the given cell numbers and text for editing. On Send it passes the message to clsSMSUtils
 * with the numbers split on ';'. A 0 result logs the send with source 1, the raw number text and
 * the customer ID, then closes the form. Other results show an error message and keep the form
 * open.
 */
using System;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// Lets the user edit an SMS, sends it to the ';'-separated numbers and logs it for the customer (source 1, the customer card).
    /// </summary>
    public partial class FrmSmsSend : Form
    {
        private int m_CustID;

        public FrmSmsSend(string cellNumbers, string text, int custID)
        {
            InitializeComponent();
            m_CustID = custID;
            txtCellNumbers.Text = cellNumbers;
            txtMessage.Text = text;
        }

        private void cmdSend_Click(object sender, EventArgs e)
        {
            SendSms();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SendSms()
        {
            clsSMSUtils smsManager = new clsSMSUtils();
            Cursor.Current = Cursors.WaitCursor;
            // Split keeps empty entries and does not trim, e.g. "A;B;" gives three items, the last
            // one empty.
            int res = smsManager.SendSMS(txtMessage.Text, txtCellNumbers.Text.Split(';'));
            Cursor.Current = Cursors.Default;
            switch (res)
            {
                case 0:
                    // The log receives the unsplit number string as typed, not the split array
                    // sent above.
                    smsManager.LogSMSSend(1, txtCellNumbers.Text, txtMessage.Text, m_CustID);
                    clsCommonLib.MsgBox("הודעת ה SMS נשלחה בהצלחה!", "משלוח SMS", MessageBoxIcon.Information);
                    this.Close();
                    break;
                case 2:
                    clsCommonLib.MsgBox("תקלה בהגדרות למשלוח הודעת ה SMS\nאנא פנו למוקד התמיכה לעזרה", "משלוח SMS", MessageBoxIcon.Error);
                    break;
                case -1:
                    clsCommonLib.MsgBox("תקלה בהגדרות למשלוח הודעת ה SMS\nשם המשתמש או הסיסמה שגויים", "משלוח SMS", MessageBoxIcon.Error);
                    break;
                case -4:
                    clsCommonLib.MsgBox("תקלה בהגדרות למשלוח הודעת ה SMS\nמספר הטלפון שהוזן שגוי או אינו קיים", "משלוח SMS", MessageBoxIcon.Error);
                    break;
                // Any code not listed, including 1, gets the generic failure message.
                default:
                    clsCommonLib.MsgBox("תקלה בשליחת הודעת ה SMS\nאנא בדקו כי ההגדרות תקינות", "משלוח SMS", MessageBoxIcon.Error);
                    break;
            }
        }
    }
}
