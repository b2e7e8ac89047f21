/*
 * Builds an Excel summary for one selected project. The Load handler binds the project combo to
 * m_dtBiz. The Excel button asks for a path and passes the matching m_dtBiz row to WriteExcel.
 * WriteExcel first gathers each report's cell values and first defect picture into two parallel
 * lists. It then writes the title, project line, header, data rows with pictures and a total row,
 * sets the column widths and saves the file. SetProgress updates the bar and label at each stage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ElmeLix.Apps;
using ElmeLix.Common;
using ElmeLix.Data;
using fenriza.daolib.core;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace ElmeLix.GUI
{
    /// <summary>
    /// 하수관거 조사 집계표: the reports of one project written to an Excel workbook, one row per
    /// report (in report number order) with its key fields, lengths, defect count, the four
    /// grades of the comprehensive report's header and the picture of its first defect, then a
    /// total row.
    /// </summary>
    public partial class FrmExcelSum : Form
    {
        /// <summary>
        /// Sheet columns. The grades are FrmPrintCom's: 맨홀 and, for the pipe, 관로 when an item
        /// names "(관로)", otherwise 암거.
        /// </summary>
        private static readonly string[] s_arHeader =
        {
            "번호", "보고서번호", "관로번호", "조사일자", "조사위치", "배수방식", "관종", "규격", "상류맨홀", "하류맨홀",
            "연장(m)", "총주행거리(m)", "미주행(m)", "이상건수",
            "맨홀구조적등급", "맨홀운영적등급", "관로(암거)구조적등급", "관로(암거)운영적등급",
            "대표 이상항목", "이상그림"
        };
        /// <summary>
        /// Index of the last header, 이상그림. Each row array holds only columns 0 to 18, and the
        /// picture column holds no value.
        /// </summary>
        private const int m_nColPic = 19;
        /// <summary>
        /// Row 0 is the title and row 1 the project line, so report rows start at row 3.
        /// </summary>
        private const int m_nRowHeader = 2;

        /// <summary>
        /// btnExcel_Click reads this table by the combo's SelectedIndex, so the combo must keep the
        /// table's UID order.
        /// </summary>
        private DataTable m_dtBiz;

        public FrmExcelSum()
        {
            InitializeComponent();
        }

        private void FrmExcelSum_Load(object sender, EventArgs e)
        {
            string strWhere = " ORDER BY UID ASC";
            // The query loads every project, ordered by UID, so the last item is the newest UID.
            m_dtBiz = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("사업정보", DBHelper.dicColsString["사업정보"], strWhere, DBHelper.PKColPosBiz, "");
            cboBiz.DataSource = m_dtBiz;
            cboBiz.DisplayMember = "사업코드";
            cboBiz.ValueMember = "사업코드";
            // The last project is preselected, as in the other print forms.
            if (cboBiz.Items.Count > 0)
                cboBiz.SelectedIndex = cboBiz.Items.Count - 1;
            lblPrgMsg.Text = "";
        }

        private void btnExcel_Click(object sender, EventArgs e)
        {
            if (cboBiz.SelectedIndex < 0)
            {
                MessageBox.Show("집계표를 출력할 사업코드를 선택하셔야 합니다.", "확인", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "엑셀파일(*.xlsx)|*.xlsx";
            dlg.FileName = "집계표_" + cboBiz.Text + ".xlsx";
            // Nothing is written if the dialog is cancelled.
            if (dlg.ShowDialog() != DialogResult.OK) return;
            try
            {
                WriteExcel(m_dtBiz.Rows[cboBiz.SelectedIndex], dlg.FileName);
                MessageBox.Show("집계표를 저장했습니다.\r\n" + dlg.FileName, "확인", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Query, picture and file errors from WriteExcel are shown here, and the form
                // stays open.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the summary of the project drBiz (a 사업정보 row) to the workbook sPath.
        /// </summary>
        private void WriteExcel(DataRow drBiz, string sPath)
        {
            SetProgress(ResStrTxt.PrgMsgExcel0, 0, 1);
            DataTable dtXML = XmlData.Instance.ExecuteQueryTable("이상항목");
            // The project code is bound as a parameter. Reports with the same number stay in UID
            // order.
            DataTable dtRpt = QueryTable("SELECT * FROM 보고서정보 WHERE 사업코드=? ORDER BY 보고서번호 ASC, UID ASC", drBiz["사업코드"]);

            // 데이터값 수집: per report, its cells and its picture
            List<object[]> arRows = new List<object[]>();
            // Parallel to arRows: index i in both lists is the same report, and null means no
            // picture.
            List<byte[]> arPics = new List<byte[]>();
            for (int i = 0; i < dtRpt.Rows.Count; i++)
            {
                SetProgress(ResStrTxt.PrgMsgExcel1, i, dtRpt.Rows.Count);
                DataRow dr = dtRpt.Rows[i];
                DataTable dtDefect = GetDefectsInPrintOrder(dr["보고서번호"].ToString());

                string sGrade11, sGrade12, sGrade21, sGrade22, sGrade31, sGrade32;
                FrmPrintCom.GetDefectGrade(dtDefect, "맨홀", "구조적내부결함", out sGrade11);
                FrmPrintCom.GetDefectGrade(dtDefect, "맨홀", "운영적내부결함", out sGrade12);
                FrmPrintCom.GetDefectGrade(dtDefect, "관로", "구조적내부결함", out sGrade21);
                FrmPrintCom.GetDefectGrade(dtDefect, "관로", "운영적내부결함", out sGrade22);
                FrmPrintCom.GetDefectGrade(dtDefect, "암거", "구조적내부결함", out sGrade31);
                FrmPrintCom.GetDefectGrade(dtDefect, "암거", "운영적내부결함", out sGrade32);
                // Chooses the pipe grades for columns 16 and 17. An item such as "파손(관로)" selects
                // the 관로 grades; otherwise, even with no defects, the 암거 grades are used.
                bool bDuct = dtDefect.Select("이상항목 LIKE '%(관로)%'").Length != 0;

                // Defects are the rows whose item has a 맨홀, 관로 or 암거 rule in the 이상항목 table
                // (not the 상태 entries: survey start, stop, end, no defect). The first of them with
                // a picture stands for the report.
                int nDefect = 0;
                string sFirstDefect = "";
                byte[] byPic = null;
                foreach (DataRow drDefect in dtDefect.Rows)
                {
                    string sItem = drDefect["이상항목"].ToString();
                    // Quotes are doubled so an item containing an apostrophe cannot break the
                    // Select filter. Items missing from the 이상항목 table are skipped like 상태 items.
                    if (dtXML.Select("이상항목='" + sItem.Replace("'", "''") + "' AND 관구분<>'상태'").Length == 0) continue;
                    nDefect++;
                    // Only the first defect with a byte[] picture fills column 18. If no defect
                    // has a picture, that cell stays empty even when nDefect is above zero. A
                    // distance of 12.345 is written as "12.35m".
                    if (byPic == null && drDefect["이상그림"] is byte[])
                    {
                        byPic = (byte[])drDefect["이상그림"];
                        sFirstDefect = sItem + "(" + drDefect["등급"] + ") " + string.Format("{0:N2}", ConvertDB.ToSingle(drDefect["거리"])) + "m";
                    }
                }

                // Trim removes spaces left at the ends by empty address parts. Empty middle parts
                // still leave double spaces.
                string sLocation = (dr["시도"] + " " + dr["구군"] + " " + dr["면동"] + " " + dr["나머지주소"]).Trim();
                double dLength = ConvertDB.ToSingle(dr["연장"]);
                double dSLength = ConvertDB.ToSingle(dr["총주행거리"]);
                // Numbers are stored as double so the writing loop can tell them apart with "is
                // double". Every other entry must be a string, because the loop casts it. Column
                // 12 is 연장 minus 총주행거리, for example 100.0 − 87.5 = 12.5, and it can be negative.
                arRows.Add(new object[]
                {
                    (double)(i + 1), dr["보고서번호"].ToString(), dr["관로번호"].ToString(), ((DateTime)dr["조사일자"]).ToString("yyyy-MM-dd"),
                    sLocation, dr["배수방식"].ToString(), dr["관종"].ToString(), dr["규격"].ToString(), dr["맨홀번호"].ToString(), dr["맨홀번호2"].ToString(),
                    Math.Round(dLength, 2), Math.Round(dSLength, 2), Math.Round(dLength - dSLength, 2), (double)nDefect,
                    sGrade11, sGrade12, bDuct ? sGrade21 : sGrade31, bDuct ? sGrade22 : sGrade32, sFirstDefect
                });
                arPics.Add(byPic);
            }

            // 엑셀시트 작성
            SetProgress(ResStrTxt.PrgMsgExcel2, 0, arRows.Count);
            XSSFWorkbook wb = new XSSFWorkbook();
            ISheet sheet = wb.CreateSheet("집계표");

            ICellStyle csTitle = wb.CreateCellStyle();
            IFont ftTitle = wb.CreateFont();
            ftTitle.FontHeightInPoints = 16;
            ftTitle.IsBold = true;
            csTitle.SetFont(ftTitle);
            csTitle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
            ICellStyle csHeader = NewCellStyle(wb, true);
            ICellStyle csCell = NewCellStyle(wb, false);
            ICellStyle csNumber = NewCellStyle(wb, false);
            // Used only for the length columns 10 to 12. The defect count in column 13 keeps
            // csCell.
            csNumber.DataFormat = wb.CreateDataFormat().GetFormat("0.00");

            sheet.CreateRow(0).CreateCell(0).SetCellValue("하수관거 조사 집계표");
            sheet.GetRow(0).GetCell(0).CellStyle = csTitle;
            // The title spans all 20 columns.
            sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, s_arHeader.Length - 1));
            string sBiz = "사업코드 : " + drBiz["사업코드"] + "    사업명 : " + drBiz["사업명"] + "    발주처 : " + drBiz["발주처"]
                + "    사업기간 : " + ((DateTime)drBiz["사업시작일"]).ToString("yyyy-MM-dd") + " ~ " + ((DateTime)drBiz["사업완료일"]).ToString("yyyy-MM-dd");
            sheet.CreateRow(1).CreateCell(0).SetCellValue(sBiz);

            IRow rowHeader = sheet.CreateRow(m_nRowHeader);
            for (int c = 0; c < s_arHeader.Length; c++)
            {
                rowHeader.CreateCell(c).SetCellValue(s_arHeader[c]);
                rowHeader.GetCell(c).CellStyle = csHeader;
            }

            IDrawing drawing = sheet.CreateDrawingPatriarch();
            // Totals for columns 10 to 13, stored at index c − 10.
            double[] arSum = new double[4];
            for (int i = 0; i < arRows.Count; i++)
            {
                SetProgress(ResStrTxt.PrgMsgExcel2, i, arRows.Count);
                IRow row = sheet.CreateRow(m_nRowHeader + 1 + i);
                // The loop runs through m_nColPic so the picture cell gets the bordered style. It
                // breaks before reading element 19, which the row array does not have.
                for (int c = 0; c <= m_nColPic; c++)
                {
                    ICell cell = row.CreateCell(c);
                    cell.CellStyle = csCell;
                    if (c == m_nColPic) break;
                    if (arRows[i][c] is double)
                    {
                        cell.SetCellValue((double)arRows[i][c]);
                        if (c >= 10 && c <= 12) cell.CellStyle = csNumber;
                        // Only doubles in columns 10 to 13 are summed. Column 0 is also a double
                        // but lies below 10.
                        if (c >= 10) arSum[c - 10] += (double)arRows[i][c];
                    }
                    else
                    {
                        cell.SetCellValue((string)arRows[i][c]);
                    }
                }
                if (arPics[i] != null)
                {
                    // The picture fills its cell, which is sized to the picture.
                    row.HeightInPoints = Constant.ExcelCapHeight * 0.75f;
                    // Every picture is stretched and re-encoded as JPEG, whatever its stored
                    // format.
                    int nPic = wb.AddPicture(ScalePicture(arPics[i]), PictureType.JPEG);
                    // With zero offsets, the anchor from (19, row) to (20, row + 1) covers exactly
                    // the one picture cell.
                    drawing.CreatePicture(new XSSFClientAnchor(0, 0, 0, 0, m_nColPic, row.RowNum, m_nColPic + 1, row.RowNum + 1), nPic);
                }
            }

            // Placed right after the last report. With no reports it lands on row 3 and shows "0건"
            // and zero totals.
            IRow rowSum = sheet.CreateRow(m_nRowHeader + 1 + arRows.Count);
            for (int c = 0; c <= m_nColPic; c++)
                rowSum.CreateCell(c).CellStyle = csHeader;
            rowSum.GetCell(0).SetCellValue("합계");
            rowSum.GetCell(1).SetCellValue(arRows.Count + "건");
            for (int c = 10; c <= 13; c++)
            {
                // Rounded again because adding already-rounded doubles can leave binary fractions.
                rowSum.GetCell(c).SetCellValue(Math.Round(arSum[c - 10], 2));
            }

            for (int c = 0; c < m_nColPic; c++)
                sheet.SetColumnWidth(c, (c == 4 || c == 18 ? 30 : 12) * 256);
            // Column widths count characters of about 7 pixels.
            sheet.SetColumnWidth(m_nColPic, (Constant.ExcelCapWidth / 7 + 1) * 256);

            // FileMode.Create overwrites an existing file.
            using (FileStream fs = new FileStream(sPath, FileMode.Create, FileAccess.Write))
            {
                wb.Write(fs);
            }
            SetProgress(ResStrTxt.WorkComplete, arRows.Count, arRows.Count);
        }

        /// <summary>
        /// The report's defects in the order FrmPrintCom grades them: forward run by distance,
        /// then backward run by distance (later entries first at one distance).
        /// </summary>
        private DataTable GetDefectsInPrintOrder(string sRptNo)
        {
            // The SQL order is redone by the two Select calls below.
            DataTable dtDefect = QueryTable("SELECT * FROM 이상정보 WHERE 보고서번호=? ORDER BY 주행방향 ASC, 거리 ASC, UID ASC", sRptNo);
            // Clone copies only the schema, so the rows are imported in the chosen order.
            DataTable dtOrdered = dtDefect.Clone();
            // A row whose 주행방향 matches neither run value is left out of the result.
            foreach (DataRow dr in dtDefect.Select("주행방향='순주행(시작->끝)'", "거리 ASC, UID ASC"))
                dtOrdered.ImportRow(dr);
            // UID DESC puts later-entered rows first at equal distance.
            foreach (DataRow dr in dtDefect.Select("주행방향='역주행(끝->시작)'", "거리 ASC, UID DESC"))
                dtOrdered.ImportRow(dr);
            return dtOrdered;
        }

        private DataTable QueryTable(string sQuery, object value)
        {
            DataTable dt = new DataTable();
            // Fill opens and closes the connection itself, and the using block disposes it.
            using (OleDbConnection conn = new OleDbConnection(new OleBase().CreateDBConnString(Constant.Provider, Constant.DataSource)))
            {
                OleDbCommand cmd = new OleDbCommand(sQuery, conn);
                // OLE DB binds by position to the single ?, so the parameter name is not used.
                cmd.Parameters.Add(new OleDbParameter("@값", value));
                new OleDbDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// The picture as a JPEG of Constant.ExcelCapWidth x ExcelCapHeight.
        /// </summary>
        private static byte[] ScalePicture(byte[] byPic)
        {
            using (Image img = Image.FromStream(new MemoryStream(byPic)))
            using (Bitmap bmp = new Bitmap(Constant.ExcelCapWidth, Constant.ExcelCapHeight))
            using (MemoryStream ms = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // The picture is stretched to the fixed size, so its aspect ratio is not kept.
                    g.DrawImage(img, 0, 0, Constant.ExcelCapWidth, Constant.ExcelCapHeight);
                }
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        private static ICellStyle NewCellStyle(IWorkbook wb, bool bHeader)
        {
            ICellStyle cs = wb.CreateCellStyle();
            cs.BorderTop = cs.BorderBottom = cs.BorderLeft = cs.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
            cs.VerticalAlignment = VerticalAlignment.Center;
            if (bHeader)
            {
                cs.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                cs.FillForegroundColor = NPOI.HSSF.Util.HSSFColor.Grey25Percent.Index;
                cs.FillPattern = FillPattern.SolidForeground;
            }
            return cs;
        }

        private void SetProgress(string sMsg, int nValue, int nMax)
        {
            lblPrgMsg.Text = sMsg;
            // Maximum is at least 1 so a run with zero reports still works. Value is clamped
            // because the final call passes nValue equal to nMax, and a ProgressBar throws when
            // Value exceeds Maximum.
            prgExcel.Maximum = Math.Max(nMax, 1);
            prgExcel.Value = Math.Min(nValue, prgExcel.Maximum);
            // Forces a repaint, because the export runs on the UI thread without processing
            // messages.
            lblPrgMsg.Refresh();
            prgExcel.Refresh();
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            Utility.NavigateURL(Helper.PrintSumExcel);
        }

        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
