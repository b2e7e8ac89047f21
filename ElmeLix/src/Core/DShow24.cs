/*
 * Plays a video file through a DirectShow filter graph inside a picture box on its parent form,
 * and copies each decoded frame out of a Sample Grabber into a 24-bit RGB Bitmap. Init or InitMP4
 * must run first: they build the graph, read the frame size and stride, attach the video window
 * and lock a reference bitmap, and Final undoes all of it. After StartGrab registers this object
 * as the grabber callback, BufferCB runs on a streaming thread for each frame and applies any
 * brightness change. It saves a JPEG either on a manual request (PCActive) or when auto-capture
 * finds the two watched corners unchanged. Play, Pause, Stop and the seek and rate methods drive
 * the same graph, and Stop and SetCurPos reset the auto-capture timer that BufferCB reads.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

using XDShow;

using ElmeLix.Apps;
using ElmeLix.GUI;
using ElmeLix.Data;

namespace ElmeLix.Core
{
  /// <summary>
  /// The object itself is the grabber callback; the graph calls its ISampleGrabberCB methods once
  /// StartGrab has registered it.
  /// </summary>
  public class DShow24 : XDShow.ISampleGrabberCB
  {
    //used for aviself status
    public enum PlayState
    {
        /// <summary>
        /// Init is the state before a graph exists and again after Final has torn it down.
        /// </summary>
        Init,
        Stopped,
        Paused,
        Running
    };
    /// <summary>
    /// Set by CheckAviType; ConfigAviWindow reads it to decide whether to attach a video window.
    /// </summary>
    public enum AviType
    {
        None,
        AudioVideo,
        VideoOnly,
        AudioOnly
    }

    //message define
    public const int WM_GRAPHNOTIFY = 0x8000 + 1;
    public const int WS_CHILD = 1073741824; // 0x40000000
    public const int WS_CLIPCHILDREN = 33554432; // 0x2000000
    public const int WS_CLIPSIBLINGS = 67108864; // 0x4000000

    /// <summary>
    /// Folder into which BufferCB writes captured JPEGs, joined with FilePureName to build each
    /// file name.
    /// </summary>
    private string m_strSavePath = "";
    public string SavePath
    {
        get
        {
            return m_strSavePath;
        }
        set
        {
            m_strSavePath = value;
        }
    }
    private string m_sFilePath = "";
    public string FilePath
    {
        get
        {
            return m_sFilePath;
        }
        set
        {
            m_sFilePath = value;
        }
    }
    private string m_strFilePureName = "";
    public string FilePureName
    {
        get
        {
            return m_strFilePureName;
        }
        set
        {
            m_strFilePureName = value;
        }
    }
    /// <summary>
    /// Width and height in pixels come from the grabber's connected media type in GetMediaType, and
    /// they size every bitmap made here.
    /// </summary>
    private int m_nAviWidth = 0;
    public int AviWidth
    {
        get
        {
            return m_nAviWidth;
        }
    }
    private int m_nAviHeight = 0;
    public int AviHeight
    {
        get
        {
            return m_nAviHeight;
        }
    }
    /// <summary>
    /// Bytes per row of the grabber buffer, set in GetMediaType as ImageSize / Height; for 640x480
    /// RGB24 that is 921600 / 480 = 1920.
    /// </summary>
    private int m_nStride = 0;
    private int m_nAviSize = 0;
    /// <summary>
    /// Changed only by Play, Pause, Stop and Final, and by the first three only when the graph call
    /// succeeds.
    /// </summary>
    private PlayState m_playState = PlayState.Init;
    public PlayState PlayStateProperty { get { return m_playState; } }
    private AviType m_aviType = AviType.None;
    /// <summary>
    /// WinForms file-dialog filter format: pairs of description and pattern list, separated by '|'.
    /// </summary>
    public const string AviFileFilters =
        "Video Files (avi qt mov mpg mpeg m1v)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v" +
        "|All Files (*.*)|*.*";

    /// <summary>
    /// Must be a FrmDefect or a FrmAutoFinder: ConfigAviWindow and OnGraphNotify cast to one or the
    /// other, and BufferCB hands captures to FrmAutoFinder.
    /// </summary>
    private Form m_pParent;
    /// <summary>
    /// m_GB is the filter graph; the control, seeking, position, event, window, video and audio
    /// interfaces below all come from that same object, and Final clears them together.
    /// </summary>
    private IGraphBuilder m_GB;
    private ISampleGrabber m_SG;
    private IMediaControl m_MC;
    private IMediaSeeking m_MS;
    private IMediaPosition m_MP;
    private IMediaEventEx m_ME;
    private IVideoWindow m_VW;
    private IBasicVideo2 m_BV;
    private IBasicAudio m_BA;
    /// <summary>
    /// Filled by GetStopTimeString from GetStopPos, in 100-nanosecond reference time units.
    /// </summary>
    private long m_lStopPos;
    public string m_strStopTime;
    public string StopTime { get { return m_strStopTime; } }

    /// <summary>
    /// When nonzero, ToBrightness adds this to each channel and clamps the result, so useful values
    /// lie in [-255, 255].
    /// </summary>
    private int m_nBrightDeg = 0;
    private bool m_bGray = false;
    public int BrightDeg { get { return m_nBrightDeg; } set { m_nBrightDeg = value; } }
    public bool IsGray { get { return m_bGray; } set { m_bGray = value; } }

    /// <summary>
    /// Reference frame for motion detection: created and locked once in Init or InitMP4, kept
    /// locked until Final, and GetSubCnt overwrites its corner regions with each frame it compares.
    /// </summary>
    private System.Drawing.Imaging.BitmapData m_bmDataOld = null;
    private Bitmap m_bmOld = null;
    /// <summary>
    /// Sample time in seconds before which auto-capture won't check again; each capture pushes it
    /// ahead by CapGapTime.
    /// </summary>
    private double m_nOldTime = 0.0;
    // m_nCapBeginTime var.
    private double m_nCapBeginTime = 5.0;
    /// <summary>
    /// Seconds of playback before auto-capture starts checking frames; the constructor replaces the
    /// field default with the config value.
    /// </summary>
    public double CapBeginTime { get { return m_nCapBeginTime; } set { m_nCapBeginTime = value; } }
    // m_nCapGapTime var.
    private double m_nCapGapTime = 2.0;
    /// <summary>
    /// Extra seconds of quiet added after an auto-capture before the next check may run.
    /// </summary>
    public double CapGapTime { get { return m_nCapGapTime; } set { m_nCapGapTime = value; } }

    // m_nAsysGapTime var.
    private double m_nAsysGapTime = 0.5;
    /// <summary>
    /// Minimum seconds between two auto-capture checks, which is also the time span between the two
    /// frames GetSubCnt compares.
    /// </summary>
    public double AsysGapTime { get { return m_nAsysGapTime; } set { m_nAsysGapTime = value; } }
    //  m_nColorBoundry var.
    private int m_nColorBoundry = 20;
    /// <summary>
    /// Per-pixel difference (the mean of three channel differences, 0..255) at or above which
    /// GetSubCnt counts a pixel as changed.
    /// </summary>
    public int ColorBoundry { get { return m_nColorBoundry; } set { m_nColorBoundry = value; } }
    //  m_nPixelBoundry var.
    private int m_nPixelBoundry = 1;
    /// <summary>
    /// A frame counts as still when the busier corner has fewer changed pixels than this; with 1, a
    /// single changed pixel blocks a capture.
    /// </summary>
    public int PixelBoundry { get { return m_nPixelBoundry; } set { m_nPixelBoundry = value; } }
    //  m_nSearchWidth var.
    private int m_nSearchWidth = 30;
    /// <summary>
    /// Side lengths in pixels of each corner region GetSubCnt compares; they must fit inside the
    /// frame.
    /// </summary>
    public int SearchWidth { get { return m_nSearchWidth; } set { m_nSearchWidth = value; } }
    //  m_nSearchHeight var.
    private int m_nSearchHeight = 30;
    public int SearchHeight { get { return m_nSearchHeight; } set { m_nSearchHeight = value; } }
    /// <summary>
    /// Fixed at construction; BufferCB reads ACActive instead, which starts true in auto-capture
    /// mode and can be switched later.
    /// </summary>
    private bool m_bACMode = false;
    public bool ACMode { get { return m_bACMode; } }
    private bool m_bACActive = false;
    public bool ACActive { get { return m_bACActive; } set { m_bACActive = value; } }
    /// <summary>
    /// One-shot manual capture request: BufferCB saves the next frame and clears the flag under its
    /// lock.
    /// </summary>
    private bool m_bPCActive = false;
    public bool PCActive { set { m_bPCActive = value; } }
    // constructor func
    // bACMode = true : Auto-Capture Mode, false: Normal Mode.
    public DShow24(Form pParent, bool bACMode)
    {
        this.m_pParent = pParent;

        this.m_bACMode = bACMode;
        if(bACMode)
            this.m_bACActive = true;

        // All seven auto-capture settings are read from the "AVI" section of the config here,
        // replacing the field defaults above.
        m_nCapBeginTime = ElmeLix.Data.XmlData.Instance.GetConfigDouble("AVI", "CapBeginTime");
        m_nCapGapTime = ElmeLix.Data.XmlData.Instance.GetConfigDouble("AVI", "CapGapTime");

        m_nAsysGapTime = ElmeLix.Data.XmlData.Instance.GetConfigDouble("AVI", "AsysGapTime");
        m_nColorBoundry = ElmeLix.Data.XmlData.Instance.GetConfigInt32("AVI", "ColorBoundry");
        m_nPixelBoundry = ElmeLix.Data.XmlData.Instance.GetConfigInt32("AVI", "PixelBoundry");
        m_nSearchWidth = ElmeLix.Data.XmlData.Instance.GetConfigInt32("AVI", "SearchWidth");
        m_nSearchHeight = ElmeLix.Data.XmlData.Instance.GetConfigInt32("AVI", "SearchHeight");
    }

    // main initialize func, for AVI file loaded.
    public void Init(string sFilePath)
    {
        // first save file path.        
        m_sFilePath = sFilePath;

        Type t = null;
        Object o = null;

        // Graph Builder Object
        t = Type.GetTypeFromCLSID(Clsid.FilterGraph);
        // GetTypeFromCLSID returns null when the class isn't registered, so a missing component is
        // reported before CreateInstance is tried.
        if (t == null)
            throw new NotSupportedException("DirectX (8.1 or higher) not installed?");
        o = Activator.CreateInstance(t);
        m_GB = (IGraphBuilder)o;
        o = null;

        // SampleGrabber
        t = Type.GetTypeFromCLSID(Clsid.SampleGrabber);
        if (t == null)
            throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
        o = Activator.CreateInstance(t);
        m_SG = (ISampleGrabber)o;
        o = null;


        // filter first
        IBaseFilter pCastFilter = (IBaseFilter)m_SG;
        // The grabber is added before RenderFile so that RenderFile's automatic connection can
        // route the decoded video through it.
        int hr = m_GB.AddFilter(pCastFilter, "Sample Grabber");
        if (hr < 0)
        {
            // ThrowExceptionForHR throws for a negative HRESULT, so the return after it is not
            // reached.
            Marshal.ThrowExceptionForHR(hr);
            return;
        }

        // Query control interface
        m_MC = (IMediaControl)m_GB;
        // Direct casts throw InvalidCastException if the graph lacks the interface; the window,
        // video and audio ones use 'as' and may be null, and CheckAviType then examines them.
        m_MS = (IMediaSeeking)m_GB;
        m_MP = (IMediaPosition)m_GB;
        m_ME = (IMediaEventEx)m_GB;
        m_VW = m_GB as IVideoWindow;
        m_BV = m_GB as IBasicVideo2;
        m_BA = m_GB as IBasicAudio;

        // set media type first.
        SetMediaType();

        // build the graph
        hr = m_GB.RenderFile(m_sFilePath, null);
        if (hr < 0)
        {
            Marshal.ThrowExceptionForHR(hr);
            return;
        }
        // Read only after RenderFile, because the grabber has a connected media type, and so a
        // real frame size, only once it is connected.
        GetMediaType();

        // using SampleGrabber
        hr = m_SG.SetBufferSamples(true);
        if (hr < 0)
        {
            Marshal.ThrowExceptionForHR(hr);
            return;
        }

        // SetBufferSamples(true) keeps a copy of each sample for GetBmpFromBuffer;
        // SetOneShot(false) lets the stream go on after the first sample instead of stopping the
        // graph.
        hr = m_SG.SetOneShot(false);
        if (hr < 0)
        {
            Marshal.ThrowExceptionForHR(hr);
            return;
        }

        // config avi window.
        ConfigAviWindow();
        // Needs the built graph, because the stop position comes from the seeking interface.
        GetStopTimeString();
         if (o != null)
            Marshal.ReleaseComObject(o);
        o = null;
        // Reference bitmap for GetSubCnt, with the same size and format as the frames so that both
        // can be addressed with m_nStride offsets.
        m_bmOld = new Bitmap(AviWidth, AviHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        m_bmDataOld = m_bmOld.LockBits(
            new Rectangle(0, 0, AviWidth, AviHeight),
            System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        // Zero lets the first check run as soon as playback passes CapBeginTime.
        m_nOldTime = 0;
    }
    /// <summary>
    /// Same setup as Init, but it first adds an async file reader, LAV Splitter, LAV Video Decoder
    /// and a video renderer, and wires them by hand as file source, splitter, decoder, grabber,
    /// renderer. The RenderFile call and the media-type, buffering, window and reference-bitmap
    /// steps of Init follow.
    /// </summary>
    public void InitMP4(string sFilePath)
    {
        // first save file path.        
        m_sFilePath = sFilePath;

        Type t = null;
        Object o = null;

        // Graph Builder Object
        t = Type.GetTypeFromCLSID(Clsid.FilterGraph);
        if (t == null)
            throw new NotSupportedException("DirectX (8.1 or higher) not installed?");
        o = Activator.CreateInstance(t);
        m_GB = (IGraphBuilder)o;
        o = null;

        // SampleGrabber
        t = Type.GetTypeFromCLSID(Clsid.SampleGrabber);
        if (t == null)
            throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
        o = Activator.CreateInstance(t);
        m_SG = (ISampleGrabber)o;
        o = null;


        // filter first
        IBaseFilter pCastFilter = (IBaseFilter)m_SG;
        int hr = m_GB.AddFilter(pCastFilter, "Sample Grabber");
        if (hr < 0)
        {
            Marshal.ThrowExceptionForHR(hr);
            return;
        }

        // AsyncReader
        IBaseFilter fileSrc = null;
        t = Type.GetTypeFromCLSID(Clsid.AsyncReader);
        if (t == null)
            throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
        o = Activator.CreateInstance(t);
        fileSrc = (IBaseFilter)o;
        o = null;

        // LoadFile
        IFileSourceFilter pFileSrc = (IFileSourceFilter)fileSrc;
        // The file is loaded into the async reader before its output pin is looked up and
        // connected.
        pFileSrc.Load(sFilePath, null);

        hr = m_GB.AddFilter(fileSrc, "File Source (Async.)");

        // LAVSplitter
        IBaseFilter pLAVSplitterFilter = null;
        t = Type.GetTypeFromCLSID(Clsid.LAVSplitter);
        if (t == null)
            throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
        o = Activator.CreateInstance(t);
        pLAVSplitterFilter = (IBaseFilter)o;
        o = null;

        // LAVVideoDecoder
        IBaseFilter pLAVVideoFilter = null;
        t = Type.GetTypeFromCLSID(Clsid.LAVVideo);
        if (t == null)
            throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
        o = Activator.CreateInstance(t);
        pLAVVideoFilter = (IBaseFilter)o;
        o = null;

        // Video Restrender
        IBaseFilter pRenderer = null;
        t = Type.GetTypeFromCLSID(Clsid.VideoRenderer);
        if (t == null)
            throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
        o = Activator.CreateInstance(t);
        pRenderer = (IBaseFilter)o;
        o = null;

        hr = m_GB.AddFilter(pLAVSplitterFilter, "LAV Splitter");
        hr = m_GB.AddFilter(pLAVVideoFilter, "LAV Video Decoder");
        hr = m_GB.AddFilter(pRenderer, "Video Renderer");

        // File source -> LAVSplitter, which gives the splitter its video pin
        IPin pFileSrcOut = null;
        IPin pLAVSplitterIn = null;
        // Pins are found by name on the source and the splitter, and by direction through FindPin2
        // on the other filters.
        fileSrc.FindPin("Output", out pFileSrcOut);
        pLAVSplitterFilter.FindPin("Input", out pLAVSplitterIn);
        m_GB.Connect(pFileSrcOut, pLAVSplitterIn);

        // LAVSplitter out
        IPin pLAVSplitterOut = null;
        pLAVSplitterFilter.FindPin("Video", out pLAVSplitterOut);

        // LAVVideoDecoder in/out
        IPin pLAVVideoIn = null;
        IPin pLAVVideoOut = null;

        // FindPin2 returns the first pin of the requested direction, which fits filters with one
        // input and one output.
        FindPin2(pLAVVideoFilter, PinDirection.Input, out pLAVVideoIn);
        FindPin2(pLAVVideoFilter, PinDirection.Output, out pLAVVideoOut);

        // SampleGrabber in/out
        IPin pSampleIn = null;
        IPin pSampleOut = null;

        FindPin2(pCastFilter, PinDirection.Input, out pSampleIn);
        FindPin2(pCastFilter, PinDirection.Output, out pSampleOut);

        // Video renderer in
        IPin pRendererIn = null;
        FindPin2(pRenderer, PinDirection.Input, out pRendererIn);

        // connect them to each other: splitter -> decoder -> grabber -> renderer.
        m_GB.Connect(pLAVSplitterOut, pLAVVideoIn);
        m_GB.Connect(pLAVVideoOut, pSampleIn);
        m_GB.Connect(pSampleOut, pRendererIn);

        // Query control interface
        m_MC = (IMediaControl)m_GB;
        m_MS = (IMediaSeeking)m_GB;
        m_MP = (IMediaPosition)m_GB;
        m_ME = (IMediaEventEx)m_GB;
        m_VW = m_GB as IVideoWindow;
        m_BV = m_GB as IBasicVideo2;
        m_BA = m_GB as IBasicAudio;

        // set media type first.
        SetMediaType();

        // build the graph
        hr = m_GB.RenderFile(m_sFilePath, null);
        if (hr < 0)
        {
            Marshal.ThrowExceptionForHR(hr);
            return;
        }
        GetMediaType();

        // using SampleGrabber
        hr = m_SG.SetBufferSamples(true);
        if (hr < 0)
        {
            Marshal.ThrowExceptionForHR(hr);
            return;
        }

        hr = m_SG.SetOneShot(false);
        if (hr < 0)
        {
            Marshal.ThrowExceptionForHR(hr);
            return;
        }

        // config avi window.
        ConfigAviWindow();
        GetStopTimeString();
        if (o != null)
            Marshal.ReleaseComObject(o);
        o = null;
        m_bmOld = new Bitmap(AviWidth, AviHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        m_bmDataOld = m_bmOld.LockBits(
            new Rectangle(0, 0, AviWidth, AviHeight),
            System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        m_nOldTime = 0;
    }

    /// <summary>
    /// Walks the filter's pins one at a time and returns the first whose direction matches _dir, or
    /// null if none does; Next returns 0 (S_OK) as long as it fetched a pin.
    /// </summary>
    public void FindPin2(IBaseFilter filter, PinDirection _dir, out IPin ppin)
    {
        IEnumPins ienum = null;
        IPin[] pins = new IPin[1];
        int nFetched, hr;
       
        hr = filter.EnumPins(out ienum);
        while (ienum.Next(1, pins, out nFetched) == 0)
        {
            PinDirection dir;
            hr = pins[0].QueryDirection(out dir);
            if (dir == _dir)
            {                
                // Stops at the first match, so later pins of the same direction are never seen.
                ppin = pins[0];
                ienum = null;
                return;
            }
        }

        ppin = null;

        ienum = null;
    }

    // finalize dshow
    public void Final()
    {
        // Teardown order: stop playback, stop notifications to the parent, detach the video window
        // from the picture box, then release the graph and grabber COM objects.
        try
        {
            Stop();
            int hr;
            if (m_MC != null)
            {
                hr = m_MC.StopWhenReady();
                m_MC = null;
            }
            m_playState = PlayState.Stopped;
            if (m_ME != null)
            {
                // Clearing the notify window stops WM_GRAPHNOTIFY posts to the form once the graph
                // is gone.
                hr = m_ME.SetNotifyWindow(IntPtr.Zero, WM_GRAPHNOTIFY, IntPtr.Zero);
                m_ME = null;
            }

            if (m_VW != null)
            {
                // The video window is hidden and its owner cleared before the graph is released,
                // so it does not stay attached to pbxAvi.
                hr = m_VW.put_Visible(0);
                hr = m_VW.put_Owner(IntPtr.Zero);
                m_VW = null;
            }

            m_MC = null;
            m_MS = null;
            m_MP = null;
            m_ME = null;
            m_VW = null;
            m_BV = null;
            m_BA = null;

            // All the interfaces above come from this same object, so they are nulled before its
            // runtime wrapper is released.
            if (m_GB != null)
                Marshal.ReleaseComObject(m_GB);
            m_GB = null;
            if (m_SG != null)
                Marshal.ReleaseComObject(m_SG);
            m_SG = null;

            // Init means no graph; Play, Stop and the seeks then return early on their null
            // checks.
            m_playState = PlayState.Init;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message+" : Clear Intefaces failed");
        }
        // The reference bitmap locked in Init stays locked until here; it has to be unlocked
        // before Dispose.
        if (m_bmOld != null)
        {
            m_bmOld.UnlockBits(m_bmDataOld);
            m_bmOld.Dispose();
        }
        m_bmOld = null;
        // Forces a full collection so that wrappers and bitmaps left from the graph can be
        // finalized now.
        System.GC.Collect();
    }

    // media function.
    private void SetMediaType()
    {
        int hr;

        // Only major type Video, subtype RGB24 and the VideoInfo format are set, so the grabber
        // accepts only uncompressed 24-bit RGB; every pixel loop here depends on 3 bytes per
        // pixel.
        AMMediaType mtAsRequested = new AMMediaType();
        mtAsRequested.majorType = MediaType.Video;
        mtAsRequested.subType = MediaSubType.RGB24;
        mtAsRequested.formatType = FormatType.VideoInfo;

        hr = m_SG.SetMediaType(mtAsRequested);
        if (hr < 0)
        {
            Marshal.ThrowExceptionForHR(hr);
            return;
        }
        DsUtils.FreeAMMediaType(mtAsRequested);
        mtAsRequested = null;
    }

    // media function.
    private void GetMediaType()
    {
        int hr;

        AMMediaType media = new AMMediaType();

        //requery as formatackupType
        hr = m_SG.GetConnectedMediaType(media);
        if (hr < 0)
        {
            Marshal.ThrowExceptionForHR(hr);
            return;
        }

        // Only a VideoInfo header is parsed; any other format block is rejected here.
        if ((media.formatType != FormatType.VideoInfo) || (media.formatPtr == IntPtr.Zero))
            throw new NotSupportedException("Unknown Grabber Media Format");

        //get the media name info.
        VideoInfoHeader videoInfoHeader = (VideoInfoHeader)Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader));
        m_nAviWidth = videoInfoHeader.BmiHeader.Width;
        m_nAviHeight = videoInfoHeader.BmiHeader.Height;
        m_nAviSize = videoInfoHeader.BmiHeader.ImageSize;
        // Stride is image size over height; for example, 1280x720 RGB24 gives 2764800 / 720 = 3840
        // bytes.
        m_nStride = videoInfoHeader.BmiHeader.ImageSize / videoInfoHeader.BmiHeader.Height;

        //release
        Marshal.FreeCoTaskMem(media.formatPtr); media.formatPtr = IntPtr.Zero;
        DsUtils.FreeAMMediaType(media);
        media = null;
    }

    // if AVI loaded, must call this function to assignment Notify 
    // messages from avi file.
    public void ConfigAviWindow()
    {
        // CheckAviType throws for media without a usable video window, so it runs before any
        // window setup.
        CheckAviType();

        // Graph events are posted to the parent's window as WM_GRAPHNOTIFY, and OnGraphNotify then
        // drains them.
        int hr = m_ME.SetNotifyWindow(m_pParent.Handle, WM_GRAPHNOTIFY, System.IntPtr.Zero);

        // define avi window size
        if (m_aviType == AviType.AudioVideo || m_aviType == AviType.VideoOnly)
        {
            // set the video window to be a child of the main window
            m_VW.put_AutoShow(-1); // AutoShow = true;
            // WS_CHILD places the video inside its owner window; the clip styles keep it and
            // sibling windows from painting over each other.
            m_VW.put_WindowStyle(WS_CHILD | WS_CLIPCHILDREN | WS_CLIPSIBLINGS); // child of main window
            // set video window's owner window to the Contorl Panel dialog
            if (m_pParent is FrmDefect)
            {
                // The video window becomes a child of the picture box and fills its client area
                // starting at (0,0).
                m_VW.put_Owner((m_pParent as FrmDefect).pbxAvi.Handle);

                // Set coordinates for video window: These coordinates are relative to the parent window's client area
                m_VW.SetWindowPosition
                (
                    0,
                    0,
                    (m_pParent as FrmDefect).pbxAvi.Width,
                    (m_pParent as FrmDefect).pbxAvi.Height
                );
            }
            else
            {
                // Any parent other than FrmDefect is treated as FrmAutoFinder.
                m_VW.put_Owner((m_pParent as FrmAutoFinder).pbxAvi.Handle);

                // Set coordinates for video window: These coordinates are relative to the parent window's client area
                m_VW.SetWindowPosition
                (
                    0,
                    0,
                    (m_pParent as FrmAutoFinder).pbxAvi.Width,
                    (m_pParent as FrmAutoFinder).pbxAvi.Height
                );
            }
        }
        else
        {
            GetAudioWindowSize();
        }
    }
    // check the avi type, audio only or audio and video
    private void CheckAviType()
    {
        // m_BA decides whether there is audio; whether there is video is decided below from the
        // video interfaces.
        if (m_BA == null)
        {
            // no audio track
            m_aviType = AviType.None;
        }
        else
        {
            // audio only
            m_aviType = AviType.AudioOnly;
        }

        // Without both video interfaces the media is rejected with an exception.
        if (m_VW == null || m_BV == null)
            throw new ArgumentException("Invalid media type");

        int hr, vis;

        // see if it has an existing vaild Video Window, if not, return false
        hr = m_VW.get_Visible(out vis);

        // A failing get_Visible means the graph has no video renderer to show, so the media is
        // rejected.
        if (hr < 0)
            throw new ArgumentException("Invalid media type");

        // Reached only with a working video window; audio then decides between the two video
        // types.
        if (m_BA == null)
            m_aviType = AviType.VideoOnly;
        else
            m_aviType = AviType.AudioVideo;
    }
    // get the video window size
    private void GetVideoWindowSize(int multiplier, int divider)
    {
        // Overwrites the frame width and height with the renderer's native video size, and rejects
        // a size under 16 pixels on either side or a failed query.
        if (m_BV == null)
            throw new ArgumentException("Invalid media type");

        int hr = m_BV.GetVideoSize(out m_nAviWidth, out m_nAviHeight);
        if ((hr != 0) || (m_nAviWidth < 16) || (m_nAviHeight < 16))
            throw new ArgumentException("Invalid media type");
    }
    private bool GetAudioWindowSize()
    {
        throw new ArgumentException("Invalid media type");
    }
    // when avi file loaded, wait for notify event, see if it is end currently.
    // The report click Stop button
    public void OnGraphNotify()
    {
        int param1, param2;
        int hr = 0;
        DsEvCode evCode;
        // GetEvent with a zero timeout fails once the queue is empty, so each call drains every
        // pending event and then ends; the m_ME check covers a call after Final.
        while ((m_ME != null) && ((hr = m_ME.GetEvent(out evCode, out param1, out param2, 0)) == 0))
        {
            // Free event parameters to prevent memory leaks
            hr = m_ME.FreeEventParams(evCode, param1, param2);

            switch (evCode)
            {
                // End of stream, an error abort and a user abort all run the parent's Stop button
                // handler with null sender and args; other event codes are only freed.
                case DsEvCode.Complete:
                case DsEvCode.ErrorAbort:
                case DsEvCode.UserAbort:
                    if (m_pParent is FrmDefect)
                        (m_pParent as FrmDefect).btnStop_Click(null, null);
                    else
                        (m_pParent as FrmAutoFinder).btnStop_Click(null, null);

                    break;
            }
        }
    }

    //!init data struct.
    public void StartGrab()
    {
        // Returns without doing anything before Init or after Final.
        if (m_SG == null)
            return;

        // The second argument 1 selects BufferCB, so frames arrive as raw buffers; 0 would select
        // SampleCB.
        int hr = m_SG.SetCallback(this, 1);
    }
    //!stop grabbing.
    private void StopGrab()
    {
        // Passing null unregisters the callback, so BufferCB stops being called.
        m_SG.SetCallback(null, 0);
    }
    //! Sample CB instead of Buffer CB
    int ISampleGrabberCB.SampleCB(double SampleTime, IMediaSample pSample)
    {
        // Only writes a trace line, because StartGrab selects BufferCB instead.
        Trace.WriteLine("!!CB: ISampleGrabberCB.SampleCB");
        return 0;
    }
    /// <summary>
    /// Returns a copy of the most recent buffered frame as a new Bitmap that the caller must
    /// dispose, or null when the graph isn't built or the buffer can't be read.
    /// </summary>
    public System.Drawing.Bitmap GetBmpFromBuffer()
    {
        if (!IsValid())
            return null;

        int buffsize = 0, hr;
        IntPtr pBuffer = IntPtr.Zero;
        try
        {
            // Get the buffer size
            hr = m_SG.GetCurrentBuffer(ref buffsize, IntPtr.Zero);

            // Allocate the unmanaged buffer
            if (hr >= 0)
                pBuffer = Marshal.AllocHGlobal(buffsize);

            // Get the buffer
            hr = m_SG.GetCurrentBuffer(ref buffsize, pBuffer);
            // The first call, with a null pointer, only reports the size; the second call fills
            // the allocated memory.
            if (hr >= 0)
            {
                // copy data to bitmap
                // obtain a BitmapData object that fills the bitmap
                System.Drawing.Bitmap bmTemp = new System.Drawing.Bitmap(AviWidth, AviHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                System.Drawing.Imaging.BitmapData bmData = bmTemp.LockBits(
                    new Rectangle(0, 0, bmTemp.Width, bmTemp.Height),
                    System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                // direct memory copy to the bitmapdata
                Int32 SrcPtr = pBuffer.ToInt32();
                // RGB frames in the grabber buffer are stored bottom-up, so the copy starts at the
                // last bitmap row and moves up; for 480 rows, buffer row 0 lands in bitmap row
                // 479.
                Int32 DstPtr = bmData.Scan0.ToInt32() + m_nStride * (m_nAviHeight - 1);

                for (int i = 0; i < m_nAviHeight; ++i, DstPtr -= m_nStride, SrcPtr += m_nStride)
                {
                    // Each memcpy moves one full row of m_nStride bytes, so the bitmap's own
                    // stride has to match it.
                    Apps.Win32.memcpy(DstPtr, SrcPtr, m_nStride);
                }

                // Post process data, if brightability needed
                if (m_nBrightDeg != 0)
                    ToBrightness(bmData, m_nBrightDeg);

                // Brightness is applied before unlocking, because it writes through bmData.
                bmTemp.UnlockBits(bmData);

                return bmTemp;
            }
        }
        catch
        {
            throw;
        }
        finally
        {
            // Runs on every path; freeing IntPtr.Zero does nothing, which covers a failed size
            // query.
            Marshal.FreeHGlobal(pBuffer);
        }

        // Reached when the second GetCurrentBuffer call fails.
        return null;
    }
    //!buffer callback func.
    int ISampleGrabberCB.BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen)
    {
        // Runs on the graph's streaming thread for every frame once StartGrab has been called;
        // bReleaseCap marks an auto-capture decided for this frame.
        bool bReleaseCap = false;

        if (pBuffer == IntPtr.Zero)
            return 0;

        // obtain a BitmapData object that fills the bitmap
        System.Drawing.Bitmap curBitmapTemp = new System.Drawing.Bitmap(m_nAviWidth, m_nAviHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
        System.Drawing.Imaging.BitmapData bmData = curBitmapTemp.LockBits(new Rectangle(0, 0, m_nAviWidth, m_nAviHeight), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

        // direct memory copy to the bitmapdata
        Int32 SrcPtr = pBuffer.ToInt32();
        // Same bottom-up row copy as in GetBmpFromBuffer.
        Int32 DstPtr = bmData.Scan0.ToInt32() + m_nStride * (m_nAviHeight - 1);

        for (int i = 0; i < m_nAviHeight; ++i, DstPtr -= m_nStride, SrcPtr += m_nStride)
        {
            Apps.Win32.memcpy(DstPtr, SrcPtr, m_nStride);
        }

        // ^ 1 use a switch to make it work, see if Auto-Capture Mode
        if ((m_bACActive) && (SampleTime > m_nCapBeginTime))
        {
            // Example with CapBeginTime 5, CapGapTime 2 and AsysGapTime 0.5: at SampleTime 10.0
            // with few changed pixels, a capture is marked and m_nOldTime becomes 12.0, so the
            // next check waits until after 12.5. With motion, m_nOldTime becomes 10.0 and the next
            // check comes after 10.5.
            if ((SampleTime - m_nOldTime) > this.m_nAsysGapTime)
            {
                // GetSubCnt also refreshes the reference corners, so each check compares against
                // the frame from the previous check, not the previous frame.
                if (GetSubCnt(bmData, m_nSearchWidth, m_nSearchHeight, m_nColorBoundry) < m_nPixelBoundry)
                {
                    bReleaseCap = true;
                    m_nOldTime = SampleTime + m_nCapGapTime;
                }
                else
                {
                    m_nOldTime = SampleTime;
                }

            }
        }

        // Post process data, if brightability needed
        if (m_nBrightDeg != 0)
            ToBrightness(bmData, m_nBrightDeg);

        // Brightness has been applied only after the motion check, so detection uses the
        // unadjusted pixels while the saved image carries the adjustment.
        curBitmapTemp.UnlockBits(bmData);

        // The lock covers reading and clearing the manual request flag and writing the capture
        // file.
        lock (this)
        {
            if ((m_bPCActive) || (bReleaseCap))
            {
                m_bPCActive = false;
                bReleaseCap = false;

                // resample for capture pic
                System.Drawing.Bitmap bmTemp = new Bitmap(curBitmapTemp, 640, 360);

                // Position in 100-ns units divided by 10,000,000 gives whole seconds, which are
                // split into hours, minutes and seconds; 3725 s gives 1, 2, 5, written as "010205"
                // because each part is zero-padded to two digits.
                long lPos = GetCurPos() / 10000000;
                int hour = (int)lPos / (60 * 60);
                int minute = ((int)lPos - hour * 60 * 60) / 60;
                int second = (int)lPos - hour * 60 * 60 - minute * 60;
                StringBuilder sbTimeTemp = new StringBuilder();
                sbTimeTemp.Append(string.Format("{0, 2:00}", hour));
                sbTimeTemp.Append(string.Format("{0, 2:00}", minute));
                sbTimeTemp.Append(string.Format("{0, 2:00}", second));
                // The name is SavePath\FilePureName_hhmmss.jpg; an existing file is left alone, so
                // at most one capture is saved for each second of position.
                string strTmp = m_strSavePath + "\\" + m_strFilePureName + "_" + sbTimeTemp.ToString() + ".jpg";
                if (!File.Exists(strTmp))
                {
                    bmTemp.Save(strTmp, System.Drawing.Imaging.ImageFormat.Jpeg);

                    FileInfo fiAuto = new FileInfo(strTmp);
                    (m_pParent as FrmAutoFinder).AddCapImgToList(fiAuto);
                }
                bmTemp.Dispose();
                bmTemp = null;
            }
        }
        curBitmapTemp.Dispose();
        curBitmapTemp = null;
        return 0;
    }
    //==Action Member Function==

    // Return the current position, in REFERENCE TIME units.
    public long GetCurPos()
    {
        // Returns 0 when there is no graph; otherwise the position in 100-ns units.
        if (m_MS == null)
            return 0;

        long lPos = 0;
        int hr = m_MS.GetCurrentPosition(out lPos);
        return lPos;
    }
    // Get the stop position
    public long GetStopPos()
    {
        if (m_MS == null)
            return 0;

        long lPos = 0;
        int hr = m_MS.GetStopPosition(out lPos);
        return lPos;
    }
    // Set Current Position, in reference time,  one second = 10000000
    public void SetCurPos(long _lPos)
    {
        if (m_MS == null)
            return;

        // Only the start is moved; NoPositioning leaves the stop position untouched.
        DsOptInt64 pdStart = new DsOptInt64(_lPos);
        int hr = m_MS.SetPositions(pdStart, SeekingFlags.AbsolutePositioning, null, SeekingFlags.NoPositioning);
        // Sample times start again near 0 after a seek, so the auto-capture times do too.
        m_nOldTime = 0;
    }
    // Play or Replay
    public void Play()
    {
        if ((m_MC == null) || (m_MS == null))
            return;

        // Run is called from Stopped, Paused or Init, and skipped when already Running.
        if (m_playState == PlayState.Running)
            return;

        int hr = m_MC.Run();
        if (hr >= 0)
            m_playState = PlayState.Running;
    }
    // Pause
    public void Pause()
    {
        if (m_MC == null)
            return;

        // Toggles: Paused resumes and Running pauses; Stopped or Init does nothing.
        if (m_playState == PlayState.Paused)
        {
            if (m_MC.Run() >= 0)
                m_playState = PlayState.Running;
        }
        else if (m_playState == PlayState.Running) // Runing
        {
            if (m_MC.Pause() >= 0)
                m_playState = PlayState.Paused;
        }
    }
    // Stop
    public void Stop()
    {
        if ((m_MC == null) || (m_MS == null))
            return;

        // Acts only from Paused or Running; from Stopped or Init the position isn't rewound
        // either.
        if ((m_playState != PlayState.Paused) && (m_playState != PlayState.Running))
            return;

        int hr = m_MC.Stop();
        if (hr >= 0)
            m_playState = PlayState.Stopped;

        // reset the zero position
        DsOptInt64 pdStart = new DsOptInt64(0);
        // After stopping, it rewinds to the start and resets the auto-capture timer, so the next
        // Play begins from zero.
        hr = m_MS.SetPositions(pdStart, SeekingFlags.AbsolutePositioning, null, SeekingFlags.NoPositioning);
        m_nOldTime = 0;
    }
    // rerward  secs
    public void Reward(long secStep)
    {
        if (m_MP == null)
            return;

        // secStep is in seconds, converted to reference time; at 3 s with a step of 5, newPos is
        // -2 s, so Stop rewinds to the start instead of seeking.
        long newPos = GetCurPos() - secStep * 10000000;

        if (newPos <= 0) // beyond the scope
        {
            Stop();
            return;
        }

        SetCurPos(newPos);
    }
    // forward  secs
    public void Forward(long secStep)
    {
        if (m_MP == null)
            return;

        long newPos = GetCurPos() + secStep * 10000000;

        // Reaching or passing the end stops playback and, through Stop, returns to the start.
        if (newPos >= GetStopPos()) // beyond the scope
        {
            Stop();
            return;
        }

        SetCurPos(newPos);
    }

    // Modify the play rate, add on rateAdjust
    public void ModifyRate(double rateAdjust)
    {
        if (m_MP == null || rateAdjust == 0)
            return;

        double currate;
        int hr = m_MP.get_Rate(out currate);
        if (hr < 0)
            return;

        currate = currate + rateAdjust;

        // Rates outside [0.0, 2.0] are refused and the current rate is kept; 1.8 + 0.5 = 2.3
        // leaves it at 1.8.
        if ((currate < 0.0) || (currate > 2.0))
            return;

        // Set the new rate
        hr = m_MP.put_Rate(currate);
    }
    // Set the new rate, absolutely
    public void SetRate(double newRate)
    {
        if (m_MP == null)
            return;

        // Passes newRate straight to the graph, with none of the range limit that ModifyRate
        // applies.
        int hr = m_MP.put_Rate(newRate);
    }
    // Get the current playing rate
    public double GetCurRate()
    {
        // Falls back to normal speed 1.0 when there is no graph or the query fails.
        double currate;
        if (m_MP != null)
        {
            int hr = m_MP.get_Rate(out currate);
            if (hr < 0)
                currate = 1.0;
        }
        else
        {
            currate = 1.0;
        }

        return currate;
    }
    public bool IsValid()
    {
        // The graph counts as built when both the graph and the grabber exist; Final nulls both.
        return ((m_GB != null) && (m_SG != null));
    }

    public void GetStopTimeString()
    {
        // Formats as hh:mm:ss; 5400 s gives 01:30:00, and hours beyond 99 simply get more digits.
        m_lStopPos = GetStopPos();
        long lPos = m_lStopPos / 10000000;
        int hour = (int)lPos / (60 * 60);
        int minute = ((int)lPos - hour * 60 * 60) / 60;
        int second = (int)lPos - hour * 60 * 60 - minute * 60;
        StringBuilder sbTimeTemp = new StringBuilder();
        sbTimeTemp.Append(string.Format("{0, 2:00}", hour));
        sbTimeTemp.Append(":");
        sbTimeTemp.Append(string.Format("{0, 2:00}", minute));
        sbTimeTemp.Append(":");
        sbTimeTemp.Append(string.Format("{0, 2:00}", second));
        m_strStopTime = sbTimeTemp.ToString();
    }
    // based on the data received, make a gray picture
    private unsafe void ToGray(System.Drawing.Imaging.BitmapData bmData)
    {
        // Replaces each pixel's three bytes with one weighted sum of them; the weights add up to
        // 1.0, so the result stays within 0..255.
        byte* currByte = (byte*)bmData.Scan0;

        //Get image data, Get the pad size
        int pad = bmData.Stride - bmData.Width * 3;

        // Rows are padded to a multiple of 4 bytes, so pad is skipped after each row; width 101
        // gives 303 data bytes, a stride of 304 and a pad of 1.
        byte r, g, b;

        for (int i = 0; i < bmData.Height; ++i)
        {
            for (int j = 0; j < bmData.Width; ++j)
            {
                r = *currByte;
                g = currByte[1];
                b = currByte[2];

                // R*0.299 + G*0.587 + B*0.114.
                *currByte = currByte[1] = currByte[2] = (byte)(r * 0.299 + g * 0.587 + b * 0.114);

                currByte += 3;
            }

            // skip the row padding
            currByte += pad;
        }
    }

    public static void ToGrayAndBinary(Bitmap bitmap, int nBinary)
    {
    }
    // based on the data received, make a brightnessability picture
    // nDegree, [-255, 255]
    private unsafe void ToBrightness(System.Drawing.Imaging.BitmapData bmData, int nDegree)
    {
        // Adds nDegree to each channel and clamps to 0..255; 250 + 20 gives 255, and 10 - 30 gives
        // 0.
        byte* currByte = (byte*)bmData.Scan0;

        //Get image data, Get the pad size
        int pad = bmData.Stride - bmData.Width * 3;

        // Ints hold the sums so values past 255 or below 0 can be clamped before being written
        // back as bytes.
        int r, g, b;

        for (int i = 0; i < bmData.Height; ++i)
        {
            for (int j = 0; j < bmData.Width; ++j)
            {
                r = *currByte + nDegree;
                g = currByte[1] + nDegree;
                b = currByte[2] + nDegree;

                if (r > 255)
                    r = 255;
                else if (r < 0)
                    r = 0;
                *currByte = (byte)r;

                if (g > 255)
                    g = 255;
                else if (g < 0)
                    g = 0;
                currByte[1] = (byte)g;

                if (b > 255)
                    b = 255;
                else if (b < 0)
                    b = 0;
                currByte[2] = (byte)b;

                currByte += 3;
            }

            // skip the row padding
            currByte += pad;
        }
    }
    // get the sub diff count, this func. created to dieal with 
    // the auto-capture, see if it has change, and temporary only check the lt-right corner
    // and rb-left corner
    // nSubValBoundry is the boundry , and the return value is the count of pixel
    // that diff norm bigger than the boundry

    // in this function the bmDataOld is altered and refreshed with bmData
    private unsafe int GetSubCnt(System.Drawing.Imaging.BitmapData bmData, int nWidth, int nHeight, int nSubValBoundry)
    {
        // Top-left block: rows 0 to nHeight-1 of the bitmap and the first nWidth pixels of each;
        // both bitmaps share size and format, so m_nStride addresses both.
        int nLTCnt = 0;
        for (int k = 0; k < nHeight; k++)
        {
            byte* curbmDataOldByte = (byte*)m_bmDataOld.Scan0 + m_nStride * k;
            byte* curbmDataByte = (byte*)bmData.Scan0 + m_nStride * k;

            for (int j = 0; j < nWidth; j++)
            {
                byte val = 0;
                int val0 = (byte)Math.Abs((*curbmDataByte) - (*curbmDataOldByte));
                int val1 = (byte)Math.Abs((curbmDataByte[1]) - (curbmDataOldByte[1]));
                int val2 = (byte)Math.Abs((curbmDataByte[2]) - (curbmDataOldByte[2]));
                // The pixel difference is the mean of the three channel differences: 30, 15 and 0
                // give 15, which is below a ColorBoundry of 20, so the pixel is not counted.
                val = (byte)((val0 + val1 + val2) / 3);

                // update the oldbitmapdata
                *curbmDataOldByte = *curbmDataByte;
                // The reference pixel is replaced whether or not it counted as changed.
                curbmDataOldByte[1] = curbmDataByte[1];
                curbmDataOldByte[2] = curbmDataByte[2];

                // diff
                if (val >= nSubValBoundry)
                {
                    ++nLTCnt;
                }

                curbmDataOldByte += 3;
                curbmDataByte += 3;
            }
        }

        int nRBCnt = 0;
        // Bottom-right block: the last nHeight rows, starting at byte (m_nAviWidth - nWidth) * 3
        // of each row; width 640 and nWidth 30 start at byte 1830.
        for (int k = m_nAviHeight - nHeight; k < m_nAviHeight; k++)
        {
            byte* curbmDataOldByte = (byte*)m_bmDataOld.Scan0 + m_nStride * k + (m_nAviWidth - nWidth) * 3;
            byte* curbmDataByte = (byte*)bmData.Scan0 + m_nStride * k + (m_nAviWidth - nWidth) * 3;

            for (int j = 0; j < nWidth; j++)
            {
                byte val = 0;
                int val0 = (byte)Math.Abs((*curbmDataByte) - (*curbmDataOldByte));
                int val1 = (byte)Math.Abs((curbmDataByte[1]) - (curbmDataOldByte[1]));
                int val2 = (byte)Math.Abs((curbmDataByte[2]) - (curbmDataOldByte[2]));
                val = (byte)((val0 + val1 + val2) / 3);

                // update the oldbitmapdata
                *curbmDataOldByte = *curbmDataByte;
                curbmDataOldByte[1] = curbmDataByte[1];
                curbmDataOldByte[2] = curbmDataByte[2];

                // diff
                if (val >= nSubValBoundry)
                {
                    ++nRBCnt;
                }

                curbmDataOldByte += 3;
                curbmDataByte += 3;
            }
        }

        // The result is the larger of the two corner counts, so both corners must be quiet for
        // the frame to count as still. Motion in only one corner keeps the count high. For
        // example, 0 changed pixels top-left and 12 bottom-right returns 12.
        return Math.Max(nLTCnt, nRBCnt);
    }
  }
}
