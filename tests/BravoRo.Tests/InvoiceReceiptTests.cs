/*
 * Tests the invoice-receipt form and its list against a fresh data folder per test, filling the
 * form's grids and text boxes directly and calling its handlers and SaveDoc by name. NewDb sets up
 * a business with 17% VAT. NewDoc fills a fixed two-line document, and SaveNewDoc saves it as a
 * trial. Each test then reads the result back through clsDBLayer queries, the list grid and
 * footer, or an exported workbook. WithModals keeps message boxes and dialogs from blocking the
 * test thread. The booking tests store a customer, an extra and a reservation first, then let the
 * loaded form save itself from inside its own modal loop.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using static BravoRo.Tests.TestDb;

namespace BravoRo.Tests
{
    /// <summary>
    /// The invoice-receipt book: the document form and the list, driven through their own code.
    /// </summary>
    public class InvoiceReceiptTests
    {

        /// <summary>
        /// Runs an action while the modal windows it opens (messages, dialogs) are answered by closing them,
        /// or by the given answer for a window of that type.
        /// </summary>
        private static void WithModals(Action action, Action<Form> answer = null)
        {
            // Windows that were already open are recorded first, so the timer answers only modal
            // windows the action itself opens.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            // A Windows Forms timer ticks through the message loop, and a modal window runs its
            // own loop, so this still fires while ShowDialog or a message box blocks the action.
            Timer closer = new Timer { Interval = 300 };
            closer.Tick += (s, e) =>
            {
                // The list is copied with ToArray before the loop because closing a form changes
                // Application.OpenForms while it is being walked.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !before.Contains(f)).ToArray())
                {
                    if (answer != null)
                        answer(open);
                    else
                        open.Close();
                }
            };
            closer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped in finally so that a failed assertion inside the action does not leave
                // the timer closing windows in later tests.
                closer.Stop();
            }
        }

        private static clsDBLayer NewDb()
        {
            // Each database starts in a new data folder, so document counts and numbering begin
            // from empty in every test.
            TestDb.NewDataFolder();
            clsDBLayer db = new clsDBLayer();
            // The "17" here is the VAT rate that every expected sum below uses, for example 120
            // net giving 20.40 tax.
            Assert.True(db.SetBusinessSettings("צימר הגליל", "123456789", "", "", "", "", "", "", "", "", "", 1, -1, false, false,
                "17", 0, "", "", "", false, "25000"));
            return db;
        }

        /// <summary>
        /// Fills a new document: two lines (2 x 50 and 1 x 20: 120 + 17% = 140.40) and the given payments.
        /// </summary>
        private static FrmInvoiceReceipt NewDoc(clsDBLayer db, bool isTrial, params object[][] payments)
        {
            FrmInvoiceReceipt frm = new FrmInvoiceReceipt(ref db, isTrial);
            Get<TextBox>(frm, "txtCustName").Text = "ישראל ישראלי";
            DataGridView items = Get<DataGridView>(frm, "GrdItems");
            // Only the description, quantity and unit price cells are filled: 2 x 50 = 100, plus 1
            // x 20 gives 120 net, and 17% VAT brings it to 140.40.
            items.Rows.Add(null, null, null, "לינה", 2, 50);
            items.Rows.Add(null, null, null, "ארוחת בוקר", 1, 20);
            foreach (object[] pay in payments)
                Get<DataGridView>(frm, "GrdPayments").Rows.Add(pay);
            return frm;
        }

        /// <summary>
        /// A single payment row with pay code -1 and a total of exactly 140.40, so it matches the
        /// document that NewDoc fills.
        /// </summary>
        private static readonly object[] Cash = { null, -1, null, "מזומן", null, null, null, null, null, null, "140.40" };

        private static int SaveNewDoc(clsDBLayer db, params object[][] payments)
        {
            FrmInvoiceReceipt frm = NewDoc(db, true, payments);
            // The trial flag is passed as true, so the trial document limit applies to every
            // document saved through this helper.
            Assert.True((bool)Call(frm, "SaveDoc"));
            Assert.True(frm.IsSaved);
            return frm.DocID;
        }

        [Fact]
        public void SavedDocumentIsListedWithItsSums()
        {
            clsDBLayer db = NewDb();
            // Two payments of 100.40 and 40 together make 140.40, the document total. The cheque
            // row also fills the number, date, bank, branch and account cells.
            int docID = SaveNewDoc(db, new object[] { null, -1, null, "מזומן", null, null, null, null, null, null, "100.40" },
                new object[] { null, -3, null, "המחאה", "1234", "01/05/2025", "12", "345", "678", null, "40" });

            FrmInvoiceReceiptList list = new FrmInvoiceReceiptList(db, true);
            DataGridView grid = Get<DataGridView>(list, "GridData");
            Assert.Equal(1, grid.Rows.Count);
            object[] row = grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
            Assert.Equal(docID, Convert.ToInt32(row[0]));
            Assert.Equal("מקור", row[2]);
            Assert.Equal("ישראל ישראלי", row[3]);
            // Columns five to eight hold net, tax, total and paid: 120, 20.4, 140.4 and 140.4.
            Assert.Equal(new double[] { 120, 20.4, 140.4, 140.4 }, row.Skip(5).Take(4).Select(Convert.ToDouble));
            string footer = (string)Call(list, "GenerateFooter");
            Assert.Contains("כמות תעודות: 1", footer);
            Assert.Contains("140.4", footer);

            DataTable items = db.GetInvoiceReceiptSaleItems(docID).Tables[0];
            Assert.Equal(new[] { "לינה", "ארוחת בוקר" }, items.Rows.Cast<DataRow>().Select(r => r["ItemDesc"].ToString()));
            // A line typed as free text, with no item chosen, is stored with SaleItemID 999.
            Assert.Equal(999, Convert.ToInt32(items.Rows[0]["SaleItemID"]));
            DataTable pays = db.GetInvoiceReceiptPayments(docID).Tables[0];
            Assert.Equal(new[] { "מזומן", "המחאה" }, pays.Rows.Cast<DataRow>().Select(r => r["PayDesc"].ToString()));
            Assert.Equal("1234", pays.Rows[1]["PaymentNumber"]);
        }

        [Fact]
        public void EditedDocumentKeepsItsNumberAndRows()
        {
            clsDBLayer db = NewDb();
            int docID = SaveNewDoc(db, Cash);
            // The row ID is kept so the test can check that editing updates the existing line
            // rather than deleting and re-inserting it.
            int itemID = Convert.ToInt32(db.GetInvoiceReceiptSaleItems(docID).Tables[0].Rows[0]["ID"]);

            // This constructor, which takes a document ID, loads the stored document for editing,
            // as the checks on the name and the 140.40 total show.
            FrmInvoiceReceipt frm = new FrmInvoiceReceipt(ref db, docID);
            Assert.Equal("ישראל ישראלי", Get<TextBox>(frm, "txtCustName").Text);
            Assert.Equal("140.40", Get<TextBox>(frm, "txtDocTotal").Text);
            DataGridView items = Get<DataGridView>(frm, "GrdItems");
            items.Rows.RemoveAt(1);
            // One line of 3 x 50 = 150 plus 17% gives 175.50. The payment is set to that amount so
            // the payments still match the new total.
            items.Rows[0].Cells["Qtty"].Value = 3;
            Get<DataGridView>(frm, "GrdPayments").Rows[0].Cells["PayTotal"].Value = "175.50";
            Assert.True((bool)Call(frm, "SaveDoc"));

            Assert.Equal(docID, frm.DocID);
            // Saving the edit must not create a second document; the count stays at one and the
            // DocID stays the same.
            Assert.Equal(1, db.GetDocsAmount("InvoiceReceipt"));
            DataTable saved = db.GetInvoiceReceiptSaleItems(docID).Tables[0];
            Assert.Equal(1, saved.Rows.Count);
            Assert.Equal(itemID, Convert.ToInt32(saved.Rows[0]["ID"]));
            Assert.Equal(3, Convert.ToDouble(saved.Rows[0]["Qtty"]));
            Assert.Equal(175.5, Convert.ToDouble(db.GetInvoiceReceiptData(docID).Tables[0].Rows[0]["DocTotal"]));
            Assert.Equal(175.5, Convert.ToDouble(db.GetInvoiceReceiptPayments(docID).Tables[0].Rows[0]["Sum"]));
        }

        [Fact]
        public void SaveIsRefusedWithoutNameItemsOrMatchingPayments()
        {
            clsDBLayer db = NewDb();
            FrmInvoiceReceipt noName = NewDoc(db, false, Cash);
            // A name of only a space counts as empty.
            Get<TextBox>(noName, "txtCustName").Text = " ";
            FrmInvoiceReceipt noItems = NewDoc(db, false);
            Get<DataGridView>(noItems, "GrdItems").Rows.Clear();
            // A payment of 140 falls 0.40 short of the 140.40 total, so the save is refused.
            FrmInvoiceReceipt underpaid = NewDoc(db, false, new object[] { null, -1, null, "מזומן", null, null, null, null, null, null, "140" });
            foreach (FrmInvoiceReceipt frm in new[] { noName, noItems, underpaid })
            {
                // Each refused save shows a message that WithModals closes; the document count
                // below confirms that nothing was written.
                WithModals(() => Assert.False((bool)Call(frm, "SaveDoc")));
                Assert.False(frm.IsSaved);
            }
            Assert.Equal(0, db.GetDocsAmount("InvoiceReceipt"));
        }

        [Fact]
        public void CancelIsRefusedForACardPaymentAndDoneForCash()
        {
            clsDBLayer db = NewDb();
            // A card payment with pay code -2, a masked number, an expiry and a confirmation code,
            // for the full 140.40.
            int cardDoc = SaveNewDoc(db, new object[] { null, -2, null, "כרטיס אשראי", "....4580", "12/28", null, null, null, "0123456", "140.40" });
            int cashDoc = SaveNewDoc(db, Cash);
            FrmInvoiceReceiptList list = new FrmInvoiceReceiptList(db, true);
            DataGridView grid = Get<DataGridView>(list, "GridData");

            foreach (int docID in new[] { cardDoc, cashDoc })
            {
                // The cancel handler acts on the selected grid row, so the row is found by its
                // document ID in the first cell.
                grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells[0].Value) == docID).Selected = true;
                WithModals(() => Call(list, "cmdCancelDoc_Click", null, EventArgs.Empty));
            }
            // The card document keeps status 0, while the cash document goes to status 2 and shows
            // the cancelled label. The footer then counts only the one document that was not
            // cancelled.
            Assert.Equal(0, Convert.ToInt32(db.GetInvoiceReceiptData(cardDoc).Tables[0].Rows[0]["DocStatus"]));
            Assert.Equal(2, Convert.ToInt32(db.GetInvoiceReceiptData(cashDoc).Tables[0].Rows[0]["DocStatus"]));
            Assert.Equal("מבוטל", grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells[0].Value) == cashDoc).Cells[2].Value);
            Assert.Contains("כמות תעודות: 1", (string)Call(list, "GenerateFooter"));
        }

        [Fact]
        public void ListIsExportedToAnExcelFile()
        {
            clsDBLayer db = NewDb();
            int docID = SaveNewDoc(db, Cash);
            FrmInvoiceReceiptList list = new FrmInvoiceReceiptList(db, true);
            // The export writes an IR*.XLS file into the user's Personal folder, so the files
            // already there are listed first to tell them apart from the new one.
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string[] before = Directory.GetFiles(home, "IR*.XLS");
            try
            {
                // The print handler opens a choice dialog, and this answer clicks its cmdExcel
                // button to pick the Excel export.
                WithModals(() => Call(list, "cmdPrintTable_Click", null, EventArgs.Empty),
                    choice => ((Button)choice.Controls["cmdExcel"]).PerformClick());
            }
            catch (TargetInvocationException e) when (e.InnerException is Win32Exception)
            {
                // No program here opens .XLS files; the export itself is done by then.
            }
            // Exactly one new file must appear; Single fails if the export wrote none or more than
            // one.
            string file = Directory.GetFiles(home, "IR*.XLS").Except(before).Single();
            HSSFWorkbook book;
            using (FileStream fs = File.OpenRead(file))
                book = new HSSFWorkbook(fs);
            // The file is read into memory and deleted before the checks, so a failed assertion
            // does not leave it behind.
            File.Delete(file);
            ISheet sheet = book.GetSheetAt(0);
            Assert.Equal("שם הלקוח", sheet.GetRow(0).GetCell(3).StringCellValue);
            Assert.Equal(docID, sheet.GetRow(1).GetCell(0).NumericCellValue);
            Assert.Equal("ישראל ישראלי", sheet.GetRow(1).GetCell(3).StringCellValue);
            // Row 0 holds the column titles and row 1 the document. Column 7 holds the 140.4
            // total, compared to 2 decimal places.
            Assert.Equal(140.4, sheet.GetRow(1).GetCell(7).NumericCellValue, 2);
        }

        [Fact]
        public void TrialRefusesANewDocumentOnceElevenAreStored()
        {
            clsDBLayer db = NewDb();
            // Ten saves plus one more store eleven trial documents, and the twelfth save below is
            // refused, leaving the count at 11.
            for (int i = 0; i < 10; i++)
                SaveNewDoc(db, Cash);
            SaveNewDoc(db, Cash);
            FrmInvoiceReceipt frm = NewDoc(db, true, Cash);
            WithModals(() => Assert.False((bool)Call(frm, "SaveDoc")));
            Assert.Equal(11, db.GetDocsAmount("InvoiceReceipt"));
        }

        /// <summary>
        /// A customer, a dinner extra, and a stored two-night booking of theirs with the dinner and a cash payment of its total.
        /// </summary>
        private static int StoredBooking(clsDBLayer db, out int custID, string percent, string sum, string total, string nights, float dinner)
        {
            custID = -1;
            // InsertNewCustomer returns the new key through custID; the test later expects the
            // document's CustomerID to equal it.
            Assert.True(db.InsertNewCustomer(ref custID, "כהן", "דנה", "", "", 0, "הגפן", "3", "", "", "04-6000000", "", "", "", "", "01/01/2000",
                "01/01/2000", "01/01/2000", true, true, "", "", false, "", "", "", 0, "", "", "", "01/01/2025", false));
            Assert.True(db.InsertSaleItemEntry(5, "ארוחת ערב", 1));
            // The search is expected to return only the newly added dinner item, because the data
            // folder is fresh; its first column is taken as the item code.
            int itemID = Convert.ToInt32(db.GetSaleItemsDataForSearch("01/01/2025", true).Tables[0].Rows[0][0]);
            int resID = -1;
            // Two nights. The discount percent and discount sum come in as strings, with the
            // booking total and the nights price, and resID returns the new key.
            Assert.True(db.SaveReservationData(ref resID, "null", custID.ToString(), new DateTime(2025, 3, 1), new DateTime(2025, 3, 3), 2, 0, 0, percent, sum,
                "", "", "", "", "", "", "", "", total, nights, -1));
            Assert.True(db.InsertReservationSaleItem(resID, new clsSaleItem { ItemCode = itemID, Quantity = 1, UnitPrice = dinner }));
            // The single cash payment (code -1) equals the booking total, so the document built
            // from it is fully paid.
            Assert.True(db.InsertReservationPayItem(resID, new clsPaymentItem { Code = -1, Total = float.Parse(total) }));
            return resID;
        }

        [Fact]
        public void ReservationBecomesADocumentNetOfVat()
        {
            clsDBLayer db = NewDb();
            int custID;
            // Prices include VAT: 1170 for the nights and 117 for dinner, divided by 1.17, give
            // 1000 and 100, so 1100 net plus 187 tax equals 1287.
            int resID = StoredBooking(db, out custID, "", "", "1287", "1170", 117);

            FrmInvoiceReceipt frm = new FrmInvoiceReceipt(ref db, true);
            // LoadReservationDataToDoc shows the filled form modally, so it is saved and closed
            // from the modal handler while it is on screen.
            WithModals(() => frm.LoadReservationDataToDoc(resID), shown =>
            {
                Assert.True((bool)Call(shown, "SaveDoc"));
                shown.Close();
            });

            Assert.True(frm.IsSaved);
            DataRow head = db.GetInvoiceReceiptData(frm.DocID).Tables[0].Rows[0];
            // The recipient name is built from the customer's two name fields, last name first,
            // with a space between them.
            Assert.Equal("כהן דנה", head["RecepientName"]);
            Assert.Equal(custID, Convert.ToInt32(head["CustomerID"]));
            Assert.Equal(new double[] { 1100, 187, 1287 }, new[] { "NetTotal", "TaxSum", "DocTotal" }.Select(c => Convert.ToDouble(head[c])));
            DataTable items = db.GetInvoiceReceiptSaleItems(frm.DocID).Tables[0];
            Assert.Equal(new double[] { 1000, 100 }, items.Rows.Cast<DataRow>().Select(r => Math.Round(Convert.ToDouble(r["PriceRate"]), 2)));
            Assert.StartsWith("לינה 2 לילות", items.Rows[0]["ItemDesc"].ToString());
            Assert.Equal("ארוחת ערב", items.Rows[1]["ItemDesc"]);
            Assert.Equal(1287, Convert.ToDouble(db.GetInvoiceReceiptPayments(frm.DocID).Tables[0].Rows[0]["Sum"]));
        }

        [Fact]
        public void DocumentFromABookingTotalsAsTheBooking()
        {
            clsDBLayer db = NewDb();
            // 3,600 for the nights and 460 for an extra; netted line by line at 17% they come to 4,059.99 and, with 10%
            // and 50 off, to 3,603.99.
            foreach (string[] booking in new[] { new[] { "", "", "4060" }, new[] { "10", "50", "3604" } })
            {
                int custID;
                // The same data folder is reused, so the second booking adds another customer and
                // another dinner extra alongside the first.
                int resID = StoredBooking(db, out custID, booking[0], booking[1], booking[2], "3600", 460);

                FrmInvoiceReceipt frm = new FrmInvoiceReceipt(ref db, true);
                bool tried = false;
                WithModals(() => frm.LoadReservationDataToDoc(resID), shown =>
                {
                    // Other modal windows, such as messages, are just closed. The document form
                    // itself is handled once, guarded by tried, because the timer keeps ticking
                    // while it stays open.
                    if (shown != frm)
                        shown.Close();
                    else if (!tried)
                    {
                        tried = true;
                        // SaveDoc and Close are posted to the form's message loop instead of
                        // running inside the timer tick. SaveDoc's result is not checked here;
                        // IsSaved is checked afterwards instead.
                        shown.BeginInvoke((Action)(() =>
                        {
                            Call(shown, "SaveDoc");
                            shown.Close();
                        }));
                    }
                });
                Assert.True(frm.IsSaved);
                DataRow head = db.GetInvoiceReceiptData(frm.DocID).Tables[0].Rows[0];
                Assert.Equal(double.Parse(booking[2]), Convert.ToDouble(head["DocTotal"]));
                // Whatever the rounding per line, the stored tax must be 17% of the stored net,
                // rounded to two places.
                Assert.Equal(Math.Round(Convert.ToDouble(head["NetTotal"]) * 0.17, 2), Convert.ToDouble(head["TaxSum"]));

                // Reopened, it shows the stored total and saves unchanged.
                using (FrmInvoiceReceipt reopened = new FrmInvoiceReceipt(ref db, frm.DocID))
                {
                    // A booking total such as 3604 shows as 3604.00 in the reopened form.
                    Assert.Equal(double.Parse(booking[2]).ToString("0.00"), Get<TextBox>(reopened, "txtDocTotal").Text);
                    WithModals(() => Assert.True((bool)Call(reopened, "SaveDoc")));
                }
            }
        }
    }
}
