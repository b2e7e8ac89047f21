/*
 * Lets the user pick a project and a range of its CD-numbered report rows, then lays those rows
 * out as a landscape table with page subtotals and a grand total, for a printer preview or as
 * image files. On load the form sets up printer settings, fonts and text formats, the project
 * list, and the output-type controls, in that order. Choosing a project reloads m_dtRpt and
 * refills the start and end combos, whose indexes are row indexes into that table. The preview
 * button builds a fresh PrintDocument and wires its handlers. BeginPrint resets the row cursor and
 * totals, each PrintPage call draws one page and moves m_nCurRpt forward, and EndPrint opens the
 * output folder after an image export.
 */
namespace ElmeLix.GUI
{
    using MySql.Data.MySqlClient;
    using ElmeLix.Apps;
    using ElmeLix.Common;
    using ElmeLix.Control;
    using fenriza.daolib.core;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class FrmPrintCDDescript : Form
    {
        private Pen m_penGap;
        /// <summary>
        /// Text layouts built in InitControlVals. Center, Left and Numeric are single-line (NoWrap)
        /// and vertically centered, and Numeric right-aligns the length figures. The two Top
        /// variants align to the top edge and may wrap.
        /// </summary>
        private StringFormat m_sfCenter;
        private StringFormat m_sfCenterTop;
        private StringFormat m_sfLeft;
        private StringFormat m_sfLeftTop;
        private StringFormat m_sfNumeric;
        private GroupBox groupBox1;
        private Label label2;
        private Label label3;
        private ComboBox cboEnd;
        private ComboBox cboStart;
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
        private GroupBox groupBox2;
        private MultiComboBox cboBiz;
        private ToolStripButton tsbExit;
        private Button btnPreview;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbHelp;
        private Button btnPrintPage;
        private Button btnSetupPage;
        /// <summary>
        /// Fonts are created in InitControlVals before any printing can start. m_ftFore draws every
        /// header line, table cell and page number, and m_ftTitle draws only the page title.
        /// </summary>
        private Font m_ftFore;
        private Font m_ftForeb;
        private Font m_ftForesb;
        private Font m_ftTitle;
        /// <summary>
        /// The code of the project chosen in cboBiz; it is printed on each page header and is the
        /// filter for the report rows.
        /// </summary>
        private string m_strSelBizCode = "";
        private string m_strBizName = "";
        private string m_strOrderer = "";
        /// <summary>
        /// Page units kept free above the bottom margin. A page stops adding rows once the next
        /// row's top plus this gap passes MarginBounds.Bottom, which leaves space for the subtotal
        /// row and, on the last page, the total row (24 units each).
        /// </summary>
        private float m_nMarginBottomGap = 64f;
        /// <summary>
        /// m_nCurRpt is the m_dtRpt row index of the row being drawn and m_nRptEnd is the last
        /// index to print, inclusive. For example, start index 2 and end index 5 give m_nRptCnt =
        /// 4. m_nCurPage is zero-based, and the footer shows it plus one.
        /// </summary>
        private int m_nCurRpt = 0;
        private int m_nRptEnd = 0;
        private int m_nRptCnt = 0;
        private int m_nCurPage = 0;
        private string m_strTitle = "CD-ROM 보고 명세표";
        /// <summary>
        /// Values for the current row: total length (연장), driven length (총주행거리), and the undriven
        /// part, which is their difference.
        /// </summary>
        private float m_nLength = 0f;
        private float m_nSLength = 0f;
        private float m_nUSLength = 0f;
        /// <summary>
        /// The plain sums are per-page subtotals, reset after each page that has more rows
        /// following it. The Sum2 fields keep adding for the whole job and are cleared only in
        /// InitPrintVals.
        /// </summary>
        private float m_nLengthSum = 0f;
        private float m_nSLengthSum = 0f;
        private float m_nUSLengthSum = 0f;
        private float m_nLengthSum2 = 0f;
        private float m_nSLengthSum2 = 0f;
        private float m_nUSLengthSum2 = 0f;
        /// <summary>
        /// m_dtBiz backs cboBiz, so combo index i is row i. m_dtRpt holds the selected project's
        /// report rows, added to cboStart and cboEnd in row order so their indexes also address
        /// m_dtRpt rows.
        /// </summary>
        private DataTable m_dtBiz;
        private DataTable m_dtRpt;
        /// <summary>
        /// These are shared with the printer and page setup dialogs and assigned to every new
        /// PrintDocument, so dialog edits carry over to later previews.
        /// </summary>
        private PrinterSettings m_printerSettings;
        private PageSettings m_pageSettings;
        private PrintDocument m_printDoc;
        /// <summary>
        /// Drawing cursor in page units (hundredths of an inch). Each PrintPage call resets it from
        /// MarginBounds.
        /// </summary>
        private float nTop;
        private float nLeft;
        /// <summary>
        /// nGap1 is the vertical step between the title and the three header lines. nCellHeight is
        /// the height of every table row and header cell.
        /// </summary>
        private const float nGap1 = 20.0f;
        private const float nGap2 = 16.0f;
        private const float nGap3 = 60.0f;
        private const float nCellHeight = 24.0f;
        private const float nCellHeight2 = 20.0f;
        /// <summary>
        /// One fortieth of the printable width. Column widths are multiples of it:
        /// 5+4+4+3+3+3+3+3+3+9 = 40, so the table spans the full margin width.
        /// </summary>
        private float nUnit;
        private float nTitleHeight;
        private float nTitleWidth;
        /// <summary>
        /// Image formats offered in cboImgType. btnPreview_Click maps the chosen name back to its
        /// ImageFormat through this same array.
        /// </summary>
        private PrintControllerFormat[] m_formats = PrintControllerFormat.Formats;

        private System.ComponentModel.IContainer components = null;

        public FrmPrintCDDescript()
        {
            InitializeComponent();
        }

        private void FrmPrintCDDescript_Load(object sender, EventArgs e)
        {
            // InitPrinter and InitControlVals must run before anything can print. InitCboBiz loads
            // m_dtBiz before binding cboBiz, and the selection handler reads m_dtBiz.
            InitPrinter();
            InitControlVals();
            InitCboBiz();
            InitControls();
        }
        private void InitControlVals()
        {
            m_ftFore = new Font("굴림", 9f, FontStyle.Regular, GraphicsUnit.Point);
            m_ftForeb = new Font("굴림", 9f, FontStyle.Bold, GraphicsUnit.Point);
            m_ftForesb = new Font(@"돋움", 8f, FontStyle.Regular, GraphicsUnit.Point);
            m_ftTitle = new Font(@"돋움체", 20f, FontStyle.Bold, GraphicsUnit.Point);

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

            m_penGap = new Pen(Color.Black, 1);
            m_penGap.DashStyle = DashStyle.Dot;
        }

        private void InitCboBiz()
        {

            string strColQuery = " ORDER BY UID ASC";

            // Loads every project row in ascending UID order, using the column list registered for
            // the 사업정보 table.
            m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], strColQuery, DBHelper.PKColPosBiz, "");

            cboBiz.DataSource = m_dtBiz;

            cboBiz.DisplayMember = "사업코드";

            cboBiz.ValueMember = "사업코드";

            if (cboBiz.Items.Count > 0)
            {
                // Projects are ordered by ascending UID, so this preselects the project with the
                // highest UID.
                cboBiz.SelectedIndex = cboBiz.Items.Count - 1;
                // Reading by SelectedIndex relies on the combo's items keeping the order of
                // m_dtBiz rows.
                m_strSelBizCode = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString();
                // This is called directly because setting SelectedIndex raises
                // SelectedIndexChanged only when the index actually changes. Calling it here makes
                // sure the range combos are filled either way.
                RefreshCboRpt(m_strSelBizCode);
            }
        }

        /// <summary>
        /// Rebuilds the start and end combos from the report rows of project FKCode and preselects
        /// the first and last rows, so the whole range is chosen by default. If no rows match,
        /// m_dtRpt is still replaced and both combos stay empty. btnPreview_Click then refuses to
        /// print because neither combo has a selection.
        /// </summary>
        private void RefreshCboRpt(string FKCode)
        {

            // The text is cleared as well as the items, so the previous project's CD number does
            // not stay visible in the edit box.
            cboStart.Items.Clear();
            cboStart.Text = "";

            cboEnd.Items.Clear();
            cboEnd.Text = "";

            // Single quotes are doubled so a project code containing one stays inside the SQL
            // string literal. Rows with an empty CD number (나머지주소) are left out of the range lists.
            string strQry = "WHERE 사업코드='" + (FKCode ?? "").Replace("'", "''") + "' AND 나머지주소<>''";

            m_dtRpt = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("보고서정보", DBHelper.dicColsString["보고서정보"], strQry, DBHelper.PKColPosRpt, "");

            if (m_dtRpt.Rows.Count < 1)
            {
                return;
            }

            // Both loops add rows in the same order as m_dtRpt, so a combo index can be used
            // directly as a row index when printing.
            foreach (DataRow dr in m_dtRpt.Rows)
            {
                cboStart.Items.Add(dr["나머지주소"]);
            }

            foreach (DataRow dr in m_dtRpt.Rows)
            {
                cboEnd.Items.Add(dr["나머지주소"]);
            }

            cboStart.SelectedIndex = 0;
            cboEnd.SelectedIndex = cboEnd.Items.Count - 1;
        }

        private void InitPrintGVals()
        {

        }

        /// <summary>
        /// Runs from BeginPrint, so every render pass (the preview, a print from the preview, or an
        /// image export) starts at the selected start row with all totals at zero. Without it, a
        /// print after a preview would start past the end row. For example, start index 2 and end
        /// index 5 set m_nCurRpt = 2, m_nRptEnd = 5 and m_nRptCnt = 4.
        /// </summary>
        private void InitPrintVals()
        {
            m_nLengthSum = 0.0f;
            m_nSLengthSum = 0.0f;
            m_nUSLengthSum = 0.0f;

            m_nLengthSum2 = 0.0f;
            m_nSLengthSum2 = 0.0f;
            m_nUSLengthSum2 = 0.0f;

            m_nCurRpt = cboStart.SelectedIndex;
            m_nRptEnd = cboEnd.SelectedIndex;
            m_nRptCnt = m_nRptEnd - m_nCurRpt + 1;
            m_nCurPage = 0;

            // The header name and orderer come from the cboBiz row that is selected when the pass
            // begins.
            m_strBizName = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업명"].ToString();
            m_strOrderer = m_dtBiz.Rows[cboBiz.SelectedIndex]["발주처"].ToString();
        }

        /// <summary>
        /// Printer output is the default choice. The image-type list is filled from m_formats, and
        /// "jpeg" is preselected by a case-insensitive name match. If there is no match,
        /// SelectedIndex stays -1 and an image export stops with a message.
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
                if (cboImgType.Items[i].ToString().ToLower() == "jpeg")
                    cboImgType.SelectedIndex = i;
            }
        }
        /// <summary>
        /// Sets up landscape A4 with margins given in millimetres. PageSettings.Margins is in
        /// hundredths of an inch, so each value is converted to inches and multiplied by 100. If
        /// MillimeterToInch returns inches, 15 mm gives about 59 and 12.7 mm gives 50. If the
        /// printer reports no paper named "A4", its default paper size stays in place.
        /// </summary>
        private void InitPrinter()
        {
            m_printerSettings = new PrinterSettings();

            m_pageSettings = new PageSettings();
            m_pageSettings.PrinterSettings = m_printerSettings;
            m_pageSettings.Landscape = true;
            for (int i = 0; i < m_printerSettings.PaperSizes.Count; i++)
            {
                if (m_printerSettings.PaperSizes[i].PaperName == "A4")
                {
                    m_pageSettings.PaperSize = m_printerSettings.PaperSizes[i];
                    break;
                }
            }
            float fLeftMargin = 15.0f;
            float fRightMargin = 15.0f;
            float fTopMargin = 12.7f;
            float fBottomMargin = 12f;
            m_pageSettings.Margins.Left = System.Convert.ToInt32(UnitConverter.MillimeterToInch(fLeftMargin) * 100);
            m_pageSettings.Margins.Right = System.Convert.ToInt32(UnitConverter.MillimeterToInch(fRightMargin) * 100);
            m_pageSettings.Margins.Top = System.Convert.ToInt32(UnitConverter.MillimeterToInch(fTopMargin) * 100);
            m_pageSettings.Margins.Bottom = System.Convert.ToInt32(UnitConverter.MillimeterToInch(fBottomMargin) * 100);
        }

        private void btnPrintPage_Click(object sender, EventArgs e)
        {
            // The dialog works on the shared m_printerSettings object, which the next preview
            // assigns to its document. The dialog result is not checked.
            PrintDialog printDlg = new PrintDialog();
            printDlg.PrinterSettings = m_printerSettings;
            printDlg.ShowDialog();
        }

        private void btnSetupPage_Click(object sender, EventArgs e)
        {
            // EnableMetric lets the dialog show margins in millimetres on metric systems. Its
            // edits go into the shared m_pageSettings, which later becomes the document's
            // DefaultPageSettings.
            PageSetupDialog pageSetupDlg = new PageSetupDialog();
            pageSetupDlg.EnableMetric = true;
            pageSetupDlg.PrinterSettings = m_printerSettings;
            pageSetupDlg.PageSettings = m_pageSettings;
            pageSetupDlg.ShowDialog();
        }
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Both combos must have a selection, and the end row must not come before the start
            // row. Otherwise the page loop would never reach m_nRptEnd.
            if (cboStart.SelectedIndex == -1 || cboEnd.SelectedIndex == -1)
            {
                MessageBox.Show("출력할 시작CD번호와 끝CD번호를 설정하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (cboStart.SelectedIndex > cboEnd.SelectedIndex)
            {
                MessageBox.Show("끝CD번호 순서는 시작CD번호 순서보다 크거나 같아야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                InitPrintGVals();

                // Only one PrintDocument is held at a time. The previous one is disposed before it
                // is replaced, and Dispose releases the last one.
                if (m_printDoc != null) m_printDoc.Dispose();
                m_printDoc = new PrintDocument();

                // In image mode, a file-writing print controller wrapped in a status dialog
                // replaces the default controller, so Print() renders pages into image files
                // instead of sending them to a printer.
                if (rbTypeImg.Checked)
                {
                    if (cboImgType.SelectedIndex < 0)
                    {
                        MessageBox.Show("select image type!!");
                        return;
                    }

                    string strImgType = cboImgType.SelectedItem.ToString();
                    string strFname = Constant.OutputFolder + "\\descript";
                    float fScale = Convert.ToSingle(nmImgScale.Value) / 100f;
                    long lJpegQ = Convert.ToInt64(nmJpegQuality.Value);

                    ImageFormat imgFormat = null;
                    // Finds the ImageFormat whose name matches the chosen item. If none matches,
                    // imgFormat stays null.
                    foreach (PrintControllerFormat format in m_formats)
                    {
                        if (format.Name == strImgType)
                            imgFormat = format.Format;
                    }

                    // A scale of 100% gives 1.0 and the minimum of 25% gives 0.25. Output files
                    // are named from the base path OutputFolder\descript.
                    PrintController printCtrl = new PrintControllerFile(this, imgFormat, fScale, lJpegQ, strFname);
                    m_printDoc.PrintController = new PrintControllerWithStatusDialog(printCtrl, "Exporting");
                }
                // Applied in both modes, so the dialogs' settings decide page size, orientation
                // and margins, and therefore the MarginBounds that PrintPage lays out against.
                if (m_printerSettings != null)
                    m_printDoc.PrinterSettings = m_printerSettings;
                if (m_pageSettings != null)
                    m_printDoc.DefaultPageSettings = m_pageSettings;

                // The preview dialog is set up in both modes but shown only for printer output.
                PrintPreviewDialog printPrvDlg = new PrintPreviewDialog();
                printPrvDlg.StartPosition = FormStartPosition.CenterScreen;
                printPrvDlg.Width = 700;
                printPrvDlg.Height = 700;
                printPrvDlg.PrintPreviewControl.Zoom = 1.0;
                printPrvDlg.Document = m_printDoc;
                PreviewPrint.Enable(printPrvDlg);

                // The handlers must be attached before Print or ShowDialog, because the preview
                // also renders its pages through BeginPrint, PrintPage and EndPrint.
                m_printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);
                m_printDoc.PrintPage += new PrintPageEventHandler(printDoc_PrintPage);
                m_printDoc.EndPrint += new PrintEventHandler(printDoc_EndPrint);

                // An image export skips the preview and renders straight through the file
                // controller.
                if (rbTypeImg.Checked)
                {
                    m_printDoc.Print();
                }
                else
                {
                    // ShowDialog renders the pages for the preview. Printing from the preview's
                    // own print button runs another full pass through the same handlers.
                    DialogResult drPreview = printPrvDlg.ShowDialog();
                    printPrvDlg.Dispose();
                    if (drPreview != DialogResult.OK)
                    {
                        // Removing a handler with a new delegate works because delegates compare
                        // equal when they have the same target and method.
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
            catch (System.Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Runs once at the start of each render pass, before its first PrintPage call.
        /// </summary>
        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            InitPrintVals();
        }
        /// <summary>
        /// Draws one page: the centered title, three header lines (code, name, orderer), the column
        /// header, then data rows until the page is full or the end row is reached. After the rows
        /// come the page subtotal, the grand total on the final page, and the page number. The row
        /// cursor, totals and page counter live in fields, so consecutive calls continue where the
        /// last one stopped.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // The cursor is reset from MarginBounds on every page, because the previous page
                // left nTop near the bottom.
                nTop = e.MarginBounds.Top;
                nLeft = e.MarginBounds.Left;
                // Landscape A4 is about 1169 units wide. With 59-unit side margins,
                // MarginBounds.Width is about 1051, which gives nUnit ≈ 26.3 units per column
                // unit.
                nUnit = e.MarginBounds.Width / 40.0f;
                // The title is measured against the margin width and drawn at half the leftover
                // width from the left margin, which centers it horizontally.
                nTitleHeight = e.Graphics.MeasureString(m_strTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter).Height;
                nTitleWidth = e.Graphics.MeasureString(m_strTitle, m_ftTitle, e.MarginBounds.Width, m_sfCenter).Width;

                e.Graphics.DrawString(m_strTitle, m_ftTitle, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - nTitleWidth) / 2, nTop);
                nTop += nTitleHeight + nGap1;

                e.Graphics.DrawString("사  업  코  드:", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28f), m_sfLeft);
                nLeft += nUnit * 4;
                e.Graphics.DrawString(m_strSelBizCode, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 12, 28f), m_sfLeft);
                nTop += nGap1;
                nLeft = e.MarginBounds.Left;
                e.Graphics.DrawString("사     업    명:", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28f), m_sfLeft);
                nLeft += nUnit * 4;
                e.Graphics.DrawString(m_strBizName, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 12, 28f), m_sfLeft);
                nTop += nGap1;
                nLeft = e.MarginBounds.Left;

                e.Graphics.DrawString("발     주    처:", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28f), m_sfLeft);
                nLeft += nUnit * 4;
                e.Graphics.DrawString(m_strOrderer, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 12, 28f), m_sfLeft);

                // The column header uses the same widths in nUnit as the data rows below it (5, 4,
                // 4, 3, 3, 3, 3, 3, 3, 9), so the borders line up.
                nTop += nCellHeight;
                nLeft = e.MarginBounds.Left;
                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 5, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                e.Graphics.DrawString("보고서번호", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, 28f), m_sfCenter);
                nLeft += nUnit * 5;
                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                e.Graphics.DrawString("관로번호", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28f), m_sfCenter);
                nLeft += nUnit * 4;
                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 4, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                e.Graphics.DrawString("매설년수", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28f), m_sfCenter);
                nLeft += nUnit * 4;
                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("규격", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfCenter);
                nLeft += nUnit * 3;
                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("시작맨홀#", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfCenter);
                nLeft += nUnit * 3;
                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("하류맨홀#", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfCenter);
                nLeft += nUnit * 3;
                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("연장거리", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfCenter);
                nLeft += nUnit * 3;
                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("주행거리", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfCenter);
                nLeft += nUnit * 3;
                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString("미주행거리", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfCenter);
                nLeft += nUnit * 3;
                e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 9, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);
                e.Graphics.DrawString("면동", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 9, 28f), m_sfCenter);
                nLeft += nUnit * 9;

                nTop += nCellHeight;
                nLeft = e.MarginBounds.Left;

                // The loop has no exit condition of its own. It draws the row at m_nCurRpt before
                // any check, so every page shows at least one row, and it leaves only through the
                // two breaks below.
                for (; ; ++m_nCurRpt)
                {
                    // Convert.ToSingle throws on DBNull or on text that is not a number. The
                    // exception is caught at the end of the method. For example, 연장 50 and 총주행거리
                    // 42.5 give an undriven length of 7.5, shown as "7.50m".
                    m_nLength = System.Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]);
                    m_nSLength = System.Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["총주행거리"]);
                    m_nUSLength = m_nLength - m_nSLength;

                    // Each row adds to both the page subtotal and the job's grand total.
                    m_nLengthSum = m_nLengthSum + m_nLength;
                    m_nSLengthSum = m_nSLengthSum + m_nSLength;
                    m_nUSLengthSum = m_nUSLengthSum + m_nUSLength;

                    m_nLengthSum2 = m_nLengthSum2 + m_nLength;
                    m_nSLengthSum2 = m_nSLengthSum2 + m_nSLength;
                    m_nUSLengthSum2 = m_nUSLengthSum2 + m_nUSLength;

                    // "N2" gives two decimals with the current culture's group separator, so
                    // 1234.5 becomes "1,234.50m" in most cultures.
                    string strLength = string.Format("{0:N2}", m_nLength) + "m";
                    string strSLength = string.Format("{0:N2}", m_nSLength) + "m";
                    string strUSLength = string.Format("{0:N2}", m_nUSLength) + "m";

                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 5, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["보고서번호"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 5, 28f), m_sfLeft);
                    nLeft += nUnit * 5;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관로번호"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28f), m_sfLeft);
                    nLeft += nUnit * 4;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 4, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["매설년수"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 4, 28f), m_sfLeft);
                    nLeft += nUnit * 4;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["규격"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfLeft);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfLeft);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호2"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfLeft);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(strLength, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfNumeric);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(strSLength, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfNumeric);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(strUSLength, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfNumeric);
                    nLeft += nUnit * 3;
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);
                    e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["면동"].ToString(), m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 9, 28f), m_sfLeft);

                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    // The space test comes before the end test, so m_nCurRpt still points at the
                    // row just drawn when either break is taken. For example, if
                    // MarginBounds.Bottom is 780 and nTop reaches 720, then 720 + 64 = 784 exceeds
                    // it and the page ends. That leaves 60 units for the subtotal and total rows.
                    if (nTop + m_nMarginBottomGap > e.MarginBounds.Bottom)
                    {
                        break;
                    }
                    if (m_nCurRpt == m_nRptEnd)
                    {
                        break;
                    }
                }

                // In the subtotal row, the label cell spans the first six columns (22 units). The
                // three sums sit under the length columns, and a blank 9-unit cell closes the row
                // under 면동.
                string strSubTotalLength = string.Format("{0:N2}", m_nLengthSum) + "m";
                string strSubTotalLengthS = string.Format("{0:N2}", m_nSLengthSum) + "m";
                string strSubTotalLengthUS = string.Format("{0:N2}", m_nUSLengthSum) + "m";

                e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
                e.Graphics.DrawString("소 계", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 22, 28f), m_sfCenter);
                nLeft += nUnit * 22;
                e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString(strSubTotalLength, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfNumeric);
                nLeft += nUnit * 3;
                e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString(strSubTotalLengthS, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfNumeric);
                nLeft += nUnit * 3;
                e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                e.Graphics.DrawString(strSubTotalLengthUS, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfNumeric);
                nLeft += nUnit * 3;
                e.Graphics.FillRectangle(Brushes.WhiteSmoke, new RectangleF(nLeft, nTop, nUnit * 9, nCellHeight));
                e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);

                // The grand total appears only when the row just drawn is the end row, which is
                // always the final page.
                if (m_nCurRpt == m_nRptEnd)
                {
                    nTop += nCellHeight;
                    nLeft = e.MarginBounds.Left;

                    string strSumTotalLength = string.Format("{0:N2}", m_nLengthSum2) + "m";
                    string strSumTotalLengthS = string.Format("{0:N2}", m_nSLengthSum2) + "m";
                    string strSumTotalLengthUS = string.Format("{0:N2}", m_nUSLengthSum2) + "m";

                    e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 22, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 22, nCellHeight);
                    e.Graphics.DrawString("합 계", m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 22, 28f), m_sfCenter);
                    nLeft += nUnit * 22;
                    e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(strSumTotalLength, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfNumeric);
                    nLeft += nUnit * 3;
                    e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(strSumTotalLengthS, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfNumeric);
                    nLeft += nUnit * 3;
                    e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 3, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 3, nCellHeight);
                    e.Graphics.DrawString(strSumTotalLengthUS, m_ftFore, Brushes.Black, new RectangleF(nLeft, nTop, nUnit * 3, 28f), m_sfNumeric);
                    nLeft += nUnit * 3;
                    e.Graphics.FillRectangle(Brushes.Gainsboro, new RectangleF(nLeft, nTop, nUnit * 9, nCellHeight));
                    e.Graphics.DrawRectangle(Pens.Black, nLeft, nTop, nUnit * 9, nCellHeight);
                }

                DrawPageFooter(e);

                // When rows remain, the page subtotals are cleared and the cursor moves past the
                // row just drawn. The grand totals carry over to the next page.
                if (m_nCurRpt < m_nRptEnd)
                {
                    m_nLengthSum = 0.0f;
                    m_nSLengthSum = 0.0f;
                    m_nUSLengthSum = 0.0f;
                    ++m_nCurRpt;
                    ++m_nCurPage;
                    e.HasMorePages = true;
                    return;
                }
                // Ends the pass. The next pass starts over because BeginPrint calls InitPrintVals
                // again.
                e.HasMorePages = false;
            }
            catch (Exception exc)
            {
                // After an error, HasMorePages keeps its default of false, so the pass ends after
                // this page.
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {

            }
        }

        private void printDoc_EndPrint(object sender, PrintEventArgs e)
        {
            // Only an image export opens Explorer on the output folder. Printer mode and preview
            // passes end without doing anything here.
            if (rbTypeImg.Checked)
            {
                System.Diagnostics.Process.Start("explorer.exe", Constant.OutputFolder.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
        }
        private void DrawPageFooter(PrintPageEventArgs e)
        {
            // Page numbers shown to the user start at 1, while m_nCurPage starts at 0.
            string strPageNo = (m_nCurPage + 1).ToString();
            float nPageNoWidth;
            // A regular-style copy of m_ftFore is used only to measure the text width, and using
            // disposes it afterwards. The number is drawn centered 4 units below the bottom margin
            // line, since Top + Height equals MarginBounds.Bottom.
            using (Font ftRegular = new Font(m_ftFore, FontStyle.Regular))
                nPageNoWidth = e.Graphics.MeasureString(strPageNo, ftRegular, e.MarginBounds.Width).Width;

            e.Graphics.DrawString(strPageNo, m_ftFore, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - nPageNoWidth) / 2, e.MarginBounds.Top + e.MarginBounds.Height + 4);
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL("http://www.manual-site.example/help/PrintComm.html");
        }

        private void btnSelFontFore_Click(object sender, EventArgs e)
        {
            // When the dialog returns OK, the chosen font replaces the body font for every table
            // cell and header line on the next render. The title font stays as it is.
            FontDialog fontDlg = new FontDialog();
            fontDlg.ShowColor = true;
            fontDlg.Font = m_ftFore;
            if (fontDlg.ShowDialog() == DialogResult.OK)
            {
                m_ftFore = fontDlg.Font;
            }
        }

        private void cboBiz_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection handler keeps the printed project code and the range combos in step
            // with cboBiz, reading the project row at the same index in m_dtBiz.
            m_strSelBizCode = m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString();
            RefreshCboRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
        }

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This releases the PrintDocument from the most recent preview click. Earlier
            // documents were already disposed when they were replaced.
            if (disposing && m_printDoc != null)
            {
                m_printDoc.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboEnd = new System.Windows.Forms.ComboBox();
            this.cboStart = new System.Windows.Forms.ComboBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.nmJpegQuality = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.nmImgScale = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboImgType = new System.Windows.Forms.ComboBox();
            this.rbTypeImg = new System.Windows.Forms.RadioButton();
            this.rbTypePrinter = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboBiz = new ElmeLix.Control.MultiComboBox();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.btnPreview = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.btnPrintPage = new System.Windows.Forms.Button();
            this.btnSetupPage = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboEnd);
            this.groupBox1.Controls.Add(this.cboStart);
            this.groupBox1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox1.Location = new System.Drawing.Point(13, 199);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(450, 59);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CD라벨 번호 범위";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(228, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(18, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "끝";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "시작";
            // 
            // cboEnd
            // 
            this.cboEnd.BackColor = System.Drawing.Color.LightYellow;
            this.cboEnd.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboEnd.FormattingEnabled = true;
            this.cboEnd.ItemHeight = 12;
            this.cboEnd.Location = new System.Drawing.Point(251, 24);
            this.cboEnd.Name = "cboEnd";
            this.cboEnd.Size = new System.Drawing.Size(170, 20);
            this.cboEnd.TabIndex = 1;
            // 
            // cboStart
            // 
            this.cboStart.BackColor = System.Drawing.Color.LightYellow;
            this.cboStart.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboStart.FormattingEnabled = true;
            this.cboStart.ItemHeight = 12;
            this.cboStart.Location = new System.Drawing.Point(54, 24);
            this.cboStart.Name = "cboStart";
            this.cboStart.Size = new System.Drawing.Size(170, 20);
            this.cboStart.TabIndex = 0;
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
            this.groupBox9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(13, 35);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(450, 76);
            this.groupBox9.TabIndex = 37;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "출력물 형태";
            // 
            // nmJpegQuality
            // 
            this.nmJpegQuality.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmJpegQuality.Location = new System.Drawing.Point(379, 44);
            this.nmJpegQuality.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nmJpegQuality.Name = "nmJpegQuality";
            this.nmJpegQuality.Size = new System.Drawing.Size(50, 20);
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
            this.label11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Gray;
            this.label11.Location = new System.Drawing.Point(312, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Jpeg 화질";
            // 
            // nmImgScale
            // 
            this.nmImgScale.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmImgScale.Location = new System.Drawing.Point(228, 44);
            this.nmImgScale.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nmImgScale.Name = "nmImgScale";
            this.nmImgScale.Size = new System.Drawing.Size(50, 20);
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
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(280, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "(%)";
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(150, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "이미지 크기";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(312, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "(파일포맷 선택)";
            // 
            // cboImgType
            // 
            this.cboImgType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImgType.FormattingEnabled = true;
            this.cboImgType.Location = new System.Drawing.Point(228, 19);
            this.cboImgType.Name = "cboImgType";
            this.cboImgType.Size = new System.Drawing.Size(80, 22);
            this.cboImgType.TabIndex = 2;
            // 
            // rbTypeImg
            // 
            this.rbTypeImg.AutoSize = true;
            this.rbTypeImg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTypeImg.Location = new System.Drawing.Point(130, 21);
            this.rbTypeImg.Name = "rbTypeImg";
            this.rbTypeImg.Size = new System.Drawing.Size(94, 18);
            this.rbTypeImg.TabIndex = 1;
            this.rbTypeImg.TabStop = true;
            this.rbTypeImg.Text = "이미지 파일";
            this.rbTypeImg.UseVisualStyleBackColor = true;
            // 
            // rbTypePrinter
            // 
            this.rbTypePrinter.AutoSize = true;
            this.rbTypePrinter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbTypePrinter.Location = new System.Drawing.Point(27, 21);
            this.rbTypePrinter.Name = "rbTypePrinter";
            this.rbTypePrinter.Size = new System.Drawing.Size(94, 18);
            this.rbTypePrinter.TabIndex = 0;
            this.rbTypePrinter.TabStop = true;
            this.rbTypePrinter.Text = "프린터 출력";
            this.rbTypePrinter.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboBiz);
            this.groupBox2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox2.Location = new System.Drawing.Point(13, 123);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(237, 60);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "사업코드 선택";
            // 
            // cboBiz
            // 
            this.cboBiz.BackColor = System.Drawing.Color.LightYellow;
            this.cboBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboBiz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cboBiz.FormattingEnabled = true;
            this.cboBiz.ItemHeight = 15;
            this.cboBiz.Location = new System.Drawing.Point(28, 24);
            this.cboBiz.MaxColCnt = 7;
            this.cboBiz.MaxDropDownItems = 10;
            this.cboBiz.Name = "cboBiz";
            this.cboBiz.Size = new System.Drawing.Size(180, 21);
            this.cboBiz.TabIndex = 20;
            this.cboBiz.SelectedIndexChanged += new System.EventHandler(this.cboBiz_SelectedIndexChanged);
            // 
            // tsbExit
            // 
            this.tsbExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(61, 22);
            this.tsbExit.Text = "창닫기";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.Color.Sienna;
            this.btnPreview.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPreview.ForeColor = System.Drawing.Color.White;
            this.btnPreview.Location = new System.Drawing.Point(286, 129);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(177, 26);
            this.btnPreview.TabIndex = 33;
            this.btnPreview.Text = "미리보기/인쇄";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHelp,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(475, 25);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbHelp
            // 
            this.tsbHelp.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(61, 22);
            this.tsbHelp.Text = "도움말";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // btnPrintPage
            // 
            this.btnPrintPage.Location = new System.Drawing.Point(285, 162);
            this.btnPrintPage.Name = "btnPrintPage";
            this.btnPrintPage.Size = new System.Drawing.Size(89, 22);
            this.btnPrintPage.TabIndex = 36;
            this.btnPrintPage.Text = "프린터설정";
            this.btnPrintPage.UseVisualStyleBackColor = true;
            this.btnPrintPage.Click += new System.EventHandler(this.btnPrintPage_Click);
            // 
            // btnSetupPage
            // 
            this.btnSetupPage.Location = new System.Drawing.Point(376, 162);
            this.btnSetupPage.Name = "btnSetupPage";
            this.btnSetupPage.Size = new System.Drawing.Size(87, 22);
            this.btnSetupPage.TabIndex = 35;
            this.btnSetupPage.Text = "페이지설정";
            this.btnSetupPage.UseVisualStyleBackColor = true;
            this.btnSetupPage.Click += new System.EventHandler(this.btnSetupPage_Click);
            // 
            // FrmPrintCDDescript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(475, 276);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnPrintPage);
            this.Controls.Add(this.btnSetupPage);
            this.MaximizeBox = false;
            this.Name = "FrmPrintCDDescript";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CD-ROM 보고 명세표";
            this.Load += new System.EventHandler(this.FrmPrintCDDescript_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
