/*
 * Exercises FrmDefect, FrmRptDetails and FrmAutoFinder on a fresh project file that holds report
 * R1 and defect D1, with videos written by DShowTests. The helpers set up or reset the shared
 * state the forms read (Constant, OleGate, XmlData, NetClient), open the forms as the program
 * does, and reach private fields and handlers by reflection. Handlers that open a modal window
 * block until it closes, so WinForms timers started beforehand answer or close those windows from
 * inside the modal loop. Tests with video end with FinalizeVideo, either in a finally block or
 * after the forms' using block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ElmeLix.Common;
using ElmeLix.Control;
using ElmeLix.Core;
using ElmeLix.Data;
using ElmeLix.GUI;
using ElmeLix.Net;
using fenriza.daolib.core;
using Xunit;
using static Ralvaria.Tests.DShowTests;

namespace Ralvaria.Tests
{
    /// <summary>
    /// Defects of a report: FrmDefect (video, capture, import, delete, edit, save) and FrmAutoFinder.
    /// </summary>
    public class DefectTests
    {
        /// <summary>
        /// A project with report R1 (its video sVideo) and its defect D1 at 00:00:12; the program's
        /// project file and XML tables are set up as at start.
        /// </summary>
        private static string NewReport(string sVideo)
        {
            // This is loaded first because ShowDefects builds its query from
            // DBHelper.dicColsString.
            TestDb.LoadDBHelper();
            string sPath = TestDb.NewProject();
            TestDb.AddRow(sPath, "사업정보", "사업코드", "P1", "사업시작일", DateTime.Today, "사업완료일", DateTime.Today);
            TestDb.AddRow(sPath, "보고서정보", "사업코드", "P1", "보고서번호", "R1", "관로번호", "PIPE-1", "동영상파일", sVideo);
            // The time 00:00:12 is where the first test expects playback to start when the form
            // opens with PKCode D1.
            TestDb.AddRow(sPath, "이상정보", "보고서번호", "R1", "이상번호", "D1", "주행방향", "순주행(시작->끝)",
                "등급", "중", "이상항목", "기타", "사분면", "없음", "이상그림", Jpeg(), "이상그림위치", "00:00:12");
            // The forms read the provider and path from Constant; the resets that follow drop
            // singletons an earlier test built for another file.
            Constant.Provider = TestDb.Provider;
            Constant.DataSource = sPath;
            OleGate.ResetInstance();
            XmlData.ResetInstance();
            XmlData.Instance.LoadXml();
            return sPath;
        }

        private static byte[] Jpeg()
        {
            using (Bitmap bmp = new Bitmap(64, 36))
            using (MemoryStream ms = new MemoryStream())
            {
                // Encoding a blank 64×36 bitmap as JPEG gives a small, valid picture for 이상그림
                // cells and for dragged stills.
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// FrmDefect on R1's defects, as FrmRptDetails opens it (a time link sets PKCode).
        /// </summary>
        private static FrmDefect ShowDefects(string sPKCode)
        {
            // The query has no WHERE, so the table holds every defect of the project; the view's
            // RowFilter narrows the grid to R1, matching the FKCode set below.
            DataTable dt = OleGate.Instance(Constant.Provider, Constant.DataSource).ExecuteQueryTable("이상정보", DBHelper.dicColsString["이상정보"], "ORDER BY UID", 1, "");
            DataView dv = new DataView(dt);
            dv.RowFilter = "보고서번호='R1'";
            FrmDefect frm = new FrmDefect(new Form(), dv);
            frm.FKCode = "R1";
            frm.PKCode = sPKCode;
            frm.Show();
            // Runs the messages queued by Show before the caller reads the form's fields.
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// A signed-in client: the capture buttons need NetClient.IsConnected.
        /// </summary>
        private static TcpListener SignIn()
        {
            // Port 0 lets the system pick a free loopback port. Connect succeeds without Accept
            // because the listener's backlog completes the handshake.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            sock.Connect((IPEndPoint)listener.LocalEndpoint);
            // The connected socket is written into NetClient's private field, so the instance
            // looks signed in without any exchange with a server.
            typeof(NetClient).GetField("m_sockClient", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(NetClient.Instance, sock);
            return listener;
        }

        private static void SignOut(TcpListener listener)
        {
            // Disposing and then resetting leaves no signed-in instance behind for the next test.
            NetClient.Instance.Dispose();
            NetClient.ResetInstance();
            listener.Stop();
        }

        private static string TimeOf(DShow ds)
        {
            // Positions count 100-nanosecond units, 10,000,000 to a second. For example,
            // 754,000,000 gives 75 s, which formats as 00:01:15.
            long lSec = ds.GetCurPos() / 10000000;
            return string.Format("{0:00}:{1:00}:{2:00}", lSec / 3600, lSec % 3600 / 60, lSec % 60);
        }

        private static void Select(XDataGrid dgv, params int[] anRows)
        {
            // Pending messages run first, so the grid has its rows and earlier selection changes
            // are done before the selection is cleared.
            Application.DoEvents();
            dgv.ClearSelection();
            foreach (int n in anRows)
                dgv.Rows[n].Selected = true;
        }

        /// <summary>
        /// Answers the next file dialog with the given files, as a user picks them.
        /// </summary>
        private static void PickFilesLater(params string[] asFiles)
        {
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
            tmr.Interval = 200;
            // The timer ticks inside the modal loop of the dialog that the handler opens. It stops
            // at the first modal form it finds.
            tmr.Tick += delegate
            {
                foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    // Non-modal windows, such as the test's own forms, are skipped, and the timer
                    // keeps ticking until a dialog appears.
                    if (!f.Modal) continue;
                    tmr.Stop();
                    foreach (System.Windows.Forms.Control c in All(f))
                    {
                        // The file-name box is the editable drop-down combo. Several names go in
                        // quoted and space-separated, as in "a.jpg" "b.bmp", the way a
                        // multi-select open dialog takes them.
                        if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                            c.Text = "\"" + string.Join("\" \"", asFiles) + "\"";
                    }
                    foreach (System.Windows.Forms.Control c in All(f))
                    {
                        // The & is removed so that a mnemonic such as &Open still matches; the
                        // match relies on the dialog's English caption.
                        if (c is Button && c.Text.Replace("&", "") == "Open")
                            ((Button)c).PerformClick();
                    }
                }
            };
            tmr.Start();
        }

        /// <summary>
        /// Walks depth-first, each control before its children, so controls nested at any depth in
        /// the dialog are reached.
        /// </summary>
        private static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control c in parent.Controls)
            {
                yield return c;
                foreach (System.Windows.Forms.Control d in All(c))
                    yield return d;
            }
        }

        [Fact]
        public void FrmDefect_CapturesImportsDeletesAndSavesTheDefectsOfAReport()
        {
            // A 40-second video keeps the times 12 and 20 used below inside its length.
            string sPath = NewReport(WriteAvi("report.avi", 40));
            string sJpg = Path.Combine(TestDb.Folder, "그림1.jpg");
            string sBmp = Path.Combine(TestDb.Folder, "그림2.bmp");
            using (Bitmap bmp = new Bitmap(160, 90))
            {
                // a picture with detail: its JPEG is written in pieces, so a stream's buffer outgrows it
                Random rnd = new Random(1);
                for (int y = 0; y < 90; y++)
                    for (int x = 0; x < 160; x++)
                        bmp.SetPixel(x, y, Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)));
                bmp.Save(sJpg, ImageFormat.Jpeg);
                bmp.Save(sBmp, ImageFormat.Bmp);
            }
            // Signed in before the form opens; the finally block signs out even when an assertion
            // fails.
            TcpListener listener = SignIn();
            try
            {
                // opened from D1's time link: the video plays from D1's time
                FrmDefect frm = ShowDefects("D1");
                // These fields are private and are read by name, so renaming them breaks the test.
                DShow ds = Field<DShow>(frm, "m_DShow");
                XDataGrid dgv = Field<XDataGrid>(frm, "m_dgvDefect");
                DataView dv = (DataView)dgv.DataSource;
                Assert.Equal(DShow.PlayState.Running, ds.PlayStateProperty);
                // The range from 12 s to 14 s allows for the time the video has played since the
                // form opened.
                Assert.InRange(ds.GetCurPos(), 12 * 10000000L, 14 * 10000000L);

                // capture: a new row at the video's time, and the video pauses
                frm.btnCapture_Click(null, null);
                Assert.Equal(DShow.PlayState.Paused, ds.PlayStateProperty);
                // D1 plus the captured row.
                Assert.Equal(2, dv.Count);
                Assert.Equal(TimeOf(ds), dv[1]["이상그림위치"]);
                Assert.Equal(new object[] { "중", "기타", "없음" }, new object[] { dv[1]["등급"], dv[1]["이상항목"], dv[1]["사분면"] });

                // recapture the chosen row at another time
                ds.SetCurPos(20 * 10000000L);
                Select(dgv, 1);
                Call(frm, "btnRecapture_Click", null, null);
                Assert.Equal("00:00:20", dv[1]["이상그림위치"]);

                // import two picture files
                PickFilesLater(sJpg, sBmp);
                // The handler opens the file dialog modally, and the timer set just before answers
                // it, so this call returns after both files are imported.
                Call(frm, "btnImgCapture_Click", null, null);
                XmlData.Instance.SaveConfigString("Document", "ImgPath", "");
                // Two imported files make four rows, and an imported picture takes the time
                // 00:00:00.
                Assert.Equal(4, dv.Count);
                Assert.Equal("00:00:00", dv[3]["이상그림위치"]);

                // delete D1 and the first picture (the toolbar's 캡쳐 삭제)
                Select(dgv, 0, 2);
                Call(frm, "miDelete_Click", null, null);
                Assert.Equal(2, dv.Count);

                // the recaptured row's time link seeks there
                Select(dgv, 0);
                // The arguments are column 10, the time-link column, and row 0.
                Call(frm, "m_dgvDefect_LinkClicked", 10, 0);
                Assert.InRange(ds.GetCurPos(), 20 * 10000000L, 22 * 10000000L);

                // Saves the two remaining rows; the database check after the try block expects
                // exactly these two, in UID order.
                Call(frm, "tsbSave_Click", null, null);

                // a capture after the last row, saved, is deleted (left unsaved)
                Select(dgv, 1);
                Call(frm, "miDelete_Click", null, null);
                // The answerer closes any modal window with OK; the empty Texts check expects the
                // capture to show none.
                using (ModalAnswerer ans = new ModalAnswerer(f => f.DialogResult = DialogResult.OK))
                {
                    frm.btnCapture_Click(null, null);
                    Assert.Empty(ans.Texts);
                }
                // The capture leaves two rows, and the new one takes the direction 순주행(시작->끝), the
                // same as D1's.
                Assert.Equal(new object[] { 2, "순주행(시작->끝)" }, new object[] { dv.Count, dv[1]["주행방향"] });

                // closed while playing: the clock timer goes with the window
                Call(frm, "btnPlay_Click", null, null);
                // btnPlay_Click started this timer, and tsbExit_Click has to stop it.
                System.Windows.Forms.Timer ticker = Field<System.Windows.Forms.Timer>(frm, "m_ticker");
                Assert.True(ticker.Enabled);
                Call(frm, "tsbExit_Click", null, null);
                Assert.False(ticker.Enabled);
            }
            finally
            {
                SignOut(listener);
                // FinalizeVideo runs while this thread still pumps messages, once the form is done
                // with its video.
                FinalizeVideo();
            }

            // A fresh gate reads the file as it was saved, apart from the connection the form
            // used.
            OleGate.ResetInstance();
            DataTable dt = OleGate.Instance(TestDb.Provider, sPath).ExecuteQueryTable("이상정보", "*", "WHERE 보고서번호='R1' ORDER BY UID", 1, "");
            Assert.Equal(new object[] { "00:00:20", "00:00:00" }, new object[] { dt.Rows[0]["이상그림위치"], dt.Rows[1]["이상그림위치"] });
            // D1 was deleted and saved, so no row with that number is left.
            Assert.Empty(dt.Select("이상번호='D1'"));
            // the stored picture is the JPEG, without the stream buffer's padding
            byte[] abJpeg = (byte[])dt.Rows[1]["이상그림"];
            // A JPEG ends with the marker bytes FF D9; any padding from the stream's buffer
            // written after it would change these last two bytes.
            Assert.Equal(new byte[] { 0xFF, 0xD9 }, new byte[] { abJpeg[abJpeg.Length - 2], abJpeg[abJpeg.Length - 1] });
        }

        [Fact]
        public void DefectGrid_TheDistanceSignFollowsTheDirection_AndTheNoteFollowsGradeAndItem()
        {
            // With an empty video path, only the grid's cell rules are exercised.
            NewReport("");
            FrmDefect frm = ShowDefects("");
            XDataGrid dgv = Field<XDataGrid>(frm, "m_dgvDefect");
            DataGridViewCellCollection cells = dgv.Rows[0].Cells;

            // In the forward direction a negative distance is stored as positive, 3.5.
            cells["거리"].Value = -3.5f;
            Assert.Equal(3.5f, Convert.ToSingle(cells["거리"].Value));
            cells["주행방향"].Value = "역주행(끝->시작)";
            // Switching to the reverse direction flips the stored distance to -3.5, later entries
            // take the new sign, and zero stays zero.
            Assert.Equal(-3.5f, Convert.ToSingle(cells["거리"].Value));
            cells["거리"].Value = 2f;
            Assert.Equal(-2f, Convert.ToSingle(cells["거리"].Value));
            cells["거리"].Value = 0f;
            Assert.Equal(0f, Convert.ToSingle(cells["거리"].Value));

            // 비고: 결함구분 of the item and the score of the grade, from XML 이상항목
            cells["이상항목"].Value = "파손(관로)";
            // For this item, grade 중 gives score 50 and grade 상 gives 80; an item that is not
            // found leaves 비고 empty.
            Assert.Equal("구조적내부결함(등급점수:50)", cells["비고"].Value);
            cells["등급"].Value = "상";
            Assert.Equal("구조적내부결함(등급점수:80)", cells["비고"].Value);
            cells["이상항목"].Value = "없는항목";
            Assert.Equal("", cells["비고"].Value);
            frm.Close();
        }

        [Fact]
        public void Capture_KeepsAPausedVideoPaused()
        {
            NewReport(WriteAvi("paused.avi", 40));
            TcpListener listener = SignIn();
            try
            {
                FrmDefect frm = ShowDefects("");
                DShow ds = Field<DShow>(frm, "m_DShow");
                XDataGrid dgv = Field<XDataGrid>(frm, "m_dgvDefect");
                // The first capture pauses the video, and lPos is that paused position.
                frm.btnCapture_Click(null, null);
                long lPos = ds.GetCurPos();

                // A second capture and a recapture of row 2, the second capture, must neither
                // resume playback nor move the position.
                frm.btnCapture_Click(null, null);
                Select(dgv, 2);
                Call(frm, "btnRecapture_Click", null, null);
                // Pumping gives a resumed video time to advance, so any movement would show.
                Pump(100);
                Assert.Equal(DShow.PlayState.Paused, ds.PlayStateProperty);
                Assert.Equal(lPos, ds.GetCurPos());
                Call(frm, "tsbExit_Click", null, null);
            }
            finally
            {
                SignOut(listener);
                FinalizeVideo();
            }
        }

        [Fact]
        public void AVideoThatFailsToLoad_IsTriedOncePerRequest()
        {
            string sBroken = Path.Combine(TestDb.Folder, "broken.avi");
            // The file has an .avi name but text content, so loading the video fails.
            File.WriteAllText(sBroken, "not a video");
            NewReport(sBroken);

            int nErrors = 0;
            // Each FrmException window is closed and counted, so the count shows how many load
            // attempts were made.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
            tmr.Interval = 50;
            tmr.Tick += delegate
            {
                foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    if (!(f is FrmException)) continue;
                    f.Close();
                    // without end, the file goes so that the retries stop
                    if (++nErrors > 3) File.Delete(sBroken);
                }
            };
            tmr.Start();
            try
            {
                FrmDefect frm = ShowDefects("");
                // Opening the form tries the video once, giving one error.
                Assert.Equal(1, nErrors);

                // Play asks for the video again and must try exactly once more, giving two errors.
                Call(frm, "btnPlay_Click", Field<Button>(frm, "btnPlay"), EventArgs.Empty);
                Assert.Equal(2, nErrors);
                frm.Close();
            }
            finally
            {
                tmr.Stop();
                FinalizeVideo();
            }
        }

        [Fact]
        public void ReportForm_TakesStillsDraggedFromTheAutoFinder_AndFollowsATimeLink()
        {
            NewReport(WriteAvi("linked.avi", 40));
            string sFolder = Path.Combine(TestDb.Folder, "dragged");
            Directory.CreateDirectory(sFolder);
            using (Form frmMain = new Form())
            {
                frmMain.IsMdiContainer = true;
                frmMain.Show();
                // FrmWork, FrmAutoFinder and later FrmRptDetails share one MDI parent; the report
                // form is built on FrmWork.
                FrmWork frmWork = new FrmWork("P1");
                frmWork.MdiParent = frmMain;
                frmWork.Show();
                FrmAutoFinder frmFinder = new FrmAutoFinder();
                frmFinder.MdiParent = frmMain;
                frmFinder.Show();
                Call(frmFinder, "SetFolder", sFolder);
                // The six digits in each name give the still's time, so 000020 means 00:00:20. The
                // files are added 20 first, then 15.
                foreach (string sName in new string[] { "linked_000020.jpg", "linked_000015.jpg" })
                {
                    File.WriteAllBytes(Path.Combine(sFolder, sName), Jpeg());
                    frmFinder.AddCapImgToList(new FileInfo(Path.Combine(sFolder, sName)));
                }
                ListView lvw = Field<ListView>(frmFinder, "lvwCap");
                // Both items are selected, and the DataObject below carries the SelectedItems
                // collection.
                lvw.Items[0].Selected = lvw.Items[1].Selected = true;

                FrmRptDetails frmRpt = new FrmRptDetails(frmWork);
                frmRpt.FKCode = "P1";
                frmRpt.PKCode = "R1";
                frmRpt.Show();
                Application.DoEvents();
                XDataGrid dgv = Field<XDataGrid>(frmRpt, "m_dgvDefect");
                DataView dv = (DataView)dgv.DataSource;

                // a modal window: the capture window gives its video's time and closes; any other
                // (a message) is dropped, so that the test fails instead of waiting on it
                long lPos = -1;
                System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
                tmr.Interval = 100;
                tmr.Tick += delegate
                {
                    foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                    {
                        if (!f.Modal) continue;
                        if (f is FrmDefect)
                        {
                            // The position is read before tsbExit_Click closes the window.
                            lPos = Field<DShow>(f, "m_DShow").GetCurPos();
                            Call(f, "tsbExit_Click", null, null);
                        }
                        else f.Dispose();
                    }
                };
                tmr.Start();

                // the list's selection dropped on the defect grid: rows with the stills' times
                DragEventArgs e = new DragEventArgs(new DataObject(lvw.SelectedItems), 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
                Call(dgv, "OnDragEnter", e);
                Assert.Equal(DragDropEffects.Move, e.Effect);
                Call(dgv, "OnDragDrop", e);
                // Two rows follow D1, holding 00:00:15 then 00:00:20, although 000020 went into
                // the list first.
                Assert.Equal(3, dv.Count);
                Assert.Equal(new object[] { "00:00:15", "00:00:20" }, new object[] { dv[1]["이상그림위치"], dv[2]["이상그림위치"] });

                // the chosen defect's picture
                Select(dgv, 2);
                // The picture box shows the image at 640×360, although the stored JPEG is 64×36.
                Assert.Equal(new Size(640, 360), Field<PictureBox>(frmRpt, "pbxCap").Image.Size);

                // its time link opens the capture window at that time
                Call(dgv, "OnCellContentClick", new DataGridViewCellEventArgs(10, 2));
                tmr.Stop();
                // Row 2's time is 00:00:20, so the window started anywhere from 20 s to 2 s later.
                Assert.InRange(lPos, 20 * 10000000L, 22 * 10000000L);
                frmRpt.Dispose();
            }
            FinalizeVideo();
        }

        [Fact]
        public void FrmAutoFinder_SavesTheStillScenesAndListsThem()
        {
            XmlData.ResetInstance();
            XmlData.Instance.LoadXml();
            // Six seconds at 25 frames a second; at rate 2 it plays through in about three
            // seconds.
            string sAvi = WriteAvi("finder.avi", 6);
            string sFolder = Path.Combine(TestDb.Folder, "stills");
            Directory.CreateDirectory(sFolder);

            using (Form frmMain = new Form())
            {
                frmMain.IsMdiContainer = true;
                frmMain.Show();
                FrmAutoFinder frm = new FrmAutoFinder();
                frm.MdiParent = frmMain;
                frm.Show();
                Application.DoEvents();
                DShow ds = Field<DShow>(frm, "m_DShow");

                Call(frm, "SetFolder", sFolder);
                Call(frm, "OpenVideo", sAvi);
                ds.CapBeginTime = 0;
                ds.SetRate(2.0);
                Call(frm, "btnPlay_Click", null, null);

                // plays to the end, where EC_COMPLETE (through the form's WndProc) stops it
                for (int i = 0; i < 100 && ds.PlayStateProperty == DShow.PlayState.Running; i++)
                    Pump(100);
                Assert.Equal(DShow.PlayState.Stopped, ds.PlayStateProperty);
                // Stopped at the end, the position is back at 0.
                Assert.Equal(0, ds.GetCurPos());
                Pump(100);

                ListView lvw = Field<ListView>(frm, "lvwCap");
                Assert.Equal(sFolder, frm.SelectedFolderPath);
                // Two or three stills over the six seconds, the first one named for time zero.
                Assert.InRange(lvw.Items.Count, 2, 3);
                Assert.Equal("finder_000000.jpg", lvw.Items[0].SubItems[0].Text);
                foreach (ListViewItem item in lvw.Items)
                {
                    Assert.True(File.Exists(Path.Combine(frm.SelectedFolderPath, item.SubItems[0].Text)));
                    // Each listed file exists, and its time column equals what GetTimeFromCapFile
                    // derives from its name.
                    Assert.Equal(ElmeLix.Apps.Utility.GetTimeFromCapFile(item.SubItems[0].Text), item.SubItems[1].Text);
                }

                // played again from the start, the still scenes are saved again
                foreach (string sFile in Directory.GetFiles(sFolder)) File.Delete(sFile);
                int nListed = lvw.Items.Count;
                Call(frm, "btnPlay_Click", null, null);
                // Waits up to three seconds for the list to grow.
                for (int i = 0; i < 30 && lvw.Items.Count == nListed; i++)
                    Pump(100);
                Call(frm, "btnStop_Click", null, null);
                Assert.True(lvw.Items.Count > nListed);

                // a scene moving in one checked corner is not still
                foreach (string sFile in Directory.GetFiles(sFolder)) File.Delete(sFile);
                Pump(100);
                nListed = lvw.Items.Count;
                // A 320×240 frame at four bytes a pixel, all zero except the first 120 bytes of
                // each row, which makes the leftmost 30 pixels 255 from top to bottom.
                byte[] abFrame = new byte[320 * 240 * 4];
                for (int y = 0; y < 240; y++)
                    for (int x = 0; x < 30 * 4; x++)
                        abFrame[(y * 320 * 4) + x] = 255;
                // Pinned so the address stays fixed while BufferCB reads the frame; it is freed
                // right after.
                System.Runtime.InteropServices.GCHandle hFrame = System.Runtime.InteropServices.GCHandle.Alloc(abFrame, System.Runtime.InteropServices.GCHandleType.Pinned);
                ((XDShow.ISampleGrabberCB)ds).BufferCB(1.0, hFrame.AddrOfPinnedObject(), abFrame.Length);
                hFrame.Free();
                // No file saved and the list unchanged mean the frame was not taken as still.
                Assert.Empty(Directory.GetFiles(sFolder));
                Assert.Equal(nListed, lvw.Items.Count);
                frm.Close();
            }
            // Runs after the MDI parent's using block has closed the forms.
            FinalizeVideo();
        }
    }
}
