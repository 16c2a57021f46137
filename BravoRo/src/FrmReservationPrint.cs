/*
 * Loads one reservation's data from the database layer into the viewer's local report, then shows,
 * prints or exports it. On load, PopulateDataAdapter binds seven named data sources and the
 * reservation-number parameter before the viewer refreshes. Printing and PDF export both render
 * from that bound report, so they rely on the load having run. Printing first renders every page
 * as an EMF into a memory stream collected by CreateStream, then PrintPage draws those pages in
 * turn, sharing m_Pages and m_PageIndex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace BravoRo
{
    /// <summary>
    /// The reservation's confirmation: the business, the customer, the stay, its units, extras,
    /// payments and totals, shown, printed or exported to PDF.
    /// </summary>
    public partial class FrmReservationPrint : Form
    {
        /// <summary>
        /// Set once by the constructor; it filters every query and appears in the report parameter
        /// and the PDF file name.
        /// </summary>
        private int m_ReservationID;
        private clsDBLayer DBLayerCls = new clsDBLayer();
        /// <summary>
        /// Filled by the most recent print click and read by PrintPage; both fields are reset on
        /// each click.
        /// </summary>
        private List<Stream> m_Pages;
        private int m_PageIndex;

        public FrmReservationPrint(int reservationID)
        {
            InitializeComponent();
            m_ReservationID = reservationID;
        }

        private void FrmReservationPrint_Load(object sender, EventArgs e)
        {
            // Sources must be bound before RefreshReport, otherwise the report renders without its
            // data.
            PopulateDataAdapter();
            ReservationViewer.RefreshReport();
        }

        public void PopulateDataAdapter()
        {
            DataTable reservation = DBLayerCls.GetReservationData(m_ReservationID).Tables[0];
            // Rows[0] assumes the reservation query returned at least one row; an empty table
            // throws here.
            int custID = Convert.ToInt32(reservation.Rows[0]["CustomerID"]);
            DataTable units = new DataTable();
            // Each unit's data rows are merged into one table, so two units give a two-row Units
            // source; with no units it stays an empty table with no columns.
            foreach (DataRow unit in DBLayerCls.GetReservationUnits(m_ReservationID).Tables[0].Rows)
            {
                units.Merge(DBLayerCls.GetUnitData(Convert.ToInt32(unit["UnitID"])).Tables[0]);
            }
            // Totals come from the customer's whole reservation list, narrowed by the filter to
            // this one, e.g. "[ID] = 42".
            DataView totals = DBLayerCls.GetReservationsForCustomer(custID).Tables[0].DefaultView;
            totals.RowFilter = "[ID] = " + m_ReservationID;

            LocalReport report = ReservationViewer.LocalReport;
            // Cleared first so a second call does not add sources with duplicate names.
            report.DataSources.Clear();
            AddSource(report, "BusinessDetails", DBLayerCls.GetBusinessDetails().Tables[0]);
            AddSource(report, "Customer", DBLayerCls.GetCustomerData(custID).Tables[0]);
            AddSource(report, "Reservation", reservation);
            AddSource(report, "Units", units);
            AddSource(report, "Extras", DBLayerCls.GetReservationSaleItems(m_ReservationID).Tables[0]);
            AddSource(report, "Payments", DBLayerCls.GetReservationPayments(m_ReservationID).Tables[0]);
            AddSource(report, "Totals", totals);
            report.SetParameters(new ReportParameter[] { new ReportParameter("ReservationNum", "הזמנה מספר: " + m_ReservationID) });
        }

        /// <summary>
        /// name has to match a dataset name in the embedded report definition.
        /// </summary>
        private static void AddSource(LocalReport report, string name, object rows)
        {
            ReportDataSource source = new ReportDataSource();
            source.Name = name;
            source.Value = rows;
            report.DataSources.Add(source);
        }

        /// <summary>
        /// Writes the confirmation as a PDF in the temp folder and returns its path.
        /// </summary>
        public string ExportReportToPDF()
        {
            Warning[] warnings;
            string[] streamIds;
            string mimeType;
            string encoding;
            string filenameExtension;

            byte[] bytes = ReservationViewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out filenameExtension, out streamIds, out warnings);
            // The second-level timestamp keeps repeated exports apart; two exports within the same
            // second share a path and the later overwrites.
            string path = Path.Combine(Path.GetTempPath(), "Reservation_" + m_ReservationID + "_" + DateTime.Now.ToString("ddMMyyHHmmss") + ".pdf");
            File.WriteAllBytes(path, bytes);
            return path;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Warning[] warnings;
            m_Pages = new List<Stream>();
            m_PageIndex = 0;
            // Render calls CreateStream once per page, so m_Pages is complete before printing
            // starts.
            ReservationViewer.LocalReport.Render("Image", "<DeviceInfo><OutputFormat>EMF</OutputFormat></DeviceInfo>", CreateStream, out warnings);
            PrintDocument printDoc = new PrintDocument();
            printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
            try
            {
                printDoc.Print();
                // The form closes only when Print returns normally; on failure it stays open after
                // logging and showing the error.
                Close();
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From FrmReservationPrint.btnPrint_Click()");
                clsCommonLib.MsgBox("חלה תקלה בהדפסה\nאנא בדקו כי המדפסת מחוברת ודולקת!", "הדפסה", MessageBoxIcon.Error);
            }
        }

        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream page = new MemoryStream();
            m_Pages.Add(page);
            return page;
        }

        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Rendering left the stream at its end, so it is rewound before the metafile reads it.
            m_Pages[m_PageIndex].Position = 0;
            using (Metafile pageImage = new Metafile(m_Pages[m_PageIndex]))
            {
                // Drawn in points: Mono scales a metafile drawn in display units down to 72%.
                ev.Graphics.PageUnit = GraphicsUnit.Point;
                // PageBounds is in hundredths of an inch and 0.72 turns that into points, e.g. 850
                // wide gives 612 points.
                ev.Graphics.DrawImage(pageImage, new RectangleF(0, 0, ev.PageBounds.Width * 0.72f, ev.PageBounds.Height * 0.72f));
            }
            m_PageIndex++;
            // Printing continues until every rendered page has been drawn once.
            ev.HasMorePages = m_PageIndex < m_Pages.Count;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
