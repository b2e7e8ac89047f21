using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmManageRptNet : Form
    {
        public FrmManageRptNet()
        {
        }
    }
}
