/*
 * Stores one invoice-receipt of 2 x 50 = 100 net, 17 VAT and 117 total through clsDBLayer, then
 * checks the open-format export files and the tax report rows built from it. The export test
 * selects a temporary target folder and a date range through the form's private fields, then runs
 * its handler by reflection while closing modal windows. It reads the written files back in code
 * page 1255, the Windows Hebrew encoding. The report test reads only the public row arrays.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace BravoRo.Tests
{
    /// <summary>
    /// The open-format export and the visual output, over documents made through clsDBLayer.
    /// </summary>
    public class OpenFormatTests
    {
        private static readonly DateTime DocDate = new DateTime(2024, 3, 5);

        private static clsDBLayer NewDbWithInvoiceReceipt()
        {
            TestDb.NewDataFolder();
            clsDBLayer db = new clsDBLayer();
            Assert.True(db.SetBusinessSettings("צימר הגליל", "123456789", "הרצל 1", "צפת", "", "", "", "", "", "", "", 1, -1, false, false,
                "17", 0, "", "", "", false, "25000"));
            int docID = -1;
            // docID returns the new key. The header sums include 100 net, 17 tax and 117 total,
            // with a VAT rate of 17.
            Assert.True(db.SaveInvoiceReceiptHeader(ref docID, DocDate, "0", "ישראל ישראלי", "", "", "", "", "", "", "", "0", "0", "17",
                "100", "0", "100", "17", "117", false, true, "117", "0", "117", "", "0"));
            Assert.True(db.InsertInvoiceReceiptSaleItem(docID, new clsSaleItem { ItemCode = 999, ItemName = "לינה", Quantity = 2, UnitPrice = 50 }));
            Assert.True(db.InsertInvoiceReceiptPayItem(docID, new clsPaymentItem { Code = -1, Total = 117, Number = "", ValidityDate = "",
                ConfirmationCode = "", BankNum = "", BranchNum = "", AccountNum = "" }));
            return db;
        }

        /// <summary>
        /// Runs the action, closing the modal message boxes and previews it opens.
        /// </summary>
        internal static void CloseModalsWhile(Action action, Form keep)
        {
            // Unlike WithModals, this closes every modal window except keep, including windows
            // that were open before the action started.
            Timer closer = new Timer { Interval = 300 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != keep && f.Modal).ToArray())
                {
                    open.Close();
                }
            };
            closer.Start();
            action();
            closer.Stop();
        }

        private static T Field<T>(object form, string name)
        {
            // Reads a private instance field by name, which is how the test reaches the form's
            // controls; it fails if the name is missing.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void ExportWritesTheRecordsOfAKnownDocument()
        {
            clsDBLayer db = NewDbWithInvoiceReceipt();
            // A unique temporary folder stands in for the target drive, so runs never collide or
            // write anywhere else.
            string drive = Path.Combine(Path.GetTempPath(), "BravoRoTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(drive);
            FrmOpenFormat frm = new FrmOpenFormat(ref db);
            ComboBox drives = Field<ComboBox>(frm, "cmbDrives");
            drives.SelectedIndex = drives.Items.Add(drive);
            Field<DateTimePicker>(frm, "dtFromDate").Value = new DateTime(2024, 1, 1);
            Field<DateTimePicker>(frm, "dtToDate").Value = new DateTime(2024, 12, 31);

            CloseModalsWhile(() => typeof(FrmOpenFormat).GetMethod("cmdEditDoc_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(frm, new object[] { null, EventArgs.Empty }), frm);

            string folder = Directory.GetDirectories(Path.Combine(drive, "OPENFRMT", "12345678.24")).Single();
            Encoding hebrew = Encoding.GetEncoding(1255);
            string[] data = File.ReadAllLines(Path.Combine(folder, "BKMVDATA.TXT"), hebrew);
            // Seven records are expected in this order, each with a fixed length.
            Assert.Equal(new[] { "A100", "C100", "D110", "D120", "B110", "M100", "Z900" }, data.Select(l => l.Substring(0, 4)));
            Assert.Equal(new[] { 95, 444, 339, 222, 376, 298, 110 }, data.Select(l => l.Length));
            Assert.Equal("C100000000002123456789320", data[1].Substring(0, 25));
            Assert.Contains("ישראל ישראלי", data[1]);
            Assert.Contains("20240305", data[1]);
            // Amounts are written without a decimal point, with two implied decimal places, so 100
            // appears as 10000 and 117 as 11700.
            Assert.Equal("+00000000010000+00000000000000+00000000010000+00000000001700+00000000011700+00000000000", data[1].Substring(287, 87));
            Assert.Contains("לינה", data[2]);
            // The quantity 2 appears as 20000 and the unit price 50 as 5000.
            Assert.Contains("+0000000000020000+00000000005000", data[2]);
            Assert.Equal("00011", data[3].Substring(45, 5));
            // The closing record repeats the same 15-character field as the opening record.
            Assert.Equal(data[0].Substring(22, 15), data[6].Substring(22, 15));
            // The closing record holds 7, the number of lines in the data file.
            Assert.Equal("000000000000007", data[6].Substring(45, 15));

            string[] ini = File.ReadAllLines(Path.Combine(folder, "INI.TXT"), hebrew);
            Assert.Equal(466, ini[0].Length);
            Assert.StartsWith("A000", ini[0]);
            // INI.TXT counts each record type: one each for B110, C100, D110, D120 and M100, and
            // zero for B100 and Z900.
            Assert.Equal(new[] { "B100000000000000000", "B110000000000000001", "C100000000000000001", "D110000000000000001",
                "D120000000000000001", "M100000000000000001", "Z900000000000000000" }, ini.Skip(1));
        }

        [Fact]
        public void VisualOutputCountsAndSumsEachDocumentType()
        {
            NewDbWithInvoiceReceipt();
            FrmTax26Report report = new FrmTax26Report("01/01/24", "31/12/24");
            // Row 2 counts the one stored invoice-receipt, with its net, tax and total formatted
            // to two decimal places.
            Assert.Equal(new[] { "חשבונית מס קבלה", "1", "100.00", "17.00", "117.00" }, report.m_InvoiceRows[2]);
            Assert.Equal("0", report.m_InvoiceRows[0][1]);
            Assert.Equal("0", report.m_ReceiptRows[0][1]);
            // A range without any documents must add up to zero across all invoice rows.
            Assert.Equal(0, new FrmTax26Report("01/01/23", "31/12/23").m_InvoiceRows.Sum(r => int.Parse(r[1])));
        }
    }
}
