using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmConfigAVI : Form
    {
        public FrmConfigAVI(ElmeLix.Core.DShow dshow)
        {
        }
    }
}
