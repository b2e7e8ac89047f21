using System;
using System.Data;
using System.Windows.Forms;

using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.Apps;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 코드 관리 (발주처 관리): adds, changes and deletes the rows of the XmlData code table sTable in
    /// a grid; 저장 writes the table back to its XML file.
    /// </summary>
    public partial class FrmXMLCode : Form
    {
        private string m_sTable = null;
        private DataTable m_dtCode = null;

        public FrmXMLCode(FrmMain parent, string sTable)
        {
            m_sTable = sTable;
            InitializeComponent();
        }

        private void FrmXMLCode_Load(object sender, EventArgs e)
        {
            this.Text = m_sTable + " 관리";
            m_dtCode = XmlData.Instance.ExecuteQueryTable(m_sTable);
            dgvCode.DataSource = m_dtCode;
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            DataRow dr = m_dtCode.NewRow();
            m_dtCode.Rows.Add(dr);

            // 새 행의 첫 칸을 바로 편집 (정렬된 목록에서는 맨 끝이 아닐 수 있음)
            foreach (DataGridViewRow row in dgvCode.Rows)
            {
                if (((DataRowView)row.DataBoundItem).Row == dr) dgvCode.CurrentCell = row.Cells[0];
            }
            dgvCode.BeginEdit(true);
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            dgvCode.EndEdit();
            foreach (DataGridViewRow row in dgvCode.SelectedRows)
            {
                ((DataRowView)row.DataBoundItem).Row.Delete();
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            dgvCode.EndEdit();
            this.BindingContext[m_dtCode].EndCurrentEdit();

            XmlData.Instance.SaveData(m_sTable);
            m_dtCode.AcceptChanges();
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL(Helper.XMLCode);
        }

        /// <summary>
        /// Edits that were not saved are dropped, so the shared table stays as its file is.
        /// </summary>
        private void FrmXMLCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_dtCode != null) m_dtCode.RejectChanges();
        }
    }
}
