/*
 * Drives the customer card form through its private event handlers, called by reflection with a
 * null sender, on a fresh data folder and data layer for each test. Click is the only way a
 * handler is called. Answering wraps any handler that may open a modal box: it answers each box
 * and collects its text so the test can assert on messages. SaveNew and Open build on these to
 * create a customer and to load one back for editing. Several tests open a second card on the same
 * data layer, so what they check must have gone through the database and not just stayed in the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static BravoRo.Tests.TestDb;

namespace BravoRo.Tests
{
    /// <summary>
    /// The customer card, driven through its own handlers as the main window opens it.
    /// </summary>
    public class CustomersTests
    {

        /// <summary>
        /// The handlers are private instance methods with the (sender, EventArgs) shape, so they
        /// are looked up non-publicly. A misspelled name makes GetMethod return null and the Invoke
        /// line throw, which fails the test.
        /// </summary>
        private static void Click(object frm, string handler)
        {
            frm.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action, answering every message box that opens with the answer and pressing the send handler
        /// of any other modal form; returns the messages' texts.
        /// </summary>
        private static List<string> Answering(DialogResult answer, Action action)
        {
            List<string> texts = new List<string>();
            // seen.Add returns false for a form already handled, so each modal form is taken only
            // once even though the timer keeps ticking while that form is closing.
            HashSet<Form> seen = new HashSet<Form>();
            // This is the WinForms timer, so Tick runs on the UI thread. The modal box's own
            // message loop pumps it, which lets the timer fire while action() is still blocked
            // inside the handler's dialog call.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot, because OpenForms changes as boxes close inside the
                // loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToArray())
                {
                    // A private msgbox_text field is what marks a form as a message box; any other
                    // modal form is treated as a sending form.
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null)
                    {
                        // BeginInvoke posts the send handler to run after this tick returns,
                        // instead of nesting it inside the timer callback.
                        box.BeginInvoke((Action)(() => Click(box, "cmdSend_Click")));
                        continue;
                    }
                    texts.Add((string)text.GetValue(box));
                    // Setting DialogResult on a modal form closes it and hands that result back to
                    // the code that opened it, which releases the handler under test.
                    box.DialogResult = answer;
                }
            };
            closer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped even when the handler throws, so a failed step leaves no
                // timer answering boxes afterwards.
                closer.Stop();
            }
            // Texts come back in the order the boxes were seen; the list is empty when no box
            // opened.
            return texts;
        }

        private static FrmCustomers NewCard(ref clsDBLayer db)
        {
            // The same data layer instance is passed to every card in a test, so a second card
            // reads what the first one saved.
            FrmCustomers frm = new FrmCustomers(ref db, true);
            // Show runs the form's load-time setup before any handler is driven.
            frm.Show();
            return frm;
        }

        private static clsDBLayer NewDb()
        {
            // The new data folder is set up first, so the data layer built next works on that
            // folder's database.
            TestDb.NewDataFolder();
            return new clsDBLayer();
        }

        /// <summary>
        /// Types a new customer into the card and saves it; returns the new customer's ID.
        /// </summary>
        private static int SaveNew(FrmCustomers frm, string last, string first, string cell)
        {
            // Going into add mode first makes the save below insert a new customer rather than
            // update the one already loaded.
            Click(frm, "BtnAddCust_Click");
            Get<TextBox>(frm, "txtLastName").Text = last;
            Get<TextBox>(frm, "txtFirstName").Text = first;
            Get<TextBox>(frm, "txtCell").Text = cell;
            // Contains on the collected texts fails the test if the save raised a validation
            // message instead of the creation message.
            Assert.Contains("פרטי הלקוח הוקמו בהצלחה במערכת", Answering(DialogResult.OK, () => Click(frm, "cmdSave_Click")));
            // After a successful insert the form holds the new ID in custID.
            return Get<int>(frm, "custID");
        }

        private static void Open(FrmCustomers frm, int custID)
        {
            // Searching fills GridCustomers with all customers. Rows are matched on the first
            // cell, compared as strings; First throws if the customer is not listed.
            Click(frm, "BtnSearchCust_Click");
            DataGridView grid = Get<DataGridView>(frm, "GridCustomers");
            grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == custID.ToString()).Selected = true;
            // The update handler loads the selected row into the card for editing.
            Click(frm, "BtnUpdateCust_Click");
        }

        [Fact]
        public void PrivateAndCompanyCustomersAreSavedAndReloaded()
        {
            clsDBLayer db = NewDb();
            FrmCustomers frm = NewCard(ref db);
            // Email and gender are set before SaveNew, so they must survive its add-customer
            // click; the reload below checks that they did.
            Get<TextBox>(frm, "txtEmail").Text = "dani@example.com";
            Get<RadioButton>(frm, "rdoFemale").Checked = true;
            int dani = SaveNew(frm, "כהן", "דנה", "0521234567");

            Click(frm, "BtnAddCust_Click");
            // Ticking the company box must show the business-number field. No first name is typed,
            // which the company path allows.
            Get<CheckBox>(frm, "chkIsCompany").Checked = true;
            Assert.True(Get<NumericTextBox>(frm, "txtBNumber").Visible);
            Get<NumericTextBox>(frm, "txtBNumber").Text = "514000007";
            Get<TextBox>(frm, "txtContactName").Text = "יוסי";
            Get<TextBox>(frm, "txtLastName").Text = "צימרי הגליל בע\"מ";
            Get<TextBox>(frm, "txtPhone").Text = "04-6000000";
            // Only the new ID is checked for this save; it must differ from the first customer's.
            Answering(DialogResult.OK, () => Click(frm, "cmdSave_Click"));
            int company = Get<int>(frm, "custID");
            Assert.NotEqual(dani, company);

            // A fresh card reloads the private customer, so every value below must have come back
            // from the database.
            FrmCustomers card = NewCard(ref db);
            Open(card, dani);
            // The title joins the last name and then the first name.
            Assert.Equal("ניהול לקוחות - כהן דנה", card.Text);
            Assert.Equal("0521234567", Get<TextBox>(card, "txtCell").Text);
            Assert.Equal("dani@example.com", Get<TextBox>(card, "txtEmail").Text);
            Assert.True(Get<RadioButton>(card, "rdoFemale").Checked);
            // The birth date is thirty years ago plus three days, so the next birthday falls three
            // days from today and is the 30th; a date three days back would already be past and
            // would not give 30.
            DateTime birth = DateTime.Today.AddYears(-30).AddDays(3);
            Get<DateTimePicker>(card, "dtBirthDate").Value = birth;
            Assert.Equal("בתאריך " + birth.ToString("dd/MM") + " יחגוג הלקוח יום הולדת 30", Get<TextBox>(card, "txtNextBirthday").Text);
            // A private customer keeps the business-number field hidden.
            Assert.False(Get<NumericTextBox>(card, "txtBNumber").Visible);
            Get<TextBox>(card, "txtStreet").Text = "הרצל";
            // Saving a loaded card is an update, told apart from an insert by its own message.
            // Column 6 of the customer row holds the street.
            Assert.Contains("פרטי הלקוח עודכנו בהצלחה במערכת", Answering(DialogResult.OK, () => Click(card, "cmdSave_Click")));
            Assert.Equal("הרצל", db.GetCustomerData(dani).Tables[0].Rows[0][6]);

            Open(card, company);
            Assert.True(Get<CheckBox>(card, "chkIsCompany").Checked);
            Assert.True(Get<NumericTextBox>(card, "txtBNumber").Visible);
            Assert.Equal("514000007", Get<NumericTextBox>(card, "txtBNumber").Text);
            Assert.Equal("יוסי", Get<TextBox>(card, "txtContactName").Text);
            // A company saved without a first name reloads it as a single space.
            Assert.Equal(" ", Get<TextBox>(card, "txtFirstName").Text);
        }

        [Fact]
        public void MissingRequiredFieldsAreRefused()
        {
            clsDBLayer db = NewDb();
            FrmCustomers frm = NewCard(ref db);
            // The checks run in a fixed order. An empty card fails on the last name, then on the
            // first name. Once it is a company, the first name is no longer asked for and the
            // contact rule fails next.
            Assert.Contains("השדה -שם משפחה- הוא שדה שחובה להזינו!", Answering(DialogResult.OK, () => Click(frm, "cmdSave_Click")));
            Get<TextBox>(frm, "txtLastName").Text = "כהן";
            Assert.Contains("השדה -שם פרטי- הוא שדה שחובה להזינו!", Answering(DialogResult.OK, () => Click(frm, "cmdSave_Click")));
            Get<CheckBox>(frm, "chkIsCompany").Checked = true;
            Assert.Contains("יש להזין לפחות אמצעי התקשרות (טלפון,נייד וכד') אחד למערכת!", Answering(DialogResult.OK, () => Click(frm, "cmdSave_Click")));
            // No save took place, so custID keeps its unset value of -1 and no customer row
            // exists.
            Assert.Equal(-1, Get<int>(frm, "custID"));
            Assert.Equal(0, db.GetCustomersData().Tables[0].Rows.Count);
        }

        [Fact]
        public void ListFreeTextAndFieldSearches()
        {
            clsDBLayer db = NewDb();
            FrmCustomers frm = NewCard(ref db);
            SaveNew(frm, "כהן", "דנה", "0521234567");
            // A last name with an apostrophe shows that the free-text search still finds such a
            // value.
            SaveNew(frm, "O'Neil", "דן", "0549876543");
            Click(frm, "BtnSearchCust_Click");
            DataGridView grid = Get<DataGridView>(frm, "GridCustomers");
            // Column 2 of the list holds the last name; column 0 holds the ID and is hidden.
            Func<string[]> shown = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToArray();
            Assert.Equal(2, shown().Length);
            Assert.False(grid.Columns[0].Visible);

            // The prefix matches only the second customer.
            Get<TextBox>(frm, "txtFullTextSearch").Text = "O'Ne";
            Click(frm, "cmdFullSearch_Click");
            Assert.Equal(new[] { "O'Neil" }, shown());
            // Clearing empties the box and restores the full list.
            Click(frm, "cmdCleanFullSearch_Click");
            Assert.Equal("", Get<TextBox>(frm, "txtFullTextSearch").Text);
            Assert.Equal(2, shown().Length);

            // The phone filter matches only the first customer's mobile number.
            Get<TextBox>(frm, "txtSearchCustPhones").Text = "052";
            Click(frm, "cmdSearchFocused_Click");
            Assert.Equal(new[] { "כהן" }, shown());
            // With the phone filter still set, adding the second customer's first name matches
            // nobody. The focused fields narrow the list together and do not widen it.
            Get<TextBox>(frm, "txtSearchCustFirstName").Text = "דן";
            Click(frm, "cmdSearchFocused_Click");
            Assert.Empty(shown());
            // Clearing the focused search resets its boxes and brings back both customers.
            Click(frm, "cmdCleanSearchData_Click");
            Assert.Equal("", Get<TextBox>(frm, "txtSearchCustPhones").Text);
            Assert.Equal(2, shown().Length);
        }

        [Fact]
        public void DeactivateIsRefusedWithStandingBillingAndDoneWithout()
        {
            clsDBLayer db = NewDb();
            FrmCustomers frm = NewCard(ref db);
            int cust = SaveNew(frm, "כהן", "דנה", "0521234567");
            // The billing row is written straight through the data layer, so the card finds a
            // standing charge when asked to remove the customer.
            Assert.True(db.InsertCustBillingData(cust, DateTime.Today, 0, 30, 1, 0, DateTime.Today, 12, false, "", false, 100, -1, 1,
                "", "12/30", "דנה כהן", "", "", "", "", -1));
            // The confirmation is answered Yes, but the card still refuses and explains that the
            // standing charge must be deleted first.
            Assert.Contains("ללקוח זה קיימת הגדרת חיובים קבועים\nאנא מחקו את הגדרת החיוב הקבוע\nולאחר מכן מחקו את כרטיס הלקוח",
                Answering(DialogResult.Yes, () => Click(frm, "BtnDelCusts_Click")));
            // The refused removal leaves the customer row in place.
            Assert.Equal(1, db.GetCustomerData(cust).Tables[0].Rows.Count);

            Click(frm, "BtnBilling_Click");
            // The delete-billing button is visible only while a standing charge exists.
            Assert.True(Get<Glass.GlassButton>(frm, "btnDelBilling").Visible);
            Answering(DialogResult.Yes, () => Click(frm, "btnDelBilling_Click"));
            Assert.Equal(0, db.GetCustBillingData(cust).Tables[0].Rows.Count);
            Assert.False(Get<Glass.GlassButton>(frm, "btnDelBilling").Visible);
            // With the charge gone, removal succeeds: the customer is no longer returned and the
            // card goes back to no customer (-1).
            Assert.Contains("פרטי הלקוח נמחקו בהצלחה במערכת", Answering(DialogResult.Yes, () => Click(frm, "BtnDelCusts_Click")));
            Assert.Equal(0, db.GetCustomerData(cust).Tables[0].Rows.Count);
            Assert.Equal(-1, Get<int>(frm, "custID"));
        }

        [Fact]
        public void HistoryShowsReservationsAndMessages()
        {
            clsDBLayer db = NewDb();
            FrmCustomers frm = NewCard(ref db);
            int cust = SaveNew(frm, "כהן", "דנה", "0521234567");
            int res = -1;
            // Passing -1 by ref asks for a new reservation, and its ID is written back into res.
            Assert.True(db.SaveReservationData(ref res, "Null", cust.ToString(), new DateTime(2030, 5, 1), new DateTime(2030, 5, 4), 2, 0, 0, "0", "0",
                "", "", "", "", "", "", "", "900", "0", "900", 0));
            // The message is logged as HTML; the history grid below shows only its text.
            Assert.True(db.LogInfoSend(0, 1, "dana@example.com", "<HTML><BODY>שלום דנה</BODY></HTML>", DateTime.Now.ToString(), cust));
            Click(frm, "BtnCustHistory_Click");
            // The history handler switches the card to tab index 2.
            Assert.Equal(2, Get<TabControl>(frm, "TabScreens").SelectedIndex);
            DataGridView reservations = Get<DataGridView>(frm, "GrdReservations");
            Assert.Single(reservations.Rows);
            // Column 1 holds the arrival date; column 0 holds the ID and is hidden.
            Assert.Equal(new DateTime(2030, 5, 1), reservations[1, 0].Value);
            Assert.False(reservations.Columns[0].Visible);
            DataGridView messages = Get<DataGridView>(frm, "grdConversations");
            Assert.Single(messages.Rows);
            // Column 5 shows the message text without its HTML wrapper; column 6 is hidden.
            Assert.Equal("שלום דנה", messages[5, 0].Value);
            Assert.False(messages.Columns[6].Visible);
        }

        [Fact]
        public void AdditionalInfoIsSavedReloadedAndDeleted()
        {
            clsDBLayer db = NewDb();
            // A customer-parameters entry must exist so the type value 1 has a name in the grid's
            // type column.
            Assert.True(db.InsertDataListEntry("CustomerParameters", "אלרגיה"));
            FrmCustomers frm = NewCard(ref db);
            SaveNew(frm, "כהן", "דנה", "0521234567");
            Click(frm, "btnAdditionalInfo_Click");
            DataGridView grid = Get<DataGridView>(frm, "GrdAddInfo");
            // The values are the ID (null for a new note), the date as dd/MM/yyyy text, the type
            // ID and the note text.
            grid.Rows.Add(null, "05/03/2024", 1, "אגוזים");
            Assert.Contains("הנתונים הנוספים נשמרו בהצלחה!", Answering(DialogResult.OK, () => Click(frm, "btnSaveAddInfo_Click")));

            Click(frm, "btnAdditionalInfo_Click");
            // Opening the tab again reloads the notes from the database with the same values.
            Assert.Equal(new object[] { "05/03/2024", 1, "אגוזים" }, new[] { grid[1, 0].Value, grid[2, 0].Value, grid[3, 0].Value });
            grid.Rows[0].Selected = true;
            Click(frm, "cmdDelRowAddInfo_Click");
            Answering(DialogResult.OK, () => Click(frm, "btnSaveAddInfo_Click"));
            Click(frm, "btnAdditionalInfo_Click");
            // The single row left is the grid's empty new-row placeholder, so the deleted note was
            // removed from the database.
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void TypedNoteIsSavedWithItsTypeIdAndTodaysDate()
        {
            clsDBLayer db = NewDb();
            Assert.True(db.InsertDataListEntry("CustomerParameters", "אלרגיה"));
            Assert.True(db.InsertDataListEntry("CustomerParameters", "העדפות"));
            FrmCustomers frm = NewCard(ref db);
            int cust = SaveNew(frm, "כהן", "דנה", "0521234567");
            Click(frm, "btnAdditionalInfo_Click");
            DataGridView grid = Get<DataGridView>(frm, "GrdAddInfo");
            // As Mono leaves a row the user typed: the picked type's text, and no date from the placeholder.
            grid.Rows.Add(null, null, "העדפות", "אגוזים");
            // The date is cleared outright, so only the form's own handling can supply one.
            grid[1, 0].Value = null;
            // The row event is raised with the new placeholder at index 1, as WinForms passes it.
            // The save must then fill today's date and turn the type text into its ID: 2, the
            // second list entry.
            Call(frm, "GrdAddInfo_UserAddedRow", grid, new DataGridViewRowEventArgs(grid.Rows[1]));
            Assert.Contains("הנתונים הנוספים נשמרו בהצלחה!", Answering(DialogResult.OK, () => Click(frm, "btnSaveAddInfo_Click")));

            DataRow note = db.GetAddInfoData(cust).Tables[0].Rows[0];
            Assert.Equal(DateTime.Today, Convert.ToDateTime(note[1]));
            Assert.Equal(2, Convert.ToInt32(note[2]));
            // The cell holds the type ID but still shows its name through the column's formatting.
            Assert.Equal("העדפות", grid[2, 0].FormattedValue);
        }

        [Fact]
        public void StandingBillingIsSavedAndReloadedForCardAndBankDebit()
        {
            clsDBLayer db = NewDb();
            FrmCustomers frm = NewCard(ref db);
            int cust = SaveNew(frm, "כהן", "דנה", "0521234567");
            Click(frm, "BtnBilling_Click");
            // Saving with no frequency or period picked is refused before anything is written.
            Assert.Contains("אנא בחרו תדירות ומשך חיוב", Answering(DialogResult.OK, () => Click(frm, "cmdSaveBilling_Click")));
            Get<TextBox>(frm, "txtCardNumber").Text = "4580000000000000";
            Get<MaskedTextBox>(frm, "txtCreditCardValidityDate").Text = "12/30";
            Get<ComboBox>(frm, "cmbFreq").SelectedIndex = 0;
            // Picking period index 2 must show the cycle-count panel.
            Get<ComboBox>(frm, "cmbBillPeriod").SelectedIndex = 2;
            Assert.True(Get<Panel>(frm, "grpPeriodCycles").Visible);
            Get<NumericUpDown>(frm, "numNoOfCycles").Value = 6;
            Get<NumericTextBox>(frm, "txtBillSum").Text = "100";
            Assert.Contains("נתוני החיוב הקבוע נשמרו!", Answering(DialogResult.OK, () => Click(frm, "cmdSaveBilling_Click")));
            DataRow saved = db.GetCustBillingData(cust).Tables[0].Rows[0];
            // The card number is stored encrypted, and decrypting it with the application key
            // gives back the typed digits.
            Assert.NotEqual("4580000000000000", saved["CardNum"]);
            Assert.Equal("4580000000000000", EncryptDecrypt.EncDec.Decrypt(saved["CardNum"].ToString(), clsCommonLib.GetCryptKey()));
            // The true argument lists customers billed by credit card; this customer is the only
            // one.
            Assert.Single(db.GetCustomersForBilling(true).Tables[0].Rows);
            // No charges have run yet, so the history button only reports that none exist.
            Assert.Contains("לא נמצאו חיובים קודמים ללקוח זה", Answering(DialogResult.OK, () => Click(frm, "cmdShowBillingHistory_Click")));

            FrmCustomers card = NewCard(ref db);
            Open(card, cust);
            Click(card, "BtnBilling_Click");
            Assert.Equal("4580000000000000", Get<TextBox>(card, "txtCardNumber").Text);
            Assert.Equal("12/30", Get<MaskedTextBox>(card, "txtCreditCardValidityDate").Text);
            Assert.Equal(6, Get<NumericUpDown>(card, "numNoOfCycles").Value);
            Assert.Equal("100", Get<NumericTextBox>(card, "txtBillSum").Text);
            // A first-bill sum left blank reloads as blank, not as zero.
            Assert.Equal("", Get<NumericTextBox>(card, "txtFirstBillSum").Text);

            // The switch changes the card's billing to bank debit and shows the bank panel.
            Click(card, "btnCreditMasavSwitch_Click");
            Assert.True(Get<Panel>(card, "grpMasavBillData").Visible);
            ComboBox banks = Get<ComboBox>(card, "CmbBanks");
            // The bank is picked by the code each combo item holds, not by its shown text.
            banks.SelectedItem = banks.Items.Cast<ComboBoxItem>().First(b => b.GetData() == "12");
            Get<ZCredit.NumericTextBox>(card, "txtBranch").Text = "345";
            Get<ZCredit.NumericTextBox>(card, "txtAccountNo").Text = "678901";
            Answering(DialogResult.OK, () => Click(card, "cmdSaveBilling_Click"));
            // After the bank-debit save the customer leaves the credit-card list and appears in
            // the bank list; a customer is billed one way at a time.
            Assert.Empty(db.GetCustomersForBilling(true).Tables[0].Rows);
            Assert.Single(db.GetCustomersForBilling(false).Tables[0].Rows);

            Click(card, "BtnBilling_Click");
            // Reopening billing shows the bank panel and hides the credit panel, with the bank
            // values restored.
            Assert.False(Get<Panel>(card, "grpCreditBillData").Visible);
            Assert.Equal("12", ((ComboBoxItem)banks.SelectedItem).GetData());
            Assert.Equal("678901", Get<ZCredit.NumericTextBox>(card, "txtAccountNo").Text);
        }

        [Fact]
        public void DocumentsTabShowsTheCustomersInvoiceReceipts()
        {
            clsDBLayer db = NewDb();
            FrmCustomers frm = NewCard(ref db);
            int cust = SaveNew(frm, "כהן", "דנה", "0521234567");
            int kept = -1, cancelled = -1;
            // Both documents are saved for the customer; the second one is then cancelled.
            Assert.True(db.SaveInvoiceReceiptHeader(ref kept, DateTime.Today, cust.ToString(), "כהן דנה", "", "", "", "", "", "", "", "0", "0", "17",
                "100", "0", "100", "17", "117", false, true, "117", "0", "117", "", "0"));
            Assert.True(db.SaveInvoiceReceiptHeader(ref cancelled, DateTime.Today, cust.ToString(), "כהן דנה", "", "", "", "", "", "", "", "0", "0", "17",
                "50", "0", "50", "8.5", "58.5", false, true, "58.5", "0", "58.5", "", "0"));
            Assert.True(db.UpdateInvoiceReceiptCanceled(cancelled));
            Click(frm, "BtnCustomerDocs_Click");
            // The documents handler switches the card to tab index 3.
            Assert.Equal(3, Get<TabControl>(frm, "TabScreens").SelectedIndex);
            DataGridView docs = Get<DataGridView>(frm, "GrdDocs");
            // Cancelled documents are still listed, so both rows appear.
            Assert.Equal(2, docs.Rows.Count);
            DataGridViewRow row = docs.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells["מספר מסמך"].Value) == cancelled);
            // The cancelled row is marked by a bold strikeout font, while the column it is styled
            // from stays hidden.
            Assert.Equal(FontStyle.Bold | FontStyle.Strikeout, row.DefaultCellStyle.Font.Style);
            Assert.False(docs.Columns["DocStatus"].Visible);
            // The total counts only the document still in force: 117, not 117 plus 58.5.
            Assert.Equal("117.00", Get<NumericTextBox>(frm, "txtInvReceiptTotal").Text);
        }

        [Fact]
        public void SmsIsSentToTheServiceAndLogged()
        {
            clsDBLayer db = NewDb();
            FrmCustomers frm = NewCard(ref db);
            int cust = SaveNew(frm, "כהן", "דנה", "0521234567");
            FrmSmsSend sms = new FrmSmsSend("0521234567", "שלום כהן דנה,", cust);
            // With no send settings stored, sending fails with an error message and nothing is
            // logged.
            Assert.Contains("תקלה בהגדרות למשלוח הודעת ה SMS\nאנא פנו למוקד התמיכה לעזרה", Answering(DialogResult.OK, () => Click(sms, "cmdSend_Click")));
            Assert.Empty(db.GetSendHistoryForCustomer(cust).Tables[0].Rows);

            Assert.True(db.UpdateSendSettings(1, "user", "pass", "", "0501234567"));
            // The file is deleted first so the read below sees only this send.
            string outbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmsOutbox.txt");
            File.Delete(outbox);
            // The menu handler opens the SMS form modally. Answering presses that form's send
            // handler and then answers the success box.
            List<string> texts = Answering(DialogResult.OK, () => Click(frm, "MenuItemSendSMS_Click"));
            Assert.Contains("הודעת ה SMS נשלחה בהצלחה!", texts);
            // Each send adds a line holding the number, a tab and the text. The greeting the menu
            // builds puts the first name before the last name.
            Assert.Contains("0521234567\tשלום דנה כהן,", File.ReadAllText(outbox));
            DataRow sent = db.GetSendHistoryForCustomer(cust).Tables[0].Rows[0];
            // Columns 2 to 5 of the history row hold the channel, the screen that sent it, the
            // recipient and the text.
            Assert.Equal(new object[] { "SMS", "כרטיס לקוח", "0521234567", "שלום דנה כהן," }, sent.ItemArray.Skip(2).Take(4));
        }
    }
}
