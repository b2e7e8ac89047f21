/*
 * Prints the rows of a DataGridView as a table through a print preview, using only the columns the
 * user ticks. Loading the form builds portrait A4 page settings, a default font and a check list
 * of every column header. The print button creates a fresh PrintDocument and attaches two
 * handlers. printDoc_BeginPrint resets all paging state and sums the widths of the selected
 * columns. printDoc_PrintPage lays out the columns on the first page, then draws a header row and
 * as many data rows as fit on each page. Columns are matched by header text throughout, so two
 * columns with the same header are selected or skipped together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ElmeLix.Apps;

namespace ElmeLix.GUI
{
    public partial class FrmPrintDgv : Form
    {
        /// <summary>
        /// Replaced by a new document on every print click, so handlers attached to an earlier
        /// document never fire again.
        /// </summary>
        PrintDocument m_printDoc = new PrintDocument();
        private DataGridView m_dgvData = null;
        /// <summary>
        /// Shared by reference with the printer and page setup dialogs and with each new print
        /// document, so choices made in those dialogs carry into the next print.
        /// </summary>
        private PrinterSettings m_printerSettings = null;
        private PageSettings m_pageSettings = null;
        private StringFormat m_sfPrint = null;
        private Font m_fontPrint = null;
        private Color m_clrPrint = Color.Black;

        /// <summary>
        /// Drawn above the table on every page; it is taken from the title box each time printing
        /// begins.
        /// </summary>
        private string m_strPrintTitle = null;
        private List<string> m_arAllCols = new List<string>();
        /// <summary>
        /// Header texts of the ticked columns, refreshed at the start of each print run.
        /// </summary>
        private List<string> m_arSelCols = new List<string>();
        /// <summary>
        /// Left edge, width and column type for each selected column, in grid column order. They
        /// are filled on the first page and read by position, so every loop that indexes them must
        /// walk the grid columns in the same order with the same header filter.
        /// </summary>
        private ArrayList m_arCellLeft = new ArrayList();
        private ArrayList m_arCellWidth = new ArrayList();
        private ArrayList m_arColsType = new ArrayList();
        /// <summary>
        /// Sum of the grid widths of the selected columns, used to scale them to the printable
        /// width.
        /// </summary>
        private int m_nTotalWidth = 0;
        /// <summary>
        /// One measured height shared by the header row and every data row.
        /// </summary>
        private int m_nHeaderHeight = 0, m_nCellHeight = 0;
        /// <summary>
        /// Paging state kept across PrintPage calls: the row to draw next and the zero-based page
        /// number.
        /// </summary>
        private int m_nCurRow = 0, m_nCurPage = 0;
        /// <summary>
        /// Counted on the first page only; the footer uses it to estimate the total page count.
        /// </summary>
        private int m_nRowsNumPerPage = 0;
        /// <summary>
        /// Set when the next loop pass must start by drawing the page header and the column
        /// headers.
        /// </summary>
        private bool m_bNewPage = true;
       
        public FrmPrintDgv(DataGridView dgvData)
        {
            InitializeComponent();
            m_dgvData = dgvData;
        }

        private void FrmPrintDgv_Load(object sender, EventArgs e)
        {
            InitPrint();
            InitVals();
            InitControls();
        }

        private void InitPrint()
        {
            // A new PrinterSettings starts on the default printer. The loop picks the paper named
            // "A4" if that printer lists one; otherwise the default paper stays.
            m_printerSettings = new PrinterSettings();
            m_pageSettings = new PageSettings();
            m_pageSettings.PrinterSettings = m_printerSettings;
            m_pageSettings.Landscape = false;

            for (int i = 0; i < m_printerSettings.PaperSizes.Count; i++)
            {
                if (m_printerSettings.PaperSizes[i].PaperName == "A4")
                {
                    m_pageSettings.PaperSize = m_printerSettings.PaperSizes[i];
                    break;
                }
            }

            ///////////////////// Set Margin ////////////////////////////////
            float leftMargin, rightMargin, topMargin, bottomMargin;
            leftMargin = 15; rightMargin = 15; topMargin = 12.7f; bottomMargin = 12.7f;
            // Margins are kept in hundredths of an inch, so each millimetre value is converted to
            // inches, multiplied by 100 and rounded.
            m_pageSettings.Margins.Left = Convert.ToInt32(UnitConverter.MillimeterToInch(leftMargin) * 100D);
            m_pageSettings.Margins.Right = Convert.ToInt32(UnitConverter.MillimeterToInch(rightMargin) * 100D);
            m_pageSettings.Margins.Top = Convert.ToInt32(UnitConverter.MillimeterToInch(topMargin) * 100D);
            m_pageSettings.Margins.Bottom = Convert.ToInt32(UnitConverter.MillimeterToInch(bottomMargin) * 100D);
        }

        private void InitVals()
        {
            m_arAllCols.Clear();
            // These header texts become the check list items and the keys by which the selection
            // is matched when printing.
            foreach (DataGridViewColumn col in m_dgvData.Columns)
            {
                m_arAllCols.Add(col.HeaderText);
            }

            m_fontPrint = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point);
            m_clrPrint = m_dgvData.ForeColor;
        }

        private void InitControls()
        {
            // The title comes from the bound table's name only when DataSource is a DataTable
            // itself; any other source leaves it empty.
            DataTable data = m_dgvData.DataSource as DataTable;
            if (data != null)
                m_strPrintTitle = data.TableName;
            else
                m_strPrintTitle = "";
            
            int nIndex;
            foreach (string strCol in m_arAllCols)
            {
                nIndex = chklColumn.Items.Add(strCol);
                // Every column starts ticked except the one headed "이상번호".
                if (strCol == "이상번호")                
                    chklColumn.SetItemChecked(nIndex, false);                
                else
                    chklColumn.SetItemChecked(nIndex, true);
            }
        }

        public List<string> GetSelectedColumns()
        {
            List<string> list = new List<string>();
            // CheckedItems follow list order, which matches the grid's column order because the
            // list was filled from the grid.
            foreach (var item in chklColumn.CheckedItems)
            {
                list.Add(item.ToString());
            }
            return list;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSetPrint_Click(object sender, EventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            // The dialog works on the shared settings object; its result is not checked.
            pd.PrinterSettings = m_printerSettings;
            pd.ShowDialog();
        }

        private void btnSetupPage_Click(object sender, EventArgs e)
        {
            PageSetupDialog psd = new PageSetupDialog();
            psd.EnableMetric = true;
            psd.PrinterSettings = m_printerSettings;
            psd.PageSettings = m_pageSettings;
            psd.ShowDialog();
        }

        private void btnSetFont_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.ShowColor = true;
            // Seeds the dialog with the current font and colour; both change only when the user
            // confirms with OK.
            fd.Font = m_fontPrint;
            fd.Color = m_clrPrint;
            if (fd.ShowDialog() != DialogResult.OK)
                return;

            m_fontPrint = fd.Font;
            m_clrPrint = fd.Color;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // A fresh document on each click keeps handlers from earlier clicks from being
                // attached twice.
                m_printDoc = new PrintDocument();
                if (m_printerSettings != null)
                    m_printDoc.PrinterSettings = m_printerSettings;
                if (m_pageSettings != null)
                    m_printDoc.DefaultPageSettings = m_pageSettings;

                PrintPreviewDialog ppdlg = new PrintPreviewDialog();
                ppdlg.StartPosition = FormStartPosition.CenterScreen;
                ppdlg.Width = 700; ppdlg.Height = 700;
                // Zoom 1 shows the preview at full size.
                ppdlg.PrintPreviewControl.Zoom = 1;

                ppdlg.Document = m_printDoc;

                // The preview renders the document, which raises BeginPrint and then PrintPage
                // once per page. Printing from the preview runs the document again, so BeginPrint
                // must reset all state.
                m_printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);

                if (ppdlg.ShowDialog() != DialogResult.OK)
                {
                    m_printDoc.BeginPrint -= new PrintEventHandler(printDoc_BeginPrint);
                    m_printDoc.PrintPage -= new PrintPageEventHandler(printDoc_PrintPage);
                    return;
                }
            }
            catch (Exception err)
            {
                // Errors from setting up or showing the preview are reported in a message box
                // rather than rethrown.
                System.Windows.Forms.MessageBox.Show(err.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
            }
        }

        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                // Text is left-aligned, centred vertically in its cell and cut with an ellipsis
                // when it does not fit the width.
                m_sfPrint = new StringFormat();
                m_sfPrint.Alignment = StringAlignment.Near;
                m_sfPrint.LineAlignment = StringAlignment.Center;
                m_sfPrint.Trimming = StringTrimming.EllipsisCharacter;

                // Every run must clear these lists and counters, because PrintPage appends to the
                // lists and builds the layout only while m_nCurPage is 0.
                m_arSelCols.Clear();
                m_arCellLeft.Clear();
                m_arCellWidth.Clear();
                m_arColsType.Clear();
                m_arSelCols = GetSelectedColumns();
                m_nRowsNumPerPage = 0;
                m_strPrintTitle = txtTitle.Text.Trim();
                m_nTotalWidth = 0;
                m_nHeaderHeight = m_nCellHeight = 0;
                m_nCurRow = 0;
                m_nCurPage = 0;
                m_bNewPage = true;

                // For example, selected columns 100 and 300 wide give a total of 400.
                foreach (DataGridViewColumn col in m_dgvData.Columns)
                {
                    if (!m_arSelCols.Contains(col.HeaderText))
                        continue;

                    m_nTotalWidth += col.Width;
                }
            }

            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
            }
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // With no data source nothing is drawn and HasMorePages stays false, so the run
                // ends after one blank page.
                if (m_dgvData.DataSource == null)
                    return;
                if (m_fontPrint == null)
                    m_fontPrint = m_dgvData.Font;

                int nLeft = e.MarginBounds.Left;
                int nTop = e.MarginBounds.Top;
                int nColWidth = 0;
                int nColCnt;

                ///////////////// Below code calulate Header Sizes and Cell Positions, Column Types
                if (m_nCurPage == 0)
                {
                    // Runs on the first page only; the lists then serve later pages of the same
                    // run. The width expression reduces to col.Width * MarginBounds.Width /
                    // m_nTotalWidth, floored. Widths 100 and 300 out of 400 on a 700-wide margin
                    // become 175 and 525, starting at Left and Left + 175.
                    foreach (DataGridViewColumn col in m_dgvData.Columns)
                    {
                        if (!m_arSelCols.Contains(col.HeaderText))
                            continue;

                        nColWidth = (int)System.Math.Floor((double)col.Width / m_nTotalWidth * m_nTotalWidth * ((double)e.MarginBounds.Width / m_nTotalWidth));
                        // The height is measured again for each column and overwritten, so the
                        // last selected column's header, wrapped to its width and padded by 11,
                        // sets the header and row height for the whole run.
                        m_nHeaderHeight = m_nCellHeight = (int)e.Graphics.MeasureString(col.HeaderText, m_fontPrint, nColWidth).Height + 11;

                        m_arCellLeft.Add(nLeft);
                        m_arCellWidth.Add(nColWidth);
                        m_arColsType.Add(col.GetType());
                        nLeft += nColWidth;
                    }
                }

                while(true)
                {
                    /////////////////// Draw Header
                    if (m_bNewPage)
                    {
                        // On a new page the column headers are drawn at the top margin on a light
                        // grey fill.
                        DrawPageHeader(e);  // Write Form Title and current date and time
                        nTop = e.MarginBounds.Top;
                        nColCnt = 0;
                        foreach (DataGridViewColumn col in m_dgvData.Columns)
                        {
                            if (!m_arSelCols.Contains(col.HeaderText))
                                continue;

                            e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)m_arCellLeft[nColCnt], nTop, (int)m_arCellWidth[nColCnt], m_nHeaderHeight));
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)m_arCellLeft[nColCnt], nTop, (int)m_arCellWidth[nColCnt], m_nHeaderHeight));
                            e.Graphics.DrawString(col.HeaderText, m_fontPrint, new SolidBrush(m_clrPrint), new Rectangle((int)m_arCellLeft[nColCnt], nTop, (int)m_arCellWidth[nColCnt], m_nHeaderHeight), m_sfPrint);
                            nColCnt++;
                        }
                        m_bNewPage = false;
                        nTop += m_nHeaderHeight;
                    }

                    /////////////////// Draw body
                    // With no rows only the header is printed
                    if (m_dgvData.RowCount == 0)
                        break;
                    // Draws row m_nCurRow at nTop, one cell per selected column, with nColCnt
                    // indexing the layout lists.
                    nColCnt = 0;
                    foreach (DataGridViewColumn col in m_dgvData.Columns)
                    {
                        if (!m_arSelCols.Contains(col.HeaderText))
                            continue;

                        // Column kinds are told apart by type name. An image cell is expected to
                        // hold a byte array, which is decoded and stretched to fill the cell; a
                        // null array leaves only the border.
                        if (col.GetType().Name == "DataGridViewImageColumn")
                        {
                            byte[] photoBytes = ((DataGridViewImageCell)m_dgvData[col.Index, m_nCurRow]).Value as byte[];      // 사진
                            if (photoBytes != null)
                            {
                                Image image = Image.FromStream(new MemoryStream(photoBytes));
                                e.Graphics.DrawImage(image, new Rectangle((int)m_arCellLeft[nColCnt], nTop, (int)m_arCellWidth[nColCnt], m_nCellHeight));
                            }
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)m_arCellLeft[nColCnt], nTop, (int)m_arCellWidth[nColCnt], m_nCellHeight));
                        }
                        else if (col.GetType().Name == "CalendarColumn")
                        {
                            string strText;
                            // DBNull prints as an empty cell; any other value must be a DateTime,
                            // shown in the culture's short date format.
                            if (m_dgvData[col.Index, m_nCurRow].Value is System.DBNull)
                                strText = "";
                            else
                                strText = ((DateTime)m_dgvData[col.Index, m_nCurRow].Value).ToShortDateString();
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)m_arCellLeft[nColCnt], nTop, (int) m_arCellWidth[nColCnt], m_nCellHeight));
                            e.Graphics.DrawString(strText, m_fontPrint, new SolidBrush(m_clrPrint), new Rectangle((int)m_arCellLeft[nColCnt], nTop, (int)m_arCellWidth[nColCnt], m_nCellHeight), m_sfPrint);
                        }
                        else
                        {
                            string strText;
                            if (m_dgvData[col.Index, m_nCurRow].Value is System.DBNull)
                                strText = "";
                            else
                                strText = m_dgvData[col.Index, m_nCurRow].Value.ToString().Trim();
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)m_arCellLeft[nColCnt], nTop, (int) m_arCellWidth[nColCnt], m_nCellHeight));
                            e.Graphics.DrawString(strText, m_fontPrint, new SolidBrush(m_clrPrint), new Rectangle((int)m_arCellLeft[nColCnt], nTop, (int)m_arCellWidth[nColCnt], m_nCellHeight), m_sfPrint);
                        }

                        nColCnt++;
                    }

                    // Only the first page's row count is recorded.
                    if (m_nCurPage == 0)
                        m_nRowsNumPerPage++;

                    // Stops after the last row, or when another row would cross the bottom margin.
                    // With margin top 50, height 1000, and header and rows 20 high, rows start at
                    // 70, 90 and so on. The row at 1030 is the last, since 1030 + 40 exceeds 1050,
                    // which gives 49 rows on the page.
                    if (m_nCurRow == m_dgvData.RowCount - 1 || nTop + m_nCellHeight + m_nCellHeight > e.MarginBounds.Top + e.MarginBounds.Height)
                    {
                        break;
                    }
                    nTop += m_nCellHeight;
                    m_nCurRow++;
                }   // while

                DrawPageFooter(e);

                // The break leaves m_nCurRow on the last drawn row, so it is advanced here before
                // the next page. When it already points at the last row, the run ends.
                if (m_nCurRow < m_dgvData.RowCount - 1)
                {
                    m_bNewPage = true;
                    m_nCurPage++;
                    m_nCurRow++;

                    e.HasMorePages = true;
                    return;
                }
                else
                {
                    e.HasMorePages = false;    
                }
            }

            catch (Exception err)
            {
                // An exception ends the page with HasMorePages still false, so the run stops after
                // this page.
                System.Windows.Forms.MessageBox.Show(err.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The title is drawn in bold at the left margin and the current date and time at the
        /// right, each with its bottom 4 units above the top margin. The date's x is Left + Width
        /// minus its measured width. Both are drawn in black whatever colour was chosen.
        /// </summary>
        private void DrawPageHeader(System.Drawing.Printing.PrintPageEventArgs e)
        {
            /////////////////// below code is for only Texts
            e.Graphics.DrawString(m_strPrintTitle, 
                new Font(m_fontPrint, FontStyle.Bold), 
                Brushes.Black, e.MarginBounds.Left, 
                e.MarginBounds.Top - e.Graphics.MeasureString(m_strPrintTitle, 
                new Font(m_fontPrint, FontStyle.Bold), 
                e.MarginBounds.Width).Height - 4);

            string strRightText = System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString();

            e.Graphics.DrawString(strRightText, 
                new Font(m_fontPrint, FontStyle.Regular), 
                Brushes.Black, 
                e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(strRightText, 
                new Font(m_fontPrint, FontStyle.Regular), 
                e.MarginBounds.Width).Width), 
                e.MarginBounds.Top - e.Graphics.MeasureString(strRightText, new Font(m_fontPrint, FontStyle.Regular), 
                e.MarginBounds.Width).Height - 4);
        }

        private void DrawPageFooter(System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (m_dgvData.DataSource == null)
                return;

            // Estimates the page total from the first page's row count. For example, 120 rows at
            // 49 per page give ceil(2.45) = 3, so the first page reads "1 of 3", centred 4 units
            // below the bottom margin.
            int nPageCnt = (int)Math.Ceiling((double) m_dgvData.Rows.Count / m_nRowsNumPerPage);
            string pageString = (m_nCurPage + 1).ToString() + " of " + nPageCnt.ToString();
            e.Graphics.DrawString(pageString,
                new Font(m_fontPrint, FontStyle.Regular),
                Brushes.Black,
                e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(pageString, 
                new Font(m_fontPrint, FontStyle.Regular),
                e.MarginBounds.Width).Width) / 2,
                e.MarginBounds.Top + e.MarginBounds.Height + 4);
        }
    }
}
