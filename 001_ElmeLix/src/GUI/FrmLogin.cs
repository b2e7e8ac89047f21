using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmLogin : Form
    {
        public FrmLogin()
        {
        }
    }
}
