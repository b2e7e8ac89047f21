/*
 * Finds a 사업정보 row by 사업코드 across the "userid"-prefixed databases in ReportMgr.g_listUserDB, which
 * GetUserIDList has to fill first. One escaped, quoted SELECT per database is joined with UNION
 * and run through MySqlAdmin. The result is the last row read, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using fenriza.daolib.core;

namespace fenriza.daolib.projectb
{
    public class ProjectMgr
    {
        //--------------------------------------------------------------------------------------------------
        // 기능 설명: 사업코드에 해당하는 행(사업 정보)을 반환하는 함수
        //	 인 자: (string) 사업코드
        //	 결과값: (ProjectBean) 사업 정보	
        //--------------------------------------------------------------------------------------------------
        public static ProjectBean GetItem(string sPK)
        {
            ProjectBean item = null;

            MySql.Data.MySqlClient.MySqlDataReader mdr;

            System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
            string sTable;
            int nTableCnt = 0;
            // A null code becomes an empty string before it is escaped for use inside the single
            // quotes.
            string sSafePK = MySql.Data.MySqlClient.MySqlHelper.EscapeString(sPK ?? "");

            for(int i=0; i<ReportMgr.g_listUserDB.Count; i++)
            {
                sTable = ReportMgr.g_listUserDB[i]+".사업정보";
                // The same prefix filter as DefectMgr, so these two managers query the same set of
                // databases.
                if (sTable.Length >= 7 && "userid".Equals(sTable.Remove(6)))
                {
                    if (nTableCnt > 0) sbQuery.Append(" UNION ");

                    sbQuery.Append("(SELECT  " + sTable + ".* FROM " + sTable + " WHERE " + sTable + ".사업코드 = '" + sSafePK + "')");
                    nTableCnt++;
                }
            }

            mdr = MySqlAdmin.Instance.GetDataReaderByQuery(sbQuery.ToString());

            try
            {
                while (mdr.Read())
                {
                    item = new ProjectBean();
                    item.사업코드 = mdr["사업코드"].ToString();
                    item.사업명 = mdr["사업명"].ToString();
                    item.발주처 = mdr["발주처"].ToString();
                    // A DBNull date becomes an empty string; otherwise only the first 10
                    // characters of the text are kept.
                    item.사업시작일 = mdr["사업시작일"] is DBNull ? "" : mdr["사업시작일"].ToString().Remove(10);
                    item.사업완료일 = mdr["사업완료일"] is DBNull ? "" : mdr["사업완료일"].ToString().Remove(10);

                }
            }
            finally
            {
                mdr.Close();
            }

            return item;
        }
    }
}
