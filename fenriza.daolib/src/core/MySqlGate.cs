/*
 * Keeps one process-wide MySqlConnection and one reusable MySqlCommand behind a shared instance;
 * Open must run first to create both. Each data method points the command at the connection and
 * sets its text, usually a SELECT built by concatenating the column, table and condition
 * arguments. It then opens the connection, runs the command and closes the connection again in
 * finally, so the same connection object is reused across calls. Read helpers return null or -1 on
 * any exception, while the write helpers and ExecuteNonQuery rethrow. SaveData sends deletions,
 * then modifications, then additions inside one ReadCommitted transaction.
 */
using System;
using System.Web;
using System.IO.IsolatedStorage;
using System.Text;
using System.Data;
using System.Data.SQLite;
using MySql;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace fenriza.daolib.core
{
	public class MySqlGate : IDisposable
	{
        /// <summary>
        /// Singleton үүсгэж байна
        /// </summary>
        static MySqlGate m_instance = new MySqlGate();
        /// <summary>
        /// The instance is created once in the static field and shared by every caller in the
        /// process.
        /// </summary>
        public static MySqlGate Instance
        {
            get{return m_instance;}
        }
        /// <summary>
        /// Disposes the current connection and then swaps in a new, unopened instance. Any
        /// reference to Instance taken before this call still points at the disposed object.
        /// </summary>
        public static void ResetInstance()
        {
            m_instance.Dispose();
            m_instance = new MySqlGate();
        }        	

		/// <summary>
		/// Created by Open. Each method opens it and closes it again in finally, so between calls
		/// it sits closed but is not disposed.
		/// </summary>
		private MySqlConnection		m_dbconn;       
        /// <summary>
        /// A single command shared by every method; each call overwrites its Connection,
        /// CommandType and CommandText before running it.
        /// </summary>
        private MySqlCommand		m_cmd;	       			

        private MySqlGate(){ }

		/// <summary>
		/// The setter replaces the connection without closing the previous one. m_cmd picks up the
		/// new connection on the next method call.
		/// </summary>
		public MySqlConnection DBConn
		{
			get{return this.m_dbconn;}
			set{this.m_dbconn = value;}
		}

		/// <summary>
		/// Disposing first releases any connection from an earlier Open. The connection string has
		/// the same format that MySqlBase builds, and the new command is left without text until a
		/// method sets it.
		/// </summary>
		public void Open(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd)
		{
            this.Dispose();

            StringBuilder sbNet = new StringBuilder(100);
            sbNet.Append("SERVER=");
            sbNet.Append(sServer);
            sbNet.Append(";PORT=");
            sbNet.Append(sPort);
            sbNet.Append(";DATABASE=");
            sbNet.Append(sDatabase);
            sbNet.Append(";UID=");
            sbNet.Append(sUserID);
            sbNet.Append(";PASSWORD=");
            sbNet.Append(sUserPwd);
            sbNet.Append(";");

            m_dbconn = new MySqlConnection(sbNet.ToString());
			
            m_cmd = new MySqlCommand();
		}

		/// <summary>
		/// The fields are not reset to null, so after Dispose m_dbconn still refers to the disposed
		/// connection until Open replaces it.
		/// </summary>
		public void Dispose()
		{
			if(this.m_dbconn != null)
			{
                if (m_dbconn.State == ConnectionState.Open)
                {
                    m_dbconn.Close();
                }

				this.m_dbconn.Dispose();
			}
		}

		/// <summary>
		/// sCondition is appended after a single space, so it must supply its own WHERE or ORDER BY
		/// keyword. An empty condition just leaves a trailing space.
		/// </summary>
		public DataTable ExecuteQueryTable(string sTable, string sColumns, string sCondition, int nPKColumnPos, string FKCode)
		{
			DataTable dtData=new DataTable(sTable);
			MySqlDataReader reader=null;
			
			StringBuilder sbQuery=new StringBuilder(100);
			sbQuery.Append("SELECT ");
			sbQuery.Append(sColumns);
			sbQuery.Append(" FROM ");
			sbQuery.Append(sTable);
			sbQuery.Append(" ");
			sbQuery.Append(sCondition);

			try
			{				
				this.m_cmd.Connection=this.m_dbconn;
                this.m_cmd.CommandType=CommandType.Text;
                this.m_cmd.CommandText=sbQuery.ToString();
				this.m_dbconn.Open();
	
				reader=this.m_cmd.ExecuteReader();
															
				// The schema is built by hand from the reader, with nPKColumnPos deciding each
				// column's role. For example, with nPKColumnPos = 1, column 0 becomes a read-only,
				// non-null column whose default for new rows is FKCode, and column 1 becomes a
				// unique, non-null key.
				for(int i=0; i < reader.FieldCount; i++)
				{
					DataColumn dc=new DataColumn();
					dc.ColumnName=reader.GetName(i);
					dc.DataType=reader.GetFieldType(i);

					if ( i<nPKColumnPos )
					{
						dc.DefaultValue=FKCode;
						dc.AllowDBNull=false;
						dc.ReadOnly=true;
					}
					else if ( i==nPKColumnPos )
					{
						dc.Unique=true;
						dc.AllowDBNull=false;
						dc.ReadOnly=false;
					}

					// Only columns from the key position onward get these defaults: 0 for float or
					// int columns, and today's short date string for DateTime columns.
					if ( i>=nPKColumnPos && (dc.DataType==Type.GetType("System.Single") ||
						dc.DataType==Type.GetType("System.Int32")) )
					{
						dc.DefaultValue=0;
					}
					else if ( i>=nPKColumnPos && dc.DataType==Type.GetType("System.DateTime") )
					{
						dc.DefaultValue=DateTime.Now.ToShortDateString();
					}
					dtData.Columns.Add(dc);
				}

				// GetValues fills the array in the reader's column order, which matches the order
				// in which the columns were added above.
				while(reader.Read())
				{
					object[] values=new object[reader.FieldCount];
					reader.GetValues(values);
					dtData.Rows.Add(values);
				}
				// Marks every loaded row as Unchanged, so later edits show up as Modified, Added
				// or Deleted when passed to SaveData or SaveDataRow.
				dtData.AcceptChanges();
				return dtData;
			}
            catch (Exception e)
			{				
				// Any failure, including a closed or missing connection, yields null instead of an
				// exception, so callers must check for null.
				return null;				
			}
            finally
            {				
                if(reader != null)
				{
					if(!reader.IsClosed)
						reader.Close();
					reader=null;
				}

                if (this.m_dbconn != null && this.m_dbconn.State != ConnectionState.Closed)
				{
					this.m_dbconn.Close();
				}
			}
		}

		/// <summary>
		/// The same SELECT is given to MySqlCommandBuilder, which derives the INSERT, UPDATE and
		/// DELETE statements from it. The selected columns therefore need to include a primary key
		/// or unique column.
		/// </summary>
		public void SaveDataRow(string sTable, string sColumns, string sCondition, DataRow row)
		{
			StringBuilder sbCommand=new StringBuilder(100);
			sbCommand.Append("SELECT ");
			sbCommand.Append(sColumns);
			sbCommand.Append(" FROM ");
			sbCommand.Append(sTable);
			sbCommand.Append(" ");
			sbCommand.Append(sCondition);
								
			try
			{				
				this.m_cmd.Connection=this.m_dbconn;
                this.m_cmd.CommandType = CommandType.Text;
                this.m_cmd.CommandText = sbCommand.ToString();
				this.m_dbconn.Open();
				
				MySqlDataAdapter daData=new MySqlDataAdapter();							
				daData.SelectCommand=this.m_cmd;

                MySqlCommandBuilder bld=new MySqlCommandBuilder(daData);
                // OverwriteChanges makes the generated UPDATE and DELETE statements match rows by
                // key only, not by comparing every original value.
                bld.ConflictOption=ConflictOption.OverwriteChanges;

				// Only this one row is sent; its RowState decides which generated statement runs.
				daData.Update(new DataRow[] { row });				
				
				// A Detached row has no pending state to accept or reject, so it is skipped.
				if(row.RowState != DataRowState.Detached)
				{					
					row.AcceptChanges();											
				}				                		
			}
			catch(MySqlException sqlE)
			{                
				// Returns the row to its original values before the exception reaches the caller.
				if(row.RowState != DataRowState.Detached)
				{
					row.RejectChanges();					
				}				                
				throw;
			}
			catch(Exception e)
			{                
                if(row.RowState != DataRowState.Detached)
				{
					row.RejectChanges();					
				}				                
				throw;
			}
            finally
            {
                if(m_dbconn.State != ConnectionState.Closed)
				{
					m_dbconn.Close();
				}
			}
		}

		/// <summary>
		/// Хүснэгтийн өөрчлөлтүүдийг нэг transaction-аар хадгална.
		/// </summary>
		/// <param name="sTable">Хүссэн хүснэгтэд</param>
		/// <param name="sColumns">Хүссэн баганадаа SELECT хийнэ</param>
		/// <param name="sCondition">Нөхцөл байгаа бол оруулна</param>
		/// <param name="dtData">Нийт өгөгдлийг бүхэлд нь ADD хийх DataTable</param>		
		public void SaveData(string sTable, string sColumns, string sCondition, DataTable dtData)
		{
			StringBuilder sbCommand=new StringBuilder(100);
			sbCommand.Append("SELECT ");
			sbCommand.Append(sColumns);
			sbCommand.Append(" FROM ");
			sbCommand.Append(sTable);
			sbCommand.Append(" ");
			sbCommand.Append(sCondition);
								
			try
			{				
				this.m_cmd.Connection=this.m_dbconn;
                this.m_cmd.CommandType = CommandType.Text;
                this.m_cmd.CommandText = sbCommand.ToString();
				this.m_dbconn.Open();
				
				MySqlTransaction trans=this.m_dbconn.BeginTransaction(IsolationLevel.ReadCommitted);
				this.m_cmd.Transaction=trans;

				MySqlDataAdapter daData=new MySqlDataAdapter();
				daData.SelectCommand=this.m_cmd;

                MySqlCommandBuilder bld=new MySqlCommandBuilder(daData);
                bld.ConflictOption=ConflictOption.OverwriteChanges;

				try
				{
					//row устгах
					DataTable dataDeleted = dtData.GetChanges(DataRowState.Deleted);
					// GetChanges returns copies, so Update changes the states of the copies only;
					// dtData itself is settled afterwards by AcceptChanges or RejectChanges.
					// Deletions go first, so an added row can reuse the key of a deleted row
					// without a unique-key conflict.
					if(dataDeleted != null)
					{
						daData.Update(dataDeleted);
					}
					//row Modify хийх
					DataTable dataModified = dtData.GetChanges(DataRowState.Modified);
					if(dataModified != null)
					{
						daData.Update(dataModified);						
					}
					//row Add хийх
					DataTable dataAdded = dtData.GetChanges(DataRowState.Added);
					if(dataAdded != null)
					{
						daData.Update(dataAdded);
					}

					// Commit runs before AcceptChanges, so if the commit throws, dtData still
					// holds its pending changes and the catch reverts them.
					trans.Commit();
					dtData.AcceptChanges();
				}
				catch
				{
					if(trans != null)
					{
						trans.Rollback();
					}
					// Reverts every pending edit in dtData, including edits whose statements had
					// already run before the failure and were undone by the rollback.
					dtData.RejectChanges();

					throw;
				}
			}
			catch(Exception e)
			{				
				throw;
			}
            finally
            {
                if(m_dbconn.State != ConnectionState.Closed)
				{
					m_dbconn.Close();
				}
			}		
		}

		/// <summary>
		/// Хүснэгтийн нийт мөр тоо-г буцаана.
		/// </summary>
		/// <param name="sTable">Хүснэгт</param>
		/// <param name="sCondition">Нөхцөл байгаа бол</param>
		/// <returns>Нийт мөрийн тоо</returns>
        public int GetDataCount(string sTable, string sCondition)
		{
            // Returns -1 on any error, so a failed count can be told apart from a real count of 0.
            int nCount=0;
			try
			{				
				this.m_cmd.Connection=this.m_dbconn;
                this.m_cmd.CommandType=CommandType.Text;
                this.m_cmd.CommandText = "SELECT COUNT(*) FROM " + sTable + " " + sCondition;
				this.m_dbconn.Open();
						
				nCount=System.Convert.ToInt32(m_cmd.ExecuteScalar());
								
				return nCount;
			}
            catch (Exception e)
			{				                
				return -1;                
			}
            finally
            {
                if (this.m_dbconn != null && this.m_dbconn.State != ConnectionState.Closed)
				{
					this.m_dbconn.Close();
				}
			}
		}

        /// <summary>
        /// Өгөгдсөн хүснэгтээс дугаарлалт буцаана.
        /// </summary>
        /// <param name="sTable">Хүснэгт</param>
        /// <param name="sColumn">Багана</param>
        /// <returns>Дараагийн дугаар</returns>
        public int GetNewUID(string sTable, string sColumn)
        {
            int nUID = 0;
            // For example, if the largest value is 41 this returns 42. On an empty table MAX gives
            // NULL, NULL+1 stays NULL and comes back as DBNull, which is mapped to 1.
            String query = "SELECT MAX("+sColumn+")+1 FROM "+sTable;
            try
            {
                this.m_cmd.Connection = this.m_dbconn;
                this.m_cmd.CommandType = CommandType.Text;
                this.m_cmd.CommandText = query;
                this.m_dbconn.Open();

                Object oIndex = m_cmd.ExecuteScalar();
                if (oIndex is DBNull)
                {
                    return 1;
                }
                else
                {
                    nUID = System.Convert.ToInt32(oIndex);
                }

                return nUID;
            }
            catch (Exception e)
            {                
                return -1;                
            }
            finally
            {
                if (this.m_dbconn != null && this.m_dbconn.State != ConnectionState.Closed)
                {
                    this.m_dbconn.Close();
                }
            }
        }        

        /// <summary>
        /// Өгөгдсөн хүснэгтийн өгөгдлийн нийлбэр
        /// </summary>
        /// <param name="sTable">Хүснэгт</param>
        /// <param name="sCondition">Нөхцөл байгаа бол</param>
        /// <param name="sColumn">Багана байгаа бол</param>
        /// <returns>Өгөгдлийн дүн</returns>
        public float GetSumData(string sTable, string sColumn, string sCondition)
        {
            float fSum = 0;
            try
            {
                this.m_cmd.Connection = this.m_dbconn;
                this.m_cmd.CommandType = CommandType.Text;
                this.m_cmd.CommandText = "SELECT SUM(" + sColumn + ") FROM " + sTable + " " + sCondition;
                this.m_dbconn.Open();

                Object oSum = m_cmd.ExecuteScalar();
                // SUM over no matching rows gives NULL, which is mapped to 0. Any exception
                // returns -1 instead.
                fSum = oSum is DBNull ? 0 : System.Convert.ToSingle(oSum);

                return fSum;
            }
            catch (Exception e)
            {                
                return -1;                
            }
            finally
            {
                if (this.m_dbconn != null && this.m_dbconn.State != ConnectionState.Closed)
                {
                    this.m_dbconn.Close();
                }
            }
        }

        /// <summary>
        /// Unlike the read helpers, errors are rethrown rather than turned into a return value.
        /// </summary>
        public void ExecuteNonQuery(String sQuery)
        {            
            try
            {                
                this.m_cmd.Connection = this.m_dbconn;
                this.m_cmd.CommandType = CommandType.Text;
                this.m_cmd.CommandText = sQuery;
                this.m_dbconn.Open();
                m_cmd.ExecuteNonQuery();                
            }
            catch (Exception e)
            {                
                throw;
            }
            finally
            {
                if (this.m_dbconn != null && this.m_dbconn.State != ConnectionState.Closed)
                {
                    this.m_dbconn.Close();
                }
            }
        }

		/// <summary>
		/// Handles an adapter's RowUpdated event. When the batch reports errors, each row with
		/// errors has its errors cleared and its changes rejected, and its first column is appended
		/// to sErrorPK as "a, b, ". Rows without errors are accepted.
		/// </summary>
		protected static void OnRowUpdated(object sender, MySqlRowUpdatedEventArgs e)
		{
			string sErrorPK=string.Empty;
				
			if(e.Status == UpdateStatus.ErrorsOccurred)
			{		
				// e.RowCount sizes the array to the rows in this update batch, which CopyToRows
				// then fills.
				DataRow[] rows=new DataRow[e.RowCount];
				e.CopyToRows(rows);

				foreach(DataRow row in rows)
				{
					if(row.HasErrors)
					{
						row.ClearErrors();
						row.RejectChanges();
						sErrorPK+=row[0].ToString() + ", ";
					}
					else
					{
						row.AcceptChanges();
					}
				}				
			}			
		}		
	}
}
