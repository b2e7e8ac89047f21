// Stand-in for the Access database engine's OLE DB provider, working on SQLite: fills tables from
// the select command and writes changed rows back through the statements of its command builder.

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        internal OleDbCommandBuilder m_builder;

        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            return Fill(dataTable, 0, 0);
        }

        public int Fill(DataSet dataSet, int nStartRecord, int nMaxRecords, string sSrcTable)
        {
            DataTable dt = dataSet.Tables.Contains(sSrcTable) ? dataSet.Tables[sSrcTable] : dataSet.Tables.Add(sSrcTable);
            return Fill(dt, nStartRecord, nMaxRecords);
        }

        /// <summary>
        /// Writes each added, modified or deleted row (in the given order) and accepts it; a row
        /// that changes nothing in the database is a concurrency violation.
        /// </summary>
        public int Update(DataRow[] dataRows)
        {
            if (m_builder == null)
            {
                throw new InvalidOperationException("Update requires a valid command when passed DataRow collection with changed rows.");
            }

            bool bOpened = OpenConnection();
            try
            {
                int nUpdated = 0;
                foreach (DataRow row in dataRows)
                {
                    if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified && row.RowState != DataRowState.Deleted) { continue; }

                    OleDbCommand cmd = m_builder.GetCommand(row);
                    if (cmd != null && cmd.ExecuteNonQuery() == 0)
                    {
                        throw new DBConcurrencyException("Concurrency violation: the command affected 0 of the expected 1 records.", null, new DataRow[] { row });
                    }
                    row.AcceptChanges();
                    nUpdated++;
                }
                return nUpdated;
            }
            finally
            {
                if (bOpened) { SelectCommand.Connection.Close(); }
            }
        }

        public int Update(DataTable dataTable)
        {
            DataRow[] rows = new DataRow[dataTable.Rows.Count];
            dataTable.Rows.CopyTo(rows, 0);
            return Update(rows);
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Like a DataAdapter: adds the missing columns, skips nStartRecord rows, then loads up to
        /// nMaxRecords rows (all when 0) as unchanged rows.
        /// </summary>
        private int Fill(DataTable dt, int nStartRecord, int nMaxRecords)
        {
            bool bOpened = OpenConnection();
            try
            {
                using (OleDbDataReader reader = SelectCommand.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        if (!dt.Columns.Contains(reader.GetName(i))) { dt.Columns.Add(reader.GetName(i), reader.GetFieldType(i)); }
                    }

                    int nRows = 0;
                    object[] values = new object[reader.FieldCount];
                    dt.BeginLoadData();
                    while ((nMaxRecords == 0 || nRows < nMaxRecords) && reader.Read())
                    {
                        if (nStartRecord > 0) { nStartRecord--; continue; }
                        reader.GetValues(values);
                        DataRow row = dt.NewRow();
                        for (int i = 0; i < values.Length; i++) { row[reader.GetName(i)] = values[i]; }
                        dt.Rows.Add(row);
                        row.AcceptChanges();
                        nRows++;
                    }
                    dt.EndLoadData();
                    return nRows;
                }
            }
            finally
            {
                if (bOpened) { SelectCommand.Connection.Close(); }
            }
        }

        /// <summary>
        /// Opens the select command's connection when it is closed; true when it did.
        /// </summary>
        private bool OpenConnection()
        {
            if (SelectCommand.Connection.State == ConnectionState.Open) { return false; }
            SelectCommand.Connection.Open();
            return true;
        }
    }
}
