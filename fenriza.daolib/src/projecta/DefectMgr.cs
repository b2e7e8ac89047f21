/*
 * Reads 이상정보 rows into a DefectBean in one of two ways: through the shared MySqlUser instance,
 * with connection settings passed on each call, or through the shared OleMgr instance for another
 * data provider and table. Both methods walk every matching row and build a new bean for each one,
 * so the result is the last row read, or null when nothing matches. The reader is closed in a
 * finally block, so it is closed even when a column cast throws part way through a row.
 */
using System;
using fenriza.daolib.core;
using MySql.Data.MySqlClient;
using System.Data.OleDb;

namespace fenriza.daolib.projecta
{
    public class DefectMgr
    {
        //--------------------------------------------------------------------------------------------------
        // 기능 설명: 조건에 해당하는 행(이상 정보)을 반환하는 함수
        //	 인 자: (string) 검색 조건
        //	 결과값: (DefectBean) 이상 정보	
        //--------------------------------------------------------------------------------------------------
        public static DefectBean GetItem( string sDatabase, string sUserID, string sUserPwd, String sCondition)
        {
            DefectBean item = null;

            // This has to come before GetDataReader on the next line, which reads through the same
            // shared MySqlUser instance.
            MySqlUser.Instance.SetDBConnString(common.Constant.DBServerIP, common.Constant.DBServerPort, sDatabase, sUserID, sUserPwd);
            // sCondition is passed on unchanged, and the column list names 9 columns, none of them
            // 이상그림.
            MySqlDataReader mdr = MySqlUser.Instance.GetDataReader("이상정보", "보고서번호,이상번호,주행방향,거리,등급,이상항목,사분면,비고,이상그림위치", sCondition);

            try
            {
                // Each row replaces item, so with two matching rows the second one is returned,
                // and with no rows item stays null.
                while (mdr.Read())
                {
                    item = new DefectBean();
                    item.보고서번호 = mdr["보고서번호"].ToString();
                    item.이상번호 = mdr["이상번호"].ToString();
                    item.주행방향 = mdr["주행방향"].ToString();
                    // This is a direct unboxing, so the value must arrive boxed as float; a DBNull
                    // or a double here throws InvalidCastException.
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

        //--------------------------------------------------------------------------------------------------
        // 기능 설명: 데이터 제공자에서 조건에 해당하는 행(이상 정보)을 반환하는 함수
        //	 인 자: (string) 데이터 제공자, 데이터 원본, 테이블, 컬럼, 조건
        //	 결과값: (DefectBean) 이상 정보
        //--------------------------------------------------------------------------------------------------
        public static DefectBean OleGetItem(String sProvider, String sDataSource, String sTable, String sColumn, String sCondition)
        {
            DefectBean item = null;

            System.Data.OleDb.OleDbDataReader mdr = null;

            // A null or empty condition selects the GetDataReader overload that takes no condition
            // argument.
            if ( sCondition != null && sCondition.Length > 0 )
                mdr = OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn, sCondition);
            else
                mdr = OleMgr.Instance.GetDataReader(sProvider, sDataSource, sTable, sColumn );

            try
            {
                // The loop keeps the last row read, the same as in GetItem, and the same float
                // unboxing rule applies to 거리.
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
