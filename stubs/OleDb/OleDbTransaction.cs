// Stand-in for the Access database engine's OLE DB provider, working on SQLite: a local transaction
// of one OleDbConnection.
using System.Data.SQLite;

namespace System.Data.OleDb
{
    public sealed class OleDbTransaction : IDisposable
    {
        private OleDbConnection m_conn;
        private SQLiteTransaction m_sqlTran;

        internal OleDbTransaction(OleDbConnection conn, SQLiteTransaction sqlTran)
        {
            m_conn = conn;
            m_sqlTran = sqlTran;
        }

        /// <summary>
        /// null once the transaction is committed or rolled back (or its connection closed).
        /// </summary>
        public OleDbConnection Connection
        {
            get { return (m_conn != null && m_conn.m_transaction == this) ? m_conn : null; }
        }

        public void Commit()
        {
            End().Commit();
        }

        public void Rollback()
        {
            End().Rollback();
        }

        public void Dispose()
        {
            if (Connection != null) { Rollback(); }
        }

        private SQLiteTransaction End()
        {
            if (Connection == null)
            {
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            }
            m_conn.m_transaction = null;
            m_conn = null;
            return m_sqlTran;
        }
    }
}
