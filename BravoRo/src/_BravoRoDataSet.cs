/*
 * Defines the dataset behind the printed heading and a base adapter that runs one fixed SELECT
 * against the Access database and loads the resulting rows into a given table. Derived adapters
 * pass their query text to the base constructor and call FillTable with one value for each '?' in
 * it.
 */
using System.Data;
using System.Data.OleDb;

namespace BravoRo
{
    /// <summary>
    /// The business details the printed documents show in their heading.
    /// </summary>
    public class _BravoRoDataSet : DataSet
    {
        public _BravoRoDataSet()
        {
            DataSetName = "_BravoRoDataSet";
            // The table starts with no columns; the first Fill adds them from the query's result.
            Tables.Add("BusinessDetails");
        }

        public DataTable BusinessDetails { get { return Tables["BusinessDetails"]; } }
    }

    /// <summary>
    /// Base of the print forms' table adapters: one SELECT on clsDBLayer's database, its '?' filled in order.
    /// </summary>
    public class clsReportTableAdapter
    {
        private const string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\\\Z-Manager.mdb;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
        private readonly string m_Sql;

        protected clsReportTableAdapter(string sql)
        {
            m_Sql = sql;
            ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        protected int FillTable(DataTable dataTable, params object[] values)
        {
            // A new connection is made on every call; OleDbDataAdapter.Fill opens and closes it
            // itself.
            OleDbCommand cmd = new OleDbCommand(m_Sql, new OleDbConnection(ConnectionString));
            foreach (object value in values)
            {
                // OLE DB binds parameters by position, not by name, so each value fills the next
                // '?' whatever this name says.
                cmd.Parameters.Add(new OleDbParameter("DocID", value));
            }
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = cmd;
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            // Returns the number of rows added; with ClearBeforeFill false they are appended to
            // the rows already there.
            return adapter.Fill(dataTable);
        }
    }
}

namespace BravoRo._BravoRoDataSetTableAdapters
{
    public class BusinessDetailsTableAdapter : clsReportTableAdapter
    {
        /// <summary>
        /// TOP 1 keeps only the first row, however many the table holds.
        /// </summary>
        public BusinessDetailsTableAdapter() : base("SELECT TOP 1 * FROM [BusinessDetails]")
        {
        }

        public int Fill(DataTable dataTable)
        {
            return FillTable(dataTable);
        }
    }
}
