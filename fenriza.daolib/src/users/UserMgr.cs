/*
 * Reads the Users table through the shared MySqlAdmin instance, passing the caller's condition on
 * unchanged. GetItem and GetItemList map each row the same way: Company, Department, Job, Homepage
 * and Position become "" for DBNull, UserLevel and LastCoin become 0, and both dates are formatted
 * as 24-hour text. GetItem keeps only the last row read, or returns null, while GetItemList
 * collects every row and returns an empty list when none match. Both close the reader in finally.
 */
using System;
using System.Collections.Generic;
using fenriza.daolib.core;

namespace fenriza.daolib.users
{
    public class UserMgr
    {
        //--------------------------------------------------------------------------------------------------
        // 기능 설명: 조건에 해당하는 행(사용자 정보)을 반환하는 함수
        //	 인 자: (string) 검색 조건
        //	 결과값: (UserBean) 사용자 정보	
        //--------------------------------------------------------------------------------------------------
        public static UserBean GetItem(String sCondition)
        {
            UserBean item = null;

            // The "*" column list means every column read below must exist in Users, or the
            // indexer throws.
            MySql.Data.MySqlClient.MySqlDataReader mdr = MySqlAdmin.Instance.GetDataReader("Users", "*", sCondition);

            try
            {
                // A new bean is built for each row, so only the last matching row is returned.
                while (mdr.Read())
                {
                    item = new UserBean();
                    // The (int) unboxing needs the value boxed as Int32; a DBNull or another
                    // integer type throws InvalidCastException, and the same holds for Coin and
                    // Visit.
                    item.UID = (int)mdr["UID"];
                    item.UserName = mdr["UserName"].ToString();
                    item.UserID = mdr["UserID"].ToString();
                    item.UserPwd = mdr["UserPwd"].ToString();
                    // The check compares against DBNull.Value; any other value must be boxed as
                    // byte, or the cast throws.
                    item.UserLevel = mdr["UserLevel"] == DBNull.Value ? (byte)0 : (byte)mdr["UserLevel"];
                    item.Company = mdr["Company"] == DBNull.Value ? "" : mdr["Company"].ToString();
                    item.Department = mdr["Department"] == DBNull.Value ? "" : mdr["Department"].ToString();
                    item.EMail = mdr["EMail"].ToString();
                    item.Mobile = mdr["Mobile"].ToString();
                    item.Phone = mdr["Phone"].ToString();
                    item.Zipcode = mdr["Zipcode"].ToString();
                    item.Addr = mdr["Addr"].ToString();
                    item.Addr2 = mdr["Addr2"].ToString();
                    item.Job = mdr["Job"] == DBNull.Value ? "" : mdr["Job"].ToString();
                    item.Homepage = mdr["Homepage"] == DBNull.Value ? "" : mdr["Homepage"].ToString();
                    item.Position = mdr["Position"] == DBNull.Value ? "" : mdr["Position"].ToString();
                    item.Coin = (int)mdr["Coin"];
                    item.Visit = (int)mdr["Visit"];
                    // Convert.ToDateTime accepts a DateTime or parsable text, and the fixed
                    // pattern gives 19 characters with a 24-hour clock. Neither date column has a
                    // DBNull check.
                    item.RegDate = Convert.ToDateTime(mdr["RegDate"]).ToString("yyyy-MM-dd HH:mm:ss");
                    // Convert.ToInt32 accepts any numeric type, unlike the direct casts on Coin
                    // and Visit.
                    item.LastCoin = mdr["LastCoin"] == DBNull.Value ? 0 : Convert.ToInt32(mdr["LastCoin"]);
                    item.MembershipDate = Convert.ToDateTime(mdr["MembershipDate"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            finally
            {
                mdr.Close();
            }

            return item;
        }

        /// <summary>
        /// Returns every row matching sCondition in reader order, with the same column mapping as
        /// GetItem, so a row with an unexpected type aborts the whole list.
        /// </summary>
        public static List<UserBean> GetItemList(String sCondition)
        {
            List<UserBean> listItem =new List<UserBean>();
            UserBean item = null;

            MySql.Data.MySqlClient.MySqlDataReader mdr = MySqlAdmin.Instance.GetDataReader("Users", "*", sCondition);

            try
            {
                while (mdr.Read())
                {
                    item = new UserBean();
                    item.UID = (int)mdr["UID"];
                    item.UserName = mdr["UserName"].ToString();
                    item.UserID = mdr["UserID"].ToString();
                    item.UserPwd = mdr["UserPwd"].ToString();
                    item.UserLevel = mdr["UserLevel"] == DBNull.Value ? (byte)0 : (byte)mdr["UserLevel"];
                    item.Company = mdr["Company"] == DBNull.Value ? "" : mdr["Company"].ToString();
                    item.Department = mdr["Department"] == DBNull.Value ? "" : mdr["Department"].ToString();
                    item.EMail = mdr["EMail"].ToString();
                    item.Mobile = mdr["Mobile"].ToString();
                    item.Phone = mdr["Phone"].ToString();
                    item.Zipcode = mdr["Zipcode"].ToString();
                    item.Addr = mdr["Addr"].ToString();
                    item.Addr2 = mdr["Addr2"].ToString();
                    item.Job = mdr["Job"] == DBNull.Value ? "" : mdr["Job"].ToString();
                    item.Homepage = mdr["Homepage"] == DBNull.Value ? "" : mdr["Homepage"].ToString();
                    item.Position = mdr["Position"] == DBNull.Value ? "" : mdr["Position"].ToString();
                    item.Coin = (int)mdr["Coin"];
                    item.Visit = (int)mdr["Visit"];
                    item.RegDate = Convert.ToDateTime(mdr["RegDate"]).ToString("yyyy-MM-dd HH:mm:ss");
                    item.LastCoin = mdr["LastCoin"] == DBNull.Value ? 0 : Convert.ToInt32(mdr["LastCoin"]);
                    item.MembershipDate = Convert.ToDateTime(mdr["MembershipDate"]).ToString("yyyy-MM-dd HH:mm:ss");

                    // A fresh bean is created for each row, so no two list entries share one
                    // object.
                    listItem.Add(item);
                }
            }
            finally
            {
                mdr.Close();
            }

            return listItem;
        }

    }
}
