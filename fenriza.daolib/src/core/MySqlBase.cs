/*
 * Runs MySQL statements and queries from a stored connection string, opening a new connection for
 * each call. The string is set through DBConnString or SetDBConnString; CreateDBConnString builds
 * the same text but only returns it. Each Execute method creates a MySqlConnection, stores it in
 * dbconn, opens it and runs the command. Most of them then close the connection and set dbconn
 * back to null in a finally block, whether the command succeeded or threw. ExecuteQuery is the one
 * that leaves its connection open: the connection is bound to the returned reader and closes when
 * the caller closes that reader.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace fenriza.daolib.core
{       
	public class MySqlBase
	{
		/// <summary>
		/// Every Execute method builds its connection from this string, so it must be set before
		/// any of them is called.
		/// </summary>
		string dbconnstring;
		/// <summary>
		/// Holds only the connection of the current or latest call. After ExecuteQuery it still
		/// refers to the connection owned by the returned reader; every other Execute method resets
		/// it to null.
		/// </summary>
		MySqlConnection dbconn;

		public string DBConnString
		{
			get{ return dbconnstring;}
			set{ dbconnstring=value;}
		}

		public MySqlConnection DBConn
		{
            get { return dbconn; }
		}

        /// <summary>
        /// After most calls dbconn is already null, so this has an effect mainly after
        /// ExecuteQuery. Closing that connection also makes the reader unusable.
        /// </summary>
        public void Close()
        {
            if(dbconn != null)
                dbconn.Close();
        }

		public MySqlBase()
		{
		}

		/// <summary>
		/// Each part ends in a semicolon. For example, ("db","3306","shop","u","p") stores
		/// "SERVER=db;PORT=3306;DATABASE=shop;UID=u;PASSWORD=p;".
		/// </summary>
		public void SetDBConnString(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd)
		{
			dbconnstring="SERVER=" + sServer + ";" +
							"PORT=" + sPort + ";" +
							"DATABASE=" + sDatabase + ";" +
							"UID=" + sUserID + ";" +
							"PASSWORD=" + sUserPwd + ";";
		}

		/// <summary>
		/// Produces exactly the text SetDBConnString would store, but leaves dbconnstring
		/// unchanged.
		/// </summary>
		public string CreateDBConnString(string sServer, string sPort, string sDatabase, string sUserID, string sUserPwd)
		{
			StringBuilder sbNet=new StringBuilder(100);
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

			return sbNet.ToString();
		}        

	    /// <summary>
	    /// The catch rethrows the original exception unchanged, so callers still see it. The
	    /// finally block closes the connection on both the success and the failure path.
	    /// </summary>
	    public void ExecuteNonQuery(string sQuery)
	    {			
            try
            {
                dbconn = new MySqlConnection(dbconnstring);
                MySqlCommand cmd = new MySqlCommand(sQuery, dbconn);

                dbconn.Open();
                cmd.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
            finally
            {
                if(dbconn != null)
                {
                    if(dbconn.State != ConnectionState.Closed)
                        dbconn.Close();
                    dbconn = null;
                }
            }			            
		}

        /// <summary>
        /// The caller's command has its Connection replaced by a new one. After this returns, the
        /// command still points at that connection, which is now closed.
        /// </summary>
        public void ExecuteNonQuery(MySqlCommand cmd)
        {						
            try
            {
                dbconn = new MySqlConnection(dbconnstring);
                cmd.Connection = dbconn;
                dbconn.Open();
                cmd.ExecuteNonQuery();                
            }
            catch
            {
                throw;
            }
            finally
            {
                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed)
                        dbconn.Close();
                    dbconn = null;
                }
            }            
        }

        /// <summary>
        /// There is no finally block here. CommandBehavior.CloseConnection ties the connection's
        /// lifetime to the reader, so the caller must close or dispose the reader to release it.
        /// </summary>
        public MySqlDataReader ExecuteQuery(string sQuery)
        {
            try
            {
                dbconn = new MySqlConnection(dbconnstring);
                MySqlCommand cmd = new MySqlCommand(sQuery, dbconn);

                dbconn.Open();
                //do not close the connection. it is closed when the calling application closes the reader
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the first column of the first row of the result. The finally block runs only
        /// after that value has been read.
        /// </summary>
        public Object ExecuteScalar(string sQuery)
        {
            try
            {
                dbconn = new MySqlConnection(dbconnstring);
                MySqlCommand cmd = new MySqlCommand(sQuery, dbconn);
                dbconn.Open();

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
                    if (dbconn.State != ConnectionState.Closed)
                        dbconn.Close();
                    dbconn = null;
                }
            }        
        } 

        /// <summary>
        /// Same flow as the string overload, but the caller's command keeps a reference to the
        /// closed connection afterwards.
        /// </summary>
        public Object ExecuteScalar(MySqlCommand cmd)
        {
            try
            {
                dbconn = new MySqlConnection(dbconnstring);
                cmd.Connection = dbconn;
                dbconn.Open();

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
                    if (dbconn.State != ConnectionState.Closed)
                        dbconn.Close();
                    dbconn = null;
                }
            }
        }        

		/// <summary>
		/// DataSet.Load puts every row into a table named sTable and infers its columns from the
		/// reader's schema. OverwriteChanges only matters if a table of that name already has rows,
		/// which a fresh DataSet never does.
		/// </summary>
		public DataSet ExecuteQuerySet(string sQuery, string sTable)
		{
			MySqlDataReader dr=null;
			DataSet ds=new DataSet();

			try
			{
                dbconn = new MySqlConnection(dbconnstring);
                MySqlCommand cmd = new MySqlCommand(sQuery, dbconn);

                dbconn.Open();
                dr = cmd.ExecuteReader();
                ds.Load(dr, LoadOption.OverwriteChanges, sTable);

				return ds;
			}
			catch
			{
				throw;
			}
            finally
            {
                // The reader is closed before its connection, which is the order ADO.NET expects.
                if(dr != null)
                {
                    if(!dr.IsClosed)
                        dr.Close();
                    dr=null;
                }

                if(dbconn != null)
                {
                    if(dbconn.State != ConnectionState.Closed)
                        dbconn.Close();
                    dbconn = null;
                }
            }	
        }

		/// <summary>
		/// The adapter skips nStartRecord rows and keeps at most nRecordCnt. For example, (20, 10)
		/// keeps rows 21–30 of the result. The query itself is not limited, so the skipped rows are
		/// still read from the server.
		/// </summary>
		public DataSet ExecuteQuerySet(string sQuery, string sTable, int nStartRecord,int nRecordCnt)
		{			
            MySqlCommand cmd = null;
			DataSet ds=new DataSet();

			try
            {
                dbconn = new MySqlConnection(dbconnstring);
                cmd = new MySqlCommand(sQuery, dbconn);
                dbconn.Open();

                MySqlDataAdapter da = new MySqlDataAdapter();
                da.SelectCommand = cmd;

                da.Fill(ds, nStartRecord, nRecordCnt, sTable);
                return ds;
			}
			catch
			{
				throw;
			}
			finally
			{
				if(dbconn!=null)
				{	
                    if (dbconn.State != ConnectionState.Closed)
						dbconn.Close();
						dbconn=null;
				}
			}
		}
			
        /// <summary>
        /// DataTable.Load builds the columns from the reader's schema; the finally block then
        /// releases the reader and the connection in that order.
        /// </summary>
        public DataTable ExecuteQueryTable(string sQuery)
        {
            MySqlDataReader dr = null;
            DataTable dt = new DataTable();

            try
            {    
                dbconn=new MySqlConnection(dbconnstring);
                MySqlCommand cmd=new MySqlCommand(sQuery, dbconn);

                dbconn.Open();
                dr=cmd.ExecuteReader();
                dt.Load(dr);
                return dt;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr = null;
                }

                if (dbconn != null)
                {
                    if (dbconn.State != ConnectionState.Closed)
                        dbconn.Close();
                    dbconn = null;
                }
            }	
        }			
	}
}
