/*
 * Tests OleMgr, which takes the provider and file path on every call, on a project with one report
 * row. It reads the report's video path, rewrites it, and checks the errors raised by bad input.
 */
extern alias ralvaria;
using fenriza.daolib.core;
using ralvaria::System.Data.OleDb;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// OleMgr, a connection a call: the video path of a report as FrmDefect and FrmRptDetails read
    /// and re-link it.
    /// </summary>
    public class OleMgrTests
    {
        private static string ProjectWithReport(string sVideo)
        {
            string sPath = TestDb.NewProject();
            TestDb.AddRow(sPath, "보고서정보", "사업코드", "P1", "보고서번호", "R1", "동영상파일", sVideo);
            return sPath;
        }

        [Fact]
        public void GetColumnValue_ReadsTheVideoPathOrEmptyForAMissingRow()
        {
            string sPath = ProjectWithReport(@"C:\영상\R1.avi");

            Assert.Equal(@"C:\영상\R1.avi", OleMgr.Instance.GetColumnValue(TestDb.Provider, sPath, "보고서정보", "동영상파일", "보고서번호='R1'"));
            // A missing row yields "" rather than null.
            Assert.Equal("", OleMgr.Instance.GetColumnValue(TestDb.Provider, sPath, "보고서정보", "동영상파일", "보고서번호='R9'"));
        }

        [Fact]
        public void UpdateRow_RelinksTheVideoAndThrowsOnABadCondition()
        {
            string sPath = ProjectWithReport("/old/R1.avi");

            // The SET clause is passed as SQL text; the doubled quote stores a single apostrophe,
            // read back as /new/R'1.avi.
            OleMgr.Instance.UpdateRow(TestDb.Provider, sPath, "보고서정보", "동영상파일='/new/R''1.avi'", "보고서번호='R1'");

            Assert.Equal("/new/R'1.avi", OleMgr.Instance.GetColumnValue(TestDb.Provider, sPath, "보고서정보", "동영상파일", "보고서번호='R1'"));
            // An unknown column in the condition raises OleDbException.
            Assert.Throws<OleDbException>(() =>
                OleMgr.Instance.UpdateRow(TestDb.Provider, sPath, "보고서정보", "동영상파일='x'", "없는열='R1'"));
        }
    }
}
