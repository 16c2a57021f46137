namespace BravoRo
{
    partial class FrmReceiptPrint
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource4 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource5 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource6 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReceiptPrint));
            this.BusinessDetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._BravoRoDataSet = new BravoRo._BravoRoDataSet();
            this.ReceiptBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._BravoRo_TaxData = new BravoRo._BravoRo_TaxData();
            this.Receipt_PaymentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Receipt_RefundBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Receipt_Refund_PaymentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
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
            this.Receipt_RefundTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.Receipt_RefundTableAdapter();
            this.Receipt_Refund_PaymentsTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.Receipt_Refund_PaymentsTableAdapter();
            this.ReceiptTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.ReceiptTableAdapter();
            this.Receipt_PaymentsTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.Receipt_PaymentsTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.BusinessDetailsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._BravoRoDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiptBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._BravoRo_TaxData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Receipt_PaymentsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Receipt_RefundBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Receipt_Refund_PaymentsBindingSource)).BeginInit();
            this.toolStrip1.SuspendLayout();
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
            // ReceiptBindingSource
            // 
            this.ReceiptBindingSource.DataMember = "Receipt";
            this.ReceiptBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // _BravoRo_TaxData
            // 
            this._BravoRo_TaxData.DataSetName = "_BravoRo_TaxData";
            this._BravoRo_TaxData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Receipt_PaymentsBindingSource
            // 
            this.Receipt_PaymentsBindingSource.DataMember = "Receipt_Payments";
            this.Receipt_PaymentsBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // Receipt_RefundBindingSource
            // 
            this.Receipt_RefundBindingSource.DataMember = "Receipt_Refund";
            this.Receipt_RefundBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // Receipt_Refund_PaymentsBindingSource
            // 
            this.Receipt_Refund_PaymentsBindingSource.DataMember = "Receipt_Refund_Payments";
            this.Receipt_Refund_PaymentsBindingSource.DataSource = this._BravoRo_TaxData;
            // 
            // TransPrintOut
            // 
            this.TransPrintOut.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "ID_BravoRoDataSet_BusinessDetails";
            reportDataSource1.Value = this.BusinessDetailsBindingSource;
            reportDataSource2.Name = "ID_BravoRo_TaxData_Receipt";
            reportDataSource2.Value = this.ReceiptBindingSource;
            reportDataSource3.Name = "ID_BravoRo_TaxData_Receipt_Payments";
            reportDataSource3.Value = this.Receipt_PaymentsBindingSource;
            this.TransPrintOut.LocalReport.DataSources.Add(reportDataSource1);
            this.TransPrintOut.LocalReport.DataSources.Add(reportDataSource2);
            this.TransPrintOut.LocalReport.DataSources.Add(reportDataSource3);
            this.TransPrintOut.LocalReport.EnableExternalImages = true;
            this.TransPrintOut.LocalReport.ReportEmbeddedResource = "BravoRo.ReceiptPrint.rdlc";
            this.TransPrintOut.Location = new System.Drawing.Point(0, 0);
            this.TransPrintOut.Name = "TransPrintOut";
            this.TransPrintOut.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TransPrintOut.ShowBackButton = false;
            this.TransPrintOut.ShowFindControls = false;
            this.TransPrintOut.ShowRefreshButton = false;
            this.TransPrintOut.ShowStopButton = false;
            this.TransPrintOut.ShowToolBar = false;
            this.TransPrintOut.Size = new System.Drawing.Size(1026, 746);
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
            reportDataSource5.Name = "ID_BravoRo_TaxData_Receipt_Refund";
            reportDataSource5.Value = this.Receipt_RefundBindingSource;
            reportDataSource6.Name = "ID_BravoRo_TaxData_Receipt_Refund_Payments";
            reportDataSource6.Value = this.Receipt_Refund_PaymentsBindingSource;
            this.TransPrint_Refund.LocalReport.DataSources.Add(reportDataSource4);
            this.TransPrint_Refund.LocalReport.DataSources.Add(reportDataSource5);
            this.TransPrint_Refund.LocalReport.DataSources.Add(reportDataSource6);
            this.TransPrint_Refund.LocalReport.EnableExternalImages = true;
            this.TransPrint_Refund.LocalReport.ReportEmbeddedResource = "BravoRo.Receipt_Refund_Print.rdlc";
            this.TransPrint_Refund.Location = new System.Drawing.Point(0, 0);
            this.TransPrint_Refund.Name = "TransPrint_Refund";
            this.TransPrint_Refund.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TransPrint_Refund.ShowBackButton = false;
            this.TransPrint_Refund.ShowFindControls = false;
            this.TransPrint_Refund.ShowRefreshButton = false;
            this.TransPrint_Refund.ShowStopButton = false;
            this.TransPrint_Refund.ShowToolBar = false;
            this.TransPrint_Refund.Size = new System.Drawing.Size(1026, 746);
            this.TransPrint_Refund.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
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
            this.toolStrip1.Location = new System.Drawing.Point(0, 721);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1026, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "mnuReport";
            // 
            // btnPrintAll
            // 
            this.btnPrintAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrintAll.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintAll.Image")));
            this.btnPrintAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintAll.Name = "btnPrintAll";
            this.btnPrintAll.Size = new System.Drawing.Size(91, 22);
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
            this.btnPrintTwoCopies.Size = new System.Drawing.Size(111, 22);
            this.btnPrintTwoCopies.Text = "הדפסת 2 עותקים";
            this.btnPrintTwoCopies.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrintTwoCopies.ToolTipText = "הדפסת מסמך מוצג";
            this.btnPrintTwoCopies.Click += new System.EventHandler(this.btnPrintTwoCopies_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnExcell
            // 
            this.btnExcell.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcell.Image = ((System.Drawing.Image)(resources.GetObject("btnExcell.Image")));
            this.btnExcell.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExcell.Name = "btnExcell";
            this.btnExcell.Size = new System.Drawing.Size(79, 22);
            this.btnExcell.Text = "יצא לאקסל";
            this.btnExcell.Click += new System.EventHandler(this.btnExcell_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnPdf.Image = ((System.Drawing.Image)(resources.GetObject("btnPdf.Image")));
            this.btnPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(77, 22);
            this.btnPdf.Text = "יצא ל PDF";
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnEmail.Image")));
            this.btnEmail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(87, 22);
            this.btnEmail.Text = "שלח לדוא\"ל";
            this.btnEmail.ToolTipText = "שלח לדוא\"ל";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(55, 22);
            this.btnExit.Text = "סגור חלון";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // Receipt_RefundTableAdapter
            // 
            this.Receipt_RefundTableAdapter.ClearBeforeFill = true;
            // 
            // Receipt_Refund_PaymentsTableAdapter
            // 
            this.Receipt_Refund_PaymentsTableAdapter.ClearBeforeFill = true;
            // 
            // ReceiptTableAdapter
            // 
            this.ReceiptTableAdapter.ClearBeforeFill = true;
            // 
            // Receipt_PaymentsTableAdapter
            // 
            this.Receipt_PaymentsTableAdapter.ClearBeforeFill = true;
            // 
            // FrmReceiptPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 746);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.TransPrint_Refund);
            this.Controls.Add(this.TransPrintOut);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReceiptPrint";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.Text = "הדפסת מסמך: קבלה";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmReceiptPrint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BusinessDetailsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._BravoRoDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReceiptBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._BravoRo_TaxData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Receipt_PaymentsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Receipt_RefundBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Receipt_Refund_PaymentsBindingSource)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private _BravoRoDataSet _BravoRoDataSet;
        private Microsoft.Reporting.WinForms.ReportViewer TransPrintOut;
        private System.Windows.Forms.BindingSource BusinessDetailsBindingSource;
        private BravoRo._BravoRoDataSetTableAdapters.BusinessDetailsTableAdapter BusinessDetailsTableAdapter;
        private _BravoRo_TaxData _BravoRo_TaxData;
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
        private System.Windows.Forms.BindingSource Receipt_RefundBindingSource;
        private System.Windows.Forms.BindingSource Receipt_Refund_PaymentsBindingSource;
        private BravoRo._BravoRo_TaxDataTableAdapters.Receipt_RefundTableAdapter Receipt_RefundTableAdapter;
        private BravoRo._BravoRo_TaxDataTableAdapters.Receipt_Refund_PaymentsTableAdapter Receipt_Refund_PaymentsTableAdapter;
        private System.Windows.Forms.BindingSource ReceiptBindingSource;
        private System.Windows.Forms.BindingSource Receipt_PaymentsBindingSource;
        private BravoRo._BravoRo_TaxDataTableAdapters.ReceiptTableAdapter ReceiptTableAdapter;
        private BravoRo._BravoRo_TaxDataTableAdapters.Receipt_PaymentsTableAdapter Receipt_PaymentsTableAdapter;
        private System.Windows.Forms.ToolStripButton btnPrintTwoCopies;
    }
}
