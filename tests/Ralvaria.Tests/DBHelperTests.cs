/*
 * Checks the column-type maps and SQL statements that DBHelper builds after TestDb.LoadDBHelper,
 * then uses them to copy one 사업정보 row between two new project files over OleDb. The row is
 * selected from the source by key and inserted into the target from the reader. It is then updated
 * in the target from key P1 to P2 inside one transaction, and a fresh OleGate confirms the result.
 */
extern alias ralvaria;
using System;
using System.Collections.Generic;
using System.Linq;
using fenriza.daolib.core;
using ralvaria::System.Data.OleDb;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// DBHelper's column types and statements read from the project file, and the row copy between
    /// two project files that export and merge make with them.
    /// </summary>
    public class DBHelperTests
    {
        [Fact]
        public void LoadSQLColumnsType_ReadsTheColumnTypesAndBuildsTheStatements()
        {
            TestDb.LoadDBHelper();

            Dictionary<string, Type> dicDefect = DBHelper.dicTables["이상정보"];
            // The keys are compared in enumeration order, so they must come out in the table's
            // column order, all fifteen of them.
            Assert.Equal(new string[] { "보고서번호", "이상번호", "주행방향", "거리", "등급", "이상항목", "사분면", "비고", "이상그림", "이상그림위치",
                "맨홀결함깊이", "기타", "기타2", "기타3", "UID" }, dicDefect.Keys.ToArray());
            Assert.Equal(typeof(float), dicDefect["거리"]);
            Assert.Equal(typeof(byte[]), dicDefect["이상그림"]);
            Assert.Equal(typeof(int), dicDefect["UID"]);
            Assert.Equal(typeof(DateTime), DBHelper.dicTables["사업정보"]["사업시작일"]);
            Assert.Equal(typeof(double), DBHelper.dicTables["보고서정보"]["하류맨홀경도"]);
            // 56 is the full column count of 보고서정보, so adding or dropping a column there breaks
            // this assertion.
            Assert.Equal(56, DBHelper.dicTables["보고서정보"].Count);
            Assert.Equal("사업코드,사업명,발주처,사업시작일,사업완료일,UID", DBHelper.dicColsString["사업정보"]);
            // The statement sets every column, the key included, and also filters on the key, so
            // the key's parameter appears twice.
            Assert.Equal("UPDATE 사업정보 SET 사업코드=@사업코드,사업명=@사업명,발주처=@발주처,사업시작일=@사업시작일,사업완료일=@사업완료일,UID=@UID WHERE 사업코드=@사업코드",
                DBHelper.dicUpdateQuery["사업정보"]);
        }

        [Fact]
        public void GetCmdParams_CopiesARowIntoAnotherProjectWithTheBuiltStatements()
        {
            TestDb.LoadDBHelper();
            string sSource = TestDb.NewProject();
            TestDb.AddRow(sSource, "사업정보", "사업코드", "P1", "사업명", "하수관로 조사", "사업시작일", new DateTime(2024, 3, 1));
            string sTarget = TestDb.NewProject();

            using (OleDbConnection connSrc = new OleDbConnection("Provider=" + TestDb.Provider + ";Data Source=" + sSource))
            using (OleDbConnection connDst = new OleDbConnection("Provider=" + TestDb.Provider + ";Data Source=" + sTarget))
            {
                connSrc.Open();
                connDst.Open();
                // Only the target writes go through the transaction; the source connection only
                // reads.
                OleDbTransaction tran = connDst.BeginTransaction();

                OleDbCommand cmdSelect = new OleDbCommand(DBHelper.dicSelectQuery["사업정보"], connSrc);
                DBHelper.GetCmdParams("사업정보", "사업코드", "P1", cmdSelect);
                OleDbDataReader reader = cmdSelect.ExecuteReader();
                Assert.True(reader.Read());

                OleDbCommand cmdInsert = new OleDbCommand(DBHelper.dicInsertQuery["사업정보"], connDst, tran);
                // The insert's parameters come from the reader's current row, which is why Read
                // had to return true first.
                DBHelper.GetCmdParams("사업정보", reader, cmdInsert);
                Assert.Equal(1, cmdInsert.ExecuteNonQuery());

                // the key is bound twice, by position: SET 사업코드 takes P2, WHERE 사업코드 takes P1
                OleDbCommand cmdUpdate = new OleDbCommand(DBHelper.dicUpdateQuery["사업정보"], connDst, tran);
                DBHelper.GetCmdParams("사업정보", "사업코드", "P2", reader, cmdUpdate);
                DBHelper.GetCmdParams("사업정보", "사업코드", "P1", cmdUpdate);
                Assert.Equal(1, cmdUpdate.ExecuteNonQuery());
                reader.Close();
                tran.Commit();
            }

            // The gate is reset before Instance so that it is built for the target file given
            // here.
            OleGate.ResetInstance();
            OleGate gate = OleGate.Instance(TestDb.Provider, sTarget);
            // No P1 row left shows that the WHERE matched the inserted row and the SET changed its
            // key.
            Assert.Equal(0, gate.GetDataCount("사업정보", "WHERE 사업코드='P1'"));
            System.Data.DataTable dt = gate.ExecuteQueryTable("사업정보", "*", "WHERE 사업코드='P2'", 0, "");
            Assert.Equal("하수관로 조사", dt.Rows[0]["사업명"]);
            Assert.Equal(new DateTime(2024, 3, 1), dt.Rows[0]["사업시작일"]);
            // UID is in the column list, so the insert carries the source row's UID into the
            // target.
            Assert.Equal(1, dt.Rows[0]["UID"]);
        }
    }
}
