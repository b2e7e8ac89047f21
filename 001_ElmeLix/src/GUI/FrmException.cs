using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmException : Form
    {
        public FrmException(string sMessage)
        {
        }
    }
}
