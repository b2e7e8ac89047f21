using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Core;
using ElmeLix.Data;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 오토파인더: plays a video with DShow in its automatic capture mode, which saves the still
    /// scenes as "<video>_hhmmss.jpg" in the save folder. The saved stills are listed here and can
    /// be dragged onto the defect grid of a report (FrmRptDetails).
    /// </summary>
    public partial class FrmAutoFinder : Form
    {
        private DShow m_DShow;
        private Timer m_ticker;

        private string m_sFolder = string.Empty;

        public FrmAutoFinder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Folder of the listed stills; the list holds their file names only.
        /// </summary>
        public string SelectedFolderPath
        {
            get { return m_sFolder; }
        }

        private void FrmAutoFinder_Load(object sender, EventArgs e)
        {
            m_ticker = new Timer();
            m_ticker.Interval = 500;
            m_ticker.Tick += new EventHandler(ticker_Tick);

            // WM_GRAPHNOTIFY is the message WndProc hands back to OnGraphNotify.
            m_DShow = new DShow(this, true, DShow.WM_GRAPHNOTIFY, pbxAvi);

            SetFolder(XmlData.Instance.GetConfigString("Document", "AVIPath"));
        }

        private void FrmAutoFinder_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_ticker.Stop();
            m_DShow.Final();
        }

        protected override void WndProc(ref Message msg)
        {
            if (msg.Msg == DShow.WM_GRAPHNOTIFY && m_DShow != null)
            {
                m_DShow.OnGraphNotify();
            }
            base.WndProc(ref msg);
        }

        /// <summary>
        /// A new save folder empties the list, whose names belong to the old folder.
        /// </summary>
        private void SetFolder(string sFolder)
        {
            m_sFolder = sFolder;
            lblFolder.Text = sFolder;
            lvwCap.Items.Clear();
            m_DShow.SavePath = sFolder;
        }

        private void OpenVideo(string sFilePath)
        {
            try
            {
                m_DShow.FilePureName = Path.GetFileNameWithoutExtension(sFilePath);
                try
                {
                    m_DShow.InitMP4(sFilePath);
                }
                catch
                {
                    m_DShow.Init(sFilePath);
                }
                Text = "오토파인더 - " + sFilePath;

                trackNow.Minimum = 0;
                trackNow.Maximum = (int)(m_DShow.GetStopPos() / 10000000);
                trackNow.Value = 0;
                m_DShow.ACActive = tsbAutoCapture.Checked;
            }
            catch (Exception ex)
            {
                m_DShow.Final();
                MessageBox.Show("동영상을 열 수 없습니다.\r\n" + sFilePath + "\r\n" + ex.Message, "확인");
            }
        }

        /// <summary>
        /// Called by DShow.BufferCB on the streaming thread for each still it saves. DShow.Stop
        /// waits for that thread, so the item is added on the form's thread without waiting for it.
        /// </summary>
        public void AddCapImgToList(FileInfo fi)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { AddCapImgToList(fi); }));
                return;
            }

            ListViewItem item = new ListViewItem(fi.Name);
            item.SubItems.Add(Utility.GetTimeFromCapFile(fi.Name));
            lvwCap.Items.Add(item);
            item.EnsureVisible();
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialogEx dlg = new OpenFileDialogEx();
            dlg.Title = "Open Media File...";
            dlg.InitialDirectory = XmlData.Instance.GetConfigString("Document", "AVIPath");
            dlg.Filter = DShow.AviFileFilters;

            if (dlg.ShowDialog() != DialogResult.OK || dlg.FileName.Length == 0) return;

            m_ticker.Stop();
            m_DShow.Final();

            string sFolder = Path.GetDirectoryName(dlg.FileName);
            XmlData.Instance.SaveConfigString("Document", "AVIPath", sFolder);
            // The stills go beside the video unless a save folder is already chosen.
            if (m_sFolder.Length == 0)
                SetFolder(sFolder);

            OpenVideo(dlg.FileName);
            btnPlay_Click(this, null);
        }

        private void tsbFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "캡쳐 이미지를 저장할 폴더를 선택하세요.";
            dlg.SelectedPath = m_sFolder;
            if (dlg.ShowDialog() == DialogResult.OK)
                SetFolder(dlg.SelectedPath);
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (m_DShow.IsValid())
            {
                m_DShow.Play();
                m_ticker.Start();
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            if (m_DShow.IsValid())
            {
                m_DShow.Pause();
                if (m_DShow.PlayStateProperty == DShow.PlayState.Running)
                    m_ticker.Start();
                else
                    m_ticker.Stop();
            }
        }

        /// <summary>
        /// Also DShow's end-of-stream handler: stops and rewinds, so Play starts over.
        /// </summary>
        public void btnStop_Click(object sender, EventArgs e)
        {
            if (m_DShow.IsValid())
            {
                m_DShow.Stop();
                m_ticker.Stop();
                ticker_Tick(this, null);
            }
        }

        private void ticker_Tick(object sender, EventArgs e)
        {
            long lPos = m_DShow.GetCurPos() / 10000000;

            StringBuilder strb = new StringBuilder();
            strb.Append(String.Format("{0, 2:00}", lPos / 3600)); strb.Append(":");
            strb.Append(String.Format("{0, 2:00}", lPos % 3600 / 60)); strb.Append(":");
            strb.Append(String.Format("{0, 2:00}", lPos % 60)); strb.Append(" / ");
            strb.Append(m_DShow.StopTime);

            lblTime.Text = strb.ToString();
            trackNow.Value = (int)lPos;
        }

        private void trackNow_Scroll(object sender, EventArgs e)
        {
            m_DShow.SetCurPos(trackNow.Value * 10000000L);
        }

        private void tsbAutoCapture_Click(object sender, EventArgs e)
        {
            m_DShow.ACActive = tsbAutoCapture.Checked;
        }

        private void tsbCapture_Click(object sender, EventArgs e)
        {
            // The next frame is saved, whatever the automatic capture finds.
            m_DShow.PCActive = true;
        }

        private void tsbOrgBright_Click(object sender, EventArgs e)
        {
            m_DShow.BrightDeg = 0;
        }

        private void tsbIncreBright_Click(object sender, EventArgs e)
        {
            m_DShow.BrightDeg += 10;
        }

        private void tsbDecreBright_Click(object sender, EventArgs e)
        {
            m_DShow.BrightDeg -= 10;
        }

        private void tsbOrgRate_Click(object sender, EventArgs e)
        {
            m_DShow.SetRate(1.0);
        }

        private void tsbIncreRate_Click(object sender, EventArgs e)
        {
            m_DShow.ModifyRate(0.5);
        }

        private void tsbDecreRate_Click(object sender, EventArgs e)
        {
            m_DShow.ModifyRate(-0.5);
        }

        private void lvwCap_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // FrmRptDetails takes the selection and finds the files in SelectedFolderPath.
            lvwCap.DoDragDrop(lvwCap.SelectedItems, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void tsbHelper_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL(Helper.Defect);
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
