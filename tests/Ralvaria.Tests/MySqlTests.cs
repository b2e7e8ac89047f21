/*
 * Integration tests that run against a local MariaDB server. A shared fixture builds two per-user
 * databases from the userdb.sql script, seeds one project, report and defect row in each, and
 * drops them when the collection ends. The tests use the admin connection for the Users, zipcode
 * and updatefile tables, and drive the MySqlGate load/save path on one user database. They also
 * cover the projecta readers, which take a database name per call, and the projectb readers, which
 * search the databases listed by GetUserIDList. Tests that add rows to the admin database delete
 * them in a finally block, so later runs start from the same data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using MySql.Data.MySqlClient;
using Xunit;
using fenriza.daolib.core;
using fenriza.daolib.users;

namespace Ralvaria.Tests
{
    /// <summary>
    /// Tests that use MariaDB (127.0.0.1, root / the program's DB_PASSWORD) run one after another in
    /// this collection, since MySqlAdmin, MySqlUser and MySqlGate are shared singletons.
    /// </summary>
    [CollectionDefinition("MariaDB")]
    public class MariaDbCollection : ICollectionFixture<MariaDbFixture> { }

    /// <summary>
    /// Two per-user databases made from DB/userdb.sql the way the upload job will make them (statement
    /// by statement), each holding one 사업정보, 보고서정보 and 이상정보 row. Dropped afterwards.
    /// </summary>
    public class MariaDbFixture : IDisposable
    {
        /// <summary>
        /// Root password for every login in the fixture and in MySqlTests; the two must match or
        /// the connections fail.
        /// </summary>
        public const string DBPwd = "DB_PASSWORD";
        /// <summary>
        /// Databases are built in this order, and index i gives the suffix i+1 to every seeded key.
        /// So useridtest1 holds B1/R1 and useridtest2 holds B2/R2.
        /// </summary>
        public static readonly string[] UserDBs = { "useridtest1", "useridtest2" };
        /// <summary>
        /// Defect keys, one per database by the same index. The ProjectB test cuts the first eight
        /// characters of a key to check that a prefix finds nothing.
        /// </summary>
        public static readonly string[] DefectNos = { "0a4f1c1e-0000-4000-8000-000000000001", "0a4f1c1e-0000-4000-8000-000000000002" };

        public MariaDbFixture()
        {
            // The admin connection is set first because it drops and creates the user databases in
            // the loop below.
            MySqlAdmin.Instance.SetDBConnString("127.0.0.1", "3306", "Sicasmaster", "root", DBPwd);
            fenriza.daolib.common.Constant.DBServerIP = "127.0.0.1";

            // Splitting on ';' turns the script into single statements for ExecuteNonQuery. The
            // piece after the last ';' is only whitespace and is skipped below.
            string[] arrStmt = File.ReadAllText(ElmeLix.Common.Constant.DBFolder + "\\userdb.sql").Split(';');
            for (int i = 0; i < UserDBs.Length; i++)
            {
                string sNo = (i + 1).ToString();
                // Dropping first lets CREATE succeed even when a database of the same name is left
                // from an earlier run.
                MySqlAdmin.Instance.ExecuteNonQuery("DROP DATABASE IF EXISTS " + UserDBs[i]);
                MySqlAdmin.Instance.ExecuteNonQuery("CREATE DATABASE " + UserDBs[i]);
                // MySqlUser is pointed at each new database in turn, so after the loop it is left
                // on useridtest2.
                MySqlUser.Instance.SetDBConnString("127.0.0.1", "3306", UserDBs[i], "root", DBPwd);
                foreach (string sStmt in arrStmt)
                {
                    // Skips empty fragments, such as the trailing one after the final ';'.
                    if (sStmt.Trim().Length > 0)
                        MySqlUser.Instance.ExecuteNonQuery(sStmt);
                }

                // Seed values use the suffix. For i = 0 this gives B1, R1, P-001, D1 and
                // C:\avi\R1.avi, which the readers in the tests compare against.
                Execute(MySqlUser.Instance, "INSERT INTO 사업정보 (사업코드, 사업명, 발주처, 사업시작일, 사업완료일) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    "B" + sNo, "하수관로 조사" + sNo, "발주처" + sNo, new DateTime(2015, 4, 10), new DateTime(2015, 12, 31));
                Execute(MySqlUser.Instance, "INSERT INTO 보고서정보 (사업코드, 보고서번호, 관로번호, 도엽번호, 조사일자, 시군구, 구분, 맨홀EL, 맨홀크기, 연장, 동영상파일) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                    "B" + sNo, "R" + sNo, "P-00" + sNo, "D" + sNo, new DateTime(2015, 5, 1), "중구", "원형", 1.5f, 0.9f, 25.5f, "C:\\avi\\R" + sNo + ".avi");
                // The image position becomes 00:01:01 in the first database and 00:01:02 in the
                // second.
                Execute(MySqlUser.Instance, "INSERT INTO 이상정보 (보고서번호, 이상번호, 주행방향, 거리, 등급, 이상항목, 비고, 이상그림위치) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                    "R" + sNo, DefectNos[i], "순주행(시작->끝)", 3.5f, "중", "파손", "결함구분(등급점수:3)", "00:01:0" + sNo);
            }
        }

        /// <summary>A parameterised command through MySqlBase.ExecuteNonQuery(MySqlCommand).</summary>
        public static void Execute(MySqlBase db, string sQuery, params object[] arrValue)
        {
            // Parameters are named @p0, @p1, … by argument position, so a query can use one name
            // twice and bind it to one value.
            MySqlCommand cmd = new MySqlCommand(sQuery);
            for (int i = 0; i < arrValue.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, arrValue[i]);
            db.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Drops both databases and empties g_listUserDB, so names filled in by GetUserIDList do
        /// not outlive the dropped databases.
        /// </summary>
        public void Dispose()
        {
            foreach (string sDB in UserDBs)
                MySqlAdmin.Instance.ExecuteNonQuery("DROP DATABASE IF EXISTS " + sDB);
            fenriza.daolib.projectb.ReportMgr.g_listUserDB.Clear();
        }
    }

    /// <summary>
    /// Joining the MariaDB collection makes these tests run one at a time on the fixture's seeded
    /// databases.
    /// </summary>
    [Collection("MariaDB")]
    public class MySqlTests
    {
        const string DBPwd = MariaDbFixture.DBPwd;

        [Fact]
        public void UserMgr_ReadsUsersOfSicasmaster()
        {
            // @p5 appears twice, so RegDate and MembershipDate both get the sixth argument.
            string sInsert = "INSERT INTO Users (UserName, UserID, UserPwd, UserLevel, EMail, RegDate, MembershipDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p5)";
            MariaDbFixture.Execute(MySqlAdmin.Instance, sInsert, "김철수", "zz_test_kim", "pw", (byte)2, "kim@example.com", new DateTime(2015, 4, 10, 9, 30, 0));
            // UserLevel is stored as NULL here; the list check below reads it back as 0.
            MariaDbFixture.Execute(MySqlAdmin.Instance, sInsert, "이영희", "zz_test_lee", "pw2", DBNull.Value, "lee@example.com", new DateTime(2015, 4, 11));
            try
            {
                UserBean user = UserMgr.GetItem("UserID='zz_test_kim'");
                Assert.Equal("김철수", user.UserName);
                Assert.Equal("pw", user.UserPwd);
                Assert.Equal((byte)2, user.UserLevel);
                // Coin, LastCoin and Company are not inserted. The bean still reports
                // BaseUserCoin, 0 and "" for them.
                Assert.Equal(ElmeLix.Common.Constant.BaseUserCoin, user.Coin);
                Assert.Equal(0, user.LastCoin);
                Assert.Equal("", user.Company);
                // RegDate comes back as a "yyyy-MM-dd HH:mm:ss" string, not a DateTime.
                Assert.Equal("2015-04-10 09:30:00", user.RegDate);

                List<UserBean> listUser = UserMgr.GetItemList("UserID IN ('zz_test_kim', 'zz_test_lee') ORDER BY UserID");
                Assert.Equal(new[] { "zz_test_kim", "zz_test_lee" }, listUser.ConvertAll(u => u.UserID));
                Assert.Equal((byte)0, listUser[1].UserLevel);

                MySqlCommand cmd = new MySqlCommand("SELECT COUNT(*) FROM Users WHERE UserID LIKE @p0");
                // The backslashes make each '_' match only a literal underscore rather than any
                // single character. The count of 2 then means exactly the two rows added here
                // carry the prefix.
                cmd.Parameters.AddWithValue("@p0", "zz\\_test\\_%");
                Assert.Equal(2, Convert.ToInt32(MySqlAdmin.Instance.ExecuteScalar(cmd)));
            }
            finally
            {
                // Runs even when an assertion fails, so the test rows do not stay in the shared
                // Users table.
                MariaDbFixture.Execute(MySqlAdmin.Instance, "DELETE FROM Users WHERE UserID IN (@p0, @p1)", "zz_test_kim", "zz_test_lee");
            }
        }

        [Fact]
        public void ZipcodeMgr_ReadsShippedZipcodes()
        {
            // Relies on the zipcode rows already in the admin database; id 1 must be the 04524
            // row.
            ZipcodeBean zip = ZipcodeMgr.GetRowByID("1");
            Assert.Equal("04524", zip.zipcode);
            Assert.Equal("서울특별시", zip.sido);

            zip = ZipcodeMgr.GetRowByCondition("sido='대전광역시'");
            Assert.Equal("유성구", zip.gugun);
            Assert.Equal("구성동", zip.dong);
        }

        [Fact]
        public void UpdateCheck_CountsOnlyNewerVersionsOfTheLanguage()
        {
            // Precondition: before the insert, no lang 0 row is newer than 1.25.
            Assert.Equal(0, MySqlAdmin.Instance.GetRowCnt("updatefile", "lang=0 AND regdate > 1.25"));

            // Adds two rows that share regdate 1.26 through @p1, one for lang 0 and one for lang
            // 1. Only the lang 0 row meets the condition, giving 1. Because '>' is strict, the
            // bound 1.26 gives 0.
            MariaDbFixture.Execute(MySqlAdmin.Instance, "INSERT INTO updatefile (lang, regdate) VALUES (@p0, @p1), (@p2, @p1)", 0, 1.26m, 1);
            try
            {
                Assert.Equal(1, MySqlAdmin.Instance.GetRowCnt("updatefile", "lang=0 AND regdate > 1.25"));
                Assert.Equal(0, MySqlAdmin.Instance.GetRowCnt("updatefile", "lang=0 AND regdate > 1.26"));
            }
            finally
            {
                // Removes both inserted rows by regdate alone.
                MariaDbFixture.Execute(MySqlAdmin.Instance, "DELETE FROM updatefile WHERE regdate = @p0", 1.26m);
            }
        }

        [Fact]
        public void MySqlGate_LoadsAndSavesReports()
        {
            // a reset gate is a new one, opened again
            MySqlGate.ResetInstance();
            // After ResetInstance a new gate is returned, and it must be opened before use.
            MySqlGate gate = MySqlGate.Instance;
            gate.Open("127.0.0.1", "3306", "useridtest1", "root", DBPwd);

            // With position 1 and code "B1", the column before the primary key gets "B1" as its
            // default in new rows.
            DataTable dt = gate.ExecuteQueryTable("보고서정보", "*", "WHERE 사업코드='B1' ORDER BY UID", 1, "B1");
            Assert.Equal("R1", dt.Rows[0]["보고서번호"]);
            Assert.Equal(typeof(float), dt.Columns["맨홀EL"].DataType);
            Assert.Equal(1.5f, dt.Rows[0]["맨홀EL"]);
            Assert.Equal(new DateTime(2015, 5, 1), dt.Rows[0]["조사일자"]);

            // 사업코드 (before the PK column) takes the FK code by default
            DataRow dr = dt.NewRow();
            dr["보고서번호"] = "R1-2";
            dr["관로번호"] = "P-002";
            dr["조사일자"] = new DateTime(2015, 6, 2);
            dr["연장"] = 12.5f;
            dt.Rows.Add(dr);
            dt.Rows[0]["관로번호"] = "P-001A";
            // Saves one added row and one modified row in a single call.
            gate.SaveData("보고서정보", "*", "WHERE 사업코드='B1'", dt);

            // Ordering by UID puts the new row second. Its 사업코드 is B1 though the test never set
            // it.
            dt = gate.ExecuteQueryTable("보고서정보", "*", "WHERE 사업코드='B1' ORDER BY UID", 1, "B1");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("P-001A", dt.Rows[0]["관로번호"]);
            Assert.Equal("B1", dt.Rows[1]["사업코드"]);
            Assert.Equal(12.5f, dt.Rows[1]["연장"]);

            // Delete only marks the row; the next SaveData removes it from the database, leaving
            // one row.
            dt.Rows[1].Delete();
            gate.SaveData("보고서정보", "*", "WHERE 사업코드='B1'", dt);
            Assert.Equal(1, gate.GetDataCount("보고서정보", "WHERE 사업코드='B1'"));

            // Only the seeded row remains, so the sum is 25.5. No matching rows gives 0 rather
            // than null.
            Assert.Equal(25.5f, gate.GetSumData("보고서정보", "연장", "WHERE 사업코드='B1'"));
            Assert.Equal(0f, gate.GetSumData("보고서정보", "연장", "WHERE 사업코드='B9'"));
            // a number column before the PK takes the FK code too
            dt = gate.ExecuteQueryTable("보고서정보", "UID, 보고서번호", "", 1, "7");
            Assert.Equal(7, dt.NewRow()["UID"]);
        }

        [Fact]
        public void MySqlGate_OnError_SavesNoneSaysSoAndLoadsNull()
        {
            // No reset here, so the current gate is opened again on useridtest1.
            MySqlGate gate = MySqlGate.Instance;
            gate.Open("127.0.0.1", "3306", "useridtest1", "root", DBPwd);

            DataTable dt = gate.ExecuteQueryTable("사업정보", "*", "ORDER BY UID", 0, "");
            DataRow drGood = dt.NewRow();
            drGood["사업코드"] = "B1-2";
            dt.Rows.Add(drGood);
            DataRow drTooLong = dt.NewRow();
            // A 21-character code the server refuses for 사업코드. The whole save must then fail as
            // one.
            drTooLong["사업코드"] = new string('X', 21);
            dt.Rows.Add(drTooLong);
            dt.Rows[0]["사업명"] = "바뀐 사업명";

            Assert.Throws<MySqlException>(() => gate.SaveData("사업정보", "*", "", dt));

            // After the failure the added rows are gone from dt, the edit to row 0 is undone, and
            // the database still holds only the seeded row.
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("하수관로 조사1", dt.Rows[0]["사업명"]);
            Assert.Equal(1, gate.GetDataCount("사업정보", ""));
            Assert.Equal("하수관로 조사1", gate.ExecuteQueryTable("사업정보", "*", "", 0, "").Rows[0]["사업명"]);
            // A bad condition makes ExecuteQueryTable return null, while ExecuteNonQuery throws.
            Assert.Null(gate.ExecuteQueryTable("사업정보", "*", "WHERE 없는컬럼=1", 0, ""));
            Assert.Throws<MySqlException>(() => gate.ExecuteNonQuery("UPDATE 사업정보 SET 없는컬럼=1"));
        }

        [Fact]
        public void ProjectA_ReadsTheGivenUserDatabase()
        {
            // projecta readers take the database, user and password on each call instead of using
            // a shared connection.
            fenriza.daolib.projecta.ProjectBean biz = fenriza.daolib.projecta.ProjectMgr.GetItem("useridtest2", "root", DBPwd, "사업코드='B2'");
            Assert.Equal("하수관로 조사2", biz.사업명);
            // Dates are read back as "yyyy-MM-dd" strings.
            Assert.Equal("2015-04-10", biz.사업시작일);
            Assert.Equal("2015-12-31", biz.사업완료일);

            fenriza.daolib.projecta.ReportBean rpt = fenriza.daolib.projecta.ReportMgr.GetItem("useridtest1", "root", DBPwd, "보고서번호='R1'");
            Assert.Equal("B1", rpt.사업코드);
            Assert.Equal("D1", rpt.도엽번호);
            Assert.Equal("2015-05-01", rpt.조사일자);
            // 형태 holds the value stored in the 구분 column.
            Assert.Equal("원형", rpt.형태);
            Assert.Equal(1.5f, rpt.맨홀EL);
            Assert.Equal(25.5f, rpt.연장);
            Assert.Equal("C:\\avi\\R1.avi", rpt.동영상파일);

            fenriza.daolib.projecta.DefectBean defect = fenriza.daolib.projecta.DefectMgr.GetItem("useridtest2", "root", DBPwd, "보고서번호='R2'");
            Assert.Equal(MariaDbFixture.DefectNos[1], defect.이상번호);
            Assert.Equal(3.5f, defect.거리);
            Assert.Equal("00:01:02", defect.이상그림위치);

            // the same condition on the other user's database finds nothing
            Assert.Null(fenriza.daolib.projecta.DefectMgr.GetItem("useridtest1", "root", DBPwd, "보고서번호='R2'"));
        }

        [Fact]
        public void ProjectB_SearchesEveryUserIdDatabase()
        {
            // Must run before the projectb lookups, which search the databases named in
            // g_listUserDB.
            fenriza.daolib.projectb.ReportMgr.GetUserIDList();
            Assert.Contains("useridtest1", fenriza.daolib.projectb.ReportMgr.g_listUserDB);
            Assert.Contains("useridtest2", fenriza.daolib.projectb.ReportMgr.g_listUserDB);

            Assert.Equal("하수관로 조사2", fenriza.daolib.projectb.ProjectMgr.GetItem("B2").사업명);

            fenriza.daolib.projectb.ReportBean rpt = fenriza.daolib.projectb.ReportMgr.GetItem("B1", "R1");
            Assert.Equal("P-001", rpt.관로번호);
            Assert.Equal(0.9f, rpt.맨홀크기);

            fenriza.daolib.projectb.DefectBean defect = fenriza.daolib.projectb.DefectMgr.GetItem("R2", MariaDbFixture.DefectNos[1]);
            Assert.Equal(MariaDbFixture.DefectNos[1], defect.이상번호);
            Assert.Equal("파손", defect.이상항목);

            Assert.Null(fenriza.daolib.projectb.ProjectMgr.GetItem("B9"));

            // a key is matched whole, not as a part of another key
            Assert.Null(fenriza.daolib.projectb.ProjectMgr.GetItem("B"));
            // A leading part of a key, like "B", "R" or the first eight characters of a defect
            // key, matches nothing.
            Assert.Null(fenriza.daolib.projectb.ReportMgr.GetItem("B", "R"));
            Assert.Null(fenriza.daolib.projectb.DefectMgr.GetItem("R", MariaDbFixture.DefectNos[1].Substring(0, 8)));
        }

        [Fact]
        public void DBHelper_TellsWhetherDatabaseAndTableExist()
        {
            Assert.True(DBHelper.IsDBExist("useridtest1"));
            Assert.False(DBHelper.IsDBExist("useridnobody"));

            Assert.True(DBHelper.IsTableExist("useridtest1", "이상정보"));
            // Users is in the admin database, not in a user database.
            Assert.False(DBHelper.IsTableExist("useridtest1", "Users"));
            // A name made of quotes and OR must still be reported as missing.
            Assert.False(DBHelper.IsTableExist("x' OR '1'='1", "Users"));
        }

        [Fact]
        public void Readers_ReturnNothing_WhenNoRowMatches()
        {
            Assert.Null(UserMgr.GetItem("UserID='zz_nobody'"));
            Assert.Empty(UserMgr.GetItemList("UserID='zz_nobody'"));

            // A non-numeric id gives an empty bean, not null: id 0 and a null zipcode.
            ZipcodeBean zip = ZipcodeMgr.GetRowByID("not a number");
            Assert.Equal(0, zip.id);
            Assert.Null(zip.zipcode);
        }

        [Fact]
        public void Readers_Throw_OnBadConditionOrLogin()
        {
            // Readers throw MySqlException on an unknown column, a cut-off condition or a wrong
            // password.
            Assert.Throws<MySqlException>(() => UserMgr.GetItem("없는컬럼=1"));
            Assert.Throws<MySqlException>(() => MySqlAdmin.Instance.GetRowCnt("updatefile", "regdate >"));
            Assert.Throws<MySqlException>(() => fenriza.daolib.projecta.ProjectMgr.GetItem("useridtest1", "root", "wrong", "사업코드='B1'"));
        }
    }
}
