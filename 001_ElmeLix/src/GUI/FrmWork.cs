using System;
using System.Windows.Forms;

namespace ElmeLix.GUI
{
    public class FrmWork : Form
    {
        public FrmWork(FrmMain parent, string sFKCode)
        {
        }

        public ElmeLix.Control.XDataGrid DgvRpt
        {
            get { return null; }
        }

        public ElmeLix.Control.XDataGrid DgvDefect
        {
            get { return null; }
        }

        public void AddRpt(string sReportNo)
        {
        }
    }
}
