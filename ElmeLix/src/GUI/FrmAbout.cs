/*
 * Fills the about dialog's labels from the assembly's attributes when it loads, and closes the
 * dialog when OK is pressed.
 */
using System;
using System.Windows.Forms;

using ElmeLix.Common;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 프로그램에 대하여: the assembly's title, version, description, copyright and company, and
    /// Constant.AppVersion.
    /// </summary>
    public partial class FrmAbout : Form
    {
        public FrmAbout()
        {
            InitializeComponent();
        }

        private void FrmAbout_Load(object sender, EventArgs e)
        {
            ElmeLix.Common.AssemblyMgr assembly = new ElmeLix.Common.AssemblyMgr();

            lblTitle.Text = assembly.AssemblyTitle;
            // Puts the assembly version and Constant.AppVersion on one line, as "버전 A (B)".
            lblVersion.Text = "버전 " + assembly.AssemblyVersion + " (" + Constant.AppVersion + ")";
            lblDescription.Text = assembly.AssemblyDescription;
            lblCopyright.Text = assembly.AssemblyCopyright;
            lblCompany.Text = assembly.AssemblyCompany;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Enter and Esc also press this button, because the designer makes it both
            // AcceptButton and CancelButton.
            this.Close();
        }
    }
}
