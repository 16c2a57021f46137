/*
 * Shows one stored document (kind 1, 6, 7, 8 or 9, each either normal or refund) in a report
 * viewer and lets the user print it, print two copies, export it to PDF or Excel, or email it as a
 * PDF. The constructor picks the type code and window title from the kind and refund flag. Load
 * fills every dataset table for the document id, hides all viewers but the one for this kind, and
 * points TransPrintOut at that viewer, so every later render, parameter change and export goes
 * through that field. Printing renders the report to EMF page streams kept in m_streams, which
 * PrintPage then draws one by one using m_currentPageIndex. Load must run before any button,
 * because the header row lookup and the report parameter depend on the filled tables and the
 * chosen viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Reporting.WinForms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Text;
using System.Security.Cryptography;

namespace BravoRo
{
    public partial class FrmInvoicePrint : Form
    {
        /// <summary>
        /// Id of the document to show; PopulateDataAdapter fills every table adapter with this same
        /// id.
        /// </summary>
        private int m_DocID;
        /// <summary>
        /// Set by ExtractDocName to the kind times ten, plus 2 for a refund or 3 otherwise (kind 6
        /// refund gives 62). It stays -1 for any other kind and is used only in export file names.
        /// </summary>
        private int m_DocType = -1;
        private int m_DocKind = 1; //invoice is the first document as default
        /// <summary>
        /// Only kind 1 has a separate refund viewer and refund tables; for the other kinds this
        /// flag changes just the name and the type code.
        /// </summary>
        private bool m_IsRefund;
        private string m_DocName = "";

        /// <summary>
        /// Set true only when a print, export or email has completed; a printer failure or an
        /// unsent mail leaves it false.
        /// </summary>
        public bool WasPrinted = false;

        public FrmInvoicePrint( int DocID , bool isRefund , int docKind)
        {
            InitializeComponent();
            this.m_DocID = DocID;
            // Must be assigned before ExtractDocName, which switches on it.
            m_DocKind = docKind;
            this.m_IsRefund = isRefund;
            m_DocName = ExtractDocName(m_IsRefund);
            this.Text = m_DocName;
        }

        /// <summary>
        /// Sets m_DocType as a side effect and returns the Hebrew title that the constructor uses
        /// for the window caption and btnEmail_Click uses for the mail subject and body; for an
        /// unhandled kind neither is changed from its initial value.
        /// </summary>
        private string ExtractDocName(bool isRefund)
        {
            string sDocName = "";
            switch (m_DocKind)
            {
                case 1:
                    if (isRefund)
                    {
                        m_DocType = 12;
                        sDocName = "חשבונית מס זיכוי";
                    }
                    else
                    {
                        m_DocType = 13;
                        sDocName = "חשבונית מס";
                    }
                    break;
                case 6:
                    if (isRefund)
                    {
                        m_DocType = 62;
                        sDocName = "תעודת משלוח זיכוי";
                    }
                    else
                    {
                        m_DocType = 63;
                        sDocName = "תעודת משלוח";
                    }
                    break;
                case 7:
                    if (isRefund)
                    {
                        m_DocType = 72;
                        sDocName = "הצעת מחיר זיכוי";
                    }
                    else
                    {
                        m_DocType = 73;
                        sDocName = "הצעת מחיר";
                    }
                    break;
                case 8:
                    if (isRefund)
                    {
                        m_DocType = 82;
                        sDocName = "הזמנה זיכוי";
                    }
                    else
                    {
                        m_DocType = 83;
                        sDocName = "הזמנה";
                    }
                    break;
                case 9:
                    if (isRefund)
                    {
                        m_DocType = 92;
                        sDocName = "חשבונית עסקה זיכוי";
                    }
                    else
                    {
                        m_DocType = 93;
                        sDocName = "חשבונית עסקה";
                    }
                    break;
            }
            return sDocName;
        }

        /// <summary>
        /// Renders whichever viewer Load pointed TransPrintOut at, writes it to the temp folder and
        /// then tries to sign it. Returns the signed path on success, the unsigned path when no
        /// certificate is present, and the unsigned path after an error box when signing throws.
        /// </summary>
        public string ExportReportToPDF()
        {
            Warning[] warnings;
            string[] streamIds;
            string mimeType;
            string encoding;
            string filenameExtension;

            byte[] bytes = this.TransPrintOut.LocalReport.Render(
               "PDF", null, out mimeType, out encoding, out filenameExtension,
               out streamIds, out warnings);

            // The name is the type code plus a second-resolution timestamp, for example
            // DocT13_Print_ followed by ddMMyyHHmmss and .pdf, so two exports in the same second
            // overwrite each other.
            string path = Path.Combine(Path.GetTempPath(),
                                "DocT" + m_DocType.ToString() + "_Print_" + DateTime.Now.ToString("ddMMyyHHmmss") + ".pdf");

            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
            string signedFile = signPDF(path);
            
            if (signedFile != "")
                
                return signedFile;
            else
            {
                clsCommonLib.MsgBox("תקלה בחתימת המסמך", "חתימה", MessageBoxIcon.Error);
                return path;
            }
        }

        /// <summary>
        /// Returns the same path when no signing certificate is present, the new _Signed path on
        /// success, or an empty string after logging any exception; ExportReportToPDF relies on
        /// that empty string to detect failure.
        /// </summary>
        private string signPDF(string filename)
        {
            try
            {
                if (clsCommonLib.IsSigningCertificatePresent() == false)
                    return filename;

                // The certificate file is signcert.pfx in the folder from GetDBPath, opened with
                // the password from GetPDFSignPassword.
                ZcreditSigner.Cert cert = new ZcreditSigner.Cert(clsCommonLib.GetDBPath() + "\\signcert.pfx", clsCommonLib.GetPDFSignPassword());
                ZcreditSigner.MetaData info = new ZcreditSigner.MetaData();
                info.Author = "DocuCorp";
                info.Title = "DocuCorp Signed Document";
                info.Subject = "DocuCorp Signed Document";
                info.Keywords = "";
                info.Creator = "DocuCorp";
                info.Producer = "";

                // For example DocT13_Print_x.pdf becomes DocT13_Print_x_Signed.pdf; the unsigned
                // file is left in the temp folder.
                string sNewFile = filename.Replace(".pdf", "_Signed.pdf");
                ZcreditSigner.PDFSigner signer;
                signer = new ZcreditSigner.PDFSigner(filename,
                                                     sNewFile,
                                                     cert,
                                                     info);

                signer.Sign("Invoice Signing", "", "", false);
                return sNewFile;
            }
            catch (Exception ex)
            {
                LogErr(ex, "From signPDF");
                return "";
            }

        }

        /// <summary>
        /// Same render-and-write steps as the PDF export, but uses the EXCEL format and the .xls
        /// extension, with no signing step.
        /// </summary>
        private string ExportReportToExcell()
        {
            Warning[] warnings;
            string[] streamIds;
            string mimeType;
            string encoding;
            string filenameExtension;

            byte[] bytes = this.TransPrintOut.LocalReport.Render(
               "EXCEL", null, out mimeType, out encoding, out filenameExtension,
               out streamIds, out warnings);

            string path = Path.Combine(Path.GetTempPath(),
                       "DocT" + m_DocType.ToString() + "_Print_" + DateTime.Now.ToString("ddMMyyHHmmss") + ".xls");

            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
            return path;
        }

        #region Set doc params

        /// <summary>
        /// Reads DocStatus from the header row and sets the DocType report parameter on
        /// TransPrintOut. Callers must call RefreshReport afterwards for the preview to show the
        /// new value.
        /// </summary>
        private void SetDoctypeParameter(bool isOriginal)
        {
            int nDocStatus;
            DataRow drHeaderRow = GetHeaderRow();

            // DBNull.Value is not null, but its ToString is empty, so the length check is what
            // maps a database null to status 0.
            if (drHeaderRow["DocStatus"] == null)
                nDocStatus = 0;
            else if (drHeaderRow["DocStatus"].ToString().Length == 0)
                nDocStatus = 0;
            else
                nDocStatus = Convert.ToInt32(drHeaderRow["DocStatus"]);

            ReportParameter param;
            // Status 0 lets the caller choose the original or the copy label, status 1 always gets
            // the copy label, and status 2 gets the cancelled label. Any other status sets no
            // parameter, so the previous value stays.
            if (nDocStatus == 0)
            {

                if (isOriginal)
                {
                    param = new ReportParameter("DocType", "מקור");
                    this.TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { param });

                }
                else
                {
                    param = new ReportParameter("DocType", "העתק");
                    this.TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { param });
                }
            }
            else if (nDocStatus == 1)
            {
                param = new ReportParameter("DocType", "העתק");
                this.TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { param });
            }
            else if (nDocStatus == 2)
            {
                param = new ReportParameter("DocType", "מבוטל");
                this.TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { param });

            }

        }

        #endregion

        #region Print Methods
        /// <summary>
        /// Renders the report as EMF images, one stream per page, into m_streams for PrintPage to
        /// read.
        /// </summary>
        private void Export(LocalReport report)
        {
            string deviceInfo = "<DeviceInfo>" +
                "  <OutputFormat>EMF</OutputFormat>" +
                "</DeviceInfo>";
            // Each render starts a new list, once the previous render's page files are closed: a
            // render in the same second gives its pages the same names. CreateStream also keeps
            // every page as a file under ZAPrints\BK.
            CloseStreams();
            // The list must exist before Render, because CreateStream adds each page stream to it
            // while rendering runs.
            m_streams = new List<Stream>();
            Warning[] warnings;
            report.Render("Image", deviceInfo, CreateStream, out warnings);
            // Rewinds each stream so that PrintPage's Metafile reads the page from its start.
            foreach (Stream stream in m_streams)
                stream.Position = 0;
        }

        //Routine to provide to the report renderer, in order to
        //save an image for each page of the report.

        private int m_currentPageIndex;
        private IList<Stream> m_streams;
        private IContainer components;
        /// <summary>
        /// PrintDocument raises this once per page. It draws the stream at m_currentPageIndex and
        /// then advances the index.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            Metafile pageImage = new
               Metafile(m_streams[m_currentPageIndex]);

            // Draw the report content
            // Drawn in points: Mono scales a metafile drawn in display units down to 72%.
            ev.Graphics.PageUnit = GraphicsUnit.Point;
            // PageBounds is in hundredths of an inch and a point is 1/72 inch, so multiplying by
            // 0.72 converts between them: a width of 850 becomes 612 points.
            ev.Graphics.DrawImage(pageImage, new RectangleF(0, 0, ev.PageBounds.Width * 0.72f, ev.PageBounds.Height * 0.72f));
            pageImage.Dispose();

            // Prepare for the next page. Make sure we haven't hit the end.
            m_currentPageIndex++;
            // When this is false, PrintDocument stops raising PrintPage, so the page count equals
            // the number of rendered streams.
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        /// <summary>
        /// Returns true without printing when no pages were rendered. It returns false only when
        /// Print throws, after logging the error and showing a message. The caller must reset
        /// m_currentPageIndex first.
        /// </summary>
        private bool Print()
        {
            if (m_streams == null || m_streams.Count == 0)
                return true;
            PrintDocument printDoc = new PrintDocument();

            printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
            try
            {
                // A PrintDocument with default settings prints to the system's default printer.
                printDoc.Print();
            }
            catch (Exception ex)
            {
                LogErr(ex, "From Invoice Print");
                clsCommonLib.MsgBox("חלה תקלה בהדפסה\nאנא בדקו כי המדפסת מחוברת ודולקת!", "הדפסה", MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Writes the exception and context text through a new clsDBLayer on each call.
        /// </summary>
        private void LogErr(Exception ex, string err)
        {
            clsDBLayer objDB = new clsDBLayer();
            objDB.LogErr(ex, err);
        }
        /// <summary>
        /// Closes the page files of the last render. Export and the designer's Dispose(bool) call it.
        /// </summary>
        private void CloseStreams()
        {
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                    stream.Close();
                m_streams = null;
            }
        }
        /// <summary>
        /// The renderer calls this once per page, passing a name for each stream; the stream stays
        /// open until CloseStreams runs.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension,
                           Encoding encoding, string mimeType, bool willSeek)
        {
            // This is the directory containing the path that GetAppPath returns; the ZAPrints\BK
            // folder is created under it on first use.
            string dirPath = Path.GetDirectoryName(clsCommonLib.GetAppPath());
            if (!Directory.Exists(dirPath + "\\ZAPrints\\BK"))
                Directory.CreateDirectory(dirPath + "\\ZAPrints\\BK");
                
            Stream stream = new
                        FileStream(dirPath + "\\ZAPrints\\BK\\" + name + DateTime.Now.ToString("ddMMyyHHmmss") + "." + fileNameExtension, FileMode.Create);
            
            m_streams.Add(stream);
            return stream;

        }
        /// <summary>
        /// Opens the file with its associated program. It also changes the process-wide current
        /// directory to the file's folder. Any failure shows a message and is not rethrown, so
        /// callers carry on either way.
        /// </summary>
        private void ShellOpenFile(string fname)
        {
            try
            {
                Process prc = new Process();
                Environment.CurrentDirectory = Path.GetDirectoryName(fname);
                prc.StartInfo.FileName = fname;
                prc.StartInfo.UseShellExecute = true;
                prc.Start();
            }
            catch
            {
                clsCommonLib.MsgBox("חלה תקלה בפתיחת הקובץ, אנא בדקו כי קיימת תוכנה מתאימה לפתיחת קובץ זה!", "פתיחת קובץ", MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// The tables must be filled before the header row is read in SetDoctypeParameter and
        /// before RefreshReport renders.
        /// </summary>
        private void FrmInvoicePrint_Load(object sender, EventArgs e)
        {
            PopulateDataAdapter();
            this.TransPrintOut.LocalReport.EnableExternalImages = true;

            TransPrintOut.Visible = false;
            TransPrint_Refund.Visible = false;
            QuotationPrint.Visible = false;
            OrderRequestPrint.Visible = false;
            DeliveryNotesPrint.Visible = false;
            InvoicePerformaPrint.Visible = false;

            switch (m_DocKind)
            {
                case 1:             //Invoice
                    if (m_IsRefund == false)
                        TransPrintOut.Visible = true;
                    else
                    {
                        TransPrint_Refund.Visible = true;
                        // After this reassignment, export, printing and SetDoctypeParameter all
                        // act on the refund viewer; the viewer created as TransPrintOut stays in
                        // Controls, hidden.
                        TransPrintOut = TransPrint_Refund;
                    }
                    break;
                case 6:             //Delivery Note
                    DeliveryNotesPrint.Visible = true;
                    TransPrintOut = DeliveryNotesPrint;
                    break;
                case 7:             //Quotation
                    QuotationPrint.Visible = true;
                    TransPrintOut = QuotationPrint;
                    break;
                case 8:             //Order Request
                    OrderRequestPrint.Visible = true;
                    TransPrintOut = OrderRequestPrint;
                    break;
                case 9:
                    InvoicePerformaPrint.Visible = true;
                    TransPrintOut = InvoicePerformaPrint;
                    break;
            }
            // Every viewer opens with the original label for status 0; btnPrintTwoCopies_Click
            // later switches it to the copy label.
            SetDoctypeParameter(true);
            this.TransPrintOut.RefreshReport();
        }

        /// <summary>
        /// Fills all six header and item table pairs with the same id whatever the kind, though
        /// only the pair for the current kind is shown. ClearBeforeFill is set on each adapter, so
        /// calling this again replaces the rows instead of adding to them.
        /// </summary>
        public void PopulateDataAdapter()
        {
            this.BusinessDetailsTableAdapter.Fill(this._BravoRoDataSet.BusinessDetails);

            this.InvoiceTableAdapter.Fill(this._BravoRo_TaxData.Invoice, m_DocID);
            this.Invoice_ItemsTableAdapter.Fill(this._BravoRo_TaxData.Invoice_Items, m_DocID);

            this.Invoice_RefundTableAdapter.Fill(this._BravoRo_TaxData.Invoice_Refund, m_DocID);
            this.Invoice_Refund_ItemsTableAdapter.Fill(this._BravoRo_TaxData.Invoice_Refund_Items, m_DocID);
            
            this.quotationsTableAdapter.Fill(this._BravoRo_TaxData.Quotations, m_DocID);
            this.quotations_ItemsTableAdapter.Fill(this._BravoRo_TaxData.Quotations_Items, m_DocID);

            this.orderRequestTableAdapter.Fill(this._BravoRo_TaxData.OrderRequest, m_DocID);
            this.orderRequest_ItemsTableAdapter.Fill(this._BravoRo_TaxData.OrderRequest_Items, m_DocID);

            this.DeliveryNotesTableAdapter.Fill(this._BravoRo_TaxData.DeliveryNotes, m_DocID);
            this.DeliveryNotes_ItemsTableAdapter.Fill(this._BravoRo_TaxData.DeliveryNotes_Items, m_DocID);
            
            this.InvoicePerformaTableAdapter.Fill(this._BravoRo_TaxData.InvoicePerforma, m_DocID);
            this.InvoicePerforma_ItemsTableAdapter.Fill(this._BravoRo_TaxData.InvoicePerforma_Items, m_DocID);
     
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {

            try
            {
                // The PDF is created before the mail dialog opens, so the file exists even if the
                // mail is never sent.
                string attachedFName = ExportReportToPDF();

                string sContent = "<font name=\"Arial\" size =3>שלום רב" +
                                   "<br>מצורף תדפיס " + m_DocName +
                                   "<br><br>" +
                                    "בברכה!<br><br>" +
                                    DateTime.Now.ToString("dd/MM/yy HH:mm") + "</font>";

                DataRow drHeaderRow = GetHeaderRow();
                int nCustomerID;
                string sCustomerEmail = "";
                // With no customer, the id is -1 and the address is empty. CustEmail is read only
                // when a customer id is present.
                if (drHeaderRow["CustomerID"] == null)
                    nCustomerID = -1;
                else if (drHeaderRow["CustomerID"].ToString().Length == 0)
                    nCustomerID = -1;
                else
                {
                    nCustomerID = Convert.ToInt32(drHeaderRow["CustomerID"]);
                    sCustomerEmail = drHeaderRow["CustEmail"].ToString();
                }

                FrmSendMail formMail = new FrmSendMail(sCustomerEmail,
                                                       "תדפיס " + m_DocName,
                                                       sContent,
                                                       nCustomerID,
                                                       attachedFName,
                                                       m_DocKind + 2);
                formMail.ShowDialog();
                // Only a sent mail marks the document as handled and closes the form; otherwise
                // the form stays open.
                if (formMail.EmailSent())
                {
                    this.WasPrinted = true;
                    this.Close();
                }
                else
                    this.WasPrinted = false;
                formMail.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Send email", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the first row of the header table for the current kind and refund flag; an
        /// unhandled kind falls back to the Invoice table. Rows[0] throws IndexOutOfRangeException
        /// when the table is empty, for example when no row has m_DocID.
        /// </summary>
        private DataRow GetHeaderRow()
        {
            DataRow drHeaderRow = null;
            switch (m_DocKind)
            {
                case 1:             //Invoice
                    if (m_IsRefund)
                        drHeaderRow = this._BravoRo_TaxData.Invoice_Refund.Rows[0];
                    else
                        drHeaderRow = this._BravoRo_TaxData.Invoice.Rows[0];
                    break;
                case 6:             //Delivery Note
                    drHeaderRow = this._BravoRo_TaxData.DeliveryNotes.Rows[0];
                    break;
                case 7:             //Quotation
                    drHeaderRow = this._BravoRo_TaxData.Quotations.Rows[0];
                    break;
                case 8:             //Order Request
                    drHeaderRow = this._BravoRo_TaxData.OrderRequest.Rows[0];
                    break;
                case 9:             //Invoice Performa
                    drHeaderRow = this._BravoRo_TaxData.InvoicePerforma.Rows[0];
                    break;
                default:
                    drHeaderRow = this._BravoRo_TaxData.Invoice.Rows[0];
                    break;

            }
            return drHeaderRow;
        }

        private void btnPdf_Click(object sender, EventArgs e)
        {
            // The form closes and WasPrinted is set even if the file could not be opened, because
            // ShellOpenFile does not rethrow.
            ShellOpenFile(ExportReportToPDF());
            this.WasPrinted = true;

            this.Close();
        }

        private void btnExcell_Click(object sender, EventArgs e)
        {
            // As with the PDF button, the form closes whether or not a program could open the .xls
            // file.
            ShellOpenFile(this.ExportReportToExcell());
            this.WasPrinted = true;
            this.Close();
        }

        private void btnPrintAll_Click(object sender, EventArgs e)
        {
            // Print reports its own errors; the form then stays open and the flag unset.
            if (!this.RenderAndPrint())
                return;
            this.WasPrinted = true;
            this.Close();
        }

        /// <summary>
        /// Renders the current viewer into fresh page streams and resets the page index, so each
        /// print starts at page one.
        /// </summary>
        private bool RenderAndPrint()
        {
            Export(TransPrintOut.LocalReport);
            m_currentPageIndex = 0;
            return Print();
        }

        private void btnPrintTwoCopies_Click(object sender, EventArgs e)
        {
            // The first copy uses the parameter set in Load; if it fails, the form stays open and
            // no second copy is attempted.
            if (!this.RenderAndPrint())
                return;

            //Set Copy Parameter
            SetDoctypeParameter(false);
            // Refreshing updates the on-screen preview to the copy label as well; the next render
            // already uses the new parameter value.
            this.TransPrintOut.RefreshReport();

            
            this.RenderAndPrint();

            this.WasPrinted = true;
            this.Close();
        }

    }
}
