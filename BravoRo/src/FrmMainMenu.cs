/*
 * Holds one database layer object and a trial flag, both set in the constructor, and hands them to
 * the screens it opens. Every button except backup and exit builds its screen, shows it modally
 * with ShowDialog so the menu waits until it closes, and disposes it through using. The database
 * layer goes to every screen, and the trial flag only to the customers and documents screens.
 * Backup runs from the menu itself and reports the result in a message box.
 */
using System;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// The main window: one button per screen.
    /// </summary>
    public partial class FrmMainMenu : Form
    {
        /// <summary>
        /// Several screens receive this field by ref, so a screen can replace the instance the menu
        /// keeps. A readonly field could not be passed by ref here.
        /// </summary>
        private clsDBLayer DBLayerCls;
        private bool m_IsTrial;

        public FrmMainMenu(clsDBLayer db, bool isTrial)
        {
            InitializeComponent();
            DBLayerCls = db;
            m_IsTrial = isTrial;
        }

        private void cmdVacancy_Click(object sender, EventArgs e)
        {
            using (FrmVacancyCtrl frm = new FrmVacancyCtrl(ref DBLayerCls, -1))
            {
                frm.ShowDialog();
            }
        }

        private void cmdReservation_Click(object sender, EventArgs e)
        {
            using (FrmReservation frm = new FrmReservation(ref DBLayerCls))
            {
                frm.ShowDialog();
            }
        }

        private void cmdCustomers_Click(object sender, EventArgs e)
        {
            using (FrmCustomers frm = new FrmCustomers(ref DBLayerCls, m_IsTrial))
            {
                frm.ShowDialog();
            }
        }

        private void cmdTaxDocs_Click(object sender, EventArgs e)
        {
            using (TaxDocsMenu frm = new TaxDocsMenu(DBLayerCls, m_IsTrial))
            {
                frm.ShowDialog();
            }
        }

        private void cmdUnits_Click(object sender, EventArgs e)
        {
            using (FrmUnitDef frm = new FrmUnitDef(-1, DBLayerCls, false))
            {
                frm.ShowDialog();
            }
        }

        private void cmdSaleItems_Click(object sender, EventArgs e)
        {
            using (FrmSaleListItem frm = new FrmSaleListItem(ref DBLayerCls))
            {
                frm.ShowDialog();
            }
        }

        private void cmdLists_Click(object sender, EventArgs e)
        {
            using (FrmDataLists frm = new FrmDataLists(ref DBLayerCls))
            {
                frm.ShowDialog();
            }
        }

        private void cmdBusinessDetails_Click(object sender, EventArgs e)
        {
            using (FrmBusinessDetails frm = new FrmBusinessDetails(ref DBLayerCls))
            {
                frm.ShowDialog();
            }
        }

        private void cmdBackup_Click(object sender, EventArgs e)
        {
            bool done;
            // An exception from the backup is logged through the same database layer and counted
            // as a failed backup. The user therefore always sees exactly one of the two messages.
            try
            {
                done = DBLayerCls.BackupDBFileWithZip();
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From cmdBackup_Click()");
                done = false;
            }
            if (done)
            {
                clsCommonLib.MsgBox("הגיבוי בוצע בהצלחה!", "גיבוי", MessageBoxIcon.Information);
            }
            else
            {
                clsCommonLib.MsgBox("חלה תקלה בביצוע הגיבוי!\nאנא נסו לבצע את הפעולה בשנית.", "גיבוי", MessageBoxIcon.Error);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
