/*
 * Edits the capture and comparison settings of the DShow instance passed to the constructor. Load
 * copies that player's properties into the spin boxes, and 확인 copies them back and closes with
 * DialogResult.OK. 취소, the form's CancelButton, closes without changing anything. Only the player
 * object changes; nothing is written to the config tables.
 */
using System;
using System.Windows.Forms;

using ElmeLix.Core;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 캡쳐 설정: edits the auto-capture values and the brightness of the player it is handed; 확인
    /// applies them to that player.
    /// </summary>
    public partial class FrmConfigAVI : Form
    {
        /// <summary>
        /// Set once in the constructor and used by both Load and 확인, so a null argument fails at
        /// Load.
        /// </summary>
        private DShow m_DShow = null;

        public FrmConfigAVI(DShow dshow)
        {
            m_DShow = dshow;
            InitializeComponent();
        }

        private void FrmConfigAVI_Load(object sender, EventArgs e)
        {
            nudCapBeginTime.Value = (decimal)m_DShow.CapBeginTime;
            nudCapGapTime.Value = (decimal)m_DShow.CapGapTime;
            nudAsysGapTime.Value = (decimal)m_DShow.AsysGapTime;
            nudColorBoundry.Value = m_DShow.ColorBoundry;
            nudPixelBoundry.Value = m_DShow.PixelBoundry;
            nudSearchWidth.Value = m_DShow.SearchWidth;
            nudSearchHeight.Value = m_DShow.SearchHeight;
            // BrightDeg accepts −100000 to 100000, and the other spin boxes accept 0 to 100000. A
            // player value outside its range makes the setter throw.
            nudBrightDeg.Value = m_DShow.BrightDeg;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_DShow.CapBeginTime = (double)nudCapBeginTime.Value;
            m_DShow.CapGapTime = (double)nudCapGapTime.Value;
            m_DShow.AsysGapTime = (double)nudAsysGapTime.Value;
            m_DShow.ColorBoundry = (int)nudColorBoundry.Value;
            m_DShow.PixelBoundry = (int)nudPixelBoundry.Value;
            m_DShow.SearchWidth = (int)nudSearchWidth.Value;
            m_DShow.SearchHeight = (int)nudSearchHeight.Value;
            m_DShow.BrightDeg = (int)nudBrightDeg.Value;

            // Lets a caller that used ShowDialog tell a confirm from a cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
