// Stand-in for the Access database engine's OLE DB provider, working on SQLite: a forward-only
// reader. Field types and values are those ACE gives, taken from the declared column types (so an
// empty table reports them too): REAL Single, DOUBLE Double, DATETIME DateTime, LONGBINARY byte[]
// (OLE Object), COUNTER Int32 (AutoNumber), any other declared type String; an expression
// without a declared type keeps SQLite's type, with integers as Int32 (COUNT, MAX(..)+1).
using System.Collections;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;

namespace System.Data.OleDb
{
    /// <summary>
    /// Wraps a SQLite reader, or a DataTableReader over a text file, and converts each value with
    /// Convert.ChangeType to the type GetFieldType derives and caches for the current result set.
    /// Only Read, NextResult and GetValue turn SQLite errors into OleDbException; the other members
    /// let the inner reader's exceptions through.
    /// </summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        private DbDataReader m_reader;
        private SQLiteCommand m_sqlCmd;
        private OleDbConnection m_connClose;
        private Type[] m_types;

        /// <param name="reader">SQLite reader, or a DataTableReader over a text file (sqlCmd null)</param>
        /// <param name="connClose">connection to close with the reader (CommandBehavior.CloseConnection)</param>
        internal OleDbDataReader(DbDataReader reader, SQLiteCommand sqlCmd, OleDbConnection connClose)
        {
            m_reader = reader;
            m_sqlCmd = sqlCmd;
            m_connClose = connClose;
        }

        public override int FieldCount
        {
            get { return m_reader.FieldCount; }
        }

        public override bool HasRows
        {
            get { return m_reader.HasRows; }
        }

        public override bool IsClosed
        {
            get { return m_reader.IsClosed; }
        }

        public override int RecordsAffected
        {
            get { return m_reader.RecordsAffected; }
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override object this[int nOrdinal]
        {
            get { return GetValue(nOrdinal); }
        }

        public override object this[string sName]
        {
            get { return GetValue(GetOrdinal(sName)); }
        }

        public override bool Read()
        {
            return Call(() => m_reader.Read());
        }

        public override bool NextResult()
        {
            m_types = null;
            return Call(() => m_reader.NextResult());
        }

        public override void Close()
        {
            if (!m_reader.IsClosed) { m_reader.Close(); }
            if (m_sqlCmd != null) { m_sqlCmd.Dispose(); }
            if (m_connClose != null) { m_connClose.Close(); }
        }

        public override string GetName(int nOrdinal)
        {
            return m_reader.GetName(nOrdinal);
        }

        public override int GetOrdinal(string sName)
        {
            return m_reader.GetOrdinal(sName);
        }

        public override string GetDataTypeName(int nOrdinal)
        {
            // Gives the declared SQLite type (such as COUNTER) or the DataTableReader's type name,
            // unlike OleDb's reader, which names the OLE DB type (DBTYPE_I4 and the like).
            return m_reader.GetDataTypeName(nOrdinal);
        }

        public override Type GetFieldType(int nOrdinal)
        {
            if (m_sqlCmd == null) { return m_reader.GetFieldType(nOrdinal); }
            if (m_types == null) { m_types = new Type[m_reader.FieldCount]; }
            if (m_types[nOrdinal] == null)
            {
                string sDecl = m_reader.GetDataTypeName(nOrdinal).ToUpperInvariant();
                Type type;
                if (sDecl == "") { type = m_reader.GetFieldType(nOrdinal); }
                else if (sDecl == "REAL") { type = typeof(float); }
                else if (sDecl == "DOUBLE") { type = typeof(double); }
                else if (sDecl == "DATETIME") { type = typeof(DateTime); }
                else if (sDecl == "LONGBINARY") { type = typeof(byte[]); }
                else if (sDecl == "COUNTER") { type = typeof(int); }
                else { type = typeof(string); }
                m_types[nOrdinal] = (type == typeof(long)) ? typeof(int) : type;
            }
            return m_types[nOrdinal];
        }

        public override object GetValue(int nOrdinal)
        {
            object value = Call(() => m_reader.GetValue(nOrdinal));
            Type type = GetFieldType(nOrdinal);
            if (value is DBNull || value.GetType() == type || type == typeof(object)) { return value; }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public override int GetValues(object[] values)
        {
            int nCount = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < nCount; i++) { values[i] = GetValue(i); }
            return nCount;
        }

        public override bool IsDBNull(int nOrdinal)
        {
            return m_reader.IsDBNull(nOrdinal);
        }

        public override bool GetBoolean(int nOrdinal) { return (bool)GetValue(nOrdinal); }
        public override byte GetByte(int nOrdinal) { return (byte)GetValue(nOrdinal); }
        public override char GetChar(int nOrdinal) { return (char)GetValue(nOrdinal); }
        public override DateTime GetDateTime(int nOrdinal) { return (DateTime)GetValue(nOrdinal); }
        public override decimal GetDecimal(int nOrdinal) { return (decimal)GetValue(nOrdinal); }
        public override double GetDouble(int nOrdinal) { return (double)GetValue(nOrdinal); }
        public override float GetFloat(int nOrdinal) { return (float)GetValue(nOrdinal); }
        public override Guid GetGuid(int nOrdinal) { return (Guid)GetValue(nOrdinal); }
        public override short GetInt16(int nOrdinal) { return (short)GetValue(nOrdinal); }
        public override int GetInt32(int nOrdinal) { return (int)GetValue(nOrdinal); }
        public override long GetInt64(int nOrdinal) { return (long)GetValue(nOrdinal); }
        public override string GetString(int nOrdinal) { return (string)GetValue(nOrdinal); }

        public override long GetBytes(int nOrdinal, long nDataOffset, byte[] buffer, int nBufferOffset, int nLength)
        {
            return m_reader.GetBytes(nOrdinal, nDataOffset, buffer, nBufferOffset, nLength);
        }

        public override long GetChars(int nOrdinal, long nDataOffset, char[] buffer, int nBufferOffset, int nLength)
        {
            return m_reader.GetChars(nOrdinal, nDataOffset, buffer, nBufferOffset, nLength);
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        /// <summary>
        /// SQLite's schema (base table and column, IsKey, AllowDBNull) with the ACE field types;
        /// a COUNTER column is IsAutoIncrement, so a command builder leaves it out of INSERTs.
        /// </summary>
        public override DataTable GetSchemaTable()
        {
            DataTable dt = m_reader.GetSchemaTable();
            if (m_sqlCmd != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    int nOrdinal = (int)row["ColumnOrdinal"];
                    row["DataType"] = GetFieldType(nOrdinal);
                    row["IsAutoIncrement"] = string.Equals(GetDataTypeName(nOrdinal), "COUNTER", StringComparison.OrdinalIgnoreCase);
                }
            }
            return dt;
        }

        private T Call<T>(Func<T> func)
        {
            try
            {
                return func();
            }
            catch (SQLiteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }
    }
}
