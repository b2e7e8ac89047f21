/*
 * Checks that each projecta manager's OleGetItem reads one row of a project file into its bean,
 * given the provider, path, table, column list and a filter. Each test copies the template with
 * TestDb.NewProject, adds rows with TestDb.AddRow and reads them back, without setting Constant.
 */
using System;
using fenriza.daolib.projecta;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// The projecta readers of the project file (OleGetItem through OleMgr).
    /// </summary>
    public class ProjectaTests
    {
        [Fact]
        public void ProjectMgr_OleGetItem_ReadsTheProject()
        {
            string sPath = TestDb.NewProject();
            TestDb.AddRow(sPath, "사업정보", "사업코드", "P1", "사업명", "하수관로 조사", "발주처", "시청",
                "사업시작일", new DateTime(2024, 3, 1), "사업완료일", new DateTime(2024, 12, 31));

            // The filter is passed without the WHERE keyword.
            ProjectBean item = ProjectMgr.OleGetItem(TestDb.Provider, sPath, "사업정보", "*", "사업코드='P1'");

            Assert.Equal("하수관로 조사", item.사업명);
            Assert.Equal("시청", item.발주처);
            // Dates come back as text in year-month-day form.
            Assert.Equal("2024-03-01", item.사업시작일);
            Assert.Equal("2024-12-31", item.사업완료일);
        }

        [Fact]
        public void ReportMgr_OleGetItem_ReadsTheReportWithItsSingleColumns()
        {
            string sPath = TestDb.NewProject();
            TestDb.AddRow(sPath, "보고서정보", "사업코드", "P1", "보고서번호", "R1", "구분", "원형",
                "맨홀EL", 12.5f, "연장", 30.25f, "미주행발생지점2", 4f, "동영상파일", "/v/R1.avi");

            ReportBean item = ReportMgr.OleGetItem(TestDb.Provider, sPath, "보고서정보", "*", "보고서번호='R1'");

            Assert.Equal("P1", item.사업코드);
            // The 구분 column is read into the bean's 형태 member.
            Assert.Equal("원형", item.형태);
            // 12.5, 30.25 and 4 are exact in binary floats, so exact equality holds.
            Assert.Equal(12.5f, item.맨홀EL);
            Assert.Equal(30.25f, item.연장);
            Assert.Equal(4f, item.미주행발생지점2);
            Assert.Equal("/v/R1.avi", item.동영상파일);
        }

        [Fact]
        public void DefectMgr_OleGetItem_ReadsTheDefectUnderItsNumber()
        {
            string sPath = TestDb.NewProject();
            string sNo = Guid.NewGuid().ToString();
            TestDb.AddRow(sPath, "이상정보", "보고서번호", "R1", "이상번호", sNo, "거리", 7.5f, "등급", "중", "이상그림위치", "00:01:30");

            DefectBean item = DefectMgr.OleGetItem(TestDb.Provider, sPath, "이상정보", "*", "이상번호='" + sNo + "'");

            Assert.Equal(sNo, item.이상번호);
            Assert.Equal(7.5f, item.거리);
            Assert.Equal("중", item.등급);
            Assert.Equal("00:01:30", item.이상그림위치);
        }

        [Fact]
        public void OleGetItem_GivesNullForAMissingRow()
        {
            string sPath = TestDb.NewProject();

            // A filter that matches no row gives null, and so does an empty filter on a fresh copy
            // with no 이상정보 rows.
            Assert.Null(ProjectMgr.OleGetItem(TestDb.Provider, sPath, "사업정보", "*", "사업코드='P9'"));
            Assert.Null(DefectMgr.OleGetItem(TestDb.Provider, sPath, "이상정보", "*", ""));
        }
    }
}
