using System;
using System.Windows.Forms;

using ElmeLix.Common;
using ElmeLix.Apps;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 공지사항: opened by FrmMain after each login. The notice page (Constant.NoticeURL) is shown
    /// as its address, which opens in the web browser when clicked.
    /// </summary>
    public partial class FrmNotice : Form
    {
        public FrmNotice()
        {
            InitializeComponent();
            lnkNotice.Text = Constant.NoticeURL;
        }

        private void lnkNotice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Utility.NavigateURL(Constant.NoticeURL);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
