/*
 * Shows unit reservations on a scheduler timeline, one row per unit, and lets the user pick a date
 * range on a unit to start a new reservation or pick an existing reservation to update it. The
 * constructor sets the working week, the holidays and the row colour schemas. The Load handler
 * then fills the two dataset tables that the designer binds to the scheduler storage as resources
 * and appointments. Each mouse release re-checks the selection to show or hide the labels and
 * buttons. A double-click or the update button opens the reservation form by the appointment's
 * StatusId, which the storage maps to the reservation id. Opening either form closes this one
 * first and hands it the shared database layer and customer id.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraScheduler;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler.UI;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler.Drawing;
using System.Drawing.Text;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace BravoRo
{
    public partial class FrmVacancyCtrl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared database layer, used for image paths, holidays and error logging, and passed on
        /// by reference to FrmReservation.
        /// </summary>
        clsDBLayer m_DbLayer;
        /// <summary>
        /// Customer the new reservation is made for; it is handed unchanged to FrmReservation.
        /// </summary>
        int m_custID = -1;
        public FrmVacancyCtrl(ref clsDBLayer dbl, int custID)
        {
            InitializeComponent();
            m_DbLayer = dbl;
            m_custID = custID;
            // Runs before Load, so it configures the view and work days while the data tables are
            // still empty.
            PopulateSched();
        }

        private void PopulateSched()
        {
            SchedVacancy.GoToDate(System.DateTime.Now);
            cmdMakeReservation.Visible = false;
            SetWorkDays();
            SetResourceColorSchemes();
        }

        /// <summary>
        /// Keeps only the scheduler's first and fourth built-in colour schemas, so unit rows
        /// alternate between two colours; at least four schemas must exist or the indexing throws.
        /// </summary>
        private void SetResourceColorSchemes()
        {
            SchedVacancy.Storage.Resources.BeginUpdate();

            DevExpress.XtraScheduler.SchedulerColorSchema schema1 = SchedVacancy.ResourceColorSchemas[0];
            DevExpress.XtraScheduler.SchedulerColorSchema schema2 = SchedVacancy.ResourceColorSchemas[3];
            SchedVacancy.ResourceColorSchemas.Clear();
            SchedVacancy.ResourceColorSchemas.Add(schema1);
            SchedVacancy.ResourceColorSchemas.Add(schema2);
            SchedVacancy.Storage.Resources.EndUpdate();
        }

        /// <summary>
        /// Puts a 50x50 copy of each unit's image file into its resource header; the scaled Bitmap
        /// holds its own pixels, so the loaded original can be disposed at once.
        /// </summary>
        private void SetResourcesPics()
        {
            SchedVacancy.Storage.Resources.BeginUpdate();
            for (int i = 0; i < SchedVacancy.Storage.Resources.Count; i++)
            {
                string path = GetUnitImagePath(Convert.ToInt32(SchedVacancy.Storage.Resources.Items[i].Id));
                if (path != null && path.Length > 0)
                {
                    Resource r = SchedVacancy.Storage.Resources.Items[i];                    
                    Image orig = Image.FromFile(path);
                    Image img = new Bitmap(orig,50,50);
                    orig.Dispose();
                    try
                    {
                        r.Image = img;
                    }
                    catch { }
                }
            }
            // The header image size matches the scaled bitmaps, and LayoutChanged makes the view
            // recompute the headers with the rotated captions.
            SchedVacancy.OptionsView.ResourceHeaders.ImageSize = new System.Drawing.Size(50, 50);
            SchedVacancy.OptionsView.ResourceHeaders.RotateCaption = true;
            SchedVacancy.ActiveView.LayoutChanged();
            SchedVacancy.Storage.Resources.EndUpdate();
        }

        /// <summary>
        /// Returns the first column of the first row for the unit, or null when the layer returns
        /// no dataset or no rows; a database null becomes an empty string through ToString, which
        /// the caller's length check skips.
        /// </summary>
        private string GetUnitImagePath(int Id)
        {
            System.Data.DataSet imgSet = m_DbLayer.GetUnitImagePath(Id);
            if (imgSet == null)
            {
                return null;
            }
            if (imgSet.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            return imgSet.Tables[0].Rows[0].ItemArray[0].ToString();
        }

        /// <summary>
        /// The working days and the holidays go into one BeginUpdate/EndUpdate batch, so the
        /// scheduler refreshes once after both are in place.
        /// </summary>
        private void SetWorkDays()
        {
            SchedVacancy.WorkDays.BeginUpdate();
            SchedVacancy.WorkDays.Clear();
            //Create work week added to the scheduler.
            SchedVacancy.WorkDays.Add(WeekDays.Sunday | WeekDays.Monday | WeekDays.Tuesday | WeekDays.Wednesday);
            //Highlight holidays
            AddHolidays();
            SchedVacancy.WorkDays.EndUpdate();
        }

        /// <summary>
        /// Rows hold the start date in column 1, the end date in column 2 and the name in column 3;
        /// rows missing either date are skipped. Any exception is logged and reported, and holidays
        /// added before the failure stay in place.
        /// </summary>
        private void AddHolidays()
        {
            try
            {
                DataSet holidaySet = m_DbLayer.GetHolidays();
                if (holidaySet == null)
                {
                    return;
                }
                if (holidaySet.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < holidaySet.Tables[0].Rows.Count; i++)
                {
                    if ((holidaySet.Tables[0].Rows[i].ItemArray[1] != DBNull.Value) && (holidaySet.Tables[0].Rows[i].ItemArray[2] != DBNull.Value))
                    {
                        DateTime StartDate = Convert.ToDateTime(holidaySet.Tables[0].Rows[i].ItemArray[1]);
                        DateTime EndDate = Convert.ToDateTime(holidaySet.Tables[0].Rows[i].ItemArray[2]);
                        string hName="";
                        if (holidaySet.Tables[0].Rows[i].ItemArray[3] != null)
                        {
                            hName = holidaySet.Tables[0].Rows[i].ItemArray[3].ToString();
                        }
                        TimeSpan ts = EndDate.Subtract(StartDate);
                        // The end date is exclusive. For example, a start on the 10th and an end
                        // on the 13th give ts.Days = 3, so the 10th, 11th and 12th are added. An
                        // end equal to the start adds nothing.
                        for (int j = 0; j <ts.Days; j++)
                        {
                            //AddHoliday can only accept a single day
                            SchedVacancy.WorkDays.AddHoliday(StartDate.AddDays(j), hName);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                m_DbLayer.LogErr(Ex, "From AddHolidays()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת חגים!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The unit index fills the resources and the reservation table fills the appointments,
        /// through the binding sources the designer attached to schedulerStorage1.
        /// </summary>
        private void FrmVacancyCtrl_Load(object sender, EventArgs e)
        {
            this.unitsIndexTableAdapter.Fill(this._Z_SchedDataSet.UnitsIndex);
            this.unitsForReservationTableAdapter.Fill(this._Z_SchedDataSet.UnitsForReservation);

        }

        private void DateNav_Click(object sender, EventArgs e)
        {

        }

        private void btnChooseCustomer_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SchedVacancy_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void SchedVacancy_CustomDrawDayHeader(object sender, CustomDrawObjectEventArgs e)
        {
            // A holiday's day header is drawn in red with the holiday's name under the day.
            DayHeader header = (DayHeader)e.ObjectInfo;
            // The lookup uses exact DateTime equality, so only a header whose start matches the
            // stored holiday date, time included, is custom drawn.
            Holiday holiday = FindHoliday(header.Interval.Start);
            if (holiday == null)
            {
                return;
            }
            StringFormat center = new StringFormat();
            center.Alignment = StringAlignment.Center;
            center.LineAlignment = StringAlignment.Center;
            e.Graphics.FillRectangle(Brushes.MistyRose, e.Bounds);
            e.Graphics.DrawRectangle(Pens.Gray, e.Bounds);
            e.Graphics.DrawString(header.Interval.Start.Day + "\n" + holiday.DisplayName, SchedVacancy.Font, Brushes.DarkRed, e.Bounds, center);
            // Marking the event handled suppresses the default header painting; headers that are
            // not holidays returned earlier and are drawn normally.
            e.Handled = true;
        }

        private void toolTipResInfo_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            // The handler acts only when the hovered object is an appointment. Its title is the
            // appointment Subject, which the storage maps to the customer name.
            AppointmentViewInfo aptViewInfo = (sender as ToolTipController).ActiveObject as AppointmentViewInfo;
            if (aptViewInfo == null)
                return;
            e.IconType = DevExpress.Utils.ToolTipIconType.Hand;
            e.Title = aptViewInfo.Appointment.Subject;
            e.ToolTip = GetCustomDescription(aptViewInfo);
        }
        string GetCustomDescription(AppointmentViewInfo aptViewInfo)
        {
            return "Custom description: " + aptViewInfo.Appointment.Description;
        }

        /// <summary>
        /// Renames the Today and Go To Date items in the default menu and removes the colour,
        /// resource and view items. Any group-by-resource menu is emptied entirely.
        /// </summary>
        private void SchedVacancy_PreparePopupMenu(object sender, PreparePopupMenuEventArgs e)
        {
            if (e.Menu.Id == SchedulerMenuItemId.DefaultMenu)
            {
                e.Menu.GetMenuItemById(SchedulerMenuItemId.Today).Caption = "מעבר להיום";
                e.Menu.GetMenuItemById(SchedulerMenuItemId.GotoDate).Caption = "מעבר לתאריך";
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.SelectColor);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.SelectResource);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.SelectView);
            }
            if (e.Menu.Id == SchedulerMenuItemId.GroupByResource)
            {
                e.Menu.Items.Clear();
            }
        }

        private void SchedVacancy_MouseUp(object sender, MouseEventArgs e)
        {
            CheckForSelectedDates();
        }

        /// <summary>
        /// A selection must span more than one day to offer a new reservation. In day cells,
        /// picking a single cell gives a 1-day interval and hides the controls; picking two cells
        /// gives 2 days and shows them. The update button depends only on whether an appointment is
        /// selected.
        /// </summary>
        private void CheckForSelectedDates()
        {
            try
            {
                TimeSpan ts = SchedVacancy.SelectedInterval.End.Subtract(SchedVacancy.SelectedInterval.Start);
                if (ts.Days <= 1)
                {
                    cmdMakeReservation.Visible = false;
                    lblResDates.Visible = false;
                    lblUnitDesc.Visible = false;
                    lblDatesCaption.Visible = false;
                }
                else
                {
                    cmdMakeReservation.Visible = true;
                    lblResDates.Text = SchedVacancy.SelectedInterval.Start.ToString("dd/MM/yy") + "-" + SchedVacancy.SelectedInterval.End.ToString("dd/MM/yy");
                    // The unit label uses the caption of the currently selected resource row.
                    lblUnitDesc.Text = "יחידה נבחרת: " + SchedVacancy.SelectedResource.Caption;
                    lblResDates.Visible = true;
                    lblUnitDesc.Visible = true;
                    lblDatesCaption.Visible = true;
                }
                if (SchedVacancy.SelectedAppointments.Count > 0)
                {
                    cmdUpdateReservation.Visible = true;
                }
                else
                {
                    cmdUpdateReservation.Visible = false;
                }
            }
            catch (Exception eX)
            {
                m_DbLayer.LogErr(eX, "From CheckForSelectedDates()");
                clsCommonLib.MsgBox("חלה תקלה בבדיקת תאריכים!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
            }

        }

        private void cmdMakeReservation_Click(object sender, EventArgs e)
        {
            LoadReservationInfo(-1);
        }

        /// <summary>
        /// A resID of -1 means a new reservation, built from the selected interval as short date
        /// strings, the selected resource id as the unit and the stored customer. Any other value
        /// opens that existing reservation. In both cases this form closes before the modal dialog
        /// is shown, and the cursor is reset only after the dialog returns.
        /// </summary>
        void LoadReservationInfo(int resID)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            if (resID == -1)
            {
                //New reservation
				int nUnitID = Convert.ToInt32(SchedVacancy.SelectedResource.Id);
				FrmReservation frmNewRes = new FrmReservation(ref m_DbLayer, SchedVacancy.SelectedInterval.Start.ToShortDateString(),
				SchedVacancy.SelectedInterval.End.ToShortDateString(), m_custID, nUnitID);
				this.Close();
				frmNewRes.ShowDialog();
				frmNewRes.Dispose();
			}
            else
            {
                //Update reservation
                FrmReservation frmRes = new FrmReservation(ref m_DbLayer, resID);
                this.Close();
                frmRes.ShowDialog();
                frmRes.Dispose();
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void SchedVacancy_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
            SchedulerHitInfo hitInfo = SchedVacancy.ActiveView.ViewInfo.CalcHitInfo(p, true);
            if (hitInfo.HitTest == SchedulerHitTest.AppointmentContent && SchedVacancy.SelectedAppointments.Count > 0)
            {
                // StatusId carries the reservation id through the storage's Status mapping, and
                // the first selected appointment is the one opened.
                LoadReservationInfo(SchedVacancy.SelectedAppointments[0].StatusId);
            }
        }

        private void cmdUpdateReservation_Click(object sender, EventArgs e)
        {
            // Relies on an appointment being selected; CheckForSelectedDates shows this button
            // only when one is.
            LoadReservationInfo(SchedVacancy.SelectedAppointments[0].StatusId);
        }

        private void BntPrintSchedule_Click(object sender, EventArgs e)
        {
            ShowSchedulerPreview(this.SchedVacancy);
        }

        void ShowSchedulerPreview(SchedulerControl scheduler)
        {
            // IsPrintingAvailable is false when the XtraPrinting library cannot be loaded, so the
            // preview is skipped with an error message.
            if (!scheduler.IsPrintingAvailable)
            {
                clsCommonLib.MsgBox("תקלה בהצגת היומן להדפסה", "שגיאה", MessageBoxIcon.Error);
                return;
            }
            scheduler.ShowPrintPreview();
        }
        void PrintScheduler(SchedulerControl scheduler)
        {
            if (!scheduler.IsPrintingAvailable)
            {
                MessageBox.Show("The 'DevExpress.XtraPrinting.vX.Y.dll' is not found", "Error");
                return;
            }
            scheduler.Print();
        }

        /// <summary>
        /// Scans every work day linearly and returns the first Holiday whose Date equals the given
        /// value, or null when none matches.
        /// </summary>
        Holiday FindHoliday(DateTime date)
        {
            foreach (WorkDay workDay in SchedVacancy.WorkDays)
            {
                if (workDay is Holiday)
                {
                    Holiday day = (Holiday)workDay;
                    if (day.Date == date)
                        return day;
                }
            }
            return null;
        }

        
    }
}
