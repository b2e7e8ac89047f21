/*
 * Finds an 이상정보 row by 보고서번호 and 이상번호 across the user databases listed in ReportMgr.g_listUserDB.
 * It builds one SELECT per database, joins them with UNION, and runs the query through the shared
 * MySqlAdmin instance. ReportMgr.GetUserIDList has to fill that list first. The result is the last
 * row read, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;
using System.Data.OleDb;

namespace fenriza.daolib.projectb
{
    public class DefectMgr
    {
        //--------------------------------------------------------------------------------------------------
        // 기능 설명: 보고서번호와 이상번호에 해당하는 행(이상 정보)을 반환하는 함수
        //	 인 자: (string) 보고서번호, (string) 이상번호
        //	 결과값: (DefectBean) 이상 정보	
        //--------------------------------------------------------------------------------------------------
        public static DefectBean GetItem(string sFK, string sPK)
        {
            DefectBean item = null;

            MySqlDataReader mdr;

            //USER에 의한 질의의 경우 사업코드와 보고서번호가 문자가 아니여서 반드시 ''를 해줘야 한다.
            System.Text.StringBuilder sbQuery = new System.Text.StringBuilder();
            string sTable;
            int nTableCnt = 0;
            // A null key is treated as an empty string before escaping, so the escaped text can be
            // placed inside single quotes.
            string sSafeFK = MySqlHelper.EscapeString(sFK ?? "");
            string sSafePK = MySqlHelper.EscapeString(sPK ?? "");

            for (int i = 0; i < ReportMgr.g_listUserDB.Count; i++)
            {
                sTable = ReportMgr.g_listUserDB[i] + ".이상정보";
                // Only databases whose names start with "userid" are queried. The length check
                // keeps Remove(6) within the string.
                if (sTable.Length >= 7 && "userid".Equals(sTable.Remove(6)))
                {
                    // UNION is placed only between parts, never before the first one, and in SQL
                    // it also removes identical rows found in more than one database.
                    if (nTableCnt > 0) sbQuery.Append(" UNION ");

                    sbQuery.Append("(SELECT  " + sTable + ".* FROM " + sTable + " WHERE " + sTable + ".보고서번호 = '" + sSafeFK + "' AND " + sTable + ".이상번호 = '" + sSafePK + "')");
                    nTableCnt++;
                }
            }

            mdr = MySqlAdmin.Instance.GetDataReaderByQuery(sbQuery.ToString());

            try
            {
                // Each row replaces item, so with matches in several databases the last row read
                // is returned.
                while (mdr.Read())
                {
                    item = new DefectBean();
                    item.보고서번호 = mdr["보고서번호"].ToString();
                    item.이상번호 = mdr["이상번호"].ToString();
                    item.주행방향 = mdr["주행방향"].ToString();
                    item.거리 = (float)mdr["거리"];
                    item.등급 = mdr["등급"].ToString();
                    item.이상항목 = mdr["이상항목"].ToString();
                    item.사분면 = mdr["사분면"].ToString();
                    item.비고 = mdr["비고"].ToString();

                    item.이상그림위치 = mdr["이상그림위치"].ToString();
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
