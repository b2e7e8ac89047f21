using System;
using System.Windows.Forms;

using ElmeLix.Net;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.Apps;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 회원로그인: FrmMain.ShowFrmLogin shows it modally and connects with the client's UserID and
    /// UserPwd to Constant.ServerIP when it returns OK; any other result ends the program.
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The boxes start from the client's ID and password (LoadCfgCommon reads them from the
        /// Network config) and from the current server address.
        /// </summary>
        private void FrmLogin_Load(object sender, EventArgs e)
        {
            txtUserID.Text = NetClient.Instance.UserID;
            txtUserPwd.Text = NetClient.Instance.UserPwd;
            txtServerIP.Text = Constant.ServerIP;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            NetClient.Instance.UserID = txtUserID.Text.Trim();
            NetClient.Instance.UserPwd = txtUserPwd.Text;
            Constant.ServerIP = txtServerIP.Text.Trim();

            // 다음 실행때도 같은 값으로 채워지도록 Network 설정에 저장
            XmlData.Instance.SaveConfigString("Network", "UserID", NetClient.Instance.UserID);
            XmlData.Instance.SaveConfigString("Network", "UserPwd", NetClient.Instance.UserPwd);
            XmlData.Instance.SaveConfigString("Network", "ServerIP", Constant.ServerIP);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL(Helper.Main);
        }
    }
}
