/*
 * Handles the customer screen's search boxes, its documents tab and its recurring-billing tab.
 * Field search and full-text search both build DataView RowFilter expressions through LikeFilter
 * and apply them with FilterCustomers to the table bound to GridCustomers. The documents tab loads
 * the current custID's documents, styles each row by DocStatus and totals amounts by Type.
 * LoadBillingData fills the billing controls and sets m_HasBillingRecord and m_BillingType, and
 * SaveBillingData reads both to choose update or insert and card or bank fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EncryptDecrypt;

namespace BravoRo
{
    public partial class FrmCustomers : Form
    {
        private void cmdSearchFocused_Click(object sender, EventArgs e)
        {
            string[] conds =
            {
                LikeFilter(new[] { "שם משפחה" }, txtSearchCustLastName.Text),
                LikeFilter(new[] { "שם פרטי" }, txtSearchCustFirstName.Text),
                LikeFilter(new[] { "כתובת" }, txtSearchCustAddress.Text),
                LikeFilter(new[] { "ישוב" }, txtSearchCustCity.Text),
                LikeFilter(new[] { "טלפון", "נייד", "פקס", "טלפון אחר" }, txtSearchCustPhones.Text)
            };
            // Empty fields give "" and are dropped before joining, so last name "Cohen" plus city
            // "Haifa" gives two parenthesised groups joined by AND. If every box is empty the
            // filter is "", which shows all rows.
            FilterCustomers(string.Join(" AND ", conds.Where(c => c.Length > 0)));
        }

        private void cmdCleanSearchData_Click(object sender, EventArgs e)
        {
            // Group 1 is the field search boxes; any other value clears only the full-text box.
            CleanSearchData(1);
        }

        private void cmdCleanFullSearch_Click(object sender, EventArgs e)
        {
            CleanSearchData(2);
        }

        /// <summary>
        /// Searches every column of the bound table, hidden ones included. Nothing happens when the
        /// grid isn't bound to a DataTable.
        /// </summary>
        private void FullTextSearch(string txt)
        {
            DataTable dt = GridCustomers.DataSource as DataTable;
            if (dt == null) return;
            FilterCustomers(LikeFilter(dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray(), txt));
        }

        /// <summary>
        /// "(col1 like '*txt*' OR col2 ...)", or "" for empty text.
        /// </summary>
        private string LikeFilter(string[] cols, string txt)
        {
            // Doubling quotes keeps the literal valid in RowFilter syntax, so O'Neil becomes
            // O''Neil. Stripping asterisks leaves the only wildcards at the pattern's two ends.
            txt = txt.Trim().Replace("'", "''").Replace("*", "");
            if (txt.Length == 0) return "";
            // Brackets allow column names that contain spaces. For columns A and B with text "12"
            // the result is "([A] like '*12*' OR [B] like '*12*')".
            return "(" + string.Join(" OR ", cols.Select(c => "[" + c + "] like '*" + txt + "*'")) + ")";
        }

        /// <summary>
        /// RowFilter on DefaultView changes only which rows the grid shows; the table's rows stay.
        /// An empty string removes the filter. A malformed expression throws here and is logged and
        /// reported instead of propagating.
        /// </summary>
        private void FilterCustomers(string filter)
        {
            try
            {
                DataTable dt = GridCustomers.DataSource as DataTable;
                if (dt != null) dt.DefaultView.RowFilter = filter;
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From FilterCustomers()");
                clsCommonLib.MsgBox("חלה תקלה בביצוע חיפוש!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Both branches end by clearing the filter, so all customers reappear even if the other
        /// group's boxes still hold text.
        /// </summary>
        private void CleanSearchData(int group)
        {
            if (group == 1)
            {
                txtSearchCustLastName.Clear();
                txtSearchCustFirstName.Clear();
                txtSearchCustAddress.Clear();
                txtSearchCustCity.Clear();
                txtSearchCustZipCode.Clear();
                txtSearchCustPhones.Clear();
            }
            else
            {
                txtFullTextSearch.Clear();
            }
            FilterCustomers("");
        }

        /// <summary>
        /// An exception from this, such as when the grid has no columns, is swallowed, so callers
        /// may run it before columns exist.
        /// </summary>
        private void HideIDCol()
        {
            try
            {
                GridCustomers.Columns[0].Visible = false;
            }
            catch
            {
            }
        }

        private void chkIsCompany_CheckedChanged(object sender, EventArgs e)
        {
            // The label and the box are shown only while the company box is checked.
            label67.Visible = chkIsCompany.Checked;
            txtBNumber.Visible = chkIsCompany.Checked;
        }

        private void CreateNewReservationForClient()
        {
            // The dialog gets today and tomorrow as short date strings and the current custID.
            // Using disposes the form once the modal dialog closes.
            using (FrmReservation frm = new FrmReservation(ref DBLayerCls, DateTime.Now.ToShortDateString(), DateTime.Now.AddDays(1).ToShortDateString(), custID, -1))
            {
                frm.ShowDialog();
            }
        }

        private void BtnCustomerDocs_Click(object sender, EventArgs e)
        {
            MarkToolBarButton(5);
            // The tab is shown first: a grid bound while hidden rebuilds its rows when shown, losing their fonts.
            TabScreens.SelectedIndex = 3;
            LoadCustomerDocs();
        }

        private void LoadCustomerDocs()
        {
            try
            {
                // Unbinding first means a null result or an exception leaves an empty grid rather
                // than the previous customer's documents.
                GrdDocs.DataSource = null;
                DataSet dst = DBLayerCls.GetDocsForCustomer(custID);
                if (dst == null) return;
                GrdDocs.DataSource = dst.Tables[0];
                // The Type and DocStatus columns are only hidden, not removed, because
                // SetRowSymbols and the totals loop below still read them.
                GrdDocs.Columns["Type"].Visible = false;
                GrdDocs.Columns["DocStatus"].Visible = false;
                SetRowSymbols();
                // Totals by document type, cancelled documents left out; the balance counts the tax documents (types 1-5).
                double[] sums = new double[10];
                double balance = 0;
                foreach (DataRow r in dst.Tables[0].Rows)
                {
                    // DocStatus 2 rows add nothing to sums or balance. For example, type-1 rows
                    // totalling 100 and 50 plus a cancelled type-1 row of 70 show 150.00 as the
                    // invoice total.
                    if (Convert.ToInt32(r["DocStatus"]) == 2) continue;
                    int type = Convert.ToInt32(r["Type"]);
                    sums[type] += Convert.ToDouble(r["סהכ"]);
                    if (type <= 5) balance += Convert.ToDouble(r["יתרה לתשלום"]);
                }
                txtDocsInvoiceTotal.Text = sums[1].ToString("0.00");
                txtInvReceiptTotal.Text = sums[3].ToString("0.00");
                txtDocsReceiptsTotal.Text = sums[4].ToString("0.00");
                txtDocsStockTotal.Text = sums[6].ToString("0.00");
                txtDocsPerformaTotal.Text = sums[9].ToString("0.00");
                // This count uses all rows, so cancelled documents are still counted here.
                txtDocsTotal.Text = dst.Tables[0].Rows.Count.ToString();
                txtInvTaxBalance.Text = balance.ToString("0.00");
                ttTaxInvBalance.SetToolTip(txtInvTaxBalance, "חשבוניות מס וחשבוניות מס/קבלה בניכוי קבלות וזיכויים");
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From LoadCustomerDocs()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת מסמכי הלקוח!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Every row starts bold. Status 1 adds italic, status 2 adds strikeout, and any other
        /// status leaves plain bold. Each row gets its own Font object. The status is read from the
        /// hidden DocStatus cell.
        /// </summary>
        private void SetRowSymbols()
        {
            // As in the invoice-receipt list: bold original, italic copy, strikeout cancelled.
            for (int i = 0; i < GrdDocs.Rows.Count; i++)
            {
                FontStyle style = FontStyle.Bold;
                switch (Convert.ToInt32(GrdDocs.Rows[i].Cells["DocStatus"].Value))
                {
                    case 1:
                        style |= FontStyle.Italic;
                        break;
                    case 2:
                        style |= FontStyle.Strikeout;
                        break;
                }
                GrdDocs.Rows[i].DefaultCellStyle.Font = new Font("Arial", 9.75f, style);
            }
        }

        private void BtnBilling_Click(object sender, EventArgs e)
        {
            MarkToolBarButton(6);
            LoadBillingData();
            TabScreens.SelectedIndex = 4;
        }

        /// <summary>
        /// m_BillingType is what SaveBillingData reads to pick card or bank fields. Type 1 shows
        /// the card group, 2 the bank group, and any other value hides both.
        /// </summary>
        private void SwitchCreditMasavState(int billingType)
        {
            m_BillingType = billingType;
            grpCreditBillData.Visible = billingType == 1;
            grpMasavBillData.Visible = billingType == 2;
        }

        private void cmbBillPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 shows the end-date group and index 2 the cycles group; index 0 shows
            // neither.
            grpPeriodDate.Visible = cmbBillPeriod.SelectedIndex == 1;
            grpPeriodCycles.Visible = cmbBillPeriod.SelectedIndex == 2;
        }

        private void LoadBillingData()
        {
            try
            {
                // PopulateBillingData runs before the record is read, so the bank combo's items
                // exist for the matching loop below.
                PopulateBillingData();
                DataSet dst = DBLayerCls.GetCustBillingData(custID);
                // Only whether a row exists is kept. This flag later decides update versus insert,
                // and only the first row is loaded.
                m_HasBillingRecord = dst != null && dst.Tables[0].Rows.Count > 0;
                btnDelBilling.Visible = m_HasBillingRecord;
                if (!m_HasBillingRecord) return;
                DataRow r = dst.Tables[0].Rows[0];
                dtBillStart.Value = Convert.ToDateTime(r["StartDate"]);
                cmbFreq.SelectedIndex = Convert.ToInt32(r["FreqType"]);
                numNumOfDaysToBill.Value = Convert.ToDecimal(r["FreqDays"]);
                numMonthlyDay.Value = Convert.ToDecimal(r["DayOfTheMonth"]);
                cmbBillPeriod.SelectedIndex = Convert.ToInt32(r["PeriodType"]);
                dtEndDate.Value = Convert.ToDateTime(r["PeriodEndDate"]);
                numNoOfCycles.Value = Convert.ToDecimal(r["PeriodCycles"]);
                chkProduceInvoice.Checked = Convert.ToBoolean(r["ProduceInvoice"]);
                txtInvoiceDesc.Text = r["InvoiceDesc"].ToString();
                chkAddDateToInvoice.Checked = Convert.ToBoolean(r["InvoiceAddDate"]);
                txtBillSum.Text = r["PermSum"].ToString();
                txtFirstBillSum.Text = r["FirstSum"].ToString();
                txtTempBillSum.Text = r["TempSum"].ToString();
                // A stored "1" leaves the dollar button unchecked; any other value checks it.
                // SaveBillingData writes 1 when the NIS button is checked and 2 otherwise.
                rdoCurrencyTypeDlr.Checked = !r["CurrencyType"].ToString().Equals("1");
                // A null BankCode marks a card record. The card number is stored encrypted and is
                // decrypted for display. This branch returns without calling
                // SwitchCreditMasavState, so the shown group and m_BillingType stay as they were.
                if (r["BankCode"] == DBNull.Value)
                {
                    txtCardNumber.Text = EncDec.Decrypt(r["CardNum"].ToString(), clsCommonLib.GetCryptKey());
                    txtCreditCardValidityDate.Text = r["ValidityDate"].ToString();
                    txtBillingCustName.Text = r["HolderName"].ToString();
                    txtCardHolderID.Text = r["HolderID"].ToString();
                    return;
                }
                SwitchCreditMasavState(2);
                foreach (ComboBoxItem bank in CmbBanks.Items)
                {
                    // Banks are matched by the string from GetData. With no match the combo keeps
                    // its previous selection.
                    if (bank.GetData() == r["BankCode"].ToString()) CmbBanks.SelectedItem = bank;
                }
                txtBranch.Text = r["BankBranchNum"].ToString();
                txtAccountNo.Text = r["BankAccountNum"].ToString();
                txtMasavAccountOwner.Text = r["HolderName"].ToString();
                txtMasavAccountOwnerID.Text = r["HolderID"].ToString();
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From LoadBillingData()");
                clsCommonLib.MsgBox("שגיאה בטעינת נתוני חיוב קבוע\nאנא נסו שנית", "חיוב קבוע", MessageBoxIcon.Hand);
            }
        }

        private void cmdSaveBilling_Click(object sender, EventArgs e)
        {
            if (SaveBillingData())
            {
                clsCommonLib.MsgBox("נתוני החיוב הקבוע נשמרו!", "חיוב קבוע", MessageBoxIcon.Asterisk);
                // Reloading re-reads the saved row, so m_HasBillingRecord becomes true and the
                // next save updates instead of inserting again.
                LoadBillingData();
            }
        }

        private bool SaveBillingData()
        {
            // Frequency and period are the only fields checked before conversion; everything else
            // is validated by the conversions inside the try.
            if (cmbFreq.SelectedIndex < 0 || cmbBillPeriod.SelectedIndex < 0)
            {
                clsCommonLib.MsgBox("אנא בחרו תדירות ומשך חיוב", "חיוב קבוע", MessageBoxIcon.Hand);
                return false;
            }
            bool ok;
            try
            {
                bool isCard = m_BillingType == 1;
                // An empty first or temporary sum is sent as -1.
                float firstSum = txtFirstBillSum.Text.Length > 0 ? Convert.ToSingle(txtFirstBillSum.Text) : -1;
                float tempSum = txtTempBillSum.Text.Length > 0 ? Convert.ToSingle(txtTempBillSum.Text) : -1;
                // The card number is encrypted before storage, matching the Decrypt in
                // LoadBillingData. For bank billing the card fields are sent as "". For card
                // billing the bank code is "-1" and branch and account are "".
                string cardNum = isCard ? EncDec.Encrypt(txtCardNumber.Text, clsCommonLib.GetCryptKey()) : "";
                string validity = isCard ? txtCreditCardValidityDate.Text : "";
                string holderName = isCard ? txtBillingCustName.Text : txtMasavAccountOwner.Text;
                string holderID = isCard ? txtCardHolderID.Text : txtMasavAccountOwnerID.Text;
                string bank = !isCard && CmbBanks.SelectedItem != null ? ((ComboBoxItem)CmbBanks.SelectedItem).GetData() : "-1";
                string branch = isCard ? "" : txtBranch.Text;
                string account = isCard ? "" : txtAccountNo.Text;
                int currency = rdoCurrencyTypeNIS.Checked ? 1 : 2;
                if (m_HasBillingRecord)
                {
                    ok = DBLayerCls.UpdateCustBillingData(custID, dtBillStart.Value, cmbFreq.SelectedIndex, numNumOfDaysToBill.Value, numMonthlyDay.Value,
                        cmbBillPeriod.SelectedIndex, dtEndDate.Value, numNoOfCycles.Value, chkProduceInvoice.Checked, txtInvoiceDesc.Text, chkAddDateToInvoice.Checked,
                        Convert.ToSingle(txtBillSum.Text), firstSum, currency, cardNum, validity, holderName, holderID, bank, branch, account, tempSum);
                }
                else
                {
                    ok = DBLayerCls.InsertCustBillingData(custID, dtBillStart.Value, cmbFreq.SelectedIndex, numNumOfDaysToBill.Value, numMonthlyDay.Value,
                        cmbBillPeriod.SelectedIndex, dtEndDate.Value, numNoOfCycles.Value, chkProduceInvoice.Checked, txtInvoiceDesc.Text, chkAddDateToInvoice.Checked,
                        Convert.ToSingle(txtBillSum.Text), firstSum, currency, cardNum, validity, holderName, holderID, bank, branch, account, tempSum);
                }
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From SaveBillingData()");
                ok = false;
            }
            // Every failure path, whether a false result from the data layer or an exception, ends
            // with this one message.
            if (!ok)
            {
                clsCommonLib.MsgBox("נתוני החיוב הקבוע לא נשמרו!\nאנא בדקו את הנתונים ונסו שנית", "חיוב קבוע", MessageBoxIcon.Hand);
            }
            return ok;
        }

        private void cmdShowBillingHistory_Click(object sender, EventArgs e)
        {
            ShowBillingHistory();
        }
    }
}
