/*
 * Finds the user databases on the MySQL server and reads one 보고서정보 row from them. GetUserIDList
 * reads the server's database list once into the static g_listUserDB and skips four named
 * databases. GetItem, along with the projectb DefectMgr and ProjectMgr, then builds a UNION of one
 * quoted, escaped SELECT per "userid"-prefixed database and runs it through the shared MySqlAdmin
 * instance. GetItem returns only the first row it receives, or null when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;
using System.Data;
using System.Data.OleDb;

namespace fenriza.daolib.projectb
{
    public class ReportMgr
    {
        /// <summary>
        /// This static list is shared by all projectb managers. It is filled only by GetUserIDList
        /// and is never cleared here.
        /// </summary>
        public static List<string> g_listUserDB = new List<string>();

        public static void GetUserIDList()
        {
            // Once the list holds any name, this method returns at once, so databases created
            // later are not picked up; an empty list is filled again on the next call.
            if (g_listUserDB.Count > 0) return;

            string sDBName = null;

            //명단을 확보
            using (MySqlConnection conn = new MySqlConnection(MySqlAdmin.Instance.DBConnString))
            {
                conn.Open();
                // GetSchema returns the names in an in-memory DataTable, which is why the
                // connection can be closed before the rows are read.
                DataTable schemaTable = conn.GetSchema("Databases");
                conn.Close();

                foreach (DataRow schemaRow in schemaTable.Rows)
                {
                    sDBName = schemaRow["database_name"].ToString();

                    // Every database except these four is added, whatever its prefix. The GetItem
                    // methods later keep only names starting with "userid".
                    if ("sicasmaster".Equals(sDBName) == false &&
                        "information_schema".Equals(sDBName) == false &&
                        "mysql".Equals(sDBName) == false &&
                        "performance_schema".Equals(sDBName) == false)
                    {
                        g_listUserDB.Add(sDBName);
                    }
                }
            }
        }

        //--------------------------------------------------------------------------------------------------
        // 기능 설명: 사업코드와 보고서번호에 해당하는 행(보고서 정보)을 반환하는 함수
        //	 인 자: (string) 사업코드, (string) 보고서번호
        //	 결과값: (ReportBean) 보고서 정보	
        //--------------------------------------------------------------------------------------------------
        public static ReportBean GetItem(string sFK, string sPK)
        {
            ReportBean item = null;

            MySqlDataReader mdr;

            //USER에 의한 질의의 경우 사업코드와 보고서번호가 문자가 아니여서 반드시 ''를 해줘야 한다.
            System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
            string sTable;
            int nTableCnt = 0;
            string sSafeFK = MySqlHelper.EscapeString(sFK ?? "");
            string sSafePK = MySqlHelper.EscapeString(sPK ?? "");

            // With an empty list the query text stays empty, so GetUserIDList must run before this
            // method.
            for (int i = 0; i < g_listUserDB.Count; i++)
            {
                sTable = g_listUserDB[i] + ".보고서정보";
                // The length check keeps Remove(6) in range, and only names starting with "userid"
                // contribute a SELECT.
                if (sTable.Length >= 7 && "userid".Equals(sTable.Remove(6)))
                {
                    // UNION goes only between the parts and also drops rows that are identical
                    // across databases.
                    if (nTableCnt > 0) sbQuery.Append(" UNION ");
                    sbQuery.Append("(SELECT  " + sTable + ".* FROM " + sTable + " WHERE " + sTable + ".사업코드 = '" + sSafeFK + "' AND " + sTable + ".보고서번호 = '" + sSafePK + "')");
                    nTableCnt++;
                }
            }

            mdr = MySqlAdmin.Instance.GetDataReaderByQuery(sbQuery.ToString());

            try
            {
                // Unlike the 이상정보 and 사업정보 loaders, only the first row is read, and any further
                // matching rows are ignored.
                if (mdr.Read())
                {
                    item = new ReportBean();
                    item.사업코드 = mdr["사업코드"].ToString();
                    item.보고서번호 = mdr["보고서번호"].ToString();
                    item.관로번호 = mdr["관로번호"].ToString();
                    item.도엽번호 = mdr["도엽번호"].ToString();
                    item.조사목적 = mdr["조사목적"].ToString();
                    // A DBNull date becomes an empty string; otherwise the text is cut to its
                    // first 10 characters, and a shorter text makes Remove throw.
                    item.조사일자 = mdr["조사일자"] is DBNull ? "" : mdr["조사일자"].ToString().Remove(10);
                    item.조사자 = mdr["조사자"].ToString();
                    item.시공자 = mdr["시공자"].ToString();
                    item.처리구역 = mdr["처리구역"].ToString();
                    item.배수구역 = mdr["배수구역"].ToString();
                    item.배수분구 = mdr["배수분구"].ToString();
                    item.배수방식 = mdr["배수방식"].ToString();
                    item.시군구 = mdr["시군구"].ToString();
                    item.읍면동리 = mdr["읍면동리"].ToString();
                    item.지번 = mdr["지번"].ToString();
                    item.관종 = mdr["관종"].ToString();
                    item.규격 = mdr["규격"].ToString();
                    // The 형태 field is filled from the 구분 column, not from a column named 형태.
                    item.형태 = mdr["구분"].ToString();
                    item.배수체계 = mdr["배수체계"].ToString();
                    item.맨홀번호 = mdr["맨홀번호"].ToString();
                    item.맨홀종류 = mdr["맨홀종류"].ToString();
                    item.맨홀재질 = mdr["맨홀재질"].ToString();
                    // The "as float?" gives null for DBNull or for any value not boxed as float,
                    // such as a double, and "?? 0" turns that into 0, so these lines never throw.
                    item.맨홀EL = mdr["맨홀EL"] as float? ?? 0;
                    item.맨홀크기 = mdr["맨홀크기"] as float? ?? 0;
                    item.맨홀깊이 = mdr["맨홀깊이"] as float? ?? 0;
                    item.맨홀인버트 = mdr["맨홀인버트"].ToString();
                    item.사다리모양 = mdr["사다리모양"].ToString();
                    item.맨홀번호2 = mdr["맨홀번호2"].ToString();
                    item.맨홀종류2 = mdr["맨홀종류2"].ToString();
                    item.맨홀재질2 = mdr["맨홀재질2"].ToString();
                    item.맨홀EL2 = mdr["맨홀EL2"] as float? ?? 0;
                    item.맨홀크기2 = mdr["맨홀크기2"] as float? ?? 0;
                    item.맨홀깊이2 = mdr["맨홀깊이2"] as float? ?? 0;
                    item.맨홀인버트2 = mdr["맨홀인버트2"].ToString();
                    item.사다리모양2 = mdr["사다리모양2"].ToString();
                    item.연장 = mdr["연장"] as float? ?? 0;
                    item.총주행거리 = mdr["총주행거리"] as float? ?? 0;
                    item.미주행발생지점 = mdr["미주행발생지점"] as float? ?? 0;
                    item.미주행사유 = mdr["미주행사유"].ToString();
                    item.미주행비고 = mdr["미주행비고"].ToString();
                    item.미주행발생지점2 = mdr["미주행발생지점2"] as float? ?? 0;
                    item.미주행사유2 = mdr["미주행사유2"].ToString();
                    item.미주행비고2 = mdr["미주행비고2"].ToString();

                    item.비고 = mdr["비고"].ToString();
                    item.CD번호 = mdr["CD번호"].ToString();
                    item.동영상파일 = mdr["동영상파일"].ToString();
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
