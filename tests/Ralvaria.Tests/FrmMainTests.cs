/*
 * Drives the main window in xUnit tests against MariaDB and a login server. Main snapshots four
 * config XML files, points the server addresses at the local machine, and builds the window with
 * its Load handler removed. Its Dispose writes the files back and resets the shared singletons.
 * Tests that expect dialogs create a ModalAnswerer inside the Main, so the answerer is disposed
 * before the window. The answerer's background thread answers each new modal form on the form's
 * own thread and records message box texts. Tests then call handlers and pump messages with
 * PumpUntil until the expected state appears; member rows added for login tests are removed in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// Answers the modal windows (message boxes, file dialogs, the login dialog) that the program
    /// opens while a test drives it: a background thread finds each in Application.OpenForms and
    /// hands it, on the thread that shows it, to the test's handler. Message box texts are kept.
    /// </summary>
    internal sealed class ModalAnswerer : IDisposable
    {
        /// <summary>
        /// Written from UI-thread callbacks while the test thread reads it, so every access locks
        /// the list itself.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        private readonly Action<Form> m_fnAnswer;
        /// <summary>
        /// Forms already dispatched. Add returns false for a modal that is still open on a later
        /// poll, so it is not answered twice. The Count also caps answering at ten forms per
        /// answerer.
        /// </summary>
        private readonly HashSet<Form> m_setSeen = new HashSet<Form>();
        private readonly Thread m_thread;
        /// <summary>
        /// Volatile, so the watcher loop sees the flag Dispose sets instead of a cached value.
        /// </summary>
        private volatile bool m_bStop;

        public ModalAnswerer(Action<Form> fnAnswer)
        {
            m_fnAnswer = fnAnswer;
            // A background thread does not keep the process alive if the loop never ends.
            m_thread = new Thread(Watch) { IsBackground = true };
            m_thread.Start();
        }

        private void Watch()
        {
            while (!m_bStop)
            {
                Form[] arrForm;
                // The collection is copied first because it changes as forms open and close, and
                // enumerating it then throws. On that exception the poll is retried at once,
                // without the sleep.
                try { arrForm = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (Form f in arrForm)
                {
                    // Only a visible modal form with a handle can take BeginInvoke. The Add comes
                    // last, so a form that is not ready yet is checked again on the next poll
                    // instead of being marked seen.
                    if (!f.Modal || !f.Visible || !f.IsHandleCreated || !m_setSeen.Add(f)) continue;
                    Form frm = f;
                    // BeginInvoke runs the answer on the thread that owns the dialog, where its
                    // controls may be touched. It does not wait, so the watcher keeps polling.
                    frm.BeginInvoke(new MethodInvoker(delegate
                    {
                        // Forms that lack the private msgbox_text field add nothing to Messages.
                        FieldInfo fi = frm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (fi != null) lock (Messages) Messages.Add((string)fi.GetValue(frm));
                        // A run that goes astray (say, the login server is down) ends instead of hanging.
                        try { if (m_setSeen.Count <= 10) { m_fnAnswer(frm); return; } }
                        catch (Exception) { }
                        // Reached when the handler throws, for example when a queue of paths runs
                        // dry, or when more than ten forms have been seen. Setting DialogResult on
                        // a modal form closes it.
                        frm.DialogResult = DialogResult.Cancel;
                    }));
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// A copy taken under the lock, so callers can enumerate it while dialogs still arrive.
        /// </summary>
        public string[] Texts
        {
            get { lock (Messages) return Messages.ToArray(); }
        }

        /// <summary>Types a path into a file dialog and presses its Open/Save button.</summary>
        public static void ChooseFile(Form dlg, string sPath)
        {
            // The path box is the first editable combo box anywhere in the dialog's control tree.
            // First throws if there is none, and the cast below throws if the dialog has no
            // AcceptButton.
            ComboBox cbo = Controls(dlg).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            cbo.Text = sPath;
            ((Button)dlg.AcceptButton).PerformClick();
        }

        /// <summary>Fills the login dialog and presses 확인.</summary>
        public static void Login(Form frmLogin, string sUserID, string sUserPwd)
        {
            // The controls are private fields. A wrong name makes GetField return null, and Field
            // then throws NullReferenceException.
            Main.Field<TextBox>(frmLogin, "txtUserID").Text = sUserID;
            Main.Field<TextBox>(frmLogin, "txtUserPwd").Text = sUserPwd;
            Main.Field<Button>(frmLogin, "btnOK").PerformClick();
        }

        /// <summary>
        /// Depth-first walk in which each control is yielded before its own children.
        /// </summary>
        private static IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                yield return c;
                foreach (System.Windows.Forms.Control cc in Controls(c)) yield return cc;
            }
        }

        /// <summary>
        /// Join waits only for the watcher thread. Answers already queued with BeginInvoke still
        /// run when the UI thread next pumps.
        /// </summary>
        public void Dispose()
        {
            m_bStop = true;
            m_thread.Join();
        }
    }

    /// <summary>
    /// The main window without its Load (start-up loads DBHelper, which a test process does once,
    /// through TestDb), the config tables as shipped, a new project file, and a fresh NetClient
    /// whose parent it is.
    /// Disposing closes it without raising the client's events and puts the config files and the
    /// server addresses back.
    /// </summary>
    internal sealed class Main : IDisposable
    {
        /// <summary>
        /// Shown but never loaded; tests reach its private parts through Field and Call.
        /// </summary>
        public readonly FrmMain Frm;
        /// <summary>
        /// Raw bytes of each config file as it was before the test, written back in Dispose. A test
        /// that saves settings, such as a login storing its UserID, then leaves nothing behind.
        /// </summary>
        private readonly Dictionary<string, byte[]> m_dicXml = new Dictionary<string, byte[]>();

        public Main()
        {
            // Only these four files are saved and restored.
            foreach (string sFile in new[] { "Config/Network.xml", "Config/Document.xml", "Config/AVI.xml", "Combo/발주처.xml" })
                m_dicXml[sFile] = File.ReadAllBytes(Path.Combine(Constant.AppPath, "XML", sFile));
            // Reset and then reload, so the in-memory tables match the shipped files rather than
            // an earlier test's edits.
            XmlData.ResetInstance();
            XmlData.Instance.LoadXml();
            Constant.ServerIP = Constant.DBServerIP = "127.0.0.1";
            // What the skipped start-up leaves for the project list: the schema and an open project.
            TestDb.LoadDBHelper();
            // The constants come from TestDb, and OleGate is reset so that no instance cached for
            // an older file is reused.
            Constant.Provider = TestDb.Provider;
            Constant.DataSource = TestDb.NewProject();
            OleGate.ResetInstance();

            // A fresh client for each test, so an earlier test's connection and login do not carry
            // over.
            NetClient.ResetInstance();
            Frm = new FrmMain();
            // Builds a delegate for the private FrmMain_Load bound to this Frm. RemoveEventHandler
            // matches on target and method, so the handler added by the constructor is taken off
            // before Show raises Load.
            typeof(Form).GetEvent("Load").RemoveEventHandler(Frm, Delegate.CreateDelegate(typeof(EventHandler), Frm, "FrmMain_Load"));
            // Show is not modal. The window's messages are handled only when a test pumps or a
            // dialog loop runs.
            Frm.Show();
        }

        /// <summary>
        /// Reads a public or non-public instance field of the object's runtime type. A wrong T
        /// throws InvalidCastException.
        /// </summary>
        public static T Field<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Invokes a private handler as if clicked, with a null sender. The method must take
        /// exactly two parameters, and its exceptions arrive wrapped in TargetInvocationException.
        /// </summary>
        public static void Call(object o, string sMethod)
        {
            o.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Pumps the message loop by hand every 20 ms, so queued answers, timers and network
        /// callbacks on the UI thread can run. It gives up after 15 seconds. The final check is
        /// returned, so a condition met just at the deadline still counts.
        /// </summary>
        public static bool PumpUntil(Func<bool> fnDone)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(15);
            while (!fnDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return fnDone();
        }

        /// <summary>
        /// Type names only, so tests can check which windows opened without referencing the form
        /// types.
        /// </summary>
        public string[] Children
        {
            get { return Frm.MdiChildren.Select(f => f.GetType().Name).ToArray(); }
        }

        /// <summary>
        /// The client's handlers come off before Close. NetClient.ResetInstance after Dispose
        /// leaves the next Main its own client.
        /// </summary>
        public void Dispose()
        {
            NetClient nc = NetClient.Instance;
            nc.connectedEvent -= nc.OnConnected;
            nc.disconnectedEvent -= nc.OnDisconnected;
            nc.exceptionEvent -= nc.OnException;
            Frm.Close();
            Frm.Dispose();
            NetClient.ResetInstance();

            // Restores each saved file, then reloads XmlData so the in-memory tables match the
            // files again.
            foreach (KeyValuePair<string, byte[]> kv in m_dicXml)
                File.WriteAllBytes(Path.Combine(Constant.AppPath, "XML", kv.Key), kv.Value);
            XmlData.ResetInstance();
            XmlData.Instance.LoadXml();
            Constant.ServerIP = Constant.DBServerIP = "127.0.0.1";
            // Points the admin connection back at the local master database, so the tests' direct
            // SQL goes there.
            MySqlAdmin.Instance.SetDBConnString("127.0.0.1", "3306", "Sicasmaster", "root", MariaDbFixture.DBPwd);
        }
    }

    /// <summary>
    /// FrmMain's own jobs: start-up settings, sign-in against stubs/LoginServer (started by
    /// run-tests.sh) with the test's own Sicasmaster.Users rows, the coin, the update check, the
    /// project file menu and the temp files.
    /// </summary>
    [Collection("MariaDB")]
    public class FrmMainTests
    {
        /// <summary>
        /// Adds a member with password "pw", level 2 and the given coin. Callers run it before
        /// building a Main and pair it with RemoveMember in a finally block, so a failed test
        /// leaves no row.
        /// </summary>
        private static void AddMember(string sUserID, int nCoin)
        {
            MariaDbFixture.Execute(MySqlAdmin.Instance, "INSERT INTO Users (UserName, UserID, UserPwd, UserLevel, Coin, RegDate, MembershipDate) VALUES (@p0, @p1, @p2, @p3, @p4, NOW(), NOW())",
                "홍길동", sUserID, "pw", 2, nCoin);
        }

        private static void RemoveMember(string sUserID)
        {
            MariaDbFixture.Execute(MySqlAdmin.Instance, "DELETE FROM Users WHERE UserID = @p0", sUserID);
        }

        /// <summary>
        /// Both the client flag and the status label must agree, so a wait ends only once the UI
        /// has caught up with the connection.
        /// </summary>
        private static bool IsOnline(Main main)
        {
            return NetClient.Instance.IsConnected && Main.Field<ToolStripStatusLabel>(main.Frm, "tslblNetwork").Text == "온라인 상태";
        }

        [Fact]
        public void Start_ConfigServerAddressesReplaceTheFixedOnes()
        {
            using (new Main())
            {
                // Set to another address first, so the assertions prove that LoadCfgCommon
                // replaced them from the config.
                Constant.ServerIP = Constant.DBServerIP = "203.0.113.10";
                XmlData.Instance.DicData["Network"].Rows[0]["UserID"] = "saved_id";
                // Reads the in-memory Network table, so edits to its first row count without
                // saving the file.
                FrmMain.LoadCfgCommon();
                Assert.Equal("127.0.0.1", Constant.ServerIP);
                Assert.Equal("127.0.0.1", Constant.DBServerIP);
                Assert.Equal("saved_id", NetClient.Instance.UserID);
                // the admin database password is the setting's, not one built into the program
                Assert.Equal(MariaDbFixture.DBPwd, Constant.AdminPwd);

                // An empty setting, or a config written before the keys existed, keeps the address;
                // a login given on the command line (id#pwd#) keeps the saved one out.
                Constant.ServerIP = Constant.DBServerIP = "192.0.2.1";
                NetClient.Instance.UserID = "hong";
                NetClient.Instance.UserPwd = "pw";
                XmlData.Instance.DicData["Network"].Rows[0]["ServerIP"] = DBNull.Value;
                // Changes only the in-memory table. Main.Dispose reloads it from the file.
                XmlData.Instance.DicData["Network"].Columns.Remove("DBServerIP");
                FrmMain.LoadCfgCommon();
                Assert.Equal("192.0.2.1", Constant.ServerIP);
                Assert.Equal("192.0.2.1", Constant.DBServerIP);
                // Joined into one string so a single failure message shows both values.
                Assert.Equal("hong pw", NetClient.Instance.UserID + " " + NetClient.Instance.UserPwd);
            }
        }

        [Fact]
        public void Login_RightMember_ShowsProjectListNoticeAndCoin()
        {
            AddMember("logintest_ok", 3600);
            // What the login dialog showed before the handler typed over it. It is captured on the
            // UI thread and read after pumping.
            string[] arrPrefill = null;
            try
            {
                using (Main main = new Main())
                using (ModalAnswerer ans = new ModalAnswerer(f =>
                {
                    // Any other modal form is accepted with OK so the sign-in goes on.
                    if (!(f is FrmLogin)) { f.DialogResult = DialogResult.OK; return; }
                    arrPrefill = new[] { Main.Field<TextBox>(f, "txtUserID").Text, Main.Field<TextBox>(f, "txtServerIP").Text };
                    ModalAnswerer.Login(f, "logintest_ok", "pw");
                }))
                {
                    // A saved UserID set beforehand, to check that the dialog prefills it.
                    NetClient.Instance.UserID = "saved_id";
                    main.Frm.ShowFrmLogin();

                    // The coin label uses a thousands separator, so 3600 shows as "3,600".
                    Assert.True(Main.PumpUntil(() => IsOnline(main) && Main.Field<ToolStripStatusLabel>(main.Frm, "tslbCoin").Text == "3,600"));
                    Assert.Equal(new[] { "saved_id", "127.0.0.1" }, arrPrefill);
                    Assert.Equal("홍길동", NetClient.Instance.UserName);
                    Assert.Contains("FrmBiz", main.Children);
                    Assert.Contains("FrmNotice", main.Children);
                    // A successful sign-in raises no message box.
                    Assert.Empty(ans.Texts);

                    // The login is kept for the next start.
                    XmlData.ResetInstance();
                    // Reloading from disk proves the login was written to the file, not only to
                    // the in-memory table.
                    XmlData.Instance.LoadXml();
                    Assert.Equal("logintest_ok", XmlData.Instance.GetConfigString("Network", "UserID"));
                    Assert.Equal("pw", XmlData.Instance.GetConfigString("Network", "UserPwd"));
                    Assert.Equal("127.0.0.1", XmlData.Instance.GetConfigString("Network", "ServerIP"));
                }
            }
            finally
            {
                RemoveMember("logintest_ok");
            }
        }

        [Fact]
        public void Login_WrongPassword_SaysFailureAndAsksAgain()
        {
            AddMember("logintest_retry", 3600);
            // Counts login dialogs. The first gets a wrong password and the second the right one,
            // so exactly two mean one failure followed by a retry.
            int nLogin = 0;
            try
            {
                using (Main main = new Main())
                using (ModalAnswerer ans = new ModalAnswerer(f =>
                {
                    if (f is FrmLogin) ModalAnswerer.Login(f, "logintest_retry", ++nLogin == 1 ? "wrong" : "pw");
                    else f.DialogResult = DialogResult.OK;
                }))
                {
                    main.Frm.ShowFrmLogin();

                    Assert.True(Main.PumpUntil(() => IsOnline(main)));
                    Assert.Equal(2, nLogin);
                    Assert.Equal(new[] { "로그인 인증 실패" }, ans.Texts);
                }
            }
            finally
            {
                RemoveMember("logintest_retry");
            }
        }

        [Fact]
        public void Coin_RunsOut_SaysSoAndGoesOffline()
        {
            // One coin, together with RefreshCoin = 1, makes the member run out during the test.
            AddMember("logintest_coin", 1);
            int nLogin = 0;
            // The connection flag and network label as they stand when the second login dialog
            // opens.
            string sStateAtRelogin = null;
            try
            {
                using (Main main = new Main())
                using (ModalAnswerer ans = new ModalAnswerer(f =>
                {
                    if (!(f is FrmLogin)) { f.DialogResult = DialogResult.OK; return; }
                    if (++nLogin == 2)
                    {
                        // Offline again: the member's coin is topped up and the login repeated.
                        sStateAtRelogin = NetClient.Instance.IsConnected + " " + Main.Field<ToolStripStatusLabel>(main.Frm, "tslblNetwork").Text;
                        // Topped up before the second login is submitted, so that session stays
                        // online.
                        MariaDbFixture.Execute(MySqlAdmin.Instance, "UPDATE Users SET Coin = @p0 WHERE UserID = @p1", 3600, "logintest_coin");
                    }
                    ModalAnswerer.Login(f, "logintest_coin", "pw");
                }))
                {
                    // A shared static, put back to 10 in finally.
                    Constant.RefreshCoin = 1;
                    main.Frm.ShowFrmLogin();

                    Assert.True(Main.PumpUntil(() => nLogin == 2 && IsOnline(main)));
                    // bool.ToString gives "False": the client was disconnected and the label
                    // offline at the relogin.
                    Assert.Equal("False 오프라인 상태", sStateAtRelogin);
                    Assert.Contains("코인이 부족합니다. 접속 종료됐습니다.", ans.Texts);
                    Assert.Contains("서버와의 연결이 끊겼습니다.", ans.Texts);
                }
            }
            finally
            {
                Constant.RefreshCoin = 10;
                RemoveMember("logintest_coin");
            }
        }

        [Fact]
        public void CheckUpdate_ComparesVersionDatWithUpdatefile()
        {
            // version.dat beside the program says 1.25; the test's rows are of a language of its own.
            Constant.LocalLang = 91;
            // The first row's regdate matches the local version, so the first check reports that
            // the program is up to date.
            MariaDbFixture.Execute(MySqlAdmin.Instance, "INSERT INTO updatefile (lang, regdate) VALUES (@p0, @p1)", 91, 1.25m);
            string sLog = Path.Combine(TestDb.Folder, "update.log");
            // Deleted first, so a stale log cannot end the wait below.
            File.Delete(sLog);
            // With this variable set, the process the program launches is recorded in the file,
            // and the test reads it back.
            Environment.SetEnvironmentVariable("RALVARIA_OPEN_LOG", sLog);
            try
            {
                using (Main main = new Main())
                using (ModalAnswerer ans = new ModalAnswerer(f => f.DialogResult = DialogResult.Yes))
                {
                    main.Frm.CheckUpdate();
                    // A newer regdate. The second check offers an update, and the answerer's Yes
                    // accepts it.
                    MariaDbFixture.Execute(MySqlAdmin.Instance, "INSERT INTO updatefile (lang, regdate) VALUES (@p0, @p1)", 91, 1.3m);
                    main.Frm.CheckUpdate();

                    Assert.Equal(new[] { "현재 프로그램은 최신 버젼입니다.", "최신 버젼이 존재합니다.\r\n업데이트 하시겠습니까?" }, ans.Texts);
                    // Yes starts the updater beside the program and ends the program; the quit
                    // message Application.Exit posts is taken, as the ended program's loop would.
                    Application.DoEvents();
                    Assert.True(main.Frm.IsDisposed);
                    Assert.True(Main.PumpUntil(() => File.Exists(sLog)));
                    // The updater's arguments are the server address, the local version and the
                    // language code, joined by '#'.
                    Assert.Equal("AutoUpdate.exe 127.0.0.1#1.25#91", File.ReadAllText(sLog).Trim());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("RALVARIA_OPEN_LOG", null);
                // A shared static, reset along with the test's own rows.
                Constant.LocalLang = 0;
                MariaDbFixture.Execute(MySqlAdmin.Instance, "DELETE FROM updatefile WHERE lang = @p0", 91);
            }
        }

        /// <summary>
        /// A project with one 사업정보 row, open in OleGate as DataSource; each dialog is answered
        /// with the next path of arrPath, each message box with OK.
        /// </summary>
        private static ModalAnswerer OpenProjectWithBiz(params string[] arrPath)
        {
            // Replaces the project Main opened, so callers build the Main first.
            Constant.DataSource = TestDb.NewProject();
            TestDb.AddRow(Constant.DataSource, "사업정보", "사업코드", "P1", "사업명", "하수관로 조사");
            // Paths are used in order. A dialog beyond the supplied paths makes Dequeue throw, and
            // the answerer then cancels it.
            Queue<string> queuePath = new Queue<string>(arrPath);
            return new ModalAnswerer(f =>
            {
                // Message boxes are recognised by their type name.
                if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.OK;
                else ModalAnswerer.ChooseFile(f, queuePath.Dequeue());
            });
        }

        [Fact]
        public void NewProject_CopiesTheTemplate_ButNotOverAnExistingFile()
        {
            // A fresh name, so the file does not exist on the first pass.
            string sPath = Path.Combine(TestDb.Folder, "new_" + Guid.NewGuid().ToString("N") + ".accdb");
            using (Main main = new Main())
            using (ModalAnswerer ans = OpenProjectWithBiz(sPath, sPath))
            {
                // The first dialog gets sPath: the template is copied there and opened.
                Main.Call(main.Frm, "tsmiProjNew_Click");

                Assert.Equal(sPath, Constant.DataSource);
                Assert.Equal(sPath, XmlData.Instance.GetConfigString("Network", "Database"));
                // The copy has no 사업정보 rows, unlike the project OpenProjectWithBiz made, which
                // shows that the open file switched.
                Assert.Equal(0, OleGate.Instance(null, null).GetDataCount("사업정보", ""));
                Assert.Contains("FrmBiz", main.Children);
                Assert.Empty(ans.Texts);

                // The chosen file exists now: the copy refuses and the open project stays.
                string sOpen = Constant.DataSource = TestDb.NewProject();
                Main.Call(main.Frm, "tsmiProjNew_Click");
                Assert.Equal(sOpen, Constant.DataSource);
                // The one message box is the refusal.
                Assert.Single(ans.Texts);
            }
        }

        [Fact]
        public void OpenProject_SwitchesToTheChosenFile_ButNotToTheOpenOne()
        {
            // Queued twice: the first open switches to it, and the second tries to open it while
            // it is already the open file.
            string sOther = TestDb.NewProject();
            using (Main main = new Main())
            using (ModalAnswerer ans = OpenProjectWithBiz(sOther, sOther))
            {
                string sFirst = Constant.DataSource;
                Main.Call(main.Frm, "tsmiProjOpen_Click");

                Assert.Equal(sOther, Constant.DataSource);
                Assert.Equal(sOther, XmlData.Instance.GetConfigString("Network", "Database"));
                // sOther has no 사업정보 rows while the first project had one, so this confirms the
                // switch.
                Assert.Equal(0, OleGate.Instance(null, null).GetDataCount("사업정보", ""));
                Assert.Contains("FrmBiz", main.Children);

                Main.Call(main.Frm, "tsmiProjOpen_Click");
                // The attempt to reopen the current file yields the only message box in this test.
                Assert.Equal(new[] { "현재 사용중인 프로젝트(*.accdb)입니다. 다른 프로젝트(*.accdb)를 선택해주세요" }, ans.Texts);
            }
        }

        [Fact]
        public void SaveProjAs_CopiesTheOpenProject()
        {
            string sCopy = Path.Combine(TestDb.Folder, "backup_" + Guid.NewGuid().ToString("N") + ".accdb");
            using (Main main = new Main())
            {
                string sOpen;
                using (ModalAnswerer ans = OpenProjectWithBiz(sCopy))
                {
                    sOpen = Constant.DataSource;
                    // OleGate is reset around each read of a named file, as ManageRptData.Rows
                    // does, so the next Instance call opens the intended file.
                    OleGate.ResetInstance();
                    Main.Call(main.Frm, "tsmiProjSaveAs_Click");

                    // Save As leaves the open project unchanged.
                    Assert.Equal(sOpen, Constant.DataSource);
                    Assert.Equal(1, OleGate.Instance(TestDb.Provider, sCopy).GetDataCount("사업정보", "WHERE 사업코드='P1'"));
                    OleGate.ResetInstance();
                }

                // saved as the open file itself (the overwrite asked and allowed): the project stays whole
                using (ModalAnswerer ans = new ModalAnswerer(f =>
                {
                    if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.OK;
                    else ModalAnswerer.ChooseFile(f, sOpen);
                }))
                {
                    Main.Call(main.Frm, "tsmiProjSaveAs_Click");
                }
                // After saving over itself, the file still holds its P1 row.
                Assert.Equal(1, OleGate.Instance(TestDb.Provider, sOpen).GetDataCount("사업정보", "WHERE 사업코드='P1'"));
                OleGate.ResetInstance();
            }
        }

        [Fact]
        public void ToolTrash_DeletesTheTempFilesAndOpensTheFolder()
        {
            string sTemp = Path.Combine(Constant.AppPath, "Temp");
            string sLog = Path.Combine(TestDb.Folder, "open.log");
            // The Temp folder under the program is seeded with two files and a subfolder.
            Directory.CreateDirectory(Path.Combine(sTemp, "sub"));
            File.WriteAllText(Path.Combine(sTemp, "a.accdb"), "");
            File.WriteAllText(Path.Combine(sTemp, "b.tmp"), "");
            Environment.SetEnvironmentVariable("RALVARIA_OPEN_LOG", sLog);
            try
            {
                using (Main main = new Main())
                using (ModalAnswerer ans = new ModalAnswerer(f => f.DialogResult = DialogResult.Yes))
                {
                    // PerformClick goes through the menu item's real Click event rather than
                    // calling the handler by reflection.
                    Main.Field<ToolStripMenuItem>(main.Frm, "tsmiToolTrash").PerformClick();

                    Assert.Equal(new[] { "다운로드 받은 프로젝트/임시파일들을 삭제합니다..\r\n정말로 삭제 하시겠습니까?" }, ans.Texts);
                    // Files are removed, but subfolders are kept.
                    Assert.Empty(Directory.GetFiles(sTemp));
                    Assert.True(Directory.Exists(Path.Combine(sTemp, "sub")));
                    Assert.True(Main.PumpUntil(() => File.Exists(sLog)));
                    // The folder is opened with explorer, and the launch is recorded in the log.
                    Assert.Equal("explorer.exe " + sTemp, File.ReadAllText(sLog).Trim());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("RALVARIA_OPEN_LOG", null);
                // Removes the whole seeded Temp folder, including any subfolders.
                Directory.Delete(sTemp, true);
            }
        }
    }
}
