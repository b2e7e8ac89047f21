// Stand-in for the DirectShow Filter Graph Manager, for Mono where no DirectShow exists. It
// connects the stand-in filters (Filters.cs), keeps the play position with a clock while it runs
// (at the set rate), hands a blank frame per frame time to each sample grabber on its streaming
// thread, and raises EC_COMPLETE when the position reaches the stop position. It shows nothing on
// screen: the video window calls only keep their settings on the renderer.

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace XDShow
{
    /// <summary>
    /// All position state sits under m_oLock. Run restarts the stopwatch and starts the streaming
    /// thread, and Halt joins that thread before folding the elapsed time into m_lPos. Seeks and
    /// rate changes also fold the elapsed time into m_lPos first, then restart the clock from zero.
    /// The streaming thread raises EC_COMPLETE at most once until the next seek of the current
    /// position, which m_bCompleted guards. Notify queues each event for GetEvent and also posts it
    /// to the notify window. Window and size calls act only on a connected renderer.
    /// </summary>
    internal class FilterGraph : IGraphBuilder, IMediaControl, IMediaSeeking, IMediaPosition, IMediaEventEx,
                                 IVideoWindow, IBasicVideo2, IBasicAudio
    {
        readonly List<BaseFilter> m_lstFilters = new List<BaseFilter>();

        // Play position: m_lPos plus the clock's time (times the rate) while running, in 100 ns.
        readonly object m_oLock = new object();
        int m_nState = BaseFilter.State_Stopped;
        long m_lPos;
        long m_lSegmentStart;       // where the last seek put the position; sample times count from here
        long m_lStopPos = -1;       // -1: the duration
        double m_dRate = 1.0;
        readonly Stopwatch m_swClock = new Stopwatch();
        bool m_bCompleted;

        Thread m_thStream;
        readonly ManualResetEvent m_evStopStream = new ManualResetEvent(false);

        readonly Queue<int[]> m_qEvents = new Queue<int[]>();
        IntPtr m_hwndNotify;
        int m_nNotifyMsg;
        IntPtr m_pInstanceData;

        #region Graph

        LavSplitter Source
        {
            get
            {
                foreach (BaseFilter flt in m_lstFilters)
                {
                    if (flt is LavSplitter && flt.Info != null)
                        return (LavSplitter)flt;
                }
                return null;
            }
        }

        VideoRenderer Renderer
        {
            get
            {
                foreach (BaseFilter flt in m_lstFilters)
                {
                    if (flt is VideoRenderer && ((VideoRenderer)flt).IsConnected)
                        return (VideoRenderer)flt;
                }
                return null;
            }
        }

        public int AddFilter(IBaseFilter pFilter, string pName)
        {
            // pName is dropped, so filters have no names here; DirectShow keeps the name for
            // FindFilterByName and makes a duplicate one unique.
            m_lstFilters.Add((BaseFilter)pFilter);
            return HResult.S_OK;
        }

        public int Connect(IPin ppinOut, IPin ppinIn)
        {
            // Joins the two pins directly; DirectShow's Connect also tries inserting intermediate
            // filters when the pins do not connect.
            return ppinOut.Connect(ppinIn, null);
        }

        // Connects the output pin to a filter of the graph that takes its type, else to a new
        // decoder (for the splitter's compressed video) or a new renderer, and goes on downstream.
        public int Render(IPin ppinOut)
        {
            Pin pinOut = (Pin)ppinOut;
            foreach (BaseFilter flt in m_lstFilters.ToArray())
            {
                Pin pinIn = flt.FindFreePin(PinDirection.Input);
                if (pinIn != null && pinOut.Connect(pinIn, null) >= 0)
                    return RenderDownstream(flt);
            }

            BaseFilter fltNew;
            if (pinOut.Filter is LavSplitter)
                fltNew = new LavVideoDecoder();
            else
                fltNew = new VideoRenderer();
            AddFilter(fltNew, null);

            int hr = pinOut.Connect(fltNew.FindFreePin(PinDirection.Input), null);
            if (hr < 0)
                return hr;
            return RenderDownstream(fltNew);
        }

        int RenderDownstream(BaseFilter flt)
        {
            Pin pinOut = flt.FindFreePin(PinDirection.Output);
            return pinOut == null ? HResult.S_OK : Render(pinOut);
        }

        public int RenderFile(string lpcwstrFile, string lpcwstrPlayList)
        {
            AsyncReader src = new AsyncReader();
            int hr = src.Load(lpcwstrFile, null);
            if (hr < 0)
                return hr;
            AddFilter(src, lpcwstrFile);

            LavSplitter splitter = new LavSplitter();
            AddFilter(splitter, "LAV Splitter");
            hr = Connect(src.FindFreePin(PinDirection.Output), splitter.FindFreePin(PinDirection.Input));
            if (hr < 0)
                return hr;
            return Render(splitter.FindFreePin(PinDirection.Output));
        }

        /// <summary>
        /// These graph members, down to SetDefaultSyncSource, give E_NOTIMPL here, unlike
        /// DirectShow, which removes, enumerates, finds, connects and disconnects filters.
        /// </summary>
        public int RemoveFilter(IBaseFilter pFilter) { return HResult.E_NOTIMPL; }
        public int EnumFilters(out IntPtr ppEnum) { ppEnum = IntPtr.Zero; return HResult.E_NOTIMPL; }
        public int FindFilterByName(string pName, out IBaseFilter ppFilter) { ppFilter = null; return HResult.E_NOTIMPL; }
        public int ConnectDirect(IPin ppinOut, IPin ppinIn, AMMediaType pmt) { return HResult.E_NOTIMPL; }
        public int Reconnect(IPin ppin) { return HResult.E_NOTIMPL; }
        public int Disconnect(IPin ppin) { return HResult.E_NOTIMPL; }
        public int SetDefaultSyncSource() { return HResult.E_NOTIMPL; }

        #endregion

        #region Control

        public int Run()
        {
            if (m_nState == BaseFilter.State_Running)
                return HResult.S_OK;

            lock (m_oLock)
            {
                m_nState = BaseFilter.State_Running;
                m_swClock.Restart();
            }
            foreach (BaseFilter flt in m_lstFilters)
                flt.Run(0);

            m_evStopStream.Reset();
            m_thStream = new Thread(Stream);
            m_thStream.IsBackground = true;
            m_thStream.Start();
            return HResult.S_OK;
        }

        public int Pause()
        {
            return Halt(BaseFilter.State_Paused);
        }

        public int Stop()
        {
            return Halt(BaseFilter.State_Stopped);
        }

        // Real DirectShow pauses, then stops.
        public int StopWhenReady()
        {
            return Stop();
        }

        // Ends the streaming thread (after its current frame), then freezes the position.
        int Halt(int nState)
        {
            Thread thStream = m_thStream;
            m_thStream = null;
            if (thStream != null)
            {
                m_evStopStream.Set();
                if (thStream != Thread.CurrentThread)
                    thStream.Join();
            }

            lock (m_oLock)
            {
                m_lPos = CurrentPosition();
                m_swClock.Reset();
                m_nState = nState;
            }
            foreach (BaseFilter flt in m_lstFilters)
            {
                if (nState == BaseFilter.State_Paused)
                    flt.Pause();
                else
                    flt.Stop();
            }
            return HResult.S_OK;
        }

        public int GetState(int msTimeout, out int pfs)
        {
            // Returns the state at once and ignores msTimeout; DirectShow can instead report a
            // transition still under way (VFW_S_STATE_INTERMEDIATE).
            pfs = m_nState;
            return HResult.S_OK;
        }

        // The streaming thread: one blank frame per frame time to each connected grabber, with the
        // sample time counted from the last seek, until the stop position.
        void Stream()
        {
            SampleGrabber[] aGrabbers = m_lstFilters.FindAll(f => f is SampleGrabber && ((SampleGrabber)f).IsConnected)
                                                    .ConvertAll(f => (SampleGrabber)f).ToArray();
            LavSplitter source = Source;
            long lFrameTime = source != null ? source.Info.FrameTime : 400000;
            do
            {
                long lPos, lSegmentStart, lStop;
                bool bComplete = false;
                lock (m_oLock)
                {
                    lPos = CurrentPosition();
                    lSegmentStart = m_lSegmentStart;
                    lStop = StopPosition;
                    if (lPos >= lStop && !m_bCompleted)
                        bComplete = m_bCompleted = true;
                }
                if (bComplete)
                    Notify(DsEvCode.Complete, 0, 0);
                else if (lPos < lStop)
                {
                    foreach (SampleGrabber grabber in aGrabbers)
                        grabber.Deliver((lPos - lSegmentStart) / 10000000.0);
                }
            }
            while (!m_evStopStream.WaitOne(Math.Max(1, (int)(lFrameTime / 10000 / m_dRate))));
        }

        /// <summary>
        /// IMediaControl's automation members give E_NOTIMPL here; DirectShow implements them.
        /// </summary>
        public int RenderFile(IntPtr strFilename) { return HResult.E_NOTIMPL; }
        public int AddSourceFilter(IntPtr strFilename, out IntPtr ppUnk) { ppUnk = IntPtr.Zero; return HResult.E_NOTIMPL; }
        public int get_FilterCollection(out IntPtr ppUnk) { ppUnk = IntPtr.Zero; return HResult.E_NOTIMPL; }
        public int get_RegFilterCollection(out IntPtr ppUnk) { ppUnk = IntPtr.Zero; return HResult.E_NOTIMPL; }

        #endregion

        #region Seeking and rate

        // Call with m_oLock held.
        long CurrentPosition()
        {
            long lPos = m_lPos + (long)(m_swClock.Elapsed.Ticks * m_dRate);
            return Math.Min(lPos, StopPosition);
        }

        long StopPosition
        {
            get
            {
                if (m_lStopPos >= 0)
                    return m_lStopPos;
                LavSplitter source = Source;
                return source != null ? source.Info.Duration : 0;
            }
        }

        public int GetCurrentPosition(out long pCurrent)
        {
            lock (m_oLock)
                pCurrent = CurrentPosition();
            return HResult.S_OK;
        }

        public int GetStopPosition(out long pStop)
        {
            lock (m_oLock)
                pStop = StopPosition;
            return HResult.S_OK;
        }

        public int SetPositions(DsOptInt64 pCurrent, SeekingFlags dwCurrentFlags, DsOptInt64 pStop, SeekingFlags dwStopFlags)
        {
            // Only absolute positioning, or no change, is accepted; relative and incremental seeks
            // and the other flags give E_NOTIMPL here, though DirectShow accepts them.
            if ((dwCurrentFlags & ~SeekingFlags.AbsolutePositioning) != 0 || (dwStopFlags & ~SeekingFlags.AbsolutePositioning) != 0)
                return HResult.E_NOTIMPL;

            lock (m_oLock)
            {
                if (dwStopFlags == SeekingFlags.AbsolutePositioning)
                    m_lStopPos = pStop.Value;
                if (dwCurrentFlags == SeekingFlags.AbsolutePositioning)
                {
                    m_lPos = m_lSegmentStart = pCurrent.Value;
                    if (m_nState == BaseFilter.State_Running)
                        m_swClock.Restart();
                    else
                        m_swClock.Reset();
                    m_bCompleted = false;
                }
            }
            return HResult.S_OK;
        }

        public int put_Rate(double dRate)
        {
            if (dRate <= 0)
                return HResult.E_INVALIDARG;

            lock (m_oLock)
            {
                m_lPos = CurrentPosition();
                if (m_nState == BaseFilter.State_Running)
                    m_swClock.Restart();
                else
                    m_swClock.Reset();
                m_dRate = dRate;
            }
            return HResult.S_OK;
        }

        public int get_Rate(out double pdRate)
        {
            pdRate = m_dRate;
            return HResult.S_OK;
        }

        /// <summary>
        /// IMediaSeeking's capability, time format and duration queries give E_NOTIMPL here;
        /// DirectShow answers them, GetDuration included, while StopPosition here still falls back
        /// on the splitter's duration.
        /// </summary>
        public int GetCapabilities(out int pCapabilities) { pCapabilities = 0; return HResult.E_NOTIMPL; }
        public int CheckCapabilities(ref int pCapabilities) { return HResult.E_NOTIMPL; }
        public int IsFormatSupported(ref Guid pFormat) { return HResult.E_NOTIMPL; }
        public int QueryPreferredFormat(out Guid pFormat) { pFormat = Guid.Empty; return HResult.E_NOTIMPL; }
        public int GetTimeFormat(out Guid pFormat) { pFormat = Guid.Empty; return HResult.E_NOTIMPL; }
        public int IsUsingTimeFormat(ref Guid pFormat) { return HResult.E_NOTIMPL; }
        public int SetTimeFormat(ref Guid pFormat) { return HResult.E_NOTIMPL; }
        public int GetDuration(out long pDuration) { pDuration = 0; return HResult.E_NOTIMPL; }
        public int ConvertTimeFormat(out long pTarget, ref Guid pTargetFormat, long Source, ref Guid pSourceFormat) { pTarget = 0; return HResult.E_NOTIMPL; }

        /// <summary>
        /// Apart from the rate, IMediaPosition's members give E_NOTIMPL here, where DirectShow
        /// serves these times in seconds.
        /// </summary>
        public int get_Duration(out double pLength) { pLength = 0; return HResult.E_NOTIMPL; }
        public int put_CurrentPosition(double llTime) { return HResult.E_NOTIMPL; }
        public int get_CurrentPosition(out double pllTime) { pllTime = 0; return HResult.E_NOTIMPL; }
        public int get_StopTime(out double pllTime) { pllTime = 0; return HResult.E_NOTIMPL; }
        public int put_StopTime(double llTime) { return HResult.E_NOTIMPL; }
        public int get_PrerollTime(out double pllTime) { pllTime = 0; return HResult.E_NOTIMPL; }
        public int put_PrerollTime(double llTime) { return HResult.E_NOTIMPL; }

        #endregion

        #region Events

        // Queues the event and posts the notify message to the window set by SetNotifyWindow.
        // user32's PostMessage does not reach a window of Mono's WinForms, so the message goes
        // through the window's control instead: BeginInvoke runs on the window's thread, as a
        // posted message would, and Control.WindowTarget.OnMessage hands the message to the
        // control's WndProc (the public path WinForms itself routes window messages through).
        void Notify(DsEvCode evCode, int nParam1, int nParam2)
        {
            IntPtr hwnd, pInstanceData;
            int nMsg;
            lock (m_qEvents)
            {
                m_qEvents.Enqueue(new int[] { (int)evCode, nParam1, nParam2 });
                Monitor.PulseAll(m_qEvents);
                hwnd = m_hwndNotify;
                nMsg = m_nNotifyMsg;
                pInstanceData = m_pInstanceData;
            }
            if (hwnd == IntPtr.Zero)
                return;

            Control ctl = Control.FromHandle(hwnd);
            if (ctl == null)
                return;
            ctl.BeginInvoke((MethodInvoker)delegate
            {
                Message msg = Message.Create(hwnd, nMsg, IntPtr.Zero, pInstanceData);
                ctl.WindowTarget.OnMessage(ref msg);
            });
        }

        public int GetEvent(out DsEvCode lEventCode, out int lParam1, out int lParam2, int msTimeout)
        {
            lock (m_qEvents)
            {
                if (m_qEvents.Count == 0 && msTimeout != 0)
                    Monitor.Wait(m_qEvents, msTimeout);
                if (m_qEvents.Count == 0)
                {
                    lEventCode = 0;
                    lParam1 = lParam2 = 0;
                    return HResult.E_ABORT;
                }
                int[] anEvent = m_qEvents.Dequeue();
                lEventCode = (DsEvCode)anEvent[0];
                lParam1 = anEvent[1];
                lParam2 = anEvent[2];
                return HResult.S_OK;
            }
        }

        // The events raised here carry no allocated parameters.
        public int FreeEventParams(DsEvCode lEvCode, int lParam1, int lParam2)
        {
            return HResult.S_OK;
        }

        public int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData)
        {
            lock (m_qEvents)
            {
                m_hwndNotify = hwnd;
                m_nNotifyMsg = lMsg;
                m_pInstanceData = lInstanceData;
            }
            return HResult.S_OK;
        }

        /// <summary>
        /// There is no event handle and no WaitForCompletion here (E_NOTIMPL), so callers must poll
        /// GetEvent or use the notify window; DirectShow provides both.
        /// </summary>
        public int GetEventHandle(out IntPtr hEvent) { hEvent = IntPtr.Zero; return HResult.E_NOTIMPL; }
        public int WaitForCompletion(int msTimeout, out int pEvCode) { pEvCode = 0; return HResult.E_NOTIMPL; }
        public int CancelDefaultHandling(int lEvCode) { return HResult.E_NOTIMPL; }
        public int RestoreDefaultHandling(int lEvCode) { return HResult.E_NOTIMPL; }

        #endregion

        #region Video window and size (kept on the renderer; E_NOINTERFACE without one, as in DirectShow)

        public int put_WindowStyle(int windowStyle)
        {
            VideoRenderer r = Renderer;
            if (r == null)
                return HResult.E_NOINTERFACE;
            r.WindowStyle = windowStyle;
            return HResult.S_OK;
        }

        public int put_AutoShow(int autoShow)
        {
            VideoRenderer r = Renderer;
            if (r == null)
                return HResult.E_NOINTERFACE;
            r.AutoShow = autoShow;
            return HResult.S_OK;
        }

        public int put_Visible(int visible)
        {
            VideoRenderer r = Renderer;
            if (r == null)
                return HResult.E_NOINTERFACE;
            r.Visible = visible;
            return HResult.S_OK;
        }

        public int get_Visible(out int visible)
        {
            VideoRenderer r = Renderer;
            visible = r != null ? r.Visible : 0;
            return r != null ? HResult.S_OK : HResult.E_NOINTERFACE;
        }

        public int put_Owner(IntPtr owner)
        {
            VideoRenderer r = Renderer;
            if (r == null)
                return HResult.E_NOINTERFACE;
            r.Owner = owner;
            return HResult.S_OK;
        }

        public int SetWindowPosition(int left, int top, int width, int height)
        {
            VideoRenderer r = Renderer;
            if (r == null)
                return HResult.E_NOINTERFACE;
            r.Left = left;
            r.Top = top;
            r.Width = width;
            r.Height = height;
            return HResult.S_OK;
        }

        public int GetVideoSize(out int pWidth, out int pHeight)
        {
            VideoRenderer r = Renderer;
            pWidth = r != null ? r.Info.Width : 0;
            pHeight = r != null ? r.Info.Height : 0;
            return r != null ? HResult.S_OK : HResult.E_NOINTERFACE;
        }

        /// <summary>
        /// These window properties give E_NOTIMPL here, including the getters for settings the
        /// renderer does keep (owner, position, style); DirectShow reads and writes them.
        /// </summary>
        public int put_Caption(IntPtr caption) { return HResult.E_NOTIMPL; }
        public int get_Caption(out IntPtr caption) { caption = IntPtr.Zero; return HResult.E_NOTIMPL; }
        public int get_WindowStyle(out int windowStyle) { windowStyle = 0; return HResult.E_NOTIMPL; }
        public int put_WindowStyleEx(int windowStyleEx) { return HResult.E_NOTIMPL; }
        public int get_WindowStyleEx(out int windowStyleEx) { windowStyleEx = 0; return HResult.E_NOTIMPL; }
        public int get_AutoShow(out int autoShow) { autoShow = 0; return HResult.E_NOTIMPL; }
        public int put_WindowState(int windowState) { return HResult.E_NOTIMPL; }
        public int get_WindowState(out int windowState) { windowState = 0; return HResult.E_NOTIMPL; }
        public int put_BackgroundPalette(int backgroundPalette) { return HResult.E_NOTIMPL; }
        public int get_BackgroundPalette(out int backgroundPalette) { backgroundPalette = 0; return HResult.E_NOTIMPL; }
        public int put_Left(int left) { return HResult.E_NOTIMPL; }
        public int get_Left(out int left) { left = 0; return HResult.E_NOTIMPL; }
        public int put_Width(int width) { return HResult.E_NOTIMPL; }
        public int get_Width(out int width) { width = 0; return HResult.E_NOTIMPL; }
        public int put_Top(int top) { return HResult.E_NOTIMPL; }
        public int get_Top(out int top) { top = 0; return HResult.E_NOTIMPL; }
        public int put_Height(int height) { return HResult.E_NOTIMPL; }
        public int get_Height(out int height) { height = 0; return HResult.E_NOTIMPL; }
        public int get_Owner(out IntPtr owner) { owner = IntPtr.Zero; return HResult.E_NOTIMPL; }
        public int put_MessageDrain(IntPtr drain) { return HResult.E_NOTIMPL; }
        public int get_MessageDrain(out IntPtr drain) { drain = IntPtr.Zero; return HResult.E_NOTIMPL; }
        public int get_BorderColor(out int color) { color = 0; return HResult.E_NOTIMPL; }
        public int put_BorderColor(int color) { return HResult.E_NOTIMPL; }
        public int get_FullScreenMode(out int fullScreenMode) { fullScreenMode = 0; return HResult.E_NOTIMPL; }
        public int put_FullScreenMode(int fullScreenMode) { return HResult.E_NOTIMPL; }
        public int SetWindowForeground(int focus) { return HResult.E_NOTIMPL; }
        public int NotifyOwnerMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam) { return HResult.E_NOTIMPL; }

        /// <summary>
        /// IBasicVideo2's members give E_NOTIMPL here, apart from GetVideoSize; DirectShow answers
        /// them from the video renderer.
        /// </summary>
        public int get_AvgTimePerFrame(out double pAvgTimePerFrame) { pAvgTimePerFrame = 0; return HResult.E_NOTIMPL; }
        public int get_BitRate(out int pBitRate) { pBitRate = 0; return HResult.E_NOTIMPL; }
        public int get_BitErrorRate(out int pBitErrorRate) { pBitErrorRate = 0; return HResult.E_NOTIMPL; }
        public int get_VideoWidth(out int pVideoWidth) { pVideoWidth = 0; return HResult.E_NOTIMPL; }
        public int get_VideoHeight(out int pVideoHeight) { pVideoHeight = 0; return HResult.E_NOTIMPL; }
        public int put_SourceLeft(int SourceLeft) { return HResult.E_NOTIMPL; }
        public int get_SourceLeft(out int pSourceLeft) { pSourceLeft = 0; return HResult.E_NOTIMPL; }
        public int put_SourceWidth(int SourceWidth) { return HResult.E_NOTIMPL; }
        public int get_SourceWidth(out int pSourceWidth) { pSourceWidth = 0; return HResult.E_NOTIMPL; }
        public int put_SourceTop(int SourceTop) { return HResult.E_NOTIMPL; }
        public int get_SourceTop(out int pSourceTop) { pSourceTop = 0; return HResult.E_NOTIMPL; }
        public int put_SourceHeight(int SourceHeight) { return HResult.E_NOTIMPL; }
        public int get_SourceHeight(out int pSourceHeight) { pSourceHeight = 0; return HResult.E_NOTIMPL; }
        public int put_DestinationLeft(int DestinationLeft) { return HResult.E_NOTIMPL; }
        public int get_DestinationLeft(out int pDestinationLeft) { pDestinationLeft = 0; return HResult.E_NOTIMPL; }
        public int put_DestinationWidth(int DestinationWidth) { return HResult.E_NOTIMPL; }
        public int get_DestinationWidth(out int pDestinationWidth) { pDestinationWidth = 0; return HResult.E_NOTIMPL; }
        public int put_DestinationTop(int DestinationTop) { return HResult.E_NOTIMPL; }
        public int get_DestinationTop(out int pDestinationTop) { pDestinationTop = 0; return HResult.E_NOTIMPL; }
        public int put_DestinationHeight(int DestinationHeight) { return HResult.E_NOTIMPL; }
        public int get_DestinationHeight(out int pDestinationHeight) { pDestinationHeight = 0; return HResult.E_NOTIMPL; }
        public int SetSourcePosition(int left, int top, int width, int height) { return HResult.E_NOTIMPL; }
        public int GetSourcePosition(out int left, out int top, out int width, out int height) { left = top = width = height = 0; return HResult.E_NOTIMPL; }
        public int SetDefaultSourcePosition() { return HResult.E_NOTIMPL; }
        public int SetDestinationPosition(int left, int top, int width, int height) { return HResult.E_NOTIMPL; }
        public int GetDestinationPosition(out int left, out int top, out int width, out int height) { left = top = width = height = 0; return HResult.E_NOTIMPL; }
        public int SetDefaultDestinationPosition() { return HResult.E_NOTIMPL; }

        #endregion
    }
}
