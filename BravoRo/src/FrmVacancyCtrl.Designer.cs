using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraScheduler;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler.UI;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace BravoRo
{
    partial class FrmVacancyCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeScaleYear timeScaleYear1 = new DevExpress.XtraScheduler.TimeScaleYear();
            DevExpress.XtraScheduler.TimeScaleQuarter timeScaleQuarter1 = new DevExpress.XtraScheduler.TimeScaleQuarter();
            DevExpress.XtraScheduler.TimeScaleMonth timeScaleMonth1 = new DevExpress.XtraScheduler.TimeScaleMonth();
            DevExpress.XtraScheduler.TimeScaleWeek timeScaleWeek1 = new DevExpress.XtraScheduler.TimeScaleWeek();
            DevExpress.XtraScheduler.TimeScaleDay timeScaleDay1 = new DevExpress.XtraScheduler.TimeScaleDay();
            DevExpress.XtraScheduler.TimeScaleHour timeScaleHour1 = new DevExpress.XtraScheduler.TimeScaleHour();
            DevExpress.XtraScheduler.TimeScaleFixedInterval timeScaleFixedInterval1 = new DevExpress.XtraScheduler.TimeScaleFixedInterval();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVacancyCtrl));
            this.nicePanel1 = new PureComponents.NicePanel.NicePanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DateNav = new DevExpress.XtraScheduler.DateNavigator();
            this.SchedVacancy = new DevExpress.XtraScheduler.SchedulerControl();
            this.schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.unitsForReservationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._Z_SchedDataSet = new _Z_SchedDataSet();
            this.unitsIndexBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolTipResInfo = new DevExpress.Utils.ToolTipController(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDatesCaption = new System.Windows.Forms.Label();
            this.cmdUpdateReservation = new Glass.GlassButton();
            this.lblUnitDesc = new System.Windows.Forms.Label();
            this.lblResDates = new System.Windows.Forms.Label();
            this.cmdMakeReservation = new Glass.GlassButton();
            this.btnChooseCustomer = new Glass.GlassButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.resourcesCheckedListBoxControl1 = new DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl();
            this.unitsForReservationTableAdapter = new BravoRo._Z_SchedDataSetTableAdapters.UnitsForReservationTableAdapter();
            this.unitsIndexTableAdapter = new BravoRo._Z_SchedDataSetTableAdapters.UnitsIndexTableAdapter();
            this.nicePanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DateNav)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedVacancy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsForReservationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._Z_SchedDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsIndexBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourcesCheckedListBoxControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // nicePanel1
            // 
            this.nicePanel1.BackColor = System.Drawing.Color.Transparent;
            this.nicePanel1.CollapseButton = false;
            this.nicePanel1.ContainerImage.Alignment = System.Drawing.ContentAlignment.BottomRight;
            this.nicePanel1.ContainerImage.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
            this.nicePanel1.ContainerImage.Image = null;
            this.nicePanel1.ContainerImage.Size = PureComponents.NicePanel.ContainerImageSize.Original;
            this.nicePanel1.ContainerImage.Transparency = 50;
            this.nicePanel1.ContextMenuButton = false;
            this.nicePanel1.Controls.Add(this.tableLayoutPanel1);
            this.nicePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nicePanel1.FooterImage.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
            this.nicePanel1.FooterImage.Image = null;
            this.nicePanel1.FooterText = "";
            this.nicePanel1.ForeColor = System.Drawing.Color.Black;
            this.nicePanel1.HeaderImage.ClipArt = PureComponents.NicePanel.ImageClipArt.Bank;
            this.nicePanel1.HeaderImage.Image = null;
            this.nicePanel1.HeaderText = "ניהול תפוסה";
            this.nicePanel1.IsExpanded = true;
            this.nicePanel1.Location = new System.Drawing.Point(0, 0);
            this.nicePanel1.Name = "nicePanel1";
            this.nicePanel1.OriginalFooterVisible = true;
            this.nicePanel1.OriginalHeight = 0;
            this.nicePanel1.Resizable = false;
            this.nicePanel1.Size = new System.Drawing.Size(1028, 753);
            this.nicePanel1.Style.ContainerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.nicePanel1.Style.ContainerStyle.BaseColor = System.Drawing.Color.Transparent;
            this.nicePanel1.Style.ContainerStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(45)))), ((int)(((byte)(150)))));
            this.nicePanel1.Style.ContainerStyle.BorderStyle = PureComponents.NicePanel.BorderStyle.Double;
            this.nicePanel1.Style.ContainerStyle.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Top;
            this.nicePanel1.Style.ContainerStyle.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(232)))), ((int)(((byte)(252)))));
            this.nicePanel1.Style.ContainerStyle.FillStyle = PureComponents.NicePanel.FillStyle.VerticalSolid;
            this.nicePanel1.Style.ContainerStyle.FlashItemBackColor = System.Drawing.Color.Red;
            this.nicePanel1.Style.ContainerStyle.FocusItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.nicePanel1.Style.ContainerStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.nicePanel1.Style.ContainerStyle.ForeColor = System.Drawing.Color.Black;
            this.nicePanel1.Style.ContainerStyle.Shape = PureComponents.NicePanel.Shape.Rectangular;
            this.nicePanel1.Style.FooterStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(42)))), ((int)(((byte)(127)))));
            this.nicePanel1.Style.FooterStyle.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(191)))), ((int)(((byte)(227)))));
            this.nicePanel1.Style.FooterStyle.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
            this.nicePanel1.Style.FooterStyle.FillStyle = PureComponents.NicePanel.FillStyle.HorizontalSolid;
            this.nicePanel1.Style.FooterStyle.FlashBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(122)))), ((int)(((byte)(1)))));
            this.nicePanel1.Style.FooterStyle.FlashFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(159)))));
            this.nicePanel1.Style.FooterStyle.FlashForeColor = System.Drawing.Color.White;
            this.nicePanel1.Style.FooterStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.nicePanel1.Style.FooterStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            this.nicePanel1.Style.FooterStyle.Size = PureComponents.NicePanel.PanelHeaderSize.Medium;
            this.nicePanel1.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
            this.nicePanel1.Style.HeaderStyle.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(191)))), ((int)(((byte)(227)))));
            this.nicePanel1.Style.HeaderStyle.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(42)))), ((int)(((byte)(127)))));
            this.nicePanel1.Style.HeaderStyle.FillStyle = PureComponents.NicePanel.FillStyle.VerticalFading;
            this.nicePanel1.Style.HeaderStyle.FlashBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(122)))), ((int)(((byte)(1)))));
            this.nicePanel1.Style.HeaderStyle.FlashFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(159)))));
            this.nicePanel1.Style.HeaderStyle.FlashForeColor = System.Drawing.Color.White;
            this.nicePanel1.Style.HeaderStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nicePanel1.Style.HeaderStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(230)))), ((int)(((byte)(251)))));
            this.nicePanel1.Style.HeaderStyle.Size = PureComponents.NicePanel.PanelHeaderSize.Large;
            this.nicePanel1.Style.HeaderStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTipResInfo.SetSuperTip(this.nicePanel1, null);
            this.nicePanel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.SchedVacancy, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(-5, 25);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 177F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1029, 715);
            this.toolTipResInfo.SetSuperTip(this.tableLayoutPanel1, null);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(4, 542);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DateNav);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolTipResInfo.SetSuperTip(this.splitContainer1.Panel1, null);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolTipResInfo.SetSuperTip(this.splitContainer1.Panel2, null);
            this.splitContainer1.Size = new System.Drawing.Size(1021, 169);
            this.splitContainer1.SplitterDistance = 363;
            this.splitContainer1.SplitterWidth = 5;
            this.toolTipResInfo.SetSuperTip(this.splitContainer1, null);
            this.splitContainer1.TabIndex = 4;
            // 
            // DateNav
            // 
            this.DateNav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DateNav.Location = new System.Drawing.Point(0, 0);
            this.DateNav.Margin = new System.Windows.Forms.Padding(4);
            this.DateNav.Name = "DateNav";
            this.DateNav.SchedulerControl = this.SchedVacancy;
            this.DateNav.Size = new System.Drawing.Size(363, 169);
            this.toolTipResInfo.SetSuperTip(this.DateNav, null);
            this.DateNav.TabIndex = 4;
            this.DateNav.View = DevExpress.XtraEditors.Controls.DateEditCalendarViewType.MonthInfo;
            this.DateNav.Click += new System.EventHandler(this.DateNav_Click);
            // 
            // SchedVacancy
            // 
            this.SchedVacancy.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Timeline;
            this.SchedVacancy.Appearance.Selection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.SchedVacancy.Appearance.Selection.Options.UseBackColor = true;
            this.SchedVacancy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SchedVacancy.GroupType = DevExpress.XtraScheduler.SchedulerGroupType.Resource;
            this.SchedVacancy.Location = new System.Drawing.Point(4, 4);
            this.SchedVacancy.LookAndFeel.SkinName = "Black";
            this.SchedVacancy.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.SchedVacancy.Margin = new System.Windows.Forms.Padding(4);
            this.SchedVacancy.Name = "SchedVacancy";
            this.SchedVacancy.OptionsBehavior.ShowRemindersForm = false;
            this.SchedVacancy.OptionsCustomization.AllowAppointmentCopy = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.SchedVacancy.OptionsCustomization.AllowAppointmentCreate = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.SchedVacancy.OptionsCustomization.AllowAppointmentDelete = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.SchedVacancy.OptionsCustomization.AllowAppointmentDrag = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.SchedVacancy.OptionsCustomization.AllowAppointmentDragBetweenResources = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.SchedVacancy.OptionsCustomization.AllowAppointmentEdit = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.SchedVacancy.OptionsCustomization.AllowAppointmentMultiSelect = false;
            this.SchedVacancy.OptionsCustomization.AllowAppointmentResize = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.SchedVacancy.OptionsCustomization.AllowDisplayAppointmentForm = DevExpress.XtraScheduler.AllowDisplayAppointmentForm.Always;
            this.SchedVacancy.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.SchedVacancy.OptionsPrint.PrintStyle = DevExpress.XtraScheduler.Printing.SchedulerPrintStyleKind.TimelineWithoutCaptions;
            this.SchedVacancy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SchedVacancy.Size = new System.Drawing.Size(1021, 530);
            this.SchedVacancy.Start = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.SchedVacancy.Storage = this.schedulerStorage1;
            this.SchedVacancy.TabIndex = 2;
            this.SchedVacancy.Text = "ניהול תפוסת אירוח";
            this.SchedVacancy.ToolTipController = this.toolTipResInfo;
            // 
            // 
            // 
            this.SchedVacancy.Views.DayView.Enabled = false;
            this.SchedVacancy.Views.DayView.TimeRulers.Add(timeRuler1);
            this.SchedVacancy.Views.TimelineView.Appearance.HeaderCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SchedVacancy.Views.TimelineView.Appearance.HeaderCaption.Options.UseFont = true;
            this.SchedVacancy.Views.TimelineView.Appearance.ResourceHeaderCaption.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.SchedVacancy.Views.TimelineView.Appearance.ResourceHeaderCaption.Options.UseFont = true;
            this.SchedVacancy.Views.TimelineView.Appearance.ResourceHeaderCaption.Options.UseTextOptions = true;
            this.SchedVacancy.Views.TimelineView.Appearance.ResourceHeaderCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.SchedVacancy.Views.TimelineView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
            this.SchedVacancy.Views.TimelineView.AppointmentDisplayOptions.EndTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
            this.SchedVacancy.Views.TimelineView.AppointmentDisplayOptions.ShowRecurrence = false;
            this.SchedVacancy.Views.TimelineView.AppointmentDisplayOptions.ShowReminder = false;
            this.SchedVacancy.Views.TimelineView.AppointmentDisplayOptions.SnapToCells = false;
            this.SchedVacancy.Views.TimelineView.AppointmentDisplayOptions.StartTimeVisibility = DevExpress.XtraScheduler.AppointmentTimeVisibility.Never;
            this.SchedVacancy.Views.TimelineView.ResourcesPerPage = 7;
            timeScaleYear1.Visible = false;
            timeScaleQuarter1.Enabled = false;
            timeScaleMonth1.DisplayFormat = "yyyy MMMM";
            timeScaleWeek1.Enabled = false;
            timeScaleHour1.Enabled = false;
            timeScaleFixedInterval1.Enabled = false;
            this.SchedVacancy.Views.TimelineView.Scales.Add(timeScaleYear1);
            this.SchedVacancy.Views.TimelineView.Scales.Add(timeScaleQuarter1);
            this.SchedVacancy.Views.TimelineView.Scales.Add(timeScaleMonth1);
            this.SchedVacancy.Views.TimelineView.Scales.Add(timeScaleWeek1);
            this.SchedVacancy.Views.TimelineView.Scales.Add(timeScaleDay1);
            this.SchedVacancy.Views.TimelineView.Scales.Add(timeScaleHour1);
            this.SchedVacancy.Views.TimelineView.Scales.Add(timeScaleFixedInterval1);
            this.SchedVacancy.Views.WeekView.Enabled = false;
            this.SchedVacancy.Views.WorkWeekView.Enabled = false;
            this.SchedVacancy.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            this.SchedVacancy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SchedVacancy_MouseUp);
            this.SchedVacancy.CustomDrawDayHeader += new DevExpress.XtraScheduler.CustomDrawObjectEventHandler(this.SchedVacancy_CustomDrawDayHeader);
            this.SchedVacancy.PreparePopupMenu += new DevExpress.XtraScheduler.PreparePopupMenuEventHandler(this.SchedVacancy_PreparePopupMenu);
            this.SchedVacancy.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SchedVacancy_MouseDoubleClick);
            this.SchedVacancy.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SchedVacancy_MouseMove);
            // 
            // schedulerStorage1
            // 
            this.schedulerStorage1.Appointments.DataSource = this.unitsForReservationBindingSource;
            this.schedulerStorage1.Appointments.Mappings.End = "DDate";
            this.schedulerStorage1.Appointments.Mappings.ResourceId = "UnitID";
            this.schedulerStorage1.Appointments.Mappings.Start = "ADate";
            this.schedulerStorage1.Appointments.Mappings.Status = "Reservations_ID";
            this.schedulerStorage1.Appointments.Mappings.Subject = "CustName";
            this.schedulerStorage1.EnableReminders = false;
            this.schedulerStorage1.Resources.DataSource = this.unitsIndexBindingSource;
            this.schedulerStorage1.Resources.Mappings.Caption = "UnitName";
            this.schedulerStorage1.Resources.Mappings.Id = "ID";
            this.schedulerStorage1.Resources.Mappings.Image = "UnitPhoto";
            // 
            // unitsForReservationBindingSource
            // 
            this.unitsForReservationBindingSource.DataMember = "UnitsForReservation";
            this.unitsForReservationBindingSource.DataSource = this._Z_SchedDataSet;
            // 
            // _Z_SchedDataSet
            // 
            this._Z_SchedDataSet.DataSetName = "_Z_SchedDataSet";
            this._Z_SchedDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // unitsIndexBindingSource
            // 
            this.unitsIndexBindingSource.DataMember = "UnitsIndex";
            this.unitsIndexBindingSource.DataSource = this._Z_SchedDataSet;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDatesCaption);
            this.groupBox1.Controls.Add(this.cmdUpdateReservation);
            this.groupBox1.Controls.Add(this.lblUnitDesc);
            this.groupBox1.Controls.Add(this.lblResDates);
            this.groupBox1.Controls.Add(this.cmdMakeReservation);
            this.groupBox1.Controls.Add(this.btnChooseCustomer);
            this.groupBox1.Location = new System.Drawing.Point(13, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(398, 157);
            this.toolTipResInfo.SetSuperTip(this.groupBox1, null);
            this.groupBox1.TabIndex = 140;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "תאריכים נבחרים:";
            // 
            // lblDatesCaption
            // 
            this.lblDatesCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDatesCaption.Location = new System.Drawing.Point(250, 22);
            this.lblDatesCaption.Name = "lblDatesCaption";
            this.lblDatesCaption.Size = new System.Drawing.Size(129, 22);
            this.toolTipResInfo.SetSuperTip(this.lblDatesCaption, null);
            this.lblDatesCaption.TabIndex = 144;
            this.lblDatesCaption.Text = "תאריכים נבחרים: ";
            this.lblDatesCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDatesCaption.Visible = false;
            // 
            // cmdUpdateReservation
            // 
            this.cmdUpdateReservation.BackColor = System.Drawing.Color.OliveDrab;
            this.cmdUpdateReservation.Image = ((System.Drawing.Image)(resources.GetObject("cmdUpdateReservation.Image")));
            this.cmdUpdateReservation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdUpdateReservation.Location = new System.Drawing.Point(219, 110);
            this.cmdUpdateReservation.Name = "cmdUpdateReservation";
            this.cmdUpdateReservation.Size = new System.Drawing.Size(156, 25);
            this.toolTipResInfo.SetSuperTip(this.cmdUpdateReservation, null);
            this.cmdUpdateReservation.TabIndex = 143;
            this.cmdUpdateReservation.TabStop = false;
            this.cmdUpdateReservation.Text = "עדכן תוכן הזמנה";
            this.cmdUpdateReservation.Visible = false;
            this.cmdUpdateReservation.Click += new System.EventHandler(this.cmdUpdateReservation_Click);
            // 
            // lblUnitDesc
            // 
            this.lblUnitDesc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblUnitDesc.Location = new System.Drawing.Point(109, 44);
            this.lblUnitDesc.Name = "lblUnitDesc";
            this.lblUnitDesc.Size = new System.Drawing.Size(270, 22);
            this.toolTipResInfo.SetSuperTip(this.lblUnitDesc, null);
            this.lblUnitDesc.TabIndex = 142;
            this.lblUnitDesc.Text = "יחידה נבחרת: נופש כפרי";
            this.lblUnitDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUnitDesc.Visible = false;
            // 
            // lblResDates
            // 
            this.lblResDates.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblResDates.Location = new System.Drawing.Point(96, 22);
            this.lblResDates.Name = "lblResDates";
            this.lblResDates.Size = new System.Drawing.Size(159, 22);
            this.toolTipResInfo.SetSuperTip(this.lblResDates, null);
            this.lblResDates.TabIndex = 141;
            this.lblResDates.Text = "01/01/08-03/01/08";
            this.lblResDates.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblResDates.Visible = false;
            // 
            // cmdMakeReservation
            // 
            this.cmdMakeReservation.BackColor = System.Drawing.Color.DarkMagenta;
            this.cmdMakeReservation.Image = ((System.Drawing.Image)(resources.GetObject("cmdMakeReservation.Image")));
            this.cmdMakeReservation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdMakeReservation.Location = new System.Drawing.Point(219, 79);
            this.cmdMakeReservation.Name = "cmdMakeReservation";
            this.cmdMakeReservation.Size = new System.Drawing.Size(156, 25);
            this.toolTipResInfo.SetSuperTip(this.cmdMakeReservation, null);
            this.cmdMakeReservation.TabIndex = 140;
            this.cmdMakeReservation.TabStop = false;
            this.cmdMakeReservation.Text = "בצע הזמנת אירוח";
            this.cmdMakeReservation.Visible = false;
            this.cmdMakeReservation.Click += new System.EventHandler(this.cmdMakeReservation_Click);
            // 
            // btnChooseCustomer
            // 
            this.btnChooseCustomer.BackColor = System.Drawing.Color.LightSlateGray;
            this.btnChooseCustomer.Image = ((System.Drawing.Image)(resources.GetObject("btnChooseCustomer.Image")));
            this.btnChooseCustomer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChooseCustomer.Location = new System.Drawing.Point(6, 110);
            this.btnChooseCustomer.Name = "btnChooseCustomer";
            this.btnChooseCustomer.Size = new System.Drawing.Size(156, 41);
            this.toolTipResInfo.SetSuperTip(this.btnChooseCustomer, null);
            this.btnChooseCustomer.TabIndex = 135;
            this.btnChooseCustomer.TabStop = false;
            this.btnChooseCustomer.Text = "יציאה מהמסך";
            this.btnChooseCustomer.Click += new System.EventHandler(this.btnChooseCustomer_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.resourcesCheckedListBoxControl1);
            this.groupBox2.Location = new System.Drawing.Point(417, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(233, 157);
            this.toolTipResInfo.SetSuperTip(this.groupBox2, null);
            this.groupBox2.TabIndex = 137;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "יחידות מוצגות:";
            // 
            // resourcesCheckedListBoxControl1
            // 
            this.resourcesCheckedListBoxControl1.CheckOnClick = true;
            this.resourcesCheckedListBoxControl1.Location = new System.Drawing.Point(6, 21);
            this.resourcesCheckedListBoxControl1.Name = "resourcesCheckedListBoxControl1";
            this.resourcesCheckedListBoxControl1.SchedulerControl = this.SchedVacancy;
            this.resourcesCheckedListBoxControl1.Size = new System.Drawing.Size(212, 119);
            this.resourcesCheckedListBoxControl1.TabIndex = 137;
            // 
            // unitsForReservationTableAdapter
            // 
            this.unitsForReservationTableAdapter.ClearBeforeFill = true;
            // 
            // unitsIndexTableAdapter
            // 
            this.unitsIndexTableAdapter.ClearBeforeFill = true;
            // 
            // FrmVacancyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1028, 753);
            this.ControlBox = false;
            this.Controls.Add(this.nicePanel1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmVacancyCtrl";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.toolTipResInfo.SetSuperTip(this, null);
            this.Text = "ניהול תפוסה";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmVacancyCtrl_Load);
            this.nicePanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DateNav)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SchedVacancy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsForReservationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._Z_SchedDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitsIndexBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resourcesCheckedListBoxControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PureComponents.NicePanel.NicePanel nicePanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private SchedulerControl SchedVacancy;
        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        private BindingSource unitsForReservationBindingSource;
        private _Z_SchedDataSet _Z_SchedDataSet;
        private BindingSource unitsIndexBindingSource;
        private DevExpress.Utils.ToolTipController toolTipResInfo;
        private BravoRo._Z_SchedDataSetTableAdapters.UnitsForReservationTableAdapter unitsForReservationTableAdapter;
        private BravoRo._Z_SchedDataSetTableAdapters.UnitsIndexTableAdapter unitsIndexTableAdapter;
        private SplitContainer splitContainer1;
        private DateNavigator DateNav;
        private GroupBox groupBox1;
        private Glass.GlassButton cmdUpdateReservation;
        private Label lblUnitDesc;
        private Label lblResDates;
        private Glass.GlassButton cmdMakeReservation;
        private Glass.GlassButton btnChooseCustomer;
        private GroupBox groupBox2;
        private DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl resourcesCheckedListBoxControl1;
        private Label lblDatesCaption;

    }
}
