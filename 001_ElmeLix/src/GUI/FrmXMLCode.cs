using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmXMLCode : Form
    {
        public FrmXMLCode(FrmMain parent, string sTable)
        {
        }
    }
}
