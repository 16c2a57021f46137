/*
 * Shows one invoice-receipt in a local report viewer and prints, exports or emails it. On load,
 * table adapters fill the business details and the document's header, items and payments rows, the
 * report definition is picked by language, and a DocType label is set from the header's status.
 * Printing renders each page to an EMF file stream kept in m_streams, then a PrintDocument draws
 * them in order using the shared page index. PDF and Excel exports write rendered bytes to the
 * temp folder and open them through the shell, and email attaches the exported PDF. A finished
 * print or export, or a sent email, sets WasPrinted and closes the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Drawing.Imaging; 
using System.Drawing.Printing;
using System.IO; 

namespace BravoRo
{
  public partial class FrmInvoiceReceiptPrint : Form
  {
    /// <summary>
    /// Selects the header, items and payments rows to load, and forms part of the PDF file name.
    /// </summary>
    int m_DocID = 0;
    int m_DocType = -1; // 0=tax invoice 1=tax credit invoice 2 = invoice receipt 3=receipt
    /// <summary>
    /// Read by the caller after the form closes; PrintInvoiceNoGUI stores Print's result here.
    /// </summary>
    public bool WasPrinted = false;
    private bool m_IsEnglish = false; 
    /// <summary>
    /// Shared state: RenderAndPrint resets it to 0 and PrintPage advances it by one per printed
    /// page.
    /// </summary>
    private int m_currentPageIndex = 0;
    /// <summary>
    /// Page streams from the latest render; null before any render and after CloseStreams.
    /// </summary>
    private IList<Stream> m_streams = null;
    string m_DocName = ""; 
    // ctor ----------------------------------------------------------------
    public FrmInvoiceReceiptPrint(int DocID, bool isENG)
    {
      InitializeComponent();
      m_DocID = DocID;
      // The type is fixed to invoice-receipt here, so the display name and the email type are
      // derived from it.
      m_DocType = (int)DocumentType.InvoiceReceipt; 
      m_IsEnglish = isENG;
      m_DocName = ExtractDocName(m_DocType);
    }
   
    /// <summary>
    /// Maps a DocumentType value to its Hebrew display name; any other value leaves the name empty.
    /// </summary>
    private string ExtractDocName(int DocType)
    {
      string DocName = ""; 
      switch (DocType)
      {
        case (int)DocumentType.TaxInvoice:
          DocName = "חשבונית מס";
          break; 
        case (int)DocumentType.TaxCreditInvoice:
          DocName = "חשבונית מס זיכוי";
          break;
        case (int)DocumentType.InvoiceReceipt:
          DocName = "חשבונית מס/קבלה";
          break;
        case (int)DocumentType.Receipt:
          DocName = "קבלה";
          break;
      }
      return DocName; 
    }
    /// <summary>
    /// signPDF returns the signed path, the unsigned path when no certificate is present, or an
    /// empty string on failure. Only that failure falls through: it shows an error unless the call
    /// comes from billing, and it returns the unsigned file.
    /// </summary>
    public string ExportReportToPDF(bool fromBilling)
    {
      Warning[] warnings;
      string[] streamids;
      string mimeType, encoding, extension;

      // Setup the report viewer object and get the array of bytes
      byte[] bytes = TransPrintOut.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streamids, out warnings);
      // For document 57 the name is Doc57_Print_ followed by fifteen digits (day, month, year,
      // hour, minute, second, millisecond) and .pdf.
      string fileName = Path.Combine(Path.GetTempPath(), "Doc" + m_DocID.ToString() + "_Print_" + System.DateTime.Now.ToString("ddMMyyHHmmssfff") + ".pdf");

      // make unsigned pdf
      using (FileStream stream = new FileStream(fileName, FileMode.Create))
      {
        stream.Write(bytes, 0, bytes.Length);
      }
      string retVal = signPDF(fileName);
      if (retVal != "")
      {
        return retVal;
      }
      if (fromBilling == false)
      {
        clsCommonLib.MsgBox("תקלה בחתימת המסמך", "חתימה", MessageBoxIcon.Hand);
      }
      return fileName;
    }
    private string signPDF(string filename)
    {
      try
      {
        // With no certificate the unsigned path comes back, which the caller treats as success.
        if (clsCommonLib.IsSigningCertificatePresent() == false)
        {
          return filename;
        }
        // The certificate file is read from the database folder and opened with the configured
        // password.
        ZcreditSigner.Cert objcert = new ZcreditSigner.Cert(clsCommonLib.GetDBPath() + "\\signcert.pfx", clsCommonLib.GetPDFSignPassword());
        ZcreditSigner.MetaData md = new ZcreditSigner.MetaData();
        md.Author = "Z-Credit"; md.Title = "Z-Credit Signed Document";
        md.Subject = "Z-Credit Signed Document"; md.Keywords = "";
        md.Creator = "Z-Credit"; md.Producer = "";
        // The signed copy is written beside the input, so Doc57_Print_X.pdf gives
        // Doc57_Print_X_Signed.pdf, and the unsigned file stays.
        string newfile = filename.Replace(".pdf", "_Signed.pdf");
        ZcreditSigner.PDFSigner s = new ZcreditSigner.PDFSigner(filename, newfile, objcert, md);
        s.Sign("Invoice Signing", "", "", false);
        return newfile;
      }
      catch (Exception e)
      {
        LogErr(e, "From signPDF");
        // The empty string tells ExportReportToPDF that signing failed; the exception has already
        // been logged.
        return ""; 
      }
    }
    private string ExportReportToExcell()
    {
      Warning[] warnings;
      string[] streamids;
      string mimeType, encoding, extension;

      // Setup the report viewer object and get the array of bytes
      byte[] bytes = TransPrintOut.LocalReport.Render("EXCEL", null, out mimeType, out encoding, out extension, out streamids, out warnings);
      // Named by document type with a seconds stamp, unlike the PDF, which uses the document ID
      // and milliseconds.
      string fileName = Path.Combine(Path.GetTempPath(), "DocT" + m_DocType.ToString() + "_Print_" + System.DateTime.Now.ToString("ddMMyyHHmmss") + ".xls");

      using (FileStream stream = new FileStream(fileName, FileMode.Create))
      {
        stream.Write(bytes, 0, bytes.Length);
      }
      return fileName; 
    }
    // Routine to provide to the report renderer, in order to
    // save an image for each page of the report.
    private void Export(LocalReport report)
    {
      // EMF is the format that PrintPage later loads as a Metafile.
      string deviceInfo = "<DeviceInfo>  <OutputFormat>EMF</OutputFormat></DeviceInfo>";
      // A fresh list per render; each rendered page is added to it by CreateStream. The previous
      // render's page files are closed first: a render in the same second gives its pages the
      // same names.
      CloseStreams();
      m_streams = new List<Stream>();
      Warning[] warnings;
      // The renderer calls CreateStream once per page, so m_streams ends up with one stream per
      // page, in page order.
      report.Render("Image", deviceInfo, CreateStream, out warnings);
      // Rewound so that each Metafile reads its page from the start.
      foreach (Stream stream in m_streams)
        stream.Position = 0;
    }
    /// Handler for PrintPageEvents
    private void PrintPage(object sender,
        System.Drawing.Printing.PrintPageEventArgs ev)
    {
      Metafile pageImage = new
        Metafile(this.m_streams[this.m_currentPageIndex]);
      // Drawn in points: Mono scales a metafile drawn in display units down to 72%.
      ev.Graphics.PageUnit = GraphicsUnit.Point;
      ev.Graphics.DrawImage(pageImage, new RectangleF(0, 0, ev.PageBounds.Width * 0.72f, ev.PageBounds.Height * 0.72f));
      pageImage.Dispose();
      this.m_currentPageIndex++;
      // With 3 streams the handler runs for indexes 0, 1 and 2 and then stops.
      ev.HasMorePages = (this.m_currentPageIndex < m_streams.Count);
    }
    private bool Print()
    {
      // With nothing rendered, Print returns true, so callers go on as if the document were
      // printed.
      if (m_streams == null || m_streams.Count == 0)
        return true;
      PrintDocument printDoc = new PrintDocument();
      printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
      try
      {
        // Raises PrintPage once per page on the default printer; any exception is logged, reported
        // and gives false.
        printDoc.Print();
      }
      catch (Exception e)
      {
        LogErr(e, "From Invoice Print");
        clsCommonLib.MsgBox("חלה תקלה בהדפסה\nאנא בדקו כי המדפסת מחוברת ודולקת!", "הדפסה", MessageBoxIcon.Hand);
        return false;
      }
      return true;
    }
    private void LogErr(Exception e, string err)
    {
      clsDBLayer DBLayer = new clsDBLayer();
      DBLayer.LogErr(e, err);
    }
    // Clean up function for when we're done with the report: Export and the designer's
    // Dispose(bool) call it.
    private void CloseStreams()
    {
      if (m_streams != null)
      {
        foreach (Stream stream in m_streams)
          stream.Close();
        m_streams = null;
      } 
    }
    private Stream CreateStream(string name,
      string fileNameExtension, Encoding encoding,
      string mimeType, bool willSeek)
    {
      // Page files go under ZAPrints\BK in the application's folder, and the folder is created on
      // first use.
      string path = Path.GetDirectoryName(clsCommonLib.GetAppPath()); 
      if (!System.IO.Directory.Exists(path + "\\ZAPrints\\BK"))
      {
        System.IO.Directory.CreateDirectory(path + "\\ZAPrints\\BK");
      }
      // Page images are written as files under ZAPrints\BK beside the application and stay open in
      // m_streams until the next render or the form's disposal closes them.
      Stream stream = new FileStream(path + "\\ZAPrints\\BK\\" + name +
        System.DateTime.Now.ToString("ddMMyyHHmmss") + "." + fileNameExtension, FileMode.Create);
      m_streams.Add(stream);
      return stream;
    }
    private void ShellOpenFile(string fname)  
    {
      try
      {
        Process p = new Process();
        // This changes the current directory of the whole process, not only that of the started
        // program.
        Environment.CurrentDirectory = Path.GetDirectoryName(fname);
        p.StartInfo.FileName = fname;
        // The shell opens the file with the program registered for its extension, and any failure
        // shows one message.
        p.StartInfo.UseShellExecute = true;
        p.Start();
      }
      catch
      {
        clsCommonLib.MsgBox("חלה תקלה בפתיחת הקובץ, אנא בדקו כי קיימת תוכנה מתאימה לפתיחת קובץ זה!", "פתיחת קובץ", MessageBoxIcon.Hand);
      }
    }
    #region events 
    private void FrmInvoiceReceiptPrint_Load(object sender, EventArgs e)
    {
      // The fill must come first: SetDoctypeParameter reads the header's first row, and indexing
      // an empty row collection throws.
      PopulateDataAdapter();
      AllowExternalImages();
      // Both the Hebrew and the English definitions use the four data sources bound in the
      // designer.
      if (m_IsEnglish == false)
      {
        this.TransPrintOut.LocalReport.ReportEmbeddedResource = "BravoRo.InvoiceReceiptPrint.rdlc";
      }
      else
      {  //english 
        this.TransPrintOut.LocalReport.ReportEmbeddedResource = "BravoRo.ENG_InvoiceReceiptPrint.rdlc";
      }
      SetDoctypeParameter(true);
      // Refreshed after the parameter is set, so the viewer shows the labelled document.
      this.TransPrintOut.RefreshReport(); 
    }
    #endregion
    public void AllowExternalImages()
    {
      this.TransPrintOut.LocalReport.EnableExternalImages = true;
    }
    public void PopulateDataAdapter()
    {
      // ClearBeforeFill is on for each adapter, so a refill replaces rows instead of appending
      // them. Business details load whole, and the three invoice tables are filtered by m_DocID.
      this.BusinessDetailsTableAdapter.Fill(this._BravoRoDataSet.BusinessDetails);
      this.InvoiceReceiptTableAdapter.Fill(this._BravoRo_TaxData.InvoiceReceipt, m_DocID);
      this.InvoiceReceipt_ItemsTableAdapter.Fill(this._BravoRo_TaxData.InvoiceReceipt_Items, m_DocID);
      this.InvoiceReceipt_PaymentsTableAdapter.Fill(this._BravoRo_TaxData.InvoiceReceipt_Payments, m_DocID);
    }
    private void btnExit_Click(object sender, EventArgs e)
    {
      this.Close();
    }
    private void btnEmail_Click(object sender, EventArgs e)
    {
      try
      {
        //save as pdf 
        string fname = ExportReportToPDF(false);
        //send email 
        string MailBody = "<font name=\"Arial\" size =3>שלום רב<br>מצורף תדפיס "
          + m_DocName + "" + "<br><br>בברכה!<br><br>" + System.DateTime.Now.ToString("dd/MM/yy HH:mm") + "</font>";
        // With no header row this throws, and the catch shows the message.
        DataRow info = _BravoRo_TaxData.InvoiceReceipt.Rows[0]; 
        int CustomerID;
        string CustEmail = ""; 
        // A database null reads as DBNull, whose ToString is empty, so the length test maps it to
        // -1 and leaves the email empty.
        if (info["CustomerID"] == null)
        {
          CustomerID = -1; 
        }
        else if (info["CustomerID"].ToString().Length == 0)
        {
          CustomerID = -1;
        }
        else
        {
          CustomerID = Convert.ToInt32(info["CustomerID"]);
          CustEmail = info["CustEmail"].ToString();
        }
        FrmSendMail formMail = new FrmSendMail(CustEmail, "תדפיס " + m_DocName,
          MailBody, CustomerID, fname,
          m_DocType + 2);
        formMail.ShowDialog();
        // Only a sent email sets the flag and closes the form; otherwise the form stays open with
        // the flag cleared.
        if (formMail.EmailSent())
        {
          WasPrinted = true;
          this.Close();
        }
        else
        {
          WasPrinted = false;
        }
        formMail.Dispose();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message,"Send email", MessageBoxButtons.OK, MessageBoxIcon.Error); 
      }
    }
    private void btnPdf_Click(object sender, EventArgs e)
    {
      // Sets the flag and closes even when the file fails to open, because ShellOpenFile shows its
      // own error.
      ShellOpenFile(ExportReportToPDF(false));
      WasPrinted = true;
      this.Close();
    }
    private void btnExcell_Click(object sender, EventArgs e)
    {
      ShellOpenFile(ExportReportToExcell());
      WasPrinted = true;
      this.Close();
    }
    private void btnPrintAll_Click(object sender, EventArgs e)
    {
      // When Print reports an error, the form stays open and the flag unset.
      if (!RenderAndPrint(false))
        return;
      WasPrinted = true;
      this.Close();
    }
    private bool RenderAndPrint(bool sleep)
    {
      // Each call renders afresh, so the pages carry the current DocType label; the index reset
      // makes PrintPage begin at the first page.
      Export(TransPrintOut.LocalReport);
      m_currentPageIndex = 0; 
      if (sleep)
      {
        // Only the no-GUI path waits half a second between rendering and printing.
        System.Threading.Thread.Sleep(500);
      }
      return Print(); 
    }
    /// <summary>
    /// Status 0 gives the original or copy label according to isOriginal, 1 gives copy and 2 gives
    /// cancelled. Any other status sets nothing and keeps the report's current value.
    /// </summary>
    private void SetDoctypeParameter(bool isOriginal)
    {
      int DocStatus;
      DataRow header = GetHeaderRow();
      // As with CustomerID, a DBNull status turns out empty and so counts as 0.
      if (header["DocStatus"] == null)
      {
        DocStatus = 0;
      }
      else if (header["DocStatus"].ToString().Length == 0)
      {
        DocStatus = 0;
      }
      else
      {
        DocStatus = Convert.ToInt32(header["DocStatus"]);
      }
      ReportParameter par;
      if (DocStatus == 0) // has never been Printed 
      {
        if (isOriginal)
        {
          par = new ReportParameter("DocType", "מקור");
          TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { par });
        }
        else
        {
          par = new ReportParameter("DocType", "העתק");
          TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { par });
        }
      }
      else if (DocStatus == 1) // already active and printed
      {
        par = new ReportParameter("DocType", "העתק");
        TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { par });
      }
      else if (DocStatus == 2) //inactive
      {
        par = new ReportParameter("DocType", "מבוטל");
        TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { par });
      }
    }
    private DataRow GetHeaderRow()
    {
      return this._BravoRo_TaxData.InvoiceReceipt.Rows[0]; 
    }
    #region print functions 
    private void btnPrintTwoCopies_Click(object sender, EventArgs e)
    {
      // The first copy prints with the label set at load; if that print fails, no second copy is
      // made and the form stays open.
      if (!RenderAndPrint(false))
        return;
      // With status 0 the first copy is labelled original and the second copy; with status 1 both
      // are labelled copy.
      SetDoctypeParameter(false); // העתק 
      TransPrintOut.RefreshReport(); 
      RenderAndPrint(false);
      // The flag is set and the form closes whatever the second print returns.
      WasPrinted = true;
      this.Close();
    }
    public void PrintInvoiceNoGUI()
    {
      // The data and the label come from the Load handler; this renders and prints once with the
      // pause and records whether it succeeded.
      WasPrinted = RenderAndPrint(true); 
    }
    #endregion  



  }
}
