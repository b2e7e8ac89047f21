/*
 * Works like the admin class but against the user database: GetDataReader on the one shared
 * instance joins columns, table and an optional condition into a SELECT for the inherited
 * ExecuteQuery.
 */
using MySql.Data.MySqlClient;

namespace fenriza.daolib.core
{
    /// <summary>
    /// 사용자 DB 접속용 Singleton
    /// 조건(sCondition)은 WHERE 없이 받는다.
    /// </summary>
    public class MySqlUser : MySqlBase
    {
        static readonly MySqlUser m_instance = new MySqlUser();
        public static MySqlUser Instance
        {
            get { return m_instance; }
        }

        private MySqlUser() { }

        public MySqlDataReader GetDataReader(string sTable, string sColumns, string sCondition)
        {
            string sQuery = "SELECT " + sColumns + " FROM " + sTable;
            if (!string.IsNullOrEmpty(sCondition)) sQuery += " WHERE " + sCondition;
            return ExecuteQuery(sQuery);
        }
    }
}
