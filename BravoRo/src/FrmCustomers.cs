/*
 * Manages customers in a tabbed form. The constructor stores the shared data layer and trial flag,
 * then Populate resets the detail fields, fills the lookup combos, adapts controls to the
 * application type, resets the billing tab and opens the details tab in insert mode. An existing
 * customer is shown through ShowCustDetailsTab(int), then PopulateUpdateCustomer, then
 * LoadCustomerData, which copies fixed column positions of the customer row into the controls and
 * sets the caption. custID holds the customer being edited (-1 for none), and
 * LoadAdditionnalInfoForCust reads it. Failures are logged through DBLayerCls.LogErr and reported
 * in a message box.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Glass;
using MultiColumnComboBoxDemo;
using ZCredit;

namespace BravoRo
{
    public partial class FrmCustomers : Form
    {
        /// <summary>
        /// Data layer passed in from the caller and used for every database read in this form.
        /// </summary>
        clsDBLayer DBLayerCls;
        /// <summary>
        /// Id of the customer being edited. Populate sets it to -1 and PopulateUpdateCustomer sets
        /// the real id before loading, so LoadAdditionnalInfoForCust always reads whichever
        /// customer was loaded last.
        /// </summary>
        int custID;
        private bool m_HasBillingRecord;
        int[] ArrAddInfoComboIndexes;
        private int m_BillingType;
        /// <summary>
        /// Copied from the constructor's isTrial argument.
        /// </summary>
        private bool m_IsTrial;
        DataGridViewPrinter MyDataGridViewPrinter;

        /// <summary>
        /// Controls below are created and laid out by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabPage TabFindCustomer;
        private TabPage TabCustomerDetails;
        private TabControl TabScreens;
        private TabPage TabCustomerHistory;
        private ToolStrip TopMenu;
        private ToolStripButton BtnAddCust;
        private ToolStripButton BtnSearchCust;
        private ToolStripButton BtnDelCusts;
        private ToolStripButton BtnUpdateCust;
        private ToolStripButton BtnCustHistory;
        private ToolStripButton BtnBilling;
        private ToolStripButton BtnReservation;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton BtnExit;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripDropDownButton BtnSendToCust;
        private ToolStripMenuItem MenuItemSendEmail;
        private ToolStripMenuItem MenuItemSendSMS;
        private ToolStripMenuItem MenuItemSendBrochure;
        private ToolStripSeparator toolStripSeparator3;
        private OpenFileDialog openFileDialog1;
        private Panel PanelGridArea;
        private DataGridView GridCustomers;
        private Panel panel1;
        private GroupBox groupBox2;
        private Label label29;
        private Label label28;
        private TextBox txtSearchCustPhones;
        private TextBox txtSearchCustZipCode;
        private Label label25;
        private TextBox txtSearchCustCity;
        private Label label24;
        private TextBox txtSearchCustAddress;
        private Label label23;
        private TextBox txtSearchCustFirstName;
        private GlassButton cmdSearchFocused;
        private Label label22;
        private TextBox txtSearchCustLastName;
        private GroupBox groupBox1;
        private GlassButton cmdFullSearch;
        private Label label27;
        private TextBox txtFullTextSearch;
        private GlassButton cmdCleanSearchData;
        private GlassButton cmdCleanFullSearch;
        private GroupBox grpCustomerData;
        private Label label1;
        /// <summary>
        /// Receives column 0 of the customer row in LoadCustomerData.
        /// </summary>
        private NumericTextBox txtCustNumber;
        private Label label6;
        private RadioButton rdoFemale;
        private RadioButton rdoMale;
        private Label label5;
        private NumericTextBox txtHolderID;
        private Label label3;
        private TextBox txtFirstName;
        private Label label2;
        private TextBox txtLastName;
        private GroupBox grpContactData;
        private Label label17;
        private Label label14;
        private TextBox txtEmail;
        private Label label13;
        private TextBox txtOtherPhone;
        private MultiColumnComboBox cmbCities;
        private Label label12;
        private NumericTextBox txtZipCode;
        private TextBox txtStreetNumber;
        private Label label8;
        private Label label7;
        private TextBox txtStreet;
        private Label label10;
        private TextBox txtCell;
        private Label label9;
        private TextBox txtFax;
        private Label label4;
        private TextBox txtPhone;
        private GroupBox grpDates;
        private TextBox txtNextAnniverssary;
        private TextBox txtSpouceBirthday;
        private TextBox txtNextBirthday;
        private Label label21;
        private DateTimePicker dtanniversary;
        private Label label20;
        private DateTimePicker dtSpouceBirthDate;
        private Label label19;
        private DateTimePicker dtBirthDate;
        private GroupBox grpGeneralInfo;
        private Label label16;
        private TextBox txtUpdateDate;
        private Label label15;
        private TextBox txtCreateDate;
        private CheckBox chkAllowsEmails;
        private CheckBox chkAllowsSMS;
        private Label label18;
        private TextBox txtExtraData;
        private GroupBox grpReservationHistory;
        private DataGridView GrdReservations;
        private GroupBox grpCustSendHistory;
        private DataGridView grdConversations;
        private GlassButton cmdLoadSendMassInfo;
        private Label label26;
        private CheckBox chkIsCompany;
        private Label label30;
        private TextBox txtContactName;
        private ToolStripButton BtnCustomerDocs;
        private TabPage TabCustomerDocs;
        private GroupBox groupBox4;
        private DataGridView GrdDocs;
        private TabPage TabBilling;
        private Panel panel7;
        private GroupBox grpBoxMainBillData;
        private Label label52;
        private TextBox txtCardNumber;
        private GroupBox groupBox10;
        private Label label53;
        private Panel panel3;
        private GroupBox groupBox5;
        private GlassButton glassButton1;
        private Label label31;
        private Label label32;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label33;
        private TextBox textBox3;
        private Label label34;
        private TextBox textBox4;
        private Label label35;
        private TextBox textBox5;
        private GlassButton glassButton2;
        private Label label36;
        private TextBox textBox6;
        private GroupBox groupBox6;
        private GlassButton glassButton3;
        private GlassButton glassButton4;
        private Label label37;
        private TextBox textBox7;
        private Panel panel4;
        private Label label38;
        private GlassButton glassButton5;
        private DataGridView dataGridView1;
        private Panel panel5;
        private GroupBox groupBox7;
        private GlassButton glassButton6;
        private Label label39;
        private Label label40;
        private TextBox textBox8;
        private TextBox textBox9;
        private Label label41;
        private TextBox textBox10;
        private Label label42;
        private TextBox textBox11;
        private Label label43;
        private TextBox textBox12;
        private GlassButton glassButton7;
        private Label label44;
        private TextBox textBox13;
        private GroupBox groupBox8;
        private GlassButton glassButton8;
        private GlassButton glassButton9;
        private Label label45;
        private TextBox textBox14;
        private Panel panel6;
        private Label label46;
        private GlassButton glassButton10;
        private DataGridView dataGridView2;
        private GroupBox groupBox11;
        private DataGridView grdBillingHistory;
        private ComboBox cmbFreq;
        private Label label54;
        private DateTimePicker dtBillStart;
        private Panel grpDaysFreq;
        private Label label56;
        private Label label55;
        private NumericUpDown numNumOfDaysToBill;
        private NumericUpDown numMonthlyDay;
        private Label label57;
        private ComboBox cmbBillPeriod;
        private Label label58;
        private Panel grpPeriodCycles;
        private NumericUpDown numNoOfCycles;
        private Label label48;
        private Panel grpPeriodDate;
        private DateTimePicker dtEndDate;
        private Label label60;
        private GroupBox groupBox12;
        private Label label47;
        private Panel panel8;
        private RadioButton rdoCurrencyTypeDlr;
        private RadioButton rdoCurrencyTypeNIS;
        private NumericTextBox txtFirstBillSum;
        private NumericTextBox txtBillSum;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label61;
        private Label label59;
        private TextBox txtBillingCustName;
        private Label label62;
        private MaskedTextBox txtCreditCardValidityDate;
        private NumericTextBox txtCardHolderID;
        private CheckBox chkProduceInvoice;
        private GlassButton btnCheckCreditValidity;
        private GlassButton cmdShowBillingHistory;
        private Panel grpInvoiceData;
        private CheckBox chkAddDateToInvoice;
        private Label label64;
        private TextBox txtInvoiceDesc;
        private GlassButton cmdSaveBilling;
        private GlassButton btnClearCancelationData;
        private GroupBox groupBox13;
        private NumericTextBox txtDocsInvoiceTotal;
        private Label label65;
        private NumericTextBox txtDocsTotal;
        private Label label63;
        private Label label66;
        private TextBox txtMailingAddress;
        private Label label67;
        private NumericTextBox txtBNumber;
        private ComboBox cmbBussType;
        private GroupBox groupBox3;
        private GroupBox grpPicture;
        private TextBox txtPicturePath;
        private GlassButton cmdPictureBrowse;
        private GlassButton cmdCancelPicture;
        private PictureBox picLogo;
        private Panel panel2;
        private GlassButton cmdExit;
        private GlassButton cmdSave;
        private Label label69;
        private MultiColumnComboBox cmbDealer;
        private Label label68;
        private MultiColumnComboBox cmbCustomerStatus;
        private Label label11;
        private MultiColumnComboBox cmbCustomerType;
        private ToolStripButton btnAdditionalInfo;
        private TabPage TabAdditionalInfo;
        private GroupBox groupBox14;
        private DataGridView dataGridView3;
        private GroupBox groupBox15;
        private DataGridView dataGridView4;
        private GroupBox groupBox16;
        private DataGridView dataGridView5;
        private GroupBox groupBox17;
        private DataGridView dataGridView6;
        private GroupBox groupBox18;
        private DataGridView GrdAddInfo;
        /// <summary>
        /// The four GrdAddInfo columns are written by position 0 to 3 in
        /// LoadAdditionnalInfoForCust, so their order must match that loop.
        /// </summary>
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn ParmDate;
        /// <summary>
        /// PopulateAddInfo finds this column by the name "ParmID" and casts it to a combo column,
        /// so renaming it or changing its type makes that lookup fail.
        /// </summary>
        private DataGridViewComboBoxColumn ParmID;
        private DataGridViewTextBoxColumn ParmDescription;
        private GlassButton btnSaveAddInfo;
        private GlassButton cmdDelRowAddInfo;
        private CheckBox chkNoTaxCust;
        private Panel grpMasavBillData;
        private ComboBox CmbBanks;
        private Label label70;
        private Label label71;
        private Label label72;
        private ZCredit.NumericTextBox txtBranch;
        private ZCredit.NumericTextBox txtAccountNo;
        private Panel grpCreditBillData;
        private GlassButton btnDelBilling;
        private GlassButton btnCreditMasavSwitch;
        private TextBox txtMasavAccountOwner;
        private Label label73;
        private NumericTextBox txtMasavAccountOwnerID;
        private Label label74;
        private Label label75;
        private NumericTextBox txtTempBillSum;
        private Label label76;
        private GlassButton btnTaxDocs;
        private GlassButton cmdPrintTable;
        private System.Drawing.Printing.PrintDocument MyPrintDocument;
        private Label label78;
        private NumericTextBox txtDocsStockTotal;
        private Label label79;
        private NumericTextBox txtDocsPerformaTotal;
        private Label label77;
        private NumericTextBox txtDocsReceiptsTotal;
        private Label label81;
        private NumericTextBox txtInvTaxBalance;
        private Label label80;
        private NumericTextBox txtInvReceiptTotal;
        private ToolTip ttTaxInvBalance;

        public FrmCustomers(ref clsDBLayer DBLCls, bool isTrial)
        {
            // Turns off the title-bar control box before the designer code runs.
            ControlBox = false;
            // Must run before Populate, because every step of Populate reads or writes
            // designer-created controls.
            InitializeComponent();
            // Only the reference is stored; the ref parameter is never reassigned here.
            DBLayerCls = DBLCls;
            m_IsTrial = isTrial;
            // Fills combos and resets all tabs, ending in insert mode.
            Populate();
        }

        private void Populate()
        {
            // ClearData runs here and again inside ShowCustDetailsTab, so the fields are blank
            // both before and after the combos are filled.
            ClearData();
            PopulateCitiesCombo();
            // Each PopulateCombo call passes the target combo by ref, an index name and a Hebrew
            // text.
            PopulateCombo(ref cmbCustomerType, "CustomerType", "סוגי לקוחות");
            PopulateCombo(ref cmbCustomerStatus, "CustomerStatus", "סטטוס לקוחות");
            PopulateCombo(ref cmbDealer, "DealersIndex", "סוכנים");
            ApplyAppTypeSettings();
            // Runs after ClearData, so the billing name and ID it copies from the detail fields
            // come from the cleared fields.
            PopulateBillingData();
            ShowCustDetailsTab();
            //Lower resolution exceptions.
            if (Screen.PrimaryScreen.Bounds.Height < 760)
            {
                // Screens shorter than 760 pixels get the compact layout.
                Set600HeightVisuals();
            }
            // Set last, after ShowCustDetailsTab, so the form starts with no current customer.
            custID = -1;
        }

        private void Set600HeightVisuals()
        {
            // Fixed pixel values: the group box shrinks to 125 high, panel2 moves up to 470, and
            // cmdSave moves onto cmdExit's row at x 143.
            groupBox3.Height = 125;
            panel2.Top = 470;
            cmdSave.Top = cmdExit.Top;
            cmdSave.Left = 143;
        }

        private void PopulateBillingData()
        {
            //TabPage TabBilling

            //Panel grpPeriodCycles
            grpPeriodCycles.Left = grpPeriodDate.Left;
            // Start and end dates both default to the current moment.
            dtBillStart.Value = DateTime.Now;
            dtEndDate.Value = DateTime.Now;
            // -1 clears the selection, so no frequency is chosen by default.
            cmbFreq.SelectedIndex = -1;
            // Defaults are 30 days to bill, day 1 of the month and, below, 12 cycles.
            numNumOfDaysToBill.Value = 30;
            numMonthlyDay.Value = 1;
            cmbBillPeriod.SelectedIndex = -1;
            // Both period panels stay hidden while cmbBillPeriod has no selection.
            grpPeriodDate.Visible = false;
            grpPeriodCycles.Visible = false;
            numNoOfCycles.Value = 12;
            chkProduceInvoice.Checked = false;
            txtInvoiceDesc.Text = "";
            chkAddDateToInvoice.Checked = false;
            //groupBox12
            txtBillSum.Clear();
            txtFirstBillSum.Clear();
            txtTempBillSum.Clear();
            // New billing data defaults to the NIS currency radio button.
            rdoCurrencyTypeNIS.Checked = true;
            //grpBoxMainBillData
            txtCardNumber.Clear();
            // The card number's Tag is reset with its text, and the field is made editable again.
            txtCardNumber.Tag = null;
            txtCardNumber.ReadOnly = false;
            txtCreditCardValidityDate.Clear();
            // The billing name is last name, a space, then first name; with last "A" and first "B"
            // it becomes "A B".
            txtBillingCustName.Text = txtLastName.Text + " " + txtFirstName.Text;
            // These copies chain: the Masav owner name copies the billing name, and the Masav
            // owner ID copies the card holder ID, which copies txtHolderID.
            txtMasavAccountOwner.Text = txtBillingCustName.Text;
            txtCardHolderID.Text = txtHolderID.Text;
            txtMasavAccountOwnerID.Text = txtCardHolderID.Text;
            grdBillingHistory.DataSource = null;

            // Index 0 requires cmbBussType to already hold at least one item from the designer.
            cmbBussType.SelectedIndex = 0;
            btnCreditMasavSwitch.Visible = true;
            // The bank list is rebuilt before SwitchCreditMasavState is called with 1.
            PopulateBanksData();
            SwitchCreditMasavState(1);
            try
            {
                // Reads column 11 of the first business-details row. Any exception, such as an
                // empty table, is swallowed by the catch below and the default captions stay.
                string businessType = DBLayerCls.GetBusinessDetails().Tables[0].Rows[0].ItemArray[11].ToString();
                // Only the values "3" and "2" change the invoice checkbox and label captions.
                if (businessType.Equals("3") || businessType.Equals("2"))
                {
                    chkProduceInvoice.Text = "הפקת קבלה אוטומטית";
                    label64.Text = "תאור בקבלה";
                }
            }
            catch { }

        }

        private void PopulateBanksData()
        {
            // Clearing first keeps repeated calls from duplicating the list.
            CmbBanks.Items.Clear();
            // Each item pairs Hebrew display text with a bank code string, and the same code
            // appears in parentheses in the text.
            CmbBanks.Items.Add(new ComboBoxItem("בנק אגוד (13)", "13"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק אוצר החייל (14)", "14"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק דיסקונט (11)", "11"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק הפועלים (12)", "12"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק יהב (4)", "4"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק ירושלים (54)", "54"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק לאומי (10)", "10"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק לפתוח התעשיה בישראל (7)", "7"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק מזרחי טפחות (20)", "20"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק מסד (46)", "46"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק מרכנתיל דיסקונט (17)", "17"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק ערבי ישראלי (34)", "34"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק פועלי אגודת ישראל (52)", "52"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק הבינלאומי הראשון (31)", "31"));
            CmbBanks.Items.Add(new ComboBoxItem("יובנק (26)", "26"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק הדואר (9)", "9"));
            CmbBanks.Items.Add(new ComboBoxItem("בנק לחקלאות (19)", "19"));
            CmbBanks.Items.Add(new ComboBoxItem("סיטי בנק (22)", "22"));
            CmbBanks.Items.Add(new ComboBoxItem("HSBC (23)", "23"));
            CmbBanks.Items.Add(new ComboBoxItem("מוניציפל בנק (68)", "68"));
            CmbBanks.Items.Add(new ComboBoxItem("וואן זירו הבנק הדיגיטלי (18)", "18"));
            
        }

        private void PopulateAddInfo()
        {
            try
            {
                // Gets the combo column whose list holds the parameter choices for every row.
                DataGridViewComboBoxColumn cmbCellAddInfo = (DataGridViewComboBoxColumn)GrdAddInfo.Columns["ParmID"];
                // Rows are cleared before the list source changes, so no existing cell keeps a
                // value that the new list lacks.
                GrdAddInfo.Rows.Clear();
                cmbCellAddInfo.DataSource = null;
                cmbCellAddInfo.Items.Clear();
                // Loads the "CustomerParameters" index that supplies the combo choices.
                DataSet dst = DBLayerCls.GetGenereicIndex("CustomerParameters");
                // With no data set or no rows, the method returns: the combo has no source, the
                // grid stays empty and the customer's rows are not loaded.
                if (dst == null) return;
                if (dst.Tables[0].Rows.Count == 0) return;
                //Set Datagridview combo indexes:
                cmbCellAddInfo.DataSource = dst.Tables[0];
                cmbCellAddInfo.ValueMember = dst.Tables[0].Columns[0].ColumnName;
                cmbCellAddInfo.DisplayMember = dst.Tables[0].Columns[1].ColumnName;
                // Rows are loaded only after the combo source is bound, so their parameter ids can
                // match ValueMember.
                LoadAdditionnalInfoForCust();
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From PopulateAddInfo()");
                clsCommonLib.MsgBox("שגיאה באכלוס טבלת נתונים נוספים\nאנא פנו למוקד השירות", "נתונים נוספים", MessageBoxIcon.Error);
            }
        }

        private void LoadAdditionnalInfoForCust()
        {
            try
            {
                // Fetches the rows stored for the current custID.
                DataSet dst = DBLayerCls.GetAddInfoData(custID);
                if (dst == null) return;
                // An empty result returns early; PopulateAddInfo has already cleared the grid, so
                // it stays empty.
                if (dst.Tables[0].Rows.Count == 0) return;

                GrdAddInfo.Rows.Clear();
                for (int i = 0; i < dst.Tables[0].Rows.Count; i++)
                {
                    // Each row is added empty, then its cells are filled by index i.
                    GrdAddInfo.Rows.Add();
                    GrdAddInfo[0, i].Value = dst.Tables[0].Rows[i].ItemArray[0];
                    // The date is stored as display text in day/month/year form, not as a
                    // DateTime.
                    GrdAddInfo[1, i].Value = Convert.ToDateTime(dst.Tables[0].Rows[i].ItemArray[1]).ToString("dd/MM/yyyy");
                    // Converted to int so the cell value can match the int values in the combo
                    // column's list.
                    GrdAddInfo[2, i].Value = Convert.ToInt32(dst.Tables[0].Rows[i].ItemArray[2]);
                    GrdAddInfo[3, i].Value = dst.Tables[0].Rows[i].ItemArray[3];
                }

            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From PopulateAddInfo()");
                clsCommonLib.MsgBox("שגיאה בטעינת נתונים נוספים\nאנא פנו למוקד השירות", "נתונים נוספים", MessageBoxIcon.Error);
            }
        }

        private void ApplyAppTypeSettings()
        {
            // When the app type is neither eZimmer nor eEldanex, the reservation history box and
            // its toolbar button are hidden.
            if (clsCommonLib.GetAppType() != (int)eAppTypes.eZimmer && clsCommonLib.GetAppType() != (int)eAppTypes.eEldanex)
            { //Hide Animals Reservation History
                grpReservationHistory.Visible = false;
                // The send-history box takes the hidden box's height and position; with heights
                // 200 and 150 it grows to 350 and moves up to the reservation box's top.
                grpCustSendHistory.Height = grpCustSendHistory.Height + grpReservationHistory.Height;
                grpCustSendHistory.Top = grpReservationHistory.Top;
                BtnReservation.Visible = false;
                toolStripSeparator3.Visible = false;
            }
            if (clsCommonLib.GetAppType() == (int)eAppTypes.eEldanex)
            {
                // Only eEldanex relabels the reservation button.
                BtnReservation.Text = "הזמנת אירוע";
            }
        }

        private void ShowCustDetailsTab()
        {
            // Tab index 0 is the details tab; the fields are cleared before the insert or update
            // setup runs.
            TabScreens.SelectedIndex = 0;
            ClearData();
            PopulateInsertCustomer();
        }

        private void ShowCustDetailsTab(int custNo)
        {
            TabScreens.SelectedIndex = 0;
            ClearData();
            PopulateUpdateCustomer(custNo);
        }

        private void PopulateUpdateCustomer(int custNo)
        {
            // custID is set before loading, so later steps and other methods work on this
            // customer.
            custID = custNo;
            // Marks toolbar button 2.
            MarkToolBarButton(2);
            // Enables every toolbar item once a customer is loaded.
            for (int i = 0; i < TopMenu.Items.Count; i++)
            {
                TopMenu.Items[i].Enabled = true;
            }
            // The exit button becomes a cancel-edit button while a customer is being edited.
            cmdExit.Text = "בטל עריכת לקוח";
            LoadCustomerData(custNo);
            FocusOnTextBox(ref txtLastName);
        }

        private void LoadCustomerData(int custNo)
        {
            try
            {
                // Every field below is read by fixed column position from the first row, so the
                // query's column order must match these indexes.
                DataSet dstCust = DBLayerCls.GetCustomerData(custNo);
                //Check if customer exists.
                if (dstCust == null || dstCust.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("הלקוח המבוקש אינו קיים במערכת", "מחיקה", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                    ShowCustDetailsTab();
                    return;
                }
                txtCustNumber.Text = dstCust.Tables[0].Rows[0].ItemArray[0].ToString();
                txtLastName.Text = dstCust.Tables[0].Rows[0].ItemArray[1].ToString();
                txtFirstName.Text = dstCust.Tables[0].Rows[0].ItemArray[2].ToString();
                txtHolderID.Text = dstCust.Tables[0].Rows[0].ItemArray[3].ToString();
                txtPicturePath.Text = dstCust.Tables[0].Rows[0].ItemArray[4].ToString();
                //Loader Custom picture from path
                if (txtPicturePath.Text.Length != 0)
                {
                    // Image.FromFile keeps the file open while the image is in use. If loading
                    // fails only this message is shown, and the remaining fields still load.
                    try { picLogo.Image = Image.FromFile(txtPicturePath.Text); }
                    catch { clsCommonLib.MsgBox("התמונה שהוגדרה איננה קיימת יותר במחשב ולכן לא תוצג", "לקוחות", MessageBoxIcon.Error); }
                }
                //End load picture
                if (Convert.ToInt32(dstCust.Tables[0].Rows[0].ItemArray[5].ToString()) == 1) rdoMale.Checked = true;
                else rdoFemale.Checked = true;
                txtStreet.Text = dstCust.Tables[0].Rows[0].ItemArray[6].ToString();
                txtStreetNumber.Text = dstCust.Tables[0].Rows[0].ItemArray[7].ToString();
                // An empty city column leaves the city combo unchanged.
                if (dstCust.Tables[0].Rows[0].ItemArray[8].ToString().Length > 0)
                {
                    cmbCities.SelectedValue = Convert.ToInt32(dstCust.Tables[0].Rows[0].ItemArray[8].ToString());
                }
                txtZipCode.Text = dstCust.Tables[0].Rows[0].ItemArray[9].ToString();
                txtPhone.Text = dstCust.Tables[0].Rows[0].ItemArray[10].ToString();
                txtCell.Text = dstCust.Tables[0].Rows[0].ItemArray[11].ToString();
                txtFax.Text = dstCust.Tables[0].Rows[0].ItemArray[12].ToString();
                txtOtherPhone.Text = dstCust.Tables[0].Rows[0].ItemArray[13].ToString();
                txtEmail.Text = dstCust.Tables[0].Rows[0].ItemArray[14].ToString();
                // An empty date string makes Convert.ToDateTime throw, so the catch runs and the
                // fields after this line keep their cleared values.
                dtBirthDate.Value = Convert.ToDateTime(dstCust.Tables[0].Rows[0].ItemArray[15].ToString());
                dtSpouceBirthDate.Value = Convert.ToDateTime(dstCust.Tables[0].Rows[0].ItemArray[16].ToString());
                dtanniversary.Value = Convert.ToDateTime(dstCust.Tables[0].Rows[0].ItemArray[17].ToString());
                // Convert.ToBoolean on a string accepts only "True" or "False", in any case; other
                // text throws into the outer catch.
                chkAllowsEmails.Checked = Convert.ToBoolean(dstCust.Tables[0].Rows[0].ItemArray[18].ToString());
                chkAllowsSMS.Checked = Convert.ToBoolean(dstCust.Tables[0].Rows[0].ItemArray[19].ToString());
                txtExtraData.Text = dstCust.Tables[0].Rows[0].ItemArray[20].ToString();
                txtCreateDate.Text = Convert.ToDateTime(dstCust.Tables[0].Rows[0].ItemArray[21]).ToString("dd/MM/yyyy");
                txtUpdateDate.Text = Convert.ToDateTime(dstCust.Tables[0].Rows[0].ItemArray[22]).ToString("dd/MM/yyyy");
                //Company Data:
                chkIsCompany.Checked = Convert.ToBoolean(dstCust.Tables[0].Rows[0].ItemArray[23].ToString());
                txtContactName.Text = dstCust.Tables[0].Rows[0].ItemArray[24].ToString();
                txtMailingAddress.Text = dstCust.Tables[0].Rows[0].ItemArray[26].ToString();
                txtBNumber.Text = dstCust.Tables[0].Rows[0].ItemArray[27].ToString();
                //Load BUssiness Type.
                if (dstCust.Tables[0].Rows[0].ItemArray[28].ToString().Length > 0)
                {
                    // Business type is stored as an item index, not as a value, so a number
                    // outside the combo's item range throws.
                    cmbBussType.SelectedIndex = Convert.ToInt32(dstCust.Tables[0].Rows[0].ItemArray[28].ToString());
                }
                if (dstCust.Tables[0].Rows[0].ItemArray[29].ToString().Length > 0)
                {
                    // Customer type, status and dealer are selected by value, so each stored id
                    // must match its combo's value member; empty columns leave the combo
                    // unchanged.
                    cmbCustomerType.SelectedValue = Convert.ToInt32(dstCust.Tables[0].Rows[0].ItemArray[29].ToString());
                }
                if (dstCust.Tables[0].Rows[0].ItemArray[30].ToString().Length > 0)
                {
                    cmbCustomerStatus.SelectedValue = Convert.ToInt32(dstCust.Tables[0].Rows[0].ItemArray[30].ToString());
                }
                if (dstCust.Tables[0].Rows[0].ItemArray[31].ToString().Length > 0)
                {
                    cmbDealer.SelectedValue = Convert.ToInt32(dstCust.Tables[0].Rows[0].ItemArray[31].ToString());
                }
                chkNoTaxCust.Checked = Convert.ToBoolean(dstCust.Tables[0].Rows[0].ItemArray[32].ToString());
                // The caption uses the same "last first" order as the billing name.
                GenerateFrmCaption(txtLastName.Text + " " + txtFirstName.Text);
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From LoadCustomerData()");
                clsCommonLib.MsgBox("חלה תקלה בלתי צפויה בטעינת פרטי הלקוח!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }

        private void GenerateFrmCaption(string custName)
        {
            // A name passed from LoadCustomerData always contains the joining space, so even with
            // both names empty its length is 1 and this first branch is taken.
            if (custName.Length > 0) this.Text = "ניהול לקוחות - " + custName;
            else this.Text = "ניהול לקוחות";
        }
    }
}
