using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmAutoFinder : Form
    {
        public PictureBox pbxAvi = new PictureBox();

        public FrmAutoFinder()
        {
        }

        public string SelectedFolderPath
        {
            get { return ""; }
        }

        public void btnStop_Click(object sender, EventArgs e)
        {
        }

        public void AddCapImgToList(System.IO.FileInfo fi)
        {
        }
    }
}
