/*
 * Moves one file over a direct TCP connection, and either side can resume at a byte offset.
 * RecvFile and SendFile run the blocking work on a thread-pool thread through delegate BeginInvoke
 * and finish in a callback that closes the sockets and fills the form's progress bar. The sender
 * first sends a 4-byte count of the bytes still to go, then the data in chunks of up to 4096
 * bytes. The receiver listens, accepts one connection, reads that count and writes the data into
 * the file from the resume offset. Both directions share the socket fields, so one instance runs
 * one transfer at a time.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Diagnostics;
using ElmeLix.Apps;
using ElmeLix.GUI;
using ElmeLix.Common;

namespace ElmeLix.Net
{
    class NetFile : IDisposable
    {
        FrmGroup m_frmGroup = null;
        Socket m_sockServer = null;
        Socket m_sockClient = null;

        /// <summary>
        /// Carries the delegate needed for EndInvoke and the path for the completion message into
        /// RecvFileCall.
        /// </summary>
        private struct CallParam
        {
            public RecvFileHandler handler;
            public string filePath;

            public CallParam(RecvFileHandler _handler, string _filePath)
            {
                handler = _handler;
                filePath = _filePath;
            }
        }

        /// <summary>
        /// In milliseconds. Used both as the socket timeout and for the elapsed-time check after
        /// the length prefix.
        /// </summary>
        private const int TIMELIMIT = 10000;
        private const int BUFFERSIZE = 4096;
        public NetFile(FrmGroup frmGroup)
        {
            m_frmGroup = frmGroup;
        }

        public void RecvFile(string strClientIP, int nFilePort, string sFilePath, int nOldDataSize)
        {
            RecvFileHandler handler = new RecvFileHandler(RecvFileData);
            CallParam cp = new CallParam(handler, sFilePath);
            // Returns at once. RecvFileData runs on a thread-pool thread, and RecvFileCall runs
            // when it ends.
            handler.BeginInvoke(strClientIP, nFilePort, sFilePath, nOldDataSize,
                new AsyncCallback(RecvFileCall), cp);
        }
		
		private void RecvFileData(string strClientIP, int nFilePort, string sFilePath, int nOldDataSize)
        {
            FileStream fs = null;
            BinaryWriter binWriter = null;
            try
            {
                // 서버소켓 객체생성
                m_sockServer = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // 바인드
                IPEndPoint edp = new IPEndPoint(IPAddress.Parse(strClientIP), nFilePort);
                // Binding to strClientIP requires that address to belong to this machine.
                m_sockServer.Bind(edp);
                m_sockServer.Listen(128);

                // Blocks until the peer connects, and only this one connection is accepted.
                m_sockClient = m_sockServer.Accept();

                if (m_sockClient.Connected)
                {
                    DateTime dtStart = DateTime.Now;
                    m_sockClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, TIMELIMIT);

                    // 파일데이터 수신
                    byte[] bySize = new byte[4];
                    m_sockClient.Receive(bySize, 0, 4, SocketFlags.None);

                    // Also checks the wall-clock time spent on the prefix, turning a slow start
                    // into a TimedOut error.
                    if ((DateTime.Now - dtStart).TotalMilliseconds > TIMELIMIT)
                        throw new SocketException((int)SocketError.TimedOut);

                    // The length prefix uses BitConverter byte order, matching the sender's
                    // BitConverter.GetBytes. It counts only the bytes still to come, not the full
                    // file.
                    int nFileSize = BitConverter.ToInt32(bySize, 0);
                    int ReceivedSize = 0;
                    int RetSize = 0;
                    int LeftSize = nFileSize;
                    byte[] byteArr = new byte[BUFFERSIZE];

                    // 진행 게이지를 위해
                    int incValue = nFileSize / BUFFERSIZE;
                    // Gauge step per chunk: 40960 bytes gives 10 chunks, and a Maximum of 100 then
                    // gives 10 per chunk. A file under 4096 bytes counts as one chunk, so the
                    // division below never divides by zero.
                    if (incValue == 0) incValue = 1;
                    int prgValue = m_frmGroup.prgWork.Maximum / incValue;
                    int prgTotalValue = 0;
                    m_frmGroup.SetPrgWork(prgTotalValue);

                    // 새로 받을 때는 같은 이름의 기존 파일을 비운다
                    fs = new FileStream(sFilePath, nOldDataSize > 0 ? FileMode.OpenOrCreate : FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    // 기존 파일이 있을 때 이어서 쓰기
                    if (nOldDataSize > 0)
                        fs.Seek(nOldDataSize, SeekOrigin.Begin);

                    // With a resume offset, the file is opened without truncation and writing
                    // continues at nOldDataSize. For example, a 10000-byte file resumed at 4000
                    // gets a prefix of 6000 and ends at 10000 bytes.
                    binWriter = new BinaryWriter(fs);
                    // Each receive asks for at most the bytes still left, so the loop never reads
                    // past this file's data.
                    while (ReceivedSize < nFileSize)
                    {
                        // 수신 사이즈
                        RetSize = m_sockClient.Receive(byteArr, 0, LeftSize < BUFFERSIZE ? LeftSize : BUFFERSIZE, SocketFlags.None);
                        // 보내는 쪽이 다 보내기 전에 연결을 끊었다
                        if (RetSize == 0)
                            throw new SocketException((int)SocketError.ConnectionReset);
                        // 파일스트림에 기록
                        binWriter.Write(byteArr, 0, RetSize);
                        ReceivedSize += RetSize;
                        // 젼체 남은 사이즈
                        LeftSize -= RetSize;

                        // 진행도
                        prgTotalValue += prgValue;
                        m_frmGroup.SetPrgWork(prgTotalValue);
                    }
                    // 버퍼에 남아있던 데이터 기록
                    binWriter.Flush();
                }
            }
            catch (Exception err)
            {
                // Errors are reported to the form and the sockets are closed. RecvFileCall still
                // runs afterwards.
                m_frmGroup.ResSysMsg(">>" + err.Message);
                Dispose();
            }
            finally
            {
                if (binWriter != null)
                    binWriter.Close();
                if (fs != null)
                    fs.Close();
            }
        }

        private void RecvFileCall(IAsyncResult ar)
        {
            CallParam cp = (CallParam)ar.AsyncState;
            // RecvFileData catches its own errors, so EndInvoke does not rethrow them and these
            // steps follow every attempt.
            cp.handler.EndInvoke(ar);
            Dispose();

            // The bar is set to full here because the per-chunk steps use whole-number division
            // and can stop short of Maximum, as when 100 / 3 gives three steps of 33, ending at
            // 99.
            m_frmGroup.SetPrgWork(m_frmGroup.prgWork.Maximum);
            m_frmGroup.ResSysMsg(">>" + cp.filePath);

            // Temp 갱신폴더를 탐색기로 오픈함
            Process.Start(Constant.AppPath + "\\Temp");
        }

        public void SendFile(string sServerIP, int nFilePort, string sFilePath, int nOldDataSize)
        {
            SendFileHandler handler = new SendFileHandler(SendFileData);
            // The delegate itself is the state object, so SendFileCall can call EndInvoke on it.
            handler.BeginInvoke(sServerIP, nFilePort, sFilePath, nOldDataSize, new AsyncCallback(SendFileCall), handler);
        }
        
        private void SendFileData(string sServerIP, int nFilePort, string sFilePath, int nOldDataSize)
        {
            FileStream fs = null;
            BinaryReader binReader = null;
            try
            {
                // 서버와 연결할 클라이언트 소켓객체 생성
                m_sockClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // 연결
                IPEndPoint edp = new IPEndPoint(IPAddress.Parse(sServerIP), nFilePort);
                m_sockClient.Connect(edp);

                // 파일정보
                FileInfo fileInfo = new FileInfo(sFilePath);

                if (m_sockClient.Connected)
                {
                    // Only the part after the resume offset is sent, and that count is what the
                    // length prefix announces.
                    int intTotalSize = (int)fileInfo.Length - nOldDataSize; // 전송해야할 전체 데이터양
                    int RetSize = 0, TotalSendSize = 0, LeftSize = intTotalSize;

                    // 파일스트림
                    fs = new FileStream(fileInfo.FullName, FileMode.Open);
                    if (nOldDataSize > 0)
                        fs.Seek(nOldDataSize, SeekOrigin.Begin);
                    binReader = new BinaryReader(fs);

                    // 파일데이터 전송
                    byte[] buffer = new byte[BUFFERSIZE];
                    byte[] bySize = BitConverter.GetBytes(intTotalSize);

                    // 진행 게이지를 위해
                    int incValue = intTotalSize / BUFFERSIZE;
                    if (incValue == 0) incValue = 1;
                    int prgValue = m_frmGroup.prgWork.Maximum / incValue;
                    int prgTotalValue = 0;
                    m_frmGroup.SetPrgWork(prgTotalValue);

                    // 10초 이내에 전송되지 않을 시 타임아웃 예외
                    DateTime dtStart = DateTime.Now;
                    // SendTimeout makes a blocked send fail after 10 s, and the wall-clock check
                    // below applies the same limit to the prefix.
                    m_sockClient.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, TIMELIMIT);
                    m_sockClient.Send(bySize, 0, 4, SocketFlags.None);
                    if ((DateTime.Now - dtStart).TotalMilliseconds > TIMELIMIT)
                        throw new SocketException((int)SocketError.TimedOut);

                    while (TotalSendSize < intTotalSize)
                    {
                        // Reads and sends the same chunk size, which is at most the bytes still
                        // left.
                        binReader.Read(buffer, 0, LeftSize < BUFFERSIZE ? LeftSize : BUFFERSIZE);
                        RetSize = m_sockClient.Send(buffer, 0, LeftSize < BUFFERSIZE ? LeftSize : BUFFERSIZE, SocketFlags.None);
                        // 전체에서 현재까지 전송한 양
                        TotalSendSize += RetSize;
                        // 전체 남은 양
                        LeftSize -= RetSize;

                        // 진행도
                        prgTotalValue += prgValue;
                        m_frmGroup.SetPrgWork(prgTotalValue);
                    }
                }
            }
            catch (Exception err)
            {
                m_frmGroup.ResSysMsg(">>" + err.Message);
            }
            finally
            {
                if (binReader != null)
                    binReader.Close();
                if (fs != null)
                    fs.Close();
            }
        }

        private void SendFileCall(IAsyncResult ar)
        {
            SendFileHandler handler = (SendFileHandler)ar.AsyncState;
            handler.EndInvoke(ar);
            // As in RecvFileCall, SendFileData has already reported any error, so the sockets are
            // closed and the completion message is shown after every attempt.
            Dispose();

            m_frmGroup.SetPrgWork(m_frmGroup.prgWork.Maximum);
            m_frmGroup.ResSysMsg(">>파일 송신 완료");
        }

        /// <summary>
        /// Closes whichever sockets are open and clears the fields, so it can be called more than
        /// once.
        /// </summary>
        public void Dispose()
        {
            if (m_sockClient != null)
            {
                m_sockClient.Close();
                m_sockClient = null;
            }
            if (m_sockServer != null)
            {
                m_sockServer.Close();
                m_sockServer = null;
            }
        }
    }
}
