// Stand-in for the DevExpress XtraScheduler library (commercial, not served): a plain timeline
// control. The storage's resources are the rows and the days the columns; the bound appointments
// are drawn as bars with their subject; non-work days and holidays take the darker colour of the
// row's schema. Dragging over cells selects an interval on one resource, a click on a bar selects
// it, a right click shows the popup menu and a calendar or GoToDate moves the shown days.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler
{
    public enum SchedulerViewType { Timeline }
    public enum SchedulerGroupType { None, Resource }
    public enum UsedAppointmentType { None, All }
    public enum AllowDisplayAppointmentForm { Auto, Always }
    public enum AppointmentTimeVisibility { Auto, Never }
    public enum SchedulerHitTest { None, Cell, AppointmentContent }
    public enum SchedulerMenuItemId { DefaultMenu, Today, GotoDate, SelectColor, SelectResource, SelectView, GroupByResource }

    [Flags]
    public enum WeekDays { Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64 }

    public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);
    public delegate void PreparePopupMenuEventHandler(object sender, PreparePopupMenuEventArgs e);

    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; }
        public DateTime End { get; }
    }

    public class Resource
    {
        public object Id { get; set; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class Appointment
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public object ResourceId { get; set; }
        public int StatusId { get; set; }
    }

    public abstract class WorkDay
    {
    }

    public class WeekWorkDay : WorkDay
    {
        public WeekWorkDay(WeekDays days)
        {
            WeekDays = days;
        }

        public WeekDays WeekDays { get; }
    }

    public class Holiday : WorkDay
    {
        public Holiday(DateTime date, string displayName)
        {
            Date = date;
            DisplayName = displayName;
        }

        public DateTime Date { get; }
        public string DisplayName { get; }
    }

    public class WorkDaysCollection : List<WorkDay>
    {
        public WorkDaysCollection()
        {
            Add(WeekDays.Monday | WeekDays.Tuesday | WeekDays.Wednesday | WeekDays.Thursday | WeekDays.Friday);
        }

        /// <summary>
        /// Empty in this stub, so BeginUpdate and EndUpdate batch nothing; in DevExpress they hold
        /// back change notifications until EndUpdate. Here the collection has no change events, and
        /// each paint calls IsWorkDay, which reads the list as it stands.
        /// </summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }

        public void Add(WeekDays days)
        {
            Add(new WeekWorkDay(days));
        }

        public void AddHoliday(DateTime date, string displayName)
        {
            Add(new Holiday(date, displayName));
        }

        internal bool IsWorkDay(DateTime day)
        {
            WeekDays flag = (WeekDays)(1 << (int)day.DayOfWeek);
            return !this.OfType<Holiday>().Any(h => h.Date.Date == day)
                && this.OfType<WeekWorkDay>().Any(w => (w.WeekDays & flag) != 0);
        }
    }

    public class SchedulerColorSchema
    {
        public SchedulerColorSchema(Color cellLight, Color cell)
        {
            CellLight = cellLight;
            Cell = cell;
        }

        public Color CellLight { get; set; }
        public Color Cell { get; set; }
    }

    // Reads the rows of a bound list (DataTable, DataView, BindingSource) through the mapped
    // field names; a change in the list makes the items be read again.
    public abstract class DataStorageBase<T>
    {
        private object m_DataSource;
        private IList m_List;
        private List<T> m_Items;
        internal event EventHandler Changed;

        public object DataSource
        {
            get { return m_DataSource; }
            set
            {
                if (m_List is IBindingList old)
                    old.ListChanged -= OnListChanged;
                m_DataSource = value;
                m_List = ListBindingHelper.GetList(value) as IList;
                if (m_List is IBindingList list)
                    list.ListChanged += OnListChanged;
                OnListChanged(this, null);
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            m_Items = null;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public List<T> Items
        {
            get
            {
                if (m_Items == null)
                {
                    m_Items = new List<T>();
                    if (m_List != null)
                    {
                        PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(m_List);
                        foreach (object row in m_List)
                        {
                            m_Items.Add(Create(name =>
                            {
                                PropertyDescriptor pd = string.IsNullOrEmpty(name) ? null : props.Find(name, true);
                                object v = pd == null ? null : pd.GetValue(row);
                                return v is DBNull ? null : v;
                            }));
                        }
                    }
                }
                return m_Items;
            }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        protected abstract T Create(Func<string, object> field);
    }

    public class AppointmentMappingInfo
    {
        public string Start { get; set; }
        public string End { get; set; }
        public string Subject { get; set; }
        public string ResourceId { get; set; }
        public string Status { get; set; }
    }

    public class ResourceMappingInfo
    {
        public string Id { get; set; }
        public string Caption { get; set; }
        public string Image { get; set; }
    }

    public class AppointmentStorage : DataStorageBase<Appointment>
    {
        public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();

        protected override Appointment Create(Func<string, object> field)
        {
            object status = field(Mappings.Status);
            return new Appointment
            {
                Start = Convert.ToDateTime(field(Mappings.Start)),
                End = Convert.ToDateTime(field(Mappings.End)),
                Subject = Convert.ToString(field(Mappings.Subject)),
                ResourceId = field(Mappings.ResourceId),
                StatusId = status is int ? (int)status : 0
            };
        }
    }

    public class ResourceStorage : DataStorageBase<Resource>
    {
        public ResourceMappingInfo Mappings { get; } = new ResourceMappingInfo();

        /// <summary>
        /// Empty in this stub, unlike DevExpress, where BeginUpdate and EndUpdate batch resource
        /// changes into one notification. Here each change in the bound list already resets Items
        /// and raises Changed at once.
        /// </summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }

        protected override Resource Create(Func<string, object> field)
        {
            return new Resource
            {
                Id = field(Mappings.Id),
                Caption = Convert.ToString(field(Mappings.Caption)),
                Image = field(Mappings.Image) as Image
            };
        }
    }

    public class SchedulerStorage : Component, ISupportInitialize
    {
        internal event EventHandler Changed;

        public SchedulerStorage(IContainer container)
        {
            container?.Add(this);
            Appointments.Changed += (s, e) => Changed?.Invoke(this, e);
            Resources.Changed += (s, e) => Changed?.Invoke(this, e);
        }

        public AppointmentStorage Appointments { get; } = new AppointmentStorage();
        public ResourceStorage Resources { get; } = new ResourceStorage();
        /// <summary>
        /// Only stored: nothing in this stub reads it, so reminders never fire. In DevExpress this
        /// switch turns reminder alerts on.
        /// </summary>
        public bool EnableReminders { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class SchedulerHitInfo
    {
        public SchedulerHitTest HitTest { get; internal set; }
        internal Resource Resource;
        internal DateTime Day;
        internal Appointment Appointment;
    }

    public class CustomDrawObjectEventArgs : EventArgs
    {
        internal CustomDrawObjectEventArgs(object objectInfo, Graphics graphics, Rectangle bounds)
        {
            ObjectInfo = objectInfo;
            Graphics = graphics;
            Bounds = bounds;
        }

        public object ObjectInfo { get; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
    }

    public class SchedulerPopupMenu : DXPopupMenu
    {
        internal SchedulerPopupMenu(SchedulerMenuItemId id)
        {
            Id = id;
        }

        public SchedulerMenuItemId Id { get; }

        public DXMenuItem GetMenuItemById(SchedulerMenuItemId id)
        {
            return Items.FirstOrDefault(i => Equals(i.Tag, id));
        }

        public void RemoveMenuItem(SchedulerMenuItemId id)
        {
            Items.Remove(GetMenuItemById(id));
        }
    }

    public class PreparePopupMenuEventArgs : EventArgs
    {
        internal PreparePopupMenuEventArgs(SchedulerPopupMenu menu)
        {
            Menu = menu;
        }

        public SchedulerPopupMenu Menu { get; }
    }

    public class TimeRuler
    {
    }

    public class TimeScale
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public string DisplayFormat { get; set; }
    }

    public class TimeScaleYear : TimeScale { }
    public class TimeScaleQuarter : TimeScale { }
    public class TimeScaleMonth : TimeScale { }
    public class TimeScaleWeek : TimeScale { }
    public class TimeScaleDay : TimeScale { }
    public class TimeScaleHour : TimeScale { }
    public class TimeScaleFixedInterval : TimeScale { }

    public class SchedulerViewBase
    {
        internal SchedulerControl Control;

        public bool Enabled { get; set; } = true;

        public SchedulerViewInfoBase ViewInfo
        {
            get { return new SchedulerViewInfoBase(Control); }
        }

        public void LayoutChanged()
        {
            Control.Invalidate();
        }
    }

    public class DayView : SchedulerViewBase
    {
        public List<TimeRuler> TimeRulers { get; } = new List<TimeRuler>();
    }

    public class WorkWeekView : DayView { }
    public class WeekView : SchedulerViewBase { }

    public class TimelineViewAppearance
    {
        public AppearanceObject HeaderCaption { get; } = new AppearanceObject();
        public AppearanceObject ResourceHeaderCaption { get; } = new AppearanceObject();
    }

    /// <summary>
    /// No member of these options is read here, so bars always show just the subject and never the
    /// start or end time, auto height, recurrence or reminder marks. DevExpress applies each of
    /// them.
    /// </summary>
    public class AppointmentDisplayOptions
    {
        public bool AppointmentAutoHeight { get; set; }
        public AppointmentTimeVisibility StartTimeVisibility { get; set; }
        public AppointmentTimeVisibility EndTimeVisibility { get; set; }
        public bool ShowRecurrence { get; set; }
        public bool ShowReminder { get; set; }
        public bool SnapToCells { get; set; }
    }

    public class TimelineView : SchedulerViewBase
    {
        public TimelineViewAppearance Appearance { get; } = new TimelineViewAppearance();
        public AppointmentDisplayOptions AppointmentDisplayOptions { get; } = new AppointmentDisplayOptions();
        public int ResourcesPerPage { get; set; }
        public List<TimeScale> Scales { get; } = new List<TimeScale>();
    }

    public class SchedulerViewRepository
    {
        public DayView DayView { get; } = new DayView();
        public WeekView WeekView { get; } = new WeekView();
        public WorkWeekView WorkWeekView { get; } = new WorkWeekView();
        public TimelineView TimelineView { get; } = new TimelineView();
    }

    public class SchedulerAppearance
    {
        public AppearanceObject Selection { get; } = new AppearanceObject();
    }

    public class SchedulerOptionsBehavior
    {
        public bool ShowRemindersForm { get; set; }
    }

    /// <summary>
    /// Nothing in this stub reads these settings. The control has no dragging, resizing, creating,
    /// editing, copying, deleting or appointment form at all, while DevExpress enforces each
    /// setting.
    /// </summary>
    public class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCopy { get; set; }
        public UsedAppointmentType AllowAppointmentCreate { get; set; }
        public UsedAppointmentType AllowAppointmentDelete { get; set; }
        public UsedAppointmentType AllowAppointmentDrag { get; set; }
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; }
        public UsedAppointmentType AllowAppointmentEdit { get; set; }
        public UsedAppointmentType AllowAppointmentResize { get; set; }
        public UsedAppointmentType AllowInplaceEditor { get; set; }
        public bool AllowAppointmentMultiSelect { get; set; }
        public AllowDisplayAppointmentForm AllowDisplayAppointmentForm { get; set; }
    }

    public class SchedulerOptionsPrint
    {
        /// <summary>
        /// Never read here, so the chosen style changes nothing. DevExpress picks its print layout
        /// from this value.
        /// </summary>
        public SchedulerPrintStyleKind PrintStyle { get; set; }
    }

    public class ResourceHeaderOptions
    {
        public Size ImageSize { get; set; } = new Size(32, 32);
        /// <summary>
        /// Never read: resource captions are always drawn level and centred in the row header,
        /// while DevExpress rotates them when this is set.
        /// </summary>
        public bool RotateCaption { get; set; }
    }

    public class SchedulerOptionsView
    {
        public ResourceHeaderOptions ResourceHeaders { get; } = new ResourceHeaderOptions();
    }

    public class SchedulerControl : Control, ISupportInitialize
    {
        private const int ResWidth = 130, ColWidth = 48, MonthHeight = 20, DayHeight = 34;
        private readonly VScrollBar m_Scroll = new VScrollBar { Dock = DockStyle.Right, Visible = false, LargeChange = 1 };
        private SchedulerStorage m_Storage;
        private DateTime m_Start = DateTime.Today;
        private DateTime? m_Anchor;
        internal event EventHandler DataChanged;

        public SchedulerControl()
        {
            DoubleBuffered = true;
            Views.TimelineView.Control = this;
            m_Scroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(m_Scroll);
            SelectedInterval = new TimeInterval(m_Start, m_Start.AddDays(1));
        }

        public event CustomDrawObjectEventHandler CustomDrawDayHeader;
        public event PreparePopupMenuEventHandler PreparePopupMenu;

        public SchedulerViewType ActiveViewType { get; set; }
        /// <summary>
        /// Never read: rows are always one per resource. With GroupType None, DevExpress shows all
        /// appointments without grouping by resource.
        /// </summary>
        public SchedulerGroupType GroupType { get; set; }
        public SchedulerAppearance Appearance { get; } = new SchedulerAppearance();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public SchedulerOptionsBehavior OptionsBehavior { get; } = new SchedulerOptionsBehavior();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerOptionsPrint OptionsPrint { get; } = new SchedulerOptionsPrint();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public SchedulerViewRepository Views { get; } = new SchedulerViewRepository();
        public ToolTipController ToolTipController { get; set; }
        public WorkDaysCollection WorkDays { get; } = new WorkDaysCollection();
        public TimeInterval SelectedInterval { get; private set; }
        public Resource SelectedResource { get; private set; }
        public List<Appointment> SelectedAppointments { get; } = new List<Appointment>();
        /// <summary>
        /// Always true in this stub. In DevExpress this reports whether the printing library can be
        /// loaded.
        /// </summary>
        public bool IsPrintingAvailable
        {
            get { return true; }
        }

        public List<SchedulerColorSchema> ResourceColorSchemas { get; } = new List<SchedulerColorSchema>
        {
            new SchedulerColorSchema(Color.FromArgb(255, 255, 213), Color.FromArgb(255, 236, 170)),
            new SchedulerColorSchema(Color.FromArgb(220, 235, 255), Color.FromArgb(183, 210, 250)),
            new SchedulerColorSchema(Color.FromArgb(220, 255, 220), Color.FromArgb(180, 235, 180)),
            new SchedulerColorSchema(Color.FromArgb(255, 232, 222), Color.FromArgb(250, 200, 180))
        };

        public SchedulerViewBase ActiveView
        {
            // Always the timeline, whatever ActiveViewType holds. The day, week and work-week
            // views exist only as option holders, and in DevExpress the active view follows
            // ActiveViewType.
            get { return Views.TimelineView; }
        }

        public DateTime Start
        {
            get { return m_Start; }
            set { m_Start = value.Date; Invalidate(); }
        }

        public SchedulerStorage Storage
        {
            get { return m_Storage; }
            set
            {
                m_Storage = value;
                m_Storage.Changed += (s, e) => OnDataChanged();
                OnDataChanged();
            }
        }

        private void OnDataChanged()
        {
            Invalidate();
            DataChanged?.Invoke(this, EventArgs.Empty);
        }

        public void GoToDate(DateTime date)
        {
            Start = date;
        }

        public void ShowPrintPreview()
        {
            new PrintableComponentLink(this).ShowPreview();
        }

        public void Print()
        {
            new PrintableComponentLink(this).Print();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private int HeaderHeight
        {
            get { return (MonthScale != null ? MonthHeight : 0) + DayHeight; }
        }

        /// <summary>
        /// Of all the scales, only the first enabled and visible TimeScaleMonth is read, and it
        /// adds one month header row. Columns are always whole days, and the other scales and their
        /// DisplayFormat change nothing, while DevExpress builds its header rows and columns from
        /// every enabled scale.
        /// </summary>
        private TimeScaleMonth MonthScale
        {
            get { return Views.TimelineView.Scales.OfType<TimeScaleMonth>().FirstOrDefault(s => s.Enabled && s.Visible); }
        }

        private int DaysShown
        {
            get { return Math.Max(1, (ClientSize.Width - ResWidth - (m_Scroll.Visible ? m_Scroll.Width : 0)) / ColWidth + 1); }
        }

        // The visible resources of the current page, and the height of one row.
        private List<Resource> Rows(out int rowHeight)
        {
            List<Resource> all = m_Storage == null ? new List<Resource>() : m_Storage.Resources.Items.Where(r => r.Visible).ToList();
            int perPage = Views.TimelineView.ResourcesPerPage > 0 ? Math.Min(Views.TimelineView.ResourcesPerPage, all.Count) : all.Count;
            m_Scroll.Visible = all.Count > perPage;
            m_Scroll.Maximum = Math.Max(0, all.Count - perPage);
            rowHeight = Math.Max(20, (ClientSize.Height - HeaderHeight) / Math.Max(1, perPage));
            return all.Skip(Math.Min(m_Scroll.Value, m_Scroll.Maximum)).Take(perPage).ToList();
        }

        private int X(DateTime t)
        {
            return ResWidth + (int)Math.Round((t - m_Start).TotalDays * ColWidth);
        }

        // The bars of the shown rows; overlapping appointments of one row are put on lanes.
        private List<KeyValuePair<Rectangle, Appointment>> Bars(List<Resource> rows, int rowHeight)
        {
            List<KeyValuePair<Rectangle, Appointment>> bars = new List<KeyValuePair<Rectangle, Appointment>>();
            int right = ResWidth + DaysShown * ColWidth;
            for (int i = 0; i < rows.Count; i++)
            {
                List<Appointment> apts = m_Storage.Appointments.Items
                    .Where(a => Convert.ToString(a.ResourceId) == Convert.ToString(rows[i].Id))
                    .OrderBy(a => a.Start).ToList();
                List<DateTime> laneEnds = new List<DateTime>();
                int[] lanes = new int[apts.Count];
                for (int k = 0; k < apts.Count; k++)
                {
                    int lane = laneEnds.FindIndex(t => t <= apts[k].Start);
                    if (lane < 0)
                    {
                        lane = laneEnds.Count;
                        laneEnds.Add(apts[k].End);
                    }
                    laneEnds[lane] = apts[k].End;
                    lanes[k] = lane;
                }
                int barHeight = Math.Min(26, (rowHeight - 8) / Math.Max(1, laneEnds.Count));
                for (int k = 0; k < apts.Count; k++)
                {
                    int x1 = Math.Max(ResWidth, X(apts[k].Start)), x2 = Math.Min(right, X(apts[k].End));
                    if (x2 > x1)
                        bars.Add(new KeyValuePair<Rectangle, Appointment>(new Rectangle(x1, HeaderHeight + i * rowHeight + 4 + lanes[k] * barHeight, x2 - x1, barHeight - 2), apts[k]));
                }
            }
            return bars;
        }

        internal SchedulerHitInfo CalcHitInfo(Point p)
        {
            SchedulerHitInfo hit = new SchedulerHitInfo();
            int rowHeight;
            List<Resource> rows = Rows(out rowHeight);
            if (p.X < ResWidth || p.Y < HeaderHeight || (p.Y - HeaderHeight) / rowHeight >= rows.Count)
                return hit;
            hit.HitTest = SchedulerHitTest.Cell;
            hit.Resource = rows[(p.Y - HeaderHeight) / rowHeight];
            hit.Day = m_Start.AddDays((p.X - ResWidth) / ColWidth);
            foreach (KeyValuePair<Rectangle, Appointment> bar in Bars(rows, rowHeight))
            {
                if (bar.Key.Contains(p))
                {
                    hit.HitTest = SchedulerHitTest.AppointmentContent;
                    hit.Appointment = bar.Value;
                }
            }
            return hit;
        }

        private void Select(Resource resource, DateTime from, DateTime to)
        {
            SelectedResource = resource;
            SelectedInterval = new TimeInterval(from < to ? from : to, (from < to ? to : from).AddDays(1));
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SchedulerHitInfo hit = CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left && hit.HitTest != SchedulerHitTest.None)
            {
                SelectedAppointments.Clear();
                if (hit.Appointment != null)
                    SelectedAppointments.Add(hit.Appointment);
                m_Anchor = hit.Appointment == null ? hit.Day : (DateTime?)null;
                Select(hit.Resource, hit.Day, hit.Day);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (m_Anchor.HasValue && e.Button == MouseButtons.Left && e.X >= ResWidth)
            {
                Select(SelectedResource, m_Anchor.Value, m_Start.AddDays((e.X - ResWidth) / ColWidth));
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_Anchor = null;
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
            {
                // Only Today and Go to Date are offered, and the handler may remove or change
                // them. The DevExpress default menu holds more commands, such as creating an
                // appointment and switching views.
                SchedulerPopupMenu menu = new SchedulerPopupMenu(SchedulerMenuItemId.DefaultMenu);
                menu.Items.Add(new DXMenuItem("Go to Today", (s, a) => GoToDate(DateTime.Today)) { Tag = SchedulerMenuItemId.Today });
                menu.Items.Add(new DXMenuItem("Go to Date...", (s, a) => AskDate(((DXMenuItem)s).Caption)) { Tag = SchedulerMenuItemId.GotoDate });
                PreparePopupMenu?.Invoke(this, new PreparePopupMenuEventArgs(menu));
                menu.ShowPopup(this, e.Location);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            GoToDate(m_Start.AddDays(e.Delta > 0 ? -7 : 7));
            base.OnMouseWheel(e);
        }

        private void AskDate(string caption)
        {
            using (Form dlg = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.CenterParent, AutoSize = true })
            {
                MonthCalendar cal = new MonthCalendar { MaxSelectionCount = 1, SelectionStart = m_Start };
                cal.DateSelected += (s, a) =>
                {
                    GoToDate(a.Start);
                    dlg.Close();
                };
                dlg.Controls.Add(cal);
                dlg.ShowDialog(this);
            }
        }

        private static Font FontOf(AppearanceObject a, Font font)
        {
            return a.Options.UseFont && a.Font != null ? a.Font : font;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Color.White);
            int rowHeight, days = DaysShown, header = HeaderHeight;
            List<Resource> rows = Rows(out rowHeight);
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            Font headerFont = FontOf(Views.TimelineView.Appearance.HeaderCaption, Font);
            Color selection = Appearance.Selection.Options.UseBackColor ? Appearance.Selection.BackColor : SystemColors.Highlight;
            List<Resource> all = m_Storage == null ? new List<Resource>() : m_Storage.Resources.Items;
            for (int i = 0; i < rows.Count; i++)
            {
                int index = all.IndexOf(rows[i]);
                SchedulerColorSchema schema = ResourceColorSchemas.Count > 0 ? ResourceColorSchemas[index % ResourceColorSchemas.Count] : new SchedulerColorSchema(Color.White, Color.LightGray);
                Rectangle head = new Rectangle(0, header + i * rowHeight, ResWidth - 1, rowHeight - 1);
                g.FillRectangle(SystemBrushes.Control, head);
                g.DrawRectangle(Pens.Gray, head);
                if (rows[i].Image != null)
                    g.DrawImage(rows[i].Image, new Rectangle(new Point(head.X + 2, head.Y + 2), OptionsView.ResourceHeaders.ImageSize));
                g.DrawString(rows[i].Caption, FontOf(Views.TimelineView.Appearance.ResourceHeaderCaption, Font), Brushes.Black, head, center);
                for (int d = 0; d < days; d++)
                {
                    DateTime day = m_Start.AddDays(d);
                    Rectangle cell = new Rectangle(ResWidth + d * ColWidth, head.Y, ColWidth - 1, rowHeight - 1);
                    bool selected = rows[i] == SelectedResource && day >= SelectedInterval.Start && day < SelectedInterval.End;
                    using (Brush b = new SolidBrush(selected ? selection : WorkDays.IsWorkDay(day) ? schema.CellLight : schema.Cell))
                        g.FillRectangle(b, cell);
                    g.DrawRectangle(Pens.Silver, cell);
                }
            }
            if (m_Storage != null)
            {
                foreach (KeyValuePair<Rectangle, Appointment> bar in Bars(rows, rowHeight))
                {
                    bool selected = SelectedAppointments.Contains(bar.Value);
                    g.FillRectangle(selected ? Brushes.Gold : Brushes.LightSkyBlue, bar.Key);
                    g.DrawRectangle(selected ? new Pen(Color.DarkRed, 2) : Pens.SteelBlue, bar.Key);
                    g.DrawString(bar.Value.Subject, Font, Brushes.Black, bar.Key, center);
                }
            }
            TimeScaleMonth month = MonthScale;
            for (int d = 0; d < days; d++)
            {
                DateTime day = m_Start.AddDays(d);
                if (month != null && (d == 0 || day.Day == 1))
                {
                    int end = Math.Min(days, d + DateTime.DaysInMonth(day.Year, day.Month) - day.Day + 1);
                    Rectangle mr = new Rectangle(ResWidth + d * ColWidth, 0, (end - d) * ColWidth - 1, MonthHeight - 1);
                    g.FillRectangle(SystemBrushes.ControlLight, mr);
                    g.DrawRectangle(Pens.Gray, mr);
                    g.DrawString(day.ToString(month.DisplayFormat ?? "MMMM yyyy"), headerFont, Brushes.Black, mr, center);
                }
                Rectangle dr = new Rectangle(ResWidth + d * ColWidth, header - DayHeight, ColWidth - 1, DayHeight - 1);
                string caption = day.Day + "\n" + CultureInfo.CurrentCulture.DateTimeFormat.GetShortestDayName(day.DayOfWeek);
                CustomDrawObjectEventArgs args = new CustomDrawObjectEventArgs(new DayHeader(new TimeInterval(day, day.AddDays(1)), caption), g, dr);
                CustomDrawDayHeader?.Invoke(this, args);
                if (!args.Handled)
                {
                    g.FillRectangle(SystemBrushes.Control, dr);
                    g.DrawRectangle(Pens.Gray, dr);
                    g.DrawString(caption, headerFont, Brushes.Black, dr, center);
                }
            }
        }
    }

    // A month grid (own drawing: Mono's MonthCalendar leaves the day numbers out); the arrows
    // turn the month and a click on a day shows that day first in the scheduler.
    public class DateNavigator : Control, ISupportInitialize
    {
        private const int Title = 24, Week = 20;
        private DateTime m_Month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        public DateNavigator()
        {
            DoubleBuffered = true;
        }

        public SchedulerControl SchedulerControl { get; set; }
        /// <summary>
        /// Never read: the navigator always draws a single month grid, whatever view is set.
        /// </summary>
        public DateEditCalendarViewType View { get; set; }

        private Size Cell
        {
            get { return new Size(Width / 7, Math.Max(1, (Height - Title - Week) / 6)); }
        }

        private DateTime FirstDay
        {
            get { return m_Month.AddDays(-(int)m_Month.DayOfWeek); }
        }

        // Right to left, Sunday is the rightmost column and the left arrow turns forward.
        private int Mirror(int column)
        {
            return RightToLeft == RightToLeft.Yes ? 6 - column : column;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Size cell = Cell;
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
            g.Clear(Color.White);
            g.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, Width, Title);
            g.DrawString(m_Month.ToString("MMMM yyyy"), Font, SystemBrushes.ActiveCaptionText, new Rectangle(0, 0, Width, Title), center);
            g.DrawString("<", Font, SystemBrushes.ActiveCaptionText, new Rectangle(0, 0, Title, Title), center);
            g.DrawString(">", Font, SystemBrushes.ActiveCaptionText, new Rectangle(Width - Title, 0, Title, Title), center);
            for (int i = 0; i < 7; i++)
                g.DrawString(f.GetShortestDayName((DayOfWeek)i), Font, Brushes.Gray, new Rectangle(Mirror(i) * cell.Width, Title, cell.Width, Week), center);
            for (int i = 0; i < 42; i++)
            {
                DateTime day = FirstDay.AddDays(i);
                Rectangle r = new Rectangle(Mirror(i % 7) * cell.Width, Title + Week + i / 7 * cell.Height, cell.Width, cell.Height);
                if (SchedulerControl != null && day == SchedulerControl.Start)
                    g.FillRectangle(SystemBrushes.Highlight, r);
                g.DrawString(day.Day.ToString(), Font, day.Month == m_Month.Month ? Brushes.Black : Brushes.Silver, r, center);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Y < Title)
                m_Month = m_Month.AddMonths((e.X < Width / 2) == (RightToLeft == RightToLeft.Yes) ? 1 : -1);
            else if (e.Y >= Title + Week && SchedulerControl != null)
                SchedulerControl.GoToDate(FirstDay.AddDays(Mirror(Math.Min(6, e.X / Cell.Width)) + Math.Min(5, (e.Y - Title - Week) / Cell.Height) * 7));
            Invalidate();
            base.OnMouseDown(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    public class SchedulerViewInfoBase
    {
        private readonly SchedulerControl m_Control;

        internal SchedulerViewInfoBase(SchedulerControl control)
        {
            m_Control = control;
        }

        public SchedulerHitInfo CalcHitInfo(Point pt, bool layoutOnly)
        {
            return m_Control.CalcHitInfo(pt);
        }
    }

    public class DayHeader
    {
        internal DayHeader(TimeInterval interval, string caption)
        {
            Interval = interval;
            Caption = caption;
        }

        public TimeInterval Interval { get; }
        public string Caption { get; }
    }

    public class AppointmentViewInfo
    {
        public Appointment Appointment { get; set; }
    }
}

namespace DevExpress.XtraScheduler.Printing
{
    public enum SchedulerPrintStyleKind { Default, TimelineWithoutCaptions }
}

namespace DevExpress.XtraScheduler.UI
{
    // Lists the storage's resources; unchecking one hides its row.
    public class ResourcesCheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private SchedulerControl m_Scheduler;
        private bool m_Filling;

        public ResourcesCheckedListBoxControl()
        {
            DisplayMember = "Caption";
        }

        public SchedulerControl SchedulerControl
        {
            get { return m_Scheduler; }
            set
            {
                m_Scheduler = value;
                m_Scheduler.DataChanged += (s, e) => Fill();
                Fill();
            }
        }

        private void Fill()
        {
            if (m_Filling || m_Scheduler.Storage == null)
                return;
            m_Filling = true;
            Items.Clear();
            foreach (Resource r in m_Scheduler.Storage.Resources.Items)
                Items.Add(r, r.Visible);
            m_Filling = false;
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (!m_Filling)
            {
                ((Resource)Items[ice.Index]).Visible = ice.NewValue == CheckState.Checked;
                m_Scheduler.Invalidate();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
