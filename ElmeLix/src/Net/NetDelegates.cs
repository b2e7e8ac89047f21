/*
 * Declares the callback signatures of the networking layer: three NetClient event handlers taking
 * a sender and NetEventArgs, and two file-transfer handlers taking an IP, port, path and
 * nOldDataSize.
 */
namespace ElmeLix.Net
{
    // NetClient events
    public delegate void ConnectedHandler(object sender, NetEventArgs e);
    public delegate void DisconnectedHandler(object sender, NetEventArgs e);
    public delegate void ExceptionHandler(object sender, NetEventArgs e);

    // NetFile transfers, run through BeginInvoke/EndInvoke
    public delegate void RecvFileHandler(string sIP, int nPort, string sFilePath, int nOldDataSize);
    public delegate void SendFileHandler(string sIP, int nPort, string sFilePath, int nOldDataSize);
}
