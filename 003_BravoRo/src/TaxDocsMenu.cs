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

        private void cmdInvoiceReceipts_Click(object sender, EventArgs e)
        {
            new FrmInvoiceReceiptList(DBLayerCls, m_IsTrial).ShowDialog();
        }

        private void cmdOpenFormat_Click(object sender, EventArgs e)
        {
            new FrmOpenFormat(ref DBLayerCls).ShowDialog();
        }
    }
}
