/*
 * Runs Access statements through the inherited OleBase helpers; every call passes the provider and
 * data source to CreateDBConnString, so each query names its own connection string rather than one
 * held by the shared instance.
 */
using System;
using System.Data.OleDb;

namespace fenriza.daolib.core
{
    /// <summary>
    /// Access DB 호출마다 접속하는 Singleton
    /// 조건(sCondition)은 WHERE 없이 받는다.
    /// </summary>
    public class OleMgr : OleBase
    {
        static readonly OleMgr m_instance = new OleMgr();
        public static OleMgr Instance
        {
            get { return m_instance; }
        }

        private OleMgr() { }

        public OleDbDataReader GetDataReader(string sProvider, string sDataSource, string sTable, string sColumns, string sCondition)
        {
            // Here WHERE is appended unconditionally, unlike the MySQL classes; the four-argument
            // overload covers the unfiltered case.
            return ExecuteQuery(CreateDBConnString(sProvider, sDataSource), "SELECT " + sColumns + " FROM " + sTable + " WHERE " + sCondition);
        }

        public OleDbDataReader GetDataReader(string sProvider, string sDataSource, string sTable, string sColumns)
        {
            return ExecuteQuery(CreateDBConnString(sProvider, sDataSource), "SELECT " + sColumns + " FROM " + sTable);
        }

        public string GetColumnValue(string sProvider, string sDataSource, string sTable, string sColumn, string sCondition)
        {
            object value = ExecuteScalar(CreateDBConnString(sProvider, sDataSource), "SELECT " + sColumn + " FROM " + sTable + " WHERE " + sCondition);
            // No row (null) and a database NULL both come back as an empty string, so callers
            // cannot tell them from a stored empty value.
            if (value == null || value is DBNull) return string.Empty;
            return value.ToString();
        }

        public void UpdateRow(string sProvider, string sDataSource, string sTable, string sSetClause, string sCondition)
        {
            // sSetClause is inserted as written, e.g. "Name='x'" gives UPDATE t SET Name='x' WHERE
            // followed by the condition.
            ExecuteNonQuery(CreateDBConnString(sProvider, sDataSource), "UPDATE " + sTable + " SET " + sSetClause + " WHERE " + sCondition);
        }
    }
}
