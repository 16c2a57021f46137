/*
 * Drives FrmCustomersBilling as a user would, but through reflection: Open shows the form, Click
 * invokes its private click handlers, and Field and Column read its private controls. Open and
 * Click both run inside Closing, whose timer shuts every modal box the screen raises and logs its
 * text into m_Said, which the tests compare afterwards. Results are checked in the SQLite file
 * under m_Dir through Query, in the billing history FrmBillingProcess keeps, and in the files and
 * mail the screen writes. The static service and approval settings of FrmBillingProcess are set by
 * each test and reset in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;
using static BravoRo.Tests.TestDb;
using ZCredit.Billing;

namespace BravoRo.Tests
{
    /// <summary>
    /// The standing billing screen: candidates, the card run through the clearing stand-in, the Masav file,
    /// the documents, printing, e-mail and the status report.
    /// </summary>
    public class BillingTests : IDisposable
    {
        /// <summary>
        /// Texts of the modal boxes Closing shut, in the order they appeared; tests clear it before
        /// a step whose messages they check alone.
        /// </summary>
        private readonly List<string> m_Said = new List<string>();
        /// <summary>
        /// Data folder of the current test's database; set by NewDb and needed by Query and by the
        /// SQL the tests run directly.
        /// </summary>
        private string m_Dir;

        public void Dispose()
        {
            // The service flags and approval switch are static, so they would carry into the next
            // test unless reset here.
            FrmBillingProcess.SetServicesForTests(0);
            FrmBillingProcess.SetApprovalForTests(false);
        }

        private clsDBLayer NewDb(int businessType)
        {
            m_Dir = TestDb.NewDataFolder();
            clsDBLayer db = new clsDBLayer();
            // The bank-transfer tests expect 12345, 87654321 and the company name from these
            // settings in the file header and in Masav_Header; 25000 is the last, threshold
            // argument.
            Assert.True(db.SetBusinessSettings("צימר הגליל", "123456789", "הרצל 1", "צפת", "", "", "", "", "", "", "", businessType, -1, false, false,
                "17", 0, "12345", "87654321", "צימר הגליל בעמ", false, "25000"));
            return db;
        }

        private static int AddCustomer(clsDBLayer db, string lastName, string email)
        {
            // Starts at -1 and is filled by InsertNewCustomer through ref with the new customer's
            // ID.
            int cust = -1;
            Assert.True(db.InsertNewCustomer(ref cust, lastName, "דני", "", "123456782", 1, "הרצל", "5", "", "", "", "", "", "",
                email, "", "", "", true, false, "", "", false, "", "", "", 0, "", "", "", DateTime.Now.ToString(), false));
            return cust;
        }

        private static void AddCard(clsDBLayer db, int cust, string card)
        {
            // A card plan starting yesterday for 117, with the card number encrypted by the
            // application's own key, since the screen decrypts it with that key. The test that
            // charges these plans expects 117 as the document total.
            Assert.True(db.InsertCustBillingData(cust, DateTime.Today.AddDays(-1), 0, 0, 1, 0, DateTime.Today, 0, true, "מנוי חודשי", false, 117, -1, 1,
                EncryptDecrypt.EncDec.Encrypt(card, clsCommonLib.GetCryptKey()), "12/30", "דני", "123456782", "", "", "", -1));
        }

        private static void AddMasav(clsDBLayer db, int cust, int freqType, int freqDays, int dayOfMonth, int periodType, DateTime end, int cycles)
        {
            // A bank-transfer plan starting six months ago for 100.5, with bank 12, branch 345 and
            // account 678901; the frequency, day, period, end and cycle values pass through
            // unchanged so tests can vary them.
            Assert.True(db.InsertCustBillingData(cust, DateTime.Today.AddMonths(-6), freqType, freqDays, dayOfMonth, periodType, end, cycles, true,
                "מנוי חודשי", false, 100.5f, -1, 1, "", "", "דני כהן", "123456782", "12", "345", "678901", -1));
        }

        /// <summary>
        /// Runs the action, closing the modal boxes it opens (their texts are kept) and answering the send choice.
        /// </summary>
        private void Closing(Action action, Form keep, string choice = null)
        {
            // A WinForms timer ticks on the UI thread only while messages are pumped, which
            // happens inside a modal loop or in Open's DoEvents; a 300 ms interval gives each box
            // time to appear.
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 300 };
            closer.Tick += (s, e) =>
            {
                // The matches are copied with ToArray first, because closing a form changes
                // Application.OpenForms during the loop. The form under test is skipped so that
                // only the boxes it raises are closed.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != keep && f.Modal).ToArray())
                {
                    // The send-choice dialog is answered by clicking the button whose control name
                    // is the choice, so the caller must pass one whenever this dialog can appear.
                    if (open is FrmGetBillSendChoice)
                    {
                        ((Button)open.Controls[choice]).PerformClick();
                        continue;
                    }
                    // Print dialogs are confirmed rather than closed, so printing goes ahead.
                    if (open.Text == "Print")
                    {
                        open.AcceptButton.PerformClick();
                        continue;
                    }
                    // Message boxes keep their text in a private msgbox_text field; other forms
                    // are logged by their title.
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    m_Said.Add(text != null ? (string)text.GetValue(open) : open.Text);
                    open.Close();
                }
            };
            // The timer is stopped once the action returns, so it never closes anything after the
            // step.
            closer.Start();
            action();
            closer.Stop();
        }

        private FrmCustomersBilling Open(clsDBLayer db, int billType, int billingID = -1)
        {
            // db is passed by ref because the constructor takes it that way.
            FrmCustomersBilling frm = new FrmCustomersBilling(ref db, billType, billingID);
            Closing(() =>
            {
                frm.Show();
                // Pumps messages for about 600 ms, 30 rounds of 20 ms, so the form's load work
                // runs and the timer can close any box it raises. A form that refuses to open is
                // then found not visible.
                for (int i = 0; i < 30; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }, frm);
            return frm;
        }

        private void Click(Form frm, string handler, string choice = null)
        {
            // Calls the private event handler with a null sender and empty arguments, as a click
            // would, inside Closing so the boxes it raises are logged and closed.
            Closing(() => typeof(FrmCustomersBilling).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(frm, new object[] { null, EventArgs.Empty }), frm, choice);
        }

        private static T Field<T>(object frm, string name)
        {
            // Reads a private instance field of the form; a wrong name makes GetField return null
            // and the call throw.
            return (T)typeof(FrmCustomersBilling).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        private static List<object> Column(FrmCustomersBilling frm, string name)
        {
            // One value per grid row, in the grid's row order, so tests can compare whole columns.
            return Field<DataGridView>(frm, "GrdBillingData").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value).ToList();
        }

        private DataTable Query(string sql)
        {
            // Opens a new connection on each call; the adapter opens and closes it around Fill.
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Path.Combine(m_Dir, "Z-Manager.mdb")))
            {
                DataTable t = new DataTable();
                new SqliteDataAdapter(sql, con).Fill(t);
                return t;
            }
        }

        private static int[] Ints(DataTable t, string column)
        {
            // Convert.ToInt32 is used because SQLite hands integers back as long.
            return t.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[column])).ToArray();
        }

        [Fact]
        public void WithoutLicensedServicesTheScreenIsBlocked()
        {
            clsDBLayer db = NewDb(1);
            // Service flags are still 0 from Dispose, so both screens should refuse to open.
            AddCard(db, AddCustomer(db, "כהן", ""), "4580000000000000");
            AddMasav(db, AddCustomer(db, "לוי", ""), 0, 0, 1, 0, DateTime.Today, 0);
            FrmCustomersBilling frm = Open(db, 1);
            Assert.Contains(m_Said, t => t.StartsWith("המערכת חסומה לביצוע הוראות קבע בכרטיסי אשראי"));
            Assert.False(frm.Visible);

            // With flags 2 the test expects the card screen (type 1) to open silently while the
            // bank-transfer screen (type 2) stays blocked.
            FrmBillingProcess.SetServicesForTests(2);
            m_Said.Clear();
            frm = Open(db, 1);
            Assert.Empty(m_Said);
            Assert.True(frm.Visible);
            frm.Close();
            frm = Open(db, 2);
            // m_Said was cleared before the card screen opened and that open logged nothing, so
            // this single entry comes from the type 2 open.
            Assert.Equal(new[] { "המערכת חסומה לביצוע הוראות קבע למס\"ב\nאנא צרו קשר עם מוקד שירות הלקוחות להפעלת התכונה" }, m_Said);
        }

        [Theory]
        [InlineData(1, "InvoiceReceipt")]
        [InlineData(3, "Receipt")]
        public void CardRunDocumentsApprovedRowsOnlyThenPrintsMailsAndReports(int businessType, string docTable)
        {
            clsDBLayer db = NewDb(businessType);
            int port = FreePort();
            // Mail goes to a local port where nothing listens yet; the SMTP server is only started
            // for the second send.
            db.UpdateSendSettings(0, "office", "secret", "127.0.0.1:" + port, "office@example.com");
            int unticked = AddCustomer(db, "אבן", "even@example.com");
            int declined = AddCustomer(db, "בר", "bar@example.com");
            int first = AddCustomer(db, "גל", "gal@example.com");
            int second = AddCustomer(db, "דור", "dor@example.com");
            AddCard(db, unticked, "4580000000000001");
            // Card 1234 is the one whose charge is expected to be declined although approval is
            // switched on.
            AddCard(db, declined, "1234");
            AddCard(db, first, "4580000000000002");
            AddCard(db, second, "4580000000000003");
            FrmBillingProcess.SetServicesForTests(10);
            FrmBillingProcess.SetApprovalForTests(true);

            FrmCustomersBilling frm = Open(db, 1);
            // The grid lists the candidates in the order they were added.
            Assert.Equal(new object[] { unticked, declined, first, second }, Column(frm, "CustID"));
            // Unticking row 0 leaves that customer out of the run.
            Field<DataGridView>(frm, "GrdBillingData")["Active", 0].Value = false;
            Field<TextBox>(frm, "txtDecription").Text = "חיוב חודשי";
            Field<TextBox>(frm, "txtExtraInfo").Text = "מרץ";
            Click(frm, "cmdContinue_Click");

            // Expected codes: -1 for the unticked row that was never sent, 1 for the declined
            // card, 0 for the two approved ones.
            Assert.Equal(new object[] { -1, 1, 0, 0 }, Column(frm, "RetCode"));
            DataTable docs = Query("Select [DocID], [CustomerID], [PayTotal] From [" + docTable + "] Order By [DocID]");
            // Only the two approved customers get documents, each for the plan's amount of 117.
            Assert.Equal(new[] { first, second }, Ints(docs, "CustomerID"));
            Assert.Equal(117.0, docs.Rows[0]["PayTotal"]);
            int firstDoc = Ints(docs, "DocID")[0];
            // Rows without a document show an empty invoice number; the approved rows show their
            // document IDs.
            Assert.Equal(new object[] { "", "", firstDoc.ToString(), docs.Rows[1]["DocID"].ToString() }, Column(frm, "InvoiceID").Select(v => v.ToString()));
            // The payment keeps only the last four digits of card 4580000000000002, after four
            // dots.
            Assert.Equal("....0002", Query("Select [PaymentNumber] From [" + docTable + "_Payments] Where [DocID] = " + firstDoc).Rows[0][0]);
            // A FrmBillingProcess made without arguments can still answer the history queries from
            // the stored runs.
            FrmBillingProcess clearing = new FrmBillingProcess();
            Assert.Equal("נדחה", clearing.GetCustomerBillingHistory(declined).Tables[0].Rows[0]["תוצאה"]);
            // The history's invoice column for each approved customer must equal that customer's
            // document ID, so the screen has written the document numbers back into the run.
            Assert.Equal(Ints(docs, "DocID"), new[] { first, second }.Select(c => Convert.ToInt32(clearing.GetCustomerBillingHistory(c).Tables[0].Rows[0]["מס חשבונית"])));

            // The first send picks the print button, so the documents are printed and no mail is
            // sent.
            Click(frm, "btnSendEmails_Click", "cmdPrint");
            // Rows without a document get no result; printed rows are marked as succeeded.
            Assert.Equal(new object[] { null, null, "כן", "כן" }, Column(frm, "Succeeded"));
            // Both documents are expected to carry status 1 after printing.
            Assert.Equal(new[] { 1, 1 }, Ints(Query("Select [DocStatus] From [" + docTable + "]"), "DocStatus"));

            string box = Path.Combine(m_Dir, "mailbox");
            // The SMTP script writes each received message as a file in the mailbox folder; Kill
            // sits in finally so the process never outlives a failing send.
            Process server = StartServer("smtp_server.py", port + " \"" + box + "\"", port);
            try
            {
                Click(frm, "btnSendEmails_Click", "cmdExcel");
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
            // Exactly two mails, one per document; the first customer's mail must carry a PDF
            // attachment.
            string[] mails = Directory.GetFiles(box).Select(File.ReadAllText).ToArray();
            Assert.Equal(2, mails.Length);
            Assert.Contains(mails, m => m.Contains("gal@example.com") && m.Contains(".pdf"));
            Assert.Contains(mails, m => m.Contains("dor@example.com"));
            // This time the two rows without a document are marked as failed, while the mailed
            // rows succeed.
            Assert.Equal(new object[] { "לא", "לא", "כן", "כן" }, Column(frm, "Succeeded"));

            Assert.Single(db.GetSendHistoryForCustomer(first).Tables[0].Rows);
            // Three boxes in all: the run's message lacks the word checked here, while the print
            // and mail messages both contain it.
            Assert.Equal(new[] { false, true, true }, m_Said.Select(t => t.Contains("בהצלחה")));

            int reports = 0;
            // EndPrint fires once per completed print job, so the count shows the report was
            // printed exactly once.
            Field<System.Drawing.Printing.PrintDocument>(frm, "MyPrintDocument").EndPrint += (s, e) => reports++;
            Click(frm, "btnProduceReport_Click");
            Assert.Equal(1, reports);
            frm.Close();
        }

        [Fact]
        public void MasavRunWritesTheFileAndItsHistory()
        {
            clsDBLayer db = NewDb(1);
            int first = AddCustomer(db, "כהן", "");
            int unticked = AddCustomer(db, "לוי", "");
            int second = AddCustomer(db, "מזרחי", "");
            AddMasav(db, first, 0, 0, 1, 0, DateTime.Today, 0);
            AddMasav(db, unticked, 0, 0, 1, 0, DateTime.Today, 0);
            AddMasav(db, second, 0, 0, 1, 0, DateTime.Today, 0);
            // With flags 8 the test expects the bank-transfer screen to open.
            FrmBillingProcess.SetServicesForTests(8);
            string folder = Path.Combine(m_Dir, "masav");
            // The folder must already exist; the screen writes msv.001 into it.
            Directory.CreateDirectory(folder);

            FrmCustomersBilling frm = Open(db, 2);
            // Unticks the middle customer, so only the first and third customers are billed.
            Field<DataGridView>(frm, "GrdBillingData")["Active", 1].Value = false;
            Field<TextBox>(frm, "txtDecription").Text = "חיוב חודשי";
            Field<TextBox>(frm, "txtExtraInfo").Text = "מרץ";
            Field<TextBox>(frm, "txtFilePath").Text = folder;
            Click(frm, "cmdContinue_Click");

            // The file is read in code page 1255; it is expected to hold a header, one line per
            // billed customer and a trailer, each exactly 128 characters long.
            string[] lines = File.ReadAllLines(Path.Combine(folder, "msv.001"), Encoding.GetEncoding(1255));
            Assert.Equal(4, lines.Length);
            Assert.All(lines, l => Assert.Equal(128, l.Length));
            string today = DateTime.Today.ToString("yyMMdd");
            // Header fields: K, the 87654321 setting, 00, today as yyMMdd, 0001, 0, today again,
            // the 12345 setting, six zeros and the company name padded to 30.
            Assert.Equal("K8765432100" + today + "0001" + "0" + today + "12345" + "000000" + "צימר הגליל בעמ".PadRight(30), lines[0].Substring(0, 69));
            Assert.EndsWith("KOT", lines[0]);
            // Detail line: 1, 87654321, 00, six zeros, bank, branch, four zeros, the account
            // padded to 9 digits, 0, the ID number, the name padded to 16, the amount in
            // hundredths over 13 digits (100.5 gives 10050) and the customer ID padded to 20.
            Assert.Equal("18765432100" + "000000" + "12" + "345" + "0000" + "000678901" + "0" + "123456782" + "דני כהן".PadRight(16)
                + "0000000010050" + first.ToString().PadLeft(20, '0'), lines[1].Substring(0, 94));
            // The fields before the customer ID add up to 1+8+2+6+2+3+4+9+1+9+16+13 = 74
            // characters, so the ID sits at offset 74.
            Assert.Equal(second.ToString().PadLeft(20, '0'), lines[2].Substring(74, 20));
            // Trailer: 5, 87654321, 00, today, 0001, the total in hundredths over 15 digits (2 ×
            // 10050 = 20100), 15 zeros and the record count 2 over 7 digits.
            Assert.Equal("58765432100" + today + "0001" + "000000000020100" + new string('0', 15) + "0000002", lines[3].Substring(0, 58));

            DataRow header = Query("Select * From [Masav_Header]").Rows[0];
            Assert.Equal(new object[] { "חיוב חודשי", "מרץ", folder, "12345", "87654321" },
                new[] { header["Decription"], header["ExtraInfo"], header["SourceFile"], header["FromMosad"], header["ToMosad"] });
            DataTable details = Query("Select [BillingID], [CustomerID], [BankNum], [BranchNum], [AccountNum], [TransSum] From [Masav_Details] Order By [RowNo]");
            // Both detail rows belong to the single header just written.
            Assert.Equal(new[] { Convert.ToInt32(header["ID"]), Convert.ToInt32(header["ID"]) }, Ints(details, "BillingID"));
            Assert.Equal(new[] { first, second }, Ints(details, "CustomerID"));
            Assert.Equal(new object[] { "12", "345", "678901", 100.5 }, details.Rows[0].ItemArray.Skip(2));
            // Both billed customers are also expected to get invoice-receipts, with the account
            // number on the payment row whose PaymentID is -4.
            Assert.Equal(new[] { first, second }, Ints(Query("Select [CustomerID] From [InvoiceReceipt] Order By [DocID]"), "CustomerID"));
            Assert.Equal("678901", Query("Select [AccountNumber] From [InvoiceReceipt_Payments] Where [PaymentID] = -4").Rows[0][0]);
            frm.Close();

            // A customer once charged by card: Masav recovery of that run is refused and loads nothing.
            FrmBillingProcess.SetApprovalForTests(true);
            // One tab-separated record laid out as FrmBillingProcess reads it: card in field 0,
            // amount in field 2 and the customer ID in field 10. A billing ID of -1 makes this a
            // new card run.
            FrmBillingProcess card = new FrmBillingProcess(new[] { "4580000000000002\t12/30\t100\t\t1\t123456782\t\tדני\t\t\t" + first + "\t" }, "חיוב", "", false, -1);
            card.ShowDialog();
            m_Said.Clear();
            // Opens the bank-transfer screen to recover that card run's ID; the refusal must be
            // the first and only box, and the form must stay hidden.
            frm = Open(db, 2, card.GetBillingID());
            Assert.Equal("לא ניתן לבצע שחזור חשבוניות לחיובי מסב", m_Said[0]);
            Assert.False(frm.Visible);
        }

        [Fact]
        public void CandidatesAreFilteredByFrequencyAndPeriod()
        {
            clsDBLayer db = NewDb(1);
            // An end date a year away, so the period limit cannot be what excludes these plans.
            DateTime never = DateTime.Today.AddYears(1);
            int monthly = AddCustomer(db, "חודשי", "");
            int quarterly = AddCustomer(db, "רבעוני", "");
            int yearlyFirst = AddCustomer(db, "שנתי", "");
            int daysDue = AddCustomer(db, "ימים", "");
            int daysEarly = AddCustomer(db, "ימים מוקדם", "");
            int ended = AddCustomer(db, "הסתיים", "");
            int cyclesDone = AddCustomer(db, "מחזורים", "");
            int laterInMonth = AddCustomer(db, "יום בחודש", "");
            int card = AddCustomer(db, "אשראי", "");
            AddMasav(db, monthly, 0, 0, 1, 0, never, 0);
            AddMasav(db, quarterly, 1, 0, 1, 0, never, 0);
            AddMasav(db, yearlyFirst, 2, 0, 1, 1, never, 0);
            AddMasav(db, daysDue, 3, 2, 31, 0, never, 0);
            AddMasav(db, daysEarly, 3, 7, 1, 0, never, 0);
            AddMasav(db, ended, 0, 0, 1, 1, DateTime.Today.AddDays(-1), 0);
            AddMasav(db, cyclesDone, 3, 0, 1, 2, never, 1);
            AddMasav(db, laterInMonth, 0, 0, DateTime.Today.Day + 1, 0, never, 0);
            AddCard(db, card, "4580000000000000");
            // Each of these customers gets one bank-transfer run, dated today when saved.
            foreach (int cust in new[] { monthly, quarterly, daysDue, daysEarly, cyclesDone })
            {
                int id = db.SaveMasavBillingHeaderData("חיוב", "", m_Dir, "12345", "87654321");
                db.SaveMasavBillingDetailsData(id, new[,] { { "12", "345", "678901", "123456782", "דני כהן", "100", cust.ToString() } });
            }
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Path.Combine(m_Dir, "Z-Manager.mdb")))
            {
                con.Open();
                // This relies on the five headers getting IDs 1 to 5 in insert order, so it moves
                // only the runs of monthly, quarterly and daysDue to the first of the month two
                // months back; the runs of daysEarly and cyclesDone stay dated today.
                new SqliteCommand("Update [Masav_Header] Set [BllingDate] = '" + new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2).ToString("yyyy-MM-dd HH:mm:ss")
                    + "' Where [ID] <= 3", con).ExecuteNonQuery();
            }
            FrmBillingProcess.SetServicesForTests(8);

            FrmCustomersBilling frm = Open(db, 2);
            // Only these three are expected: monthly and daysDue were last billed two months ago
            // and yearlyFirst was never billed. The others are expected out: quarterly, daysEarly
            // and cyclesDone by their recent or counted runs, ended by its past end date,
            // laterInMonth by a billing day still ahead, and the card customer because this is the
            // bank-transfer screen.
            Assert.Equal(new object[] { monthly, yearlyFirst, daysDue }, Column(frm, "CustID"));
            // LastOK shows the last successful run of 100 for the monthly customer, and an empty
            // string for yearlyFirst, which has no run.
            Assert.StartsWith("הצליח-חיוב של 100 ש\"ח", Column(frm, "LastOK")[0].ToString());
            Assert.Equal("", Column(frm, "LastOK")[1]);
            frm.Close();
        }
    }
}
