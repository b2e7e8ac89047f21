/*
 * Tests OleGate on new project files made by TestDb. The Gate helper resets the singleton before
 * asking for it, so each test works on its own file. Tests load tables with ExecuteQueryTable,
 * change rows, write them back with SaveData, and then reload through a fresh gate to confirm what
 * reached the file.
 */
using System;
using System.Data;
using fenriza.daolib.core;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// OleGate, the one held connection to the project file, as the forms use it.
    /// </summary>
    public class OleGateTests
    {
        private static OleGate Gate(string sPath)
        {
            // Instance hands back the gate already held, so without the reset a test would keep
            // the previous file's connection.
            OleGate.ResetInstance();
            return OleGate.Instance(TestDb.Provider, sPath);
        }

        private static string ProjectWithBiz(params string[] sCodes)
        {
            string sPath = TestDb.NewProject();
            // Each project is named after its code, e.g. "P1 사업"; the refused-save test checks
            // this name is unchanged.
            foreach (string sCode in sCodes) { TestDb.AddRow(sPath, "사업정보", "사업코드", sCode, "사업명", sCode + " 사업"); }
            return sPath;
        }

        [Fact]
        public void ExecuteQueryTable_GivesAceTypesAndSetsFKDefaultsAndUniquePK()
        {
            string sPath = ProjectWithBiz("P1");
            TestDb.AddRow(sPath, "보고서정보", "사업코드", "P1", "보고서번호", "R1", "맨홀EL", 1.5f, "시작맨홀위도", 37.123456789);

            DataTable dt = Gate(sPath).ExecuteQueryTable("보고서정보", "*", "WHERE 사업코드='P1'", 1, "P1");

            // 56 is the full column count of 보고서정보 in a new project file.
            Assert.Equal(56, dt.Columns.Count);
            Assert.Equal(typeof(float), dt.Columns["맨홀EL"].DataType);
            Assert.Equal(typeof(double), dt.Columns["시작맨홀위도"].DataType);
            Assert.Equal(typeof(DateTime), dt.Columns["조사일자"].DataType);
            Assert.Equal(typeof(int), dt.Columns["UID"].DataType);
            Assert.Equal(1.5f, dt.Rows[0]["맨홀EL"]);
            Assert.Equal(37.123456789, dt.Rows[0]["시작맨홀위도"]);
            Assert.Equal(1, dt.Rows[0]["UID"]);

            // the FK column before the PK is read-only and takes the FK code; the PK is unique
            Assert.True(dt.Columns["사업코드"].ReadOnly);
            Assert.True(dt.Columns["보고서번호"].Unique);
            DataRow row = dt.NewRow();
            Assert.Equal("P1", row["사업코드"]);
            // New rows start with 0 in number columns such as 연장.
            Assert.Equal(0f, row["연장"]);

            // a number column before the PK takes the FK code too
            dt = Gate(sPath).ExecuteQueryTable("보고서정보", "UID, 보고서번호", "", 1, "7");
            Assert.Equal(7, dt.NewRow()["UID"]);
        }

        [Fact]
        public void SaveData_AddsModifiesAndDeletesRows()
        {
            string sPath = TestDb.NewProject();
            OleGate gate = Gate(sPath);
            DataTable dt = gate.ExecuteQueryTable("사업정보", "*", "", 0, "");
            foreach (string sCode in new string[] { "P1", "P2", "P3" })
            {
                DataRow row = dt.NewRow();
                row["사업코드"] = sCode;
                dt.Rows.Add(row);
            }
            gate.SaveData("사업정보", "*", "", dt);

            dt = gate.ExecuteQueryTable("사업정보", "*", "ORDER BY 사업코드", 0, "");
            dt.Rows[0]["사업명"] = "하수관로 정밀조사";
            // P2 is deleted, so the reload holds P1 and P3 with UIDs 1 and 3; the freed UID 2 is
            // not given to another row.
            dt.Rows[1].Delete();
            gate.SaveData("사업정보", "*", "", dt);

            // Reloading through a fresh gate shows the changes reached the file.
            dt = Gate(sPath).ExecuteQueryTable("사업정보", "*", "ORDER BY 사업코드", 0, "");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("하수관로 정밀조사", dt.Rows[0]["사업명"]);
            Assert.Equal("P3", dt.Rows[1]["사업코드"]);
            // AutoNumber: the engine numbered the rows the INSERTs left UID out of
            Assert.Equal(1, dt.Rows[0]["UID"]);
            Assert.Equal(3, dt.Rows[1]["UID"]);
        }

        [Fact]
        public void Saves_TheEngineRefuses_AreRejectedAndReported()
        {
            OleGate gate = Gate(ProjectWithBiz("P1"));
            DataTable dt = gate.ExecuteQueryTable("사업정보", "*", "", -1, "");
            DataRow row = dt.NewRow();
            row["사업코드"] = "P1";
            dt.Rows.Add(row);

            // P1 already exists, so the save fails, and the refused row is detached from dt.
            Assert.ThrowsAny<Exception>(() => gate.SaveDataRow("사업정보", "*", "", row));
            Assert.Equal(DataRowState.Detached, row.RowState);

            // a table with a row the engine refuses (no start date): none of it is saved, and the caller hears of it
            dt = gate.ExecuteQueryTable("사업정보", "*", "", 0, "");
            dt.Rows[0]["사업명"] = "바뀐 사업명";
            row = dt.NewRow();
            row["사업코드"] = "P2";
            dt.Rows.Add(row);
            row = dt.NewRow();
            row["사업코드"] = "P3";
            // A missing start date is refused, so the whole save fails. The count stays 1 and P1's
            // name is unchanged.
            row["사업시작일"] = DBNull.Value;
            dt.Rows.Add(row);
            Assert.ThrowsAny<Exception>(() => gate.SaveData("사업정보", "*", "", dt));
            Assert.Equal(1, gate.GetDataCount("사업정보", ""));
            Assert.Equal("P1 사업", gate.ExecuteQueryTable("사업정보", "*", "", 0, "").Rows[0]["사업명"]);

            Assert.ThrowsAny<Exception>(() => gate.ExecuteNonQuery("UPDATE 사업정보 SET 없는열=1"));
        }

        [Fact]
        public void GetDataCount_CountsRowsAndGivesMinusOneForABadCondition()
        {
            OleGate gate = Gate(ProjectWithBiz("P1", "P2"));

            Assert.Equal(2, gate.GetDataCount("사업정보", ""));
            Assert.Equal(1, gate.GetDataCount("사업정보", "WHERE 사업코드='P2'"));
            Assert.Equal(0, gate.GetDataCount("사업정보", "WHERE 사업코드='P9'"));
            // An unknown column gives -1 instead of an exception.
            Assert.Equal(-1, gate.GetDataCount("사업정보", "WHERE 없는열='P1'"));
        }

        [Fact]
        public void GetNewUID_GivesOneOnAnEmptyTableThenTheNextNumber()
        {
            string sPath = TestDb.NewProject();
            // An empty table gives 1; with two rows the next number is 3.
            Assert.Equal(1, Gate(sPath).GetNewUID("사업정보", "UID"));

            sPath = ProjectWithBiz("P1", "P2");
            Assert.Equal(3, Gate(sPath).GetNewUID("사업정보", "UID"));
        }

        [Fact]
        public void GetSumData_SumsASingleColumn()
        {
            string sPath = TestDb.NewProject();
            TestDb.AddRow(sPath, "이상정보", "보고서번호", "R1", "이상번호", Guid.NewGuid().ToString(), "거리", 1.5f);
            TestDb.AddRow(sPath, "이상정보", "보고서번호", "R1", "이상번호", Guid.NewGuid().ToString(), "거리", 2.25f);
            TestDb.AddRow(sPath, "이상정보", "보고서번호", "R2", "이상번호", Guid.NewGuid().ToString(), "거리", 10f);

            // R1's rows sum to 1.5 + 2.25 = 3.75; R2's 10 is left out, and no match gives 0.
            Assert.Equal(3.75f, Gate(sPath).GetSumData("이상정보", "거리", "WHERE 보고서번호='R1'"));
            Assert.Equal(0f, Gate(sPath).GetSumData("이상정보", "거리", "WHERE 보고서번호='R9'"));
        }

        [Fact]
        public void ExecuteNonQuery_RunsTheReportTableUpgradeStatements()
        {
            string sPath = ProjectWithBiz("P1");
            TestDb.AddRow(sPath, "보고서정보", "사업코드", "P1", "보고서번호", "R1", "시작맨홀위도", 37.5);
            OleGate gate = Gate(sPath);

            // the statements of ReportOutList.CreateLatAndLngCols, on a column that exists here
            gate.ExecuteNonQuery("ALTER TABLE 보고서정보 DROP COLUMN 시작맨홀위도");
            gate.ExecuteNonQuery("ALTER TABLE 보고서정보 ADD 시작맨홀위도 DOUBLE DEFAULT 0");

            DataTable dt = gate.ExecuteQueryTable("보고서정보", "보고서번호, 시작맨홀위도", "", 0, "");
            Assert.Equal(typeof(double), dt.Columns["시작맨홀위도"].DataType);
            Assert.Equal(0.0, dt.Rows[0]["시작맨홀위도"]);
        }
    }
}
