using System;
using System.Windows.Forms;

namespace ElmeLix.Apps
{
    /// <summary>
    /// The file-open dialog the forms use (OpenFileDialog itself is sealed).
    /// </summary>
    public class OpenFileDialogEx
    {
        private OpenFileDialog m_dlg = new OpenFileDialog();

        public string Title
        {
            get { return m_dlg.Title; }
            set { m_dlg.Title = value; }
        }

        public string InitialDirectory
        {
            get { return m_dlg.InitialDirectory; }
            set { m_dlg.InitialDirectory = value; }
        }

        public string Filter
        {
            get { return m_dlg.Filter; }
            set { m_dlg.Filter = value; }
        }

        public bool Multiselect
        {
            get { return m_dlg.Multiselect; }
            set { m_dlg.Multiselect = value; }
        }

        public string FileName
        {
            get { return m_dlg.FileName; }
        }

        public string[] FileNames
        {
            get { return m_dlg.FileNames; }
        }

        public DialogResult ShowDialog()
        {
            // Mono gives the keyboard to no control when a dialog opened from a dialog closes:
            // the control that had it takes it back
            System.Windows.Forms.Control ctl = null;
            foreach (Form frm in Application.OpenForms)
                if (frm.ContainsFocus) ctl = frm.ActiveControl;
            DialogResult result = m_dlg.ShowDialog();
            if (ctl != null) ctl.Focus();
            return result;
        }
    }
}
