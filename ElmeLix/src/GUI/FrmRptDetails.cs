/*
 * Edits one row of the report table behind the parent FrmWork's DgvRpt grid, and hosts an 이상정보
 * grid that shares the parent's DgvDefect data source. On Load, SetDatasource fills the lookup
 * combos from XmlData, InitControls sets input limits, FillControls copies the 사업정보 row read
 * through OleGate and the selected report row into the controls, and InitDgvDefect builds the
 * grid. Edits stay in the controls until UpdateRpt writes them back into the shared DataTable row,
 * on closing or before switching reports in cboPKColNameRpt. Image files dropped on the grid
 * become new defect rows holding a 640x360 JPEG. The 시도/구군/동 choices live in static fields, so
 * they carry over to the next instance.
 */
namespace ElmeLix.GUI
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Windows.Forms;

	using XTextBox;

	using ElmeLix.Apps;
	using ElmeLix.Common;
	using ElmeLix.Control;
	using ElmeLix.Data;
	using ElmeLix.Net;

	using fenriza.daolib.core;

	public class FrmRptDetails : System.Windows.Forms.Form
	{
		#region [Private Member]

		/// <summary>
		/// Owner form; the constructor dereferences it at once, and it also supplies DgvDefect,
		/// MdiParent and AddRpt later, so it must not be null.
		/// </summary>
		private FrmWork m_parent = null;

		/// <summary>
		/// 사업코드 used by FillControls to read the 사업정보 row; set it before the form loads.
		/// </summary>
		private string m_FKCode = string.Empty;
		/// <summary>
		/// 보고서번호 of the row being edited in m_dtRpt; set it before the form loads. UpdateRpt
		/// reassigns it to the edited number, so a renamed report is still found on the next
		/// lookup.
		/// </summary>
		private string m_PKCode = string.Empty;

		/// <summary>
		/// Static so the last address choice outlives this instance; SetDatasource restores these
		/// three into the address combos when the next instance loads.
		/// </summary>
		private static string m_oldSIDO = string.Empty;
		private static string m_oldGUGUN = string.Empty;
		private static string m_oldDONG = string.Empty;

		private FormMode m_formMode;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The same DataTable object that backs the parent's DgvRpt view, so rows edited here are
		/// the rows that grid shows.
		/// </summary>
		private System.Data.DataTable m_dtRpt;
		/// <summary>
		/// Built in code by InitDgvDefect and placed in panel1, not created by the designer.
		/// </summary>
		private XDataGrid m_dgvDefect;		
		private System.Windows.Forms.Label lbl_PKColNameBiz;
		private System.Windows.Forms.TextBox txtPKColNameBiz;
		private System.Windows.Forms.Label lbl_bizname;
		private System.Windows.Forms.TextBox txt사업명;
		private System.Windows.Forms.Label lbl_PKColNameRpt;
		private System.Windows.Forms.TextBox txt시공자;
		private System.Windows.Forms.Label lbl_builder;
		private System.Windows.Forms.Label lbl_surveyobject;
		private System.Windows.Forms.TextBox txt조사자;
		private System.Windows.Forms.Label lbl_pipenum;
		private System.Windows.Forms.Label lbl_surveyor;
		public System.Windows.Forms.TextBox txt관로번호;
		private System.Windows.Forms.DateTimePicker dtp조사일자;
		private System.Windows.Forms.Label lbl_buriedyears;
		private System.Windows.Forms.Label lbl_surveydate;
		private System.Windows.Forms.TextBox txt매설년수;
		private System.Windows.Forms.ComboBox cbo조사목적;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.ComboBox cbo배수방식;
		private System.Windows.Forms.TextBox txt배수분구;
		private System.Windows.Forms.Label lbl_draindivision;
		private System.Windows.Forms.TextBox txt배수구역;
		private System.Windows.Forms.Label lbl_draindistrict;
		private System.Windows.Forms.TextBox txt처리구역;
		private System.Windows.Forms.Label lbl_workdistrict;
		private System.Windows.Forms.Label lbl_drainmethod;
		private System.Windows.Forms.Label lbl_sido;
		private System.Windows.Forms.Label lbl_gugun;
		private System.Windows.Forms.TextBox txt지번;
		private System.Windows.Forms.Label lbl_lotnumber;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lbl_lessrundistance;
		private System.Windows.Forms.Label lbl_runthewhole;
		private System.Windows.Forms.Label lbl_rundistance;
		private System.Windows.Forms.Label lbl_totaldistance;
		private System.Windows.Forms.TextBox txt나머지주소;
		private System.Windows.Forms.Label lbl_restaddress;
		private System.Windows.Forms.TextBox txt미주행비고2;
		private System.Windows.Forms.TextBox txt_endstartlesshole;
		private System.Windows.Forms.TextBox txt미주행비고;
		private System.Windows.Forms.ComboBox cbo미주행사유;
		private System.Windows.Forms.Label lbl_lessrunreason;
		private System.Windows.Forms.Label lbl_lessrunpos;
		private System.Windows.Forms.Label lbl_lesshole;
		private System.Windows.Forms.TextBox txt_startendlesshole;
		private System.Windows.Forms.Label lbl_dong;
		private System.Windows.Forms.Label lbl_endstartlesshole;
		private System.Windows.Forms.Label lbl_startendlesshole;
		private System.Windows.Forms.TextBox txt맨홀번호2;
		private System.Windows.Forms.ComboBox cbo맨홀종류2;
		private System.Windows.Forms.ComboBox cbo맨홀재질2;
		private System.Windows.Forms.ComboBox cbo맨홀인버트2;
		private System.Windows.Forms.ComboBox cbo사다리모양2;
		private System.Windows.Forms.TextBox txt맨홀번호;
		private System.Windows.Forms.ComboBox cbo맨홀종류;
		private System.Windows.Forms.ComboBox cbo맨홀재질;
		private System.Windows.Forms.ComboBox cbo맨홀인버트;
		private System.Windows.Forms.ComboBox cbo사다리모양;
		private System.Windows.Forms.Label lbl_holeladder;
		private System.Windows.Forms.Label lbl_holeinvert;
		private System.Windows.Forms.Label lbl_holedepth;
		private System.Windows.Forms.Label lbl_holeheight;
		private System.Windows.Forms.Label lbl_holeel;
		private System.Windows.Forms.Label lbl_holematerial;
		private System.Windows.Forms.Label lbl_holetype;
		private System.Windows.Forms.Label lbl_holenum;
		private System.Windows.Forms.Label lbl_endhole;
		private System.Windows.Forms.Label lbl_starthole;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.ComboBox cbo미주행사유2;
		private System.Windows.Forms.TextBox txt_runthewhole;

		private ElmeLix.Control.MultiComboBox cboPKColNameRpt;
		private System.Windows.Forms.Label lbl_pipetype;
		private System.Windows.Forms.Label lbl_pipestandard;

		private XTextBox.NumericTextBox txt맨홀EL;
		private XTextBox.NumericTextBox txt_lessrundistance;
		private XTextBox.NumericTextBox txt총주행거리;
		private XTextBox.NumericTextBox txt연장;		
		private XTextBox.NumericTextBox txt미주행발생지점2;
		private XTextBox.NumericTextBox txt미주행발생지점;
		private XTextBox.NumericTextBox txt맨홀깊이2;
		private XTextBox.NumericTextBox txt맨홀EL2;
		private XTextBox.NumericTextBox txt맨홀깊이;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pbxCap;
		private System.Windows.Forms.Button btnCapture;		
		private System.Windows.Forms.Button btnClose;		
		private System.Windows.Forms.TextBox txt사업시작일;
		private System.Windows.Forms.Label lbl_bizperiod;
		private System.Windows.Forms.TextBox txt발주처;
		private System.Windows.Forms.Label lbl_customer;
		private System.Windows.Forms.Label lbl_biz;
		private System.Windows.Forms.Label lbl_rpt;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnHelper;
		private System.Windows.Forms.ComboBox cbo형태;
		private System.Windows.Forms.Label lbl_pipeshape;
		private System.Windows.Forms.Label lbl_drainsystem;
		private System.Windows.Forms.ComboBox cbo배수체계;
		private System.Windows.Forms.Button btnViewSample;

		private System.Windows.Forms.ComboBox cbo시도;
		private System.Windows.Forms.ComboBox cbo구군;
		private System.Windows.Forms.ComboBox cbo동;
		private System.Windows.Forms.ComboBox cbo관종;
		private System.Windows.Forms.ComboBox cbo규격;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.ToolStripButton tsbAdd;
		private System.Windows.Forms.ToolStripButton tsbSave;
		private System.Windows.Forms.ToolStripButton tsbSample;
		private System.Windows.Forms.ToolStripButton tsbHelper;

		private System.Windows.Forms.Label label4;
		private NumericTextBox txt시작맨홀위도;
		private NumericTextBox txt시작맨홀경도;
		private NumericTextBox txt하류맨홀위도;
		private NumericTextBox txt하류맨홀경도;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txt사업완료일;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txt맨홀크기;
		private System.Windows.Forms.TextBox txt맨홀크기2;
		#endregion

		#region [Properties]

		public ElmeLix.Common.FormMode formMode
		{
			set { m_formMode = value; }
		}

		public string FKCode
		{
			get { return m_FKCode; }
			set { m_FKCode = value; }
		}

		public string PKCode
		{
			get { return m_PKCode; }
			set { m_PKCode = value; }
		}

		/// <summary>
		/// Exposes the shared report table taken from the parent grid.
		/// </summary>
		public DataTable DtRpt
		{
			get { return m_dtRpt; }
		}
		#endregion

		#region [From Controls Event]

		/// <summary>
		/// The parent grid's DataSource must be a DataView; any other type makes the cast throw
		/// before the controls exist.
		/// </summary>
		public FrmRptDetails(FrmWork parent)
		{
			m_parent = parent;			
			m_dtRpt = ((DataView)parent.DgvRpt.DataSource).Table;

			InitializeComponent();
		}

		/// <summary>
		/// SetDatasource must run before FillControls, because setting Text on a DropDownList combo
		/// only selects an item with matching text, so the lists have to be loaded first. The grid
		/// is built last, once m_PKCode has been used to fill the fields.
		/// </summary>
		private void FrmRptDetails_Load(object sender, System.EventArgs e)
		{
			SetDatasource();
			InitControls();
			FillControls();
			InitDgvDefect();
		}

		/// <summary>
		/// A failed CheckValidRpt cancels the close; otherwise the controls are written back with
		/// UpdateRpt. btnSave, btnClose and tsbSave all end here through Close.
		/// </summary>
		private void FrmRptDetails_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Mono's Application.Exit raises this again on a report already closed and disposed
			if (IsDisposed) return;
			//정보 체크
			if (!CheckValidRpt())
				e.Cancel = true;
			else
				UpdateRpt();
			// Runs whether or not the close was cancelled.
			txt관로번호.Focus();
		}

		#endregion

		#region [Events]

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL or DataTable filter
		/// literal, e.g. a'b becomes a''b; null becomes an empty string.
		/// </summary>
		private static string EscapeSql(string sValue)
		{
			return sValue == null ? string.Empty : sValue.Replace("'", "''");
		}

		/// <summary>
		/// Each lookup combo is bound to the XmlData table whose key matches its display member.
		/// cbo형태 is the exception: it reads the 구분 table, matching the 구분 column that FillControls
		/// and UpdateRpt map to it.
		/// </summary>
		private void SetDatasource()
		{
			cbo조사목적.DataSource = XmlData.Instance.DicData["조사목적"];
			cbo조사목적.DisplayMember = "조사목적";

			cbo배수방식.DataSource = XmlData.Instance.DicData["배수방식"];
			cbo배수방식.DisplayMember = "배수방식";

			cbo관종.DataSource = XmlData.Instance.DicData["관종"];
			cbo관종.DisplayMember = "관종";

			cbo규격.DataSource = XmlData.Instance.DicData["규격"];
			cbo규격.DisplayMember = "규격";

			cbo형태.DataSource = XmlData.Instance.DicData["구분"];
			cbo형태.DisplayMember = "구분";

			cbo배수체계.DataSource = XmlData.Instance.DicData["배수체계"];
			cbo배수체계.DisplayMember = "배수체계";

			cbo맨홀종류.DataSource = XmlData.Instance.DicData["맨홀종류"];
			cbo맨홀종류.DisplayMember = "맨홀종류";

			cbo맨홀재질.DataSource = XmlData.Instance.DicData["맨홀재질"];
			cbo맨홀재질.DisplayMember = "맨홀재질";

			cbo맨홀인버트.DataSource = XmlData.Instance.DicData["맨홀인버트"];
			cbo맨홀인버트.DisplayMember = "맨홀인버트";

			cbo사다리모양.DataSource = XmlData.Instance.DicData["사다리모양"];
			cbo사다리모양.DisplayMember = "사다리모양";

			cbo맨홀종류2.DataSource = XmlData.Instance.DicData["맨홀종류2"];
			cbo맨홀종류2.DisplayMember = "맨홀종류2";

			cbo맨홀재질2.DataSource = XmlData.Instance.DicData["맨홀재질2"];
			cbo맨홀재질2.DisplayMember = "맨홀재질2";

			cbo맨홀인버트2.DataSource = XmlData.Instance.DicData["맨홀인버트2"];
			cbo맨홀인버트2.DisplayMember = "맨홀인버트2";

			cbo사다리모양2.DataSource = XmlData.Instance.DicData["사다리모양2"];
			cbo사다리모양2.DisplayMember = "사다리모양2";

			cbo미주행사유.DataSource = XmlData.Instance.DicData["미주행사유"];
			cbo미주행사유.DisplayMember = "미주행사유";

			cbo미주행사유2.DataSource = XmlData.Instance.DicData["미주행사유2"];
			cbo미주행사유2.DisplayMember = "미주행사유2";

			// An empty filter returns every row, here sorted by SIDO.
			DataRow[] rows = XmlData.Instance.DicData["ZIPSIDO"].Select("", "SIDO ASC");
			foreach (DataRow row in rows)
			{				
				cbo시도.Items.Add(row["SIDO"].ToString());
			}

			// Order matters: setting cbo시도.Text raises its SelectedIndexChanged, which fills
			// cbo구군, and only then can the next line find the 구군 item. The same holds for cbo동.
			if (m_oldSIDO != null && m_oldSIDO.Length > 0) cbo시도.Text = m_oldSIDO;
			if (m_oldGUGUN != null && m_oldGUGUN.Length > 0) cbo구군.Text = m_oldGUGUN;
			if (m_oldDONG != null && m_oldDONG.Length > 0) cbo동.Text = m_oldDONG;
		}

		/// <summary>
		/// MaxLength limits only what the user types; text that FillControls assigns from the row
		/// is not cut to these lengths.
		/// </summary>
		private void InitControls()
		{
			txt관로번호.MaxLength = 30;
			txt매설년수.MaxLength = 15;
			txt조사자.MaxLength = 20;
			txt시공자.MaxLength = 20;
			txt처리구역.MaxLength = 25;
			txt배수구역.MaxLength = 25;
			txt배수분구.MaxLength = 25;
			txt나머지주소.MaxLength = 15;
			txt지번.MaxLength = 10;
			txt맨홀번호.MaxLength = 15;
			txt맨홀번호2.MaxLength = 15;
			txt미주행비고.MaxLength = 50;
			txt미주행비고2.MaxLength = 50;
		}

		/// <summary>
		/// Called at load and again after a report switch. Exactly one 사업정보 row and one matching
		/// report row are expected: with no match, Rows[0] or rows[0] throws. The two project dates
		/// and 조사일자 must hold DateTime values for the casts to succeed.
		/// </summary>
		public void FillControls()
		{
			//사업정보
			DataTable dt = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", "*", "WHERE 사업코드='" + EscapeSql(m_FKCode) + "'", DBHelper.PKColPosBiz, "");
			txtPKColNameBiz.Text = dt.Rows[0]["사업코드"].ToString();
			txt사업명.Text = dt.Rows[0]["사업명"].ToString();
			txt발주처.Text = dt.Rows[0]["발주처"].ToString();
			txt사업시작일.Text = ((DateTime)dt.Rows[0]["사업시작일"]).ToShortDateString();
			txt사업완료일.Text = ((DateTime)dt.Rows[0]["사업완료일"]).ToShortDateString();

			//보고서정보
			cboPKColNameRpt.DataSource = m_dtRpt;
			cboPKColNameRpt.DisplayMember = "보고서번호";
			cboPKColNameRpt.ValueMember = "보고서번호";
			// The filter uses the escaped key, so a 보고서번호 containing a quote still matches its
			// row.
			DataRow[] rows = m_dtRpt.Select("보고서번호='" + EscapeSql(m_PKCode) + "'");
			cboPKColNameRpt.Text = rows[0]["보고서번호"].ToString();
			txt관로번호.Text = rows[0]["관로번호"].ToString();
			txt매설년수.Text = rows[0]["매설년수"].ToString();
			cbo조사목적.Text = rows[0]["조사목적"].ToString();
			dtp조사일자.Value = (DateTime)rows[0]["조사일자"];
			// The 조사자 box shows the current NetClient user's name, not the stored value, and
			// UpdateRpt also writes the client's UserName.
			txt조사자.Text = NetClient.Instance.GetSurveryorName();
			txt시공자.Text = rows[0]["시공자"].ToString();
			txt처리구역.Text = rows[0]["처리구역"].ToString();
			txt배수구역.Text = rows[0]["배수구역"].ToString();
			txt배수분구.Text = rows[0]["배수분구"].ToString();
			cbo배수방식.Text = rows[0]["배수방식"].ToString();
			cbo시도.Text = rows[0]["시도"].ToString();
			cbo구군.Text = rows[0]["구군"].ToString();
			cbo동.Text = rows[0]["면동"].ToString();
			txt나머지주소.Text = rows[0]["나머지주소"].ToString();
			txt지번.Text = rows[0]["지번"].ToString();
			cbo관종.Text = rows[0]["관종"].ToString();
			cbo규격.Text = rows[0]["규격"].ToString();
			cbo형태.Text = rows[0]["구분"].ToString();
			cbo배수체계.Text = rows[0]["배수체계"].ToString();
			txt맨홀번호.Text = rows[0]["맨홀번호"].ToString();
			txt맨홀번호2.Text = rows[0]["맨홀번호2"].ToString();
			cbo맨홀종류.Text = rows[0]["맨홀종류"].ToString();
			cbo맨홀종류2.Text = rows[0]["맨홀종류2"].ToString();
			cbo맨홀재질.Text = rows[0]["맨홀재질"].ToString();
			cbo맨홀재질2.Text = rows[0]["맨홀재질2"].ToString();
			// The numeric boxes take the raw cell object, DBNull included, rather than a string.
			txt맨홀EL.TextForDBNull = rows[0]["맨홀EL"];
			txt맨홀EL2.TextForDBNull = rows[0]["맨홀EL2"];
			txt맨홀크기.Text = rows[0]["맨홀크기"].ToString();
			txt맨홀크기2.Text = rows[0]["맨홀크기2"].ToString();
			txt맨홀깊이.TextForDBNull = rows[0]["맨홀깊이"];
			txt맨홀깊이2.TextForDBNull = rows[0]["맨홀깊이2"];
			cbo사다리모양.Text = rows[0]["사다리모양"].ToString();
			cbo사다리모양2.Text = rows[0]["사다리모양2"].ToString();
			cbo맨홀인버트.Text = rows[0]["맨홀인버트"].ToString();
			cbo맨홀인버트2.Text = rows[0]["맨홀인버트2"].ToString();
			txt연장.TextForDBNull = rows[0]["연장"];
			txt총주행거리.TextForDBNull = rows[0]["총주행거리"];
			txt미주행발생지점.TextForDBNull = rows[0]["미주행발생지점"];
			txt미주행발생지점2.TextForDBNull = rows[0]["미주행발생지점2"];
			cbo미주행사유.Text = rows[0]["미주행사유"].ToString();
			cbo미주행사유2.Text = rows[0]["미주행사유2"].ToString();
			txt미주행비고.Text = rows[0]["미주행비고"].ToString();
			txt미주행비고2.Text = rows[0]["미주행비고2"].ToString();
			
			txt시작맨홀위도.Text = ConvertDB.ToString(rows[0]["시작맨홀위도"],"0");
			txt시작맨홀경도.Text = ConvertDB.ToString(rows[0]["시작맨홀경도"],"0");
			txt하류맨홀위도.Text = ConvertDB.ToString(rows[0]["하류맨홀위도"],"0");
			txt하류맨홀경도.Text = ConvertDB.ToString(rows[0]["하류맨홀경도"],"0");

			// Exact float comparison: 완주 only when 총주행거리 equals 연장. For example, 연장 50 and 총주행거리
			// 42.5 give 미완주 and a 미주행거리 of 7.5.
			if (txt총주행거리.Single == txt연장.Single)
			{
				txt_runthewhole.Text = "완주";
				EnableOption(false);
			}
			else
			{
				txt_runthewhole.Text = "미완주";
				EnableOption(true);
			}
			// When the driven distance exceeds 연장 the difference is negative, which
			// txt_lessrundistance accepts (AllowNegative, range ±100000).
			txt_lessrundistance.Text = Convert.ToString(txt연장.Single - txt총주행거리.Single);
			// With 맨홀번호 A1 and 맨홀번호2 A2 the two boxes read "#A1 -> #A2" and "#A2 -> #A1".
			txt_startendlesshole.Text = "#" + txt맨홀번호.Text.Trim() + " -> #" + txt맨홀번호2.Text.Trim();
			txt_endstartlesshole.Text = "#" + txt맨홀번호2.Text.Trim() + " -> #" + txt맨홀번호.Text.Trim();
		}

		/// <summary>
		/// Only the two fields whose labels carry (*) are required. Whitespace-only input counts as
		/// empty, and the first empty one gets the message and the focus.
		/// </summary>
		private bool CheckValidRpt()
		{
			//정보 체크
			if (cboPKColNameRpt.Text.Trim().Equals(string.Empty))
			{
				MessageBox.Show("비어 있는 항목이 있습니다.", "확인");
				cboPKColNameRpt.Focus();
				return false;
			}
			else if (txt관로번호.Text.Trim().Equals(string.Empty))
			{
				MessageBox.Show("비어 있는 항목이 있습니다.", "확인");
				txt관로번호.Focus();
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Column indices below are positions in DBHelper.dicColsString["이상정보"], so reordering
		/// those columns changes which column each call affects. An exception is shown with its
		/// stack trace and not rethrown, so the form still opens without the grid.
		/// </summary>
		public void InitDgvDefect()
		{
			try
			{
				m_dgvDefect = new XDataGrid(
					"이상정보"
					, DBHelper.dicColsString["이상정보"]
					, ""
					, DBHelper.PKColPosDefect
					, ""
					, false
					, true
					, true
					, XDataGrid.DataSourceType.OLE
					);

				//그리드에 필요한 컬럼을 추가
				m_dgvDefect.AddUserControlColumns();
				// Clicks on column 10 go to m_dgvDefect_LinkClicked, which opens FrmDefect for
				// that row.
				m_dgvDefect.ChangeToLinkColumn(10, null);

				//폭 조절
				m_dgvDefect.SetColVisible(1, false);
				m_dgvDefect.SetColBgColor(3, Color.LightYellow);
				m_dgvDefect.SetColReadOnly(5, true);
				m_dgvDefect.SetColReadOnly(6, true);
				m_dgvDefect.SetColFill(8);
				m_dgvDefect.SetColVisible("UID", false);
				m_dgvDefect.SetColVisible("기타", false);
				m_dgvDefect.SetColVisible("기타2", false);
				m_dgvDefect.SetColVisible("기타3", false);

				m_dgvDefect.SelectionChanged += new EventHandler(m_dgvDefect_SelectionChanged);
				m_dgvDefect.cellValueChangedEvent += new CellValueChangedHandler(m_dgvDefect_CellValueChanged);
				m_dgvDefect.linkClickedEvent += new LinkClickedHandler(m_dgvDefect_LinkClicked);
				// Enables the drag handlers below; dropped images become rows through AddCapFile.
				m_dgvDefect.AllowDrop = true;
				m_dgvDefect.DragEnter += new DragEventHandler(m_dgvDefect_DragEnter);
				m_dgvDefect.DragOver += new DragEventHandler(m_dgvDefect_DragOver);
				m_dgvDefect.DragDrop += new DragEventHandler(m_dgvDefect_DragDrop);
				panel1.Controls.Add(m_dgvDefect);
				// Shares the parent's defect data source, so rows added here are added to the same
				// table the parent grid uses.
				m_dgvDefect.DataSource = m_parent.DgvDefect.DataSource;
				m_dgvDefect.FKCode = m_PKCode;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + ":" + e.StackTrace);
			}
		}

		/// <summary>
		/// The row is looked up by the old m_PKCode before the new 보고서번호 is written into it;
		/// m_PKCode is updated only after EndEdit. If no row matches, rows[0] throws, the message
		/// is shown and nothing is written.
		/// </summary>
		private void UpdateRpt()
		{
			try
			{
				DataRow[] rows = m_dtRpt.Select("보고서번호='" + EscapeSql(m_PKCode) + "'");
				rows[0].BeginEdit();
				rows[0]["보고서번호"] = cboPKColNameRpt.Text.Trim();
				rows[0]["관로번호"] = txt관로번호.Text.Trim();
				rows[0]["매설년수"] = txt매설년수.Text.Trim();
				rows[0]["조사목적"] = cbo조사목적.Text.Trim();
				// Writes the picker's displayed short-date text, not its DateTime Value.
				rows[0]["조사일자"] = dtp조사일자.Text.Trim();
				rows[0]["조사자"] = NetClient.Instance.UserName;
				rows[0]["시공자"] = txt시공자.Text.Trim();
				rows[0]["처리구역"] = txt처리구역.Text.Trim();
				rows[0]["배수구역"] = txt배수구역.Text.Trim();
				rows[0]["배수분구"] = txt배수분구.Text.Trim();
				rows[0]["배수방식"] = cbo배수방식.Text.Trim();
				rows[0]["시도"] = cbo시도.Text.Trim();
				rows[0]["구군"] = cbo구군.Text.Trim();
				rows[0]["면동"] = cbo동.Text.Trim();
				rows[0]["나머지주소"] = txt나머지주소.Text.Trim();
				rows[0]["지번"] = txt지번.Text.Trim();
				rows[0]["관종"] = cbo관종.Text.Trim();
				rows[0]["규격"] = cbo규격.Text.Trim();
				rows[0]["구분"] = cbo형태.Text.Trim();
				rows[0]["배수체계"] = cbo배수체계.Text.Trim();
				rows[0]["맨홀번호"] = txt맨홀번호.Text.Trim();
				rows[0]["맨홀번호2"] = txt맨홀번호2.Text.Trim();
				rows[0]["맨홀종류"] = cbo맨홀종류.Text.Trim();
				rows[0]["맨홀종류2"] = cbo맨홀종류2.Text.Trim();
				rows[0]["맨홀재질"] = cbo맨홀재질.Text.Trim();
				rows[0]["맨홀재질2"] = cbo맨홀재질2.Text.Trim();
				rows[0]["맨홀EL"] = txt맨홀EL.Single;
				rows[0]["맨홀EL2"] = txt맨홀EL2.Single;
				rows[0]["맨홀크기"] = txt맨홀크기.Text.Trim();
				rows[0]["맨홀크기2"] = txt맨홀크기2.Text.Trim();
                rows[0]["맨홀깊이"] = txt맨홀깊이.Single;
                rows[0]["맨홀깊이2"] = txt맨홀깊이2.Single;
                rows[0]["맨홀인버트"] = cbo맨홀인버트.Text.Trim();
				rows[0]["맨홀인버트2"] = cbo맨홀인버트2.Text.Trim();
				rows[0]["사다리모양"] = cbo사다리모양.Text.Trim();
				rows[0]["사다리모양2"] = cbo사다리모양2.Text.Trim();
				rows[0]["연장"] = txt연장.Single;
				rows[0]["총주행거리"] = txt총주행거리.Single;
				rows[0]["미주행발생지점"] = txt미주행발생지점.Single;
				rows[0]["미주행발생지점2"] = txt미주행발생지점2.Single;
				rows[0]["미주행사유"] = cbo미주행사유.Text.Trim();
				rows[0]["미주행사유2"] = cbo미주행사유2.Text.Trim();
				// Single quotes in 미주행비고 become backticks; 미주행비고2 is stored as typed.
				rows[0]["미주행비고"] = txt미주행비고.Text.Trim().Replace("'","`");
				rows[0]["미주행비고2"] = txt미주행비고2.Text.Trim();
				rows[0]["시작맨홀위도"] = ConvertDB.ToString(txt시작맨홀위도.Text.Trim(),"0");				
				rows[0]["시작맨홀경도"] = ConvertDB.ToString(txt시작맨홀경도.Text.Trim(),"0");
				rows[0]["하류맨홀위도"] = ConvertDB.ToString(txt하류맨홀위도.Text.Trim(),"0");				
				rows[0]["하류맨홀경도"] = ConvertDB.ToString(txt하류맨홀경도.Text.Trim(),"0");
				rows[0].EndEdit();

				// Keeps later lookups, such as the next UpdateRpt or LinkClicked, on the renamed
				// row.
				m_PKCode = cboPKColNameRpt.Text.Trim();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Only BMP, JPG and GIF extensions are accepted, compared after ToUpper; other files, such
		/// as .jpeg or .png, are skipped without a message. Every image is scaled to exactly
		/// 640x360 whatever its aspect ratio, so 1280x720 is halved while 800x600 is stretched.
		/// </summary>
		private void AddCapFile(string sFilePath)
		{
			string sExt = Utility.GetFileExtFromFileName(sFilePath).ToUpper();
			if (sExt != "BMP" && sExt != "JPG" && sExt != "GIF") return;

			MemoryStream ms = null;
			try
			{
				Bitmap bmpInput = new Bitmap(sFilePath);
				Bitmap bmpOutput = new Bitmap(bmpInput, new Size(640, 360));

				ms = new MemoryStream();
				// The image is stored as JPEG bytes, and both bitmaps are disposed before the row
				// is built.
				bmpOutput.Save(ms, ImageFormat.Jpeg);

				bmpInput.Dispose();
				bmpOutput.Dispose();

				//테이블에 등록
				DataRow row = ((DataView)m_dgvDefect.DataSource).Table.NewRow();
				row["이상번호"] = System.Guid.NewGuid().ToString();
				row[2] = "순주행(시작->끝)";
				row[4] = "중";
				row[5] = "기타";
				row[6] = "없음";
				row[8] = ms.ToArray();

				string sTime = Utility.GetTimeFromCapFile(sFilePath);
				if (sTime != null)
					row[9] = sTime;
				else
					row[9] = "00:00:00";

				((DataView)m_dgvDefect.DataSource).Table.Rows.Add(row);

				ms.Close();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
			finally
			{
				if (ms != null) ms.Close();
				ms = null;
			}
		}

		private void EnableOption(bool bEnable)
		{			
		}

		#endregion

		#region [Cap File Events]

		// 드랍한곳. 어디지점에 파일이 수락할것인가
		private void m_dgvDefect_DragEnter(object sender, DragEventArgs e)
		{
			// Accepts either a ListView selection, matched by its type name, or files from the
			// shell. Move is the default; Copy is chosen when Copy is allowed and Ctrl (KeyState
			// bit 8) is held.
			if (e.Data.GetDataPresent("System.Windows.Forms.ListView+SelectedListViewItemCollection")
				|| e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				if ((e.AllowedEffect & DragDropEffects.Move) != 0)
					e.Effect = DragDropEffects.Move;
				if ((e.AllowedEffect & DragDropEffects.Copy) != 0 && (e.KeyState & 8) != 0)
					e.Effect = DragDropEffects.Copy;                
			}

		}

		/// <summary>
		/// Repeats the DragEnter test on every move, so the effect follows Ctrl being pressed or
		/// released during the drag.
		/// </summary>
		private void m_dgvDefect_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent("System.Windows.Forms.ListView+SelectedListViewItemCollection")
				|| e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				if ((e.AllowedEffect & DragDropEffects.Move) != 0)
					e.Effect = DragDropEffects.Move;
				if ((e.AllowedEffect & DragDropEffects.Copy) != 0 && (e.KeyState & 8) != 0)
					e.Effect = DragDropEffects.Copy;
			}
		}

		/// <summary>
		/// ListView items supply only file names (their first subitem), joined to the folder of the
		/// open FrmAutoFinder MDI child; without that child the drop is ignored. Names and paths
		/// are sorted before adding, so rows are appended in name order.
		/// </summary>
		private void m_dgvDefect_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent("System.Windows.Forms.ListView+SelectedListViewItemCollection"))
			{
				FrmAutoFinder frm = Utility.FindMdiChild(m_parent.MdiParent, "FrmAutoFinder") as FrmAutoFinder;
				if (frm == null) return;

				ListView.SelectedListViewItemCollection selected = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));
				List<string> files = new List<string>();
				foreach (ListViewItem item in selected)
				{
					files.Add(item.SubItems[0].Text);
				}
				files.Sort();
				for (int i = 0; i < files.Count; i++)
				{
					AddCapFile(Path.Combine(frm.SelectedFolderPath, files[i]));
				}
			}
			else if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);
				Array.Sort<string>(paths);
				for (int i = 0; i < paths.Length; i++)
				{
					AddCapFile(paths[i]);
				}
			}
		}
        
		#endregion

		#region [Button Events]

		/// <summary>
		/// Close raises FormClosing, which validates and calls UpdateRpt again. DialogResult is
		/// Cancel even after saving.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if (!CheckValidRpt()) return;

			UpdateRpt();

			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Writes back without validating; FormClosing then validates and may still cancel the
		/// close.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			UpdateRpt();

			DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion

		#region [TextBox Events]

		/// <summary>
		/// Same three-way test as FillControls. When 총주행거리 exceeds 연장, only the message is shown
		/// and the 완주 box keeps its old text, but the difference is still refreshed: 연장 40 and
		/// 총주행거리 45 give -5.
		/// </summary>
		private void txt연장_Leave(object sender, EventArgs e)
		{
			if (txt총주행거리.Single > txt연장.Single)
			{
				MessageBox.Show("[연장]값은 [총주행거리]값보다 커야합니다");
			}
			else if (txt총주행거리.Single == txt연장.Single)
			{
				txt_runthewhole.Text = "완주";
				EnableOption(false);
			}
			else
			{
				txt_runthewhole.Text = "미완주";
				EnableOption(true);
			}

			txt_lessrundistance.Text = Convert.ToString(txt연장.Single - txt총주행거리.Single);
		}

		/// <summary>
		/// Mirrors txt연장_Leave, so leaving either distance box refreshes the status and the
		/// difference.
		/// </summary>
		private void txt총주행거리_Leave(object sender, EventArgs e)
		{
			if (txt총주행거리.Single > txt연장.Single)
			{
				MessageBox.Show("[연장]값은 [총주행거리]값보다 커야합니다");
			}
			else if (txt총주행거리.Single == txt연장.Single)
			{
				txt_runthewhole.Text = "완주";
				EnableOption(false);
			}
			else
			{
				txt_runthewhole.Text = "미완주";
				EnableOption(true);
			}

			txt_lessrundistance.Text = Convert.ToString(txt연장.Single - txt총주행거리.Single);
		}

		/// <summary>
		/// Leaving either manhole-number box rebuilds both direction strings.
		/// </summary>
		private void txt시작맨홀번호_Leave(object sender, EventArgs e)
		{
			txt_startendlesshole.Text = "#" + txt맨홀번호.Text.Trim() + " -> #" + txt맨홀번호2.Text.Trim();
			txt_endstartlesshole.Text = "#" + txt맨홀번호2.Text.Trim() + " -> #" + txt맨홀번호.Text.Trim();
		}

		private void txt하류맨홀번호_Leave(object sender, EventArgs e)
		{
			txt_startendlesshole.Text = "#" + txt맨홀번호.Text.Trim() + " -> #" + txt맨홀번호2.Text.Trim();
			txt_endstartlesshole.Text = "#" + txt맨홀번호2.Text.Trim() + " -> #" + txt맨홀번호.Text.Trim();
		}
		#endregion

		#region [DataGridView Events]

		/// <summary>
		/// Shows the selected row's 이상그림 bytes, or Image\noimage.bmp under the app path when the
		/// cell holds no bytes. The previous image is disposed only after the PictureBox has its
		/// new one. The MemoryStream is left open, as an Image loaded from a stream requires.
		/// </summary>
		private void m_dgvDefect_SelectionChanged(object sender, EventArgs e)
		{
			if (m_dgvDefect.SelectedRows.Count < 1) return;
			Image oldImage = pbxCap.Image;
			byte[] buf = m_dgvDefect.SelectedRows[0].Cells["이상그림"].Value as byte[];
			if (buf != null) pbxCap.Image = Image.FromStream(new MemoryStream(buf));
			else pbxCap.Image = Image.FromFile(Path.Combine(Constant.AppPath, "Image", "noimage.bmp"));

			if (oldImage != null) oldImage.Dispose();
		}

        /// <summary>
        /// FrmDefect gets the shared defect view and the report number selected in the combo, and
        /// is disposed once its modal session ends.
        /// </summary>
        private void btnCapture_Click(object sender, EventArgs e)
		{
			FrmDefect frm = new FrmDefect(this, (DataView)m_dgvDefect.DataSource);
			frm.FKCode = cboPKColNameRpt.SelectedValue.ToString();
			frm.ShowDialog();
			frm.Dispose();
		}

		private void btnAutoFinder_Click(object sender, EventArgs e)
		{
			FrmAutoFinder frm = new FrmAutoFinder();
			frm.MdiParent = m_parent.MdiParent;
			frm.Show();
		}

		/// <summary>
		/// Rejects an empty number and any 보고서번호 already counted in the database's 보고서정보 table, not
		/// just in m_dtRpt. On success the parent adds the row and this form closes with OK, unlike
		/// tsbAdd, which stays open.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			FrmRptNew frm = new FrmRptNew(this);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				if (frm.ReportNo.Length == 0)
				{
					MessageBox.Show("존재하지 않는 보고서 번호입니다. 새로 생성 해 주세요.", "확인");
					return;
				}

				if (OleGate.Instance(Constant.Provider, Constant.DataSource).GetDataCount("보고서정보", "WHERE 보고서번호='" + EscapeSql(frm.ReportNo) + "'") > 0)
				{
					MessageBox.Show("동일한 보고서번호가 존재합니다. 모든 사업정보내의 보고서번호는 고유해야 합니다", "확인");
					return;
				}				

				m_parent.AddRpt(frm.ReportNo);

				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Keeps the sign of 거리 consistent with 주행방향: 순주행(시작-&gt;끝) needs a value of 0 or more and
		/// 역주행(끝-&gt;시작) a value of 0 or less, so 역주행 with 3.5 becomes -3.5. If the write raises
		/// this handler again, the sign already matches and nothing further changes.
		/// </summary>
		private void m_dgvDefect_CellValueChanged(int nCol, int nRow)
		{
			if (m_dgvDefect.Columns[nCol].Name == "주행방향" || m_dgvDefect.Columns[nCol].Name == "거리")
			{
				if ((m_dgvDefect.Rows[nRow].Cells["주행방향"].Value.ToString() == "순주행(시작->끝)" &&
					Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value) < 0) ||
					(m_dgvDefect.Rows[nRow].Cells["주행방향"].Value.ToString() == "역주행(끝->시작)" &&
					Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value) > 0))
				{
					m_dgvDefect.Rows[nRow].Cells["거리"].Value = -Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value);
				}
			}
			else if (m_dgvDefect.Columns[nCol].Name == "등급" || m_dgvDefect.Columns[nCol].Name == "이상항목")
			{
				// 비고 is cleared first, so it stays empty when the 이상항목 has no lookup row.
				// Otherwise it becomes 결함구분 plus the score read from the column named by the row's
				// 등급 value.
				m_dgvDefect.Rows[nRow].Cells["비고"].Value = "";
				DataTable dt = XmlData.Instance.ExecuteQueryTable("이상항목");
				DataRow[] rows = dt.Select("이상항목='" + m_dgvDefect.Rows[nRow].Cells["이상항목"].Value.ToString() + "'");
				if (rows.Length != 0)
				{
					m_dgvDefect.Rows[nRow].Cells["비고"].Value = rows[0]["결함구분"].ToString() + "(등급점수:" + rows[0][m_dgvDefect.Rows[nRow].Cells["등급"].Value.ToString()].ToString() + ")";
				}
			}
		}

		/// <summary>
		/// The 동영상파일 path is read from the database for the current report. If the file is missing,
		/// the user may pick a new file, whose path is written to the database before FrmDefect
		/// opens; declining either prompt ends the click without opening anything.
		/// </summary>
		private void m_dgvDefect_LinkClicked(int nCol, int nRow)
		{
			string sPath = OleMgr.Instance.GetColumnValue(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일", "보고서번호='" + EscapeSql(m_PKCode) + "'");

			if (!File.Exists(sPath))
			{
				MessageBox.Show("파일이 존재하지 않습니다.");
                if( MessageBox.Show("폴더위치를 변경하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                {
                    OpenFileDialogEx ofd = new OpenFileDialogEx();
                    ofd.Title = "Open Media File...";
                    ofd.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
                    ofd.Filter = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";

                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        OleMgr.Instance.UpdateRow(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일='" + EscapeSql(ofd.FileName) + "'", "보고서번호='" + EscapeSql(m_PKCode) + "'");
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
			}

			FrmDefect frm = new FrmDefect(this, (DataView)m_dgvDefect.DataSource);
			frm.FKCode = cboPKColNameRpt.SelectedValue.ToString();
			frm.PKCode = ((DataView)m_dgvDefect.DataSource)[nRow]["이상번호"].ToString();
			frm.ShowDialog();
			frm.Dispose();
		}

		#endregion

		#region [ComboBox Events]
		/// <summary>
		/// The new key is read before the text is reset. Without the reset, UpdateRpt would copy
		/// the newly chosen number into the old row's 보고서번호, leaving two rows with one number.
		/// Errors inside UpdateRpt are caught there, so the switch goes ahead without validation.
		/// </summary>
		private void cbo보고서번호_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			XDataGrid dgvRpt = m_parent.DgvRpt;
			string sPKCode = cboPKColNameRpt.SelectedValue.ToString();
			// The box may already show the chosen number: the edits go to the report shown until now
			cboPKColNameRpt.Text = m_PKCode;
			UpdateRpt();

			//보고서선택
			foreach (DataGridViewRow row in dgvRpt.SelectedRows)
			{
				row.Selected = false;
			}
			// Selects every parent-grid row whose key column text equals the new number.
			for (int i = 0; i < dgvRpt.Rows.Count; i++)
			{
				if (dgvRpt[dgvRpt.PKColumnPos, i].Value.ToString() == sPKCode) dgvRpt.Rows[i].Selected = true;
			}

			m_PKCode = sPKCode;
			FillControls();
			m_dgvDefect.DataSource = m_parent.DgvDefect.DataSource;
			m_dgvDefect.FKCode = m_PKCode;
		}
		/// <summary>
		/// Opens the help page through Utility.NavigateURL.
		/// </summary>
		private void btnHelper_Click(object sender, System.EventArgs e)
		{
			Utility.NavigateURL(@"http://help.example/help/RptDetail.html");
		}

		private void btnViewSample_Click(object sender, EventArgs e)
		{
			FrmRptSample frm = new FrmRptSample();
			frm.ShowDialog();
		}
		#endregion

		/// <summary>
		/// Remembers the choice for the next instance and reloads 구군 for this 시도; clearing the
		/// items also drops the old 구군 selection.
		/// </summary>
		private void cbo시도_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_oldSIDO = cbo시도.Text;
			
			DataRow[] rows = XmlData.Instance.DicData["ZIPGUGUN"].Select("SIDO='" + cbo시도.Text + "'","GUGUN ASC");

			cbo구군.Items.Clear();
			foreach (DataRow row in rows)
			{								
				cbo구군.Items.Add(row["GUGUN"].ToString());
			}
		}

		/// <summary>
		/// Remembers the choice and reloads the 동 list for the current 시도 and 구군 pair.
		/// </summary>
		private void cbo구군_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_oldGUGUN = cbo구군.Text;

			DataRow[] rows = XmlData.Instance.DicData["ZIPDONG"].Select("SIDO='" + cbo시도.Text + "' AND GUGUN='" + cbo구군.Text + "'", "DONG ASC");

			cbo동.Items.Clear();
			foreach (DataRow row in rows)
			{						
				cbo동.Items.Add(row["DONG"].ToString());
			}
		}

		/// <summary>
		/// Remembers the choice for the next instance.
		/// </summary>
		private void cbo동_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_oldDONG = cbo동.Text;
		}

		/// <summary>
		/// Same checks as btnAdd, but the form stays open. The last combo item is selected on the
		/// assumption that AddRpt appends the new row at the end of m_dtRpt. The commit handler is
		/// then called directly (it ignores its arguments) to save the current edits and load the
		/// new report.
		/// </summary>
		private void tsbAdd_Click(object sender, EventArgs e)
		{
			FrmRptNew frm = new FrmRptNew(this);
			if (frm.ShowDialog() == DialogResult.OK)
			{
				if (frm.ReportNo.Length == 0)
				{
					MessageBox.Show("존재하지 않는 보고서 번호입니다. 새로 생성 해 주세요.", "확인");
					return;
				}

				if (OleGate.Instance(Constant.Provider, Constant.DataSource).GetDataCount("보고서정보", "WHERE 보고서번호='" + EscapeSql(frm.ReportNo) + "'") > 0)
				{
					MessageBox.Show("동일한 보고서번호가 존재합니다. 모든 사업정보내의 보고서번호는 고유해야 합니다", "확인");
					return;
				}

				m_parent.AddRpt(frm.ReportNo);
				cboPKColNameRpt.SelectedIndex = cboPKColNameRpt.Items.Count - 1;
				cbo보고서번호_SelectionChangeCommitted(this, null);
			}
		}

		/// <summary>
		/// Saving happens in FormClosing, which validates first and may cancel this close.
		/// </summary>
		private void tsbSave_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Same help page as btnHelper.
		/// </summary>
		private void tsbHelper_Click(object sender, EventArgs e)
		{
			Utility.NavigateURL(@"http://help.example/help/RptDetail.html");
		}

		/// <summary>
		/// Shows the sample form modally.
		/// </summary>
		private void tsbSample_Click(object sender, EventArgs e)
		{
			FrmRptSample frm = new FrmRptSample();
			frm.ShowDialog();
		}

		#region [Designer]

		/// <summary>
		/// m_dgvDefect belongs to panel1's controls, so it is disposed with the form's control tree
		/// rather than through components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this wires the Leave handlers that keep the distance and manhole fields
		/// in step, the address cascade, the report combo and the Load and FormClosing events. The
		/// button row is hidden, so the tool strip carries add, save, sample and help. Every lookup
		/// combo is DropDownList except 관종 and 규격, which accept free text.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRptDetails));
			this.lbl_PKColNameBiz = new System.Windows.Forms.Label();
			this.txtPKColNameBiz = new System.Windows.Forms.TextBox();
			this.lbl_bizname = new System.Windows.Forms.Label();
			this.txt사업명 = new System.Windows.Forms.TextBox();
			this.lbl_PKColNameRpt = new System.Windows.Forms.Label();
			this.txt시공자 = new System.Windows.Forms.TextBox();
			this.lbl_builder = new System.Windows.Forms.Label();
			this.lbl_surveyobject = new System.Windows.Forms.Label();
			this.txt조사자 = new System.Windows.Forms.TextBox();
			this.lbl_pipenum = new System.Windows.Forms.Label();
			this.lbl_surveyor = new System.Windows.Forms.Label();
			this.txt관로번호 = new System.Windows.Forms.TextBox();
			this.dtp조사일자 = new System.Windows.Forms.DateTimePicker();
			this.lbl_buriedyears = new System.Windows.Forms.Label();
			this.lbl_surveydate = new System.Windows.Forms.Label();
			this.txt매설년수 = new System.Windows.Forms.TextBox();
			this.cbo조사목적 = new System.Windows.Forms.ComboBox();
			this.cbo배수방식 = new System.Windows.Forms.ComboBox();
			this.txt배수분구 = new System.Windows.Forms.TextBox();
			this.lbl_draindivision = new System.Windows.Forms.Label();
			this.txt배수구역 = new System.Windows.Forms.TextBox();
			this.lbl_draindistrict = new System.Windows.Forms.Label();
			this.txt처리구역 = new System.Windows.Forms.TextBox();
			this.lbl_workdistrict = new System.Windows.Forms.Label();
			this.lbl_drainmethod = new System.Windows.Forms.Label();
			this.lbl_sido = new System.Windows.Forms.Label();
			this.lbl_gugun = new System.Windows.Forms.Label();
			this.txt지번 = new System.Windows.Forms.TextBox();
			this.lbl_lotnumber = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lbl_lessrundistance = new System.Windows.Forms.Label();
			this.lbl_runthewhole = new System.Windows.Forms.Label();
			this.lbl_rundistance = new System.Windows.Forms.Label();
			this.lbl_totaldistance = new System.Windows.Forms.Label();
			this.txt나머지주소 = new System.Windows.Forms.TextBox();
			this.lbl_restaddress = new System.Windows.Forms.Label();
			this.txt미주행비고2 = new System.Windows.Forms.TextBox();
			this.txt_endstartlesshole = new System.Windows.Forms.TextBox();
			this.txt미주행비고 = new System.Windows.Forms.TextBox();
			this.cbo미주행사유 = new System.Windows.Forms.ComboBox();
			this.lbl_lessrunreason = new System.Windows.Forms.Label();
			this.lbl_lessrunpos = new System.Windows.Forms.Label();
			this.lbl_lesshole = new System.Windows.Forms.Label();
			this.txt_startendlesshole = new System.Windows.Forms.TextBox();
			this.lbl_dong = new System.Windows.Forms.Label();
			this.lbl_endstartlesshole = new System.Windows.Forms.Label();
			this.lbl_startendlesshole = new System.Windows.Forms.Label();
			this.txt맨홀번호2 = new System.Windows.Forms.TextBox();
			this.cbo맨홀종류2 = new System.Windows.Forms.ComboBox();
			this.cbo맨홀재질2 = new System.Windows.Forms.ComboBox();
			this.cbo맨홀인버트2 = new System.Windows.Forms.ComboBox();
			this.cbo사다리모양2 = new System.Windows.Forms.ComboBox();
			this.txt맨홀번호 = new System.Windows.Forms.TextBox();
			this.cbo맨홀종류 = new System.Windows.Forms.ComboBox();
			this.cbo맨홀재질 = new System.Windows.Forms.ComboBox();
			this.cbo맨홀인버트 = new System.Windows.Forms.ComboBox();
			this.cbo사다리모양 = new System.Windows.Forms.ComboBox();
			this.lbl_holeladder = new System.Windows.Forms.Label();
			this.lbl_holeinvert = new System.Windows.Forms.Label();
			this.lbl_holedepth = new System.Windows.Forms.Label();
			this.lbl_holeheight = new System.Windows.Forms.Label();
			this.lbl_holeel = new System.Windows.Forms.Label();
			this.lbl_holematerial = new System.Windows.Forms.Label();
			this.lbl_holetype = new System.Windows.Forms.Label();
			this.lbl_holenum = new System.Windows.Forms.Label();
			this.lbl_endhole = new System.Windows.Forms.Label();
			this.lbl_starthole = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.txt_lessrundistance = new XTextBox.NumericTextBox();
			this.txt총주행거리 = new XTextBox.NumericTextBox();
			this.txt연장 = new XTextBox.NumericTextBox();
			this.txt미주행발생지점2 = new XTextBox.NumericTextBox();
			this.txt미주행발생지점 = new XTextBox.NumericTextBox();
			this.txt맨홀깊이2 = new XTextBox.NumericTextBox();
			this.txt맨홀EL2 = new XTextBox.NumericTextBox();
			this.txt맨홀깊이 = new XTextBox.NumericTextBox();
			this.txt맨홀EL = new XTextBox.NumericTextBox();
			this.txt_runthewhole = new System.Windows.Forms.TextBox();
			this.cbo미주행사유2 = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txt사업시작일 = new System.Windows.Forms.TextBox();
			this.lbl_bizperiod = new System.Windows.Forms.Label();
			this.txt발주처 = new System.Windows.Forms.TextBox();
			this.lbl_customer = new System.Windows.Forms.Label();
			this.lbl_biz = new System.Windows.Forms.Label();
			this.lbl_rpt = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.btnHelper = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnCapture = new System.Windows.Forms.Button();
			this.pbxCap = new System.Windows.Forms.PictureBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.lbl_pipetype = new System.Windows.Forms.Label();
			this.lbl_pipestandard = new System.Windows.Forms.Label();
			this.cbo형태 = new System.Windows.Forms.ComboBox();
			this.lbl_pipeshape = new System.Windows.Forms.Label();
			this.lbl_drainsystem = new System.Windows.Forms.Label();
			this.cbo배수체계 = new System.Windows.Forms.ComboBox();
			this.btnViewSample = new System.Windows.Forms.Button();
			this.cbo시도 = new System.Windows.Forms.ComboBox();
			this.cbo구군 = new System.Windows.Forms.ComboBox();
			this.cbo동 = new System.Windows.Forms.ComboBox();
			this.cbo관종 = new System.Windows.Forms.ComboBox();
			this.cbo규격 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tsMain = new System.Windows.Forms.ToolStrip();
			this.tsbAdd = new System.Windows.Forms.ToolStripButton();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.tsbSample = new System.Windows.Forms.ToolStripButton();
			this.tsbHelper = new System.Windows.Forms.ToolStripButton();
			this.label4 = new System.Windows.Forms.Label();
			this.txt시작맨홀위도 = new XTextBox.NumericTextBox();
			this.txt시작맨홀경도 = new XTextBox.NumericTextBox();
			this.txt하류맨홀위도 = new XTextBox.NumericTextBox();
			this.txt하류맨홀경도 = new XTextBox.NumericTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.txt사업완료일 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txt맨홀크기 = new System.Windows.Forms.TextBox();
			this.txt맨홀크기2 = new System.Windows.Forms.TextBox();
			this.cboPKColNameRpt = new ElmeLix.Control.MultiComboBox();
			((System.ComponentModel.ISupportInitialize)(this.pbxCap)).BeginInit();
			this.tsMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbl_PKColNameBiz
			// 
			this.lbl_PKColNameBiz.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_PKColNameBiz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_PKColNameBiz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_PKColNameBiz.Location = new System.Drawing.Point(14, 58);
			this.lbl_PKColNameBiz.Name = "lbl_PKColNameBiz";
			this.lbl_PKColNameBiz.Size = new System.Drawing.Size(83, 21);
			this.lbl_PKColNameBiz.TabIndex = 60;
			this.lbl_PKColNameBiz.Text = "사업코드";
			this.lbl_PKColNameBiz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtPKColNameBiz
			// 
			this.txtPKColNameBiz.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtPKColNameBiz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPKColNameBiz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txtPKColNameBiz.Location = new System.Drawing.Point(96, 58);
			this.txtPKColNameBiz.Name = "txtPKColNameBiz";
			this.txtPKColNameBiz.ReadOnly = true;
			this.txtPKColNameBiz.Size = new System.Drawing.Size(210, 21);
			this.txtPKColNameBiz.TabIndex = 55;
			// 
			// lbl_bizname
			// 
			this.lbl_bizname.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_bizname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_bizname.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_bizname.Location = new System.Drawing.Point(14, 78);
			this.lbl_bizname.Name = "lbl_bizname";
			this.lbl_bizname.Size = new System.Drawing.Size(83, 21);
			this.lbl_bizname.TabIndex = 61;
			this.lbl_bizname.Text = "사업명";
			this.lbl_bizname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt사업명
			// 
			this.txt사업명.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txt사업명.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt사업명.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt사업명.Location = new System.Drawing.Point(96, 78);
			this.txt사업명.Multiline = true;
			this.txt사업명.Name = "txt사업명";
			this.txt사업명.ReadOnly = true;
			this.txt사업명.Size = new System.Drawing.Size(210, 21);
			this.txt사업명.TabIndex = 56;
			// 
			// lbl_PKColNameRpt
			// 
			this.lbl_PKColNameRpt.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_PKColNameRpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_PKColNameRpt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_PKColNameRpt.Location = new System.Drawing.Point(320, 58);
			this.lbl_PKColNameRpt.Name = "lbl_PKColNameRpt";
			this.lbl_PKColNameRpt.Size = new System.Drawing.Size(103, 21);
			this.lbl_PKColNameRpt.TabIndex = 65;
			this.lbl_PKColNameRpt.Text = "보고서번호 (*)";
			this.lbl_PKColNameRpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt시공자
			// 
			this.txt시공자.BackColor = System.Drawing.SystemColors.Window;
			this.txt시공자.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt시공자.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt시공자.Location = new System.Drawing.Point(589, 98);
			this.txt시공자.Name = "txt시공자";
			this.txt시공자.Size = new System.Drawing.Size(132, 21);
			this.txt시공자.TabIndex = 6;
			// 
			// lbl_builder
			// 
			this.lbl_builder.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_builder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_builder.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_builder.Location = new System.Drawing.Point(520, 98);
			this.lbl_builder.Name = "lbl_builder";
			this.lbl_builder.Size = new System.Drawing.Size(70, 21);
			this.lbl_builder.TabIndex = 71;
			this.lbl_builder.Text = "시공자";
			this.lbl_builder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_surveyobject
			// 
			this.lbl_surveyobject.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_surveyobject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_surveyobject.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_surveyobject.Location = new System.Drawing.Point(520, 78);
			this.lbl_surveyobject.Name = "lbl_surveyobject";
			this.lbl_surveyobject.Size = new System.Drawing.Size(70, 21);
			this.lbl_surveyobject.TabIndex = 68;
			this.lbl_surveyobject.Text = "조사목적";
			this.lbl_surveyobject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt조사자
			// 
			this.txt조사자.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txt조사자.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt조사자.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt조사자.Location = new System.Drawing.Point(389, 98);
			this.txt조사자.Name = "txt조사자";
			this.txt조사자.ReadOnly = true;
			this.txt조사자.Size = new System.Drawing.Size(132, 21);
			this.txt조사자.TabIndex = 5;
			// 
			// lbl_pipenum
			// 
			this.lbl_pipenum.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_pipenum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_pipenum.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_pipenum.Location = new System.Drawing.Point(624, 58);
			this.lbl_pipenum.Name = "lbl_pipenum";
			this.lbl_pipenum.Size = new System.Drawing.Size(97, 21);
			this.lbl_pipenum.TabIndex = 66;
			this.lbl_pipenum.Text = "관로번호 (*)";
			this.lbl_pipenum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_surveyor
			// 
			this.lbl_surveyor.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_surveyor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_surveyor.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_surveyor.Location = new System.Drawing.Point(320, 98);
			this.lbl_surveyor.Name = "lbl_surveyor";
			this.lbl_surveyor.Size = new System.Drawing.Size(70, 21);
			this.lbl_surveyor.TabIndex = 70;
			this.lbl_surveyor.Text = "조사자";
			this.lbl_surveyor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt관로번호
			// 
			this.txt관로번호.BackColor = System.Drawing.Color.LightYellow;
			this.txt관로번호.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt관로번호.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt관로번호.Location = new System.Drawing.Point(720, 58);
			this.txt관로번호.Name = "txt관로번호";
			this.txt관로번호.Size = new System.Drawing.Size(201, 21);
			this.txt관로번호.TabIndex = 1;
			// 
			// dtp조사일자
			// 
			this.dtp조사일자.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.dtp조사일자.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtp조사일자.Location = new System.Drawing.Point(789, 78);
			this.dtp조사일자.Name = "dtp조사일자";
			this.dtp조사일자.Size = new System.Drawing.Size(132, 21);
			this.dtp조사일자.TabIndex = 4;
			// 
			// lbl_buriedyears
			// 
			this.lbl_buriedyears.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_buriedyears.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_buriedyears.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_buriedyears.Location = new System.Drawing.Point(320, 78);
			this.lbl_buriedyears.Name = "lbl_buriedyears";
			this.lbl_buriedyears.Size = new System.Drawing.Size(70, 21);
			this.lbl_buriedyears.TabIndex = 67;
			this.lbl_buriedyears.Text = "매설년수";
			this.lbl_buriedyears.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_surveydate
			// 
			this.lbl_surveydate.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_surveydate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_surveydate.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_surveydate.Location = new System.Drawing.Point(720, 78);
			this.lbl_surveydate.Name = "lbl_surveydate";
			this.lbl_surveydate.Size = new System.Drawing.Size(70, 21);
			this.lbl_surveydate.TabIndex = 69;
			this.lbl_surveydate.Text = "조사일자";
			this.lbl_surveydate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt매설년수
			// 
			this.txt매설년수.BackColor = System.Drawing.SystemColors.Window;
			this.txt매설년수.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt매설년수.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt매설년수.Location = new System.Drawing.Point(389, 78);
			this.txt매설년수.Name = "txt매설년수";
			this.txt매설년수.Size = new System.Drawing.Size(132, 21);
			this.txt매설년수.TabIndex = 2;
			// 
			// cbo조사목적
			// 
			this.cbo조사목적.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo조사목적.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo조사목적.FormattingEnabled = true;
			this.cbo조사목적.Location = new System.Drawing.Point(589, 78);
			this.cbo조사목적.Name = "cbo조사목적";
			this.cbo조사목적.Size = new System.Drawing.Size(132, 20);
			this.cbo조사목적.TabIndex = 3;
			// 
			// cbo배수방식
			// 
			this.cbo배수방식.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo배수방식.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo배수방식.FormattingEnabled = true;
			this.cbo배수방식.Location = new System.Drawing.Point(789, 118);
			this.cbo배수방식.Name = "cbo배수방식";
			this.cbo배수방식.Size = new System.Drawing.Size(132, 20);
			this.cbo배수방식.TabIndex = 10;
			// 
			// txt배수분구
			// 
			this.txt배수분구.BackColor = System.Drawing.SystemColors.Window;
			this.txt배수분구.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt배수분구.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt배수분구.Location = new System.Drawing.Point(589, 118);
			this.txt배수분구.Name = "txt배수분구";
			this.txt배수분구.Size = new System.Drawing.Size(132, 21);
			this.txt배수분구.TabIndex = 9;
			// 
			// lbl_draindivision
			// 
			this.lbl_draindivision.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_draindivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_draindivision.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_draindivision.Location = new System.Drawing.Point(520, 118);
			this.lbl_draindivision.Name = "lbl_draindivision";
			this.lbl_draindivision.Size = new System.Drawing.Size(70, 21);
			this.lbl_draindivision.TabIndex = 74;
			this.lbl_draindivision.Text = "배수분구";
			this.lbl_draindivision.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt배수구역
			// 
			this.txt배수구역.BackColor = System.Drawing.SystemColors.Window;
			this.txt배수구역.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt배수구역.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt배수구역.Location = new System.Drawing.Point(389, 118);
			this.txt배수구역.Name = "txt배수구역";
			this.txt배수구역.Size = new System.Drawing.Size(132, 21);
			this.txt배수구역.TabIndex = 8;
			// 
			// lbl_draindistrict
			// 
			this.lbl_draindistrict.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_draindistrict.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_draindistrict.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_draindistrict.Location = new System.Drawing.Point(320, 118);
			this.lbl_draindistrict.Name = "lbl_draindistrict";
			this.lbl_draindistrict.Size = new System.Drawing.Size(70, 21);
			this.lbl_draindistrict.TabIndex = 73;
			this.lbl_draindistrict.Text = "배수구역";
			this.lbl_draindistrict.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt처리구역
			// 
			this.txt처리구역.BackColor = System.Drawing.SystemColors.Window;
			this.txt처리구역.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt처리구역.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt처리구역.Location = new System.Drawing.Point(789, 98);
			this.txt처리구역.Name = "txt처리구역";
			this.txt처리구역.Size = new System.Drawing.Size(132, 21);
			this.txt처리구역.TabIndex = 7;
			// 
			// lbl_workdistrict
			// 
			this.lbl_workdistrict.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_workdistrict.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_workdistrict.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_workdistrict.Location = new System.Drawing.Point(720, 98);
			this.lbl_workdistrict.Name = "lbl_workdistrict";
			this.lbl_workdistrict.Size = new System.Drawing.Size(70, 21);
			this.lbl_workdistrict.TabIndex = 72;
			this.lbl_workdistrict.Text = "처리구역";
			this.lbl_workdistrict.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_drainmethod
			// 
			this.lbl_drainmethod.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_drainmethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_drainmethod.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_drainmethod.Location = new System.Drawing.Point(720, 118);
			this.lbl_drainmethod.Name = "lbl_drainmethod";
			this.lbl_drainmethod.Size = new System.Drawing.Size(70, 21);
			this.lbl_drainmethod.TabIndex = 75;
			this.lbl_drainmethod.Text = "배수방식";
			this.lbl_drainmethod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_sido
			// 
			this.lbl_sido.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_sido.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_sido.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_sido.Location = new System.Drawing.Point(320, 138);
			this.lbl_sido.Name = "lbl_sido";
			this.lbl_sido.Size = new System.Drawing.Size(70, 21);
			this.lbl_sido.TabIndex = 76;
			this.lbl_sido.Text = "시도";
			this.lbl_sido.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_gugun
			// 
			this.lbl_gugun.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_gugun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_gugun.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_gugun.Location = new System.Drawing.Point(520, 138);
			this.lbl_gugun.Name = "lbl_gugun";
			this.lbl_gugun.Size = new System.Drawing.Size(70, 21);
			this.lbl_gugun.TabIndex = 77;
			this.lbl_gugun.Text = "구군";
			this.lbl_gugun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt지번
			// 
			this.txt지번.BackColor = System.Drawing.SystemColors.Window;
			this.txt지번.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt지번.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt지번.Location = new System.Drawing.Point(589, 157);
			this.txt지번.Name = "txt지번";
			this.txt지번.Size = new System.Drawing.Size(132, 21);
			this.txt지번.TabIndex = 13;
			// 
			// lbl_lotnumber
			// 
			this.lbl_lotnumber.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_lotnumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_lotnumber.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_lotnumber.Location = new System.Drawing.Point(520, 157);
			this.lbl_lotnumber.Name = "lbl_lotnumber";
			this.lbl_lotnumber.Size = new System.Drawing.Size(70, 21);
			this.lbl_lotnumber.TabIndex = 78;
			this.lbl_lotnumber.Text = "지번";
			this.lbl_lotnumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Gainsboro;
			this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label5.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label5.Location = new System.Drawing.Point(14, 231);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(70, 21);
			this.label5.TabIndex = 84;
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_lessrundistance
			// 
			this.lbl_lessrundistance.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_lessrundistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_lessrundistance.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_lessrundistance.Location = new System.Drawing.Point(460, 291);
			this.lbl_lessrundistance.Name = "lbl_lessrundistance";
			this.lbl_lessrundistance.Size = new System.Drawing.Size(76, 21);
			this.lbl_lessrundistance.TabIndex = 98;
			this.lbl_lessrundistance.Text = "미주행거리";
			this.lbl_lessrundistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_runthewhole
			// 
			this.lbl_runthewhole.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_runthewhole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_runthewhole.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_runthewhole.Location = new System.Drawing.Point(310, 291);
			this.lbl_runthewhole.Name = "lbl_runthewhole";
			this.lbl_runthewhole.Size = new System.Drawing.Size(76, 21);
			this.lbl_runthewhole.TabIndex = 97;
			this.lbl_runthewhole.Text = "완주여부";
			this.lbl_runthewhole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_rundistance
			// 
			this.lbl_rundistance.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_rundistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_rundistance.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_rundistance.Location = new System.Drawing.Point(160, 291);
			this.lbl_rundistance.Name = "lbl_rundistance";
			this.lbl_rundistance.Size = new System.Drawing.Size(76, 21);
			this.lbl_rundistance.TabIndex = 96;
			this.lbl_rundistance.Text = "총주행거리";
			this.lbl_rundistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_totaldistance
			// 
			this.lbl_totaldistance.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_totaldistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_totaldistance.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_totaldistance.Location = new System.Drawing.Point(14, 291);
			this.lbl_totaldistance.Name = "lbl_totaldistance";
			this.lbl_totaldistance.Size = new System.Drawing.Size(70, 21);
			this.lbl_totaldistance.TabIndex = 95;
			this.lbl_totaldistance.Text = "연장";
			this.lbl_totaldistance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt나머지주소
			// 
			this.txt나머지주소.BackColor = System.Drawing.SystemColors.Window;
			this.txt나머지주소.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt나머지주소.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt나머지주소.Location = new System.Drawing.Point(389, 157);
			this.txt나머지주소.Name = "txt나머지주소";
			this.txt나머지주소.Size = new System.Drawing.Size(132, 21);
			this.txt나머지주소.TabIndex = 48;
			// 
			// lbl_restaddress
			// 
			this.lbl_restaddress.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_restaddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_restaddress.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_restaddress.Location = new System.Drawing.Point(320, 157);
			this.lbl_restaddress.Name = "lbl_restaddress";
			this.lbl_restaddress.Size = new System.Drawing.Size(70, 21);
			this.lbl_restaddress.TabIndex = 108;
			this.lbl_restaddress.Text = "나머지주소";
			this.lbl_restaddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt미주행비고2
			// 
			this.txt미주행비고2.BackColor = System.Drawing.SystemColors.Window;
			this.txt미주행비고2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt미주행비고2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt미주행비고2.Location = new System.Drawing.Point(573, 365);
			this.txt미주행비고2.Name = "txt미주행비고2";
			this.txt미주행비고2.Size = new System.Drawing.Size(348, 21);
			this.txt미주행비고2.TabIndex = 46;
			// 
			// txt_endstartlesshole
			// 
			this.txt_endstartlesshole.BackColor = System.Drawing.SystemColors.Window;
			this.txt_endstartlesshole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_endstartlesshole.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt_endstartlesshole.Location = new System.Drawing.Point(83, 365);
			this.txt_endstartlesshole.Name = "txt_endstartlesshole";
			this.txt_endstartlesshole.Size = new System.Drawing.Size(232, 21);
			this.txt_endstartlesshole.TabIndex = 43;
			// 
			// txt미주행비고
			// 
			this.txt미주행비고.BackColor = System.Drawing.SystemColors.Window;
			this.txt미주행비고.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt미주행비고.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt미주행비고.Location = new System.Drawing.Point(504, 345);
			this.txt미주행비고.Name = "txt미주행비고";
			this.txt미주행비고.Size = new System.Drawing.Size(417, 21);
			this.txt미주행비고.TabIndex = 42;
			// 
			// cbo미주행사유
			// 
			this.cbo미주행사유.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo미주행사유.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo미주행사유.FormattingEnabled = true;
			this.cbo미주행사유.Location = new System.Drawing.Point(391, 346);
			this.cbo미주행사유.Name = "cbo미주행사유";
			this.cbo미주행사유.Size = new System.Drawing.Size(114, 20);
			this.cbo미주행사유.TabIndex = 41;
			// 
			// lbl_lessrunreason
			// 
			this.lbl_lessrunreason.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_lessrunreason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_lessrunreason.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_lessrunreason.Location = new System.Drawing.Point(391, 325);
			this.lbl_lessrunreason.Name = "lbl_lessrunreason";
			this.lbl_lessrunreason.Size = new System.Drawing.Size(114, 21);
			this.lbl_lessrunreason.TabIndex = 103;
			this.lbl_lessrunreason.Text = "미주행사유";
			this.lbl_lessrunreason.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_lessrunpos
			// 
			this.lbl_lessrunpos.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_lessrunpos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_lessrunpos.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_lessrunpos.Location = new System.Drawing.Point(314, 325);
			this.lbl_lessrunpos.Name = "lbl_lessrunpos";
			this.lbl_lessrunpos.Size = new System.Drawing.Size(78, 21);
			this.lbl_lessrunpos.TabIndex = 102;
			this.lbl_lessrunpos.Text = "발생지점(m)";
			this.lbl_lessrunpos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_lesshole
			// 
			this.lbl_lesshole.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_lesshole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_lesshole.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_lesshole.Location = new System.Drawing.Point(83, 325);
			this.lbl_lesshole.Name = "lbl_lesshole";
			this.lbl_lesshole.Size = new System.Drawing.Size(232, 21);
			this.lbl_lesshole.TabIndex = 101;
			this.lbl_lesshole.Text = "미주행방향 맨홀(#)";
			this.lbl_lesshole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt_startendlesshole
			// 
			this.txt_startendlesshole.BackColor = System.Drawing.SystemColors.Window;
			this.txt_startendlesshole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_startendlesshole.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt_startendlesshole.Location = new System.Drawing.Point(83, 345);
			this.txt_startendlesshole.Name = "txt_startendlesshole";
			this.txt_startendlesshole.Size = new System.Drawing.Size(232, 21);
			this.txt_startendlesshole.TabIndex = 39;
			// 
			// lbl_dong
			// 
			this.lbl_dong.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_dong.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_dong.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_dong.Location = new System.Drawing.Point(720, 138);
			this.lbl_dong.Name = "lbl_dong";
			this.lbl_dong.Size = new System.Drawing.Size(70, 21);
			this.lbl_dong.TabIndex = 107;
			this.lbl_dong.Text = "면동";
			this.lbl_dong.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_endstartlesshole
			// 
			this.lbl_endstartlesshole.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lbl_endstartlesshole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_endstartlesshole.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_endstartlesshole.Location = new System.Drawing.Point(14, 365);
			this.lbl_endstartlesshole.Name = "lbl_endstartlesshole";
			this.lbl_endstartlesshole.Size = new System.Drawing.Size(70, 21);
			this.lbl_endstartlesshole.TabIndex = 106;
			this.lbl_endstartlesshole.Text = "끝->시작";
			this.lbl_endstartlesshole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_startendlesshole
			// 
			this.lbl_startendlesshole.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lbl_startendlesshole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_startendlesshole.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_startendlesshole.Location = new System.Drawing.Point(14, 345);
			this.lbl_startendlesshole.Name = "lbl_startendlesshole";
			this.lbl_startendlesshole.Size = new System.Drawing.Size(70, 21);
			this.lbl_startendlesshole.TabIndex = 105;
			this.lbl_startendlesshole.Text = "시작->끝";
			this.lbl_startendlesshole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt맨홀번호2
			// 
			this.txt맨홀번호2.BackColor = System.Drawing.SystemColors.Window;
			this.txt맨홀번호2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt맨홀번호2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt맨홀번호2.Location = new System.Drawing.Point(83, 271);
			this.txt맨홀번호2.Name = "txt맨홀번호2";
			this.txt맨홀번호2.Size = new System.Drawing.Size(153, 21);
			this.txt맨홀번호2.TabIndex = 26;
			this.txt맨홀번호2.Leave += new System.EventHandler(this.txt하류맨홀번호_Leave);
			// 
			// cbo맨홀종류2
			// 
			this.cbo맨홀종류2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo맨홀종류2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo맨홀종류2.FormattingEnabled = true;
			this.cbo맨홀종류2.Location = new System.Drawing.Point(235, 271);
			this.cbo맨홀종류2.Name = "cbo맨홀종류2";
			this.cbo맨홀종류2.Size = new System.Drawing.Size(76, 20);
			this.cbo맨홀종류2.TabIndex = 27;
			// 
			// cbo맨홀재질2
			// 
			this.cbo맨홀재질2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo맨홀재질2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo맨홀재질2.FormattingEnabled = true;
			this.cbo맨홀재질2.Location = new System.Drawing.Point(310, 271);
			this.cbo맨홀재질2.Name = "cbo맨홀재질2";
			this.cbo맨홀재질2.Size = new System.Drawing.Size(76, 20);
			this.cbo맨홀재질2.TabIndex = 28;
			// 
			// cbo맨홀인버트2
			// 
			this.cbo맨홀인버트2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo맨홀인버트2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo맨홀인버트2.FormattingEnabled = true;
			this.cbo맨홀인버트2.Location = new System.Drawing.Point(592, 271);
			this.cbo맨홀인버트2.Name = "cbo맨홀인버트2";
			this.cbo맨홀인버트2.Size = new System.Drawing.Size(76, 20);
			this.cbo맨홀인버트2.TabIndex = 32;
			// 
			// cbo사다리모양2
			// 
			this.cbo사다리모양2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo사다리모양2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo사다리모양2.FormattingEnabled = true;
			this.cbo사다리모양2.Location = new System.Drawing.Point(667, 271);
			this.cbo사다리모양2.Name = "cbo사다리모양2";
			this.cbo사다리모양2.Size = new System.Drawing.Size(76, 20);
			this.cbo사다리모양2.TabIndex = 33;
			// 
			// txt맨홀번호
			// 
			this.txt맨홀번호.BackColor = System.Drawing.SystemColors.Window;
			this.txt맨홀번호.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt맨홀번호.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt맨홀번호.Location = new System.Drawing.Point(83, 251);
			this.txt맨홀번호.Name = "txt맨홀번호";
			this.txt맨홀번호.Size = new System.Drawing.Size(153, 21);
			this.txt맨홀번호.TabIndex = 18;
			this.txt맨홀번호.Leave += new System.EventHandler(this.txt시작맨홀번호_Leave);
			// 
			// cbo맨홀종류
			// 
			this.cbo맨홀종류.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo맨홀종류.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo맨홀종류.FormattingEnabled = true;
			this.cbo맨홀종류.Location = new System.Drawing.Point(235, 251);
			this.cbo맨홀종류.Name = "cbo맨홀종류";
			this.cbo맨홀종류.Size = new System.Drawing.Size(76, 20);
			this.cbo맨홀종류.TabIndex = 19;
			// 
			// cbo맨홀재질
			// 
			this.cbo맨홀재질.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo맨홀재질.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo맨홀재질.FormattingEnabled = true;
			this.cbo맨홀재질.Location = new System.Drawing.Point(310, 251);
			this.cbo맨홀재질.Name = "cbo맨홀재질";
			this.cbo맨홀재질.Size = new System.Drawing.Size(76, 20);
			this.cbo맨홀재질.TabIndex = 20;
			// 
			// cbo맨홀인버트
			// 
			this.cbo맨홀인버트.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo맨홀인버트.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo맨홀인버트.FormattingEnabled = true;
			this.cbo맨홀인버트.Location = new System.Drawing.Point(592, 251);
			this.cbo맨홀인버트.Name = "cbo맨홀인버트";
			this.cbo맨홀인버트.Size = new System.Drawing.Size(76, 20);
			this.cbo맨홀인버트.TabIndex = 24;
			// 
			// cbo사다리모양
			// 
			this.cbo사다리모양.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo사다리모양.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo사다리모양.FormattingEnabled = true;
			this.cbo사다리모양.Location = new System.Drawing.Point(667, 251);
			this.cbo사다리모양.Name = "cbo사다리모양";
			this.cbo사다리모양.Size = new System.Drawing.Size(76, 20);
			this.cbo사다리모양.TabIndex = 25;
			// 
			// lbl_holeladder
			// 
			this.lbl_holeladder.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_holeladder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_holeladder.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_holeladder.Location = new System.Drawing.Point(667, 231);
			this.lbl_holeladder.Name = "lbl_holeladder";
			this.lbl_holeladder.Size = new System.Drawing.Size(76, 21);
			this.lbl_holeladder.TabIndex = 92;
			this.lbl_holeladder.Text = "사다리모양";
			this.lbl_holeladder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_holeinvert
			// 
			this.lbl_holeinvert.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_holeinvert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_holeinvert.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_holeinvert.Location = new System.Drawing.Point(592, 231);
			this.lbl_holeinvert.Name = "lbl_holeinvert";
			this.lbl_holeinvert.Size = new System.Drawing.Size(76, 21);
			this.lbl_holeinvert.TabIndex = 91;
			this.lbl_holeinvert.Text = "맨홀인버트";
			this.lbl_holeinvert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_holedepth
			// 
			this.lbl_holedepth.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_holedepth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_holedepth.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_holedepth.Location = new System.Drawing.Point(515, 231);
			this.lbl_holedepth.Name = "lbl_holedepth";
			this.lbl_holedepth.Size = new System.Drawing.Size(78, 21);
			this.lbl_holedepth.TabIndex = 90;
			this.lbl_holedepth.Text = "맨홀깊이(m)";
			this.lbl_holedepth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_holeheight
			// 
			this.lbl_holeheight.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_holeheight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_holeheight.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_holeheight.Location = new System.Drawing.Point(450, 231);
			this.lbl_holeheight.Name = "lbl_holeheight";
			this.lbl_holeheight.Size = new System.Drawing.Size(66, 21);
			this.lbl_holeheight.TabIndex = 89;
			this.lbl_holeheight.Text = "맨홀크기";
			this.lbl_holeheight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_holeel
			// 
			this.lbl_holeel.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_holeel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_holeel.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_holeel.Location = new System.Drawing.Point(385, 231);
			this.lbl_holeel.Name = "lbl_holeel";
			this.lbl_holeel.Size = new System.Drawing.Size(66, 21);
			this.lbl_holeel.TabIndex = 88;
			this.lbl_holeel.Text = "맨홀E.L";
			this.lbl_holeel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_holematerial
			// 
			this.lbl_holematerial.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_holematerial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_holematerial.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_holematerial.Location = new System.Drawing.Point(310, 231);
			this.lbl_holematerial.Name = "lbl_holematerial";
			this.lbl_holematerial.Size = new System.Drawing.Size(76, 21);
			this.lbl_holematerial.TabIndex = 87;
			this.lbl_holematerial.Text = "맨홀재질";
			this.lbl_holematerial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_holetype
			// 
			this.lbl_holetype.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_holetype.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_holetype.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_holetype.Location = new System.Drawing.Point(235, 231);
			this.lbl_holetype.Name = "lbl_holetype";
			this.lbl_holetype.Size = new System.Drawing.Size(76, 21);
			this.lbl_holetype.TabIndex = 86;
			this.lbl_holetype.Text = "맨홀종류";
			this.lbl_holetype.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_holenum
			// 
			this.lbl_holenum.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_holenum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_holenum.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_holenum.Location = new System.Drawing.Point(83, 231);
			this.lbl_holenum.Name = "lbl_holenum";
			this.lbl_holenum.Size = new System.Drawing.Size(153, 21);
			this.lbl_holenum.TabIndex = 85;
			this.lbl_holenum.Text = "맨홀번호";
			this.lbl_holenum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_endhole
			// 
			this.lbl_endhole.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lbl_endhole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_endhole.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_endhole.Location = new System.Drawing.Point(14, 271);
			this.lbl_endhole.Name = "lbl_endhole";
			this.lbl_endhole.Size = new System.Drawing.Size(70, 21);
			this.lbl_endhole.TabIndex = 94;
			this.lbl_endhole.Text = "하류맨홀";
			this.lbl_endhole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_starthole
			// 
			this.lbl_starthole.BackColor = System.Drawing.Color.LightSkyBlue;
			this.lbl_starthole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_starthole.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_starthole.Location = new System.Drawing.Point(14, 251);
			this.lbl_starthole.Name = "lbl_starthole";
			this.lbl_starthole.Size = new System.Drawing.Size(70, 21);
			this.lbl_starthole.TabIndex = 93;
			this.lbl_starthole.Text = "상류맨홀";
			this.lbl_starthole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label47
			// 
			this.label47.BackColor = System.Drawing.Color.Gainsboro;
			this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label47.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label47.Location = new System.Drawing.Point(14, 325);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(70, 21);
			this.label47.TabIndex = 100;
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt_lessrundistance
			// 
			this.txt_lessrundistance.AllowNegative = true;
			this.txt_lessrundistance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_lessrundistance.DigitsInGroup = 0;
			this.txt_lessrundistance.Flags = 0;
			this.txt_lessrundistance.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt_lessrundistance.Location = new System.Drawing.Point(535, 291);
			this.txt_lessrundistance.MaxDecimalPlaces = 2;
			this.txt_lessrundistance.MaxWholeDigits = 10;
			this.txt_lessrundistance.Name = "txt_lessrundistance";
			this.txt_lessrundistance.Prefix = "";
			this.txt_lessrundistance.RangeMax = 100000D;
			this.txt_lessrundistance.RangeMin = -100000D;
			this.txt_lessrundistance.Single = 0F;
			this.txt_lessrundistance.Size = new System.Drawing.Size(76, 21);
			this.txt_lessrundistance.TabIndex = 37;
			this.txt_lessrundistance.Text = "0";
			this.txt_lessrundistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt총주행거리
			// 
			this.txt총주행거리.AllowNegative = true;
			this.txt총주행거리.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt총주행거리.DigitsInGroup = 0;
			this.txt총주행거리.Flags = 0;
			this.txt총주행거리.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt총주행거리.Location = new System.Drawing.Point(235, 291);
			this.txt총주행거리.MaxDecimalPlaces = 2;
			this.txt총주행거리.MaxWholeDigits = 10;
			this.txt총주행거리.Name = "txt총주행거리";
			this.txt총주행거리.Prefix = "";
			this.txt총주행거리.RangeMax = 100000D;
			this.txt총주행거리.RangeMin = -100000D;
			this.txt총주행거리.Single = 0F;
			this.txt총주행거리.Size = new System.Drawing.Size(76, 21);
			this.txt총주행거리.TabIndex = 35;
			this.txt총주행거리.Text = "0";
			this.txt총주행거리.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt총주행거리.Leave += new System.EventHandler(this.txt총주행거리_Leave);
			// 
			// txt연장
			// 
			this.txt연장.AllowNegative = true;
			this.txt연장.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt연장.DigitsInGroup = 0;
			this.txt연장.Flags = 0;
			this.txt연장.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt연장.Location = new System.Drawing.Point(83, 291);
			this.txt연장.MaxDecimalPlaces = 2;
			this.txt연장.MaxWholeDigits = 10;
			this.txt연장.Name = "txt연장";
			this.txt연장.Prefix = "";
			this.txt연장.RangeMax = 100000D;
			this.txt연장.RangeMin = -100000D;
			this.txt연장.Single = 0F;
			this.txt연장.Size = new System.Drawing.Size(78, 21);
			this.txt연장.TabIndex = 34;
			this.txt연장.Text = "0";
			this.txt연장.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txt연장.Leave += new System.EventHandler(this.txt연장_Leave);
			// 
			// txt미주행발생지점2
			// 
			this.txt미주행발생지점2.AllowNegative = true;
			this.txt미주행발생지점2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt미주행발생지점2.DigitsInGroup = 0;
			this.txt미주행발생지점2.Flags = 0;
			this.txt미주행발생지점2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt미주행발생지점2.Location = new System.Drawing.Point(314, 365);
			this.txt미주행발생지점2.MaxDecimalPlaces = 2;
			this.txt미주행발생지점2.MaxWholeDigits = 10;
			this.txt미주행발생지점2.Name = "txt미주행발생지점2";
			this.txt미주행발생지점2.Prefix = "";
			this.txt미주행발생지점2.RangeMax = 100000D;
			this.txt미주행발생지점2.RangeMin = -100000D;
			this.txt미주행발생지점2.Single = 0F;
			this.txt미주행발생지점2.Size = new System.Drawing.Size(78, 21);
			this.txt미주행발생지점2.TabIndex = 44;
			this.txt미주행발생지점2.Text = "0";
			this.txt미주행발생지점2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt미주행발생지점
			// 
			this.txt미주행발생지점.AllowNegative = true;
			this.txt미주행발생지점.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt미주행발생지점.DigitsInGroup = 0;
			this.txt미주행발생지점.Flags = 0;
			this.txt미주행발생지점.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt미주행발생지점.Location = new System.Drawing.Point(314, 345);
			this.txt미주행발생지점.MaxDecimalPlaces = 2;
			this.txt미주행발생지점.MaxWholeDigits = 10;
			this.txt미주행발생지점.Name = "txt미주행발생지점";
			this.txt미주행발생지점.Prefix = "";
			this.txt미주행발생지점.RangeMax = 100000D;
			this.txt미주행발생지점.RangeMin = -100000D;
			this.txt미주행발생지점.Single = 0F;
			this.txt미주행발생지점.Size = new System.Drawing.Size(78, 21);
			this.txt미주행발생지점.TabIndex = 40;
			this.txt미주행발생지점.Text = "0";
			this.txt미주행발생지점.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt맨홀깊이2
			// 
			this.txt맨홀깊이2.AllowNegative = true;
			this.txt맨홀깊이2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt맨홀깊이2.DigitsInGroup = 0;
			this.txt맨홀깊이2.Flags = 0;
			this.txt맨홀깊이2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt맨홀깊이2.Location = new System.Drawing.Point(515, 271);
			this.txt맨홀깊이2.MaxDecimalPlaces = 2;
			this.txt맨홀깊이2.MaxWholeDigits = 10;
			this.txt맨홀깊이2.Name = "txt맨홀깊이2";
			this.txt맨홀깊이2.Prefix = "";
			this.txt맨홀깊이2.RangeMax = 100000D;
			this.txt맨홀깊이2.RangeMin = -100000D;
			this.txt맨홀깊이2.Single = 0F;
			this.txt맨홀깊이2.Size = new System.Drawing.Size(78, 21);
			this.txt맨홀깊이2.TabIndex = 31;
			this.txt맨홀깊이2.Text = "0";
			this.txt맨홀깊이2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt맨홀EL2
			// 
			this.txt맨홀EL2.AllowNegative = true;
			this.txt맨홀EL2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt맨홀EL2.DigitsInGroup = 0;
			this.txt맨홀EL2.Flags = 0;
			this.txt맨홀EL2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt맨홀EL2.Location = new System.Drawing.Point(385, 271);
			this.txt맨홀EL2.MaxDecimalPlaces = 2;
			this.txt맨홀EL2.MaxWholeDigits = 10;
			this.txt맨홀EL2.Name = "txt맨홀EL2";
			this.txt맨홀EL2.Prefix = "";
			this.txt맨홀EL2.RangeMax = 100000D;
			this.txt맨홀EL2.RangeMin = -100000D;
			this.txt맨홀EL2.Single = 0F;
			this.txt맨홀EL2.Size = new System.Drawing.Size(66, 21);
			this.txt맨홀EL2.TabIndex = 29;
			this.txt맨홀EL2.Text = "0";
			this.txt맨홀EL2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt맨홀깊이
			// 
			this.txt맨홀깊이.AllowNegative = true;
			this.txt맨홀깊이.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt맨홀깊이.DigitsInGroup = 0;
			this.txt맨홀깊이.Flags = 0;
			this.txt맨홀깊이.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt맨홀깊이.Location = new System.Drawing.Point(515, 251);
			this.txt맨홀깊이.MaxDecimalPlaces = 2;
			this.txt맨홀깊이.MaxWholeDigits = 10;
			this.txt맨홀깊이.Name = "txt맨홀깊이";
			this.txt맨홀깊이.Prefix = "";
			this.txt맨홀깊이.RangeMax = 100000D;
			this.txt맨홀깊이.RangeMin = -100000D;
			this.txt맨홀깊이.Single = 0F;
			this.txt맨홀깊이.Size = new System.Drawing.Size(78, 21);
			this.txt맨홀깊이.TabIndex = 23;
			this.txt맨홀깊이.Text = "0";
			this.txt맨홀깊이.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt맨홀EL
			// 
			this.txt맨홀EL.AllowNegative = true;
			this.txt맨홀EL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt맨홀EL.DigitsInGroup = 0;
			this.txt맨홀EL.Flags = 0;
			this.txt맨홀EL.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt맨홀EL.Location = new System.Drawing.Point(385, 251);
			this.txt맨홀EL.MaxDecimalPlaces = 2;
			this.txt맨홀EL.MaxWholeDigits = 10;
			this.txt맨홀EL.Name = "txt맨홀EL";
			this.txt맨홀EL.Prefix = "";
			this.txt맨홀EL.RangeMax = 100000D;
			this.txt맨홀EL.RangeMin = -100000D;
			this.txt맨홀EL.Single = 0F;
			this.txt맨홀EL.Size = new System.Drawing.Size(66, 21);
			this.txt맨홀EL.TabIndex = 21;
			this.txt맨홀EL.Text = "0";
			this.txt맨홀EL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt_runthewhole
			// 
			this.txt_runthewhole.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txt_runthewhole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_runthewhole.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt_runthewhole.Location = new System.Drawing.Point(385, 291);
			this.txt_runthewhole.Name = "txt_runthewhole";
			this.txt_runthewhole.ReadOnly = true;
			this.txt_runthewhole.Size = new System.Drawing.Size(76, 21);
			this.txt_runthewhole.TabIndex = 36;
			// 
			// cbo미주행사유2
			// 
			this.cbo미주행사유2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo미주행사유2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo미주행사유2.FormattingEnabled = true;
			this.cbo미주행사유2.Location = new System.Drawing.Point(391, 366);
			this.cbo미주행사유2.Name = "cbo미주행사유2";
			this.cbo미주행사유2.Size = new System.Drawing.Size(114, 20);
			this.cbo미주행사유2.TabIndex = 45;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panel1.Location = new System.Drawing.Point(281, 401);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(640, 205);
			this.panel1.TabIndex = 54;
			// 
			// txt사업시작일
			// 
			this.txt사업시작일.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txt사업시작일.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt사업시작일.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt사업시작일.Location = new System.Drawing.Point(96, 118);
			this.txt사업시작일.Name = "txt사업시작일";
			this.txt사업시작일.ReadOnly = true;
			this.txt사업시작일.Size = new System.Drawing.Size(210, 21);
			this.txt사업시작일.TabIndex = 58;
			// 
			// lbl_bizperiod
			// 
			this.lbl_bizperiod.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_bizperiod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_bizperiod.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_bizperiod.Location = new System.Drawing.Point(14, 118);
			this.lbl_bizperiod.Name = "lbl_bizperiod";
			this.lbl_bizperiod.Size = new System.Drawing.Size(83, 21);
			this.lbl_bizperiod.TabIndex = 63;
			this.lbl_bizperiod.Text = "사업시작일";
			this.lbl_bizperiod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt발주처
			// 
			this.txt발주처.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txt발주처.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt발주처.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt발주처.Location = new System.Drawing.Point(96, 98);
			this.txt발주처.Name = "txt발주처";
			this.txt발주처.ReadOnly = true;
			this.txt발주처.Size = new System.Drawing.Size(210, 21);
			this.txt발주처.TabIndex = 57;
			// 
			// lbl_customer
			// 
			this.lbl_customer.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_customer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_customer.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_customer.Location = new System.Drawing.Point(14, 98);
			this.lbl_customer.Name = "lbl_customer";
			this.lbl_customer.Size = new System.Drawing.Size(83, 21);
			this.lbl_customer.TabIndex = 62;
			this.lbl_customer.Text = "발주처";
			this.lbl_customer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_biz
			// 
			this.lbl_biz.BackColor = System.Drawing.Color.Silver;
			this.lbl_biz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_biz.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_biz.Location = new System.Drawing.Point(14, 38);
			this.lbl_biz.Name = "lbl_biz";
			this.lbl_biz.Size = new System.Drawing.Size(292, 21);
			this.lbl_biz.TabIndex = 59;
			this.lbl_biz.Text = "사업 정보";
			this.lbl_biz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_rpt
			// 
			this.lbl_rpt.BackColor = System.Drawing.Color.Silver;
			this.lbl_rpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_rpt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_rpt.Location = new System.Drawing.Point(320, 38);
			this.lbl_rpt.Name = "lbl_rpt";
			this.lbl_rpt.Size = new System.Drawing.Size(601, 21);
			this.lbl_rpt.TabIndex = 64;
			this.lbl_rpt.Text = "보고서 정보";
			this.lbl_rpt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label46
			// 
			this.label46.BackColor = System.Drawing.Color.Silver;
			this.label46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label46.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label46.Location = new System.Drawing.Point(14, 211);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(907, 21);
			this.label46.TabIndex = 83;
			this.label46.Text = "관로 정보";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnHelper
			// 
			this.btnHelper.Image = ElmeLix.Properties.Resources.ico_help;
			this.btnHelper.Location = new System.Drawing.Point(602, 1);
			this.btnHelper.Name = "btnHelper";
			this.btnHelper.Size = new System.Drawing.Size(114, 24);
			this.btnHelper.TabIndex = 51;
			this.btnHelper.Text = "   도움말";
			this.btnHelper.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnHelper.UseVisualStyleBackColor = true;
			this.btnHelper.Visible = false;
			this.btnHelper.Click += new System.EventHandler(this.btnHelper_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.Sienna;
			this.btnAdd.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnAdd.ForeColor = System.Drawing.Color.White;
			this.btnAdd.Image = ElmeLix.Properties.Resources.ico_newdata;
			this.btnAdd.Location = new System.Drawing.Point(366, -3);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(114, 28);
			this.btnAdd.TabIndex = 50;
			this.btnAdd.Text = " 보고서 추가";
			this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Visible = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnCapture
			// 
			this.btnCapture.BackColor = System.Drawing.SystemColors.Control;
			this.btnCapture.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnCapture.ForeColor = System.Drawing.Color.Firebrick;
			this.btnCapture.Image = ElmeLix.Properties.Resources.avi_capture;
			this.btnCapture.Location = new System.Drawing.Point(14, 579);
			this.btnCapture.Name = "btnCapture";
			this.btnCapture.Size = new System.Drawing.Size(255, 28);
			this.btnCapture.TabIndex = 53;
			this.btnCapture.Text = "       이상정보 캡쳐";
			this.btnCapture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCapture.UseVisualStyleBackColor = false;
			this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
			// 
			// pbxCap
			// 
			this.pbxCap.BackColor = System.Drawing.Color.Black;
			this.pbxCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbxCap.Location = new System.Drawing.Point(14, 401);
			this.pbxCap.Name = "pbxCap";
			this.pbxCap.Size = new System.Drawing.Size(255, 168);
			this.pbxCap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbxCap.TabIndex = 0;
			this.pbxCap.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnClose.Image = ElmeLix.Properties.Resources.ico_exit;
			this.btnClose.Location = new System.Drawing.Point(753, 1);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(83, 24);
			this.btnClose.TabIndex = 52;
			this.btnClose.Text = " 창닫기";
			this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Visible = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.Color.Sienna;
			this.btnSave.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btnSave.ForeColor = System.Drawing.Color.White;
			this.btnSave.Image = ElmeLix.Properties.Resources.ico_savedata;
			this.btnSave.Location = new System.Drawing.Point(482, -3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(114, 28);
			this.btnSave.TabIndex = 49;
			this.btnSave.Text = "저장 및 닫기";
			this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Visible = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lbl_pipetype
			// 
			this.lbl_pipetype.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_pipetype.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_pipetype.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_pipetype.Location = new System.Drawing.Point(320, 177);
			this.lbl_pipetype.Name = "lbl_pipetype";
			this.lbl_pipetype.Size = new System.Drawing.Size(70, 21);
			this.lbl_pipetype.TabIndex = 79;
			this.lbl_pipetype.Text = "관종";
			this.lbl_pipetype.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_pipestandard
			// 
			this.lbl_pipestandard.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_pipestandard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_pipestandard.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_pipestandard.Location = new System.Drawing.Point(520, 177);
			this.lbl_pipestandard.Name = "lbl_pipestandard";
			this.lbl_pipestandard.Size = new System.Drawing.Size(70, 21);
			this.lbl_pipestandard.TabIndex = 80;
			this.lbl_pipestandard.Text = "규격";
			this.lbl_pipestandard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbo형태
			// 
			this.cbo형태.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo형태.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo형태.FormattingEnabled = true;
			this.cbo형태.Location = new System.Drawing.Point(789, 178);
			this.cbo형태.Name = "cbo형태";
			this.cbo형태.Size = new System.Drawing.Size(132, 20);
			this.cbo형태.TabIndex = 16;
			// 
			// lbl_pipeshape
			// 
			this.lbl_pipeshape.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_pipeshape.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_pipeshape.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_pipeshape.Location = new System.Drawing.Point(720, 177);
			this.lbl_pipeshape.Name = "lbl_pipeshape";
			this.lbl_pipeshape.Size = new System.Drawing.Size(70, 21);
			this.lbl_pipeshape.TabIndex = 81;
			this.lbl_pipeshape.Text = "구분";
			this.lbl_pipeshape.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_drainsystem
			// 
			this.lbl_drainsystem.BackColor = System.Drawing.Color.Gainsboro;
			this.lbl_drainsystem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_drainsystem.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_drainsystem.Location = new System.Drawing.Point(720, 157);
			this.lbl_drainsystem.Name = "lbl_drainsystem";
			this.lbl_drainsystem.Size = new System.Drawing.Size(70, 21);
			this.lbl_drainsystem.TabIndex = 82;
			this.lbl_drainsystem.Text = "배수체계";
			this.lbl_drainsystem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbo배수체계
			// 
			this.cbo배수체계.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo배수체계.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo배수체계.FormattingEnabled = true;
			this.cbo배수체계.Location = new System.Drawing.Point(789, 158);
			this.cbo배수체계.Name = "cbo배수체계";
			this.cbo배수체계.Size = new System.Drawing.Size(132, 20);
			this.cbo배수체계.TabIndex = 17;
			// 
			// btnViewSample
			// 
			this.btnViewSample.Image = ElmeLix.Properties.Resources.ico_doc;
			this.btnViewSample.Location = new System.Drawing.Point(722, 0);
			this.btnViewSample.Name = "btnViewSample";
			this.btnViewSample.Size = new System.Drawing.Size(114, 24);
			this.btnViewSample.TabIndex = 109;
			this.btnViewSample.Text = " 작성 예제";
			this.btnViewSample.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnViewSample.UseVisualStyleBackColor = true;
			this.btnViewSample.Visible = false;
			this.btnViewSample.Click += new System.EventHandler(this.btnViewSample_Click);
			// 
			// cbo시도
			// 
			this.cbo시도.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo시도.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo시도.FormattingEnabled = true;
			this.cbo시도.Location = new System.Drawing.Point(389, 138);
			this.cbo시도.Name = "cbo시도";
			this.cbo시도.Size = new System.Drawing.Size(132, 20);
			this.cbo시도.TabIndex = 111;
			this.cbo시도.SelectedIndexChanged += new System.EventHandler(this.cbo시도_SelectedIndexChanged);
			// 
			// cbo구군
			// 
			this.cbo구군.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo구군.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo구군.FormattingEnabled = true;
			this.cbo구군.Location = new System.Drawing.Point(589, 138);
			this.cbo구군.Name = "cbo구군";
			this.cbo구군.Size = new System.Drawing.Size(132, 20);
			this.cbo구군.TabIndex = 116;
			this.cbo구군.SelectedIndexChanged += new System.EventHandler(this.cbo구군_SelectedIndexChanged);
			// 
			// cbo동
			// 
			this.cbo동.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbo동.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo동.FormattingEnabled = true;
			this.cbo동.Location = new System.Drawing.Point(789, 138);
			this.cbo동.Name = "cbo동";
			this.cbo동.Size = new System.Drawing.Size(132, 20);
			this.cbo동.TabIndex = 113;
			this.cbo동.SelectedIndexChanged += new System.EventHandler(this.cbo동_SelectedIndexChanged);
			// 
			// cbo관종
			// 
			this.cbo관종.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo관종.FormattingEnabled = true;
			this.cbo관종.Location = new System.Drawing.Point(389, 178);
			this.cbo관종.Name = "cbo관종";
			this.cbo관종.Size = new System.Drawing.Size(132, 20);
			this.cbo관종.TabIndex = 114;
			// 
			// cbo규격
			// 
			this.cbo규격.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cbo규격.FormattingEnabled = true;
			this.cbo규격.Location = new System.Drawing.Point(589, 178);
			this.cbo규격.Name = "cbo규격";
			this.cbo규격.Size = new System.Drawing.Size(132, 20);
			this.cbo규격.TabIndex = 115;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Gainsboro;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label1.Location = new System.Drawing.Point(504, 325);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(417, 21);
			this.label1.TabIndex = 117;
			this.label1.Text = "미주행사유에 대한 설명";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Gainsboro;
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label2.Location = new System.Drawing.Point(504, 365);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 21);
			this.label2.TabIndex = 118;
			this.label2.Text = "비고";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tsMain
			// 
			this.tsMain.BackColor = System.Drawing.Color.White;
			this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbAdd,
			this.tsbSave,
			this.tsbSample,
			this.tsbHelper});
			this.tsMain.Location = new System.Drawing.Point(0, 0);
			this.tsMain.Name = "tsMain";
			this.tsMain.Size = new System.Drawing.Size(934, 25);
			this.tsMain.TabIndex = 119;
			this.tsMain.Text = "toolStrip1";
			// 
			// tsbAdd
			// 
			this.tsbAdd.Font = new System.Drawing.Font("Gulim", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.tsbAdd.ForeColor = System.Drawing.Color.Firebrick;
			this.tsbAdd.Image = ElmeLix.Properties.Resources.ico_adddata;
			this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAdd.Name = "tsbAdd";
			this.tsbAdd.Size = new System.Drawing.Size(95, 22);
			this.tsbAdd.Text = "보고서 추가";
			this.tsbAdd.Click += new System.EventHandler(this.tsbAdd_Click);
			// 
			// tsbSave
			// 
			this.tsbSave.Font = new System.Drawing.Font("Gulim", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.tsbSave.ForeColor = System.Drawing.Color.Firebrick;
			this.tsbSave.Image = ElmeLix.Properties.Resources.ico_savedata;
			this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new System.Drawing.Size(151, 22);
			this.tsbSave.Text = "보고서 저장 (창닫기)";
			this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
			// 
			// tsbSample
			// 
			this.tsbSample.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.tsbSample.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tsbSample.Image = ElmeLix.Properties.Resources.ico_order;
			this.tsbSample.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSample.Name = "tsbSample";
			this.tsbSample.Size = new System.Drawing.Size(82, 22);
			this.tsbSample.Text = "작성 예제";
			this.tsbSample.Click += new System.EventHandler(this.tsbSample_Click);
			// 
			// tsbHelper
			// 
			this.tsbHelper.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.tsbHelper.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tsbHelper.Image = ElmeLix.Properties.Resources.ico_help;
			this.tsbHelper.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbHelper.Name = "tsbHelper";
			this.tsbHelper.Size = new System.Drawing.Size(64, 22);
			this.tsbHelper.Text = "도움말";
			this.tsbHelper.Click += new System.EventHandler(this.tsbHelper_Click);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Gainsboro;
			this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label4.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label4.Location = new System.Drawing.Point(610, 291);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(311, 21);
			this.label4.TabIndex = 122;
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt시작맨홀위도
			// 
			this.txt시작맨홀위도.AllowNegative = true;
			this.txt시작맨홀위도.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt시작맨홀위도.DigitsInGroup = 0;
			this.txt시작맨홀위도.Flags = 0;
			this.txt시작맨홀위도.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt시작맨홀위도.Location = new System.Drawing.Point(742, 251);
			this.txt시작맨홀위도.MaxDecimalPlaces = 9;
			this.txt시작맨홀위도.MaxWholeDigits = 10;
			this.txt시작맨홀위도.Name = "txt시작맨홀위도";
			this.txt시작맨홀위도.Prefix = "";
			this.txt시작맨홀위도.RangeMax = 100000D;
			this.txt시작맨홀위도.RangeMin = -100000D;
			this.txt시작맨홀위도.Single = 0F;
			this.txt시작맨홀위도.Size = new System.Drawing.Size(90, 21);
			this.txt시작맨홀위도.TabIndex = 127;
			this.txt시작맨홀위도.Text = "0";
			this.txt시작맨홀위도.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt시작맨홀경도
			// 
			this.txt시작맨홀경도.AllowNegative = true;
			this.txt시작맨홀경도.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt시작맨홀경도.DigitsInGroup = 0;
			this.txt시작맨홀경도.Flags = 0;
			this.txt시작맨홀경도.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt시작맨홀경도.Location = new System.Drawing.Point(831, 251);
			this.txt시작맨홀경도.MaxDecimalPlaces = 9;
			this.txt시작맨홀경도.MaxWholeDigits = 10;
			this.txt시작맨홀경도.Name = "txt시작맨홀경도";
			this.txt시작맨홀경도.Prefix = "";
			this.txt시작맨홀경도.RangeMax = 100000D;
			this.txt시작맨홀경도.RangeMin = -100000D;
			this.txt시작맨홀경도.Single = 0F;
			this.txt시작맨홀경도.Size = new System.Drawing.Size(90, 21);
			this.txt시작맨홀경도.TabIndex = 128;
			this.txt시작맨홀경도.Text = "0";
			this.txt시작맨홀경도.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt하류맨홀위도
			// 
			this.txt하류맨홀위도.AllowNegative = true;
			this.txt하류맨홀위도.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt하류맨홀위도.DigitsInGroup = 0;
			this.txt하류맨홀위도.Flags = 0;
			this.txt하류맨홀위도.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt하류맨홀위도.Location = new System.Drawing.Point(742, 271);
			this.txt하류맨홀위도.MaxDecimalPlaces = 9;
			this.txt하류맨홀위도.MaxWholeDigits = 10;
			this.txt하류맨홀위도.Name = "txt하류맨홀위도";
			this.txt하류맨홀위도.Prefix = "";
			this.txt하류맨홀위도.RangeMax = 100000D;
			this.txt하류맨홀위도.RangeMin = -100000D;
			this.txt하류맨홀위도.Single = 0F;
			this.txt하류맨홀위도.Size = new System.Drawing.Size(90, 21);
			this.txt하류맨홀위도.TabIndex = 131;
			this.txt하류맨홀위도.Text = "0";
			this.txt하류맨홀위도.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txt하류맨홀경도
			// 
			this.txt하류맨홀경도.AllowNegative = true;
			this.txt하류맨홀경도.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt하류맨홀경도.DigitsInGroup = 0;
			this.txt하류맨홀경도.Flags = 0;
			this.txt하류맨홀경도.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt하류맨홀경도.Location = new System.Drawing.Point(831, 271);
			this.txt하류맨홀경도.MaxDecimalPlaces = 9;
			this.txt하류맨홀경도.MaxWholeDigits = 10;
			this.txt하류맨홀경도.Name = "txt하류맨홀경도";
			this.txt하류맨홀경도.Prefix = "";
			this.txt하류맨홀경도.RangeMax = 100000D;
			this.txt하류맨홀경도.RangeMin = -100000D;
			this.txt하류맨홀경도.Single = 0F;
			this.txt하류맨홀경도.Size = new System.Drawing.Size(90, 21);
			this.txt하류맨홀경도.TabIndex = 132;
			this.txt하류맨홀경도.Text = "0";
			this.txt하류맨홀경도.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Gainsboro;
			this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label11.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label11.Location = new System.Drawing.Point(742, 231);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(90, 21);
			this.label11.TabIndex = 135;
			this.label11.Text = "위도";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Gainsboro;
			this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label12.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label12.Location = new System.Drawing.Point(831, 231);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(90, 21);
			this.label12.TabIndex = 136;
			this.label12.Text = "경도";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt사업완료일
			// 
			this.txt사업완료일.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txt사업완료일.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt사업완료일.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt사업완료일.Location = new System.Drawing.Point(96, 138);
			this.txt사업완료일.Name = "txt사업완료일";
			this.txt사업완료일.ReadOnly = true;
			this.txt사업완료일.Size = new System.Drawing.Size(210, 21);
			this.txt사업완료일.TabIndex = 137;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Gainsboro;
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label3.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label3.Location = new System.Drawing.Point(14, 138);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(83, 21);
			this.label3.TabIndex = 138;
			this.label3.Text = "사업완료일";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txt맨홀크기
			// 
			this.txt맨홀크기.BackColor = System.Drawing.SystemColors.Window;
			this.txt맨홀크기.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt맨홀크기.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt맨홀크기.Location = new System.Drawing.Point(450, 251);
			this.txt맨홀크기.Name = "txt맨홀크기";
			this.txt맨홀크기.Size = new System.Drawing.Size(66, 21);
			this.txt맨홀크기.TabIndex = 22;
			// 
			// txt맨홀크기2
			// 
			this.txt맨홀크기2.BackColor = System.Drawing.SystemColors.Window;
			this.txt맨홀크기2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt맨홀크기2.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.txt맨홀크기2.Location = new System.Drawing.Point(450, 271);
			this.txt맨홀크기2.Name = "txt맨홀크기2";
			this.txt맨홀크기2.Size = new System.Drawing.Size(66, 21);
			this.txt맨홀크기2.TabIndex = 30;
			// 
			// cboPKColNameRpt
			// 
			this.cboPKColNameRpt.BackColor = System.Drawing.Color.LightYellow;
			this.cboPKColNameRpt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.cboPKColNameRpt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.cboPKColNameRpt.FormattingEnabled = true;
			this.cboPKColNameRpt.ItemHeight = 14;
			this.cboPKColNameRpt.Location = new System.Drawing.Point(422, 58);
			this.cboPKColNameRpt.MaxColCnt = 7;
			this.cboPKColNameRpt.MaxDropDownItems = 10;
			this.cboPKColNameRpt.Name = "cboPKColNameRpt";
			this.cboPKColNameRpt.Size = new System.Drawing.Size(203, 20);
			this.cboPKColNameRpt.TabIndex = 0;
			this.cboPKColNameRpt.SelectionChangeCommitted += new System.EventHandler(this.cbo보고서번호_SelectionChangeCommitted);
			// 
			// FrmRptDetails
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(934, 620);
			this.Controls.Add(this.txt맨홀크기2);
			this.Controls.Add(this.txt맨홀크기);
			this.Controls.Add(this.txt사업완료일);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.txt하류맨홀경도);
			this.Controls.Add(this.txt하류맨홀위도);
			this.Controls.Add(this.txt시작맨홀경도);
			this.Controls.Add(this.txt시작맨홀위도);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lbl_pipetype);
			this.Controls.Add(this.lbl_pipeshape);
			this.Controls.Add(this.lbl_pipestandard);
			this.Controls.Add(this.tsMain);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbo관종);
			this.Controls.Add(this.btnViewSample);
			this.Controls.Add(this.lbl_drainsystem);
			this.Controls.Add(this.btnHelper);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.label46);
			this.Controls.Add(this.lbl_rpt);
			this.Controls.Add(this.lbl_biz);
			this.Controls.Add(this.btnCapture);
			this.Controls.Add(this.pbxCap);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.txt사업명);
			this.Controls.Add(this.lbl_PKColNameRpt);
			this.Controls.Add(this.lbl_bizname);
			this.Controls.Add(this.txtPKColNameBiz);
			this.Controls.Add(this.lbl_workdistrict);
			this.Controls.Add(this.txt사업시작일);
			this.Controls.Add(this.txt매설년수);
			this.Controls.Add(this.lbl_PKColNameBiz);
			this.Controls.Add(this.lbl_bizperiod);
			this.Controls.Add(this.txt배수구역);
			this.Controls.Add(this.txt발주처);
			this.Controls.Add(this.lbl_surveydate);
			this.Controls.Add(this.lbl_customer);
			this.Controls.Add(this.lbl_buriedyears);
			this.Controls.Add(this.lbl_draindistrict);
			this.Controls.Add(this.dtp조사일자);
			this.Controls.Add(this.txt시공자);
			this.Controls.Add(this.lbl_draindivision);
			this.Controls.Add(this.txt관로번호);
			this.Controls.Add(this.txt_lessrundistance);
			this.Controls.Add(this.lbl_surveyor);
			this.Controls.Add(this.txt처리구역);
			this.Controls.Add(this.txt배수분구);
			this.Controls.Add(this.lbl_pipenum);
			this.Controls.Add(this.txt총주행거리);
			this.Controls.Add(this.txt조사자);
			this.Controls.Add(this.lbl_drainmethod);
			this.Controls.Add(this.lbl_builder);
			this.Controls.Add(this.lbl_surveyobject);
			this.Controls.Add(this.txt연장);
			this.Controls.Add(this.lbl_sido);
			this.Controls.Add(this.txt미주행발생지점2);
			this.Controls.Add(this.lbl_gugun);
			this.Controls.Add(this.txt미주행발생지점);
			this.Controls.Add(this.txt지번);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lbl_lotnumber);
			this.Controls.Add(this.txt맨홀깊이2);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.lbl_holeladder);
			this.Controls.Add(this.txt맨홀EL2);
			this.Controls.Add(this.lbl_lesshole);
			this.Controls.Add(this.txt맨홀깊이);
			this.Controls.Add(this.txt_startendlesshole);
			this.Controls.Add(this.lbl_lessrunpos);
			this.Controls.Add(this.txt맨홀EL);
			this.Controls.Add(this.lbl_dong);
			this.Controls.Add(this.txt_runthewhole);
			this.Controls.Add(this.lbl_lessrunreason);
			this.Controls.Add(this.cbo미주행사유2);
			this.Controls.Add(this.lbl_endstartlesshole);
			this.Controls.Add(this.lbl_starthole);
			this.Controls.Add(this.lbl_endhole);
			this.Controls.Add(this.lbl_startendlesshole);
			this.Controls.Add(this.lbl_holenum);
			this.Controls.Add(this.txt맨홀번호2);
			this.Controls.Add(this.label47);
			this.Controls.Add(this.cbo미주행사유);
			this.Controls.Add(this.lbl_holetype);
			this.Controls.Add(this.cbo맨홀종류2);
			this.Controls.Add(this.lbl_holematerial);
			this.Controls.Add(this.txt미주행비고);
			this.Controls.Add(this.lbl_holeel);
			this.Controls.Add(this.cbo맨홀재질2);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txt_endstartlesshole);
			this.Controls.Add(this.lbl_holeheight);
			this.Controls.Add(this.txt미주행비고2);
			this.Controls.Add(this.lbl_holedepth);
			this.Controls.Add(this.cbo맨홀인버트2);
			this.Controls.Add(this.lbl_holeinvert);
			this.Controls.Add(this.cbo사다리모양2);
			this.Controls.Add(this.lbl_restaddress);
			this.Controls.Add(this.lbl_lessrundistance);
			this.Controls.Add(this.txt맨홀번호);
			this.Controls.Add(this.cbo사다리모양);
			this.Controls.Add(this.txt나머지주소);
			this.Controls.Add(this.cbo맨홀인버트);
			this.Controls.Add(this.cbo맨홀종류);
			this.Controls.Add(this.lbl_runthewhole);
			this.Controls.Add(this.lbl_totaldistance);
			this.Controls.Add(this.lbl_rundistance);
			this.Controls.Add(this.cbo맨홀재질);
			this.Controls.Add(this.cboPKColNameRpt);
			this.Controls.Add(this.cbo규격);
			this.Controls.Add(this.cbo구군);
			this.Controls.Add(this.cbo시도);
			this.Controls.Add(this.cbo동);
			this.Controls.Add(this.cbo배수체계);
			this.Controls.Add(this.cbo형태);
			this.Controls.Add(this.cbo조사목적);
			this.Controls.Add(this.cbo배수방식);
			this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmRptDetails";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "보고서 입력";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRptDetails_FormClosing);
			this.Load += new System.EventHandler(this.FrmRptDetails_Load);
			((System.ComponentModel.ISupportInitialize)(this.pbxCap)).EndInit();
			this.tsMain.ResumeLayout(false);
			this.tsMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
