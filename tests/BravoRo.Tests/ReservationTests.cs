/*
 * Drives FrmReservation and FrmVacancyCtrl through their private fields and handlers, reached by
 * reflection with the Get and Call helpers of TestDb, on a fresh database with two units. Handlers
 * that open modal windows block until the window is closed. Dialogs runs a Windows Forms timer
 * whose ticks still fire inside those modal loops, so it records and answers each window. After
 * every save, the tests wait for the form's website background worker, then check the stored rows
 * through clsDBLayer. Some tests start a helper script as a local server and assert on what it
 * received.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using Mono.Data.Sqlite;
using Xunit;
using static BravoRo.Tests.TestDb;

namespace BravoRo.Tests
{
    /// <summary>
    /// Reservations and the occupancy calendar, driven through the forms' own handlers as the program joins them.
    /// </summary>
    public class ReservationTests
    {
        /// <summary>
        /// Instance non-public members: form fields, private handlers, and the protected mouse
        /// methods of Control.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Answers the modal windows a handler opens: message boxes get Answer (their text is kept in Seen),
        /// other dialogs go to Handle (posted, so that the boxes it opens are answered too), or are cancelled.
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// This timer ticks on the UI thread's message loop, including the nested loop of
            /// ShowDialog, so it can act while a handler is blocked in a modal window.
            /// </summary>
            private readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer();
            /// <summary>
            /// Remembers handled forms, because a form stays open and visible for a while after it
            /// is answered or posted to Handle; without this it would be handled again on the next
            /// tick.
            /// </summary>
            private readonly HashSet<Form> m_Done = new HashSet<Form>();
            /// <summary>
            /// Message-box texts and dialog type names, in the order the windows appeared; tests
            /// compare the whole sequence or the last entry.
            /// </summary>
            public readonly List<string> Seen = new List<string>();
            public DialogResult Answer = DialogResult.Yes;
            public Action<Form> Handle;

            public Dialogs()
            {
                m_Timer.Interval = 100;
                m_Timer.Tick += Tick;
                m_Timer.Start();
            }

            private void Tick(object sender, EventArgs e)
            {
                // The list is snapshotted with ToArray, so forms closing as they are answered do
                // not change OpenForms while it is being enumerated.
                foreach (Form frm in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !m_Done.Contains(f)).ToArray())
                {
                    m_Done.Add(frm);
                    // A msgbox_text field marks the program's message-box form; any other modal
                    // form is logged by its type name.
                    FieldInfo text = frm.GetType().GetField("msgbox_text", Private);
                    Seen.Add(text == null ? frm.GetType().Name : (string)text.GetValue(frm));
                    if (text != null)
                        frm.DialogResult = Answer;
                    else if (Handle != null)
                        frm.BeginInvoke(Handle, frm);
                    else
                        frm.DialogResult = DialogResult.Cancel;
                }
            }

            public void Dispose()
            {
                // Once disposed, modal windows are no longer answered. This is why every call that
                // opens a dialog is made inside a using block.
                m_Timer.Dispose();
            }
        }

        private static void Click(object frm, string handler)
        {
            // A null sender, as the handlers are invoked directly rather than raised by a control.
            Call(frm, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// A fresh database with two units (400/600 and 300/500 a night), a sale item at 50 and the trial flag set as the start sets it.
        /// </summary>
        private static clsDBLayer NewDb()
        {
            TestDb.NewDataFolder();
            clsDBLayer db = new clsDBLayer();
            // The trial flag caps the stored bookings; the trial test relies on it.
            db.IsTrial = true;
            db.InsertUnitData(1, "בקתת האלון", "", "", 4, true, true, false, 400, 600);
            db.InsertUnitData(2, "בקתת הזית", "", "", 2, false, false, false, 300, 500);
            db.InsertSaleItemEntry(10, "ארוחת בוקר", 0);
            // Price dates are given as day/month/year strings.
            db.InsertItemPriceEntry(1, "01/01/2000", "31/12/2099", 50, "");
            return db;
        }

        /// <summary>
        /// The next Wednesday at least a week away: three nights from it are one weekday and two weekend nights.
        /// </summary>
        private static DateTime NextWednesday()
        {
            DateTime day = DateTime.Today.AddDays(7);
            // A worked example: today is Monday, so day is next Monday (1), and (3 - 1 + 7) % 7 =
            // 2 gives the Wednesday 9 days away. If day is already Wednesday the result is 0, so
            // the answer is always 7 to 13 days ahead. For unit 1, three nights cost 400 + 600 +
            // 600 = 1600.
            return day.AddDays(((int)DayOfWeek.Wednesday - (int)day.DayOfWeek + 7) % 7);
        }

        /// <summary>
        /// A new booking as the user fills it in: the customer, the dates and the unit (its ID) checked in the list.
        /// </summary>
        private static FrmReservation NewBooking(clsDBLayer db, DateTime arrival, int nights, int unit, string lastName)
        {
            FrmReservation frm = new FrmReservation(ref db);
            Get<TextBox>(frm, "txtLastName").Text = lastName;
            Get<TextBox>(frm, "txtFirstName").Text = "דנה";
            Get<TextBox>(frm, "txtCell").Text = "050-1234567";
            Get<TextBox>(frm, "txtEmail").Text = "guest@example.com";
            // Setting the pickers runs the form's date handlers, which reprice the stay at once.
            // The test below reads the price straight after.
            Get<DateTimePicker>(frm, "dtArrival").Value = arrival;
            Get<DateTimePicker>(frm, "dtDeparture").Value = arrival.AddDays(nights);
            CheckedListBox units = Get<CheckedListBox>(frm, "lstUnits");
            // Units are matched by the ID their list item carries, not by name. For an unknown ID,
            // FindIndex gives -1 and SetItemChecked throws.
            int index = units.Items.Cast<ComboBoxItem>().ToList().FindIndex(u => u.GetData() == unit.ToString());
            units.SetItemChecked(index, true);
            // The unit is both checked and selected.
            units.SelectedIndex = index;
            return frm;
        }

        /// <summary>
        /// Saves through the toolbar button (the print choice is cancelled) and waits for the website worker.
        /// </summary>
        private static int Save(FrmReservation frm, Dialogs dialogs)
        {
            // The dialogs argument is not used here; it only has to be alive so the print choice
            // opened by the save is cancelled.
            Click(frm, "BtnReservationSave_Click");
            WaitForWebsite(frm);
            // The ID is read back from the form's field; it stays -1 when the save is refused, as
            // in the trial test.
            return Get<int>(frm, "m_ReservationID");
        }

        private static void WaitForWebsite(FrmReservation frm)
        {
            BackgroundWorker worker = Get<BackgroundWorker>(frm, "UpdateWebsiteBGW");
            while (worker.IsBusy)
            {
                // DoEvents lets the worker's completion, and any box it opens, be handled on this
                // thread while the test waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static int SavedBooking(clsDBLayer db, DateTime arrival, int nights, int unit, string lastName)
        {
            using (Dialogs dialogs = new Dialogs())
            {
                return Save(NewBooking(db, arrival, nights, unit, lastName), dialogs);
            }
        }

        private static void ChoosePayment(FrmReservation frm, int row, string code)
        {
            // A click on column 1 of a payment row is expected to open the MnuPaymentsList menu.
            Call(frm, "PaymentsGrid_CellContentClick", null, new DataGridViewCellEventArgs(1, row));
            ContextMenuStrip menu = Get<ContextMenuStrip>(frm, "MnuPaymentsList");
            // The menu item is picked by its Tag, which holds the payment code; First throws if no
            // item has that code.
            ToolStripItem item = menu.Items.Cast<ToolStripItem>().First(i => (string)i.Tag == code);
            // The menu is closed before its item handler is invoked, as a real click would do.
            menu.Close();
            Call(frm, "MnuPaymentsList_ItemClicked", menu, new ToolStripItemClickedEventArgs(item));
        }

        [Fact]
        public void SavedBookingPostsTheFreeUnitsToTheWebsiteWithTheCustomerCodeAlone()
        {
            clsDBLayer db = NewDb();
            db.UpdateSendSettings(2, "G-17", "", "", "");
            // The port of WebsiteOccupancyURL in the tests' App.config.
            int port = 18080;
            string log = Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "website.log");
            // The server script writes every request it receives to the log file; it is killed in
            // the finally block even when the save fails.
            Process server = StartServer("website_server.py", port + " \"" + log + "\"", port);
            try
            {
                SavedBooking(db, NextWednesday(), 2, 1, "לוי");
                // One more pass of the message loop, after the worker has finished.
                Application.DoEvents();
            }
            finally
            {
                server.Kill();
            }
            // The posted JSON holds the bare code "G-17" as the user. A two-night booking of unit
            // 1 from the arrival date leaves one of the two units free that day.
            Assert.Contains("\"user\": \"G-17\", \"days\": [{\"date\": \"" + NextWednesday().ToString("yyyy-MM-dd") + "\", \"free\": 1}", File.ReadAllText(log));
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "צימריסט");
        }

        [Fact]
        public void NewBookingIsSavedWithUnitsNightsExtrasPaymentsAndANewCustomer()
        {
            clsDBLayer db = NewDb();
            DateTime arrival = NextWednesday();
            FrmReservation frm = NewBooking(db, arrival, 3, 1, "כהן");
            // 1600 is 400 for Wednesday plus 600 each for Thursday and Friday, the two weekend
            // nights.
            Assert.Equal("1600", Get<NumericTextBox>(frm, "txtPriceForAllNights").Text);

            using (Dialogs dialogs = new Dialogs())
            {
                // The sale-item click opens a picker dialog; Handle double-clicks its first row,
                // choosing the one sale item.
                dialogs.Handle = f => Call(f, "GrdDataList_CellMouseDoubleClick", null, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                Call(frm, "SaleItemsGrid_CellContentClick", null, new DataGridViewCellEventArgs(1, 0));
                DataGridView items = Get<DataGridView>(frm, "SaleItemsGrid");
                items.Rows[0].Cells["Qtty"].Value = "2";
                // Column index 4 is passed as the edited cell, so the quantity of 2 is taken up.
                Call(frm, "SaleItemsGrid_CellEndEdit", null, new DataGridViewCellEventArgs(4, 0));

                ChoosePayment(frm, 0, "-1");
                DataGridView payments = Get<DataGridView>(frm, "PaymentsGrid");
                payments.Rows[0].Cells["Total"].Value = "500";
                // Cash of 500 on the first payment row; index 10 is passed as the edited column.
                Call(frm, "PaymentsGrid_CellEndEdit", null, new DataGridViewCellEventArgs(10, 0));
                dialogs.Handle = f =>
                {
                    // Check details for the code -3 payment: bank, branch, account, check number
                    // and a total of 300, then OK.
                    string[] values = { "12", "345", "678901", "1001", "300" };
                    string[] boxes = { "txtBankNum", "txtBranchNum", "txtAccountNum", "txtCheckNum", "txtTotal" };
                    for (int i = 0; i < boxes.Length; i++)
                        Get<NumericTextBox>(f, boxes[i]).Text = values[i];
                    Click(f, "cmdOK_Click");
                };
                ChoosePayment(frm, 1, "-3");
                // 1600 for the nights plus 2 × 50 for the extra gives 1700. 1700 - 500 - 300
                // leaves 900 to pay.
                Assert.Equal("1700.00", Get<NumericTextBox>(frm, "txtReservationTotal").Text);
                Assert.Equal("900.00", Get<NumericTextBox>(frm, "txtLeftToPay").Text);

                // With Handle cleared, the print choice that the save opens is cancelled.
                dialogs.Handle = null;
                int id = Save(frm, dialogs);
                // The exact sequence shows that no message box appeared during the whole booking.
                Assert.Equal(new[] { "FrmCustomerSearch", "FrmCheckDetails", "FrmGetPrintChoice" }, dialogs.Seen);

                DataRow res = db.GetReservationData(id).Tables[0].Rows[0];
                Assert.Equal(arrival, res["ArrivalDate"]);
                Assert.Equal(1600.0, Convert.ToDouble(res["SumForNights"]));
                Assert.Equal("1", db.GetReservationUnits(id).Tables[0].Rows[0][0].ToString());
                DataRow extra = db.GetReservationSaleItems(id).Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal("ארוחת בוקר", extra["ItemDesc"]);
                Assert.Equal(2.0, Convert.ToDouble(extra["Qtty"]));
                // Payments are sorted by descending PaymentID, and the expected arrays follow that
                // order.
                DataRow[] paid = db.GetReservationPayments(id).Tables[0].Select("", "PaymentID Desc");
                Assert.Equal(new[] { "מזומן", "המחאה" }, paid.Select(p => p["PayDesc"].ToString()));
                Assert.Equal(new[] { 500.0, 300.0 }, paid.Select(p => Convert.ToDouble(p["Sum"])));
                Assert.Equal("12/345/678901/1001", paid[1]["BankNumber"] + "/" + paid[1]["BranchNumber"] + "/" + paid[1]["AccountNumber"] + "/" + paid[1]["PaymentNumber"]);
                // The customer did not exist before; the save created it from the names and phone
                // typed into the form.
                DataRow cust = db.GetCustomerData(Convert.ToInt32(res["CustomerID"])).Tables[0].Rows[0];
                Assert.Equal("כהן", cust["LastName"]);
                Assert.Equal("050-1234567", cust["CellNumber"]);
            }
        }

        [Fact]
        public void SavedBookingOpensAgainWithItsDetails()
        {
            clsDBLayer db = NewDb();
            DateTime arrival = NextWednesday();
            int id = SavedBooking(db, arrival, 2, 2, "לוי");

            FrmReservation frm = new FrmReservation(ref db, id);
            Assert.Equal(id.ToString(), Get<TextBox>(frm, "txtOrderNumber").Text);
            Assert.Equal("לוי", Get<TextBox>(frm, "txtLastName").Text);
            // On a stored booking, the last-name box is read only.
            Assert.False(Get<TextBox>(frm, "txtLastName").Enabled);
            Assert.Equal(arrival.AddDays(2), Get<DateTimePicker>(frm, "dtDeparture").Value);
            Assert.Equal(2m, Get<NumericUpDown>(frm, "txtNights").Value);
            Assert.Equal("בקתת הזית", Get<CheckedListBox>(frm, "lstUnits").CheckedItems.Cast<object>().Single().ToString());
            // Unit 2 for Wednesday and Thursday: 300 + 500 = 800.
            Assert.Equal("800", Get<NumericTextBox>(frm, "txtPriceForAllNights").Text);
            Assert.Equal("עדכון הזמנה קיימת", Get<Label>(frm, "lblReservationStatus").Text);
        }

        [Fact]
        public void DatesChangedRepriceTheStayAndDropAUnitThatIsTaken()
        {
            clsDBLayer db = NewDb();
            DateTime arrival = NextWednesday();
            int id = SavedBooking(db, arrival, 3, 1, "לוי");
            // The second booking holds unit 1 from arrival + 5, leaving a gap after the first
            // booking's three nights.
            SavedBooking(db, arrival.AddDays(5), 2, 1, "פרץ");

            FrmReservation frm = new FrmReservation(ref db, id);
            using (Dialogs dialogs = new Dialogs())
            {
                Get<DateTimePicker>(frm, "dtDeparture").Value = arrival.AddDays(4);
                // Four nights, Wednesday to Saturday, with Saturday also priced as a weekend
                // night: 400 + 3 × 600 = 2200. Departure at arrival + 4 does not reach the second
                // booking.
                Assert.Equal("2200", Get<NumericTextBox>(frm, "txtPriceForAllNights").Text);
                Save(frm, dialogs);
                DataRow res = db.GetReservationData(id).Tables[0].Rows[0];
                Assert.Equal(arrival.AddDays(4), res["DepartureDate"]);
                Assert.Equal(2200.0, Convert.ToDouble(res["SumForNights"]));

                // Departure at arrival + 6 overlaps the other booking's night at arrival + 5, so
                // the form unchecks unit 1 and warns in a box that Dialogs answers.
                Get<DateTimePicker>(frm, "dtDeparture").Value = arrival.AddDays(6);
                Assert.StartsWith("שימו לב: יחידת אירוח שסומנה כמוזמנת הוסרה", dialogs.Seen.Last());
                Assert.Empty(Get<CheckedListBox>(frm, "lstUnits").CheckedItems);
            }
        }

        [Fact]
        public void CancellationChargesTheFeeOnlyWhenTheClearingApprovesIt()
        {
            clsDBLayer db = NewDb();
            DateTime arrival = NextWednesday();
            int[] ids = new int[2];
            for (int i = 0; i < 2; i++)
            {
                FrmReservation booking = NewBooking(db, arrival, 2, i + 1, "לוי");
                Get<NumericTextBox>(booking, "txtCancelationFee").Text = "200";
                Get<TextBox>(booking, "txtCreditCardForCancelation").Text = "4580123412341234";
                Get<MaskedTextBox>(booking, "txtCreditCardValidityDateForCancelation").Text = "1230";
                Get<NumericTextBox>(booking, "txtCardHolderCVVForCancelation").Text = "123";
                using (Dialogs dialogs = new Dialogs())
                {
                    ids[i] = Save(booking, dialogs);
                }
            }
            // The stored card number and CVV start with "X" instead of the digits typed in.
            Assert.StartsWith("X", db.GetReservationData(ids[0]).Tables[0].Rows[0]["CreditCardNumberForCancelation"].ToString());
            Assert.StartsWith("X", db.GetReservationData(ids[0]).Tables[0].Rows[0]["CreditCardCVVForCancelation"].ToString());

            using (Dialogs dialogs = new Dialogs())
            {
                FrmReservation frm = new FrmReservation(ref db, ids[0]);
                // Saved and at once cancelled: the cancel's save finds the website worker still busy.
                Click(frm, "BtnReservationSave_Click");
                Click(frm, "BtnReservationCancel_Click");
                WaitForWebsite(frm);
                // No unexpected-error box may appear, although the cancel starts while the save's
                // worker is still running.
                Assert.DoesNotContain(dialogs.Seen, s => s.StartsWith("חלה תקלה בלתי צפויה"));
                // No approval is set yet, so the fee charge fails. The default Yes answer to the
                // following question cancels the booking anyway.
                Assert.Contains("חיוב דמי הביטול נכשל\nהאם לבטל הזמנה בכל זאת?", dialogs.Seen);
                Assert.Equal("ההזמנה בוטלה במערכת בהצלחה", dialogs.Seen.Last());

                // Only a charge with this card, validity and amount is approved; the null reset in
                // finally keeps the approval from reaching other tests.
                ZCredit.FrmMain.SetApprovalForTests("4580123412341234", "1230", "200");
                try
                {
                    frm = new FrmReservation(ref db, ids[1]);
                    Click(frm, "BtnReservationCancel_Click");
                    WaitForWebsite(frm);
                }
                finally
                {
                    ZCredit.FrmMain.SetApprovalForTests(null, null, null);
                }
            }
            DataRow refused = db.GetReservationData(ids[0]).Tables[0].Rows[0];
            DataRow charged = db.GetReservationData(ids[1]).Tables[0].Rows[0];
            Assert.Equal(new object[] { true, false }, new[] { refused["ReservationCanceled"], refused["CancelationFeeCharged"] });
            Assert.Equal(new object[] { true, true }, new[] { charged["ReservationCanceled"], charged["CancelationFeeCharged"] });
            // Both bookings are cancelled, so both units are available on those dates again; -1 is
            // passed as the last argument.
            Assert.Equal(2, db.GetAvailableUnits(arrival.ToString(), arrival.AddDays(2).ToString(), -1).Tables[0].Rows.Count);
            FrmReservation reopened = new FrmReservation(ref db, ids[1]);
            Assert.Contains("דמי ביטול נגבו", Get<GroupBox>(reopened, "grpCancelationFee").Text);
            Assert.Equal("123", Get<NumericTextBox>(reopened, "txtCardHolderCVVForCancelation").Text);
            // The assertions after it show that clearing the form leaves the card box with no Tag
            // and editable again.
            Call(reopened, "ClearReservationData");
            Assert.Null(Get<TextBox>(reopened, "txtCreditCardForCancelation").Tag);
            Assert.False(Get<TextBox>(reopened, "txtCreditCardForCancelation").ReadOnly);
        }

        [Fact]
        public void PaidBookingIsNotCancelled()
        {
            clsDBLayer db = NewDb();
            FrmReservation frm = NewBooking(db, NextWednesday(), 2, 1, "לוי");
            using (Dialogs dialogs = new Dialogs())
            {
                ChoosePayment(frm, 0, "-1");
                Get<DataGridView>(frm, "PaymentsGrid").Rows[0].Cells["Total"].Value = "100";
                Call(frm, "PaymentsGrid_CellEndEdit", null, new DataGridViewCellEventArgs(10, 0));
                // Once a payment has been taken, the cancel below is refused with a box, and the
                // stored row stays uncancelled.
                int id = Save(frm, dialogs);
                Click(frm, "BtnReservationCancel_Click");
                Assert.StartsWith("לא ניתן לבטל הזמנה כיון שהלקוח חויב", dialogs.Seen.Last());
                Assert.Equal(false, db.GetReservationData(id).Tables[0].Rows[0]["ReservationCanceled"]);
            }
        }

        [Fact]
        public void PermanentDeleteRemovesTheBookingEverywhere()
        {
            clsDBLayer db = NewDb();
            FrmReservation frm = NewBooking(db, NextWednesday(), 2, 1, "לוי");
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.Handle = f => Call(f, "GrdDataList_CellMouseDoubleClick", null, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                Call(frm, "SaleItemsGrid_CellContentClick", null, new DataGridViewCellEventArgs(1, 0));
                dialogs.Handle = null;
                int id = Save(frm, dialogs);
                // The private CancelReservation is called with true on a freshly opened copy; its
                // bool result must be true. The booking, its units and its sale items must all be
                // gone.
                Assert.True((bool)Call(new FrmReservation(ref db, id), "CancelReservation", true));
                Assert.Empty(db.GetReservationData(id).Tables[0].Rows);
                Assert.Empty(db.GetReservationUnits(id).Tables[0].Rows);
                Assert.Empty(db.GetReservationSaleItems(id).Tables[0].Rows);
            }
        }

        [Fact]
        public void TrialRefusesNewAndEditedBookingsOnceElevenAreStored()
        {
            clsDBLayer db = NewDb();
            for (int i = 0; i < 10; i++)
            {
                int seeded = -1;
                // Ten bookings are stored straight through the data layer, bypassing the form, to
                // bring the count close to the limit.
                db.SaveReservationData(ref seeded, "null", "", DateTime.Today, DateTime.Today.AddDays(1), 1, 0, 0, "", "", "", "", "", "", "", "", "", "0", "0", "0", -1);
            }
            DateTime arrival = NextWednesday();
            int eleventh = SavedBooking(db, arrival, 2, 1, "לוי");
            Assert.NotEqual(-1, eleventh);

            using (Dialogs dialogs = new Dialogs())
            {
                FrmReservation twelfth = NewBooking(db, arrival, 2, 2, "פרץ");
                // The twelfth is refused and its ID stays -1. Editing the eleventh is refused as
                // well, so the limit box appears twice.
                Assert.Equal(-1, Save(twelfth, dialogs));
                FrmReservation edited = new FrmReservation(ref db, eleventh);
                Get<DateTimePicker>(edited, "dtDeparture").Value = arrival.AddDays(3);
                Save(edited, dialogs);
                Assert.Equal(2, dialogs.Seen.Count(s => s.StartsWith("הגעתם למגבלת כמות ההזמנות")));
            }
            Assert.Equal(11, db.GetDocsAmount("Reservations"));
            // The refused edit left the stored departure at arrival + 2.
            Assert.Equal(arrival.AddDays(2), db.GetReservationData(eleventh).Tables[0].Rows[0]["DepartureDate"]);
        }

        [Fact]
        public void ConfirmationEmailCarriesThePrintedReservation()
        {
            clsDBLayer db = NewDb();
            // A free local port and a fresh mailbox folder keep this test's mail apart from any
            // other run.
            int port = FreePort();
            string box = Path.Combine(Path.GetTempPath(), "BravoRoTests", Guid.NewGuid().ToString("N"));
            // The host is given as address:port, and the last value is the sender address.
            db.UpdateSendSettings(0, "office", "secret", "127.0.0.1:" + port, "office@example.com");
            FrmReservation frm = NewBooking(db, NextWednesday(), 2, 1, "לוי");
            Process server = StartServer("smtp_server.py", port + " \"" + box + "\"", port);
            try
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    int id = Save(frm, dialogs);
                    Call(frm, "SendConfirmationEmail", id);
                    Assert.Equal("הדואר האלקטרוני נשלח בהצלחה!", dialogs.Seen.Last());

                    Get<TextBox>(frm, "txtEmail").Text = "guest@";
                    Call(frm, "SendConfirmationEmail", id);
                    // The malformed address is rejected before anything is sent, so the mailbox
                    // below holds exactly one message.
                    Assert.StartsWith("הכתובת למשלוח הדואר האלקטרוני אינה תקינה", dialogs.Seen.Last());
                }
                string mail = File.ReadAllText(Directory.GetFiles(box).Single());
                Assert.Contains("guest@example.com", mail);
                // The message carries a PDF attachment, the printed reservation.
                Assert.Contains("application/pdf", mail);
                DataRow sent = db.GetSendHistoryForCustomer(Convert.ToInt32(Get<NumericTextBox>(frm, "txtClientID").Text)).Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal("הזמנה", sent[3]);
                Assert.Contains("שלום רב", sent[5].ToString());
            }
            finally
            {
                server.Kill();
                // Waiting for the exit makes sure the server is gone before the next test starts.
                server.WaitForExit();
            }
        }

        [Fact]
        public void ConfirmationSmsGoesToAGoodNumberOnly()
        {
            clsDBLayer db = NewDb();
            db.UpdateSendSettings(1, "zimmer", "secret", "", "0501112222");
            string outbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmsOutbox.txt");
            // Sent messages are appended to this file, so it is deleted first so that Single
            // counts only this test's message.
            File.Delete(outbox);
            FrmReservation frm = NewBooking(db, NextWednesday(), 2, 1, "לוי");
            using (Dialogs dialogs = new Dialogs())
            {
                int id = Save(frm, dialogs);
                Call(frm, "SendConfirmationSMS", id);
                Assert.Equal("הודעת ה SMS נשלחה בהצלחה!", dialogs.Seen.Last());

                Get<TextBox>(frm, "txtCell").Text = "12";
                Call(frm, "SendConfirmationSMS", id);
                Assert.EndsWith("מספר הטלפון שהוזן שגוי או אינו קיים", dialogs.Seen.Last());
            }
            string sent = File.ReadAllLines(outbox).Single();
            // Each outbox line is tab-separated. The sender from the settings is followed by the
            // guest's cell number with its dash removed, then the message text.
            Assert.Contains("\t0501112222\t0501234567\tהזמנתכם לתאריכים:", sent);
            DataRow logged = db.GetSendHistoryForCustomer(Convert.ToInt32(Get<NumericTextBox>(frm, "txtClientID").Text)).Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("SMS", logged[2]);
        }

        [Fact]
        public void InvoiceReceiptIsMadeFromThePaidBooking()
        {
            clsDBLayer db = NewDb();
            FrmReservation frm = NewBooking(db, NextWednesday(), 2, 1, "לוי");
            using (Dialogs dialogs = new Dialogs())
            {
                ChoosePayment(frm, 0, "-1");
                Get<DataGridView>(frm, "PaymentsGrid").Rows[0].Cells["Total"].Value = "1000";
                Call(frm, "PaymentsGrid_CellEndEdit", null, new DataGridViewCellEventArgs(10, 0));
                dialogs.Handle = f =>
                {
                    // Only the invoice-receipt dialog is saved; every other dialog, such as the
                    // print choice, is cancelled.
                    if (f is FrmInvoiceReceipt)
                        Click(f, "cmdSave_Click");
                    else
                        f.DialogResult = DialogResult.Cancel;
                };
                // The generate handler also saves the booking, so its ID is read from the form
                // afterwards.
                Click(frm, "BtnGenerateInvoice_Click");
                WaitForWebsite(frm);
                int id = Get<int>(frm, "m_ReservationID");
                int doc = Get<int>(frm, "m_InvoiceID");
                Assert.Equal("חשבונית מס/קבלה שמספרה: " + doc + ", הופקה בהצלחה!", dialogs.Seen.Last());
                Assert.Equal(doc, db.GetReservationData(id).Tables[0].Rows[0]["InvoiceID"]);
                // After generation, the same button leads to viewing the document instead.
                Assert.Equal("צפייה בחשבונית", Get<ToolStripButton>(frm, "BtnGenerateInvoice").Text);
                Assert.Equal(1, db.GetDocsAmount("InvoiceReceipt"));
            }
        }

        [Fact]
        public void CalendarShowsUnitsAndABarPerBookedUnitAndMarksHolidays()
        {
            clsDBLayer db = NewDb();
            DateTime arrival = NextWednesday();
            int first = SavedBooking(db, arrival, 2, 1, "לוי");
            int second = SavedBooking(db, arrival.AddDays(1), 3, 2, "פרץ");
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "Z-Manager.mdb")))
            {
                con.Open();
                // Two holiday rows: one from today with no end date, and one from today + 2 to
                // today + 3.
                new SqliteCommand("Insert Into [HostingLimitationDates] ([FromDate],[ToDate],[LimitationDescription],[Active],[IsHoliday]) Values ('" +
                    DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss") + "',Null,'ללא סיום',1,1), ('" +
                    DateTime.Today.AddDays(2).ToString("yyyy-MM-dd HH:mm:ss") + "','" + DateTime.Today.AddDays(3).ToString("yyyy-MM-dd HH:mm:ss") + "','פסח',1,1)", con).ExecuteNonQuery();
            }

            FrmVacancyCtrl frm;
            using (Dialogs dialogs = new Dialogs())
            {
                frm = new FrmVacancyCtrl(ref db, -1);
                // Building the form must open no box, even with the open-ended holiday row.
                Assert.Empty(dialogs.Seen);
            }
            frm.Show();
            SchedulerControl sched = Get<SchedulerControl>(frm, "SchedVacancy");
            Assert.Equal(new[] { "בקתת האלון", "בקתת הזית" }, sched.Storage.Resources.Items.Select(r => r.Caption));
            // Each bar carries the booking ID as StatusId, the unit as ResourceId, the last and
            // first names as its subject, and the departure date as its end.
            Assert.Equal(new[] { first + "/1/לוי דנה/" + arrival.AddDays(2), second + "/2/פרץ דנה/" + arrival.AddDays(4) },
                sched.Storage.Appointments.Items.OrderBy(a => a.StatusId).Select(a => a.StatusId + "/" + a.ResourceId + "/" + a.Subject + "/" + a.End));
            using (Bitmap shot = new Bitmap(sched.Width, sched.Height))
            {
                sched.DrawToBitmap(shot, new Rectangle(0, 0, sched.Width, sched.Height));
                // The calendar is assumed to start today, with 48-pixel day columns after a
                // 130-pixel unit column. Column 2 (today + 2) must be tinted MistyRose, and column
                // 3 (today + 3, the range's ToDate) must not be.
                Assert.Equal(Color.MistyRose.ToArgb(), shot.GetPixel(130 + 2 * 48 + 3, 22).ToArgb());
                Assert.NotEqual(Color.MistyRose.ToArgb(), shot.GetPixel(130 + 3 * 48 + 3, 22).ToArgb());
            }
            frm.Close();
        }

        [Fact]
        public void CalendarSelectionOpensANewBookingForThoseDatesAndUnit()
        {
            clsDBLayer db = NewDb();
            FrmVacancyCtrl frm = new FrmVacancyCtrl(ref db, -1);
            frm.Show();
            SchedulerControl sched = Get<SchedulerControl>(frm, "SchedVacancy");
            // Below a 54-pixel header, the two unit rows share the rest of the height, each at
            // least 20 pixels; the point 10 pixels into the second row lies on unit 2.
            int rowHeight = Math.Max(20, (sched.ClientSize.Height - 54) / 2);
            Point from = new Point(130 + 3 * 48 + 10, 54 + rowHeight + 10), to = new Point(from.X + 48, from.Y);
            // These are protected Control methods, so they are invoked by reflection; the call
            // dispatches to the scheduler's own overrides.
            MethodInfo mouse = typeof(Control).GetMethod("OnMouseDown", Private);
            mouse.Invoke(sched, new object[] { new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0) });
            // A drag from column 3 to column 4 selects two days, today + 3 and today + 4.
            typeof(Control).GetMethod("OnMouseMove", Private).Invoke(sched, new object[] { new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0) });
            typeof(Control).GetMethod("OnMouseUp", Private).Invoke(sched, new object[] { new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0) });
            Assert.True(Get<Glass.GlassButton>(frm, "cmdMakeReservation").Visible);

            string opened = null;
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.Handle = f =>
                {
                    // The booking form that opens is read and then closed by Handle, so the click
                    // handler returns.
                    opened = Get<DateTimePicker>(f, "dtArrival").Value + "/" + Get<NumericUpDown>(f, "txtNights").Value + "/" +
                        Get<CheckedListBox>(f, "lstUnits").CheckedItems.Cast<object>().Single() + "/" + Get<NumericTextBox>(f, "txtPriceForAllNights").Text;
                    f.Close();
                };
                Click(frm, "cmdMakeReservation_Click");
            }
            DateTime arrival = DateTime.Today.AddDays(3);
            // Thursday, Friday and Saturday count as weekend nights, since Sunday is 0. Unit 2
            // costs 300 a night plus 200 more on a weekend night; when today + 3 is a Thursday,
            // the price is 600 + 400 = 1000.
            int weekend = Enumerable.Range(0, 2).Count(d => arrival.AddDays(d).DayOfWeek >= DayOfWeek.Thursday);
            Assert.Equal(arrival + "/2/בקתת הזית/" + (600 + 200 * weekend), opened);
        }
    }
}
