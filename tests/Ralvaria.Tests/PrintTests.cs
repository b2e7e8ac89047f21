/*
 * Drives the report, CD label, CD statement and summary forms through reflection against a fresh
 * project file, then checks the files they export under Output and the page counts their print
 * handlers give. NewProject and AddDefect fill a copy of the template through TestDb.AddRow and
 * point Constant and OleGate at it, so they must run before a form is created. Get and Call reach
 * private fields and handlers by name. RunWithoutMessages closes and records any message box a job
 * opens. CountPages replays FrmPrintCom's own BeginPrint and PrintPage handlers under a
 * PreviewPrintController, which counts pages without a printer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Data;
using ElmeLix.GUI;
using fenriza.daolib.core;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// Reports out: the comprehensive report, the CD label and CD statement, each exported to
    /// image files, and the survey summary workbook, from a project file the test makes.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// The two 주행방향 values the tests write; the first test mixes them so that one backward-run
        /// defect comes after the forward ones.
        /// </summary>
        private const string Fwd = "순주행(시작->끝)";
        private const string Back = "역주행(끝->시작)";

        /// <summary>
        /// Exports land here, beside the program; NewProject deletes the folder so that each test's
        /// file listing holds only its own exports.
        /// </summary>
        private static readonly string s_sOutput = Path.Combine(Constant.AppPath, "Output");

        /// <summary>
        /// A project P1 with the given reports (보고서번호, 배수방식, 조사일자 day, 나머지주소 — the
        /// report form's CD number, by which the CD forms select) as the
        /// open project; the output folder is emptied.
        /// </summary>
        private static string NewProject(params object[] arReports)
        {
            // LoadDBHelper does its work once a process, but XmlData is reset and reloaded on
            // every call, so each test reads the code tables afresh.
            TestDb.LoadDBHelper();
            XmlData.ResetInstance();
            XmlData.Instance.LoadXml();
            string sPath = TestDb.NewProject();
            TestDb.AddRow(sPath, "사업정보", "사업코드", "P1", "사업명", "행복지구", "발주처", "행복시",
                "사업시작일", new DateTime(2026, 3, 1), "사업완료일", new DateTime(2026, 11, 30));
            // arReports is read in groups of four: number, 배수방식, day of the month and 나머지주소. A
            // length that is not a multiple of four throws IndexOutOfRangeException on the last
            // group, and the day is unboxed with (int), so it must be passed as an int literal.
            for (int i = 0; i < arReports.Length; i += 4)
            {
                // 관로번호 is derived from the number (R1 gives P-R1); every report gets 연장 50 and
                // 총주행거리 45.5, the values the summary test reads back.
                TestDb.AddRow(sPath, "보고서정보", "사업코드", "P1", "보고서번호", arReports[i], "관로번호", "P-" + arReports[i],
                    "배수방식", arReports[i + 1], "조사일자", new DateTime(2026, 4, (int)arReports[i + 2]), "나머지주소", arReports[i + 3],
                    "시공자", "대한건설", "맨홀번호", "MH1", "맨홀번호2", "MH2", "연장", 50f, "총주행거리", 45.5f);
            }
            // The forms read the open project from Constant; resetting OleGate makes the next
            // Instance call use this provider and path.
            Constant.Provider = TestDb.Provider;
            Constant.DataSource = sPath;
            OleGate.ResetInstance();
            // The recursive delete clears files from an earlier test, so OutputFiles lists only
            // what this test exports.
            if (Directory.Exists(s_sOutput)) Directory.Delete(s_sOutput, true);
            return sPath;
        }

        /// <summary>
        /// Adds one 이상정보 row under a random GUID as 이상번호; with bPicture set, 이상그림 gets a 352×240
        /// single-colour JPEG, and otherwise byPic stays null.
        /// </summary>
        private static void AddDefect(string sPath, string sRpt, string sDir, float fDist, string sItem, string sGrade, bool bPicture)
        {
            byte[] byPic = null;
            if (bPicture)
            {
                using (Bitmap bmp = new Bitmap(352, 240))
                using (MemoryStream ms = new MemoryStream())
                {
                    using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.SteelBlue);
                    bmp.Save(ms, ImageFormat.Jpeg);
                    byPic = ms.ToArray();
                }
            }
            TestDb.AddRow(sPath, "이상정보", "보고서번호", sRpt, "이상번호", Guid.NewGuid().ToString(), "주행방향", sDir, "거리", fDist,
                "이상항목", sItem, "등급", sGrade, "사분면", "1사분면", "이상그림", byPic, "이상그림위치", "00:00:01");
            // AddRow left OleGate on sPath; resetting it drops that instance, so the next caller
            // builds its own.
            OleGate.ResetInstance();
        }

        /// <summary>
        /// A wrong name makes GetField return null and this throws NullReferenceException; a wrong
        /// T throws InvalidCastException.
        /// </summary>
        private static T Get<T>(object obj, string sName)
        {
            return (T)obj.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        private static object Call(object obj, string sName, params object[] args)
        {
            // args must match the private method's parameters; an exception thrown inside it
            // arrives wrapped in TargetInvocationException.
            return obj.GetType().GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
        }

        /// <summary>
        /// Runs a job; a message box it opens (an error path) is closed, and the job fails.
        /// </summary>
        private static void RunWithoutMessages(Action action)
        {
            // A WinForms Timer ticks only while messages are pumped, as a modal message box does,
            // so it can act while the job is blocked in one. Every 300 ms, each modal form whose
            // type name contains MessageBox is recorded by its caption and closed, and
            // Assert.Empty then fails the test with those captions.
            List<string> arShown = new List<string>();
            using (Timer tm = new Timer())
            {
                tm.Interval = 300;
                tm.Tick += delegate
                {
                    // The open forms are copied first, because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in new List<Form>(EnumForms()))
                        if (f.Modal && f.GetType().Name.Contains("MessageBox")) { arShown.Add(f.Text); f.Close(); }
                };
                tm.Start();
                action();
            }
            Assert.Empty(arShown);
        }

        private static IEnumerable<Form> EnumForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        private static string[] OutputFiles(string sFolder)
        {
            // Bare file names sorted ordinally, so numbered names such as 001_R1_1.jpg compare
            // character by character, and the expected arrays can be written in that order.
            string[] arNames = Array.ConvertAll(Directory.GetFiles(sFolder), Path.GetFileName);
            Array.Sort(arNames, StringComparer.Ordinal);
            return arNames;
        }

        /// <summary>
        /// The pages FrmPrintCom renders for its current options, counted by a preview run of its
        /// own print handlers; with nRuns 2, of the second run over the same document, as when
        /// the preview window prints what it shows.
        /// </summary>
        private static int CountPages(FrmPrintCom frm, int nRuns)
        {
            // Called first so that the form's paging values follow the options the test has just
            // set.
            Call(frm, "InitPrintPageVals");
            PrintDocument doc = new PrintDocument();
            // The form's own page settings give the document the page size and orientation the
            // form renders for.
            doc.DefaultPageSettings = Get<PageSettings>(frm, "m_pageSettings");
            doc.BeginPrint += delegate(object s, PrintEventArgs e) { Call(frm, "printDoc_BeginPrint", s, e); };
            doc.PrintPage += delegate(object s, PrintPageEventArgs e) { Call(frm, "printDoc_PrintPage", s, e); };
            PreviewPrintController pc = null;
            // Each run gets a new controller, so only the last run's pages are counted; with nRuns
            // 2 the same document passes through BeginPrint twice.
            for (int i = 0; i < nRuns; i++)
            {
                pc = new PreviewPrintController();
                doc.PrintController = pc;
                doc.Print();
            }
            // nRuns must be at least 1, or pc stays null and this throws.
            return pc.GetPreviewPageInfo().Length;
        }

        private static FrmPrintCom ShowFrmPrintCom()
        {
            // Show raises Load, and DoEvents then runs pending messages, so the combo boxes are
            // filled before the test reads them.
            FrmPrintCom frm = new FrmPrintCom();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void PrintCom_ExportsCoverReportPagesAndDefectPictures_ToImageFiles()
        {
            // Reports R1 (오수, day 2) and R2 (우수, day 3), neither with a 나머지주소.
            string sPath = NewProject("R1", "오수", 2, "", "R2", "우수", 3, "");
            // 7 pictures at 6 a page: R1 takes two pages. The backward-run defect at 2 m comes last,
            // at the same distance and page slot as the first one.
            AddDefect(sPath, "R1", Fwd, 2f, "균열(관로)", "상", true);
            for (int i = 3; i <= 7; i++) AddDefect(sPath, "R1", Fwd, i, "파손(관로)", "하", true);
            AddDefect(sPath, "R1", Back, 2f, "토사퇴적(관로)", "중", true);

            // A fresh log path is handed over in RALVARIA_OPEN_LOG; the asserts below expect one
            // line per folder opened, in the form "explorer.exe <folder>".
            string sLog = Path.Combine(TestDb.Folder, Guid.NewGuid().ToString("N") + ".log");
            Environment.SetEnvironmentVariable("RALVARIA_OPEN_LOG", sLog);
            try
            {
                using (FrmPrintCom frm = ShowFrmPrintCom())
                {
                    Get<RadioButton>(frm, "rbTypeImg").Checked = true;
                    Get<CheckBox>(frm, "chkPrintCover").Checked = true;
                    Get<CheckBox>(frm, "chkSaveImage").Checked = true;
                    RunWithoutMessages(delegate { Call(frm, "btnPrintPage_Click", null, EventArgs.Empty); });
                }
            }
            finally
            {
                // Cleared in finally, so later tests do not write to this log even if the job
                // throws.
                Environment.SetEnvironmentVariable("RALVARIA_OPEN_LOG", null);
            }

            // Exports go to Output under the 사업코드, here Output/P1.
            string sFolder = Path.Combine(s_sOutput, "P1");
            // the file browser is asked for the export folder and the pictures folder
            for (int i = 0; i < 50 && !(File.Exists(sLog) && File.ReadAllLines(sLog).Length == 2); i++) System.Threading.Thread.Sleep(100);
            string[] arOpened = File.ReadAllLines(sLog);
            // Sorted because the two folders may be opened in either order.
            Array.Sort(arOpened, StringComparer.Ordinal);
            Assert.Equal(new[] { "explorer.exe " + sFolder, "explorer.exe " + Path.Combine(sFolder, "images") }, arOpened);
            // Four pages: the cover, which carries R1's name, then R1's two picture pages (7
            // pictures at 6 a page), then R2's one page without defects. The first number counts
            // across the job, and the last counts pages within a report.
            Assert.Equal(new[] { "001_R1_1.jpg", "002_R1_1.jpg", "003_R1_2.jpg", "004_R2_1.jpg" }, OutputFiles(sFolder));
            // every defect picture of R1 in its own file, numbered by its place in the report
            Assert.Equal(new[] { "R1_000_2m.jpg", "R1_001_3m.jpg", "R1_002_4m.jpg", "R1_003_5m.jpg", "R1_004_6m.jpg", "R1_005_7m.jpg", "R1_006_2m.jpg" },
                OutputFiles(Path.Combine(sFolder, "images")));
            // A portrait page, 826 wide and 1169 high; the CD statement test expects the same size
            // turned on its side.
            using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(Path.Combine(sFolder, "002_R1_1.jpg")))))
                Assert.Equal(new Size(826, 1169), img.Size);
        }

        [Fact]
        public void PrintCom_PagesPerReport_FollowThePicturesPerPage_AndThePreviewPrintKeepsTheCover()
        {
            string sPath = NewProject("R1", "오수", 2, "");
            // Thirteen defects without picture data; the expected counts show that they still take
            // picture slots.
            for (int i = 0; i < 13; i++) AddDefect(sPath, "R1", Fwd, i, "균열(관로)", "중", false);

            using (FrmPrintCom frm = ShowFrmPrintCom())
            {
                ComboBox cboPicCnt = Get<ComboBox>(frm, "cboPicCnt");
                int[] arPages = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    // Indexes 0, 1 and 2 stand for 6, 8 and 10 pictures a page, as the expected
                    // counts show.
                    cboPicCnt.SelectedIndex = i;
                    // 13 at 6 a page needs ceil(13/6) = 3 pages, at 8 needs 2 and at 10 needs 2.
                    arPages[i] = CountPages(frm, 1);
                }
                // 13 pictures at 6, 8 and 10 a page
                Assert.Equal(new[] { 3, 2, 2 }, arPages);

                // the preview renders, then its print button runs the same document again
                cboPicCnt.SelectedIndex = 2;
                // With the cover on, 13 at 10 a page gives 2 pages plus the cover, so 3. Counting
                // the second of two runs checks that the cover comes back when the same document
                // is printed again.
                Get<CheckBox>(frm, "chkPrintCover").Checked = true;
                Assert.Equal(3, CountPages(frm, 2));
            }
        }

        [Fact]
        public void PrintCom_ReportRange_FollowsTheDrainTypeFilterAndTheSortOrder()
        {
            // Three 오수 reports and one 우수, with 조사일자 days 5, 4, 3 and 1, so date order reverses
            // number order.
            NewProject("R1", "오수", 5, "", "R2", "우수", 4, "", "R3", "오수", 3, "", "R4", "오수", 1, "");

            using (FrmPrintCom frm = ShowFrmPrintCom())
            {
                ComboBox cboStart = Get<ComboBox>(frm, "cboStart");
                ComboBox cboEnd = Get<ComboBox>(frm, "cboEnd");
                Get<ComboBox>(frm, "cboDrainType").SelectedItem = "오수";
                // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
                // handler is called by hand.
                Call(frm, "cboDrainType_SelectionChangeCommitted", null, EventArgs.Empty);
                Assert.Equal(new object[] { "R1", "R3", "R4" }, new List<object>(EnumItems(cboStart)).ToArray());
                // The end of the range moves to the last of the filtered reports.
                Assert.Equal("R4", cboEnd.SelectedItem);

                // by 조사일자
                Get<ComboBox>(frm, "cboRptSort2").SelectedIndex = 2;
                Call(frm, "cboRptSort2_SelectionChangeCommitted", null, EventArgs.Empty);
                // R4 (day 1), R3 (day 3), R1 (day 5): ascending by 조사일자, with R2 still filtered
                // out.
                Assert.Equal(new object[] { "R4", "R3", "R1" }, new List<object>(EnumItems(cboStart)).ToArray());

                // the range R3..R1 of that order prints those two reports, one page each
                cboStart.SelectedIndex = 1;
                // Start index 1 is R3 and the end is R1; two reports without defects give one page
                // each, so 2.
                Assert.Equal(2, CountPages(frm, 1));
            }
        }

        private static IEnumerable<object> EnumItems(ComboBox cbo)
        {
            // ComboBox.ObjectCollection is non-generic, so this turns it into an
            // IEnumerable<object> for List.
            foreach (object o in cbo.Items) yield return o;
        }

        [Fact]
        public void GetDefectGrade_AveragesThePointsOfTheSegments()
        {
            // No project is opened: only DBHelper and XmlData are loaded before the static
            // GetDefectGrade runs on a table built here.
            TestDb.LoadDBHelper();
            XmlData.ResetInstance();
            XmlData.Instance.LoadXml();
            DataTable dt = new DataTable();
            dt.Columns.Add("이상항목");
            dt.Columns.Add("등급");
            // 거리 is typed float, as in 이상정보; the other two columns are strings.
            dt.Columns.Add("거리", typeof(float));
            dt.Rows.Add("조사시작", "중", 0f);
            dt.Rows.Add("균열(관로)", "하", 2f);        // 10
            dt.Rows.Add("토사퇴적(관로)", "상", 3f);    // an operational defect: not graded here
            dt.Rows.Add("이음부이탈(관로)", "중", 4f);  // 25, a joint followed by a joint at 4 m: put off
            dt.Rows.Add("이음부이탈(관로)", "상", 4f);  // 50: segment 1 → 4 points, its joint score carried on
            dt.Rows.Add("파손(관로)", "하", 6f);        // 20
            dt.Rows.Add("조사완료", "중", 8f);    // segment 2 (carried 50) → 4 points
            dt.Rows.Add("조사완료(맨홀)", "중", 9f); // segment 3 (0) → 1 point, and the end
            dt.Rows.Add("파손(관로)", "상", 10f);       // after the manhole finish: not looked at

            string sGrade;
            // The segments score 4, 4 and 1 points, per the notes beside the rows, and their mean
            // (4+4+1)/3 = 3 comes back with two decimals as 3.00.
            FrmPrintCom.GetDefectGrade(dt, "관로", "구조적내부결함", out sGrade);
            Assert.Equal("3.00", sGrade);

            dt.Rows.Clear();
            // An empty table still yields a grade, 1.00, rather than throwing.
            FrmPrintCom.GetDefectGrade(dt, "관로", "구조적내부결함", out sGrade);
            Assert.Equal("1.00", sGrade);
        }

        [Fact]
        public void CDLabel_ExportsTenLabelsAPage_OfTheReportsWithACDNumber()
        {
            List<object> arReports = new List<object>();
            // R01 to R12 share the CD number CD-1 in 나머지주소; R13 has none.
            for (int i = 1; i <= 12; i++) arReports.AddRange(new object[] { "R" + i.ToString("00"), "오수", 1, "CD-1" });
            arReports.AddRange(new object[] { "R13", "오수", 1, "" });
            NewProject(arReports.ToArray());

            using (FrmPrintCDLabel frm = new FrmPrintCDLabel())
            {
                frm.Show();
                Application.DoEvents();
                // Only the 12 reports with a CD number are offered, so R13 is left out.
                Assert.Equal(12, Get<ComboBox>(frm, "cboEnd").Items.Count);
                Get<RadioButton>(frm, "rbTypeImg").Checked = true;
                Get<ComboBox>(frm, "cboImgType").SelectedItem = "Png";
                RunWithoutMessages(delegate { Call(frm, "btnPreview_Click", null, EventArgs.Empty); });
            }
            // Twelve labels at ten a page make two pages; these exports go straight into Output,
            // with no project subfolder.
            Assert.Equal(new[] { "label1.png", "label2.png" }, OutputFiles(s_sOutput));
        }

        [Fact]
        public void CDDescript_ExportsALandscapeStatement_ApartFromTheLabels()
        {
            // Two reports of different 배수방식 on the same CD number, which together give one
            // statement page.
            NewProject("R1", "오수", 1, "CD-1", "R2", "우수", 2, "CD-1");

            using (FrmPrintCDDescript frm = new FrmPrintCDDescript())
            {
                frm.Show();
                Application.DoEvents();
                Get<RadioButton>(frm, "rbTypeImg").Checked = true;
                RunWithoutMessages(delegate { Call(frm, "btnPreview_Click", null, EventArgs.Empty); });
            }
            // A single statement file, kept apart from any label files.
            Assert.Equal(new[] { "descript1.jpg" }, OutputFiles(s_sOutput));
            using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(Path.Combine(s_sOutput, "descript1.jpg")))))
                Assert.Equal(new Size(1169, 826), img.Size);
        }

        [Fact]
        public void ExcelSum_WritesOneRowPerReport_WithLengthsDefectsGradesAndAPicture()
        {
            // R2 is added before R1, yet the sheet lists R1 in row 3 and R2 in row 4.
            string sPath = NewProject("R2", "오수", 2, "", "R1", "우수", 3, "");
            // R1's defects: 조사시작 at 0 m, two 암거 defects with pictures at 3.5 m and 9 m, and 조사완료
            // at 10 m without a picture.
            AddDefect(sPath, "R1", Fwd, 0f, "조사시작", "중", true);
            AddDefect(sPath, "R1", Fwd, 3.5f, "파손(암거)", "상", true);
            AddDefect(sPath, "R1", Fwd, 9f, "퇴적(암거)", "하", true);
            AddDefect(sPath, "R1", Fwd, 10f, "조사완료", "중", false);
            string sFile = Path.Combine(TestDb.Folder, "sum.xlsx");

            using (FrmExcelSum frm = new FrmExcelSum())
            {
                frm.Show();
                Application.DoEvents();
                // WriteExcel is called directly with the first 사업정보 row the form loaded and the
                // target path.
                Call(frm, "WriteExcel", Get<DataTable>(frm, "m_dtBiz").Rows[0], sFile);
            }

            using (FileStream fs = File.OpenRead(sFile))
            {
                XSSFWorkbook wb = new XSSFWorkbook(fs);
                ISheet sheet = wb.GetSheetAt(0);
                Assert.Equal("하수관거 조사 집계표", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("보고서번호", sheet.GetRow(2).GetCell(1).StringCellValue);
                // Row 3 is the first data row, below the title in row 0 and the headings in row 2.
                IRow row = sheet.GetRow(3);
                Assert.Equal("R1", row.GetCell(1).StringCellValue);
                // Columns 10 to 13 for R1: 연장 50, 총주행거리 45.5, their difference 50 − 45.5 = 4.5,
                // and 2 defects, which are the two 암거 ones and not the 조사시작 and 조사완료 rows.
                Assert.Equal(new[] { 50, 45.5, 4.5, 2 }, new[] { row.GetCell(10).NumericCellValue, row.GetCell(11).NumericCellValue,
                    row.GetCell(12).NumericCellValue, row.GetCell(13).NumericCellValue });
                // 암거 grades: structural 80 → 5 points, operational 5 → 1 point
                Assert.Equal("5.00", row.GetCell(16).StringCellValue);
                Assert.Equal("1.00", row.GetCell(17).StringCellValue);
                // Column 18 holds only the 상 defect, with its item, grade and 거리 to two decimals;
                // the 하 defect at 9 m is not listed.
                Assert.Equal("파손(암거)(상) 3.50m", row.GetCell(18).StringCellValue);
                Assert.Equal("R2", sheet.GetRow(4).GetCell(1).StringCellValue);
                Assert.Equal("합계", sheet.GetRow(5).GetCell(0).StringCellValue);
                // The totals row adds 연장 50 for each report, 100 in all.
                Assert.Equal(100, sheet.GetRow(5).GetCell(10).NumericCellValue);

                // one picture, in R1's row, at the summary's picture size
                List<XSSFShape> arShapes = ((XSSFDrawing)sheet.CreateDrawingPatriarch()).GetShapes();
                // One picture, though three of R1's defects carry picture data.
                Assert.Single(arShapes);
                XSSFPicture pic = (XSSFPicture)arShapes[0];
                // Anchored in R1's row 3 at column 19, next to the defect text in column 18.
                Assert.Equal(3, pic.ClientAnchor.Row1);
                Assert.Equal(19, pic.ClientAnchor.Col1);
                // The stored picture is resized to the Constant sizes rather than kept at 352×240.
                using (Image img = Image.FromStream(new MemoryStream(pic.PictureData.Data)))
                    Assert.Equal(new Size(Constant.ExcelCapWidth, Constant.ExcelCapHeight), img.Size);
            }
        }
    }
}
