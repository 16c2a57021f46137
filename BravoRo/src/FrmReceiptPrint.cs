/*
 * Shows a receipt or refund document in a report viewer and turns it into printed pages, a signed
 * PDF, an Excel file or an emailed PDF. The constructor picks the document kind, and the Load
 * handler fills the data tables for the document ID, chooses the Hebrew or English report on one
 * viewer, and sets the DocType label parameter. Printing renders each page to an EMF file stream
 * through CreateStream, and PrintDocument then draws one stream per PrintPage event; these share
 * m_streams and m_currentPageIndex, so Export must run before Print. WasPrinted tells the caller
 * whether output was produced.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BravoRo._BravoRoDataSetTableAdapters;
using Microsoft.Reporting.WinForms;
using ZcreditSigner;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace BravoRo
{
    public partial class FrmReceiptPrint : Form
    {
        private int m_DocID;
        /// <summary>
        /// Stays -1 until ExtractDocName sets it; it only appears in export file names.
        /// </summary>
        private int m_DocType = -1;
        private string m_DocName = "";
        private bool m_IsRefund;
        /// <summary>
        /// Set to true only after a print, export or sent email succeeds; callers read it after the
        /// form closes.
        /// </summary>
        public bool WasPrinted = false;
        private bool m_IsEnglish;

        /// <summary>
        /// Index of the next page stream to draw; RenderAndPrint resets it to 0 and PrintPage
        /// advances it.
        /// </summary>
        int m_currentPageIndex;
        /// <summary>
        /// One open stream per rendered page, filled by CreateStream during Export and released by
        /// CloseStreams.
        /// </summary>
        IList<Stream> m_streams;

        public FrmReceiptPrint(int DocID, bool isRefund, bool isEng)
        {


            InitializeComponent();
            m_IsRefund = isRefund;
            m_IsEnglish = isEng;
            m_DocID = DocID;
            // Besides returning the name, this call sets m_DocType, so it must run after
            // m_IsRefund is assigned.
            m_DocName = ExtractDocName();
        }

        private string ExtractDocName()
        {
            String docName = "";

            // A receipt gets type 31 and a refund gets type 32.
            if (m_IsRefund == false)
            {
                docName = "קבלה";
                m_DocType = 31;
            }
            else
            {
                docName = "תעודת החזר";
                m_DocType = 32;
            }

            return docName;
        }




        /// <summary>
        /// Renders whichever viewer TransPrintOut points to after Load, writes the PDF to the temp
        /// folder, then tries to sign it and returns the path of the file to use.
        /// </summary>
        public string ExportReportToPDF(bool fromBilling)
        {
            Warning[] warnings;
            string[] streamids;
            string mimeType;
            string encoding;
            string filenameExtension;

            byte[] bytes = TransPrintOut.LocalReport.Render(
            "PDF", null, out mimeType, out encoding, out filenameExtension,
               out streamids, out warnings);


            // The timestamp runs to milliseconds, so two exports within one second still get
            // different names.
            string filename = Path.Combine(Path.GetTempPath(), "DocT" + m_DocType.ToString() + "_Print_" + DateTime.Now.ToString("ddMMyyHHmmssfff") + ".pdf");
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                fs.Write(bytes, 0, bytes.Length);
            }


            //first sign PDF
            String ret = signPDF(filename);
            // An empty result means signing threw. The unsigned file is still returned in both
            // cases, but outside billing the user first sees an error message.
            if (ret != "")
                return ret; //if signed file not empty then return it
            else
                if (fromBilling == false)
                    clsCommonLib.MsgBox("תקלה בחתימת המסמך", "חתימה", MessageBoxIcon.Error);
                else
                    return filename;

            return filename;
        }

        /// <summary>
        /// Writes a signed copy next to the input, with "_Signed" before the extension, when the
        /// certificate file is present. Returns the input path unchanged when there is no
        /// certificate, and an empty string after logging any exception.
        /// </summary>
        private String signPDF(String filename)
        {
            try
            {
                if (clsCommonLib.IsSigningCertificatePresent())
                {
                    // The certificate is read from signcert.pfx in the database folder, with a
                    // password from the common library.
                    Cert cert = new Cert(clsCommonLib.GetDBPath() + "\\signcert.pfx", clsCommonLib.GetPDFSignPassword());
                    MetaData metaData = new MetaData();
                    metaData.Author = "Z-Credit";
                    metaData.Title = "Z-Credit Signed Document";
                    metaData.Subject = "Z-Credit Signed Document";
                    metaData.Keywords = "";
                    metaData.Creator = "Z-Credit";
                    metaData.Producer = "";
                    string signedFile = filename.Replace(".pdf", "_Signed.pdf");
                    PDFSigner signer = new PDFSigner(filename, signedFile, cert, metaData);
                    signer.Sign("Invoice Signing", "", "", false);
                    return signedFile;
                }
                else
                {
                    return filename;
                }
            }
            catch (Exception ex)
            {
                LogErr(ex, "From signPDF");
                return "";
            }

        }

        /// <summary>
        /// Like the PDF export, but unsigned and with a timestamp to the second, so two exports in
        /// the same second target the same .xls name.
        /// </summary>
        private string ExportReportToExcell()
        {

            Warning[] warnings;
            string[] streamids;
            string mimeType;
            string encoding;
            string filenameExtension;

            byte[] bytes = TransPrintOut.LocalReport.Render(
            "EXCEL", null, out mimeType, out encoding, out filenameExtension,
               out streamids, out warnings);


            string filename = Path.Combine(Path.GetTempPath(), "DocT" + m_DocType.ToString() + "_Print_" + DateTime.Now.ToString("ddMMyyHHmmss") + ".xls");
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                fs.Write(bytes, 0, bytes.Length);
            }

            return filename;
        }

        /// <summary>
        /// Renders every page as an EMF image; the renderer calls CreateStream once per page, so
        /// m_streams ends up holding the pages in order.
        /// </summary>
        private void Export(LocalReport report)
        {
            string deviceInfo =
              "<DeviceInfo>" +
              "  <OutputFormat>EMF</OutputFormat>" +
              "</DeviceInfo>";
            Warning[] warnings;
            // The previous render's page files are closed first: a render in the same second
            // gives its pages the same names.
            CloseStreams();
            m_streams = new List<Stream>();
            report.Render("Image", deviceInfo, CreateStream, out warnings);
            // Rewinds each written stream so that PrintPage can read the metafile from the start.
            foreach (Stream stream in m_streams)
                stream.Position = 0;
        }
        // Routine to handle a page event from the report.
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Each call draws one page and disposes its metafile; the stream stays open until
            // CloseStreams.
            Metafile pageImage = new
               Metafile(m_streams[m_currentPageIndex]);
            // Drawn in points: Mono scales a metafile drawn in display units down to 72%.
            ev.Graphics.PageUnit = GraphicsUnit.Point;
            // PageBounds is in hundredths of an inch and a point is 1/72 inch, so multiplying by
            // 0.72 converts units: an 850-wide page becomes 612 points.
            ev.Graphics.DrawImage(pageImage, new RectangleF(0, 0, ev.PageBounds.Width * 0.72f, ev.PageBounds.Height * 0.72f));
            pageImage.Dispose();
            m_currentPageIndex++;
            // Asking for more pages until the index reaches the stream count prints each rendered
            // page exactly once.
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }

        private bool Print()
        {
            // With nothing rendered there is nothing to print, and this counts as success.
            if (m_streams == null || m_streams.Count == 0)
                return true;

            PrintDocument printDoc = new PrintDocument();
            // Print runs synchronously, raising PrintPage once per page before it returns.
            printDoc.PrintPage += new PrintPageEventHandler(PrintPage);

            try
            {
                // Print the document without displaying a dialog box. 
                printDoc.Print();
            }
            catch (Exception ex)
            {
                LogErr(ex, "From Receipt Print");
                clsCommonLib.MsgBox("חלה תקלה בהדפסה\nאנא בדקו כי המדפסת מחוברת ודולקת!", "הדפסה", MessageBoxIcon.Error);
                // A false result tells callers to keep the form open and leave WasPrinted unset.
                return false;
            }
            return true;
        }

        private void LogErr(Exception e, string err)
        {
            clsDBLayer DB = new clsDBLayer();
            DB.LogErr(e, err);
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


                // Clearing the list lets a second call, such as Dispose after Export, do nothing.
                m_streams = null;
            }
        }

        // Routine to provide to the report renderer, in order to
        // save an image for each page of the report.
        private Stream CreateStream(string name,
                            string fileNameExtension, Encoding encoding,
                            string mimeType, bool willSeek)
        {
            // Page files go under ZAPrints\BK beside the application, and the folder is created on
            // first use.
            string appDirName = Path.GetDirectoryName(clsCommonLib.GetAppPath());
            if (!Directory.Exists(appDirName + "\\ZAPrints\\BK"))
            {
                Directory.CreateDirectory(appDirName + "\\ZAPrints\\BK");
            }
            // The renderer supplies the page name and extension; the appended time has one-second
            // resolution.
            Stream stream = new FileStream(appDirName + "\\ZAPrints\\BK\\" + name + DateTime.Now.ToString("ddMMyyHHmmss") + "." + fileNameExtension, FileMode.Create);
            m_streams.Add(stream);
            return stream;
        }

        private void ShellOpenFile(string fname)
        {
            try
            {

                Process p = new Process();




                // Changes the whole process's current directory to the file's folder before the
                // shell opens it.
                Environment.CurrentDirectory = Path.GetDirectoryName(fname);

                p.StartInfo.FileName = fname;
                p.StartInfo.UseShellExecute = true;

                p.Start();
            }
            catch
            {
                clsCommonLib.MsgBox("חלה תקלה בפתיחת הקובץ, אנא בדקו כי קיימת תוכנה מתאימה לפתיחת קובץ זה!", "פתיחת קובץ", MessageBoxIcon.Error);
            }
        }

        private void FrmReceiptPrint_Load(object sender, EventArgs e)
        {
            // The data must be loaded before the viewer is chosen, because SetDoctypeParameter
            // reads the header row.
            PopulateDataAdapter();
            TransPrintOut.LocalReport.EnableExternalImages = true;

            if (m_IsRefund == false)
            {

                TransPrintOut.Visible = true;
                TransPrint_Refund.Visible = false;
                if (m_IsEnglish == false)
                {
                    TransPrintOut.LocalReport.ReportEmbeddedResource = "BravoRo.ReceiptPrint.rdlc";
                }
                else // new English report
                {
                    TransPrintOut.LocalReport.ReportEmbeddedResource = "BravoRo.ENG_ReceiptPrint.rdlc";
                }

            }
            else
            {

                TransPrintOut.Visible = false;
                TransPrint_Refund.Visible = true;
                // From here on the TransPrintOut field refers to the refund viewer, so every
                // export, print and parameter call works on the refund report.
                TransPrintOut = TransPrint_Refund;
                if (m_IsEnglish == false)
                {
                    TransPrintOut.LocalReport.ReportEmbeddedResource = "BravoRo.Receipt_Refund_Print.rdlc";
                }
                else // new English report
                {
                    TransPrintOut.LocalReport.ReportEmbeddedResource = "BravoRo.ENG_Receipt_Refund_Print.rdlc";
                }

            }


            // Load always shows the original label; only the second print of two copies switches
            // it to the copy label.
            SetDoctypeParameter(true);

            TransPrintOut.RefreshReport();
        }

        /// <summary>
        /// Fills both the receipt and refund tables for the same m_DocID, whichever kind is shown;
        /// ClearBeforeFill on each adapter makes a refill replace rows rather than add them.
        /// </summary>
        public void PopulateDataAdapter()
        {

            this.BusinessDetailsTableAdapter.Fill(this._BravoRoDataSet.BusinessDetails);
            this.ReceiptTableAdapter.Fill(this._BravoRo_TaxData.Receipt, m_DocID);
            this.Receipt_PaymentsTableAdapter.Fill(this._BravoRo_TaxData.Receipt_Payments, m_DocID);
            this.Receipt_RefundTableAdapter.Fill(this._BravoRo_TaxData.Receipt_Refund, m_DocID);
            this.Receipt_Refund_PaymentsTableAdapter.Fill(this._BravoRo_TaxData.Receipt_Refund_Payments, m_DocID);



        }



        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                string attachment = ExportReportToPDF(false);

                // The body is HTML with the document name and the current time.
                string bodyText = "<font name=\"Arial\" size =3>שלום רב<br>מצורף תדפיס " + m_DocName + "<br><br>בברכה!<br><br>" + DateTime.Now.ToString("dd/MM/yy HH:mm") + "</font>";

                DataRow HeaderRow;
                if (m_IsRefund == false)
                {
                    HeaderRow = this._BravoRo_TaxData.Receipt.Rows[0];
                }
                else
                {
                    HeaderRow = this._BravoRo_TaxData.Receipt_Refund.Rows[0];
                }

                int custid;
                string email = "";
                // A DBNull CustomerID prints as an empty string, so the length test sends it to
                // custid -1 with no email address.
                if (HeaderRow["CustomerID"] == null)
                    custid = -1;
                else if (HeaderRow["CustomerID"].ToString().Length == 0)
                    custid = -1;
                else
                {
                    custid = Convert.ToInt32(HeaderRow["CustomerID"]);
                    email = HeaderRow["CustEmail"].ToString();

                }

                FrmSendMail frm = new FrmSendMail(email, "תדפיס " + m_DocName, bodyText, custid, attachment, 5);


                frm.ShowDialog();


                // Only a sent email marks the document done and closes the form; a cancelled
                // dialog leaves the form open.
                if (frm.EmailSent())
                {
                    WasPrinted = true;
                    this.Close();
                }
                else
                {
                    WasPrinted = false;
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Send email", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        private void btnPdf_Click(object sender, EventArgs e)
        {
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
            Close();
        }

        /// <summary>
        /// Renders the current report into fresh page streams, rewinds the page index, optionally
        /// waits half a second, then prints and returns the result of Print.
        /// </summary>
        private bool RenderAndPrint(bool sleep)
        {
            Export(TransPrintOut.LocalReport);
            m_currentPageIndex = 0;
            if (sleep)
                Thread.Sleep(500);
            return Print();
        }

        private void SetDoctypeParameter(bool isOriginal)
        {

            int doc_status;
            // Uses the first row of the Receipt or Refund table, which PopulateDataAdapter must
            // already have filled.
            DataRow HeaderRow = GetHeaderRow();

            // A null or empty DocStatus counts as status 0.
            if (HeaderRow["DocStatus"] == null)
                doc_status = 0;
            else if (HeaderRow["DocStatus"].ToString().Length == 0)
                doc_status = 0;
            else
                doc_status = Convert.ToInt32(HeaderRow["DocStatus"]); //0-new ,1- copy, 2- canceled

            ReportParameter parameter;
            // Status 0 gets the original or copy label depending on isOriginal, 1 always gets the
            // copy label, 2 gets the cancelled label, and any other value leaves the parameter as
            // it was.
            if (doc_status == 0)
            {
                if (isOriginal)
                {
                    parameter = new ReportParameter("DocType", "מקור");
                    this.TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { parameter });
                }
                else
                {
                    parameter = new ReportParameter("DocType", "העתק");
                    this.TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { parameter });
                }


            }
            else if (doc_status == 1)
            {
                parameter = new ReportParameter("DocType", "העתק");
                this.TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { parameter });
            }
            else if (doc_status == 2)
            {
                parameter = new ReportParameter("DocType", "מבוטל");
                this.TransPrintOut.LocalReport.SetParameters(new ReportParameter[] { parameter });
            }
        }

        /// <summary>
        /// Indexes Rows[0] directly, so an empty table throws instead of returning null.
        /// </summary>
        private DataRow GetHeaderRow()
        {
            DataRow HeaderRow = null;
            if (m_IsRefund == false)
            {
                HeaderRow = this._BravoRo_TaxData.Receipt.Rows[0];
            }
            else
            {
                HeaderRow = this._BravoRo_TaxData.Receipt_Refund.Rows[0];
            }

            return HeaderRow;
        }

        private void btnPrintTwoCopies_Click(object sender, EventArgs e)
        {
            // The first copy prints with the label set in Load; if it fails, the second copy is
            // skipped.
            if (!RenderAndPrint(false))
                return;
            SetDoctypeParameter(false);
            // Refreshing after the parameter change makes the next render show the copy label.
            TransPrintOut.RefreshReport();
            RenderAndPrint(false);
            WasPrinted = true;
            Close();
        }

        public void AllowExternalImages()
        {
            TransPrintOut.LocalReport.EnableExternalImages = true;
        }

        /// <summary>
        /// Prints without showing the viewer, pausing between render and print, and stores whether
        /// printing succeeded.
        /// </summary>
        public void PrintInvoiceNoGUI()
        {

            WasPrinted = RenderAndPrint(true);


        }
    }
}
