/*
 * Reads one Zipcode row into a ZipcodeBean, either by numeric id or by a caller-supplied
 * condition, through the shared MySqlAdmin instance. Both methods create the bean before reading,
 * so they never return null. With no match the bean keeps its unset values, and with several
 * matches its fields hold the last row read.
 */
using System;
using fenriza.daolib.core;

namespace fenriza.daolib.users
{
    public class ZipcodeMgr
    {
        //--------------------------------------------------------------------------------------------------
        // 기능 설명: ID에 해당하는 행(우편번호 정보)을 반환하는 함수
        //	 인 자: (string) 우편번호 ID
        //	 결과값: (ZipcodeBean) 우편번호 정보	
        //--------------------------------------------------------------------------------------------------
        public static ZipcodeBean GetRowByID(String id)
        {
            ZipcodeBean item;

            int nID;
            // A null or non-numeric id leaves nID at 0, so the condition becomes "id=0", and only
            // an int's digits ever reach the condition text.
            int.TryParse(id, out nID);

            MySql.Data.MySqlClient.MySqlDataReader mdr = MySqlAdmin.Instance.GetDataReader("Zipcode", "*", "id=" + nID);

            // The bean is created before reading, so when nothing matches the caller gets an empty
            // ZipcodeBean rather than null.
            item = new ZipcodeBean();

            // Each matching row overwrites the same bean, so the last row read wins.
            while (mdr.Read())
            {
                item.id = (int)mdr["id"];
                item.zipcode = mdr["zipcode"].ToString();
                item.sido = mdr["sido"].ToString();
                item.gugun = mdr["gugun"].ToString();
                item.dong = mdr["dong"].ToString();
                item.ri = mdr["ri"].ToString();
                item.bunji = mdr["bunji"].ToString();
            }
            mdr.Close();
            
            return item;
        }

        //--------------------------------------------------------------------------------------------------
        // 기능 설명: 조건에 해당하는 행(우편번호 정보)을 반환하는 함수
        //	 인 자: (string) 검색 조건
        //	 결과값: (ZipcodeBean) 우편번호 정보	
        //--------------------------------------------------------------------------------------------------
        public static ZipcodeBean GetRowByCondition(String sCondition)
        {
            ZipcodeBean item;

            // sCondition is passed on unchanged, unlike GetRowByID, which reduces its input to an
            // int.
            MySql.Data.MySqlClient.MySqlDataReader mdr = MySqlAdmin.Instance.GetDataReader("Zipcode", "*", sCondition);

            item = new ZipcodeBean();

            while (mdr.Read())
            {
                item.id = (int)mdr["id"];
                item.zipcode = mdr["zipcode"].ToString();
                item.sido = mdr["sido"].ToString();
                item.gugun = mdr["gugun"].ToString();
                item.dong = mdr["dong"].ToString();
                item.ri = mdr["ri"].ToString();
                item.bunji = mdr["bunji"].ToString();
            }
            mdr.Close();

            return item;
        }
    }
}
