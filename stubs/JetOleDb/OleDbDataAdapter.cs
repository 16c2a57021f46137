// Stand-in for the Jet 4.0 OLE DB provider: fills DataSets from SQLite with the types Jet gives
// (Long as Int32, Yes/No as Boolean, dates as DateTime, unnamed expressions as ExprNNNN).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        private static readonly Regex StoredDate = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>
        /// Insert, Update and Delete commands are kept, but nothing reads them: there is no Update
        /// method, unlike the real OleDbDataAdapter.
        /// </summary>
        public OleDbCommand InsertCommand { get; set; }

        public OleDbCommand UpdateCommand { get; set; }

        public OleDbCommand DeleteCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable));
        }

        public int Fill(DataTable dataTable)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool opened = connection.Sqlite == null;
            if (opened)
            {
                connection.Open();
            }
            try
            {
                using (SqliteCommand cmd = SelectCommand.ToSqlite())
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    List<object[]> rows = new List<object[]>();
                    DataColumn[] columns = new DataColumn[reader.FieldCount];
                    HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    Type[] declared = new Type[columns.Length];
                    for (int i = 0; i < columns.Length; i++)
                    {
                        declared[i] = reader.GetFieldType(i);
                    }
                    while (reader.Read())
                    {
                        object[] values = new object[columns.Length];
                        reader.GetValues(values);
                        rows.Add(values);
                    }
                    for (int i = 0; i < columns.Length; i++)
                    {
                        string name = reader.GetName(i);
                        if (name.Length == 0 || name.IndexOfAny(new[] { '(', '\'' }) >= 0 || char.IsDigit(name[0]) || name[0] == '-')
                        {
                            name = "Expr1" + i.ToString("000");
                        }
                        string unique = name;
                        for (int n = 1; !names.Add(unique); n++)
                        {
                            unique = name + n;
                        }
                        Type type = ColumnType(rows, i, declared[i]);
                        columns[i] = dataTable.Columns.Contains(unique) ? dataTable.Columns[unique] : dataTable.Columns.Add(unique, type);
                    }
                    foreach (object[] values in rows)
                    {
                        DataRow row = dataTable.NewRow();
                        for (int i = 0; i < columns.Length; i++)
                        {
                            row[columns[i]] = Convert(values[i], columns[i].DataType);
                        }
                        dataTable.Rows.Add(row);
                    }
                    dataTable.AcceptChanges();
                    return rows.Count;
                }
            }
            finally
            {
                if (opened)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// The type Jet would give the column, from its declared type or else from its values.
        /// </summary>
        private static Type ColumnType(List<object[]> rows, int i, Type declared)
        {
            Type type = null;
            bool dates = true;
            foreach (object[] values in rows)
            {
                object v = values[i];
                if (v is DBNull)
                {
                    continue;
                }
                Type t = v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue ? typeof(int) : v.GetType();
                dates = dates && v is string && StoredDate.IsMatch((string)v);
                bool numbers = (type == typeof(int) || type == typeof(long) || type == typeof(double)) && (t == typeof(int) || t == typeof(long) || t == typeof(double));
                type = type == null || type == t ? t : numbers ? typeof(double) : typeof(string);
            }
            if (type == null)
            {
                return declared == typeof(long) ? typeof(int) : declared == typeof(object) ? typeof(string) : declared;
            }
            // A text column whose every non-null value has the stored date form comes back as
            // DateTime here, where Jet returns a Text column as String.
            return type == typeof(string) && dates ? typeof(DateTime) : type;
        }

        private static object Convert(object v, Type type)
        {
            if (v is DBNull || v.GetType() == type)
            {
                return v;
            }
            if (type == typeof(string))
            {
                return JetFunctions.Text(v);
            }
            if (type == typeof(DateTime))
            {
                return JetFunctions.ToDate(v).Value;
            }
            return System.Convert.ChangeType(v, type);
        }
    }
}
