/*
 * Builds a print preview summarising document counts and totals between two dd/MM/yy dates. The
 * constructor parses the dates and queries clsDBLayer once per document kind. It stores each
 * result as a five-string row: three invoice kinds in m_InvoiceRows and two receipt kinds in
 * m_ReceiptRows. The PrintPage handler then draws a title, the date range, the two tables through
 * PrintTableData and a print timestamp, all right-to-left. The rows are fixed at construction, so
 * every render of the preview shows the same figures; only the timestamp changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// Print preview of the count and totals of each document type in a date range.
    /// </summary>
    public partial class FrmTax26Report : PrintPreviewDialog
    {
        private string m_fromDate;
        private string m_toDate;
        /// <summary>
        /// Each entry is { name, count, sum, sum, sum } as built by SumsRow. PrintTableData reads
        /// entries by column index 0 to 4.
        /// </summary>
        internal List<string[]> m_InvoiceRows = new List<string[]>();
        internal List<string[]> m_ReceiptRows = new List<string[]>();

        /// <param name="fromDate">dd/MM/yy</param>
        /// <param name="toDate">dd/MM/yy</param>
        public FrmTax26Report(string fromDate, string toDate)
        {
            InitializeComponent();
            m_fromDate = fromDate;
            m_toDate = toDate;

            // ParseExact with the invariant culture throws FormatException unless each string is
            // exactly two-digit day, month and year separated by '/'. The raw strings, not these
            // parsed values, are what the page header prints.
            DateTime from = DateTime.ParseExact(fromDate, "dd/MM/yy", CultureInfo.InvariantCulture);
            DateTime to = DateTime.ParseExact(toDate, "dd/MM/yy", CultureInfo.InvariantCulture);
            clsDBLayer db = new clsDBLayer();
            // The boolean picks credit documents for the same type code, giving a regular row and
            // a credit row.
            m_InvoiceRows.Add(SumsRow("חשבונית מס", db.GetInvoiceListSums(from, to, false, clsReceiptPrint.DOC_TAXINVOICE)));
            m_InvoiceRows.Add(SumsRow("חשבונית מס זיכוי", db.GetInvoiceListSums(from, to, true, clsReceiptPrint.DOC_TAXINVOICE)));
            m_InvoiceRows.Add(SumsRow("חשבונית מס קבלה", db.GetInvoiceReceiptListSums(from, to)));
            m_ReceiptRows.Add(SumsRow("קבלה", db.GetReceiptListSums(from, to, false)));
            m_ReceiptRows.Add(SumsRow("קבלה זיכוי", db.GetReceiptListSums(from, to, true)));
        }

        /// <summary>
        /// The document name, then the count and the three sums of the data layer's row.
        /// </summary>
        private string[] SumsRow(string docName, DataSet ds)
        {
            // The defaults make a null or empty result print as a zero row instead of being
            // skipped.
            string[] row = { docName, "0", "0.00", "0.00", "0.00" };
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return row;
            }
            object[] values = ds.Tables[0].Rows[0].ItemArray;
            row[1] = values[0].ToString();
            // Data columns 1 to 3 fill row slots 2 to 4, and a DBNull sum keeps its 0.00 default.
            // E.g. values {4, 1000, 170, DBNull} give {name, "4", "1,000.00", "170.00", "0.00"}
            // under a culture that groups with ','.
            for (int i = 1; i <= 3; i++)
            {
                if (values[i] != DBNull.Value)
                {
                    row[i + 1] = Convert.ToDecimal(values[i]).ToString("N2");
                }
            }
            return row;
        }

        private void printDocTax26_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            StringFormat rtl = new StringFormat(StringFormatFlags.DirectionRightToLeft);

            Font headerFont = new Font("Arial", 24, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point);
            g.DrawString("פלט חזותי - סיכום מסמכים", headerFont, Brushes.Black, 800, 100, rtl);

            headerFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Point);
            g.DrawString("מתאריך: " + m_fromDate + " , ועד תאריך: " + m_toDate, headerFont, Brushes.Black, 800, 200, rtl);

            // The invoice table starts at y 280 and the receipt table at 500. Each column box is
            // 200 high, so 280 + 200 = 480 keeps the tables from overlapping.
            PrintTableData(g, 280, new string[] { "סוג מסמך", "כמות", "לפני מע\"מ", "מע\"מ", "כולל מע\"מ" }, m_InvoiceRows);
            PrintTableData(g, 500, new string[] { "סוג מסמך", "כמות", "סה\"כ קבלות", "ניכוי מס", "נטו" }, m_ReceiptRows);

            headerFont = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point);
            g.DrawString("הופק בתאריך: " + DateTime.Now.ToString("dd/MM/yyyy") + " בשעה: " + DateTime.Now.ToString("HH:mm") + " .",
                headerFont, Brushes.Black, 800, 750, rtl);
        }

        /// <summary>
        /// Draws one column per heading, right to left, a heading line then one line per row.
        /// </summary>
        private void PrintTableData(Graphics g, float top, string[] headings, List<string[]> rows)
        {
            Font tableFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point);
            // The widths sum to 780, so the columns run from x 800 leftward to x 20. Headings must
            // not exceed these five entries.
            float[] widths = { 190, 80, 180, 150, 180 };
            float right = 800;
            for (int col = 0; col < headings.Length; col++)
            {
                StringBuilder column = new StringBuilder();
                // The heading and its values are stacked in one string with line breaks, so each
                // column is drawn with a single DrawString call.
                column.AppendLine(headings[col]);
                foreach (string[] row in rows)
                {
                    column.AppendLine(row[col]);
                }
                // Subtracting before drawing makes right the left edge of the current column.
                // Column 0 spans x 610 to 800, and column 1 spans 530 to 610.
                right -= widths[col];
                g.DrawString(column.ToString(), tableFont, Brushes.Black, new RectangleF(right, top, widths[col], 200), new StringFormat(StringFormatFlags.DirectionRightToLeft));
            }
        }
    }
}
