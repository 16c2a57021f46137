// Stand-in for the Jet 4.0 OLE DB provider: a Jet SQL statement, run on SQLite after translation;
// parameters fill its '?' placeholders in order.
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Unlike the real OleDbCommand, this class has no ExecuteReader, ExecuteScalar or Dispose.
    /// </summary>
    public class OleDbCommand
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        internal SqliteCommand ToSqlite()
        {
            if (Connection == null || Connection.Sqlite == null)
            {
                throw new InvalidOperationException("The command needs an open connection.");
            }
            SqliteCommand cmd = new SqliteCommand(JetSql.Translate(CommandText), Connection.Sqlite);
            foreach (OleDbParameter p in Parameters.Items)
            {
                object value = p.Value ?? DBNull.Value;
                if (value is DateTime)
                {
                    value = ((DateTime)value).ToString(JetFunctions.DateFormat, CultureInfo.InvariantCulture);
                }
                // A true value goes in as 1, where Jet stores a Yes/No True as -1.
                cmd.Parameters.Add(new SqliteParameter { Value = value is bool ? ((bool)value ? 1 : 0) : value });
            }
            return cmd;
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            Items.Add(value);
            return value;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }
    }
}
