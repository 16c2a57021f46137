using System;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// Asks how a table is to be output: 0 cancelled, 1 printed, 2 exported to Excel.
    /// </summary>
    public partial class FrmGetExportChoice : Form
    {
        private int m_Choice = 0;

        public FrmGetExportChoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The same choice with other texts: the question, the second output's button and the caption.
        /// </summary>
        protected FrmGetExportChoice(string question, string secondChoice, string caption) : this()
        {
            this.lblQuestion.Text = question;
            this.cmdExcel.Text = secondChoice;
            this.Text = caption;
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

        private void cmdExcel_Click(object sender, EventArgs e)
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
