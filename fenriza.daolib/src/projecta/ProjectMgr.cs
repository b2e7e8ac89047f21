/*
 * Reads a 사업정보 row into a ProjectBean, either through the shared MySqlUser instance with
 * connection settings passed on each call, or through the shared OleMgr instance with a
 * caller-chosen provider, table and columns. Both methods rebuild the bean for every row, so they
 * return the last matching row, or null when none match. The two date columns become an empty
 * string for DBNull, and otherwise become the first 10 characters of the value's text. The reader
 * is closed in finally, so it is closed even when a column read throws.
 */
using System;
using System.Collections.Generic;
using fenriza.daolib.core;

namespace fenriza.daolib.projecta
{
    public class ProjectMgr
    {
        //--------------------------------------------------------------------------------------------------
        // 기능 설명: 조건에 해당하는 행(사업 정보)을 반환하는 함수
        //	 인 자: (string) 검색 조건
        //	 결과값: (ProjectBean) 사업 정보	
        //--------------------------------------------------------------------------------------------------
        public static ProjectBean GetItem( string sDatabase, string sUserID, string sUserPwd, String sCondition)
        {
            ProjectBean item = null;

            // The connection settings go onto the shared instance first, because the GetDataReader
            // call on the next line reads through that same instance.
            MySqlUser.Instance.SetDBConnString(common.Constant.DBServerIP, common.Constant.DBServerPort, sDatabase, sUserID, sUserPwd);
            MySql.Data.MySqlClient.MySqlDataReader mdr = MySqlUser.Instance.GetDataReader("사업정보", "*", sCondition);

            try
            {
                // Each row overwrites item, so only the last row read is returned.
                while (mdr.Read())
                {
                    item = new ProjectBean();
                    item.사업코드 = mdr["사업코드"].ToString();
                    item.사업명 = mdr["사업명"].ToString();
                    item.발주처 = mdr["발주처"].ToString();
                    // A DBNull date becomes an empty string. Otherwise the value's text keeps its
                    // first 10 characters, so a 19-character text keeps characters 0 to 9, and a
                    // text shorter than 10 characters makes Remove throw.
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

        //--------------------------------------------------------------------------------------------------
        // 기능 설명: 데이터 제공자에서 조건에 해당하는 행(사업 정보)을 반환하는 함수
        //	 인 자: (string) 데이터 제공자, 데이터 원본, 테이블, 컬럼, 조건
        //	 결과값: (ProjectBean) 사업 정보
        //--------------------------------------------------------------------------------------------------
        public static ProjectBean OleGetItem(String sProvider, String sDataSource, String sTable, String sColumn, String sCondition)
        {
            ProjectBean item = null;

            System.Data.OleDb.OleDbDataReader mdr = null;

            // A null or empty condition selects the overload without a condition, which reads
            // every row of sTable.
            if ( sCondition != null && sCondition.Length > 0 )
                mdr = OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn, sCondition);
            else
                mdr = OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn );

            try
            {
                while (mdr.Read())
                {
                    item = new ProjectBean();
                    item.사업코드 = mdr["사업코드"].ToString();
                    item.사업명 = mdr["사업명"].ToString();
                    item.발주처 = mdr["발주처"].ToString();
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
