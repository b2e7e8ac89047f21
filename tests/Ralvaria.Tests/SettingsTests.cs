using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Core;
using ElmeLix.Data;
using ElmeLix.GUI;
using fenriza.daolib.core;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// The settings forms: 환경설정 (FrmConfig) and the code table editor (FrmXMLCode), writing the
    /// XML tables beside the program that the next start, login and video player read.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>Types into a grid cell as a user does: edit, type, leave the edit.</summary>
        private static void Type(DataGridView dgv, int nRow, string sText)
        {
            dgv.CurrentCell = dgv[0, nRow];
            dgv.BeginEdit(true);
            dgv.EditingControl.Text = sText;
            dgv.EndEdit();
        }

        private static string[] Codes(string sTable)
        {
            return XmlData.Instance.ExecuteQueryTable(sTable).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        [Fact]
        public void FrmConfig_SavesWhatTheNextLoginAndVideoPlayerUse()
        {
            using (Main main = new Main())
            {
                FrmConfig frm = new FrmConfig { MdiParent = main.Frm };
                frm.Show();
                Assert.Equal("127.0.0.1", Main.Field<TextBox>(frm, "txtServerIP").Text);
                Assert.Equal(30m, Main.Field<NumericUpDown>(frm, "nudSearchWidth").Value);

                Main.Field<TextBox>(frm, "txtServerIP").Text = "127.0.0.2";
                Main.Field<TextBox>(frm, "txtDBServerIP").Text = "127.0.0.3";
                Main.Field<TextBox>(frm, "txtAVIPath").Text = "/tmp/avi";
                Main.Field<NumericUpDown>(frm, "nudCapBeginTime").Value = 7.5m;
                Main.Field<NumericUpDown>(frm, "nudSearchWidth").Value = 40;
                Main.Field<Button>(frm, "btnSave").PerformClick();

                Assert.True(frm.IsDisposed);
                Assert.Equal("127.0.0.2", Constant.ServerIP);
                // The database address serves the admin connection at once, as the user database's does.
                Assert.Equal("127.0.0.3", Constant.DBServerIP);
                Assert.StartsWith("SERVER=127.0.0.3;", MySqlAdmin.Instance.DBConnString);
                DShow dshow = new DShow(null, false, 0, null);
                Assert.Equal(7.5, dshow.CapBeginTime);
                Assert.Equal(40, dshow.SearchWidth);
                Assert.Equal(20, dshow.ColorBoundry);

                XmlData.ResetInstance();
                XmlData.Instance.LoadXml();
                Assert.Equal("/tmp/avi", XmlData.Instance.GetConfigString("Document", "AVIPath"));
                Assert.Equal("127.0.0.2", XmlData.Instance.GetConfigString("Network", "ServerIP"));
                Assert.Equal(7.5, XmlData.Instance.GetConfigDouble("AVI", "CapBeginTime"));
            }
        }

        [Fact]
        public void FrmXMLCode_AddsChangesAndDeletesRows_SavedForTheNextStart()
        {
            using (Main main = new Main())
            {
                FrmXMLCode frm = new FrmXMLCode(main.Frm, "발주처") { MdiParent = main.Frm };
                frm.Show();
                DataGridView dgv = Main.Field<DataGridView>(frm, "dgvCode");
                Assert.Equal(new[] { "서울특별시", "부산광역시", "수원시" }, Codes("발주처"));

                Main.Call(frm, "tsbAdd_Click");
                Type(dgv, 3, "대구광역시");
                Type(dgv, 0, "서울시");
                dgv.ClearSelection();
                dgv.Rows[1].Selected = true;
                Main.Call(frm, "tsbDelete_Click");

                // A new row deleted while its cell is still in edit goes, and the grid goes on.
                Main.Call(frm, "tsbAdd_Click");
                dgv.EditingControl.Text = "Daejeon";
                Main.Call(frm, "tsbDelete_Click");
                dgv.CurrentCell = dgv[0, 1];
                Assert.False(dgv.IsCurrentCellInEditMode);
                Main.Call(frm, "tsbSave_Click");

                // What is not saved is dropped when the window closes.
                Main.Call(frm, "tsbAdd_Click");
                Type(dgv, 3, "인천광역시");
                frm.Close();
                Assert.Equal(new[] { "서울시", "수원시", "대구광역시" }, Codes("발주처"));

                XmlData.ResetInstance();
                XmlData.Instance.LoadXml();
                Assert.Equal(new[] { "서울시", "수원시", "대구광역시" }, Codes("발주처"));
            }
        }
    }
}
