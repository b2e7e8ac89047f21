using System;
using ElmeLix.Apps;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// ConvertDB as the print and report forms use it on database cells.
    /// </summary>
    public class ConvertDBTests
    {
        [Fact]
        public void DBNullAndNull_GiveZeroEmptyOrTheDefault()
        {
            Assert.Equal(0f, ConvertDB.ToSingle(DBNull.Value));
            Assert.Equal(0L, ConvertDB.ToInt64(DBNull.Value));
            Assert.Equal(0d, ConvertDB.ToDouble(null));
            Assert.Equal("", ConvertDB.ToString(DBNull.Value));
            Assert.Equal("0", ConvertDB.ToString(DBNull.Value, "0"));
            // A blank text box stores the default in a number column (FrmRptDetails).
            Assert.Equal("0", ConvertDB.ToString("", "0"));
        }

        [Fact]
        public void Values_AreConverted()
        {
            Assert.Equal(45.5f, ConvertDB.ToSingle(45.5d));
            Assert.Equal(0.25f, ConvertDB.ToSingle(25m / 100));
            Assert.Equal(90L, ConvertDB.ToInt64(90m));
            Assert.Equal(37.5665, ConvertDB.ToDouble(37.5665));
            Assert.Equal("서울", ConvertDB.ToString("서울"));
            Assert.Equal("126.978", ConvertDB.ToString(126.978, "0"));
        }
    }
}
