/*
 * Holds one Users row. UserMgr fills every field, turning DBNull into an empty string or 0 for
 * some columns, and stores both dates as "yyyy-MM-dd HH:mm:ss" text.
 */
namespace fenriza.daolib.users
{
    public class UserBean
    {
        public int UID;
        public string UserName;
        public string UserID;
        public string UserPwd;
        /// <summary>
        /// A DBNull UserLevel is stored as 0.
        /// </summary>
        public byte UserLevel;
        public string Company;
        public string Department;
        public string EMail;
        public string Mobile;
        public string Phone;
        public string Zipcode;
        public string Addr;
        public string Addr2;
        public string Job;
        public string Homepage;
        public string Position;
        public int Coin;
        public int Visit;
        public string RegDate;
        public int LastCoin;
        public string MembershipDate;
    }
}
