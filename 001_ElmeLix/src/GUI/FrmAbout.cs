using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmAbout : Form
    {
        public FrmAbout()
        {
        }
    }
}
