/*
 * Shows one modal menu whose buttons each open a documents screen as a dialog, handing it the
 * database layer and trial flag this menu was built with. Each handler creates its screen, blocks
 * until that screen closes and then disposes it, so this menu runs only one screen at a time.
 * LockCustomersButton only helps if it is called before the user can click, for example right
 * after construction.
 */
using System;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// The tax documents menu: one button per documents screen.
    /// </summary>
    public partial class TaxDocsMenu : Form
    {
        private clsDBLayer DBLayerCls;
        private bool m_IsTrial;

        public TaxDocsMenu(clsDBLayer db, bool isTrial)
        {
            InitializeComponent();
            DBLayerCls = db;
            m_IsTrial = isTrial;
        }

        /// <summary>
        /// Opened from the customer card: its customers button would open a second card.
        /// </summary>
        public void LockCustomersButton()
        {
            cmdCustomers.Enabled = false;
        }

        private void cmdCustomers_Click(object sender, EventArgs e)
        {
            // Passed by ref, so FrmCustomers can replace the layer that this menu keeps using for
            // its later buttons.
            using (FrmCustomers frm = new FrmCustomers(ref DBLayerCls, m_IsTrial))
            {
                frm.ShowDialog();
            }
        }

        private void cmdInvoiceReceipts_Click(object sender, EventArgs e)
        {
            using (FrmInvoiceReceiptList frm = new FrmInvoiceReceiptList(DBLayerCls, m_IsTrial))
            {
                frm.ShowDialog();
            }
        }

        private void cmdCreditBilling_Click(object sender, EventArgs e)
        {
            // Opens the same screen as cmdMasavBilling_Click; the two differ only in the second
            // argument, 1 here and 2 there.
            using (FrmCustomersBilling frm = new FrmCustomersBilling(ref DBLayerCls, 1, -1))
            {
                frm.ShowDialog();
            }
        }

        private void cmdMasavBilling_Click(object sender, EventArgs e)
        {
            using (FrmCustomersBilling frm = new FrmCustomersBilling(ref DBLayerCls, 2, -1))
            {
                frm.ShowDialog();
            }
        }

        private void cmdOpenFormat_Click(object sender, EventArgs e)
        {
            using (FrmOpenFormat frm = new FrmOpenFormat(ref DBLayerCls))
            {
                frm.ShowDialog();
            }
        }
    }
}
