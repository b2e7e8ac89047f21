/*
 * Exports chosen businesses, with their reports and defect rows, into a new project file copied
 * from a template, and merges another project file into the current one. Both directions go
 * through CopyProject, which opens a source and a target file, starts one transaction on the
 * target and gives MergeBiz a delegate that reads source rows. MergeBiz holds the merge rules:
 * existing businesses are kept, reports whose number already exists are skipped and returned, and
 * the target assigns UIDs. FrmManageRptNet reuses MergeBiz, GetSelectQuery, ReadOle and
 * SkippedMessage for its server paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

using ElmeLix.Apps;
using ElmeLix.Common;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 프로젝트 내보내기/합치기 (내컴퓨터): 고른 사업을 보고서, 이상정보(그림 포함)와 함께 새 프로젝트
    /// 파일로 내보내고, 다른 프로젝트 파일을 지금 프로젝트에 합친다. FrmMain 이 모든 자식 창을 닫은 뒤
    /// 모달로 띄운다.
    /// </summary>
    public partial class FrmManageRptPC : Form
    {
        /// <summary>
        /// Business rows in UID order; checked-list item i is row i, which btnExport_Click relies
        /// on to turn checked indices into business codes.
        /// </summary>
        private DataTable m_dtBiz = null;

        public FrmManageRptPC()
        {
            InitializeComponent();
        }

        private void FrmManageRptPC_Load(object sender, EventArgs e)
        {
            LoadBizList();
        }

        private void LoadBizList()
        {
            m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable(DBHelper.TableBiz, DBHelper.dicColsString[DBHelper.TableBiz], "ORDER BY UID ASC", DBHelper.PKColPosBiz, "");
            // Cleared before refilling so the reload after a merge does not add the same items
            // twice.
            chklBiz.Items.Clear();
            foreach (DataRow dr in m_dtBiz.Rows)
                chklBiz.Items.Add(dr["사업코드"] + " : " + dr["사업명"]);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            List<string> listBiz = new List<string>();
            foreach (int nIndex in chklBiz.CheckedIndices)
                listBiz.Add(m_dtBiz.Rows[nIndex]["사업코드"].ToString());
            if (listBiz.Count == 0)
            {
                MessageBox.Show("내보낼 사업을 선택하세요.", "확인");
                return;
            }

            SaveFileDialog sd = new SaveFileDialog();
            sd.InitialDirectory = Constant.DBFolder;
            // Overwrite prompting is off because ExportBiz copies with overwrite set to false;
            // choosing an existing file makes File.Copy throw, and the catch below shows the
            // message.
            sd.OverwritePrompt = false;
            sd.FileName = "export_" + Utility.GetDateNowStringLY();
            sd.Filter = "프로젝트(*.accdb)|*.accdb";
            if (sd.ShowDialog() != DialogResult.OK) return;

            try
            {
                SetStatus(ResStrTxt.Working);
                ExportBiz(listBiz, sd.FileName);
                SetStatus(ResStrTxt.WorkComplete);
                MessageBox.Show(ResStrTxt.ExportCompleted + "\r\n" + sd.FileName, "확인");
            }
            catch (Exception ex)
            {
                SetStatus("");
                MessageBox.Show(ex.Message);
            }
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            OpenFileDialogEx od = new OpenFileDialogEx();
            od.Title = "합칠 프로젝트 파일 선택...";
            od.InitialDirectory = Constant.DBFolder;
            od.Filter = "프로젝트(*.accdb)|*.accdb";
            if (od.ShowDialog() != DialogResult.OK) return;

            // Merging the open project into itself is refused before any connection is opened.
            if (od.FileName == Constant.DataSource)
            {
                MessageBox.Show("현재 사용중인 프로젝트(*.accdb)입니다. 다른 프로젝트(*.accdb)를 선택해주세요");
                return;
            }

            try
            {
                SetStatus(ResStrTxt.Working);
                List<string> listSkipped = MergeProject(od.FileName);
                SetStatus(ResStrTxt.WorkComplete);
                // Only merge reloads the list; export writes to another file and leaves the
                // current project unchanged.
                LoadBizList();
                MessageBox.Show(ResStrTxt.MergeCompleted + SkippedMessage(listSkipped), "확인");
            }
            catch (Exception ex)
            {
                SetStatus("");
                MessageBox.Show(ex.Message);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL(Helper.ManageRptPC);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetStatus(string sText)
        {
            lblStatus.Text = sText;
            lblStatus.Refresh();
        }

        internal static string SkippedMessage(List<string> listSkipped)
        {
            // An empty list adds nothing; otherwise the count and numbers are appended, e.g. two
            // skipped reports give "(2) :" and then both numbers joined by ", ".
            if (listSkipped.Count == 0) return "";
            return "\r\n\r\n동일한 보고서번호가 이미 있어 합치지 않은 보고서 (" + listSkipped.Count + ") :\r\n" + string.Join(", ", listSkipped.ToArray());
        }

        /// <summary>
        /// 템플릿(DB\pipedata.accdb.org)으로 sTarget 을 새로 만들고, 지금 프로젝트의 listBiz 사업을
        /// 보고서, 이상정보와 함께 한 트랜잭션으로 옮겨 적는다. sTarget 이 이미 있으면 File.Copy 가
        /// 예외를 던진다 (새 프로젝트 생성과 같다).
        /// </summary>
        internal static void ExportBiz(List<string> listBiz, string sTarget)
        {
            // The template is copied before any connection opens, so a failed copy stops the
            // export before anything is read or written.
            File.Copy(Constant.DBFolder + "\\pipedata.accdb.org", sTarget, false);
            CopyProject(Constant.DataSource, sTarget, listBiz);
        }

        /// <summary>
        /// sSource 프로젝트 파일의 모든 사업을 지금 프로젝트에 합친다. 합치지 않은 보고서번호를 돌려준다.
        /// </summary>
        internal static List<string> MergeProject(string sSource)
        {
            // Passing null makes CopyProject take every business found in the source file.
            return CopyProject(sSource, Constant.DataSource, null);
        }

        /// <summary>
        /// sSource 의 사업(listBiz, null 이면 전부)을 sTarget 에 한 트랜잭션으로 합친다.
        /// </summary>
        private static List<string> CopyProject(string sSource, string sTarget, List<string> listBiz)
        {
            OleDbConnection connSrc = new OleDbConnection("Provider=" + Constant.Provider + ";Data Source=" + sSource);
            OleDbConnection connDst = new OleDbConnection("Provider=" + Constant.Provider + ";Data Source=" + sTarget);
            OleDbTransaction trans = null;
            try
            {
                connSrc.Open();
                connDst.Open();
                // With no list given, business codes are read from the source in UID order before
                // the transaction starts, and that reader is disposed before MergeBiz opens its
                // own readers.
                if (listBiz == null)
                {
                    listBiz = new List<string>();
                    OleDbCommand cmd = new OleDbCommand(DBHelper.dicSelectQueryAll[DBHelper.TableBiz] + " ORDER BY UID ASC", connSrc);
                    using (OleDbDataReader rs = cmd.ExecuteReader())
                    {
                        while (rs.Read())
                            listBiz.Add(rs[DBHelper.PKColNameBiz].ToString());
                    }
                }

                // Only the target takes a transaction; the source is only read.
                trans = connDst.BeginTransaction();
                List<string> listSkipped = MergeBiz(delegate(string sTable, string sCol, object objVal)
                {
                    return ReadOle(sTable, sCol, objVal, connSrc);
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

        /// <summary>
        /// sTable 에서 sCol 이 주어진 값인 행들을 UID 순서로 읽는 문장.
        /// </summary>
        internal static string GetSelectQuery(string sTable, string sCol)
        {
            // For table 보고서정보 and column 사업코드 this appends " WHERE 사업코드=@사업코드 ORDER BY UID ASC" to
            // the table's select-all query; the parameter is named after the column.
            return DBHelper.dicSelectQueryAll[sTable] + " WHERE " + sCol + "=@" + sCol + " ORDER BY UID ASC";
        }

        /// <summary>
        /// 프로젝트 파일 conn 의 sTable 에서 sCol 이 objVal 인 행들을 UID 순서로 읽는다.
        /// </summary>
        internal static OleDbDataReader ReadOle(string sTable, string sCol, object objVal, OleDbConnection conn)
        {
            OleDbCommand cmd = new OleDbCommand(GetSelectQuery(sTable, sCol), conn);
            DBHelper.GetCmdParams(sTable, sCol, objVal, cmd);
            return cmd.ExecuteReader();
        }

        /// <summary>
        /// funcRead(테이블, 컬럼, 값)가 읽어 주는 원본의 사업들을 보고서, 이상정보와 함께 connDst 에 추가한다.
        /// 보고서번호는 한 프로젝트 파일의 모든 사업에 걸쳐 고유해야 하므로 (FrmRptDetails 가 같은 번호의
        /// 보고서를 만들지 않는다), 이미 있는 보고서번호의 보고서와 그 이상정보는 건너뛰고 돌려준다.
        /// 이미 있는 사업코드의 사업정보는 그대로 두고 새 보고서만 그 밑에 붙인다. UID(일련번호)는 대상이
        /// 새로 매긴다.
        /// </summary>
        internal static List<string> MergeBiz(Func<string, string, object, DbDataReader> funcRead, List<string> listBiz, OleDbConnection connDst, OleDbTransaction trans)
        {
            List<string> listSkipped = new List<string>();
            foreach (string sBiz in listBiz)
            {
                // A business already in the target keeps its row untouched; only new businesses
                // are copied, but reports of both kinds are merged below.
                if (GetCount(DBHelper.TableBiz, DBHelper.PKColNameBiz, sBiz, connDst, trans) == 0)
                    InsertRows(DBHelper.TableBiz, funcRead(DBHelper.TableBiz, DBHelper.PKColNameBiz, sBiz), connDst, trans);

                List<string> listRpt = new List<string>();
                // Reports are checked and inserted while this reader is open; their defects are
                // read only after it closes, so one source reader is open at a time.
                using (DbDataReader rs = funcRead(DBHelper.TableRpt, DBHelper.PKColNameBiz, sBiz))
                {
                    while (rs.Read())
                    {
                        string sRpt = rs[DBHelper.PKColNameRpt].ToString();
                        // The count runs on the target inside the transaction, so it also sees
                        // reports inserted earlier in this merge; a report number that appears
                        // twice in the source is copied once and skipped the second time.
                        if (GetCount(DBHelper.TableRpt, DBHelper.PKColNameRpt, sRpt, connDst, trans) > 0)
                        {
                            listSkipped.Add(sRpt);
                            continue;
                        }
                        InsertRow(DBHelper.TableRpt, rs, connDst, trans);
                        listRpt.Add(sRpt);
                    }
                }

                // Only reports actually inserted get their defects, so defects of a skipped report
                // never join the existing report with that number.
                foreach (string sRpt in listRpt)
                    InsertRows(DBHelper.TableDefect, funcRead(DBHelper.TableDefect, DBHelper.PKColNameRpt, sRpt), connDst, trans);
            }
            return listSkipped;
        }

        private static int GetCount(string sTable, string sPKCol, string sValue, OleDbConnection conn, OleDbTransaction trans)
        {
            OleDbCommand cmd = new OleDbCommand(DBHelper.dicCountQuery[sTable], conn, trans);
            DBHelper.GetCmdParams(sTable, sPKCol, sValue, cmd);
            // A business code or report number with no matching row counts 0.
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        private static void InsertRows(string sTable, DbDataReader rs, OleDbConnection conn, OleDbTransaction trans)
        {
            // Takes ownership of the reader and disposes it even when an insert throws.
            using (rs)
            {
                while (rs.Read())
                    InsertRow(sTable, rs, conn, trans);
            }
        }

        private static void InsertRow(string sTable, DbDataReader rs, OleDbConnection conn, OleDbTransaction trans)
        {
            OleDbCommand cmd = new OleDbCommand(DBHelper.dicInsertQuery[sTable], conn, trans);
            // Server rows come as MySqlDataReader and project-file rows as OleDbDataReader; both
            // overloads bind the row with UID set to DBNull so the target assigns it.
            if (rs is MySqlDataReader)
                DBHelper.GetCmdParams(sTable, "UID", DBNull.Value, (MySqlDataReader)rs, cmd);
            else
                DBHelper.GetCmdParams(sTable, "UID", DBNull.Value, (OleDbDataReader)rs, cmd);
            cmd.ExecuteNonQuery();
        }
    }
}
