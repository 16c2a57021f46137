using System;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// The details of a cheque payment: bank, branch, account, cheque number and sum.
    /// </summary>
    public partial class FrmCheckDetails : Form
    {
        public FrmCheckDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the given details (read-only unless editable); true and the entered details when approved.
        /// </summary>
        public bool LoadCheckDetailsDialog(bool editable, ref string bankNum, ref string branchNum, ref string accountNum, ref string checkNum, ref string total)
        {
            txtBankNum.Text = bankNum;
            txtBranchNum.Text = branchNum;
            txtAccountNum.Text = accountNum;
            txtCheckNum.Text = checkNum;
            txtTotal.Text = total;
            foreach (Control ctl in Controls)
            {
                if (ctl is TextBox)
                {
                    ((TextBox)ctl).ReadOnly = !editable;
                }
            }
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            bankNum = txtBankNum.Text;
            branchNum = txtBranchNum.Text;
            accountNum = txtAccountNum.Text;
            checkNum = txtCheckNum.Text;
            total = txtTotal.Text;
            return true;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            float sum;
            if (txtBankNum.Text.Length == 0 || txtBranchNum.Text.Length == 0 || txtAccountNum.Text.Length == 0 || txtCheckNum.Text.Length == 0
                || !float.TryParse(txtTotal.Text, out sum) || sum <= 0)
            {
                clsCommonLib.MsgBox("יש למלא את כל פרטי ההמחאה וסכום גדול מאפס", "פרטי המחאה", MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
