/*
 * Keeps one shared OLE DB gateway whose connection and command are made once by Open and reused by
 * every call. Each method points the shared command at the connection, sets its SQL text, opens
 * the connection, runs, and closes it again in a finally block without disposing it.
 * ExecuteQueryTable loads rows into a DataTable whose columns get key, default and read-only rules
 * from a position index. SaveDataRow and SaveData send edited rows back through a command builder
 * that derives INSERT, UPDATE and DELETE from the same SELECT. The count, id and sum helpers
 * return -1 on failure instead of throwing.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;

namespace fenriza.daolib.core
{
    public class OleGate : IDisposable
    {
        /// <summary>
        /// Holds the single instance; only Instance creates it and only ResetInstance clears it.
        /// </summary>
        private static OleGate m_instance;
        private OleDbConnection m_dbconn;
        /// <summary>
        /// Shared by all methods; each call overwrites its Connection, CommandType and CommandText,
        /// so calls must not overlap.
        /// </summary>
        private OleDbCommand m_cmd;

        /// <summary>
        /// Builds the instance on the first call only; later calls return that same object and
        /// ignore their arguments until ResetInstance runs.
        /// </summary>
        public static OleGate Instance(string sProvider, string sDataSource)
        {
            if (m_instance == null)
                m_instance = new OleGate(sProvider, sDataSource);
            return m_instance;
        }

        /// <summary>
        /// 인스턴스 초기화시킨 후,
        /// Dispose호출하여 Connection객체의 내용을 초기화시킨다.
        /// </summary>
        public static void ResetInstance()
        {
            // Only drops the reference; the old instance's connection is left as it is, and the
            // next Instance call builds a new one.
            m_instance = null;
        }

        private OleGate(string sProvider, string sDataSource)
        {
            // Makes the connection object exist, unopened, before any method uses it.
            Open(sProvider, sDataSource);
        }

        /// <summary>
        /// 데이터 베이스를 연결한다.
        /// </summary>
        /// <param name="sProvider"></param>
        /// <param name="sDatasource"></param>
        /// 
        /// 
        public void Open(string sProvider, string sDatasource)
        {
            // Closes and disposes any previous connection so that the new one replaces it.
            Dispose();  // 중복 접속 방지

            StringBuilder sb = new StringBuilder(100);
            sb.Append("Provider=");
            sb.Append(sProvider);
            sb.Append(";Data Source=");
            sb.Append(sDatasource);

            // Created closed; each query method opens it and closes it again itself.
            m_dbconn = new OleDbConnection(sb.ToString());

            m_cmd = new OleDbCommand();
        }

        /// <summary>
        /// Closes an open connection and disposes it, but keeps the reference; Open assigns a new
        /// connection afterwards.
        /// </summary>
        public void Dispose()
        {
            if (m_dbconn != null)
            {
                if (m_dbconn.State == ConnectionState.Open) { m_dbconn.Close(); }
                m_dbconn.Dispose();
            }
        }

        /// <summary>
        /// 특정 Table에 대한 데이타 셋을 생성한다.
        /// Table을 형성하고 DataAdapter의 Fill()에 의해 형성된다.
        /// m_cmd를 DataAdapter에 연결시키고 DB에서 Reader를 이용하여 데이터를 가지고 옴
        /// 형성된 DataSet는 로컬임
        /// 
        /// </summary>
        /// <param name="sTable">테이블 명</param>
        /// <param name="sColumns">필드들</param>
        /// <param name="sCondition">Where절</param>
        /// <returns></returns>
        /// 
        /// 
        public DataTable ExecuteQueryTable(string sTable, string sColumns, string sCondition, int nPKColumnPos, string FKCode)
        {

            // The SELECT text is built from the three strings, and sCondition is appended
            // verbatim, so it must carry its own WHERE or be empty. For example, "a, b", "T",
            // "WHERE a = 1" give "SELECT a, b FROM T WHERE a = 1". With nPKColumnPos 2, columns 0
            // and 1 are FK columns and column 2 is the key. With nPKColumnPos 0, there are no FK
            // columns.
            DataTable dt = new DataTable(sTable);
            OleDbDataReader reader = null;

            StringBuilder sb = new StringBuilder(100);
            sb.Append("SELECT ");
            sb.Append(sColumns);
            sb.Append(" FROM ");
            sb.Append(sTable);
            sb.Append(" ");
            sb.Append(sCondition);

            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sb.ToString();
         
                m_dbconn.Open();

                reader = m_cmd.ExecuteReader();  // 데이타 리더 형식을 받음
                
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    DataColumn dataColumn = new DataColumn();
                    dataColumn.ColumnName = reader.GetName(i);
                    // Uses the reader's .NET type so that the values from GetValues fit each
                    // column.
                    dataColumn.DataType = reader.GetFieldType(i);

                    //---------------------------------------
                    if (i < nPKColumnPos) {
                        dataColumn.DefaultValue = FKCode;
                        dataColumn.AllowDBNull = false;
                        // ReadOnly blocks edits after a row exists; the loaded rows and new rows
                        // can still receive values.
                        dataColumn.ReadOnly = true;
                    } else if (i == nPKColumnPos) {
                        // Unique makes Rows.Add throw if two loaded rows share a value here; the
                        // exception is rethrown below.
                        dataColumn.Unique = true;
                        dataColumn.AllowDBNull = false;
                        dataColumn.ReadOnly = false;
                    }

                    // FK 컬럼(i < nPKColumnPos)은 위에서 준 FKCode를 디폴트로 유지한다
                    if (i >= nPKColumnPos && (dataColumn.DataType == Type.GetType("System.Single") || dataColumn.DataType == Type.GetType("System.Int32"))) {
                        dataColumn.DefaultValue = 0;
                    
                    } else if (i >= nPKColumnPos && dataColumn.DataType == Type.GetType("System.DateTime"))
	                {
                        // Evaluated once, when the table is built, so every new row gets that
                        // day's date, not the day it was added.
                        dataColumn.DefaultValue = DateTime.Now.ToShortDateString();
	                } 
                    //---------------------------------------

                    dt.Columns.Add(dataColumn);
                }

                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    // Values map to columns by position, and the columns came from this same
                    // reader, so the counts match.
                    dt.Rows.Add(values);
                }

                // Marks all loaded rows Unchanged, so a later GetChanges or Update sees only the
                // caller's edits.
                dt.AcceptChanges();  // readonly만듬 readonly모드 풀려서 하는 듯

                return dt;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    if (!(reader.IsClosed)) { reader.Close(); }
                    reader = null;
                }

                if (m_dbconn != null)
                {
                    // Closed but not disposed, so the next call can open it again.
                    if (m_dbconn.State != ConnectionState.Closed) { m_dbconn.Close(); } // 단일 스레드로 운영시
                }
            }
            

        }

        

        /// <summary>
        /// 로컬에 수정된 데이터셋을 DB에 영구 저장시킨다.

        /// UpdateCommand = ? 을 통한 질의가 DB에게 전달되며 질의의 경우 DataRow단위로 이뤄진다.?
        /// 비연결 상태에서의 DataSet은 자동으로 Update문을 생성시키지 못하기 때문에
        /// 데이터베이스와 데이터의 리딩 로직을 정확히 판단한 후 업데이트를 실행하여 영향을 미치는
        /// 로우 변수 값을 리턴함
        /// 
        /// </summary>
        /// <param name="sTable"></param>
        /// <param name="sColumns"></param>
        /// <param name="sCondition">""</param>
        /// <param name="dtData"></param>
        public void SaveDataRow(string sTable, string sColumns, string sCondition, DataRow row)
        {
            // The command builder derives INSERT, UPDATE and DELETE from this SELECT, so the
            // columns must include the table's key.
            StringBuilder sb = new StringBuilder(100);
            sb.Append("SELECT ");
            sb.Append(sColumns);
            sb.Append(" FROM ");
            sb.Append(sTable);
            sb.Append(" ");
            sb.Append(sCondition);

            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sb.ToString();
                
                m_dbconn.Open();

                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.SelectCommand = m_cmd;

                OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(adapter);

                // With OverwriteChanges, the generated UPDATE and DELETE match rows by primary key
                // only, so the last write wins.
                cmdBuilder.ConflictOption = ConflictOption.OverwriteChanges;
                // 변경사항 목적에따른 필터 (수정, 추가, 삭제 내역)

                adapter.Update(new DataRow[] { row });
                // A row deleted by the update ends up Detached, and the guard skips AcceptChanges
                // for it.
                if (row.RowState != DataRowState.Detached)
                {
                    row.AcceptChanges(); //data를 Clean시키며 RowState만 변경, DetachedRow로 변화
                }
                
            }
            catch (OleDbException ex)
            {
                // Puts the row back to its last accepted values before rethrowing.
                if (row.RowState != DataRowState.Detached) { row.RejectChanges(); }
                // Only OleDbException is logged; the catch below rethrows other errors without
                // logging.
                System.Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                throw;
            }
            catch (Exception)
            {
                if (row.RowState != DataRowState.Detached) { row.RejectChanges(); }
                throw;
            }
            finally
            {
                // Relies on m_dbconn having been set by Open; there is no null check here.
                if (m_dbconn.State != ConnectionState.Closed) { m_dbconn.Close(); } // 단일 스레드로 운영시
            }
        }

        
        

        /// <summary>
        /// Table의 레코드를 갱신한다.
        /// 동일한 Transaction로 그룹핑한 레코드만 대상이 된다.
        /// 한 트랜잭션이 실행되는 동안 다른 트랜잭션은 리소스에 대한 접근이 불가능해진다.
        /// </summary>
        /// <param name="sTable"></param>
        /// <param name="sColumns"></param>
        /// <param name="sCondition"></param>
        /// <param name="dtData"></param>
        public void SaveData(string sTable, string sColumns, string sCondition, DataTable dtData)
        {
            // Used by the command builder, as in SaveDataRow, to generate the write commands.
            StringBuilder sb = new StringBuilder(100);
            sb.Append("SELECT ");
            sb.Append(sColumns);
            sb.Append(" FROM ");
            sb.Append(sTable);
            sb.Append(" ");
            sb.Append(sCondition);

            try
            {

                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sb.ToString();

                m_dbconn.Open();

                //트랜잭션 생성
                OleDbTransaction transaction = m_dbconn.BeginTransaction(IsolationLevel.ReadCommitted);

                //트랜잭션 처리
                m_cmd.Transaction = transaction;

                //DataAdapter 설정
                OleDbDataAdapter adapter = new OleDbDataAdapter();

                adapter.SelectCommand = m_cmd;

                //CommandBuilder 사용
                OleDbCommandBuilder cmdBuilder = new OleDbCommandBuilder(adapter);
                cmdBuilder.ConflictOption = ConflictOption.OverwriteChanges;

                try
                {
                    // Deletes go first, then updates, then inserts. A key deleted and re-added in
                    // the same table is removed before the insert, so the unique key does not
                    // clash.
                    DataTable dtDeleted = dtData.GetChanges(DataRowState.Deleted);
                    if (dtDeleted != null) { adapter.Update(dtDeleted); }

                    DataTable dtModified = dtData.GetChanges(DataRowState.Modified);
                    if (dtModified != null) { adapter.Update(dtModified); }

                    DataTable dtAdded = dtData.GetChanges(DataRowState.Added);
                    if (dtAdded != null) { adapter.Update(dtAdded); }

                    // Commits the three batches together; nothing is final before this line.
                    transaction.Commit();
                    // GetChanges returned copies, and Update accepted only those copies, so dtData
                    // itself is accepted here.
                    dtData.AcceptChanges();
                }
                catch
                {
                    // Rolling back undoes every batch already sent.
                    if (transaction != null) { transaction.Rollback(); }
                    // Discards all pending edits in dtData, including ones no batch reached.
                    dtData.RejectChanges();
                    throw;
                }

            }
            catch (Exception ex)
            {
                // Catches failures of Open and BeginTransaction too, logs them, and rethrows.
                System.Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                throw;
            }
            finally
            {
                if (m_dbconn.State != ConnectionState.Closed) { m_dbconn.Close(); } // 단일 스레드로 운영시
            }

        }

        /// <summary>
        /// 동일한 Table에 대해서 조건을 적용하여 실행한 레코드 개수
        /// Table의 레코드수가 가장 큰 Table이 된다.
        /// 
        /// 비연결형 데이터 셋은 레코드의 카운트를 하지 못한다.
        /// </summary>
        /// <param name="sTable"></param>
        /// <param name="sCondition"></param>
        /// <returns></returns>
        public int GetDataCount(string sTable, string sCondition)
        {
            
            // Returns -1 on any failure. The (int) unboxing needs the provider to return Int32;
            // any other type ends in the catch.
            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = "SELECT COUNT(*) FROM " + sTable + " " + sCondition;

                m_dbconn.Open();
                return (int)m_cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                if (m_dbconn != null && m_dbconn.State != ConnectionState.Closed) { m_dbconn.Close(); } // 단일 스레드로 운영시
            }
        }

        public int GetNewUID(string sTable, string sColumn)
        {
            // For ids 1, 2 and 5 this gives 6. An empty table makes MAX, and so MAX+1, NULL, which
            // the DBNull check turns into 1. Any failure gives -1.
            string sQuery = "SELECT MAX(" + sColumn + ")+1 FROM " + sTable;

            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sQuery;

                m_dbconn.Open();
                Object resultObj = m_cmd.ExecuteScalar();
                if (resultObj is DBNull) { return 1; }
                return Convert.ToInt32(resultObj);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                return -1;
            }
            finally
            {
                if (m_dbconn != null && m_dbconn.State != ConnectionState.Closed) { m_dbconn.Close(); } // 단일 스레드로 운영시
            }
        }
        
        /// <summary>
        /// Convert.ToSingle narrows the sum to float. Any failure gives -1.
        /// </summary>
        public float GetSumData(string sTable, string sColumn, string sCondition)
        {

            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = "SELECT SUM(" + sColumn + ") FROM " + sTable + " " + sCondition;

                m_dbconn.Open();
                // 조건에 맞는 행이 없으면 SUM은 NULL이고, 그 합은 0이다
                Object resultObj = m_cmd.ExecuteScalar();
                if (resultObj is DBNull) { return 0f; }
                return Convert.ToSingle(resultObj);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                return -1f;
            }
            finally
            {
                if (m_dbconn != null && m_dbconn.State != ConnectionState.Closed) { m_dbconn.Close(); } // 단일 스레드로 운영시
            }
        }

        /// <summary>
        /// The affected-row count is dropped; errors are logged and rethrown.
        /// </summary>
        public void ExecuteNonQuery(string sQuery)
        {
            try
            {
                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sQuery;

                m_dbconn.Open();
                m_cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                throw;
            }
            finally
            {
                if (m_dbconn != null && m_dbconn.State != ConnectionState.Closed) { m_dbconn.Close(); } // 단일 스레드로 운영시
            }
        }

       
        /// <summary>
        /// 갱신 이벤트 발생시 호출
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        protected static void OnRowUpdated(object sender, System.Data.SqlClient.SqlRowUpdatedEventArgs e)
        {
            string sRowKeys = string.Empty;
            // Acts only when the adapter reports ErrorsOccurred for the batch.
            if (e.Status == UpdateStatus.ErrorsOccurred)
            {
                // The array is sized by e.RowCount, and CopyToRows fills it with the rows of the
                // batch.
                DataRow[] rows = new DataRow[e.RowCount];
                e.CopyToRows(rows);
                foreach (DataRow rw in rows)
                {
                    if (e.Row.HasErrors)
                    {
                        e.Row.ClearErrors();
                        // Returns e.Row to its last accepted values after its errors are cleared.
                        e.Row.RejectChanges();
                        // The value in column 0 is taken as the row key and appended, followed by
                        // ", ".
                        sRowKeys = sRowKeys + e.Row[0].ToString() + ", ";  // index 0에 있는 필드가 늘 key된다.
                    }
                    else { e.Row.AcceptChanges(); }
                }
                sRowKeys = sRowKeys + sRowKeys + " 행에서 적합하지 않은 값이 입력됐거나 충돌이 일어났습니다. 원본값으로 복구됐습니다.";

                // The message is only printed, not thrown, so the caller is not interrupted.
                System.Console.WriteLine(sRowKeys);
            }
        }


    }

}
