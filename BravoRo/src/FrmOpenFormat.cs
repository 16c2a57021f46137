/*
 * Exports business documents for a chosen date range into fixed-width text files, one BKMVDATA.TXT
 * data file and one INI.TXT summary file per calendar year, under an OPENFRMT folder on the
 * selected drive. Construction fills the drive list and the default dates and loads the business
 * details. The run button then splits the range by year and, for each year, writes the data file
 * record by record before the INI file that totals it. Every record writer formats its fields
 * through the ns, ss, ssns and ts padding helpers, appends one line through FlushDataToFile and
 * advances a shared record counter passed by reference. Per-type counts flow back through int
 * arrays indexed in the order B100, B110, C100, D110, D120, M100, Z900.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;

namespace BravoRo
{
    /// <summary>
    /// Holds the business details and export state across the year segments of one run; every
    /// database row comes from the DB layer handed to the constructor.
    /// </summary>
    public class FrmOpenFormat : Form
    {
        /// <summary>
        /// basepath is the OPENFRMT root on the chosen drive and is reset on each run. fullPath is
        /// overwritten by each year segment, so after a run it holds the folder of the last year
        /// written.
        /// </summary>
        private String basepath = "",fullPath="";
        /// <summary>
        /// Supplier ID and supplier name, written into the INI A000 header as a nine-digit field
        /// and a 20-character field.
        /// </summary>
        private String Z_B_Number = "557901279";
        private String Z_B_Name = "Example Soft";
        /// <summary>
        /// Software name, version and registration number, written into the INI header and passed
        /// to the results form; get_Z_Soft_REG exposes the registration number.
        /// </summary>
        private String Z_Soft_Name = "Sample Ledger";
        private String Z_Soft_Ver = "4.3";
        private String Z_Soft_REG = "00159501";
        /// <summary>
        /// Fifteen characters: a leading zero plus the yyyyMMddHHmmss of form construction, so
        /// ns(…,15) keeps it whole. Because it is fixed when the form is created, every A100, Z900
        /// and A000 record from every run of this instance carries the same value.
        /// </summary>
        private String Z_ID_Rand = "0" + DateTime.Now.ToString("yyyyMMddHHmmss");
        /// <summary>
        /// File names joined to each year folder. Each is recreated rather than appended to when a
        /// segment starts.
        /// </summary>
        private String m_INI_Path = "INI.TXT";
        private String m_DATA_Path = "BKMVDATA.TXT";
        private clsDBLayer DBLayerCls;
        /// <summary>
        /// Filled once from the first business-details row. Its BusinessNumber is written into
        /// every record and also names the output folder.
        /// </summary>
        private clsBusinessDetails m_BD;
        /// <summary>
        /// Captured at the start of CreateDataFile, so every INI header written in one run carries
        /// the same date and time.
        /// </summary>
        private DateTime m_ActionStart;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDrives;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtToDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtFromDate;
        private Glass.GlassButton cmdCancelDoc;
        private Glass.GlassButton cmdEditDoc;
        private Glass.GlassButton cmdTaxReport;

        /// <summary>
        /// The designer controls must exist before Populate fills them, hence InitializeComponent
        /// runs first. The DB layer is taken by ref but only stored.
        /// </summary>
        public FrmOpenFormat(ref clsDBLayer DBL)
        {
            InitializeComponent();
            this.DBLayerCls = DBL;
            Populate();
        }

        /// <summary>
        /// Leaves the controls and the DB layer unset; only members that need neither, such as
        /// get_Z_Soft_REG, are usable on an instance built this way.
        /// </summary>
        public FrmOpenFormat() { }

        public String get_Z_Soft_REG() { return Z_Soft_REG; }
        
        private void Populate()
        {
            
            // Drive roots arrive like "C:\". The backslash is stripped so the combo shows "C:",
            // and CreateDataFile adds its own separator later.
            String[] drives =  Environment.GetLogicalDrives();

            for (int i = 0; i <= drives.GetUpperBound(0); i++)
            {
                String dl = drives[i] ;
                this.cmbDrives.Items.Add( dl.Replace("\\", "") );
            }
            // Assumes at least one logical drive is present and selects the first one.
            this.cmbDrives.SelectedIndex = 0;
            // Overrides the designer defaults: the range starts on January 1 of the current year
            // and ends now.
            this.dtFromDate.Value = new DateTime( DateTime.Now.Year , 1 , 1);
            this.dtToDate.Value = DateTime.Now;
            PopulateBusinessDetails();
        }

        /// <summary>
        /// Maps columns 0 to 7 of the first row of the first table onto the business details object
        /// by position, so the column order returned by GetBusinessDetails must stay in step with
        /// these assignments.
        /// </summary>
        private void PopulateBusinessDetails() 
        {
            DataSet dSet = DBLayerCls.GetBusinessDetails();
            // Only a null DataSet counts as missing details. In that case an error box is shown,
            // the form closes and m_BD stays null.
            if (dSet == null)
            {
                clsCommonLib.MsgBox("לא קיימים פרטי עסק ליצוא ולכן לא ניתן לבצע את התהליך" + (char) 10 +
                    "אנא עדכנו את פרטי העסק לפני יצוא", "יצוא", MessageBoxIcon.Error);
                this.Close();
                return;
            }

            m_BD = new clsBusinessDetails();
            m_BD.BusinessName = dSet.Tables[0].Rows[0].ItemArray[0].ToString();
            m_BD.BusinessNumber = dSet.Tables[0].Rows[0].ItemArray[1].ToString();
            m_BD.Address = dSet.Tables[0].Rows[0].ItemArray[2].ToString();
            m_BD.City = dSet.Tables[0].Rows[0].ItemArray[3].ToString();
            m_BD.PhoneNumber = dSet.Tables[0].Rows[0].ItemArray[4].ToString();
            m_BD.FaxNumber = dSet.Tables[0].Rows[0].ItemArray[5].ToString();
            m_BD.CellNumber = dSet.Tables[0].Rows[0].ItemArray[6].ToString();
            m_BD.BusinessType = dSet.Tables[0].Rows[0].ItemArray[7].ToString();

            dSet = null;
        }

        private void cmdCancelDoc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The run button. All export work happens synchronously inside CreateDataFile.
        /// </summary>
        private void cmdEditDoc_Click(object sender, EventArgs e)
        {
            CreateDataFile();
        }

        /// <summary>
        /// With append false, an existing file at curPath+filename is deleted first, so the call
        /// starts a fresh file. Every call then opens, appends and closes the file, encoding the
        /// text in Windows code page 1255. curPath must end with a separator because the two parts
        /// are joined by plain concatenation.
        /// </summary>
        private void FlushDataToFile(String strData, String curPath, String filename, Boolean append)
        {
            if (!append)
            {
                if (System.IO.File.Exists(curPath + filename))
                {
                    System.IO.File.Delete(curPath + filename);
                }
            }
            System.IO.File.AppendAllText(curPath + filename, strData, Encoding.GetEncoding(1255));
        }

        /// <summary>
        /// Numeric-style fixed field. Shorter input is left-padded with zeros and longer input is
        /// cut to its first len characters. For example, ns("123",5) gives "00123",
        /// ns("1234567890",8) gives "12345678" and ns("",8) gives eight zeros.
        /// </summary>
        private String ns(String str, int len)
        {
            String retVal = "";
            if (str.Length < len)
                retVal = str.PadLeft(len, '0');
            else
                retVal = str.Substring(0, len);
            return retVal;
        }

        /// <summary>
        /// Signed fixed-point field of lennum+lenprecision digits after a leading sign. For
        /// ss("12.5",12,2): 12.5×100 = 1250, the sign is "+", and padding to 14 digits gives
        /// "+00000000001250". ss("-3",12,2) gives "-00000000000300".
        /// </summary>
        private String ss(String str, int lennum, int lenprecision)
        {
            String retVal = "";

            // An empty string becomes "0", so blank inputs format as zero with a "+" sign.
            str = str.PadLeft(1, '0');
            // The text is parsed with the current culture, and Convert.ToInt32 rounds to the
            // nearest integer, taking halves to even. Non-numeric text throws FormatException.
            // Magnitudes beyond the Int32 range throw OverflowException, for example above about
            // 21474836 with two decimals or 214748 with four.
            Int32 scaled = Convert.ToInt32(  Convert.ToSingle(str) * Math.Pow(10, lenprecision) );
            String strSign = "";

            if ( Math.Sign(scaled) < 0)
                strSign = "-";
            else
                strSign = "+";

            scaled = Math.Abs(scaled);
            int fullSize = lennum + lenprecision;

            str = scaled.ToString();
            if (str.Length < fullSize)
                retVal = str.PadLeft(fullSize, '0');
            else
                retVal = str.Substring(0, fullSize);

            retVal = strSign + retVal;
            return retVal;
        }

        /// <summary>
        /// Same scaling and padding as ss, but applied to the absolute value with no sign
        /// character, so the result is exactly lennum+lenprecision digits; ssns("17",2,2) gives
        /// "1700".
        /// </summary>
        private String ssns(String str, int lennum, int lenprecision) //ss no sign
        {
            String retVal = "";

            str = str.PadLeft(1, '0');
            Int32 scaled = Convert.ToInt32(Convert.ToSingle(str) * Math.Pow(10, lenprecision));
            scaled = Math.Abs(scaled);
            int fullSize = lennum + lenprecision;

            str = scaled.ToString();
            if (str.Length < fullSize)
                retVal = str.PadLeft(fullSize, '0');
            else
                retVal = str.Substring(0, fullSize);

            return retVal;
        }

        /// <summary>
        /// Right-aligned text field. Shorter input is left-padded with spaces and longer input is
        /// cut to its first len characters. Blank or whitespace-only input is replaced by "!"
        /// first, so ts("",3) gives "  !" and no text field is ever all spaces.
        /// </summary>
        private String ts(String str, int len)
        {
            String retVal = "";
            if (str.Trim().Length == 0)
                str = "!";
            if (str.Length < len)
                retVal = str.PadLeft(len,' ');
            else
                retVal = str.Substring(0, len);
            return retVal;
        }

        /// <summary>
        /// Drives one export run: it puts the range in order, splits it into calendar-year
        /// segments, writes each segment's files and then reports the summed counts.
        /// </summary>
        private void CreateDataFile()
        {
            // Running totals across all year segments, indexed like the per-segment arrays: B100,
            // B110, C100, D110, D120, M100, Z900.
            int[] arrFullData = new int[7];
            for (int i = 0; i <= arrFullData.GetUpperBound(0); i++) { arrFullData[i] = 0; }

            m_ActionStart = System.DateTime.Now;

            // The combo text has no trailing backslash because Populate stripped it, so this
            // yields a root such as "C:\OPENFRMT\".
            basepath = this.cmbDrives.Text.TrimEnd('/') + "\\OPENFRMT\\";

            DateTime sdt = this.dtFromDate.Value;
            DateTime edt = this.dtToDate.Value;

            // A reversed range is swapped rather than rejected. The swapped sdt and edt are also
            // the dates the results form shows.
            if (edt < sdt)
            {
                DateTime tmpdt = sdt;
                sdt = edt;
                edt = tmpdt;
            }

            int fromYear = sdt.Year;
            int toYear = edt.Year;

            // Each segment stays within one calendar year because the folder name carries that
            // year. For a range from year Y to year Y+2, segment one runs from the start date to
            // December 31 of Y, segment two covers all of Y+1, and segment three runs from January
            // 1 of Y+2 to the end date.
            switch (toYear - fromYear)
            {
                case 0:
                    CreateDatePerYear(sdt, edt, ref arrFullData);
                    break;
                case 1:
                    CreateDatePerYear(sdt, new DateTime(fromYear, 12, 31), ref arrFullData);
                    CreateDatePerYear(new DateTime(toYear, 1, 1), edt, ref arrFullData);
                    break;
                default:
                    CreateDatePerYear(sdt, new DateTime(fromYear, 12, 31), ref arrFullData);
                    for (int i = fromYear + 1; i < toYear;i++) {
                        CreateDatePerYear(new DateTime(i, 1, 1), new DateTime(i, 12, 31), ref arrFullData);
                    }
                    CreateDatePerYear(new DateTime(toYear, 1, 1), edt, ref arrFullData);
                    break;

            }

            // Shown only after every segment has returned; an exception from any writer leaves
            // this method before reaching this point.
            clsCommonLib.MsgBox("ממשק היצוא הסתיים בהצלחה!","ממשק יצוא",MessageBoxIcon.Information);
            // Seven rows, each holding a record code, a label and the accumulated count for one
            // index of arrFullData, in the same order.
            String[,] strData = new String[7,3];
            strData[0, 0] = @"B100";
            strData[0, 1] = @"תנועות בהנהלת חשבונות";
            strData[0, 2] = arrFullData[0].ToString();
            strData[1, 0] = @"B110";
            strData[1, 1] = @"חשבון בהנהלת חשבונות";
            strData[1, 2] = arrFullData[1].ToString();
            strData[2, 0] = @"C100";
            strData[2, 1] = @"כותרת מסמך";
            strData[2, 2] = arrFullData[2].ToString();
            strData[3, 0] = @"D110";
            strData[3, 1] = @"פרטי מסמך";
            strData[3, 2] = arrFullData[3].ToString();
            strData[4, 0] = @"D120";
            strData[4, 1] = @"פרטי קבלות";
            strData[4, 2] = arrFullData[4].ToString();
            strData[5, 0] = @"M100";
            strData[5, 1] = @"פריטים במלאי";
            strData[5, 2] = arrFullData[5].ToString();
            strData[6, 0] = @"Z900";
            strData[6, 1] = @"רשומת סיום";
            strData[6, 2] = arrFullData[6].ToString();

            // Passes the business number and name, the folder of the last segment written, the
            // range formatted as dd/MM/yy, the software identity and the count table.
            FrmOpenFormatResults frmResults = new FrmOpenFormatResults(m_BD.BusinessNumber, m_BD.BusinessName, this.fullPath, sdt.ToString("dd/MM/yy"), edt.ToString("dd/MM/yy"), Z_Soft_Name, Z_Soft_Ver, Z_Soft_REG, strData);
        }

        /// <summary>
        /// Builds the segment folder as basepath + eight-digit business number + "." + last two
        /// digits of the year + "\" + current MMddHHmm + "\". For example, business number "12345"
        /// gives "00012345.&lt;yy&gt;\&lt;MMddHHmm&gt;\". Two segments in the same minute cannot
        /// collide because their years differ.
        /// </summary>
        private void CreateDatePerYear(DateTime fromdate, DateTime todate,  ref int[] ArrFullData)
        {
            String curPath = basepath + ns(m_BD.BusinessNumber, 8) + "." + fromdate.Year.ToString().Substring(2);
            curPath = curPath + "\\" + DateTime.Now.ToString("MMddHHmm") + "\\";
            this.fullPath = curPath;

            if (!Directory.Exists(curPath))
                Directory.CreateDirectory(curPath);

            // The data file must be written first because its returned counts are what the INI
            // file reports.
            int[] arrRecords = CreateBKMVDATA(curPath, fromdate, todate);
            CreateINI(curPath, fromdate, todate, arrRecords);
            // Adds this segment's counts into the caller's run totals, changing the array in
            // place.
            for (int i = 0; i <= ArrFullData.GetUpperBound(0); i++)
            {
                ArrFullData[i] = ArrFullData[i] + arrRecords[i];
            }
            
        }
        

        /// <summary>
        /// Writes one BKMVDATA file in a fixed order, and that order sets the record numbers: the
        /// A100 header as record 1, then invoices, refund invoices, invoice-receipts, receipts and
        /// refund receipts, then one B110, the M100 items and finally Z900. The returned array
        /// counts C100, D110, D120, M100 and the single B110; indices 0 and 6 stay zero here.
        /// </summary>
        private int[] CreateBKMVDATA(String curPath, DateTime fromdate, DateTime todate)
        {
            int[] arrRecordsSummary = new int[7];
            for (int i = 0; i <= arrRecordsSummary.GetUpperBound(0); i++) { arrRecordsSummary[i] = 0; }

            //start reocord for A100 is 1
            int recordCounter = 1;
            // The counter is passed by value, so the header always takes number 1 and this method
            // advances the counter itself. The header also recreates the file, so it must run
            // before any of the appending writers.
            CreateBKMHeader(curPath, recordCounter);
             recordCounter++;
             CreateBKMInvoiceContent(curPath, fromdate, todate, ref recordCounter, false, arrRecordsSummary); //INVOICE
             CreateBKMInvoiceContent(curPath, fromdate, todate, ref recordCounter, true, arrRecordsSummary); //REFUND INVOICE

             CreateBKMInvoiceReceiptContent(curPath, fromdate, todate, ref recordCounter, arrRecordsSummary); //INVOICE RECEIPT

             CreateBKMReceiptContent(curPath, fromdate, todate, ref recordCounter, false, arrRecordsSummary); //RECEIPT
             CreateBKMReceiptContent(curPath, fromdate, todate, ref recordCounter, true, arrRecordsSummary); //REFUND RECEIPT

             CreateBKMB110Content_Header(curPath, ref recordCounter, arrRecordsSummary);
             CreateBKMM100Content_Header(curPath,fromdate, todate, ref recordCounter, arrRecordsSummary);
             // The footer takes the counter value left after the last writer. For example, a
             // header, two C100, three D110 and one B110 leave the counter at 8, which is both the
             // footer's number and the file's total record count.
             CreateBKMFooter(curPath, recordCounter);
            return arrRecordsSummary;
        }

        /// <summary>
        /// For each invoice-receipt row, writes a C100 header, then its D110 item lines, then its
        /// D120 payment lines, so all lines of a document follow their header. A null DataSet or an
        /// empty table writes nothing.
        /// </summary>
        private void CreateBKMInvoiceReceiptContent(String curPath, DateTime fromdate, DateTime todate, ref int recordCounter, int[] arrRecordsSummary)
        {
            DataSet dSet = DBLayerCls.GetInvoiceReceiptListForBKM(fromdate, todate);
            if (dSet == null) return;
            if (dSet.Tables[0].Rows.Count == 0) return;

            for (int j = 0; j < dSet.Tables[0].Rows.Count; j++)
            {
                object[] arrData = dSet.Tables[0].Rows[j].ItemArray;
                CreateBKMInvoiceReceiptContent_Header(curPath, arrData, ref recordCounter);
                arrRecordsSummary[3] += CreateBKMInvoiceReceiptItemsContent_Data(curPath, arrData, ref recordCounter);
                arrRecordsSummary[4] += CreateBKMInvoiceReceiptPaysContent_Data(curPath, arrData, ref recordCounter);
            }

            // The C100 count grows by one per document row.
            arrRecordsSummary[2] = arrRecordsSummary[2] + dSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// C100 record with document type 320, filled from fixed column positions of the list
        /// query. Column 0 serves both as the 20-wide document number and, cut to seven digits, as
        /// the trailing document id. The amount fields take columns 17 to 21 and 25.
        /// </summary>
        private void CreateBKMInvoiceReceiptContent_Header(String curPath, Object[] arrData, ref int recordCounter)
        {
            String docType = "320";
            StringBuilder strData = new StringBuilder();
            strData.Append("C100");
            strData.Append(ns(recordCounter.ToString(), 9));
            strData.Append(ns(m_BD.BusinessNumber, 9));
            strData.Append(docType);
            strData.Append(ts(arrData[0].ToString(), 20));
            strData.Append(ns(arrData[2].ToString(), 8));
            strData.Append(ns(arrData[3].ToString(), 4));
            strData.Append(ts(arrData[6].ToString(), 50));
            strData.Append(ts(arrData[7].ToString(), 50));
            strData.Append(ts("", 10));
            strData.Append(ts(arrData[8].ToString(), 30));
            strData.Append(ts(arrData[9].ToString(), 8));
            strData.Append(ts("", 30));
            strData.Append(ts("", 2));
            strData.Append(ts(arrData[10].ToString(), 15));
            strData.Append(ns("", 9));
            strData.Append(ns(arrData[1].ToString(), 8));
            strData.Append(ss("", 12, 2));
            strData.Append(ts("", 3));
            strData.Append(ss(arrData[17].ToString(), 12, 2));
            strData.Append(ss(arrData[18].ToString(), 12, 2));
            strData.Append(ss(arrData[19].ToString(), 12, 2));
            strData.Append(ss(arrData[20].ToString(), 12, 2));
            strData.Append(ss(arrData[21].ToString(), 12, 2));
            strData.Append(ss(arrData[25].ToString(), 9, 2));
            strData.Append(ts(arrData[5].ToString(), 15));
            strData.Append(ts("", 10));
            strData.Append(ns(arrData[4].ToString(), 1));
            strData.Append(ns(arrData[2].ToString(), 8));
            strData.Append(ts("", 7));
            strData.Append(ts("", 9));
            strData.Append(ns(arrData[0].ToString(), 7));
            strData.Append(ts("", 13));
            strData.AppendLine();
            // The number is already in the line, so the counter advances here and the next writer
            // gets the next number.
            recordCounter++;
            FlushDataToFile(strData.ToString(), curPath, m_DATA_Path, true);
        }

        /// <summary>
        /// Column 0 is converted to int to fetch the items, and column 16 to a float tax rate. Item
        /// rows are numbered from 1 within each document. Returns the count of D110 lines written,
        /// which is zero for a null or empty result.
        /// </summary>
        private int CreateBKMInvoiceReceiptItemsContent_Data(String curPath, Object[] arrHeaderData, ref int recordCounter)
        {
            String docType = "320";
            int docID = Convert.ToInt32(arrHeaderData[0]);
            float taxRate = Convert.ToSingle(arrHeaderData[16]);
            String docDate = arrHeaderData[2].ToString();
            DataSet dSet = DBLayerCls.GetInvoiceReceiptSaleItems(docID);
            if (dSet == null) return 0;
            if (dSet.Tables[0].Rows.Count == 0) return 0;

            for (int j = 0; j < dSet.Tables[0].Rows.Count; j++)
            {
                object[] arrData = dSet.Tables[0].Rows[j].ItemArray;
                CreateBKMSingleContentRow(curPath, arrData, ref recordCounter, docType, j + 1, docID, taxRate, false, docDate);
            }
            return dSet.Tables[0].Rows.Count;
        }

        //"320"
        private int CreateBKMInvoiceReceiptPaysContent_Data(String curPath, Object[] arrHeaderData, ref int recordCounter)
        {
            // Payment lines are numbered from 1 within the document. Returns how many D120 lines
            // were written, which is zero for a null or empty result.
            String docType = "320";
            int docID = Convert.ToInt32(arrHeaderData[0]);
            float taxRate = Convert.ToSingle(arrHeaderData[16]);
            String docDate = arrHeaderData[2].ToString();
            DataSet dSet = DBLayerCls.GetInvoiceReceiptPayments(docID);
            if (dSet == null) return 0;
            if (dSet.Tables[0].Rows.Count == 0) return 0;

            for (int j = 0; j < dSet.Tables[0].Rows.Count; j++)
            {
                object[] arrData = dSet.Tables[0].Rows[j].ItemArray;
                CreateBKMReceiptSingleContentRow(curPath, arrData, ref recordCounter, docType, j + 1, docID, false, docDate);
            }
            return dSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// isRefund selects the query and, in the header and item writers, document type 330
        /// instead of 305. Each document's D110 lines are counted per document, and its C100 header
        /// is counted through the final row total.
        /// </summary>
        private void CreateBKMInvoiceContent(String curPath, DateTime fromdate, DateTime todate, ref int recordCounter, Boolean isRefund, int[] arrRecordsSummary)
        {
            DataSet dSet = DBLayerCls.GetInvoiceListForBKM(fromdate, todate, isRefund);
            if (dSet == null) return;
            if (dSet.Tables[0].Rows.Count == 0) return;

            for (int j = 0; j < dSet.Tables[0].Rows.Count; j++)
            {
                object[] arrData = dSet.Tables[0].Rows[j].ItemArray;
                CreateBKMInvoiceContent_Header(curPath, arrData, ref recordCounter, isRefund);
                arrRecordsSummary[3] += CreateBKMInvoiceContent_Data(curPath, arrData, ref recordCounter, isRefund);
            }
            arrRecordsSummary[2] = arrRecordsSummary[2] + dSet.Tables[0].Rows.Count;
        }
        //2 invoice  305 //3 refund invoice  330
        private int CreateBKMInvoiceContent_Data(String curPath, Object[] arrHeaderData, ref int recordCounter, Boolean isRefund)
        {
            String docType = "";
            if (isRefund)
                docType = "330";
            else
                docType = "305";
            int docID = Convert.ToInt32(arrHeaderData[0]);
            float taxRate = Convert.ToSingle(arrHeaderData[16]);
            String docDate = arrHeaderData[2].ToString();
            // Items for both ordinary and refund invoices are fetched with
            // clsReceiptPrint.DOC_TAXINVOICE as the document kind.
            DataSet dSet = DBLayerCls.GetInvoiceSaleItems(docID, isRefund, clsReceiptPrint.DOC_TAXINVOICE);
            if (dSet == null) return 0;
            if (dSet.Tables[0].Rows.Count == 0) return 0;

            for (int j = 0; j < dSet.Tables[0].Rows.Count; j++)
            {
                object[] arrData = dSet.Tables[0].Rows[j].ItemArray;
                CreateBKMSingleContentRow(curPath, arrData, ref recordCounter, docType, j + 1, docID, taxRate, isRefund, docDate);
            }
            return dSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Writes one D110 line per item. Column 1 is the item code, column 2 the name, column 3
        /// the unit price and column 4 the quantity. docRow is the one-based position within the
        /// document, and docDate is written as received, cut or space-padded to eight characters.
        /// </summary>
        private void CreateBKMSingleContentRow(String curPath, Object[] arrData, ref int recordCounter, String doctype, int docRow, int docID, float taxRate, Boolean isRefund, String docDate)
        {
            StringBuilder strData = new StringBuilder();
            strData.Append("D110");
            strData.Append(ns(recordCounter.ToString(), 9));
            strData.Append(ns(m_BD.BusinessNumber, 9));
            strData.Append(doctype); 
            strData.Append(ts(docID.ToString(), 20)); 
            strData.Append(ns(docRow.ToString(), 4)); 
            strData.Append(ns("",3)); //line code
            strData.Append(ts("",20)); //account code
            strData.Append(ns("3", 1)); //identifier - internal
            strData.Append(ts(arrData[1].ToString(), 20)); //item code - barcode if exists
            strData.Append(ts(arrData[2].ToString(), 30)); //item name
            strData.Append(ts("",50)); //item description
            strData.Append(ts("",30)); //not in use (ID)
            strData.Append(ts("",20)); //group id
            strData.Append(ss(arrData[4].ToString(),12,4)); //quantity
            strData.Append(ss(arrData[3].ToString(),12,2)); //unit price
            strData.Append(ss("", 12, 2)); //discount share
            // The line amount is quantity × price computed in single precision, turned back into
            // text and rescaled. For example, quantity 2 at price 10.5 gives 21, written as
            // "+00000000002100".
            strData.Append(ss(Convert.ToString(Convert.ToSingle(arrData[4]) * Convert.ToSingle(arrData[3])),12,2)); //calculated amount
            // The tax rate carries no sign: 17 becomes "1700".
            strData.Append(ssns(taxRate.ToString(),2,2)); //tax rate
            strData.Append(ts("",7)); //serial numbers
            strData.Append(ts(docDate, 8)); //document date
            strData.Append(ns(docID.ToString(), 7)); //document id  1234567
            strData.Append(ts("", 7)); //fix fields
            strData.Append(ts("",21)); //fields not in use
            strData.AppendLine();
            recordCounter++;
            FlushDataToFile(strData.ToString(), curPath, m_DATA_Path, true);
            
        }

        /// <summary>
        /// Same layout as the invoice-receipt header, except that the type code is 305 or 330 and
        /// the signed nine-digit field near the end is always zero.
        /// </summary>
        private void CreateBKMInvoiceContent_Header(String curPath, Object[] arrData, ref int recordCounter, Boolean isRefund)
        {
            String docType = "";
            if (isRefund)
                docType = "330";
            else
                docType = "305";
            StringBuilder strData = new StringBuilder();
            strData.Append("C100");
            strData.Append(ns(recordCounter.ToString(), 9));
            strData.Append(ns(m_BD.BusinessNumber, 9));
            strData.Append(docType);
            strData.Append(ts(arrData[0].ToString(), 20));
            strData.Append(ns(arrData[2].ToString(), 8));
            strData.Append(ns(arrData[3].ToString(), 4));
            strData.Append(ts(arrData[6].ToString(), 50));
            strData.Append(ts(arrData[7].ToString(), 50));
            strData.Append(ts("", 10));
            strData.Append(ts(arrData[8].ToString(), 30));
            strData.Append(ts(arrData[9].ToString(), 8));
            strData.Append(ts("", 30));
            strData.Append(ts("", 2));
            strData.Append(ts(arrData[10].ToString(), 15));
            strData.Append(ns("", 9));
            strData.Append(ns(arrData[1].ToString(), 8));
            strData.Append(ss("", 12, 2));
            strData.Append(ts("", 3));
            strData.Append(ss(arrData[17].ToString(), 12, 2));
            strData.Append(ss(arrData[18].ToString(), 12, 2));
            strData.Append(ss(arrData[19].ToString(), 12, 2));
            strData.Append(ss(arrData[20].ToString(), 12, 2));
            strData.Append(ss(arrData[21].ToString(), 12, 2));
            strData.Append(ss("", 9, 2));
            strData.Append(ts(arrData[5].ToString(), 15));
            strData.Append(ts("", 10));
            strData.Append(ns(arrData[4].ToString(), 1));
            strData.Append(ns(arrData[2].ToString(), 8));
            strData.Append(ts("", 7));
            strData.Append(ts("", 9));
            strData.Append(ns(arrData[0].ToString(), 7));
            strData.Append(ts("", 13));
            strData.AppendLine();
            recordCounter++;
            FlushDataToFile(strData.ToString(), curPath, m_DATA_Path, true);

        }

        /// <summary>
        /// Receipts and refund receipts both use type 400; isRefund only changes which rows and
        /// payments the queries return. Payment lines count toward D120.
        /// </summary>
        private void CreateBKMReceiptContent(String curPath, DateTime fromdate, DateTime todate, ref int recordCounter, Boolean isRefund, int[] arrRecordsSummary)
        {
            DataSet dSet = DBLayerCls.GetReceiptListForBKM(fromdate, todate, isRefund);
            if (dSet == null) return;
            if (dSet.Tables[0].Rows.Count == 0) return;

            for (int j = 0; j < dSet.Tables[0].Rows.Count; j++)
            {
                object[] arrData = dSet.Tables[0].Rows[j].ItemArray;
                CreateBKMReceiptContent_Header(curPath, arrData, ref recordCounter, isRefund);
                arrRecordsSummary[4] += CreateBKMReceiptContent_Data(curPath, arrData, ref recordCounter, isRefund);
            }
            arrRecordsSummary[2] = arrRecordsSummary[2] + dSet.Tables[0].Rows.Count;
        }

        //400
        private int CreateBKMReceiptContent_Data(String curPath, Object[] arrHeaderData, ref int recordCounter, Boolean isRefund)
        {
            String docType = "";
            // The type is fixed at 400. Column 16 is converted to a number as in the invoice
            // writers, so that column must hold a numeric value.
            docType = "400";
            int docID = Convert.ToInt32(arrHeaderData[0]);
            float taxRate = Convert.ToSingle(arrHeaderData[16]);
            String docDate = arrHeaderData[2].ToString();
            DataSet dSet = DBLayerCls.GetReceiptPayments(docID, isRefund);
            if (dSet == null) return 0;
            if (dSet.Tables[0].Rows.Count == 0) return 0;

            for (int j = 0; j < dSet.Tables[0].Rows.Count; j++)
            {
                object[] arrData = dSet.Tables[0].Rows[j].ItemArray;
                CreateBKMReceiptSingleContentRow(curPath, arrData, ref recordCounter, docType, j + 1, docID, isRefund, docDate);
            }
            return dSet.Tables[0].Rows.Count;
        }

        /// <summary>
        /// Writes one D120 payment line. The source method code in column 1 maps to a payment type:
        /// -1 becomes 1, -2 becomes 3, -3 becomes 2, and any other value becomes 7.
        /// </summary>
        private void CreateBKMReceiptSingleContentRow(String curPath, Object[] arrData, ref int recordCounter, String doctype, int docRow, int docID, Boolean isRefund, String docDate)
        {
            StringBuilder strData = new StringBuilder();
            int payType;
            switch (Convert.ToInt32(arrData[1]))
            {
                case -1:
                    payType = 1;
                    break;
                case -2:
                    payType = 3;
                    break;
                case -3:
                    payType = 2;
                    break;
                default:
                    payType = 7;
                    break;
            }

            strData.Append("D120");
            strData.Append(ns(recordCounter.ToString(), 9));
            strData.Append(ns(m_BD.BusinessNumber, 9));
            strData.Append(doctype);
            strData.Append(ts(docID.ToString(), 20));
            strData.Append(ns(docRow.ToString(), 4));
            strData.Append(ns(payType.ToString(), 1));
            strData.Append(ns(arrData[7].ToString(), 10));
            strData.Append(ns(arrData[8].ToString(), 10));
            strData.Append(ns(arrData[9].ToString(),15));
            // Only payment type 2 (source code -3) carries column 4 in this ten-digit field; every
            // other type writes zeros.
            if (payType == 2)
            {
                strData.Append(ns(arrData[4].ToString(), 10));
            }
            else
            {
                strData.Append(ns("", 10));
            }
            // Column 5 is written as yyyyMMdd when it has text and converts to a date. Empty text
            // or a failed conversion writes eight zeros instead of stopping the export.
            try
            {
                if (arrData[5].ToString().Length > 0)
                    strData.Append(ns(Convert.ToDateTime(arrData[5]).ToString("yyyyMMdd"), 8));
                else
                    strData.Append(ns("", 8));
            }
            catch
            {
                strData.Append(ns("", 8));
            }
            // Column 3 is written as the signed amount with two decimals.
            strData.Append(ss(arrData[3].ToString(), 12, 2));
            strData.Append(ns("", 1));
            strData.Append(ts("", 20));
            strData.Append(ns("", 1));
            strData.Append(ts("", 7));
            strData.Append(ts(docDate, 8));
            strData.Append(ns(docID.ToString(), 7));
            strData.Append(ts("", 60));
            strData.AppendLine();
            recordCounter++;
            FlushDataToFile(strData.ToString(), curPath, m_DATA_Path, true);

        }



        /// <summary>
        /// Receipt C100 header with type 400. Column 14 fills three of the five amount fields and
        /// the two between them are zero; column 15 fills the signed nine-digit field.
        /// </summary>
        private void CreateBKMReceiptContent_Header(String curPath, Object[] arrData, ref int recordCounter, Boolean isRefund)
        {
            String docType = "";
            docType = "400";
            StringBuilder strData = new StringBuilder();
            strData.Append("C100");
            strData.Append(ns(recordCounter.ToString(), 9));
            strData.Append(ns(m_BD.BusinessNumber, 9));
            strData.Append(docType);
            strData.Append(ts(arrData[0].ToString(), 20));
            strData.Append(ns(arrData[2].ToString(), 8));
            strData.Append(ns(arrData[3].ToString(), 4));
            strData.Append(ts(arrData[6].ToString(), 50));
            strData.Append(ts(arrData[7].ToString(), 50));
            strData.Append(ts("", 10));
            strData.Append(ts(arrData[8].ToString(), 30));
            strData.Append(ts(arrData[9].ToString(), 8));
            strData.Append(ts("", 30));
            strData.Append(ts("", 2));
            strData.Append(ts(arrData[10].ToString(), 15));
            strData.Append(ns("", 9));
            strData.Append(ns(arrData[1].ToString(), 8));
            strData.Append(ss("", 12, 2));
            strData.Append(ts("", 3));
            strData.Append(ss(arrData[14].ToString(), 12, 2));
            strData.Append(ss("", 12, 2));
            strData.Append(ss(arrData[14].ToString(), 12, 2));
            strData.Append(ss("", 12, 2));
            strData.Append(ss(arrData[14].ToString(), 12, 2));
            strData.Append(ss(arrData[15].ToString(), 9, 2));
            strData.Append(ts(arrData[5].ToString(), 15));
            strData.Append(ts("", 10));
            strData.Append(ns(arrData[4].ToString(), 1));
            strData.Append(ns(arrData[2].ToString(), 8));
            strData.Append(ts("", 7));
            strData.Append(ts("", 9));
            strData.Append(ns(arrData[0].ToString(), 7));
            strData.Append(ts("", 13));
            strData.AppendLine();
            recordCounter++;
            FlushDataToFile(strData.ToString(), curPath, m_DATA_Path, true);

        }

        /// <summary>
        /// Writes one B110 line per file, built from fixed "!" placeholders and zeros rather than
        /// database data.
        /// </summary>
        private void CreateBKMB110Content_Header(String curPath, ref int recordCounter, int[] arrRecordsSummary)
        {
            StringBuilder strData = new StringBuilder();
            strData.Append("B110");
            strData.Append(ns(recordCounter.ToString(), 9));
            strData.Append(ns(m_BD.BusinessNumber, 9));
            strData.Append("!!!!!!!!!!!!!!!"); //account id
            strData.Append(ts("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!", 50)); //account name
            strData.Append(ts("!!!!!!!!!!!!!!!", 15));//account key
            strData.Append(ts("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!", 30));
            strData.Append(ts("",50)); //adress
            strData.Append(ts("",10)); //zip code
            strData.Append(ts("",30)); //city
            strData.Append(ts("",8)); //country code
            strData.Append(ts("",30)); //phone
            strData.Append(ts("",2)); 
            strData.Append(ts("",15));
            strData.Append(ss("0",12,2));
            strData.Append(ss("0",12,2));
            strData.Append(ss("0",12,2));
            strData.Append(ns("",4));
            strData.Append(ns("",9));
            strData.Append(ts("",7)); //account reference
            strData.Append(ss("0",12,2));
            strData.Append(ts("!!!",3)); //currency code unknown
            strData.Append(ts("", 16));
            strData.AppendLine();
            recordCounter++;
            // Set to 1 rather than incremented, because exactly one B110 line is written per
            // segment.
            arrRecordsSummary[1] = 1;
            FlushDataToFile(strData.ToString(), curPath, m_DATA_Path, true);
        }

        /// <summary>
        /// Writes one M100 line per row of GetItemsInDocs for the segment. Column 0 is the item
        /// code, and columns 1 and 2 fill two signed 9.2 fields; min and max stock are written as
        /// zero. A null or empty result writes no M100 lines, and the footer still follows.
        /// </summary>
        private void CreateBKMM100Content_Header(String curPath, DateTime fromdate, DateTime todate, ref int recordCounter, int[] arrRecordsSummary)
        {
            StringBuilder strData = new StringBuilder();
            DataSet dSet = DBLayerCls.GetItemsInDocs(fromdate, todate);
            if (dSet == null) return;
            if (dSet.Tables[0].Rows.Count == 0) return;

            for (int j = 0; j < dSet.Tables[0].Rows.Count; j++)
            {
                object[] arrData = dSet.Tables[0].Rows[j].ItemArray;

                strData = new StringBuilder();
                strData.Append("M100");
                strData.Append(ns(recordCounter.ToString(), 9));
                strData.Append(ns(m_BD.BusinessNumber, 9));
                strData.Append(ts("", 20));
                strData.Append(ts("", 20));
                strData.Append(ts(arrData[0].ToString(), 20));
                strData.Append(ts("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!", 50));
                strData.Append(ts("", 10));
                strData.Append(ts("", 30));
                strData.Append(ts("יחידה", 20));
                strData.Append(ss("0", 9, 2)); //reserved
                strData.Append(ss( arrData[1].ToString(), 9, 2)) ;
                strData.Append(ss(arrData[2].ToString(), 9, 2)) ;
                strData.Append(ssns("0", 8, 2)) ; //min stock
                strData.Append(ssns("0", 8, 2)) ; //max stock
                strData.Append(ts("",50));
            
                strData.AppendLine();
                recordCounter++;
                arrRecordsSummary[5]++;
                FlushDataToFile(strData.ToString(), curPath, m_DATA_Path, true);
            }
            
        }


        /// <summary>
        /// Record 1 of the data file. Appending is off, so any BKMVDATA file already in the folder
        /// is deleted before this line is written.
        /// </summary>
        private void CreateBKMHeader(String curPath, int recordCounter)
        {
            StringBuilder strData = new StringBuilder();
            strData.Append("A100");
            strData.Append(ns(recordCounter.ToString(), 9));
            strData.Append(ns(m_BD.BusinessNumber, 9));
            strData.Append(ns(Z_ID_Rand, 15)); //random id
            strData.Append("&OF1.31&");
            strData.Append(ts("",50));
            strData.AppendLine();
            FlushDataToFile(strData.ToString(), curPath, m_DATA_Path, false);
        }

        /// <summary>
        /// The counter is written twice: once as this record's number and once, in the 15-digit
        /// field, as the file's total record count.
        /// </summary>
        private void CreateBKMFooter(String curPath, int recordCounter)
        {
            StringBuilder strData = new StringBuilder();
            strData.Append("Z900");
            strData.Append(ns(recordCounter.ToString(), 9));
            strData.Append(ns(m_BD.BusinessNumber, 9));
            strData.Append(ns(Z_ID_Rand, 15)); //random id
            strData.Append("&OF1.31&");
            strData.Append(ns(recordCounter.ToString(), 15));
            strData.Append(ts("",50));
            strData.AppendLine();
            FlushDataToFile(strData.ToString(), curPath, m_DATA_Path, true);
        }

        /// <summary>
        /// Written after the data file because it depends on the counts CreateBKMVDATA returns. The
        /// header recreates INI.TXT and the totals are then appended to it.
        /// </summary>
        private void CreateINI(String curPath, DateTime fromdate, DateTime todate, int[] arrRecordsSummary)
        {
            int totalrecords = GetTotalRecords(arrRecordsSummary);
            CreateINIHeader(curPath, fromdate, todate, totalrecords);
            CreateINITotals(curPath, arrRecordsSummary);
        }

        /// <summary>
        /// Sums all seven slots. Since indices 0 and 6 are zero, this equals the count of B110,
        /// C100, D110, D120 and M100 lines.
        /// </summary>
        private int GetTotalRecords(int[] arrRecordsSummary)
        {
            int totalrecords = 0;
            for (int i = 0; i <= arrRecordsSummary.GetUpperBound(0); i++)
            {
                totalrecords += arrRecordsSummary[i];
            }
            return totalrecords;

        }

        /// <summary>
        /// Writes the A000 line. ttl arrives as the sum of the counted records and gains two before
        /// formatting; for example, 1 B110 + 2 C100 + 3 D110 = 6 becomes "000000000000008". The
        /// output path drops its trailing backslash and is cut to 50 characters.
        /// </summary>
        private void CreateINIHeader(String curPath, DateTime fromdate, DateTime todate, int ttl)
        {
            StringBuilder strData = new StringBuilder();
            ttl += 2; //add two rows to INI (1.A100 records, 2.B100 header)
            strData.Append("A000");
            strData.Append(ts("", 5));
            strData.Append(ns(ttl.ToString(),15)); //total records in BKMVDATA
            strData.Append(ns(m_BD.BusinessNumber, 9)); //company ID
            strData.Append(ns(Z_ID_Rand, 15)); //random id
            strData.Append("&OF1.31&"); //version
            strData.Append(ns(Z_Soft_REG, 8)); //software registration number
            strData.Append(ts(Z_Soft_Name,20)); //software name
            strData.Append(ts(Z_Soft_Ver,20)); //software version
            strData.Append(ns(Z_B_Number,9)); //supplier ID
            strData.Append(ts(Z_B_Name,20)); //supplier name
            strData.Append("2"); //file format = export to 321 and other softwares
            // curPath always ends with a backslash, as built in CreateDatePerYear, so removing the
            // last character leaves the bare folder path.
            strData.Append(ts(curPath.Substring(0,curPath.Length-1),50)); //output path
            strData.Append("0"); //zip flag 0-standard, 1-zipped files
            strData.Append("0"); //zip type 0-for windows apps
            strData.Append(ns("",9)); //blocked dealer
            strData.Append(ns("", 9)); //blocked company
            strData.Append(ts("",10));
            strData.Append(ts(m_BD.BusinessName, 50)); //foreign name
            strData.Append(ts(m_BD.Address, 50)); //foreign address
            strData.Append(ts("",10)); //foreign zip code
            strData.Append(ts(m_BD.City, 30)); //foreign city
            strData.Append(ts("",8)); //foreign country

            strData.Append(ns("",4)); //already reported

            // These are the segment's range bounds, not the dates of the first and last documents
            // found.
            strData.Append(fromdate.ToString("yyyyMMdd")); //first doc date YYYYMMDD

            
            strData.Append(todate.ToString("yyyyMMdd")); //last doc date YYYYMMDD

            // Taken from m_ActionStart, so every INI written in one run shows the same start time.
            strData.Append(m_ActionStart.ToString("yyyyMMdd")); //yyyymmdd
            strData.Append(m_ActionStart.ToString("HHmm")); //hhmm

            strData.Append("0"); //0-without compression,1-with compression
            strData.Append("1"); //country code israel
            strData.Append(ts("ללא כיווץ",20)); //program description
            strData.Append("ILS"); //currency code
            strData.Append("0"); //international format
            strData.Append(ts("",46)); //reserved for future
            strData.AppendLine();
            FlushDataToFile(strData.ToString(), curPath, m_INI_Path, false);
        }

        /// <summary>
        /// Writes seven lines, each a record code followed by its 15-digit count, in the array's
        /// index order. The B100 and Z900 counts come from slots the data writers leave at zero.
        /// </summary>
        private void CreateINITotals(String curPath, int[] arrRecordsSummary)
        {

            StringBuilder strData = new StringBuilder();
            strData.Append("B100");
            strData.Append(ns(arrRecordsSummary[0].ToString(), 15));
            strData.AppendLine();
            strData.Append("B110");
            strData.Append(ns(arrRecordsSummary[1].ToString(), 15));
            strData.AppendLine();
            strData.Append("C100");
            strData.Append(ns(arrRecordsSummary[2].ToString(), 15));
            strData.AppendLine();
            strData.Append("D110");
            strData.Append(ns(arrRecordsSummary[3].ToString(), 15));
            strData.AppendLine();
            strData.Append("D120");
            strData.Append(ns(arrRecordsSummary[4].ToString(), 15));
            strData.AppendLine();
            strData.Append("M100");
            strData.Append(ns(arrRecordsSummary[5].ToString(), 15));
            strData.AppendLine();
            strData.Append("Z900");
            strData.Append(ns(arrRecordsSummary[6].ToString(), 15));
            strData.AppendLine();
            FlushDataToFile(strData.ToString(), curPath, m_INI_Path, true);
        }

        /// <summary>
        /// Opens the tax report as a modal dialog for the picker dates as they stand, without the
        /// swap that CreateDataFile applies, and disposes it when it closes.
        /// </summary>
        private void cmdTaxReport_Click(object sender, EventArgs e)
        {
            FrmTax26Report frm = new FrmTax26Report(this.dtFromDate.Value.ToString("dd/MM/yy") , this.dtToDate.Value.ToString("dd/MM/yy") );
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Releases the components container, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a right-to-left form with a drive combo, two date pickers and three buttons wired
        /// to the click handlers. Populate replaces the date values set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOpenFormat));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDrives = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtToDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtFromDate = new System.Windows.Forms.DateTimePicker();
            this.cmdCancelDoc = new Glass.GlassButton();
            this.cmdEditDoc = new Glass.GlassButton();
            this.cmdTaxReport = new Glass.GlassButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(389, 45);
            this.label1.TabIndex = 0;
            this.label1.Text = "ממשק פתוח";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(342, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "כונן: ";
            // 
            // cmbDrives
            // 
            this.cmbDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDrives.FormattingEnabled = true;
            this.cmbDrives.Location = new System.Drawing.Point(267, 64);
            this.cmbDrives.Name = "cmbDrives";
            this.cmbDrives.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbDrives.Size = new System.Drawing.Size(69, 24);
            this.cmbDrives.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(249, 34);
            this.label3.TabIndex = 3;
            this.label3.Text = "הקבצים יווצרו בתיקייה OPENFRMT בכונן שבחרתם מהרשימה";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(293, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 18);
            this.label4.TabIndex = 4;
            this.label4.Text = "בית העסק: ";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.Location = new System.Drawing.Point(22, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(278, 18);
            this.label5.TabIndex = 5;
            this.label5.Text = "שם בית העסק";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(302, 180);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 16);
            this.label6.TabIndex = 101;
            this.label6.Text = "עד תאריך";
            // 
            // dtToDate
            // 
            this.dtToDate.CustomFormat = "";
            this.dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtToDate.Location = new System.Drawing.Point(191, 177);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtToDate.Size = new System.Drawing.Size(105, 22);
            this.dtToDate.TabIndex = 99;
            this.dtToDate.UseWaitCursor = true;
            this.dtToDate.Value = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(302, 152);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 16);
            this.label7.TabIndex = 100;
            this.label7.Text = "מתאריך";
            // 
            // dtFromDate
            // 
            this.dtFromDate.CustomFormat = "";
            this.dtFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFromDate.Location = new System.Drawing.Point(191, 149);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtFromDate.Size = new System.Drawing.Size(105, 22);
            this.dtFromDate.TabIndex = 98;
            this.dtFromDate.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // cmdCancelDoc
            // 
            this.cmdCancelDoc.BackColor = System.Drawing.Color.Gray;
            this.cmdCancelDoc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdCancelDoc.GlowColor = System.Drawing.Color.Transparent;
            this.cmdCancelDoc.Image = ((System.Drawing.Image)(resources.GetObject("cmdCancelDoc.Image")));
            this.cmdCancelDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCancelDoc.Location = new System.Drawing.Point(12, 225);
            this.cmdCancelDoc.Name = "cmdCancelDoc";
            this.cmdCancelDoc.Size = new System.Drawing.Size(117, 35);
            this.cmdCancelDoc.TabIndex = 103;
            this.cmdCancelDoc.Text = "ביטול פעולה";
            this.cmdCancelDoc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCancelDoc.Click += new System.EventHandler(this.cmdCancelDoc_Click);
            // 
            // cmdEditDoc
            // 
            this.cmdEditDoc.BackColor = System.Drawing.Color.Gray;
            this.cmdEditDoc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdEditDoc.GlowColor = System.Drawing.Color.Transparent;
            this.cmdEditDoc.Image = ((System.Drawing.Image)(resources.GetObject("cmdEditDoc.Image")));
            this.cmdEditDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdEditDoc.Location = new System.Drawing.Point(267, 225);
            this.cmdEditDoc.Name = "cmdEditDoc";
            this.cmdEditDoc.Size = new System.Drawing.Size(117, 35);
            this.cmdEditDoc.TabIndex = 102;
            this.cmdEditDoc.Text = "הפעלת ממשק";
            this.cmdEditDoc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdEditDoc.Click += new System.EventHandler(this.cmdEditDoc_Click);
            // 
            // cmdTaxReport
            // 
            this.cmdTaxReport.BackColor = System.Drawing.Color.Gray;
            this.cmdTaxReport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdTaxReport.GlowColor = System.Drawing.Color.Transparent;
            this.cmdTaxReport.Image = ((System.Drawing.Image)(resources.GetObject("cmdTaxReport.Image")));
            this.cmdTaxReport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdTaxReport.Location = new System.Drawing.Point(140, 225);
            this.cmdTaxReport.Name = "cmdTaxReport";
            this.cmdTaxReport.Size = new System.Drawing.Size(117, 35);
            this.cmdTaxReport.TabIndex = 104;
            this.cmdTaxReport.Text = "פלט חזותי";
            this.cmdTaxReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdTaxReport.Click += new System.EventHandler(this.cmdTaxReport_Click);
            // 
            // FrmOpenFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(389, 263);
            this.Controls.Add(this.cmdTaxReport);
            this.Controls.Add(this.cmdCancelDoc);
            this.Controls.Add(this.cmdEditDoc);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtFromDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbDrives);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpenFormat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ממשק פתוח";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
