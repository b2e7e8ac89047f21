using System;
using System.Text;
using System.Timers;
using System.Data;
using System.Data.SqlClient;

namespace fenriza.daolib.core
{
    public class SqlGate : IDisposable
    {
        private delegate void TimerHandler(Object sender, ElapsedEventArgs e);  // EventHandler

        private static SqlGate m_instance = new SqlGate();

        private static SqlConnection m_dbconn = null;

        private static SqlCommand m_cmd = null;

        /// <summary>
        /// accessor: DB connection에 대해서 읽기 엑세스를 허용함
        /// </summary>
        public static SqlGate Instance {
            get { return m_instance; }
        }

        /// <summary>
        /// 인스턴스 초기화시킨 후,
        /// Dispose호출하여 Connection객체의 내용을 초기화시킨다.
        /// </summary>
        public static void ResetInstance()
        {
            m_instance.Dispose();
            m_instance = new SqlGate();
        }

        private SqlGate()
        {

        }

        /// <summary>
        /// accessor: DB connection에 대해서 읽기 엑세스를 허용함
        /// </summary>
        public SqlConnection DBConn
        {
            get { return m_dbconn; }
        }

        /// <summary>
        /// Open da server and database & Initial DB 
        /// </summary>
        /// <param name="sServer"></param>
        /// <param name="sDatabase"></param>
        public void Open(string sServer, string sDatabase, string sUserID, string sUserPwd) {

            Dispose();  // 중복 접속 방지

            try
            {
                // 값에 ; 나 = 가 있어도 값으로만 들어가도록 빌더가 따옴표 처리한다
                SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
                sb.DataSource = sServer;
                sb.InitialCatalog = sDatabase;
                sb.UserID = sUserID;
                sb.Password = sUserPwd;
              
               m_dbconn = new SqlConnection(sb.ToString());
               m_cmd = new SqlCommand();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public void Dispose()
        {
            if (m_dbconn != null)
            {
                if (m_dbconn.State == ConnectionState.Open) { m_dbconn.Close(); }
                m_dbconn.Dispose();
            }
        }

        /// <summary>
        /// 특정 Table에 대한 모든 Data를 로드한다.
        /// </summary>
        /// <param name="sTable">Table name</param>
        /// <param name="sColumns">Column name</param>
        /// <param name="sCondition">Where Condition</param>
        /// <returns>DataTable: Column data, Row data</returns>
        public DataTable ExecuteQueryTable(string sTable, string sColumns, string sCondition, int nPKColumnPos, string FKCode)
        {

            DataTable dt = new DataTable(sTable);
            SqlDataReader reader = null;

            try
            {
                #region SQL

                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = "SELECT " + sColumns + " FROM " + sTable + " " + sCondition;

                m_dbconn.Open();

                reader = m_cmd.ExecuteReader();  // 데이타 리더 형식을 받음
                #endregion

                for (int i = 0; i < reader.FieldCount; i++)
                {
                    DataColumn dataColumn = new DataColumn();
                    dataColumn.ColumnName = reader.GetName(i);
                    dataColumn.DataType = reader.GetFieldType(i); 

                    //---------------------------------------
                    if (i < nPKColumnPos) {
                        dataColumn.DefaultValue = FKCode;
                        dataColumn.AllowDBNull = false;
                        dataColumn.ReadOnly = true;
                    } else if (i == nPKColumnPos) {
                        dataColumn.Unique = true;
                        dataColumn.AllowDBNull = false;
                        dataColumn.ReadOnly = false;
                    }

                    // FK 컬럼(i < nPKColumnPos)은 위에서 준 FKCode를 디폴트로 유지한다
                    if (i >= nPKColumnPos && (dataColumn.DataType == Type.GetType("System.Single") || dataColumn.DataType == Type.GetType("System.Int32"))) {  // 실수/정수
                        dataColumn.DefaultValue = 0;
                        
                    } else if (i >= nPKColumnPos && dataColumn.DataType == Type.GetType("System.DateTime")) { // 날짜
	                    dataColumn.DefaultValue = DateTime.Now.ToShortDateString();
                        
                    }  // (string)은 디폴트값 없음
                    //---------------------------------------
                    
                    dt.Columns.Add(dataColumn);
                }

                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    dt.Rows.Add(values);  // 한 행을 통채로 추가
                }

                dt.AcceptChanges();  // readonly만듬 readonly모드 풀려서 하는 듯

                return dt;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                return null;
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
                    if (m_dbconn.State != ConnectionState.Closed) { m_dbconn.Close(); } // 단일 스레드로 운영시
                }
            }


        }


        /// <summary>
        /// 로컬에 수정된 데이타셋을 데이타베이스에 영구저장시킨다.
        /// UpdateCommand = ? 을 통한 질의가 DB에게 전달되며 질의의 경우 DataRow단위로 이뤄진다.?
        /// Disconnected상태에서는 자동으로 Update문을 생성시키지 못한다. 
        /// 데이타베이스와 데이타의 리딩로직을 정확히 판단한 후 업데이트를 실행하여 영향을 미치는 
        /// 로우 변수 값을 리턴.
        /// </summary>
        /// <param name="sTable">Table name</param>
        /// <param name="sColumns">SQL column name</param>
        /// <param name="sCondition">SQL condition</param>
        /// <param name="Row">DataRow</param>
        public void SaveDataRow(string sTable, string sColumns, string sCondition, DataRow row)
        {
            StringBuilder sb = new StringBuilder(100);
            sb.Append("SELECT "); sb.Append(sColumns); sb.Append(" FROM ");
            sb.Append(sTable); sb.Append(" "); sb.Append(sCondition);

            try
            {
                #region SQL

                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sb.ToString();
                
                m_dbconn.Open();

                SqlDataAdapter adapter = new SqlDataAdapter();
                adapter.SelectCommand = m_cmd;
  
                SqlCommandBuilder cmdBuilder = new SqlCommandBuilder(adapter);     // 그에 상응하는 커맨드 빌더를 만든다.
                cmdBuilder.ConflictOption = ConflictOption.OverwriteChanges;  // ConflictOption이라는 CommandBuilder의 프로퍼티는 업데이트 행위 도중 충돌이 일어났을 경우 작동될 버퍼?자동적용되도록 한다.

                adapter.Update(new DataRow[] { row });  // 변경사항만 Update한다.
                #endregion 


                if (row.RowState != DataRowState.Detached)
                {
                    row.AcceptChanges(); //data를 Clean시키며 RowState만 변경, DetachedRow로 변화
                }
            }
            catch (Exception ex)
            {
                if (row.RowState != DataRowState.Detached) { row.RejectChanges(); }
                System.Console.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
                throw;
            }
            finally
            {
                if (m_dbconn.State != ConnectionState.Closed) { m_dbconn.Close(); } // 단일 스레드로 운영시
            }
        }


        public void SaveData(string sTable, string sColumns, string sCondition, DataTable dtData)
        {
            StringBuilder sb = new StringBuilder(100);
            sb.Append("SELECT "); sb.Append(sColumns); sb.Append(" FROM "); 
            sb.Append(sTable); sb.Append(" "); sb.Append(sCondition);

            try
            {
                #region SQL

                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sb.ToString();

                m_dbconn.Open();

                //>>>>>> query를 transaction처리하기 위한 부분
                SqlTransaction transaction = m_dbconn.BeginTransaction(IsolationLevel.ReadCommitted);  // 트랜잭션 생성: 데이타 읽기시 읽고있는 데이터는 잠그지 않음
                m_cmd.Transaction = transaction;

                SqlDataAdapter sqlAdapter = new SqlDataAdapter();
                sqlAdapter.SelectCommand = m_cmd;

                SqlCommandBuilder sqlCmdBuilder = new SqlCommandBuilder(sqlAdapter);     // 그에 상응하는 커맨드 빌더를 만든다.
                sqlCmdBuilder.ConflictOption = ConflictOption.OverwriteChanges;  // ConflictOption은 충돌이 일어났을 경우 버퍼가 작동되도록 한다. : 중재 

                // 3. Transaction Commit
                try
                {
                    // Deleted row : delete 
                    DataTable dtDeleted = dtData.GetChanges(DataRowState.Deleted);
                    if (dtDeleted != null) { sqlAdapter.Update(dtDeleted); }

                    // Modified rows : update
                    DataTable dtModified = dtData.GetChanges(DataRowState.Modified);
                    if (dtModified != null) { sqlAdapter.Update(dtModified); }

                    // New rows : insert
                    DataTable dtAdded = dtData.GetChanges(DataRowState.Added);
                    if (dtAdded != null) { sqlAdapter.Update(dtAdded); }

                    transaction.Commit();

                    dtData.AcceptChanges(); // External 툴을 이용한 시트 그리드 영역

                }
                catch
                {
                    if (transaction != null) { transaction.Rollback(); }
                    dtData.RejectChanges();
                    throw;
                }
                #endregion
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message+ "\r\n" + ex.StackTrace);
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

            try
            {
                #region SQL

                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = "SELECT COUNT(*) FROM " + sTable + " " + sCondition;

                m_dbconn.Open();
                return (int)m_cmd.ExecuteScalar();
                #endregion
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
            string sQuery = "SELECT MAX(" + sColumn + ")+1 FROM " + sTable;

            try
            {
                #region SQL

                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sQuery;

                m_dbconn.Open();
                Object resultObj = m_cmd.ExecuteScalar();
                #endregion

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
        /// Non query method in SqlClient
        /// </summary>
        /// <param name="sQuery"></param>
        public void ExecuteNonQuery(string sQuery)
        {
            try
            {
                #region SQL

                m_cmd.Connection = m_dbconn;
                m_cmd.CommandType = CommandType.Text;
                m_cmd.CommandText = sQuery;

                m_dbconn.Open();
                m_cmd.ExecuteNonQuery();
                #endregion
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
        /// 데이타 갱신중 에러가 발생했을때 호출됨.
        /// Update되고 있는 도중 충돌이 발생하는 경우, 
        /// out source 업데이트 작업의 경우 비동기 방식으로 사용
        /// </summary>
        /// 
        protected static void OnRowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {
            string sRowKeys = string.Empty;
            if (e.Status == UpdateStatus.ErrorsOccurred)
            {
                DataRow[] rows = new DataRow[e.RowCount];
                e.CopyToRows(rows);
                foreach (DataRow rw in rows)
                {
                    if (rw.HasErrors)
                    {
                        rw.ClearErrors();
                        rw.RejectChanges();
                        sRowKeys = sRowKeys + rw[0].ToString() + ", ";  // index 0에 있는 필드가 늘 key된다.
                    } else { rw.AcceptChanges(); }
                }
                sRowKeys = sRowKeys + sRowKeys + " 행에서 적합하지 않은 값이 입력됐거나 충돌이 일어났습니다. 원본값으로 복구됐습니다.";
                
                System.Console.WriteLine(sRowKeys);
            }
        }



    }

}
