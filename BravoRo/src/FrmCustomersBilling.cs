/*
 * Runs a recurring-billing pass for customers and then creates their documents. When shown, the
 * form fills GrdBillingData with candidate customers: in a normal run those that pass the
 * end-of-period and frequency rules, and in recovery mode the rows of an earlier billing whose
 * return code is 0. Continue charges the active rows. Bill type 1 goes through a modal
 * FrmBillingProcess dialog; any other type writes a bank file and saves its header and details.
 * Afterwards an invoice-receipt, or a receipt when isMalkar is set, is created for each charged
 * row with ProduceInvoice and currency type 1, and can then be printed, emailed and reported. The
 * grid is the shared state between all steps: its hidden columns carry card, bank, currency,
 * return-code, document and file data from loading through to the status report.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BravoRo
{
    public partial class FrmCustomersBilling : Form
    {
        /// <summary>
        /// Data layer handed in by the caller; every query, save and error log in the form goes
        /// through this one instance.
        /// </summary>
        private clsDBLayer m_dbLayer;
        private int m_BillType = 1; // 1 - CreditCard , 2 - מס"ב
        /// <summary>
        /// Helper instance of the external billing form, created in PopulateCustomersForBillings
        /// and never shown here. It serves cycle counts, last-bill lookups and the GetCF
        /// feature-flag check in FrmCustomersBilling_Shown, so it must exist before those run.
        /// </summary>
        private ZCredit.Billing.FrmBillingProcess ZCredBillFrm;
        /// <summary>
        /// True once a charge has gone through and false after a cancelled billing dialog;
        /// cmdExit_Click reads it only to pick the wording of its exit confirmation.
        /// </summary>
        private bool AfterBill;
        /// <summary>
        /// Set in PopulateBType. When true the form creates receipts through
        /// GenerateCustomerReceipt and FrmReceiptPrint instead of invoice-receipts, and every
        /// label, message and email body switches to the receipt wording.
        /// </summary>
        private bool isMalkar;
        /// <summary>
        /// Built anew by SetupThePrinting for each status report and consumed page by page in
        /// MyPrintDocument_PrintPage, which therefore depends on SetupThePrinting having run first.
        /// </summary>
        private DataGridViewPrinter MyDataGridViewPrinter;
        /// <summary>
        /// -1 means a normal run. A value of 0 or more is the ID of an earlier billing whose
        /// documents are recreated, which switches the loader, skips UpdateTempSum and saves
        /// document IDs by customer ID instead of by row position.
        /// </summary>
        private int m_BillingID_ForInvoiceRecoveryMode;

        /// <summary>
        /// Only stores its inputs and shapes the layout; customers are loaded in the Shown handler,
        /// so the form is already on screen while the slow load runs. dbl is passed by ref but only
        /// copied into m_dbLayer.
        /// </summary>
        public FrmCustomersBilling(ref clsDBLayer dbl, int billType, int BillingID)
        {
            InitializeComponent();
            m_dbLayer = dbl;
            m_BillType = billType;
            m_BillingID_ForInvoiceRecoveryMode = BillingID;
            // Runs before any loading because the loaders and button captions read isMalkar.
            PopulateBType();
            if (m_BillType == 2) // מס"ב
            {
                LoadMasavView();
            }
        }

        private void LoadMasavView()
        {
            // Shrinks the note box from 63 to 36 pixels so it ends near the top of panelFile,
            // which sits at y 86 in the same group box and is only visible on this path.
            // ChkPrintTrans is hidden because only the card path passes its value on, in
            // ContinueToBilling.
            this.txtExtraInfo.Height = 36; //שינוי צורה בהתאם לנדרש במס"ב
            this.panelFile.Visible = true;
            this.ChkPrintTrans.Visible = false;
        }

        private void PopulateBType()
        {
            try
            {
                // Reads column 11 of the first business-details row; the values "2" or "3" set
                // isMalkar. Any failure, such as no table or no row, is swallowed and leaves
                // isMalkar false, so invoice mode is the default.
                string bType = m_dbLayer.GetBusinessDetails().Tables[0].Rows[0].ItemArray[11].ToString();
                if (bType.Equals("3") || bType.Equals("2"))
                {
                    isMalkar = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Only bill type 1 counts as card billing; every other value takes the bank-file branches
        /// throughout the form.
        /// </summary>
        private bool IsCreditBilling()
        {
            return (m_BillType == 1);
        }

        /// <summary>
        /// Picks the normal or recovery loader and returns true only when at least one row reached
        /// the grid. A false result, including after any exception here, makes
        /// FrmCustomersBilling_Shown warn and close the form.
        /// </summary>
        private bool PopulateCustomersForBillings()
        {
            try
            {
                // Lets the freshly shown form paint before the long load, which runs on the UI
                // thread.
                Application.DoEvents();
                // Created before either loader runs, because both use it and the permission check
                // in FrmCustomersBilling_Shown calls GetCF on it after this method returns.
                ZCredBillFrm = new ZCredit.Billing.FrmBillingProcess();
                Cursor.Current = Cursors.WaitCursor;
                bool bRet;
                if (m_BillingID_ForInvoiceRecoveryMode == -1)
                {
                    bRet = ProcessCustomersBillingData();
                }
                else
                {
                    bRet = ProcessCustomersBillingDataForInvoiceRecovery();
                }
                Cursor.Current = Cursors.Default;
                if (isMalkar)
                {
                    // The export button caption is switched to the receipt wording here; it stays
                    // hidden until GenerateInvoicesForCustomers has created at least one document.
                    btnSendEmails.Text = "הפקת קבלות";
                }
                return bRet;
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From PopulateCustomersForBillings()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת נתונים לחיוב קבוע!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// For each candidate it counts the cycles already billed since StartDate and runs
        /// CheckEndBillingData. If the customer is still within its period, it fetches the last
        /// bill and runs CheckFrequencyData, and rows that pass both checks are added to the grid.
        /// Returns true if any row was loaded. It returns false for a null customer set, when no
        /// row passes, or on an exception; rows already loaded before an exception stay in the
        /// grid.
        /// </summary>
        private bool ProcessCustomersBillingData()
        {
            try
            {
                DataSet dsBill = null;
                DataSet dsCustomers = null;
                bool isEndDateOK = false;
                DateTime lastBillDate = DateTime.Now;
                int execCycles;
                bool isFirstBill = false;
                bool isOKBills = false;

                // The bill type decides which set of customers the data layer returns.
                dsCustomers = this.m_dbLayer.GetCustomersForBilling(this.IsCreditBilling());

                if (dsCustomers == null)
                {
                    return false;
                }

                foreach (DataRow dr in dsCustomers.Tables[0].Rows)
                {
                    int custID = Convert.ToInt32(dr["CustID"]);
                    if (IsCreditBilling())
                    {
                        // Card cycle counts come from the billing helper and bank-file counts from
                        // the data layer. Both count from StartDate and only matter for period
                        // type 2 in CheckEndBillingData.
                        execCycles = ZCredBillFrm.GetCustomerBillingCycles(custID, Convert.ToDateTime(dr["StartDate"]));
                    }
                    else
                    {
                        execCycles = GetMasavCustCycles(custID, Convert.ToDateTime(dr["StartDate"]));
                    }
                    isEndDateOK = CheckEndBillingData(Convert.ToInt32(dr["PeriodType"]),
                        Convert.ToDateTime(dr["PeriodEndDate"]), Convert.ToInt32(dr["PeriodCycles"]), execCycles);

                    // The last-bill lookup and the frequency test are only done for customers
                    // still inside their billing period.
                    if (isEndDateOK)
                    {
                        if (IsCreditBilling())
                        {
                            dsBill = ZCredBillFrm.GetCustomerLastBillData(custID, -1);
                        }
                        else
                        {
                            dsBill = GetMasavCustomerLastBillData(custID);
                        }

                        // A null data set and an empty table both mean the customer has never been
                        // billed. CheckFrequencyData then skips the interval test, and
                        // LoadRowToGrid may use FirstSum and leaves LastOK empty.
                        if (dsBill == null)
                        {
                            isFirstBill = true;
                        }
                        else if (dsBill.Tables[0].Rows.Count == 0)
                        {
                            isFirstBill = true;
                        }
                        else
                        {
                            isFirstBill = false;
                            // Column 1 of the first history row is the date the interval test
                            // measures from.
                            lastBillDate = Convert.ToDateTime(dsBill.Tables[0].Rows[0].ItemArray[1]);
                        }
                        // Overwrites isEndDateOK, so a row is loaded only when both the period
                        // check and the frequency check passed.
                        isEndDateOK = CheckFrequencyData(Convert.ToInt32(dr["FreqType"]), Convert.ToInt32(dr["FreqDays"]),
                            Convert.ToInt32(dr["DayOfTheMonth"]), lastBillDate, isFirstBill);
                    }
                    // isFirstBill, lastBillDate and dsBill carry over between loop passes, but a
                    // row only gets here after the block above has set all three for the current
                    // customer.
                    if (isEndDateOK)
                    {
                        LoadRowToGrid(dr, isFirstBill, dsBill);
                        isOKBills = true;
                    }
                }
                return isOKBills;
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From ProcessCustomersBillingData()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת נתונים לטבלת חיובים!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Recovery loader. For each candidate customer it fetches that customer's bill in billing
        /// m_BillingID_ForInvoiceRecoveryMode and keeps only bills whose return code, in column 6,
        /// is 0. It then rewrites the customer row so LoadRowToGrid shows the amount actually
        /// charged. No end-date or frequency checks run, and only customers that
        /// GetCustomersForBilling still returns can be recovered.
        /// </summary>
        private bool ProcessCustomersBillingDataForInvoiceRecovery()
        {
            try
            {
                DataSet dsBill = null;
                DataSet dsCustomers = null;
                bool isEndDateOK = false;
                DateTime lastBillDate = DateTime.Now;
                bool isFirstBill = false;
                bool isOKBills = false;

                // Recovery of documents for Masav billing is not offered, so the user is warned and
                // nothing is loaded.
                if (!IsCreditBilling()) //  מס"ב - In Masav we currently do not produce invoices because we produce receipts,and perhaps we will not.
                {
                    clsCommonLib.MsgBox("לא ניתן לבצע שחזור חשבוניות לחיובי מסב", "שחזור חשבוניות", MessageBoxIcon.Warning);
                    return false;
                }

                // Same customer query as the normal loader, so the candidate list is the current
                // one rather than the recovered billing's own list.
                dsCustomers = this.m_dbLayer.GetCustomersForBilling(IsCreditBilling());

                if (dsCustomers == null)
                {
                    return false;
                }

                foreach (DataRow dr in dsCustomers.Tables[0].Rows)
                {
                    int custID = Convert.ToInt32(dr["CustID"]);
                    // The billing ID narrows the lookup to the billing being recovered, where the
                    // normal loader passes -1.
                    dsBill = ZCredBillFrm.GetCustomerLastBillData(custID, m_BillingID_ForInvoiceRecoveryMode);

                    if (dsBill == null)
                    {
                        isEndDateOK = false;
                    }
                    else if (dsBill.Tables[0].Rows.Count == 0)
                    {
                        isEndDateOK = false;
                    }
                    else
                    {
                        // Reset for every bill, so a customer whose charge did not return 0 is not
                        // loaded even if the previous customer was.
                        isEndDateOK = false;
                        int RetCode = 0;
                        // A failed parse leaves RetCode at 0. An empty or non-numeric code
                        // therefore counts as success, for example "" gives 0.
                        Int32.TryParse(dsBill.Tables[0].Rows[0].ItemArray[6].ToString(), out RetCode);
                        if (RetCode == 0)
                        {
                            // Clearing TempSum and FirstSum and forcing isFirstBill makes
                            // LoadRowToGrid take PermSum, which here is replaced by column 3 of
                            // the bill. A bill of 150 shows Sum 150 whatever the customer's
                            // regular amount, and LastOK is left empty.
                            dr["TempSum"] = DBNull.Value;
                            dr["FirstSum"] = DBNull.Value;
                            dr["PermSum"] = dsBill.Tables[0].Rows[0].ItemArray[3];
                            isFirstBill = true;
                            isEndDateOK = true;
                        }
                        lastBillDate = Convert.ToDateTime(dsBill.Tables[0].Rows[0].ItemArray[1]);
                    }

                    // Zero converts to false in GenerateInvoicesForCustomers, so recovered
                    // documents never get the month suffix added to their description.
                    dr["InvoiceAddDate"] = 0;

                    if (isEndDateOK)
                    {
                        LoadRowToGrid(dr, isFirstBill, dsBill);
                        isOKBills = true;
                    }
                }
                return isOKBills;
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From ProcessCustomersBillingDataForInvoiceRecovery()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת נתונים לטבלת חיובים!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Bank-file counterpart of the helper's last-bill lookup. LoadRowToGrid and the normal
        /// loader read its first row by position: column 1 date, 3 amount, 4 currency, 5 result.
        /// </summary>
        private DataSet GetMasavCustomerLastBillData(int custID)
        {
            return m_dbLayer.GetMasavCustomerLastBillingData(custID);
        }

        /// <summary>
        /// Counts the bank-file billings since the given start date, used as the executed-cycles
        /// figure in CheckEndBillingData.
        /// </summary>
        private int GetMasavCustCycles(int custID, DateTime dateTime)
        {
            return m_dbLayer.GetMasavCustomerBillingCount(custID, dateTime);
        }

        /// <summary>
        /// Appends one grid row built from a customer record plus its billing history: the amount
        /// to charge, the currency name, a text summary of the last bill, and the hidden card, bank
        /// and invoice settings read by later steps. Errors are logged and shown but not passed on,
        /// so the caller still counts the row as loaded.
        /// </summary>
        private void LoadRowToGrid(DataRow dstRow, bool isFirstBill, DataSet dstHistory)
        {
            try
            {
                Single TranSum;
                string lastOk;

                // The row is added before any cell is filled, so an exception further down leaves
                // a partly filled row in the grid, which later loops still read.
                int newRowInd = GrdBillingData.Rows.Add();
                DataGridViewRow dgvr = GrdBillingData.Rows[newRowInd];

                // DBNull.ToString() is empty, so a sum counts as set only when it holds a value.
                // TempSum wins. On a first bill FirstSum is used, falling back to PermSum.
                // Otherwise PermSum is used. Example: TempSum empty, FirstSum 50, PermSum 100
                // gives 50 on the first bill and 100 afterwards.
                if (dstRow["TempSum"].ToString().Length > 0)
                {
                    TranSum = Convert.ToSingle(dstRow["TempSum"]);
                }
                else if (isFirstBill)
                {
                    if (dstRow["FirstSum"].ToString().Length == 0)
                    {
                        TranSum = Convert.ToSingle(dstRow["PermSum"]);
                    }
                    else
                    {
                        TranSum = Convert.ToSingle(dstRow["FirstSum"]);
                    }
                }
                else
                {
                    TranSum = Convert.ToSingle(dstRow["PermSum"]);
                }

                dgvr.Cells["CustID"].Value = dstRow["CustID"];
                dgvr.Cells["CustName"].Value = dstRow["CustName"];
                dgvr.Cells["Sum"].Value = TranSum;
                // Only "1" maps to the shekel name; any other value, empty included, shows as
                // dollar. Only type-1 rows get documents in GenerateInvoicesForCustomers.
                if (dstRow["CurrencyType"].ToString().Equals("1"))
                {
                    dgvr.Cells["CurrencyName"].Value = "ש\"ח";
                }
                else
                {
                    dgvr.Cells["CurrencyName"].Value = "דולר";
                }

                // Empty for first bills. Otherwise it is built from history row 0: a success
                // prefix when column 5 is "0" and a failure prefix for anything else, then the
                // amount from column 3, the currency from column 4 ("1" is shekel), and the date
                // from column 1.
                lastOk = "";
                if (!isFirstBill)
                {
                    if (dstHistory.Tables[0].Rows[0].ItemArray[5].ToString().Equals("0"))
                    {
                        lastOk = "הצליח-";
                    }
                    else
                    {
                        lastOk = "נכשל-";
                    }
                    lastOk = lastOk + "חיוב של " + dstHistory.Tables[0].Rows[0].ItemArray[3].ToString() + " ";

                    if (dstHistory.Tables[0].Rows[0].ItemArray[4].ToString().Equals("1"))
                    {
                        lastOk = lastOk + "ש\"ח";
                    }
                    else
                    {
                        lastOk = lastOk + "דולר";
                    }
                    if (dstHistory.Tables[0].Rows[0].ItemArray[1] != null)
                    {
                        lastOk = lastOk + " בתאריך: " + dstHistory.Tables[0].Rows[0].ItemArray[1].ToString();
                    }
                }
                dgvr.Cells["LastOK"].Value = lastOk;

                // Every loaded row starts ticked; the user unticks rows to leave them out of the
                // charge.
                dgvr.Cells["Active"].Value = true;
                // The stored card number is decrypted with the common key and kept in the hidden
                // CardNum column. GenerateDataArray sends it to the billing dialog, and document
                // creation shows its last four digits.
                dgvr.Cells["CardNum"].Value = EncryptDecrypt.EncDec.Decrypt(dstRow["CardNum"].ToString(), clsCommonLib.GetCryptKey());
                dgvr.Cells["ValidityDate"].Value = dstRow["ValidityDate"];
                dgvr.Cells["CurrencyType"].Value = dstRow["CurrencyType"];
                dgvr.Cells["HolderName"].Value = dstRow["HolderName"];
                dgvr.Cells["HolderID"].Value = dstRow["HolderID"];
                dgvr.Cells["ProduceInvoice"].Value = dstRow["ProduceInvoice"];
                dgvr.Cells["InvoiceDesc"].Value = dstRow["InvoiceDesc"];
                dgvr.Cells["AddDateToInvoice"].Value = dstRow["InvoiceAddDate"];
                // Blank placeholder image until an email or print result replaces it.
                dgvr.Cells["EmailSent"].Value = BravoRo.Properties.Resources.spacer16;
                // Stays empty until GenerateInvoicesForCustomers copies approval numbers from the
                // billing results.
                dgvr.Cells["ApprovalNum"].Value = "";
                
                //Masav specific
                dgvr.Cells["BankNum"].Value = dstRow["BankCode"];
                // Bank columns are filled for both bill types, but only the bank-file path reads
                // them, in CreateMasavBillingFile and document creation.
                dgvr.Cells["BranchNum"].Value = dstRow["BankBranchNum"];
                dgvr.Cells["AccountNum"].Value = dstRow["BankAccountNum"];
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From LoadRowToGrid()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת שורת חיוב!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Decides whether enough time has passed since the last bill. Types 0, 1 and 2 need at
        /// least 1, 3 or 12 calendar months, measured by month number only. Type 3 needs FreqDays
        /// whole days. An unknown type fails. First bills skip the interval test but still face the
        /// day-of-month rule, and any exception returns false after a message.
        /// </summary>
        private bool CheckFrequencyData(int freqType, int freqDays, int dayOfMonth, DateTime lastBillDate, bool isFirstBill)
        {
            try
            {
                TimeSpan tsDateDifference;
                int monthsDifference;
                bool isFreqOK = false;

                if (isFirstBill) //we can't check without data
                {
                    isFreqOK = true;
                }
                else
                {
                    // Days counts whole days only, so a gap of 6 days and 23 hours gives 6.
                    tsDateDifference = DateTime.Now.Subtract(lastBillDate);
                    // Calendar-month difference that ignores the day: last billed in month 11 and
                    // now month 2 of the next year gives 1*12 + (2-11) = 3. A bill on the last day
                    // of one month and a check on the first of the next already counts as 1.
                    monthsDifference = (((DateTime.Now.Year - lastBillDate.Year) * 12) + (DateTime.Now.Month - lastBillDate.Month));
                    switch (freqType)
                    {
                        case 0: //month
                            if (monthsDifference >= 1)
                            {
                                isFreqOK = true;
                            }
                            break;
                        case 1: //quater
                            if (monthsDifference >= 3)
                            {
                                isFreqOK = true;
                            }
                            break;
                        case 2: //year
                            if (monthsDifference >= 12)
                            {
                                isFreqOK = true;
                            }
                            break;
                        case 3: //days
                            if (tsDateDifference.Days >= freqDays)
                            {
                                isFreqOK = true;
                            }
                            break;
                    }
                }
                // For every type except days, billing also waits until today's day of the month
                // reaches DayOfTheMonth: a value of 15 checked on the 10th fails. A value above
                // the month's length, such as 31 in a 30-day month, never passes in that month.
                if (isFreqOK) //Check Day of the Month
                {
                    if (freqType != 3)
                    {
                        if (dayOfMonth > DateTime.Now.Day)
                        {
                            isFreqOK = false;
                        }
                    }
                }
                return isFreqOK;
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From CheckFrequencyData()");
                clsCommonLib.MsgBox("חלה תקלה בבדיקת תדירות החיוב!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Period type 0 is always billable. Type 1 is billable while endDate is today's date or
        /// later, compared against midnight today. Type 2 is billable while executed cycles are
        /// below the wanted count: 12 wanted and 11 done passes, 12 done fails. Any other type
        /// fails. endDate only matters for type 1 and the cycle counts only for type 2.
        /// </summary>
        private bool CheckEndBillingData(int periodType, DateTime endDate, int wantedCycles, int CyclesExecuted)
        {
            bool isEndDateOK = false;
            switch (periodType)
            {
                case 0: //Constant Billing
                    isEndDateOK = true;
                    break;
                case 1: //Timed Billing
                    if (endDate >= DateTime.Now.Date)
                    {
                        isEndDateOK = true;
                    }
                    else
                    {
                        isEndDateOK = false;
                    }
                    break;
                case 2: //Limited Billing
                    if (wantedCycles > CyclesExecuted)
                    {
                        isEndDateOK = true;
                    }
                    else
                    {
                        isEndDateOK = false;
                    }
                    break;
            }
            return isEndDateOK;
        }

        /// <summary>
        /// Both branches only close after the user confirms; AfterBill just picks the warning text.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            if (AfterBill)
            {
                if (clsCommonLib.MsgBoxYN("שימו לב, הינכם יוצאים ממסך החיוב הנוכחי\nהאם ברצונכם לצאת?", "יציאה") == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                if (clsCommonLib.MsgBoxYN("האם לבטל תהליך חיוב קבוע ללקוחות?", "ביטול") == DialogResult.Yes)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Bill type 1 goes through the external billing dialog; every other type goes through the
        /// bank-file path.
        /// </summary>
        private void cmdContinue_Click(object sender, EventArgs e)
        {
            if (IsCreditBilling())
            {
                ContinueToBilling();
            }
            else
            {
                ContinueToMasavBilling();
            }
        }

        /// <summary>
        /// Bank-file charge. It validates the inputs, requires at least one active row, writes the
        /// file and saves its records, then runs the same post-charge steps as the card path
        /// without billing results. GenerateInvoicesForCustomers(null) marks every active row with
        /// return code 0, and SaveBillingDataToCustomersRecords(null) returns at once.
        /// </summary>
        private void ContinueToMasavBilling()
        {
            try
            {
                if (!ValidateData())
                {
                    return;
                }
                int numChecked = 0;
                string[,] ArrGridData = null;

                // Counted up front so an empty selection is refused before any file is written.
                for (int i = 0; i < GrdBillingData.Rows.Count; i++) //Validate User Selected At Least One Item
                {
                    if (Convert.ToBoolean(GrdBillingData["Active", i].Value)) //Check if row is active
                    {
                        numChecked++;
                    }
                }
                if (numChecked == 0)
                {
                    clsCommonLib.MsgBox("אנא בחרו לפחות שורת חיוב אחת", "חיוב קבוע", MessageBoxIcon.Warning);
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;

                // ArrGridData is filled through ref by the file builder. Records are saved only
                // after the file was created; a false result stops here, before AfterBill is set
                // and before any document exists.
                if (CreateMasavBillingFile(ref ArrGridData))
                {
                    SaveMasavBillData(ArrGridData);
                }
                else
                {
                    clsCommonLib.MsgBox("חלה תקלה ביצירת קובץ למס\"ב!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
                    return;
                }

                Cursor.Current = Cursors.Default;

                // Set only after the file is written and the records saved, so exit now uses the
                // after-billing confirmation.
                this.AfterBill = true;
                UpdateTempSum();
                GenerateInvoicesForCustomers(null);
                SaveBillingDataToCustomersRecords(null);
                this.cmdExit.Text = "יציאה";
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From ContinueToMasavBilling()");
                clsCommonLib.MsgBox("חלה תקלה בחיוב קבוע ללקוחות!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Calls the data layer's temp-sum update once per active row, by customer ID. It runs only
        /// after a charge went through, and on the card path only in normal runs, so recovery
        /// leaves these values untouched. An exception stops the loop, so rows after the failing
        /// one are not updated.
        /// </summary>
        private void UpdateTempSum()
        {
            try
            {
                string custID;
                for (int i = 0; i < GrdBillingData.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(GrdBillingData["Active", i].Value)) //Check if row is active
                    {
                        custID = GrdBillingData["CustID", i].Value.ToString();

                        this.m_dbLayer.UpdateCustTempSumBillingData(custID);
                    }
                }
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From UpdateTempSum()");
                clsCommonLib.MsgBox("חלה תקלה באיפוס סכום זמני לחיוב!\nאנא צרו קשר עם מוקד שירות הלקוחות.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves one header row (description, note, chosen folder, and the business bank and
        /// branch), then the detail rows under the returned headerId. Failures are logged and shown
        /// but not returned, so the caller goes on to create documents either way.
        /// </summary>
        private void SaveMasavBillData(string[,] ArrGridData)
        {
            try
            {
                int headerId = 0;
                string bankNum = "", branchNum = "", accNum = "";
                // Any failure in the business lookup is swallowed and leaves the bank fields as
                // empty strings in the header.
                try
                {
                    DataSet dsBusiness = m_dbLayer.GetBusinessDetails();
                    if (dsBusiness != null)
                    {
                        if (dsBusiness.Tables[0].Rows.Count != 0)
                        {
                            bankNum = dsBusiness.Tables[0].Rows[0].ItemArray[17].ToString();
                            branchNum = dsBusiness.Tables[0].Rows[0].ItemArray[18].ToString();
                            accNum = dsBusiness.Tables[0].Rows[0].ItemArray[19].ToString();
                        }
                    }
                }
                catch { }

                headerId = this.m_dbLayer.SaveMasavBillingHeaderData(txtDecription.Text, txtExtraInfo.Text, txtFilePath.Text, bankNum, branchNum);
                this.m_dbLayer.SaveMasavBillingDetailsData(headerId, ArrGridData);
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From SaveMasavBillData()");
                clsCommonLib.MsgBox("חלה תקלה בשמירת נתוני החיוב!\nאנא פנו למוקד שירות הלקוחות להמשך טיפול.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies each active row into a [rows, 7] string array in grid order: 0 bank, 1 branch, 2
        /// account, 3 holder ID, 4 holder name, 5 sum, 6 customer ID. Three active rows out of five
        /// give a 3 by 7 array. It returns whatever clsMasavCreation reports for the file written
        /// to the chosen folder. An exception returns false after a message, and the caller then
        /// shows its own file error too.
        /// </summary>
        private bool CreateMasavBillingFile(ref string[,] ArrGridData)
        {
            try
            {
                int numChecked = 0;
                for (int i = 0; i < GrdBillingData.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(GrdBillingData["Active", i].Value)) //Check if row is active
                    {
                        numChecked++;
                    }
                }
                // The second pass reuses numChecked as the write index, so array rows follow the
                // grid order of the active rows.
                ArrGridData = new string[numChecked, 7];
                numChecked = 0;
                for (int i = 0; i < GrdBillingData.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(GrdBillingData["Active", i].Value)) //Check if row is active
                    {
                        ArrGridData[numChecked, 0] = GrdBillingData["BankNum", i].Value.ToString();
                        ArrGridData[numChecked, 1] = GrdBillingData["BranchNum", i].Value.ToString();
                        ArrGridData[numChecked, 2] = GrdBillingData["AccountNum", i].Value.ToString();
                        ArrGridData[numChecked, 3] = GrdBillingData["HolderID", i].Value.ToString();
                        ArrGridData[numChecked, 4] = GrdBillingData["HolderName", i].Value.ToString();
                        ArrGridData[numChecked, 5] = GrdBillingData["Sum", i].Value.ToString();
                        ArrGridData[numChecked, 6] = GrdBillingData["CustID", i].Value.ToString();
                        numChecked++;
                    }
                }

                // The same array that goes into the file is later handed to SaveMasavBillData, so
                // the file and the saved detail rows match line for line.
                return new clsMasavCreation(ref m_dbLayer, ArrGridData, txtFilePath.Text).CreateMasavFile();
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From CreateMasavBillingFile()");
                clsCommonLib.MsgBox("חלה תקלה ביצור מערך נתוני חיוב!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Card charge. After validation it builds the charge lines, hides this form and runs a
        /// modal FrmBillingProcess with the lines, description, note, print flag and recovery
        /// billing ID. On return it either reports a cancel or runs the post-charge steps against
        /// the dialog's results.
        /// </summary>
        private void ContinueToBilling()
        {
            try
            {
                if (!ValidateData())
                {
                    return;
                }
                string[] arrBilling = GenerateDataArray();
                // Null also comes back when GenerateDataArray failed with an exception; that error
                // message is then followed by this selection warning.
                if (arrBilling == null)
                {
                    clsCommonLib.MsgBox("אנא בחרו לפחות שורת חיוב אחת", "חיוב קבוע", MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    // Only the billing dialog is on screen while it runs; Show and DoEvents bring
                    // this form back and repaint it before the post-charge work.
                    this.Hide();
                    ZCredit.Billing.FrmBillingProcess frmBilling =
                        new ZCredit.Billing.FrmBillingProcess(arrBilling, txtDecription.Text,
                        txtExtraInfo.Text, this.ChkPrintTrans.Checked, m_BillingID_ForInvoiceRecoveryMode);
                    frmBilling.ShowDialog();
                    this.Show();
                    Application.DoEvents();
                    if (frmBilling.IsProcessCanceled)
                    {
                        this.AfterBill = false;
                        clsCommonLib.MsgBox("תהליך חיוב הלקוחות בוטל ע\"י המשתמש!", "ביטול", MessageBoxIcon.Warning);
                    }
                    else
                    {
                        this.AfterBill = true;
                        // Temp sums are only updated after a normal run; recovery runs leave them
                        // as they are.
                        if (m_BillingID_ForInvoiceRecoveryMode == -1)
                        {
                            UpdateTempSum();
                        }
                        // The result rows must follow the order of arrBilling, because
                        // GenerateInvoicesForCustomers matches them to grid rows by position among
                        // the active rows.
                        GenerateInvoicesForCustomers(frmBilling.GetBillingResults());
                        // The dialog itself is passed so the save can use its billing ID and its
                        // row-saving methods.
                        SaveBillingDataToCustomersRecords(frmBilling);
                        this.cmdExit.Text = "יציאה";
                    }
                }
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From ContinueToBilling()");
                clsCommonLib.MsgBox("חלה תקלה בחיוב קבוע ללקוחות!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works in two passes over the grid. The first pass writes RetCode and ApprovalNum into
        /// every row. The second creates a document for each row with ProduceInvoice set, return
        /// code 0 and currency type 1, and stores its ID and the customer's email. If any document
        /// was created, it offers to export them. arrResults is null on the bank-file path and only
        /// read on the card path.
        /// </summary>
        private void GenerateInvoicesForCustomers(int[,] arrResults)
        {
            try
            {
                string cItemDesc = "";
                bool cAddDate = false;
                int cCustID;
                float cTransSum;
                int i = 0;
                string SecInfo1, SecInfo2;
                bool gRet = false;
                string cCustEmail = "";
                int docID = 0;
                bool atleast1OK = false;
                string appNum = "";

                for (int j = 0; j < GrdBillingData.Rows.Count; j++)
                {
                    if (IsCreditBilling())
                    {
                        if (Convert.ToBoolean(GrdBillingData["Active", j].Value)) //Check if row is active
                        {
                            // i counts active rows only. With rows 0 and 2 active, row 2 reads
                            // arrResults[1, 0] for the code and arrResults[1, 1] for the approval.
                            // arrResults needs at least as many rows as there are active rows.
                            GrdBillingData["RetCode", j].Value = arrResults[i, 0];
                            GrdBillingData["ApprovalNum", j].Value = arrResults[i, 1];
                            i++;
                        }
                        else
                        {
                            // -1 keeps unticked rows out of document creation, which needs a
                            // return code of 0.
                            GrdBillingData["RetCode", j].Value = -1;
                            GrdBillingData["ApprovalNum", j].Value = "";
                        }
                    }
                    else //Masav Data - no return code from 2-
                    {
                        // The Masav file gives no per-row result, so the rows in it are marked
                        // with return code 0 and no approval number.
                        GrdBillingData["RetCode", j].Value = Convert.ToBoolean(GrdBillingData["Active", j].Value) ? 0 : -1;
                        GrdBillingData["ApprovalNum", j].Value = "";
                    }

                    // Cleared on every row so later steps treat an empty InvoiceID as "no
                    // document" and an empty FileName as "no exported file".
                    GrdBillingData["InvoiceID", j].Value = "";
                    GrdBillingData["FileName", j].Value = "";
                }

                if (!isMalkar)
                {
                    this.lblProcessDesc.Text = "ייצור חשבונית מס/קבלה";
                }
                else
                {
                    this.lblProcessDesc.Text = "ייצור קבלה";
                }
                grpProgress.Visible = true;
                progressBar1.Value = 0;
                progressBar1.Style = ProgressBarStyle.Blocks;
                // The bar spans every grid row, not only the rows that get documents, and advances
                // once per row.
                progressBar1.Maximum = GrdBillingData.Rows.Count - 1;
                progressBar1.Step = 1;
                for (int j = 0; j < GrdBillingData.Rows.Count; j++)
                {
                    if (Convert.ToBoolean(GrdBillingData["ProduceInvoice", j].Value) &&
                        (Convert.ToInt32(GrdBillingData["RetCode", j].Value) == 0) &&
                        (Convert.ToInt32(GrdBillingData["CurrencyType", j].Value) == 1))
                    {
                        cItemDesc = GrdBillingData["InvoiceDesc", j].Value.ToString();
                        cAddDate = Convert.ToBoolean(GrdBillingData["AddDateToInvoice", j].Value);
                        cCustID = Convert.ToInt32(GrdBillingData["CustID", j].Value);
                        cTransSum = Convert.ToSingle(GrdBillingData["Sum", j].Value);
                        if (IsCreditBilling()) //Credit Card Billing
                        {
                            SecInfo1 = GrdBillingData["CardNum", j].Value.ToString();
                            SecInfo2 = GrdBillingData["ValidityDate", j].Value.ToString();
                            try //Approval may be not exist if doing merge in PDF
                            {
                                appNum = GrdBillingData["ApprovalNum", j].Value.ToString(); //store approval
                            }
                            catch
                            {
                                appNum = "";
                            }

                        }
                        else //Masav Billing
                        {
                            SecInfo1 = GrdBillingData["BankNum", j].Value.ToString();
                            SecInfo2 = GrdBillingData["BranchNum", j].Value.ToString();
                            appNum = GrdBillingData["AccountNum", j].Value.ToString(); //store account
                        }

                        if (cAddDate)
                        {
                            // Adds the current month and year in MM/yyyy form when the row's
                            // AddDateToInvoice flag is set.
                            cItemDesc = cItemDesc + " - עבור " + System.DateTime.Now.ToString("MM/yyyy");
                        }

                        cCustEmail = "";
                        // Reset for each row; the generator fills both by ref, and docID receives
                        // the new document ID once the header is saved.
                        docID = -1;

                        if (!isMalkar)
                        {
                            gRet = GenerateCustomerInvoice(cCustID, cItemDesc, cTransSum, SecInfo1, SecInfo2, ref cCustEmail, ref docID, appNum);
                        }
                        else
                        {
                            gRet = GenerateCustomerReceipt(cCustID, cItemDesc, cTransSum, SecInfo1, SecInfo2, ref cCustEmail, ref docID, appNum);
                        }
                        // A failed row keeps an empty InvoiceID, so saving, printing and emailing
                        // skip it; the generator has already shown its own error.
                        if (gRet)
                        {
                            atleast1OK = true;
                            GrdBillingData["InvoiceID", j].Value = docID;
                            GrdBillingData["Email", j].Value = cCustEmail;
                        }
                    }
                    progressBar1.Increment(1);
                }

                // Continue is hidden once documents are made, so the same grid cannot be charged
                // again from this form.
                this.cmdContinue.Visible = false;
                if (atleast1OK)
                {
                    // The export button appears and the grid switches from the Active column to
                    // the email status column.
                    this.btnSendEmails.Visible = true;
                    GrdBillingData.Columns["EmailSent"].Visible = true;
                    GrdBillingData.Columns["Active"].Visible = false;
                    string msgExport;
                    if (!isMalkar)
                    {
                        msgExport = "המערכת סיימה לייצר את החשבוניות עבור הלקוחות\nהאם ברצונכם לבצע משלוח או הדפסה מרוכזת של החשבוניות?";
                    }
                    else
                    {
                        msgExport = "המערכת סיימה לייצר את הקבלות עבור הלקוחות\nהאם ברצונכם לבצע משלוח או הדפסה מרוכזת של הקבלות?";
                    }
                    // Yes goes straight to ExportInvoices; No hides the progress box and leaves
                    // btnSendEmails for a later export.
                    if (clsCommonLib.MsgBoxYN(msgExport, "משלוח דואר") == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        ExportInvoices();
                    }
                    else
                    {
                        grpProgress.Visible = false;
                    }
                }
                else
                {
                    grpProgress.Visible = false;
                    clsCommonLib.MsgBox("המערכת סיימה את תהליך החיוב האוטומטי", "", MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From GenerateInvoiceForCustomers()");
                if (!isMalkar)
                {
                    clsCommonLib.MsgBox("חלה תקלה ביצירת חשבוניות ללקוחות!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
                }
                else
                {
                    clsCommonLib.MsgBox("חלה תקלה ביצירת קבלות ללקוחות!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Loads the customer, splits the gross amount into net and tax, and saves the header, one
        /// sale item and one payment item. Net is gross / (1 + rate/100): rate 17 and 117 charged
        /// give 100 net and 17 tax. When column 32 (isUmakas) is true the rate becomes 0, so net
        /// equals gross, and !isUmakas is passed to the header. It returns false for a missing
        /// customer, a failed header save or an exception.
        /// </summary>
        private bool GenerateCustomerInvoice(int custID, string itemDesc, float transSum, string CardNum, string ValidityDate,
            ref string custEmail, ref int docID, string appNum)
        {
            try
            {
                Single TaxRate = m_dbLayer.GetTaxRate();
                string SaleComment;
                DataSet dsNewCust = m_dbLayer.GetCustomerData(custID);
                if (dsNewCust == null)
                {
                    return false;
                }
                else
                {
                    if (dsNewCust.Tables[0].Rows.Count == 0)
                    {
                        return false;
                    }
                }
                bool isUmakas = Convert.ToBoolean(dsNewCust.Tables[0].Rows[0].ItemArray[32]);
                if (isUmakas)
                {
                    TaxRate = 0;
                }

                // Float arithmetic, so net and tax can carry rounding digits; they are passed on
                // as float ToString() text.
                float saleTransSum = transSum / ((TaxRate / 100) + 1);
                SaleComment = "חיוב באמצעות מערכת החיובים הקבועים";
                // Column 14 of the customer row is returned as the email address. The header takes
                // the name from columns 1 and 2 and the address from columns 6 and 7, plus the
                // other columns listed.
                custEmail = dsNewCust.Tables[0].Rows[0].ItemArray[14].ToString();

                if (!m_dbLayer.SaveInvoiceReceiptHeader(ref docID, DateTime.Now.Date, custID.ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[1].ToString() + " " + dsNewCust.Tables[0].Rows[0].ItemArray[2].ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[6].ToString() + " " + dsNewCust.Tables[0].Rows[0].ItemArray[7].ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[25].ToString(), //Country
                    dsNewCust.Tables[0].Rows[0].ItemArray[9].ToString(), //zip
                    dsNewCust.Tables[0].Rows[0].ItemArray[10].ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[12].ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[11].ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[13].ToString(), "", "", TaxRate.ToString(), saleTransSum.ToString(), "",
                    saleTransSum.ToString(), Convert.ToString(transSum - saleTransSum), transSum.ToString(), false, !isUmakas,
                    transSum.ToString(), "0", transSum.ToString(), SaleComment, ""))
                {
                    return false;
                }

                // A single line with item code 999, quantity 1 and the net amount as unit price,
                // so the line total equals the header's net sum.
                clsSaleItem saleItem = new clsSaleItem();
                saleItem.ItemCode = 999;
                saleItem.ItemName = itemDesc;
                saleItem.Quantity = 1;
                saleItem.UnitPrice = saleTransSum;
                m_dbLayer.InsertInvoiceReceiptSaleItem(docID, saleItem);

                clsPaymentItem payItem = new clsPaymentItem();
                if (IsCreditBilling())  //Credit Card Billing
                {
                    // Code -2 payment. The card shows as "...." plus its last four digits, so a
                    // number ending 1234 becomes "....1234". A number shorter than four characters
                    // makes Substring throw, which lands in the catch and returns false.
                    payItem.Code = -2;
                    payItem.Total = transSum;
                    payItem.Number = "...." + CardNum.Substring(CardNum.Length - 4);
                    payItem.ValidityDate = ValidityDate;
                    payItem.ConfirmationCode = "";
                    payItem.BankNum = "";
                    payItem.BranchNum = "";
                    payItem.AccountNum = "";
                }
                else //Masav Billing
                {
                    // Code -4 payment. The parameters are reused here: CardNum carries the bank
                    // number, ValidityDate the branch and appNum the account, as passed by
                    // GenerateInvoicesForCustomers.
                    payItem.Code = -4;
                    payItem.Total = transSum;
                    payItem.Number = "";
                    payItem.ValidityDate = "";
                    payItem.ConfirmationCode = "";
                    payItem.BankNum = CardNum;
                    payItem.BranchNum = ValidityDate;
                    payItem.AccountNum = appNum;
                }
                m_dbLayer.InsertInvoiceReceiptPayItem(docID, payItem);
                return true;
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From GenerateCustomerInvoice()");
                clsCommonLib.MsgBox("חלה תקלה ביצירת חשבונית בודדת ללקוח!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
                return false;
            }

        }

        /// <summary>
        /// Receipt counterpart of GenerateCustomerInvoice for isMalkar businesses. There is no tax
        /// split and no sale item: the header gets the gross amount twice and a comment built from
        /// the item description, followed by one payment item built the same way as in the invoice
        /// path. It returns false for a missing customer, a failed header save or an exception.
        /// </summary>
        private bool GenerateCustomerReceipt(int custID, string itemDesc, float transSum, string CardNum, string ValidityDate, 
            ref string custEmail, ref int docID, string appNum)
        {
            try
            {
                string SaleComment;

                DataSet dsNewCust = m_dbLayer.GetCustomerData(custID);
                if (dsNewCust == null)
                {
                    return false;
                }
                else
                {
                    if (dsNewCust.Tables[0].Rows.Count == 0)
                    {
                        return false;
                    }
                }


                SaleComment = "חיוב בעבור: " + itemDesc;
                custEmail = dsNewCust.Tables[0].Rows[0].ItemArray[14].ToString();

                if (!m_dbLayer.SaveReceiptHeader(ref docID, false, DateTime.Now.Date, custID.ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[1].ToString() + " " + dsNewCust.Tables[0].Rows[0].ItemArray[2].ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[6].ToString() + " " + dsNewCust.Tables[0].Rows[0].ItemArray[7].ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[25].ToString(), //Country
                    dsNewCust.Tables[0].Rows[0].ItemArray[9].ToString(), //zip
                    dsNewCust.Tables[0].Rows[0].ItemArray[10].ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[12].ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[11].ToString(),
                    dsNewCust.Tables[0].Rows[0].ItemArray[13].ToString(),
                    transSum.ToString(), "", transSum.ToString(), SaleComment))
                {
                    return false;
                }

                clsPaymentItem payItem = new clsPaymentItem();
                if (IsCreditBilling()) //Credit Card Billing
                {
                    payItem.Code = -2;
                    payItem.Total = transSum;
                    payItem.Number = "...." + CardNum.Substring(CardNum.Length - 4);
                    payItem.ValidityDate = ValidityDate;
                    payItem.ConfirmationCode = "";
                    payItem.BankNum = "";
                    payItem.BranchNum = "";
                    payItem.AccountNum = "";
                }
                else //Masav
                {
                    payItem.Code = -4;
                    payItem.Total = transSum;
                    payItem.Number = "";
                    payItem.ValidityDate = "";
                    payItem.ConfirmationCode = "";
                    payItem.BankNum = CardNum;
                    payItem.BranchNum = ValidityDate;
                    payItem.AccountNum = appNum;
                }
                m_dbLayer.InsertReceiptPayItem(docID, false, payItem);
                return true;
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From GenerateCustomerReceipt()");
                clsCommonLib.MsgBox("חלה תקלה ביצירת קבלה בודדת ללקוח!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Writes each created document's ID and email back into the billing records of the dialog.
        /// Rows with an empty InvoiceID are skipped, and a null frm, as on the bank-file path,
        /// returns without writing anything. Errors are logged, and the message reports that the
        /// documents themselves were still created.
        /// </summary>
        private void SaveBillingDataToCustomersRecords(ZCredit.Billing.FrmBillingProcess frm)
        {
            try
            {
                if (frm == null)
                {
                    return;
                }
                for (int i = 0; i < GrdBillingData.Rows.Count; i++)
                {
                    // Example for the normal branch: with rows 0 and 2 active and row 1 unticked,
                    // row 2 is saved as position 1, matching its line in arrBilling.
                    if (GrdBillingData["InvoiceID", i].Value.ToString().Length > 0)
                    {
                        int InvoiceID = Convert.ToInt32(GrdBillingData["InvoiceID", i].Value);
                        string custEmail = GrdBillingData["Email", i].Value.ToString();
                        int custID = Convert.ToInt32(GrdBillingData["CustID", i].Value);
                        if (m_BillingID_ForInvoiceRecoveryMode == -1)
                        {
                            // Normal runs store the document against the billing row by its
                            // position among the active rows sent. Recovery runs look the row up by
                            // customer ID in the billing being recovered.
                            frm.SaveRowInvoiceDataToDB(frm.GetBillingID(), GrdBillingData.Rows.Cast<DataGridViewRow>().Take(i).Count(r => Convert.ToBoolean(r.Cells["Active"].Value)), InvoiceID, custEmail);
                        }
                        else
                        {
                            frm.SaveRowInvoiceDataToDBUsingCustID(frm.GetBillingID(), custID, InvoiceID, custEmail);
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From SaveBillingDataToCustomersRecords()");
                clsCommonLib.MsgBox("חלה תקלה ברישום מספרי החשבוניות!\nאך תהליך הפקת החשבונית הצליח והוא תקין.", "חיוב לקוחות קבוע", MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Description and note must be non-empty, and whitespace counts as filled. The bank-file
        /// path also needs a folder, which can only come from CmdBrowse_Click.
        /// </summary>
        private bool ValidateData()
        {
            if (txtDecription.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("אנא מלאו את תאור החיוב");
                return false;
            }
            if (txtExtraInfo.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("אנא מלאו הערה לחיוב");
                return false;
            }
            if (!IsCreditBilling()) //Masav Billing
            {
                if (txtFilePath.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("אנא בחרו נתיב לשמירת קובץ החיוב");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds one line per active row, in grid order. Each line holds eleven fields, each
        /// followed by a tab, then a NewLine: card, validity, sum, empty, currency, holder ID,
        /// empty, name, empty, empty, customer ID. It returns null when no row is active or on an
        /// exception.
        /// </summary>
        private string[] GenerateDataArray()
        {
            try
            {
                string[] arrData;
                string arrDetail;

                int numChecked = 0;
                for (int i = 0; i < GrdBillingData.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(GrdBillingData["Active", i].Value)) //Check if row is active
                    {
                        numChecked++;
                    }
                }
                arrData = new string[numChecked];
                numChecked = 0;
                for (int i = 0; i < GrdBillingData.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(GrdBillingData["Active", i].Value)) //Check if row is active
                    {
                        arrDetail = "";
                        arrDetail = arrDetail + GrdBillingData["CardNum", i].Value.ToString() + '\t';
                        arrDetail = arrDetail + GrdBillingData["ValidityDate", i].Value.ToString() + '\t';
                        // Reads the grid's Sum, so a one-time amount typed into the editable Sum
                        // column is what gets charged; the float is formatted with the current
                        // culture.
                        arrDetail = arrDetail + GrdBillingData["Sum", i].Value.ToString() + '\t';
                        arrDetail = arrDetail + '\t'; //PrevAppNum
                        arrDetail = arrDetail + GrdBillingData["CurrencyType", i].Value.ToString() + '\t';
                        arrDetail = arrDetail + GrdBillingData["HolderID", i].Value.ToString() + '\t';
                        arrDetail = arrDetail + '\t'; // ID
                        arrDetail = arrDetail + GrdBillingData["CustName", i].Value.ToString() + '\t';
                        arrDetail = arrDetail + '\t'; // Telephone
                        arrDetail = arrDetail + '\t'; // Email
                        arrDetail = arrDetail + GrdBillingData["CustID", i].Value.ToString() + '\t'; // Crefo
                        arrDetail = arrDetail + Environment.NewLine;
                        arrData[numChecked] = arrDetail;
                        numChecked++;
                    }
                }
                if (numChecked == 0)
                {
                    return null;
                }
                else
                {
                    return arrData;
                }
            }
            catch (Exception ex)
            {
                m_dbLayer.LogErr(ex, "From GenerateDataArray()");
                clsCommonLib.MsgBox("חלה תקלה ביצירת מערך נתונים לחיוב!\nאנא נסו לבצע את הפעולה בשנית.", "חיוב לקוחות קבוע", MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Runs once when the form first appears. It sets the recovery caption, loads the
        /// candidates, then checks the feature flags returned by GetCF. An empty load or a missing
        /// flag shows a message and closes the form.
        /// </summary>
        private void FrmCustomersBilling_Shown(object sender, EventArgs e)
        {
            if (m_BillingID_ForInvoiceRecoveryMode >= 0)
            {
                this.cmdContinue.Text = "שחזר חשבוניות";
            }
            if (!this.PopulateCustomersForBillings()) //No bills to produce
            {
                clsCommonLib.MsgBox("לא נמצאו לקוחות מועמדים לחיוב", "חיוב קבוע", MessageBoxIcon.Warning);
                this.Close();
            }

            //1-#Sup בקרת הרשאות
            int BillType; //1 - זיכרוני , 2 - ב982 , 3 - itone , 4 - triafon , 5 - phoner , 6 - ללא , 7 - זיכרוני + itone , 8 - מס"ב
            if (IsCreditBilling())
            {
                BillType = 2; //ZCredit with Permanent Billing
            }
            else
            {
                BillType = 8; //Masav with Permanent Billing
            }
            // Bitmask test: 2 for card billing and 8 for the bank file. GetCF returning 10 has
            // both bits and passes either type; returning 8 blocks card billing.
            if ((ZCredBillFrm.GetCF() & BillType) != BillType)
            {
                if (IsCreditBilling())
                {
                    clsCommonLib.MsgBox("המערכת חסומה לביצוע הוראות קבע בכרטיסי אשראי\nאנא צרו קשר עם מוקד שירות הלקוחות להפעלת התכונה", "חיובים קבועים", MessageBoxIcon.Error);
                }
                else
                {
                    clsCommonLib.MsgBox("המערכת חסומה לביצוע הוראות קבע למס\"ב\nאנא צרו קשר עם מוקד שירות הלקוחות להפעלת התכונה", "חיובים קבועים", MessageBoxIcon.Error);
                }
                this.Close();
            }

        }

        /// <summary>
        /// Lets the user export after declining the prompt in GenerateInvoicesForCustomers, or
        /// export again after an earlier run.
        /// </summary>
        private void btnSendEmails_Click(object sender, EventArgs e)
        {
            ExportInvoices();
        }

        /// <summary>
        /// FrmGetBillSendChoice returns 0 for cancel, 1 for printing, and any other value for
        /// emailing; the form is disposed right after reading the choice. The status report button
        /// appears only after an export has run.
        /// </summary>
        private void ExportInvoices()
        {
            FrmGetBillSendChoice frmExp = new FrmGetBillSendChoice();
            int expChoices = frmExp.GetChoices();
            frmExp.Dispose();
            if (expChoices == 0)
            {
                return;
            }
            else
            {
                if (expChoices == 1)
                {
                    PrintAllInvoices();
                }
                else
                {
                    SendMassEmails();
                }
            }
            btnProduceReport.Visible = true;
        }

        /// <summary>
        /// Prints each document without showing it. Rows need ProduceInvoice and a non-empty
        /// InvoiceID. Each row gets a tick or cross image and Succeeded text, and the data layer
        /// marks the document printed only after a successful print. Failures are caught per row,
        /// so the loop goes on. Rows without ProduceInvoice keep the blank image and their old
        /// Succeeded text.
        /// </summary>
        private void PrintAllInvoices()
        {
            bool atLeast1Err = false;
            GrdBillingData.Columns["Printed"].Visible = true;
            GrdBillingData.Columns["EmailSent"].Visible = false;

            // Resets every status image first, so results from an earlier export do not show.
            for (int i = 0; i < GrdBillingData.Rows.Count; i++)
            {
                GrdBillingData["Printed", i].Value = BravoRo.Properties.Resources.spacer16;
            }

            if (!isMalkar)
            {
                this.lblProcessDesc.Text = "הדפסת חשבוניות";
            }
            else
            {
                this.lblProcessDesc.Text = "הדפסת קבלות";
            }
            grpProgress.Visible = true;
            progressBar1.Value = 0;
            progressBar1.Style = ProgressBarStyle.Blocks;
            progressBar1.Maximum = GrdBillingData.Rows.Count - 1;
            progressBar1.Step = 1;

            for (int i = 0; i < GrdBillingData.Rows.Count; i++)
            {
                if (Convert.ToBoolean(GrdBillingData["ProduceInvoice", i].Value))
                {
                    try
                    {
                        // An empty InvoiceID means no document was created; the row is skipped
                        // silently and keeps its blank image.
                        if (GrdBillingData["InvoiceID", i].Value.ToString().Length > 0)
                        {
                            int InvoiceID = Convert.ToInt32(GrdBillingData["InvoiceID", i].Value);
                            if (!isMalkar)
                            {
                                using (FrmInvoiceReceiptPrint frmTrans = new FrmInvoiceReceiptPrint(InvoiceID, false))
                                {
                                    frmTrans.PopulateDataAdapter();
                                    frmTrans.AllowExternalImages(); //#ClnLib
                                    frmTrans.PrintInvoiceNoGUI();
                                    if (!frmTrans.WasPrinted)
                                        throw new InvalidOperationException("Document " + InvoiceID + " was not printed");
                                }
                                // The document is flagged as printed only after PrintInvoiceNoGUI
                                // has printed it; a failed print fails the row.
                                m_dbLayer.UpdateInvoiceReceiptPrinted(InvoiceID);
                            }
                            else
                            {
                                using (FrmReceiptPrint frmReceipt = new FrmReceiptPrint(InvoiceID, false, false))
                                {
                                    frmReceipt.PopulateDataAdapter();
                                    frmReceipt.AllowExternalImages(); //#ClnLib
                                    frmReceipt.PrintInvoiceNoGUI();
                                    if (!frmReceipt.WasPrinted)
                                        throw new InvalidOperationException("Document " + InvoiceID + " was not printed");
                                }
                                m_dbLayer.UpdateReceiptPrinted(InvoiceID, false);
                            }
                            GrdBillingData["Printed", i].Value = BravoRo.Properties.Resources.apply16;
                            GrdBillingData["Succeeded", i].Value = "כן";
                        }
                    }
                    catch (Exception ex)
                    {
                        GrdBillingData["Printed", i].Value = BravoRo.Properties.Resources.smalldelete;
                        GrdBillingData["Succeeded", i].Value = "לא";
                        atLeast1Err = true;
                        m_dbLayer.LogErr(ex, "From PrintAllInvoices()");
                    }
                }
                // Scrolling and DoEvents keep the current row in view and the window repainting
                // during this long loop on the UI thread.
                progressBar1.Increment(1);
                SetFirstDisplayedRow(i);
                Application.DoEvents();
            }
            grpProgress.Visible = false;
            this.btnSendEmails.Visible = true;
            if (atLeast1Err)
            {
                if (!isMalkar)
                {
                    clsCommonLib.MsgBox("חלה שגיאה בהדפסת אחת או יותר מהחשבוניות שברשימה\nההדפסה שנכשלה מסומנת בסימון אדום", "הדפסה", MessageBoxIcon.Error);
                }
                else
                {
                    clsCommonLib.MsgBox("חלה שגיאה בהדפסת אחת או יותר מהקבלות שברשימה\nההדפסה שנכשלה מסומנת בסימון אדום", "הדפסה", MessageBoxIcon.Error);
                }
            }
            else
            {
                if (!isMalkar)
                {
                    clsCommonLib.MsgBox("הדפסת החשבוניות הושלמה בהצלחה!", "הדפסה", MessageBoxIcon.Information);
                }
                else
                {
                    clsCommonLib.MsgBox("הדפסת הקבלות הושלמה בהצלחה!", "הדפסה", MessageBoxIcon.Information);
                }
            }
            return;
        } 

        /// <summary>
        /// Works in two passes. The first exports a PDF for each row with ProduceInvoice and an
        /// InvoiceID, storing the path in FileName or "ERR" on failure. The second emails every row
        /// whose FileName ends in "pdf" to its Email address and marks the result. Only failed
        /// sends set atLeast1Err; rows skipped for a missing file or an unticked ProduceInvoice are
        /// marked failed, yet the final message can still report success.
        /// </summary>
        private void SendMassEmails()
        {
            clsEmailUtils emailObj = new clsEmailUtils();
            bool atLeast1Err = false;

            GrdBillingData.Columns["Printed"].Visible = false;
            GrdBillingData.Columns["EmailSent"].Visible = true;

            for (int i = 0; i < GrdBillingData.Rows.Count; i++)
            {
                GrdBillingData["EmailSent", i].Value = BravoRo.Properties.Resources.spacer16;
            }
            if (!isMalkar)
            {
                this.lblProcessDesc.Text = "ייצור תדפיסי חשבוניות לשליחה";
            }
            else
            {
                this.lblProcessDesc.Text = "ייצור תדפיסי קבלות לשליחה";
            }
            grpProgress.Visible = true;
            progressBar1.Value = 0;
            progressBar1.Style = ProgressBarStyle.Blocks;
            progressBar1.Maximum = GrdBillingData.Rows.Count - 1;
            progressBar1.Step = 1;
            Application.DoEvents();

            for (int i = 0; i < GrdBillingData.Rows.Count; i++)
            {
                if (Convert.ToBoolean(GrdBillingData["ProduceInvoice", i].Value))
                {
                    try
                    {
                        if (GrdBillingData["InvoiceID", i].Value.ToString().Length > 0)
                        {
                            int InvoiceID = Convert.ToInt32(GrdBillingData["InvoiceID", i].Value);
                            if (!isMalkar)
                            {
                                using (FrmInvoiceReceiptPrint frmTrans = new FrmInvoiceReceiptPrint(InvoiceID, false))
                                {
                                    frmTrans.PopulateDataAdapter();
                                    frmTrans.AllowExternalImages(); //#ClnLib
                                    // The returned path is kept in the hidden FileName column for
                                    // the sending pass below.
                                    string ExpFileName = frmTrans.ExportReportToPDF(true);
                                    GrdBillingData["FileName", i].Value = ExpFileName;
                                    frmTrans.Close();
                                }
                            }
                            else
                            {
                                using (FrmReceiptPrint frmReceipt = new FrmReceiptPrint(InvoiceID, false, false))
                                {
                                    frmReceipt.PopulateDataAdapter();
                                    frmReceipt.AllowExternalImages(); //#ClnLib
                                    string ExpFileName = frmReceipt.ExportReportToPDF(true);
                                    GrdBillingData["FileName", i].Value = ExpFileName;
                                    frmReceipt.Close();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.m_dbLayer.LogErr(ex, "From SendMassEmails()_InsideGeneratePDF");
                        GrdBillingData["FileName", i].Value = "ERR";
                    }
                }
                progressBar1.Increment(1);
            }

            // EMAIL SENDING - STRAT
            if (!isMalkar)
            {
                this.lblProcessDesc.Text = "משלוח חשבונית בדוא\"ל";
            }
            else
            {
                this.lblProcessDesc.Text = "משלוח קבלה בדוא\"ל";
            }
            progressBar1.Value = 0;
            progressBar1.Style = ProgressBarStyle.Blocks;
            progressBar1.Maximum = GrdBillingData.Rows.Count - 1;
            progressBar1.Step = 1;

            // The business name from column 0 signs the email body; any lookup failure leaves it
            // empty.
            string bsName = "";
            try
            {
                bsName = m_dbLayer.GetBusinessDetails().Tables[0].Rows[0].ItemArray[0].ToString();
            }
            catch
            {
                bsName = "";
            }

            for (int i = 0; i < GrdBillingData.Rows.Count; i++)
            {
                if (Convert.ToBoolean(GrdBillingData["ProduceInvoice", i].Value))
                {
                    // FileName here is "" when no document exists, "ERR" when export failed, or
                    // the exported path; only a name ending in "pdf", case ignored, is sent.
                    if (GrdBillingData["FileName", i].Value.ToString().EndsWith("pdf", StringComparison.OrdinalIgnoreCase))
                    {
                        if (!SendInvoiceByEmail(GrdBillingData["FileName", i].Value.ToString(), GrdBillingData["Email", i].Value.ToString(),GrdBillingData["CustID", i].Value.ToString(),bsName, ref emailObj))
                        {
                            GrdBillingData["EmailSent", i].Value = BravoRo.Properties.Resources.smalldelete;
                            GrdBillingData["Succeeded", i].Value = "לא";
                            atLeast1Err = true;
                        }
                        else
                        {
                            GrdBillingData["EmailSent", i].Value = BravoRo.Properties.Resources.apply16;
                            GrdBillingData["Succeeded", i].Value = "כן";
                            // A successful email marks the document printed, the same flag
                            // PrintAllInvoices sets.
                            int InvoiceID = Convert.ToInt32(GrdBillingData["InvoiceID", i].Value);
                            if (!isMalkar)
                            {
                                m_dbLayer.UpdateInvoiceReceiptPrinted(InvoiceID);
                            }
                            else
                            {
                                m_dbLayer.UpdateReceiptPrinted(InvoiceID,false);
                            }
                        }
                    }
                    else
                    {
                        GrdBillingData["EmailSent", i].Value = BravoRo.Properties.Resources.smalldelete;
                        GrdBillingData["Succeeded", i].Value = "לא";
                    }
                    SetFirstDisplayedRow(i);
                    Application.DoEvents();
                }
                else
                {
                    GrdBillingData["EmailSent", i].Value = BravoRo.Properties.Resources.smalldelete;
                    GrdBillingData["Succeeded", i].Value = "לא";
                }
                progressBar1.Increment(1);
            }
            // EMAIL SENDING - END

            grpProgress.Visible = false;
            // The export button stays available so the user can print or resend afterwards.
            this.btnSendEmails.Visible = true;
            if (atLeast1Err)
            {
                if (!isMalkar)
                {
                    clsCommonLib.MsgBox("חלה שגיאה בשליחת אחת או יותר מהחשבוניות שברשימה\nהמשלוח שנכשל מסומן בסימון אדום", "שליחה", MessageBoxIcon.Error);
                }
                else
                {
                    clsCommonLib.MsgBox("חלה שגיאה בשליחת אחת או יותר מהקבלות שברשימה\nהמשלוח שנכשל מסומן בסימון אדום", "שליחה", MessageBoxIcon.Error);
                }
            }
            else
            {
                if (!isMalkar)
                {
                    clsCommonLib.MsgBox("משלוח החשבוניות הושלם בהצלחה!", "שליחה", MessageBoxIcon.Information);
                }
                else
                {
                    clsCommonLib.MsgBox("משלוח הקבלות הושלם בהצלחה!", "שליחה", MessageBoxIcon.Information);
                }
            }
            emailObj = null;
            return;
        }

        /// <summary>
        /// Keeps the row being processed in view: up to row 12 the grid does not scroll, and beyond
        /// that row i-12 goes to the top, so i=20 shows row 8 first.
        /// </summary>
        private void SetFirstDisplayedRow(int i)
        {
            if (i <= 12)
            {
                return;
            }
            GrdBillingData.FirstDisplayedScrollingRowIndex = i - 12;
        }

        /// <summary>
        /// Returns true only when the address passes IsValidEmail, the message builds and SendEmail
        /// returns 0; a 0 result is also logged against the customer ID. Return codes 1 and 2, and
        /// any other value, leave the result false.
        /// </summary>
        private bool SendInvoiceByEmail(string emailFile, string emailAddress, string custID, string bsName, ref clsEmailUtils mailCls)
        {
            bool bRet = false;
            if (!mailCls.IsValidEmail(emailAddress))
            {
                return false;
            }
            System.Net.Mail.MailMessage msg = BuildMessage(emailAddress, emailFile,bsName);
            if (msg == null)
            {
                return false;
            }

            switch (mailCls.SendEmail(msg))
            {
                case 1: //General Error
                    bRet = false;
                    break;
                case 2: //SMPT Error, but mail passed
                    bRet = false;
                    break;
                case 0:
                    mailCls.LogEmailSend(1, msg, Convert.ToInt32(custID));
                    bRet = true;
                    break;
            }
            // Disposing the message and its attachment closes the PDF file (Mono's MailMessage.Dispose
            // leaves the attachments open).
            msg.Attachments.Dispose();
            msg.Dispose();
            return bRet;
        }

        /// <summary>
        /// Builds an HTML message. The body has a greeting, an invoice-receipt or receipt line, and
        /// a sign-off with bsName, followed by CommercialFooter. The subject is the billing
        /// description and the exported PDF is attached. Any exception, such as an address
        /// MailAddress rejects or a file the Attachment cannot use, returns null, which the caller
        /// counts as a failed send.
        /// </summary>
        private System.Net.Mail.MailMessage BuildMessage(string to, string attchFile, string bsName)
        {
            try
            {
                string body;
                if (!isMalkar)
                {
                    body = "<font name=arial size=3>" +
                        "שלום רב" + "<br>" +
                        "<br>" +
                        "מצורפת חשבונית מס/קבלה עבור החיוב התקופתי" + "<br>" +
                         "<br>" +
                        "בברכה" + "," + "<br>" + bsName + "</font>";
                }
                else
                {
                    body = "<font name=arial size=3>" +
                        "שלום רב" + "<br>" +
                        "<br>" +
                        "מצורפת קבלה עבור החיוב התקופתי" + "<br>" +
                         "<br>" +
                        "בברכה" + "," + "<br>" + bsName + "</font>";
                }

                System.Net.Mail.MailMessage msgMessage = new System.Net.Mail.MailMessage
                {
                    To = { new System.Net.Mail.MailAddress(to) },
                    Subject = this.txtDecription.Text,
                    IsBodyHtml = true
                };
                string comFooter = clsCommonLib.CommercialFooter(); 
                msgMessage.Body = body + "<br><br><br>\n" + comFooter + "\n";
                // The attachment is disposed together with the message in SendInvoiceByEmail after
                // sending.
                System.Net.Mail.Attachment attach = new System.Net.Mail.Attachment(attchFile);
                msgMessage.Attachments.Add(attach);
                return msgMessage;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Prints the status report of the current grid.
        /// </summary>
        private void btnProduceReport_Click(object sender, EventArgs e)
        {
            PrintGrid();
        }

        /// <summary>
        /// Shows the print dialog first, and Cancel prints nothing. During printing the Succeeded
        /// text column stands in for whichever status image column is visible, EmailSent or
        /// Printed, and the swap is undone after Print returns.
        /// </summary>
        private void PrintGrid()
        {
            if (SetupThePrinting())
            {
                bool isEmaiListNow = GrdBillingData.Columns["EmailSent"].Visible;
                if (isEmaiListNow)
                {
                    ReplaceStatusPics("EmailSent", true);
                }
                else
                {
                    ReplaceStatusPics("Printed", true);
                }
                // PrintDocument.Print runs synchronously and raises PrintPage until HasMorePages
                // stays false, so the columns are restored only after all pages are drawn.
                MyPrintDocument.Print();
                if (isEmaiListNow)
                {
                    ReplaceStatusPics("EmailSent", false);
                }
                else
                {
                    ReplaceStatusPics("Printed", false);
                }
            }
        }

        /// <summary>
        /// A true stat shows the Succeeded text and hides the named column; false reverses the
        /// swap. Errors, such as an unknown column name, are swallowed.
        /// </summary>
        private void ReplaceStatusPics(string val, bool stat)
        {
            try
            {
                if (stat)
                {
                    GrdBillingData.Columns["Succeeded"].Visible = true;
                    GrdBillingData.Columns[val].Visible = false;
                }
                else
                {
                    GrdBillingData.Columns["Succeeded"].Visible = false;
                    GrdBillingData.Columns[val].Visible = true;
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Limits the dialog to whole-document printing and returns false when the user does not
        /// press OK. On OK it copies the printer settings and sets landscape with margins of 40
        /// hundredths of an inch. The title comes from the billing description and the header from
        /// business-details columns 0 and 1, formatted as the first followed by the second in
        /// parentheses. A new DataGridViewPrinter is built each time because it holds the paging
        /// state for one print job.
        /// </summary>
        private bool SetupThePrinting()
        {
            PrintDialog MyPrintDialog = new PrintDialog();
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;

            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;

            MyPrintDocument.DocumentName = "דוח מצב - " + txtDecription.Text;
            MyPrintDocument.PrinterSettings = MyPrintDialog.PrinterSettings;
            MyPrintDocument.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            MyPrintDocument.DefaultPageSettings.Landscape = true;
            MyPrintDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
            string HeaderText = "עבור: " +
                    m_dbLayer.GetBusinessDetails().Tables[0].Rows[0][0].ToString() + " (" + m_dbLayer.GetBusinessDetails().Tables[0].Rows[0][1].ToString() + ")\n";

            MyDataGridViewPrinter = new DataGridViewPrinter(GrdBillingData, MyPrintDocument,
                true, true, "דוח מצב - " + txtDecription.Text, new Font("Arial", 10, FontStyle.Bold),
                Color.Black, true, true, true, HeaderText, false, "");


            return true;
        }

        private void MyPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // DrawDataGridView draws the next page and returns true while rows remain; setting
            // HasMorePages makes PrintDocument raise PrintPage again.
            bool more = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (more)
                e.HasMorePages = true;
        }

        private void CmdBrowse_Click(object sender, EventArgs e)
        {
            // This is the only way to fill txtFilePath, which is read-only and disabled.
            // ValidateData, CreateMasavBillingFile and the saved header all read it, and Cancel
            // keeps the previous path.
            if (folderBrwsr.ShowDialog() == DialogResult.OK)
            {
                this.txtFilePath.Text = folderBrwsr.SelectedPath;
            }
        }



    }
}
