// Stand-in for the Jet 4.0 OLE DB provider: opens the Jet data file as an SQLite database,
// creating it from the .sql script of the same name when it does not exist yet.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        private readonly string m_ConnectionString;

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(JetFunctions));
        }

        public OleDbConnection(string connectionString)
        {
            m_ConnectionString = connectionString;
        }

        internal SqliteConnection Sqlite { get; private set; }

        public void Open()
        {
            if (Sqlite != null)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            string file = DataFile();
            string script = Path.ChangeExtension(file, ".sql");
            if (!File.Exists(script))
            {
                script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileNameWithoutExtension(file) + ".sql");
            }
            bool create = !File.Exists(file);
            if (create && !File.Exists(script))
            {
                throw new FileNotFoundException("Could not find file '" + file + "'.", file);
            }
            Sqlite = new SqliteConnection("Data Source=" + file);
            Sqlite.Open();
            if (create)
            {
                Execute(File.ReadAllText(script));
                AddDateTriggers();
            }
        }

        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
        }

        /// <summary>
        /// The Data Source with |DataDirectory| expanded and Windows separators turned into this system's;
        /// Provider and the database password are accepted and have no effect.
        /// </summary>
        private string DataFile()
        {
            string source = "";
            foreach (string part in m_ConnectionString.Split(';'))
            {
                string[] pair = part.Split(new[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    source = pair[1].Trim();
                }
            }
            string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            source = source.Replace("|DataDirectory|", dir + "/");
            return Regex.Replace(source, @"[\\/]+", Path.DirectorySeparatorChar.ToString());
        }

        /// <summary>
        /// Date columns keep dates as sortable text: culture date text written into them becomes a date.
        /// </summary>
        private void AddDateTriggers()
        {
            StringBuilder sql = new StringBuilder();
            foreach (string table in Query("Select [name] From [sqlite_master] Where [type] = 'table' And [name] Not Like 'sqlite%'", 1))
            {
                List<string> columns = Query("Pragma table_info([" + table + "])", 6);
                List<string> sets = new List<string>();
                for (int i = 0; i < columns.Count; i += 6)
                {
                    // Only columns whose declared type is exactly DATETIME get a trigger, and
                    // triggers are made only when the file is first created, whereas Jet converts
                    // text written into any Date/Time column.
                    if (columns[i + 2] == "DATETIME")
                    {
                        // Text that is no date makes CDate give Null, so the column is set to
                        // Null, where Jet rejects such a value with a data type mismatch.
                        sets.Add("[" + columns[i + 1] + "] = JET('CDATE', [" + columns[i + 1] + "])");
                    }
                }
                foreach (string when in new[] { "Insert", "Update" })
                {
                    if (sets.Count > 0)
                    {
                        sql.AppendFormat("Create Trigger [{0}_{1}_Dates] After {1} On [{0}] Begin Update [{0}] Set {2} Where rowid = New.rowid; End;\n",
                            table, when, string.Join(", ", sets));
                    }
                }
            }
            Execute(sql.ToString());
        }

        private void Execute(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, Sqlite))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private List<string> Query(string sql, int width)
        {
            List<string> values = new List<string>();
            using (SqliteCommand cmd = new SqliteCommand(sql, Sqlite))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    for (int i = 0; i < width; i++)
                    {
                        values.Add(Convert.ToString(reader.GetValue(i)));
                    }
                }
            }
            return values;
        }
    }
}
