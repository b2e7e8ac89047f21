using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmXML : Form
    {
        public FrmXML()
        {
        }
    }
}
