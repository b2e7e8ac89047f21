using System;

namespace ElmeLix.GUI
{
    // Delegates for Control.Invoke, so that work from other threads runs on the form's thread.
    public delegate void AutoFinderHandler(object sender, EventArgs e);
    public delegate void UpdateConnectedHandler(string msg);
    public delegate void UpdateDisconnectedHandler(string msg);
    public delegate void EnableAppHandler();
    public delegate void ShowMsgBoxHandler(string strMsg);
    public delegate void UpdateCoinStatusHandler(string strNewCoin);
    public delegate void ResUsersHandler(string strUsers);
    public delegate void ResChatMsgHandler(string sUserID, string strMsg);
    public delegate void ResSysMsgHandler(string strMsg);
    public delegate void SetPrgWorkHandler(int nCur);
}
