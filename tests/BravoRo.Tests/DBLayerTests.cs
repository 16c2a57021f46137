/*
 * Exercises the data layer directly, without forms, on a fresh database for each test. Each test
 * writes through insert and save methods, reads back through the matching getters, and asserts on
 * row positions and column values of the DataSets they return. Row and Count read the first table
 * of a DataSet; Pay builds a payment with fixed card fields and a chosen payment code; NewCustomer
 * inserts one complete customer. Documents and reservations number from 1 for each kind unless the
 * numeration counter is set, and the backup test runs against the application's own data path
 * instead of a fresh folder.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using Mono.Data.Sqlite;
using Xunit;

namespace BravoRo.Tests
{
    /// <summary>
    /// The data layer's jobs, each on a fresh database.
    /// </summary>
    public class DBLayerTests
    {
        /// <summary>
        /// Fixed dates keep the date-range queries and the expected date values the same on every
        /// run.
        /// </summary>
        private static readonly DateTime Arrival = new DateTime(2030, 5, 1);
        private static readonly DateTime DocDate = new DateTime(2024, 3, 5);

        private static DataRow Row(DataSet ds, int i = 0)
        {
            // The Rows indexer throws IndexOutOfRangeException when the row is missing, which
            // fails the test.
            return ds.Tables[0].Rows[i];
        }

        private static int Count(DataSet ds)
        {
            return ds.Tables[0].Rows.Count;
        }

        private static clsPaymentItem Pay(int code, float total)
        {
            // Code picks the payment kind. The asserts below show -1 as cash, -2 as credit card
            // and -3 as a cheque.
            return new clsPaymentItem { Code = code, Total = total, Number = "1234", ValidityDate = "12/30", ConfirmationCode = "", BankNum = "", BranchNum = "", AccountNum = "" };
        }

        private static int NewCustomer(clsDBLayer db)
        {
            int cust = 0;
            // cust is passed by ref and receives the new ID; on a fresh database that ID is 1.
            Assert.True(db.InsertNewCustomer(ref cust, "כהן", "דני", "", "123456789", 1, "הרצל", "5", "1", "", "03-1234567", "", "050-1234567", "",
                "dani@example.com", new DateTime(1980, 3, 15).ToString(), new DateTime(1982, 1, 2).ToString(), DateTime.Today.ToString(),
                true, false, "", "", false, "", "", "", 0, "", "", "", DateTime.Now.ToString(), false));
            return cust;
        }

        [Fact]
        public void UnitsWithAccessoriesAndDefaultSaleItems()
        {
            clsDBLayer db = TestDb.NewDb();
            int unit = db.InsertUnitData(7, "בקתה", "נוף", "", 4, true, false, true, 300, 450);
            // InsertUnitData returns the new ID directly instead of through a ref argument.
            Assert.Equal(1, unit);
            Assert.True(db.InsertUnitAccessories(new Hashtable { { "a", 3 }, { "b", 5 } }, unit));
            // Removing the excess accessories keeps only those listed in the table, so only
            // accessory 5 is left.
            Assert.True(db.DeleteExcessAccessories(unit, new Hashtable { { "b", 5 } }));
            Assert.Equal(5, Row(db.GetUnitsAccessories(unit))[0]);
            Assert.True(db.InsertSaleItemEntry(10, "עצים", 1));
            Assert.True(db.InsertItemPriceEntry(1, "01/01/2030", "31/12/2030", 40, ""));
            // The ItemNew status is what makes the update insert this item for the unit, with
            // quantity 2.
            Assert.True(db.UpdateUnitSaleItems(unit, new Hashtable { { 1, new clsSaleItem { ItemCode = 1, Quantity = 2, ItemStatus = (int)clsSaleItem.eItemStatus.ItemNew } } }));
            // The unit's default items come back with price 40, taken from the price range that
            // covers the arrival date.
            Assert.Equal(new object[] { "", 1, "עצים", 40.0, 2.0 }, Row(db.GetUnitInitSaleItemsForReservation(unit.ToString(), Arrival.ToShortDateString())).ItemArray);
            Assert.True(db.SaveUnitData(unit, 7, "בקתה", "נוף", "", 6, true, true, true, 350, 450));
            Assert.Equal(6, Row(db.GetUnitData(unit))[4]);
            // The counts 2 and 1 multiply the unit's two rates, 350 and 450, giving 1150.
            Assert.Equal(350 * 2 + 450, db.GetPriceForUnits(unit.ToString(), 2, 1));
            Assert.True(db.DeleteUnitFromIndex(unit));
            // Removing the unit from the index leaves no units counted.
            Assert.Equal(0, db.GetTotalUnitsNum());
        }

        [Fact]
        public void SaleItemsAndDatedPrices()
        {
            clsDBLayer db = TestDb.NewDb();
            // The business VAT rate is set to 17, which the net price read below depends on.
            Assert.True(db.SetBusinessSettings("", "", "", "", "", "", "", "", "", "", "", 0, -1, false, false, "17", 0, "", "", "", false, "25000"));
            Assert.True(db.InsertSaleItemEntry(20, "ארוחת בוקר", 0));
            int item = Convert.ToInt32(db.GetSavedIDNum("SaleItems"));
            Assert.True(db.InsertItemPriceEntry(item, "01/01/2030", "30/06/2030", 117, "קיץ"));
            Assert.True(db.InsertItemPriceEntry(item, "01/07/2030", "31/12/2030", 234, "חורף"));
            // The August date falls in the second range, so the price is 234 as stored.
            Assert.Equal(234.0, Row(db.GetSaleItemData(item, "15/08/2030", true))[4]);
            // With false, the 117 March price comes back as 100, which is 117 divided by 1.17 for
            // the 17 percent VAT.
            Assert.Equal(100.0, Row(db.GetSaleItemData(item, "15/03/2030", false))[4]);
            DataSet prices = db.GetSaleItemPrices(item);
            // Prices are ordered by their start date, which is returned as dd/MM/yyyy text in FD.
            Assert.Equal("01/07/2030", Row(prices, 1)["FD"]);
            // The table's values are the price-entry IDs to delete; here only the first range is
            // removed.
            Assert.True(db.DeletedItemsPriceEntries(new Hashtable { { 1, Row(prices)["ID"] } }));
            Assert.Equal(1, Count(db.GetSaleItemPrices(item)));
            Assert.True(db.InsertItemPriceEntry(item, "01/01/2000", "31/12/2099", 50, ""));
            // The item list shows the price in force today, which only the wide range covers.
            Assert.Equal(50.0, Row(db.GetSaleItemsData(true))["Price"]);
            Assert.True(db.UpdateSaleItemEntry(item, 21, "ארוחת ערב", 0));
            Assert.Equal("ארוחת ערב", Row(db.GetSaleItemsData(true))["ItemName"]);
            // The table's values are item IDs; a deleted item no longer appears in the list.
            Assert.True(db.DeletedSaleItemsEntries(new Hashtable { { 1, item } }));
            Assert.Equal(0, Count(db.GetSaleItemsData(true)));
        }

        [Fact]
        public void CustomersWithAdditionalInfo()
        {
            clsDBLayer db = TestDb.NewDb();
            // The city entry gets ID 1, which is the city ID the customer is saved with.
            Assert.True(db.InsertDataListEntry("CitiesIndex", "צפת"));
            int cust = NewCustomer(db);
            Assert.Equal(1, cust);
            Assert.True(db.UpdateCustomerDetails(cust, "כהן", "דניאל", "", "123456789", 1, "הרצל", "5", "1", "", "03-1234567", "", "050-1234567", "",
                "dani@example.com", new DateTime(1980, 3, 15).ToString(), "", "", true, false, "", "", false, "", "", "", 0, "", "", "", false));
            DataRow data = Row(db.GetCustomerData(cust));
            Assert.Equal("דניאל", data[2]);
            // The birth date comes back as a DateTime, not as the text it was written as.
            Assert.Equal(new DateTime(1980, 3, 15), data[15]);
            // Column 25 resolves the city ID to its name.
            Assert.Equal("צפת", data[25]);
            // The customer list joins the street and the house number into one column.
            Assert.Equal("הרצל 5", Row(db.GetCustomersData())[5]);
            Assert.True(db.SaveAddInfo(cust, "", "01/02/2024", 2, "אלרגיה"));
            Assert.True(db.SaveAddInfo(cust, "", "01/03/2024", 3, "O'Neil"));
            DataRow newest = Row(db.GetAddInfoData(cust));
            // Notes come back newest first. The row holds the ID, the dd/MM/yyyy text parsed to a
            // date, the type and the text, with the apostrophe kept.
            Assert.Equal(new object[] { 2, new DateTime(2024, 3, 1), 3, "O'Neil" }, newest.ItemArray);
            // Only the IDs listed are removed for this customer, so note 2 goes and note 1 stays.
            Assert.True(db.DeleteExcessAddInfo(new Hashtable { { 1, newest[0] } }, cust));
            Assert.Equal(1, Count(db.GetAddInfoData(cust)));
            Assert.True(db.DeactivateCustomer(cust));
            // A deactivated customer is no longer returned by GetCustomerData.
            Assert.Equal(0, Count(db.GetCustomerData(cust)));
        }

        [Fact]
        public void ReservationsWithUnitsExtrasPaymentsAndCancel()
        {
            clsDBLayer db = TestDb.NewDb();
            int unit = db.InsertUnitData(1, "בקתה", "", "", 4, false, false, false, 300, 450);
            int other = db.InsertUnitData(2, "צימר", "", "", 2, false, false, false, 300, 450);
            int cust = NewCustomer(db);
            int res = -1, next = -1;
            Assert.True(db.SaveReservationData(ref res, "Null", cust.ToString(), Arrival, Arrival.AddDays(3), 2, 1, 0, "10", "0", "", "", "", "", "", "", "",
                "1000", "500", "900", 0));
            Assert.Equal(1, res);
            Assert.True(db.InsertUnitsForReservation(new Hashtable { { unit, unit } }, res));
            // The second reservation has no customer and covers the middle day of the first stay,
            // on the other unit.
            Assert.True(db.SaveReservationData(ref next, "Null", "", Arrival.AddDays(1), Arrival.AddDays(2), 2, 0, 0, "", "", "", "", "", "", "", "", "", "0", "0", "0", 0));
            Assert.True(db.InsertUnitsForReservation(new Hashtable { { other, other } }, next));
            // Both reservations cover the day after arrival, so two units are occupied.
            Assert.Equal(2, db.GetOccupiedUnitsForDay(Arrival.AddDays(1).ToShortDateString()));
            // Code 999 is not a stored sale item; the price given is kept as the line's rate.
            Assert.True(db.InsertReservationSaleItem(res, new clsSaleItem { ItemCode = 999, UnitPrice = 50, Quantity = 2 }));
            Assert.True(db.InsertReservationPayItem(res, Pay(-2, 500)));
            Assert.Equal(unit, Row(db.GetReservationUnits(res))[0]);
            Assert.Equal(50.0, Row(db.GetReservationSaleItems(res))["PriceRate"]);
            Assert.Equal("כרטיס אשראי", Row(db.GetReservationPayments(res))["PayDesc"]);
            string from = Arrival.AddDays(1).ToShortDateString(), to = Arrival.AddDays(2).ToShortDateString();
            // Both units are booked for the range, so none is free.
            Assert.Equal(0, Count(db.GetAvailableUnits(from, to, -1)));
            // Passing the first reservation's ID leaves out its own booking, so its unit counts as
            // free.
            Assert.Equal(1, Count(db.GetAvailableUnits(from, to, res)));
            DataRow history = Row(db.GetReservationsForCustomer(cust));
            Assert.Equal(Arrival, history[1]);
            // The customer's history shows 3 nights. 900.00 is the total, and 400.00 equals it
            // less the 500 payment.
            Assert.Equal(3.0, history[3]);
            Assert.Equal("900.00", history[9]);
            Assert.Equal("400.00", history[11]);
            Assert.True(db.CancelReservation(res, false));
            DataRow data = Row(db.GetReservationData(res));
            // A cancel keeps the reservation, sets its flag and stamps today's date.
            Assert.Equal(true, data["ReservationCanceled"]);
            Assert.Equal(DateTime.Today, ((DateTime)data["CancelationDate"]).Date);
            // The cancelled booking no longer holds its unit.
            Assert.Equal(1, Count(db.GetAvailableUnits(from, to, -1)));
            Assert.True(db.CancelReservationPermanently(res));
            // A permanent cancel removes the reservation and its payments.
            Assert.Equal(0, Count(db.GetReservationData(res)));
            Assert.Equal(0, Count(db.GetReservationPayments(res)));
        }

        private static bool SaveInvoiceReceipt(clsDBLayer db, ref int doc, DateTime date, string total)
        {
            // The total is repeated as the sum, the net and the amount due, with VAT at zero.
            return db.SaveInvoiceReceiptHeader(ref doc, date, "0", "ישראל ישראלי", "", "", "", "", "", "", "", "0", "0", "0",
                total, "0", total, "0", total, false, false, total, "0", total, "", "0");
        }

        [Fact]
        public void InvoiceReceiptHeaderItemsPaymentsListAndSums()
        {
            clsDBLayer db = TestDb.NewDb();
            int doc = -1, second = -1;
            Assert.True(SaveInvoiceReceipt(db, ref doc, DocDate, "100"));
            Assert.Equal(1, doc);
            Assert.True(db.InsertInvoiceReceiptSaleItem(doc, new clsSaleItem { ItemCode = 999, ItemName = "לינה", Quantity = 2, UnitPrice = 50 }));
            Assert.True(db.InsertInvoiceReceiptPayItem(doc, Pay(-1, 100)));
            Assert.True(db.InsertInvoiceReceiptSaleItem(doc, new clsSaleItem { ItemCode = 999, ItemName = "לינה", Quantity = -1, UnitPrice = 50 }));
            // The item's two lines, quantities 2 and -1, net to a quantity of 1 for code 999
            // within the date range.
            Assert.Equal(new object[] { 999, 1.0, 2.0 }, Row(db.GetItemsInDocs(DocDate, DocDate)).ItemArray);
            Assert.Equal("לינה", Row(db.GetInvoiceReceiptSaleItems(doc))["ItemDesc"]);
            Assert.Equal("מזומן", Row(db.GetInvoiceReceiptPayments(doc))["PayDesc"]);
            // A document paid only in cash holds no credit data; a receipt with a credit payment
            // does (see below).
            Assert.False(db.IsDocContainsCreditData(doc, 1));
            Assert.Equal(100.0, Row(db.GetInvoiceReceiptData(doc))["PayTotal"]);
            Assert.True(db.UpdateInvoiceReceiptPrinted(doc));
            // Once printed, the document is listed as a copy rather than as the original.
            Assert.Equal(new object[] { 1, DocDate, "העתק" }, Row(db.GetInvoiceReceiptList(DocDate, DocDate)).ItemArray.Take(3));
            Assert.True(SaveInvoiceReceipt(db, ref second, DocDate.AddDays(1), "50"));
            Assert.Equal(2, second);
            // The sums cover both documents in the range: a count of 2, a total of 150, no VAT and
            // 150 in all.
            Assert.Equal(new object[] { 2, 150.0, 0.0, 150.0 }, Row(db.GetInvoiceReceiptListSums(DocDate, DocDate.AddDays(1))).ItemArray);
            Assert.True(db.UpdateInvoiceReceiptCanceled(doc));
            // A cancelled document drops out of the count.
            Assert.Equal(1, Row(db.GetInvoiceReceiptListSums(DocDate, DocDate.AddDays(1)))[0]);
            Assert.Equal(0, Count(db.GetInvoiceReceiptList(DocDate.AddDays(2), DocDate.AddDays(3))));
        }

        private static bool SaveInvoice(clsDBLayer db, ref int doc, bool refund, int docType)
        {
            // One fixed header is saved; only the refund flag and the document type change between
            // calls.
            return db.SaveInvoiceHeader(ref doc, refund, DocDate, "0", "לקוח", "", "", "", "", "", "", "", "0", "0", "17",
                "100", "0", "100", "17", "117", false, true, "", "0", docType);
        }

        [Fact]
        public void InvoicesByDocTypeNumberAndListSeparately()
        {
            clsDBLayer db = TestDb.NewDb();
            Assert.True(db.SetBusinessSettings("צימר", "123456789", "", "", "", "", "", "", "", "", "", 1, -1, false, false, "17", 0, "", "", "", false, "25000"));
            Assert.True(db.InsertSaleItemEntry(1, "לינה", 0));
            int invoice = -1, second = -1, refund = -1, quote = -1;
            Assert.True(SaveInvoice(db, ref invoice, false, clsReceiptPrint.DOC_TAXINVOICE));
            Assert.True(SaveInvoice(db, ref second, false, clsReceiptPrint.DOC_TAXINVOICE));
            Assert.True(SaveInvoice(db, ref refund, true, clsReceiptPrint.DOC_TAXINVOICE));
            Assert.True(SaveInvoice(db, ref quote, false, clsReceiptPrint.DOC_QUOTE));
            // Numbering is kept apart by refund flag and document type: two tax invoices get 1 and
            // 2, while the refund and the quote each start at 1.
            Assert.Equal(new[] { 1, 2, 1, 1 }, new[] { invoice, second, refund, quote });
            // The item is saved with a blank name, and reading it back gives the sale item's name
            // for code 1.
            Assert.True(db.InsertInvoiceSaleItem(invoice, false, new clsSaleItem { ItemCode = 1, ItemName = "", Quantity = 1, UnitPrice = 100 }, clsReceiptPrint.DOC_TAXINVOICE));
            Assert.Equal("לינה", Row(db.GetInvoiceSaleItems(invoice, false, clsReceiptPrint.DOC_TAXINVOICE))["ItemDesc"]);
            Assert.Equal("לקוח", Row(db.GetInvoiceData(quote, false, clsReceiptPrint.DOC_QUOTE))["RecepientName"]);
            Assert.True(db.UpdateInvoiceCanceled(invoice, false, clsReceiptPrint.DOC_TAXINVOICE));
            DataSet list = db.GetInvoiceList(DocDate, DocDate, false, clsReceiptPrint.DOC_TAXINVOICE);
            // The list shows a status text for each row: the cancelled invoice is marked cancelled
            // and the other one original.
            Assert.Equal(new object[] { "מבוטל", "מקור" }, list.Tables[0].Rows.Cast<DataRow>().Select(r => r[2]));
            // Only the invoice still in force is summed: a count of 1, with 100 net, 17 VAT and
            // 117 in all.
            Assert.Equal(new object[] { 1, 100.0, 17.0, 117.0 }, Row(db.GetInvoiceListSums(DocDate, DocDate, false, clsReceiptPrint.DOC_TAXINVOICE)).ItemArray);
            // The refund list is summed on its own.
            Assert.Equal(1, Row(db.GetInvoiceListSums(DocDate, DocDate, true, clsReceiptPrint.DOC_TAXINVOICE))[0]);
        }

        [Fact]
        public void ReceiptsWithPaymentsListAndSums()
        {
            clsDBLayer db = TestDb.NewDb();
            int doc = -1;
            Assert.True(db.SaveReceiptHeader(ref doc, false, DocDate, "0", "לקוח", "", "", "", "", "", "", "", "300", "0", "300", ""));
            Assert.Equal(1, doc);
            Assert.True(db.InsertReceiptPayItem(doc, false, Pay(-2, 200)));
            Assert.True(db.InsertReceiptPayItem(doc, false, Pay(-3, 100)));
            // The second payment, code -3, is described as a cheque.
            Assert.Equal("המחאה", Row(db.GetReceiptPayments(doc, false), 1)["PayDesc"]);
            // The credit payment, code -2, makes the receipt hold credit data.
            Assert.True(db.IsDocContainsCreditData(doc, 2));
            Assert.Equal(DocDate, Row(db.GetReceiptData(doc, false))["DocDate"]);
            Assert.Equal(new object[] { 1, 300.0, 0.0, 300.0 }, Row(db.GetReceiptListSums(DocDate, DocDate, false)).ItemArray);
            Assert.True(db.UpdateReceiptCanceled(doc, false));
            Assert.Equal("מבוטל", Row(db.GetReceiptList(DocDate, DocDate, false))[2]);
            // After cancelling, the list marks the receipt cancelled and the sums count none.
            Assert.Equal(0, Row(db.GetReceiptListSums(DocDate, DocDate, false))[0]);
        }

        [Fact]
        public void CustomerBillingsAndMasavHistory()
        {
            clsDBLayer db = TestDb.NewDb();
            int cust = NewCustomer(db);
            // The standing charge starts yesterday and is paid by credit card, so it appears only
            // in the card list (true).
            Assert.True(db.InsertCustBillingData(cust, DateTime.Today.AddDays(-1), 1, 0, 10, 1, DateTime.Today.AddYears(1), 12, true, "מנוי", false, 100, -1, 1,
                "4580", "12/30", "דני כהן", "123456789", "", "", "", -1));
            DataRow billing = Row(db.GetCustomersForBilling(true));
            // The name is the last name and then the first name; no first sum was given, so that
            // column is DBNull.
            Assert.Equal(new object[] { cust, "כהן דני", DBNull.Value }, new[] { billing["CustID"], billing["CustName"], billing["FirstSum"] });
            Assert.Equal(0, Count(db.GetCustomersForBilling(false)));
            // Updating with bank details and a temporary sum of 50 moves the customer to the bank
            // list and resets the start date to today.
            Assert.True(db.UpdateCustBillingData(cust, DateTime.Today, 1, 0, 10, 1, DateTime.Today.AddYears(1), 12, true, "מנוי", false, 100, -1, 1,
                "", "", "דני כהן", "123456789", "12", "345", "678", 50));
            Assert.Equal(50.0, Row(db.GetCustomersForBilling(false))["TempSum"]);
            Assert.Equal(DateTime.Today, Row(db.GetCustBillingData(cust))["StartDate"]);
            // The bank-debit batch header returns its new ID, 1 on a fresh database.
            int bill = db.SaveMasavBillingHeaderData("חיוב מאי", "", "msv.txt", "12345", "67890");
            Assert.Equal(1, bill);
            // Each detail row holds the bank, branch, account, ID number, name, sum and customer
            // ID.
            Assert.True(db.SaveMasavBillingDetailsData(bill, new[,] { { "12", "345", "678", "123456789", "כהן דני", "100", cust.ToString() } }));
            Assert.Equal(100.0, Row(db.GetMasavCustomerBillingHistory(cust))[3]);
            Assert.Equal("חיוב מאי", Row(db.GetMasavCustomerLastBillingData(cust))["Decription"]);
            // The charge made today counts for today but not for tomorrow.
            Assert.Equal(1, db.GetMasavCustomerBillingCount(cust, DateTime.Today));
            Assert.Equal(0, db.GetMasavCustomerBillingCount(cust, DateTime.Today.AddDays(1)));
            Assert.Equal("כהן דני", Row(db.GetMasavBillingHistoryByID(bill))[1]);
            // Deleting the standing charge leaves no billing row for the customer.
            Assert.True(db.DeleteCustBillingData(cust));
            Assert.Equal(0, Count(db.GetCustBillingData(cust)));
        }

        [Fact]
        public void NumberingStartsAfterTheDocsNumerationCounter()
        {
            // The folder is set up by hand so the test can write to its database file directly.
            string dir = TestDb.NewDataFolder();
            clsDBLayer db = new clsDBLayer();
            // A fresh database has no numeration row, so one is inserted with a direct SQLite
            // command.
            Assert.Equal(0, Count(db.GetNumerationData()));
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Path.Combine(dir, "Z-Manager.mdb")))
            using (SqliteCommand cmd = new SqliteCommand("Insert Into [DocsNumeration] ([DocTable],[DocDesc],[DocCounter]) Values ('InvoiceReceipt','חשבונית מס קבלה',0)", con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
            // Setting the counter to 500 makes the next invoice receipts take 501 and 502.
            Assert.True(db.UpdateNumeratorEntry(Convert.ToInt32(Row(db.GetNumerationData())["ID"]), 500));
            int doc = -1, second = -1, res = -1;
            Assert.True(SaveInvoiceReceipt(db, ref doc, DocDate, "100"));
            Assert.True(SaveInvoiceReceipt(db, ref second, DocDate, "100"));
            Assert.Equal(new[] { 501, 502 }, new[] { doc, second });
            Assert.True(db.SaveReservationData(ref res, "Null", "", Arrival, Arrival.AddDays(1), 2, 0, 0, "", "", "", "", "", "", "", "", "", "", "", "", 0));
            // Reservations do not follow that counter and still start at 1.
            Assert.Equal(1, res);
        }

        [Fact]
        public void SendSettingsAndSendLog()
        {
            clsDBLayer db = TestDb.NewDb();
            // A fresh database holds three send-settings rows.
            Assert.Equal(3, Count(db.GetSendSettings()));
            Assert.True(db.UpdateSendSettings(1, "user", "pass", "", "0501234567"));
            Assert.Equal(new object[] { "user", "pass", "", "0501234567" }, Row(db.GetSendSettings(1)).ItemArray);
            // The first argument picks the channel (0 email, 1 SMS) and the second the sending
            // screen (1 customer card, 2 reservation), as the history rows below show.
            Assert.True(db.LogInfoSend(0, 1, "dani@example.com", "<HTML><BODY>שלום דני</BODY></HTML>", DateTime.Now.ToString(), 7));
            Assert.True(db.LogInfoSend(1, 2, "0501234567", "ההזמנה אושרה", DateTime.Now.ToString(), 7));
            DataSet history = db.GetSendHistoryForCustomer(7);
            // The email's HTML wrapper is stripped in the history, leaving only its text.
            Assert.Equal(new object[] { "Email", "כרטיס לקוח", "dani@example.com", "שלום דני" }, Row(history).ItemArray.Skip(2).Take(4));
            Assert.Equal(new object[] { "SMS", "הזמנה", "0501234567", "ההזמנה אושרה" }, Row(history, 1).ItemArray.Skip(2).Take(4));
            // Column 1 holds the send time, which falls on today.
            Assert.Equal(DateTime.Today, ((DateTime)Row(history)[1]).Date);
        }

        [Fact]
        public void BackupZipsTheDataFile()
        {
            // This test works on the application's real data path instead of a fresh folder, so
            // the backup has a real file to zip.
            AppDomain.CurrentDomain.SetData("DataDirectory", clsCommonLib.GetDBPath());
            clsDBLayer db = new clsDBLayer();
            Assert.Equal(1, Count(db.GetBusinessDetails()));
            string backups = Path.Combine(Path.GetDirectoryName(clsCommonLib.GetAppPath()), "Backups");
            // Starting one second early lets Single pick out only the zip written by this run.
            DateTime start = DateTime.Now.AddSeconds(-1);
            Assert.True(db.BackupDBFileWithZip());
            string zip = Directory.GetFiles(backups, "ZM-*.zip").Single(f => File.GetLastWriteTime(f) >= start);
            using (ZipFile archive = new ZipFile(zip))
            {
                // The archive must hold the data file under its own name, and the entry must not
                // be empty.
                Assert.True(archive.GetEntry("Z-Manager.mdb").Size > 0);
            }
            // The zip is removed so runs do not pile up backups.
            File.Delete(zip);
        }
    }
}
