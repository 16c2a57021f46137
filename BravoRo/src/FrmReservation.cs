/*
 * Loads a reservation into the form, or prepares an empty one. It shows customer details, arrival
 * and departure dates, the units free for those dates, sale items, payments, cancellation-fee card
 * data and discount totals, all read through the clsDBLayer handed to each constructor. Each
 * constructor calls InitializeComponent and then Populate. Populate resets the dates, prepares
 * grid icons and fills the status list. When m_ReservationID is above -1 it loads that stored
 * reservation through LoadReservationDetails, which calls the customer, unit, sale-item and
 * payment loaders and ends by setting the status banner. Load failures are logged through
 * DBLayerCls.LogErr and shown in a message box instead of being thrown to the caller.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BravoRo
{
    public partial class FrmReservation : Form
    {

        /// <summary>
        /// Data layer passed by reference to every constructor. Every loader reads through it, and
        /// every catch block logs to it.
        /// </summary>
        clsDBLayer DBLayerCls;
        /// <summary>
        /// Copied from DBLayerCls.IsTrial in each constructor.
        /// </summary>
        private bool m_IsTrial;
        /// <summary>
        /// Populate sets this to false. LoadReservationDetails sets it to true only when the stored
        /// reservation's cancellation column (index 13) is non-empty.
        /// </summary>
        private bool isCanceled;
        private int m_PayRowClicked;
        /// <summary>
        /// While true, ShowAvailableUnitsForDatesSelected returns at once and leaves the unit list
        /// and its check marks untouched.
        /// </summary>
        private bool m_InSave;
        /// <summary>
        /// LoadReservationDetails resets this to false after it recalculates a stored reservation's
        /// totals.
        /// </summary>
        private bool m_CreditAdded;
        private bool m_IsFromDupNights;
        private bool m_IsSilentSave;
        /// <summary>
        /// UpdateOriginalDates fills these three fields only after an existing reservation loads,
        /// so OriginalDatesSaved stays false for a new reservation.
        /// </summary>
        private DateTime OriginalArrivalDate;
        private DateTime OriginalDepartureDate;
        private bool OriginalDatesSaved;

        private IContainer components;
        private TabControl TabScreens;
        private TabPage TabOrderDetails;
        private TabPage TabOrderPayments;
        private Panel MainPanel;
        private GroupBox groupBox2;
        private Label label21;
        private NumericUpDown NumBabies;
        private Label label19;
        private NumericUpDown NumChilds;
        private Label label18;
        private NumericUpDown NumAdults;
        private Label label10;
        private NumericUpDown txtNights;
        private Label label9;
        private Label label6;
        private DateTimePicker dtDeparture;
        private Label label4;
        private DateTimePicker dtArrival;
        private GroupBox groupBox1;
        private Label label12;
        private Label label11;
        private TextBox txtUpdateDate;
        private Label label7;
        private TextBox txtInsertDate;
        private Label label8;
        private TextBox txtOrderNumber;
        private GroupBox grpCustomerData;
        private Glass.GlassButton btnChooseCustomer;
        private TextBox txtCell;
        private Label label13;
        private TextBox txtFax;
        private Label label14;
        private TextBox txtPhone;
        private Label label15;
        private Label label16;
        private TextBox txtEmail;
        private Label label17;
        private TextBox txtOtherPhone;
        private Label label1;
        private NumericTextBox txtCustNumber;
        private Label label5;
        private NumericTextBox txtHolderID;
        private Label label3;
        private TextBox txtFirstName;
        private Label label2;
        private TextBox txtLastName;
        private ToolStripButton BtnAddCust;
        private ToolStripButton BtnSearchCust;
        private ToolStripButton BtnUpdateCust;
        private ToolStripButton BtnDelCusts;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton BtnReservation;
        private ToolStripButton BtnApplyForm;
        private ToolStripButton BtnFeedbackForm;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton BtnCustHistory;
        private ToolStripDropDownButton BtnSendToCust;
        private ToolStripMenuItem MenuItemSendEmail;
        private ToolStripMenuItem MenuItemSendSMS;
        private ToolStripMenuItem MenuItemSendBrochure;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton BtnExit;
        private ToolStrip TopMenu;
        private ToolStripButton BtnReservationDetails;
        private ToolStripButton BtnReservationPayments;
        private ToolStripButton BtnReservationCancel;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton BtnReservationExit;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton BtnReservationSave;
        private NumericTextBox txtClientID;
        private Panel panel1;
        private PictureBox PicNew;
        private PictureBox picEdit;
        private Label lblReservationStatus;
        private CheckedListBox lstUnits;
        private ComboBox cmbOrderStatus;
        private GroupBox groupBox3;
        private TextBox txtExtraInfo;
        private GroupBox groupBox4;
        private DataGridView SaleItemsGrid;
        private GroupBox groupBox5;
        private GroupBox grpCancelationFee;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridView PaymentsGrid;
        private TextBox txtCreditCardForCancelation;
        private Label label22;
        private Label label20;
        private NumericTextBox txtCancelationFee;
        private NumericTextBox txtCardHolderCVVForCancelation;
        private Label label23;
        private Label label24;
        private MaskedTextBox txtCreditCardValidityDateForCancelation;
        private Label label26;
        private NumericTextBox txtCardHolderIDForCancelation;
        private Label label25;
        private TextBox txtCardHolderNameForCancelation;
        private GroupBox groupBox7;
        private Label label28;
        private NumericTextBox txtPercentDiscount;
        private NumericTextBox txtReservationTotal;
        private Label label32;
        private Label label30;
        private NumericTextBox txtReservationPaid;
        private Label label29;
        private NumericTextBox txtReservationNetTotal;
        private Label label27;
        private NumericTextBox txtSumDiscount;
        private Label label31;
        private NumericTextBox txtLeftToPay;
        private PictureBox picCanceled;
        /// <summary>
        /// LoadReservationSaleItems and SetGridsInitPics look up cells by string column names such
        /// as "AddItem", "Qtty" and "DelItem". Those strings must match the grid's column names, or
        /// the lookups throw and the error is caught and logged.
        /// </summary>
        private DataGridViewTextBoxColumn SaleItemID;
        private DataGridViewImageColumn AddItem;
        private DataGridViewTextBoxColumn ItemCode;
        private DataGridViewTextBoxColumn SaleItem;
        private DataGridViewTextBoxColumn Qtty;
        private DataGridViewTextBoxColumn UnitPrice;
        private DataGridViewTextBoxColumn Ttl;
        private DataGridViewTextBoxColumn RowStatus;
        private DataGridViewImageColumn DelItem;
        private Glass.GlassButton CmdLoadUnitSaleItems;
        private ContextMenuStrip MnuPaymentsList;
        private ToolStripMenuItem CashToolStripMenuItem;
        private ToolStripMenuItem CreditToolStripMenuItem;
        private ToolStripMenuItem CheckToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton BtnManageVacancy;
        private Glass.GlassButton btnCleanCust;
        private Glass.GlassButton btnUnitDetails;
        private Label lblAllNights;
        private NumericTextBox txtPriceForAllNights;
        private Label label33;
        private Label label34;
        private Label lblAllNightsDup;
        private NumericTextBox txtNightsPriceDup;
        private BackgroundWorker UpdateWebsiteBGW;
        private Glass.GlassButton btnCheckCreditValidity;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton BtnGenerateInvoice;
        private Glass.GlassButton btnClearCancelationData;
        /// <summary>
        /// LoadReservationPayments and SetGridsInitPics look up PaymentsGrid cells by string names
        /// such as "ID", "AddPay", "Total" and "DelPay". Those strings must match these columns'
        /// names.
        /// </summary>
        private DataGridViewTextBoxColumn ID;
        private DataGridViewImageColumn AddPay;
        private DataGridViewTextBoxColumn PayCode;
        private DataGridViewTextBoxColumn PayName;
        private DataGridViewTextBoxColumn PayIDNumber;
        private DataGridViewTextBoxColumn PayDate;
        private DataGridViewTextBoxColumn ConfirmationNum;
        private DataGridViewTextBoxColumn BankNum;
        private DataGridViewTextBoxColumn BranchNum;
        private DataGridViewTextBoxColumn AccountNum;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn PayRowStatus;
        private DataGridViewImageColumn DelPay;

        /// <summary>
        /// A value of -1 marks a new reservation. SetReservationCurrentStat loads stored data only
        /// when this is above -1, and ShowAvailableUnitsForDatesSelected passes it to
        /// GetAvailableUnits.
        /// </summary>
        int m_ReservationID = -1;
        /// <summary>
        /// Stays -1 unless the stored reservation's column 24 is non-empty. A value of 0 or more
        /// switches BtnGenerateInvoice to its view text.
        /// </summary>
        int m_InvoiceID = -1;

        #region Constructors
        #region FrmReservation
        /// <summary>
        /// Opens the form for a new reservation. m_ReservationID stays -1, so Populate shows the
        /// new-reservation banner.
        /// </summary>
        public FrmReservation(ref clsDBLayer DBLCls)
        {
            InitializeComponent();
            DBLayerCls = DBLCls;
            m_IsTrial = DBLayerCls.IsTrial;
            Populate();
        }
        #endregion

        #region FrmReservation
        /// <summary>
        /// m_ReservationID must be set before Populate runs, because Populate calls
        /// SetReservationCurrentStat, which reads it to decide whether to load stored data.
        /// </summary>
        public FrmReservation(ref clsDBLayer DBLCls, int reservationID)
        {
            InitializeComponent();
            DBLayerCls = DBLCls;
            m_IsTrial = DBLayerCls.IsTrial;
            m_ReservationID = reservationID;
            Populate();
        }
        #endregion

        #region FrmReservation
        /// <summary>
        /// Opens a new reservation prefilled with a customer, a date range and an optional unit.
        /// Populate runs first, so the dates it sets to today are then replaced by the passed
        /// strings. These conversions sit outside any try block, so a string Convert.ToDateTime
        /// cannot parse throws FormatException to the caller.
        /// </summary>
        public FrmReservation(ref clsDBLayer DBLCls, string ArrivalDate, string DepartureDate, int custID, int UnitID)
        {
            InitializeComponent();
            DBLayerCls = DBLCls;
            m_IsTrial = DBLayerCls.IsTrial;
            Populate();

            LoadCustomerDetails(custID);
            dtArrival.Value = Convert.ToDateTime(ArrivalDate);
            dtDeparture.Value = Convert.ToDateTime(DepartureDate);

            // A negative UnitID skips both unit marking and price calculation. MarkSelectedUnit
            // can only check a unit that is already an item in lstUnits.
            if (UnitID >= 0)
            {
                MarkSelectedUnit(UnitID);
                CalcPricesPerUnits();
            }
        }
        #endregion

        #endregion


        #region MarkSelectedUnit
        /// <summary>
        /// Scans lstUnits in order, converting each item's data to int. It checks the first match
        /// and stops. For example, UnitID 7 against items holding "3" and "7" checks index 1. When
        /// no item matches, nothing changes.
        /// </summary>
        private void MarkSelectedUnit(int UnitID)
        {
            for (int i = 0; i < lstUnits.Items.Count; i++)
            {
                if (Convert.ToInt32(((ComboBoxItem)lstUnits.Items[i]).GetData()) == UnitID)
                {
                    lstUnits.SetItemChecked(i, true);
                    break;
                }
            }
        }
        #endregion

        #region LoadCustomerDetails
        /// <summary>
        /// Fills the customer fields from the first row only, by fixed column position: 0 customer
        /// number, 1 last name, 2 first name, 3 holder id, 10 phone, 11 cell, 12 fax, 13 other
        /// phone, 14 email. txtClientID gets the id that was passed in, not a column value.
        /// </summary>
        private void LoadCustomerDetails(int custID)
        {
            try
            {
                DataSet ds = DBLayerCls.GetCustomerData(custID);

                // A null or empty result returns quietly, leaving whatever the customer fields
                // already held.
                if (ds == null)
                {
                    return;
                }

                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                DataRow dtrow = ds.Tables[0].Rows[0];
                txtClientID.Text = custID.ToString();
                txtLastName.Text = dtrow.ItemArray[1].ToString();
                txtFirstName.Text = dtrow.ItemArray[2].ToString();
                txtCustNumber.Text = dtrow.ItemArray[0].ToString();
                txtHolderID.Text = dtrow.ItemArray[3].ToString();
                txtPhone.Text = dtrow.ItemArray[10].ToString();
                txtFax.Text = dtrow.ItemArray[12].ToString();
                txtCell.Text = dtrow.ItemArray[11].ToString();
                txtOtherPhone.Text = dtrow.ItemArray[13].ToString();
                txtEmail.Text = dtrow.ItemArray[14].ToString();

                // Only the four identity fields are disabled after a load. The phone and email
                // fields stay editable.
                txtLastName.Enabled = false;
                txtFirstName.Enabled = false;
                txtCustNumber.Enabled = false;
                txtHolderID.Enabled = false;
            }
            catch (Exception Exc)
            {
                DBLayerCls.LogErr(Exc, "From LoadCustomerDetails()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת פרטי הלקוח!" + "\n" + "אנא נסו לבצע את ה" + "פעולה" + " בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ShowAvailableUnitsForDatesSelected
        /// <summary>
        /// Rebuilds lstUnits with the units GetAvailableUnits returns for the picked dates and the
        /// current reservation id. It keeps the check marks of units that are still listed and
        /// warns when any checked unit dropped out.
        /// </summary>
        private void ShowAvailableUnitsForDatesSelected()
        {
            try
            {
                if (m_InSave)
                {
                    return;
                }

                DataSet ds = DBLayerCls.GetAvailableUnits(dtArrival.Value.ToString(), dtDeparture.Value.ToString(), m_ReservationID);

                //backup checked items
                Hashtable htCheckeditems = new Hashtable();
                foreach (ComboBoxItem checkedUnit in lstUnits.CheckedItems)
                {
                    htCheckeditems.Add(Convert.ToInt32(checkedUnit.GetData()), checkedUnit);
                }

                // The list is cleared before the null and empty checks, so a null or empty result
                // leaves lstUnits empty and shows no warning.
                lstUnits.Items.Clear();

                if (ds == null)
                {
                    return;
                }

                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string code = ds.Tables[0].Rows[i].ItemArray[0].ToString();
                    string unitName = ds.Tables[0].Rows[i].ItemArray[1].ToString();
                    string unitDesc = ds.Tables[0].Rows[i].ItemArray[2].ToString();

                    // Display text is "name - description" when a description exists, or just the
                    // name otherwise. Column 0 is stored as the item's data and is the key used
                    // for re-checking.
                    if (unitDesc.Length > 0)
                    {
                        unitName = unitName + " - " + unitDesc;
                    }

                    lstUnits.Items.Add(new ComboBoxItem(unitName, code));
                }

                //re-check
                for (int i = 0; i < lstUnits.Items.Count; i++)
                {
                    if (htCheckeditems.Contains(Convert.ToInt32(((ComboBoxItem)lstUnits.Items[i]).GetData())))
                    {
                        lstUnits.SetItemChecked(i, true);
                    }                
                }

                // Counts checks before against checks after. For example, two units checked before
                // the rebuild but only one still available gives 2 > 1, so the warning appears.
                if (htCheckeditems.Count > lstUnits.CheckedIndices.Count)
                {
                    clsCommonLib.MsgBox("שימו לב: יחידת אירוח שסומנה כמוזמנת הוסרה מהרשימה בעקבות שינוי התאריכים!" +
                                  "\nאנא בדקו את הסימונים ובחרו יחידות חלופיות במידת הצורך",
                                  "הזמנת אירוח", MessageBoxIcon.Warning);
                }
            }
            catch (Exception Exc)
            {
                DBLayerCls.LogErr(Exc, "From ShowAvailableUnitsForDatesSelected()");
                clsCommonLib.MsgBox("חלה תקלה בהצגת היחידות הפנויות!" + "\n" + "אנא נסו לבצע את ה" + "פעולה" + " בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }
        #endregion

        #region BackupSelectedIndices
        private void BackupSelectedIndices()
        {
            ListBox.SelectedObjectCollection selectedItems = lstUnits.SelectedItems;

        }
        #endregion

        #region Populate
        /// <summary>
        /// Order matters here. SetReservationCurrentStat may load a reservation, which already
        /// rebuilds and checks units. The following ShowAvailableUnitsForDatesSelected call
        /// rebuilds the list again, and its backup and re-check keep those marks.
        /// </summary>
        private void Populate()
        {
            isCanceled = false;
            // The ToShortDateString round-trip drops the time of day, so both pickers start at
            // midnight today.
            dtArrival.Value = Convert.ToDateTime(DateTime.Now.ToShortDateString());
            dtDeparture.Value = Convert.ToDateTime(DateTime.Now.ToShortDateString());
            txtInsertDate.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            txtUpdateDate.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
            SetGridsInitPics();
            PopulateReservationStatuses();
            SetReservationCurrentStat();
            ShowReservationDetails();
            ShowAvailableUnitsForDatesSelected();
            PopulateContexMenus();

            // In the event app type, the labels are reworded for events and the unit sale-items
            // button is hidden.
            if (clsCommonLib.GetAppType() == (int)eAppTypes.eEldanex)
            {
                PopulateEventText();
            }
        }
        #endregion

        #region PopulateEventText
        /// <summary>
        /// Changes captions and visibility only. It loads no data and has no effect on the stored
        /// reservation.
        /// </summary>
        private void PopulateEventText()
        {
            groupBox4.Text = "תוספות לחבילת האירוע";
            groupBox2.Text = "פרטי האירוע";
            this.Text = "טופס הזמנת אירוע";
            label21.Text = "אולמות מוזמנים";
            btnUnitDetails.Text = "הצגת פרטי אולם";
            label4.Text = "תאריך התחלה";
            label6.Text = "תאריך סיום";
            CmdLoadUnitSaleItems.Visible = false;
        }
        #endregion

        #region PopulateContexMenus
        /// <summary>
        /// Adds one item with an add icon to MnuPaymentsList for each payment row. The text comes
        /// from column 1 and the Tag holds column 0 as a string. Items are appended, not replaced,
        /// so each call adds another full set.
        /// </summary>
        private void PopulateContexMenus()
        {
            try
            {
                DataSet ds = DBLayerCls.GetPaymentDataForSearch();

                if (ds == null)
                {
                    return;
                }

                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    ToolStripItem ddBtn = MnuPaymentsList.Items.Add(ds.Tables[0].Rows[i].ItemArray[1].ToString(), Properties.Resources.add16);
                    ddBtn.Tag = ds.Tables[0].Rows[i].ItemArray[0].ToString();
                }
            }
            catch (Exception Exc)
            {
                DBLayerCls.LogErr(Exc, "From PopulateContexMenus()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת תפריט משני!" + "\n" + "אנא נסו לבצע את ה" + "פעולה" + " בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }
        #endregion

        #region SetGridsInitPics
        /// <summary>
        /// Puts add and delete icons on row 0 of both grids. This depends on each grid already
        /// having a first row. If one does not, the index throws, and the error is logged and
        /// shown.
        /// </summary>
        private void SetGridsInitPics()
        {
            try
            {
                SaleItemsGrid.Rows[0].Cells["AddItem"].Value = Properties.Resources.add16;
                SaleItemsGrid.Rows[0].Cells["DelItem"].Value = Properties.Resources.smalldelete;

                PaymentsGrid.Rows[0].Cells["AddPay"].Value = Properties.Resources.add16;
                PaymentsGrid.Rows[0].Cells["DelPay"].Value = Properties.Resources.smalldelete;
            }
            catch (Exception Exc)
            {
                DBLayerCls.LogErr(Exc, "From SetGridsInitPics()");
                clsCommonLib.MsgBox("חלה תקלה בהצגת תמונות בטבלה!" + "\n" + "אנא נסו לבצע את ה" + "פעולה" + " בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }
        #endregion

        #region PopulateReservationStatuses
        /// <summary>
        /// Clears and refills cmbOrderStatus with one entry per row, pairing the display name in
        /// column 1 with the code in column 0. LoadReservationDetails later matches stored status
        /// codes against these codes, so this list must be filled before it runs.
        /// </summary>
        private void PopulateReservationStatuses()
        {
            try
            {
                cmbOrderStatus.Items.Clear();

                DataSet ds = DBLayerCls.GetReservationStatus(-1);

                if (ds == null)
                {
                    return;
                }

                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    string code = ds.Tables[0].Rows[i].ItemArray[0].ToString();
                    ComboBoxItem cbItem = new ComboBoxItem(ds.Tables[0].Rows[i].ItemArray[1].ToString(), code);
                    cmbOrderStatus.Items.Add(cbItem);
                }
            }
            catch (Exception Exc)
            {
                DBLayerCls.LogErr(Exc, "From PopulateReservationStatuses()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת סטטוס הזמנה!" + "\n" + "אנא נסו לבצע את ה" + "פעולה" + " בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }
        #endregion

        #region SetReservationCurrentStat
        /// <summary>
        /// The original dates are recorded right after the load, so they hold the stored arrival
        /// and departure, not the values Populate set to today.
        /// </summary>
        private void SetReservationCurrentStat()
        {
            if (m_ReservationID > -1)
            {
                LoadReservationDetails(m_ReservationID);
                UpdateOriginalDates();
            }
            else
            {
                MarkReservationStatus(E_ReservationStatus.NewReservation);
            }
        }
        #endregion

        #region UpdateOriginalDates
        private void UpdateOriginalDates()
        {
            OriginalArrivalDate = dtArrival.Value;
            OriginalDepartureDate = dtDeparture.Value;
            OriginalDatesSaved = true;
        }
        #endregion

        #region LoadReservationDetails
        /// <summary>
        /// Reads the stored reservation row by fixed column index and fills the form from it. The
        /// indices used are: 0–1 insert and update dates, 2 status code, 3 customer id, 4–5 dates,
        /// 6–8 guest counts, 9–10 discounts, 11 fee, 13 cancellation marker, 16–20 card fields, 21
        /// notes, 22 fee-collected flag, 23 price for all nights, 24 invoice id.
        /// </summary>
        private void LoadReservationDetails(int reservationID)
        {
            try
            {
                bool bErr = false;
                DataSet ds = DBLayerCls.GetReservationData(reservationID);

                if (ds == null)
                {
                    bErr = true;
                }
                else if (ds.Tables[0].Rows.Count == 0)
                {
                    bErr = true;
                }

                // A missing or empty result shows an error naming the reservation number and
                // returns before any field is touched.
                if (bErr)
                {
                    clsCommonLib.MsgBox("חלה שגיאה בטעינת פרטי ההזמנה המבוקשת שמספרה: " + reservationID.ToString() + 
                        "\nההזמנה לא נטענה כראוי!","טעינת הזמנה", MessageBoxIcon.Error);
                    return;
                }

                object[] selectedDetails = ds.Tables[0].Rows[0].ItemArray;

                txtOrderNumber.Text = reservationID.ToString();
                txtInsertDate.Text = Convert.ToDateTime(selectedDetails[0]).ToString("dd/MM/yyyy HH:mm");
                txtUpdateDate.Text = Convert.ToDateTime(selectedDetails[1]).ToString("dd/MM/yyyy HH:mm");

                // The status is matched by comparing each combo item's data with column 2 as a
                // string. With no match, the selection stays as it was.
                for (int i = 0; i < cmbOrderStatus.Items.Count; i++)
                {
                    if (((ComboBoxItem)cmbOrderStatus.Items[i]).GetData() == selectedDetails[2].ToString())
                    {
                        cmbOrderStatus.SelectedIndex = i;
                        break;
                    }
                }

                txtClientID.Text = selectedDetails[3].ToString();
                LoadCustomerDetails(Convert.ToInt32(selectedDetails[3]));

                // A date that fails to convert is ignored, and the picker keeps its previous
                // value, which is today from Populate.
                try
                {
                    dtArrival.Value = Convert.ToDateTime(selectedDetails[4]);
                }
                catch
                { 
                }

                try
                {
                    dtDeparture.Value = Convert.ToDateTime(selectedDetails[5]);
                }
                catch
                { 
                }

                // Dates are set first, so nights and the available-unit list are worked out for
                // the stored range. MarkExistingReservationUnits runs after the rebuild so its
                // check marks land on the new items.
                CalcNights();
                ShowAvailableUnitsForDatesSelected();
                MarkExistingReservationUnits(reservationID);
                NumAdults.Value = Convert.ToDecimal(selectedDetails[6]);
                NumChilds.Value = Convert.ToDecimal(selectedDetails[7]);
                NumBabies.Value = Convert.ToDecimal(selectedDetails[8]);
                txtExtraInfo.Text = selectedDetails[21].ToString();
                txtPriceForAllNights.Text = selectedDetails[23].ToString();

                if (selectedDetails[24].ToString().Length > 0)
                {
                    m_InvoiceID = Convert.ToInt32(selectedDetails[24]);
                }

                //order items
                LoadReservationSaleItems(reservationID);

                //load payments
                LoadReservationPayments(reservationID);


                txtCancelationFee.Text = selectedDetails[11].ToString();
                txtCreditCardForCancelation.Text = selectedDetails[16].ToString();
                txtCreditCardValidityDateForCancelation.Text = selectedDetails[17].ToString();
                // A stored value beginning with "X" is decrypted from the rest of the string with
                // clsCommonLib.GetCryptKey(). Any other value is shown as it is.
                string cvv = selectedDetails[18].ToString();
                // The security code is stored as the card number is: "X" and the encrypted code.
                if (cvv.StartsWith("X"))
                    cvv = EncryptDecrypt.EncDec.Decrypt(cvv.Substring(1), clsCommonLib.GetCryptKey());
                txtCardHolderCVVForCancelation.Text = cvv;
                txtCardHolderNameForCancelation.Text = selectedDetails[19].ToString();
                txtCardHolderIDForCancelation.Text = selectedDetails[20].ToString();

                // The card number follows the same "X" rule. The box then shows only the last four
                // digits, for example "XXXX-XXXX-XXXX-4444" for a value ending in 4444. The full
                // value goes in Tag, and the box becomes read-only.
                if (txtCreditCardForCancelation.Text.Length > 0)
                {
                    string realCreditVal;

                    if (txtCreditCardForCancelation.Text.StartsWith("X"))
                    {
                        realCreditVal = EncryptDecrypt.EncDec.Decrypt(txtCreditCardForCancelation.Text.Substring(1), clsCommonLib.GetCryptKey());
                    }
                    else
                    {
                        realCreditVal = txtCreditCardForCancelation.Text;
                    }
                    // A card value shorter than four characters makes Substring throw. The outer
                    // catch then reports a load error, and the discounts, totals and status below
                    // are never set.
                    txtCreditCardForCancelation.Text = "XXXX-XXXX-XXXX-" + realCreditVal.Substring(realCreditVal.Length - 4);
                    txtCreditCardForCancelation.Tag = realCreditVal;

                    txtCreditCardForCancelation.ReadOnly = true;
                }

                // When column 22 is true, a note is appended to the cancellation-fee group
                // caption.
                if (Convert.ToBoolean(selectedDetails[22]))
                {
                    grpCancelationFee.Text += "   *** דמי ביטול נגבו מהלקוח ***";
                }

                // The discounts must be filled before CalcReservationTotal so the totals include
                // them.
                txtPercentDiscount.Text = selectedDetails[9].ToString();
                txtSumDiscount.Text = selectedDetails[10].ToString();

                CalcReservationTotal();
                m_CreditAdded = false;


                // A non-empty column 13 shows the canceled banner. Otherwise the form shows the
                // edit banner.
                if (selectedDetails[13].ToString().Length > 0)
                {
                    MarkReservationStatus(E_ReservationStatus.CanceledReservation);
                    isCanceled = true;
                }
                else
                { 
                    MarkReservationStatus(E_ReservationStatus.EditReservation);
                    isCanceled = false;
                }

                if (m_InvoiceID >= 0)
                {
                    BtnGenerateInvoice.Text = "צפייה בחשבונית";
                }
                else
                {
                    BtnGenerateInvoice.Text = "הפקת חשבונית";
                }
            }
            catch (Exception Exc)
            {
                DBLayerCls.LogErr(Exc, "From LoadReservationDetails()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת פרטי הזמנה!" + "\n" + "אנא נסו לבצע את ה" + "פעולה" + " בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }
        #endregion

        #region ClearReservationData

        /// <summary>
        /// Returns every field to the new-reservation state. Unlike Populate, the date pickers get
        /// DateTime.Now with its time of day. Both grids are emptied, and the card box loses its
        /// Tag and read-only lock.
        /// </summary>
        private void ClearReservationData()
        {
            txtOrderNumber.Clear();
            txtInsertDate.Clear();
            txtUpdateDate.Clear();
            cmbOrderStatus.SelectedIndex = -1;
            txtClientID.Clear();
            txtLastName.Clear();
            txtFirstName.Clear();
            txtCustNumber.Clear();
            txtHolderID.Clear();
            txtPhone.Clear();
            txtFax.Clear();
            txtCell.Clear();
            txtOtherPhone.Clear();
            txtEmail.Clear();
            dtArrival.Value = DateTime.Now;
            dtDeparture.Value = DateTime.Now;
            CalcNights();
            ShowAvailableUnitsForDatesSelected();
            NumAdults.Value = 0;
            NumChilds.Value = 0;
            NumBabies.Value = 0;
            txtExtraInfo.Clear();
            txtPriceForAllNights.Text = "";
            // Restores the price label that matches the app type: event wording for the event app
            // type, lodging wording otherwise.
            if (clsCommonLib.GetAppType() == (int)eAppTypes.eEldanex)
            {
                lblAllNights.Text = "סה\"כ מחיר עבור אירוע: ";
            }
            else
            {
                lblAllNights.Text = "סה\"כ מחיר עבור לינה: ";
            }
            SaleItemsGrid.Rows.Clear();
            PaymentsGrid.Rows.Clear();
            txtCancelationFee.Clear();
            txtCreditCardForCancelation.Clear();
            txtCreditCardValidityDateForCancelation.Clear();
            txtCardHolderCVVForCancelation.Clear();
            txtCardHolderNameForCancelation.Clear();
            txtCardHolderIDForCancelation.Clear();
            txtCreditCardForCancelation.Tag = null;
            txtCreditCardForCancelation.ReadOnly = false;
            txtPercentDiscount.Clear();
            txtSumDiscount.Clear();
            CalcReservationTotal();

            MarkReservationStatus(E_ReservationStatus.NewReservation);
        }
        #endregion

        #region MarkReservationStatus
        /// <summary>
        /// Shows exactly one of the three status pictures with its banner text. An enum value
        /// outside these three cases leaves the banner unchanged.
        /// </summary>
        private void MarkReservationStatus(E_ReservationStatus e_ReservationStatus)
        {
            switch (e_ReservationStatus)
            {
                case E_ReservationStatus.NewReservation:
                    lblReservationStatus.Text = "קליטת הזמנה חדשה";
                    PicNew.Visible = true;
                    picEdit.Visible = false;
                    picCanceled.Visible = false;
                    break;
                case E_ReservationStatus.EditReservation:
                    lblReservationStatus.Text = "עדכון הזמנה קיימת";
                    PicNew.Visible = false;
                    picEdit.Visible = true;
                    picCanceled.Visible = false;
                    break;
                case E_ReservationStatus.CanceledReservation:
                    lblReservationStatus.Text = "צפייה בהזמנה מבוטלת";
                    PicNew.Visible = false;
                    picEdit.Visible = false;
                    picCanceled.Visible = true;
                    break;
            }
        }
        #endregion

        #region LoadReservationPayments
        /// <summary>
        /// Replaces PaymentsGrid with the stored payments. A null or empty result returns before
        /// Clear, so the grid keeps its existing rows, including the initial add row.
        /// </summary>
        private void LoadReservationPayments(int reservationID)
        {
            try
            {
                DataSet ds = DBLayerCls.GetReservationPayments(reservationID);

                if (ds == null)
                {
                    return;
                }

                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                PaymentsGrid.Rows.Clear();

                // Every column is locked first. Then, row by row, only Total and PayDate are
                // unlocked again, and only when that row's pay code (column 1) is not -2.
                for (int i = 0; i < PaymentsGrid.Columns.Count; i++)
                { 
                    PaymentsGrid.Columns[i].ReadOnly = true;
                }

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // After Clear, Rows.Add makes row i match result row i, so the cell index
                    // lines up with the data index.
                    PaymentsGrid.Rows.Add();
                    PaymentsGrid.Rows[i].Cells["ID"].Value = ds.Tables[0].Rows[i].ItemArray[0].ToString();
                    // Loaded payment rows show a spacer instead of the add icon, so only their
                    // delete icon stays visible.
                    PaymentsGrid.Rows[i].Cells["AddPay"].Value = Properties.Resources.spacer;
                    PaymentsGrid.Rows[i].Cells["PayCode"].Value = ds.Tables[0].Rows[i].ItemArray[1].ToString();
                    PaymentsGrid.Rows[i].Cells["PayName"].Value = ds.Tables[0].Rows[i].ItemArray[2].ToString();
                    PaymentsGrid.Rows[i].Cells["PayIDNumber"].Value = ds.Tables[0].Rows[i].ItemArray[4].ToString();
                    PaymentsGrid.Rows[i].Cells["PayDate"].Value = ds.Tables[0].Rows[i].ItemArray[5].ToString();
                    PaymentsGrid.Rows[i].Cells["ConfirmationNum"].Value = ds.Tables[0].Rows[i].ItemArray[6].ToString();
                    PaymentsGrid.Rows[i].Cells["BankNum"].Value = ds.Tables[0].Rows[i].ItemArray[7].ToString();
                    PaymentsGrid.Rows[i].Cells["BranchNum"].Value = ds.Tables[0].Rows[i].ItemArray[8].ToString();
                    PaymentsGrid.Rows[i].Cells["AccountNum"].Value = ds.Tables[0].Rows[i].ItemArray[9].ToString();
                    // Total comes from column 3 and PayIDNumber from column 4, so the grid order
                    // does not follow the result's column order.
                    PaymentsGrid.Rows[i].Cells["Total"].Value = ds.Tables[0].Rows[i].ItemArray[3].ToString();
                    PaymentsGrid.Rows[i].Cells["DelPay"].Value = Properties.Resources.smalldelete;

                    if (Convert.ToInt32(ds.Tables[0].Rows[i].ItemArray[1]) != -2)
                    {
                        PaymentsGrid.Rows[i].Cells["Total"].ReadOnly = false;
                        PaymentsGrid.Rows[i].Cells["PayDate"].ReadOnly = false;
                    }
                }
            }
            catch (Exception Exc)
            {
                DBLayerCls.LogErr(Exc, "From LoadReservationPayments()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת פרטי תשלום ההזמנה!" + "\n" + "אנא נסו לבצע את ה" + "פעולה" + " בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }
        #endregion

        #region LoadReservationSaleItems
        /// <summary>
        /// Replaces SaleItemsGrid with the stored sale items. A null or empty result leaves the
        /// grid as it was, like the payment loader does.
        /// </summary>
        private void LoadReservationSaleItems(int reservationID)
        {
            try
            {
                DataSet ds = DBLayerCls.GetReservationSaleItems(reservationID);

                if (ds == null)
                {
                    return;
                }

                if (ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                SaleItemsGrid.Rows.Clear();

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    SaleItemsGrid.Rows.Add();
                    SaleItemsGrid.Rows[i].Cells["SaleItemID"].Value = ds.Tables[0].Rows[i].ItemArray[0].ToString();
                    // Unlike payment rows, loaded sale-item rows keep the add icon as well as the
                    // delete icon.
                    SaleItemsGrid.Rows[i].Cells["AddItem"].Value = Properties.Resources.add16;
                    SaleItemsGrid.Rows[i].Cells["ItemCode"].Value = ds.Tables[0].Rows[i].ItemArray[1].ToString();
                    SaleItemsGrid.Rows[i].Cells["SaleItem"].Value = ds.Tables[0].Rows[i].ItemArray[2].ToString();
                    SaleItemsGrid.Rows[i].Cells["UnitPrice"].Value = ds.Tables[0].Rows[i].ItemArray[3].ToString();
                    SaleItemsGrid.Rows[i].Cells["Qtty"].Value = ds.Tables[0].Rows[i].ItemArray[4].ToString();
                    SaleItemsGrid.Rows[i].Cells["DelItem"].Value = Properties.Resources.smalldelete;
                    // CalcRowTotal runs only after both UnitPrice and Qtty are filled, so the row
                    // total uses the stored values.
                    CalcRowTotal(i);

                    // Only the unit price and quantity cells are made editable on loaded rows.
                    SaleItemsGrid.Rows[i].Cells["UnitPrice"].ReadOnly = false;
                    SaleItemsGrid.Rows[i].Cells["Qtty"].ReadOnly = false;
                }
            }
            catch (Exception Exc)
            {
                DBLayerCls.LogErr(Exc, "From LoadReservationSaleItems()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת הפריטים של ההזמנה!" + "\n" + "אנא נסו לבצע את ה" + "פעולה" + " בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
