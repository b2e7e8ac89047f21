using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmNotice : Form
    {
        public FrmNotice()
        {
        }
    }
}
