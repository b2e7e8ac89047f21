/*
 * Builds XDataGrid the way the defect and report forms do, binds it to DataViews over a project
 * file, and checks binding, column layout, change and link events, row deletion and saving through
 * OleGate. NewProject writes reports R1 and R2 and defects D1 to D3, then points Constant and
 * OleGate at the file. NewDefectGrid must put the grid on a shown form before rows are read, and
 * DefectsOf and SavedDefects read 이상정보 before and after a save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Control;
using fenriza.daolib.core;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// XDataGrid on a project file, set up as FrmDefect, FrmRptDetails and FrmPrintCom set it up.
    /// </summary>
    public class XDataGridTests
    {
        /// <summary>
        /// A project with reports R1 and R2; R1 has defects D1 and D2, R2 has D3. The grids'
        /// OleGate points at it.
        /// </summary>
        private static string NewProject()
        {
            TestDb.LoadDBHelper();
            string sPath = TestDb.NewProject();
            TestDb.AddRow(sPath, "사업정보", "사업코드", "P1", "사업명", "P1 사업");
            TestDb.AddRow(sPath, "보고서정보", "사업코드", "P1", "보고서번호", "R1");
            TestDb.AddRow(sPath, "보고서정보", "사업코드", "P1", "보고서번호", "R2");
            // D1 and D2 belong to R1 and D3 to R2, so a filtered view of R1 has two rows, and
            // saving it must leave D3 alone.
            TestDb.AddRow(sPath, "이상정보", "보고서번호", "R1", "이상번호", "D1", "주행방향", "순주행(시작->끝)", "거리", 1.5f, "이상그림위치", "00:00:01");
            TestDb.AddRow(sPath, "이상정보", "보고서번호", "R1", "이상번호", "D2", "주행방향", "순주행(시작->끝)", "거리", 3f, "이상그림위치", "00:00:02");
            TestDb.AddRow(sPath, "이상정보", "보고서번호", "R2", "이상번호", "D3", "주행방향", "순주행(시작->끝)", "거리", 2f, "이상그림위치", "00:00:03");

            // A grid given no DataSource loads from the open project, as the FKCode test relies
            // on, so Constant is set here and OleGate reset to follow it.
            Constant.Provider = TestDb.Provider;
            Constant.DataSource = sPath;
            OleGate.ResetInstance();
            return sPath;
        }

        /// <summary>
        /// The defect grid of FrmDefect.InitDgvDefect (FrmRptDetails makes the same one), shown
        /// on a form so that it binds.
        /// </summary>
        private static XDataGrid NewDefectGrid(Form frm)
        {
            // Arguments as FrmDefect.InitDgvDefect passes them; the indexes below count the
            // selection check-box column, which AddUserControlColumns puts at 0.
            XDataGrid dgv = new XDataGrid("이상정보", DBHelper.dicColsString["이상정보"], "", 1, "", false, true, true, XDataGrid.DataSourceType.OLE);
            dgv.AddUserControlColumns();
            // Column 10 is 이상그림위치, turned into a link column that the layout test clicks.
            dgv.ChangeToLinkColumn(10, null);
            dgv.SetColVisible(1, false);
            dgv.SetColBgColor(3, Color.LightYellow);
            // Columns 5 and 6 are the 등급 and 이상항목 combo columns; the layout test expects them to
            // stay editable after these calls.
            dgv.SetColReadOnly(5, true);
            dgv.SetColReadOnly(6, true);
            dgv.SetColFill(8);
            dgv.SetColVisible("UID", false);
            dgv.SetColVisible("기타", false);
            dgv.SetColVisible("기타2", false);
            dgv.SetColVisible("기타3", false);
            frm.Controls.Add(dgv);
            frm.Show();
            // DoEvents lets pending binding messages run, so Rows is filled when the caller reads
            // it.
            Application.DoEvents();
            return dgv;
        }

        /// <summary>
        /// The defects of one report, as FrmWork hands them to FrmDefect and FrmRptDetails.
        /// </summary>
        private static DataView DefectsOf(string sPath, string sReport)
        {
            // Sorted by UID, which puts D1 in row 0 and D2 in row 1.
            DataTable dt = OleGate.Instance(TestDb.Provider, sPath).ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], "ORDER BY UID", 1, "");
            DataView dv = new DataView(dt);
            // Only a RowFilter: rows of other reports stay in dv.Table and are saved back
            // unchanged.
            dv.RowFilter = "보고서번호='" + sReport + "'";
            return dv;
        }

        private static Dictionary<string, float> SavedDefects(string sPath, string sReport)
        {
            // A fresh OleGate instance reads what was written to the file, not what the grid's
            // instance holds.
            OleGate.ResetInstance();
            DataTable dt = OleGate.Instance(TestDb.Provider, sPath).ExecuteQueryTable("이상정보", "*", "WHERE 보고서번호='" + sReport + "'", 1, "");
            Dictionary<string, float> dic = new Dictionary<string, float>();
            // A repeated 이상번호 makes Dictionary.Add throw; 거리 is unboxed as float, the column's
            // type here.
            foreach (DataRow row in dt.Rows) { dic.Add((string)row["이상번호"], (float)row["거리"]); }
            return dic;
        }

        private static void PressDelete(XDataGrid dgv)
        {
            // the key as the grid receives it (FrmDefect sends WM_KEYDOWN/VK_DELETE on Windows)
            MethodInfo mi = typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            // OnKeyDown is protected, so it is reached by reflection on Control and invoked with a
            // bare Delete key.
            mi.Invoke(dgv, new object[] { new KeyEventArgs(Keys.Delete) });
        }

        [Fact]
        public void DefectGrid_EditsAddsAndDeletesRowsOfAReport_AndSavesThem()
        {
            string sPath = NewProject();
            using (Form frm = new Form())
            {
                XDataGrid dgv = NewDefectGrid(frm);
                DataView dv = DefectsOf(sPath, "R1");
                dgv.DataSource = dv;
                dgv.FKCode = "R1";
                List<string> lstChanged = new List<string>();
                // Records the column name and row index of each change, for example 거리0 for row 0.
                dgv.cellValueChangedEvent += delegate(int nCol, int nRow) { lstChanged.Add(dgv.Columns[nCol].Name + nRow); };

                Assert.Equal(2, dgv.Rows.Count);
                Assert.Equal("D1", dgv.Rows[0].Cells["이상번호"].Value);

                // an edit in the grid, reported with the grid's column and row
                dgv.Rows[0].Cells["거리"].Value = 4.5f;
                // Setting a cell's Value in code raises the event once, for 거리 in row 0.
                Assert.Equal(new[] { "거리0" }, lstChanged.ToArray());

                // a row added straight into the table, without 보고서번호 (FrmDefect.AddDefectImg)
                DataRow row = dv.Table.NewRow();
                row["이상번호"] = "D4";
                row["이상그림위치"] = "00:00:00";
                dv.Table.Rows.Add(row);
                Application.DoEvents();
                Assert.Equal(3, dgv.Rows.Count);

                // the Delete key deletes the selected row
                dgv.ClearSelection();
                // Row 1 is D2, between D1 and D4; deleting it leaves 2 rows.
                dgv.Rows[1].Selected = true;
                PressDelete(dgv);
                Assert.Equal(2, dgv.Rows.Count);

                // Writes D1's new 거리, the new D4 and the deletion of D2.
                dgv.SaveGridData();
            }

            Dictionary<string, float> dicR1 = SavedDefects(sPath, "R1");
            Assert.Equal(2, dicR1.Count);
            Assert.Equal(4.5f, dicR1["D1"]);
            // D4 was saved with 거리 0, though none was set; R2 still holds only D3.
            Assert.Equal(0f, dicR1["D4"]);
            Assert.Equal(new[] { "D3" }, new List<string>(SavedDefects(sPath, "R2").Keys).ToArray());
        }

        [Fact]
        public void DefectGrid_HearsOfDeletedRows_AfterAGridOnTheSameViewWasDisposed()
        {
            // FrmDefect opens and closes on the defects of one report, again and again
            string sPath = NewProject();
            // One DataView is used by two grids in turn, as FrmDefect does each time it reopens.
            DataView dv = DefectsOf(sPath, "R1");
            using (Form frmOld = new Form())
                NewDefectGrid(frmOld).DataSource = dv;
            using (Form frm = new Form())
            {
                XDataGrid dgv = NewDefectGrid(frm);
                dgv.DataSource = dv;
                // A deletion through the view must still reach the second grid, leaving one of
                // R1's two rows.
                dv[0].Delete();
                Application.DoEvents();
                Assert.Equal(1, dgv.Rows.Count);
            }
        }

        [Fact]
        public void DefectGrid_PaintsADefectWithoutPicture()
        {
            string sPath = NewProject();
            using (Form frm = new Form())
            {
                XDataGrid dgv = NewDefectGrid(frm);
                dgv.DataSource = DefectsOf(sPath, "R1");
                // D1 and D2 have no 이상그림: their picture cells paint empty
                frm.Refresh();
                Assert.Null(dgv.Rows[0].Cells["이상그림"].FormattedValue);
            }
        }

        [Fact]
        public void DefectGrid_PutsTheColumnsWhereTheFormsIndexThem()
        {
            NewProject();
            // XmlData is loaded so that the 등급 and 이상항목 combo columns get their items.
            ElmeLix.Data.XmlData.ResetInstance();
            ElmeLix.Data.XmlData.Instance.LoadXml();
            using (Form frm = new Form())
            {
                XDataGrid dgv = NewDefectGrid(frm);
                List<string> lstLinks = new List<string>();
                dgv.linkClickedEvent += delegate(int nCol, int nRow) { lstLinks.Add(dgv[nCol, nRow].Value.ToString()); };

                Assert.IsType<DataGridViewCheckBoxColumn>(dgv.Columns[0]);
                Assert.Equal(DBHelper.ColNameSel, dgv.Columns[0].Name);
                Assert.Equal("보고서번호", dgv.Columns[1].Name);
                Assert.False(dgv.Columns[1].Visible);
                Assert.Equal("주행방향", dgv.Columns[3].Name);
                Assert.Equal(Color.LightYellow, dgv.Columns[3].DefaultCellStyle.BackColor);
                // 등급 and 이상항목 are chosen from the 이상항목 rules, never typed: the forms' read-only
                // leaves them open to choosing
                Assert.Equal("등급", dgv.Columns[5].Name);
                // The grade items in this exact order: 상, 중, 하.
                Assert.Equal(new object[] { "상", "중", "하" }, ((DataGridViewComboBoxColumn)dgv.Columns[5]).Items.Cast<object>().ToArray());
                Assert.False(dgv.Columns[5].ReadOnly);
                Assert.Equal("이상항목", dgv.Columns[6].Name);
                Assert.Contains("기타", ((DataGridViewComboBoxColumn)dgv.Columns[6]).Items.Cast<object>());
                Assert.False(dgv.Columns[6].ReadOnly);
                Assert.Equal("비고", dgv.Columns[8].Name);
                Assert.Equal(DataGridViewAutoSizeColumnMode.Fill, dgv.Columns[8].AutoSizeMode);
                Assert.Equal("이상그림위치", dgv.Columns[10].Name);
                Assert.IsType<DataGridViewLinkColumn>(dgv.Columns[10]);
                Assert.False(dgv.Columns["UID"].Visible);
                Assert.False(dgv.Columns["기타3"].Visible);

                // the link column still shows the values after the view is replaced
                dgv.DataSource = DefectsOf(Constant.DataSource, "R2");
                Assert.Equal("00:00:03", dgv[10, 0].Value);
                dgv.CurrentCell = dgv[10, 0];
                // OnCellContentClick is protected, so a click on the link cell at column 10, row 0
                // is simulated by reflection.
                MethodInfo mi = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance);
                mi.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(10, 0) });
                Assert.Equal(new[] { "00:00:03" }, lstLinks.ToArray());
            }
        }

        [Fact]
        public void ReportGrid_PKColumnPosIsTheGridColumnOfTheReportNumber()
        {
            NewProject();
            using (Form frm = new Form())
            {
                // FrmPrintCom.InitDgvRpt
                XDataGrid dgv = new XDataGrid("보고서정보", DBHelper.dicColsString["보고서정보"], " ORDER BY UID ASC", 1, "", false, true, false, XDataGrid.DataSourceType.OLE);
                dgv.AddUserControlColumns();
                dgv.SetAllColReadOnly();
                dgv.SetColVisible("UID", false);
                frm.Controls.Add(dgv);
                frm.Show();
                Application.DoEvents();

                // FrmRptDetails looks the report up with dgvRpt[dgvRpt.PKColumnPos, i]
                Assert.Equal("R1", dgv[dgv.PKColumnPos, 0].Value);
                Assert.Equal("R2", dgv[dgv.PKColumnPos, 1].Value);
                Assert.True(dgv.Columns[2].ReadOnly);
                Assert.False(dgv.AllowUserToDeleteRows);
            }
        }

        [Fact]
        public void FKCode_FillsRowsThatLackIt_AndBecomesTheDefaultOfNewRows()
        {
            string sPath = NewProject();
            using (Form frm = new Form())
            {
                XDataGrid dgv = NewDefectGrid(frm);
                // No DataSource was assigned here: the grid loaded the whole 이상정보 table of the
                // project itself.
                DataTable dt = ((DataView)dgv.DataSource).Table;
                DataRow rowBefore = dt.NewRow();
                rowBefore["이상번호"] = "D5";
                // D5 is added before FKCode is set, so it has no 보고서번호 yet.
                dt.Rows.Add(rowBefore);

                // Setting FKCode fills the empty 보고서번호 of D5 and becomes the column default, so
                // later NewRow calls carry R2.
                dgv.FKCode = "R2";
                Assert.Equal("R2", rowBefore["보고서번호"]);
                Assert.Equal("R2", dt.NewRow()["보고서번호"]);
                // rows that have their report keep it
                Assert.Equal("R1", dt.Select("이상번호='D1'")[0]["보고서번호"]);

                dgv.SaveGridData();
            }
            // D5 is saved under R2 and read back through a fresh OleGate.
            Assert.True(SavedDefects(sPath, "R2").ContainsKey("D5"));
        }
    }
}
