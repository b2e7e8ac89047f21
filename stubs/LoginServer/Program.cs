// Stand-in for the sign-in and coin server (TCP 2010) that Net/NetClient.cs talks to.
// It answers a login request "0#<UserID>&<UserPwd>#" with "10#<UserName>&<UserID>&<UserPwd>&<Coin>&<UserLevel>#"
// taken from the matching Sicasmaster.Users row, or with "11#<UserID>#" when no row matches, and the
// connection check "103#" with "104#". It grants no coin: it reports what the row holds, and when
// the connection ends it takes the seconds the member was connected off the row's Coin.
// Text is Encoding.Default, as the client writes it.
// 사용법: mono LoginServer.exe [IP (127.0.0.1)] [포트 (2010)] [DB 접속 문자열 (127.0.0.1 root Sicasmaster)]
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MySql.Data.MySqlClient;

namespace LoginServer
{
    class Program
    {
        const byte Delimiter = (byte)'#';

        static string m_sDBConnString = "SERVER=127.0.0.1;PORT=3306;DATABASE=Sicasmaster;UID=root;PASSWORD=DB_PASSWORD;";

        static void Main(string[] args)
        {
            string sIP = args.Length > 0 ? args[0] : "127.0.0.1";
            int nPort = args.Length > 1 ? int.Parse(args[1]) : 2010;
            if (args.Length > 2)
                m_sDBConnString = args[2];

            TcpListener listener = new TcpListener(IPAddress.Parse(sIP), nPort);
            listener.Start();
            Console.WriteLine("LoginServer listening on " + sIP + ":" + nPort);

            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thClient = new Thread(ServeClient);
                thClient.IsBackground = true;
                thClient.Start(client);
            }
        }

        //--------------------------------------------------------------------------------------------------
        // 기능 설명: 한 클라이언트의 요청을 끊길 때까지 읽고 응답한다.
        //           메시지에는 길이나 줄끝이 없으므로 '#' 으로 나눈다 (로그인은 '#' 두 개, 나머지는 하나).
        //--------------------------------------------------------------------------------------------------
        static void ServeClient(object oClient)
        {
            TcpClient client = (TcpClient)oClient;
            List<byte> listPending = new List<byte>();
            byte[] byRecv = new byte[1024];
            string sLoginID = null;
            DateTime dtLogin = DateTime.Now;

            try
            {
                NetworkStream ns = client.GetStream();
                int nRecv;
                while ((nRecv = ns.Read(byRecv, 0, byRecv.Length)) > 0)
                {
                    for (int i = 0; i < nRecv; i++)
                        listPending.Add(byRecv[i]);

                    int nEnd;
                    while ((nEnd = GetMessageEnd(listPending)) >= 0)
                    {
                        string sMsg = Encoding.Default.GetString(listPending.GetRange(0, nEnd + 1).ToArray());
                        listPending.RemoveRange(0, nEnd + 1);

                        string sReply = ProcMessage(sMsg);
                        if (sReply != null && sReply.StartsWith("10#"))
                        {
                            sLoginID = sReply.Split('#')[1].Split('&')[1];
                            dtLogin = DateTime.Now;
                        }
                        if (sReply != null)
                        {
                            byte[] bySend = Encoding.Default.GetBytes(sReply);
                            ns.Write(bySend, 0, bySend.Length);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine("client error: " + exc.Message);
            }
            finally
            {
                client.Close();
                if (sLoginID != null)
                    UseCoin(sLoginID, (int)(DateTime.Now - dtLogin).TotalSeconds);
            }
        }

        //--------------------------------------------------------------------------------------------------
        // 기능 설명: 접속이 끝나면 접속한 시간(초)만큼 코인을 차감한다 (0 아래로는 내려가지 않음).
        //--------------------------------------------------------------------------------------------------
        static void UseCoin(string sUserID, int nSeconds)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(m_sDBConnString))
                {
                    MySqlCommand cmd = new MySqlCommand("UPDATE Users SET Coin = GREATEST(Coin - @Seconds, 0) WHERE UserID=@UserID", conn);
                    cmd.Parameters.AddWithValue("@Seconds", nSeconds);
                    cmd.Parameters.AddWithValue("@UserID", sUserID);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                Console.WriteLine("logout " + sUserID + ": " + nSeconds + " s used");
            }
            catch (Exception exc)
            {
                Console.WriteLine("logout " + sUserID + ": " + exc.Message);
            }
        }

        static int GetMessageEnd(List<byte> listPending)
        {
            int nFirst = listPending.IndexOf(Delimiter);
            if (nFirst < 0)
                return -1;

            // ReqLogin(0) 은 "0#id&pwd#" 이므로 두 번째 '#' 까지가 한 메시지
            if (nFirst == 1 && listPending[0] == (byte)'0')
                return listPending.IndexOf(Delimiter, nFirst + 1);

            return nFirst;
        }

        static string ProcMessage(string sMsg)
        {
            string[] arrMsg = sMsg.Split('#');

            switch (arrMsg[0])
            {
                case "0":   // ReqLogin
                    string[] arrSub = arrMsg[1].Split('&');
                    return Login(arrSub[0], arrSub.Length > 1 ? arrSub[1] : "");
                case "103": // ReqCheckConn
                    return "104#";
                default:
                    return null;
            }
        }

        //--------------------------------------------------------------------------------------------------
        // 기능 설명: Users 테이블에서 아이디와 비밀번호가 맞는 행을 찾아 ResLoginOK(10) 를 만든다.
        //           없으면 ResLoginFail(11), DB 오류면 ResErrDB(23).
        //--------------------------------------------------------------------------------------------------
        static string Login(string sUserID, string sUserPwd)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(m_sDBConnString))
                {
                    MySqlCommand cmd = new MySqlCommand("SELECT UserName, UserID, UserPwd, Coin, UserLevel FROM Users WHERE UserID=@UserID", conn);
                    cmd.Parameters.AddWithValue("@UserID", sUserID);
                    conn.Open();

                    using (MySqlDataReader mdr = cmd.ExecuteReader())
                    {
                        while (mdr.Read())
                        {
                            if (!string.Equals(mdr["UserPwd"].ToString(), sUserPwd, StringComparison.Ordinal))
                                continue;

                            int nLevel = mdr["UserLevel"] == DBNull.Value ? 0 : Convert.ToInt32(mdr["UserLevel"]);
                            Console.WriteLine("login " + sUserID + ": ok");
                            return "10#" + mdr["UserName"] + "&" + mdr["UserID"] + "&" + mdr["UserPwd"] + "&" +
                                   mdr["Coin"] + "&" + nLevel + "#";
                        }
                    }
                }
                Console.WriteLine("login " + sUserID + ": no matching user");
                return "11#" + sUserID + "#";
            }
            catch (Exception exc)
            {
                Console.WriteLine("login " + sUserID + ": " + exc.Message);
                return "23#" + sUserID + "#";
            }
        }
    }
}
