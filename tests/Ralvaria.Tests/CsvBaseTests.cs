using System;
using System.Data;
using System.IO;
using fenriza.daolib.core;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// CsvBase, a CSV file read as a table through the text driver.
    /// </summary>
    public class CsvBaseTests
    {
        [Fact]
        public void GetDataTableFromCsv_ReadsTheFileWithOrWithoutAHeader()
        {
            string sFolder = Path.Combine(Path.GetTempPath(), "ralvaria-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            string sPath = Path.Combine(sFolder, "관로.csv");
            File.WriteAllText(sPath, "관로번호,연장,비고\r\nA-1,12.5,\"흄관, 파손\"\r\nA-2,30,\r\n");

            DataTable dt = CsvBase.GetDataTableFromCsv(sPath, true);

            Assert.Equal(new string[] { "관로번호", "연장", "비고" }, new string[] { dt.Columns[0].ColumnName, dt.Columns[1].ColumnName, dt.Columns[2].ColumnName });
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(typeof(double), dt.Columns["연장"].DataType);
            Assert.Equal(30.0, dt.Rows[1]["연장"]);
            Assert.Equal("흄관, 파손", dt.Rows[0]["비고"]);
            Assert.Equal(DBNull.Value, dt.Rows[1]["비고"]);

            dt = CsvBase.GetDataTableFromCsv(sPath, false);

            Assert.Equal(3, dt.Rows.Count);
            Assert.Equal("F1", dt.Columns[0].ColumnName);
            Assert.Equal("관로번호", dt.Rows[0]["F1"]);
        }
    }
}
