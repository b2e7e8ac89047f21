/*
 * Loads the XML tables through the XmlData singleton and checks the values the forms rely on:
 * typed config reads, code lists, the zip-code cascade, defect rules, the quadrant picture and a
 * save round trip. Every test starts from Load(), so no test sees tables or edits left by another.
 * The save test restores the file's bytes and reloads, leaving the shipped state for later tests.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using ElmeLix.Common;
using ElmeLix.Data;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// The XML tables shipped in XML\ beside the program, read and written through XmlData as the
    /// forms do.
    /// </summary>
    public class XmlDataTests
    {
        /// <summary>
        /// Each name is both a table key in DicData and the column that must exist in that table.
        /// </summary>
        private static readonly string[] s_arCodeLists =
        {
            "조사목적", "배수방식", "관종", "규격", "구분", "배수체계", "맨홀종류", "맨홀재질", "맨홀인버트", "사다리모양",
            "맨홀종류2", "맨홀재질2", "맨홀인버트2", "사다리모양2", "미주행사유", "미주행사유2", "발주처"
        };

        // LoadXml adds to the instance's dictionaries, so each load starts from a new instance.
        private static XmlData Load()
        {
            XmlData.ResetInstance();
            XmlData.Instance.LoadXml();
            return XmlData.Instance;
        }

        [Fact]
        public void LoadXml_ReadsTheShippedConfigTables()
        {
            XmlData xd = Load();

            Assert.Equal("127.0.0.1", xd.GetConfigString("Network", "ServerIP"));
            Assert.Equal("127.0.0.1", xd.GetConfigString("Network", "DBServerIP"));
            // Empty cells read as "", so FrmMain falls back to DB\pipedata.accdb.
            Assert.Equal("", xd.GetConfigString("Network", "Database"));
            Assert.Equal("", xd.GetConfigString("Document", "AVIPath"));
            Assert.Equal(5.0, xd.GetConfigDouble("AVI", "CapBeginTime"));
            Assert.Equal(2.0, xd.GetConfigDouble("AVI", "CapGapTime"));
            Assert.Equal(0.5, xd.GetConfigDouble("AVI", "AsysGapTime"));
            Assert.Equal(20, xd.GetConfigInt32("AVI", "ColorBoundry"));
            Assert.Equal(1, xd.GetConfigInt32("AVI", "PixelBoundry"));
            Assert.Equal(30, xd.GetConfigInt32("AVI", "SearchWidth"));
            Assert.Equal(30, xd.GetConfigInt32("AVI", "SearchHeight"));
            Assert.Equal("Config", xd.GetDataType("AVI"));
        }

        [Fact]
        public void ConfigValues_OfAnEmptyCell_AreTheDefaults()
        {
            XmlData xd = Load();
            // This edits the loaded table in memory only; the next Load() discards it.
            DataRow row = xd.DicData["AVI"].Rows[0];
            row["ColorBoundry"] = DBNull.Value;
            row["CapBeginTime"] = DBNull.Value;

            // An empty cell in a numeric column reads as 0, or 0.0, rather than throwing.
            Assert.Equal(0, xd.GetConfigInt32("AVI", "ColorBoundry"));
            Assert.Equal(0.0, xd.GetConfigDouble("AVI", "CapBeginTime"));
            // The same empty cell read as a boolean gives false.
            Assert.False(xd.GetConfigBoolean("AVI", "ColorBoundry"));
        }

        [Fact]
        public void CodeLists_HaveAColumnNamedLikeTheTable()
        {
            XmlData xd = Load();

            foreach (string sTable in s_arCodeLists)
            {
                // FrmRptDetails binds DicData[t] with DisplayMember t.
                DataTable dt = xd.DicData[sTable];
                Assert.True(dt.Columns.Contains(sTable), sTable);
                // Select() with no filter returns every row, so this requires at least one row per
                // list.
                Assert.NotEmpty(dt.Select());
            }

            // FrmPrintCom filters reports on these values and picks the pipe drawing by them.
            DataRow[] rows = xd.DicData["배수방식"].Select();
            Assert.Equal(new[] { "오수", "우수", "합류" }, Array.ConvertAll(rows, r => r["배수방식"].ToString()));
        }

        [Fact]
        public void ZipTables_CascadeAsTheReportFormSelects()
        {
            XmlData xd = Load();

            // An empty filter with a sort string returns all rows ordered by SIDO.
            DataRow[] sido = xd.DicData["ZIPSIDO"].Select("", "SIDO ASC");
            Assert.NotEmpty(sido);
            foreach (DataRow s in sido)
            {
                DataRow[] gugun = xd.DicData["ZIPGUGUN"].Select("SIDO='" + s["SIDO"] + "'", "GUGUN ASC");
                Assert.NotEmpty(gugun);
                foreach (DataRow g in gugun)
                {
                    // Every GUGUN under every SIDO must lead to at least one DONG, so no cascade
                    // step ends empty.
                    Assert.NotEmpty(xd.DicData["ZIPDONG"].Select("SIDO='" + s["SIDO"] + "' AND GUGUN='" + g["GUGUN"] + "'", "DONG ASC"));
                }
            }

            DataRow[] dong = xd.DicData["ZIPDONG"].Select("SIDO='서울특별시' AND GUGUN='강남구'", "DONG ASC");
            // The expected order holds only because of the DONG ASC sort.
            Assert.Equal(new[] { "삼성동", "역삼동" }, Array.ConvertAll(dong, r => r["DONG"].ToString()));
        }

        [Fact]
        public void DefectRules_ScoreTheDefaultGradeAndItem()
        {
            DataTable dt = Load().ExecuteQueryTable("이상항목");

            // A new defect row is graded "중" with item "기타"; its note reads the "중" column.
            DataRow[] rows = dt.Select("이상항목='기타'");
            Assert.Single(rows);
            // Builds the note text as the form does; it requires 결함구분 to be "상태" and the "중"
            // column to hold 0.
            Assert.Equal("상태(등급점수:0)", rows[0]["결함구분"].ToString() + "(등급점수:" + rows[0]["중"].ToString() + ")");

            // The report's grading query finds a real defect for its own pipe type and a 상태 marker
            // for every type.
            foreach (string sPipe in new[] { "맨홀", "관로", "암거" })
            {
                foreach (string sType in new[] { "구조적내부결함", "운영적내부결함" })
                {
                    Assert.NotEmpty(dt.Select("관구분='" + sPipe + "' AND 결함구분='" + sType + "'"));
                    // For each of the six pipe and type pairs, exactly one 조사완료 row must match
                    // either that pair or the shared 상태/상태 pair, so the grading query gets a
                    // single row.
                    Assert.Single(dt.Select("이상항목='조사완료' AND ((관구분='" + sPipe + "' AND 결함구분='" + sType + "') OR (관구분='상태' AND 결함구분='상태'))"));
                }
            }
        }

        [Fact]
        public void QuadrantTable_HoldsAPictureForTheDefaultQuadrant()
        {
            DataView dv = new DataView(Load().ExecuteQueryTable("사분면"));
            dv.RowFilter = "사분면='없음'";

            Assert.Single(dv);
            // The cast gives null instead of throwing when the cell is not a byte array, and the
            // next assert catches that.
            byte[] imgByte = dv[0]["이미지"] as byte[];
            Assert.NotNull(imgByte);
            // The bytes must decode as an image of 20 by 20 pixels.
            using (Image img = Image.FromStream(new MemoryStream(imgByte)))
            {
                Assert.Equal(new Size(20, 20), img.Size);
            }
        }

        [Fact]
        public void SaveConfigString_IsReadByAFreshLoad()
        {
            string sFile = Path.Combine(Constant.AppPath, "XML", "Config", "Document.xml");
            // The original bytes are kept so the finally block can restore the file even when an
            // assert fails.
            byte[] arOrg = File.ReadAllBytes(sFile);
            try
            {
                // Saving through one instance and then reading through a freshly loaded one shows
                // the value reached the file, not only memory.
                Load().SaveConfigString("Document", "AVIPath", "/tmp/avi");

                XmlData xd = Load();
                Assert.Equal("/tmp/avi", xd.GetConfigString("Document", "AVIPath"));
                // Another column of the same table stays empty, so the save changed only the named
                // cell.
                Assert.Equal("", xd.GetConfigString("Document", "ImgPath"));
            }
            finally
            {
                File.WriteAllBytes(sFile, arOrg);
                // Reloading after the restore keeps the singleton from holding the saved test
                // value.
                Load();
            }
        }
    }
}
