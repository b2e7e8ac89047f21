/*
 * Asks for a new report number, pre-filled with the number in the last row of the parent's report
 * table; the caller reads ReportNo after an OK result.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public partial class FrmRptNew : Form
    {
        private Form m_parent = null;
        private string m_reportNo = null;

        public string ReportNo
        {
            get { return m_reportNo; }
            set { m_reportNo = value; }
        }

        public FrmRptNew(Form parent)
        {
            m_parent = parent;
            InitializeComponent();
        }

        private void FrmRptNew_Load(object sender, EventArgs e)
        {
            // The parent decides where the last number comes from. FrmRptDetails supplies a table
            // directly, while FrmWork's grid must be bound to a DataView, or the cast throws. The
            // last row is taken from the underlying table, not from the view's sort order.
            if (m_parent is FrmRptDetails)
            {
                DataTable dtRpt = ((FrmRptDetails)m_parent).DtRpt;
                if (dtRpt.Rows.Count > 0)
                    txtRptNo.Text = dtRpt.Rows[dtRpt.Rows.Count - 1]["보고서번호"].ToString();
            }
            else if (m_parent is FrmWork)
            {
                DataTable table = ((DataView)((FrmWork)m_parent).DgvRpt.DataSource).Table;
                if (table.Rows.Count > 0)
                    txtRptNo.Text = table.Rows[table.Rows.Count - 1]["보고서번호"].ToString();
            }
            // MaxLength limits typing only; a longer pre-filled number stays as it is.
            txtRptNo.MaxLength = 30;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_reportNo = txtRptNo.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // ReportNo keeps its earlier value, null unless the caller set it.
            this.Close();
        }

        private void txtRptNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the box acts as OK; marking the key handled stops the text box from
            // processing it.
            if (e.KeyChar == '\r')
            {
                this.btnOK_Click(this, null);
                e.Handled = true;
            }
        }
    }
}
