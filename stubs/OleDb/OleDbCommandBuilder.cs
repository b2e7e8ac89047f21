// Stand-in for the Access database engine's OLE DB provider, working on SQLite: derives the
// INSERT, UPDATE and DELETE of a row from the adapter's select (its base table, key columns and
// AutoNumber columns), as ADO.NET's command builder does. Rows are matched by their original key
// values (ConflictOption.OverwriteChanges, the option the program uses); an UPDATE sets only the
// columns whose value changed; an INSERT leaves out the AutoNumber column and the NOT NULL
// columns that hold no value.
using System.Text;

namespace System.Data.OleDb
{
    public sealed class OleDbCommandBuilder
    {
        private OleDbDataAdapter m_adapter;
        private DataTable m_schema;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            m_adapter = adapter;
            adapter.m_builder = this;
        }

        public ConflictOption ConflictOption { get; set; }

        /// <summary>
        /// The statement for an added, modified or deleted row; null for a modified row whose
        /// values are all unchanged.
        /// </summary>
        internal OleDbCommand GetCommand(DataRow row)
        {
            OleDbCommand select = m_adapter.SelectCommand;
            if (m_schema == null)
            {
                using (OleDbDataReader reader = select.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo))
                {
                    m_schema = reader.GetSchemaTable();
                }
            }

            OleDbCommand cmd = new OleDbCommand(null, select.Connection, select.Transaction);
            OleDbParameterCollection paramsWhere = new OleDbParameterCollection();
            StringBuilder sbSet = new StringBuilder();
            StringBuilder sbValues = new StringBuilder();
            StringBuilder sbWhere = new StringBuilder();
            string sTable = null;

            foreach (DataRow col in m_schema.Rows)
            {
                string sColumn = Convert.ToString(col["BaseColumnName"]);
                string sName = (string)col["ColumnName"];
                if (sColumn == "" || !row.Table.Columns.Contains(sName)) { continue; }
                sTable = (string)col["BaseTableName"];

                if (true.Equals(col["IsKey"]) && row.RowState != DataRowState.Added)
                {
                    sbWhere.Append(sbWhere.Length == 0 ? "[" : " AND [").Append(sColumn).Append("] = ?");
                    paramsWhere.Add(new OleDbParameter(null, row[sName, DataRowVersion.Original]));
                }
                if (row.RowState == DataRowState.Deleted || true.Equals(col["IsAutoIncrement"])) { continue; }

                object value = row[sName, DataRowVersion.Current];
                if (row.RowState == DataRowState.Modified && value.Equals(row[sName, DataRowVersion.Original])) { continue; }
                // a null for a NOT NULL column leaves the column to its default
                if (row.RowState == DataRowState.Added && value is DBNull && false.Equals(col["AllowDBNull"])) { continue; }
                sbSet.Append(sbSet.Length == 0 ? "[" : ", [").Append(sColumn).Append(row.RowState == DataRowState.Added ? "]" : "] = ?");
                sbValues.Append(sbValues.Length == 0 ? "?" : ", ?");
                cmd.Parameters.Add(new OleDbParameter(null, value));
            }

            if (row.RowState == DataRowState.Added)
            {
                cmd.CommandText = "INSERT INTO [" + sTable + "] (" + sbSet + ") VALUES (" + sbValues + ")";
                return cmd;
            }
            if (sbWhere.Length == 0)
            {
                throw new InvalidOperationException("Dynamic SQL generation is not supported against a SelectCommand that does not return any key column information.");
            }
            if (row.RowState == DataRowState.Deleted)
            {
                cmd.CommandText = "DELETE FROM [" + sTable + "] WHERE " + sbWhere;
            }
            else if (sbSet.Length > 0)
            {
                cmd.CommandText = "UPDATE [" + sTable + "] SET " + sbSet + " WHERE " + sbWhere;
            }
            else
            {
                return null;
            }
            foreach (OleDbParameter param in paramsWhere.List) { cmd.Parameters.Add(param); }
            return cmd;
        }
    }
}
