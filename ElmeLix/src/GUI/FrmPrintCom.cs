/*
 * Runs a dialog that prints, previews or exports pipe survey reports through a PrintDocument. The
 * user picks a business, a drain type, a sort order and a range of reports, then sets layout
 * options. BeginPrint resets the cursor fields. Each PrintPage call then draws an optional cover
 * page, or one page of a report: a header table of report fields and a two-column grid of defect
 * pictures, each tied by a leader line to a scaled pipe drawing. The fields m_nCurRpt,
 * m_nCurDefect and m_nCurPageForRpt carry the position from one call to the next and decide
 * HasMorePages. On a report's first page its defect rows are loaded, placed on one distance axis
 * and passed to GetDefectGrade to get the average grades shown in the header.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using fenriza.daolib.core;
using ElmeLix.Common;
using ElmeLix.Apps;
using ElmeLix.Control;
using ElmeLix.Data;
using ElmeLix.Net;
using ElmeLix.Properties;

namespace ElmeLix.GUI
{
	/// <summary>
	/// FrmPrintCom에 대한 요약 설명입니다.
	/// </summary>
	public class FrmPrintCom : System.Windows.Forms.Form
	{
		#region 설계 관련
		/// <summary>
		/// Print, preview and the page setup dialog all share these two objects. btnSetupPage_Click
		/// edits them in place, so margins or paper chosen there carry into every later job until
		/// the form closes.
		/// </summary>
		private PrinterSettings m_printerSettings;
		private PageSettings m_pageSettings;
		/// <summary>
		/// A new PrintDocument is built on every print or preview click, and the handlers are
		/// attached to that new instance. State from an earlier job is left only in this form's
		/// fields, and InitBeginPrintVals resets those.
		/// </summary>
		private PrintDocument m_printDoc;
		/// <summary>
		/// Business rows, bound to cboBiz in query order. The code reads rows of this table at
		/// cboBiz.SelectedIndex in several places, so the combo order must stay the same as the
		/// table order.
		/// </summary>
		private DataTable m_dtBiz;
		/// <summary>
		/// Filtered to the selected business in InitBeginPrintVals. The header reads its first row
		/// by column position (1 to 4), so the column order of the business query matters here.
		/// </summary>
		private DataView m_dvBiz;
		private XDataGrid m_dgvRpt;
		/// <summary>
		/// Table behind the report grid's view. The start and end combo indexes are used directly
		/// as row indexes into it, which depends on the view's order matching the table's order.
		/// </summary>
		public DataTable m_dtRpt;
		/// <summary>
		/// Defect rows of the current report: forward-run rows by distance, then backward-run rows.
		/// There is one picture per row, and m_arViewDist has the same indexes. It is set to null
		/// when a report ends and rebuilt whenever m_nCurDefect is 0.
		/// </summary>
		private DataTable m_dtDefect;
		/// <summary>
		/// Holds the same forward and backward rows as m_dtDefect. It is used only as the input to
		/// the six GetDefectGrade calls.
		/// </summary>
		private DataTable m_dtDefect2;

		//ruler
		private float nTop;
        /// <summary>
        /// nTop and nLeft are the running pen position on the page. Each page resets them from
        /// MarginBounds. Every header row moves nLeft right cell by cell, then puts it back to the
        /// margin's left edge and moves nTop down one cell height.
        /// </summary>
        private float nLeft;
        /// <summary>
        /// These two are used only as a ratio, to give each picture a 352:240 width-to-height
        /// shape.
        /// </summary>
        private const float nAviWidth = 352f;
        private const float nAviHeight = 240f;
        /// <summary>
        /// nGap1 is the space below the title and also the gap between the two picture columns.
        /// nGap3 is the space between the header table and the picture grid.
        /// </summary>
        private const float nGap1 = 14;
        private const float nGap2 = 4;
        private const float nGap3 = 16;
        /// <summary>
        /// Vertical space between picture rows. Each caption is drawn in it. It is set per page
        /// from the pictures-per-page choice: 60 for 6, 30 for 8, 20 for 10.
        /// </summary>
        private float m_nPicGapHeight;
        
		/// <summary>
		/// One fortieth of the margin width. Each header row's cell widths add up to 40 units (for
		/// example 4+22+4+10), so every row spans the full width. With a 709-unit margin width, one
		/// unit is about 17.7.
		/// </summary>
		private float nUnit;

		/// <summary>
		/// Set from cboPicCnt to 6, 8 or 10. All three are even, so the first picture on every page
		/// has an even index and starts in the left column.
		/// </summary>
		private int m_nPicCntPerPage;

		/// <summary>
		/// Pages needed for the current report's pictures, rounded up: 13 defects at 6 per page
		/// give 3 pages.
		/// </summary>
		private int m_nPageCntPerRpt;

        /// <summary>
        /// All fonts are created in InitControlVals and can be replaced through the font dialogs.
        /// The cover uses the two Cover fonts, the header uses Title, Fore and Foreb, and the
        /// footer uses Fores and Logo.
        /// </summary>
        Font m_ftCoverTitle;

        Font m_ftCoverFore;

        Font m_ftTitle;

		Font m_ftFore;

		Font m_ftForeb;

		Font m_ftFores;

		Font m_ftForesb;

		Font m_ftLogo;

		/// <summary>
		/// There are three image sets for the pipe column. The set without a letter is the default,
		/// the O set is used for drain type "오수" and the U set for "우수". CoverT is the top cap,
		/// CoverB is the bottom cap, and the plain image is stretched along the pipe body.
		/// </summary>
		Image m_imgPipeCoverT;

        Image m_imgPipeCoverT2;

        Image m_imgPipeCoverB;

        Image m_imgPipe;

        /// <summary>
        /// Arrows drawn above each defect marker. DrawLineAndText chooses between them from the
        /// row's 주행방향 value.
        /// </summary>
        Image m_imgOrderRun;

        Image m_imgBackRun;
		
        Image m_imgPipeOCoverT;

        Image m_imgPipeOCoverT2;

        Image m_imgPipeOCoverB;

        Image m_imgPipeO;

        Image m_imgPipeUCoverT;

        Image m_imgPipeUCoverT2;

        Image m_imgPipeUCoverB;

        Image m_imgPipeU;

		/// <summary>
		/// Replaced on each report's first page by that report's 배수방식 value. It then picks which
		/// pipe image set is drawn.
		/// </summary>
		private string m_sDrainType = "전체";

		/// <summary>
		/// Height kept free above and below the pipe body for the cap images, so the body spans the
		/// grid height minus 68.
		/// </summary>
		private const float m_nPipeCoverHeight = 34f;

        /// <summary>
        /// Offset from the grid top to the first row of pictures.
        /// </summary>
        private const float m_nPicTopGapHeight = 20f;

		/// <summary>
		/// Width of the pipe body. Leader lines and labels start at its center, nPipeX1 + 25.
		/// </summary>
		private const float m_nPipeWidth = 50;

		/// <summary>
		/// Horizontal length of the first, slanted leg of each leader line. The distance label
		/// starts where this leg ends.
		/// </summary>
		private const float m_nLine1Width = 80;

		/// <summary>
		/// Vertical offset of the start and end manhole labels from the pipe end they mark.
		/// </summary>
		private const float m_nDirWidth = 20;

        /// <summary>
        /// Width of the distance label box. The quadrant image is centered just after it.
        /// </summary>
        private const float m_nLengthWidth = 60;
		
        private const float m_nQuadWidth = 20;

		private const float m_nQuadHeight = 20;

		/// <summary>
		/// One display distance per m_dtDefect row, at the same index. It is the axis that places
		/// each marker along the pipe drawing.
		/// </summary>
		private List<float> m_arViewDist = new List<float>();

		/// <summary>
		/// Index in m_dtDefect of the first backward-run row, or -1 when there is none. A thick
		/// green line across the pipe is drawn at that row.
		/// </summary>
		private int m_nBackRunStart = -1;

		/// <summary>
		/// Index of the report being drawn in m_dtRpt. m_nEndRpt is the last index to print,
		/// inclusive.
		/// </summary>
		private int m_nCurRpt = 0;

		private int m_nEndRpt = 0;

		/// <summary>
		/// Page counter for the whole job. It advances on each page after the cover.
		/// </summary>
		private int m_nCurPage = 0;

		/// <summary>
		/// Zero-based page number within the current report. The footer prints it plus one and
		/// resets it when the next report starts.
		/// </summary>
		private int m_nCurPageForRpt = 0;

		/// <summary>
		/// Index of the next defect picture to draw. It persists between PrintPage calls and is the
		/// main cursor through a report.
		/// </summary>
		private int m_nCurDefect = 0;

        /// <summary>
        /// Public copies set at the start of each PrintPage call: the one-based page within the
        /// report, and the report index.
        /// </summary>
        public int m_nCurPageForRptPC = 0;

        public int m_nCurRptPC = 0;
		
		/// <summary>
		/// Formats built in InitControlVals. NoWrap keeps each header cell on one line. Numeric
		/// aligns to the far edge so values line up on the right.
		/// </summary>
		private StringFormat m_sfCenter;

        private StringFormat m_sfCenterTop;

        private StringFormat m_sfLeft;

		private StringFormat m_sfLeftTop;

		private StringFormat m_sfLeftTop2;

		private StringFormat m_sfNumeric;

		/// <summary>
		/// Quadrant lookup table loaded once. DrawLineAndText filters it by the 사분면 column and
		/// draws the 이미지 bytes of the first match.
		/// </summary>
		private DataTable m_dtXML;

		/// <summary>
		/// Average grade strings from GetDefectGrade. The first digit picks 맨홀, 관로 or 암거 and the
		/// second picks 구조적 or 운영적. The header shows the 2x or 3x pair depending on m_isDuct.
		/// </summary>
		private string m_sAvgGrade11 = "";

		private string m_sAvgGrade12 = "";

		private string m_sAvgGrade21 = "";

		private string m_sAvgGrade22 = "";
		
        private string m_sAvgGrade31 = "";

		private string m_sAvgGrade32 = "";

		/// <summary>
		/// True when any defect item of the current report contains "(관로)". This chooses which pipe
		/// grade pair the header shows.
		/// </summary>
		private bool m_isDuct = false;

		/// <summary>
		/// Recomputed on every page as the height of one glyph in m_ftFore plus 1, so the header
		/// rows grow with the chosen body font. 17 is only the starting value.
		/// </summary>
		private float nCellHeight = 17;

		/// <summary>
		/// Green 4-unit pen that marks the point where the backward run starts.
		/// </summary>
		private Pen m_penRev = new Pen(Brushes.Green, 4);

        private Pen m_penBox = new Pen(Brushes.Black, 1);

        private Pen m_penBoxb = new Pen(Brushes.Black, 2);

        // 사용자 옵션 정보.
        private string m_sCoverTitle = "하수관거 현황 조사 보고서";
        /// <summary>
        /// These option fields start with the defaults shown in the controls. InitPrintPageVals
        /// overwrites them from the controls on each print or preview click.
        /// </summary>
        private string m_sTitle = "하수관거 현황 조사 보고서";
		/// <summary>
		/// During a job this also works as a one-shot flag. PrintPage clears it after drawing the
		/// cover, and InitBeginPrintVals sets it again from the checkbox.
		/// </summary>
		private bool m_bPrintCover = false;
		private bool m_bBizCode = true;
		private bool m_bBizName = true;
		private bool m_bCustomer = true;
		private bool m_bPeriod = true;
		
        /// <summary>
        /// Recomputed for each leader line in DrawLineAndText as the horizontal pipe-to-picture
        /// distance minus the first leg.
        /// </summary>
        private float m_nLine2Width = 300;
		
        /// <summary>
        /// Available export formats. Their names fill cboImgType, and a name is matched back to its
        /// ImageFormat when exporting.
        /// </summary>
        private PrintControllerFormat[] m_formats = PrintControllerFormat.Formats;

        /// <summary>
        /// Output folder for this business: the configured output folder plus the business code
        /// text. Saved defect images go in its images subfolder.
        /// </summary>
        private string m_sOutput = "";

        private System.Windows.Forms.Button btnPreviewPage;
		private MultiComboBox cboBiz;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbExit;
		private System.Windows.Forms.ToolStripButton tsbHelp;
		private System.Windows.Forms.Button btnSetupPage;
		private System.Windows.Forms.Button btnPrintPage;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Button btnSelFontFore;
		private System.Windows.Forms.Label lblFontFore;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cboPicCnt;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label lblFontLogo;
		private System.Windows.Forms.Button btnSelFontLogo;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.PictureBox pbxLogo;
		private System.Windows.Forms.TextBox txtLogoStr;
		private System.Windows.Forms.Button btnSelLogo;
		private System.Windows.Forms.RadioButton rbLogo1;
		private System.Windows.Forms.RadioButton rbLogo2;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label lblFontTitle;
		private System.Windows.Forms.Button btnSelFontTitle;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboEnd;
		private System.Windows.Forms.ComboBox cboStart;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabControl tab보고서;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.NumericUpDown nmJpegQuality;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.NumericUpDown nmImgScale;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cboImgType;
		private System.Windows.Forms.RadioButton rbTypeImg;
		private System.Windows.Forms.RadioButton rbTypePrinter;
		private System.Windows.Forms.GroupBox gbPrintCover;
		private System.Windows.Forms.CheckBox chkPeriod;
		private System.Windows.Forms.CheckBox chkCustomer;
		private System.Windows.Forms.CheckBox chkBizName;
		private System.Windows.Forms.CheckBox chkBizCode;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label lblFontCoverTitle;
		private System.Windows.Forms.Button btnSelFontCoverTitle;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtCoverTitle;
		private System.Windows.Forms.ComboBox cboDrainType;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.CheckBox chkPrintCover;
		private System.Windows.Forms.CheckBox chkSaveImage;
		private System.Windows.Forms.ComboBox cboRptSort2;
		private System.Windows.Forms.Label label17;
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region 	 초기화 & public Functions

		enum DrawLineAndTextType { TextTop = 0, TextBottom = 1 }
		enum enPipePos { PipeLeft = 0, PipeRight = 1, PipeCenter = 2 }

		/// <summary>
		/// Only builds the controls. The data and print setup wait for the Load event.
		/// </summary>
		public FrmPrintCom()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The order matters. InitControls reads the fonts made in InitControlVals, selects a row
		/// in the combo filled by InitCboBiz, and binds the grid made by InitDgvRpt.
		/// </summary>
		private void FrmPrintCom_Load(object sender, System.EventArgs e)
		{
			InitPrinter();
			InitControlVals();
			InitCboBiz();
			InitDgvRpt();
			InitControls();
		}

		/// <summary>
		/// 프린터 기본 설정
		/// </summary>
		private void InitPrinter()
		{
			// Fresh settings for the default printer, portrait. A4 is chosen only when a paper
			// size is named exactly "A4", otherwise the printer's default size stays.
			m_printerSettings = new PrinterSettings();
			m_pageSettings = new PageSettings();
			
			m_printerSettings.PrintRange = PrintRange.AllPages;
			m_pageSettings.PrinterSettings = m_printerSettings;
			m_pageSettings.Landscape = false;
			for(int i = 0; i < m_printerSettings.PaperSizes.Count; i++)
			{
				if(m_printerSettings.PaperSizes[i].PaperName == "A4")
				{
					m_pageSettings.PaperSize = m_printerSettings.PaperSizes[i];
					break;
				}
			}
			
			// Margins are given in millimetres here. Page margins are in hundredths of an inch, so
			// each inch value is scaled by 100 and rounded by Convert.ToInt32. Half an inch
			// becomes 50.
			float fLeft		= 15f;
			float fRight	= 15f;
			float fTop		= 12.7f;
			float fBottom	= 12.7f;

			m_pageSettings.Margins.Left = Convert.ToInt32(UnitConverter.MillimeterToInch(fLeft)   * 100);
			m_pageSettings.Margins.Right = Convert.ToInt32(UnitConverter.MillimeterToInch(fRight)  * 100);
			m_pageSettings.Margins.Top = Convert.ToInt32(UnitConverter.MillimeterToInch(fTop)    * 100);
			m_pageSettings.Margins.Bottom = Convert.ToInt32(UnitConverter.MillimeterToInch(fBottom) * 100);
		}

		/// <summary>
		/// 폰트, 형식 설정
		/// </summary>
		private void InitControlVals()
		{
			// Fonts are created once per form. The font dialogs later replace these references
			// rather than change them.
			m_ftCoverTitle      = new Font("돋움체", 24, FontStyle.Bold, GraphicsUnit.Point);
			m_ftCoverFore      	= new Font("돋움체", 10, FontStyle.Regular, GraphicsUnit.Point);

			m_ftTitle			= new Font("돋움체", 20, FontStyle.Bold, GraphicsUnit.Point);
			m_ftFore			= new Font("굴림", 9, FontStyle.Regular, GraphicsUnit.Point);
			m_ftForeb			= new Font("굴림", 9, FontStyle.Bold, GraphicsUnit.Point);
			m_ftFores			= new Font("돋움", 8, FontStyle.Regular, GraphicsUnit.Point);
			m_ftForesb			= new Font("돋움", 8, FontStyle.Bold, GraphicsUnit.Point);

			m_ftLogo			= new Font("굴림", 9, FontStyle.Regular, GraphicsUnit.Point);

			// The header cells are drawn into rectangles 4 units taller than the cell, so Center
			// line alignment puts the text slightly below the cell's middle.
			m_sfCenter			= new StringFormat();
			m_sfCenter.Alignment		 = StringAlignment.Center;
			m_sfCenter.LineAlignment	 = StringAlignment.Center;
			m_sfCenter.Trimming			 = StringTrimming.None;
			m_sfCenter.FormatFlags		 = StringFormatFlags.NoWrap;
			m_sfCenterTop		= new StringFormat();
			m_sfCenterTop.Alignment		 = StringAlignment.Center;
			m_sfCenterTop.LineAlignment  = StringAlignment.Near;
			m_sfCenterTop.Trimming		 = StringTrimming.None;
			m_sfLeft			= new StringFormat();
			m_sfLeft.Alignment			 = StringAlignment.Near;
			m_sfLeft.LineAlignment		 = StringAlignment.Center;
			m_sfLeft.Trimming			 = StringTrimming.None;
			m_sfLeft.FormatFlags		 = StringFormatFlags.NoWrap;
			m_sfLeftTop			= new StringFormat();
			m_sfLeftTop.Alignment		 = StringAlignment.Near;
			m_sfLeftTop.LineAlignment	 = StringAlignment.Near;
			m_sfLeftTop.Trimming		 = StringTrimming.None;
			m_sfLeftTop2		= new StringFormat();
			m_sfLeftTop2.Alignment		 = StringAlignment.Near;
			m_sfLeftTop2.LineAlignment	 = StringAlignment.Near;
			m_sfLeftTop2.Trimming		 = StringTrimming.None;
			m_sfLeftTop2.FormatFlags	 = StringFormatFlags.NoWrap;
			m_sfNumeric			= new StringFormat();
			m_sfNumeric.Alignment		 = StringAlignment.Far;
			m_sfNumeric.LineAlignment	 = StringAlignment.Center;
			m_sfNumeric.Trimming		 = StringTrimming.None;
			m_sfNumeric.FormatFlags		 = StringFormatFlags.NoWrap;

			// All fourteen pipe images are loaded from the Image folder under the application path
			// when the form loads. A missing file throws from the Load handler before any options
			// are set. Dispose releases them.
			m_imgPipeCoverT		= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipe_covert.gif"));
			m_imgPipeCoverT2	= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipe_covert2.gif"));
			m_imgPipeCoverB		= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipe_coverb.gif"));
			m_imgPipe			= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipe_bg.gif"));
			m_imgOrderRun		= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "downstream.gif"));
			m_imgBackRun		= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "upstream.gif"));

			m_imgPipeOCoverT	= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipeo_covert.gif"));
			m_imgPipeOCoverT2	= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipeo_covert2.gif"));
			m_imgPipeOCoverB	= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipeo_coverb.gif"));
			m_imgPipeO			= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipeo_bg.gif"));

			m_imgPipeUCoverT	= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipeu_covert.gif"));
			m_imgPipeUCoverT2	= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipeu_covert2.gif"));
			m_imgPipeUCoverB	= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipeu_coverb.gif"));
			m_imgPipeU			= Image.FromFile(Path.Combine(Constant.AppPath, "Image", "pipeu_bg.gif"));

			// Loaded once per form and reused on every page for the quadrant images.
			m_dtXML = XmlData.Instance.ExecuteQueryTable("사분면");
		}

		/// <summary>
		/// 사업명 목록 테이블 바인딩
		/// </summary>
		private void InitCboBiz()
		{
			try
			{
				string strWhere = " ORDER BY UID ASC";
				// Businesses are ordered by UID. The combo shows and returns 사업코드, while other
				// code reaches the full row through the same index into m_dtBiz.
				m_dtBiz = OleGate.Instance(Constant.Provider,Constant.DataSource).ExecuteQueryTable("사업정보",DBHelper.dicColsString["사업정보"],strWhere,DBHelper.PKColPosBiz,"");
				cboBiz.DataSource = m_dtBiz;
				cboBiz.DisplayMember = "사업코드";
				cboBiz.ValueMember = "사업코드";
			}
			catch(Exception ex)
			{
				// On failure the combo stays unbound and the message shows the stack trace.
				MessageBox.Show(ex.Message + ":" + ex.StackTrace);
				return;
			}
		}

		/// <summary>
		/// 보고서 정보 목록 테이블 바인딩
		/// </summary>
		private void InitDgvRpt()
		{
			string strWhere = " ORDER BY UID ASC";
			// The report grid is built read-only, with UID hidden, and placed in panel1.
			// BindDgvRpt later replaces its DataSource with the filtered query.
			m_dgvRpt = new XDataGrid("보고서정보",DBHelper.dicColsString["보고서정보"],strWhere,DBHelper.PKColPosRpt,"",false,true,false,XDataGrid.DataSourceType.OLE);
			m_dgvRpt.AddUserControlColumns();
			m_dgvRpt.SetAllColReadOnly();
			m_dgvRpt.SetColVisible("UID",false);
			panel1.Controls.Add(m_dgvRpt);
		}

		/// <summary>
		/// 인쇄 옵션 폼 컨트롤 초기값 및 설정
		/// </summary>
		private void InitControls()
		{
			// Sets the controls from the option fields. Image logo mode starts disabled and the
			// text logo starts with the surveyor name from NetClient.
			txtCoverTitle.Text		= m_sCoverTitle;
			txtTitle.Text       	= m_sTitle;
			rbLogo1.Checked     	= false;
			rbLogo2.Checked     	= true;
			pbxLogo.Enabled     	= false;
			btnSelLogo.Enabled  	= false;
			txtLogoStr.Enabled  	= true;
			txtLogoStr.Text			= NetClient.Instance.GetSurveryorName();
			lblFontCoverTitle.Text  = m_ftCoverTitle.Name + "," + m_ftCoverTitle.Size + "pt";
			lblFontTitle.Text		= m_ftTitle.Name + "," + m_ftTitle.Size + "pt";
			lblFontFore.Text		= m_ftFore.Name  + "," + m_ftFore.Size  + "pt";
			lblFontLogo.Text		= m_ftLogo.Name  + "," + m_ftLogo.Size  + "pt";
			chkPrintCover.Checked	= m_bPrintCover;
			chkBizCode.Checked		= m_bBizCode;
			chkBizName.Checked		= m_bBizName;
			chkCustomer.Checked		= m_bCustomer;
			chkPeriod.Checked		= m_bPeriod;

			if(chkPrintCover.Checked)
				gbPrintCover.Enabled = true; 
			else
				gbPrintCover.Enabled = false;

			rbTypePrinter.Checked	= true;
			rbTypeImg.Checked		= false;

			// If more than one name equals "jpeg" in any case, the last one wins, because the loop
			// does not stop at the first match.
			foreach(PrintControllerFormat format in this.m_formats)
			{
				cboImgType.Items.Add(format.Name);
			}
			
			for(int i = 0; i < cboImgType.Items.Count; i++)
			{
				if(cboImgType.Items[i].ToString().ToLower() == "jpeg")
					cboImgType.SelectedIndex = i;
			}

			// Index 0 of each combo means 6 pictures, drain type "전체" and sort by report number.
			cboPicCnt.SelectedIndex = 0;

			cboDrainType.SelectedIndex = 0;
			cboRptSort2.SelectedIndex = 0;

			// Selects the last business and loads its reports. With no businesses the grid and
			// range combos stay empty, and CheckPrintOption then blocks printing.
			if(cboBiz.Items.Count > 0)
			{
				cboBiz.SelectedIndex = cboBiz.Items.Count - 1;
				BindDgvRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
				BindCboRpt();
			}

		}

		/// <summary>
		/// 인쇄 폼의 옵션 설정 값으로 전역변수 초기화
		/// </summary>
		private void InitPrintPageVals()
		{
			// Copies the controls into fields once per click, so changes made while a job runs do
			// not affect it. Both titles are trimmed.
			m_sCoverTitle			= this.txtCoverTitle.Text.Trim();
			m_sTitle				= this.txtTitle.Text.Trim();
			m_bPrintCover			= this.chkPrintCover.Checked;
			m_bBizCode				= this.chkBizCode.Checked;
			m_bBizName				= this.chkBizName.Checked;
			m_bCustomer				= this.chkCustomer.Checked;
			m_bPeriod				= this.chkPeriod.Checked;
			// Maps combo index to pictures per page: 0 gives 6, 1 gives 8, anything else gives 10.
			if(this.cboPicCnt.SelectedIndex == 0) m_nPicCntPerPage = 6; 
			else if(this.cboPicCnt.SelectedIndex == 1) m_nPicCntPerPage = 8;
			else m_nPicCntPerPage = 10;
			// The path is joined with a backslash. EndPrint later swaps backslashes for the
			// platform separator before opening the folder.
			m_sOutput = Constant.OutputFolder + "\\" + cboBiz.Text;
			if(chkSaveImage.Checked)
			{
				// Called only when defect pictures are to be saved one by one, for the images
				// subfolder that PrintPage writes into.
				ElmeLix.Apps.Utility.IsDirExistNotCreate(m_sOutput + "\\images");
			}
		}

		/// <summary>
		/// 프린터기능 시작전 초기화
		/// </summary>
		private void InitBeginPrintVals()
		{
			// Runs from BeginPrint, so each preview or print starts at the chosen start report,
			// its first defect and page 0. It also sets the cover flag again, because the previous
			// run cleared it after the cover page.
			m_dvBiz = new DataView(m_dtBiz);
			// Limits the view to the selected business so that the header can read its row at
			// index 0.
			m_dvBiz.RowFilter = "사업코드='" + m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString() + "'";
			// The Table is taken from the grid's current view, so it reflects the drain-type and
			// sort choices of the last rebind.
			m_dtRpt = ((DataView)m_dgvRpt.DataSource).Table;
			m_nCurRpt = cboStart.SelectedIndex;
			m_nEndRpt = cboEnd.SelectedIndex;
			m_nCurDefect = 0;
			m_nCurPage = 0;
			m_nCurPageForRpt = 0;
			m_nCurRptPC = this.cboStart.SelectedIndex;
			m_nBackRunStart = -1;
			m_bPrintCover = this.chkPrintCover.Checked;
		}

		/// <summary>
		/// dgrid 바인딩
		/// </summary>
		/// <param name="FKCode">사업코드</param>
		private void BindDgvRpt(string FKCode)
		{
			// Single quotes in the code are doubled before being placed in the WHERE text.
			string strWhere = "WHERE 사업코드='" + FKCode.Replace("'", "''") + "'";
            // "전체" means no drain-type filter. Any other entry filters on 배수방식.
            if(cboDrainType.SelectedItem.ToString() != "전체")
				strWhere += " AND 배수방식='" + cboDrainType.SelectedItem.ToString().Replace("'", "''") + "'";
			// Sort choices: index 0 sorts by report number, 1 to 4 sort by 배수분구, 조사일자, 배수구역 or 시도
			// first with report number second. UID is always the last key, so ties have a stable
			// order.
			strWhere += " ORDER BY ";
			if(cboRptSort2.SelectedIndex == 0) strWhere += "보고서번호 ASC";
			if(cboRptSort2.SelectedIndex == 1) strWhere += "배수분구 ASC, 보고서번호 ASC";
			else if(cboRptSort2.SelectedIndex == 2) strWhere += "조사일자 ASC, 보고서번호 ASC";
			else if(cboRptSort2.SelectedIndex == 3) strWhere += "배수구역 ASC, 보고서번호 ASC";
			else if(cboRptSort2.SelectedIndex == 4) strWhere += "시도 ASC, 보고서번호 ASC";
			strWhere += ", UID ASC";

			try
			{
				// Only the view's source is replaced. BindCboRpt must run afterwards, so that the
				// range combos list the same rows in the same order.
				m_dgvRpt.DataSource = OleGate.Instance(Constant.Provider,Constant.DataSource).ExecuteQueryTable("보고서정보",
					DBHelper.dicColsString["보고서정보"],strWhere,DBHelper.PKColPosRpt,"").DefaultView;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return ;
			}
		}

		/// <summary>
		/// cbo 바인딩
		/// </summary>
		private void BindCboRpt()
		{
			// Both combos are cleared first, so an empty result leaves no stale range and the
			// early return leaves both unselected.
			this.cboStart.Items.Clear();
			this.cboStart.Text = string.Empty;
			this.cboEnd.Items.Clear();
			this.cboEnd.Text = string.Empty;

			DataView dv = (DataView)m_dgvRpt.DataSource;
			if(dv.Count < 1) return;
			// The start and end combos hold the same report numbers in view order. Their selected
			// indexes are used later as row indexes into m_dtRpt.
			for (int i=0; i < dv.Count; i++)
			{
				cboStart.Items.Add(dv[i]["보고서번호"]);
			}
			for (int i=0; i < dv.Count; i++)
			{
				cboEnd.Items.Add(dv[i]["보고서번호"]);
			}
			// By default the range covers every listed report, from the first to the last.
			cboStart.SelectedIndex = 0;
			cboEnd.SelectedIndex = cboEnd.Items.Count-1;
		}

		/// <summary>
		/// 인쇄옵션 체크
		/// </summary>
		private bool CheckPrintOption()
		{
			// Printing needs a selected start and end, an end not before the start, and a logo
			// image when image logo mode is on. The first rule that fails shows its message and
			// returns false.
			if(cboStart.SelectedIndex == -1 || cboEnd.SelectedIndex == -1)
			{
				MessageBox.Show("출력할 시작보고서와 끝보고서를 설정하셔야 합니다.","확인", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			else if(cboStart.SelectedIndex > cboEnd.SelectedIndex)
			{
				MessageBox.Show("끝보고서 순서는 시작보고서 순서보다 크거나 같아야 합니다.","확인", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			else if(rbLogo1.Checked)
			{
				if(pbxLogo.Image == null)
				{
					MessageBox.Show("이미지타입의 로고출력 방식은\r\n로고 이미지를 선택하셔야 합니다.","확인", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 인쇄 보고서 출력
		/// </summary>
		private void btnPrintPage_Click(object sender, System.EventArgs e)
		{
			// Validation runs before any settings are read, so a failed check leaves the fields
			// from the last job unchanged.
			if(!CheckPrintOption()) return;
			try
			{
				InitPrintPageVals();
				m_printDoc = new PrintDocument();

				// 각 타입별 설정
				if(rbTypeImg.Checked)
				{
					// Image export needs a chosen format. Returning here leaves the new
					// PrintDocument unused.
					if(cboImgType.SelectedIndex < 0) 
					{
						MessageBox.Show("select image type!!");
						return;
					}
					// 이미지 타입 설정
					string sImgType = cboImgType.SelectedItem.ToString();
					// The scale percentage becomes a factor: 100 gives 1.0 and the minimum, 25,
					// gives 0.25.
					float fImgScale = ConvertDB.ToSingle(nmImgScale.Value) / 100f; //이미지 크기
					long lJpegQuality	= ConvertDB.ToInt64(nmJpegQuality.Value);		 // JPEG 화질
					System.Drawing.Imaging.ImageFormat imgFormat = null;
					// If no name matches, imgFormat stays null when it is passed on.
					foreach(PrintControllerFormat printControllerFormat in this.m_formats)
					{
						if(printControllerFormat.Name == sImgType) imgFormat = printControllerFormat.Format;
					}
					// For image export, pages go to the file print controller wrapped in the
					// status dialog controller, not to a printer. The controller gets this form,
					// the format, scale, quality and output folder.
					PrintController printController = new PrintControllerFile(this, imgFormat,fImgScale,lJpegQuality,m_sOutput);
					m_printDoc.PrintController = new PrintControllerWithStatusDialog(printController, "Exporting");
				}
				// 공통 설정
				if(m_printerSettings != null)
					this.m_printDoc.PrinterSettings = m_printerSettings;
				if(m_pageSettings != null)
					this.m_printDoc.DefaultPageSettings = m_pageSettings;
				// BeginPrint resets the cursors, PrintPage draws each page, and EndPrint opens the
				// output folders.
				m_printDoc.BeginPrint += new PrintEventHandler(this.printDoc_BeginPrint);
				m_printDoc.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
				m_printDoc.EndPrint += new PrintEventHandler(this.printDoc_EndPrint);

				// In printer mode nothing prints if the dialog is cancelled. In image mode Print
				// runs at once with no dialog.
				if(rbTypePrinter.Checked)
				{
					PrintDialog dlg = new PrintDialog();
					dlg.PrinterSettings = m_printerSettings;
					dlg.AllowCurrentPage = true;
					dlg.AllowPrintToFile = true;
					if(dlg.ShowDialog() == DialogResult.OK)
					{
						m_printDoc.Print();
					}
				}
				else if(rbTypeImg.Checked)
				{
					m_printDoc.Print();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// 미리보기 기능
		/// </summary>
		private void btnPreviewPage_Click(object sender, System.EventArgs e)
		{
			// Preview goes through the same validation and field setup as printing. It attaches no
			// EndPrint handler, so it never opens output folders.
			if(!CheckPrintOption()) return;
			try
			{
				InitPrintPageVals();
				m_printDoc = new PrintDocument();
				if(m_printerSettings != null)
					this.m_printDoc.PrinterSettings = m_printerSettings;
				if(m_pageSettings != null)
					this.m_printDoc.DefaultPageSettings = m_pageSettings;
				m_printDoc.BeginPrint += new PrintEventHandler(this.printDoc_BeginPrint);
				m_printDoc.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);

				PrintPreviewDialog dlg = new PrintPreviewDialog();
				dlg.StartPosition = FormStartPosition.CenterScreen;
				dlg.Width = 700;
				dlg.Height = 700;
				// Zoom 1 shows the page at full size. PreviewPrint.Enable is given the dialog
				// before it is shown.
				dlg.PrintPreviewControl.Zoom = 1;
				dlg.Document = m_printDoc;
				PreviewPrint.Enable(dlg);
				if(dlg.ShowDialog() == DialogResult.OK)
				{
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 출력 페이지 설정
		/// </summary>
		private void btnSetupPage_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog edits the shared settings objects in place, so OK changes the next
				// job. A missing printer makes ShowDialog throw, and the catch reports it.
				PageSetupDialog psDlg = new PageSetupDialog();
				psDlg.EnableMetric = true;
				psDlg.PrinterSettings = m_printerSettings;
				psDlg.PageSettings    = m_pageSettings;
				psDlg.AllowMargins	  = true;
				psDlg.AllowOrientation= true;
				psDlg.AllowPaper	  = true;
				psDlg.AllowPrinter	  = true;				
				psDlg.ShowDialog();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Can't  find printer :" + ex.Message);
			}
		}
		#endregion
		#region printDocument 이벤트 처리기

		/// <summary>
		/// Runs once per job, before the first PrintPage. Preview can render the document again,
		/// and each render starts from the start report again.
		/// </summary>
		private void printDoc_BeginPrint(object sender, PrintEventArgs e)
		{
			InitBeginPrintVals();
		}

		/// <summary>
		/// Called once per page. One call draws either the cover or one page of the current report,
		/// then sets HasMorePages from the cursor fields. If an exception is caught, the message is
		/// shown and HasMorePages keeps its default false, so the job ends.
		/// </summary>
		private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			m_nCurPageForRptPC = m_nCurPageForRpt + 1;
			m_nCurRptPC = m_nCurRpt;

			try
			{
				#region PrintCover()

				// 보고서표지게함
				if(this.m_bPrintCover)
				{
					// The cover takes a full page. Clearing the flag makes the next call draw the
					// first report page.
					PrintCover(e);
					e.HasMorePages = true;
					m_bPrintCover = false;
					return;
				}

				#endregion

				#region PrintValsInit()

				// The layout values are taken from this page's MarginBounds every time, so they
				// follow the page setup.
				nTop		= e.MarginBounds.Top;
				nLeft		= e.MarginBounds.Left;
				nUnit		= e.MarginBounds.Width/40f;
				// The cell height follows the current body font: a measured glyph height plus one
				// unit of padding.
				nCellHeight = e.Graphics.MeasureString("가",m_ftFore).Height + 1;

				// 보고서내 첫페이지 변수 값 초기화
				if(m_nCurDefect == 0)
				{
					// Runs only at the start of a report, when m_nCurDefect is 0. It loads that
					// report's defects and builds the display-distance axis that later pages of
					// the same report reuse.
					m_sDrainType = m_dtRpt.Rows[m_nCurRpt]["배수방식"].ToString();
					string strWhere = "WHERE 보고서번호='" + m_dtRpt.Rows[m_nCurRpt]["보고서번호"].ToString().Replace("'", "''") + "' ORDER BY 주행방향 ASC, 거리 ASC, UID ASC";
					DataTable dtDefect = OleGate.Instance(Constant.Provider,Constant.DataSource).ExecuteQueryTable("이상정보",DBHelper.dicColsString["이상정보"],strWhere,DBHelper.PKColPosDefect,"");
					// Clone copies only the schema. The rows are copied column by column below.
					m_dtDefect = dtDefect.Clone();
					m_dtDefect2 = dtDefect.Clone();

					m_arViewDist.Clear();
					// Forward-run rows are used at their real distances. For rows at 0, 12 and 30
					// m, the axis starts 0, 12, 30.
					DataRow[] dr1 = dtDefect.Select("주행방향='순주행(시작->끝)'", "거리 ASC, UID ASC");
					foreach(DataRow drRpt in dr1)
					{
						DataRow drNew = m_dtDefect.NewRow();
						DataRow drNew2 = m_dtDefect2.NewRow();
						foreach(DataColumn dc in dtDefect.Columns)
						{
							drNew[dc.ColumnName] = drRpt[dc.ColumnName];
							drNew2[dc.ColumnName] = drRpt[dc.ColumnName];
						}
						m_dtDefect.Rows.Add(drNew);
						m_dtDefect2.Rows.Add(drNew2);
						m_arViewDist.Add(ConvertDB.ToSingle(drNew["거리"]));
					}
					// Backward-run rows are appended after the forward ones. The first gets the
					// last forward distance plus 5, or 0 when there are no forward rows. Each
					// later row adds its gap from the row before it, so backward rows at 0, 4 and
					// 9 m after the example above become 35, 39 and 44.
					DataRow[] dr2 = dtDefect.Select("주행방향='역주행(끝->시작)'", "거리 ASC, UID DESC");
					if(dr2.Length != 0)
					{
						// The first backward row sits at the current row count. In the example
						// that is index 3.
						m_nBackRunStart = m_dtDefect.Rows.Count;
						float nViewDist = 0;
						if(m_dtDefect.Rows.Count != 0)
						{
							nViewDist = ConvertDB.ToSingle(m_dtDefect.Rows[m_dtDefect.Rows.Count - 1]["거리"]) + 5;
						}
						m_arViewDist.Add(nViewDist);
						foreach(DataRow drRpt in dr2)
						{
							DataRow drNew = m_dtDefect.NewRow();
							foreach(DataColumn dc in dtDefect.Columns)
							{
								drNew[dc.ColumnName] = drRpt[dc.ColumnName];
							}
							m_dtDefect.Rows.Add(drNew);
						}
						// Starts at 1 because the first backward row already got nViewDist above. The
						// rows are sorted by distance, so each added gap is zero or positive.
						for(int i = 1; i < dr2.Length; i++)
						{
							nViewDist += ConvertDB.ToSingle(dr2[i]["거리"]) - ConvertDB.ToSingle(dr2[i - 1]["거리"]);
							m_arViewDist.Add(nViewDist);
						}
					}
					// The same backward rows are added to m_dtDefect2, so both tables end up with
					// the same rows in the same order.
					DataRow[] dr3 = dtDefect.Select("주행방향='역주행(끝->시작)'", "거리 ASC, UID DESC");
					if(dr3.Length != 0)
					{
						foreach(DataRow drRpt in dr3)
						{
							DataRow drNew2 = m_dtDefect2.NewRow();
							foreach(DataColumn dc in dtDefect.Columns)
							{
								drNew2[dc.ColumnName] = drRpt[dc.ColumnName];
							}
							m_dtDefect2.Rows.Add(drNew2);
						}
					}
					// Each call scans every defect row of the report for one pipe kind and one
					// defect kind, and gives a two-decimal average such as "3.00".
					GetDefectGrade(m_dtDefect2,"맨홀","구조적내부결함", out m_sAvgGrade11);
					GetDefectGrade(m_dtDefect2,"맨홀","운영적내부결함",out m_sAvgGrade12);
					GetDefectGrade(m_dtDefect2,"관로","구조적내부결함",out m_sAvgGrade21);
					GetDefectGrade(m_dtDefect2,"관로","운영적내부결함",out m_sAvgGrade22);
					GetDefectGrade(m_dtDefect2,"암거","구조적내부결함",out m_sAvgGrade31);
					GetDefectGrade(m_dtDefect2,"암거","운영적내부결함",out m_sAvgGrade32);

					// Pages needed for this report's pictures, rounded up: 13 rows at 8 per page
					// give 2 pages.
					m_nPageCntPerRpt = (int)Math.Ceiling(((double)m_dtDefect.Rows.Count / (double)m_nPicCntPerPage));
					dtDefect.Dispose();

					// A single defect whose item contains "(관로)" switches the header to the 관로
					// grades for the whole report.
					DataRow[] drTmp = this.m_dtDefect.Select("이상항목 LIKE '%(관로)%'");
					if(drTmp.Length != 0)
					{
						this.m_isDuct = true;
					}
					else
					{
						this.m_isDuct = false;
					}
				}
				#endregion

				#region PrintLayoutHeader()
				float nHeight, nWidth;
				// 제목 ------------------------
				nHeight	= e.Graphics.MeasureString(m_sTitle,m_ftTitle,e.MarginBounds.Width,m_sfCenter).Height;
				nWidth	= e.Graphics.MeasureString(m_sTitle,m_ftTitle,e.MarginBounds.Width,m_sfCenter).Width;
				e.Graphics.DrawString(m_sTitle,m_ftTitle,Brushes.Black,e.MarginBounds.Left + (e.MarginBounds.Width - nWidth)/2, nTop);
				nTop += nHeight + nGap1;
			
				// 1. 사업명 --------------------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop, (float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("사업명",this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*22, nCellHeight);
				// Column 1 of the selected business row is shown here, and columns 2, 3 and 4
				// further down. The order of the business query's columns decides what these cells
				// show.
				e.Graphics.DrawString(m_dvBiz[0][1].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*22, nCellHeight+4),m_sfLeft);
				nLeft += (float)nUnit*22;

				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("보고서번호",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["보고서번호"].ToString(),m_ftForeb,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfLeft);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;
			
				// 2. 발주처 --------------------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("발주처",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*22, nCellHeight);
				e.Graphics.DrawString(m_dvBiz[0][2].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*22, nCellHeight+4),m_sfLeft);
				nLeft += (float)nUnit*22;

				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("사업기간",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				// Both business dates are cast straight to DateTime, so a null date throws and the
				// catch ends the job.
				string strDateTerm = ((DateTime)m_dvBiz[0][3]).ToShortDateString() + "~" + ((DateTime)m_dvBiz[0][4]).ToShortDateString();
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString(strDateTerm,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfLeft);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;
			
				// 3. 처리구역 --------------------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("처리구역",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*9, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["처리구역"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*9, nCellHeight+4),m_sfLeft);
				nLeft += (float)nUnit*9;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("배수구역",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*9, nCellHeight);			
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수구역"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*9, nCellHeight+4),m_sfLeft);
				nLeft += (float)nUnit*9;

				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("배수분구",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);			
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수분구"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfLeft);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;
			
				// 4. 조사위치 --------------------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("조사위치",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;

				// The location is put together from the address columns. 지번 is shown in brackets
				// only when it is present, and the remaining address only when it is not empty.
				string strLocation = "";
				string strJibun = ConvertDB.ToString(m_dtRpt.Rows[m_nCurRpt]["지번"]);
				if(strJibun.Length > 0)
					strLocation += "[지번:" + strJibun + "]";
				string strSudo = ConvertDB.ToString(m_dtRpt.Rows[m_nCurRpt]["시도"]);
				strLocation += strSudo;
				string strGungu = ConvertDB.ToString(m_dtRpt.Rows[m_nCurRpt]["구군"]);
				strLocation += (" " + strGungu);
				string strMunDong = ConvertDB.ToString(m_dtRpt.Rows[m_nCurRpt]["면동"]);
				strLocation += (" " + strMunDong);
				string strJouso = ConvertDB.ToString(m_dtRpt.Rows[m_nCurRpt]["나머지주소"]);
				if(strJouso.Length > 0)
					strLocation += (" " + strJouso);

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*22, nCellHeight);
				e.Graphics.DrawString(strLocation,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*22, nCellHeight+4),m_sfLeft);
				nLeft += (float)nUnit*22;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("시공자",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["시공자"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfLeft);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;
			
				// 5. 조사목적 --------------------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("조사목적",this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*11, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["조사목적"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*11, nCellHeight+4),m_sfLeft);
				nLeft += (float)nUnit*11;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*5, nCellHeight);
				e.Graphics.DrawString("조사일자",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*5;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*6, nCellHeight);
				// The survey date is cast straight to DateTime, so the report row must have a
				// date.
				e.Graphics.DrawString(((DateTime)m_dtRpt.Rows[m_nCurRpt]["조사일자"]).ToShortDateString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*6, nCellHeight+4),m_sfLeft);
				nLeft += (float)nUnit*6;

				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("조사자",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				// The 조사자 cell always shows the surveyor name from NetClient, not a value from the
				// report row.
				e.Graphics.DrawString(NetClient.Instance.GetSurveryorName(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfLeft);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				// 6. 관로정보 -----------------------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString("관로번호",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*5, nCellHeight);
				e.Graphics.DrawString("구분",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*5;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*5, nCellHeight);
				e.Graphics.DrawString("관종",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*5;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("규격",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("배수방식",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("연장",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("총주행거리",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;

				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("미주행거리",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관로번호"].ToString(),this.m_ftForeb,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*5, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["구분"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*5;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*5, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["관종"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*5;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["규격"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["배수방식"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				// Lengths use two decimals with group separators: 1234.5 prints as "1,234.50m".
				string sTmp = string.Format("{0:N2}",ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"])) + "m";
				e.Graphics.DrawString(sTmp,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfNumeric);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				sTmp = string.Format("{0:N2}",ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["총주행거리"])) + "m";
				e.Graphics.DrawString(sTmp,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfNumeric);
				nLeft += (float)nUnit*4;
			
				// The unrun length is 연장 minus 총주행거리. For 50 and 42.5 the cell shows "7.50m". If
				// more was run than the length, the value is negative.
				float fTmp = ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["연장"]) - ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["총주행거리"]);
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				sTmp = string.Format("{0:N2}",fTmp) + "m";
				e.Graphics.DrawString(sTmp,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfNumeric);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				// 7. 맨홀정보 ---------------------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("맨홀부",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString("맨홀번호",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("맨홀종류",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("맨홀재질",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("맨홀깊이",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*6, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*6, nCellHeight);
				e.Graphics.DrawString("맨홀인버트",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*6, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*6;

				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("맨홀크기",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;

				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("사다리모양",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.WhiteSmoke),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("상류맨홀",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀종류"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀재질"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				// A depth of exactly 0 is shown as "미측정" rather than "0". A null value makes
				// Convert.ToSingle return 0, so null reads the same way.
				float fManDep = System.Convert.ToSingle(this.m_dtRpt.Rows[m_nCurRpt]["맨홀깊이"]);
				string strManDep = (fManDep == 0f) ? "미측정" : System.Convert.ToString(fManDep);
				e.Graphics.DrawString(strManDep,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfNumeric);
				nLeft += (float)nUnit*4;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*6, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀인버트"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*6, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*6;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀크기"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfNumeric);
				nLeft += (float)nUnit*4;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["사다리모양"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);

				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.WhiteSmoke),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("하류맨홀",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀번호2"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀종류2"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀재질2"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				float fManDep2 = System.Convert.ToSingle(this.m_dtRpt.Rows[m_nCurRpt]["맨홀깊이2"]);
				string strManDep2 = (fManDep2 == 0f) ? "미측정" : System.Convert.ToString(fManDep2);
				e.Graphics.DrawString(strManDep2,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfNumeric);
				nLeft += (float)nUnit*4;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*6, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀인버트2"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*6, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*6;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["맨홀크기2"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfNumeric);
				nLeft += (float)nUnit*4;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(m_dtRpt.Rows[m_nCurRpt]["사다리모양2"].ToString(),this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft = e.MarginBounds.Left;
				nTop += nCellHeight;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*5, nCellHeight);
				e.Graphics.DrawString("상류맨홀좌표",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*5;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*15, nCellHeight);
				float fLatitude, fLongitude;
				// Coordinates follow the same rule: a value of 0 prints as "미측정". The
				// single-precision conversion also limits how many digits are shown.
				fLatitude = System.Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["시작맨홀위도"]);
				string sLatitude = fLatitude == 0f ? "미측정" : System.Convert.ToString(fLatitude);
				fLongitude = System.Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["시작맨홀경도"]);
				string sLongitude = fLongitude == 0f ? "미측정" : System.Convert.ToString(fLongitude);
				e.Graphics.DrawString("위도:" + sLatitude + "/경도:" + sLongitude,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*15, nCellHeight+4),m_sfLeft);
				nLeft += (float)nUnit*15;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*5, nCellHeight);
				e.Graphics.DrawString("하류맨홀좌표",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*5, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*5;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*15, nCellHeight);
				fLatitude = System.Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["하류맨홀위도"]);
				sLatitude = fLatitude == 0f ? "미측정" : System.Convert.ToString(fLatitude);
				fLongitude = System.Convert.ToSingle(m_dtRpt.Rows[m_nCurRpt]["하류맨홀경도"]);
				sLongitude = fLongitude == 0f ? "미측정" : System.Convert.ToString(fLongitude);
				e.Graphics.DrawString("위도:" + sLatitude + "/경도:" + sLongitude,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*15, nCellHeight+4),m_sfLeft);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				// 8. 조사지점맨홀구조적상태등급 --------------------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString("조사지점맨홀구조적상태등급",this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString(m_sAvgGrade11,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfLeft);
				nLeft += (float)nUnit*10;
			
				// 9. 조사지점맨홀운영적상태등급 --------------------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString("조사지점맨홀운영적상태등급",this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString(m_sAvgGrade12,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfLeft);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;
			
				// 10. 하수관로(암거)구조적상태등급 --------------------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString("하수관로(암거)구조적상태등급",this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				// m_isDuct chooses between the 관로 and 암거 grades for both pipe rows.
				e.Graphics.DrawString(m_isDuct ? m_sAvgGrade21 : m_sAvgGrade31,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfLeft);
				nLeft += (float)nUnit*10;
			
				// 11. 하수관로(암거)운영적상태등급 --------------------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString("하수관로(암거)운영적상태등급",this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString(m_isDuct ? m_sAvgGrade22 : m_sAvgGrade32,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfLeft);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;
			
				// 12. 미주행방향, 발생지점, 미주행사유, 비고 -------
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("미주행방향",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("발생지점",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;

				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString("미주행사유",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;
			
				e.Graphics.FillRectangle(new SolidBrush(Color.Gainsboro),new RectangleF(nLeft,nTop,(float)nUnit*22, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*22, nCellHeight);
				e.Graphics.DrawString("미주행사유에 대한 설명 / 비고",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*22, nCellHeight+4),m_sfCenter);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;

				// 미주행사유 : 순주행
				string sStartNJ_GJ = "";
				string sStartNJ_BG = "";
				string sStartNJ_BI = "";
				// The point and reason are shown only when the reason is neither "없음" nor empty.
				// The remark cell is filled whenever the column is not null, and a DBNull value
				// prints as an empty string.
				if(m_dtRpt.Rows[m_nCurRpt]["미주행사유"].ToString() != "없음" && m_dtRpt.Rows[m_nCurRpt]["미주행사유"].ToString().Length != 0)
				{
					sStartNJ_GJ = string.Format("{0:N2}",ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["미주행발생지점"])) + "m";
					sStartNJ_BG = m_dtRpt.Rows[m_nCurRpt]["미주행사유"].ToString();
				}
				if(m_dtRpt.Rows[m_nCurRpt]["미주행비고"] != null)
				{
					sStartNJ_BI = m_dtRpt.Rows[m_nCurRpt]["미주행비고"].ToString();
				}

				e.Graphics.FillRectangle(new SolidBrush(Color.WhiteSmoke),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("상류->하류",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(sStartNJ_GJ,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfNumeric);
				nLeft += (float)nUnit*4;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString(sStartNJ_BG,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;
			
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*22, nCellHeight);
				e.Graphics.DrawString(sStartNJ_BI,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*22, nCellHeight+4),m_sfLeft);
				nTop += nCellHeight;
				nLeft = e.MarginBounds.Left;
			
				// 미주행사유 : 역주행
				string sStartBJ_GJ = "";
				string sStartBJ_BG = "";
				string sStartBJ_BI = "";
				if(m_dtRpt.Rows[m_nCurRpt]["미주행사유2"].ToString() != "없음" && m_dtRpt.Rows[m_nCurRpt]["미주행사유2"].ToString().Length != 0)
				{
					sStartBJ_GJ = string.Format("{0:N2}",ConvertDB.ToSingle(m_dtRpt.Rows[m_nCurRpt]["미주행발생지점2"])) + "m";
					sStartBJ_BG = m_dtRpt.Rows[m_nCurRpt]["미주행사유2"].ToString();
				}
				if(m_dtRpt.Rows[m_nCurRpt]["미주행비고2"] != null)
				{
					sStartBJ_BI = m_dtRpt.Rows[m_nCurRpt]["미주행비고2"].ToString();
				}
				e.Graphics.FillRectangle(new SolidBrush(Color.WhiteSmoke),new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight));
				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString("하류->상류",m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*4;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*4, nCellHeight);
				e.Graphics.DrawString(sStartBJ_GJ,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*4, nCellHeight+4),m_sfNumeric);
				nLeft += (float)nUnit*4;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*10, nCellHeight);
				e.Graphics.DrawString(sStartBJ_BG,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*10, nCellHeight+4),m_sfCenter);
				nLeft += (float)nUnit*10;

				e.Graphics.DrawRectangle(Pens.Black,nLeft,nTop,(float)nUnit*22, nCellHeight);
				// A white line over this cell's top edge takes out the border it shares with the
				// remark cell above, so the two remark cells look like one box.
				e.Graphics.DrawLine(Pens.White,nLeft + 1,nTop,nLeft + nUnit*22,nTop);
				e.Graphics.DrawString(sStartBJ_BI,this.m_ftFore,Brushes.Black,new RectangleF(nLeft,nTop,(float)nUnit*22, nCellHeight+4),m_sfLeft);
				nTop += nCellHeight;

				// A report with no defects gets a header-only page. Then the cursors move to the
				// next report, or the job ends when this was the last report.
				if(m_dtDefect.Rows.Count == 0 && m_nCurDefect == 0)
				{
					DrawPageFooter(e);
					if(m_nCurRpt < m_nEndRpt)
					{
						m_dtDefect = null;
						m_nCurRpt++;
						m_nCurPage++;
						m_nCurPageForRpt  = 0;
						m_nCurDefect = 0;
						m_nBackRunStart = -1;
						e.HasMorePages = true;
					}
					return;
				}
				#endregion

				#region PrintLayoutDefectGrid()
				nTop += nGap3;
				// create Pic Grid -----------------------------------------
				nLeft	= e.MarginBounds.Left;
				
				// The picture grid fills the rest of the page, from below the header to the bottom
				// margin.
				float nPicGridHeight = e.MarginBounds.Bottom - nTop;
				float nPipeHeight = nPicGridHeight - 2*m_nPipeCoverHeight;

				int nPicRowCnt;
				if(m_nPicCntPerPage == 6)
				{
					m_nPicGapHeight = 60;
					nPicRowCnt	= 3;
				}
				else if(m_nPicCntPerPage == 8)
				{
					m_nPicGapHeight = 30;
					nPicRowCnt	= 4;
				}
				else // 10
				{
					m_nPicGapHeight = 20;
					nPicRowCnt	= 5;
				}

				// What is left after the top offset and one gap per row is split evenly into row
				// heights. With 6 per page and a 600-unit grid: (600-20-180)/3 ≈ 133.3.
				float nPicHeight	= nPicGridHeight - m_nPicTopGapHeight - nPicRowCnt*m_nPicGapHeight;
				float nPicHeight2	= nPicHeight/nPicRowCnt;
				// A picture keeps the 352/240 aspect ratio of nAviWidth/nAviHeight.
				// A height of 133.3 gives a width of about 195.6.
				float nPicWidth		= nAviWidth/nAviHeight*nPicHeight2;

				// Only the last page of a report can hold fewer pictures. For 13 rows at 6 per
				// page, the last page (index 2) holds 13-12 = 1.
				int nPageCntForRpt = (int)Math.Ceiling((float)m_dtDefect.Rows.Count/(float)m_nPicCntPerPage);
				int nPicCntOnPage;
				if(m_nCurPageForRpt == (nPageCntForRpt - 1))
					nPicCntOnPage = this.m_dtDefect.Rows.Count - (m_nPicCntPerPage*m_nCurPageForRpt);
				else
					nPicCntOnPage = m_nPicCntPerPage;

				float nFirstViewDist, nLastViewDist;
				// The pipe is scaled between this page's first and last display distances, so each
				// page spreads its own markers along the full pipe height.
				if(m_dtDefect.Rows.Count != 0)
				{
					// First and last view distances on this page, which set the scale used below.
					// The last index is m_nCurDefect + nPicCntOnPage - 1.
					nFirstViewDist = this.m_arViewDist[m_nCurDefect];
					nLastViewDist = this.m_arViewDist[m_nCurDefect + nPicCntOnPage - 1];
				}
				else
				{
					nFirstViewDist = 0;
					nLastViewDist = 0;
				}
				float nViewDistRange = nLastViewDist - nFirstViewDist;
				
				float nPipeX1 = nLeft;
				float nPipeY1 = nTop + m_nPipeCoverHeight;
				float nPipeY2 = nPipeY1;

				float nPicY = nTop + m_nPicTopGapHeight;

				int nPicIndex = 0;
				while(true)
				{
					// A marker's position along the pipe is proportional to its distance in the
					// page's range. For a range of 10 to 50 and a 500-unit pipe, a row at 30 lands
					// 250 below the pipe top. If the range is 0 (one picture, or equal distances),
					// every marker sits at the top.
					if(!(nViewDistRange == 0))
						nPipeY2 = nTop + m_nPipeCoverHeight + nPipeHeight*(this.m_arViewDist[m_nCurDefect] - nFirstViewDist)/nViewDistRange;
					else
						nPipeY2 = nTop + m_nPipeCoverHeight;

					// Each pass stretches the pipe body image from the previous marker down to
					// this one. nPipeY1 then follows the new marker, so the pieces join.
					if(m_sDrainType == "오수")
						e.Graphics.DrawImage(m_imgPipeO, new RectangleF(nPipeX1, nPipeY1, m_nPipeWidth, nPipeY2 - nPipeY1));
					else if(m_sDrainType == "우수")
						e.Graphics.DrawImage(m_imgPipeU, new RectangleF(nPipeX1, nPipeY1, m_nPipeWidth, nPipeY2 - nPipeY1));
					else
						e.Graphics.DrawImage(this.m_imgPipe, new RectangleF(nPipeX1, nPipeY1, m_nPipeWidth, nPipeY2 - nPipeY1));
					nPipeY1 = nPipeY2;

					// Only the first defect of a report draws the top cap and start manhole label,
					// and only the last defect draws the bottom cap and end label. Pages in
					// between show the plain pipe body only.
					if(m_nCurDefect == 0)
					{
						if(m_sDrainType == "오수")
							e.Graphics.DrawImage(m_imgPipeOCoverT,new RectangleF(nPipeX1,nTop, m_imgPipeOCoverT.Width, m_imgPipeOCoverT.Height));
						else if(m_sDrainType == "우수")
							e.Graphics.DrawImage(m_imgPipeUCoverT,new RectangleF(nPipeX1,nTop, m_imgPipeUCoverT.Width, m_imgPipeUCoverT.Height));
						else
							e.Graphics.DrawImage(m_imgPipeCoverT,new RectangleF(nPipeX1,nTop, m_imgPipeCoverT.Width, m_imgPipeCoverT.Height));

						// The top or bottom choice there is made from the m_nCurDefect field.
						DrawLineAndTextAtCover(e, m_nCurRpt, nPipeX1 + 25, nPipeY2 - m_nDirWidth);
					}
					else if(m_nCurDefect == m_dtDefect.Rows.Count - 1)
					{
						if(m_sDrainType == "오수")
							e.Graphics.DrawImage(m_imgPipeOCoverB,new RectangleF(nPipeX1,nPipeY2, m_imgPipeOCoverB.Width, m_imgPipeOCoverB.Height));
						else if(m_sDrainType == "우수")
							e.Graphics.DrawImage(m_imgPipeUCoverB,new RectangleF(nPipeX1,nPipeY2, m_imgPipeUCoverB.Width, m_imgPipeUCoverB.Height));
						else
							e.Graphics.DrawImage(m_imgPipeCoverB,new RectangleF(nPipeX1,nPipeY2, m_imgPipeCoverB.Width, m_imgPipeCoverB.Height));

						DrawLineAndTextAtCover(e, m_nCurRpt, nPipeX1 + 25, nPipeY2 + m_nDirWidth);
					}

					// Even indexes go to the left column and odd ones to the right. A row of the
					// grid is finished after each right-column picture.
					bool bPicLeft = (m_nCurDefect % 2 == 0);
					float nPicX;
					if(bPicLeft)
					{
						// The left column is placed so that both columns plus the gap end at the
						// right margin, leaving the pipe and labels the space on the left.
						nPicX = e.MarginBounds.Right - nPicWidth - nGap1 - nPicWidth;
					}
					else
					{
						nPicX = e.MarginBounds.Right - nPicWidth;
					}
					{
						// A row without picture bytes gets an empty outlined box of the same size,
						// so the grid keeps its shape.
						byte[] imgByte = m_dtDefect.Rows[m_nCurDefect]["이상그림"] as byte[];
						if(imgByte != null)
						{
							Image img = Image.FromStream(new MemoryStream(imgByte));
							e.Graphics.DrawImage(img, new RectangleF(nPicX,nPicY,nPicWidth,nPicHeight2));
							if(chkSaveImage.Checked)
							{
								// The file name is report number, place of the defect in the report
								// (000, 001, and so on) and distance. Saved through a FileStream:
								// Image.Save(path) on Mono takes a "\" path literally.
								using (FileStream fs = new FileStream(m_sOutput + "\\images\\" + m_dtDefect.Rows[m_nCurDefect]["보고서번호"].ToString() + "_" + m_nCurDefect.ToString("000") + "_" + m_dtDefect.Rows[m_nCurDefect]["거리"].ToString() + "m.jpg", FileMode.Create))
									img.Save(fs,System.Drawing.Imaging.ImageFormat.Jpeg);
							}
							// The decoded picture is disposed once it has been drawn and, when
							// asked for, saved. The stream it came from is a MemoryStream around
							// the stored bytes.
							img.Dispose();
						}
						else
						{
							e.Graphics.DrawRectangle(Pens.Black, nPicX, nPicY,nPicWidth,nPicHeight2);
						}
					}
					string strKyulham = m_dtDefect.Rows[m_nCurDefect]["이상항목"].ToString();
					// An empty item, "이상없음" or "보수완료" gets a dark red caption with only the
					// picture position. Any other item gets a dark blue caption with its grade in
					// parentheses as well.
					if(strKyulham == "" || strKyulham == "이상없음" || strKyulham == "보수완료")
					{
						strKyulham += " [" + m_dtDefect.Rows[m_nCurDefect]["이상그림위치"].ToString() + "]";
						e.Graphics.DrawString(strKyulham,m_ftFore, Brushes.DarkRed, new RectangleF(nPicX,nPicY+nPicHeight2,nPicWidth,m_nPicGapHeight),m_sfCenter);
					}
					else
					{
						strKyulham += "(" + m_dtDefect.Rows[m_nCurDefect]["등급"].ToString() + ") [" + m_dtDefect.Rows[m_nCurDefect]["이상그림위치"].ToString() + "]";
						e.Graphics.DrawString(strKyulham,m_ftFore,Brushes.DarkBlue,new RectangleF(nPicX,nPicY+nPicHeight2,nPicWidth,m_nPicGapHeight),m_sfCenter);
					}
					
					// The left picture's link point is a quarter height above its center and the
					// right one's a quarter below. The two leader lines of a row therefore meet
					// the pictures at different heights.
					if(bPicLeft)
						DrawLineAndText(e, m_nCurDefect, nPicIndex, bPicLeft, nPipeX1 + 25,nPipeY2, nPicX, nPicY + nPicHeight2/2 - nPicHeight2/4);
					else
						DrawLineAndText(e, m_nCurDefect, nPicIndex, bPicLeft, nPipeX1 + 25,nPipeY2, nPicX, nPicY + nPicHeight2/2 + nPicHeight2/4);

					// Marks where the backward-run rows begin along the pipe.
					if(m_nCurDefect == m_nBackRunStart)
					{
						e.Graphics.DrawLine(m_penRev, nPipeX1, nPipeY2, nPipeX1 + m_nPipeWidth, nPipeY2);
					}

					// The total length is redrawn at the same mid-pipe spot on every pass.
					string sPipeLength = string.Format("{0:N2}",ConvertDB.ToSingle(this.m_dtRpt.Rows[this.m_nCurRpt]["연장"])) + "m";
					e.Graphics.DrawString("전체거리:",m_ftFore,Brushes.DarkBlue,new PointF(nPipeX1+25,nTop+nPicGridHeight/2),this.m_sfCenter);
					e.Graphics.DrawString(sPipeLength,m_ftFore,Brushes.DarkBlue,new PointF(nPipeX1+25,nTop+nPicGridHeight/2+20),this.m_sfCenter);

					// The loop ends after the report's last defect or after the page's last
					// picture. m_nCurDefect is left on the row just drawn, and the code after the
					// loop moves it on.
					if(m_nCurDefect == m_dtDefect.Rows.Count - 1 || nPicIndex == nPicCntOnPage - 1)
					{
						break;
					}
					m_nCurDefect++;
					nPicIndex++;
					// nPicY moves down one picture height plus one gap only after a right-column
					// picture, so each pair shares a row.
					if(!bPicLeft)
					{
						nPicY = nPicY + nPicHeight2 + m_nPicGapHeight;
					}
				}
				#endregion
				#region PrintPageFooter()
				DrawPageFooter(e);
				#endregion
				// With 13 defects at 6 per page, pages end on rows 5, 11 and 12. After the first
				// two, the cursor steps to rows 6 and 12. After row 12 the next report starts, or
				// the job ends when m_nCurRpt has reached m_nEndRpt.
				if(m_nCurDefect < m_dtDefect.Rows.Count - 1)
				{
					m_nCurPage++;
					m_nCurPageForRpt++;
					m_nCurDefect++;
					e.HasMorePages = true;
				}
				else if( m_nCurDefect >= m_dtDefect.Rows.Count - 1 && m_nCurRpt < m_nEndRpt)
				{
					// Clearing the defect table and the cursor values makes the next call reload
					// the defects for the new report.
					m_dtDefect = null;
					m_nCurRpt++;
					m_nCurPage++;
					m_nCurPageForRpt  = 0;
					m_nCurDefect = 0;
					m_nBackRunStart = -1;
					e.HasMorePages = true;
				}
				else
				{
					e.HasMorePages = false;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
			}
		}

		private void printDoc_EndPrint(object sender, PrintEventArgs e)
		{
			// Opens the export folder after image output, and the images subfolder after separate
			// picture saving. Backslashes in the stored path are swapped for the platform's
			// separator first.
			if(rbTypeImg.Checked)
			{
				System.Diagnostics.Process.Start("explorer.exe", m_sOutput.Replace('\\', Path.DirectorySeparatorChar));
			}
			if(chkSaveImage.Checked)
			{
				System.Diagnostics.Process.Start("explorer.exe", (m_sOutput + "\\images").Replace('\\', Path.DirectorySeparatorChar));
			}
		}
		#endregion
		#region 파일 private User functions

		/// <summary>
		/// 표지에 라인과 텍스트 그림그림
		/// </summary>
		private void DrawLineAndTextAtCover(PrintPageEventArgs e, int nCurRpt, float nPipeX, float nPipeY)
		{
			// Draws the start or end marker by checking the m_nCurDefect field. The first defect
			// gets "0.00m" and the upstream manhole number, and the last gets the full length and
			// the downstream manhole number. Any other index draws nothing.
			if(m_nCurDefect == 0)
			{
				string sDist = "0.00m";
				string sLeftMan = "상류맨홀: " + m_dtRpt.Rows[nCurRpt]["맨홀번호"].ToString() ;
				// The manhole label is measured so that its box just fits the text, placed after
				// the line and distance box.
				float fwidth = e.Graphics.MeasureString(sLeftMan,this.m_ftForeb,e.MarginBounds.Width, this.m_sfCenter).Width;
				e.Graphics.FillRectangle(Brushes.Red,new RectangleF(nPipeX - 3, nPipeY - 3, 6, 6));
				e.Graphics.DrawLine(Pens.Sienna,nPipeX,nPipeY,nPipeX + m_nLine1Width, nPipeY);
				e.Graphics.DrawString(sDist,this.m_ftForeb,Brushes.MediumBlue, new RectangleF(nPipeX + m_nLine1Width, nPipeY - this.nCellHeight/2, m_nLengthWidth, nCellHeight), m_sfCenter);
				e.Graphics.DrawString(sLeftMan,this.m_ftForeb,Brushes.DarkGreen, new RectangleF(nPipeX + m_nLine1Width+m_nLengthWidth, nPipeY - this.nCellHeight/2, fwidth, nCellHeight), m_sfCenter);
			}
			else if(m_nCurDefect == m_dtDefect.Rows.Count - 1)
			{
				string sDist = string.Format("{0:N2}",ConvertDB.ToSingle(this.m_dtRpt.Rows[nCurRpt]["연장"])) + "m";						
				string sRigMan = "하류맨홀: " + this.m_dtRpt.Rows[nCurRpt]["맨홀번호2"].ToString();
				float fwidth = e.Graphics.MeasureString(sRigMan,this.m_ftForeb,e.MarginBounds.Width, this.m_sfCenter).Width;
				e.Graphics.FillRectangle(Brushes.Red,new RectangleF(nPipeX - 3, nPipeY - 3, 6, 6));
				e.Graphics.DrawLine(Pens.Sienna,nPipeX,nPipeY,nPipeX + m_nLine1Width, nPipeY);
				e.Graphics.DrawString(sDist,this.m_ftForeb,Brushes.MediumBlue, new RectangleF(nPipeX + m_nLine1Width, nPipeY - this.nCellHeight/2, m_nLengthWidth, nCellHeight), m_sfCenter);
				e.Graphics.DrawString(sRigMan,this.m_ftForeb,Brushes.DarkGreen, new RectangleF(nPipeX + m_nLine1Width + m_nLengthWidth, nPipeY - this.nCellHeight/2, fwidth, nCellHeight), m_sfCenter);
			}            
		}

		/// <summary>
		/// 파이프와 그림에 라인 긋고 그림 그림
		/// </summary>
		private void DrawLineAndText(PrintPageEventArgs e, int nCurDefect,int nPicIndex, bool bPicLeft, float nPipeX,float nPipeY, float nPicX, float nPicY)
		{
			// The distance, quadrant and depth come from the m_nCurDefect field, while the
			// direction and item checks use the nCurDefect argument. The caller passes the same
			// value for both.
			float fReadout = ConvertDB.ToSingle(this.m_dtDefect.Rows[this.m_nCurDefect]["거리"]);
			string sReadout = string.Format("{0:N2}",fReadout) + "m";
			string sQuad = this.m_dtDefect.Rows[this.m_nCurDefect]["사분면"].ToString();
			float fDepth = ConvertDB.ToSingle(this.m_dtDefect.Rows[this.m_nCurDefect]["맨홀결함깊이"]);
			string sManDepth = "깊이:" + string.Format("{0:N2}",fDepth) + "m";

			// Horizontal distance left between the end of the slanted leg and the picture's link
			// point.
			m_nLine2Width = Math.Abs(nPipeX - nPicX) - m_nLine1Width;

			e.Graphics.FillRectangle(Brushes.Red,new RectangleF(nPipeX - 3,nPipeY - 6, 6,6));
			// The leader line is two segments. The first slants from the pipe marker to the
			// picture's height, 80 units to the right. The second runs level to the picture's
			// edge. Red squares mark both ends.
			e.Graphics.DrawLine(Pens.Sienna,nPipeX,nPipeY,nPipeX + m_nLine1Width, nPicY);
			e.Graphics.DrawLine(Pens.Sienna,nPipeX + m_nLine1Width, nPicY, nPicX, nPicY);
			e.Graphics.FillRectangle(Brushes.Red,new RectangleF(nPicX - 3, nPicY - 6, 6, 6));

			// Only the exact value "순주행(시작->끝)" gets the downstream arrow. Every other direction
			// value gets the upstream arrow.
			if(this.m_dtDefect.Rows[nCurDefect]["주행방향"].ToString() == "순주행(시작->끝)")
			{
				e.Graphics.DrawImage(m_imgOrderRun,new RectangleF(nPipeX-m_imgOrderRun.Width/2, nPipeY-m_imgOrderRun.Height-8, m_imgOrderRun.Width, m_imgOrderRun.Height));
			}
			else
			{
				e.Graphics.DrawImage(m_imgBackRun,
					new RectangleF(nPipeX-m_imgBackRun.Width/2, 
					nPipeY-m_imgOrderRun.Height-8, 
					m_imgBackRun.Width, 
					m_imgBackRun.Height));
			}

			nPipeX += m_nLine1Width;
			// The distance is written just above the level leg. Manhole items, those containing
			// "(맨홀)", also get their depth just below it.
			e.Graphics.DrawString(sReadout,m_ftForeb,Brushes.MediumBlue, 
				new RectangleF(nPipeX, nPicY - this.nCellHeight, m_nLengthWidth, nCellHeight), m_sfCenter);
			if(this.m_dtDefect.Rows[nCurDefect]["이상항목"].ToString().Contains("(맨홀)"))
			{
				e.Graphics.DrawString(sManDepth,m_ftForeb,Brushes.RoyalBlue, new RectangleF(nPipeX, nPicY + nCellHeight-10, m_nLine1Width, nCellHeight),m_sfCenter);
			}
			string sDefItem = this.m_dtDefect.Rows[nCurDefect]["이상항목"].ToString();
			// Rows with an empty item or "이상없음" stop here, so they get no quadrant image.
			if(sDefItem == "" || sDefItem == "이상없음") return;

			nPipeX += m_nLengthWidth;

			// 사분면 그림 DB
			Image imgQuad = null;
			if(m_dtXML != null)
			{
				// The quadrant value is put straight into the filter text. The first matching row
				// with image bytes is drawn at its own size, centered 10 units after the distance
				// box.
				DataView dvTmp = new DataView( this.m_dtXML );
				dvTmp.RowFilter = "사분면='" + sQuad + "'";			
				if(dvTmp.Count > 0)
				{
					byte[] imgByte = dvTmp[0]["이미지"] as byte[];
					if(imgByte != null)
					{
						imgQuad = Image.FromStream(new MemoryStream(imgByte));
						e.Graphics.DrawImage(imgQuad,new RectangleF(nPipeX+10-imgQuad.Width/2, nPicY - this.nCellHeight,imgQuad.Width,imgQuad.Height));
					}
				}
			}
		}
		
		private void DrawPageFooter(PrintPageEventArgs e)
		{
			// The footer sits 8 units below the bottom margin. It shows the report number, pipe
			// number and the one-based page number within the report.
			string sTmp = "보고서번호:" + m_dtRpt.Rows[m_nCurRpt]["보고서번호"].ToString() + " / 관로번호:" + m_dtRpt.Rows[m_nCurRpt]["관로번호"].ToString() + " - (" + (m_nCurPageForRpt +1).ToString() + ")";
			e.Graphics.DrawString(sTmp,m_ftFores,Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + e.MarginBounds.Height+8);
			if(rbLogo1.Checked)
			{
				// Image mode puts the logo at its own size, right-aligned to the margin. Text mode
				// measures the string and right-aligns it the same way.
				e.Graphics.DrawImage(pbxLogo.Image,new RectangleF(e.MarginBounds.Left + (e.MarginBounds.Width - pbxLogo.Image.Width), e.MarginBounds.Top + e.MarginBounds.Height+8, pbxLogo.Image.Width, pbxLogo.Image.Height));
			}
			else
			{
				e.Graphics.DrawString(txtLogoStr.Text,m_ftLogo,Brushes.Black, 
					e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(txtLogoStr.Text,m_ftLogo,e.MarginBounds.Width).Width), 
					e.MarginBounds.Top + e.MarginBounds.Height+8);
			}			
		}
		
		/// <summary>
		/// 표지만출력
		/// </summary>
		private void PrintCover(PrintPageEventArgs e)
		{
			// Positions are in tenths of the margin height: the title at 2 tenths and the detail
			// lines from 9 tenths, used as page coordinates.
			float nTenthHeight = e.MarginBounds.Height/10;

			float fHeight = e.Graphics.MeasureString(m_sCoverTitle,m_ftCoverTitle,e.MarginBounds.Width,m_sfCenter).Height;
			float fWidth  = e.Graphics.MeasureString(m_sCoverTitle,m_ftCoverTitle,e.MarginBounds.Width,m_sfCenter).Width;

			e.Graphics.DrawString(m_sCoverTitle,m_ftCoverTitle,Brushes.Black,e.MarginBounds.Left + (e.MarginBounds.Width - fWidth)/2, nTenthHeight*2);

			// The business row is read from the combo's data source at the selected index. Each
			// enabled line is drawn 20 units below the one before, so switched-off lines leave no
			// gap.
			DataTable dt = (DataTable)this.cboBiz.DataSource;
			nTop = nTenthHeight*9;
			

			if( m_bBizCode )
			{
				e.Graphics.DrawString("사업코드 : " + dt.Rows[cboBiz.SelectedIndex]["사업코드"].ToString(),this.m_ftCoverFore,Brushes.Black, e.MarginBounds.Left, nTop);
				nTop += 20;
			}
			if( m_bBizName )
			{
				e.Graphics.DrawString("사 업 명 : " + dt.Rows[cboBiz.SelectedIndex]["사업명"].ToString(),this.m_ftCoverFore,Brushes.Black, e.MarginBounds.Left, nTop);
				nTop += 20;
			}
			if( m_bCustomer )
			{
				e.Graphics.DrawString("발 주 처 : " + dt.Rows[cboBiz.SelectedIndex]["발주처"].ToString(),this.m_ftCoverFore,Brushes.Black, e.MarginBounds.Left, nTop);
				nTop += 20;
			}
			if( m_bPeriod )
			{
				e.Graphics.DrawString("사업기간 : " + ((DateTime)dt.Rows[cboBiz.SelectedIndex]["사업시작일"]).ToShortDateString() 
					+ " ~ " + ((DateTime)dt.Rows[cboBiz.SelectedIndex]["사업완료일"]).ToShortDateString(),
					this.m_ftCoverFore,Brushes.Black, e.MarginBounds.Left, nTop);
				nTop += 20;
			}
		}

		/// <summary>
		/// 창닫기
		/// </summary>
		private void tsbExit_Click(object sender, System.EventArgs e)
		{
			// Closing the form runs Dispose, which releases the pipe images.
			this.Close();
		}

		/// <summary>
		/// 도움말 
		/// </summary>
		private void tsbHelp_Click(object sender, System.EventArgs e)
		{
			Utility.NavigateURL("http://www.manual-site.example/help/PrintComm.html");
		}
		
		/// <summary>
		/// 로고 방식1 이미지
		/// </summary>
		private void rbLogo1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Image logo mode turns on the picture box and its button and turns off the text box.
			// rbLogo2_CheckedChanged does the reverse.
			pbxLogo.Enabled		= true;
			btnSelLogo.Enabled	= true;
			txtLogoStr.Enabled  = false;
		}
		
		/// <summary>
		/// 로고 방식2 텍스트
		/// </summary>
		private void rbLogo2_CheckedChanged(object sender, System.EventArgs e)
		{
			pbxLogo.Enabled		= false;
			btnSelLogo.Enabled	= false;
			txtLogoStr.Enabled  = true;
		}
		
		/// <summary>
		/// 본문 폰트
		/// </summary>
		private void btnSelFontFore_Click(object sender, System.EventArgs e)
		{
			// Cancel leaves the font unchanged. OK replaces the font used on every later page and
			// updates its label. The other font buttons follow the same pattern.
			FontDialog dlg = new FontDialog();
			dlg.ShowColor = true;
			dlg.Font = this.m_ftFore;
			if (dlg.ShowDialog() != DialogResult.OK) return;
			this.m_ftFore = dlg.Font;
			lblFontFore.Text = this.m_ftFore.Name  + "," + this.m_ftFore.Size  + "pt";
		}		
		
		private void btnSelFontCoverTitle_Click(object sender, System.EventArgs e)
		{
			FontDialog dlg = new FontDialog();
			dlg.ShowColor = true;
			dlg.Font = this.m_ftCoverTitle;
			if (dlg.ShowDialog() != DialogResult.OK) return;
			m_ftCoverTitle    = dlg.Font;
			lblFontCoverTitle.Text = this.m_ftCoverTitle.Name  + "," + this.m_ftCoverTitle.Size  + "pt";
		}

		/// <summary>
		/// 제목폰트
		/// </summary>
		private void btnSelFontTitle_Click(object sender, System.EventArgs e)
		{
			FontDialog dlg = new FontDialog();
			dlg.ShowColor = true;
			dlg.Font = this.m_ftTitle;
			if (dlg.ShowDialog() != DialogResult.OK) return;
			m_ftTitle    = dlg.Font;
			lblFontTitle.Text = this.m_ftTitle.Name  + "," + this.m_ftTitle.Size  + "pt";
		}
		
		/// <summary>
		/// 로고이미지
		/// </summary>
		private void btnSelLogo_Click(object sender, System.EventArgs e)
		{
			// The whole file is read into memory and the picture is built from that copy, so the
			// file is closed when the using block ends.
			OpenFileDialogEx dlgOpen = new OpenFileDialogEx();
			dlgOpen.Filter = "이미지파일(*.bmp,*.jpg,*.gif)|*.bmp;*.jpg;*.gif|이미지파일(*.*)|*.*";
			if (dlgOpen.ShowDialog() == DialogResult.OK)
			{
				if(this.pbxLogo.Image != null)
					this.pbxLogo.Image = null;

				using (FileStream fs = new FileStream(dlgOpen.FileName,FileMode.Open,FileAccess.Read, FileShare.Read))
				{
					byte[] Bindata = new byte[fs.Length];
					fs.Read(Bindata, 0, (int)fs.Length);
					MemoryStream ms = new MemoryStream(Bindata);
					Image imgTmp = Image.FromStream(ms);
					// A picture larger than the box in either direction is scaled to exactly the
					// box size, which can change its shape: 500×50 becomes 278×22 for the box set
					// in InitializeComponent.
					if(imgTmp.Width > pbxLogo.Width || imgTmp.Height > pbxLogo.Height)
					{
						pbxLogo.Image = imgTmp.GetThumbnailImage(pbxLogo.Width, pbxLogo.Height, null, new System.IntPtr());
					}
					else
					{
						pbxLogo.Image = imgTmp;
					}
				}
			}
		}

		/// <summary>
		/// 로고폰트
		/// </summary>
		private void btnSelFontLogo_Click(object sender, System.EventArgs e)
		{
			FontDialog dlg = new FontDialog();
			dlg.ShowColor = true;
			dlg.Font = this.m_ftLogo;
			if (dlg.ShowDialog() != DialogResult.OK) return;
			this.m_ftLogo = dlg.Font;
			lblFontLogo.Text = this.m_ftLogo.Name  + "," + this.m_ftLogo.Size  + "pt";
		}

		/// <summary>
		/// 사업명 리스트 인덱스 변경시
		/// </summary>
		private void cboBiz_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Changing the business, drain type or sort order requeries the grid and refills both
			// range combos. Each change resets the range to all listed reports.
			BindDgvRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
			BindCboRpt();
		}
		
		/// <summary>
		/// 보고서 배수방식 리스트 인덱스 변경시
		/// </summary>
		private void cboDrainType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			BindDgvRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
			BindCboRpt();
		}

		private void cboRptSort2_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			BindDgvRpt(m_dtBiz.Rows[cboBiz.SelectedIndex]["사업코드"].ToString());
			BindCboRpt();
		}

		private void chkPrintCover_CheckedChanged(object sender, System.EventArgs e)
		{
			// The cover detail checkboxes are enabled only while cover printing is on.
			if(chkPrintCover.Checked)
				gbPrintCover.Enabled = true; 
			else
				gbPrintCover.Enabled = false;		
		}

		/// <summary>
		/// 맨홀/관로/암거 결함평균 등급 구하기
		/// </summary>
		/// <param name="_dtDefect">이상정보 테이블</param>
		/// <param name="_pipetype">맨홀/관로/암거</param>
		/// <param name="_defecttype">결함구분</param>
		public static void GetDefectGrade(DataTable _dtDefect,string _pipetype,string _defecttype,out string _sAvgGrade)
		{
			// Splits the defect rows into segments that end at joint, stop or completion markers,
			// or at the last row. Each segment scores 1 to 5 from the highest table score reached
			// in it, and the result is the mean score as a "0.00" string. It is static, and reads
			// the 이상항목 lookup table on each call.
			try
			{
				DataTable dtXML = XmlData.Instance.ExecuteQueryTable("이상항목");
				
				_sAvgGrade = "";
				double dGrade = 0;
				double dScore = 0;
				int nScoreCount = 0;
				double dJointMaxScore = 0;

				for(int i = 0; i < _dtDefect.Rows.Count; i++)
				{
					DataRow dr = _dtDefect.Rows[i];
					// An item counts only when the lookup has it for the given pipe kind and
					// defect kind, or as a 상태 entry. A row with no match is skipped entirely: it
					// does not raise the grade and does not close a segment, even as the last row.
					DataRow[] drRow = dtXML.Select("이상항목='" + dr["이상항목"].ToString() + "' AND ((관구분='" + _pipetype + "' AND 결함구분='" +  _defecttype + "') OR (관구분='상태' AND 결함구분='상태'))");
					if(drRow.Length == 0) continue;
					// The lookup row has one column per grade. The defect's 등급 text names the
					// column, and its value is the score for that item at that grade. dGrade keeps
					// the highest score reached in the open segment.
					double dMaxScore = ConvertDB.ToDouble(drRow[0][dr["등급"].ToString()]);
					if(dMaxScore > dGrade) dGrade = dMaxScore;

					string sItem = dr["이상항목"].ToString();
					if((i == _dtDefect.Rows.Count - 1) ||
						sItem.Contains("조사완료(맨홀)") ||
						sItem.Contains("이음부") ||
						sItem.Contains("조사중단") ||
						sItem.Contains("조사완료") ||
						sItem.Contains("조사완료(역주행)") ||
						sItem.Contains("조사시작(역주행)"))
					{
						// A boundary is put off when the next row is a joint at the same distance,
						// a stop, or a backward-run completion. The score so far is carried in
						// dJointMaxScore and the segment stays open.
						if((i < _dtDefect.Rows.Count - 1) &&
							((_dtDefect.Rows[i + 1]["이상항목"].ToString().Contains("이음부") && (Convert.ToSingle(dr["거리"]) == Convert.ToSingle(_dtDefect.Rows[i+1]["거리"]))) ||
							_dtDefect.Rows[i+1]["이상항목"].ToString().Contains("조사중단") ||
							_dtDefect.Rows[i+1]["이상항목"].ToString().Contains("조사완료(역주행)")))
						{
							if(dMaxScore > dJointMaxScore)	dJointMaxScore = dMaxScore;
							continue;
						}

						// Score bands are 0-9.99 → 1, 10-19.99 → 2, 20-39.99 → 3, 40-69.99 → 4,
						// and 70 and up → 5. Two segments with maxima 15 and 45 give 2 and 4, so
						// the average is "3.00".
						if((dGrade >= 0) && (dGrade < 10)) dScore += 1;
						else if((dGrade >= 10) && (dGrade < 20)) dScore += 2;
						else if((dGrade >= 20) && (dGrade < 40)) dScore += 3;
						else if((dGrade >= 40) && (dGrade < 70)) dScore += 4;
						else if(dGrade >= 70) dScore += 5;

						// After a joint, stop or backward-run completion, the next segment starts
						// from the joint maximum. After any other boundary it starts from 0.
						if(sItem.Contains("이음부") ||
							sItem.Contains("조사중단") ||
							sItem.Contains("조사완료(역주행)"))
						{
							if(dMaxScore > dJointMaxScore)	dJointMaxScore = dMaxScore;
							dGrade = dJointMaxScore;
							dJointMaxScore = 0;
						}
						else
							dGrade = 0;

						nScoreCount += 1;
					}

					// The scan stops after the manhole survey-complete row, so rows after it do
					// not count.
					if(sItem.Contains("조사완료(맨홀)"))
						break;
				}

				double dAvgDefectPoint = 0;
				// When no segment was scored the result is "1.00", the lowest band, rather than a
				// division by zero.
				if(nScoreCount > 0) dAvgDefectPoint = dScore/nScoreCount;
				else dAvgDefectPoint = 1;
				_sAvgGrade = Math.Round(dAvgDefectPoint, 2).ToString("0.00");
			}
			catch
			{
				throw;
			}
		}
		/// <summary>
		/// 맨홀/관로/암거 결함평균 등급 구하기
		/// </summary>
		/// <param name="_dtDefect">이상정보 테이블</param>
		/// <param name="_pipetype">맨홀/관로/암거</param>
		/// <param name="_defecttype">결함구분</param>
		public static void GetDefectGrade2(DataTable _dtDefect,string _pipetype,string _defecttype, out string _sAvgGrade)
		{
			try
			{
				// Same segment scoring as GetDefectGrade, with three differences. Rows are first
				// filtered by the defect table's own 관구분 and 결함구분 columns. A boundary is put off
				// when the next row is a joint at any distance. There is no early stop at the
				// manhole completion row.
				DataTable dtXML = XmlData.Instance.ExecuteQueryTable("이상항목");

				_sAvgGrade = "";
				double dGrade = 0;
				double dScore = 0;
				int nScoreCount = 0;
				double dJointMaxScore = 0;

				DataRow[] drDefects = _dtDefect.Select("(관구분='" + _pipetype + "' AND 결함구분='" +  _defecttype + "') OR (관구분='상태' AND 결함구분='상태')");
				for(int i = 0; i < drDefects.Length; i++)
				{
					DataRow dr = drDefects[i];
					DataRow[] drRow = dtXML.Select("이상항목='" + dr["이상항목"].ToString() + "' AND ((관구분='" + _pipetype + "' AND 결함구분='" +  _defecttype + "') OR (관구분='상태' AND 결함구분='상태'))");
					if(drRow.Length == 0) continue;
					double dMaxScore = ConvertDB.ToDouble(drRow[0][dr["등급"].ToString()]);
					if(dMaxScore > dGrade)
						dGrade = dMaxScore;
					if((i == drDefects.Length - 1) ||
						dr["이상항목"].ToString().Contains("이음부")     ||
						dr["이상항목"].ToString().Contains("조사중단")    ||
						dr["이상항목"].ToString().Contains("조사완료")    ||
						dr["이상항목"].ToString().Contains("조사시작(역주행)") ||
						dr["이상항목"].ToString().Contains("조사완료(역주행)"))
					{
						// Here "next" means the next row that passed the filter, not the next row
						// in the table.
						if((i < drDefects.Length - 1) && (drDefects[i+1]["이상항목"].ToString().Contains("이음부") ||
							drDefects[i+1]["이상항목"].ToString().Contains("조사중단")    ||
							drDefects[i+1]["이상항목"].ToString().Contains("조사완료(역주행)")))
						{
							if(dMaxScore > dJointMaxScore)
								dJointMaxScore = dMaxScore;
						}
						else
						{
							if((dGrade >= 0) && (dGrade < 10)) dScore += 1;
							else if((dGrade >= 10) && (dGrade < 20)) dScore += 2;
							else if((dGrade >= 20) && (dGrade < 40)) dScore += 3;
							else if((dGrade >= 40) && (dGrade < 70)) dScore += 4;
							else if(dGrade >= 70) dScore += 5;

							if(dr["이상항목"].ToString().Contains("이음부")     ||
								dr["이상항목"].ToString().Contains("조사중단")   ||
								dr["이상항목"].ToString().Contains("조사완료(역주행)"))
							{
								if(dMaxScore > dJointMaxScore)
									dJointMaxScore = dMaxScore;

								dGrade = dJointMaxScore;
								dJointMaxScore = 0;
							}
							else
							{
								dGrade = 0;
							}
							nScoreCount += 1;
						}
					}
				}

				double dAvgDefectPoint = 0f;
				if(nScoreCount > 0)
					dAvgDefectPoint = dScore/nScoreCount;
				else
					dAvgDefectPoint = 1;

				_sAvgGrade = Math.Round(dAvgDefectPoint, 2).ToString("0.00");
			}
			catch
			{
				throw;
			}
		}


		public static void FindNextJoint(DataTable _dtDefect,DataTable _dtDefectXml, double _distance, string _pipetype, string _defecttype, ref int _idx, ref double _dMaxScore, ref double _dJointMaxScore)
		{
			// Walks forward through consecutive joint or stop rows that match the lookup for this
			// pipe kind and defect kind, raising both maxima by ref. It recurses once per row, so
			// the depth equals the length of the run. It stops with _idx on the first row that
			// does not qualify, or on the last row.
			DataRow dr = _dtDefect.Rows[_idx];
			DataRow[] drRow = _dtDefectXml.Select("이상항목='" + dr["이상항목"].ToString() + "' AND (관구분='" + _pipetype + "' AND 결함구분='" +  _defecttype + "')");
			if(drRow.Length == 0) return;

			if(!dr["이상항목"].ToString().Contains("이음부") && !dr["이상항목"].ToString().Contains("조사중단"))
				return;

			double dMaxScore = ConvertDB.ToDouble(drRow[0][dr["등급"].ToString()]);
			if(dMaxScore > _dMaxScore)	_dMaxScore = dMaxScore;
			if(dMaxScore > _dJointMaxScore)	_dJointMaxScore = dMaxScore;

			if(_idx == _dtDefect.Rows.Count - 1)
				return;
			
			_idx = _idx + 1;
			FindNextJoint(_dtDefect,_dtDefectXml,Convert.ToSingle(dr["거리"]), _pipetype,_defecttype,ref _idx,ref _dMaxScore,ref _dJointMaxScore);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The pipe images were loaded from files by this form, so they are disposed with
				// it. The null checks cover a form closed before Load ran.
				if( components != null ) components.Dispose();
				// The pipe drawings loaded from Image\ go with the form.
				foreach (Image img in new Image[] { m_imgPipeCoverT, m_imgPipeCoverT2, m_imgPipeCoverB, m_imgPipe, m_imgOrderRun, m_imgBackRun,
					m_imgPipeOCoverT, m_imgPipeOCoverT2, m_imgPipeOCoverB, m_imgPipeO, m_imgPipeUCoverT, m_imgPipeUCoverT2, m_imgPipeUCoverB, m_imgPipeU })
				{
					if (img != null) img.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region 컨트롤 및 폼 설계

		/// <summary>
		/// Designer layout: the output type group and buttons on the right, and two tabs. One tab
		/// holds the business, drain type, sort and report range plus the grid panel. The other
		/// holds the pictures per page, fonts, titles, cover fields and footer logo.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintCom));
			this.btnSetupPage = new System.Windows.Forms.Button();
			this.btnPrintPage = new System.Windows.Forms.Button();
			this.btnPreviewPage = new System.Windows.Forms.Button();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbHelp = new System.Windows.Forms.ToolStripButton();
			this.tsbExit = new System.Windows.Forms.ToolStripButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.chkPrintCover = new System.Windows.Forms.CheckBox();
			this.gbPrintCover = new System.Windows.Forms.GroupBox();
			this.chkPeriod = new System.Windows.Forms.CheckBox();
			this.chkCustomer = new System.Windows.Forms.CheckBox();
			this.chkBizName = new System.Windows.Forms.CheckBox();
			this.chkBizCode = new System.Windows.Forms.CheckBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.lblFontCoverTitle = new System.Windows.Forms.Label();
			this.btnSelFontCoverTitle = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.txtCoverTitle = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.btnSelFontFore = new System.Windows.Forms.Button();
			this.lblFontFore = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboPicCnt = new System.Windows.Forms.ComboBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.lblFontLogo = new System.Windows.Forms.Label();
			this.btnSelFontLogo = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.pbxLogo = new System.Windows.Forms.PictureBox();
			this.txtLogoStr = new System.Windows.Forms.TextBox();
			this.btnSelLogo = new System.Windows.Forms.Button();
			this.rbLogo1 = new System.Windows.Forms.RadioButton();
			this.rbLogo2 = new System.Windows.Forms.RadioButton();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.lblFontTitle = new System.Windows.Forms.Label();
			this.btnSelFontTitle = new System.Windows.Forms.Button();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.cboRptSort2 = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.cboDrainType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboBiz = new ElmeLix.Control.MultiComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cboEnd = new System.Windows.Forms.ComboBox();
			this.cboStart = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tab보고서 = new System.Windows.Forms.TabControl();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.chkSaveImage = new System.Windows.Forms.CheckBox();
			this.nmJpegQuality = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.nmImgScale = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cboImgType = new System.Windows.Forms.ComboBox();
			this.rbTypeImg = new System.Windows.Forms.RadioButton();
			this.rbTypePrinter = new System.Windows.Forms.RadioButton();
			this.toolStrip1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.gbPrintCover.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tab보고서.SuspendLayout();
			this.groupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSetupPage
			// 
			this.btnSetupPage.Image = ((System.Drawing.Image)(ElmeLix.Properties.Resources.ico_config));
			this.btnSetupPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSetupPage.Location = new System.Drawing.Point(580, 95);
			this.btnSetupPage.Name = "btnSetupPage";
			this.btnSetupPage.Size = new System.Drawing.Size(164, 25);
			this.btnSetupPage.TabIndex = 16;
			this.btnSetupPage.Text = "  페이지 설정";
			this.btnSetupPage.UseVisualStyleBackColor = true;
			this.btnSetupPage.Click += new System.EventHandler(this.btnSetupPage_Click);
			// 
			// btnPrintPage
			// 
			this.btnPrintPage.BackColor = System.Drawing.SystemColors.Control;
			this.btnPrintPage.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnPrintPage.ForeColor = System.Drawing.Color.Firebrick;
			this.btnPrintPage.Image = ((System.Drawing.Image)(ElmeLix.Properties.Resources.ico_printdata));
			this.btnPrintPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrintPage.Location = new System.Drawing.Point(580, 37);
			this.btnPrintPage.Name = "btnPrintPage";
			this.btnPrintPage.Size = new System.Drawing.Size(164, 25);
			this.btnPrintPage.TabIndex = 15;
			this.btnPrintPage.Text = " 보고서 출력";
			this.btnPrintPage.UseVisualStyleBackColor = false;
			this.btnPrintPage.Click += new System.EventHandler(this.btnPrintPage_Click);
			// 
			// btnPreviewPage
			// 
			this.btnPreviewPage.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPreviewPage.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnPreviewPage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnPreviewPage.Image = ((System.Drawing.Image)(ElmeLix.Properties.Resources.ico_doc));
			this.btnPreviewPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPreviewPage.Location = new System.Drawing.Point(580, 66);
			this.btnPreviewPage.Name = "btnPreviewPage";
			this.btnPreviewPage.Size = new System.Drawing.Size(164, 25);
			this.btnPreviewPage.TabIndex = 10;
			this.btnPreviewPage.Text = " 미리 보기";
			this.btnPreviewPage.UseVisualStyleBackColor = false;
			this.btnPreviewPage.Click += new System.EventHandler(this.btnPreviewPage_Click);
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
			this.toolStrip1.Size = new System.Drawing.Size(758, 25);
			this.toolStrip1.TabIndex = 21;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbHelp
			// 
			this.tsbHelp.Image = ((System.Drawing.Image)(ElmeLix.Properties.Resources.ico_help));
			this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Size = new System.Drawing.Size(61, 22);
			this.tsbHelp.Text = "도움말";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// tsbExit
			// 
			this.tsbExit.Image = ((System.Drawing.Image)(ElmeLix.Properties.Resources.ico_exit));
			this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbExit.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
			this.tsbExit.Name = "tsbExit";
			this.tsbExit.Size = new System.Drawing.Size(61, 22);
			this.tsbExit.Text = "창닫기";
			this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.chkPrintCover);
			this.tabPage2.Controls.Add(this.gbPrintCover);
			this.tabPage2.Controls.Add(this.groupBox8);
			this.tabPage2.Controls.Add(this.groupBox7);
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Controls.Add(this.groupBox6);
			this.tabPage2.Controls.Add(this.groupBox5);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(724, 406);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "출력문서 형식";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// chkPrintCover
			// 
			this.chkPrintCover.AutoSize = true;
			this.chkPrintCover.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.chkPrintCover.Location = new System.Drawing.Point(36, 167);
			this.chkPrintCover.Name = "chkPrintCover";
			this.chkPrintCover.Size = new System.Drawing.Size(125, 16);
			this.chkPrintCover.TabIndex = 6;
			this.chkPrintCover.Text = "보고서 표지 출력";
			this.chkPrintCover.UseVisualStyleBackColor = true;
			this.chkPrintCover.CheckedChanged += new System.EventHandler(this.chkPrintCover_CheckedChanged);
			// 
			// gbPrintCover
			// 
			this.gbPrintCover.Controls.Add(this.chkPeriod);
			this.gbPrintCover.Controls.Add(this.chkCustomer);
			this.gbPrintCover.Controls.Add(this.chkBizName);
			this.gbPrintCover.Controls.Add(this.chkBizCode);
			this.gbPrintCover.Location = new System.Drawing.Point(20, 167);
			this.gbPrintCover.Name = "gbPrintCover";
			this.gbPrintCover.Size = new System.Drawing.Size(330, 91);
			this.gbPrintCover.TabIndex = 30;
			this.gbPrintCover.TabStop = false;
			// 
			// chkPeriod
			// 
			this.chkPeriod.Location = new System.Drawing.Point(144, 56);
			this.chkPeriod.Name = "chkPeriod";
			this.chkPeriod.Size = new System.Drawing.Size(141, 16);
			this.chkPeriod.TabIndex = 5;
			this.chkPeriod.Text = "공사기간(사업기간)";
			this.chkPeriod.UseVisualStyleBackColor = true;
			// 
			// chkCustomer
			// 
			this.chkCustomer.Location = new System.Drawing.Point(43, 56);
			this.chkCustomer.Name = "chkCustomer";
			this.chkCustomer.Size = new System.Drawing.Size(79, 16);
			this.chkCustomer.TabIndex = 2;
			this.chkCustomer.Text = "발주처";
			this.chkCustomer.UseVisualStyleBackColor = true;
			// 
			// chkBizName
			// 
			this.chkBizName.Location = new System.Drawing.Point(144, 32);
			this.chkBizName.Name = "chkBizName";
			this.chkBizName.Size = new System.Drawing.Size(79, 16);
			this.chkBizName.TabIndex = 1;
			this.chkBizName.Text = "사업명";
			this.chkBizName.UseVisualStyleBackColor = true;
			// 
			// chkBizCode
			// 
			this.chkBizCode.Location = new System.Drawing.Point(43, 32);
			this.chkBizCode.Name = "chkBizCode";
			this.chkBizCode.Size = new System.Drawing.Size(79, 16);
			this.chkBizCode.TabIndex = 0;
			this.chkBizCode.Text = "사업코드";
			this.chkBizCode.UseVisualStyleBackColor = true;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.lblFontCoverTitle);
			this.groupBox8.Controls.Add(this.btnSelFontCoverTitle);
			this.groupBox8.Controls.Add(this.label9);
			this.groupBox8.Controls.Add(this.label12);
			this.groupBox8.Controls.Add(this.txtCoverTitle);
			this.groupBox8.Location = new System.Drawing.Point(365, 144);
			this.groupBox8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox8.Size = new System.Drawing.Size(340, 114);
			this.groupBox8.TabIndex = 26;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "표지 제목";
			// 
			// lblFontCoverTitle
			// 
			this.lblFontCoverTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFontCoverTitle.Location = new System.Drawing.Point(88, 66);
			this.lblFontCoverTitle.Name = "lblFontCoverTitle";
			this.lblFontCoverTitle.Size = new System.Drawing.Size(142, 21);
			this.lblFontCoverTitle.TabIndex = 23;
			this.lblFontCoverTitle.Text = "label6";
			this.lblFontCoverTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSelFontCoverTitle
			// 
			this.btnSelFontCoverTitle.Location = new System.Drawing.Point(236, 65);
			this.btnSelFontCoverTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnSelFontCoverTitle.Name = "btnSelFontCoverTitle";
			this.btnSelFontCoverTitle.Size = new System.Drawing.Size(74, 23);
			this.btnSelFontCoverTitle.TabIndex = 22;
			this.btnSelFontCoverTitle.Text = "폰트선택";
			this.btnSelFontCoverTitle.UseVisualStyleBackColor = true;
			this.btnSelFontCoverTitle.Click += new System.EventHandler(this.btnSelFontCoverTitle_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(23, 71);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(57, 12);
			this.label9.TabIndex = 21;
			this.label9.Text = "제목 폰트";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(23, 37);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(57, 15);
			this.label12.TabIndex = 19;
			this.label12.Text = "표지 제목";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCoverTitle
			// 
			this.txtCoverTitle.Location = new System.Drawing.Point(88, 34);
			this.txtCoverTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.txtCoverTitle.Name = "txtCoverTitle";
			this.txtCoverTitle.Size = new System.Drawing.Size(222, 21);
			this.txtCoverTitle.TabIndex = 18;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.btnSelFontFore);
			this.groupBox7.Controls.Add(this.lblFontFore);
			this.groupBox7.Location = new System.Drawing.Point(20, 93);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(330, 66);
			this.groupBox7.TabIndex = 24;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "페이지 기본 폰트";
			// 
			// btnSelFontFore
			// 
			this.btnSelFontFore.Location = new System.Drawing.Point(180, 25);
			this.btnSelFontFore.Name = "btnSelFontFore";
			this.btnSelFontFore.Size = new System.Drawing.Size(74, 23);
			this.btnSelFontFore.TabIndex = 22;
			this.btnSelFontFore.Text = "폰트선택";
			this.btnSelFontFore.UseVisualStyleBackColor = true;
			this.btnSelFontFore.Click += new System.EventHandler(this.btnSelFontFore_Click);
			// 
			// lblFontFore
			// 
			this.lblFontFore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFontFore.Location = new System.Drawing.Point(27, 27);
			this.lblFontFore.Name = "lblFontFore";
			this.lblFontFore.Size = new System.Drawing.Size(142, 20);
			this.lblFontFore.TabIndex = 21;
			this.lblFontFore.Text = "label6";
			this.lblFontFore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.cboPicCnt);
			this.groupBox3.Location = new System.Drawing.Point(20, 17);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(330, 66);
			this.groupBox3.TabIndex = 23;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "페이지당 출력 사진 개수";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(149, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 12);
			this.label3.TabIndex = 16;
			this.label3.Text = "장씩 출력";
			// 
			// cboPicCnt
			// 
			this.cboPicCnt.BackColor = System.Drawing.SystemColors.Window;
			this.cboPicCnt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboPicCnt.FormattingEnabled = true;
			this.cboPicCnt.Items.AddRange(new object[] {
            "6",
            "8",
            "10"});
			this.cboPicCnt.Location = new System.Drawing.Point(41, 28);
			this.cboPicCnt.Name = "cboPicCnt";
			this.cboPicCnt.Size = new System.Drawing.Size(100, 20);
			this.cboPicCnt.TabIndex = 15;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.lblFontLogo);
			this.groupBox6.Controls.Add(this.btnSelFontLogo);
			this.groupBox6.Controls.Add(this.label7);
			this.groupBox6.Controls.Add(this.pbxLogo);
			this.groupBox6.Controls.Add(this.txtLogoStr);
			this.groupBox6.Controls.Add(this.btnSelLogo);
			this.groupBox6.Controls.Add(this.rbLogo1);
			this.groupBox6.Controls.Add(this.rbLogo2);
			this.groupBox6.Location = new System.Drawing.Point(20, 270);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(684, 117);
			this.groupBox6.TabIndex = 22;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "하단 회사명/로고 삽입";
			// 
			// lblFontLogo
			// 
			this.lblFontLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFontLogo.Location = new System.Drawing.Point(400, 69);
			this.lblFontLogo.Name = "lblFontLogo";
			this.lblFontLogo.Size = new System.Drawing.Size(142, 20);
			this.lblFontLogo.TabIndex = 28;
			this.lblFontLogo.Text = "lblLogoFont";
			this.lblFontLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSelFontLogo
			// 
			this.btnSelFontLogo.Location = new System.Drawing.Point(549, 67);
			this.btnSelFontLogo.Name = "btnSelFontLogo";
			this.btnSelFontLogo.Size = new System.Drawing.Size(74, 23);
			this.btnSelFontLogo.TabIndex = 27;
			this.btnSelFontLogo.Text = "폰트선택";
			this.btnSelFontLogo.UseVisualStyleBackColor = true;
			this.btnSelFontLogo.Click += new System.EventHandler(this.btnSelFontLogo_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.Color.DimGray;
			this.label7.Location = new System.Drawing.Point(485, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(185, 12);
			this.label7.TabIndex = 26;
			this.label7.Text = "160*22사이즈 넘을 경우 자동보정";
			// 
			// pbxLogo
			// 
			this.pbxLogo.BackColor = System.Drawing.Color.Gainsboro;
			this.pbxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbxLogo.Location = new System.Drawing.Point(111, 35);
			this.pbxLogo.Name = "pbxLogo";
			this.pbxLogo.Size = new System.Drawing.Size(278, 22);
			this.pbxLogo.TabIndex = 25;
			this.pbxLogo.TabStop = false;
			// 
			// txtLogoStr
			// 
			this.txtLogoStr.Location = new System.Drawing.Point(111, 69);
			this.txtLogoStr.Name = "txtLogoStr";
			this.txtLogoStr.Size = new System.Drawing.Size(278, 21);
			this.txtLogoStr.TabIndex = 23;
			// 
			// btnSelLogo
			// 
			this.btnSelLogo.Location = new System.Drawing.Point(399, 34);
			this.btnSelLogo.Name = "btnSelLogo";
			this.btnSelLogo.Size = new System.Drawing.Size(81, 23);
			this.btnSelLogo.TabIndex = 22;
			this.btnSelLogo.Text = "이미지선택";
			this.btnSelLogo.UseVisualStyleBackColor = true;
			this.btnSelLogo.Click += new System.EventHandler(this.btnSelLogo_Click);
			// 
			// rbLogo1
			// 
			this.rbLogo1.AutoSize = true;
			this.rbLogo1.Location = new System.Drawing.Point(21, 38);
			this.rbLogo1.Name = "rbLogo1";
			this.rbLogo1.Size = new System.Drawing.Size(87, 16);
			this.rbLogo1.TabIndex = 19;
			this.rbLogo1.TabStop = true;
			this.rbLogo1.Text = "이미지 방식";
			this.rbLogo1.UseVisualStyleBackColor = true;
			this.rbLogo1.CheckedChanged += new System.EventHandler(this.rbLogo1_CheckedChanged);
			// 
			// rbLogo2
			// 
			this.rbLogo2.AutoSize = true;
			this.rbLogo2.Location = new System.Drawing.Point(21, 71);
			this.rbLogo2.Name = "rbLogo2";
			this.rbLogo2.Size = new System.Drawing.Size(87, 16);
			this.rbLogo2.TabIndex = 20;
			this.rbLogo2.TabStop = true;
			this.rbLogo2.Text = "텍스트 방식";
			this.rbLogo2.UseVisualStyleBackColor = true;
			this.rbLogo2.CheckedChanged += new System.EventHandler(this.rbLogo2_CheckedChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.lblFontTitle);
			this.groupBox5.Controls.Add(this.btnSelFontTitle);
			this.groupBox5.Controls.Add(this.txtTitle);
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.label4);
			this.groupBox5.Location = new System.Drawing.Point(365, 16);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(340, 114);
			this.groupBox5.TabIndex = 21;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "문서 제목";
			// 
			// lblFontTitle
			// 
			this.lblFontTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFontTitle.Location = new System.Drawing.Point(87, 66);
			this.lblFontTitle.Name = "lblFontTitle";
			this.lblFontTitle.Size = new System.Drawing.Size(142, 20);
			this.lblFontTitle.TabIndex = 20;
			this.lblFontTitle.Text = "label6";
			this.lblFontTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnSelFontTitle
			// 
			this.btnSelFontTitle.Location = new System.Drawing.Point(235, 64);
			this.btnSelFontTitle.Name = "btnSelFontTitle";
			this.btnSelFontTitle.Size = new System.Drawing.Size(74, 23);
			this.btnSelFontTitle.TabIndex = 19;
			this.btnSelFontTitle.Text = "폰트선택";
			this.btnSelFontTitle.UseVisualStyleBackColor = true;
			this.btnSelFontTitle.Click += new System.EventHandler(this.btnSelFontTitle_Click);
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(87, 34);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(222, 21);
			this.txtTitle.TabIndex = 18;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(23, 39);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(57, 12);
			this.label5.TabIndex = 17;
			this.label5.Text = "문서 제목";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(23, 70);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 12);
			this.label4.TabIndex = 16;
			this.label4.Text = "제목 폰트";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.cboRptSort2);
			this.tabPage1.Controls.Add(this.label17);
			this.tabPage1.Controls.Add(this.label15);
			this.tabPage1.Controls.Add(this.label14);
			this.tabPage1.Controls.Add(this.label13);
			this.tabPage1.Controls.Add(this.cboDrainType);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.cboBiz);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.cboEnd);
			this.tabPage1.Controls.Add(this.cboStart);
			this.tabPage1.Controls.Add(this.panel1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(724, 406);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "출력범위 설정";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// cboRptSort2
			// 
			this.cboRptSort2.AutoCompleteCustomSource.AddRange(new string[] {
            "분구",
            "조사일자",
            "구역별",
            "일자별",
            "지자체별로"});
			this.cboRptSort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRptSort2.FormattingEnabled = true;
			this.cboRptSort2.Items.AddRange(new object[] {
            "보고서번호(기본)",
            "배수분구",
            "조사일자",
            "배수구역",
            "시,도"});
			this.cboRptSort2.Location = new System.Drawing.Point(566, 22);
			this.cboRptSort2.Name = "cboRptSort2";
			this.cboRptSort2.Size = new System.Drawing.Size(140, 20);
			this.cboRptSort2.TabIndex = 27;
			this.cboRptSort2.SelectionChangeCommitted += new System.EventHandler(this.cboRptSort2_SelectionChangeCommitted);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label17.Location = new System.Drawing.Point(501, 26);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(61, 12);
			this.label17.TabIndex = 26;
			this.label17.Text = "출력순서 :";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label15.Location = new System.Drawing.Point(307, 26);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(61, 12);
			this.label15.TabIndex = 23;
			this.label15.Text = "배수방식 :";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label14.Location = new System.Drawing.Point(23, 56);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(77, 12);
			this.label14.TabIndex = 22;
			this.label14.Text = "보고서 범위 :";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label13.Location = new System.Drawing.Point(39, 26);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(61, 12);
			this.label13.TabIndex = 21;
			this.label13.Text = "사업정보 :";
			// 
			// cboDrainType
			// 
			this.cboDrainType.FormattingEnabled = true;
			this.cboDrainType.Items.AddRange(new object[] {
            "전체",
            "오수",
            "우수",
            "합류"});
			this.cboDrainType.Location = new System.Drawing.Point(372, 22);
			this.cboDrainType.Name = "cboDrainType";
			this.cboDrainType.Size = new System.Drawing.Size(116, 20);
			this.cboDrainType.TabIndex = 0;
			this.cboDrainType.SelectionChangeCommitted += new System.EventHandler(this.cboDrainType_SelectionChangeCommitted);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label2.ForeColor = System.Drawing.Color.MediumBlue;
			this.label2.Location = new System.Drawing.Point(510, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(31, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "까지";
			// 
			// cboBiz
			// 
			this.cboBiz.BackColor = System.Drawing.Color.LightYellow;
			this.cboBiz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboBiz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboBiz.FormattingEnabled = true;
			this.cboBiz.ItemHeight = 15;
			this.cboBiz.Location = new System.Drawing.Point(104, 22);
			this.cboBiz.MaxColCnt = 7;
			this.cboBiz.MaxDropDownItems = 10;
			this.cboBiz.Name = "cboBiz";
			this.cboBiz.Size = new System.Drawing.Size(178, 21);
			this.cboBiz.TabIndex = 20;
			this.cboBiz.SelectionChangeCommitted += new System.EventHandler(this.cboBiz_SelectionChangeCommitted);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label1.ForeColor = System.Drawing.Color.MediumBlue;
			this.label1.Location = new System.Drawing.Point(287, 57);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "부터";
			// 
			// cboEnd
			// 
			this.cboEnd.BackColor = System.Drawing.Color.LightYellow;
			this.cboEnd.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboEnd.FormattingEnabled = true;
			this.cboEnd.ItemHeight = 12;
			this.cboEnd.Location = new System.Drawing.Point(327, 53);
			this.cboEnd.Name = "cboEnd";
			this.cboEnd.Size = new System.Drawing.Size(178, 20);
			this.cboEnd.TabIndex = 1;
			// 
			// cboStart
			// 
			this.cboStart.BackColor = System.Drawing.Color.LightYellow;
			this.cboStart.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboStart.FormattingEnabled = true;
			this.cboStart.ItemHeight = 12;
			this.cboStart.Location = new System.Drawing.Point(104, 53);
			this.cboStart.Name = "cboStart";
			this.cboStart.Size = new System.Drawing.Size(178, 20);
			this.cboStart.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
			this.panel1.Location = new System.Drawing.Point(16, 92);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(690, 299);
			this.panel1.TabIndex = 1;
			// 
			// tab보고서
			// 
			this.tab보고서.Controls.Add(this.tabPage1);
			this.tab보고서.Controls.Add(this.tabPage2);
			this.tab보고서.Location = new System.Drawing.Point(13, 128);
			this.tab보고서.Name = "tab보고서";
			this.tab보고서.SelectedIndex = 0;
			this.tab보고서.Size = new System.Drawing.Size(732, 432);
			this.tab보고서.TabIndex = 1;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.chkSaveImage);
			this.groupBox9.Controls.Add(this.nmJpegQuality);
			this.groupBox9.Controls.Add(this.label11);
			this.groupBox9.Controls.Add(this.nmImgScale);
			this.groupBox9.Controls.Add(this.label10);
			this.groupBox9.Controls.Add(this.label8);
			this.groupBox9.Controls.Add(this.label6);
			this.groupBox9.Controls.Add(this.cboImgType);
			this.groupBox9.Controls.Add(this.rbTypeImg);
			this.groupBox9.Controls.Add(this.rbTypePrinter);
			this.groupBox9.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox9.Location = new System.Drawing.Point(16, 31);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(550, 89);
			this.groupBox9.TabIndex = 23;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "출력물 형태";
			// 
			// chkSaveImage
			// 
			this.chkSaveImage.AutoSize = true;
			this.chkSaveImage.Checked = true;
			this.chkSaveImage.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSaveImage.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.chkSaveImage.ForeColor = System.Drawing.Color.Firebrick;
			this.chkSaveImage.Location = new System.Drawing.Point(27, 55);
			this.chkSaveImage.Name = "chkSaveImage";
			this.chkSaveImage.Size = new System.Drawing.Size(190, 16);
			this.chkSaveImage.TabIndex = 9;
			this.chkSaveImage.Text = "이상항목(HD)이미지 따로 저장";
			this.chkSaveImage.UseVisualStyleBackColor = true;
			// 
			// nmJpegQuality
			// 
			this.nmJpegQuality.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.nmJpegQuality.Location = new System.Drawing.Point(465, 52);
			this.nmJpegQuality.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.nmJpegQuality.Name = "nmJpegQuality";
			this.nmJpegQuality.Size = new System.Drawing.Size(46, 21);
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
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.Location = new System.Drawing.Point(395, 56);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(64, 12);
			this.label11.TabIndex = 7;
			this.label11.Text = "JPEG 화질";
			// 
			// nmImgScale
			// 
			this.nmImgScale.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.nmImgScale.Location = new System.Drawing.Point(305, 52);
			this.nmImgScale.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.nmImgScale.Name = "nmImgScale";
			this.nmImgScale.Size = new System.Drawing.Size(46, 21);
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
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(357, 56);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(25, 12);
			this.label10.TabIndex = 5;
			this.label10.Text = "(%)";
			// 
			// label8
			// 
			this.label8.AutoEllipsis = true;
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new System.Drawing.Point(235, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(65, 12);
			this.label8.TabIndex = 4;
			this.label8.Text = "이미지크기";
			// 
			// label6
			// 
			this.label6.AutoEllipsis = true;
			this.label6.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(342, 27);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(167, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "(파일포맷 선택)";
			// 
			// cboImgType
			// 
			this.cboImgType.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboImgType.FormattingEnabled = true;
			this.cboImgType.Location = new System.Drawing.Point(232, 23);
			this.cboImgType.Name = "cboImgType";
			this.cboImgType.Size = new System.Drawing.Size(100, 20);
			this.cboImgType.TabIndex = 2;
			// 
			// rbTypeImg
			// 
			this.rbTypeImg.AutoSize = true;
			this.rbTypeImg.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.rbTypeImg.Location = new System.Drawing.Point(135, 25);
			this.rbTypeImg.Name = "rbTypeImg";
			this.rbTypeImg.Size = new System.Drawing.Size(87, 16);
			this.rbTypeImg.TabIndex = 1;
			this.rbTypeImg.TabStop = true;
			this.rbTypeImg.Text = "이미지 파일";
			this.rbTypeImg.UseVisualStyleBackColor = true;
			// 
			// rbTypePrinter
			// 
			this.rbTypePrinter.AutoSize = true;
			this.rbTypePrinter.Checked = true;
			this.rbTypePrinter.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.rbTypePrinter.Location = new System.Drawing.Point(28, 25);
			this.rbTypePrinter.Name = "rbTypePrinter";
			this.rbTypePrinter.Size = new System.Drawing.Size(87, 16);
			this.rbTypePrinter.TabIndex = 0;
			this.rbTypePrinter.TabStop = true;
			this.rbTypePrinter.Text = "프린터 출력";
			this.rbTypePrinter.UseVisualStyleBackColor = true;
			// 
			// FrmPrintCom
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(758, 574);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.groupBox9);
			this.Controls.Add(this.btnPrintPage);
			this.Controls.Add(this.btnSetupPage);
			this.Controls.Add(this.tab보고서);
			this.Controls.Add(this.btnPreviewPage);
			this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmPrintCom";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "종합 보고서";
			this.Load += new System.EventHandler(this.FrmPrintCom_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.gbPrintCover.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tab보고서.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nmJpegQuality)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nmImgScale)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
