/*
 * Builds SELECT and COUNT(*) statements by joining the caller's table, column and condition text,
 * and runs them through the inherited ExecuteQuery and ExecuteScalar on the one shared instance.
 */
using System;
using MySql.Data.MySqlClient;

namespace fenriza.daolib.core
{
    /// <summary>
    /// 관리자 DB(Sicasmaster) 접속용 Singleton
    /// 조건(sCondition)은 WHERE 없이 받는다.
    /// </summary>
    public class MySqlAdmin : MySqlBase
    {
        static readonly MySqlAdmin m_instance = new MySqlAdmin();
        public static MySqlAdmin Instance
        {
            get { return m_instance; }
        }

        private MySqlAdmin() { }

        public MySqlDataReader GetDataReader(string sTable, string sColumns, string sCondition)
        {
            string sQuery = "SELECT " + sColumns + " FROM " + sTable;
            // A null or empty condition leaves out WHERE, so the whole table is selected.
            if (!string.IsNullOrEmpty(sCondition)) sQuery += " WHERE " + sCondition;
            return ExecuteQuery(sQuery);
        }

        public MySqlDataReader GetDataReaderByQuery(string sQuery)
        {
            return ExecuteQuery(sQuery);
        }

        public int GetRowCnt(string sTable, string sCondition)
        {
            // Unlike GetDataReader, WHERE is appended even when the condition is empty, so a
            // condition is required here; the scalar count comes back converted to int.
            return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM " + sTable + " WHERE " + sCondition));
        }
    }
}
