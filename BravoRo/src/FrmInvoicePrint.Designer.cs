namespace BravoRo
{
    partial class FrmInvoicePrint
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                CloseStreams();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource4 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource5 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource6 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInvoicePrint));
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource7 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource8 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource9 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource10 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource11 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource12 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource13 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource14 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource15 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource16 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource17 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource18 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.BusinessDetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._BravoRoDataSet = new BravoRo._BravoRoDataSet();
            this.TransPrintOut = new Microsoft.Reporting.WinForms.ReportViewer();
            this.BusinessDetailsTableAdapter = new BravoRo._BravoRoDataSetTableAdapters.BusinessDetailsTableAdapter();
            this.TransPrint_Refund = new Microsoft.Reporting.WinForms.ReportViewer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPrintAll = new System.Windows.Forms.ToolStripButton();
            this.btnPrintTwoCopies = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExcell = new System.Windows.Forms.ToolStripButton();
            this.btnPdf = new System.Windows.Forms.ToolStripButton();
            this.btnEmail = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.QuotationPrint = new Microsoft.Reporting.WinForms.ReportViewer();
            this.OrderRequestPrint = new Microsoft.Reporting.WinForms.ReportViewer();
            this.DeliveryNotesPrint = new Microsoft.Reporting.WinForms.ReportViewer();
            this.InvoicePerformaPrint = new Microsoft.Reporting.WinForms.ReportViewer();
            this.InvoicePerformaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._BravoRo_TaxData = new BravoRo._BravoRo_TaxData();
            this.InvoicePerforma_ItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.quotationsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Quotations_ItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Invoice_RefundBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Invoice_Refund_ItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.InvoiceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Invoice_ItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DeliveryNotesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DeliveryNotes_ItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderRequestBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.OrderRequest_ItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.InvoiceTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.InvoiceTableAdapter();
            this.Invoice_ItemsTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.Invoice_ItemsTableAdapter();
            this.Invoice_RefundTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.Invoice_RefundTableAdapter();
            this.Invoice_Refund_ItemsTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.Invoice_Refund_ItemsTableAdapter();
            this.DeliveryNotesTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.DeliveryNotesTableAdapter();
            this.DeliveryNotes_ItemsTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.DeliveryNotes_ItemsTableAdapter();
            this.orderRequestTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.OrderRequestTableAdapter();
            this.orderRequestItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderRequest_ItemsTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.OrderRequest_ItemsTableAdapter();
            this.quotationsTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.QuotationsTableAdapter();
            this.quotationsItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.quotations_ItemsTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.Quotations_ItemsTableAdapter();
            this.InvoicePerformaTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.InvoicePerformaTableAdapter();
            this.InvoicePerforma_ItemsTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.InvoicePerforma_ItemsTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.BusinessDetailsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._BravoRoDataSet)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoicePerformaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._BravoRo_TaxData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvoicePerforma_ItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quotationsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Quotations_ItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Invoice_RefundBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Invoice_Refund_ItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvoiceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Invoice_ItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeliveryNotesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeliveryNotes_ItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderRequestBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderRequest_ItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderRequestItemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quotationsItemsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // BusinessDetailsBindingSource
            // 
            this.BusinessDetailsBindingSource.DataMember = "BusinessDetails";
            this.BusinessDetailsBindingSource.DataSource = this._BravoRoDataSet;
            // 
            // _BravoRoDataSet
            // 
            this._BravoRoDataSet.DataSetName = "_BravoRoDataSet";
            this._BravoRoDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TransPrintOut
            // 
            this.TransPrintOut.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "ID_BravoRoDataSet_BusinessDetails";
            reportDataSource1.Value = this.BusinessDetailsBindingSource;
            reportDataSource2.Name = "ID_BravoRo_TaxData_Invoice";
            reportDataSource2.Value = this.InvoiceBindingSource;
            reportDataSource3.Name = "ID_BravoRo_TaxData_Invoice_Items";
            reportDataSource3.Value = this.Invoice_ItemsBindingSource;
            this.TransPrintOut.LocalReport.DataSources.Add(reportDataSource1);
            this.TransPrintOut.LocalReport.DataSources.Add(reportDataSource2);
            this.TransPrintOut.LocalReport.DataSources.Add(reportDataSource3);
            this.TransPrintOut.LocalReport.EnableExternalImages = true;
            this.TransPrintOut.LocalReport.ReportEmbeddedResource = "BravoRo.InvoicePrint.rdlc";
            this.TransPrintOut.Location = new System.Drawing.Point(0, 0);
            this.TransPrintOut.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TransPrintOut.Name = "TransPrintOut";
            this.TransPrintOut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TransPrintOut.ShowBackButton = false;
            this.TransPrintOut.ShowFindControls = false;
            this.TransPrintOut.ShowRefreshButton = false;
            this.TransPrintOut.ShowStopButton = false;
            this.TransPrintOut.ShowToolBar = false;
            this.TransPrintOut.Size = new System.Drawing.Size(1368, 918);
            this.TransPrintOut.TabIndex = 1;
            // 
            // BusinessDetailsTableAdapter
            // 
            this.BusinessDetailsTableAdapter.ClearBeforeFill = true;
            // 
            // TransPrint_Refund
            // 
            this.TransPrint_Refund.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource4.Name = "ID_BravoRoDataSet_BusinessDetails";
            reportDataSource4.Value = this.BusinessDetailsBindingSource;
            reportDataSource5.Name = "ID_BravoRo_TaxData_Invoice_Refund";
            reportDataSource5.Value = this.Invoice_RefundBindingSource;
            reportDataSource6.Name = "ID_BravoRo_TaxData_Invoice_Refund_Items";
            reportDataSource6.Value = this.Invoice_Refund_ItemsBindingSource;
            this.TransPrint_Refund.LocalReport.DataSources.Add(reportDataSource4);
            this.TransPrint_Refund.LocalReport.DataSources.Add(reportDataSource5);
            this.TransPrint_Refund.LocalReport.DataSources.Add(reportDataSource6);
            this.TransPrint_Refund.LocalReport.EnableExternalImages = true;
            this.TransPrint_Refund.LocalReport.ReportEmbeddedResource = "BravoRo.Invoice_Refund_Print.rdlc";
            this.TransPrint_Refund.Location = new System.Drawing.Point(0, 0);
            this.TransPrint_Refund.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.TransPrint_Refund.Name = "TransPrint_Refund";
            this.TransPrint_Refund.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TransPrint_Refund.ShowBackButton = false;
            this.TransPrint_Refund.ShowFindControls = false;
            this.TransPrint_Refund.ShowRefreshButton = false;
            this.TransPrint_Refund.ShowStopButton = false;
            this.TransPrint_Refund.ShowToolBar = false;
            this.TransPrint_Refund.Size = new System.Drawing.Size(1368, 918);
            this.TransPrint_Refund.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrintAll,
            this.btnPrintTwoCopies,
            this.toolStripSeparator3,
            this.toolStripSeparator1,
            this.btnExcell,
            this.btnPdf,
            this.btnEmail,
            this.toolStripSeparator4,
            this.toolStripSeparator2,
            this.btnExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 891);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1368, 27);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "mnuReport";
            // 
            // btnPrintAll
            // 
            this.btnPrintAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintAll.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintAll.Image")));
            this.btnPrintAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintAll.Name = "btnPrintAll";
            this.btnPrintAll.Size = new System.Drawing.Size(111, 24);
            this.btnPrintAll.Text = "תדפיס מסמך";
            this.btnPrintAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintAll.ToolTipText = "הדפסת מסמך מוצג";
            this.btnPrintAll.Click += new System.EventHandler(this.btnPrintAll_Click);
            // 
            // btnPrintTwoCopies
            // 
            this.btnPrintTwoCopies.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintTwoCopies.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintTwoCopies.Image")));
            this.btnPrintTwoCopies.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintTwoCopies.Name = "btnPrintTwoCopies";
            this.btnPrintTwoCopies.Size = new System.Drawing.Size(137, 24);
            this.btnPrintTwoCopies.Text = "הדפסת 2 עותקים";
            this.btnPrintTwoCopies.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintTwoCopies.ToolTipText = "הדפסת מסמך מוצג";
            this.btnPrintTwoCopies.Click += new System.EventHandler(this.btnPrintTwoCopies_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // btnExcell
            // 
            this.btnExcell.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcell.Image = ((System.Drawing.Image)(resources.GetObject("btnExcell.Image")));
            this.btnExcell.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExcell.Name = "btnExcell";
            this.btnExcell.Size = new System.Drawing.Size(98, 24);
            this.btnExcell.Text = "יצא לאקסל";
            this.btnExcell.Click += new System.EventHandler(this.btnExcell_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnPdf.Image = ((System.Drawing.Image)(resources.GetObject("btnPdf.Image")));
            this.btnPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(98, 24);
            this.btnPdf.Text = "יצא ל PDF";
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnEmail.Image")));
            this.btnEmail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(106, 24);
            this.btnEmail.Text = "שלח לדוא\"ל";
            this.btnEmail.ToolTipText = "שלח לדוא\"ל";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(68, 24);
            this.btnExit.Text = "סגור חלון";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // QuotationPrint
            // 
            this.QuotationPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource7.Name = "ID_BravoRoDataSet_BusinessDetails";
            reportDataSource7.Value = this.BusinessDetailsBindingSource;
            reportDataSource8.Name = "ID_BravoRo_TaxData_Quotations";
            reportDataSource8.Value = this.quotationsBindingSource;
            reportDataSource9.Name = "ID_BravoRo_TaxData_Quotations_Items";
            reportDataSource9.Value = this.Quotations_ItemsBindingSource;
            this.QuotationPrint.LocalReport.DataSources.Add(reportDataSource7);
            this.QuotationPrint.LocalReport.DataSources.Add(reportDataSource8);
            this.QuotationPrint.LocalReport.DataSources.Add(reportDataSource9);
            this.QuotationPrint.LocalReport.EnableExternalImages = true;
            this.QuotationPrint.LocalReport.ReportEmbeddedResource = "BravoRo.QuotationsPrint.rdlc";
            this.QuotationPrint.Location = new System.Drawing.Point(0, 0);
            this.QuotationPrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.QuotationPrint.Name = "QuotationPrint";
            this.QuotationPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.QuotationPrint.ShowBackButton = false;
            this.QuotationPrint.ShowExportButton = false;
            this.QuotationPrint.ShowFindControls = false;
            this.QuotationPrint.ShowPrintButton = false;
            this.QuotationPrint.ShowRefreshButton = false;
            this.QuotationPrint.ShowStopButton = false;
            this.QuotationPrint.ShowToolBar = false;
            this.QuotationPrint.Size = new System.Drawing.Size(1368, 891);
            this.QuotationPrint.TabIndex = 6;
            // 
            // OrderRequestPrint
            // 
            this.OrderRequestPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource10.Name = "ID_BravoRoDataSet_BusinessDetails";
            reportDataSource10.Value = this.BusinessDetailsBindingSource;
            reportDataSource11.Name = "ID_BravoRo_TaxData_OrderRequest";
            reportDataSource11.Value = this.orderRequestBindingSource;
            reportDataSource12.Name = "ID_BravoRo_TaxData_OrderRequest_Items";
            reportDataSource12.Value = this.OrderRequest_ItemsBindingSource;
            this.OrderRequestPrint.LocalReport.DataSources.Add(reportDataSource10);
            this.OrderRequestPrint.LocalReport.DataSources.Add(reportDataSource11);
            this.OrderRequestPrint.LocalReport.DataSources.Add(reportDataSource12);
            this.OrderRequestPrint.LocalReport.EnableExternalImages = true;
            this.OrderRequestPrint.LocalReport.ReportEmbeddedResource = "BravoRo.OrderRequestPrint.rdlc";
            this.OrderRequestPrint.Location = new System.Drawing.Point(0, 0);
            this.OrderRequestPrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.OrderRequestPrint.Name = "OrderRequestPrint";
            this.OrderRequestPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.OrderRequestPrint.ShowBackButton = false;
            this.OrderRequestPrint.ShowFindControls = false;
            this.OrderRequestPrint.ShowRefreshButton = false;
            this.OrderRequestPrint.ShowStopButton = false;
            this.OrderRequestPrint.ShowToolBar = false;
            this.OrderRequestPrint.Size = new System.Drawing.Size(1368, 918);
            this.OrderRequestPrint.TabIndex = 7;
            // 
            // DeliveryNotesPrint
            // 
            this.DeliveryNotesPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource13.Name = "ID_BravoRoDataSet_BusinessDetails";
            reportDataSource13.Value = this.BusinessDetailsBindingSource;
            reportDataSource14.Name = "ID_BravoRo_TaxData_DeliveryNotes";
            reportDataSource14.Value = this.DeliveryNotesBindingSource;
            reportDataSource15.Name = "ID_BravoRo_TaxData_DeliveryNotes_Items";
            reportDataSource15.Value = this.DeliveryNotes_ItemsBindingSource;
            this.DeliveryNotesPrint.LocalReport.DataSources.Add(reportDataSource13);
            this.DeliveryNotesPrint.LocalReport.DataSources.Add(reportDataSource14);
            this.DeliveryNotesPrint.LocalReport.DataSources.Add(reportDataSource15);
            this.DeliveryNotesPrint.LocalReport.EnableExternalImages = true;
            this.DeliveryNotesPrint.LocalReport.ReportEmbeddedResource = "BravoRo.DeliveryNotesPrint.rdlc";
            this.DeliveryNotesPrint.Location = new System.Drawing.Point(0, 0);
            this.DeliveryNotesPrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.DeliveryNotesPrint.Name = "DeliveryNotesPrint";
            this.DeliveryNotesPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DeliveryNotesPrint.ShowBackButton = false;
            this.DeliveryNotesPrint.ShowFindControls = false;
            this.DeliveryNotesPrint.ShowRefreshButton = false;
            this.DeliveryNotesPrint.ShowStopButton = false;
            this.DeliveryNotesPrint.ShowToolBar = false;
            this.DeliveryNotesPrint.Size = new System.Drawing.Size(1368, 918);
            this.DeliveryNotesPrint.TabIndex = 8;
            // 
            // InvoicePerformaPrint
            // 
            this.InvoicePerformaPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource16.Name = "ID_BravoRoDataSet_BusinessDetails";
            reportDataSource16.Value = this.BusinessDetailsBindingSource;
            reportDataSource17.Name = "ID_BravoRo_TaxData_InvoicePerforma";
            reportDataSource17.Value = this.InvoicePerformaBindingSource;
            reportDataSource18.Name = "ID_BravoRo_TaxData_InvoicePerforma_Items";
            reportDataSource18.Value = this.InvoicePerforma_ItemsBindingSource;
            this.InvoicePerformaPrint.LocalReport.DataSources.Add(reportDataSource16);
            this.InvoicePerformaPrint.LocalReport.DataSources.Add(reportDataSource17);
            this.InvoicePerformaPrint.LocalReport.DataSources.Add(reportDataSource18);
            this.InvoicePerformaPrint.LocalReport.EnableExternalImages = true;
            this.InvoicePerformaPrint.LocalReport.ReportEmbeddedResource = "BravoRo.InvoicePerformaPrint.rdlc";
            this.InvoicePerformaPrint.Location = new System.Drawing.Point(0, 0);
            this.InvoicePerformaPrint.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.InvoicePerformaPrint.Name = "InvoicePerformaPrint";
            this.InvoicePerformaPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.InvoicePerformaPrint.ShowBackButton = false;
            this.InvoicePerformaPrint.ShowExportButton = false;
            this.InvoicePerformaPrint.ShowFindControls = false;
            this.InvoicePerformaPrint.ShowPrintButton = false;
            this.InvoicePerformaPrint.ShowRefreshButton = false;
            this.InvoicePerformaPrint.ShowStopButton = false;
            this.InvoicePerformaPrint.ShowToolBar = false;
            this.InvoicePerformaPrint.Size = new System.Drawing.Size(1368, 891);
            this.InvoicePerformaPrint.TabIndex = 9;
            // 
            // InvoicePerformaBindingSource
            // 
            this.InvoicePerformaBindingSource.DataMember = "InvoicePerforma";
            this.InvoicePerformaBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // _BravoRo_TaxData
            // 
            this._BravoRo_TaxData.DataSetName = "_BravoRo_TaxData";
            this._BravoRo_TaxData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // InvoicePerforma_ItemsBindingSource
            // 
            this.InvoicePerforma_ItemsBindingSource.DataMember = "InvoicePerforma_Items";
            this.InvoicePerforma_ItemsBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // quotationsBindingSource
            // 
            this.quotationsBindingSource.DataMember = "Quotations";
            this.quotationsBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // Quotations_ItemsBindingSource
            // 
            this.Quotations_ItemsBindingSource.DataMember = "Quotations_Items";
            this.Quotations_ItemsBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // Invoice_RefundBindingSource
            // 
            this.Invoice_RefundBindingSource.DataMember = "Invoice_Refund";
            this.Invoice_RefundBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // Invoice_Refund_ItemsBindingSource
            // 
            this.Invoice_Refund_ItemsBindingSource.DataMember = "Invoice_Refund_Items";
            this.Invoice_Refund_ItemsBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // InvoiceBindingSource
            // 
            this.InvoiceBindingSource.DataMember = "Invoice";
            this.InvoiceBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // Invoice_ItemsBindingSource
            // 
            this.Invoice_ItemsBindingSource.DataMember = "Invoice_Items";
            this.Invoice_ItemsBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // DeliveryNotesBindingSource
            // 
            this.DeliveryNotesBindingSource.DataMember = "DeliveryNotes";
            this.DeliveryNotesBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // DeliveryNotes_ItemsBindingSource
            // 
            this.DeliveryNotes_ItemsBindingSource.DataMember = "DeliveryNotes_Items";
            this.DeliveryNotes_ItemsBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // orderRequestBindingSource
            // 
            this.orderRequestBindingSource.DataMember = "OrderRequest";
            this.orderRequestBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // OrderRequest_ItemsBindingSource
            // 
            this.OrderRequest_ItemsBindingSource.DataMember = "OrderRequest_Items";
            this.OrderRequest_ItemsBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // table adapters
            // 
            this.InvoiceTableAdapter.ClearBeforeFill = true;
            this.Invoice_ItemsTableAdapter.ClearBeforeFill = true;
            this.Invoice_RefundTableAdapter.ClearBeforeFill = true;
            this.Invoice_Refund_ItemsTableAdapter.ClearBeforeFill = true;
            this.DeliveryNotesTableAdapter.ClearBeforeFill = true;
            this.DeliveryNotes_ItemsTableAdapter.ClearBeforeFill = true;
            this.orderRequestTableAdapter.ClearBeforeFill = true;
            // 
            // orderRequestItemsBindingSource
            // 
            this.orderRequestItemsBindingSource.DataMember = "OrderRequest_Items";
            this.orderRequestItemsBindingSource.DataSource = this._BravoRo_TaxData;
            this.orderRequest_ItemsTableAdapter.ClearBeforeFill = true;
            this.quotationsTableAdapter.ClearBeforeFill = true;
            // 
            // quotationsItemsBindingSource
            // 
            this.quotationsItemsBindingSource.DataMember = "Quotations_Items";
            this.quotationsItemsBindingSource.DataSource = this._BravoRo_TaxData;
            this.quotations_ItemsTableAdapter.ClearBeforeFill = true;
            this.InvoicePerformaTableAdapter.ClearBeforeFill = true;
            this.InvoicePerforma_ItemsTableAdapter.ClearBeforeFill = true;
            // 
            // FrmInvoicePrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1368, 918);
            this.Controls.Add(this.InvoicePerformaPrint);
            this.Controls.Add(this.QuotationPrint);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.TransPrint_Refund);
            this.Controls.Add(this.TransPrintOut);
            this.Controls.Add(this.DeliveryNotesPrint);
            this.Controls.Add(this.OrderRequestPrint);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInvoicePrint";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.Text = "הדפסת מסמך: חשבונית מס";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmInvoicePrint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BusinessDetailsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._BravoRoDataSet)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InvoicePerformaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._BravoRo_TaxData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvoicePerforma_ItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quotationsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Quotations_ItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Invoice_RefundBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Invoice_Refund_ItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvoiceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Invoice_ItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeliveryNotesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeliveryNotes_ItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderRequestBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderRequest_ItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderRequestItemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quotationsItemsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private _BravoRoDataSet _BravoRoDataSet;
        private Microsoft.Reporting.WinForms.ReportViewer TransPrintOut;
        private System.Windows.Forms.BindingSource BusinessDetailsBindingSource;
        private BravoRo._BravoRoDataSetTableAdapters.BusinessDetailsTableAdapter BusinessDetailsTableAdapter;
        private _BravoRo_TaxData _BravoRo_TaxData;
        private System.Windows.Forms.BindingSource InvoiceBindingSource;
        private System.Windows.Forms.BindingSource Invoice_ItemsBindingSource;
        private BravoRo._BravoRo_TaxDataTableAdapters.InvoiceTableAdapter InvoiceTableAdapter;
        private BravoRo._BravoRo_TaxDataTableAdapters.Invoice_ItemsTableAdapter Invoice_ItemsTableAdapter;
        private System.Windows.Forms.BindingSource Invoice_RefundBindingSource;
        private System.Windows.Forms.BindingSource Invoice_Refund_ItemsBindingSource;
        private BravoRo._BravoRo_TaxDataTableAdapters.Invoice_RefundTableAdapter Invoice_RefundTableAdapter;
        private BravoRo._BravoRo_TaxDataTableAdapters.Invoice_Refund_ItemsTableAdapter Invoice_Refund_ItemsTableAdapter;
        private Microsoft.Reporting.WinForms.ReportViewer TransPrint_Refund;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnPrintAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnExcell;
        private System.Windows.Forms.ToolStripButton btnPdf;
        private System.Windows.Forms.ToolStripButton btnEmail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnExit;
        private System.Windows.Forms.ToolStripButton btnPrintTwoCopies;
        private Microsoft.Reporting.WinForms.ReportViewer QuotationPrint;
        private Microsoft.Reporting.WinForms.ReportViewer OrderRequestPrint;
        private Microsoft.Reporting.WinForms.ReportViewer DeliveryNotesPrint;
        private System.Windows.Forms.BindingSource DeliveryNotesBindingSource;
        private System.Windows.Forms.BindingSource DeliveryNotes_ItemsBindingSource;
        private BravoRo._BravoRo_TaxDataTableAdapters.DeliveryNotesTableAdapter DeliveryNotesTableAdapter;
        private BravoRo._BravoRo_TaxDataTableAdapters.DeliveryNotes_ItemsTableAdapter DeliveryNotes_ItemsTableAdapter;
        private System.Windows.Forms.BindingSource orderRequestBindingSource;
        private System.Windows.Forms.BindingSource orderRequestItemsBindingSource;
        private BravoRo._BravoRo_TaxDataTableAdapters.OrderRequestTableAdapter orderRequestTableAdapter;
        private BravoRo._BravoRo_TaxDataTableAdapters.OrderRequest_ItemsTableAdapter orderRequest_ItemsTableAdapter;
        private System.Windows.Forms.BindingSource quotationsBindingSource;
        private System.Windows.Forms.BindingSource quotationsItemsBindingSource;
        private BravoRo._BravoRo_TaxDataTableAdapters.QuotationsTableAdapter quotationsTableAdapter;
        private BravoRo._BravoRo_TaxDataTableAdapters.Quotations_ItemsTableAdapter quotations_ItemsTableAdapter;
        private System.Windows.Forms.BindingSource Quotations_ItemsBindingSource;
        private System.Windows.Forms.BindingSource OrderRequest_ItemsBindingSource;
        private Microsoft.Reporting.WinForms.ReportViewer InvoicePerformaPrint;
        private System.Windows.Forms.BindingSource InvoicePerformaBindingSource;
        private System.Windows.Forms.BindingSource InvoicePerforma_ItemsBindingSource;
        private BravoRo._BravoRo_TaxDataTableAdapters.InvoicePerformaTableAdapter InvoicePerformaTableAdapter;
        private BravoRo._BravoRo_TaxDataTableAdapters.InvoicePerforma_ItemsTableAdapter InvoicePerforma_ItemsTableAdapter;
    }
}
