/*
 * Copies the values in XmlData.Instance's Network, Document and AVI tables into the form's fields
 * when it opens, and writes the same keys back when 저장 is clicked. Saving then pushes the trimmed
 * server addresses into Constant and rebuilds the MySqlAdmin connection string from them, in that
 * order, before closing. Closing by the other button writes nothing.
 */
using System;
using System.Windows.Forms;

using ElmeLix.Common;
using ElmeLix.Data;
using fenriza.daolib.core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 환경설정: edits the Network, Document and AVI config tables. The server address takes effect
    /// at the next login, the database address at once (MySqlAdmin too), the folders at FrmDefect's next use,
    /// the capture values at the next DShow, which reads AVI when it is created.
    /// </summary>
    public partial class FrmConfig : Form
    {
        public FrmConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills each control from the config. Double values are cast to decimal for the spin
        /// boxes, and a stored value outside a spin box's Minimum–Maximum range makes the Value
        /// setter throw, which stops the form from loading.
        /// </summary>
        private void FrmConfig_Load(object sender, EventArgs e)
        {
            XmlData xd = XmlData.Instance;

            txtUserID.Text = xd.GetConfigString("Network", "UserID");
            txtUserPwd.Text = xd.GetConfigString("Network", "UserPwd");
            txtServerIP.Text = xd.GetConfigString("Network", "ServerIP");
            txtDBServerIP.Text = xd.GetConfigString("Network", "DBServerIP");
            txtDatabase.Text = xd.GetConfigString("Network", "Database");

            txtAVIPath.Text = xd.GetConfigString("Document", "AVIPath");
            txtImgPath.Text = xd.GetConfigString("Document", "ImgPath");

            nudCapBeginTime.Value = (decimal)xd.GetConfigDouble("AVI", "CapBeginTime");
            nudCapGapTime.Value = (decimal)xd.GetConfigDouble("AVI", "CapGapTime");
            nudAsysGapTime.Value = (decimal)xd.GetConfigDouble("AVI", "AsysGapTime");
            nudColorBoundry.Value = xd.GetConfigInt32("AVI", "ColorBoundry");
            nudPixelBoundry.Value = xd.GetConfigInt32("AVI", "PixelBoundry");
            nudSearchWidth.Value = xd.GetConfigInt32("AVI", "SearchWidth");
            nudSearchHeight.Value = xd.GetConfigInt32("AVI", "SearchHeight");
        }

        /// <summary>
        /// Writes every field first and only then updates the runtime addresses, so the config file
        /// holds the new values even if the MySqlAdmin call below fails.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            XmlData xd = XmlData.Instance;

            xd.SaveConfigString("Network", "UserID", txtUserID.Text.Trim());
            // The password alone is saved untrimmed, so leading or trailing spaces stay part of
            // it.
            xd.SaveConfigString("Network", "UserPwd", txtUserPwd.Text);
            xd.SaveConfigString("Network", "ServerIP", txtServerIP.Text.Trim());
            xd.SaveConfigString("Network", "DBServerIP", txtDBServerIP.Text.Trim());
            xd.SaveConfigString("Network", "Database", txtDatabase.Text.Trim());

            xd.SaveConfigString("Document", "AVIPath", txtAVIPath.Text.Trim());
            xd.SaveConfigString("Document", "ImgPath", txtImgPath.Text.Trim());

            xd.SaveConfigDouble("AVI", "CapBeginTime", (double)nudCapBeginTime.Value);
            xd.SaveConfigDouble("AVI", "CapGapTime", (double)nudCapGapTime.Value);
            xd.SaveConfigDouble("AVI", "AsysGapTime", (double)nudAsysGapTime.Value);
            // Casting a decimal to int drops any fraction, so 12.7 is stored as 12.
            xd.SaveConfigInt32("AVI", "ColorBoundry", (int)nudColorBoundry.Value);
            xd.SaveConfigInt32("AVI", "PixelBoundry", (int)nudPixelBoundry.Value);
            xd.SaveConfigInt32("AVI", "SearchWidth", (int)nudSearchWidth.Value);
            xd.SaveConfigInt32("AVI", "SearchHeight", (int)nudSearchHeight.Value);

            // 비어 있으면 FrmMain.LoadCfgCommon 처럼 지금 주소를 그대로 쓴다
            if (txtServerIP.Text.Trim().Length > 0) Constant.ServerIP = txtServerIP.Text.Trim();
            // This must run before the MySqlAdmin call below, which reads Constant.DBServerIP, so
            // that a changed database address reaches the admin connection as well.
            if (txtDBServerIP.Text.Trim().Length > 0) Constant.DBServerIP = txtDBServerIP.Text.Trim();
            // 관리자 접속(MySqlAdmin)도 FrmMain_Load 처럼 지금 DB 주소로
            MySqlAdmin.Instance.SetDBConnString(Constant.DBServerIP, Constant.DBServerPort, "Sicasmaster", "root", Constant.AdminPwd);

            // Closes without setting DialogResult.
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Any edits still in the controls are discarded.
            this.Close();
        }
    }
}
