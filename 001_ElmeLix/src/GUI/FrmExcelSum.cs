using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmExcelSum : Form
    {
        public FrmExcelSum()
        {
        }
    }
}
