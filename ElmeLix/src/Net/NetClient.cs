/*
 * Keeps one TCP session to the login server, authenticates over it and tracks the user's remaining
 * time credit. Connect opens the socket with a five-second limit, starts the receive loop and
 * sends a login frame. On a timeout or socket error it fetches a server address through
 * GetServerIP2 and tries once more through Connect2. ReadCall passes each received buffer to
 * ProcData, which fills the user fields and raises connectedEvent on a successful login, or closes
 * the session and raises disconnectedEvent on failure. After connecting, a timer sends a periodic
 * check frame and updates the coin display on the parent form, which all three event handlers cast
 * to FrmMain.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.GUI;
using ElmeLix.Common;
using ElmeLix.Apps;
using ElmeLix.Data;

namespace ElmeLix.Net
{
    public class NetClient : IDisposable
    {
        private static NetClient m_instance = null;
        /// <summary>
        /// Set only by ConnectCallback, once an asynchronous connect has completed.
        /// </summary>
        public static ManualResetEvent eventConn = new ManualResetEvent(false);
        private Socket m_sockClient = null;

        public string UserIP;
        public string UserName;
        public string UserID;
        public string UserPwd;
        public string UserDB;
        public DateTime UserLoginTime;
        public int UserCoin;
        public byte UserLevel;

        private string m_strSendProjName = null;	
		private string m_strSendFileName = null;

        public static NetClient Instance
        {
            get
            {
                if (m_instance == null)
                    m_instance = new NetClient();
                return m_instance;
            }
        }

        public static void ResetInstance()
        {
            m_instance = null;
        }
		
		//외부에서 쓸 수 있도록 퍼블릭으로 선언됨, 데이터베이스 연결시 Main폼 텍스트 바꾸는 것을 위해서..
        public Form m_parent = null;

        /// <summary>
        /// A single receive buffer shared by every read. ReadCall clears it between messages.
        /// </summary>
        byte[] m_byRecv = new byte[1024];
        System.Timers.Timer m_tickCheckTimeOut = null;

		//Constructor
        public NetClient()
        {
            // The instance subscribes its own handlers, so every event is forwarded to the parent
            // form. SetParent must have been given a FrmMain before any event fires.
            connectedEvent += new ConnectedHandler(OnConnected);
            disconnectedEvent += new DisconnectedHandler(OnDisconnected);
            exceptionEvent += new ExceptionHandler(OnException);
        }

        public void SetParent(Form parent)
        {
            m_parent = parent;
        }

        public event ConnectedHandler connectedEvent;
        public event DisconnectedHandler disconnectedEvent;
        public event ExceptionHandler exceptionEvent;

        public bool IsConnected
        {
            get 
            {
                if (m_sockClient != null)
                    return m_sockClient.Connected;
                else
                    return false;                
            }
        }

        public string SendProjName
        {
            get
            {
                return m_strSendProjName;
            }
            set
            {
                m_strSendProjName = value;
            }
        }
		public string SendFileName
		{
			get
			{
				return m_strSendFileName;
			}
			set
			{
				m_strSendFileName = value;
			}
		}

        /// <summary>
        /// The timer is stopped first so no tick writes to a socket that is being closed. Each step
        /// checks for null, so repeated calls do no harm.
        /// </summary>
        public void Dispose()
        {
            StopOnTickCheckTimeOut();			
			
            if (m_sockClient != null)
            { 
                m_sockClient.Close();
                m_sockClient = null;
            }
            if (m_tickCheckTimeOut != null)
            {
                m_tickCheckTimeOut.Stop();
                m_tickCheckTimeOut = null;
            }
        }

        public void StartRead()
        {
            try
            {
                // The socket itself is passed as state so ReadCall can tell whether it is still
                // the current one.
                m_sockClient.BeginReceive(m_byRecv, 0, m_byRecv.Length, SocketFlags.None,
                         new AsyncCallback(ReadCall), m_sockClient);   
            }
            catch (Exception exc)
            {
                Dispose();
                if (disconnectedEvent != null)
                {
                    NetEventArgs args = new NetEventArgs(exc.Message, "서버와의 연결이 끊겼습니다.");
                    disconnectedEvent(this, args);
                }
            }
        }

        public void Connect(string strIP, int nPort, string sUserID, string sUserPwd)
        {
            // The wait cursor covers the blocking wait of up to five seconds below and is reset in
            // finally.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                m_sockClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);

                IPAddress ipAddr = IPAddress.Parse(strIP);
                IPEndPoint epRemote = new IPEndPoint(ipAddr, nPort);

                // BeginConnect followed by WaitOne makes the connect a blocking call capped at
                // 5000 ms. When the wait expires, a TimeoutException sends control to the fallback
                // below.
                IAsyncResult result = m_sockClient.BeginConnect(epRemote, null, null);

                if (!result.AsyncWaitHandle.WaitOne(5000, false))
                {
                    throw new System.TimeoutException();
                }

                m_sockClient.EndConnect(result);
                StartRead();

                // The login frame is the type number, '#', then id '&' password, then '#'. With
                // ReqLogin = 0, id "u1" and password "p1" it becomes "0#u1&p1#".
                string sBuff = Convert.ToByte((byte)NetConst.MsgType.ReqLogin) + "#" +
                    sUserID + "&" + sUserPwd + "#";
                Write(sBuff);
            }
            catch (System.TimeoutException terr)
            {
                Dispose();
                // Fallback: Constant.ServerIP is replaced with the downloaded address and the
                // connect is retried on port 2010, using the credentials already stored on the
                // instance rather than the arguments.
                GetServerIP2();
                Connect2(Constant.ServerIP, 2010, 
                    NetClient.Instance.UserID, NetClient.Instance.UserPwd);
            }
            catch (SocketException serr)
            {
                Dispose();
                GetServerIP2();
                Connect2(Constant.ServerIP, 2010,
                    NetClient.Instance.UserID, NetClient.Instance.UserPwd);
            }
            catch (Exception exc)
            {
                Dispose();
                if (exceptionEvent != null)
                {
                    NetEventArgs args = new NetEventArgs(exc.Message, "서버에 접속 할 수 없습니다.(" + exc.Message + ")");
                    exceptionEvent(this, args);
                }
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
			
			// Reached after a direct success and after either fallback path. If the retry failed,
			// the tick handler returns at once because IsConnected is false.
			StartOnTickCheckTimeOut();
        }

        /// <summary>
        /// Follows the same steps as Connect but has no fallback: any failure disposes, raises
        /// exceptionEvent and returns without starting the timer.
        /// </summary>
        public void Connect2(string strIP, int nPort, string sUserID, string sUserPwd)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                m_sockClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);

                IPAddress ipAddr = IPAddress.Parse(strIP);
                IPEndPoint epRemote = new IPEndPoint(ipAddr, nPort);

                IAsyncResult result = m_sockClient.BeginConnect(epRemote, null, null);

                if (!result.AsyncWaitHandle.WaitOne(5000, false))
                {
                    throw new System.TimeoutException();
                }

                m_sockClient.EndConnect(result);
                StartRead();

                string sBuff = Convert.ToByte((byte)NetConst.MsgType.ReqLogin) + "#" +
                    sUserID + "&" + sUserPwd + "#";
                Write(sBuff);
            }
            catch (Exception exc)
            {
                Dispose();
                if (exceptionEvent != null)
                {
                    NetEventArgs args = new NetEventArgs(exc.Message, "서버에 접속 할 수 없습니다.(" + exc.Message + ")");
                    exceptionEvent(this, args);
                }
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            StartOnTickCheckTimeOut();
        }

        /// <summary>
        /// Completion callback for an asynchronous connect that passes the socket as its state. On
        /// success it signals eventConn.
        /// </summary>
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;
                client.EndConnect(ar);

                eventConn.Set();
            }
            catch (Exception exc)
            {
                Dispose();
                if (exceptionEvent != null)
                {
                    NetEventArgs args = new NetEventArgs(exc.Message, "서버에 접속 할 수 없습니다.(" + exc.Message + ")");
                    exceptionEvent(this, args);
                }
            }
        }
		
		private void StartOnTickCheckTimeOut()
		{	
			StopOnTickCheckTimeOut();
			m_tickCheckTimeOut = new System.Timers.Timer();
            // RefreshCoin is in seconds, so a value of 10 makes the timer fire every 10000 ms.
            m_tickCheckTimeOut.Interval = 1000 * Constant.RefreshCoin;
            m_tickCheckTimeOut.Elapsed += new System.Timers.ElapsedEventHandler(OnTickCheckTimeOut);
            m_tickCheckTimeOut.Start();
		}
		
		private void StopOnTickCheckTimeOut()
		{
			if( m_tickCheckTimeOut != null )
			{
            	m_tickCheckTimeOut.Stop();
            	m_tickCheckTimeOut = null;	
			}
		}

        private void ReadCall(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;
                int nRecv = client.EndReceive(ar);

                // EndReceive returning 0 means the server closed the connection. Throwing here
                // routes that case to the disconnect handling below.
                if (nRecv < 1)
                    throw new SocketException();

                ProcData(m_byRecv);
                // 로그인 실패로 이 소켓을 닫았으면(그 사이 다시 접속했을 수 있음) 더 읽지 않는다
                if (client != m_sockClient) return;
                // Cleared before the next read because ProcData decodes the full buffer, and
                // leftover bytes from a longer earlier message would otherwise trail a shorter
                // one.
                Array.Clear(m_byRecv, 0, m_byRecv.Length);
                client.BeginReceive(m_byRecv, 0, m_byRecv.Length, SocketFlags.None,
                        new AsyncCallback(ReadCall), client);
            }
            catch (SocketException serr)
            {
                Dispose();
                if (disconnectedEvent != null)
                {
                    NetEventArgs args = new NetEventArgs(serr.Message, "서버와의 연결이 끊겼습니다.");
                    disconnectedEvent(this, args);
                }
            }
            catch (Exception exc)
            {
                Dispose();
                if (disconnectedEvent != null)
                {
                    NetEventArgs args = new NetEventArgs(exc.Message, "서버와의 연결이 끊겼습니다.");
                    disconnectedEvent(this, args);
                }
            }
        }

        /// <summary>
        /// Encodes with Encoding.Default, the same encoding ProcData decodes with. If the send
        /// cannot be started, the session is closed and the exception is rethrown to the caller.
        /// </summary>
        public void Write(string sData)
        {
            try
            {
                // 클라이언트가 보내는 데이터를 보낸다
                byte[] byData = Encoding.Default.GetBytes(sData);

                m_sockClient.BeginSend(byData, 0, byData.Length, SocketFlags.None,
                         new AsyncCallback(WriteCall), m_sockClient);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private void WriteCall(IAsyncResult ar)
        {
            try
            {
                Socket client = (Socket)ar.AsyncState;
                client.EndSend(ar);
            }
            catch
            {
                // A send failure reported here closes the session without raising any event.
                Dispose();
            }
        }

        //받은 데이터 처리

        public void ProcData(byte[] byData)
        {
            try
            {
                // Decodes all 1024 bytes. The trailing zero bytes end up after the last '#', where
                // nothing reads them.
                string sResult = Encoding.Default.GetString(byData);

                if (sResult == null) return;
                // Frames are "type#fields#", with the fields separated by '&'. A buffer with no
                // '#' makes arrResMsg[1] throw, and ReadCall treats that as a disconnect.
                string[] arrResMsg = sResult.Split(new char[] { '#' });
                string[] arrSubMsg = arrResMsg[1].Split(new char[] { '&' });

                switch (Convert.ToByte(arrResMsg[0]))
                {
                    // 로그인 성공
                    case (byte)NetConst.MsgType.ResLoginOK:

                        // Login-OK fields are name, id, password, coin and level. For example,
                        // "10#N&u1&p1&3600&2#" gives UserCoin 3600 and UserLevel 2.
                        this.UserName = arrSubMsg[0];
                        this.UserID = arrSubMsg[1];
                        this.UserPwd = arrSubMsg[2];
                        this.UserDB = this.UserID;
                        this.UserCoin = Convert.ToInt32(arrSubMsg[3]);
                        // The login time is taken from the local clock here, and the timer counts
                        // used seconds from it.
                        this.UserLoginTime = DateTime.Now;
                        this.UserLevel = Convert.ToByte(arrSubMsg[4]);

                        NetEventArgs args = new NetEventArgs("", "로그인 인증 성공");
                        if (connectedEvent != null)
                            connectedEvent(this, args);

                        break;

                    // 로그인 실패
                    case (byte)NetConst.MsgType.ResLoginFail:

                        // The socket is closed before listeners are notified, so ReadCall then
                        // sees a different m_sockClient and stops reading. Message types other
                        // than these two are ignored.
                        this.Dispose();

                        NetEventArgs args2 = new NetEventArgs("", "로그인 인증 실패");
                        if (disconnectedEvent != null)
                            disconnectedEvent(this, args2);
                        break;

                }
            }
            catch { throw; }
        }

        public void OnConnected(object sender, NetEventArgs e)
        {
            ((FrmMain)m_parent).UpdateConnected(e.Message);
        }
        
        public void OnDisconnected(object sender, NetEventArgs e)
        {
            ((FrmMain)m_parent).UpdateDisconnected(e.Message);
        }

        public void OnException(object sender, NetEventArgs e)
        {
            ((FrmMain)m_parent).UpdateDisconnected(e.Message);
        }

        private void SaveUserInfo(string sServer, string sDatabase, string sUserID, string sUserPwd)
        {
        }

        private void OnTickCheckTimeOut(object sender, System.Timers.ElapsedEventArgs args)
        {
            // Runs on a thread-pool thread because the timer has no SynchronizingObject. It does
            // nothing while disconnected.
            if (!IsConnected)
                return;

            // 인증시간 요청
            Write(Convert.ToByte((byte)NetConst.MsgType.ReqCheckConn) + "#");

            // 현재 사용자 통신시간
            TimeSpan ts = DateTime.Now - this.UserLoginTime;
            // Remaining credit is the coin balance at login minus whole seconds since login. For
            // example, 3600 coins after 100.7 s gives 3600 - 100 = 3500.
            int nSecCoin = UserCoin - (int)ts.TotalSeconds;
			
			// When credit runs out, the displayed value is pinned at 0, the session is closed
			// (which also stops this timer) and a message box is shown. The form still receives
			// the "0" below.
			if( nSecCoin < 0 )
			{
				nSecCoin = 0;
				Dispose();				
				MessageBox.Show("코인이 부족합니다. 접속 종료됐습니다.");
			}			
			
            // N0 formats with group separators and no decimals, so 3500 shows as "3,500" in an
            // English culture.
            string sCoin = string.Format("{0:N0}", nSecCoin);
            ((FrmMain)m_parent).UpdateCoinStatus(sCoin);
        }
        
        private void GetServerIP2()
        {
            try
            {
                WebClient client = new WebClient();
                // The downloaded text is used as the address string as it stands, and Connect2
                // later passes it to IPAddress.Parse. On a download error the message is shown and
                // ServerIP keeps its previous value.
                Constant.ServerIP = client.DownloadString("https://www.server-config.example/app/serverip.dat");
            }
            catch (System.Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        public string GetSurveryorName()
        {
            string surveryorName;
            // Levels above 1 get the training-completed suffix, while levels 0 and 1 get the
            // not-completed one.
            if (UserLevel > 1)
            {
                surveryorName = NetClient.Instance.UserName + "(교육이수)";
            }
            else
            {
                surveryorName = NetClient.Instance.UserName + "(미이수)";
            }
            return surveryorName;
        }

    }
}
