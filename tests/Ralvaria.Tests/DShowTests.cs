using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElmeLix.Core;
using ElmeLix.Data;
using Xunit;

namespace Ralvaria.Tests
{
    /// <summary>
    /// Core/DShow on an AVI file the test writes, through the video stand-in (stubs/XDShow).
    /// </summary>
    public class DShowTests
    {
        /// <summary>
        /// A RIFF AVI with only its main header (avih): 320×240, 25 frames a second.
        /// </summary>
        internal static string WriteAvi(string sName, int nSeconds)
        {
            string sPath = Path.Combine(TestDb.Folder, sName);
            using (BinaryWriter bw = new BinaryWriter(File.Create(sPath)))
            {
                bw.Write(Encoding.ASCII.GetBytes("RIFF")); bw.Write(4 + 12 + 64);
                bw.Write(Encoding.ASCII.GetBytes("AVI LIST")); bw.Write(4 + 8 + 56);
                bw.Write(Encoding.ASCII.GetBytes("hdrlavih")); bw.Write(56);
                // dwMicroSecPerFrame, dwMaxBytesPerSec, dwPaddingGranularity, dwFlags, dwTotalFrames,
                // dwInitialFrames, dwStreams, dwSuggestedBufferSize, dwWidth, dwHeight, dwReserved[4]
                foreach (int n in new int[] { 40000, 0, 0, 0, nSeconds * 25, 0, 1, 0, 320, 240, 0, 0, 0, 0 })
                    bw.Write(n);
            }
            return sPath;
        }

        internal static void Pump(int nMs)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(nMs);
            while (DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The COM wrappers of the video filters post their release to the form thread when they
        /// are finalized; that has to happen while the thread still runs its forms.
        /// </summary>
        internal static void FinalizeVideo()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Application.DoEvents();
        }

        internal static T Field<T>(object obj, string sName)
        {
            return (T)obj.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        internal static object Call(object obj, string sName, params object[] args)
        {
            return obj.GetType().GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(obj, args);
        }

        [Fact]
        public void DShow_OpensAnAvi_SeeksAndGrabsTheFrame()
        {
            XmlData.ResetInstance();
            XmlData.Instance.LoadXml();
            string sAvi = WriteAvi("seek.avi", 30);

            using (Form frm = new Form())
            {
                PictureBox pbx = new PictureBox();
                frm.Controls.Add(pbx);
                frm.Show();

                DShow ds = new DShow(frm, false, 0x8001, pbx);
                ds.InitMP4(sAvi);
                Assert.True(ds.IsValid());
                Assert.Equal(320, ds.AviWidth);
                Assert.Equal(240, ds.AviHeight);
                Assert.Equal(30 * 10000000L, ds.GetStopPos());
                Assert.Equal("00:00:30", ds.StopTime);

                ds.Play();
                Pump(200);
                ds.SetCurPos(12 * 10000000L);
                ds.Forward(2);
                Assert.InRange(ds.GetCurPos(), 14 * 10000000L, 15 * 10000000L);
                ds.Pause();
                Assert.Equal(DShow.PlayState.Paused, ds.PlayStateProperty);
                long lPaused = ds.GetCurPos();
                Pump(100);
                Assert.Equal(lPaused, ds.GetCurPos());

                using (Bitmap bmp = ds.GetBmpFromBuffer())
                {
                    Assert.Equal(new Size(320, 240), bmp.Size);
                }

                // the brightness of grabbed frames reaches every pixel (the stand-in's frames are black)
                ds.BrightDeg = 30;
                using (Bitmap bmp = ds.GetBmpFromBuffer())
                {
                    foreach (Point pt in new Point[] { new Point(0, 0), new Point(319, 0), new Point(319, 239) })
                    {
                        Color c = bmp.GetPixel(pt.X, pt.Y);
                        Assert.Equal(new int[] { 30, 30, 30 }, new int[] { c.R, c.G, c.B });
                    }
                }

                ds.Final();
                Assert.False(ds.IsValid());
            }
            FinalizeVideo();
        }
    }
}
