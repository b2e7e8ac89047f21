/*
 * Lists the XmlData tables in the drop-down when the form loads and binds the grid to the table
 * picked. Add and delete change that bound DataTable; save first pushes any pending grid edit into
 * it, then writes the table to its file.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ElmeLix.Data;

namespace ElmeLix.GUI
{
    /// <summary>
    /// XML 편집기: picks one of the XmlData tables, adds, changes and deletes its rows in a grid
    /// and saves it to its file.
    /// </summary>
    public partial class FrmXML : Form
    {
        public FrmXML()
        {
            InitializeComponent();
        }

        private void FrmXML_Load(object sender, EventArgs e)
        {
            foreach (string sTable in XmlData.Instance.DicData.Keys)
            {
                tscboTable.Items.Add(sTable);
            }
        }

        private void tscboTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvXML.DataSource = XmlData.Instance.ExecuteQueryTable(tscboTable.Text);
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // DataSource stays null until a table is picked from the drop-down.
            if (dgvXML.DataSource == null) return;

            DataTable dt = (DataTable)dgvXML.DataSource;
            dt.Rows.Add(dt.NewRow());
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // Delete removes a newly added row outright and marks other rows deleted, which hides
            // them from the grid.
            foreach (DataGridViewRow row in dgvXML.SelectedRows)
            {
                ((DataRowView)row.DataBoundItem).Row.Delete();
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            if (tscboTable.Text.Length == 0) return;

            // Commits the open cell edit and then the current row's edit, so SaveData sees the
            // typed values.
            dgvXML.EndEdit();
            this.BindingContext[dgvXML.DataSource].EndCurrentEdit();
            XmlData.Instance.SaveData(tscboTable.Text);
            XmlData.Instance.ExecuteQueryTable(tscboTable.Text).AcceptChanges();
        }
    }
}
