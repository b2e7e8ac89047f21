/*
 * Tests the report manager's export, merge, upload and download on project files built by
 * ManageRptData, and on a MariaDB user database for the network jobs. ManageRptData adds 사업 rows
 * with reports and one defect per report, points Constant at a project through Open, and reads
 * tables back in UID order through Rows. Rows resets OleGate before and after each read, so each
 * call opens the file it is given. The PC tests call FrmManageRptPC's static jobs against the open
 * project and a second file. The net tests call FrmManageRptNet against xfertest1, which the
 * constructor and Dispose drop so each test starts without it.
 */
extern alias ralvaria;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ralvaria::System.Data.OleDb;
using ElmeLix.Common;
using ElmeLix.GUI;
using fenriza.daolib.core;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// Project files for the export/merge/upload/download jobs: 사업 with reports, each report with
    /// one defect whose picture is a few KB of every byte value.
    /// </summary>
    internal static class ManageRptData
    {
        /// <summary>
        /// Shared by every built project and compared byte for byte after each copy.
        /// </summary>
        public static readonly byte[] Picture = MakePicture();

        private static byte[] MakePicture()
        {
            byte[] arr = new byte[3000];
            // The product is cut to a byte. Because 7 is odd, every 256 consecutive indices give
            // all 256 values; for example i = 37 gives 259, which wraps to 3.
            for (int i = 0; i < arr.Length; i++) arr[i] = (byte)(i * 7);
            return arr;
        }

        /// <summary>
        /// Adds 사업 sBiz and its reports (with one defect each) to the project; returns the path.
        /// </summary>
        public static string AddBiz(string sPath, string sBiz, params string[] arrRpt)
        {
            // Column names and values alternate. They cover text and date columns.
            TestDb.AddRow(sPath, "사업정보", "사업코드", sBiz, "사업명", sBiz + " 사업", "발주처", "중구청", "사업시작일", new DateTime(2015, 4, 10), "사업완료일", new DateTime(2015, 12, 31));
            foreach (string sRpt in arrRpt)
            {
                // The latitude is a double with seven decimals, so the exact comparisons after a
                // copy would catch any loss of precision.
                TestDb.AddRow(sPath, "보고서정보", "사업코드", sBiz, "보고서번호", sRpt, "관로번호", "P-" + sRpt, "조사일자", new DateTime(2015, 5, 1),
                    "맨홀EL", 1.25f, "연장", 25.5f, "시작맨홀위도", 37.5665123, "동영상파일", "C:\\avi\\" + sRpt + ".avi");
                // A new GUID on every call keeps defect numbers unique across files.
                // Merge_AddsNothing copies one on purpose to force a clash.
                TestDb.AddRow(sPath, "이상정보", "보고서번호", sRpt, "이상번호", Guid.NewGuid().ToString(), "주행방향", "순주행(시작->끝)", "거리", 3.5f,
                    "등급", "중", "이상항목", "파손", "이상그림", Picture, "이상그림위치", "00:01:02");
            }
            // Returning the path lets calls nest, as in AddBiz(AddBiz(NewProject(), ...), ...).
            return sPath;
        }

        /// <summary>
        /// Opens sPath as the program's project (Constant.Provider/DataSource).
        /// </summary>
        public static string Open(string sPath)
        {
            Constant.Provider = TestDb.Provider;
            Constant.DataSource = sPath;
            OleGate.ResetInstance();
            return sPath;
        }

        public static DataTable Rows(string sPath, string sTable)
        {
            OleGate.ResetInstance();
            // Ordered by UID, so rows come back in insertion order.
            DataTable dt = OleGate.Instance(TestDb.Provider, sPath).ExecuteQueryTable(sTable, "*", "ORDER BY UID ASC", -1, "");
            OleGate.ResetInstance();
            return dt;
        }

        public static List<string> Column(DataTable dt, string sCol)
        {
            List<string> list = new List<string>();
            // ToString makes numbers compare as text, so UIDs read as "1", "2", "3".
            foreach (DataRow dr in dt.Rows) list.Add(dr[sCol].ToString());
            return list;
        }
    }

    public class ManageRptPCTests
    {
        public ManageRptPCTests()
        {
            // xUnit builds a new instance for each test, so DBHelper is loaded before every one.
            TestDb.LoadDBHelper();
        }

        [Fact]
        public void Export_WritesTheChosenBizWithReportsAndPicturesToANewFile()
        {
            // The open project holds B1 with R1 and R2, and B2 with R3.
            string sOpen = ManageRptData.Open(ManageRptData.AddBiz(ManageRptData.AddBiz(TestDb.NewProject(), "B1", "R1", "R2"), "B2", "R3"));
            string sTarget = Path.Combine(TestDb.Folder, Guid.NewGuid().ToString("N") + ".accdb");

            FrmManageRptPC.ExportBiz(new List<string> { "B1" }, sTarget);

            Assert.Equal(new[] { "B1" }, ManageRptData.Column(ManageRptData.Rows(sTarget, "사업정보"), "사업코드"));
            DataTable dtRpt = ManageRptData.Rows(sTarget, "보고서정보");
            Assert.Equal(new[] { "R1", "R2" }, ManageRptData.Column(dtRpt, "보고서번호"));
            // The double comes back exactly as written.
            Assert.Equal(37.5665123, dtRpt.Rows[1]["시작맨홀위도"]);
            DataTable dtDefect = ManageRptData.Rows(sTarget, "이상정보");
            Assert.Equal(new[] { "R1", "R2" }, ManageRptData.Column(dtDefect, "보고서번호"));
            // Row 1 is R2's defect, and its picture is unchanged.
            Assert.Equal(ManageRptData.Picture, dtDefect.Rows[1]["이상그림"]);
            // The source project is untouched and still holds both 사업.
            Assert.Equal(2, ManageRptData.Rows(sOpen, "사업정보").Rows.Count);

            // the target must be a new file, as with 새 프로젝트 생성
            Assert.Throws<IOException>(() => FrmManageRptPC.ExportBiz(new List<string> { "B2" }, sTarget));
        }

        [Fact]
        public void Merge_AddsTheOtherFilesBizWithReportsAndPictures()
        {
            string sOpen = ManageRptData.Open(ManageRptData.AddBiz(TestDb.NewProject(), "B1", "R1"));
            string sOther = ManageRptData.AddBiz(TestDb.NewProject(), "B2", "R2", "R3");

            // An empty list means that no report number was skipped.
            Assert.Empty(FrmManageRptPC.MergeProject(sOther));

            Assert.Equal(new[] { "B1", "B2" }, ManageRptData.Column(ManageRptData.Rows(sOpen, "사업정보"), "사업코드"));
            Assert.Equal(new[] { "R1", "R2", "R3" }, ManageRptData.Column(ManageRptData.Rows(sOpen, "보고서정보"), "보고서번호"));
            DataTable dtDefect = ManageRptData.Rows(sOpen, "이상정보");
            // UIDs continue the open file's numbering. The open file's own defect has UID 1; the
            // other file's two defects, which had UIDs 1 and 2 there, become 2 and 3.
            Assert.Equal(new[] { "1", "2", "3" }, ManageRptData.Column(dtDefect, "UID"));
            Assert.Equal(ManageRptData.Picture, dtDefect.Rows[2]["이상그림"]);
        }

        [Fact]
        public void Merge_SkipsReportNumbersTheProjectHas_AndKeepsItsBiz()
        {
            // 보고서번호 is unique across the whole file: R1 exists (under B1), R2 exists under another 사업
            string sOpen = ManageRptData.Open(ManageRptData.AddBiz(ManageRptData.AddBiz(TestDb.NewProject(), "B1", "R1"), "B9", "R2"));
            string sOther = TestDb.NewProject();
            TestDb.AddRow(sOther, "사업정보", "사업코드", "B1", "사업명", "다른 이름", "사업시작일", DateTime.Today, "사업완료일", DateTime.Today);
            TestDb.AddRow(sOther, "보고서정보", "사업코드", "B1", "보고서번호", "R1", "관로번호", "다른 관로", "조사일자", DateTime.Today);
            TestDb.AddRow(sOther, "이상정보", "보고서번호", "R1", "이상번호", "X1");
            ManageRptData.AddBiz(sOther, "B2", "R2", "R4");
            TestDb.AddRow(sOther, "보고서정보", "사업코드", "B1", "보고서번호", "R3", "조사일자", DateTime.Today);

            // Returns the skipped report numbers in order: R1 and R2 already exist in the open
            // file.
            Assert.Equal(new[] { "R1", "R2" }, FrmManageRptPC.MergeProject(sOther));

            DataTable dtBiz = ManageRptData.Rows(sOpen, "사업정보");
            // B1 is not added again and keeps its own name rather than "다른 이름". B2 follows B9.
            Assert.Equal(new[] { "B1", "B9", "B2" }, ManageRptData.Column(dtBiz, "사업코드"));
            Assert.Equal("B1 사업", dtBiz.Rows[0]["사업명"]);
            DataTable dtRpt = ManageRptData.Rows(sOpen, "보고서정보");
            // R3 is added under B1 even though B1 itself was not copied, and R4 is added under B2.
            Assert.Equal(new[] { "R1", "R2", "R3", "R4" }, ManageRptData.Column(dtRpt, "보고서번호"));
            Assert.Equal(new[] { "B1", "B9", "B1", "B2" }, ManageRptData.Column(dtRpt, "사업코드"));
            // R1 keeps the open file's 관로번호.
            Assert.Equal("P-R1", dtRpt.Rows[0]["관로번호"]);
            // the skipped reports' defects stay out
            Assert.Equal(new[] { "R1", "R2", "R4" }, ManageRptData.Column(ManageRptData.Rows(sOpen, "이상정보"), "보고서번호"));
        }

        [Fact]
        public void Merge_AddsNothing_WhenARowFails()
        {
            string sOpen = ManageRptData.Open(ManageRptData.AddBiz(TestDb.NewProject(), "B1", "R1"));
            // Takes a defect number from the open project, to create a clash in the other file.
            string sDefect = ManageRptData.Rows(sOpen, "이상정보").Rows[0]["이상번호"].ToString();
            string sOther = ManageRptData.AddBiz(TestDb.NewProject(), "B2", "R2");
            TestDb.AddRow(sOther, "이상정보", "보고서번호", "R2", "이상번호", sDefect);

            // The exception type comes from the program's own OleDb assembly, reached through the
            // extern alias.
            Assert.Throws<OleDbException>(() => FrmManageRptPC.MergeProject(sOther));

            // Nothing from the other file remains, so the merge is all or nothing.
            Assert.Equal(new[] { "B1" }, ManageRptData.Column(ManageRptData.Rows(sOpen, "사업정보"), "사업코드"));
            Assert.Equal(new[] { "R1" }, ManageRptData.Column(ManageRptData.Rows(sOpen, "보고서정보"), "보고서번호"));
            Assert.Single(ManageRptData.Rows(sOpen, "이상정보").Rows);
        }
    }

    /// <summary>
    /// Upload/download against MariaDB, in user databases named xfertest* (never userid*: the
    /// projectb tests search those), dropped after each test.
    /// </summary>
    [Collection("MariaDB")]
    public class ManageRptNetTests : IDisposable
    {
        private const string UserDB = "xfertest1";

        public ManageRptNetTests()
        {
            TestDb.LoadDBHelper();
            Constant.DBServerIP = "127.0.0.1";
            // Also dropped at the start, so leftovers from an aborted run cannot affect the test.
            MySqlAdmin.Instance.ExecuteNonQuery("DROP DATABASE IF EXISTS " + UserDB);
        }

        public void Dispose()
        {
            MySqlAdmin.Instance.ExecuteNonQuery("DROP DATABASE IF EXISTS " + UserDB);
        }

        private static DataTable ServerRows(string sTable)
        {
            // Reads the user database on the server in UID order.
            return MySqlAdmin.Instance.ExecuteQueryTable("SELECT * FROM " + UserDB + "." + sTable + " ORDER BY UID");
        }

        [Fact]
        public void Upload_PutsTheChosenBizOnTheServer()
        {
            ManageRptData.Open(ManageRptData.AddBiz(ManageRptData.AddBiz(TestDb.NewProject(), "B1", "R1", "R2"), "B2", "R3"));

            FrmManageRptNet.UploadBiz(UserDB, new List<string> { "B1" });

            Assert.Equal(new[] { "B1" }, ManageRptData.Column(ServerRows("사업정보"), "사업코드"));
            Assert.Equal(new[] { "R1", "R2" }, ManageRptData.Column(ServerRows("보고서정보"), "보고서번호"));
            DataTable dtDefect = ServerRows("이상정보");
            Assert.Equal(new[] { "R1", "R2" }, ManageRptData.Column(dtDefect, "보고서번호"));
            // Row 0 is R1's defect, and its picture survives the round trip through the server.
            Assert.Equal(ManageRptData.Picture, dtDefect.Rows[0]["이상그림"]);
            // GetServerBiz lists the 사업 rows held on the server.
            Assert.Equal(new[] { "B1" }, ManageRptData.Column(FrmManageRptNet.GetServerBiz(UserDB), "사업코드"));
        }

        [Fact]
        public void Download_MergesTheServerBizIntoTheProject_SkippingReportNumbersItHas()
        {
            ManageRptData.Open(ManageRptData.AddBiz(TestDb.NewProject(), "B1", "R1", "R2"));
            FrmManageRptNet.UploadBiz(UserDB, new List<string> { "B1" });
            // A different project becomes the open one, already holding R2 under B5.
            string sOpen = ManageRptData.Open(ManageRptData.AddBiz(TestDb.NewProject(), "B5", "R2"));

            // R2 is skipped because the open project has it, and only its number is returned.
            Assert.Equal(new[] { "R2" }, FrmManageRptNet.DownloadBiz(UserDB, new List<string> { "B1" }));

            Assert.Equal(new[] { "B5", "B1" }, ManageRptData.Column(ManageRptData.Rows(sOpen, "사업정보"), "사업코드"));
            DataTable dtRpt = ManageRptData.Rows(sOpen, "보고서정보");
            Assert.Equal(new[] { "R2", "R1" }, ManageRptData.Column(dtRpt, "보고서번호"));
            // The downloaded R1 comes in under B1, while R2 stays under B5.
            Assert.Equal(new[] { "B5", "B1" }, ManageRptData.Column(dtRpt, "사업코드"));
            DataTable dtDefect = ManageRptData.Rows(sOpen, "이상정보");
            // The R2 defect is the open project's own, and the R1 defect was downloaded.
            Assert.Equal(new[] { "R2", "R1" }, ManageRptData.Column(dtDefect, "보고서번호"));
            Assert.Equal(ManageRptData.Picture, dtDefect.Rows[1]["이상그림"]);
        }

        [Fact]
        public void UploadThenDownload_GivesTheSameRows()
        {
            string sFrom = ManageRptData.Open(ManageRptData.AddBiz(TestDb.NewProject(), "B1", "R1", "R2"));
            FrmManageRptNet.UploadBiz(UserDB, new List<string> { "B1" });
            string sTo = ManageRptData.Open(TestDb.NewProject());
            FrmManageRptNet.DownloadBiz(UserDB, new List<string> { "B1" });

            foreach (string sTable in new[] { "사업정보", "보고서정보", "이상정보" })
            {
                DataTable dtFrom = ManageRptData.Rows(sFrom, sTable), dtTo = ManageRptData.Rows(sTo, sTable);
                Assert.Equal(dtFrom.Rows.Count, dtTo.Rows.Count);
                for (int i = 0; i < dtFrom.Rows.Count; i++)
                    foreach (DataColumn dc in dtFrom.Columns)
                    {
                        // Columns are looked up by name, so their order may differ. Types and
                        // values, including UID, must match after both trips.
                        Assert.Equal(dc.DataType, dtTo.Columns[dc.ColumnName].DataType);
                        Assert.Equal(dtFrom.Rows[i][dc], dtTo.Rows[i][dc.ColumnName]);
                    }
            }
        }

        [Fact]
        public void Upload_CreatesOnlyTheMissingDatabaseAndTables()
        {
            ManageRptData.Open(ManageRptData.AddBiz(ManageRptData.AddBiz(TestDb.NewProject(), "B1", "R1"), "B2", "R2"));
            Assert.False(DBHelper.IsDBExist(UserDB));
            // Before any upload there is no database, and GetServerBiz returns null rather than an
            // empty table.
            Assert.Null(FrmManageRptNet.GetServerBiz(UserDB));

            FrmManageRptNet.UploadBiz(UserDB, new List<string> { "B1" });
            Assert.True(DBHelper.IsDBExist(UserDB));
            Assert.True(DBHelper.IsTableExist(UserDB, "이상정보"));

            // One table is dropped, to check that the next upload recreates only what is missing.
            MySqlAdmin.Instance.ExecuteNonQuery("DROP TABLE " + UserDB + ".이상정보");
            FrmManageRptNet.UploadBiz(UserDB, new List<string> { "B2" });

            // 사업정보 was kept (B1 is still there); 이상정보 was made again
            Assert.Equal(new[] { "B1", "B2" }, ManageRptData.Column(ServerRows("사업정보"), "사업코드"));
            Assert.Equal(new[] { "R2" }, ManageRptData.Column(ServerRows("이상정보"), "보고서번호"));
        }

        [Fact]
        public void Upload_Again_ReplacesTheBizRatherThanAddingToIt()
        {
            ManageRptData.Open(ManageRptData.AddBiz(TestDb.NewProject(), "B1", "R1", "R2"));
            FrmManageRptNet.UploadBiz(UserDB, new List<string> { "B1" });
            string sChanged = ManageRptData.Open(ManageRptData.AddBiz(TestDb.NewProject(), "B1", "R3"));
            TestDb.AddRow(sChanged, "보고서정보", "사업코드", "B1", "보고서번호", "R1", "관로번호", "P-바뀜", "조사일자", DateTime.Today);

            FrmManageRptNet.UploadBiz(UserDB, new List<string> { "B1" });

            // One 사업 row, not two: the upload replaced B1.
            Assert.Single(ServerRows("사업정보").Rows);
            DataTable dtRpt = ServerRows("보고서정보");
            // The second upload's rows in UID order: R3 was added to sChanged before R1.
            Assert.Equal(new[] { "R3", "R1" }, ManageRptData.Column(dtRpt, "보고서번호"));
            Assert.Equal("P-바뀜", dtRpt.Rows[1]["관로번호"]);
            // Only R3 has a defect: the R1 added to sChanged has none, and the first upload's
            // defects are gone.
            Assert.Equal(new[] { "R3" }, ManageRptData.Column(ServerRows("이상정보"), "보고서번호"));
        }
    }
}
