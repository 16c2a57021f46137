/*
 * Shows a print preview of a one-page summary: business number and name, save path, date range, a
 * three-column table of record counts, and a footer with the software name, registration number
 * and the current date and time. The constructor copies its arguments into fields and then opens
 * the preview modally. The preview raises PrintPage, whose handler draws the text blocks and calls
 * PrintTableData for the table. The form is closed before the constructor returns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace BravoRo
{
    public partial class FrmOpenFormatResults : Form
    {
        /// <summary>
        /// Each row is drawn as one table line, with column 0, 1 and 2 as its three cells; an array
        /// with fewer than three columns throws IndexOutOfRangeException while drawing.
        /// </summary>
        string[,] ArrSummary;
        string m_bNum = "";
        string m_bName = "";
        string m_savePath = "";
        string m_fromDate = "";
        string m_toDate = "";
        string m_SoftName = "";
        string m_SoftVer = "";
        string m_SoftRegNum = "";

        public FrmOpenFormatResults(string bNum, string bName, string savePath,
            string fromDate, string toDate, string softName, string softVer, string softRegNum, string[,] ArrPrintTable)
        {
            // Must run first, since it creates printPreviewDialog1 and wires PrintPage to the
            // document the preview renders.
            InitializeComponent();

            m_bNum = bNum;
            m_bName = bName;
            m_savePath = savePath;
            m_fromDate = fromDate;
            m_toDate = toDate;
            m_SoftName = softName;
            m_SoftVer = softVer;
            m_SoftRegNum = softRegNum;

            // Set before ShowDialog because PrintPage reads the fields as soon as the preview
            // renders.
            this.ArrSummary = ArrPrintTable;

            // Show the PrintPreview dialog.

            printPreviewDialog1.ShowDialog();
            // ShowDialog blocks until the user closes the preview, so disposal and Close run only
            // after that.
            printPreviewDialog1.Dispose();
            //Close the form once print preview dialog closes
            this.Close();
        }

        /// <summary>
        /// Everything goes on one page because HasMorePages is never set. The y values 100, 200,
        /// 450 and 750 stack the title, the details block, the table and the footer down the page.
        /// </summary>
        private void printDocResults_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            printPreviewDialog1.UseAntiAlias = true;

            String header = "הפקת קבצים במבנה אחיד עבור:";
            Font headerFont = new Font("Arial", 24, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point);
            g.DrawString(header, headerFont, Brushes.Black, 800, 100, new StringFormat(StringFormatFlags.DirectionRightToLeft));

            StringBuilder headerManifest = new StringBuilder();
            headerManifest.AppendLine("מספר עוסק מורשה: " + m_bNum);
            headerManifest.AppendLine("שם בית העסק: " + m_bName);
            headerManifest.AppendLine("ביצוע ממשק פתוח הסתיים בהצלחה.");
            headerManifest.AppendLine("הנתונים נשמרו בנתיב הבא:");
            headerManifest.AppendLine(m_savePath);
            headerManifest.AppendLine();
            headerManifest.AppendLine("טווח תאריכים:");
            headerManifest.Append("מתאריך: " + m_fromDate + " , ");
            headerManifest.AppendLine("ועד תאריך: " + m_toDate);
            headerManifest.AppendLine();
            headerManifest.AppendLine("פירוט סך סוגי הרשומות שנוצרו בקובץ BKMVDATA.TXT :");
            
            headerFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Point);
            g.DrawString(headerManifest.ToString(), headerFont, Brushes.Black, 800, 200, new StringFormat(StringFormatFlags.DirectionRightToLeft));

            PrintTableData(g);
            StringBuilder bottomText = new StringBuilder();
            bottomText.AppendLine();
            bottomText.AppendLine();
            // The time is read at render time, so printing from the preview redraws the page and
            // may stamp a later time than the one shown.
            bottomText.AppendLine("הנתונים הופקו באמצעות תוכנת " + m_SoftName + " , מספר תעודת רישום: " + m_SoftRegNum + 
                " בתאריך: " + DateTime.Now.ToString("dd/MM/yyyy") + 
                " בשעה: " + DateTime.Now.ToString("HH:mm") + " .");
            headerFont = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point);
            g.DrawString(bottomText.ToString(), headerFont, Brushes.Black, 800, 750, new StringFormat(StringFormatFlags.DirectionRightToLeft));
        }

        /// <summary>
        /// Builds one newline-separated string per column, with its heading first and then the rows
        /// in array order. For example, three rows give four lines in each string, and the shared
        /// font and top edge keep those lines level across the columns. An empty array gives an
        /// upper bound of -1, so only the headings print, and a null cell leaves a blank line.
        /// </summary>
        private void PrintTableData(Graphics g)
        {
            Font headerFolatFont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Point);
            StringBuilder printHeader1 = new StringBuilder();
            printHeader1.AppendLine("קוד רשומה");
            for (int outerCounter = 0; outerCounter <= ArrSummary.GetUpperBound(0); outerCounter++)
            {
                printHeader1.AppendLine(ArrSummary[outerCounter, 0]);
            }
            StringBuilder printHeader2 = new StringBuilder();
            printHeader2.AppendLine("תאור רשומה");
            for (int outerCounter = 0; outerCounter <= ArrSummary.GetUpperBound(0); outerCounter++)
            {
                printHeader2.AppendLine(ArrSummary[outerCounter, 1]);
            }
            StringBuilder printHeader3 = new StringBuilder();
            printHeader3.AppendLine("סה\"כ רשומות");
            for (int outerCounter = 0; outerCounter <= ArrSummary.GetUpperBound(0); outerCounter++)
            {
                printHeader3.AppendLine(ArrSummary[outerCounter, 2]);
            }

            // The rectangles span x 700–800, 400–700 and 200–400, and all are 350 high, so any
            // rows beyond that height are clipped.
            g.DrawString(printHeader1.ToString(), headerFolatFont, Brushes.Black, new RectangleF(700, 450, 100, 350), new StringFormat(StringFormatFlags.DirectionRightToLeft));
            g.DrawString(printHeader2.ToString(), headerFolatFont, Brushes.Black, new RectangleF(400, 450, 300, 350), new StringFormat(StringFormatFlags.DirectionRightToLeft));
            g.DrawString(printHeader3.ToString(), headerFolatFont, Brushes.Black, new RectangleF(200, 450, 200, 350), new StringFormat(StringFormatFlags.DirectionRightToLeft));

            
        }
    }
}
