using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmConfig : Form
    {
        public FrmConfig()
        {
        }
    }
}
