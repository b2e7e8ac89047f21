/*
 * Runs OLE DB queries where every call takes its own connection string and SQL text, opens a new
 * connection, runs one command and closes the connection in a finally block before returning. The
 * exception is ExecuteQuery, which returns a live reader and leaves closing to the caller. Results
 * come back as a reader, a scalar, a DataSet (whole or one page) or a DataTable.
 * CreateDBConnString builds a provider plus data source string that can be passed as sConn. All
 * methods write the one dbconn field, which holds the connection of the call in progress.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;

namespace fenriza.daolib.core
{
    public class OleBase
    {
        /// <summary>
        /// Replaced by every call; the finally blocks set it back to null, except in ExecuteQuery,
        /// where it keeps pointing at the connection the returned reader owns.
        /// </summary>
        private OleDbConnection dbconn;
        public OleBase() { }

        /// <summary>
        /// Query문을 실행시킨다.<br></br>
        /// 
        /// CommandType.Text으로 Command 객체를 생성하여 query문을 실행
        /// 반환되는 결과값이 없다
        /// 
        /// </summary>
        /// <param name="sQuery"></param>
       
        public void ExecuteNonQuery(string sConn, string sQuery)
        {
            try
            {
               
                dbconn = new OleDbConnection(sConn);
                OleDbCommand cmd = new OleDbCommand(sQuery, dbconn);
                dbconn.Open();
                
                cmd.ExecuteNonQuery();
            }
            catch
            {
                // A bare throw rethrows with the original stack trace; the finally block below
                // still runs first.
                throw;
            }
            finally
            {

                if (dbconn != null)
                {
                    // If Open threw, the state is still Closed and the close is skipped.
                    if (dbconn.State != ConnectionState.Closed) { dbconn.Close(); } // 단일 스레드로 운영시

                    dbconn = null;
                }
            }
        }

        /// <summary>
        /// The caller must close the returned reader; CommandBehavior.CloseConnection closes the
        /// connection along with it. There is no finally here because closing the connection would
        /// leave the returned reader unusable.
        /// </summary>
        public OleDbDataReader ExecuteQuery(string sConn, string sQuery)
        {
            try
            {
                dbconn = new OleDbConnection(sConn);
                OleDbCommand cmd = new OleDbCommand(sQuery, dbconn);

                dbconn.Open();
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                throw;
            }
        }

        public object ExecuteScalar(string sConn, string sQuery)
        {
            try
            {
                dbconn = new OleDbConnection(sConn);
                OleDbCommand cmd = new OleDbCommand(sQuery, dbconn);

                dbconn.Open();
                // Returns the first column of the first row; the value is read before the finally
                // block closes the connection.
                return cmd.ExecuteScalar();
            }
            catch
            {
                throw;
            }
            finally
            {
                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed) { dbconn.Close(); } // 단일 스레드로 운영시

                    dbconn = null;
                }
            }
        }

        /// <summary>
        /// Connection Pooling을 건 상황에서 사용한다.
        /// 한번의 연결로 query를 실행하고 결과를 넘겨받아 DataSet으로 생성.
        /// </summary>
        /// <param name="sQuery">실행시킬 Query문</param>
        /// <param name="sTable">테이블명</param>
        /// <returns></returns>

        public DataSet ExecuteQuerySet(string sConn, string sQuery, string sTable)
        {

            OleDbDataReader objResult = null;
            DataSet dsContainer = new DataSet();

            try
            {
                dbconn = new OleDbConnection(sConn);
                OleDbCommand cmd = new OleDbCommand(sQuery, dbconn);

                // Query execution and fill dataset
                dbconn.Open();
                objResult = cmd.ExecuteReader();
                // The one-element name array gives the first result table the name sTable;
                // OverwriteChanges sets both current and original row values to what was loaded.
                dsContainer.Load(objResult, LoadOption.OverwriteChanges, new string[] { sTable });

                // The DataSet is fully in memory, so the reader and connection can be closed after
                // this return value is taken.
                return dsContainer;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objResult != null)
                {
                    // Load may already have closed the reader once it was consumed, hence the
                    // IsClosed check.
                    if (!(objResult.IsClosed)) { objResult.Close(); }
                    objResult = null;
                }

                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed) { dbconn.Close(); } // 단일 스레드로 운영시

                    dbconn = null;

                }

            }

        }

        /// <summary>
        /// Paged variant: Fill skips nStartRecord rows (zero-based) and keeps up to nRecordCnt. For
        /// example, 20 and 10 keep rows 21 to 30; the skipped rows are still read and discarded on
        /// the client.
        /// </summary>
        public DataSet ExecuteQuerySet(string sConn, string sQuery, string sTable, int nStartRecord, int nRecordCnt)
        {

            OleDbCommand cmd = null;
            DataSet dsContainer = new DataSet();

            try
            {
                dbconn = new OleDbConnection(sConn);
                cmd = new OleDbCommand(sQuery, dbconn);      // 그 쿼리를 이용한 커맨드 객체를 만든다.

                OleDbDataAdapter objAdapter = new OleDbDataAdapter();
                objAdapter.SelectCommand = cmd;      // SelectCommand에 그 쿼리를 이용한 커맨드 객체를 바인딩 시킨다.

                // Fill would open a closed connection itself and close it again; it is opened
                // here, so the finally block does the closing.
                dbconn.Open();

                objAdapter.Fill(dsContainer, nStartRecord, nRecordCnt, sTable);// return result to DataSet

                return dsContainer;

            }
            catch
            {
                throw;
            }
            finally
            {
                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed) { dbconn.Close(); } // 단일 스레드로 운영시

                    dbconn = null;
                }
            }
        }


        /// <summary>
        /// Connection Pooling을 건 상황에서 사용한다.
        /// 한번의 연결로 query를 실행하고 결과를 넘겨받아 DataTable으로 생성.
        /// </summary>
        /// <param name="sQuery">실행시킬 Query문</param>
        

        public DataTable ExecuteQueryTable(string sConn, string sQuery)
        {
            
            OleDbDataReader objResult = null;
            DataTable dtContainer = new DataTable();

            try
            {
                dbconn = new OleDbConnection(sConn);
                OleDbCommand cmd = new OleDbCommand(sQuery, dbconn);

                // Query execution and fill dataset
                dbconn.Open();
                objResult = cmd.ExecuteReader();
                // Loads the reader's schema and rows into one table; unlike the DataSet overload,
                // the table keeps no name.
                dtContainer.Load(objResult);

                return dtContainer;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objResult != null)
                {
                    if (!(objResult.IsClosed)) { objResult.Close(); }
                    objResult = null;
                }

                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed) { dbconn.Close(); } // 단일 스레드로 운영시

                    dbconn = null;

                }

            }

        }

        /// <summary>
        /// Access DB Choice
        /// </summary>
        /// <param name="sDatasource"></param>
        /// <returns></returns>
        /// 
        public string CreateDBConnString(string sProvider, string sDatasource)
        {
            // Joins the two values without quoting. For example, provider "P" and source
            // "data.mdb" give "Provider=P;Data Source=data.mdb".
            StringBuilder sb = new StringBuilder(100);
            sb.Append("Provider=");
            sb.Append(sProvider);
            sb.Append(";Data Source="); 
            sb.Append(sDatasource);

            return sb.ToString();

        }

    }
}
