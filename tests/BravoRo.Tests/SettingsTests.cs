/*
 * Exercises the business settings, sale item price lists, unit definitions, data lists and e-mail
 * sending from end to end, each test starting from its own data folder. Each test builds a
 * clsDBLayer through NewDb and opens a form on it. It fills controls found by name with Get, fires
 * handlers by name through Click or Call, then reads the saved rows back through the same db
 * object or a reopened form. Type drives grid edits through the editing control so the grid's own
 * commit events run. The mail tests point the send settings at a free local port and start a local
 * SMTP script, then read its mailbox folder to check delivery.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static BravoRo.Tests.TestDb;

namespace BravoRo.Tests
{
    /// <summary>
    /// The settings screens and e-mail, driven through the forms' own handlers as the program joins them.
    /// </summary>
    public class SettingsTests
    {

        /// <summary>
        /// Fires an event handler by name with a null sender and empty event args, the way a button
        /// click reaches it.
        /// </summary>
        private static void Click(object frm, string handler)
        {
            Call(frm, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Types a value into a grid cell as the user would, which commits a row started in the new-row placeholder.
        /// </summary>
        private static void Type(DataGridView grd, int col, int row, string text)
        {
            grd.CurrentCell = grd[col, row];
            grd.BeginEdit(true);
            grd.EditingControl.Text = text;
            // Marking the cell dirty raises the grid's dirty-state notification, so handlers that
            // react to edits run before EndEdit commits the value.
            grd.NotifyCurrentCellDirty(true);
            grd.EndEdit();
        }

        /// <summary>
        /// A new data folder for every test keeps the row counts asserted below from seeing rows
        /// written by another test.
        /// </summary>
        private static clsDBLayer NewDb()
        {
            TestDb.NewDataFolder();
            return new clsDBLayer();
        }

        /// <summary>
        /// Checks every saved setting two ways: by reopening the form, which reloads the controls,
        /// and by reading the tables directly.
        /// </summary>
        [Fact]
        public void BusinessDetailsAreSavedAndLoadedAgain()
        {
            clsDBLayer db = NewDb();
            FrmBusinessDetails frm = new FrmBusinessDetails(ref db);
            // The tax allocation threshold shows 25000 before any save and is never edited, so the
            // check at column 21 confirms the save keeps it.
            Assert.Equal("25000", Get<NumericTextBox>(frm, "txtTaxAllocationThreashHold").Text);
            Get<TextBox>(frm, "txtBusinessName").Text = "צימרי הגליל";
            Get<TextBox>(frm, "txtBusinessNum").Text = "514000007";
            Get<NumericTextBox>(frm, "txtTaxRate").Text = "17";
            Get<ComboBox>(frm, "cmbBussType").SelectedIndex = 1;
            Get<CheckBox>(frm, "chkHideHeader").Checked = true;
            Get<TextBox>(frm, "txtEmailUser").Text = "office";
            Get<ComboBox>(frm, "cmbSmtpServer").Text = "127.0.0.1";
            Get<TextBox>(frm, "txtReplyToMail").Text = "office@example.com";
            Get<TextBox>(frm, "txtSmsUser").Text = "smsuser";
            Get<TextBox>(frm, "txtSendPhone").Text = "0501234567";
            Get<TextBox>(frm, "txtWebsiteUser").Text = "G-17";
            Click(frm, "cmdSave_Click");

            frm = new FrmBusinessDetails(ref db);
            Assert.Equal("צימרי הגליל", Get<TextBox>(frm, "txtBusinessName").Text);
            Assert.Equal("514000007", Get<TextBox>(frm, "txtBusinessNum").Text);
            // Compared as a number rather than text, so any formatting applied when the form
            // reloads the 17 does not matter.
            Assert.Equal(17, Convert.ToDouble(Get<NumericTextBox>(frm, "txtTaxRate").Text));
            Assert.Equal(1, Get<ComboBox>(frm, "cmbBussType").SelectedIndex);
            Assert.True(Get<CheckBox>(frm, "chkHideHeader").Checked);
            Assert.Equal("127.0.0.1", Get<ComboBox>(frm, "cmbSmtpServer").Text);
            Assert.Equal("0501234567", Get<TextBox>(frm, "txtSendPhone").Text);
            Assert.Equal("G-17", Get<TextBox>(frm, "txtWebsiteUser").Text);
            object[] business = db.GetBusinessDetails().Tables[0].Rows[0].ItemArray;
            Assert.Equal(25000, Convert.ToDecimal(business[21]));
            DataTable send = db.GetSendSettings().Tables[0];
            // Row 0 holds the e-mail user, an empty password because none was typed, the SMTP
            // server and the reply address; row 1 starts with the SMS user.
            Assert.Equal(3, send.Rows.Count);
            Assert.Equal(new object[] { "office", "", "127.0.0.1", "office@example.com" }, send.Rows[0].ItemArray);
            Assert.Equal("smsuser", send.Rows[1].ItemArray[0]);
        }

        [Fact]
        public void SaleItemsWithDatedPricesAreSaved()
        {
            clsDBLayer db = NewDb();
            FrmSaleListItem frm = new FrmSaleListItem(ref db);
            frm.Show();
            DataGridView items = Get<DataGridView>(frm, "GrdDataList");
            DataGridView prices = Get<DataGridView>(frm, "grdPriceList");
            // The first price row gets no dates, and the asserts below show it is saved with the
            // range 01/01/2000 to 31/12/2030.
            Type(items, 1, 0, "101");
            Type(items, 2, 0, "ארוחת בוקר");
            Type(prices, 1, 0, "עונה רגילה");
            Type(prices, 4, 0, "80");
            Type(prices, 1, 1, "עונת חגים");
            Type(prices, 4, 1, "120");
            // The dates are written to the cell values rather than typed, so EndEditProcessing for
            // row 1 is called by hand to run what an edit would trigger.
            prices[2, 1].Value = "01/07/2030";
            prices[3, 1].Value = "31/08/2030";
            Call(frm, "EndEditProcessing", 1);
            Click(frm, "cmdSave_Click");

            DataTable saved = db.GetSaleItemsData(true).Tables[0];
            Assert.Single(saved.Rows);
            Assert.Equal("ארוחת בוקר", saved.Rows[0]["ItemName"]);
            DataTable savedPrices = db.GetSaleItemPrices(Convert.ToInt32(saved.Rows[0]["ID"])).Tables[0];
            Assert.Equal(2, savedPrices.Rows.Count);
            // Prices are matched by value and date strings rather than by position, since the
            // order of the returned rows is not asserted.
            Assert.Contains(savedPrices.Rows.Cast<DataRow>(), r => Convert.ToSingle(r[3]) == 80 && r[1].ToString() == "01/01/2000" && r[2].ToString() == "31/12/2030");
            Assert.Contains(savedPrices.Rows.Cast<DataRow>(), r => Convert.ToSingle(r[3]) == 120 && r[1].ToString() == "01/07/2030" && r[2].ToString() == "31/08/2030");

            // Reopened: a new item whose name is still empty while searching, a price added, the placeholder and
            // then another price deleted, the prices shown again and edited, and a decimal item code refused.
            frm = new FrmSaleListItem(ref db);
            frm.Show();
            items = Get<DataGridView>(frm, "GrdDataList");
            prices = Get<DataGridView>(frm, "grdPriceList");
            // The decimal code stays in the grid through the search and price edits, up to the
            // save that must refuse it.
            Type(items, 1, 1, "102.5");
            Get<TextBox>(frm, "txtSearch").Text = "עצים";
            Type(items, 2, 1, "עצים לאח");
            items.CurrentCell = items[2, 0];
            // Read from the grid rather than assumed, so the final check holds whichever saved
            // price is shown first.
            float kept = Convert.ToSingle(prices[4, 0].Value);
            Type(prices, 1, 2, "סוף שבוע");
            Type(prices, 4, 2, "150");
            prices.CurrentCell = prices[1, 3];
            Click(frm, "cmdDelPriceRow_Click");
            // Row 1 is the second saved price, so after this delete the item has the kept price
            // and the new 150.
            prices.CurrentCell = prices[1, 1];
            Click(frm, "cmdDelPriceRow_Click");
            // Switching to the new item and back reloads the price grid, so the edit below must
            // land on the 150 row now at index 1 and turn it into 160.
            items.CurrentCell = items[2, 1];
            items.CurrentCell = items[2, 0];
            Type(prices, 4, 1, "160");
            // Row 2 is the placeholder after the new item at row 1, so deleting there leaves both
            // items in place.
            items.CurrentCell = items[1, 2];
            Click(frm, "BtnDelRow_Click");
            // CloseModalsWhile dismisses the message box shown by the refused save; the unchanged
            // count of two prices confirms nothing was written.
            OpenFormatTests.CloseModalsWhile(() => Click(frm, "cmdSave_Click"), frm);
            Assert.Equal(2, db.GetSaleItemPrices(Convert.ToInt32(saved.Rows[0]["ID"])).Tables[0].Rows.Count);
            // With a whole-number code the same pending edits are saved: two items, and prices of
            // the kept value and 160.
            Type(items, 1, 1, "102");
            Click(frm, "cmdSave_Click");

            Assert.Equal(2, db.GetSaleItemsData(true).Tables[0].Rows.Count);
            savedPrices = db.GetSaleItemPrices(Convert.ToInt32(saved.Rows[0]["ID"])).Tables[0];
            // Sorting makes the comparison independent of row order.
            Assert.Equal(new float[] { kept, 160 }, savedPrices.Rows.Cast<DataRow>().Select(r => Convert.ToSingle(r[3])).OrderBy(p => p));
        }

        [Fact]
        public void UnitWithAccessoriesAndDefaultItemsIsSavedEditedAndDeleted()
        {
            clsDBLayer db = NewDb();
            // Items and accessories are seeded straight into the db so the unit form has entries
            // to list and select.
            db.InsertSaleItemEntry(101, "ארוחת בוקר", 0);
            db.InsertSaleItemEntry(102, "עצים לאח", 1);
            db.InsertDataListEntry("AccessoriesIndex", "ג'קוזי");
            db.InsertDataListEntry("AccessoriesIndex", "מיזוג");
            // -1 opens the form without a unit; SaveUnit sets m_UnitID, which the test reads to
            // query the saved unit.
            FrmUnitDef frm = new FrmUnitDef(-1, db, false);
            frm.Show();
            CheckedListBox acc2 = Get<CheckedListBox>(frm, "lstAccessories");
            acc2.SetItemChecked(0, true);
            acc2.SetItemChecked(1, true);
            Get<NumericTextBox>(frm, "txtUnitNumber").Text = "1";
            Get<TextBox>(frm, "txtUnitName").Text = "צימר האלון";
            Get<NumericTextBox>(frm, "txtCapacity").Text = "4";
            Get<CheckBox>(frm, "chkBaby").Checked = true;
            Get<NumericTextBox>(frm, "txtWeekdayPrice").Text = "450";
            Get<NumericTextBox>(frm, "txtWeekendPrice").Text = "650.5";
            DataGridView items = Get<DataGridView>(frm, "grdSaleItems");
            items.Rows.Add(null, "ארוחת בוקר", "2");
            Assert.True((bool)Call(frm, "SaveUnit"));

            int unitID = Get<int>(frm, "m_UnitID");
            object[] unit = db.GetUnitData(unitID).Tables[0].Rows[0].ItemArray;
            Assert.Equal("צימר האלון", unit[1]);
            // Column 5 holds the baby flag and column 9 the weekend price; 650.5 checks that the
            // fraction is kept.
            Assert.True(Convert.ToBoolean(unit[5]));
            Assert.Equal(650.5, Convert.ToDouble(unit[9]));
            Assert.Equal(2, db.GetUnitsAccessories(unitID).Tables[0].Rows.Count);
            Assert.Single(db.GetUnitsSaleItems(unitID).Tables[0].Rows);

            // Second save: one accessory unchecked, the name changed, and the first item row
            // replaced by the second item.
            acc2.SetItemChecked(0, false);
            Get<TextBox>(frm, "txtUnitName").Text = "צימר האלון הגדול";
            items.CurrentCell = items[1, 0];
            Click(frm, "cmdDelItemRow_Click");
            items.Rows.Add(null, "עצים לאח", "1");
            Assert.True((bool)Call(frm, "SaveUnit"));
            Assert.Equal("צימר האלון הגדול", db.GetUnitData(unitID).Tables[0].Rows[0].ItemArray[1]);
            Assert.Single(db.GetUnitsAccessories(unitID).Tables[0].Rows);
            DataTable unitItems = db.GetUnitsSaleItems(unitID).Tables[0];
            Assert.Single(unitItems.Rows);
            Assert.Equal(db.GetSavedIDNum("SaleItems"), unitItems.Rows[0]["ItemID"].ToString());
            // CheckedIndices[0] is the only accessory still checked, so this save must leave the
            // unit with none.
            acc2.SetItemChecked(acc2.CheckedIndices[0], false);
            Assert.True((bool)Call(frm, "SaveUnit"));
            Assert.Empty(db.GetUnitsAccessories(unitID).Tables[0].Rows);

            // This is the only unit, so after DeleteUnit GetUnits must come back empty.
            Assert.True((bool)Call(frm, "DeleteUnit"));
            Assert.Empty(db.GetUnits().Tables[0].Rows);
            frm.Close();
        }

        [Fact]
        public void ListEntriesKeptInTheListsScreenAreTheCustomerCardsInfoTypes()
        {
            clsDBLayer db = NewDb();
            FrmDataLists frm = new FrmDataLists(ref db);
            frm.Show();
            DataGridView grid = Get<DataGridView>(frm, "GrdDataList");
            Type(grid, 1, 0, "אלרגיה");
            Type(grid, 1, 1, "חוג");
            Click(frm, "cmdSave_Click");

            frm = new FrmDataLists(ref db);
            frm.Show();
            grid = Get<DataGridView>(frm, "GrdDataList");
            // Two saved entries plus the new-row placeholder.
            Assert.Equal(3, grid.Rows.Count);
            Type(grid, 1, 0, "אלרגיות");
            grid.CurrentCell = grid[1, 1];
            Click(frm, "BtnDelRow_Click");
            Click(frm, "cmdSave_Click");

            FrmCustomers card = new FrmCustomers(ref db, true);
            card.Show();
            Click(card, "btnAdditionalInfo_Click");
            // The customer card's ParmID column draws its choices from this list, so only the
            // renamed entry may appear and the deleted one must be gone.
            DataGridViewComboBoxColumn types = (DataGridViewComboBoxColumn)Get<DataGridView>(card, "GrdAddInfo").Columns["ParmID"];
            Assert.Equal(new[] { "אלרגיות" }, ((DataTable)types.DataSource).Rows.Cast<DataRow>().Select(r => r["Description"].ToString()));
            card.Close();
        }

        [Fact]
        public void EmailIsSentThroughTheSettingsAndLogged()
        {
            clsDBLayer db = NewDb();
            clsEmailUtils mail = new clsEmailUtils();
            MailMessage msg = new MailMessage("x@example.com", "guest@example.com", "אישור הזמנה", "שלום רב");
            // With no send settings stored SendEmail returns 2 and a null message -1;
            // CheckEmailSettings also returns 2 for a recipient without an at sign.
            Assert.Equal(2, mail.SendEmail(msg));
            Assert.Equal(-1, mail.SendEmail(null));
            Assert.False(mail.IsValidEmail("guest@"));
            Assert.Equal(2, mail.CheckEmailSettings("office@example.com", "guest.example.com", "", "", "127.0.0.1"));

            // Nothing listens on the free port yet, so the configured send fails with 1, apart
            // from the unconfigured 2 above.
            int port = FreePort();
            db.UpdateSendSettings(0, "office", "secret", "127.0.0.1:" + port, "office@example.com");
            Assert.Equal(1, mail.SendEmail(msg));

            // A unique folder under the temp path keeps runs from reading each other's messages.
            string box = Path.Combine(Path.GetTempPath(), "BravoRoTests", Guid.NewGuid().ToString("N"));
            // The script gets the port and the quoted mailbox folder and writes each received
            // message there as a file, which the asserts below read.
            Process server = StartServer("smtp_server.py", port + " \"" + box + "\"", port);
            try
            {
                Assert.Equal(0, mail.SendEmail(msg));
                string[] files = Directory.GetFiles(box);
                Assert.Single(files);
                Assert.Contains("guest@example.com", File.ReadAllText(files[0]));
                // Logged against customer 7 with source 1; columns 3 to 5 of the history row hold
                // the source label, the recipient and the body.
                mail.LogEmailSend(1, msg, 7);
                DataRow sent = db.GetSendHistoryForCustomer(7).Tables[0].Rows[0];
                Assert.Equal("כרטיס לקוח", sent[3]);
                Assert.Equal("guest@example.com", sent[4]);
                Assert.Equal("שלום רב", sent[5]);
            }
            finally
            {
                // Killed and waited on in finally, so a failed assertion does not leave the server
                // process holding the port.
                server.Kill();
                server.WaitForExit();
            }
        }

        [Fact]
        public void SendMailFormSendsTheAttachmentAndLogsItsSource()
        {
            clsDBLayer db = NewDb();
            int port = FreePort();
            db.UpdateSendSettings(0, "", "", "127.0.0.1:" + port, "office@example.com");
            string box = Path.Combine(Path.GetTempPath(), "BravoRoTests", Guid.NewGuid().ToString("N"));
            // The port number makes the attachment name unique per run, and the same name is then
            // looked for inside the received message.
            string attachment = Path.Combine(Path.GetTempPath(), "BravoRoDoc" + port + ".pdf");
            File.WriteAllText(attachment, "%PDF-1.4 stand-in");
            Process server = StartServer("smtp_server.py", port + " \"" + box + "\"", port);
            try
            {
                // Arguments are recipient, subject, HTML body, customer 7, attachment path and 5,
                // the number behind the logged source label; the logged body has the BODY tags
                // stripped.
                FrmSendMail frm = new FrmSendMail("guest@example.com", "תדפיס קבלה", "<BODY>מצורפת קבלה</BODY>", 7, attachment, 5);
                OpenFormatTests.CloseModalsWhile(() => Click(frm, "cmdSend_Click"), frm);
                Assert.True(frm.EmailSent());
                Assert.Contains("BravoRoDoc" + port + ".pdf", File.ReadAllText(Directory.GetFiles(box).Single()));
                DataRow sent = db.GetSendHistoryForCustomer(7).Tables[0].Rows[0];
                Assert.Equal("קבלה", sent[3]);
                Assert.Equal("מצורפת קבלה", sent[5]);
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
            }
        }
    }
}
