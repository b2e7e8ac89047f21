// Stand-in for the DirectShow filters that Core/DShow.cs builds its graph from, for Mono where no
// DirectShow exists: the async file source, the LAV splitter and video decoder, the sample grabber
// and the video renderer, with their pins. They decode nothing and show nothing. The splitter
// reads the main AVI header of the file (size, frame time and frame count) and refuses a file
// without one; every frame is blank (black), in the RGB format the grabber was asked for.
// ComFactory serves their CLSIDs to COM activation through libole32.so (ole32.c).

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace XDShow
{
    internal static class HResult
    {
        public const int S_OK                     = 0;
        public const int S_FALSE                  = 1;
        public const int E_NOTIMPL                = unchecked((int)0x80004001);
        public const int E_NOINTERFACE            = unchecked((int)0x80004002);
        public const int E_ABORT                  = unchecked((int)0x80004004);
        public const int E_INVALIDARG             = unchecked((int)0x80070057);
        public const int E_OUTOFMEMORY            = unchecked((int)0x8007000E);
        public const int REGDB_E_CLASSNOTREG      = unchecked((int)0x80040154);
        public const int ERROR_FILE_NOT_FOUND     = unchecked((int)0x80070002);
        public const int VFW_E_ALREADY_CONNECTED  = unchecked((int)0x80040204);
        public const int VFW_E_NO_ACCEPTABLE_TYPES = unchecked((int)0x80040207);
        public const int VFW_E_INVALID_DIRECTION  = unchecked((int)0x80040208);
        public const int VFW_E_NOT_CONNECTED      = unchecked((int)0x80040209);
        public const int VFW_E_NOT_FOUND          = unchecked((int)0x80040216);
        public const int VFW_E_WRONG_STATE        = unchecked((int)0x80040227);
        public const int VFW_E_TYPE_NOT_ACCEPTED  = unchecked((int)0x8004022A);
        public const int VFW_E_UNSUPPORTED_STREAM = unchecked((int)0x80040265);
    }

    // Answers CoCreateInstance of libole32.so with a new stand-in object.
    internal static class ComFactory
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int CreateInstanceHandler(ref Guid rclsid, ref Guid riid, out IntPtr ppv);

        [DllImport("ole32")]
        static extern void XDShowSetFactory(CreateInstanceHandler pfnCreateInstance);

        [DllImport("ole32")]
        internal static extern int XDShowCreateEnumPins(IntPtr[] apPins, int nCount, out IntPtr ppEnum);

        // Kept here so the delegate the native side calls is never collected.
        static CreateInstanceHandler s_pfnCreateInstance;

        internal static void Register()
        {
            s_pfnCreateInstance = CreateInstance;
            XDShowSetFactory(s_pfnCreateInstance);
        }

        static int CreateInstance(ref Guid rclsid, ref Guid riid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;

            object obj;
            if (rclsid == Clsid.FilterGraph)
                obj = new FilterGraph();
            else if (rclsid == Clsid.SampleGrabber)
                obj = new SampleGrabber();
            else if (rclsid == Clsid.AsyncReader)
                obj = new AsyncReader();
            else if (rclsid == Clsid.LAVSplitter)
                obj = new LavSplitter();
            else if (rclsid == Clsid.LAVVideo)
                obj = new LavVideoDecoder();
            else if (rclsid == Clsid.VideoRenderer)
                obj = new VideoRenderer();
            else
                return HResult.REGDB_E_CLASSNOTREG;

            IntPtr pUnk = Marshal.GetIUnknownForObject(obj);
            int hr = Marshal.QueryInterface(pUnk, ref riid, out ppv);
            Marshal.Release(pUnk);
            return hr;
        }
    }

    // The main AVI header: RIFF 'AVI ', then LIST 'hdrl', then 'avih', which the AVI format puts
    // first in the file.
    internal class AviInfo
    {
        public int Width;
        public int Height;
        public long FrameTime;  // 100 ns units
        public int Frames;

        public long Duration
        {
            get { return FrameTime * Frames; }
        }

        // Bytes of one bottom-up DIB frame, rows padded to 4 bytes.
        public int ImageSize(int nBitCount)
        {
            return (Width * nBitCount + 31) / 32 * 4 * Height;
        }

        public static AviInfo Read(string sPath)
        {
            using (BinaryReader br = new BinaryReader(File.OpenRead(sPath)))
            {
                // 'RIFF' size 'AVI ' 'LIST' size 'hdrl' 'avih' size, then avih up to dwHeight
                if (br.BaseStream.Length < 32 + 40)
                    return null;
                string sHead = Encoding.ASCII.GetString(br.ReadBytes(32));
                if (sHead.Substring(0, 4) != "RIFF" || sHead.Substring(8, 8) != "AVI LIST" || sHead.Substring(20, 8) != "hdrlavih")
                    return null;

                int nMicroSecPerFrame = br.ReadInt32();
                br.ReadBytes(12);   // dwMaxBytesPerSec, dwPaddingGranularity, dwFlags
                int nTotalFrames = br.ReadInt32();
                br.ReadBytes(12);   // dwInitialFrames, dwStreams, dwSuggestedBufferSize
                int nWidth = br.ReadInt32();
                int nHeight = br.ReadInt32();
                if (nMicroSecPerFrame <= 0 || nTotalFrames < 0 || nWidth <= 0 || nHeight <= 0)
                    return null;

                AviInfo info = new AviInfo();
                info.Width = nWidth;
                info.Height = nHeight;
                info.FrameTime = nMicroSecPerFrame * 10L;
                info.Frames = nTotalFrames;
                return info;
            }
        }
    }

    internal class Pin : IPin
    {
        public readonly BaseFilter Filter;
        public readonly string Id;
        public readonly PinDirection Direction;
        public Pin Connected;
        public AMMediaType Media;   // the connection's type; its format block is made on request

        public Pin(BaseFilter filter, string sId, PinDirection dir)
        {
            Filter = filter;
            Id = sId;
            Direction = dir;
        }

        // Offers the filter's output types, or the given one, until the receiving pin takes one.
        public int Connect(IPin pReceivePin, AMMediaType pmt)
        {
            if (Direction != PinDirection.Output)
                return HResult.VFW_E_INVALID_DIRECTION;
            if (Connected != null)
                return HResult.VFW_E_ALREADY_CONNECTED;

            // Only this stub's own Pin is taken: any other IPin throws an InvalidCastException
            // here, while IPin::Connect in DirectShow accepts any pin. A given pmt is offered
            // exactly as it is, whereas DirectShow treats a partial type as a filter for choosing
            // among the output types. The filter's state is not checked either, where DirectShow
            // returns VFW_E_NOT_STOPPED for a filter that is not stopped.
            Pin pinIn = (Pin)pReceivePin;
            int hr = HResult.VFW_E_NO_ACCEPTABLE_TYPES;
            foreach (AMMediaType mt in pmt != null ? new AMMediaType[] { pmt } : Filter.GetOutputTypes())
            {
                hr = pinIn.ReceiveConnection(this, mt);
                if (hr >= 0)
                {
                    Connected = pinIn;
                    Media = mt;
                    return HResult.S_OK;
                }
            }
            return hr;
        }

        public int ReceiveConnection(IPin pConnector, AMMediaType pmt)
        {
            if (Direction != PinDirection.Input)
                return HResult.VFW_E_INVALID_DIRECTION;
            if (Connected != null)
                return HResult.VFW_E_ALREADY_CONNECTED;

            Pin pinOut = (Pin)pConnector;
            int hr = Filter.ReceiveInput(pinOut, pmt);
            if (hr < 0)
                return hr;
            Connected = pinOut;
            Media = pmt;
            return HResult.S_OK;
        }

        public int Disconnect()
        {
            // The pin is disconnected whatever the filter state, while DirectShow returns
            // VFW_E_NOT_STOPPED when the filter is not stopped.
            if (Connected == null)
                return HResult.S_FALSE;
            Connected = null;
            Media = null;
            return HResult.S_OK;
        }

        public int ConnectedTo(out IPin ppPin)
        {
            ppPin = Connected;
            return Connected != null ? HResult.S_OK : HResult.VFW_E_NOT_CONNECTED;
        }

        // Fills the connection's type with a VIDEOINFOHEADER for the frame size, which the caller
        // frees (DsUtils.FreeAMMediaType).
        public int ConnectionMediaType(AMMediaType pmt)
        {
            if (Connected == null)
                return HResult.VFW_E_NOT_CONNECTED;

            AviInfo info = Filter.Info;
            int nBitCount = Media.subType == MediaSubType.RGB32 ? 32 : Media.subType == MediaSubType.RGB24 ? 24 : 0;

            VideoInfoHeader vih = new VideoInfoHeader();
            vih.AvgTimePerFrame = info.FrameTime;
            vih.BmiHeader.Size = Marshal.SizeOf(typeof(BitmapInfoHeader));
            vih.BmiHeader.Width = info.Width;
            vih.BmiHeader.Height = info.Height;
            vih.BmiHeader.Planes = 1;
            vih.BmiHeader.BitCount = (short)nBitCount;
            vih.BmiHeader.ImageSize = info.ImageSize(nBitCount);
            vih.BitRate = (int)(vih.BmiHeader.ImageSize * 8L * 10000000 / info.FrameTime);

            pmt.majorType = Media.majorType;
            pmt.subType = Media.subType;
            pmt.fixedSizeSamples = 1;
            pmt.temporalCompression = 0;
            pmt.sampleSize = vih.BmiHeader.ImageSize;
            pmt.formatType = FormatType.VideoInfo;
            pmt.unkPtr = IntPtr.Zero;
            pmt.formatSize = Marshal.SizeOf(typeof(VideoInfoHeader));
            pmt.formatPtr = Marshal.AllocCoTaskMem(pmt.formatSize);
            Marshal.StructureToPtr(vih, pmt.formatPtr, false);
            return HResult.S_OK;
        }

        /// <summary>
        /// DirectShow pins fill a PIN_INFO with the owning filter, the direction and the name. This
        /// stub returns E_NOTIMPL and writes nothing to pInfo.
        /// </summary>
        public int QueryPinInfo(IntPtr pInfo)
        {
            return HResult.E_NOTIMPL;
        }

        public int QueryDirection(out PinDirection pPinDir)
        {
            pPinDir = Direction;
            return HResult.S_OK;
        }
    }

    internal abstract class BaseFilter : IBaseFilter
    {
        // FILTER_STATE
        public const int State_Stopped = 0;
        public const int State_Paused  = 1;
        public const int State_Running = 2;

        readonly Guid m_gClsid;
        protected readonly List<Pin> m_lstPins = new List<Pin>();
        protected int m_nState = State_Stopped;

        // The video stream this filter passes on, known once its input is connected.
        public AviInfo Info;

        protected BaseFilter(Guid gClsid)
        {
            m_gClsid = gClsid;
        }

        // Checks the type offered to an input pin by pinFrom and takes the stream's details.
        public abstract int ReceiveInput(Pin pinFrom, AMMediaType mt);

        // The types this filter's output pin offers.
        public virtual AMMediaType[] GetOutputTypes()
        {
            return new AMMediaType[0];
        }

        public Pin FindFreePin(PinDirection dir)
        {
            foreach (Pin pin in m_lstPins)
            {
                if (pin.Direction == dir && pin.Connected == null)
                    return pin;
            }
            return null;
        }

        protected static AMMediaType NewMediaType(Guid gMajor, Guid gSub)
        {
            AMMediaType mt = new AMMediaType();
            mt.majorType = gMajor;
            mt.subType = gSub;
            mt.formatType = FormatType.VideoInfo;
            return mt;
        }

        public int GetClassID(out Guid pClassID)
        {
            pClassID = m_gClsid;
            return HResult.S_OK;
        }

        public virtual int Stop()
        {
            m_nState = State_Stopped;
            return HResult.S_OK;
        }

        public virtual int Pause()
        {
            m_nState = State_Paused;
            return HResult.S_OK;
        }

        public virtual int Run(long tStart)
        {
            m_nState = State_Running;
            return HResult.S_OK;
        }

        public int GetState(int dwMilliSecsTimeout, out int filtState)
        {
            // The timeout is ignored because each state change in this stub takes effect at once.
            // So VFW_S_STATE_INTERMEDIATE, which a DirectShow filter may return while a transition
            // is still under way, never comes.
            filtState = m_nState;
            return HResult.S_OK;
        }

        public int SetSyncSource(IntPtr pClock)
        {
            // Reference clocks are not supported here. A DirectShow filter keeps the clock the
            // graph hands it and returns it from GetSyncSource. In this stub both calls return
            // E_NOTIMPL, and GetSyncSource gives a null pointer.
            return HResult.E_NOTIMPL;
        }

        public int GetSyncSource(out IntPtr pClock)
        {
            pClock = IntPtr.Zero;
            return HResult.E_NOTIMPL;
        }

        public int EnumPins(out IEnumPins ppEnum)
        {
            ppEnum = null;

            IntPtr[] apPins = new IntPtr[m_lstPins.Count];
            for (int i = 0; i < apPins.Length; i++)
                apPins[i] = Marshal.GetComInterfaceForObject(m_lstPins[i], typeof(IPin));

            IntPtr pEnum;
            int hr = ComFactory.XDShowCreateEnumPins(apPins, apPins.Length, out pEnum);
            if (hr < 0)
            {
                foreach (IntPtr pPin in apPins)
                    Marshal.Release(pPin);
                return hr;
            }
            ppEnum = (IEnumPins)Marshal.GetObjectForIUnknown(pEnum);
            Marshal.Release(pEnum);
            return HResult.S_OK;
        }

        public int FindPin(string Id, out IPin ppPin)
        {
            foreach (Pin pin in m_lstPins)
            {
                if (pin.Id == Id)
                {
                    ppPin = pin;
                    return HResult.S_OK;
                }
            }
            ppPin = null;
            return HResult.VFW_E_NOT_FOUND;
        }
    }

    // File Source (Async.): gives the file as a byte stream.
    internal class AsyncReader : BaseFilter, IFileSourceFilter
    {
        public static readonly Guid MEDIATYPE_Stream = new Guid("e436eb83-524f-11ce-9f53-0020af0ba770");

        public string FileName;

        public AsyncReader() : base(Clsid.AsyncReader)
        {
            m_lstPins.Add(new Pin(this, "Output", PinDirection.Output));
        }

        public int Load(string pszFileName, AMMediaType pmt)
        {
            if (!File.Exists(pszFileName))
                return HResult.ERROR_FILE_NOT_FOUND;
            FileName = pszFileName;
            return HResult.S_OK;
        }

        public override int ReceiveInput(Pin pinFrom, AMMediaType mt)
        {
            return HResult.VFW_E_INVALID_DIRECTION;
        }

        public override AMMediaType[] GetOutputTypes()
        {
            if (FileName == null)
                return new AMMediaType[0];
            AMMediaType mt = new AMMediaType();
            mt.majorType = MEDIATYPE_Stream;
            return new AMMediaType[] { mt };
        }
    }

    // LAV Splitter: reads the AVI header of the file source's file; its "Video" output pin
    // appears once the input is connected.
    internal class LavSplitter : BaseFilter
    {
        public LavSplitter() : base(Clsid.LAVSplitter)
        {
            m_lstPins.Add(new Pin(this, "Input", PinDirection.Input));
        }

        public override int ReceiveInput(Pin pinFrom, AMMediaType mt)
        {
            AsyncReader src = pinFrom.Filter as AsyncReader;
            if (mt.majorType != AsyncReader.MEDIATYPE_Stream || src == null)
                return HResult.VFW_E_TYPE_NOT_ACCEPTED;

            AviInfo info = AviInfo.Read(src.FileName);
            if (info == null)
                return HResult.VFW_E_UNSUPPORTED_STREAM;
            Info = info;
            m_lstPins.Add(new Pin(this, "Video", PinDirection.Output));
            return HResult.S_OK;
        }

        // The compressed stream; its subtype is left open.
        public override AMMediaType[] GetOutputTypes()
        {
            return new AMMediaType[] { NewMediaType(MediaType.Video, Guid.Empty) };
        }
    }

    // LAV Video Decoder: takes the splitter's video and gives RGB32 or RGB24 frames.
    internal class LavVideoDecoder : BaseFilter
    {
        public LavVideoDecoder() : base(Clsid.LAVVideo)
        {
            m_lstPins.Add(new Pin(this, "Input", PinDirection.Input));
            m_lstPins.Add(new Pin(this, "Output", PinDirection.Output));
        }

        public override int ReceiveInput(Pin pinFrom, AMMediaType mt)
        {
            // Only the stub splitter's output is accepted, whereas the LAV Video Decoder connects
            // to any upstream pin that offers a video type it can decode.
            if (mt.majorType != MediaType.Video || !(pinFrom.Filter is LavSplitter))
                return HResult.VFW_E_TYPE_NOT_ACCEPTED;
            Info = pinFrom.Filter.Info;
            return HResult.S_OK;
        }

        public override AMMediaType[] GetOutputTypes()
        {
            if (Info == null)
                return new AMMediaType[0];
            return new AMMediaType[] { NewMediaType(MediaType.Video, MediaSubType.RGB32), NewMediaType(MediaType.Video, MediaSubType.RGB24) };
        }
    }

    // Video Renderer: takes RGB frames; it keeps the window settings the graph's IVideoWindow
    // passes it and opens no window.
    internal class VideoRenderer : BaseFilter
    {
        public int WindowStyle;
        public int AutoShow;
        public int Visible;
        public IntPtr Owner;
        public int Left, Top, Width, Height;

        public VideoRenderer() : base(Clsid.VideoRenderer)
        {
            m_lstPins.Add(new Pin(this, "Input", PinDirection.Input));
        }

        public bool IsConnected
        {
            get { return m_lstPins[0].Connected != null; }
        }

        public override int ReceiveInput(Pin pinFrom, AMMediaType mt)
        {
            if (mt.majorType != MediaType.Video || (mt.subType != MediaSubType.RGB32 && mt.subType != MediaSubType.RGB24))
                return HResult.VFW_E_TYPE_NOT_ACCEPTED;
            Info = pinFrom.Filter.Info;
            return HResult.S_OK;
        }

        public override int Run(long tStart)
        {
            if (AutoShow != 0)
                Visible = -1;
            return base.Run(tStart);
        }
    }

    // Sample Grabber: passes the frames on and hands each to the callback (BufferCB) or keeps the
    // last one for GetCurrentBuffer.
    internal class SampleGrabber : BaseFilter, ISampleGrabber
    {
        readonly Pin m_pinIn;
        AMMediaType m_mtAccepted;
        bool m_bOneShot;
        bool m_bBufferSamples;
        ISampleGrabberCB m_cb;
        int m_nWhichCallback;
        byte[] m_abFrame;       // the blank frame of the connected size
        bool m_bHasSample;

        public SampleGrabber() : base(Clsid.SampleGrabber)
        {
            m_pinIn = new Pin(this, "Input", PinDirection.Input);
            m_lstPins.Add(m_pinIn);
            m_lstPins.Add(new Pin(this, "Output", PinDirection.Output));
        }

        public bool IsConnected
        {
            get { return m_pinIn.Connected != null; }
        }

        public override int ReceiveInput(Pin pinFrom, AMMediaType mt)
        {
            if (m_mtAccepted != null)
            {
                if ((m_mtAccepted.majorType != Guid.Empty && m_mtAccepted.majorType != mt.majorType) ||
                    (m_mtAccepted.subType != Guid.Empty && m_mtAccepted.subType != mt.subType) ||
                    (m_mtAccepted.formatType != Guid.Empty && m_mtAccepted.formatType != mt.formatType))
                    return HResult.VFW_E_TYPE_NOT_ACCEPTED;
            }
            // Only RGB32 and RGB24 are accepted, whatever SetMediaType allowed. The DirectShow
            // Sample Grabber instead takes any type that matches the type that was set.
            if (mt.subType != MediaSubType.RGB32 && mt.subType != MediaSubType.RGB24)
                return HResult.VFW_E_TYPE_NOT_ACCEPTED;

            Info = pinFrom.Filter.Info;
            m_abFrame = new byte[Info.ImageSize(mt.subType == MediaSubType.RGB32 ? 32 : 24)];
            m_bHasSample = false;
            return HResult.S_OK;
        }

        // Passes on the type of its input.
        public override AMMediaType[] GetOutputTypes()
        {
            if (m_pinIn.Connected == null)
                return new AMMediaType[0];
            return new AMMediaType[] { m_pinIn.Media };
        }

        // Called by the graph's streaming thread for each frame while the graph runs.
        public void Deliver(double dSampleTime)
        {
            // In one-shot mode, frames after the first are only dropped. The DirectShow Sample
            // Grabber instead halts the graph after it receives its first sample.
            if (m_bOneShot && m_bHasSample)
                return;
            m_bHasSample = true;

            ISampleGrabberCB cb = m_cb;
            if (cb == null || m_nWhichCallback != 1)
                return;
            GCHandle hFrame = GCHandle.Alloc(m_abFrame, GCHandleType.Pinned);
            try
            {
                cb.BufferCB(dSampleTime, hFrame.AddrOfPinnedObject(), m_abFrame.Length);
            }
            finally
            {
                hFrame.Free();
            }
        }

        public int SetOneShot(bool OneShot)
        {
            m_bOneShot = OneShot;
            return HResult.S_OK;
        }

        public int SetMediaType(AMMediaType pmt)
        {
            m_mtAccepted = new AMMediaType();
            m_mtAccepted.majorType = pmt.majorType;
            m_mtAccepted.subType = pmt.subType;
            m_mtAccepted.formatType = pmt.formatType;
            return HResult.S_OK;
        }

        public int GetConnectedMediaType(AMMediaType pmt)
        {
            return m_pinIn.ConnectionMediaType(pmt);
        }

        public int SetBufferSamples(bool BufferThem)
        {
            m_bBufferSamples = BufferThem;
            return HResult.S_OK;
        }

        // With no buffer it only tells the size needed.
        public int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer)
        {
            if (!m_bBufferSamples)
                return HResult.E_INVALIDARG;
            if (m_pinIn.Connected == null)
                return HResult.VFW_E_NOT_CONNECTED;
            if (!m_bHasSample)
                return HResult.VFW_E_WRONG_STATE;

            if (pBuffer == IntPtr.Zero)
            {
                pBufferSize = m_abFrame.Length;
                return HResult.S_OK;
            }
            if (pBufferSize < m_abFrame.Length)
                return HResult.E_OUTOFMEMORY;
            Marshal.Copy(m_abFrame, 0, pBuffer, m_abFrame.Length);
            pBufferSize = m_abFrame.Length;
            return HResult.S_OK;
        }

        public int GetCurrentSample(out IntPtr ppSample)
        {
            ppSample = IntPtr.Zero;
            return HResult.E_NOTIMPL;
        }

        // 1 calls BufferCB. SampleCB (0) would need media samples, which the stand-in does not make.
        public int SetCallback(ISampleGrabberCB pCallback, int WhichMethodToCallback)
        {
            if (pCallback != null && WhichMethodToCallback != 1)
                return HResult.E_NOTIMPL;
            m_cb = pCallback;
            m_nWhichCallback = WhichMethodToCallback;
            return HResult.S_OK;
        }
    }
}
