// Stand-in for the Access database engine's OLE DB provider, working on SQLite: lists the OLE DB
// providers this stand-in serves (OleDbConnection.Providers), in the columns of the OLE DB root
// enumerator.
namespace System.Data.OleDb
{
    public sealed class OleDbEnumerator
    {
        public DataTable GetElements()
        {
            DataTable dt = new DataTable("SOURCES");
            dt.Columns.Add("SOURCES_NAME", typeof(string));
            dt.Columns.Add("SOURCES_PARSENAME", typeof(string));
            dt.Columns.Add("SOURCES_DESCRIPTION", typeof(string));
            dt.Columns.Add("SOURCES_TYPE", typeof(int));
            dt.Columns.Add("SOURCES_ISPARENT", typeof(bool));
            dt.Columns.Add("SOURCES_CLSID", typeof(string));
            for (int i = 0; i < OleDbConnection.Providers.GetLength(0); i++)
            {
                // SOURCES_TYPE 1: DBSOURCETYPE_DATASOURCE_TDP
                dt.Rows.Add(OleDbConnection.Providers[i, 0], OleDbConnection.Providers[i, 2], OleDbConnection.Providers[i, 1], 1, false, OleDbConnection.Providers[i, 2]);
            }
            return dt;
        }
    }
}
