/*
 * Work-group window that keeps the member list from XmlData's Users table in m_dtUsers and shows
 * it as a one-level tree under a group root. It sends chat, project and file requests through the
 * NetClient singleton as '#'-separated text messages. Buttons and the tree's context menu call the
 * same AddUser, DeleteUser, SendProj and SendFile methods, and the enabled menu items depend on
 * whether the group root or a member node is selected. ResUsers, ResChatMsg, ResSysMsg and
 * SetPrgWork may be called from another thread and move themselves onto the UI thread through
 * Invoke. Closing the window only hides it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.IO;
using System.Net.Sockets;

using ElmeLix.Common;
using ElmeLix.Net;
using ElmeLix.Data;
using ElmeLix.Apps;

namespace ElmeLix.GUI
{
	public class FrmGroup : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Button btnSendProj;
		private System.Windows.Forms.ListBox lbxChat;
		private System.Windows.Forms.TextBox txtSend;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnSendFile;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btnHide;
		public System.Windows.Forms.ProgressBar prgWork;
		private System.Windows.Forms.Button btnAddUser;
		private System.Windows.Forms.TreeView tvUsers;
		private System.Windows.Forms.Button btnRefresh;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// btnRefresh_Click casts this to FrmMain, so refreshing needs a FrmMain owner.
		/// </summary>
		private Form	m_parent;
		/// <summary>
		/// Loaded once in FrmGroup_Load and edited in place by FrmAddUser and DeleteUser. Its row
		/// order is the order of member nodes in the tree, which ResUsers relies on.
		/// </summary>
		private System.Data.DataTable m_dtUsers;

		public System.Data.DataTable DtUsers
		{
			get { return m_dtUsers; }	
		}

		private const string m_strGroup = "작업그룹";
		private const string m_strMIAddUser = "친구추가";
		private const string m_strMIDel = "삭제";
		private const string m_strMISendProj = "프로젝트 보내기";
		private const string m_strMISendFile = "파일 보내기";

		private System.Windows.Forms.ContextMenu m_ctxmGroup;
		private System.Windows.Forms.MenuItem m_miAddUser;
		private System.Windows.Forms.MenuItem m_miDel;
		private System.Windows.Forms.MenuItem m_miSendProj;
		private System.Windows.Forms.MenuItem m_miSendFile;


		private string  m_strUsersAll;
		

		/// <summary>
		/// The values equal the depth that GetNodePos returns: 0 for the group root and 1 for a
		/// member node.
		/// </summary>
		private enum enNodePos
		{
			NodeGroup = 0,
			NodeUsers = 1,
		};

		// 리스트박스에 붙혀 보낼 정보
		private struct LbxItem
		{
			public string strMsg;
			public string sFilePath;
			public LbxItem(string msg ,string filePath)
			{
				strMsg = msg;
				sFilePath = filePath;
			}
		}

		private FrmGroup(Form Parent)
		{
			m_parent = Parent;

			InitializeComponent();
		}

		private void FrmGroup_Load(object sender, EventArgs e)
		{
			// The table must be loaded before InitUsers, because InitUsers builds the tree from
			// its rows.
			m_dtUsers = XmlData.Instance.ExecuteQueryTable("Users") ;
			InitUsers();
			m_strUsersAll = GetAllUsers();			
		}


		// Initialize Users.
		public void InitUsers()
		{
			// The context menu is built here once; later changes to the member list go through
			// RefreshUsers, which rebuilds only the tree.
			m_ctxmGroup = new ContextMenu();
			m_miAddUser = new MenuItem(m_strMIAddUser);
			m_miAddUser.Index = 0;
			m_miDel = new MenuItem(m_strMIDel);
			m_miDel.Index = 1;
			m_miSendProj = new MenuItem(m_strMISendProj);
			m_miSendProj.Index = 2;
			m_miSendFile = new MenuItem(m_strMISendFile);
			m_miSendFile.Index = 3;

			m_ctxmGroup.MenuItems.AddRange( new MenuItem[]{
			m_miAddUser,m_miDel,m_miSendProj,m_miSendFile});
			
			m_ctxmGroup.Popup  +=new EventHandler(OnCtxmGroupPopup);
				

			m_miAddUser.Click  +=new EventHandler(OnMiAddUserClick);
			m_miDel.Click  +=new EventHandler(OnMiDelClick);
			m_miSendProj.Click  +=new EventHandler(OnMiSendProjClick);
			m_miSendFile.Click  +=new EventHandler(OnMiSendFileClick);


			tvUsers.ContextMenu = m_ctxmGroup;

			tvUsers.ImageList = this.imageList1;
			tvUsers.BeginUpdate();

			TreeNode tn = new TreeNode(m_strGroup, 0, 0);
			tvUsers.Nodes.Add(tn);

			foreach(DataRow dr in m_dtUsers.Rows)
			{
				// Column 0 is used as the ID. Image 2 shows a member as offline until ResUsers
				// reports otherwise.
				TreeNode tnItem = new TreeNode(dr[0].ToString(), 2, 2);
				tn.Nodes.Add(tnItem);
			}
			tvUsers.ExpandAll();
			tvUsers.EndUpdate();
		}

		// 그룹원 목록 갱신.
		public void RefreshUsers()
		{
			// Clearing the tree drops any online icons set by ResUsers, so every member shows
			// image 2 until the next status reply.
			tvUsers.Nodes.Clear();
			tvUsers.BeginUpdate();

			TreeNode tn = new TreeNode(m_strGroup, 0, 0);
			tvUsers.Nodes.Add(tn);


			foreach(DataRow dr in m_dtUsers.Rows)
			{
				TreeNode tnItem = new TreeNode(dr[0].ToString(), 2, 2);
				tn.Nodes.Add(tnItem);
			}
			tvUsers.ExpandAll();
			tvUsers.EndUpdate();
		}

		private string GetAllUsers()
		{
			// Each UserID is followed by '^'. For example, rows alice and bob give "alice^bob^",
			// and an empty table gives an empty string.
			StringBuilder sbUsers = new StringBuilder();

			foreach(DataRow dr in m_dtUsers.Rows)
			{
				sbUsers.Append(dr["UserID"].ToString());
				sbUsers.Append("^");
			}

			return sbUsers.ToString();		
		}

		private string GetOnlineUsers()
		{
			// Uses the same format as GetAllUsers, but includes only rows whose IsConn converts to
			// true.
			StringBuilder sbUsers = new StringBuilder();

			foreach(DataRow dr in m_dtUsers.Rows)
			{
				if(Convert.ToBoolean(dr["IsConn"]))
				{
					sbUsers.Append(dr["UserID"].ToString());
					sbUsers.Append("^");
				}
			}

			return sbUsers.ToString();		
		}

		private int GetNodePos(TreeNode tnSel)
		{
			// With the default '\' separator, the root's FullPath has one token (result 0) and
			// "작업그룹\alice" has two tokens (result 1).
			string [] strTokens = tnSel.FullPath.Split(tvUsers.PathSeparator[0]);

			return strTokens.Length - 1;
		}

		private void SendMsg()
		{
			// Blank or whitespace-only input sends nothing and leaves the text box as it is.
			if(this.txtSend.Text.Trim().Equals(string.Empty)) return;

			if(!NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와 연결중이 아닙니다.","확인");  
				return;
			}

			string sUsers = GetAllUsers();
			// The layout is the message type's numeric value, '#', the '^'-joined recipients, '&',
			// then the trimmed text. For example, members alice and bob with text hi give
			// "<type>#alice^bob^&hi".
			string sMsg = ((byte)NetConst.MsgType.ReqMsgAll) + "#"
					+ sUsers + "&" 
					+ this.txtSend.Text.Trim();

			NetClient.Instance.Write( sMsg);

			// The box is cleared only after Write, so when the connection check refuses the send,
			// the typed text is kept.
			this.txtSend.Clear();
		}


		private void SendProj()
		{
			if(!NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와 연결중이 아닙니다.","확인");  
				return;
			}

			if(tvUsers.SelectedNode == null)
			{
				MessageBox.Show("상대를 먼저 선택 해 주세요");
				return;
			}

			int nNodePos = GetNodePos(tvUsers.SelectedNode);

			// Only a member node (depth 1) can receive a project; the group root falls through to
			// the message below.
			if(nNodePos==(int)enNodePos.NodeUsers)
			{
				// The full source path stays on NetClient, while the request carries only the
				// selected member and Utility.GetFileNameFromPath's result, as
				// "<type>#bob&<name>#".
				NetClient.Instance.SendProjName = Constant.DataSource;

				string sMsg = ((byte)NetConst.MsgType.ReqSendProj) 
					+ "#" + tvUsers.SelectedNode.Text 
					+ "&"
					+ Utility.GetFileNameFromPath(Constant.DataSource) 
					+ "#";

				NetClient.Instance.Write( sMsg);
			}
			else 
			{ 
				MessageBox.Show("삭제할 친구를 선택해주세요");
				return;
			}
		}

		private void SendFile()
		{
			if(!NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와 연결중이 아닙니다.","확인");  
				return;
			}

			if(tvUsers.SelectedNode == null)
			{
				MessageBox.Show("상대를 먼저 선택 해 주세요");
				return;
			}

			int nNodePos = GetNodePos(tvUsers.SelectedNode);

			if(nNodePos==(int)enNodePos.NodeUsers)
			{
				// 보낼파일경로 선택창 오픈.. 
				OpenFileDialogEx dlgFile = new OpenFileDialogEx();
				
				// Cancelling the file dialog sends nothing.
				if(dlgFile.ShowDialog() == DialogResult.OK)
				{
					// The chosen path is stored on NetClient before the request that names it goes
					// out.
					NetClient.Instance.SendFileName = dlgFile.FileName;

					string sMsg = ((byte)NetConst.MsgType.ReqSendFile) 
						+ "#" + tvUsers.SelectedNode.Text 
						+ "&"
						+ Utility.GetFileNameFromPath(dlgFile.FileName) 
						+ "#";

					NetClient.Instance.Write(sMsg);
				}
			}
			else 
			{ 
				MessageBox.Show("삭제할 친구를 선택해주세요");
				return;
			}
		}

		private void AddUser()
		{
			// The group is capped at 20 rows, and the cap is checked before the dialog opens.
			if(m_dtUsers.Rows.Count >= 20)
			{
				MessageBox.Show("작업그룹에 20명이상은 추가 하실 수 없습니다."); 
				return;
			}

			FrmAddUser dlgAddUser = new FrmAddUser(this);

			// On OK the dialog has already added the row, saved it and called RefreshUsers, so
			// nothing remains to do here.
			if(dlgAddUser.ShowDialog() == DialogResult.OK)
			{
			}
		}

		private void DeleteUser()
		{
			if(tvUsers.SelectedNode == null)
			{
				MessageBox.Show("상대를 먼저 선택 해 주세요");
				return;
			}

			int nNodePos = GetNodePos(tvUsers.SelectedNode);


			if(nNodePos==(int)enNodePos.NodeUsers)
			{
				// Single quotes are doubled to fit the Select filter syntax, so an ID such as a'b
				// still matches. Only the first matching row is deleted before the table is saved.
				DataRow[]  dra = m_dtUsers.Select("UserID='" +tvUsers.SelectedNode.Text.Replace("'", "''")  +"'");
				if(dra.Length>0)
				{
					dra[0].Delete();
					XmlData.Instance.SaveData("Users");
				}
			}
			else 
			{ 
				MessageBox.Show("삭제할 친구를 선택해주세요"); 
				return;
			}

			// This point is reached only after a member node was handled; the group-root branch
			// returns before it.
			RefreshUsers();
		}

		// 채팅창에 메세지 입력.. 보내기 키....
		// 채팅창의 메세지 입력후 엔터키 이벤트
		private void txtMsg_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// 엔터키가 눌려졌으면...
			if(e.KeyChar == (char)Keys.Enter)
			{
				SendMsg();
				// The Enter key is marked handled so the text box does not process it further.
				e.Handled = true;
			}
		}

		// 추가
		private void btnAddUser_Click(object sender, System.EventArgs e)
		{
			AddUser();
		}

		// 삭제
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			DeleteUser();
		}	

		// 프로젝트 보내기
		private void btnSendProj_Click(object sender, System.EventArgs e)
		{
			SendProj();
		}

		// 파일보내기
		private void btnSendFile_Click(object sender, System.EventArgs e)
		{
			SendFile();
		}

		// 보내기
		private void btnSend_Click(object sender, System.EventArgs e)
		{
			SendMsg();
		}

		// enter 이벤트~ 부가 설명 글 삭제.
		private void txtMsg_Enter(object sender, System.EventArgs e)
		{
			// This runs on every focus entry, so it clears typed text as well as the initial
			// prompt.
			txtSend.Text="";
		}

		// 파일 항목 선택시 Temp 폴더 열기
		private void lbxChat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.lbxChat.SelectedItem == null) return;
			
			string sItem = this.lbxChat.SelectedItem.ToString();
			// Example: "C:\d\a.docx" gives sName "a.docx" and sExt "doc", because only three
			// characters after the last dot are taken. An item with no backslash or no dot returns
			// below.
			int iNameStart = sItem.LastIndexOf("\\") + 1;
			int iExtStart = sItem.LastIndexOf(".") + 1;
			
			if(iNameStart<1 || iExtStart<1 ) return;
			if(iExtStart + 3 > sItem.Length) return;

			string sName = sItem.Substring(iNameStart);
			string sExt = sItem.Substring(iExtStart,3);
			
			if(sExt.Length!=3) return;
			
			// For mdb items the code only checks that the copy under AppPath\Temp exists; any
			// other extension opens the Temp folder itself.
			string sFilePath = Constant.AppPath + "\\Temp\\" + sName;
			
			if(sExt=="mdb") 
			{
				if(!File.Exists(sFilePath)) 
				{
					MessageBox.Show("파일이 존재하지 않습니다."); 
					return;
				}
			}
			else
			{
				System.Diagnostics.Process.Start(Constant.AppPath +"\\Temp");
			}
		}

		// 그룹원 목록 갱신.. 서버에 목록 요청..
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			if(!NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와 연결중이 아닙니다.","확인");  
				return;
			}

			((FrmMain)m_parent).tslblNetwork.ForeColor = Color.Red;

			// Requests the status of every stored member as "<type>#alice^bob^#".
			string sMsg = ((byte)NetConst.MsgType.ReqUsers) + "#"
				+ GetAllUsers() + "#";
			NetClient.Instance.Write( sMsg);
		}

		// 그룹창 숨김
		private void btnHide_Click(object sender, System.EventArgs e)
		{
			Hide();
		}

		/// <summary>
		/// Runs on the UI thread, since the tree may only be touched there. Tree child i must match
		/// row i of m_dtUsers; both are built from Rows in the same order. Image 1 marks a member
		/// as online, image 2 as offline.
		/// </summary>
		public void ResUsers(string strUsers)
		{	
			if(this.InvokeRequired) {
				this.Invoke(new ResUsersHandler(ResUsers),new object[] { strUsers});
				return;
			}
			
			// Example: "alice^" splits into "alice" and an empty token. With rows alice and bob,
			// node 0 gets image 1 and node 1 gets image 2. IDs are compared exactly, including
			// case.
			string[] strTokens = strUsers.Split('^');

			string sOrgID = "";
			bool bLogined = false;

			for(int i = 0; i<m_dtUsers.Rows.Count ; i++)
			{
				sOrgID = m_dtUsers.Rows[i][0].ToString();

				bLogined = false;

				for(int j = 0 ; j<strTokens.Length;j++)
				{
					if(sOrgID==strTokens[j]) bLogined = true;
				}
				if(bLogined)
				{
					tvUsers.Nodes[0].Nodes[i].ImageIndex = 1;
					tvUsers.Nodes[0].Nodes[i].SelectedImageIndex = 1;		
				}
				else
				{
					tvUsers.Nodes[0].Nodes[i].ImageIndex = 2;
					tvUsers.Nodes[0].Nodes[i].SelectedImageIndex = 2;
				}
			}
		}


		public void ResChatMsg(string sUserID, string strMsg)
		{
			if(this.InvokeRequired) {
				this.Invoke(new ResChatMsgHandler(ResChatMsg),new object[] {sUserID, strMsg});
				return;
			}

			// Lines are shown as "[id]text", with no space in between.
			lbxChat.Items.Add("[" +sUserID +"]" +strMsg);
		}

		// 시스템 메시지 출력
		public void ResSysMsg(string strMsg)
		{
			if(this.InvokeRequired) {
				this.Invoke(new ResSysMsgHandler(ResSysMsg),new object[] {strMsg});
				return;
			}
			lbxChat.Items.Add(strMsg);
		}


		public void SetPrgWork(int nCur)
		{
			if(this.InvokeRequired) {
				this.Invoke(new SetPrgWorkHandler(SetPrgWork),new object[] {nCur});
				return;
			}

			// Values above Maximum are clamped to it, so the bar stays full.
			if( (nCur) > prgWork.Maximum )	prgWork.Value = prgWork.Maximum;
			else prgWork.Value = nCur;		
		}

		private void tvUsers_MouseDown(object sender, MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if(e.Button == MouseButtons.Right)
			{
				// A right-click selects the node under the pointer, so the popup and its actions
				// apply to that node. A click on empty space leaves the selection as it was.
				TreeNode SelectNode = tvUsers.GetNodeAt(e.X,e.Y);
				if(SelectNode!=null) 
					tvUsers.SelectedNode = SelectNode;
			}
		}

		private void OnCtxmGroupPopup(Object sender, EventArgs e)
		{
			// With no node selected (a right-click on empty space) the menu is the group's.
			int nNodePos = tvUsers.SelectedNode == null ? (int)enNodePos.NodeGroup : GetNodePos(tvUsers.SelectedNode);
			// A member node enables delete and send and disables add; the group root does the
			// opposite.
			if(nNodePos==(int)enNodePos.NodeGroup)
			{
				m_miAddUser.Enabled = true;
				m_miDel.Enabled = false;
				m_miSendProj.Enabled = false;
				m_miSendFile.Enabled = false;

			}
			else if(nNodePos==(int)enNodePos.NodeUsers)
			{
				m_miAddUser.Enabled = false;
				m_miDel.Enabled = true;
				m_miSendProj.Enabled = true;
				m_miSendFile.Enabled = true;
			}
		}

		private void OnMiAddUserClick(object sender, EventArgs e)
		{
			AddUser();
		}

		private void OnMiDelClick(object sender, EventArgs e)
		{
			DeleteUser();
		}

		private void OnMiSendProjClick(object sender, EventArgs e)
		{
			SendProj();
		}

		private void OnMiSendFileClick(object sender, EventArgs e)
		{
			SendFile();
		}

		private void FrmGroup_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancelling the close keeps this instance and its table alive, so the same window can
			// be shown again.
			this.Hide();
			e.Cancel = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGroup));
			this.btnSendProj = new System.Windows.Forms.Button();
			this.lbxChat = new System.Windows.Forms.ListBox();
			this.txtSend = new System.Windows.Forms.TextBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnSendFile = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.prgWork = new System.Windows.Forms.ProgressBar();
			this.btnAddUser = new System.Windows.Forms.Button();
			this.btnHide = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.tvUsers = new System.Windows.Forms.TreeView();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnSendProj
			// 
			this.btnSendProj.BackColor = System.Drawing.Color.Sienna;
			this.btnSendProj.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSendProj.ForeColor = System.Drawing.Color.White;
			this.btnSendProj.Location = new System.Drawing.Point(156, 264);
			this.btnSendProj.Name = "btnSendProj";
			this.btnSendProj.Size = new System.Drawing.Size(97, 23);
			this.btnSendProj.TabIndex = 4;
			this.btnSendProj.Text = "프로젝트 전송";
			this.btnSendProj.UseVisualStyleBackColor = false;
			this.btnSendProj.Click += new System.EventHandler(this.btnSendProj_Click);
			// 
			// lbxChat
			// 
			this.lbxChat.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbxChat.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbxChat.FormattingEnabled = true;
			this.lbxChat.HorizontalScrollbar = true;
			this.lbxChat.ItemHeight = 12;
			this.lbxChat.Location = new System.Drawing.Point(157, 9);
			this.lbxChat.Name = "lbxChat";
			this.lbxChat.Size = new System.Drawing.Size(314, 220);
			this.lbxChat.TabIndex = 5;
			this.lbxChat.SelectedIndexChanged += new System.EventHandler(this.lbxChat_SelectedIndexChanged);
			// 
			// txtSend
			// 
			this.txtSend.BackColor = System.Drawing.Color.LightYellow;
			this.txtSend.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtSend.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtSend.Location = new System.Drawing.Point(157, 237);
			this.txtSend.Name = "txtSend";
			this.txtSend.Size = new System.Drawing.Size(261, 21);
			this.txtSend.TabIndex = 6;
			this.txtSend.Text = "메세지를 입력하세요";
			this.txtSend.Enter += new System.EventHandler(this.txtMsg_Enter);
			this.txtSend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg_KeyPress);
			// 
			// btnSend
			// 
			this.btnSend.BackColor = System.Drawing.Color.Chocolate;
			this.btnSend.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSend.ForeColor = System.Drawing.Color.White;
			this.btnSend.Location = new System.Drawing.Point(422, 236);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(49, 23);
			this.btnSend.TabIndex = 7;
			this.btnSend.Text = "전송";
			this.btnSend.UseVisualStyleBackColor = false;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnSendFile
			// 
			this.btnSendFile.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSendFile.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSendFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSendFile.Location = new System.Drawing.Point(256, 264);
			this.btnSendFile.Name = "btnSendFile";
			this.btnSendFile.Size = new System.Drawing.Size(86, 23);
			this.btnSendFile.TabIndex = 8;
			this.btnSendFile.Text = "파일전송";
			this.btnSendFile.UseVisualStyleBackColor = false;
			this.btnSendFile.Click += new System.EventHandler(this.btnSendFile_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "ico_group.gif");
			this.imageList1.Images.SetKeyName(1, "ico_user.gif");
			this.imageList1.Images.SetKeyName(2, "ico_userg.gif");
			// 
			// prgWork
			// 
			this.prgWork.Location = new System.Drawing.Point(351, 269);
			this.prgWork.Name = "prgWork";
			this.prgWork.Size = new System.Drawing.Size(120, 14);
			this.prgWork.TabIndex = 10;
			this.prgWork.Value = 100;
			// 
			// btnAddUser
			// 
			this.btnAddUser.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnAddUser.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAddUser.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnAddUser.Image = global::ElmeLix.Properties.Resources.sico_add;
			this.btnAddUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddUser.Location = new System.Drawing.Point(8, 236);
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.Size = new System.Drawing.Size(46, 23);
			this.btnAddUser.TabIndex = 2;
			this.btnAddUser.Text = "추가";
			this.btnAddUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAddUser.UseVisualStyleBackColor = false;
			this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
			// 
			// btnHide
			// 
			this.btnHide.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnHide.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHide.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnHide.Image = global::ElmeLix.Properties.Resources.arrow_down;
			this.btnHide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnHide.Location = new System.Drawing.Point(8, 264);
			this.btnHide.Name = "btnHide";
			this.btnHide.Size = new System.Drawing.Size(143, 23);
			this.btnHide.TabIndex = 9;
			this.btnHide.Text = "그룹창 숨김";
			this.btnHide.UseVisualStyleBackColor = false;
			this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
			// 
			// btnDel
			// 
			this.btnDel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDel.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDel.Image = global::ElmeLix.Properties.Resources.sico_delete;
			this.btnDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDel.Location = new System.Drawing.Point(57, 236);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(46, 23);
			this.btnDel.TabIndex = 3;
			this.btnDel.Text = "삭제";
			this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDel.UseVisualStyleBackColor = false;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// tvUsers
			// 
			this.tvUsers.HideSelection = false;
			this.tvUsers.Indent = 14;
			this.tvUsers.Location = new System.Drawing.Point(9, 9);
			this.tvUsers.Name = "tvUsers";
			this.tvUsers.Size = new System.Drawing.Size(142, 220);
			this.tvUsers.TabIndex = 11;
			this.tvUsers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvUsers_MouseDown);
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnRefresh.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRefresh.Location = new System.Drawing.Point(105, 236);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(46, 23);
			this.btnRefresh.TabIndex = 12;
			this.btnRefresh.Text = "갱신";
			this.btnRefresh.UseVisualStyleBackColor = false;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// FrmGroup
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(480, 298);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.tvUsers);
			this.Controls.Add(this.prgWork);
			this.Controls.Add(this.btnHide);
			this.Controls.Add(this.btnSendFile);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.txtSend);
			this.Controls.Add(this.lbxChat);
			this.Controls.Add(this.btnSendProj);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.btnAddUser);
			this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmGroup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "작업 그룹";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGroup_FormClosing);
			this.Load += new System.EventHandler(this.FrmGroup_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
