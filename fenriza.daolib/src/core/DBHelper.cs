/*
 * Holds per-table column metadata and generated SQL for three fixed tables, then binds values from
 * rows or readers to OLE DB or MySQL commands. A Load method opens an OLE DB or MySQL connection,
 * reads each table's column names and CLR types into dicTables, and then calls GenColsString and
 * GenQueryString to fill the string caches. The GetCmdParams overloads walk the same column order
 * to add parameters, so their parameter order matches the generated column lists. The remaining
 * helpers check whether a MySQL database or table exists and whether a particular OLE DB provider
 * is registered.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;

namespace fenriza.daolib.core
{
    /// <summary>
    /// Static-only helper; every member shares process-wide static state, so a Load method must run
    /// once before any query string or GetCmdParams lookup succeeds.
    /// </summary>
    public class DBHelper
    {
        public const string TableBiz = "사업정보";
        public const string TableRpt = "보고서정보";
        public const string TableDefect = "이상정보";

        /// <summary>
        /// Indexed by table position in dicTables, not by name: the first table loaded is paired
        /// with PKColNameBiz, the second with PKColNameRpt, the third with PKColNameDefect.
        /// </summary>
        public static string[] PKColName = {PKColNameBiz, PKColNameRpt, PKColNameDefect};
        public const int PKColPosBiz = 0;
        public const int PKColPosRpt = 1;
        public const int PKColPosDefect = 1;
        public const string PKColNameBiz = "사업코드";
        public const string PKColNameRpt = "보고서번호";
        public const string PKColNameDefect = "이상번호";

        public const string ColNameSel = "선택";
 
        /// <summary>
        /// Maps table name to its columns (name to CLR type) in the order the reader reported them;
        /// every other cache and each GetCmdParams overload enumerates this order.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Type>> dicTables = new Dictionary<string, Dictionary<string, Type>>();
        public static Dictionary<string, string> dicColsString = new Dictionary<string, string>();
        public static Dictionary<string, string> dicParamsString = new Dictionary<string, string>();
        public static Dictionary<string, string> dicSetString = new Dictionary<string, string>();
        /// <summary>
        /// Per-table SQL built by GenQueryString; all but dicSelectQueryAll filter or write through
        /// a named key parameter.
        /// </summary>
        public static Dictionary<string, string> dicCountQuery = new Dictionary<string, string>();
        public static Dictionary<string, string> dicSelectQuery = new Dictionary<string, string>();
        public static Dictionary<string, string> dicSelectQueryAll = new Dictionary<string, string>();
        public static Dictionary<string, string> dicInsertQuery = new Dictionary<string, string>();
        public static Dictionary<string, string> dicUpdateQuery = new Dictionary<string, string>();
        public static Dictionary<string, string> dicDeleteQuery = new Dictionary<string, string>();

        /// <summary>
        /// Private so the class cannot be instantiated.
        /// </summary>
        private DBHelper() { }

        /// <summary>
        /// Reads column metadata through OLE DB for each listed table, then builds all string
        /// caches. Calling it a second time, or listing a table twice, makes a Dictionary.Add throw
        /// ArgumentException because the caches are only ever added to.
        /// </summary>
        public static void LoadSQLColumnsType(string sProvider, string sDataSource, string[] sTable)
        {
            OleDbConnection conn = null;
            OleDbDataReader rs = null;

            string strConn = "Provider=" + sProvider + ";Data Source=" + sDataSource;
            try
            {
                conn = new OleDbConnection(strConn);
                conn.Open();
                for (int i = 0; i < sTable.Length; i++)
                {
                    Dictionary<string, Type> dicCol = new Dictionary<string, Type>();
                    // Only the result schema is used; TOP 1 keeps the read to at most one row, and
                    // an empty table still reports its columns.
                    OleDbCommand cmd = new OleDbCommand("SELECT TOP 1 * FROM " + sTable[i], conn);
                    rs = cmd.ExecuteReader(CommandBehavior.KeyInfo);
                    for (int j = 0; j < rs.FieldCount; j++)
                        dicCol.Add(rs.GetName(j), rs.GetFieldType(j));
                    rs.Close();
                    dicTables.Add(sTable[i], dicCol);
                }
                // Must run before GenQueryString, which reads dicColsString, dicParamsString and
                // dicSetString.
                GenColsString();
                GenQueryString();
            }
            catch
            { throw; }
            finally
            {
                if (rs != null) rs.Close();
                rs = null;
                if (conn != null) conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// MySQL counterpart of LoadSQLColumnsType with the same caching rules; it uses LIMIT 1 in
        /// place of TOP 1 and builds the connection string from server, port, database and
        /// credentials.
        /// </summary>
        public static void LoadMySQLColumnsType(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd, string[] sTable)
        {
            MySqlConnection conn = null;
            MySqlDataReader rs = null;

            string strConn = "SERVER=" + sServer + ";" + "PORT=" + sPort + ";" + "DATABASE=" + sDatabase + ";" +
                   "UID=" + sUserID + ";" + "PASSWORD=" + sUserPwd + ";";
            try
            {
                conn = new MySqlConnection(strConn);
                conn.Open();
                for (int i = 0; i < sTable.Length; i++)
                {
                    Dictionary<string, Type> dicCol = new Dictionary<string, Type>();
                    MySqlCommand cmd = new MySqlCommand("SELECT * FROM " + sTable[i] + " limit 1", conn);
                    rs = cmd.ExecuteReader(CommandBehavior.KeyInfo);
                    for (int j = 0; j < rs.FieldCount; j++)
                        dicCol.Add(rs.GetName(j), rs.GetFieldType(j));
                    rs.Close();
                    dicTables.Add(sTable[i], dicCol);
                }
                // Same order as in the OLE DB path: GenQueryString reads the three strings
                // GenColsString adds.
                GenColsString();
                GenQueryString();
            }
            catch
            { throw; }
            finally
            {
                if (rs != null) rs.Close();
                rs = null;
                if (conn != null) conn.Close();
                conn = null;
            }
        }

        public static void GenColsString()
        {
            foreach (string table in dicTables.Keys)
            {
                Dictionary<string, Type> dicCol = dicTables[table];
                StringBuilder sb = new StringBuilder();
                StringBuilder sb2 = new StringBuilder();
                StringBuilder sb3 = new StringBuilder();
                int count = 0;
                foreach (string col in dicCol.Keys)
                {
                    sb.Append(col);
                    sb2.Append("@");
                    sb2.Append(col);
                    sb3.Append(col);
                    sb3.Append("=@");
                    sb3.Append(col);
                    if (count != dicCol.Count - 1)
                    {
                        sb.Append(",");
                        sb2.Append(",");
                        sb3.Append(",");
                    }
                    count++;
                }
                dicColsString.Add(table, sb.ToString());
                dicParamsString.Add(table, sb2.ToString());
                dicSetString.Add(table, sb3.ToString());
            }
        }

        public static void GenQueryString()
        {
            // Advances once per table, so tables must be loaded in the order Biz, Rpt, Defect; a
            // fourth table would index past PKColName and throw IndexOutOfRangeException.
            int pkcolpos = 0;

            foreach (string table in dicTables.Keys)
            {
                StringBuilder sb = new StringBuilder();
                StringBuilder sb2 = new StringBuilder();
                StringBuilder sb3 = new StringBuilder();
                StringBuilder sb4 = new StringBuilder();
                StringBuilder sb5 = new StringBuilder();
                StringBuilder sb6 = new StringBuilder();
                sb.Append("SELECT COUNT(*)");
                sb.Append(" FROM ");
                sb.Append(table);
                sb.Append(" WHERE ");
                sb.Append(PKColName[pkcolpos]);
                sb.Append("=@");
                sb.Append(PKColName[pkcolpos]);

                sb2.Append("SELECT ");
                sb2.Append(dicColsString[table]);
                sb2.Append(" FROM ");
                sb2.Append(table);
                sb2.Append(" WHERE ");
                sb2.Append(PKColName[pkcolpos]);
                sb2.Append("=@");
                sb2.Append(PKColName[pkcolpos]);

                sb3.Append("SELECT ");
                sb3.Append(dicColsString[table]);
                sb3.Append(" FROM ");
                sb3.Append(table);

                sb4.Append("INSERT INTO ");
                sb4.Append(table);
                sb4.Append("(");
                sb4.Append(dicColsString[table]);
                sb4.Append(") VALUES(");
                sb4.Append(dicParamsString[table]);
                sb4.Append(")");

                sb5.Append("UPDATE ");
                sb5.Append(table);
                sb5.Append(" SET ");
                sb5.Append(dicSetString[table]);
                sb5.Append(" WHERE ");
                sb5.Append(PKColName[pkcolpos]);
                sb5.Append("=@");
                sb5.Append(PKColName[pkcolpos]);

                sb6.Append("DELETE FROM ");
                sb6.Append(table);
                sb6.Append(" WHERE ");
                sb6.Append(PKColName[pkcolpos]);
                sb6.Append("=@");
                sb6.Append(PKColName[pkcolpos]);

                dicCountQuery.Add(table, sb.ToString());
                dicSelectQuery.Add(table, sb2.ToString());
                dicSelectQueryAll.Add(table, sb3.ToString());
                dicInsertQuery.Add(table, sb4.ToString());
                dicUpdateQuery.Add(table, sb5.ToString());
                dicDeleteQuery.Add(table, sb6.ToString());

                pkcolpos++;
            }
        }

        /// <summary>
        /// Adds a single named OLE DB parameter with no type lookup, so it works even for a column
        /// missing from dicTables; sTable is not used.
        /// </summary>
        public static void GetCmdParams(string sTable, string strColName, object objValue, OleDbCommand cmd)
        {
            cmd.Parameters.Add(new OleDbParameter("@" + strColName, objValue));
        }

        /// <summary>
        /// Adds one parameter per cached column in dicTables order, which is also the column order
        /// of the generated INSERT and SET lists; a column absent from the row throws.
        /// </summary>
        public static void GetCmdParams(string sTable, DataRow dr, OleDbCommand cmd)
        {
            foreach (string colname in dicTables[sTable].Keys)
                cmd.Parameters.Add(new OleDbParameter("@" + colname, dr[colname]));
        }

        public static void GetCmdParams(string sTable, DataRowView drvData, OleDbCommand cmd)
        {
            foreach (string colname in dicTables[sTable].Keys)
                cmd.Parameters.Add(new OleDbParameter("@" + colname, drvData[colname]));
        }

        public static void GetCmdParams(string sTable, OleDbDataReader reader, OleDbCommand cmd)
        {
            foreach (string colname in dicTables[sTable].Keys)
                cmd.Parameters.Add(new OleDbParameter("@" + colname, reader[colname]));
        }

        /// <summary>
        /// Same as the reader overload, except the column whose name equals strCol takes objVal; if
        /// no column matches, every value comes from the reader.
        /// </summary>
        public static void GetCmdParams(string sTable, string strCol, object objVal, OleDbDataReader reader, OleDbCommand cmd)
        {
            foreach (string colname in dicTables[sTable].Keys)
            {
                if (colname == strCol)
                    cmd.Parameters.Add(new OleDbParameter("@" + colname, objVal));
                else
                    cmd.Parameters.Add(new OleDbParameter("@" + colname, reader[colname]));
            }
        }

        /// <summary>
        /// Picks the MySQL type from the cached CLR type: Int32 to Int32, Single to Float, Double
        /// to Double, DateTime to DateTime, byte[] to LongBlob, and any other type (such as Int64,
        /// Decimal or String) to VarChar. An unknown table or column throws KeyNotFoundException.
        /// </summary>
        public static void GetCmdParams(string sTable, string strColName, object objValue, MySqlCommand cmd)
        {
            Dictionary<string, Type> dicCol = dicTables[sTable];
            if (dicCol[strColName] == Type.GetType("System.Int32"))
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.Int32)).Value = objValue;
            else if (dicCol[strColName] == Type.GetType("System.Single"))
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.Float)).Value = objValue;
            else if (dicCol[strColName] == Type.GetType("System.Double"))
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.Double)).Value = objValue;
            else if (dicCol[strColName] == Type.GetType("System.DateTime"))
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.DateTime)).Value = objValue;
            else if (dicCol[strColName] == Type.GetType("System.Byte[]"))
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.LongBlob)).Value = objValue;
            else
                cmd.Parameters.Add(new MySqlParameter("@" + strColName, MySqlDbType.VarChar)).Value = objValue;
        }

        /// <summary>
        /// Applies the same type mapping to every cached column, taking values from the row in
        /// dicTables order.
        /// </summary>
        public static void GetCmdParams(string sTable, DataRow dr, MySqlCommand cmd)
        {
            Dictionary<string, Type> dicCol = dicTables[sTable];
            foreach (string colname in dicCol.Keys)
                if (dicCol[colname] == Type.GetType("System.Int32"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.Int32)).Value = dr[colname];
                else if (dicCol[colname] == Type.GetType("System.Single"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.Float)).Value = dr[colname];
                else if (dicCol[colname] == Type.GetType("System.Double"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.Double)).Value = dr[colname];
                else if (dicCol[colname] == Type.GetType("System.DateTime"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.DateTime)).Value = dr[colname];
                else if (dicCol[colname] == Type.GetType("System.Byte[]"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.LongBlob)).Value = dr[colname];
                else
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.VarChar)).Value = dr[colname];
        }

        public static void GetCmdParams(string sTable, DataRowView drvData, MySqlCommand cmd)
        {
            Dictionary<string, Type> dicCol = dicTables[sTable];
            foreach (string colname in dicCol.Keys)
                if (dicCol[colname] == Type.GetType("System.Int32"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.Int32)).Value = drvData[colname];
                else if (dicCol[colname] == Type.GetType("System.Single"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.Float)).Value = drvData[colname];
                else if (dicCol[colname] == Type.GetType("System.Double"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.Double)).Value = drvData[colname];
                else if (dicCol[colname] == Type.GetType("System.DateTime"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.DateTime)).Value = drvData[colname];
                else if (dicCol[colname] == Type.GetType("System.Byte[]"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.LongBlob)).Value = drvData[colname];
                else
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.VarChar)).Value = drvData[colname];
        }

        /// <summary>
        /// Reads values from an OLE DB reader but binds them to a MySQL command, using the MySQL
        /// type mapping.
        /// </summary>
        public static void GetCmdParams(string sTable, OleDbDataReader reader, MySqlCommand cmd)
        {
            Dictionary<string, Type> dicCol = dicTables[sTable];
            foreach (string colname in dicCol.Keys)
                if (dicCol[colname] == Type.GetType("System.Int32"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.Int32)).Value = reader[colname];
                else if (dicCol[colname] == Type.GetType("System.Single"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.Float)).Value = reader[colname];
                else if (dicCol[colname] == Type.GetType("System.Double"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.Double)).Value = reader[colname];
                else if (dicCol[colname] == Type.GetType("System.DateTime"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.DateTime)).Value = reader[colname];
                else if (dicCol[colname] == Type.GetType("System.Byte[]"))
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.LongBlob)).Value = reader[colname];
                else
                    cmd.Parameters.Add(new MySqlParameter("@" + colname, MySqlDbType.VarChar)).Value = reader[colname];
        }

        /// <summary>
        /// Binds MySQL reader values to an OLE DB command with untyped parameters, in dicTables
        /// order.
        /// </summary>
        public static void GetCmdParams(string sTable, MySqlDataReader reader, OleDbCommand cmd)
        {
            foreach (string colname in dicTables[sTable].Keys)
                cmd.Parameters.Add(new OleDbParameter("@" + colname, reader[colname]));
        }

        /// <summary>
        /// As above, but the column named strCol takes objVal in place of the reader's value.
        /// </summary>
        public static void GetCmdParams(string sTable, string strCol, object objVal, MySqlDataReader reader, OleDbCommand cmd)
        {
            foreach (string colname in dicTables[sTable].Keys)
            {
                if (colname == strCol)
                    cmd.Parameters.Add(new OleDbParameter("@" + colname, objVal));
                else
                    cmd.Parameters.Add(new OleDbParameter("@" + colname, reader[colname]));
            }
        }

        /// <summary>
        /// Lists databases through the schema collection and compares names with case-sensitive
        /// string.Equals; the connection is closed before the loop because the returned DataTable
        /// does not need it. A null sDatabase throws NullReferenceException on the first row.
        /// </summary>
        public static bool IsDBExist(string sDatabase)
        {
            using (MySqlConnection conn = new MySqlConnection(MySqlAdmin.Instance.DBConnString))
            {
                conn.Open();
                DataTable dt = conn.GetSchema("Databases");
                conn.Close();
                foreach (DataRow dr in dt.Rows)
                    if (sDatabase.Equals(dr["database_name"].ToString()))
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Counts matching rows in information_schema.tables; both names are escaped, and null
        /// becomes an empty string, which matches no table and returns false.
        /// </summary>
        public static bool IsTableExist(string sDatabase, string sTable)
        {
            int count = Convert.ToInt32(MySqlAdmin.Instance.ExecuteScalar("SELECT COUNT(*) AS count FROM information_schema.tables " + 
                                        "WHERE table_schema = '" + MySqlHelper.EscapeString(sDatabase ?? "") + "' AND table_name = '" + MySqlHelper.EscapeString(sTable ?? "") + "'"));
            if (count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Scans every cell of the OLE DB enumerator's provider list; it returns true only when
        /// some SOURCES_NAME cell contains the provider name and some SOURCES_CLSID cell contains
        /// the class ID, and the two matches may come from different rows.
        /// </summary>
        public static bool AceOleDb12Present()
        {
            OleDbEnumerator oleDbEnumerator = new OleDbEnumerator();
            DataTable dt = oleDbEnumerator.GetElements();
            bool oleDbPresent = false, clsIDPresent = false;
            foreach (DataRow row in dt.Rows)
            {
                foreach (DataColumn column in dt.Columns)
                {
                    if (column.ColumnName.Contains("SOURCES_NAME") &&
                        (row[column].ToString().Contains("Microsoft.ACE.OLEDB.12.0")))
                        oleDbPresent = true;
                    if (column.ColumnName.Contains("SOURCES_CLSID") &&
                        row[column].ToString().Contains("{3BE786A0-0366-4F5C-9434-25CF162E475E}"))
                        clsIDPresent = true;
                }
            }

            // The non-short-circuit & gives the same result as && here because both operands are
            // plain bools.
            if (oleDbPresent & clsIDPresent)
                    return true;
            return false;
        }
    }
}
