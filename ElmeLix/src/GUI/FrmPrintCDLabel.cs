/*
 * Lays out and prints CD labels, one per row of m_dtRpt, either to a printer through a preview
 * dialog or to image files. On load it reads project rows into cboBiz and, for the selected
 * project, report rows into cboStart and cboEnd, which set the first and last report of a run.
 * btnPreview_Click builds a fresh PrintDocument and wires printDoc_BeginPrint, printDoc_PrintPage
 * and printDoc_EndPrint to it. BeginPrint resets the cursor fields from the combo selections, and
 * each PrintPage call draws labels two to a row, left then right, until the page is full or the
 * end report is reached. m_nCurRpt carries the position from one page to the next, so pages must
 * be drawn in order within one run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Control;
using Microsoft.Win32;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
    public class FrmPrintCDLabel : Form
    {
        /// <summary>
        /// Shared printer and page settings. The printer and page setup dialogs edit these objects,
        /// and btnPreview_Click hands them to each new PrintDocument, so changes made in the
        /// dialogs carry over to later runs.
        /// </summary>
        private PrinterSettings m_printerSettings;
        private PageSettings m_pageSettings;
        /// <summary>
        /// Replaced on every preview or export click, so event handlers from an earlier run never
        /// stay on the current document.
        /// </summary>
        private PrintDocument m_printDoc = null;

        /// <summary>
        /// Bound to m_dtBiz without sorting, so a SelectedIndex here is also a row index into
        /// m_dtBiz.
        /// </summary>
        private MultiComboBox cboBiz;
        private DataTable m_dtBiz = null;
        private string m_strSelBizCode = "";

        /// <summary>
        /// Rows for the selected project. cboStart and cboEnd list the same rows in the same order,
        /// so their indexes are row indexes here.
        /// </summary>
        private DataTable m_dtRpt = null;
        /// <summary>
        /// Row index of the label being drawn. BeginPrint sets it from cboStart, and PrintPage
        /// advances it across labels and pages.
        /// </summary>
        private int m_nCurRpt = 0;
        /// <summary>
        /// Inclusive row index of the last label to print, taken from cboEnd.
        /// </summary>
        private int m_nRptEnd = 0;
        private int m_nRptCnt = 0;
        /// <summary>
        /// Zero-based page counter. The footer prints it plus one.
        /// </summary>
        private int m_nCurPage = 0;

        /// <summary>
        /// Project name and ordering party, read once per run in InitPrintVals and printed on every
        /// label.
        /// </summary>
        private string m_strBizName = "";
        private string m_strOrderer = "";
        private string m_strTitle = "하수관거 현황 조사 보고서";

        /// <summary>
        /// Export formats. Their names fill cboImgType, and btnPreview_Click matches the selected
        /// name back to its ImageFormat.
        /// </summary>
        private PrintControllerFormat[] m_formats = PrintControllerFormat.Formats;

        /// <summary>
        /// Drawing cursor in the same units as MarginBounds. It is reset at the start of every
        /// page.
        /// </summary>
        private float nTop = 0;
        private float nLeft = 0;
        /// <summary>
        /// nGap1 is used only as the left and right page margin in millimetres. nGap2 is the
        /// vertical gap between the upper and lower blocks of a label. nGap3 is the horizontal gap
        /// between the left and right label columns.
        /// </summary>
        private const float nGap1 = 20;
        private const float nGap2 = 16;
        private const float nGap3 = 60;

        /// <summary>
        /// Height of one label row. It is also the number of nUnit widths in a label, so a label
        /// spans 18/40 of the margin width.
        /// </summary>
        private const float nCellHeight = 18;
        /// <summary>
        /// One fortieth of the margin width, recomputed on each page. Cell widths are whole
        /// multiples of it.
        /// </summary>
        float nUnit;

        /// <summary>
        /// m_ftForeb draws the white header text, m_ftFores every cell, and m_ftFore the page
        /// number in the footer.
        /// </summary>
        private Font m_ftFore = null;
        private Font m_ftForeb = null;
        private Font m_ftFores = null;

        /// <summary>
        /// Dotted pen for the line drawn across the gap between the two blocks of each label.
        /// </summary>
        private Pen m_penGap;
        private StringFormat m_sfCenter = null;
        private StringFormat m_sfCenterTop = null;
        private StringFormat m_sfLeft = null;
        private StringFormat m_sfLeftTop = null;
        private StringFormat m_sfNumeric = null;

        private Button btnPreview;
        private Button btnPrintPage;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbExit;
        private ToolStripButton tsbHelp;
        private Button btnSetupPage;
        private GroupBox groupBox9;
        private NumericUpDown nmJpegQuality;
        private Label label11;
        private NumericUpDown nmImgScale;
        private Label label10;
        private Label label8;
        private Label label6;
        private ComboBox cboImgType;
        private RadioButton rbTypeImg;
        private RadioButton rbTypePrinter;
        private GroupBox groupBox1;
        private Label label2;
        private Label label3;
        private ComboBox cboEnd;
        private ComboBox cboStart;
        private GroupBox groupBox2;

        private IContainer components = null;

        /// <summary>
        /// Builds only the controls. Data loading, fonts and printer settings wait for the Load
        /// event.
        /// </summary>
        public FrmPrintCDLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load creates the printer settings, fonts and string formats, then loads project and
        /// report data, and finally sets the output mode and image format defaults.
        /// </summary>
        private void FrmPrintCDLabel_Load(object sender, EventArgs e)
        {
            InitPrinter();
            InitControlVals();
            InitCboBiz();
            InitControls();
        }

        /// <summary>
        /// Creates the fonts, string formats and dotted pen that printDoc_PrintPage and
        /// DrawPageFooter draw with. It must run before any printing.
        /// </summary>
        private void InitControlVals()
        {
            m_ftFore = new Font("굴림", 9, FontStyle.Regular, GraphicsUnit.Point);
            m_ftForeb = new Font("굴림", 9, FontStyle.Bold, GraphicsUnit.Point);
            m_ftFores = new Font("돋움", 8, FontStyle.Regular, GraphicsUnit.Point);

            m_sfCenter = new StringFormat();
            m_sfCenter.Alignment = StringAlignment.Center;
            m_sfCenter.LineAlignment = StringAlignment.Center;
            m_sfCenter.Trimming = StringTrimming.None;
            m_sfCenter.FormatFlags = StringFormatFlags.NoWrap;

            m_sfCenterTop = new StringFormat();
            m_sfCenterTop.Alignment = StringAlignment.Center;
            m_sfCenterTop.LineAlignment = StringAlignment.Near;
            m_sfCenterTop.Trimming = StringTrimming.None;

            m_sfLeft = new StringFormat();
            m_sfLeft.Alignment = StringAlignment.Near;
            m_sfLeft.LineAlignment = StringAlignment.Center;
            m_sfLeft.Trimming = StringTrimming.None;
            m_sfLeft.FormatFlags = StringFormatFlags.NoWrap;
            
            m_sfLeftTop = new StringFormat();
            m_sfLeftTop.Alignment = StringAlignment.Near;
            m_sfLeftTop.LineAlignment = StringAlignment.Near;
            m_sfLeftTop.Trimming = StringTrimming.None;

            m_sfNumeric = new StringFormat();
            m_sfNumeric.Alignment = StringAlignment.Far;
            m_sfNumeric.LineAlignment = StringAlignment.Center;
            m_sfNumeric.Trimming = StringTrimming.None;
            m_sfNumeric.FormatFlags = StringFormatFlags.NoWrap;

            m_penGap = new Pen(Color.Black, 1.0F);
            m_penGap.DashStyle = DashStyle.Dot;
        }

        private void InitCboBiz()
        {
            string strWhere = " ORDER BY UID ASC";
            // Reads every project row in ascending UID order. The DataTable then becomes the
            // combo's data source.
            m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], strWhere, DBHelper.PKColPosBiz, "");
            cboBiz.DataSource = m_dtBiz;
            cboBiz.DisplayMember = "사업코드";
            cboBiz.ValueMember = "사업코드";
            if (cboBiz.Items.Count > 0)
            {
                // Preselects the last row, the one with the highest UID, and loads its reports so
                // both range combos are filled from the start.
                cboBiz.SelectedIndex = cboBiz.Items.Count - 1;
                m_strSelBizCode = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString();
                RefreshCboRpt(m_strSelBizCode);
            }
        }

        /// <summary>
        /// Rebuilds both range combos for one project code. Any earlier selection is cleared first,
        /// so a stale range never outlives a project change.
        /// </summary>
        private void RefreshCboRpt(string FKCode)
        {
            cboStart.Items.Clear();
            cboStart.Text = "";
            cboEnd.Items.Clear();
            cboEnd.Text = "";
            // Doubles single quotes so the code stays inside the SQL string literal. For example,
            // A'1 becomes A''1. A null code becomes an empty string.
            string strCode = (FKCode ?? "").Replace("'", "''");
            // Only reports that have a 나머지주소 (the report form's CD number box) get a label.
            string strWhere = "WHERE 사업코드='" + strCode + "' AND 나머지주소<>''";
            m_dtRpt = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], strWhere, DBHelper.PKColPosRpt, "");
            // With no matching rows, both combos stay empty with SelectedIndex -1, which the first
            // check in btnPreview_Click turns into a warning.
            if (m_dtRpt.Rows.Count < 1)
                return;
            // Both combos get the CD numbers in row order, which keeps combo indexes and m_dtRpt
            // row indexes aligned.
            foreach (DataRow dr in m_dtRpt.Rows)
            {
                cboStart.Items.Add(dr["나머지주소"]);
            }
            foreach (DataRow dr in m_dtRpt.Rows)
            {
                cboEnd.Items.Add(dr["나머지주소"]);
            }
            // The default range runs from the first row to the last, so every listed report is
            // printed unless the user narrows it.
            cboStart.SelectedIndex = 0;
            cboEnd.SelectedIndex = cboEnd.Items.Count - 1;
        }

        private void InitPrintGVals()
        {
        }

        /// <summary>
        /// Called from BeginPrint, so every run, including a print started from the preview window,
        /// starts again at cboStart's row. For example, start 2 and end 5 give m_nCurRpt 2,
        /// m_nRptEnd 5 and page 0.
        /// </summary>
        private void InitPrintVals()
        {
            m_nCurRpt = cboStart.SelectedIndex;
            m_nRptEnd = cboEnd.SelectedIndex;
            m_nRptCnt = m_nRptEnd - m_nCurRpt + 1;
            m_nCurPage = 0;
            // Uses cboBiz.SelectedIndex as a row index into m_dtBiz, which holds because the combo
            // is bound straight to that table.
            m_strBizName = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업명"].ToString();
            m_strOrderer = m_dtBiz.Rows[cboBiz.SelectedIndex]["발주처"].ToString();
        }

        /// <summary>
        /// Printer output is the default mode.
        /// </summary>
        private void InitControls()
        {
            rbTypePrinter.Checked = true;
            rbTypeImg.Checked = false;

            foreach (PrintControllerFormat format in m_formats)
            {
                cboImgType.Items.Add(format.Name);
            }
            for (int i = 0; i < cboImgType.Items.Count; i++)
            {
                // The comparison ignores case. If no name matches, nothing is selected, and an
                // image export then stops at the "select image type" message.
                if (cboImgType.Items[i].ToString().ToLower() == "jpeg")
                    cboImgType.SelectedIndex = i;
            }
        }

        /// <summary>
        /// Sets up portrait A4 with fixed margins. A new PrinterSettings describes the default
        /// printer.
        /// </summary>
        private void InitPrinter()
        {
            m_printerSettings = new PrinterSettings();
            m_pageSettings = new PageSettings();
            m_pageSettings.PrinterSettings = m_printerSettings;

            m_pageSettings.Landscape = false;
            // Picks the paper whose name is exactly "A4". If the printer lists none, the printer's
            // default paper stays.
            for (int i = 0; i < m_printerSettings.PaperSizes.Count; i++)
            {
                if (m_printerSettings.PaperSizes[i].PaperName == "A4")
                {
                    m_pageSettings.PaperSize = m_printerSettings.PaperSizes[i];
                    break;
                }
            }
            float fLeft, fRight, fTop, fBottom;
            fLeft = nGap1;
            fRight = nGap1;
            fTop = 12.7F;
            fBottom = 12.7F;    // mm
            // Margins are stored in hundredths of an inch, so each millimetre value goes through
            // UnitConverter.MillimeterToInch, is multiplied by 100 and rounded to an int.
            m_pageSettings.Margins.Left = Convert.ToInt32(UnitConverter.MillimeterToInch(fLeft) * 100);
            m_pageSettings.Margins.Right = Convert.ToInt32(UnitConverter.MillimeterToInch(fRight) * 100);
            m_pageSettings.Margins.Top = Convert.ToInt32(UnitConverter.MillimeterToInch(fTop) * 100);
            m_pageSettings.Margins.Bottom = Convert.ToInt32(UnitConverter.MillimeterToInch(fBottom) * 100);
        }

         private void btnPrintPage_Click(object sender, EventArgs e)
         {
             // The dialog works on the shared m_printerSettings object, which the next preview
             // hands to its new PrintDocument. The dialog result is not read.
             PrintDialog dlg = new PrintDialog();
             dlg.PrinterSettings = m_printerSettings;
             dlg.ShowDialog();
         }

        private void btnSetupPage_Click(object sender, EventArgs e)
        {
            PageSetupDialog dlg = new PageSetupDialog();
            // EnableMetric lets the dialog show margins in millimetres where the system uses
            // metric units.
            dlg.EnableMetric = true;
            dlg.PrinterSettings = m_printerSettings;
            dlg.PageSettings = m_pageSettings;
            dlg.ShowDialog();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // An empty combo gives index -1, which would break the row lookups in InitPrintVals
            // and printDoc_PrintPage.
            if (cboStart.SelectedIndex == -1 || cboEnd.SelectedIndex == -1)
            {
                MessageBox.Show("출력할 시작CD번호와 끝CD번호를 설정하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The range is checked by list position, not by comparing the CD number text. Equal
            // indexes print a single label.
            if (cboStart.SelectedIndex > cboEnd.SelectedIndex)
            {
                MessageBox.Show("끝CD번호 순서는 시작CD번호 순서보다 크거나 같아야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                InitPrintGVals();
                m_printDoc = new PrintDocument();
                // In image mode, pages go to PrintControllerFile inside a status dialog instead of
                // to the printer.
                if (rbTypeImg.Checked)
                {
                    if (cboImgType.SelectedIndex < 0)
                    {
                        MessageBox.Show("select image type!!");
                        return;
                    }
                    string strFormat = cboImgType.SelectedItem.ToString();
                    string strFile = Constant.OutputFolder + "\\label";
                    // nmImgScale is a percentage from 25 to 100, so fScale runs from 0.25 to 1.0.
                    // For example, 50 gives 0.5.
                    float fScale = Convert.ToSingle(nmImgScale.Value) / 100.0f;
                    long nQual = Convert.ToInt64(nmJpegQuality.Value);
                    ImageFormat imgFormat = null;
                    // cboImgType was filled from m_formats, so any selected name finds its
                    // ImageFormat here.
                    foreach (PrintControllerFormat format in m_formats)
                    {
                        if (format.Name == strFormat)
                            imgFormat = format.Format;
                    }
                    PrintController printCtrl = new PrintControllerFile(this, imgFormat, fScale, nQual, strFile);
                    m_printDoc.PrintController = new PrintControllerWithStatusDialog(printCtrl, "Exporting");
                }

                // The shared settings replace the new document's defaults, so choices made in the
                // printer and page setup dialogs apply to this run.
                if (m_printerSettings != null)
                    m_printDoc.PrinterSettings = m_printerSettings;
                if (m_pageSettings != null)
                    m_printDoc.DefaultPageSettings = m_pageSettings;

                PrintPreviewDialog dlg = new PrintPreviewDialog();
                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.Width = 700;
                dlg.Height = 700;

                // Zoom 1.0 shows the preview at 100 percent.
                dlg.PrintPreviewControl.Zoom = 1.0;
                dlg.Document = m_printDoc;
                PreviewPrint.Enable(dlg);
                // Handlers are attached after the controller and settings are in place. The first
                // page event of the run is BeginPrint, which reads the current combo selections.
                m_printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                m_printDoc.EndPrint += new PrintEventHandler(printDoc_EndPrint);
                // Image export skips the preview and runs the whole document straight through the
                // file controller.
                if (rbTypeImg.Checked) 
                {
                    m_printDoc.Print();
                }
                else
                {
                    // Showing the preview renders every page through these handlers, and printing
                    // from the preview window runs them again from BeginPrint. The handlers are
                    // detached once the dialog closes, whatever the result.
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        m_printDoc.BeginPrint -= new PrintEventHandler(printDoc_BeginPrint);
                        m_printDoc.PrintPage -= new PrintPageEventHandler(printDoc_PrintPage);
                        m_printDoc.EndPrint -= new PrintEventHandler(printDoc_EndPrint);
                        return;
                    }
                    m_printDoc.BeginPrint -= new PrintEventHandler(printDoc_BeginPrint);
                    m_printDoc.PrintPage -= new PrintPageEventHandler(printDoc_PrintPage);
                    m_printDoc.EndPrint -= new PrintEventHandler(printDoc_EndPrint);
                }
            }
            catch (Exception ex)
            {
                // Errors from setup or from printing started here are shown as a message, and the
                // form stays open.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the report cursor and page count at the start of each run, so a second pass over
        /// the same document starts at the same label.
        /// </summary>
        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            InitPrintVals();
        }

        /// <summary>
        /// Draws as many labels as fit on one page and reports whether more pages follow. All
        /// position state lives in nTop, nLeft, nUnit and m_nCurRpt.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // The cursor starts at the top-left of the margin box on every page. For example,
                // a margin width of 680 gives nUnit 17 and a label width of 17 × 18 = 306.
                nTop = e.MarginBounds.Top;
                nLeft = e.MarginBounds.Left;
                nUnit = e.MarginBounds.Width / 40f;

                // Each pass draws the left label and, unless it was the end report, the right
                // label beside it. The pass then either breaks or moves to the next row of labels.
                while (true)
                {
                    // The header bar spans the full label width of nUnit × 18, which is 45 percent
                    // of the margin width.
                    e.Graphics.FillRectangle(Brushes.DarkBlue, new RectangleF(nLeft, nTop, nUnit * nCellHeight, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * nCellHeight, nCellHeight);
                    e.Graphics.DrawString("관내 T.V-CAMERA 조사", m_ftForeb, Brushes.White, new RectangleF(nLeft, nTop, nUnit * nCellHeight, 22), m_sfCenter);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("사 업 명", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    // Label and value cells always add up to 18 units per row. Here that is 3 +
                    // 15, and on split rows it is 3 + 6 + 3 + 6.
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_strBizName, m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 15, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("발 주 처", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_strOrderer, m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nLeft += nUnit * 6;
                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("시 공 자", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    // Every field after the project name and ordering party comes from the report
                    // row at m_nCurRpt.
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["시공자"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("조사지역", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["지번"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 15, 22), m_sfLeft);
                    nTop += nCellHeight * 1;
                    // Adds the 16-unit gap that separates the upper block from the lower block.
                    nTop += nGap2;
                    nLeft = e.MarginBounds.Left;
                    // The dotted line sits 8 units above the new top, halfway through the 16-unit
                    // gap.
                    e.Graphics.DrawLine(m_penGap, nLeft, nTop - 8, nLeft + nUnit * nCellHeight, nTop - 8);

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("처리구역", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["처리구역"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nLeft += nUnit * 6;
                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("배수구역", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수구역"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nTop += nCellHeight * 1;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("배수분구", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수분구"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 15, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("공사개요", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["조사목적"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 15, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("조사일자", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 15, nCellHeight);
                    // The cast needs a DateTime in 조사일자. Any other value throws, and the catch
                    // below shows the message, leaving HasMorePages false so printing stops.
                    e.Graphics.DrawString(((DateTime)m_dtRpt.Rows[m_nCurRpt]["조사일자"]).ToShortDateString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 15, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("나머지주소", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["나머지주소"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nLeft += nUnit * 6;
                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("배수방식", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수방식"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    // The closing bar is drawn without moving nTop, so nTop stays at the bar's
                    // top. Later steps count from that point.
                    e.Graphics.FillRectangle(Brushes.DarkBlue, new RectangleF(nLeft, nTop, nUnit * nCellHeight, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * nCellHeight, nCellHeight);

                    /* --- 여기까지 한개 레포트 -- */

                    /* --- 두 번째 레포트 출력  --- */
                    if (m_nCurRpt == m_nRptEnd)
                        break;
                    // Moves to the next report for the right-hand label.
                    m_nCurRpt++;
                    // Rewinds by exactly what the left label advanced, nine rows of 18 plus the
                    // 16-unit gap, or 178 in all, so both labels share the same top.
                    nTop = nTop - (nCellHeight * 9) - nGap2;
                    // The right column starts one label width plus nGap3 past the margin. For
                    // example, with left 79 and nUnit 17, it starts at 79 + 306 + 60 = 445.
                    nLeft = e.MarginBounds.Left + (nUnit * nCellHeight) + nGap3;

                    e.Graphics.FillRectangle(Brushes.DarkBlue, new RectangleF(nLeft, nTop, nUnit * nCellHeight, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * nCellHeight, nCellHeight);
                    // The right label repeats the left layout row for row, with nLeft reset to the
                    // right column's start instead of the margin.
                    e.Graphics.DrawString("관내 T.V-CAMERA 조사", m_ftForeb, Brushes.White, new RectangleF(nLeft, nTop, nUnit * nCellHeight, 22), m_sfCenter);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left + (nUnit * nCellHeight) + nGap3;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("사 업 명", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_strBizName, m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 15, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left + (nUnit * nCellHeight) + nGap3;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("발 주 처", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_strOrderer, m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nLeft += nUnit * 6;
                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("시 공 자", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["시공자"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left + (nUnit * nCellHeight) + nGap3;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("조사지역", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["지번"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 15, 22), m_sfLeft);
                    nTop += nCellHeight * 1;
                    nTop += nGap2;
                    nLeft = e.MarginBounds.Left + (nUnit * nCellHeight) + nGap3;
                    // Same 8-unit placement of the dotted line inside the gap, measured from the
                    // right column.
                    e.Graphics.DrawLine(m_penGap, nLeft, nTop - 8, nLeft + nUnit * nCellHeight, nTop - 8);

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("처리구역", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["처리구역"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nLeft += nUnit * 6;
                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("배수구역", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수구역"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nTop += nCellHeight * 1;
                    nLeft = e.MarginBounds.Left + (nUnit * nCellHeight) + nGap3;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("배수분구", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수분구"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 15, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left + (nUnit * nCellHeight) + nGap3;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("공사개요", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 15, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["조사목적"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 15, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left + (nUnit * nCellHeight) + nGap3;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("조사일자", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 15, nCellHeight);
                    // The same DateTime cast as the left label, with the same failure path through
                    // the catch.
                    e.Graphics.DrawString(((DateTime)m_dtRpt.Rows[m_nCurRpt]["조사일자"]).ToShortDateString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 15, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left + (nUnit * nCellHeight) + nGap3;

                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("나머지주소", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["나머지주소"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nLeft += nUnit * 6;
                    e.Graphics.FillRectangle(Brushes.LightBlue, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString("배수방식", m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 22), m_sfCenter);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 6, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수방식"].ToString(), m_ftFores, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 6, 22), m_sfLeft);
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left + (nUnit * nCellHeight) + nGap3;

                    // As with the left label, nTop stays at the closing bar's top.
                    e.Graphics.FillRectangle(Brushes.DarkBlue, new RectangleF(nLeft, nTop, nUnit * nCellHeight, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * nCellHeight, nCellHeight);

                    /* --- 라벨 출력 여백 ----- */
                    nTop = nTop + 38;
                    // With the added 38 (18 for the closing bar and 20 of spacing), the cursor
                    // sits at the top of the next label row. The check that follows breaks when
                    // the next label's full height, 10 × 18 + 16 = 196, would pass the bottom
                    // margin or when the end report was just drawn; otherwise it advances
                    // m_nCurRpt and loops.
                    nLeft = e.MarginBounds.Left;

                    /* --- 여기까지 두 번째 레포트  --- */
                    if ((nTop + (nCellHeight * 10) + nGap2 > e.MarginBounds.Bottom) || m_nCurRpt == m_nRptEnd)
                        break;
                    else
                        m_nCurRpt++; 
                }
                /* 페이지 정보 */
                DrawPageFooter(e);

                // After the loop, m_nCurRpt is the last report drawn. For example, with end 5 and
                // a page that filled after report 1, it moves to 2 and the next page starts there.
                // When it equals m_nRptEnd, the run ends.
                if (m_nCurRpt < m_nRptEnd)
                {
                    m_nCurRpt++;
                    m_nCurPage++;
                    e.HasMorePages = true;
                }
                else
                    e.HasMorePages = false;
                }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Fires once a run finishes. Only image export has follow-up work, because the files have
        /// already been written.
        /// </summary>
        private void printDoc_EndPrint(object sender, PrintEventArgs e)
        {
            if (rbTypeImg.Checked)                  // 이미지 파일을 폴더(outputFolder)에 보냈다.
            {
                // The file browser opens the folder so the exported files are visible.
                Process.Start("explorer.exe", Constant.OutputFolder.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
        }

        /// <summary>
        /// Centres the page number in the margin width, 4 units below the bottom margin. For
        /// example, margin left 79, width 680 and text width 10 give x = 79 + (680 − 10) / 2 = 414.
        /// </summary>
        private void DrawPageFooter(PrintPageEventArgs e)
        {
            string sPage;
            // m_nCurPage counts from zero, so the first page shows 1.
            sPage = (m_nCurPage + 1).ToString();
            using (Font ftRegular = new Font(m_ftFore, FontStyle.Regular))
                e.Graphics.DrawString(sPage, m_ftFore, Brushes.Black,
                    e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(sPage, ftRegular,
                    e.MarginBounds.Width).Width) / 2, e.MarginBounds.Top + e.MarginBounds.Height + 4);
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL("http://www.manual-site.example/help/PrintComm.html");
        }

        /// <summary>
        /// The chosen font replaces m_ftFore, which is used for the footer page number. Cancelling
        /// keeps the current font.
        /// </summary>
        private void btnSelFontFore_Click(object sender, EventArgs e)
        {
            FontDialog formFont = new FontDialog();
            formFont.ShowColor = true;
            formFont.Font = m_ftFore;
            if (formFont.ShowDialog() != DialogResult.OK)
                return;
            m_ftFore = formFont.Font;
        }

        /// <summary>
        /// Reloads the CD range combos for the newly selected project. The range then defaults to
        /// all of its reports.
        /// </summary>
        private void cboBiz_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_strSelBizCode = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString();
            RefreshCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. nmJpegQuality ranges from 50 to the default maximum of 100, and
        /// nmImgScale from 25 to 100; both start at 100. The Load event is wired to
        /// FrmPrintCDLabel_Load here, which is where data and printing setup happen.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPreview = new Button();
            this.btnPrintPage = new Button();
            this.toolStrip1 = new ToolStrip();
            this.tsbExit = new ToolStripButton();
            this.tsbHelp = new ToolStripButton();
            this.btnSetupPage = new Button();
            this.groupBox9 = new GroupBox();
            this.nmJpegQuality = new NumericUpDown();
            this.label11 = new Label();
            this.nmImgScale = new NumericUpDown();
            this.label10 = new Label();
            this.label8 = new Label();
            this.label6 = new Label();
            this.cboImgType = new ComboBox();
            this.rbTypeImg = new RadioButton();
            this.rbTypePrinter = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cboEnd = new ComboBox();
            this.cboStart = new ComboBox();
            this.groupBox2 = new GroupBox();
            this.cboBiz = new MultiComboBox();
            this.toolStrip1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((ISupportInitialize)(this.nmJpegQuality)).BeginInit();
            ((ISupportInitialize)(this.nmImgScale)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = Color.Sienna;
            this.btnPreview.Font = new Font("Gulim", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.btnPreview.ForeColor = Color.White;
            this.btnPreview.Location = new Point(285, 129);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(177, 26);
            this.btnPreview.TabIndex = 24;
            this.btnPreview.Text = "미리보기/인쇄";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnPrintPage
            // 
            this.btnPrintPage.Location = new Point(285, 161);
            this.btnPrintPage.Name = "btnPrintPage";
            this.btnPrintPage.Size = new Size(89, 22);
            this.btnPrintPage.TabIndex = 27;
            this.btnPrintPage.Text = "프린터설정";
            this.btnPrintPage.UseVisualStyleBackColor = true;
            this.btnPrintPage.Click += new EventHandler(this.btnPrintPage_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbHelp,
            this.tsbExit});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(475, 25);
            this.toolStrip1.TabIndex = 25;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbExit
            // 
            this.tsbExit.Image = ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = Color.Magenta;
            this.tsbExit.Margin = new Padding(3, 1, 0, 2);
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new EventHandler(this.tsbExit_Click);
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = ElmeLix.Properties.Resources.ico_help;
            this.tsbHelp.ImageTransparentColor = Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new Size(61, 22);
            this.tsbHelp.Text = "도움말";
            this.tsbHelp.Click += new EventHandler(this.tsbHelp_Click);
            // 
            // btnSetupPage
            // 
            this.btnSetupPage.Location = new Point(375, 161);
            this.btnSetupPage.Name = "btnSetupPage";
            this.btnSetupPage.Size = new Size(87, 22);
            this.btnSetupPage.TabIndex = 26;
            this.btnSetupPage.Text = "페이지설정";
            this.btnSetupPage.UseVisualStyleBackColor = true;
            this.btnSetupPage.Click += new EventHandler(this.btnSetupPage_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.nmJpegQuality);
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Controls.Add(this.nmImgScale);
            this.groupBox9.Controls.Add(this.label10);
            this.groupBox9.Controls.Add(this.label8);
            this.groupBox9.Controls.Add(this.label6);
            this.groupBox9.Controls.Add(this.cboImgType);
            this.groupBox9.Controls.Add(this.rbTypeImg);
            this.groupBox9.Controls.Add(this.rbTypePrinter);
            this.groupBox9.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new Point(12, 35);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(450, 76);
            this.groupBox9.TabIndex = 28;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "출력물 형태";
            // 
            // nmJpegQuality
            // 
            this.nmJpegQuality.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nmJpegQuality.Location = new Point(379, 44);
            this.nmJpegQuality.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmJpegQuality.Name = "nmJpegQuality";
            this.nmJpegQuality.Size = new Size(50, 20);
            this.nmJpegQuality.TabIndex = 8;
            this.nmJpegQuality.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.Gray;
            this.label11.Location = new Point(312, 47);
            this.label11.Name = "label11";
            this.label11.Size = new Size(65, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Jpeg 화질";
            // 
            // nmImgScale
            // 
            this.nmImgScale.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nmImgScale.Location = new Point(228, 44);
            this.nmImgScale.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nmImgScale.Name = "nmImgScale";
            this.nmImgScale.Size = new Size(50, 20);
            this.nmImgScale.TabIndex = 6;
            this.nmImgScale.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoEllipsis = true;
            this.label10.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = Color.Gray;
            this.label10.Location = new Point(280, 47);
            this.label10.Name = "label10";
            this.label10.Size = new Size(24, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "(%)";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = Color.Gray;
            this.label8.Location = new Point(150, 48);
            this.label8.Name = "label8";
            this.label8.Size = new Size(76, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "이미지 크기";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.Gray;
            this.label6.Location = new Point(312, 23);
            this.label6.Name = "label6";
            this.label6.Size = new Size(119, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "(파일포맷 선택)";
            // 
            // cboImgType
            // 
            this.cboImgType.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cboImgType.FormattingEnabled = true;
            this.cboImgType.Location = new Point(228, 19);
            this.cboImgType.Name = "cboImgType";
            this.cboImgType.Size = new Size(80, 22);
            this.cboImgType.TabIndex = 2;
            // 
            // rbTypeImg
            // 
            this.rbTypeImg.AutoSize = true;
            this.rbTypeImg.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbTypeImg.Location = new Point(130, 21);
            this.rbTypeImg.Name = "rbTypeImg";
            this.rbTypeImg.Size = new Size(94, 18);
            this.rbTypeImg.TabIndex = 1;
            this.rbTypeImg.TabStop = true;
            this.rbTypeImg.Text = "이미지 파일";
            this.rbTypeImg.UseVisualStyleBackColor = true;
            // 
            // rbTypePrinter
            // 
            this.rbTypePrinter.AutoSize = true;
            this.rbTypePrinter.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.rbTypePrinter.Location = new Point(27, 21);
            this.rbTypePrinter.Name = "rbTypePrinter";
            this.rbTypePrinter.Size = new Size(94, 18);
            this.rbTypePrinter.TabIndex = 0;
            this.rbTypePrinter.TabStop = true;
            this.rbTypePrinter.Text = "프린터 출력";
            this.rbTypePrinter.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboEnd);
            this.groupBox1.Controls.Add(this.cboStart);
            this.groupBox1.Font = new Font("Gulim", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.groupBox1.Location = new Point(12, 198);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(450, 60);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CD라벨 번호 범위";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(228, 28);
            this.label2.Name = "label2";
            this.label2.Size = new Size(18, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "끝";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(22, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(31, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "시작";
            // 
            // cboEnd
            // 
            this.cboEnd.BackColor = Color.LightYellow;
            this.cboEnd.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.ItemHeight = 12;
            this.cboEnd.Location = new Point(252, 24);
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new Size(170, 20);
            this.cboEnd.TabIndex = 1;
            // 
            // cboStart
            // 
            this.cboStart.BackColor = Color.LightYellow;
            this.cboStart.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboStart.FormattingEnabled = true;
            this.cboStart.ItemHeight = 12;
            this.cboStart.Location = new Point(54, 24);
            this.cboStart.Name = "cboStart";
            this.cboStart.Size = new Size(170, 20);
            this.cboStart.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboBiz);
            this.groupBox2.Font = new Font("Gulim", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.groupBox2.Location = new Point(12, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(237, 60);
            this.groupBox2.TabIndex = 32;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "사업코드 선택";
            // 
            // cboBiz
            // 
            this.cboBiz.BackColor = Color.LightYellow;
            this.cboBiz.DrawMode = DrawMode.OwnerDrawVariable;
            this.cboBiz.Font = new Font("Gulim", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.cboBiz.FormattingEnabled = true;
            this.cboBiz.ItemHeight = 15;
            this.cboBiz.Location = new Point(30, 24);
            this.cboBiz.MaxColCnt = 7;
            this.cboBiz.MaxDropDownItems = 10;
            this.cboBiz.Name = "cboBiz";
            this.cboBiz.Size = new Size(180, 21);
            this.cboBiz.TabIndex = 20;
            this.cboBiz.SelectedIndexChanged += new EventHandler(this.cboBiz_SelectedIndexChanged);
            // 
            // FrmPrintCDLabel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(475, 276);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnPrintPage);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnSetupPage);
            this.MaximizeBox = false;
            this.Name = "FrmPrintCDLabel";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CD-ROM 라벨";
            this.Load += new EventHandler(this.FrmPrintCDLabel_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((ISupportInitialize)(this.nmJpegQuality)).EndInit();
            ((ISupportInitialize)(this.nmImgScale)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
