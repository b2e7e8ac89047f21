using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 오류: a modal dialog showing an error message (FrmDefect, when a video cannot be opened).
    /// </summary>
    public partial class FrmException : Form
    {
        public FrmException(string sMessage)
        {
            InitializeComponent();
            txtMessage.Text = sMessage;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
