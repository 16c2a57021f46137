/*
 * Builds, edits and saves one tax invoice-receipt, whose lines and payments sit in two grids, and
 * offers to print it once it is saved. A document starts empty, is filled from a stored
 * reservation by LoadReservationDataToDoc, or is reopened through the docID constructor and
 * LoadDoc. All three paths end in CalcTotals, which rebuilds every total box from the grids, the
 * discounts, the tax rate and the round box. Grid edits reach CalcTotals through Grid_RowsChanged,
 * which defers the count until the grid has settled. SaveDoc first writes the header to get the
 * document ID, then brings the stored lines and payments into line with the grid rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// A tax invoice-receipt: customer, sale items, payments and totals; saved through the data layer, then printed.
    /// </summary>
    public partial class FrmInvoiceReceipt : Form
    {
        /// <summary>
        /// Every load, lookup, save and error log goes through this data layer, which the caller
        /// hands in.
        /// </summary>
        private clsDBLayer DBLayerCls;
        /// <summary>
        /// When set, a new document is refused once the stored invoice-receipt count passes 10. The
        /// docID constructor always clears it, so a reopened document is never refused.
        /// </summary>
        private bool m_IsTrial;
        /// <summary>
        /// Holds -1 until the document is saved or reopened. SaveDoc passes it to the header save
        /// and gets the new ID back in it, so a second save updates the document rather than
        /// inserting another.
        /// </summary>
        private int m_DocID = -1;
        /// <summary>
        /// Holds -1 when no stored customer is chosen; SaveDoc then sends an empty customer ID with
        /// the typed name and address.
        /// </summary>
        private int m_CustID = -1;
        // Zip, fax, cell and other phone of the customer, kept for the header.
        private string[] m_CustMore = { "", "", "", "" };
        /// <summary>
        /// Only CalcTotals sets it. The shown total is net plus tax minus this value, and the value
        /// is saved with the header.
        /// </summary>
        private float m_RoundSum = 0;
        // The gross total the document comes to: the booking's it is made from, or the stored one when reopened; else NaN.
        private float m_BookingTotal = float.NaN;
        // The payments row whose type menu is open.
        private int m_PayRowClicked;

        /// <summary>
        /// Turns true once the header is written, even when some lines or payments then fail to
        /// save.
        /// </summary>
        public bool IsSaved { get; private set; }

        public int DocID
        {
            get { return m_DocID; }
        }

        /// <summary>
        /// Fills the payment-type menu and starts from the data layer's current tax rate; a chosen
        /// customer or a reopened document may replace that rate later.
        /// </summary>
        public FrmInvoiceReceipt(ref clsDBLayer dbl, bool isTrial)
        {
            InitializeComponent();
            DBLayerCls = dbl;
            m_IsTrial = isTrial;
            LoadPayTypes();
            txtTaxRate.Text = DBLayerCls.GetTaxRate().ToString();
        }

        /// <summary>
        /// The chained constructor runs first, so the tax rate that LoadDoc stores overwrites the
        /// current one.
        /// </summary>
        public FrmInvoiceReceipt(ref clsDBLayer dbl, int docID) : this(ref dbl, false)
        {
            LoadDoc(docID);
        }

        /// <summary>
        /// The built-in types get tags -1, -2, -3 and -4 in the order listed. Stored types take
        /// their tag from column 0 and their name from column 1. The tag becomes a payment row's
        /// PayCode, and a null data set leaves only the built-ins.
        /// </summary>
        private void LoadPayTypes()
        {
            string[] names = { "מזומן", "כרטיס אשראי", "המחאה", "העברה בנקאית" };
            for (int i = 0; i < names.Length; i++)
                MnuPayTypes.Items.Add(names[i]).Tag = -1 - i;
            DataSet ds = DBLayerCls.GetPaymentDataForSearch();
            if (ds != null)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                    MnuPayTypes.Items.Add(row[1].ToString()).Tag = Convert.ToInt32(row[0]);
            }
        }

        /// <summary>
        /// Each grid row gets its stored line ID first, which lets SaveDoc update that row instead
        /// of inserting it. The stored DocTotal becomes m_BookingTotal before CalcTotals runs, so a
        /// total that differs from it by a few agorot is pulled back to the stored one.
        /// </summary>
        private void LoadDoc(int docID)
        {
            DataRow r = DBLayerCls.GetInvoiceReceiptData(docID).Tables[0].Rows[0];
            m_DocID = docID;
            lblDocNum.Text = "חשבונית מס/קבלה מס' " + docID;
            dtDocDate.Value = Convert.ToDateTime(r["DocDate"]);
            m_CustID = r["CustomerID"] is DBNull ? -1 : Convert.ToInt32(r["CustomerID"]);
            txtCustName.Text = r["RecepientName"].ToString();
            txtAddress.Text = r["Address"].ToString();
            txtCity.Text = r["City"].ToString();
            txtPhone.Text = r["PhoneNum"].ToString();
            m_CustMore = new string[] { r["ZipCode"].ToString(), r["FaxNum"].ToString(), r["CellNum"].ToString(), r["OtherPhoneNum"].ToString() };
            txtPercentDiscount.Text = r["PercentDiscount"].ToString();
            txtSumDiscount.Text = r["SumDiscount"].ToString();
            txtTaxRate.Text = r["TaxRate"].ToString();
            // Only a stored true checks the box; false or DBNull leave it clear.
            chkRound.Checked = Equals(r["RoundDoc"], true);
            txtExtraInfo.Text = r["ExtraInfo"].ToString();
            m_BookingTotal = ToSingle(r["DocTotal"]);
            foreach (DataRow item in DBLayerCls.GetInvoiceReceiptSaleItems(docID).Tables[0].Rows)
                GrdItems.Rows.Add(item["ID"], item["SaleItemID"], null, item["ItemDesc"], item["Qtty"], item["PriceRate"]);
            foreach (DataRow pay in DBLayerCls.GetInvoiceReceiptPayments(docID).Tables[0].Rows)
                GrdPayments.Rows.Add(pay["ID"], pay["PaymentID"], null, pay["PayDesc"], pay["PaymentNumber"], pay["ValidityDate"], pay["BankNumber"],
                    pay["BranchNumber"], pay["AccountNumber"], pay["ConfirmationCode"], pay["Sum"]);
            CalcTotals();
        }

        /// <summary>
        /// Fills a new document from a stored reservation (customer, nights, extras, discounts, payments) and shows it.
        /// The reservation's prices include VAT, so they are entered net of it.
        /// </summary>
        public void LoadReservationDataToDoc(int reservationID)
        {
            DataRow r = DBLayerCls.GetReservationData(reservationID).Tables[0].Rows[0];
            if (!(r["CustomerID"] is DBNull))
                LoadCustomer(Convert.ToInt32(r["CustomerID"]));
            // This is read after LoadCustomer, which sets the rate to 0 for a tax-exempt customer,
            // and that makes the factor 1. At 17 percent the factor is 1.17, so a gross 117.00 is
            // entered as 100.00.
            float factor = 1 + ToSingle(txtTaxRate.Text) / 100;
            DateTime arrival = Convert.ToDateTime(r["ArrivalDate"]);
            DateTime departure = Convert.ToDateTime(r["DepartureDate"]);
            // A nights line is added only when the booking charges for nights. Its code, 999, is
            // the same one SaveDoc gives a line with no chosen item.
            if (ToSingle(r["SumForNights"]) != 0)
                GrdItems.Rows.Add(null, 999, null, "לינה " + (departure - arrival).Days + " לילות (" + arrival.ToString("dd/MM/yyyy") + " - " + departure.ToString("dd/MM/yyyy") + ")",
                    1, ToSingle(r["SumForNights"]) / factor);
            // gross keeps the prices as booked, VAT included, to give the target total that the
            // netted lines are pulled back to.
            float gross = ToSingle(r["SumForNights"]);
            foreach (DataRow item in DBLayerCls.GetReservationSaleItems(reservationID).Tables[0].Rows)
            {
                GrdItems.Rows.Add(null, item["SaleItemID"], null, item["ItemDesc"], item["Qtty"], ToSingle(item["PriceRate"]) / factor);
                gross += ToSingle(item["Qtty"]) * ToSingle(item["PriceRate"]);
            }
            // Payments are real amounts, so they are copied unchanged. They carry no stored line
            // ID, so SaveDoc inserts them.
            foreach (DataRow pay in DBLayerCls.GetReservationPayments(reservationID).Tables[0].Rows)
                GrdPayments.Rows.Add(null, pay["PaymentID"], null, pay["PayDesc"], pay["PaymentNumber"], pay["ValidityDate"], pay["BankNumber"],
                    pay["BranchNumber"], pay["AccountNumber"], pay["ConfirmationCode"], pay["Sum"]);
            txtPercentDiscount.Text = r["%Discount"].ToString();
            // The fixed discount is netted like the prices. The percent discount is copied
            // unchanged, since a percentage takes the same share of net or gross.
            txtSumDiscount.Text = (ToSingle(r["SumDiscount"]) / factor).ToString("0.00");
            txtExtraInfo.Text = "עבור הזמנה מס' " + reservationID;
            // For example, a gross of 351.00 with 10 percent and 5.00 off gives 351 × 0.9 − 5 =
            // 310.90.
            m_BookingTotal = (float)Math.Round(gross * (1 - ToSingle(r["%Discount"]) / 100) - ToSingle(r["SumDiscount"]), 2);
            CalcTotals();
            // The dialog is modal, so this call returns only once the form is closed.
            this.ShowDialog();
        }

        /// <summary>
        /// Returns with nothing changed when the customer is not found. Columns are read by
        /// position, so any change in GetCustomerData's column order must be matched here.
        /// </summary>
        private void LoadCustomer(int custID)
        {
            DataSet ds = DBLayerCls.GetCustomerData(custID);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;
            object[] c = ds.Tables[0].Rows[0].ItemArray;
            m_CustID = custID;
            // Trim drops the joining space when either of the two name columns is empty.
            txtCustName.Text = (c[1] + " " + c[2]).Trim();
            txtAddress.Text = (c[6] + " " + c[7]).Trim();
            txtCity.Text = c[25].ToString();
            txtPhone.Text = c[10].ToString();
            m_CustMore = new string[] { c[9].ToString(), c[12].ToString(), c[11].ToString(), c[13].ToString() };
            // A tax-exempt customer (NoTax) pays no VAT.
            txtTaxRate.Text = Equals(c[32], true) ? "0" : DBLayerCls.GetTaxRate().ToString();
            CalcTotals();
        }

        /// <summary>
        /// Gives 0 for null, DBNull, empty or non-numeric text, so blank grid cells and empty boxes
        /// count as zero everywhere they are summed.
        /// </summary>
        private static float ToSingle(object val)
        {
            float f;
            return float.TryParse(Convert.ToString(val), out f) ? f : 0;
        }

        /// <summary>
        /// Keeps no running sums, so it can be called after any change. For example, a subtotal of
        /// 100.00 with 10 percent and 5.00 off gives a net of 85.00. At 17 percent the tax is 14.45
        /// and the sum is 99.45. With rounding on, RoundSum is 0.45 and the total is 99.00.
        /// </summary>
        private void CalcTotals()
        {
            float sub = 0, paid = 0;
            foreach (DataGridViewRow row in GrdItems.Rows)
            {
                if (row.IsNewRow)
                    continue;
                float ttl = (float)Math.Round(ToSingle(row.Cells["Qtty"].Value) * ToSingle(row.Cells["UnitPrice"].Value), 2);
                row.Cells["Ttl"].Value = ttl.ToString("0.00");
                sub += ttl;
            }
            // The placeholder row is not skipped here, but its empty PayTotal counts as 0.
            foreach (DataGridViewRow row in GrdPayments.Rows)
                paid += ToSingle(row.Cells["PayTotal"].Value);
            // The percent discount comes off first, then the fixed sum.
            float net = (float)Math.Round(sub * (1 - ToSingle(txtPercentDiscount.Text) / 100) - ToSingle(txtSumDiscount.Text), 2);
            float tax = (float)Math.Round(net * ToSingle(txtTaxRate.Text) / 100, 2);
            // RoundSum is what rounding takes off the total (negative when it adds).
            m_RoundSum = chkRound.Checked ? (float)Math.Round(net + tax - Math.Round(net + tax), 2) : 0;
            // A document made from a booking, or reopened, comes to that total: rounding takes off the agorot that netting
            // its gross prices leaves (under one a line), and no more.
            if (!chkRound.Checked && Math.Abs(net + tax - m_BookingTotal) < 0.01f * (GrdItems.Rows.Count + 2))
                m_RoundSum = (float)Math.Round(net + tax - m_BookingTotal, 2);
            txtSubTotal.Text = sub.ToString("0.00");
            txtNetTotal.Text = net.ToString("0.00");
            txtTaxSum.Text = tax.ToString("0.00");
            txtDocTotal.Text = (net + tax - m_RoundSum).ToString("0.00");
            txtPaid.Text = paid.ToString("0.00");
        }

        /// <summary>
        /// Recomputes at once, without the deferral that grid changes go through.
        /// </summary>
        private void Totals_Changed(object sender, EventArgs e)
        {
            CalcTotals();
        }

        /// <summary>
        /// Without the Ttl check, every recompute would raise this event again and post yet another
        /// recompute, with no end.
        /// </summary>
        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ttl is written by CalcTotals itself.
            if (((DataGridView)sender).Columns[e.ColumnIndex].Name != "Ttl")
                Grid_RowsChanged(sender, e);
        }

        /// <summary>
        /// Mono stores a value typed into the new-row placeholder only after CellValueChanged, and takes the rows out and
        /// puts them back while it shows a grid, so the totals are counted once it is done.
        /// </summary>
        private void Grid_RowsChanged(object sender, EventArgs e)
        {
            // BeginInvoke queues the recompute to run after the current grid event returns. It
            // cannot be used before the window handle exists, so in that case the totals are
            // counted at once.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(CalcTotals));
            else
                CalcTotals();
        }

        /// <summary>
        /// A row the user starts gets quantity 1 or a cash payment (Mono raises no DefaultValuesNeeded).
        /// </summary>
        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The quantity is left alone while the user is editing Qtty itself, so their value is
            // not overwritten. The default payment matches the first built-in menu entry: tag -1
            // and the same name.
            DataGridViewRow row = ((DataGridView)sender).Rows[e.RowIndex];
            if (sender == GrdItems && row.Cells["Qtty"].Value == null && e.ColumnIndex != row.Cells["Qtty"].ColumnIndex)
                row.Cells["Qtty"].Value = 1;
            if (sender == GrdPayments && row.Cells["PayCode"].Value == null)
            {
                row.Cells["PayCode"].Value = -1;
                row.Cells["PayName"].Value = "מזומן";
            }
        }

        private void GrdPayments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row is kept in a field because the menu's click event carries no row index.
            if (e.RowIndex >= 0 && GrdPayments.Columns[e.ColumnIndex].Name == "ChoosePay")
            {
                m_PayRowClicked = e.RowIndex;
                MnuPayTypes.Show(Cursor.Position);
            }
        }

        private void MnuPayTypes_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // This is the row that GrdPayments_CellContentClick saved when it opened the menu.
            int rownum = m_PayRowClicked;
            // The placeholder row stays last: a row is added in its place first.
            if (GrdPayments.Rows[rownum].IsNewRow)
                GrdPayments.Rows.Add();
            GrdPayments.Rows[rownum].Cells["PayCode"].Value = e.ClickedItem.Tag;
            GrdPayments.Rows[rownum].Cells["PayName"].Value = e.ClickedItem.Text;
        }

        private void cmdChooseCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                int custID;
                // The search form is disposed as soon as the ID is read. A negative ID means
                // nothing was chosen, and the current customer stays.
                using (FrmCustomerSearch frm = new FrmCustomerSearch(DBLayerCls.GetCustomersData(), "חיפוש במאגר הלקוחות", false))
                {
                    custID = frm.GetRequestedID();
                }
                if (custID >= 0)
                    LoadCustomer(custID);
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From cmdChooseCustomer_Click()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת לקוח מרשימה!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }

        private void GrdItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && GrdItems.Columns[e.ColumnIndex].Name == "ChooseItem")
                ChooseSaleItem(e.RowIndex);
        }

        /// <summary>
        /// Both the item search and the price lookup get the document date, so the line uses that
        /// date's price. The chosen item's columns 0, 2 and 4 fill the code, name and unit price.
        /// </summary>
        private void ChooseSaleItem(int rownum)
        {
            try
            {
                string date = dtDocDate.Value.ToShortDateString();
                int itemID;
                using (FrmCustomerSearch frm = new FrmCustomerSearch(DBLayerCls.GetSaleItemsDataForSearch(date, false), "אנא בחרו פריט מכירה", false))
                {
                    itemID = frm.GetRequestedID();
                }
                if (itemID < 0)
                    return;
                object[] item = DBLayerCls.GetSaleItemData(itemID, date, false).Tables[0].Rows[0].ItemArray;
                // The placeholder row stays last: a row is added in its place first.
                if (GrdItems.Rows[rownum].IsNewRow)
                    GrdItems.Rows.Add();
                GrdItems.Rows[rownum].Cells["ItemCode"].Value = item[0];
                GrdItems.Rows[rownum].Cells["ItemName"].Value = item[2];
                GrdItems.Rows[rownum].Cells["UnitPrice"].Value = item[4];
                GrdItems.Rows[rownum].Cells["Qtty"].Value = 1;
                CalcTotals();
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From ChooseSaleItem()");
                clsCommonLib.MsgBox("חלה תקלה בבחירת פריט מכירה!\nאנא נסו לבצע את הפעולה בשנית.", "חשבונית מס/קבלה", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true only when the header and every line and payment are saved. The checks run
        /// in order: trial limit, customer name, at least one line, payments equal to the total.
        /// Each one stops with a message and false before anything is written.
        /// </summary>
        private bool SaveDoc()
        {
            // Refreshes the totals first, so the checks and the header use the current grid
            // values.
            CalcTotals();
            if (m_IsTrial && m_DocID == -1 && DBLayerCls.GetDocsAmount("InvoiceReceipt") > 10)
            {
                clsCommonLib.MsgBox("הגעתם למגבלת כמות החשבוניות המותרת בגרסת הנסיון\nלרכישת התוכנה אנא צרו קשר עם מוקד המכירות שלנו על ידי חיוג למספר שמופיע במסך הראשי של התוכנה", "הגבלה", MessageBoxIcon.Error);
                return false;
            }
            if (txtCustName.Text.Trim().Length == 0)
            {
                clsCommonLib.MsgBox("אנא הזינו את שם הלקוח!", "חשבונית מס/קבלה", MessageBoxIcon.Warning);
                return false;
            }
            // Rows.Count includes the placeholder row, so a count below 2 means there is no real
            // line.
            if (GrdItems.Rows.Count < 2)
            {
                clsCommonLib.MsgBox("אנא הוסיפו לפחות פריט אחד למסמך!", "חשבונית מס/קבלה", MessageBoxIcon.Warning);
                return false;
            }
            // CalcTotals formats both to two decimals, so the payments must match the total to the
            // agora.
            if (txtPaid.Text != txtDocTotal.Text)
            {
                clsCommonLib.MsgBox("סכום התשלומים (" + txtPaid.Text + ") אינו שווה לסכום המסמך (" + txtDocTotal.Text + ")!", "חשבונית מס/קבלה", MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                int docID = m_DocID;
                float taxRate = ToSingle(txtTaxRate.Text);
                // docID goes in as -1 for a new document and comes back as the assigned ID. The
                // discount amount saved is the subtotal minus the net, which covers both
                // discounts.
                if (!DBLayerCls.SaveInvoiceReceiptHeader(ref docID, dtDocDate.Value, m_CustID >= 0 ? m_CustID.ToString() : "", txtCustName.Text.Trim(),
                    txtAddress.Text, txtCity.Text, m_CustMore[0], txtPhone.Text, m_CustMore[1], m_CustMore[2], m_CustMore[3],
                    ToSingle(txtSumDiscount.Text).ToString(), ToSingle(txtPercentDiscount.Text).ToString(), taxRate.ToString(), txtSubTotal.Text,
                    (ToSingle(txtSubTotal.Text) - ToSingle(txtNetTotal.Text)).ToString("0.00"), txtNetTotal.Text, txtTaxSum.Text, txtDocTotal.Text,
                    chkRound.Checked, taxRate != 0, txtPaid.Text, "0", txtPaid.Text, txtExtraInfo.Text, m_RoundSum.ToString("0.00")))
                {
                    clsCommonLib.MsgBox("חלה תקלה בשמירת המסמך!\nאנא נסו לבצע את הפעולה בשנית.", "חשבונית מס/קבלה", MessageBoxIcon.Error);
                    return false;
                }
                // Stored before the lines are saved, since every line call needs the document ID.
                m_DocID = docID;

                // Rows loaded from the document keep their IDs; the others are inserted, and stored rows no longer in the grid deleted.
                Hashtable items = new Hashtable();
                // Count − 1 leaves out the placeholder row. The key is the row index, so the loop
                // below saves the rows in grid order.
                for (int i = 0; i < GrdItems.Rows.Count - 1; i++)
                {
                    DataGridViewCellCollection cells = GrdItems.Rows[i].Cells;
                    clsSaleItem item = new clsSaleItem();
                    item.ID = cells["ItemID"].Value == null ? -1 : Convert.ToInt32(cells["ItemID"].Value);
                    // A typed line with no chosen item gets code 999, the same code as a
                    // reservation's nights line.
                    item.ItemCode = cells["ItemCode"].Value == null ? 999 : Convert.ToInt32(cells["ItemCode"].Value);
                    item.ItemName = Convert.ToString(cells["ItemName"].Value);
                    item.Quantity = ToSingle(cells["Qtty"].Value);
                    item.UnitPrice = ToSingle(cells["UnitPrice"].Value);
                    items.Add(i, item);
                }
                // Stored lines no longer in the grid are deleted first; then each row is updated
                // or inserted according to its ID.
                bool ok = DBLayerCls.DeleteExcessSaleItemsForInvoiceReceipt(m_DocID, items);
                for (int i = 0; i < items.Count; i++)
                {
                    clsSaleItem item = (clsSaleItem)items[i];
                    // The save call sits before && ok, so it still runs after an earlier failure;
                    // ok only records that some save failed.
                    ok = (item.ID >= 0 ? DBLayerCls.UpdateInvoiceReceiptSaleItem(m_DocID, item) : DBLayerCls.InsertInvoiceReceiptSaleItem(m_DocID, item)) && ok;
                }

                Hashtable pays = new Hashtable();
                // As with the lines, Count − 1 skips the placeholder, and the key is the row index
                // in grid order.
                for (int i = 0; i < GrdPayments.Rows.Count - 1; i++)
                {
                    DataGridViewCellCollection cells = GrdPayments.Rows[i].Cells;
                    clsPaymentItem pay = new clsPaymentItem();
                    pay.ID = cells["PayID"].Value == null ? -1 : Convert.ToInt32(cells["PayID"].Value);
                    pay.Code = Convert.ToInt32(cells["PayCode"].Value);
                    pay.Number = Convert.ToString(cells["PayNumber"].Value);
                    pay.ValidityDate = Convert.ToString(cells["PayDate"].Value);
                    pay.BankNum = Convert.ToString(cells["BankNum"].Value);
                    pay.BranchNum = Convert.ToString(cells["BranchNum"].Value);
                    pay.AccountNum = Convert.ToString(cells["AccountNum"].Value);
                    pay.ConfirmationCode = Convert.ToString(cells["ConfirmationNum"].Value);
                    pay.Total = ToSingle(cells["PayTotal"].Value);
                    pays.Add(i, pay);
                }
                // The result is combined with ok, so a failed line save is still reported even if
                // the payments succeed.
                ok = DBLayerCls.DeleteExcessPaymentsForInvoiceReceipt(m_DocID, pays) && ok;
                for (int i = 0; i < pays.Count; i++)
                {
                    clsPaymentItem pay = (clsPaymentItem)pays[i];
                    ok = (pay.ID >= 0 ? DBLayerCls.UpdateInvoiceReceiptPayItem(m_DocID, pay) : DBLayerCls.InsertInvoiceReceiptPayItem(m_DocID, pay)) && ok;
                }
                // Set even when a line failed, because the header is already stored and DocID
                // points to it.
                IsSaved = true;
                if (!ok)
                    clsCommonLib.MsgBox("חלה תקלה בשמירת שורות המסמך!\nאנא בדקו את המסמך.", "חשבונית מס/קבלה", MessageBoxIcon.Error);
                return ok;
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From SaveDoc()");
                clsCommonLib.MsgBox("חלה תקלה בשמירת המסמך!\nאנא נסו לבצע את הפעולה בשנית.", "חשבונית מס/קבלה", MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// The form stays open when saving fails, so the user can correct the document and try
        /// again. After a save it closes whether or not the user prints. The document is marked
        /// printed only when the print form reports that a print was made.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (!SaveDoc())
                return;
            if (clsCommonLib.MsgBoxYN("המסמך נשמר בהצלחה.\nהאם להדפיס את המסמך?", "חשבונית מס/קבלה") == DialogResult.Yes)
            {
                using (FrmInvoiceReceiptPrint frm = new FrmInvoiceReceiptPrint(m_DocID, DBLayerCls.IsEnglishIR()))
                {
                    frm.ShowDialog();
                    if (frm.WasPrinted)
                        DBLayerCls.UpdateInvoiceReceiptPrinted(m_DocID);
                }
            }
            this.Close();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
