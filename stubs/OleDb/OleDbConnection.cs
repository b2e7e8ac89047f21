// Stand-in for the Access database engine's OLE DB provider (ACE 12.0 / Jet 4.0), working on SQLite
// through System.Data.SQLite. The .accdb named by Data Source is an SQLite file; with
// Extended Properties=Text the Data Source is a folder whose CSV files are the tables.
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        /// <summary>
        /// The providers this stand-in serves (name, description, class id); OleDbEnumerator lists
        /// them and Open refuses any other.
        /// </summary>
        internal static readonly string[,] Providers =
        {
            { "Microsoft.ACE.OLEDB.12.0", "Microsoft Office 12.0 Access Database Engine OLE DB Provider", "{3BE786A0-0366-4F5C-9434-25CF162E475E}" },
            { "Microsoft.Jet.OLEDB.4.0", "Microsoft Jet 4.0 OLE DB Provider", "{dee35070-506b-11cf-b1aa-00aa00b8de95}" }
        };

        private string m_sProvider;
        private string m_sDataSource;
        private bool m_bText;
        private bool m_bHeader;
        private SQLiteConnection m_sqlConn;
        private ConnectionState m_state = ConnectionState.Closed;
        internal OleDbTransaction m_transaction;

        public OleDbConnection(string sConnString)
        {
            DbConnectionStringBuilder sb = new DbConnectionStringBuilder();
            sb.ConnectionString = sConnString;
            object obj;
            // A missing Provider becomes an empty name that fails only at Open in this stub; the
            // library's OleDbConnection rejects a connection string without a provider as soon as
            // it is given.
            m_sProvider = sb.TryGetValue("Provider", out obj) ? obj.ToString() : "";
            m_sDataSource = sb.TryGetValue("Data Source", out obj) ? obj.ToString() : "";
            if (Path.DirectorySeparatorChar != '\\') { m_sDataSource = m_sDataSource.Replace('\\', '/'); }

            // Extended Properties="Text;HDR=Yes|No": the Data Source folder holds text tables
            if (sb.TryGetValue("Extended Properties", out obj))
            {
                string sExt = obj.ToString().ToUpperInvariant().Replace(" ", "");
                m_bText = sExt.StartsWith("TEXT");
                m_bHeader = !sExt.Contains("HDR=NO");
            }
        }

        public ConnectionState State
        {
            get { return m_state; }
        }

        internal SQLiteConnection SQLite
        {
            get { return m_sqlConn; }
        }

        internal bool IsText
        {
            get { return m_bText; }
        }

        internal bool HasHeader
        {
            get { return m_bHeader; }
        }

        internal string DataSource
        {
            get { return m_sDataSource; }
        }

        public void Open()
        {
            if (m_state == ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }

            bool bServed = false;
            for (int i = 0; i < Providers.GetLength(0); i++)
            {
                if (string.Equals(Providers[i, 0], m_sProvider, StringComparison.OrdinalIgnoreCase)) { bServed = true; }
            }
            if (!bServed)
            {
                throw new InvalidOperationException("The '" + m_sProvider + "' provider is not registered on the local machine.");
            }

            if (m_bText)
            {
                if (!Directory.Exists(m_sDataSource))
                {
                    throw new OleDbException("'" + m_sDataSource + "' is not a valid path.", null);
                }
            }
            else
            {
                if (!File.Exists(m_sDataSource))
                {
                    throw new OleDbException("Could not find file '" + m_sDataSource + "'.", null);
                }
                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
                sb.DataSource = m_sDataSource;
                sb.FailIfMissing = true;
                m_sqlConn = new SQLiteConnection(sb.ConnectionString);
                try
                {
                    m_sqlConn.Open();
                }
                catch (SQLiteException ex)
                {
                    m_sqlConn.Dispose();
                    m_sqlConn = null;
                    throw new OleDbException(ex.Message, ex);
                }
            }
            m_state = ConnectionState.Open;
        }

        public void Close()
        {
            // a pending transaction is rolled back with the connection
            m_transaction = null;
            if (m_sqlConn != null)
            {
                m_sqlConn.Dispose();
                m_sqlConn = null;
            }
            m_state = ConnectionState.Closed;
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            if (m_state != ConnectionState.Open || m_sqlConn == null)
            {
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
            }
            if (m_transaction != null)
            {
                throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            }
            m_transaction = new OleDbTransaction(this, m_sqlConn.BeginTransaction(isolationLevel));
            return m_transaction;
        }
    }
}
