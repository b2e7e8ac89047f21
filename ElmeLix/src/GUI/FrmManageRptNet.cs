/*
 * Moves businesses, with their reports and defect rows, between the current project file and the
 * logged-in user's database on the server, in either direction. LoadBizLists fills m_dtLocal and
 * m_dtServer on load and again after each successful upload or download. Their row order matches
 * the checked-list items, so GetCheckedBiz can turn a checked index back into a business code.
 * Upload copies rows itself, from OleDb readers into MySQL inside one MySQL transaction. Download
 * reuses FrmManageRptPC.MergeBiz with a delegate that reads from the server. Both paths first call
 * OpenUserDB, which points the shared MySqlGate instance at the user database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Net;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 프로젝트 내보내기/합치기 (인터넷): 지금 프로젝트의 사업을 로그인한 사용자의 서버 DB(이름 =
    /// NetClient.UserDB)로 올리고, 서버의 사업을 지금 프로젝트로 내려받아 합친다. 로그인 중에만
    /// FrmMain 의 메뉴가 열린다. 서버 DB 와 그 테이블은 관리자 접속(MySqlAdmin)으로 DB\userdb.sql 에서
    /// 만든다. 두 저장소의 컬럼은 같으므로 시작할 때 Access 파일에서 읽은 DBHelper 의 사전을 그대로 쓴다.
    /// </summary>
    public partial class FrmManageRptNet : Form
    {
        /// <summary>
        /// Local business rows in UID order; row i is item i of chklLocal, so the table and the
        /// list must always be refilled together.
        /// </summary>
        private DataTable m_dtLocal = null;
        /// <summary>
        /// Server business rows, or null before the user database exists; chklServer then stays
        /// empty and nothing can be checked for download.
        /// </summary>
        private DataTable m_dtServer = null;

        public FrmManageRptNet()
        {
            InitializeComponent();
        }

        private void FrmManageRptNet_Load(object sender, EventArgs e)
        {
            lblUser.Text = "사용자 DB : " + NetClient.Instance.UserDB + "  (" + Constant.DBServerIP + ")";
            try
            {
                // A failure here is shown in a message box, but the form stays open with whatever
                // lists were filled before the exception.
                LoadBizLists();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void LoadBizLists()
        {
            // Uses the same column list and PK position as the server query in GetServerBiz, so
            // both tables have the same layout and FillList and GetCheckedBiz work on either.
            m_dtLocal = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable(DBHelper.TableBiz, DBHelper.dicColsString[DBHelper.TableBiz], "ORDER BY UID ASC", DBHelper.PKColPosBiz, "");
            FillList(chklLocal, m_dtLocal);

            m_dtServer = GetServerBiz(NetClient.Instance.UserDB);
            FillList(chklServer, m_dtServer);
        }

        private static void FillList(CheckedListBox chkl, DataTable dt)
        {
            chkl.Items.Clear();
            // A null table, which GetServerBiz returns before the user database exists, just
            // leaves the list empty.
            if (dt == null) return;
            foreach (DataRow dr in dt.Rows)
                chkl.Items.Add(dr["사업코드"] + " : " + dr["사업명"]);
        }

        private static List<string> GetCheckedBiz(CheckedListBox chkl, DataTable dt)
        {
            List<string> listBiz = new List<string>();
            // CheckedIndices are list positions, and FillList added items in row order, so each
            // index is also a row index; checking the first and third items gives rows 0 and 2.
            foreach (int nIndex in chkl.CheckedIndices)
                listBiz.Add(dt.Rows[nIndex]["사업코드"].ToString());
            return listBiz;
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            List<string> listBiz = GetCheckedBiz(chklLocal, m_dtLocal);
            if (listBiz.Count == 0)
            {
                MessageBox.Show("업로드할 사업을 선택하세요.", "확인");
                return;
            }
            // Only Yes proceeds; No or closing the box cancels before anything touches the server.
            if (MessageBox.Show("서버에 같은 사업코드의 사업이 있으면 보고서, 이상정보와 함께 바꿉니다.\r\n계속 진행하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            try
            {
                SetStatus(ResStrTxt.Working);
                UploadBiz(NetClient.Instance.UserDB, listBiz);
                SetStatus(ResStrTxt.WorkComplete);
                // Reloads both lists so the server side shows the uploaded businesses with their
                // newly assigned server UIDs.
                LoadBizLists();
                MessageBox.Show(ResStrTxt.ExportCompleted, "확인");
            }
            catch (Exception ex)
            {
                SetStatus("");
                MessageBox.Show(ex.Message);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            List<string> listBiz = GetCheckedBiz(chklServer, m_dtServer);
            if (listBiz.Count == 0)
            {
                MessageBox.Show("다운로드할 사업을 선택하세요.", "확인");
                return;
            }

            try
            {
                SetStatus(ResStrTxt.Working);
                // Report numbers that already existed locally are returned here and listed in the
                // completion message.
                List<string> listSkipped = DownloadBiz(NetClient.Instance.UserDB, listBiz);
                SetStatus(ResStrTxt.WorkComplete);
                LoadBizLists();
                MessageBox.Show(ResStrTxt.MergeCompleted + FrmManageRptPC.SkippedMessage(listSkipped), "확인");
            }
            catch (Exception ex)
            {
                SetStatus("");
                MessageBox.Show(ex.Message);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL(Helper.ManageRptNet);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetStatus(string sText)
        {
            lblStatus.Text = sText;
            // Refresh repaints the label at once, because the upload or download that follows runs
            // on the UI thread and would hold up a normal repaint.
            lblStatus.Refresh();
        }

        /// <summary>
        /// MySqlGate 를 사용자 DB 에 연결한다. 계정은 FrmMain 이 MySqlAdmin 에 준 관리자 계정이다.
        /// </summary>
        private static void OpenUserDB(string sUserDB)
        {
            // Only the user name and password come from the admin connection string; server
            // address, port and database name come from Constant and the argument.
            MySqlConnectionStringBuilder sbAdmin = new MySqlConnectionStringBuilder(MySqlAdmin.Instance.DBConnString);
            MySqlGate.Instance.Open(Constant.DBServerIP, Constant.DBServerPort, sUserDB, sbAdmin.UserID, sbAdmin.Password);
        }

        /// <summary>
        /// 서버의 사업정보 (사용자 DB 나 그 테이블이 아직 없으면 null).
        /// </summary>
        internal static DataTable GetServerBiz(string sUserDB)
        {
            // Only the database's existence is checked before connecting and querying.
            if (!DBHelper.IsDBExist(sUserDB)) return null;
            OpenUserDB(sUserDB);
            return MySqlGate.Instance.ExecuteQueryTable(DBHelper.TableBiz, DBHelper.dicColsString[DBHelper.TableBiz], "ORDER BY UID ASC", DBHelper.PKColPosBiz, "");
        }

        /// <summary>
        /// DB\userdb.sql 의 CREATE TABLE 가운데 사용자 DB 에 없는 테이블의 것만 실행한다.
        /// </summary>
        private static void CreateUserTables(string sUserDB, MySqlConnection conn)
        {
            // The script is split on every semicolon, so each piece holds one statement as long as
            // no statement contains a semicolon itself; pieces without CREATE TABLE, such as the
            // blank after the last semicolon, are skipped.
            foreach (string sStmt in File.ReadAllText(Constant.DBFolder + "\\userdb.sql").Split(';'))
            {
                // The table name is the first run of non-space characters after CREATE TABLE, e.g.
                // "CREATE TABLE 보고서정보 (" gives 보고서정보, which is then looked up in the user
                // database.
                Match m = Regex.Match(sStmt, @"CREATE TABLE\s+(\S+)");
                if (m.Success && !DBHelper.IsTableExist(sUserDB, m.Groups[1].Value))
                    new MySqlCommand(sStmt, conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 지금 프로젝트의 listBiz 사업을 보고서, 이상정보(그림 포함)와 함께 사용자 DB 에 한 트랜잭션으로
        /// 올린다. 서버에 있던 같은 사업은 그 보고서, 이상정보와 함께 지우고 새로 올리므로 다시 올려도
        /// 겹치지 않는다. UID 는 서버가 새로 매긴다.
        /// </summary>
        internal static void UploadBiz(string sUserDB, List<string> listBiz)
        {
            // The database is created through the admin connection before OpenUserDB, because the
            // user connection names that database.
            if (!DBHelper.IsDBExist(sUserDB))
                MySqlAdmin.Instance.ExecuteNonQuery("CREATE DATABASE `" + sUserDB + "`");
            OpenUserDB(sUserDB);

            MySqlConnection connDst = MySqlGate.Instance.DBConn;
            OleDbConnection connSrc = new OleDbConnection("Provider=" + Constant.Provider + ";Data Source=" + Constant.DataSource);
            MySqlTransaction trans = null;
            try
            {
                // The destination must be open for CreateUserTables, and tables are created before
                // BeginTransaction, so their creation is not part of the transaction that follows.
                connDst.Open();
                CreateUserTables(sUserDB, connDst);
                connSrc.Open();
                trans = connDst.BeginTransaction();

                foreach (string sBiz in listBiz)
                {
                    // Deletes run child first: defects of this business's reports, then its
                    // reports, then the business row, so no child row is left behind; uploading
                    // the same business again therefore replaces it instead of duplicating it.
                    ExecuteMySql("DELETE FROM 이상정보 WHERE 보고서번호 IN (SELECT 보고서번호 FROM 보고서정보 WHERE 사업코드=@사업코드)", sBiz, connDst, trans);
                    ExecuteMySql("DELETE FROM 보고서정보 WHERE 사업코드=@사업코드", sBiz, connDst, trans);
                    ExecuteMySql(DBHelper.dicDeleteQuery[DBHelper.TableBiz], sBiz, connDst, trans);

                    // InsertRows disposes the reader it receives, so the business reader is closed
                    // before the report reader opens on the same source connection.
                    InsertRows(DBHelper.TableBiz, FrmManageRptPC.ReadOle(DBHelper.TableBiz, DBHelper.PKColNameBiz, sBiz, connSrc), connDst, trans);
                    List<string> listRpt = new List<string>();
                    using (OleDbDataReader rs = FrmManageRptPC.ReadOle(DBHelper.TableRpt, DBHelper.PKColNameBiz, sBiz, connSrc))
                    {
                        while (rs.Read())
                        {
                            InsertRow(DBHelper.TableRpt, rs, connDst, trans);
                            // Report numbers are collected and their defects read only after the
                            // report reader is disposed, so one reader at a time is open on the
                            // source connection.
                            listRpt.Add(rs[DBHelper.PKColNameRpt].ToString());
                        }
                    }
                    foreach (string sRpt in listRpt)
                        InsertRows(DBHelper.TableDefect, FrmManageRptPC.ReadOle(DBHelper.TableDefect, DBHelper.PKColNameRpt, sRpt, connSrc), connDst, trans);
                }
                // Nothing is kept unless every selected business uploads; any exception rolls back
                // all of them and is rethrown for the click handler to show.
                trans.Commit();
            }
            catch
            {
                if (trans != null) trans.Rollback();
                throw;
            }
            finally
            {
                connSrc.Close();
                connDst.Close();
            }
        }

        /// <summary>
        /// 사용자 DB 의 listBiz 사업을 보고서, 이상정보(그림 포함)와 함께 지금 프로젝트에 합친다.
        /// 내컴퓨터의 합치기와 같은 규칙이다 (FrmManageRptPC.MergeBiz). 합치지 않은 보고서번호를 돌려준다.
        /// </summary>
        internal static List<string> DownloadBiz(string sUserDB, List<string> listBiz)
        {
            // Unlike upload, the user database is not created here; it is expected to exist
            // because the server list came from it.
            OpenUserDB(sUserDB);
            MySqlConnection connSrc = MySqlGate.Instance.DBConn;
            OleDbConnection connDst = new OleDbConnection("Provider=" + Constant.Provider + ";Data Source=" + Constant.DataSource);
            OleDbTransaction trans = null;
            try
            {
                connSrc.Open();
                connDst.Open();
                trans = connDst.BeginTransaction();
                // The delegate lets MergeBiz read server rows as MySqlDataReader with the same
                // query text as the local merge, while all writes go to the project file inside
                // trans.
                List<string> listSkipped = FrmManageRptPC.MergeBiz(delegate(string sTable, string sCol, object objVal)
                {
                    MySqlCommand cmd = new MySqlCommand(FrmManageRptPC.GetSelectQuery(sTable, sCol), connSrc);
                    DBHelper.GetCmdParams(sTable, sCol, objVal, cmd);
                    return cmd.ExecuteReader();
                }, listBiz, connDst, trans);
                trans.Commit();
                return listSkipped;
            }
            catch
            {
                // Rolls back only when a transaction was started and is still attached to its
                // connection.
                if (trans != null && trans.Connection != null) trans.Rollback();
                throw;
            }
            finally
            {
                connSrc.Close();
                connDst.Close();
            }
        }

        private static void ExecuteMySql(string sQuery, string sBiz, MySqlConnection conn, MySqlTransaction trans)
        {
            MySqlCommand cmd = new MySqlCommand(sQuery, conn, trans);
            // Binds the business code to the parameter that each delete statement here filters on.
            DBHelper.GetCmdParams(DBHelper.TableBiz, DBHelper.PKColNameBiz, sBiz, cmd);
            cmd.ExecuteNonQuery();
        }

        private static void InsertRows(string sTable, OleDbDataReader rs, MySqlConnection conn, MySqlTransaction trans)
        {
            // Takes ownership of the reader and disposes it even when an insert throws.
            using (rs)
            {
                while (rs.Read())
                    InsertRow(sTable, rs, conn, trans);
            }
        }

        private static void InsertRow(string sTable, OleDbDataReader rs, MySqlConnection conn, MySqlTransaction trans)
        {
            MySqlCommand cmd = new MySqlCommand(DBHelper.dicInsertQuery[sTable], conn, trans);
            DBHelper.GetCmdParams(sTable, rs, cmd);
            // UID is sent as NULL so the server assigns a new one instead of keeping the project
            // file's UID.
            cmd.Parameters["@UID"].Value = DBNull.Value;
            cmd.ExecuteNonQuery();
        }
    }
}
