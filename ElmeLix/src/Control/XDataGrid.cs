using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using fenriza.daolib.core;
using ElmeLix.Common;
using ElmeLix.Data;

namespace ElmeLix.Control
{
    // Grid events: the column and row index of the cell, in grid positions
    public delegate void CellValueChangedHandler(int nCol, int nRow);
    public delegate void LinkClickedHandler(int nCol, int nRow);
    public delegate void MouseUpEventHandler(int nCol, int nRow);

    /// <summary>
    /// Grid over one table of the project file. It loads the table at creation and shows it
    /// through a DataView (DataSource), which a caller may replace with another view of the same
    /// table. With the check column ("선택") in front, grid column n is table column n-1.
    /// The columns before the key position are the foreign key: FKCode becomes their default,
    /// so rows added straight into the DataTable belong to that parent.
    /// </summary>
    public class XDataGrid : DataGridView
    {
        public enum DataSourceType
        {
            OLE
        }

        private string m_sTable;
        private int m_nPKColPos;
        private string m_sFKCode;
        private bool m_bSelColumn;

        public event CellValueChangedHandler cellValueChangedEvent;
        public event LinkClickedHandler linkClickedEvent;
        public event MouseUpEventHandler mouseUpEvent;

        /// <param name="sTable">테이블명</param>
        /// <param name="sColumns">DBHelper.dicColsString[sTable]</param>
        /// <param name="sCondition">WHERE/ORDER BY tail, or ""</param>
        /// <param name="nPKColPos">position of the key column; the columns before it are the foreign key</param>
        /// <param name="sFKCode">foreign key of the loaded rows, or ""</param>
        /// <param name="bAllowAdd">the grid offers a row for new entries</param>
        /// <param name="bSelColumn">a check column ("선택") goes in front of the table columns</param>
        /// <param name="bAllowDelete">the Delete key deletes the selected rows</param>
        public XDataGrid(string sTable, string sColumns, string sCondition, int nPKColPos, string sFKCode,
            bool bAllowAdd, bool bSelColumn, bool bAllowDelete, DataSourceType dsType)
        {
            m_sTable = sTable;
            m_nPKColPos = nPKColPos;
            m_sFKCode = sFKCode;
            m_bSelColumn = bSelColumn;

            Dock = DockStyle.Fill;
            AutoGenerateColumns = false;
            AllowUserToAddRows = bAllowAdd;
            AllowUserToDeleteRows = bAllowDelete;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            DataTable dt = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable(sTable, sColumns, sCondition, nPKColPos, sFKCode);
            DataSource = dt.DefaultView;
        }

        /// <summary>
        /// Grid position of the key column.
        /// </summary>
        public int PKColumnPos
        {
            get { return m_bSelColumn ? m_nPKColPos + 1 : m_nPKColPos; }
        }

        /// <summary>
        /// Foreign key of the rows shown: the default of the foreign-key columns, and filled into
        /// rows that lack it.
        /// </summary>
        public string FKCode
        {
            set
            {
                m_sFKCode = value;
                DataTable dt = GridTable;
                for (int i = 0; i < m_nPKColPos; i++)
                    dt.Columns[i].DefaultValue = value;
                FillFKCode(dt);
            }
        }

        private DataTable GridTable
        {
            get
            {
                DataView dv = DataSource as DataView;
                return dv != null ? dv.Table : (DataTable)DataSource;
            }
        }

        private void FillFKCode(DataTable dt)
        {
            if (string.IsNullOrEmpty(m_sFKCode)) return;

            for (int i = 0; i < m_nPKColPos; i++)
            {
                DataColumn dc = dt.Columns[i];
                // ExecuteQueryTable makes the foreign key read-only
                bool bReadOnly = dc.ReadOnly;
                dc.ReadOnly = false;
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted && dr[dc].ToString().Length == 0)
                        dr[dc] = m_sFKCode;
                }
                dc.ReadOnly = bReadOnly;
            }
        }

        /// <summary>
        /// Makes the grid's columns: the check column when asked, then one per table column.
        /// </summary>
        public void AddUserControlColumns()
        {
            Columns.Clear();

            if (m_bSelColumn)
            {
                DataGridViewCheckBoxColumn colSel = new DataGridViewCheckBoxColumn();
                colSel.Name = DBHelper.ColNameSel;
                colSel.HeaderText = DBHelper.ColNameSel;
                colSel.Width = 40;
                Columns.Add(colSel);
            }

            foreach (DataColumn dc in GridTable.Columns)
            {
                DataGridViewColumn col;
                if (dc.DataType == typeof(byte[]))
                    col = new DataGridViewImageColumn();
                else if (m_sTable == DBHelper.TableDefect && (dc.ColumnName == "등급" || dc.ColumnName == "이상항목"))
                    col = NewRuleColumn(dc.ColumnName);
                else
                    col = new DataGridViewTextBoxColumn();
                col.Name = dc.ColumnName;
                col.HeaderText = dc.ColumnName;
                col.DataPropertyName = dc.ColumnName;
                Columns.Add(col);
            }
        }

        /// <summary>
        /// 등급 and 이상항목 of a defect are chosen from the rules of the XML table 이상항목: its
        /// items, and its score columns (one a grade).
        /// </summary>
        private static DataGridViewComboBoxColumn NewRuleColumn(string sColName)
        {
            DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
            DataTable dtRule = XmlData.Instance.ExecuteQueryTable("이상항목");
            if (dtRule == null) return col;
            if (sColName == "이상항목")
            {
                foreach (DataRow dr in dtRule.Rows)
                    col.Items.Add(dr["이상항목"].ToString());
            }
            else
            {
                foreach (DataColumn dc in dtRule.Columns)
                    if (dc.DataType != typeof(string)) col.Items.Add(dc.ColumnName);
            }
            return col;
        }

        /// <summary>
        /// Shows column nCol as links (linkClickedEvent); sText, when given, is shown instead of
        /// the values.
        /// </summary>
        public void ChangeToLinkColumn(int nCol, string sText)
        {
            DataGridViewColumn colOld = Columns[nCol];
            DataGridViewLinkColumn colLink = new DataGridViewLinkColumn();
            colLink.Name = colOld.Name;
            colLink.HeaderText = colOld.HeaderText;
            colLink.DataPropertyName = colOld.DataPropertyName;
            if (sText != null)
            {
                colLink.Text = sText;
                colLink.UseColumnTextForLinkValue = true;
            }
            Columns.RemoveAt(nCol);
            Columns.Insert(nCol, colLink);
        }

        public void SetColVisible(int nCol, bool bVisible)
        {
            Columns[nCol].Visible = bVisible;
        }

        public void SetColVisible(string sColName, bool bVisible)
        {
            Columns[sColName].Visible = bVisible;
        }

        public void SetColBgColor(int nCol, Color color)
        {
            Columns[nCol].DefaultCellStyle.BackColor = color;
        }

        /// <summary>
        /// A list column (등급, 이상항목) is never typed into: it stays open to choosing from its list.
        /// </summary>
        public void SetColReadOnly(int nCol, bool bReadOnly)
        {
            if (Columns[nCol] is DataGridViewComboBoxColumn) return;
            Columns[nCol].ReadOnly = bReadOnly;
        }

        public void SetColFill(int nCol)
        {
            Columns[nCol].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        public void SetAllColReadOnly()
        {
            foreach (DataGridViewColumn col in Columns)
                col.ReadOnly = true;
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of the grid's table to the project file.
        /// </summary>
        public void SaveGridData()
        {
            // Ends the edit of the current cell and row, so that they are among the changes
            EndEdit();
            if (BindingContext != null)
                BindingContext[DataSource].EndCurrentEdit();

            DataTable dt = GridTable;
            FillFKCode(dt);
            OleGate.Instance(Constant.Provider, Constant.DataSource).SaveData(m_sTable, DBHelper.dicColsString[m_sTable], "", dt);
        }

        protected override void Dispose(bool disposing)
        {
            // Mono: a disposed grid left bound to a shared view keeps the grids bound after it
            // from hearing of the rows deleted there
            if (disposing) DataSource = null;
            base.Dispose(disposing);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && cellValueChangedEvent != null)
                cellValueChangedEvent(e.ColumnIndex, e.RowIndex);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // A defect without a picture (DBNull) shows an empty cell; Mono's image column would
            // otherwise throw while painting it
            if (e.Value == DBNull.Value && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                e.Value = null;
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // A 등급 or 이상항목 that is not in the lists (a project made elsewhere) is left as it is
            base.OnDataError(false, e);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewLinkColumn && linkClickedEvent != null)
                linkClickedEvent(e.ColumnIndex, e.RowIndex);
        }

        protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseUp(e);
            // The right button asks for the caller's context menu
            if (e.Button == MouseButtons.Right && mouseUpEvent != null)
                mouseUpEvent(e.ColumnIndex, e.RowIndex);
        }
    }
}
