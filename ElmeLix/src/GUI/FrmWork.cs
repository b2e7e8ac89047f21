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
    /// 작업: the reports of one project (DgvRpt) and the defects of the selected report (DgvDefect).
    /// FrmRptDetails, FrmRptNew and FrmDefect work on the tables behind these grids; this form
    /// writes both tables to the project file when one of them closes and when a report is added.
    /// </summary>
    public partial class FrmWork : Form
    {
        /// <summary>
        /// 사업코드 of the project shown
        /// </summary>
        private string m_FKCode = string.Empty;

        private XDataGrid m_dgvRpt;
        private XDataGrid m_dgvDefect;

        public FrmWork(string sFKCode)
        {
            m_FKCode = sFKCode;
            InitializeComponent();
            Text = ResStrTxt.Work + " - " + sFKCode;
            InitDgvRpt();
        }

        public string FKCode
        {
            get { return m_FKCode; }
        }

        public XDataGrid DgvRpt
        {
            get { return m_dgvRpt; }
        }

        public XDataGrid DgvDefect
        {
            get { return m_dgvDefect; }
        }

        private DataTable DtRpt
        {
            get { return ((DataView)m_dgvRpt.DataSource).Table; }
        }

        private static string EscapeSql(string sValue)
        {
            return sValue == null ? string.Empty : sValue.Replace("'", "''");
        }

        private void InitDgvRpt()
        {
            m_dgvDefect = new XDataGrid("이상정보", DBHelper.dicColsString["이상정보"], " ORDER BY UID ASC", DBHelper.PKColPosDefect, "", false, false, false, XDataGrid.DataSourceType.OLE);
            m_dgvDefect.AddUserControlColumns();
            m_dgvDefect.SetAllColReadOnly();
            m_dgvDefect.SetColVisible("UID", false);
            splitContainer1.Panel2.Controls.Add(m_dgvDefect);

            m_dgvRpt = new XDataGrid("보고서정보", DBHelper.dicColsString["보고서정보"], " ORDER BY UID ASC", DBHelper.PKColPosRpt, m_FKCode, false, false, false, XDataGrid.DataSourceType.OLE);
            // The query tail takes no parameters, so the other projects' reports are dropped here;
            // Remove on an unchanged row leaves nothing behind for SaveData.
            foreach (DataRow row in DtRpt.Select("사업코드<>'" + EscapeSql(m_FKCode) + "'"))
                DtRpt.Rows.Remove(row);
            m_dgvRpt.AddUserControlColumns();
            m_dgvRpt.SetAllColReadOnly();
            m_dgvRpt.SetColVisible("UID", false);
            // FrmRptDetails takes the table's last row as the newest report: keep the table order
            foreach (DataGridViewColumn col in m_dgvRpt.Columns)
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_dgvRpt.SelectionChanged += new EventHandler(m_dgvRpt_SelectionChanged);
            m_dgvRpt.CellDoubleClick += new DataGridViewCellEventHandler(m_dgvRpt_CellDoubleClick);
            splitContainer1.Panel1.Controls.Add(m_dgvRpt);
            ShowDefects();
        }

        /// <summary>
        /// Points DgvDefect at the defects of the selected report, at once: FrmRptDetails reads
        /// DgvDefect.DataSource right after it selects a report in DgvRpt.
        /// </summary>
        private void ShowDefects()
        {
            string sPKCode = SelectedRpt();
            m_dgvDefect.DataSource = new DataView(((DataView)m_dgvDefect.DataSource).Table, "보고서번호='" + EscapeSql(sPKCode) + "'", "", DataViewRowState.CurrentRows);
            m_dgvDefect.FKCode = sPKCode;
        }

        /// <summary>
        /// 보고서번호 of the selected report, or "".
        /// </summary>
        private string SelectedRpt()
        {
            if (m_dgvRpt.SelectedRows.Count == 0) return string.Empty;
            return m_dgvRpt.SelectedRows[0].Cells["보고서번호"].Value.ToString();
        }

        public void AddRpt(string sReportNo)
        {
            // 사업코드 comes from the column default (this project)
            DataRow row = DtRpt.NewRow();
            row["보고서번호"] = sReportNo;
            // NOT NULL, and ExecuteQueryTable gives Double columns no default
            row["시작맨홀위도"] = 0;
            row["시작맨홀경도"] = 0;
            row["하류맨홀위도"] = 0;
            row["하류맨홀경도"] = 0;
            DtRpt.Rows.Add(row);
            // Saved at once, so that the file-wide check of the next new number sees it
            SaveRpt();

            // Saving resets the grid to its current row: the new report becomes the current one
            DataGridViewRow dgvRow = m_dgvRpt.Rows[m_dgvRpt.Rows.Count - 1];
            m_dgvRpt.ClearSelection();
            m_dgvRpt.CurrentCell = dgvRow.Cells["보고서번호"];
            dgvRow.Selected = true;
        }

        private void SaveRpt()
        {
            OleGate gate = OleGate.Instance(Constant.Provider, Constant.DataSource);
            gate.SaveData("보고서정보", DBHelper.dicColsString["보고서정보"], "", DtRpt);
            gate.SaveData("이상정보", DBHelper.dicColsString["이상정보"], "", ((DataView)m_dgvDefect.DataSource).Table);
        }

        /// <summary>
        /// 보고서번호 is unique across the file, as FrmRptDetails checks it.
        /// </summary>
        private static bool IsRptExist(string sReportNo)
        {
            using (OleDbConnection conn = new OleDbConnection(OleMgr.Instance.CreateDBConnString(Constant.Provider, Constant.DataSource)))
            {
                OleDbCommand cmd = new OleDbCommand(DBHelper.dicCountQuery[DBHelper.TableRpt], conn);
                DBHelper.GetCmdParams(DBHelper.TableRpt, DBHelper.PKColNameRpt, sReportNo, cmd);
                conn.Open();
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }

        private void ShowFrmRptDetails(FormMode mode)
        {
            string sPKCode = SelectedRpt();
            if (sPKCode.Length == 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.");
                return;
            }

            // Not modal: the stills of 오토파인더, another MDI child, are dragged onto its defect grid
            FrmRptDetails frm = new FrmRptDetails(this);
            frm.FKCode = m_FKCode;
            frm.PKCode = sPKCode;
            frm.formMode = mode;
            frm.MdiParent = MdiParent;
            frm.FormClosed += delegate { SaveRpt(); };
            // It saves through this form's tables, so it closes first; a report that fails its
            // check keeps both open
            FormClosing += delegate(object sender, FormClosingEventArgs e) { frm.Close(); e.Cancel |= !frm.IsDisposed; };
            frm.Show();
        }

        private void m_dgvRpt_SelectionChanged(object sender, EventArgs e)
        {
            // Not while the grids let go of their views as the form is disposed
            if (!Disposing) ShowDefects();
        }

        private void m_dgvRpt_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) ShowFrmRptDetails(FormMode.Edit);
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            FrmRptNew frm = new FrmRptNew(this);
            if (frm.ShowDialog() != DialogResult.OK) return;

            if (frm.ReportNo.Length == 0)
            {
                MessageBox.Show("존재하지 않는 보고서 번호입니다. 새로 생성 해 주세요.", "확인");
                return;
            }
            if (IsRptExist(frm.ReportNo))
            {
                MessageBox.Show("동일한 보고서번호가 존재합니다. 모든 사업정보내의 보고서번호는 고유해야 합니다", "확인");
                return;
            }

            AddRpt(frm.ReportNo);
            ShowFrmRptDetails(FormMode.Add);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            ShowFrmRptDetails(FormMode.Edit);
        }

        private void tsbDefect_Click(object sender, EventArgs e)
        {
            string sPKCode = SelectedRpt();
            if (sPKCode.Length == 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.");
                return;
            }

            FrmDefect frm = new FrmDefect(this, (DataView)m_dgvDefect.DataSource);
            frm.FKCode = sPKCode;
            frm.ShowDialog();
            frm.Dispose();
            SaveRpt();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            FrmPrintDgv frm = new FrmPrintDgv(m_dgvRpt);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsbHelper_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL(Helper.Rpt);
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
