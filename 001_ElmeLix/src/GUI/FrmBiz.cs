using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmBiz : Form
    {
        public FrmBiz(FrmMain parent)
        {
        }

        public void ShowFrmBizDetails(ElmeLix.Common.FormMode mode)
        {
        }
    }
}
