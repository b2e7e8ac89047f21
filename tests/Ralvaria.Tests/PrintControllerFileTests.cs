using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ElmeLix.Apps;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// Image export of the print forms: each page of a PrintDocument becomes an image file.
    /// </summary>
    public class PrintControllerFileTests
    {
        // A4 in 1/100 inch, as PageSettings gives it
        private static readonly Rectangle s_rcPage = new Rectangle(0, 0, 827, 1169);
        private static readonly Rectangle s_rcMargin = new Rectangle(100, 100, 627, 969);

        private static string NewTempFolder()
        {
            return Path.Combine(Path.GetTempPath(), "pcf_" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Runs the controller through a document of nPages pages the way PrintDocument.Print
        /// does (Mono's Print needs an installed printer before it reaches the controller).
        /// </summary>
        private static void PrintPages(PrintController pc, int nPages, Action<int> beforePage)
        {
            PrintDocument doc = new PrintDocument();
            pc.OnStartPrint(doc, new PrintEventArgs());
            for (int i = 0; i < nPages; i++)
            {
                if (beforePage != null) beforePage(i);
                PrintPageEventArgs e = new PrintPageEventArgs(null, s_rcMargin, s_rcPage, null);
                Graphics g = pc.OnStartPage(doc, e);
                g.DrawRectangle(Pens.Black, s_rcMargin);
                g.DrawString("page " + (i + 1), new Font("NanumGothic", 20f), Brushes.Black, s_rcMargin.Left, s_rcMargin.Top);
                pc.OnEndPage(doc, e);
            }
            pc.OnEndPrint(doc, new PrintEventArgs());
        }

        private static Size ImageSize(string sPath)
        {
            using (FileStream fs = File.OpenRead(sPath))
            using (Image img = Image.FromStream(fs))
            {
                return img.Size;
            }
        }

        [Fact]
        public void NameBase_WritesOneScaledImagePerPage_InANewFolder()
        {
            string sFolder = NewTempFolder();
            // The CD forms pass "<OutputFolder>\label" behind the status dialog.
            PrintController pc = new PrintControllerWithStatusDialog(
                new PrintControllerFile(new Form(), ImageFormat.Png, 0.5f, 100, sFolder + "\\label"), "Exporting");

            PrintPages(pc, 2, null);

            string[] arFiles = Directory.GetFiles(sFolder);
            Array.Sort(arFiles);
            Assert.Equal(new[] { Path.Combine(sFolder, "label1.png"), Path.Combine(sFolder, "label2.png") }, arFiles);
            foreach (string sFile in arFiles)
                Assert.Equal(new Size(413, 584), ImageSize(sFile));
            Directory.Delete(sFolder, true);
        }

        [Fact]
        public void ReportOwner_NamesPagesByReportInTheFolder_AsJpeg()
        {
            string sFolder = NewTempFolder();
            // FrmPrintCom's public fields name the report being printed
            ElmeLix.GUI.FrmPrintCom frm = new ElmeLix.GUI.FrmPrintCom();
            frm.m_dtRpt = new DataTable();
            frm.m_dtRpt.Columns.Add("보고서번호");
            frm.m_dtRpt.Rows.Add("R-01");
            frm.m_dtRpt.Rows.Add("R-02");

            // Cover and first page of R-01 both read page 1; then page 2, then R-02's page 1.
            int[,] arRptPage = { { 0, 1 }, { 0, 1 }, { 0, 2 }, { 1, 1 } };
            PrintPages(new PrintControllerFile(frm, ImageFormat.Jpeg, 1f, 90, sFolder), 4, delegate(int i)
            {
                frm.m_nCurRptPC = arRptPage[i, 0];
                frm.m_nCurPageForRptPC = arRptPage[i, 1];
            });

            string[] arNames = Array.ConvertAll(Directory.GetFiles(sFolder), Path.GetFileName);
            Array.Sort(arNames);
            Assert.Equal(new[] { "001_R-01_1.jpg", "002_R-01_1.jpg", "003_R-01_2.jpg", "004_R-02_1.jpg" }, arNames);
            Assert.Equal(new Size(827, 1169), ImageSize(Path.Combine(sFolder, "004_R-02_1.jpg")));
            Directory.Delete(sFolder, true);
        }
    }
}
