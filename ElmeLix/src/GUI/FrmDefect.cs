/*
 * Plays a report's video, captures frames from it as defect rows, and keeps those rows in a
 * DataView that the caller passes in and a grid edits. Load builds the grid, the half-second clock
 * and the player, then reads the video path stored for report FKCode, opens it through
 * btnOpen_Proc (which writes the path back and can seek to a time) and starts playback. A capture
 * turns the player's current frame into a 640x360 JPEG byte array plus an hh:mm:ss time and adds
 * or updates a row; image files can be imported the same way. Selecting a row shows its image, and
 * a link click reopens the video at that row's time. FKCode and PKCode are read only in Load, so
 * they must be set before the form is shown.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ElmeLix.Control;
using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.Core;
using ElmeLix.Net;
using fenriza.daolib.core;
using System.Drawing.Drawing2D;

namespace ElmeLix.GUI
{
	/// <summary>
	/// Playback and capture work on the player held in m_DShow, which btnOpen_Proc opens and
	/// btnStop_Click and tsbExit_Click release with Final; the Play, Pause, Stop and seek buttons
	/// check IsValid first.
	/// </summary>
	public class FrmDefect : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Form   m_parent;

		/// <summary>
		/// Report key: shown in the toolbar box, used in the queries for the report's video path,
		/// and handed to the grid. Empty until the caller sets FKCode.
		/// </summary>
		private string		m_FKCode = "";	
		/// <summary>
		/// Defect key set through PKCode; Load looks it up in 이상번호 to pick the start time. An empty
		/// or unknown key matches no row, so the video starts from the beginning.
		/// </summary>
		private string		m_PKCode = string.Empty;

		private XDataGrid	m_dgvDefect;
		/// <summary>
		/// Rows live in this view's Table: captures add to it, deletes go through the view, and the
		/// grid is bound to it, so changes show in the grid at once.
		/// </summary>
		private DataView	m_dvDefect;

		private DShow		m_DShow;
		/// <summary>
		/// Fires every 500 ms while playing to refresh lblTime and trackNow; Play starts it, and
		/// Stop, or a Pause that leaves the player not running, stops it.
		/// </summary>
		private Timer		m_ticker;

		private ContextMenu ctxMenu;
		private MenuItem	miDelete;

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		public System.Windows.Forms.PictureBox pbxCap;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Button btnCapture;
		private System.Windows.Forms.Button btnFoward;
		private System.Windows.Forms.Button btnReward;
		public System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnPause;
		private System.Windows.Forms.Button btnPlay;
		public System.Windows.Forms.TrackBar trackNow;
		public System.Windows.Forms.PictureBox pbxAvi;
		private System.Windows.Forms.Button btnRecapture;
		private System.Windows.Forms.Button btnImgCapture;
		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.ToolStripButton tsbSave;
		private System.Windows.Forms.ToolStripButton tsbConfigAVI;
		private System.Windows.Forms.ToolStripButton tsbHelper;
		private System.Windows.Forms.ToolStripButton tsbDelete;
		private System.Windows.Forms.ToolStripLabel tslPKColNameRpt;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ToolStripTextBox txtCategory1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbExit;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem tsbIncreBright;
        private ToolStripMenuItem tsbDecreBright;
        private ToolStripDropDownButton toolStripDropDownButton2;
        private ToolStripMenuItem tsbOrgBright;
        private ToolStripMenuItem tsbIncreRate;
        private ToolStripMenuItem tsbDecreRate;
        private ToolStripMenuItem tsbOrgRate;
		/// <summary>
		/// Direction given to the first row of a report and to rows added by AddCapFile; it is one
		/// of the two values the sign rule in m_dgvDefect_CellValueChanged checks.
		/// </summary>
		private string m_strDefaultDir = "순주행(시작->끝)";

		public string FKCode
		{
			set { m_FKCode = value; }
			get { return m_FKCode; }
		}

		/// <summary>
		/// Write-only; read once in Load.
		/// </summary>
		public string PKCode
		{
			set { m_PKCode = value; }
		}

		/// <summary>
		/// Only stores the parent and the view; the grid, timer and player are built in Load, not
		/// here.
		/// </summary>
		public FrmDefect(System.Windows.Forms.Form Parent,DataView dvData)
		{
			m_parent   = Parent;
			m_dvDefect = dvData;

			InitializeComponent();
		}

		private void FrmDefect_Load(object sender, System.EventArgs e)
		{
			InitDgvDefect();

			txtCategory1.Text = m_FKCode;

			// The timer is created but not started; btnPlay_Click starts it once a video plays.
			m_ticker = new Timer();
			m_ticker.Interval = 500;
			m_ticker.Tick += new EventHandler(ticker_Tick);

			InitContextMenu();

			// Graph events arrive as WM_GRAPHNOTIFY, which WndProc forwards to OnGraphNotify.
			m_DShow = new DShow(this,false, DShow.WM_GRAPHNOTIFY, pbxAvi);

			// 동영상 로드
			string sPath = OleMgr.Instance.GetColumnValue(Constant.Provider,Constant.DataSource, "보고서정보", "동영상파일", "보고서번호='" + EscapeQuote(m_FKCode) + "'");
			// A defect key (PKCode, from a time link) starts the video at that defect's time.
			DataRow[] drows = m_dvDefect.Table.Select("이상번호='" + EscapeQuote(m_PKCode) + "'");

			// Nothing opens when the stored path is null, empty or names a missing file; the user
			// can then open one with btnOpen.
			if (File.Exists(sPath))
			{
				// With no matching defect row the time is null, and btnOpen_Proc leaves the
				// position at the start.
				btnOpen_Proc(sPath, drows.Length > 0 ? drows[0]["이상그림위치"].ToString() : null);
				// Passing this, not btnPlay, as sender keeps btnPlay_Click out of its reload
				// branch if opening failed.
				btnPlay_Click(this, null); 
			}
		}

		private void FrmDefect_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Takes focus off the grid so a cell still in edit mode is left before the form
			// closes.
			txtCategory1.Focus();
		}

		private void InitDgvDefect()
		{
			try
			{
				m_dgvDefect = new XDataGrid("이상정보",DBHelper.dicColsString["이상정보"],"",DBHelper.PKColPosDefect,"",false,true,true,XDataGrid.DataSourceType.OLE);
				m_dgvDefect.AddUserControlColumns();
				// Column 10 becomes a link column; its clicks reach m_dgvDefect_LinkClicked, which
				// replays the video.
				m_dgvDefect.ChangeToLinkColumn(10, null);
				m_dgvDefect.SetColVisible(1,false);
				
				m_dgvDefect.SetColBgColor(3, Color.LightYellow);

				m_dgvDefect.SetColReadOnly(5, true);
				m_dgvDefect.SetColReadOnly(6, true);

				m_dgvDefect.SetColFill(8);
				
				// Column 숨기기
				m_dgvDefect.SetColVisible("UID", false);
				m_dgvDefect.SetColVisible("기타", false);
				m_dgvDefect.SetColVisible("기타2", false);
				m_dgvDefect.SetColVisible("기타3", false);

				m_dgvDefect.SelectionChanged += new EventHandler(m_dgvDefect_SelectionChanged);
				m_dgvDefect.cellValueChangedEvent += new CellValueChangedHandler(m_dgvDefect_CellValueChanged);
				m_dgvDefect.linkClickedEvent += new LinkClickedHandler(m_dgvDefect_LinkClicked);
				m_dgvDefect.mouseUpEvent += new MouseUpEventHandler(m_dgvDefect_MouseUp);

				splitContainer2.Panel2.Controls.Add(m_dgvDefect);
				// Binding to the shared view means rows the capture methods add to
				// m_dvDefect.Table appear in the grid without a refresh.
				m_dgvDefect.DataSource = m_dvDefect;
				m_dgvDefect.FKCode = m_FKCode;
			}
			catch(Exception e)
			{
				// A failure here is reported with its stack trace and Load carries on.
				MessageBox.Show(e.Message + ":" + e.StackTrace);
			}
		}

		private void InitContextMenu()
		{
			// The menu holds one item that runs DeleteDefectRows; m_dgvDefect_MouseUp shows it.
			ctxMenu = new ContextMenu();
			
			miDelete = new MenuItem();
			miDelete.Text = "삭제";
			miDelete.Click += new EventHandler(miDelete_Click);
			ctxMenu.MenuItems.Add(miDelete);
		}

		private void DeleteDefectRows()
		{
			// Only fully selected rows count; a selected cell alone deletes nothing and shows the
			// message.
			if (m_dgvDefect.SelectedRows.Count == 0)
			{
				MessageBox.Show("선택된 항목이 없습니다.");
				return;
			}

			else
			{
				// The rows are deleted from the view: Rows.Remove on a bound grid leaves the table
				// as it is on Mono.
				List<DataRowView> lstRows = new List<DataRowView>();
				// The rows are copied to a list first because deleting while looping over
				// SelectedRows would change that collection mid-loop.
				foreach (DataGridViewRow dgvr in m_dgvDefect.SelectedRows)
				{
					lstRows.Add((DataRowView)dgvr.DataBoundItem);
				}
				foreach (DataRowView drv in lstRows)
				{
					// DataRowView.Delete marks a stored row as Deleted and drops a row that was
					// only added and never accepted.
					drv.Delete();
				}
			}
		}

		/// <summary>
		/// Opens a video and optionally seeks to an hh:mm:ss time. The path is written to the
		/// report row first, so Load, the Play reload and link clicks find this video next. The
		/// player gets the configured AVIPath as SavePath and the video's bare file name as
		/// FilePureName.
		/// </summary>
		private void btnOpen_Proc(string sFilePath,string strTime)
		{	
			try {
				
				OleMgr.Instance.UpdateRow(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일='" + EscapeQuote(sFilePath) + "'", "보고서번호='" + EscapeQuote(m_FKCode) + "'");

				Text = "Video Capture - " + sFilePath;
				
				// 캡쳐경로 설정
				m_DShow.SavePath = XmlData.Instance.GetConfigString("Document", "AVIPath");
				// 캡쳐화일 이름용
				m_DShow.FilePureName = Utility.GetPureNameFromFileName(Utility.GetFileNameFromPath(sFilePath));

				// Attempt to initialize the player instance
				try
				{
					// MP4 loading is tried first; if it throws, the general Init is used. If that
					// throws too, the outer catch releases the player with Final and shows
					// FrmException.
					m_DShow.InitMP4(sFilePath);
				}
				catch
				{
					m_DShow.Init(sFilePath);
				}

				trackNow.Minimum = 0;
				// The trackbar counts whole seconds: a stop position of 6,000,000,000 divided by
				// 10000000 gives a maximum of 600, ten minutes.
				trackNow.Maximum = (int)(m_DShow.GetStopPos()/10000000);
				trackNow.Value   = 0;

				// A null or empty time means no seek; a time past the end gives -1 from
				// GetPosByTime and is skipped too.
				if (strTime != null && strTime != "")
				{
					long lPos = GetPosByTime(strTime);
					
					if (lPos >= 0)
					{
						m_DShow.SetCurPos(lPos);
					}

				}

			} 
			
			catch(Exception e) 
			{
				m_DShow.Final();
				FrmException frmError = new FrmException(e.Message);
				frmError.ShowDialog();		

			}
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside '...' in a filter or SQL string,
		/// e.g. a'b becomes a''b; null becomes an empty string.
		/// </summary>
		private static string EscapeQuote(string sValue)
		{
			return sValue == null ? "" : sValue.Replace("'", "''");
		}

		/// <summary>
		/// Turns hh:mm:ss into a player position in the units GetStopPos uses, seconds times
		/// 10000000: "01:02:03" gives 3723 s and 37,230,000,000. Fewer than three parts or a
		/// non-number throws, which in btnOpen_Proc lands in its catch.
		/// </summary>
		private long GetPosByTime(string strTime)
		{
			string[] strSplitSpot = strTime.Split(':');

			// The long literal makes the multiply 64-bit; in int it would overflow for times past
			// 214 seconds, since 215 x 10000000 exceeds 2,147,483,647.
			long lPos = ((Convert.ToInt32(strSplitSpot[0])*3600)+(Convert.ToInt32(strSplitSpot[1])*60)+(Convert.ToInt32(strSplitSpot[2]))) * 10000000L;

			long lStop = m_DShow.GetStopPos();
			
			// A negative time is clamped to the start; a time after the end returns -1, which
			// btnOpen_Proc reads as "do not seek".
			if (lPos < 0) lPos = 0;
			else if (lPos > lStop) lPos = -1;

			return lPos;
		}

		/// <summary>
		/// Adds a new defect row from the frame the player holds now. On an exception it shows the
		/// message and returns false; the callers in this form ignore the result.
		/// </summary>
		private bool AddDefect()
		{
			try
			{
				// The old preview is kept so it is disposed only after pbxCap shows the new one;
				// disposing it first would leave the box holding a disposed image.
				Image	img = pbxCap.Image;

				// Get current display image
				Bitmap	bmpCap = m_DShow.GetBmpFromBuffer();
				Bitmap  bmpRe = null;

				// resize
				if (bmpCap != null)
				{
					// The frame is stretched to a fixed 640x360 whatever its aspect; with no frame
					// a blank 640x360 bitmap is used, so a row is still added.
					bmpRe = new Bitmap(bmpCap, 640, 360);
				}
				else
				{
					bmpRe = new Bitmap(640, 360);
				}

				// Run time view
				pbxCap.Image = new Bitmap(bmpRe, pbxCap.Width, pbxCap.Height);

				// Dispose old Run time image
				if (img != null)
				{
					img.Dispose();
					img = null;
				}

				// Copy current image to table defect
				MemoryStream ms = new MemoryStream();
				// The JPEG bytes are taken before the bitmaps are disposed; they become the 이상그림
				// value.
				bmpRe.Save(ms, ImageFormat.Jpeg);

				if (bmpCap != null)
				{
					bmpCap.Dispose();
					bmpCap = null;
				}
				if (bmpRe != null)
				{
					bmpRe.Dispose();
					bmpRe = null;
				}

				// Add defect to grid
				DataRow dr = m_dvDefect.Table.NewRow();

				// A new GUID string is the row key that AddDefectRe and Load search for in 이상번호.
				dr["이상번호"]		= System.Guid.NewGuid().ToString();
				// The new row copies the direction of the report's last row (a deleted row has
				// none), so consecutive captures keep one direction. The first row falls back to
				// the default direction.
				if (m_dvDefect.Count > 0)
					dr["주행방향"] = m_dvDefect[m_dvDefect.Count-1]["주행방향"].ToString();
				else
					dr["주행방향"] = m_strDefaultDir;
				
				// Fixed starting values; when the user edits 등급 or 이상항목 in the grid,
				// m_dgvDefect_CellValueChanged fills 비고.
				dr["등급"]			= "중";
				dr["이상항목"]		= "기타";
				dr["사분면"]		= "없음";
				dr["이상그림"] = ms.ToArray();

				// 이상정보 시/분/초 계산
				long lPos = m_DShow.GetCurPos() / 10000000;
				// Position in whole seconds, split into hours, minutes and seconds: 3723 s gives
				// 1, 2 and 3, padded below to "01:02:03", the form GetPosByTime reads back.
				int nHour = (int)(lPos / 3600);
				int nMin = (int) (lPos % 3600 / 60);
				int nSec = (int) (lPos % 60);

				StringBuilder strb = new StringBuilder();
				strb.Append(String.Format("{0, 2:00}", nHour));	strb.Append(":");
				strb.Append(String.Format("{0, 2:00}", nMin));		strb.Append(":");
				strb.Append(String.Format("{0, 2:00}", nSec));

				dr["이상그림위치"] = strb.ToString();

				// The row stays in the in-memory table until tsbSave_Click saves the grid data.
				m_dvDefect.Table.Rows.Add(dr);

				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
				return false;
			}
		}

		/// <summary>
		/// Replaces the image and time of the selected row with the current frame and keeps its
		/// other fields. It needs exactly one selected row; zero or several shows the no-selection
		/// message.
		/// </summary>
		private void AddDefectRe()
		{	
			if (m_dgvDefect.SelectedRows.Count != 1)
			{
				MessageBox.Show("선택된 항목이 없습니다.");
				return ;	
			}

			Image	img = pbxCap.Image;

			// Get current display image
			Bitmap	bmpCap = m_DShow.GetBmpFromBuffer();
			Bitmap  bmpRe = null;

			// resize
			if (bmpCap != null)
			{
				bmpRe = new Bitmap(bmpCap, 640, 360);
			}
			else
			{
				bmpRe = new Bitmap(640, 360);
			}

			// Run time view
			pbxCap.Image = new Bitmap(bmpRe, pbxCap.Width, pbxCap.Height);

			// Dispose old Run time image
			if (img != null)
			{
				img.Dispose();
				img = null;
			}

			// Copy current image to table defect
			MemoryStream ms = new MemoryStream();
			bmpRe.Save(ms, ImageFormat.Jpeg);

			if (bmpCap != null)
			{
				bmpCap.Dispose();
				bmpCap = null;
			}
			if (bmpRe != null)
			{
				bmpRe.Dispose();
				bmpRe = null;
			}

			// Edit defect
			DataRow[] drows = ((DataView)m_dgvDefect.DataSource).Table.Select("이상번호='" + m_dgvDefect.SelectedRows[0].Cells["이상번호"].Value.ToString() + "'");

			// The row is found by its 이상번호 in the table behind the grid; BeginEdit and EndEdit
			// apply the image and time as one edit.
			drows[0].BeginEdit();
			drows[0]["이상그림"] = ms.ToArray();

			// 이상정보 시/분/초 계산
			long lPos = m_DShow.GetCurPos() / 10000000;
			int nHour = (int)(lPos / 3600);
			int nMin = (int) (lPos % 3600 / 60);
			int nSec = (int) (lPos % 60);

			StringBuilder strb = new StringBuilder();
			strb.Append(String.Format("{0, 2:00}", nHour));	strb.Append(":");
			strb.Append(String.Format("{0, 2:00}", nMin));	strb.Append(":");
			strb.Append(String.Format("{0, 2:00}", nSec));

			drows[0]["이상그림위치"] = strb.ToString();
			drows[0].EndEdit();
		}

		/// <summary>
		/// Imports one or more image files as new rows, each stretched to a 640x360 JPEG with time
		/// 00:00:00, since a still has no video position.
		/// </summary>
		public void AddDefectImg()
		{
		    OpenFileDialogEx dlg = new OpenFileDialogEx();
            dlg.Title       = "이미지파일을 선택하세요.(다중파일 선택 가능)";
			dlg.InitialDirectory = XmlData.Instance.GetConfigString("Document", "ImgPath");
            dlg.Filter      = "이미지파일(*.bmp,*.jpg,*.gif)|*.bmp;*.jpg;*.gif|이미지파일(*.*)|*.*"; 
			dlg.Multiselect = true;

            if(dlg.ShowDialog() == DialogResult.OK)
			{
				string[] arFiles = dlg.FileNames;
				// Sorting adds the rows in path order, and the folder of the first sorted file is
				// remembered as the next ImgPath.
				Array.Sort(arFiles);

				string strFolder = Utility.GetFolderFromPath(arFiles[0]);
				XmlData.Instance.SaveConfigString("Document", "ImgPath", strFolder);

				MemoryStream ms = null;

				try
				{
					// A failing file ends the loop with a message; rows added for earlier files
					// stay in the table.
					foreach (string strFile in arFiles)
					{
						// Get imagefile
						Bitmap  bmp     = new Bitmap(strFile);
						Bitmap	bmpCap  = new Bitmap(bmp, 640, 360);

						ms = new MemoryStream();
						bmpCap.Save(ms,ImageFormat.Jpeg);
			
						bmp.Dispose();
						bmp = null;

						bmpCap.Dispose();
						bmpCap = null;
					
						// Add defect to grid
						DataRow dr = m_dvDefect.Table.NewRow();

						dr["이상번호"] = System.Guid.NewGuid().ToString();
						// Direction follows the same last-row rule as AddDefect.
						if (m_dvDefect.Count > 0)
							dr["주행방향"] = m_dvDefect[m_dvDefect.Count-1]["주행방향"].ToString();
						else
							dr["주행방향"] = m_strDefaultDir;
						dr["등급"] = "중";
						dr["이상항목"] = "기타";
						dr["사분면"] = "없음";
						dr["이상그림"] = ms.ToArray();
						dr["이상그림위치"] = "00:00:00";

						m_dvDefect.Table.Rows.Add(dr);

						ms.Close();
					}
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message);
				}
				finally
				{
					if (ms != null)		ms.Close();
					ms = null;
				}
			}
		}

		/// <summary>
		/// May be raised off the UI thread; Invoke re-runs it on the thread that owns the form,
		/// where AddDefect can touch the grid and picture box.
		/// </summary>
		public void AutoFinder(object sender,EventArgs e)
		{
			if (this.InvokeRequired) 
			{
				this.Invoke(new AutoFinderHandler(AutoFinder), new object[]{sender, e});
			} 
			else 
			{
				AddDefect();
			}
		}

		/// <summary>
		/// Adds one image file as a row, taking the time from the file name through
		/// Utility.GetTimeFromCapFile and using 00:00:00 when that gives null.
		/// </summary>
		private void AddCapFile(string sFilePath)
		{
			string sExt = Utility.GetFileExtFromFileName(sFilePath).ToUpper();

			// The check ignores case, so a.jpg and A.JPG pass; any other extension, .jpeg
			// included, returns without a message.
			if (sExt != "BMP" && sExt != "JPG" && sExt != "GIF") return;

			MemoryStream ms    = null;

			try
			{			
				// Get imagefile
				Bitmap	bmp    = new Bitmap(sFilePath);
				Bitmap	bmpCap = new Bitmap(bmp, 640, 360);

				ms = new MemoryStream();
				bmpCap.Save(ms,ImageFormat.Jpeg);

				bmp.Dispose();
				bmpCap.Dispose();
					
				// Add defect to grid
				DataRow dr = ((DataView)m_dgvDefect.DataSource).Table.NewRow();
				
				dr["이상번호"] = System.Guid.NewGuid().ToString();
				// Columns here are set by position, so this depends on the table's column order,
				// unlike AddDefect, which uses names.
				dr[2] = m_strDefaultDir;
				dr[4] = "중";
				dr[5] = "기타";
				dr[6] = "없음";
				dr[8] = ms.ToArray();

				// file 이름으로 시간 자동입력
				string strPos = Utility.GetTimeFromCapFile(sFilePath);

				if (strPos != null)
					dr[9] = strPos;
				else
					dr[9] = "00:00:00";

				((DataView)m_dgvDefect.DataSource).Table.Rows.Add(dr);

				ms.Close();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}
			finally
			{
				if (ms != null) ms.Close();
				ms = null;
			}
		}

		/// <summary>
		/// The player's notifications arrive as DShow.WM_GRAPHNOTIFY; every message, that one
		/// included, still goes on to the base handler.
		/// </summary>
		protected override void WndProc(ref Message msg)
		{
			if (msg.Msg == DShow.WM_GRAPHNOTIFY)
			{
				m_DShow.OnGraphNotify();
			}
			base.WndProc(ref msg);
		}

		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			if(!NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와의 연결이 끊겼습니다.","확인");
			}
			else
			{
				// The current video is stopped and released before the dialog opens, so cancelling
				// leaves no video loaded.
				btnStop_Click(this, null);
				try
				{
					OpenFileDialogEx dlg = new OpenFileDialogEx();
					dlg.Title       = "Open Media File...";
					dlg.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
					dlg.Filter      = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";

					// cancel
					if(dlg.ShowDialog() != DialogResult.OK) return;
					if (string.IsNullOrEmpty(dlg.FileName)) return;

					// save file path
					string strFolder = Utility.GetFolderFromPath(dlg.FileName);
					// The chosen folder becomes AVIPath, where the dialog starts next time and
					// which btnOpen_Proc then sets as the player's SavePath.
					XmlData.Instance.SaveConfigString("Document", "AVIPath", strFolder);

					btnOpen_Proc(dlg.FileName,null);
					btnPlay_Click(this, null);
				}
			
				catch(Exception ex) 
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Plays the loaded video and starts the clock. With no valid player, only a click on
		/// btnPlay itself reloads the report's video; internal calls pass this as sender, which
		/// also keeps the call below from looping.
		/// </summary>
		private void btnPlay_Click(object sender, System.EventArgs e)
		{
			if(m_DShow.IsValid())
			{
				m_DShow.Play();
				m_ticker.Start();
			}
			else if (sender == btnPlay)
			{
				// When the Play button finds no loaded player, this reloads the report's video once
				// and seeks to the selected row's time, if a row is selected.
				string sPath = OleMgr.Instance.GetColumnValue(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일", "보고서번호='" + EscapeQuote(m_FKCode) + "'");

				if (File.Exists(sPath))
				{
					btnStop_Click(this, null); 
	
					// Seeks to the first selected row's time when a row is selected, else starts
					// from the beginning.
					string sTime = m_dgvDefect.SelectedRows.Count > 0 ? m_dgvDefect.SelectedRows[0].Cells["이상그림위치"].Value.ToString() : null;

					btnOpen_Proc(sPath, sTime);
					btnPlay_Click(this, null); 
				}
			}
		}

		private void btnPause_Click(object sender, System.EventArgs e)
		{
			if (m_DShow.IsValid())
			{
				m_DShow.Pause();
				// The clock follows whatever state Pause leaves the player in: it runs only while
				// the state is Running.
				if (m_DShow.PlayStateProperty == DShow.PlayState.Running)
					m_ticker.Start();
				else
					m_ticker.Stop();
			}
		}

		/// <summary>
		/// Stop also releases the player with Final and resets the trackbar to 0; the paths that
		/// play again afterwards reopen through btnOpen_Proc.
		/// </summary>
		public void btnStop_Click(object sender, System.EventArgs e)
		{
			if (m_DShow.IsValid())
			{
				m_DShow.Stop();
				m_ticker.Stop();
				trackNow.Value = 0;
				m_DShow.Final();
				// Lets queued window messages run before the caller goes on.
				Application.DoEvents();
			}
		}

		private void btnReward_Click(object sender, System.EventArgs e)
		{
			if (m_DShow.IsValid())
			{
				// The buttons and the arrow keys in FrmDefect_KeyDown all pass 2.
				m_DShow.Reward(2);
			}
		}

		private void btnFoward_Click(object sender, System.EventArgs e)
		{
			if (m_DShow.IsValid())
			{
				m_DShow.Forward(2);
			}
		}

		public void btnCapture_Click(object sender, System.EventArgs e)
		{
			if(!NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와의 연결이 끊겼습니다.","확인");
			}
			else
			{
				AddDefect();
				// Captures first, then pauses, so the stored frame is the one on screen when the
				// button was pressed. A paused video stays paused.
				if (m_DShow.PlayStateProperty == DShow.PlayState.Running)
					btnPause_Click(this, null);
			}
		}

		private void btnRecapture_Click(object sender, System.EventArgs e)
		{
			if(!NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와의 연결이 끊겼습니다.","확인");
			}
			else
			{
				AddDefectRe();
				if (m_DShow.PlayStateProperty == DShow.PlayState.Running)
					btnPause_Click(this, null);
			}
		}

		private void btnImgCapture_Click(object sender, System.EventArgs e)
		{
			if(!NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와의 연결이 끊겼습니다.","확인");
			}
			else AddDefectImg();
		}


		private void btnExit_Click(object sender, System.EventArgs e)
		{
			tsbExit_Click(this, null);
		}
		#region dgv_defect event
		/// <summary>
		/// Shows the first selected row's image in pbxCap, scaled to the box. A null or DBNull 이상그림
		/// gives null from the as cast, and Image\noimage.bmp under the app path is shown instead.
		/// </summary>
		private void m_dgvDefect_SelectionChanged(object sender, EventArgs e)
		{
            if (m_dgvDefect.SelectedRows.Count < 1) return;

			Image img = pbxCap.Image;
			byte[] buffer = m_dgvDefect.SelectedRows[0].Cells["이상그림"].Value as byte[];
			if (buffer != null)
			pbxCap.Image = new Bitmap(Image.FromStream(new MemoryStream(buffer)), pbxCap.Width, pbxCap.Height);
			else
			pbxCap.Image = new Bitmap(Image.FromFile(Path.Combine(Constant.AppPath, "Image", "noimage.bmp")), pbxCap.Width, pbxCap.Height);

			// The previous image is disposed only after the new one is in place.
			if (img != null) img.Dispose();
		}

		/// <summary>
		/// Keeps row values consistent after an edit in column nCol of row nRow.
		/// </summary>
		private void m_dgvDefect_CellValueChanged(int nCol, int nRow)
		{
			// The sign of 거리 follows 주행방향: on "순주행(시작->끝)" it must not be negative and on
			// "역주행(끝->시작)" not positive, so -12.5 on a 순주행 row becomes 12.5. Other direction
			// values are left alone. If the write raises this handler again, the signs already
			// agree and nothing changes.
			if (m_dgvDefect.Columns[nCol].Name == "주행방향" || m_dgvDefect.Columns[nCol].Name == "거리")
			{
				// "주행방향"과 "거리" columns에 대해서 항상 부호 일치하도록 조정한다. 
				// 부호는 주행방향에 의해 결정된다.
				
				// 순주행 && 거리<0	        or 
				// 역주행 && 거리>0
				if( ( m_dgvDefect.Rows[nRow].Cells["주행방향"].Value.ToString()=="순주행(시작->끝)" && Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value)<0) ||
					(m_dgvDefect.Rows[nRow].Cells["주행방향"].Value.ToString()=="역주행(끝->시작)" && Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value)>0) )
				{
					m_dgvDefect.Rows[nRow].Cells["거리"].Value = -Convert.ToSingle(m_dgvDefect.Rows[nRow].Cells["거리"].Value);
               	}
			}
			else if (m_dgvDefect.Columns[nCol].Name == "등급" || m_dgvDefect.Columns[nCol].Name == "이상항목")
			{
				// 비고 is cleared first, so an item with no match in the 이상항목 table leaves it empty.
				m_dgvDefect.Rows[nRow].Cells["비고"].Value = "";

				// 비고셀에 결함구분값을 기록 
				DataTable dt = XmlData.Instance.ExecuteQueryTable("이상항목");

				DataRow[] drows = dt.Select("이상항목='" + m_dgvDefect.Rows[nRow].Cells["이상항목"].Value.ToString() + "'");

				if ( drows.Length > 0 )
				{
					// The score is read from the column named by the row's 등급 value, so grade "중"
					// reads column "중" of the matched item.
					m_dgvDefect.Rows[nRow].Cells["비고"].Value = drows[0]["결함구분"].ToString() + "(등급점수:" + drows[0][m_dgvDefect.Rows[nRow].Cells["등급"].Value.ToString()].ToString() + ")";
				}
			}
		}

		/// <summary>
		/// Stops and releases the player, then reopens the report's video at the time of the first
		/// selected row, which is read rather than row nRow.
		/// </summary>
		private void m_dgvDefect_LinkClicked(int nCol,int nRow)
		{
			string sPath = OleMgr.Instance.GetColumnValue(Constant.Provider, Constant.DataSource, "보고서정보", "동영상파일", "보고서번호='" + EscapeQuote(m_FKCode) + "'");

			if (File.Exists(sPath))
			{
				btnStop_Click(this, null); 
	
				string sTime = m_dgvDefect.SelectedRows[0].Cells["이상그림위치"].Value.ToString();

				btnOpen_Proc(sPath, sTime);
				btnPlay_Click(this, null); 			
			}
		}

		private void m_dgvDefect_MouseUp(int nCol,int nRow)
		{
			// The cursor's screen position is converted to grid coordinates so the menu opens
			// where the mouse is.
			Point p = m_dgvDefect.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
			ctxMenu.Show(m_dgvDefect,p);
		}
		#endregion

		/// <summary>
		/// Offers Move for dropped files when the source allows it; KeyState bit 8 is the Ctrl key,
		/// and with Ctrl held Copy replaces Move if allowed. Other data leaves the effect
		/// unchanged.
		/// </summary>
		private void m_dgvDefect_DragEnter(object sender, DragEventArgs e) 
		{
			// 복수개 파일 가능
			// Valid data formats and key states. get all the information we need
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) 
			{
				if ((e.AllowedEffect & DragDropEffects.Move) != 0)
					e.Effect = DragDropEffects.Move;

				if ((e.AllowedEffect & DragDropEffects.Copy) != 0 && (e.KeyState & 8) != 0)
					e.Effect = DragDropEffects.Copy;
			}
		}

		/// <summary>
		/// Repeats the DragEnter rule on each move, so pressing or releasing Ctrl mid-drag switches
		/// between Copy and Move.
		/// </summary>
		private void m_dgvDefect_DragOver(object sender, DragEventArgs e) 
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) 
			{
				if ((e.AllowedEffect & DragDropEffects.Move) != 0)
					e.Effect = DragDropEffects.Move;

				if ((e.AllowedEffect & DragDropEffects.Copy) != 0 && (e.KeyState & 8) != 0)
					e.Effect = DragDropEffects.Copy;
			}
		}

		private void m_dgvDefect_DragDrop(object sender, DragEventArgs e) 
		{
		}
		/// <summary>
		/// Shows elapsed and total time, e.g. 3723 s gives "01:02:03 / " followed by the player's
		/// StopTime text, and moves trackNow to the same whole second.
		/// </summary>
		public void ticker_Tick(object sender,EventArgs e)
		{ 
			// get the current position of the media
			long lPos = m_DShow.GetCurPos() / 10000000;
			int nHour = (int)(lPos / 3600);
			int nMin = (int) (lPos % 3600 / 60);
			int nSec = (int) (lPos % 60);

			StringBuilder strb = new StringBuilder();
			strb.Append(String.Format("{0, 2:00}", nHour));	strb.Append(":");
			strb.Append(String.Format("{0, 2:00}", nMin));		strb.Append(":");
			strb.Append(String.Format("{0, 2:00}", nSec));		strb.Append(" / ");
			strb.Append(m_DShow.StopTime);

			lblTime.Text = strb.ToString();
			// Set the trackbar location
			trackNow.Value = (int)lPos;
		}

		private void trackNow_Scroll(object sender, System.EventArgs e)
		{
			// Trackbar seconds go back to player units; the long literal keeps 215 s and later
			// from overflowing int.
			m_DShow.SetCurPos(trackNow.Value * 10000000L);
		}

		// handles keyboard shortcuts
		private void FrmDefect_KeyDown(object sender, KeyEventArgs e)
		{
			// fast-forward
			if (e.KeyCode == Keys.Right)
			{
				// KeyPreview is set on the form, so these keys reach this handler before the
				// focused control.
				m_DShow.Forward(2);
				e.Handled = true;
			}
			// rewind
			else if (e.KeyData == Keys.Left)
			{
				m_DShow.Reward(2);
				e.Handled = true;
			}
			// capture and pause
			else if (e.KeyCode == Keys.Space)
			{
				// Space captures and pauses through the toolbar capture handler; Handled keeps the
				// key from going further.
				tsbCapture_Click(this, null);
				e.Handled = true;
				// Mono clicks a focused button when Space is let go
				m_dgvDefect.Focus();
			}
		}

		/// <summary>
		/// Flips the player's ACActive flag on each click.
		/// </summary>
		private void btnAutoFind_Click(object sender, System.EventArgs e)
		{
			if (m_DShow.ACActive)
			{
				m_DShow.ACActive = false;
			}
			else
			{
				m_DShow.ACActive = true;
			}
		}

		private void miDelete_Click(object sender, System.EventArgs e)
		{
			DeleteDefectRows();
		}

		private void tsbSave_Click(object sender, System.EventArgs e)
		{
			txtCategory1.Focus();
			// Focus moves to the toolbar box first so a cell still being edited is left before the
			// grid writes its data.
			m_dgvDefect.SaveGridData();
		}

		private void tsbCapture_Click(object sender, System.EventArgs e)
		{
			// With the server connection lost nothing is captured; otherwise it captures first,
			// then pauses if playing, like btnCapture_Click.
			if (!NetClient.Instance.IsConnected) { MessageBox.Show("서버와의 연결이 끊겼습니다.","확인"); return; }
			{
				AddDefect();
				if (m_DShow.PlayStateProperty == DShow.PlayState.Running)
					btnPause_Click(this, null);
			}
		}

		private void tsbDelete_Click(object sender, System.EventArgs e)
		{
			// Sends a Delete key press to the grid, so the grid's own Delete-key handling decides
			// what is removed.
			Win32.SendMessage(m_dgvDefect.Handle,Win32.WM_KEYDOWN, Win32.VK_DELETE, 0);
		}

		private void tsbConfigAVI_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog receives the current player object and is shown modally.
				FrmConfigAVI frm = new FrmConfigAVI(m_DShow);
				frm.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void tsbHelper_Click(object sender, System.EventArgs e)
		{
			Utility.NavigateURL("http://www.manual.example/help/Defect.html");
		}

		/// <summary>
		/// The form has no title-bar close box (ControlBox is false), so this and btnExit are the
		/// ways out, and both stop and release the player before Close.
		/// </summary>
		private void tsbExit_Click(object sender, System.EventArgs e)
		{
			m_DShow.Stop();
			m_DShow.Final();
			Close();
		}

		private void tsbOrgBright_Click(object sender, System.EventArgs e)
		{
			m_DShow.BrightDeg = 0;
		}

		private void tsbIncreBright_Click(object sender, System.EventArgs e)
		{
			// Brightness moves in steps of 10 from 0, the reset value; no bound is applied here.
			m_DShow.BrightDeg += 10;
		}

		private void tsbDecreBright_Click(object sender, System.EventArgs e)
		{
			m_DShow.BrightDeg -= 10;
		}

		private void tsbOrgRate_Click(object sender, System.EventArgs e)
		{
			m_DShow.SetRate(1.0);
		}

        private void tsbIncreRate_Click(object sender, System.EventArgs e)
        {
            // Rate moves by 0.5 per click; tsbOrgRate_Click sets it back to 1.0.
            m_DShow.ModifyRate(0.5);
        }

        private void tsbDecreRate_Click(object sender, System.EventArgs e)
        {
            m_DShow.ModifyRate(-0.5);
        }

#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// The clock timer is not in components, so it is stopped and released here.
			if( disposing && m_ticker != null )
			{
				m_ticker.Dispose();
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDefect));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tslPKColNameRpt = new System.Windows.Forms.ToolStripLabel();
            this.txtCategory1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbOrgBright = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbIncreBright = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDecreBright = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbOrgRate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbIncreRate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbDecreRate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbConfigAVI = new System.Windows.Forms.ToolStripButton();
            this.tsbHelper = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnImgCapture = new System.Windows.Forms.Button();
            this.btnRecapture = new System.Windows.Forms.Button();
            this.pbxCap = new System.Windows.Forms.PictureBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnFoward = new System.Windows.Forms.Button();
            this.btnReward = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.pbxAvi = new System.Windows.Forms.PictureBox();
            this.trackNow = new System.Windows.Forms.TrackBar();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAvi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackNow)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tsMain);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1124, 742);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // tsMain
            // 
            this.tsMain.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tslPKColNameRpt,
            this.txtCategory1,
            this.toolStripSeparator5,
            this.tsbDelete,
            this.tsbSave,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2,
            this.tsbConfigAVI,
            this.tsbHelper,
            this.tsbExit});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(1124, 25);
            this.tsMain.TabIndex = 7;
            this.tsMain.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.toolStripLabel1.ForeColor = System.Drawing.Color.DimGray;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.toolStripLabel1.Size = new System.Drawing.Size(78, 22);
            this.toolStripLabel1.Text = "보고서번호";
            // 
            // tslPKColNameRpt
            // 
            this.tslPKColNameRpt.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tslPKColNameRpt.ForeColor = System.Drawing.Color.DarkBlue;
            this.tslPKColNameRpt.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.tslPKColNameRpt.Name = "tslPKColNameRpt";
            this.tslPKColNameRpt.Size = new System.Drawing.Size(0, 22);
            // 
            // txtCategory1
            // 
            this.txtCategory1.AutoSize = false;
            this.txtCategory1.BackColor = System.Drawing.Color.LightYellow;
            this.txtCategory1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCategory1.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtCategory1.ForeColor = System.Drawing.Color.Maroon;
            this.txtCategory1.Name = "txtCategory1";
            this.txtCategory1.Size = new System.Drawing.Size(130, 21);
            this.txtCategory1.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbDelete.ForeColor = System.Drawing.Color.Firebrick;
            this.tsbDelete.Image = global::ElmeLix.Properties.Resources.ico_delcapture;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(78, 22);
            this.tsbDelete.Text = "캡쳐 삭제";
            this.tsbDelete.Click += new System.EventHandler(this.miDelete_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tsbSave.Image = global::ElmeLix.Properties.Resources.ico_savedata;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(77, 22);
            this.tsbSave.Text = "저장하기";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOrgBright,
            this.tsbIncreBright,
            this.tsbDecreBright});
            this.toolStripDropDownButton1.Image = global::ElmeLix.Properties.Resources.ico_increbright;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(106, 22);
            this.toolStripDropDownButton1.Text = "캡쳐밝기조절";
            this.toolStripDropDownButton1.ToolTipText = "캡쳐밝기조절";
            // 
            // tsbOrgBright
            // 
            this.tsbOrgBright.Name = "tsbOrgBright";
            this.tsbOrgBright.Size = new System.Drawing.Size(130, 22);
            this.tsbOrgBright.Text = "밝기초기화";
            this.tsbOrgBright.Click += new System.EventHandler(this.tsbOrgBright_Click);
            // 
            // tsbIncreBright
            // 
            this.tsbIncreBright.Name = "tsbIncreBright";
            this.tsbIncreBright.Size = new System.Drawing.Size(130, 22);
            this.tsbIncreBright.Text = "밝기증가 +";
            this.tsbIncreBright.Click += new System.EventHandler(this.tsbIncreBright_Click);
            // 
            // tsbDecreBright
            // 
            this.tsbDecreBright.Name = "tsbDecreBright";
            this.tsbDecreBright.Size = new System.Drawing.Size(130, 22);
            this.tsbDecreBright.Text = "밝기감소 -";
            this.tsbDecreBright.Click += new System.EventHandler(this.tsbDecreBright_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOrgRate,
            this.tsbIncreRate,
            this.tsbDecreRate});
            this.toolStripDropDownButton2.Image = global::ElmeLix.Properties.Resources.ico_refresh;
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(106, 22);
            this.toolStripDropDownButton2.Text = "재생속도조절";
            // 
            // tsbOrgRate
            // 
            this.tsbOrgRate.Name = "tsbOrgRate";
            this.tsbOrgRate.Size = new System.Drawing.Size(130, 22);
            this.tsbOrgRate.Text = "속도초기화";
            this.tsbOrgRate.Click += new System.EventHandler(this.tsbOrgRate_Click);
            // 
            // tsbIncreRate
            // 
            this.tsbIncreRate.Name = "tsbIncreRate";
            this.tsbIncreRate.Size = new System.Drawing.Size(130, 22);
            this.tsbIncreRate.Text = "속도증가 +";
            this.tsbIncreRate.Click += new System.EventHandler(this.tsbIncreRate_Click);
            // 
            // tsbDecreRate
            // 
            this.tsbDecreRate.Name = "tsbDecreRate";
            this.tsbDecreRate.Size = new System.Drawing.Size(130, 22);
            this.tsbDecreRate.Text = "속도감소 -";
            this.tsbDecreRate.Click += new System.EventHandler(this.tsbDecreRate_Click);
            // 
            // tsbConfigAVI
            // 
            this.tsbConfigAVI.Enabled = false;
            this.tsbConfigAVI.Image = global::ElmeLix.Properties.Resources.ico_config;
            this.tsbConfigAVI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbConfigAVI.Name = "tsbConfigAVI";
            this.tsbConfigAVI.Size = new System.Drawing.Size(97, 22);
            this.tsbConfigAVI.Text = "영상제어설정";
            this.tsbConfigAVI.Visible = false;
            this.tsbConfigAVI.Click += new System.EventHandler(this.tsbConfigAVI_Click);
            // 
            // tsbHelper
            // 
            this.tsbHelper.Image = global::ElmeLix.Properties.Resources.ico_help;
            this.tsbHelper.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelper.Name = "tsbHelper";
            this.tsbHelper.Size = new System.Drawing.Size(61, 22);
            this.tsbHelper.Text = "도움말";
            this.tsbHelper.Click += new System.EventHandler(this.tsbHelper_Click);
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
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer2.Panel1.Controls.Add(this.btnExit);
            this.splitContainer2.Panel1.Controls.Add(this.btnImgCapture);
            this.splitContainer2.Panel1.Controls.Add(this.btnRecapture);
            this.splitContainer2.Panel1.Controls.Add(this.pbxCap);
            this.splitContainer2.Panel1.Controls.Add(this.btnOpen);
            this.splitContainer2.Panel1.Controls.Add(this.btnCapture);
            this.splitContainer2.Panel1.Controls.Add(this.btnFoward);
            this.splitContainer2.Panel1.Controls.Add(this.btnReward);
            this.splitContainer2.Panel1.Controls.Add(this.lblTime);
            this.splitContainer2.Panel1.Controls.Add(this.btnStop);
            this.splitContainer2.Panel1.Controls.Add(this.btnPause);
            this.splitContainer2.Panel1.Controls.Add(this.btnPlay);
            this.splitContainer2.Panel1.Controls.Add(this.pbxAvi);
            this.splitContainer2.Panel1.Controls.Add(this.trackNow);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.splitContainer2.Size = new System.Drawing.Size(1124, 716);
            this.splitContainer2.SplitterDistance = 397;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnExit.Image = global::ElmeLix.Properties.Resources.ico_exit;
            this.btnExit.Location = new System.Drawing.Point(1021, 348);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(89, 36);
            this.btnExit.TabIndex = 76;
            this.btnExit.Text = " 창닫기";
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnImgCapture
            // 
            this.btnImgCapture.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnImgCapture.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImgCapture.Image = global::ElmeLix.Properties.Resources.ico_imgcapture;
            this.btnImgCapture.Location = new System.Drawing.Point(832, 348);
            this.btnImgCapture.Name = "btnImgCapture";
            this.btnImgCapture.Size = new System.Drawing.Size(89, 36);
            this.btnImgCapture.TabIndex = 73;
            this.btnImgCapture.Text = "이미지캡쳐";
            this.btnImgCapture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImgCapture.UseVisualStyleBackColor = false;
            this.btnImgCapture.Click += new System.EventHandler(this.btnImgCapture_Click);
            // 
            // btnRecapture
            // 
            this.btnRecapture.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnRecapture.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRecapture.Image = global::ElmeLix.Properties.Resources.avi_recapture;
            this.btnRecapture.Location = new System.Drawing.Point(738, 348);
            this.btnRecapture.Name = "btnRecapture";
            this.btnRecapture.Size = new System.Drawing.Size(89, 36);
            this.btnRecapture.TabIndex = 60;
            this.btnRecapture.Text = " 재캡쳐";
            this.btnRecapture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRecapture.UseVisualStyleBackColor = false;
            this.btnRecapture.Click += new System.EventHandler(this.btnRecapture_Click);
            // 
            // pbxCap
            // 
            this.pbxCap.BackColor = System.Drawing.Color.Black;
            this.pbxCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxCap.Location = new System.Drawing.Point(569, 12);
            this.pbxCap.Name = "pbxCap";
            this.pbxCap.Size = new System.Drawing.Size(540, 320);
            this.pbxCap.TabIndex = 53;
            this.pbxCap.TabStop = false;
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOpen.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnOpen.ForeColor = System.Drawing.Color.SaddleBrown;
            this.btnOpen.Image = global::ElmeLix.Properties.Resources.ico_fileopen;
            this.btnOpen.Location = new System.Drawing.Point(926, 348);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(89, 36);
            this.btnOpen.TabIndex = 43;
            this.btnOpen.Text = "파일열기";
            this.btnOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnCapture
            // 
            this.btnCapture.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCapture.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnCapture.ForeColor = System.Drawing.Color.Firebrick;
            this.btnCapture.Image = global::ElmeLix.Properties.Resources.avi_autocapture;
            this.btnCapture.Location = new System.Drawing.Point(569, 348);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(163, 36);
            this.btnCapture.TabIndex = 51;
            this.btnCapture.Text = "   정지영상 캡쳐";
            this.btnCapture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCapture.UseVisualStyleBackColor = false;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnFoward
            // 
            this.btnFoward.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnFoward.Image = global::ElmeLix.Properties.Resources.avi_foward;
            this.btnFoward.Location = new System.Drawing.Point(264, 360);
            this.btnFoward.Name = "btnFoward";
            this.btnFoward.Size = new System.Drawing.Size(59, 24);
            this.btnFoward.TabIndex = 50;
            this.btnFoward.UseVisualStyleBackColor = true;
            this.btnFoward.Click += new System.EventHandler(this.btnFoward_Click);
            // 
            // btnReward
            // 
            this.btnReward.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnReward.Image = global::ElmeLix.Properties.Resources.avi_reward;
            this.btnReward.Location = new System.Drawing.Point(200, 360);
            this.btnReward.Name = "btnReward";
            this.btnReward.Size = new System.Drawing.Size(59, 24);
            this.btnReward.TabIndex = 49;
            this.btnReward.UseVisualStyleBackColor = true;
            this.btnReward.Click += new System.EventHandler(this.btnReward_Click);
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Navy;
            this.lblTime.Font = new System.Drawing.Font("Dotum", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(424, 361);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(130, 22);
            this.lblTime.TabIndex = 48;
            this.lblTime.Text = "00:00:00 / 00:00:00";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnStop
            // 
            this.btnStop.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnStop.Image = global::ElmeLix.Properties.Resources.avi_stop;
            this.btnStop.Location = new System.Drawing.Point(328, 360);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(88, 24);
            this.btnStop.TabIndex = 47;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPause
            // 
            this.btnPause.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPause.Image = global::ElmeLix.Properties.Resources.avi_pause;
            this.btnPause.Location = new System.Drawing.Point(137, 360);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(59, 24);
            this.btnPause.TabIndex = 46;
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnPlay.Font = new System.Drawing.Font("Dotum", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPlay.Image = global::ElmeLix.Properties.Resources.avi_play;
            this.btnPlay.Location = new System.Drawing.Point(14, 360);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(115, 24);
            this.btnPlay.TabIndex = 45;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // pbxAvi
            // 
            this.pbxAvi.BackColor = System.Drawing.Color.Black;
            this.pbxAvi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxAvi.Location = new System.Drawing.Point(14, 12);
            this.pbxAvi.Name = "pbxAvi";
            this.pbxAvi.Size = new System.Drawing.Size(540, 320);
            this.pbxAvi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxAvi.TabIndex = 42;
            this.pbxAvi.TabStop = false;
            // 
            // trackNow
            // 
            this.trackNow.AutoSize = false;
            this.trackNow.CausesValidation = false;
            this.trackNow.Location = new System.Drawing.Point(14, 337);
            this.trackNow.Name = "trackNow";
            this.trackNow.Size = new System.Drawing.Size(540, 20);
            this.trackNow.TabIndex = 44;
            this.trackNow.TabStop = false;
            this.trackNow.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackNow.Scroll += new System.EventHandler(this.trackNow_Scroll);
            // 
            // FrmDefect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1124, 742);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmDefect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "이상정보 캡쳐";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDefect_FormClosing);
            this.Load += new System.EventHandler(this.FrmDefect_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDefect_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxCap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAvi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackNow)).EndInit();
            this.ResumeLayout(false);

		}
#endregion
    }
}
