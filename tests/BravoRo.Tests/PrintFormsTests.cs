/*
 * Checks the three print forms against documents saved through clsDBLayer. Each test seeds a fresh
 * database whose document counters start at 4700, saves a header with its items and payments,
 * opens the form and searches its PDF text and Excel cells for the number and the totals. PDF text
 * is read with PdfPig, and the Excel export, reached through a private method, is read with NPOI.
 * Two tests store documents of different tables under the same ID, so the form can only pass by
 * reading the table its arguments pick. The printing test goes through the installed printer and
 * polls for its output files.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using UglyToad.PdfPig;
using Xunit;

namespace BravoRo.Tests
{
    /// <summary>
    /// The three print forms over documents saved through the data layer: preview, exports, printing.
    /// </summary>
    public class PrintFormsTests
    {
        /// <summary>
        /// A fresh database whose documents of these tables are numbered from 4701, so the number stands out in the files.
        /// </summary>
        private static clsDBLayer NewDb(params string[] docTables)
        {
            string dir = TestDb.NewDataFolder();
            clsDBLayer db = new clsDBLayer();
            // The counter rows are inserted only after the layer has been built and its numeration
            // read. The tests expect the first document of each listed table to come out as 4701.
            db.GetNumerationData();
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Path.Combine(dir, "Z-Manager.mdb")))
            {
                con.Open();
                foreach (string table in docTables)
                {
                    // One row per table, each starting at 4700. The table name is bound as a
                    // parameter rather than joined into the SQL text.
                    using (SqliteCommand cmd = new SqliteCommand("Insert Into [DocsNumeration] ([DocTable],[DocCounter]) Values (@t, 4700)", con))
                    {
                        cmd.Parameters.AddWithValue("@t", table);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            return db;
        }

        private static string PdfText(string file)
        {
            using (PdfDocument doc = PdfDocument.Open(file))
            {
                // Pages are joined with newlines, so a searched value that wraps across a page
                // break is not found.
                return string.Join("\n", doc.GetPages().Select(p => p.Text));
            }
        }

        /// <summary>
        /// The cells of the form's own Excel export.
        /// </summary>
        private static List<string> ExcelCells(Form frm)
        {
            // The export method is private, so it is invoked by reflection; it returns the path of
            // the file it wrote.
            string file = (string)frm.GetType().GetMethod("ExportReportToExcell", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
            using (FileStream fs = File.OpenRead(file))
            {
                // HSSFWorkbook reads the binary .xls format, and only the first sheet is read.
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // Every cell of every row is flattened into one list of strings. Because
                // Assert.Contains on a list needs an exact element, numeric cells are matched by
                // their raw text, such as "1234.5", not by the "1,234.50" the PDF shows.
                return sheet.Cast<IRow>().SelectMany(r => r.Cells).Select(c => c.ToString()).ToList();
            }
        }

        private static bool SaveInvoiceReceipt(clsDBLayer db, ref int id, string total)
        {
            // id goes in as -1 and comes back as the saved header's ID, which the item and payment
            // inserts then use. The same total fills every amount slot, so any of them can reach
            // the form.
            return db.SaveInvoiceReceiptHeader(ref id, DateTime.Today, "", "ישראל ישראלי", "", "", "", "", "", "", "", "", "", "0",
                total, "0", total, "0", total, false, false, total, "0", total, "", "0");
        }

        [Fact]
        public void InvoiceReceiptPreviewExportsNumberTotalItemsAndPayments()
        {
            clsDBLayer db = NewDb("InvoiceReceipt");
            int id = -1;
            Assert.True(SaveInvoiceReceipt(db, ref id, "1234.5"));
            Assert.True(db.InsertInvoiceReceiptSaleItem(id, new clsSaleItem { ItemCode = 999, ItemName = "לינה", Quantity = 1, UnitPrice = 1234.5f }));
            // A payment of code -3 is expected in the export under its Hebrew description,
            // asserted below.
            Assert.True(db.InsertInvoiceReceiptPayItem(id, new clsPaymentItem { Code = -3, Number = "1001", Total = 1234.5f }));
            using (FrmInvoiceReceiptPrint frm = new FrmInvoiceReceiptPrint(id, false))
            {
                // The form is shown before exporting; compare the billing test, which prepares the
                // report without showing it.
                frm.Show();
                string pdf = PdfText(frm.ExportReportToPDF(false));
                Assert.Contains("4701", pdf);
                Assert.Contains("1,234.50", pdf);
                List<string> cells = ExcelCells(frm);
                Assert.Contains("4701", cells);
                Assert.Contains("1234.5", cells);
                Assert.Contains("לינה", cells);
                Assert.Contains("המחאה", cells);
                Assert.Contains("מקור", cells);
            }
        }

        [Fact]
        public void RefundReceiptShowsTheRefundNotTheReceiptOfTheSameNumber()
        {
            clsDBLayer db = NewDb("Receipt", "Receipt_Refund");
            int receipt = -1, refund = -1;
            Assert.True(db.SaveReceiptHeader(ref receipt, false, DateTime.Today, "", "משה כהן", "", "", "", "", "", "", "", "777", "0", "777", ""));
            Assert.True(db.SaveReceiptHeader(ref refund, true, DateTime.Today, "", "משה כהן", "", "", "", "", "", "", "", "333", "0", "333", ""));
            // Receipts and refunds are counted separately, so both headers receive the same ID.
            // The form can only tell them apart by its refund argument, and the receipt's 777 must
            // not leak into the output.
            Assert.Equal(receipt, refund);
            Assert.True(db.InsertReceiptPayItem(refund, true, new clsPaymentItem { Code = -1, Total = 333 }));
            using (FrmReceiptPrint frm = new FrmReceiptPrint(refund, true, false))
            {
                frm.Show();
                string pdf = PdfText(frm.ExportReportToPDF(false));
                Assert.Contains("4701", pdf);
                Assert.Contains("333.00", pdf);
                Assert.DoesNotContain("777", pdf);
                List<string> cells = ExcelCells(frm);
                Assert.Contains("4701", cells);
                Assert.Contains("333", cells);
                Assert.Contains("מזומן", cells);
                Assert.DoesNotContain("777", cells);
            }
        }

        [Fact]
        public void InvoicePrintShowsTheTableOfItsKind()
        {
            clsDBLayer db = NewDb("Invoice", "Quotations");
            int invoice = -1, quote = -1;
            Assert.True(db.SaveInvoiceHeader(ref invoice, false, DateTime.Today, "", "דנה לוי", "", "", "", "", "", "", "", "", "", "0",
                "555", "0", "555", "0", "555", false, false, "", "0", clsReceiptPrint.DOC_TAXINVOICE));
            Assert.True(db.InsertInvoiceSaleItem(invoice, false, new clsSaleItem { ItemCode = 999, ItemName = "ארוחת בוקר", Quantity = 2, UnitPrice = 277.5f }, clsReceiptPrint.DOC_TAXINVOICE));
            Assert.True(db.SaveInvoiceHeader(ref quote, false, DateTime.Today, "", "דנה לוי", "", "", "", "", "", "", "", "", "", "0",
                "888", "0", "888", "0", "888", false, false, "", "0", clsReceiptPrint.DOC_QUOTE));
            // An invoice and a quote share one ID. The third constructor argument, 1 or 7 below,
            // decides which of the two the form prints, as the mutually exclusive assertions show.
            Assert.Equal(invoice, quote);
            using (FrmInvoicePrint frm = new FrmInvoicePrint(invoice, false, 1))
            {
                frm.Show();
                string pdf = PdfText(frm.ExportReportToPDF());
                Assert.Contains("4701", pdf);
                Assert.Contains("555.00", pdf);
                Assert.DoesNotContain("888", pdf);
                List<string> cells = ExcelCells(frm);
                Assert.Contains("555", cells);
                Assert.Contains("ארוחת בוקר", cells);
            }
            using (FrmInvoicePrint frm = new FrmInvoicePrint(quote, false, 7))
            {
                frm.Show();
                string pdf = PdfText(frm.ExportReportToPDF());
                Assert.Contains("888.00", pdf);
                Assert.DoesNotContain("555", pdf);
                Assert.Contains("888", ExcelCells(frm));
            }
        }

        [Fact]
        public void BillingExportsThePdfWithoutShowingTheForm()
        {
            clsDBLayer db = NewDb("InvoiceReceipt");
            int id = -1;
            Assert.True(SaveInvoiceReceipt(db, ref id, "99.9"));
            using (FrmInvoiceReceiptPrint frm = new FrmInvoiceReceiptPrint(id, false))
            {
                // Without Show, the report data is filled and external images are allowed
                // explicitly, in that order, before the export.
                frm.PopulateDataAdapter();
                frm.AllowExternalImages();
                string pdf = PdfText(frm.ExportReportToPDF(true));
                Assert.Contains("4701", pdf);
                Assert.Contains("99.90", pdf);
            }
        }

        [Fact]
        public void TwoCopiesAreTwoPrintJobs()
        {
            // The test needs a default printer that writes PDF files into the user's "PDF" folder,
            // which is polled below.
            Assert.True(PrinterSettings.InstalledPrinters.Count > 0, "No printer: start CUPS with the PDF printer as the default.");
            string outDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // One second is taken off so that files stamped in the same second as the start still
            // count.
            DateTime start = DateTime.Now.AddSeconds(-1);
            clsDBLayer db = NewDb("Receipt");
            int id = -1;
            Assert.True(db.SaveReceiptHeader(ref id, false, DateTime.Today, "", "משה כהן", "", "", "", "", "", "", "", "50", "0", "50", ""));
            FrmReceiptPrint frm = new FrmReceiptPrint(id, false, false);
            frm.Show();
            // The two-copies handler runs with a null sender, just as a click would give it no
            // other arguments it needs.
            frm.GetType().GetMethod("btnPrintTwoCopies_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
            // The closed form holds none of the two renders' page files, whose names a render in the same second repeats.
            FileInfo[] pages = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(clsCommonLib.GetAppPath()), "ZAPrints", "BK")).GetFiles("ReceiptPrint_*")
                .Where(f => f.LastWriteTime >= start).ToArray();
            Assert.True(pages.Length >= 2, "Rendered " + pages.Length + " page files");
            foreach (FileInfo page in pages)
            {
                // Opening with FileShare.None throws if any handle to a page file is still open,
                // so the test fails there.
                new FileStream(page.FullName, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            }
            int printed = 0;
            // The test polls every 500 ms, up to 120 times (about a minute), until two new PDFs
            // exist.
            for (int i = 0; i < 120 && printed < 2; i++)
            {
                Thread.Sleep(500);
                printed = Directory.Exists(outDir) ? new DirectoryInfo(outDir).GetFiles("*.pdf").Count(f => f.LastWriteTime >= start) : 0;
            }
            Assert.True(printed >= 2, "Printed " + printed + " of 2 copies to " + outDir);
        }
    }
}
