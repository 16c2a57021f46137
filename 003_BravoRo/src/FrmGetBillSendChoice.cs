using System;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// Asks how the billing documents are sent: 0 cancelled, 1 printed, 2 e-mailed.
    /// </summary>
    public partial class FrmGetBillSendChoice : Form
    {
        private int m_Choice = 0;

        public FrmGetBillSendChoice()
        {
            InitializeComponent();
        }

        public int GetChoices()
        {
            this.ShowDialog();
            return m_Choice;
        }

        private void cmdPrint_Click(object sender, EventArgs e)
        {
            m_Choice = 1;
            this.Close();
        }

        private void cmdEmail_Click(object sender, EventArgs e)
        {
            m_Choice = 2;
            this.Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
