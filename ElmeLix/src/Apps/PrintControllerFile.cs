using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace ElmeLix.Apps
{
    /// <summary>
    /// Prints the pages of a PrintDocument into image files instead of on paper. A page is drawn
    /// one page unit (1/100 inch) to a pixel, times the scale, so an A4 page at scale 0.5 gives
    /// a 413×584 image.
    /// When the owner keeps the report being printed (FrmPrintCom: m_dtRpt, m_nCurRptPC and
    /// m_nCurPageForRptPC), the output path is a folder and a page is saved as
    /// "<folder>\<page no>_<보고서번호>_<page of report>.<ext>"; otherwise the output path is a
    /// file-name base and a page is saved as "<base><page no>.<ext>" ("Output\label1.png").
    /// </summary>
    public class PrintControllerFile : PrintController
    {
        private Form m_owner;
        private ImageFormat m_format;
        private float m_fScale;
        private long m_lJpegQuality;
        private string m_sOutput;

        private int m_nPage = 0;
        private Bitmap m_bmpPage = null;
        private Graphics m_gPage = null;

        public PrintControllerFile(Form owner, ImageFormat format, float fScale, long lJpegQuality, string sOutput)
        {
            m_owner = owner;
            m_format = format;
            m_fScale = fScale;
            m_lJpegQuality = lJpegQuality;
            m_sOutput = sOutput;
        }

        /// <summary>
        /// FrmPrintCom keeps the report and page being printed in public fields for this.
        /// </summary>
        private bool IsReportOwner
        {
            get { return m_owner is ElmeLix.GUI.FrmPrintCom; }
        }

        public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
        {
            base.OnStartPrint(document, e);
            m_nPage = 0;

            string sFolder = m_sOutput;
            if (!IsReportOwner)
            {
                // The folder part of the file-name base; paths may use either separator
                int i = m_sOutput.LastIndexOfAny(new char[] { '\\', '/' });
                sFolder = i < 0 ? "" : m_sOutput.Substring(0, i);
            }
            if (sFolder.Length > 0) Utility.IsDirExistNotCreate(sFolder);
        }

        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            base.OnStartPage(document, e);

            // Mono hands a landscape page its portrait bounds; the page is turned here as on Windows.
            Size szPage = e.PageBounds.Size;
            if (e.PageSettings != null && e.PageSettings.Landscape && szPage.Height > szPage.Width)
                szPage = new Size(szPage.Height, szPage.Width);
            int nWidth = (int)(szPage.Width * m_fScale);
            int nHeight = (int)(szPage.Height * m_fScale);

            m_bmpPage = new Bitmap(nWidth, nHeight);
            m_bmpPage.SetResolution(100f, 100f);
            m_gPage = Graphics.FromImage(m_bmpPage);
            m_gPage.Clear(Color.White);
            m_gPage.PageUnit = GraphicsUnit.Pixel;
            m_gPage.ScaleTransform(m_fScale, m_fScale);
            return m_gPage;
        }

        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
        {
            m_nPage++;
            m_gPage.Dispose();
            m_gPage = null;

            try
            {
                SavePage();
            }
            finally
            {
                m_bmpPage.Dispose();
                m_bmpPage = null;
            }

            base.OnEndPage(document, e);
        }

        private void SavePage()
        {
            ImageCodecInfo codec = PrintControllerFormat.GetImageCodecInfo(m_format);

            // The codec's first extension, e.g. "*.JPG;*.JPEG;*.JPE;*.JFIF" gives ".jpg"
            string sExt = "." + m_format.ToString().ToLower();
            if (codec != null)
                sExt = codec.FilenameExtension.Split(';')[0].TrimStart('*').ToLower();

            string sPath;
            if (IsReportOwner)
            {
                ElmeLix.GUI.FrmPrintCom frm = (ElmeLix.GUI.FrmPrintCom)m_owner;
                // The page number in front keeps a cover apart from the report's first page.
                sPath = string.Format("{0}\\{1:D3}_{2}_{3}{4}", m_sOutput, m_nPage, frm.m_dtRpt.Rows[frm.m_nCurRptPC]["보고서번호"], frm.m_nCurPageForRptPC, sExt);
            }
            else
            {
                sPath = string.Format("{0}{1}{2}", m_sOutput, m_nPage, sExt);
            }

            // Saved through a FileStream: Image.Save(path) on Mono takes a "\" path literally.
            using (FileStream fs = new FileStream(sPath, FileMode.Create, FileAccess.Write))
            {
                if (codec != null && m_format.Guid == ImageFormat.Jpeg.Guid)
                {
                    EncoderParameters encParams = new EncoderParameters(1);
                    encParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, m_lJpegQuality);
                    m_bmpPage.Save(fs, codec, encParams);
                }
                else
                {
                    m_bmpPage.Save(fs, m_format);
                }
            }
        }
    }
}
