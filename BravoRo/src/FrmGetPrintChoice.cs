using System;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// Asks what to do with a saved reservation: print it, send it by SMS, send it by e-mail.
    /// </summary>
    public partial class FrmGetPrintChoice : Form
    {
        public FrmGetPrintChoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the choices; on approval the flags take the ticked boxes, otherwise they stay as given.
        /// </summary>
        public void GetChoices(ref bool print, ref bool sms, ref bool email)
        {
            if (ShowDialog() != DialogResult.OK)
            {
                return;
            }
            print = chkPrint.Checked;
            sms = chkSMS.Checked;
            email = chkEmail.Checked;
        }
    }
}
