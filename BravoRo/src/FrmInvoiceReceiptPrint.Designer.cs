namespace BravoRo
{
  partial class FrmInvoiceReceiptPrint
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInvoiceReceiptPrint));
      Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
      Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
      Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
      Microsoft.Reporting.WinForms.ReportDataSource reportDataSource4 = new Microsoft.Reporting.WinForms.ReportDataSource();
      this.BusinessDetailsBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this._BravoRoDataSet = new _BravoRoDataSet();
      this.InvoiceReceiptBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this._BravoRo_TaxData = new _BravoRo_TaxData();
      this.InvoiceReceipt_ItemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.InvoiceReceipt_PaymentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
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
      this.TransPrintOut = new Microsoft.Reporting.WinForms.ReportViewer();
      this.BusinessDetailsTableAdapter = new BravoRo._BravoRoDataSetTableAdapters.BusinessDetailsTableAdapter();
      this.InvoiceReceiptTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.InvoiceReceiptTableAdapter();
      this.InvoiceReceipt_ItemsTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.InvoiceReceipt_ItemsTableAdapter();
      this.InvoiceReceipt_PaymentsTableAdapter = new BravoRo._BravoRo_TaxDataTableAdapters.InvoiceReceipt_PaymentsTableAdapter();
      ((System.ComponentModel.ISupportInitialize)(this.BusinessDetailsBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._BravoRoDataSet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.InvoiceReceiptBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._BravoRo_TaxData)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.InvoiceReceipt_ItemsBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.InvoiceReceipt_PaymentsBindingSource)).BeginInit();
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
      // InvoiceReceiptBindingSource
      // 
      this.InvoiceReceiptBindingSource.DataMember = "InvoiceReceipt";
      this.InvoiceReceiptBindingSource.DataSource = this._BravoRo_TaxData;
      // 
      // _BravoRo_TaxData
      // 
      this._BravoRo_TaxData.DataSetName = "_BravoRo_TaxData";
      this._BravoRo_TaxData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // InvoiceReceipt_ItemsBindingSource
      // 
      this.InvoiceReceipt_ItemsBindingSource.DataMember = "InvoiceReceipt_Items";
      this.InvoiceReceipt_ItemsBindingSource.DataSource = this._BravoRo_TaxData;
      // 
      // InvoiceReceipt_PaymentsBindingSource
      // 
      this.InvoiceReceipt_PaymentsBindingSource.DataMember = "InvoiceReceipt_Payments";
      this.InvoiceReceipt_PaymentsBindingSource.DataSource = this._BravoRo_TaxData;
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
      this.toolStrip1.TabIndex = 3;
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
      // TransPrintOut
      // 
      this.TransPrintOut.Dock = System.Windows.Forms.DockStyle.Fill;
      reportDataSource1.Name = "ID_BravoRoDataSet_BusinessDetails";
      reportDataSource1.Value = this.BusinessDetailsBindingSource;
      reportDataSource2.Name = "ID_BravoRo_TaxData_InvoiceReceipt";
      reportDataSource2.Value = this.InvoiceReceiptBindingSource;
      reportDataSource3.Name = "ID_BravoRo_TaxData_InvoiceReceipt_Items";
      reportDataSource3.Value = this.InvoiceReceipt_ItemsBindingSource;
      reportDataSource4.Name = "ID_BravoRo_TaxData_InvoiceReceipt_Payments";
      reportDataSource4.Value = this.InvoiceReceipt_PaymentsBindingSource;
      this.TransPrintOut.LocalReport.DataSources.Add(reportDataSource1);
      this.TransPrintOut.LocalReport.DataSources.Add(reportDataSource2);
      this.TransPrintOut.LocalReport.DataSources.Add(reportDataSource3);
      this.TransPrintOut.LocalReport.DataSources.Add(reportDataSource4);
      this.TransPrintOut.LocalReport.EnableExternalImages = true;
      this.TransPrintOut.LocalReport.ReportEmbeddedResource = "BravoRo.InvoiceReceiptPrint.rdlc";
      this.TransPrintOut.Location = new System.Drawing.Point(0, 0);
      this.TransPrintOut.Name = "TransPrintOut";
      this.TransPrintOut.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.TransPrintOut.ShowBackButton = false;
      this.TransPrintOut.ShowFindControls = false;
      this.TransPrintOut.ShowRefreshButton = false;
      this.TransPrintOut.ShowStopButton = false;
      this.TransPrintOut.ShowToolBar = false;
      this.TransPrintOut.Size = new System.Drawing.Size(1026, 721);
      this.TransPrintOut.TabIndex = 1;
      // 
      // BusinessDetailsTableAdapter
      // 
      this.BusinessDetailsTableAdapter.ClearBeforeFill = true;
      // 
      // InvoiceReceiptTableAdapter
      // 
      this.InvoiceReceiptTableAdapter.ClearBeforeFill = true;
      // 
      // InvoiceReceipt_ItemsTableAdapter
      // 
      this.InvoiceReceipt_ItemsTableAdapter.ClearBeforeFill = true;
      // 
      // InvoiceReceipt_PaymentsTableAdapter
      // 
      this.InvoiceReceipt_PaymentsTableAdapter.ClearBeforeFill = true;
      // 
      // FrmInvoiceReceiptPrint
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1026, 746);
      this.Controls.Add(this.TransPrintOut);
      this.Controls.Add(this.toolStrip1);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmInvoiceReceiptPrint";
      this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.ShowInTaskbar = false;
      this.Text = "הדפסת מסמך: חשבונית מס/קבלה";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.FrmInvoiceReceiptPrint_Load);
      ((System.ComponentModel.ISupportInitialize)(this.BusinessDetailsBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._BravoRoDataSet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.InvoiceReceiptBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._BravoRo_TaxData)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.InvoiceReceipt_ItemsBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.InvoiceReceipt_PaymentsBindingSource)).EndInit();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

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
    private _BravoRoDataSet _BravoRoDataSet;
    private Microsoft.Reporting.WinForms.ReportViewer TransPrintOut;
    private System.Windows.Forms.BindingSource BusinessDetailsBindingSource;
    private BravoRo._BravoRoDataSetTableAdapters.BusinessDetailsTableAdapter BusinessDetailsTableAdapter;
    private System.Windows.Forms.BindingSource InvoiceReceiptBindingSource;
    private _BravoRo_TaxData _BravoRo_TaxData;
    private System.Windows.Forms.BindingSource InvoiceReceipt_ItemsBindingSource;
    private System.Windows.Forms.BindingSource InvoiceReceipt_PaymentsBindingSource;
    private BravoRo._BravoRo_TaxDataTableAdapters.InvoiceReceiptTableAdapter InvoiceReceiptTableAdapter;
    private BravoRo._BravoRo_TaxDataTableAdapters.InvoiceReceipt_ItemsTableAdapter InvoiceReceipt_ItemsTableAdapter;
    private BravoRo._BravoRo_TaxDataTableAdapters.InvoiceReceipt_PaymentsTableAdapter InvoiceReceipt_PaymentsTableAdapter;
    private System.Windows.Forms.ToolStripButton btnPrintTwoCopies;
  }
}
