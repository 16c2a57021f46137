/*
 * Drives the reservation form's bookings: it loads units and their default sale items, keeps the
 * dates, night count and unit price in step, and saves or cancels the reservation. A save writes
 * the header row first and then uses the returned reservation ID to sync units, sale items,
 * payments and the customer record. It finishes by reloading the form from the database.
 * Cancelling checks that the reservation is saved and unpaid, can charge a cancellation fee
 * through an external credit form, then saves and marks the reservation cancelled or deletes it.
 * The fields m_ReservationID, m_CreditAdded and m_InSave carry state between these steps.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Net.Mail;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraScheduler;
using DevExpress.Utils;
using Newtonsoft.Json.Linq;

namespace BravoRo
{
	public partial class FrmReservation : Form
	{
       //********************Init services*****************************
        private void LoadInitUnitSaleItemsForReservation()
        {
            // Fills the sale items grid with the fixed items of every checked unit for the arrival
            // date. Any exception is logged and shown as a message instead of being thrown.
            try
            {
                string selectedUnitsIDList = "";
                DataSet dsInitItems;
                 
                // With no unit checked there is nothing to query, and the grid keeps whatever it
                // already shows.
                if (lstUnits.CheckedItems.Count ==0)
                    return;

                // Builds a comma-led ID list, for example checked units 3 and 7 give ",3,7", and
                // Substring(1) below trims it to "3,7".
                for (int i=0; i<lstUnits.CheckedItems.Count;i++)
                    selectedUnitsIDList = selectedUnitsIDList + "," + ((ComboBoxItem)lstUnits.CheckedItems[i]).GetData();
                
                dsInitItems = DBLayerCls.GetUnitInitSaleItemsForReservation(selectedUnitsIDList.Substring(1),dtArrival.Value.ToShortDateString());

                if (dsInitItems == null)
                    return;

                // The grid is cleared only once items come back, so an empty result leaves the
                // earlier rows in place.
                if (dsInitItems.Tables[0].Rows.Count ==0)
                    return;

                SaleItemsGrid.Rows.Clear();

                for (int i=0; i< dsInitItems.Tables[0].Rows.Count; i++)
                {
                    // Rows are addressed by the loop index, which relies on the Clear above having
                    // emptied the grid.
                    SaleItemsGrid.Rows.Add();
                    // A null SaleItemID means GetSaleItems sets no ID for this row when the
                    // reservation is saved.
                    SaleItemsGrid.Rows[i].Cells["SaleItemID"].Value = null;
                    SaleItemsGrid.Rows[i].Cells["AddItem"].Value = Properties.Resources.add16;
                    // Result columns 1 to 4 hold code, name, unit price and quantity, and column 0
                    // is not read here.
                    SaleItemsGrid.Rows[i].Cells["ItemCode"].Value = dsInitItems.Tables[0].Rows[i].ItemArray[1].ToString();	
                    SaleItemsGrid.Rows[i].Cells["SaleItem"].Value = dsInitItems.Tables[0].Rows[i].ItemArray[2].ToString();	
                    SaleItemsGrid.Rows[i].Cells["UnitPrice"].Value = dsInitItems.Tables[0].Rows[i].ItemArray[3].ToString();	
                    SaleItemsGrid.Rows[i].Cells["Qtty"].Value = dsInitItems.Tables[0].Rows[i].ItemArray[4].ToString();	
                    SaleItemsGrid.Rows[i].Cells["DelItem"].Value = Properties.Resources.smalldelete;
                    CalcRowTotal(i);
                    // Price and quantity stay editable so the loaded defaults can be changed per
                    // reservation.
                    SaleItemsGrid.Rows[i].Cells["UnitPrice"].ReadOnly = false;
                    SaleItemsGrid.Rows[i].Cells["Qtty"].ReadOnly = false; 
                }

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From LoadInitUnitSaleItemsForReservation()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת הפריטים הקבועים של היחידות!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the list entries whose data matches the unit IDs stored for the reservation. It
        /// only checks entries and never unchecks any, and stored units missing from the list are
        /// ignored.
        /// </summary>
        private void MarkExistingReservationUnits(int reservationID)
        {
            DataSet dsReservationUnits = DBLayerCls.GetReservationUnits(reservationID);

            if (dsReservationUnits != null)
            {
                for (int i=0; i< dsReservationUnits.Tables[0].Rows.Count; i++)
                {
                    for(int j=0; j<lstUnits.Items.Count; j++)
                    {
                        // Both sides are compared as strings, the list item's data against the
                        // first column of the row.
                        if (((ComboBoxItem)lstUnits.Items[j]).GetData() == dsReservationUnits.Tables[0].Rows[i].ItemArray[0].ToString())
                        {
                            lstUnits.SetItemChecked(j,true);
                            // The inner loop stops at the first match, so each stored unit checks
                            // at most one entry.
                            break;
                        }
                    }
                }
            }
 
        }

       // ********************Main Toolbar*****************************
        private void BtnReservationDetails_Click(object sender, System.EventArgs e)
        {
            ShowReservationDetails();
        }

        private void ShowReservationDetails()
        {
            // Toolbar button index 0 matches tab index 0, and payments use 1 for both.
            MarkToolBarButton(0);
            TabScreens.SelectedIndex = 0;
            FocusOnTextBox(ref txtLastName);
        }


        /// <summary>
        /// Clears the background of every toolbar item and then puts the highlight image on the
        /// chosen one, so exactly one button looks active.
        /// </summary>
        private void MarkToolBarButton(int btnIndex)
        {
            for (int i=0; i< TopMenu.Items.Count; i++)
                TopMenu.Items[i].BackgroundImage = null;

            TopMenu.Items[btnIndex].BackgroundImageLayout = ImageLayout.Stretch;
            TopMenu.Items[btnIndex].BackgroundImage = Properties.Resources.B_on1;
        }

        private void FocusOnTextBox( ref MaskedTextBox txt )
        {
            txt.Focus();
            txt.SelectAll();
        }
        
        /// <summary>
        /// This overload and the ones around it do the same focus and select-all for each box type.
        /// </summary>
        private void FocusOnTextBox( ref TextBox txt )
        {
            txt.Focus();
            txt.SelectAll();
        }
        private void FocusOnTextBox( ref NumericTextBox txt )
        {
            txt.Focus();
            txt.SelectAll();
        }
        
        private void BtnReservationPayments_Click(object sender, System.EventArgs e)
        {
            ShowReservationPayments();
        }

        private void ShowReservationPayments()
        {
            MarkToolBarButton(1);
            TabScreens.SelectedIndex = 1;
        }

        private void BtnReservationExit_Click(object sender, EventArgs e)
        {
            if (CheckForSave())
                this.Close();
        }

        /// <summary>
        /// Returns true only when leaving is allowed. An unsaved credit transaction blocks leaving
        /// outright, and otherwise the user must confirm.
        /// </summary>
        private bool CheckForSave()
        {
            // m_CreditAdded is set after a cancellation fee is charged, so the form cannot close
            // until the reservation is saved.
            if (m_CreditAdded)
            {
                clsCommonLib.MsgBox("לא ניתן לצאת מטופס ההזמנה כיון שבוצעה תנועה באשראי שעדיין לא נשמרה!\nאנא שמרו את ההזמנה ולאחר מכן צאו מממנה", "יציאה", MessageBoxIcon.Exclamation);
                return false;
            }

            if (MessageBox.Show("האם לצאת מטופס ההזמנה הנוכחי?", "יציאה", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)            
                return false;

            return true;

        }

       // ********************Reservation Details*****************************
        private void dtArrival_ValueChanged(object sender, EventArgs e)
        {
            // The order matters: nights are fixed first, then the available units for the dates,
            // and the price is computed from the units that end up checked.
            CalcNights();
            ShowAvailableUnitsForDatesSelected();
            CalcPricesPerUnits();
        }

        private void dtDeparture_ValueChanged(object sender, EventArgs e)
        {
            CalcNights();
            ShowAvailableUnitsForDatesSelected();
            CalcPricesPerUnits();
        }

        /// <summary>
        /// Keeps departure no earlier than arrival and no more than txtNights.Maximum days after
        /// it, then writes the day span into txtNights.
        /// </summary>
        private void CalcNights()
        {
            if (dtDeparture.Value < dtArrival.Value)
                dtDeparture.Value = dtArrival.Value;

            TimeSpan ts = dtDeparture.Value.Subtract(dtArrival.Value);
            // For example, with a maximum of 30 and a span of 40 days, departure is moved to
            // arrival plus 30 and the span is measured again.
            if (ts.Days > txtNights.Maximum)
            {
                dtDeparture.Value = dtArrival.Value.AddDays( Convert.ToDouble( txtNights.Maximum));
                ts = dtDeparture.Value.Subtract(dtArrival.Value);
            }

            txtNights.Value = ts.Days;
        }

        /// <summary>
        /// Prices the checked units for the stay, split into weekday and weekend nights, and then
        /// recalculates the reservation total.
        /// </summary>
        private void CalcPricesPerUnits()
        {
            string selectedUnitsIDList = "";
            float unitsPrice;
            int weekdaysCount = 0, weekendsCount = 0;

            // With no units checked the price is zero, and the label wording depends on the app
            // type.
            if (lstUnits.CheckedItems.Count == 0)
            {
                txtPriceForAllNights.Text = "0";

                  if (clsCommonLib.GetAppType() == (int)eAppTypes.eEldanex)
                     lblAllNights.Text = "סה\"כ מחיר עבור אירוע:";
                  else
                     lblAllNights.Text = "סה\"כ מחיר עבור לינה:";

                lblAllNightsDup.Text = lblAllNights.Text;
               return;

            }

            for (int i=0; i<lstUnits.CheckedItems.Count;i++)
                selectedUnitsIDList = selectedUnitsIDList + "," + ((ComboBoxItem)lstUnits.CheckedItems[i]).GetData();
            
            weekdaysCount = 0;
            weekendsCount = 0;
            // The counts are passed by ref and filled from the current arrival and departure
            // dates.
            CalcDaysDivision(ref weekdaysCount, ref weekendsCount);

            unitsPrice = DBLayerCls.GetPriceForUnits(selectedUnitsIDList.Substring(1),weekdaysCount,weekendsCount);

            // The eEldanex app type gets an event label, and other types show the number of
            // nights.
            if (clsCommonLib.GetAppType() == (int)eAppTypes.eEldanex)
                lblAllNights.Text = "סה\"כ מחיר לאירוע: ";
            else
              lblAllNights.Text = "סה\"כ מחיר ל " + Convert.ToString(weekdaysCount + weekendsCount) + " לילות: ";

            txtPriceForAllNights.Text = unitsPrice.ToString();
            CalcReservationTotal();
        }

        /// <summary>
        /// Counts each night of the stay by the day it starts on, treating Thursday, Friday and
        /// Saturday nights as weekend.
        /// </summary>
        private void CalcDaysDivision(ref int weekdays, ref int weekends)
        {
            DateTime dtStart = dtArrival.Value;
            DateTime dtEnd = dtDeparture.Value;
            weekdays = 0;
            weekends = 0;
            DateTime currDate;
            TimeSpan ts = dtEnd.Subtract(dtStart);
            double totDays = ts.TotalDays;

            // For example, Wednesday to Saturday gives TotalDays 3: Wednesday is a weekday,
            // Thursday and Friday are weekends, so the result is 1 and 2. A fractional span such
            // as 2.5 runs three times.
            for (int i = 0; i < totDays; i ++ )
            {
                currDate = dtStart.AddDays(i);
                if (currDate.DayOfWeek == DayOfWeek.Thursday || currDate.DayOfWeek == DayOfWeek.Friday || currDate.DayOfWeek == DayOfWeek.Saturday)
                    weekends ++;
                else
                    weekdays++;
             }
        }

        private void txtNights_ValueChanged(object sender, EventArgs e)
        {
            // Moves departure by the typed number of nights, counted from arrival.
            dtDeparture.Value = dtArrival.Value.AddDays(Convert.ToDouble(txtNights.Value));
        }

        private void btnChooseCustomer_Click(object sender, EventArgs e)
        {
            SearchForCustomer();
        }

        private void SearchForCustomer()
        {
            try
            {
                // The search form is sized to the area below this form's toolbar.
                FrmCustomerSearch frmSearch = new FrmCustomerSearch(DBLayerCls.GetCustomersData(), "חיפוש במאגר הלקוחות", false);
                frmSearch.MoveForm(this.Left, this.Top  + this.TopMenu.Height, this.Width-10, this.Height-this.TopMenu.Height);
                // A negative ID means no customer was chosen, so nothing is loaded.
                int customerID = frmSearch.GetRequestedID();
                frmSearch.Dispose();

                if (customerID >= 0)
                    LoadCustomerDetails(customerID);

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From SearchForCustomer()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת לקוח מרשימה!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }

        #region Cancel Reservation
        private void BtnReservationCancel_Click(object sender, EventArgs e)
        {
            bool permDel = false;
            // Permanent deletion is chosen only when Ctrl, Alt and Shift are all held during the
            // click.
            permDel = (Control.ModifierKeys & Keys.Control)  != 0;
            permDel = (permDel && ((Control.ModifierKeys & Keys.Alt)  != 0));
            permDel = (permDel && ((Control.ModifierKeys & Keys.Shift)  != 0));

            // The form closes only when the cancellation or deletion went through.
            if (CancelReservation(permDel))
                this.Close();
        }

        /// <summary>
        /// Returns true when the reservation was cancelled or permanently deleted. The checks run
        /// in order: already cancelled (not checked for permanent deletion), never saved, already
        /// paid, then user confirmation.
        /// </summary>
        private bool CancelReservation(bool permDel)
        {
            bool ChargeClient = false;
            string strCaption;

            if (permDel)
                strCaption = "ביטול הזמנה מלא!";
            else
                strCaption = "ביטול הזמנה";

            if (isCanceled && !permDel)
            {
                clsCommonLib.MsgBox("הזמנה זו הינה כבר מבוטלת!", strCaption, MessageBoxIcon.Information);
                return false;
            }

            // An ID of -1 means the reservation has no database row yet.
            if (m_ReservationID == -1)
            {
                clsCommonLib.MsgBox("לא ניתן לבטל הזמנה שעדיין לא נשמרה!", strCaption, MessageBoxIcon.Information);
                return false;
            }

            // Any nonzero paid amount blocks cancellation until the payments are cancelled or
            // refunded.
            if (Convert.ToSingle(txtReservationPaid.Text) != 0)
            {
                clsCommonLib.MsgBox("לא ניתן לבטל הזמנה כיון שהלקוח חויב באמצעי תשלום.\nאנא בטלו/זכו את אמצעי התשלום לפני ביטול ההזמנה", strCaption, MessageBoxIcon.Information);
                return false;
            }

            if (MessageBox.Show("ביטול ההזמנה יגרור מחיקתה מתפוסת המקום\nהאם לבטל הזמנה נוכחית?", strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return false;

            // The fee question is asked only when a cancellation fee has been entered.
            if (txtCancelationFee.Text.Length > 0)
            {
                if (MessageBox.Show("האם לחייב את הלקוח בדמי הביטול שהוגדרו בהזמנה?", strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!ChargeClientsCancelationFee())
                    {
                        // If the charge fails, the user can still go on with the cancellation
                        // without a fee.
                        if (MessageBox.Show("חיוב דמי הביטול נכשל\nהאם לבטל הזמנה בכל זאת?", strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return false;
                    }
                    else
                    {
                        ChargeClient = true;
                        // A successful charge is flagged so CheckForSave will not let the form
                        // close before a save.
                        m_CreditAdded = true;
                    }
                }
            }

            // Permanent deletion returns here, skipping the save and the website update below.
            if (permDel)
            {
                if (DBLayerCls.CancelReservationPermanently(m_ReservationID))
                {
                    clsCommonLib.MsgBox("ההזמנה בוטלה במערכת לצמיתות ולא ניתן להגיע אליה מעתה והלאה!", strCaption, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    clsCommonLib.MsgBox("חלה תקלה בביטול ההזמנה במערכת\nאנא נסו שנית", strCaption, MessageBoxIcon.Error);
                    return false;
                }
            }

            // The form is saved before the reservation is marked cancelled, so edits made on
            // screen are stored too.
            SaveReservation();

            // ChargeClient tells the database call whether the fee was actually charged.
            if (DBLayerCls.CancelReservation(m_ReservationID, ChargeClient))
            {
                // The website update runs in the background and is started only if it is not
                // already running.
                if (!UpdateWebsiteBGW.IsBusy) UpdateWebsiteBGW.RunWorkerAsync();

                clsCommonLib.MsgBox("ההזמנה בוטלה במערכת בהצלחה", "ביטול הזמנה", MessageBoxIcon.Information);
                return true;
            }
            else
            {
                clsCommonLib.MsgBox("חלה תקלה בביטול ההזמנה במערכת\nאנא נסו שנית", "ביטול הזמנה", MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// Opens the external credit form with the stored card details and the fee as the amount,
        /// and returns whether a transaction was made.
        /// </summary>
        private bool ChargeClientsCancelationFee()
        {
            try
            {
                string resInfo = "";
                int sum3Digit = -1;
                string token;

                // The card value is taken from the field's Tag when it is set, and from the typed
                // text otherwise.
                if (txtCreditCardForCancelation.Tag == null)
                    token = txtCreditCardForCancelation.Text;
                else
                    token = txtCreditCardForCancelation.Tag.ToString();

                string expDate = txtCreditCardValidityDateForCancelation.Text;
                string total = txtCancelationFee.Text;

                this.Cursor = Cursors.WaitCursor;
                ZCredit.FrmMain zCreditForm = new ZCredit.FrmMain(true);
                // The call takes the card details and the amount by reference along with fixed
                // options, and returns whether a transaction was made.
                bool isTrans = zCreditForm.LoadSoftwareInvokedForm(ref sum3Digit, ref token, ref expDate, ref total, -1, true, 1, ref resInfo);

                this.Cursor = Cursors.Default;

                return isTrans;

            }
            catch (Exception ex)
            {
                // The wait cursor is reset on failure too, before the error is logged and shown.
                this.Cursor = Cursors.Default;
                DBLayerCls.LogErr(ex, "From ChargeClientsCancelationFee()");
                clsCommonLib.MsgBox("חלה תקלה בחיוב דמי ביטול הזמנה!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion Cancel Reservation

        #region Save Reservation

        private void BtnReservationSave_Click(object sender, EventArgs e)
        {
            SaveReservation();
        }


        /// <summary>
        /// Saves the whole reservation after validation and the trial check, then reloads it. Any
        /// exception is logged and shown, and finally always clears m_InSave.
        /// </summary>
        private void SaveReservation()
        {

            try
            {
                if (!ValidateData())
                    return;

                // In a trial install, a save is refused once the reservation limit is reached.
                if (m_IsTrial && CheckIfLimitedTrial())
                {
                    clsCommonLib.MsgBox("הגעתם למגבלת כמות ההזמנות המותרת בגרסת בנסיון\nלרכישת התוכנה אנא צרו קשר עם מוקד המכירות שלנו על ידי חיוג למספר שמופיע במסך הראשי של התוכנה", "הגבלה", MessageBoxIcon.Error);
                    return;
                }

                // ------ Inits ------

                m_InSave = true;
                // Without a selected status, the literal text "null" is sent.
                string orderStatus = "";

                if (cmbOrderStatus.SelectedIndex >= 0)
                    orderStatus = ((ComboBoxItem)cmbOrderStatus.SelectedItem).GetData();
                else
                    orderStatus = "null";

                string cardNum;
                
                if (txtCreditCardForCancelation.Tag == null)
                    cardNum = txtCreditCardForCancelation.Text;
                else
                    cardNum = txtCreditCardForCancelation.Tag.ToString();

                // A nonempty card number is encrypted with the app key and prefixed with "X". An
                // empty one stays empty.
                if (cardNum.Length > 0)
                    cardNum = "X" + EncryptDecrypt.EncDec.Encrypt(cardNum, clsCommonLib.GetCryptKey());

                string cvv = txtCardHolderCVVForCancelation.Text;

                // The CVV gets the same encryption and "X" prefix.
                if (cvv.Length > 0)
                    cvv = "X" + EncryptDecrypt.EncDec.Encrypt(cvv, clsCommonLib.GetCryptKey());
                
                // ------ Save Data ------
                if (DBLayerCls.SaveReservationData(ref m_ReservationID, orderStatus, txtClientID.Text, dtArrival.Value, dtDeparture.Value, NumAdults.Value, NumChilds.Value, NumBabies.Value, txtPercentDiscount.Text, 
                                               txtSumDiscount.Text, txtCancelationFee.Text, cardNum, txtCreditCardValidityDateForCancelation.Text, 
                                               cvv, txtCardHolderIDForCancelation.Text, txtCardHolderNameForCancelation.Text, txtExtraInfo.Text,
                                               txtReservationTotal.Text, txtReservationPaid.Text, txtPriceForAllNights.Text, m_InvoiceID))
                {
                    // ------ Save Units ------
                    if (!SaveUnitsForReservation(m_ReservationID))
                        clsCommonLib.MsgBox("חלה תקלה בשמירת המידע עבור היחידות המוזמנות!\nאנא נסו לשמור שוב את ההזמנה.", "הזמנת אירוח", MessageBoxIcon.Error);

                    // ------ Save Sale Items ------
                    if (!SaveSaleItemsForReservation(m_ReservationID))
                        clsCommonLib.MsgBox("חלה תקלה בשמירת המידע עבור פריטי המכירה שנבחרו!\nאנא נסו לשמור שוב את ההזמנה.", "הזמנת אירוח", MessageBoxIcon.Error);

                    // ------ Save Payment List ------
                    if (!SavePaymentsForReservation(m_ReservationID))
                        clsCommonLib.MsgBox("חלה תקלה בשמירת המידע עבור אמצעי התשלום שנבחרו!\nאנא נסו לשמור שוב את ההזמנה.", "הזמנת אירוח", MessageBoxIcon.Error);

                    // ------ Save Customer Details ------
                    if (!SaveCustomerDetailsForReservation(m_ReservationID))
                        clsCommonLib.MsgBox("חלה בעיה בשמירת פרטי הלקוח אך ההזמנה נשמרה כראוי!\nאנא נסו לשמור שוב את ההזמנה.", "הזמנת אירוח", MessageBoxIcon.Error);


                    // This runs even if some of the child saves above failed. Each failure only
                    // shows its own message and does not stop the steps after it.
                    ShowSavedReservation(m_ReservationID);
                }
                else
                {
                    // If the header row fails to save, none of the child data is saved.
                    clsCommonLib.MsgBox("חלה תקלה בשמירת הזמנת האירוח עבור הלקוח!\nאנא צרו קשר עם מוקד השירות לפתרון התקלה.", "הזמנת אירוח", MessageBoxIcon.Error);
                }

            }

            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From SaveReservation()");
                clsCommonLib.MsgBox("חלה תקלה בלתי צפויה בשמירת הזמנת האירוח עבור הלקוח!\nאנא צרו קשר עם מוקד השירות לפתרון התקלה.", "הזמנת אירוח", MessageBoxIcon.Error);

            }
            finally
            {
                m_InSave = false;
            }
        }


        /// <summary>
        /// Returns true when the trial limit is reached: with 10 stored reservations a save is
        /// allowed, with 11 it is refused. A failed count also counts as limited.
        /// </summary>
        private bool CheckIfLimitedTrial()
        {
            try
            {
                int currResAmount = DBLayerCls.GetDocsAmount("Reservations");

                if (currResAmount > 10)
                    return true;
            }
            catch (Exception) { return true; }

            return false;
        }


        /// <summary>
        /// Creates the customer from the reservation's fields when no client ID is set, otherwise
        /// updates the existing customer.
        /// </summary>
        private bool SaveCustomerDetailsForReservation(int ReservationID)
        {
            try
            {
                bool blnRes = true;
                int newClientID = -1;

                if (txtClientID.Text.Length == 0)
                {
                    // Fields the reservation form does not hold are given fixed defaults, with the
                    // current day as the creation date.
                    blnRes = DBLayerCls.InsertNewCustomer(ref newClientID, txtLastName.Text, txtFirstName.Text, txtCustNumber.Text, txtHolderID.Text, 0, "", "", "", "",
                                                          txtPhone.Text, txtFax.Text, txtCell.Text, txtOtherPhone.Text, txtEmail.Text,
                                                          "01/01/2000", "01/01/2000", "01/01/2000", true, true, "", "", false, "", "", "", 0, "", "", "",
                                                          DateTime.Now.ToString("dd/MM/yyyy"), false);

                    // The reservation is linked to the new customer only when an ID came back, and
                    // the insert result and link result are combined.
                    if (newClientID >= 0)
                        blnRes = blnRes && DBLayerCls.UpdateReservationWithCustID(ReservationID, newClientID);
                }
                else
                {
                    // txtClientID must hold an integer here, otherwise the conversion throws and
                    // the method returns false.
                    blnRes = DBLayerCls.UpdateCustomerDetailsFromReservation(Convert.ToInt32(txtClientID.Text),
                                txtLastName.Text, txtFirstName.Text, txtCustNumber.Text, txtHolderID.Text,
                                txtPhone.Text, txtFax.Text, txtCell.Text, txtOtherPhone.Text, txtEmail.Text);
                }

                return blnRes;

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From SaveCustomerDetailsForReservation()");
                clsCommonLib.MsgBox("חלה תקלה בשמירת פרטי הלקוח מההזמנה!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// Reads the payment grid into clsPaymentItem objects keyed by row index. Empty cells leave
        /// the matching field unset. On error it logs and returns null.
        /// </summary>
        private Hashtable GetPaymentsItems()
        {
            try
            {
                clsPaymentItem row;
                Hashtable ht = new Hashtable();

                // The loop stops one short of the row count, so the grid's last row is never read.
                for (int i = 0; i < PaymentsGrid.Rows.Count - 1; i++)
                {
                    row = new clsPaymentItem();

                    if (PaymentsGrid.Rows[i].Cells["ID"].Value != null)
                        row.ID = Convert.ToInt32(PaymentsGrid.Rows[i].Cells["ID"].Value.ToString());

                    if (PaymentsGrid.Rows[i].Cells["PayCode"].Value != null)
                        row.Code = Convert.ToInt32(PaymentsGrid.Rows[i].Cells["PayCode"].Value.ToString());

                    if (PaymentsGrid.Rows[i].Cells["PayName"].Value != null)
                        row.Name = PaymentsGrid.Rows[i].Cells["PayName"].Value.ToString();

                    if (PaymentsGrid.Rows[i].Cells["PayIDNumber"].Value != null)
                        row.Number = PaymentsGrid.Rows[i].Cells["PayIDNumber"].Value.ToString();

                    if (PaymentsGrid.Rows[i].Cells["PayDate"].Value != null)
                        row.ValidityDate = PaymentsGrid.Rows[i].Cells["PayDate"].Value.ToString();

                    if (PaymentsGrid.Rows[i].Cells["ConfirmationNum"].Value != null)
                        row.ConfirmationCode = PaymentsGrid.Rows[i].Cells["ConfirmationNum"].Value.ToString();

                    if (PaymentsGrid.Rows[i].Cells["BankNum"].Value != null)
                        row.BankNum = PaymentsGrid.Rows[i].Cells["BankNum"].Value.ToString();

                    if (PaymentsGrid.Rows[i].Cells["BranchNum"].Value != null)
                        row.BranchNum = PaymentsGrid.Rows[i].Cells["BranchNum"].Value.ToString();

                    if (PaymentsGrid.Rows[i].Cells["AccountNum"].Value != null)
                        row.AccountNum = PaymentsGrid.Rows[i].Cells["AccountNum"].Value.ToString();

                    if (PaymentsGrid.Rows[i].Cells["Total"].Value != null)
                        row.Total = Convert.ToSingle(PaymentsGrid.Rows[i].Cells["Total"].Value.ToString());

                    ht.Add(i, row);
                }
                row = null;

                return ht;

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From GetPaymentItems()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת אמצעי התשלום!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
                return null;
            }
        }


        /// <summary>
        /// Syncs the reservation's stored payments with the grid: the delete call gets the
        /// collected rows, then rows with ID 0 or less are inserted and the rest updated.
        /// </summary>
        private bool SavePaymentsForReservation(int ReservationID)
        {
            try
            {
                bool blnRet = true;

                Hashtable htPayments = GetPaymentsItems();

                blnRet = DBLayerCls.DeleteExcessPaymentsForReservation(ReservationID, htPayments);

                // With no grid rows, true is returned whatever the delete call reported.
                if (htPayments.Count == 0)
                    return true;

                // Hashtable iteration order is not the row order. Because of &&, after the first
                // failure the remaining rows are skipped.
                foreach (clsPaymentItem paymentRow in htPayments.Values)
                {
                    if (paymentRow.ID <= 0)
                        blnRet = blnRet && DBLayerCls.InsertReservationPayItem(ReservationID, paymentRow);
                    else
                        blnRet = blnRet && DBLayerCls.UpdateReservationPayItem(ReservationID, paymentRow);
                }

                return blnRet;

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From SavePaymentsForReservation()");
                clsCommonLib.MsgBox("חלה תקלה בשמירת אמצעי התשלום!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// Builds clsSaleItem objects keyed by row index from every grid row except the last. Code,
        /// quantity and price are converted without a null check, so an empty cell makes the method
        /// log the error and return null.
        /// </summary>
        private Hashtable GetSaleItems()
        {
            try
            {
                clsSaleItem row;
                Hashtable ht = new Hashtable();

                for (int i = 0; i < SaleItemsGrid.Rows.Count - 1; i++)
                {
                    row = new clsSaleItem();

                    if (SaleItemsGrid.Rows[i].Cells["SaleItemID"].Value != null)
                        row.ID = Convert.ToInt32(SaleItemsGrid.Rows[i].Cells["SaleItemID"].Value.ToString());

                    row.ItemCode = Convert.ToInt32(SaleItemsGrid.Rows[i].Cells["ItemCode"].Value.ToString());
                    row.Quantity = Convert.ToSingle(SaleItemsGrid.Rows[i].Cells["Qtty"].Value.ToString());
                    row.UnitPrice = Convert.ToSingle(SaleItemsGrid.Rows[i].Cells["UnitPrice"].Value.ToString());

                    ht.Add(i, row);
                }
                row = null;

                return ht;

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From GetSaleItems()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת הפריטים!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Works the same way as the payment save: the delete call gets the collected rows, then
        /// rows with no ID are inserted and the others updated, and after the first failure the
        /// rest are skipped.
        /// </summary>
        private bool SaveSaleItemsForReservation(int ReservationID)
        {
            try
            {
                bool blnRet = true;

                Hashtable htSaleItems = GetSaleItems();

                blnRet = DBLayerCls.DeleteExcessSaleItemsForReservation(ReservationID, htSaleItems);

                if (htSaleItems.Count == 0)
                    return true;

                foreach (clsSaleItem saleItemRow in htSaleItems.Values)
                {
                    if (saleItemRow.ID <= 0)
                        blnRet = blnRet && DBLayerCls.InsertReservationSaleItem(ReservationID, saleItemRow);
                    else
                        blnRet = blnRet && DBLayerCls.UpdateReservationSaleItem(ReservationID, saleItemRow);
                }

                return blnRet;

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From SaveSaleItemsForReservation()");
                clsCommonLib.MsgBox("חלה תקלה בשמירת הפריטים בהזמנה!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
                return false;
            }
        }


        /// <summary>
        /// Each step runs only if the previous one succeeded: delete the stored units that are no
        /// longer checked, drop the units already stored from the set, then insert what is left.
        /// </summary>
        private bool SaveUnitsForReservation(int ReservationID)
        {
            bool blnRet = true;

            Hashtable htUnits = ExtractUnits();

            if (blnRet)
                blnRet = DBLayerCls.DeleteExcessUnitsForReservation(ReservationID, htUnits);

            if (blnRet)
                blnRet = RemoveOldChecksFromCollection(htUnits, ReservationID);

            if (blnRet)
                blnRet = DBLayerCls.InsertUnitsForReservation(htUnits, ReservationID);

            return blnRet;
        }

        //Extract all units which are crossed and create a hashtable out of them
        //in which the value's unit ID and the key is also the unpacked units ID.
        private Hashtable ExtractUnits()
        {
            // Hashtable.Add throws on a repeated key, so each checked unit's data must be unique.
            Hashtable htUnits = new Hashtable();

            // Create dictionary containing selected units
            foreach (ComboBoxItem itemRow in lstUnits.CheckedItems)
                htUnits.Add(itemRow.GetData(), Convert.ToInt32(itemRow.GetData()));

            return htUnits;
        }

        /// <summary>
        /// Removes from SelectedUnits every unit the reservation already has stored, so only new
        /// units are inserted. The set is changed in place, and an empty stored list leaves it as
        /// is.
        /// </summary>
        private bool RemoveOldChecksFromCollection(Hashtable SelectedUnits, int ReservationID)
        {
            try
            {
                string unpackedUnitID;
                DataSet dsResUnits = DBLayerCls.GetReservationUnits(ReservationID);

                if (dsResUnits.Tables[0].Rows.Count == 0)
                    return true;

                for (int i = 0; i < dsResUnits.Tables[0].Rows.Count; i++)
                {
                    //get the unpacked unit ID as arranged thorughout this code
                    unpackedUnitID = dsResUnits.Tables[0].Rows[i].ItemArray[0].ToString();
                    // Keys are compared as strings, the first column of each stored row against
                    // the list data.
                    if (SelectedUnits.Contains(unpackedUnitID))
                        SelectedUnits.Remove(unpackedUnitID);
                }

                return true;

            }
            catch (Exception) { return false; }

        }


        /// <summary>
        /// Reloads the reservation from the database so the form shows what was stored, then
        /// triggers the website update if it is idle.
        /// </summary>
        private void ShowSavedReservation(int ReservationID)
        {
            // Clear data set and show saved reservation
            ClearReservationData();
            LoadReservationDetails(ReservationID);
            ShowReservationDetails();
            if (!UpdateWebsiteBGW.IsBusy) UpdateWebsiteBGW.RunWorkerAsync();

            // Silent saves skip the print, SMS and email prompt.
            if (!m_IsSilentSave)
                PromptForReservationPrint(ReservationID);
        }

        /// <summary>
        /// Asks which confirmations to produce, then runs them in the order email, SMS, print, with
        /// a wait cursor set for the duration.
        /// </summary>
        private void PromptForReservationPrint(int ReservationID)
        {
            bool blnPrint = false;
            bool blnSMS = false;
            bool blnEmail = false;


            FrmGetPrintChoice frmChoices = new FrmGetPrintChoice();
            frmChoices.GetChoices(ref blnPrint, ref blnSMS, ref blnEmail);
            frmChoices.Dispose();

            Cursor.Current = Cursors.WaitCursor;

            if (blnEmail)
                SendConfirmationEmail(ReservationID);

            if (blnSMS)
                SendConfirmationSMS(ReservationID);
            if (blnPrint)
                PrintReservation(ReservationID);

            Cursor.Current = Cursors.Default;
        }

        private void PrintReservation(int ReservationID)
        {
            FrmReservationPrint reservationPrint = new FrmReservationPrint(ReservationID);
            reservationPrint.ShowDialog();
            reservationPrint.Dispose();
        }

        /// <summary>
        /// Sends a confirmation email when the address is valid and reports the outcome from the
        /// send result code.
        /// </summary>
        private void SendConfirmationEmail(int ReservationID)
        {

            clsEmailUtils objEmail = new clsEmailUtils();

            if (!objEmail.IsValidEmail(txtEmail.Text))
            {
                clsCommonLib.MsgBox("הכתובת למשלוח הדואר האלקטרוני אינה תקינה\nולכן לא ניתן לשלוח את ההודעה ללקוח", "משלוח דואר", MessageBoxIcon.Error);
                objEmail = null;
                return;
            }

            MailMessage message = BuildMessage(ReservationID);
            int sendEmailResult = objEmail.SendEmail(message);

            switch (sendEmailResult)
            {
                // Result -1 shows nothing, 1 reports a sending error, 2 reports a mail settings
                // error, and 0 logs the send against the client and reports success.
                case -1:
                    break;
                case 1:
                    MessageBox.Show("תקלה בשליחת הדואר האלקטרוני\nאנא בדקו כי הכתובת למשלוח הינה תקינה", "משלוח דואר", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    break;
                case 2:
                    MessageBox.Show("תקלה בהגדרות למשלוח דואר אלקטרוני\nאנא פנו למוקד התמיכה לעזרה", "משלוח דואר", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    break;
                case 0:
                    objEmail.LogEmailSend(2, message, Convert.ToInt32(txtClientID.Text));
                    MessageBox.Show("הדואר האלקטרוני נשלח בהצלחה!", "משלוח דואר", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    break;
                default:
                    return;
            }

        }
        #endregion Save Reservation
    }
}
