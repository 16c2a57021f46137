// Stand-in for the ZCredit standing-billing service (ZCredit.Billing.FrmBillingProcess): no
// terminal and no run window. It licenses no services (GetCF() = 0) and declines every record
// unless a test's own calls set them. Every run is kept in ZCreditBillings.xml beside the
// database, and the history queries answer from there.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace ZCredit.Billing
{
    public class FrmBillingProcess
    {
        private static int s_Services;
        private static bool s_Approve;

        private readonly string[] m_Records;
        private readonly string m_Description;
        private int m_BillingID;
        private int[,] m_Results;
        private bool m_Done;

        public FrmBillingProcess()
        {
        }

        public FrmBillingProcess(string[] records, string description, string extraInfo, bool printSlips, int billingID)
        {
            m_Records = records;
            m_Description = description;
            m_BillingID = billingID;
        }

        /// <summary>For tests only: the licensed service flags GetCF() answers.</summary>
        public static void SetServicesForTests(int flags)
        {
            s_Services = flags;
        }

        /// <summary>For tests only: whether the clearing approves valid records.</summary>
        public static void SetApprovalForTests(bool approve)
        {
            s_Approve = approve;
        }

        /// <summary>True until ShowDialog has made the run.</summary>
        public bool IsProcessCanceled
        {
            get { return !m_Done; }
        }

        public int GetCF()
        {
            return s_Services;
        }

        /// <summary>Charges the records (a recovery run answers from the run it recovers) and keeps the run.</summary>
        public DialogResult ShowDialog()
        {
            DataTable t = Load();
            bool recovery = m_BillingID >= 0;
            if (!recovery)
            {
                m_BillingID = 1;
                foreach (DataRow r in t.Rows)
                    m_BillingID = Math.Max(m_BillingID, (int)r["BillingID"] + 1);
            }
            m_Results = new int[m_Records.Length, 2];
            for (int k = 0; k < m_Records.Length; k++)
            {
                string[] f = m_Records[k].Split('\t');
                int custID = Convert.ToInt32(f[10]);
                if (recovery)
                {
                    DataRow[] old = t.Select("BillingID = " + m_BillingID + " And CustID = " + custID);
                    m_Results[k, 0] = old.Length > 0 ? (int)old[0]["RetCode"] : 1;
                    m_Results[k, 1] = old.Length > 0 ? (int)old[0]["ApprovalNum"] : 0;
                    continue;
                }
                int ret = s_Approve ? FrmMain.CheckCharge(f[0], f[2]) : 2;
                m_Results[k, 0] = ret;
                m_Results[k, 1] = ret == 0 ? FrmMain.ApprovalFor(f[0] + f[1] + f[2] + m_BillingID) : 0;
                float sum;
                float.TryParse(f[2], NumberStyles.Float, CultureInfo.CurrentCulture, out sum);
                t.Rows.Add(m_BillingID, DateTime.Now, m_Description, sum, f[4],
                    ret == 0 ? "0" : "1", ret, m_Results[k, 1], custID, k, f[7], 0, "");
            }
            Save(t);
            m_Done = true;
            return DialogResult.OK;
        }

        public int[,] GetBillingResults()
        {
            return m_Results;
        }

        public int GetBillingID()
        {
            return m_BillingID;
        }

        public void SaveRowInvoiceDataToDB(int billingID, int rowIndex, int invoiceID, string email)
        {
            SaveInvoice("BillingID = " + billingID + " And RowNo = " + rowIndex, invoiceID, email);
        }

        public void SaveRowInvoiceDataToDBUsingCustID(int billingID, int custID, int invoiceID, string email)
        {
            SaveInvoice("BillingID = " + billingID + " And CustID = " + custID, invoiceID, email);
        }

        /// <summary>Records (approved or not) of the customer billed on or after that day.</summary>
        public int GetCustomerBillingCycles(int custID, DateTime since)
        {
            return Load().Select("CustID = " + custID + " And BillDate >= #" + since.Date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#").Length;
        }

        /// <summary>Columns: 0 BillingID, 1 BillDate, 2 Description, 3 Sum, 4 CurrencyType, 5 Status, 6 RetCode, ...</summary>
        public DataSet GetCustomerLastBillData(int custID, int billingID)
        {
            string filter = "CustID = " + custID + (billingID >= 0 ? " And BillingID = " + billingID : "");
            DataRow[] rows = Load().Select(filter, "BillingID Desc");
            if (rows.Length == 0)
                return null;
            DataTable t = rows[0].Table.Clone();
            t.ImportRow(rows[0]);
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        public DataSet GetCustomerBillingHistory(int custID)
        {
            DataView view = new DataView(Load(), "CustID = " + custID, "BillingID Desc", DataViewRowState.CurrentRows);
            if (view.Count == 0)
                return null;
            DataTable t = view.ToTable("History", false, "BillingID", "BillDate", "Description", "Sum", "Status", "ApprovalNum", "InvoiceID");
            string[] titles = { "מס חיוב", "תאריך חיוב", "תאור חיוב", "סכום", "תוצאה", "מס אישור", "מס חשבונית" };
            for (int i = 0; i < titles.Length; i++)
                t.Columns[i].ColumnName = titles[i];
            foreach (DataRow r in t.Rows)
                r["תוצאה"] = r["תוצאה"].Equals("0") ? "אושר" : "נדחה";
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        private void SaveInvoice(string filter, int invoiceID, string email)
        {
            DataTable t = Load();
            foreach (DataRow r in t.Select(filter))
            {
                r["InvoiceID"] = invoiceID;
                r["Email"] = email;
            }
            Save(t);
        }

        private static string StorePath()
        {
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
            return Path.Combine(string.IsNullOrEmpty(dir) ? AppDomain.CurrentDomain.BaseDirectory : dir, "ZCreditBillings.xml");
        }

        private static DataTable Load()
        {
            DataTable t = new DataTable("Billings");
            t.Columns.Add("BillingID", typeof(int));
            t.Columns.Add("BillDate", typeof(DateTime));
            t.Columns.Add("Description", typeof(string));
            t.Columns.Add("Sum", typeof(float));
            t.Columns.Add("CurrencyType", typeof(string));
            t.Columns.Add("Status", typeof(string));
            t.Columns.Add("RetCode", typeof(int));
            t.Columns.Add("ApprovalNum", typeof(int));
            t.Columns.Add("CustID", typeof(int));
            t.Columns.Add("RowNo", typeof(int));
            t.Columns.Add("CustName", typeof(string));
            t.Columns.Add("InvoiceID", typeof(int));
            t.Columns.Add("Email", typeof(string));
            if (File.Exists(StorePath()))
                t.ReadXml(StorePath());
            return t;
        }

        private static void Save(DataTable t)
        {
            t.WriteXml(StorePath(), XmlWriteMode.WriteSchema);
        }
    }
}
