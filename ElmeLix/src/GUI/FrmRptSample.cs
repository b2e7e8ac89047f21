/*
 * Shows a sample report image loaded from the Image folder under the application path. A failed
 * load leaves the picture empty, and clicking the picture disposes it and closes the form.
 */
using System;
using System.Windows.Forms;
using ElmeLix.Common;

namespace ElmeLix.GUI
{
    public partial class FrmRptSample : Form
    {
        public FrmRptSample()
        {
            InitializeComponent();
        }

        private void FrmRptSample_Load(object sender, EventArgs e)
        {
            try
            {
                pbSample.Image = System.Drawing.Image.FromFile(Constant.AppPath + "\\Image\\rptsample.png");
            }
            catch (Exception)
            {
            }
        }

        private void pbSample_Click(object sender, EventArgs e)
        {
            pbSample.Dispose();

            this.Close();
        }
    }
}
