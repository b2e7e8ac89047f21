/*
 * Shows the project rows of the 사업정보 table in a read-only grid and hosts the toolbar actions on
 * them. Add and edit open FrmBizDetails over the grid's own DataTable, then save that table back
 * to the project file, and a changed project code is carried over to its report rows. Delete
 * removes the project's anomaly rows, then its report rows, then the project row, after closing
 * any open report window for that code. Report windows are MDI children of the parent form and are
 * matched to a project by their FKCode.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Control;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 공사(사업) 목록: the 사업정보 rows of the open project file. FrmBizDetails edits only the table
    /// it is handed, so this form writes the table to the file after each add, edit or delete.
    /// </summary>
    public partial class FrmBiz : Form
    {
        /// <summary>
        /// The MDI parent whose MdiChildren are searched for report windows and which owns each new
        /// one.
        /// </summary>
        private FrmMain m_parent = null;
        private XDataGrid m_dgvBiz;

        public FrmBiz(FrmMain parent)
        {
            m_parent = parent;
            InitializeComponent();
            // Must follow InitializeComponent, since the grid is added to panel1, which
            // InitializeComponent creates.
            InitDgvBiz();
        }

        private DataTable DtBiz
        {
            // The cast requires the grid's DataSource to be a DataView; the table behind it is the
            // one FrmBizDetails edits, row.Delete changes and SaveBiz writes.
            get { return ((DataView)m_dgvBiz.DataSource).Table; }
        }

        private void InitDgvBiz()
        {
            m_dgvBiz = new XDataGrid("사업정보", DBHelper.dicColsString["사업정보"], " ORDER BY UID ASC", DBHelper.PKColPosBiz, "", false, false, false, XDataGrid.DataSourceType.OLE);
            m_dgvBiz.AddUserControlColumns();
            m_dgvBiz.SetAllColReadOnly();
            m_dgvBiz.SetColVisible("UID", false);
            // With one selected row at most, SelectedRows[0] in SelectedBiz is the whole
            // selection.
            m_dgvBiz.MultiSelect = false;
            m_dgvBiz.CellDoubleClick += new DataGridViewCellEventHandler(m_dgvBiz_CellDoubleClick);
            panel1.Controls.Add(m_dgvBiz);
        }

        /// <summary>
        /// The row of the selected project, or null.
        /// </summary>
        private DataRow SelectedBiz()
        {
            if (m_dgvBiz.SelectedRows.Count == 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.");
                return null;
            }
            // DataBoundItem is a DataRowView over the bound DataView; Row gives the underlying
            // table row.
            return ((DataRowView)m_dgvBiz.SelectedRows[0].DataBoundItem).Row;
        }

        public void ShowFrmBizDetails(FormMode mode)
        {
            DataRow row = null;
            string sPKCode = null;
            if (mode == FormMode.Edit)
            {
                row = SelectedBiz();
                if (row == null) return;
                // Holds the code from before the dialog; the same row object may hold a new code
                // afterwards.
                sPKCode = row["사업코드"].ToString();
            }

            FrmBizDetails frm = new FrmBizDetails(DtBiz);
            frm.formMode = mode;
            frm.PKCode = sPKCode;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Saved on OK in both modes; in add mode row stays null, so the code comparison
                // below is skipped.
                SaveBiz();
                // 사업코드가 바뀌면 그 사업의 보고서도 새 코드를 따라간다
                if (row != null && row["사업코드"].ToString() != sPKCode)
                {
                    // Closed because the open window still carries the old code and would no
                    // longer be matched; e.g. A01 renamed to A02 closes the A01 window, then
                    // report rows with A01 get A02.
                    CloseFrmWork(sPKCode);
                    ExecuteNonQuery("UPDATE 보고서정보 SET 사업코드=? WHERE 사업코드=?", row["사업코드"].ToString(), sPKCode);
                }
            }
            // ShowDialog does not dispose the form on close, so it is disposed here on every path.
            frm.Dispose();
        }

        private void SaveBiz()
        {
            OleGate.Instance(Constant.Provider, Constant.DataSource).SaveData("사업정보", DBHelper.dicColsString["사업정보"], "", DtBiz);
        }

        /// <summary>
        /// Runs one statement on the project file; values bind to its ? markers in order.
        /// </summary>
        private static void ExecuteNonQuery(string sQuery, params object[] values)
        {
            // Opens a new connection for each statement and closes it when the using block ends,
            // even on an exception.
            using (OleDbConnection conn = new OleDbConnection(OleMgr.Instance.CreateDBConnString(Constant.Provider, Constant.DataSource)))
            {
                OleDbCommand cmd = new OleDbCommand(sQuery, conn);
                foreach (object value in values)
                    cmd.Parameters.Add(new OleDbParameter("?", value));
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private FrmWork FindFrmWork(string sPKCode)
        {
            foreach (Form form in m_parent.MdiChildren)
            {
                FrmWork frm = form as FrmWork;
                if (frm != null && frm.FKCode == sPKCode) return frm;
            }
            return null;
        }

        private void CloseFrmWork(string sPKCode)
        {
            FrmWork frm = FindFrmWork(sPKCode);
            if (frm != null) frm.Close();
        }

        private void DeleteBiz()
        {
            DataRow row = SelectedBiz();
            if (row == null) return;
            string sPKCode = row["사업코드"].ToString();
            if (MessageBox.Show("[" + sPKCode + "] 사업과 그 보고서, 이상정보를 모두 삭제하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            CloseFrmWork(sPKCode);
            // Anomaly rows go first because the subquery finds them through report rows that are
            // deleted next.
            ExecuteNonQuery("DELETE FROM 이상정보 WHERE 보고서번호 IN (SELECT 보고서번호 FROM 보고서정보 WHERE 사업코드=?)", sPKCode);
            ExecuteNonQuery("DELETE FROM 보고서정보 WHERE 사업코드=?", sPKCode);
            // Only marks the row deleted in the table; SaveBiz then writes the change to the file.
            row.Delete();
            SaveBiz();
        }

        /// <summary>
        /// The reports of the selected project, one window a project.
        /// </summary>
        private void ShowFrmWork()
        {
            DataRow row = SelectedBiz();
            if (row == null) return;
            string sPKCode = row["사업코드"].ToString();

            FrmWork frm = FindFrmWork(sPKCode);
            if (frm != null)
            {
                // Reuses the project's open window instead of opening a second one.
                frm.Activate();
                return;
            }
            frm = new FrmWork(sPKCode);
            frm.MdiParent = m_parent;
            frm.Show();
        }

        private void m_dgvBiz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, which is ignored.
            if (e.RowIndex >= 0) ShowFrmWork();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            ShowFrmBizDetails(FormMode.Add);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            ShowFrmBizDetails(FormMode.Edit);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            DeleteBiz();
        }

        private void tsbWork_Click(object sender, EventArgs e)
        {
            ShowFrmWork();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FrmPrintDgv frm = new FrmPrintDgv(m_dgvBiz);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsbHelper_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL(Helper.Biz);
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
