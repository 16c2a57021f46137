/*
 * Handles the reservation form's sale-item and payment grids and keeps the reservation totals,
 * discounts and balance up to date whenever a grid row, a nights price or a discount field
 * changes. Grid click handlers route by column index to pick or delete rows, and the chosen values
 * are written into the rows before CalcReservationTotal recalculates the summary text boxes.
 * Payment rows are filled through a context menu: m_PayRowClicked carries the clicked row from
 * ChoosePayType to the menu handler. Card charges, refunds and card checks go through
 * ZCredit.FrmMain. The code also builds the confirmation e-mail with a PDF attachment, sends a
 * confirmation SMS, validates the form before saving, and pushes occupancy updates to a website on
 * a background worker.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraScheduler;
using System.IO;
using System.Net.Mail;
using System.Text;

namespace BravoRo
{
	public partial class FrmReservation : System.Windows.Forms.Form
	{
        #region Private methods

        /// <summary>
        /// Builds the HTML confirmation e-mail for the address in txtEmail, attaching the
        /// reservation printout exported as a PDF. Returns null after showing an error when the
        /// export throws or the exported file is not on disk, so callers must check for null before
        /// sending. The body is the custom text from column 10 of the first business-details row;
        /// if that text is empty or cannot be read, a built-in Hebrew greeting is used instead. The
        /// commercial footer is always appended.
        /// </summary>
        private MailMessage BuildMessage(int ReservationID)
        {
            string sFile = "";
            string sTo = txtEmail.Text;
            string sSubject = "אישור הזמנת אירוח";
            System.Text.StringBuilder sBody = new System.Text.StringBuilder();

            MailMessage msg = new MailMessage();
            msg.To.Add(new MailAddress(sTo));
            msg.Subject = sSubject;
            msg.IsBodyHtml = true;

            try
            {

                // The print form must have its data adapter populated before ExportReportToPDF,
                // which returns the path of the file it wrote.
                FrmReservationPrint frm = new FrmReservationPrint(ReservationID);
                frm.PopulateDataAdapter();
                sFile = frm.ExportReportToPDF();

            }
            catch
            {
                clsCommonLib.MsgBox("לא ניתן לשלוח הודעת מייל ללקוח בגלל תקלה בייצור קובץ הדפסת הזמנה\nאנא נסו לשלוח בשנית", "שליחת דואר", MessageBoxIcon.Error);
                return null;
            }

            // A path that does not exist, including the empty initial value, stops the message
            // here instead of failing inside the Attachment constructor.
            if (File.Exists(sFile))
            {
                Attachment sAttach = new Attachment(sFile);
                msg.Attachments.Add(sAttach);
            }
            else
            {
                clsCommonLib.MsgBox("לא ניתן לשלוח הודעת מייל ללקוח בגלל תקלה בקובץ הדפסת הזמנה\nאנא נסו לשלוח בשנית", "שליחת דואר", MessageBoxIcon.Error);
                return null;
            }

            DataSet oBusinessData = DBLayerCls.GetBusinessDetails();
              
            try
            {
                // Throwing on an empty template sends control to the same fallback used when the
                // table, row or column is missing.
                if (oBusinessData.Tables[0].Rows[0].ItemArray[10].ToString().Length == 0) throw new ArgumentException();
                sBody.Append(oBusinessData.Tables[0].Rows[0].ItemArray[10].ToString());
            }
            catch
            {
                sBody.AppendLine("<B><U>שלום רב</U></B>");
                sBody.AppendLine("<BR>");
                sBody.AppendLine("מצורף למכתב זה קובץ המכיל את אישור הזמנתך.");
                sBody.AppendLine("<BR>");
                sBody.AppendLine("אנו מודים לך שבחרת להתארח אצלנו.");
                sBody.AppendLine("<BR>");
                sBody.AppendLine("<BR>");
                sBody.AppendLine("חופשה מהנה!"); 
            }

            // The footer goes after either body, so custom and default messages both end with it.
            sBody.AppendLine("\n\n" + clsCommonLib.CommercialFooter() + "\n");

 
            msg.Body = sBody.ToString();
            return msg;

        }

        /// <summary>
        /// Sends a short Hebrew SMS with the arrival and departure dates (dd/MM/yy) to every number
        /// in txtCell, which may hold several numbers separated by ';'. Each known result code from
        /// SendSMS gets its own message box; codes not listed in the switch show nothing.
        /// </summary>
        private void SendConfirmationSMS(Int32 ReservationID)
        {
            string[] arrSend = txtCell.Text.Split(';');
            clsSMSUtils smsManager = new clsSMSUtils();

            string sMsg = "הזמנתכם לתאריכים:\n" +
                dtArrival.Value.ToString("dd/MM/yy") + "-" + dtDeparture.Value.ToString("dd/MM/yy") + "\n" +
                "נקלטה בהצלחה.\n" +
                "חופשה מהנה!";
            // Example: txtCell "0501111111;0522222222" becomes two recipients in one SendSMS call.
            int nSMSSendResult = smsManager.SendSMS(sMsg, arrSend);
            
            switch (nSMSSendResult)
            {
                case 0:
                    // Only a successful send is logged. txtClientID must hold an integer here,
                    // otherwise Convert.ToInt32 throws out of this method.
                    smsManager.LogSMSSend(2, txtCell.Text, sMsg, Convert.ToInt32(txtClientID.Text));
                    MessageBox.Show("הודעת ה SMS נשלחה בהצלחה!", "משלוח SMS", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    break;
                case 1:
                    MessageBox.Show("תקלה בשליחת הודעת ה SMS\nאנא בדקו כי ההגדרות תקינות", "משלוח SMS", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    break;
                case 2:
                    MessageBox.Show("תקלה בהגדרות למשלוח הודעת ה SMS\nאנא פנו למוקד התמיכה לעזרה", "משלוח SMS", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    break;
                case -1:
                    MessageBox.Show("תקלה בהגדרות למשלוח הודעת ה SMS\nשם המשתמש או הסיסמה שגויים", "משלוח SMS", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    break;
                case -4:
                    MessageBox.Show("תקלה בהגדרות למשלוח הודעת ה SMS\nמספר הטלפון שהוזן שגוי או אינו קיים", "משלוח SMS", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    break;

            }
            smsManager = null;
        }

        /// <summary>
        /// Checks the form before saving and returns false at the first problem found. Each later
        /// check also requires isValid to still be true, so only the first failing rule sets sMsg,
        /// switches to the details view and moves focus; the single message box at the end shows
        /// that one message. A canceled reservation fails before any field is checked.
        /// </summary>
        private bool ValidateData()
        {
            string sMsg = "";
            bool isValid = true;

            if (this.isCanceled)
            {
                sMsg = "לא ניתן לעדכן הזמנה מבוטלת!";
                isValid = false;
            }
           
           if ((txtFirstName.Text.Length == 0) & (isValid))
           {
               sMsg = "לא הוזן שם פרטי ללקוח";
               this.ShowReservationDetails();
               FocusOnTextBox(ref txtFirstName);
               isValid = false;
           }

           if ((txtLastName.Text.Length == 0) & (isValid))
           {
               sMsg = "לא הוזן שם משפחה ללקוח";
               this.ShowReservationDetails();
               FocusOnTextBox(ref txtLastName);
               isValid = false;
           }

           // Passes when at least one of the three phone fields has text; all three being empty
           // fails.
           if (( (txtPhone.Text.Length == 0) && 
                 (txtCell.Text.Length == 0) && 
                 (txtOtherPhone.Text.Length == 0) 
                 ) &
                 (isValid))
           {
               sMsg = "לא הוזן אמצעי התקשרות עם הלקוח\nיש להזין מספר טלפון אחד לפחות";
               this.ShowReservationDetails();
               FocusOnTextBox(ref txtPhone);
               isValid = false;
           }

           if ((txtNights.Value == 0) & (isValid))
           {
               sMsg = "לא נבחרו לילות לאירוח";
               this.ShowReservationDetails();
               dtDeparture.Focus();
               isValid = false;
           }

           if ((lstUnits.CheckedIndices.Count == 0) & (isValid))
           {
               sMsg = "לא נבחרו יחידות לאירוח";
               this.ShowReservationDetails();
               lstUnits.Focus();
               isValid = false;
           }

           if (isValid == false)
           {
               clsCommonLib.MsgBox(sMsg, "הזמנת אירוח", MessageBoxIcon.Information);
           }

            return (isValid);
        }
        #endregion

        #region Form events handlers
        private void FrmReservation_Load(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region SaleItemsGrid handlers
        /// <summary>
        /// Column 1 opens the sale-item picker and column 8 deletes the row; these indices must
        /// stay in step with the grid's column order.
        /// </summary>
        private void SaleItemsGrid_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            switch (e.ColumnIndex)
            {
                case 1:
                    ChooseSaleItem(e.RowIndex);
                    break;
                case 8:
                    DelSaleRow(e.RowIndex);
                    break;
 
            }
        }

        /// <summary>
        /// Lets the user pick a sale item and writes its code, name and price into the clicked row
        /// with quantity 1, so the row total starts equal to the unit price. Quantity and price are
        /// unlocked only after an item is chosen, undoing the lock set in SaleItemsGrid_RowsAdded.
        /// Any exception is logged and reported, leaving the row as it was at that point.
        /// </summary>
        private void ChooseSaleItem(int rownum)
        {

            try
            {
                string sName = "";
                string sItemCode = "";
                string sPrice = "";

                if (ChooseItemFromList(ref sItemCode, ref sName, ref sPrice) == false)
                {
                    return;
                }

                // Clicking the placeholder row first commits a real row; it is inserted at the
                // same index, so rownum now points at the new row and the placeholder moves down.
                if (SaleItemsGrid.Rows[rownum].IsNewRow)
                {
                    SaleItemsGrid.Rows.Add();
                }

                SaleItemsGrid.Rows[rownum].Cells["ItemCode"].Value = sItemCode;
                SaleItemsGrid.Rows[rownum].Cells["SaleItem"].Value = sName;
                SaleItemsGrid.Rows[rownum].Cells["UnitPrice"].Value = sPrice;
                SaleItemsGrid.Rows[rownum].Cells["Qtty"].Value = 1;
                CalcRowTotal(rownum);
                SaleItemsGrid.Rows[rownum].Cells["Qtty"].ReadOnly = false;
                SaleItemsGrid.Rows[rownum].Cells["UnitPrice"].ReadOnly = false;
                SaleItemsGrid["Qtty", rownum].Selected = true;


            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From ChooseSaleItem()");
                clsCommonLib.MsgBox("חלה תקלה בבחירת פריט מכירה!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Shows the sale-item search dialog for the arrival date and, when the user picks an item,
        /// loads its details into the three ref strings (columns 0, 2 and 4 of the first row).
        /// Returns false on cancel (ID -1), on a null or empty result, or on any exception, and the
        /// ref values are only changed on success.
        /// </summary>
        private bool ChooseItemFromList(ref string itemCode, ref string itemName, ref string itemPrice)
        {

            try
            {

                DataSet ReturnedSearch = DBLayerCls.GetSaleItemsDataForSearch(dtArrival.Value.ToShortDateString(), true);

                FrmCustomerSearch oSearchDlg = new FrmCustomerSearch(ReturnedSearch, "אנא בחרו פריט מכירה", false);
                // The dialog is placed at the grid's left and top edges, 1000 wide and twice the
                // grid's height.
                oSearchDlg.MoveForm(SaleItemsGrid.Left, SaleItemsGrid.Top, 1000, SaleItemsGrid.Height * 2);
                int nItemID = oSearchDlg.GetRequestedID();
                oSearchDlg.Dispose();


                if (nItemID == -1)
                {
                    return false;
                }

                ReturnedSearch = DBLayerCls.GetSaleItemData(nItemID, dtArrival.Value.ToShortDateString(), true);
                if (ReturnedSearch == null)
                {
                    return false;
                }

                if (ReturnedSearch.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
                itemCode = ReturnedSearch.Tables[0].Rows[0].ItemArray[0].ToString();
                itemName = ReturnedSearch.Tables[0].Rows[0].ItemArray[2].ToString();
                itemPrice = ReturnedSearch.Tables[0].Rows[0].ItemArray[4].ToString();

                return true;

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From ChooseSaleItem()");
                return false;
            }

        }

        /// <summary>
        /// Removes a committed sale row after a Yes/No confirmation and recalculates totals; clicks
        /// on the new-row placeholder are ignored.
        /// </summary>
        private void DelSaleRow(int rownum)
        {
            if (SaleItemsGrid.Rows[rownum].IsNewRow == false)
            {

                if (MessageBox.Show("האם למחוק שורת פריט?", "מחיקה", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SaleItemsGrid.Rows.Remove(SaleItemsGrid.Rows[rownum]);
                    CalcReservationTotal();
                }
            }

        }

        /// <summary>
        /// Every new sale row gets the add and delete icons and starts with quantity and price
        /// locked until an item is chosen in ChooseSaleItem.
        /// </summary>
        private void SaleItemsGrid_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                SaleItemsGrid.Rows[e.RowIndex].Cells["AddItem"].Value = BravoRo.Properties.Resources.add16;
                SaleItemsGrid.Rows[e.RowIndex].Cells["DelItem"].Value = BravoRo.Properties.Resources.smalldelete;
                SaleItemsGrid.Rows[e.RowIndex].Cells["Qtty"].ReadOnly = true;
                SaleItemsGrid.Rows[e.RowIndex].Cells["UnitPrice"].ReadOnly = true;
                if (e.RowIndex > 0)
                {
                    // Also sets the delete icon on the row above, so the row that was the previous
                    // last row keeps its icon.
                    SaleItemsGrid.Rows[e.RowIndex - 1].Cells["DelItem"].Value = BravoRo.Properties.Resources.smalldelete;
                }

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From SaleItemsGrid_RowsAdded()");
                clsCommonLib.MsgBox("חלה תקלה בהוספת שורת מכירה!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }

        private void SaleItemsGrid_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CalcRowTotal(e.RowIndex);
        }

        /// <summary>
        /// Sets the row's Ttl to quantity times unit price, e.g. 3 × 120 = 360, then refreshes the
        /// reservation totals. Empty cells convert to 0; text that is not a number throws and is
        /// logged and reported.
        /// </summary>
        private void CalcRowTotal(int rownum)
        {
            try
            {
                float fTotal = Convert.ToSingle(SaleItemsGrid.Rows[rownum].Cells["Qtty"].Value) * Convert.ToSingle(SaleItemsGrid.Rows[rownum].Cells["UnitPrice"].Value);
                SaleItemsGrid.Rows[rownum].Cells["Ttl"].Value = fTotal;
                CalcReservationTotal();
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From CalcRowTotal()");
                clsCommonLib.MsgBox("חלה תקלה בחישוב סהכ שורה!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes the four summary boxes from the nights price, each committed sale row's Ttl
        /// and each committed payment's Total. Net total applies the percent discount first and
        /// then subtracts the fixed discount; both discounts are taken as absolute values, so "-10"
        /// acts as 10. Example: 1000 gross, 10% and 50 off gives 1000 × 0.9 − 50 = 850; with 300
        /// paid, 550 is left to pay. A non-numeric field throws and is logged and reported, leaving
        /// the boxes as they were.
        /// </summary>
        private void CalcReservationTotal()
        {
            try
            {
                float fTotal = 0;
                float fTotalPaid = 0;
                float fNetTotal = 0;
                float fDiscountPercent = 0;
                float fDiscountSum = 0;

                if (txtPriceForAllNights.Text.Length > 0)
                {
                    fTotal = fTotal + Convert.ToSingle(txtPriceForAllNights.Text);
                }

                for (int i = 0; i < SaleItemsGrid.Rows.Count - 1; i++) //  -1 To ignore new row
                {
                    fTotal = fTotal + Convert.ToSingle(SaleItemsGrid.Rows[i].Cells["Ttl"].Value);
                }

                // The last payment row is the grid's placeholder and is left out of the sum as
                // well.
                for (int j = 0; j < PaymentsGrid.Rows.Count - 1; j++)
                {
                    fTotalPaid += Convert.ToSingle(PaymentsGrid.Rows[j].Cells["Total"].Value);
                }
                txtReservationTotal.Text = fTotal.ToString("0.00");
                txtReservationPaid.Text = fTotalPaid.ToString("0.00");

                // Calc NetTotal
                    if (txtPercentDiscount.Text.Length > 0)
                    {
                        fDiscountPercent = Math.Abs(Convert.ToSingle(txtPercentDiscount.Text));
                    }
                    if (txtSumDiscount.Text.Length > 0)
                    {
                        fDiscountSum = Math.Abs(Convert.ToSingle(txtSumDiscount.Text));
                    }

                fNetTotal = fTotal * (1 - (fDiscountPercent / 100));
                fNetTotal = fNetTotal - fDiscountSum;
                txtReservationNetTotal.Text = fNetTotal.ToString("0.00");
 
                    // A negative result means more was paid than the net total.
                    txtLeftToPay.Text = ((fNetTotal - fTotalPaid)).ToString("0.00");

            }


            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From CalcReservationTotal()");
                clsCommonLib.MsgBox("חלה תקלה בחישוב סהכ הזמנה!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }

}

        #endregion

        #region PaymentsGrid handlers
        /// <summary>
        /// Each edit to either discount box recalculates the totals immediately.
        /// </summary>
        private void txtPercentDiscount_TextChanged(object sender, System.EventArgs e)
        {
            CalcReservationTotal();
        }

        private void txtSumDiscount_TextChanged(object sender, System.EventArgs e)
        {
             CalcReservationTotal();
       }

        /// <summary>
        /// Column 1 opens the payment-type menu and column 12 deletes the row; these indices must
        /// match the grid's column order.
        /// </summary>
        private void PaymentsGrid_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

            switch (e.ColumnIndex)
            {
                case 1:
                    ChoosePayType(e.RowIndex);
                    break;
                case 12:
                    DelPayRow(e.RowIndex);
                    break;

            }
        }

        /// <summary>
        /// Opens the payment-type context menu only for rows whose Total is still empty, so a row
        /// that already has a payment cannot be changed this way. The row index is stored in
        /// m_PayRowClicked because the menu's ItemClicked handler gets no row information.
        /// </summary>
        private void ChoosePayType(int rownum)
        {

            if (PaymentsGrid.Rows[rownum].Cells["Total"].Value != null)
            {
                return;
            }

            this.m_PayRowClicked = rownum;

            // The menu's right edge is placed at the cursor.
            this.MnuPaymentsList.Show(Cursor.Position.X - this.MnuPaymentsList.Width, Cursor.Position.Y);

        }

        /// <summary>
        /// Fills a payment row according to the menu item's code: -1 cash, -2 credit card, -3
        /// check, and any other code is treated as a general payment with all detail cells
        /// editable. A placeholder row is added first so the grid keeps a new row below. If the
        /// card or check dialog is canceled, the row at rownum is removed and nothing else is set.
        /// On success the code and name are stored and the add icon is swapped for a spacer, then
        /// the totals are recalculated.
        /// </summary>
        private void ChoosePayTypeFromContexMenu(int rownum, string itemCode, string itemName)
        {

            try
            {

                PaymentsGrid.Rows.Add();

                switch (Convert.ToInt32(itemCode))
                {
                    case -1: //Cash
                        ProcessCashPay(rownum);
                        break;
                    case -2: //Credit Card
                        if (ProcessCreditPay(rownum) == false)
                        {
                            PaymentsGrid.Rows.Remove(PaymentsGrid.Rows[rownum]);
                            return;
                        }
                        break;
                    case -3: //Check
                        if (ProcessCheckPay(rownum) == false)
                        {
                            PaymentsGrid.Rows.Remove(PaymentsGrid.Rows[rownum]);
                            return;
                        }
                        break;
                    default:
                        ProcessOtherPay(rownum);
                        break;

                }

                // PayCode is what DelPayRow later reads to recognise credit-card rows (-2).
                PaymentsGrid.Rows[rownum].Cells["PayCode"].Value = itemCode;
                PaymentsGrid.Rows[rownum].Cells["PayName"].Value = itemName;
                PaymentsGrid.Rows[rownum].Cells["AddPay"].Value = BravoRo.Properties.Resources.spacer;
                PaymentsGrid.Rows[rownum].Cells["AddPay"].ReadOnly = true;
                CalcReservationTotal();

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From ChoosePayTypeFromContexMenu()");
                clsCommonLib.MsgBox("חלה תקלה בבחירת אמצעי תשלום מהתפריט!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// General payments let the user type every detail field and the amount, with focus set on
        /// Total.
        /// </summary>
        private void ProcessOtherPay(int rownum)
        {
            PaymentsGrid.Rows[rownum].Cells["PayIDNumber"].ReadOnly = false;
            PaymentsGrid.Rows[rownum].Cells["PayDate"].ReadOnly = false;
            PaymentsGrid.Rows[rownum].Cells["ConfirmationNum"].ReadOnly = false;
            PaymentsGrid.Rows[rownum].Cells["BankNum"].ReadOnly = false;
            PaymentsGrid.Rows[rownum].Cells["BranchNum"].ReadOnly = false;
            PaymentsGrid.Rows[rownum].Cells["AccountNum"].ReadOnly = false;
            PaymentsGrid.Rows[rownum].Cells["Total"].ReadOnly = false;
            PaymentsGrid.Rows[rownum].Cells["Total"].Selected = true;
        }

        /// <summary>
        /// Cash needs only an amount, so only Total is unlocked and selected.
        /// </summary>
        private void ProcessCashPay(int rownum)
        {
            PaymentsGrid.Rows[rownum].Cells["Total"].ReadOnly = false;
            PaymentsGrid.Rows[rownum].Cells["Total"].Selected = true;
        }

        /// <summary>
        /// Opens the check details dialog and copies bank, branch, account, check number and amount
        /// into the row. The dialog-filled cells are locked, while the date and amount remain
        /// editable. Returns false when the dialog is canceled, and the caller then removes the
        /// row. The using block disposes the dialog on both paths.
        /// </summary>
        private bool ProcessCheckPay(int rownum)
        {
            string bankNum = "";
            string branchNum = "";
            string accountNum = "";
            string checkNum = "";
            string total = "";

            PaymentsGrid.Rows[rownum].Cells["PayIDNumber"].ReadOnly = true;
            PaymentsGrid.Rows[rownum].Cells["PayDate"].ReadOnly = false;
            PaymentsGrid.Rows[rownum].Cells["ConfirmationNum"].ReadOnly = true;
            PaymentsGrid.Rows[rownum].Cells["BankNum"].ReadOnly = true;
            PaymentsGrid.Rows[rownum].Cells["BranchNum"].ReadOnly = true;
            PaymentsGrid.Rows[rownum].Cells["AccountNum"].ReadOnly = true;
            PaymentsGrid.Rows[rownum].Cells["Total"].ReadOnly = false;

            FrmCheckDetails frm = new FrmCheckDetails();

            using (frm)
            if (frm.LoadCheckDetailsDialog(true, ref bankNum, ref branchNum, ref accountNum, ref checkNum, ref total))
            {
                PaymentsGrid.Rows[rownum].Cells["BankNum"].Value = bankNum;
                PaymentsGrid.Rows[rownum].Cells["BranchNum"].Value = branchNum;
                PaymentsGrid.Rows[rownum].Cells["AccountNum"].Value = accountNum;
                PaymentsGrid.Rows[rownum].Cells["PayIDNumber"].Value = checkNum;
                PaymentsGrid.Rows[rownum].Cells["Total"].Value = total;
                return true;
            }

            return false;

        }

        /// <summary>
        /// Runs a card charge through ZCredit.FrmMain and, on success, writes the masked card
        /// number, expiry, confirmation number and charged amount into the row and sets
        /// m_CreditAdded. Total is locked because it must match the amount actually charged.
        /// Returns the dialog's result; exceptions are logged, reported and return false, which
        /// makes the caller remove the row.
        /// </summary>
        private bool ProcessCreditPay(int rownum)
        {

            try
            {

                Int32 nConfirmNum = -1;
                string cardDigits = "";
                string validDate = "";
                string total = "";
                string cardName = "";

                this.Cursor = Cursors.WaitCursor;
                bool rslt = new ZCredit.FrmMain(true).LoadSoftwareInvokedForm(ref nConfirmNum, ref cardDigits, ref validDate, ref total, -1, true, 0, ref cardName);
                // The wait cursor is also reset in the catch block so a failure does not leave it
                // showing.
                this.Cursor = Cursors.Default;


                if (rslt)
                {
                    // Only the last four digits are shown, e.g. "....1234"; fewer than four digits
                    // throws and is handled by the catch below.
                    PaymentsGrid.Rows[rownum].Cells["PayIDNumber"].Value = "...." + cardDigits.Substring(cardDigits.Length - 4);
                    PaymentsGrid.Rows[rownum].Cells["PayDate"].Value = validDate;
                    PaymentsGrid.Rows[rownum].Cells["ConfirmationNum"].Value = nConfirmNum;
                    PaymentsGrid.Rows[rownum].Cells["Total"].Value = total;
                    PaymentsGrid.Rows[rownum].Cells["Total"].ReadOnly = true;
                    m_CreditAdded = true;
                }

                return rslt;
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From ProcessCreditPay()");
                clsCommonLib.MsgBox("חלה תקלה בקבלת כרטיס אשראי!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
                return false;
            }

        }

        /// <summary>
        /// Deletes a committed payment row after confirmation. Credit-card rows (PayCode -2) are
        /// never deleted; the user is offered a refund instead, which adds a separate negative row
        /// and keeps the original charge. If the refund offer is declined, the row stays and
        /// nothing changes.
        /// </summary>
        private void DelPayRow(int rownum)
        {
            if (PaymentsGrid.Rows[rownum].IsNewRow == false)
            {

                if (Convert.ToInt32(PaymentsGrid.Rows[rownum].Cells["PayCode"].Value) == -2)
                {
                    if (clsCommonLib.MsgBoxYN("לא ניתן למחוק תשלום שחויב באשראי!\nהאם ברצונכם לבצע תהליך זיכוי אשראי?", "הזמנת אירוח") == DialogResult.Yes)
                    {
                        MakeRefundCreditRow(rownum);
                        return;
                    }
                }

                else if (MessageBox.Show("האם למחוק שורת תשלום?", "מחיקה", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    PaymentsGrid.Rows.Remove(PaymentsGrid.Rows[rownum]);
                    CalcReservationTotal();
                }
            }

        }

        /// <summary>
        /// Refunds a credit-card payment by calling ZCredit.FrmMain with the original row's
        /// confirmation number and a different mode argument than the charge uses. On success a new
        /// row is appended with the refund's card details and a negative amount, so a 500 refund
        /// adds −500 and reduces the paid sum at the next recalculation. The refund row copies
        /// PayCode and PayName from the original row and is locked like a charged row. Failures are
        /// logged and reported, and no row is added.
        /// </summary>
        private void MakeRefundCreditRow(int rownum)
        {
            try
            {
                Int32 nConfirmNum = -1;
                string cardDigits = "";
                string validDate = "";
                string total = "";

                Int32 origApproval;
                Int32 newRow;
                string tranClearanceNumber = "";

                origApproval = Convert.ToInt32(PaymentsGrid.Rows[rownum].Cells["ConfirmationNum"].Value);

                if (new ZCredit.FrmMain(true).LoadSoftwareInvokedForm(ref nConfirmNum, ref cardDigits, ref validDate, ref total, origApproval, true, 2, ref tranClearanceNumber))
                {

                    // Rows.Add returns the index of the inserted row, which sits above the
                    // placeholder row.
                    newRow = PaymentsGrid.Rows.Add();

                    PaymentsGrid.Rows[newRow].Cells["PayIDNumber"].Value = "...." + cardDigits.Substring(cardDigits.Length - 4);
                    PaymentsGrid.Rows[newRow].Cells["PayDate"].Value = validDate;
                    PaymentsGrid.Rows[newRow].Cells["ConfirmationNum"].Value = nConfirmNum;
                    PaymentsGrid.Rows[newRow].Cells["Total"].Value = -1 * Convert.ToSingle(total);
                    PaymentsGrid.Rows[newRow].Cells["Total"].ReadOnly = true;
                    PaymentsGrid.Rows[newRow].Cells["PayCode"].Value = PaymentsGrid.Rows[rownum].Cells["PayCode"].Value;
                    PaymentsGrid.Rows[newRow].Cells["PayName"].Value = PaymentsGrid.Rows[rownum].Cells["PayName"].Value;
                    PaymentsGrid.Rows[newRow].Cells["AddPay"].Value = BravoRo.Properties.Resources.spacer;
                    PaymentsGrid.Rows[newRow].Cells["AddPay"].ReadOnly = true;
                    m_CreditAdded = true;
                }
             }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From MakeRefundCreditRow()");
                clsCommonLib.MsgBox("חלה תקלה בביצוע זיכוי לכרטיס אשראי!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// New payment rows get the add and delete icons and an editable Total; the payment-type
        /// handlers then lock or unlock cells per type.
        /// </summary>
        private void PaymentsGrid_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            PaymentsGrid.Rows[e.RowIndex].Cells["AddPay"].Value = BravoRo.Properties.Resources.add16;
            PaymentsGrid.Rows[e.RowIndex].Cells["DelPay"].Value = BravoRo.Properties.Resources.smalldelete;
            PaymentsGrid.Rows[e.RowIndex].Cells["Total"].ReadOnly = false;
         
            if (e.RowIndex > 0)
            {
               // Also sets the delete icon on the row above, so the previous last row keeps its
               // icon.
               PaymentsGrid.Rows[e.RowIndex - 1].Cells["DelPay"].Value = BravoRo.Properties.Resources.smalldelete;
            }

        }

        /// <summary>
        /// Any edit in the payment grid, such as a typed amount, triggers a full totals
        /// recalculation.
        /// </summary>
        private void PaymentsGrid_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
         
            CalcReservationTotal();
        }

        #endregion

        #region Common handlers
        /// <summary>
        /// Asks for confirmation because loading replaces the current sale-item rows with the
        /// default items of the selected units.
        /// </summary>
        private void CmdLoadUnitSaleItems_Click(object sender, System.EventArgs e)
        {
            if (clsCommonLib.MsgBoxYN("פעולה זו תנקה את טבלת הפריטים\nותוסיף את כל פריטי ברירת המחדל שהוגדרו ליחידות הנבחרות\nהאם להמשיך?", "טעינת פריטים") == DialogResult.Yes)
            {
                LoadInitUnitSaleItemsForReservation();
            }
        }

        #endregion

        #region Menus click handlers
        private void MnuPaymentsList_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {

            ToolStripItem itemClicked = e.ClickedItem;

            // Each menu item's Tag must hold the numeric payment code that
            // ChoosePayTypeFromContexMenu converts with Convert.ToInt32.
            ChoosePayTypeFromContexMenu(this.m_PayRowClicked, itemClicked.Tag.ToString(), itemClicked.Text);
        }
        #endregion

        #region Reservation template events handlers
        private void BtnManageVacancy_Click(object sender, System.EventArgs e)
        {
            GotoReservationManager();
        }

        /// <summary>
        /// Runs only when CheckForSave allows leaving the form, then closes this form and opens the
        /// vacancy manager modally with the shared DBLayerCls.
        /// </summary>
        private void GotoReservationManager()
        {

            if (CheckForSave())
            {

                  try
                  {
                      FrmVacancyCtrl oVacancyCtrl = new FrmVacancyCtrl(ref DBLayerCls,-1);
                      this.Close();
                      oVacancyCtrl.ShowDialog();
                      oVacancyCtrl.Dispose();

                  }
                  catch (Exception ex)
                  {
                      DBLayerCls.LogErr(ex, "From GotoReservationManager()");
                      clsCommonLib.MsgBox("חלה תקלה במעבר לניהול התפוסה!\nאנא צרו קשר עם מוקד השירות לפתרון התקלה.", "ניהול תפוסה", MessageBoxIcon.Error );
                  }
 

            }
        }

        /// <summary>
        /// Clears the customer fields and re-enables the name, number and holder-ID boxes so a
        /// different customer can be entered.
        /// </summary>
        private void btnCleanCust_Click(object sender, System.EventArgs e)
        {
            txtClientID.Text = "";
            txtLastName.Text = "";
            txtFirstName.Text = "";
            txtCustNumber.Text = "";
            txtHolderID.Text = "";
            txtPhone.Text = "";
            txtFax.Text = "";
            txtCell.Text = "";
            txtOtherPhone.Text = "";
            txtEmail.Text = "";
            txtLastName.Enabled = true;
            txtFirstName.Enabled = true;
            txtCustNumber.Enabled = true;
            txtHolderID.Enabled = true;

        }

        /// <summary>
        /// Shows the selected unit's definition form, using the ID stored in the selected
        /// ComboBoxItem; nothing opens when no unit is selected.
        /// </summary>
        private void btnUnitDetails_Click(object sender, System.EventArgs e)
        {

            if (lstUnits.SelectedIndex < 0)
            {
            	clsCommonLib.MsgBox("אנא בחרו ביחידה מהרשימה על מנת להציג את פרטיה", "פרטי יחידה", MessageBoxIcon.Information);
                return;
            }
            FrmUnitDef frmUnit = new FrmUnitDef(Convert.ToInt32(((ComboBoxItem)this.lstUnits.SelectedItem).GetData()), DBLayerCls,true);
            frmUnit.ShowDialog();
            frmUnit.Dispose();
       }

        private void lstUnits_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {

        }

        private void lstUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CalcPricesPerUnits();
        }

        /// <summary>
        /// Recalculates totals and mirrors the value into the duplicate nights-price box. The copy
        /// is skipped while m_IsFromDupNights is true, i.e. when the change came from the duplicate
        /// box, so the two handlers do not keep triggering each other.
        /// </summary>
        private void txtPriceForAllNights_TextChanged(object sender, System.EventArgs e)
        {
           
            CalcReservationTotal();

            if (this.m_IsFromDupNights == false)
            {
                txtNightsPriceDup.Text = txtPriceForAllNights.Text;
            
                 lblAllNightsDup.Text = lblAllNights.Text;
            }


        }

        /// <summary>
        /// Copies the duplicate box back into the main nights-price box. The flag is set around the
        /// assignment so the main box's handler recalculates totals but does not copy the value
        /// back.
        /// </summary>
        private void txtNightsPriceDup_TextChanged(object sender, System.EventArgs e)
        {
                m_IsFromDupNights = true;
                txtPriceForAllNights.Text = txtNightsPriceDup.Text;
                m_IsFromDupNights = false;

        }

        private void txtNightsPriceDup_Enter(object sender, System.EventArgs e)
        {
        }

        private void txtPriceForAllNights_Enter(object sender, System.EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Runs on the background worker: after a two-second pause it pushes occupancy for the
        /// current dates through UpdateGoGalilOccupation. When original dates were saved and the
        /// stay was moved, the old range is updated as well so freed nights are reported. Because
        /// of &amp;&amp;, the old range is not sent if the first update failed. The original dates
        /// are then reset to the current ones, and any failure sets e.Cancel so the completed
        /// handler skips the notice.
        /// </summary>
        private void UpdateWebsiteBGW_DoWork(object sender, DoWorkEventArgs e)
        {
            clsHttpPost oPostClient = new clsHttpPost(ref DBLayerCls);
            oPostClient.PopulateWSObjects();
            System.Threading.Thread.Sleep(2000);
            bool rslt = oPostClient.UpdateGoGalilOccupation(this.dtArrival.Value, this.dtDeparture.Value);

            if (this.OriginalDatesSaved)
            {
                if ((this.OriginalArrivalDate.Equals(this.dtArrival.Value) == false) ||
                    (this.OriginalDepartureDate.Equals(this.dtDeparture.Value) == false))
                {
                    rslt = rslt && oPostClient.UpdateGoGalilOccupation(this.OriginalArrivalDate, this.OriginalDepartureDate);
                }
            }
            this.UpdateOriginalDates();

            if (rslt == false)
            {
                e.Cancel = true;
            }

            oPostClient = null;

        }

        /// <summary>
        /// The success notice appears only when the worker neither threw nor set Cancel.
        /// </summary>
        private void UpdateWebsiteBGW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && e.Cancelled == false)
            {
                ShowTaskNotifier();
            }
  
        }

        private void ShowTaskNotifier()
        {

            clsHttpPost oPostClient = new clsHttpPost(ref DBLayerCls);
            oPostClient.ShowTaskNotifier("צימריסט", "התפוסה עודכנה בהצלחה במערכת גו-גליל");

        }



        private void btnCheckCreditValidity_Click(object sender, EventArgs e)
        {
            CheckCreditCardValidity();  
        }

        /// <summary>
        /// Checks the cancellation-guarantee card through ZCredit.FrmMain without showing its
        /// window, using a fixed amount of 1.0 in the call. The full number is taken from the text
        /// box's Tag when set, otherwise from its text. A false result with nConfirmNum still -1 is
        /// reported as a system error; any other false result shows the card company's message in
        /// approval.
        /// </summary>
        private void CheckCreditCardValidity()
        {
            try
            {
                Int32 nConfirmNum = -1;
                string approval = "";
                string cardName = "";
                string ccnum;
                if (this.txtCreditCardForCancelation.Tag == null)
                {
                    ccnum = txtCreditCardForCancelation.Text;
                }
                else
                {
                    ccnum = this.txtCreditCardForCancelation.Tag.ToString();
                }

                string exp = this.txtCreditCardValidityDateForCancelation.Text;
                string holderID = this.txtCardHolderIDForCancelation.Text;
                string cvv = this.txtCardHolderCVVForCancelation.Text;
                string amount = this.txtCancelationFee.Text;
                string retString = "";

                this.Cursor = Cursors.WaitCursor;
                bool ret = new ZCredit.FrmMain(true).RunCardCheckWithNoGUI(ccnum, ref exp, holderID, cvv, ref nConfirmNum, ref approval, ref cardName, (float)1.0);
                this.Cursor = Cursors.Default;

                retString = "תוצאות הבדיקה:\n" +
                            "כרטיס מסוג: " + cardName + "\n" +
                            "מצב כרטיס: ";
                if (ret)
                {
                    clsCommonLib.MsgBox(retString + "כרטיס תקין" , "בדיקת כרטיס" , MessageBoxIcon.Information);
                }
                else
                {
                    // nConfirmNum keeps its initial -1 when no response came back, which separates
                    // a failed call from a declined card.
                    if (nConfirmNum == -1)
                    {
                        clsCommonLib.MsgBox("תקלת מערכת בבדיקת הכרטיס\nאנא נסו שנית", "בדיקת כרטיס", MessageBoxIcon.Error);

                    }
                    else
                    {
                        clsCommonLib.MsgBox(retString + "** כרטיס לא תקין **" + "\nהודעת חברת האשראי: " + approval, "בדיקת כרטיס", MessageBoxIcon.Exclamation);
                    }
                }



            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                DBLayerCls.LogErr(ex, "From CheckCreditCardValidity()");
                clsCommonLib.MsgBox("תקלת מערכת בבדיקת הכרטיס\nאנא נסו שנית", "בדיקת כרטיס", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Invoice creation is handled by GenerateInvoiceForReservation.
        /// </summary>
        private void BtnGenerateInvoice_Click(object sender, EventArgs e)
        {
            GenerateInvoiceForReservation();
        }




	}

	
}
