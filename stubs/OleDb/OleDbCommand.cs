// Stand-in for the Access database engine's OLE DB provider, working on SQLite: a command. The
// Access SQL the program sends is passed to SQLite, translated where the two differ (TOP n);
// `@name` and `?` markers are bound by position, in the order the parameters were added, as ACE
// binds them (so a marker named twice takes two parameters).
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        private static readonly Regex s_rxTop = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex s_rxTextTable = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+\[?([^\]]+?)\]?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private OleDbParameterCollection m_params = new OleDbParameterCollection();
        private OleDbTransaction m_transaction;

        public OleDbCommand()
        {
            CommandType = CommandType.Text;
        }

        public OleDbCommand(string sCommandText, OleDbConnection conn)
            : this()
        {
            CommandText = sCommandText;
            Connection = conn;
        }

        public OleDbCommand(string sCommandText, OleDbConnection conn, OleDbTransaction transaction)
            : this(sCommandText, conn)
        {
            Transaction = transaction;
        }

        public string CommandText { get; set; }

        /// <summary>
        /// CommandType is stored but nothing in this stub reads it, so every command runs as SQL
        /// text, whereas the library's command handles StoredProcedure and TableDirect text
        /// differently.
        /// </summary>
        public CommandType CommandType { get; set; }

        public OleDbConnection Connection { get; set; }

        /// <summary>
        /// A committed or rolled-back transaction reads as null.
        /// </summary>
        public OleDbTransaction Transaction
        {
            get { return (m_transaction != null && m_transaction.Connection != null) ? m_transaction : null; }
            set { m_transaction = value; }
        }

        public OleDbParameterCollection Parameters
        {
            get { return m_params; }
        }

        public int ExecuteNonQuery()
        {
            using (SQLiteCommand cmd = CreateSQLiteCommand("ExecuteNonQuery"))
            {
                try
                {
                    return cmd.ExecuteNonQuery();
                }
                catch (SQLiteException ex)
                {
                    throw new OleDbException(ex.Message, ex);
                }
            }
        }

        public object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            OleDbConnection connClose = (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null;
            if (Connection != null && Connection.IsText)
            {
                CheckConnection("ExecuteReader");
                return new OleDbDataReader(ReadTextTable().CreateDataReader(), null, connClose);
            }

            SQLiteCommand cmd = CreateSQLiteCommand("ExecuteReader");
            try
            {
                return new OleDbDataReader(cmd.ExecuteReader(behavior & ~(CommandBehavior.CloseConnection | CommandBehavior.KeyInfo)), cmd, connClose);
            }
            catch (SQLiteException ex)
            {
                cmd.Dispose();
                throw new OleDbException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Dispose does nothing in this stub, whereas the library's OleDbCommand frees its provider
        /// resources on Dispose.
        /// </summary>
        public void Dispose()
        {
        }

        private void CheckConnection(string sMethod)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException(sMethod + " requires an open and available Connection. The connection's current state is closed.");
            }
            if (Connection.m_transaction != null && Transaction != Connection.m_transaction)
            {
                throw new InvalidOperationException(sMethod + " requires the command to have a transaction when the connection assigned to the command is in a pending local transaction. The Transaction property of the command has not been initialized.");
            }
        }

        private SQLiteCommand CreateSQLiteCommand(string sMethod)
        {
            CheckConnection(sMethod);

            int nMarkers;
            SQLiteCommand cmd = Connection.SQLite.CreateCommand();
            cmd.CommandText = Translate(CommandText, out nMarkers);
            if (nMarkers > m_params.List.Count)
            {
                cmd.Dispose();
                throw new OleDbException("No value given for one or more required parameters.", null);
            }
            for (int i = 0; i < nMarkers; i++)
            {
                cmd.Parameters.Add(new SQLiteParameter(null, m_params.List[i].Value));
            }
            return cmd;
        }

        /// <summary>
        /// Turns every `@name` and `?` marker outside quotes and brackets into a positional `?`,
        /// counting them, and `SELECT TOP n ...` into `SELECT ... LIMIT n`.
        /// </summary>
        private static string Translate(string sSql, out int nMarkers)
        {
            StringBuilder sb = new StringBuilder(sSql.Length);
            nMarkers = 0;
            for (int i = 0; i < sSql.Length; i++)
            {
                char c = sSql[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    int nEnd = sSql.IndexOf(c == '[' ? ']' : c, i + 1);
                    if (nEnd < 0) { nEnd = sSql.Length - 1; }
                    sb.Append(sSql, i, nEnd - i + 1);
                    i = nEnd;
                    continue;
                }
                if (c == '@')
                {
                    int nEnd = i + 1;
                    while (nEnd < sSql.Length && (char.IsLetterOrDigit(sSql[nEnd]) || sSql[nEnd] == '_')) { nEnd++; }
                    if (nEnd > i + 1)
                    {
                        c = '?';
                        i = nEnd - 1;
                    }
                }
                if (c == '?') { nMarkers++; }
                sb.Append(c);
            }

            Match m = s_rxTop.Match(sb.ToString());
            if (m.Success)
            {
                return "SELECT " + m.Groups[2].Value + " LIMIT " + m.Groups[1].Value;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Text driver: `SELECT * FROM [file.csv]` reads that file of the Data Source folder.
        /// </summary>
        private DataTable ReadTextTable()
        {
            Match m = s_rxTextTable.Match(CommandText);
            if (!m.Success)
            {
                throw new OleDbException("Syntax error in FROM clause.", null);
            }
            string sPath = Path.Combine(Connection.DataSource, m.Groups[1].Value);
            if (!File.Exists(sPath))
            {
                throw new OleDbException("The Microsoft Jet database engine could not find the object '" + m.Groups[1].Value + "'.", null);
            }
            return OleDbTextTable.Read(sPath, Connection.HasHeader);
        }
    }
}
