/*
 * Runs the main MDI window: it checks the video codec, loads the XML settings, picks the project
 * database, and asks for a server login before anything else is usable. Startup order matters
 * here. FrmMain_Load reads the config before LoadCfgCommon copies values into Constant, and the
 * admin connection string and data source are set before the column types are loaded and the login
 * dialog appears. Connection events from NetClient come back through UpdateConnected,
 * UpdateDisconnected and UpdateCoinStatus, which marshal onto the UI thread. ChangeConnStatus then
 * enables or disables the whole UI to match. Project switching replaces Constant.DataSource, saves
 * it to the config, closes every child window and rebuilds the OleGate singleton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using fenriza.daolib.core;
using ElmeLix.Net;
using ElmeLix.Common;
using ElmeLix.Core;
using ElmeLix.Data;
using ElmeLix.Apps;

namespace ElmeLix.GUI
{
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
            // Hands the shared network client a reference to this form right after the controls
            // exist.
            NetClient.Instance.SetParent(this);
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Text = Constant.AppName;

            // When the codec check fails and the user answers Yes, the bundled installer under
            // Utility is started and the program quits. On No, loading simply continues without
            // the codec.
            if (!DShow.CheckDShowFilter())
            {
                if (MessageBox.Show("동영상 재생을 위한 필수코덱이 필요합니다.\r\n프로그램을 종료하고 코덱설치를 하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(Constant.AppPath + "\\Utility\\LAVFilters\\LAVFilters-0.68.exe");
                    System.Diagnostics.Process.Start(psi);
                    Application.Exit();
                    return;
                }
            }

            try
            {
                // The XML config must be loaded first, because LoadCfgCommon and
                // LoadDatasourceString both read from it.
                XmlData.Instance.LoadXml();

                LoadCfgCommon();
                // Runs after LoadCfgCommon so the config's DBServerIP and AdminPwd are in Constant
                // when the admin connection string is built.
                MySqlAdmin.Instance.SetDBConnString(Constant.DBServerIP, Constant.DBServerPort, "Sicasmaster", "root", Constant.AdminPwd);
                LoadDatasourceString();

                // Writes back the chosen path. If the saved path pointed to a missing file, the
                // config now holds the default database instead.
                XmlData.Instance.SaveConfigString("Network", "Database", Constant.DataSource);

                // Needs Constant.Provider and Constant.DataSource, which LoadDatasourceString has
                // just set, and loads column types for the three listed tables.
                DBHelper.LoadSQLColumnsType(Constant.Provider, Constant.DataSource, new string[] { "사업정보", "보고서정보", "이상정보" });

                // Blocks on the modal login dialog. Cancelling it ends the program; otherwise a
                // connection is started, and ChangeConnStatus then sets the UI to match the
                // connection state.
                ShowFrmLogin();
                ChangeConnStatus();
            }
            catch (Exception ex)
            {
                // Any failure during setup is treated as a missing database engine. The install
                // offer is optional, but the program exits either way.
                MessageBox.Show(ex.Message);
                if (MessageBox.Show("OLE DB 연동을 위한 필수유틸이 필요합니다..\r\n프로그램을 종료하고 유틸설치를 하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(Constant.AppPath + "\\x64\\AccessDatabaseEngine.exe");
                    System.Diagnostics.Process.Start(psi);
                }
                Application.Exit();
            }            
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window always releases the shared network client.
            NetClient.Instance.Dispose();
        }

        public void CheckUpdate()
        {
            MySql.Data.MySqlClient.MySqlConnection conn = null;
            MySql.Data.MySqlClient.MySqlDataReader rdr = null;

            System.IO.StreamReader objStreamReader = null;
            try
            {
                // Only the first line of version.dat is read as the installed version; a missing
                // or empty file ends the check with a message.
                objStreamReader = System.IO.File.OpenText(Constant.AppPath + "\\version.dat");
                string sCurVer = objStreamReader.ReadLine();
                objStreamReader.Close();
                if (sCurVer == null) { MessageBox.Show("can't read 'version.dat' file"); return; }

                decimal dCurVer;
                // The parse only validates the text as a plain invariant decimal with optional
                // surrounding spaces. For example, "1.25" passes, but "1,25" or a signed value
                // fails and ends the check.
                if (!decimal.TryParse(sCurVer, System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingWhite | System.Globalization.NumberStyles.AllowTrailingWhite, System.Globalization.CultureInfo.InvariantCulture, out dCurVer))
                {
                    MessageBox.Show("can't read 'version.dat' file");
                    return;
                }

                // The filter uses the raw version text, not the parsed decimal. Version "1.25"
                // with LocalLang ko would give "lang=ko AND regdate > 1.25", so the comparison is
                // against regdate values in the updatefile table.
                string strQuery = "lang=" + Constant.LocalLang + " AND regdate > " + sCurVer;
                // Any matching row counts as a newer release.
                if (MySqlAdmin.Instance.GetRowCnt("updatefile", strQuery) > 0)
                {
                    if (MessageBox.Show("최신 버젼이 존재합니다.\r\n업데이트 하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(Constant.AppPath + "\\AutoUpdate.exe");
                        // The updater receives server address, current version and language joined
                        // by '#', for example "host#1.25#ko".
                        psi.Arguments = Constant.ServerIP + "#" + sCurVer + "#" + Constant.LocalLang;
                        System.Diagnostics.Process.Start(psi);
                        Application.Exit();
                    }
                }
                else
                {
                    // When no newer row exists the method returns here, so Constant.AppVersion is
                    // assigned only on the path where an update was found.
                    MessageBox.Show("현재 프로그램은 최신 버젼입니다.", "확인", MessageBoxButtons.OK);
                    return;
                }

                Constant.AppVersion = sCurVer;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                if (objStreamReader != null) objStreamReader.Close();
                if (rdr != null) rdr.Close(); rdr = null;
                if (conn != null) conn.Close(); conn = null;
            }
        }

        /// <summary>
        /// Copies network settings from the "Network" config section into NetClient and Constant.
        /// Optional columns are checked with Columns.Contains before being read.
        /// </summary>
        public static void LoadCfgCommon()
        {
            // The saved user ID and password prefill the client, and ShowFrmLogin later connects
            // with them. A login given on the command line (Program.Main) comes first.
            if (NetClient.Instance.UserID == null)
            {
                NetClient.Instance.UserID = XmlData.Instance.GetConfigString("Network", "UserID");
                NetClient.Instance.UserPwd = XmlData.Instance.GetConfigString("Network", "UserPwd");
            }

            // Server addresses in the config, when present, take the place of the fixed ones.
            if (XmlData.Instance.DicData["Network"].Columns.Contains("ServerIP") && XmlData.Instance.GetConfigString("Network", "ServerIP").Length > 0)
                Constant.ServerIP = XmlData.Instance.GetConfigString("Network", "ServerIP");
            if (XmlData.Instance.DicData["Network"].Columns.Contains("DBServerIP") && XmlData.Instance.GetConfigString("Network", "DBServerIP").Length > 0)
                Constant.DBServerIP = XmlData.Instance.GetConfigString("Network", "DBServerIP");
            // The admin database password is a setting, not a value built into the program.
            if (XmlData.Instance.DicData["Network"].Columns.Contains("AdminPwd"))
                Constant.AdminPwd = XmlData.Instance.GetConfigString("Network", "AdminPwd");

            // These four flags are fixed here regardless of the config. ShowBiz being true makes
            // UpdateConnected open the project list after each successful connection.
            Constant.ShowGroup = false;
            Constant.AutoUpdate = false;
            Constant.ShowBiz = true;
            Constant.AutoSave = true;
        }

        private void LoadDatasourceString()
        {
            // Every project is opened through the ACE OLE DB provider, matching the .accdb files
            // used throughout.
            Constant.Provider = "Microsoft.ACE.OLEDB.12.0";

            string dbpath = XmlData.Instance.GetConfigString("Network", "Database");
            // The saved path is used only when it is non-empty and the file exists; otherwise the
            // default pipedata.accdb in DBFolder becomes the data source.
            if (dbpath.Length > 0 & System.IO.File.Exists(dbpath))
            {
                Constant.DataSource = dbpath;
            }
            else
            {
                Constant.DataSource = Constant.DBFolder + @"\pipedata.accdb";
            }

            tslblProject.Text = "프로젝트 : " + Constant.DataSource;
        }

        public void ShowFrmLogin()
        {
            // Does nothing while already connected, so repeated calls after a reconnect open no
            // second dialog.
            if (NetClient.Instance.IsConnected) return;

            FrmLogin frmLogin = new FrmLogin();
            if (frmLogin.ShowDialog() == DialogResult.OK)
            {
                tslbUserID.Text = "사용자 : " + NetClient.Instance.UserID;
                // Connects to the configured server on fixed port 2010 with the credentials the
                // login form left in NetClient.
                NetClient.Instance.Connect(Constant.ServerIP, 2010, NetClient.Instance.UserID, NetClient.Instance.UserPwd);
            }
            else
            {
                // Cancelling the login releases the client and quits, so the program never keeps
                // running unauthenticated.
                NetClient.Instance.Dispose();
                Application.Exit();
            }
        }

        public void AppExit() 
        {
            // Quits only after the user confirms, releasing the network client first.
            if(MessageBox.Show("종료하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                NetClient.Instance.Dispose();
                Application.Exit();
            }
        }

        private void NewProject()
        {
            try
            {
                SaveFileDialog sd = new SaveFileDialog();
                sd.InitialDirectory = Constant.DBFolder;
                // No overwrite prompt is shown because the copy below is told never to overwrite.
                // Choosing an existing file throws, the error is shown, and the current project
                // stays active.
                sd.OverwritePrompt = false;
                sd.FileName = "pipedata_" + Utility.GetDateNowStringLY();
                sd.Filter = "프로젝트(*.accdb)|*.accdb";

                if (sd.ShowDialog() == DialogResult.OK)
                {
                    // New projects are copies of the empty template pipedata.accdb.org in
                    // DBFolder.
                    System.IO.File.Copy(Constant.DBFolder + "\\pipedata.accdb.org", sd.FileName, false);
                    Constant.DataSource = sd.FileName;
                    XmlData.Instance.SaveConfigString("Network", "Database", Constant.DataSource);
                    tslblProject.Text = "프로젝트 : " + Constant.DataSource;
                    // Child windows are closed before the OleGate singleton is reset and rebuilt
                    // on the new file; the project list is then reopened on it.
                    Utility.CloseAllMdiChild(this);

                    OleGate.ResetInstance();
                    OleGate.Instance(Constant.Provider, Constant.DataSource);

                    ShowFrmBiz();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OpenProject()
        {
            try
            {
                OpenFileDialogEx od = new OpenFileDialogEx();
                od.Title = "Open Project File...";
                od.InitialDirectory = Constant.DBFolder;
                od.Filter = "프로젝트(*.accdb;*.accdb)|*.accdb;*.accdb";

                if (od.ShowDialog() == DialogResult.OK)
                {
                    // An exact string match with the active path is refused. A different spelling
                    // of the same path is not caught by this check.
                    if (od.FileName == Constant.DataSource)
                    {
                        MessageBox.Show("현재 사용중인 프로젝트(*.accdb)입니다. 다른 프로젝트(*.accdb)를 선택해주세요");
                        return;
                    }
                    Constant.DataSource = od.FileName;
                    XmlData.Instance.SaveConfigString("Network", "Database", Constant.DataSource);
                    tslblProject.Text = "프로젝트 : " + Constant.DataSource;
                    Utility.CloseAllMdiChild(this);

                    // Same switch sequence as NewProject: save to config, update the label, close
                    // children, rebuild the gateway, reopen the list.
                    OleGate.ResetInstance();
                    OleGate.Instance(Constant.Provider, Constant.DataSource);
                    
                    ShowFrmBiz();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void SaveProjAs()
        {
            SaveFileDialog sd = new SaveFileDialog();
            sd.InitialDirectory = Constant.DBFolder;
            // Default name is "backup_" plus the date string. Unlike NewProject, the copy
            // overwrites an existing target.
            sd.FileName = "backup_" + Utility.GetDateNowStringLY();
            sd.Filter = "프로젝트(*.accdb)|*.accdb";

            if (sd.ShowDialog() == DialogResult.OK)
            {
                // Slashes are unified before GetFullPath so a path written with either separator
                // compares equal to the active project.
                try
                {
                    // The open project chosen as its own copy stays as it is: Mono's File.Copy
                    // empties the file before it refuses to copy it onto itself.
                    if (System.IO.Path.GetFullPath(sd.FileName.Replace('\\', '/')) != System.IO.Path.GetFullPath(Constant.DataSource.Replace('\\', '/')))
                        System.IO.File.Copy(Constant.DataSource, sd.FileName, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Callable from any thread: off the UI thread it re-invokes itself synchronously on the
        /// form's thread.
        /// </summary>
        public void UpdateConnected(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateConnectedHandler(UpdateConnected), new object[] { msg });
                return;
            }

            tslblWork.Text = "서버와 연결 되었습니다.";
            tslblNetwork.Text = "온라인 상태";
            tslblNetwork.ForeColor = Color.Red;
            // The coin count is shown with group separators and no decimals, for example 12345
            // becomes "12,345" in a culture that uses commas.
            string strNewCoin = String.Format("{0:N0}", NetClient.Instance.UserCoin);
            tslbCoin.Text = strNewCoin;
            // Re-enables menus, toolbar and child windows now that the client reports a
            // connection.
            ChangeConnStatus();

            if (Constant.ShowBiz)
            {
                ShowFrmBiz();
            }

            // The notice window opens after the project list, so it ends up on top.
            ShowFrmNotice();
        }

        public void UpdateDisconnected(string msg)
        {
            if (this.InvokeRequired)
            {
                // A failing cross-thread Invoke is swallowed and the call just returns.
                try
                {
                    this.Invoke(new UpdateDisconnectedHandler(UpdateDisconnected), new object[] { msg });
                }
                catch
                {
                }
                return;
            }

            // On Mono an Invoke queued before Application.Exit still runs once the window is
            // disposed; the program is ending then, so no message and no login are shown.
            if (this.IsDisposed) return;

            tslblWork.Text = "서버와의 연결이 끊겼습니다.";
            tslblNetwork.Text = "오프라인 상태";
            tslblNetwork.ForeColor = System.Drawing.Color.Black;

            // The disconnect message is shown before the UI is disabled and the login dialog
            // reopens. Cancelling that login ends the program.
            System.Windows.Forms.MessageBox.Show(msg);
            ChangeConnStatus();
            ShowFrmLogin();
        }

        private void ShowFrmBiz()
        {
            // Windows are looked up by name, so at most one project list exists at a time; a
            // second request does nothing.
            if (Utility.HasMdiChild(this, "FrmBiz")) return;

            try
            {
                FrmBiz frmBiz = new FrmBiz(this);
                frmBiz.MdiParent = this;
                frmBiz.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ShowFrmManageRptPC()
        {
            if (Utility.HasMdiChild(this, "FrmManageRptPC")) return;
            // Declining the warning leaves everything open and does nothing.
            if (MessageBox.Show("현재 진행하던 작업을 중단해야 합니다.\r\n계속 진행하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // All child windows close before the modal export/merge dialog runs; the project list
            // is reopened once that dialog returns.
            Utility.CloseAllMdiChild(this);

            try
            {
                FrmManageRptPC frmManageRptPC = new FrmManageRptPC();
                frmManageRptPC.ShowDialog();
                
                ShowFrmBiz();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ShowFrmManageRptNet()
        {
            if (Utility.HasMdiChild(this, "FrmManageRptNet")) return;
            // Same flow as the local export/merge: confirm, close all children, run the dialog
            // modally, reopen the project list.
            if (MessageBox.Show("현재 진행하던 작업을 중단해야 합니다.\r\n계속 진행하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            Utility.CloseAllMdiChild(this);

            try
            {
                FrmManageRptNet frmManageRptNet = new FrmManageRptNet();
                frmManageRptNet.ShowDialog();

                ShowFrmBiz();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Has no duplicate check, so each call opens another code window for the given table.
        /// </summary>
        private void ShowFrmXMLCode(string sTable)
        {
            try
            {
                FrmXMLCode frmXMLCode = new FrmXMLCode(this, sTable);
                frmXMLCode.MdiParent = this;
                frmXMLCode.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ShowFrmPrintCom()
        {
            // Like the other Show methods, this keeps a single instance by name and reports
            // creation errors in a message box instead of throwing.
            if (Utility.HasMdiChild(this, "FrmPrintCom")) return;


            try
            {
                FrmPrintCom frmPrintCom = new FrmPrintCom();
                frmPrintCom.MdiParent = this;
                frmPrintCom.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ShowFrmPrintSumExcel()
        {
            // The duplicate check uses the name "FrmExcelSum", the class actually created here.
            if (Utility.HasMdiChild(this, "FrmExcelSum")) return;


            try
            {
                FrmExcelSum frmExcelSum = new FrmExcelSum();
                frmExcelSum.MdiParent = this;
                frmExcelSum.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ShowFrmPrintCDLabel()
        {
            if (Utility.HasMdiChild(this, "FrmPrintCDLabel")) return;


            try
            {
                FrmPrintCDLabel frm = new FrmPrintCDLabel();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ShowFrmPrintCDDescript()
        {
            if (Utility.HasMdiChild(this, "FrmPrintCDDescript")) return;


            try
            {
                FrmPrintCDDescript frm = new FrmPrintCDDescript();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ShowGroup()
        {
        }

        private void ShowFrmConfig()
        {
            if (Utility.HasMdiChild(this, "FrmConfig")) return;

            try
            {
                FrmConfig frmConfig = new FrmConfig();
                frmConfig.MdiParent = this;
                frmConfig.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ShowFrmNotice()
        {
            if (Utility.HasMdiChild(this, "FrmNotice")) return;

            try
            {
                FrmNotice frm = new FrmNotice();
                frm.MdiParent = this;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void DeleteTempFiles()
        {
            if (MessageBox.Show("다운로드 받은 프로젝트/임시파일들을 삭제합니다..\r\n정말로 삭제 하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Only files directly inside AppPath\Temp are deleted; subfolders and their
                    // contents stay.
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Constant.AppPath + "\\Temp");
                    System.IO.FileInfo[] files = di.GetFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        // An exception on any file stops the loop. Files already removed stay
                        // deleted, the folder is not opened, and the error is shown.
                        files[i].Delete();
                    }

                    // The Temp folder is opened in the file browser afterwards, so the user can see
                    // the result.
                    System.Diagnostics.Process.Start("explorer.exe", System.IO.Path.Combine(Constant.AppPath, "Temp"));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets the whole UI to match NetClient.IsConnected and marshals itself to the UI thread
        /// when needed.
        /// </summary>
        public void ChangeConnStatus()
        {
            if (this.InvokeRequired) { this.Invoke(new EnableAppHandler(ChangeConnStatus)); return; }

            if (NetClient.Instance.IsConnected)
            {
                for(int i = 0; i < MdiChildren.Length; i++)
                    MdiChildren[i].Enabled = true;

                // Only top-level items are toggled. The XML editor and CD items are disabled in
                // the designer and are not touched here, so they remain disabled in both states.
                foreach (ToolStripItem tsi in msMain.Items)
                {
                    tsi.Enabled = true;
                }

                foreach (ToolStripItem tsi in tsMain.Items)
                {
                    tsi.Enabled = true;
                }


                // The login and logout entries are set opposite to each other after the bulk
                // toggle, and the internet export/merge follows the connection state.
                tsmiNetLogin.Enabled = false;
                tsbNetLogin.Enabled = false;
                tsmiNetLogout.Enabled = true;
                tsbNetLogout.Enabled = true;
                tsbProjManageRptNet.Enabled = true;
                tsmiProjManageRptNet.Enabled = true;
            }
            else
            {
                // Offline, every child window and strip item is disabled. The login, logout and
                // internet export lines below then set their own states.
                for (int i = 0; i < MdiChildren.Length; i++)
                    MdiChildren[i].Enabled = false;

                foreach (ToolStripItem tsi in msMain.Items)
                {
                    tsi.Enabled = false;
                }

                foreach (ToolStripItem tsi in tsMain.Items)
                {
                    tsi.Enabled = false;
                }

                tsmiNetLogin.Enabled = true;
                tsbNetLogin.Enabled = true;
                tsmiNetLogout.Enabled = false;
                tsbNetLogout.Enabled = false;
                tsbProjManageRptNet.Enabled = false;
                tsmiProjManageRptNet.Enabled = false;
            }
        }

        /// <summary>
        /// Lets other threads show a message box on the form's thread.
        /// </summary>
        public void ShowMsgBox(string strMsg)
        {
            if (this.InvokeRequired) { this.Invoke (new ShowMsgBoxHandler(ShowMsgBox), new object[]{strMsg}); return; }
            MessageBox.Show(strMsg);
        }

        /// <summary>
        /// Opens a new auto-finder child on every call, without a duplicate check or error
        /// handling.
        /// </summary>
        public void ShowAutoFinder()
        {
            FrmAutoFinder frmAutoFinder = new FrmAutoFinder();
            frmAutoFinder.MdiParent = this;
            frmAutoFinder.Show();
        }

        /// <summary>
        /// Called with text that is already formatted; errors from Invoke or the label update are
        /// ignored.
        /// </summary>
        public void UpdateCoinStatus(string strNewCoin)
        {
            try
            {
                if (this.InvokeRequired) { this.Invoke (new UpdateCoinStatusHandler(UpdateCoinStatus), new object[]{strNewCoin}); return; }
                tslbCoin.Text = strNewCoin;
            }
            catch
            {
            }

        }

        #region ● MenuClick
        /// <summary>
        /// These handlers are shared by the menu items and the matching toolbar buttons wired in
        /// the designer.
        /// </summary>
        private void tsmiProjNew_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void tsmiProjOpen_Click(object sender, EventArgs e)
        {
            OpenProject();
        }

        private void tsmiProjSaveAs_Click(object sender, EventArgs e)
        {
            SaveProjAs();
        }

        private void tsmiProjManageRptPC_Click(object sender, EventArgs e)
        {
            ShowFrmManageRptPC();
        }

        private void tsmiProjManageRptNet_Click(object sender, EventArgs e)
        {
            ShowFrmManageRptNet();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            AppExit();
        }

        private void tsmiBizNew_Click(object sender, EventArgs e)
        {
            // Ensures the project list exists, then asks it to open its detail form in add mode.
            if (Utility.FindMdiChild(this, "FrmBiz") == null) ShowFrmBiz();
            ((FrmBiz)Utility.FindMdiChild(this, "FrmBiz")).ShowFrmBizDetails(FormMode.Add);
        }

        private void tsmiBizList_Click(object sender, EventArgs e)
        {
            ShowFrmBiz();
        }

        private void tsmiPrintRptCom_Click(object sender, EventArgs e)
        {
            ShowFrmPrintCom();
        }
        
        private void tsmiPrintEquipSpec_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL("http://www.sewer-survey.example/download/장비사양서.doc");
        }

        private void tsmiPrintRptSumExcel_Click(object sender, EventArgs e)
        {
            ShowFrmPrintSumExcel();
        }
        
        private void tsmiPrintCDLabel_Click(object sender, EventArgs e)
        {
            ShowFrmPrintCDLabel();
        }

        private void tsmiPrintCDDescript_Click(object sender, EventArgs e)
        {
            ShowFrmPrintCDDescript();
        }

        private void tsmiNetLogin_Click(object sender, EventArgs e)
        {
            // While connected, only a message is shown; ShowFrmLogin would return immediately
            // anyway.
            if (NetClient.Instance.IsConnected)
            {
                MessageBox.Show("서버와 연결 되었습니다.");
                return;
            }

            ShowFrmLogin();
        }

        private void tsmiNetLogout_Click(object sender, EventArgs e)
        {
            // Logging out only disposes the shared client; this handler itself changes no labels
            // or enabled states.
            NetClient.Instance.Dispose();
        }

        private void tsmiCustomers_Click(object sender, EventArgs e)
        {
            // Opens the code editor on the "발주처" table.
            ShowFrmXMLCode("발주처");
        }

        private void tsmiToolXML_Click(object sender, EventArgs e)
        {
            try
            {
                FrmXML frmXML = new FrmXML();
                frmXML.MdiParent = this;
                frmXML.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }        
        }

        private void tsmiAutoFinder_Click(object sender, EventArgs e)
        {
            ShowAutoFinder();
        }

        /// <summary>
        /// Has an empty body, and its menu item is disabled in the designer.
        /// </summary>
        private void tsmiCreateCD_Click(object sender, EventArgs e)
        {
        }

        private void tsmiConfigComm_Click(object sender, EventArgs e)
        {
            ShowFrmConfig();
        }

        private void tsmiToolTrash_Click(object sender, EventArgs e)
        {
            DeleteTempFiles();
        }

        private void tsmiWinHCheckers_Click(object sender, EventArgs e)
        {
            // The three layout entries map directly to the standard MDI arrangements: horizontal
            // tile, vertical tile and cascade.
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void tsmiWinVCheckers_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void tsmiWinStairs_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void tsmiHelpSite_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL("http://www.sewer-survey.example/help");            
        }

        private void tsmiHelpUpdate_Click(object sender, EventArgs e)
        {
            // The menu item and the toolbar update button both run the same update check.
            CheckUpdate();
        }

        private void tsmiHelpAbout_Click(object sender, EventArgs e)
        {
            // Shown modally, so the main window is blocked until the about box closes.
            FrmAbout frm = new FrmAbout();
            frm.ShowDialog();
        }

        private void tsmiSitePipedata_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL("http://www.water-works.example/");
        }

        private void tsmiSiteTap_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL("http://www.sewer-survey.example/");
        }
        #endregion



    }
}
