using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElmeLix.Control
{
    /// <summary>
    /// ComboBox bound to a table whose drop-down list shows each row's first MaxColCnt columns
    /// side by side; the edit part shows the DisplayMember as usual. Set DrawMode to
    /// OwnerDrawFixed or OwnerDrawVariable for the columns to be drawn.
    /// </summary>
    public class MultiComboBox : ComboBox
    {
        private int m_nMaxColCnt = 1;
        private int[] m_nColWidths = new int[0];

        /// <summary>
        /// The most columns shown in the drop-down list.
        /// </summary>
        public int MaxColCnt
        {
            get { return m_nMaxColCnt; }
            set { m_nMaxColCnt = value; }
        }

        private int ColCnt(DataRowView drv)
        {
            return Math.Min(m_nMaxColCnt, drv.Row.Table.Columns.Count);
        }

        /// <summary>
        /// Each column as wide as its widest text, and the list as wide as the columns.
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            m_nColWidths = new int[0];
            if (Items.Count > 0 && Items[0] is DataRowView)
            {
                int nCols = ColCnt((DataRowView)Items[0]);
                m_nColWidths = new int[nCols];
                foreach (object item in Items)
                {
                    DataRowView drv = (DataRowView)item;
                    for (int i = 0; i < nCols; i++)
                    {
                        int nWidth = TextRenderer.MeasureText(drv[i].ToString(), Font).Width + 4;
                        if (nWidth > m_nColWidths[i]) m_nColWidths[i] = nWidth;
                    }
                }
                int nTotal = SystemInformation.VerticalScrollBarWidth;
                foreach (int nWidth in m_nColWidths) nTotal += nWidth;
                DropDownWidth = Math.Max(Width, nTotal);
            }
            base.OnDropDown(e);
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = ItemHeight;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object item = Items[e.Index];
                DataRowView drv = item as DataRowView;
                bool bEdit = (e.State & DrawItemState.ComboBoxEdit) != 0;
                Color clrFore = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;

                if (drv == null || bEdit || m_nColWidths.Length == 0)
                {
                    TextRenderer.DrawText(e.Graphics, GetItemText(item), Font, e.Bounds, clrFore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
                else
                {
                    int nLeft = e.Bounds.Left;
                    for (int i = 0; i < m_nColWidths.Length && i < ColCnt(drv); i++)
                    {
                        Rectangle rc = new Rectangle(nLeft, e.Bounds.Top, m_nColWidths[i], e.Bounds.Height);
                        TextRenderer.DrawText(e.Graphics, drv[i].ToString(), Font, rc, clrFore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        if (i > 0)
                            e.Graphics.DrawLine(SystemPens.ControlDark, nLeft - 1, e.Bounds.Top, nLeft - 1, e.Bounds.Bottom);
                        nLeft += m_nColWidths[i];
                    }
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
