/*
 * Each test builds its own project file with TestDb, points the static Constant values and the
 * OleGate and XmlData instances at it, and then drives the forms by calling their handlers,
 * private ones through reflection. A handler that opens a modal window blocks inside that window's
 * message loop, so the answers must be queued with OnModal before the call; the chain of timers it
 * starts does the clicking from inside the loop. The checks read the file again through a fresh
 * OleGate, so they see what was written and not what a form still holds in memory. The timers are
 * shared instance state, cleared by Dispose and whenever a new OnModal starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.GUI;
using fenriza.daolib.core;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// Projects (FrmBiz, FrmBizDetails) and reports (FrmWork, FrmRptNew, FrmRptDetails) on a
    /// project file, driven through their own handlers; the dialogs they open are answered from a
    /// timer of the modal loop.
    /// </summary>
    public class BizWorkTests : IDisposable
    {
        /// <summary>
        /// A fresh project file holding the given projects, with OleGate and the code lists set
        /// up as FrmMain sets them up.
        /// </summary>
        private static string NewProject(params string[] arBizCodes)
        {
            TestDb.LoadDBHelper();
            string sPath = TestDb.NewProject();
            foreach (string sCode in arBizCodes)
                TestDb.AddRow(sPath, "사업정보", "사업코드", sCode, "사업명", sCode + " 사업", "사업시작일", DateTime.Today, "사업완료일", DateTime.Today);
            // The static provider and data source are set before the instances are reset, so that
            // whatever is created next opens this test's file and not the previous test's.
            Constant.Provider = TestDb.Provider;
            Constant.DataSource = sPath;
            OleGate.ResetInstance();
            XmlData.ResetInstance();
            XmlData.Instance.LoadXml();
            return sPath;
        }

        /// <summary>
        /// The table as it is in the file, read through a new OleGate (as after a restart).
        /// </summary>
        private static DataTable Saved(string sTable)
        {
            OleGate.ResetInstance();
            // Ordering by UID gives the rows a fixed order, so the tests can index them as Rows[0]
            // and Rows[1].
            return OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable(sTable, "*", "ORDER BY UID", -1, "");
        }

        private static T Get<T>(object obj, string sField)
        {
            // If no field of that name exists, GetField returns null and this throws
            // NullReferenceException instead of giving a clear message.
            return (T)obj.GetType().GetField(sField, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(obj);
        }

        private static void Call(object obj, string sMethod)
        {
            // Only non-public instance methods are found, and they are called with the form itself
            // as sender and EventArgs.Empty. An exception thrown by the handler comes back wrapped
            // in a TargetInvocationException.
            obj.GetType().GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, new object[] { obj, EventArgs.Empty });
        }

        /// <summary>
        /// The timers started by OnModal; each one stays here until Dispose, even after it has
        /// handed its window on.
        /// </summary>
        private readonly List<Timer> m_lstTimers = new List<Timer>();

        public void Dispose()
        {
            foreach (Timer timer in m_lstTimers) timer.Dispose();
            m_lstTimers.Clear();
        }

        /// <summary>
        /// Hands each modal window that opens next (a dialog or a message box) to the next action,
        /// in order, from a timer that ticks inside the modal loops. A timer does not tick while
        /// its own Tick runs, so each action has its own. A window beyond the actions is disposed,
        /// so that a test fails instead of waiting on it.
        /// </summary>
        private void OnModal(params Action<Form>[] actions)
        {
            // Timers left over from an earlier chain are dropped first, so they cannot take the
            // window meant for the new actions.
            Dispose();
            OnModal(new Queue<Action<Form>>(actions), null);
        }

        private void OnModal(Queue<Action<Form>> queue, Form frmLast)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            // The window to take is the last visible modal form in OpenForms. The one handed on by
            // the previous timer is skipped, because it is still open while its action runs.
            timer.Tick += delegate
            {
                Form frmTop = null;
                foreach (Form frm in Application.OpenForms)
                    if (frm.Modal && frm.Visible) frmTop = frm;
                if (frmTop == null || frmTop == frmLast) return;
                timer.Dispose();
                Action<Form> action = queue.Count > 0 ? queue.Dequeue() : frm => frm.Dispose();
                // The next timer starts before the action runs, because the action can itself open
                // a modal window, whose loop then blocks it. For example, at the second call of
                // ShowFrmBizDetails the first action clicks OK and a warning opens; the next timer
                // answers the warning; when the warning closes the details dialog is on top again,
                // differs from frmLast, and the third action closes it.
                OnModal(queue, frmTop);
                action(frmTop);
            };
            m_lstTimers.Add(timer);
            timer.Start();
        }

        private static void Answer(Form frmMsg, DialogResult result)
        {
            // Setting DialogResult on a form that is shown modally ends its modal loop with that
            // result.
            frmMsg.DialogResult = result;
        }

        private static void AddBiz(Form frm, string sCode)
        {
            Get<TextBox>(frm, "txtPKColNameBiz").Text = sCode;
            // PerformClick runs the OK handler at once, so the dialog's own checks run, and any
            // warning they show opens, inside this action.
            Get<Button>(frm, "btnOK").PerformClick();
        }

        [Fact]
        public void Projects_AddRefuseDuplicateRenameAndDelete_InTheFile()
        {
            NewProject();
            using (FrmMain frmMain = new FrmMain())
            using (FrmBiz frmBiz = new FrmBiz(frmMain))
            {
                // Showing the form and pumping messages lets it load its list before any handler
                // runs.
                frmBiz.Show();
                Application.DoEvents();

                OnModal(frm => { Get<TextBox>(frm, "txt사업명").Text = "하수관로 조사"; AddBiz(frm, "P1"); });
                // This returns only when the details dialog has closed, which is why the action is
                // queued first.
                frmBiz.ShowFrmBizDetails(FormMode.Add);
                // the same code again: a warning, and the dialog stays until cancelled
                OnModal(frm => AddBiz(frm, "P1"), frmMsg => Answer(frmMsg, DialogResult.OK), frm => frm.Close());
                frmBiz.ShowFrmBizDetails(FormMode.Add);

                // One row despite two adds: the duplicate code was refused.
                DataTable dtBiz = Saved("사업정보");
                Assert.Equal(1, dtBiz.Rows.Count);
                Assert.Equal("하수관로 조사", dtBiz.Rows[0]["사업명"]);

                // a renamed project keeps its reports
                TestDb.AddRow(Constant.DataSource, "보고서정보", "사업코드", "P1", "보고서번호", "R1");
                TestDb.AddRow(Constant.DataSource, "이상정보", "보고서번호", "R1", "이상번호", "D1");
                // The selected row decides which project the Edit dialog loads.
                Get<DataGridView>(frmBiz, "m_dgvBiz").Rows[0].Selected = true;
                OnModal(frm => AddBiz(frm, "P9"));
                frmBiz.ShowFrmBizDetails(FormMode.Edit);
                Assert.Equal("P9", Saved("사업정보").Rows[0]["사업코드"]);
                Assert.Equal("P9", Saved("보고서정보").Rows[0]["사업코드"]);

                // deleting it deletes its reports and their defects
                OnModal(frmMsg => Answer(frmMsg, DialogResult.Yes));
                // The delete asks for confirmation first; Yes lets it go on.
                Call(frmBiz, "tsbDelete_Click");
                Assert.Equal(0, Saved("사업정보").Rows.Count);
                Assert.Equal(0, Saved("보고서정보").Rows.Count);
                Assert.Equal(0, Saved("이상정보").Rows.Count);
            }
        }

        [Fact]
        public void Reports_AddFillAddAnotherSwitchAndSave_AreInTheFileAfterwards()
        {
            NewProject("P1");
            string sRunR1 = null, sLessR1 = null, sPipeR1 = null, sHoles = null;
            using (FrmWork frmWork = new FrmWork("P1"))
            {
                frmWork.Show();
                Application.DoEvents();

                OnModal(frmNew => { Get<TextBox>(frmNew, "txtRptNo").Text = "R1"; Get<Button>(frmNew, "btnOK").PerformClick(); });
                Call(frmWork, "tsbAdd_Click");
                // the report form opens beside the list (not modal)
                FrmRptDetails frm = null;
                foreach (Form f in Application.OpenForms)
                    if (f is FrmRptDetails) frm = (FrmRptDetails)f;
                Application.DoEvents();

                frm.txt관로번호.Text = "PIPE-1";
                Get<TextBox>(frm, "txt맨홀번호").Text = "12";
                Get<TextBox>(frm, "txt맨홀번호2").Text = "13";
                Get<TextBox>(frm, "txt연장").Text = "50";
                Get<TextBox>(frm, "txt총주행거리").Text = "42.5";
                Get<ComboBox>(frm, "cbo시도").Text = "서울특별시";
                // a second report from inside the form, then back to the first
                OnModal(frmNew => { Get<TextBox>(frmNew, "txtRptNo").Text = "R2"; Get<Button>(frmNew, "btnOK").PerformClick(); });
                Call(frm, "tsbAdd_Click");
                frm.txt관로번호.Text = "PIPE-2";
                ComboBox cboRpt = Get<ComboBox>(frm, "cboPKColNameRpt");
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so its
                // handler is called by hand to switch back to R1.
                cboRpt.SelectedIndex = 0;
                Call(frm, "cbo보고서번호_SelectionChangeCommitted");
                // The values are read while the form is still open, because it is disposed at the
                // end of the using block.
                sPipeR1 = frm.txt관로번호.Text;
                sRunR1 = Get<TextBox>(frm, "txt_runthewhole").Text;
                sLessR1 = Get<TextBox>(frm, "txt_lessrundistance").Text;
                sHoles = Get<TextBox>(frm, "txt_startendlesshole").Text;
                Call(frm, "tsbSave_Click");
            }

            Assert.Equal("PIPE-1", sPipeR1);
            // The run is shorter than the length (42.5 against 50), so R1 shows 미완주 with a
            // shortfall of 50 − 42.5 = 7.5, and the start and end manholes from 12 and 13.
            Assert.Equal("미완주", sRunR1);
            Assert.Equal("7.5", sLessR1);
            Assert.Equal("#12 -> #13", sHoles);

            DataTable dtRpt = Saved("보고서정보");
            Assert.Equal(2, dtRpt.Rows.Count);
            DataRow rowR1 = dtRpt.Rows[0], rowR2 = dtRpt.Rows[1];
            // The numbers come back as float, so they are compared with 50f and 42.5f; a boxed
            // double would not equal them.
            Assert.Equal(new object[] { "P1", "R1", "PIPE-1", "12", "13", 50f, 42.5f, "서울특별시" },
                new object[] { rowR1["사업코드"], rowR1["보고서번호"], rowR1["관로번호"], rowR1["맨홀번호"], rowR1["맨홀번호2"], rowR1["연장"], rowR1["총주행거리"], rowR1["시도"] });
            Assert.Equal(new object[] { "P1", "R2", "PIPE-2" }, new object[] { rowR2["사업코드"], rowR2["보고서번호"], rowR2["관로번호"] });
        }

        [Fact]
        public void AddRpt_SavesTheNumberAtOnce_SoNoProjectCanTakeItAgain_AndDefectsFollowTheSelectedReport()
        {
            NewProject("P1", "P2");
            using (FrmWork frmWork1 = new FrmWork("P1"))
            using (FrmWork frmWork2 = new FrmWork("P2"))
            {
                frmWork1.Show();
                frmWork2.Show();
                Application.DoEvents();

                // AddRpt is called directly here, without the number dialog.
                frmWork1.AddRpt("R1");
                // FrmRptDetails checks a new number with this count
                Assert.Equal(1, OleGate.Instance(Constant.Provider, Constant.DataSource).GetDataCount("보고서정보", "WHERE 보고서번호='R1'"));
                DataRowView rowR1 = (DataRowView)frmWork1.DgvRpt.SelectedRows[0].DataBoundItem;
                Assert.Equal("P1", rowR1["사업코드"]);

                // a defect added to the table behind DgvDefect belongs to the selected report
                DataView dvDefect = (DataView)frmWork1.DgvDefect.DataSource;
                DataRow rowDefect = dvDefect.Table.NewRow();
                rowDefect["이상번호"] = "D1";
                dvDefect.Table.Rows.Add(rowDefect);
                Assert.Equal("R1", rowDefect["보고서번호"]);
                Assert.Equal(1, dvDefect.Count);
                // Once R2 is selected, the defect view lists only R2's defects, so D1 no longer
                // shows.
                frmWork1.AddRpt("R2");
                Assert.Equal(0, ((DataView)frmWork1.DgvDefect.DataSource).Count);

                // the other project lists none of these and refuses the number
                Assert.Equal(0, frmWork2.DgvRpt.Rows.Count);
                // The second project enters the same number, gets a warning, and that warning is
                // answered with OK.
                OnModal(
                    frmNew => { Get<TextBox>(frmNew, "txtRptNo").Text = "R1"; Get<Button>(frmNew, "btnOK").PerformClick(); },
                    frmMsg => Answer(frmMsg, DialogResult.OK));
                Call(frmWork2, "tsbAdd_Click");
                Assert.Equal(0, frmWork2.DgvRpt.Rows.Count);
            }

            // Both saved reports belong to P1, so P2 did not take R1.
            Assert.Equal(new[] { "P1", "P1" }, Array.ConvertAll(Saved("보고서정보").Select(), row => (string)row["사업코드"]));
            Assert.Equal("R1", Saved("이상정보").Rows[0]["보고서번호"]);
        }

        [Fact]
        public void RptDetails_ClosingWithoutAPipeNumber_StaysOpenAndWritesNothing()
        {
            NewProject("P1");
            using (FrmWork frmWork = new FrmWork("P1"))
            {
                frmWork.Show();
                Application.DoEvents();
                frmWork.AddRpt("R1");
                DataRowView rowR1 = (DataRowView)frmWork.DgvRpt.SelectedRows[0].DataBoundItem;

                // FKCode and PKCode are set before Show, so the form opens on R1 of P1.
                FrmRptDetails frm = new FrmRptDetails(frmWork);
                frm.FKCode = "P1";
                frm.PKCode = "R1";
                frm.Show();
                Application.DoEvents();
                Get<TextBox>(frm, "txt시공자").Text = "대한건설";

                // With no pipe number the close shows a warning and is cancelled: the form stays
                // open and the field just typed is not written to the report row.
                OnModal(frmMsg => Answer(frmMsg, DialogResult.OK));
                frm.Close();
                Assert.False(frm.IsDisposed);
                Assert.Equal(DBNull.Value, rowR1["시공자"]);

                frm.txt관로번호.Text = "PIPE-1";
                // A non-modal form that closes is disposed, and closing now writes the edits to
                // the row.
                frm.Close();
                Assert.True(frm.IsDisposed);
                Assert.Equal("대한건설", rowR1["시공자"]);
            }
        }

        [Fact]
        public void ClosingTheListOrAllWindows_ClosesTheOpenReportFirst_SoItsEditsAreSaved()
        {
            NewProject("P1");
            // A plain MDI container in place of FrmMain; CloseAllMdiChild needs only its MDI
            // children.
            using (Form frmMain = new Form())
            {
                frmMain.IsMdiContainer = true;
                frmMain.Show();
                FrmWork frmWork = new FrmWork("P1");
                frmWork.MdiParent = frmMain;
                frmWork.Show();
                Application.DoEvents();
                frmWork.AddRpt("R1");
                Call(frmWork, "tsbEdit_Click");
                FrmRptDetails frm = null;
                foreach (Form f in Application.OpenForms)
                    if (f is FrmRptDetails) frm = (FrmRptDetails)f;
                Application.DoEvents();
                Get<TextBox>(frm, "txt시공자").Text = "대한건설";

                // a report that fails its check keeps the list open too
                OnModal(frmMsg => Answer(frmMsg, DialogResult.OK));
                // Closing the list first closes its open report, whose check fails for the empty
                // pipe number, so both windows stay open.
                frmWork.Close();
                Assert.False(frmWork.IsDisposed || frm.IsDisposed);

                // 새 프로젝트/기존 프로젝트 열기 close all windows
                frm.txt관로번호.Text = "PIPE-1";
                Utility.CloseAllMdiChild(frmMain);
                Assert.True(frmWork.IsDisposed && frm.IsDisposed);
            }

            DataRow row = Saved("보고서정보").Rows[0];
            Assert.Equal(new object[] { "PIPE-1", "대한건설" }, new object[] { row["관로번호"], row["시공자"] });
        }
    }
}
