using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmManageRptPC : Form
    {
        public FrmManageRptPC()
        {
        }
    }
}
