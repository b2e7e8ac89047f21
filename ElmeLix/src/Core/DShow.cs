/*
 * Plays a video file through a DirectShow filter graph inside a WinForms control and turns decoded
 * frames into bitmaps, saving JPEG snapshots either automatically or on request. Init or InitMP4
 * builds the graph with a Sample Grabber restricted to RGB32. It then reads the frame size back,
 * embeds the video window in the owner control and locks a reference bitmap that stays locked
 * until Final. In AC mode the grabber calls BufferCB on each frame, which compares two image
 * corners with the previous sampled frame and saves a snapshot once they stop changing; otherwise
 * frames are pulled on demand with GetBmpFromBuffer. Play, Pause, Stop and the seek and rate
 * methods drive the graph between Init and Final, and graph events reach OnGraphNotify through the
 * parent form.
 */
#region StdDshowApp CS

using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using XDShow;
using ElmeLix.Core;

using ElmeLix.GUI;
using ElmeLix.Apps;
using ElmeLix.Data;

namespace ElmeLix.Core
{
    /// <summary>
    /// Implements ISampleGrabberCB so the Sample Grabber can hand decoded frames to this object on
    /// the graph's streaming thread, not the UI thread.
    /// </summary>
    public class DShow : XDShow.ISampleGrabberCB
	{
		#region 成员变量
		/// <summary>
		/// Folder where BufferCB writes JPEG snapshots; FilePureName supplies the start of each
		/// file name.
		/// </summary>
		String m_strSavePath = "";		
		String m_sFilePath = "";
		String m_strFilePureName = "";

		/// <summary>
		/// Frame size in pixels, read from the grabber's connected format by GetMediaType; every
		/// bitmap and row copy in this class uses it.
		/// </summary>
		int m_nAviWidth = 0;
		int m_nAviHeight = 0;

		/// <summary>
		/// Bytes per frame row, computed as ImageSize / Height of the connected format; for 640x480
		/// RGB32 that is 1228800 / 480 = 2560 = 640 x 4.
		/// </summary>
		int m_nStride = 0;
		int m_nAviSize = 0;
		
		/// <summary>
		/// Tracked here rather than queried from the graph; it changes only when Run, Pause or Stop
		/// succeeds, and Final resets it to Init.
		/// </summary>
		PlayState m_playState = PlayState.Init;
		AviType   m_aviType = AviType.None;
		/// <summary>
		/// When non-zero, ToBrightness adds this to each B, G and R byte of output frames, clamped
		/// to 0..255.
		/// </summary>
		int m_nBrightDeg = 0;
		bool m_bGray = false;
		Form m_pParent;

		/// <summary>
		/// Reference frame for GetSubCnt, locked in Init and unlocked only in Final so its pixel
		/// memory stays addressable by pointer during playback; only the two corners GetSubCnt
		/// checks are ever written.
		/// </summary>
		BitmapData m_bmDataOld = null;
		Bitmap m_bmOld = null;
		/// <summary>
		/// Sample time in seconds of the last corner analysis, or, after a snapshot, the time from
		/// which checking resumes; reset to 0 whenever the position jumps.
		/// </summary>
		double m_nOldTime = 0;
		/// <summary>
		/// Auto-capture defaults, replaced by the constructor from configuration: times in seconds
		/// of sample time, a per-pixel difference threshold, a changed-pixel count threshold, and
		/// the corner square size used by GetSubCnt.
		/// </summary>
		double m_nCapBeginTime = 5;
		double m_nCapGapTime = 2;
		double m_nAsysGapTime = 0.5;
		int m_nColorBoundry = 20;
		int m_nPixelBoundry = 1;
		int m_nSearchWidth = 30;
		int m_nSearchHeight = 30;
		#endregion

		#region 构造函数.析构函数
		/// <summary>
		/// pParent receives graph notifications and, for snapshot handling, must be a FrmDefect or
		/// FrmAutoFinder. pOwner is the control the video is drawn into. bACMode fixes for this
		/// object's life whether frames arrive through BufferCB or are buffered for
		/// GetBmpFromBuffer, and it switches auto-capture on from the start.
		/// </summary>
		public DShow(Form pParent, bool bACMode, int nEventCode, System.Windows.Forms.Control pOwner)
		{
            this.m_pParent = pParent;
			m_bACMode	= bACMode;
			m_pOwner	= pOwner;

			if (bACMode)
				m_bACActive = true;

			// Tuning values come from the AVI section of the XML configuration and replace the
			// field initializers.
			m_nCapBeginTime = ElmeLix.Data.XmlData.Instance.GetConfigDouble("AVI", "CapBeginTime");
			m_nCapGapTime	= ElmeLix.Data.XmlData.Instance.GetConfigDouble("AVI", "CapGapTime");
			m_nAsysGapTime  = ElmeLix.Data.XmlData.Instance.GetConfigDouble("AVI", "AsysGapTime");
			m_nColorBoundry	= ElmeLix.Data.XmlData.Instance.GetConfigInt32("AVI", "ColorBoundry");
			m_nPixelBoundry	= ElmeLix.Data.XmlData.Instance.GetConfigInt32("AVI", "PixelBoundry");
			m_nSearchWidth	= ElmeLix.Data.XmlData.Instance.GetConfigInt32("AVI", "SearchWidth");
			m_nSearchHeight = ElmeLix.Data.XmlData.Instance.GetConfigInt32("AVI", "SearchHeight");

			m_nEventCode = nEventCode;
		}
		#endregion

		#region 接口变量
		private IGraphBuilder		m_GB;
		private ISampleGrabber		m_SG;
		private IMediaControl		m_MC;
		private IMediaSeeking		m_MS;
		private IMediaPosition		m_MP;
		private IMediaEventEx		m_ME;
		private IVideoWindow		m_VW;
		private IBasicVideo2		m_BV;
		private IBasicAudio			m_BA;

		/// <summary>
		/// Stop position in 100-nanosecond units, cached by GetStopTimeString; m_strStopTime holds
		/// the same value as HH:MM:SS.
		/// </summary>
		private long	m_lStopPos;
		public  string	m_strStopTime;

		public const int	WM_GRAPHNOTIFY  = 0x8001;	
		public const int	WM_GRAPHNOTIFY2 = 0x8002;	
		
		/// <summary>
		/// Window message id passed to SetNotifyWindow; the parent form must route this message to
		/// OnGraphNotify.
		/// </summary>
		public	int		m_nEventCode;		
		/// <summary>
		/// m_bACMode selects callback delivery, m_bACActive gates automatic snapshots in BufferCB,
		/// and m_bPCActive is a one-shot request to snapshot the next frame, cleared once it is
		/// used.
		/// </summary>
		bool		m_bACMode = false;
		bool		m_bACActive = false;
		bool		m_bPCActive = false;

		System.Windows.Forms.Control	m_pOwner;

		/// <summary>
		/// Styles that embed the video window as a child of the owner control, clipped against its
		/// children and siblings.
		/// </summary>
		public const int WS_CHILD			= 0x40000000;
		public const int WS_CLIPCHILDREN	= 0x02000000;
		public const int WS_CLIPSIBLINGS	= 0x04000000;
		#endregion

		#region 属性定义
		public string SavePath
		{
			get{return m_strSavePath;}
			set{m_strSavePath = value;}
		}
		public string FilePath
		{
			get{return m_sFilePath;}
			set{m_sFilePath = value;}
		}
		public string FilePureName
		{
			get{return m_strFilePureName;}
			set{m_strFilePureName = value;}
		}
		public int AviWidth
		{
			get{return m_nAviWidth;}
		}
		public int AviHeight
		{
			get{return m_nAviHeight;}
		}
		public string StopTime
		{
			get{return m_strStopTime;}
		}

		public PlayState PlayStateProperty
		{
			get{return m_playState;}
		}

		public int BrightDeg
		{
			get{return m_nBrightDeg;}
			set{m_nBrightDeg = value;}
		}

		public bool IsGray
		{
			get{return m_bGray;}
			set{m_bGray = value;}
		}
		public double CapBeginTime
		{
			get{return m_nCapBeginTime;}
			set{m_nCapBeginTime = value;}
		}
		public double CapGapTime
		{
			get{return m_nCapGapTime;}
			set{m_nCapGapTime = value;}
		}
		public double AsysGapTime
		{
			get{return m_nAsysGapTime;}
			set{m_nAsysGapTime = value;}
		}
		public int ColorBoundry
		{
			get{return m_nColorBoundry;}
			set{m_nColorBoundry = value;}
		}
		public int PixelBoundry
		{
			get{return m_nPixelBoundry;}
			set{m_nPixelBoundry = value;}
		}
		public int SearchWidth
		{
			get{return m_nSearchWidth;}
			set{m_nSearchWidth = value;}
		}
		public int SearchHeight
		{
			get{return m_nSearchHeight;}
			set{m_nSearchHeight = value;}
		}

		public bool ACMode
		{
			get{return m_bACMode;}
		}

		public bool ACActive
		{
			get{return m_bACActive;}
			set{m_bACActive = value;}
		}

		/// <summary>
		/// Write-only: setting true makes the next BufferCB call save a snapshot whatever the
		/// auto-capture test says, so it has effect only while the BufferCB callback is installed.
		/// </summary>
		public bool PCActive
		{
			set{m_bPCActive = value;}
		}

		#endregion

		#region 枚举定义
		public enum PlayState
		{
			Init,
			Stopped,
			Paused,
			Running
		}
		public enum AviType
		{
			None,
			AudioVideo,
			VideoOnly,
			AudioOnly
		}
		#endregion

		/// <summary>
		/// OpenFileDialog filter string, in which descriptions and pattern lists alternate,
		/// separated by bars.
		/// </summary>
		public const string AviFileFilters = "Video Files (avi qt mov mpg mpeg m1v mp4)|*.avi;*.asf;*.wmv;*.wma;*.wmf;*.qt;*.mov;*.mpg;*.mpeg;*.m1v;*.mp4|All Files (*.*)|*.*";
		
		#region 初始化
		/// <summary>
		/// Lets RenderFile connect the file's streams after the grabber is added. The RGB32 type
		/// must be set before RenderFile so video is routed into the grabber in that format.
		/// GetMediaType must follow it, once a connection exists. A failing HRESULT throws and
		/// leaves the object partly built. ConfigAviWindow runs here, so the parent and owner
		/// handles must already exist.
		/// </summary>
		public void Init(String sFilePath)
		{
			m_sFilePath=sFilePath;

			Type comType=null;
			object comObj=null;

			comType=Type.GetTypeFromCLSID(Clsid.FilterGraph);
			if(comType==null)
				throw new NotSupportedException("DirectX (8.1 or higher) not installed?");
			comObj=Activator.CreateInstance(comType);
			m_GB = (IGraphBuilder)comObj; 
			comObj=null;

			comType=Type.GetTypeFromCLSID(Clsid.SampleGrabber);
			if(comType==null)
				throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
			comObj = Activator.CreateInstance(comType);
			m_SG = (ISampleGrabber)comObj; 
			comObj=null;

			int hr;

			IBaseFilter baseGrabFlt = (IBaseFilter) m_SG;
			
			hr = m_GB.AddFilter(baseGrabFlt, "Sample Grabber");

			if (hr < 0)
				Marshal.ThrowExceptionForHR(hr);

			SetMediaType();

			hr = m_GB.RenderFile(m_sFilePath, null);
			if (hr<0)
				Marshal.ThrowExceptionForHR(hr);

			GetMediaType();	

			// The hard casts throw if the graph lacks the interface; the as casts leave null
			// instead, which CheckAviType then tests.
			m_MC		= (IMediaControl)  m_GB;
			m_MS		= (IMediaSeeking)  m_GB;
			m_MP		= (IMediaPosition) m_GB;
			m_ME		= (IMediaEventEx)  m_GB;


			m_VW		= m_GB as IVideoWindow;
			m_BV		= m_GB as IBasicVideo2;
			m_BA		= m_GB as IBasicAudio;

			if (m_bACMode)
				hr = m_SG.SetBufferSamples(false); //获取回调实例图像,不获取采样缓存
			else
				hr = m_SG.SetBufferSamples(true); //获取回调实例图像,获取采样缓存

			// Continuous mode: the grabber keeps passing samples on rather than stopping after the
			// first one.
			hr = m_SG.SetOneShot(false);
			if (m_bACMode)
				hr = m_SG.SetCallback(this ,1); //指定采样器回调类型为BufferCB
			else
				hr = m_SG.SetCallback(null ,0);

			ConfigAviWindow();
			GetStopTimeString();

			if(comObj!=null)
				Marshal.ReleaseComObject(comObj);
			comObj=null;

			// The reference frame is created at the frame size and stays locked until Final;
			// m_nOldTime 0 lets the first analysis run once sample time passes both CapBeginTime
			// and AsysGapTime.
			m_bmOld = new Bitmap(m_nAviWidth, m_nAviHeight, PixelFormat.Format32bppRgb);
			m_bmDataOld = m_bmOld.LockBits( new Rectangle(0, 0, m_nAviWidth, m_nAviHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb );
			m_nOldTime = 0;
		}
		#endregion

		#region 初始化 MP4专用
		//检查系统中是否满足MP4要求的Codec
		public bool CheckMP4Codec()
		{
			Type comType=null;

			// Only checks that the filter graph and LAV Video Decoder classes are registered;
			// nothing is instantiated, unlike CheckDShowFilter.
			comType = Type.GetTypeFromCLSID(Clsid.FilterGraph);
			if(comType==null)
				return false;

			comType=Type.GetTypeFromCLSID(Clsid.LAVVideo);
			if(comType==null)
				return false;
			comType = null;

			return true;
		}
		
		//MP4专用初始化函数
		public void InitMP4(String sFilePath)
		{
			// Works like Init, but the graph is wired by hand instead of by RenderFile: async file
			// reader, LAV Splitter "Video" pin, LAV Video Decoder, Sample Grabber, Video Renderer.
			// Only the splitter's video pin is connected, so no audio path is built.
			m_sFilePath=sFilePath;

			Type comType=null;
			object comObj=null;

			comType=Type.GetTypeFromCLSID(Clsid.FilterGraph);
			if(comType==null)
				throw new NotSupportedException("DirectX (8.1 or higher) not installed?");
			comObj=Activator.CreateInstance(comType);
			m_GB = (IGraphBuilder)comObj; 
			comObj=null;

			comType=Type.GetTypeFromCLSID(Clsid.SampleGrabber);
			if(comType==null)
				throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
			comObj = Activator.CreateInstance(comType);
			m_SG = (ISampleGrabber)comObj; 
			comObj=null;

			int hr;

			IBaseFilter baseGrabFlt = (IBaseFilter) m_SG;

			hr = m_GB.AddFilter(baseGrabFlt, "Sample Grabber");
			if (hr < 0)
				Marshal.ThrowExceptionForHR(hr);

			IBaseFilter pFileSource	= null;
			IBaseFilter pDemux		= null;
			IBaseFilter pVideoDecode= null;
			IBaseFilter pRenderer	= null;
			IFileSourceFilter pIFile = null;

			// Must precede the grabber's input connection so Connect negotiates RGB32 out of the
			// decoder.
			SetMediaType();
		
			#region
			//添加SourceFilter
			IPin pPinOut	= null;
			IPin pPinIn		= null;
			comType=Type.GetTypeFromCLSID(Clsid.AsyncReader);
			if(comType==null)
				throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
			comObj = Activator.CreateInstance(comType);
			pFileSource = (IBaseFilter) comObj; 

			pIFile = (IFileSourceFilter)pFileSource;
			// The reader opens the file itself before it joins the graph; the splitter then pulls
			// from its "Output" pin.
			pIFile.Load(sFilePath, null);
			comObj=null;

			hr = m_GB.AddFilter(pFileSource, "File Source (Async.)");
			if (hr < 0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}

			#endregion

			#region
			//添加LAV Splitter
			comType=Type.GetTypeFromCLSID(Clsid.LAVSplitter);
			if(comType==null)
				throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
			comObj = Activator.CreateInstance(comType);
			pDemux = (IBaseFilter) comObj; 
			comObj=null;

			hr = m_GB.AddFilter(pDemux, "LAV Splitter");
			if (hr < 0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}

			#endregion

			#region
			//添加VideoDecode Filter
			comType=Type.GetTypeFromCLSID(Clsid.LAVVideo);
			if(comType==null)
				throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
			comObj = Activator.CreateInstance(comType);
			pVideoDecode = (IBaseFilter) comObj; 
			comObj=null;

			hr = m_GB.AddFilter(pVideoDecode, "LAV Video Decoder");
			if (hr < 0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}

			#endregion

			#region
			//添加Renderer Filter
			comType=Type.GetTypeFromCLSID(Clsid.VideoRenderer);
			if(comType==null)
				throw new NotImplementedException("DirectShow SampleGrabber not installed/registered!");
			comObj = Activator.CreateInstance(comType);
			pRenderer = (IBaseFilter) comObj; 
			comObj=null;
		
			hr = m_GB.AddFilter(pRenderer, "Video Renderer");
			if (hr < 0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}

			#endregion

			#region
			//以下为连接过程

			hr = pFileSource.FindPin("Output", out pPinOut);
			if(hr<0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}
			hr = pDemux.FindPin("Input", out pPinIn);
			if(hr<0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}

			hr = m_GB.Connect(pPinOut, pPinIn);
			if(hr<0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}

			hr = pDemux.FindPin("Video", out pPinOut);
			if(hr<0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}
			hr = FindPin2(pVideoDecode, PinDirection.Input, out pPinIn);
			if(hr<0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}

			hr = m_GB.Connect(pPinOut, pPinIn);
			if(hr<0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}

			hr = FindPin2(pVideoDecode, PinDirection.Output, out pPinOut);
			if(hr<0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}
			hr = FindPin2(baseGrabFlt, PinDirection.Input, out pPinIn);
			if(hr<0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}

			hr = m_GB.Connect(pPinOut, pPinIn);
			if(hr<0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}

			hr = FindPin2(baseGrabFlt, PinDirection.Output, out pPinOut);
			if(hr<0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}
			hr = FindPin2(pRenderer, PinDirection.Input, out pPinIn);
			if(hr<0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}

			hr = m_GB.Connect(pPinOut, pPinIn);
			if (hr < 0)
			{
				Marshal.ThrowExceptionForHR(hr);
				return;
			}
			#endregion

			//以下为获取帧大小参数过程
			GetMediaType();	

			m_MC		= (IMediaControl)  m_GB;
			m_MS		= (IMediaSeeking)  m_GB;
			m_MP		= (IMediaPosition) m_GB;
			m_ME		= (IMediaEventEx)  m_GB;


			m_VW		= m_GB as IVideoWindow;
			m_BV		= m_GB as IBasicVideo2;
			m_BA		= m_GB as IBasicAudio;

			if (m_bACMode)
				hr = m_SG.SetBufferSamples(false); //获取回调实例图像,不获取采样缓存
			else
				hr = m_SG.SetBufferSamples(true); //获取回调实例图像,获取采样缓存

			hr = m_SG.SetOneShot(false);
			if (m_bACMode)
				hr = m_SG.SetCallback(this ,1); //指定采样器回调类型为BufferCB
			else
				hr = m_SG.SetCallback(null ,0);

			ConfigAviWindow();
			GetStopTimeString();

			if(comObj!=null)
				Marshal.ReleaseComObject(comObj);
			comObj=null;

			m_bmOld = new Bitmap(m_nAviWidth, m_nAviHeight, PixelFormat.Format32bppRgb);
			m_bmDataOld = m_bmOld.LockBits( new Rectangle(0, 0, m_nAviWidth, m_nAviHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb );
			m_nOldTime = 0;
		}

		//提取指定方向(PinDirection)的接口Pin
		public int FindPin2(IBaseFilter filter, PinDirection _dir, out IPin ppin)
		{
			IPin[] pins = new IPin[1];
			IEnumPins pEnum = null;
			int cFetched;

			int hr = filter.EnumPins(out pEnum);
			pEnum.Reset();
			while (pEnum.Next(1, pins, out cFetched) == 0)
			{
				if (pins[0] != null)
				{
					PinDirection pdir;
					hr = pins[0].QueryDirection(out pdir);
					if (pdir == _dir)
					{
						ppin = pins[0];

						Marshal.ReleaseComObject(pEnum);
						pins[0] = null;

						return 0;
					}
				}
			}

			ppin = null;

			Marshal.ReleaseComObject(pEnum);
			pins[0] = null;

			return -1;
		}
		#endregion

		#region 终止
		/// <summary>
		/// Stops and rewinds, detaches graph notifications, hides and unparents the video window so
		/// it no longer draws into the owner control, then releases the graph and grabber. A
		/// failure in that part shows a message box instead of throwing. The reference bitmap is
		/// unlocked and disposed outside the try, so that step runs even when the rest failed.
		/// </summary>
		public void Final()
		{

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
					hr = m_ME.SetNotifyWindow( IntPtr.Zero, m_nEventCode, IntPtr.Zero); 
					m_ME = null;
				}

				if (m_VW != null)
				{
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

				if( m_GB != null )	
					Marshal.ReleaseComObject(m_GB);
				m_GB = null;

				if( m_SG != null )	
					Marshal.ReleaseComObject(m_SG);
				m_SG = null;

				// With the interfaces null, Play, Pause and Stop return early and IsValid is
				// false.
				m_playState = DShow.PlayState.Init;

			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message+" : Clear Intefaces failed");
			}

			if (m_bmOld != null)
			{
				m_bmOld.UnlockBits( m_bmDataOld );
                m_bmOld.Dispose();
			}
			m_bmOld = null;
			GC.Collect();
		}
		#endregion

		#region 类型设置与获取
		/// <summary>
		/// Restricts the grabber's input to uncompressed 32-bit RGB video with a VIDEOINFOHEADER
		/// format, which the 4-bytes-per-pixel loops in this class depend on.
		/// </summary>
		private void SetMediaType()
		{
			int hr;

			AMMediaType media = new AMMediaType();
			media.majorType = MediaType.Video;
			media.subType = MediaSubType.RGB32;
			media.formatType = FormatType.VideoInfo;

			hr = m_SG.SetMediaType(media);
			if (hr < 0)
				Marshal.ThrowExceptionForHR(hr);

			DsUtils.FreeAMMediaType(media);
			media = null;
		}
		/// <summary>
		/// Reads the format actually negotiated at the grabber and takes width, height, image size
		/// and stride from its bitmap header; any format other than VIDEOINFOHEADER is rejected.
		/// </summary>
		private void GetMediaType()
		{
			int hr;

			AMMediaType media = new AMMediaType();

			hr = m_SG.GetConnectedMediaType(media);
			if (hr < 0)
				Marshal.ThrowExceptionForHR(hr);

			if ((media.formatType != FormatType.VideoInfo) || (media.formatPtr == IntPtr.Zero))
				throw new NotSupportedException("Unknown Grabber Media Format");

			VideoInfoHeader videoInfoHeader = (VideoInfoHeader) Marshal.PtrToStructure(media.formatPtr, typeof(VideoInfoHeader));
			m_nAviWidth		= videoInfoHeader.BmiHeader.Width;
			m_nAviHeight	= videoInfoHeader.BmiHeader.Height;
			m_nAviSize		= videoInfoHeader.BmiHeader.ImageSize;
			m_nStride		= videoInfoHeader.BmiHeader.ImageSize / videoInfoHeader.BmiHeader.Height;

			Marshal.FreeCoTaskMem(media.formatPtr);
			media.formatPtr = IntPtr.Zero;

			DsUtils.FreeAMMediaType(media);
			media = null;
		}
		#endregion
		
		#region DShow视频播放窗口配置
		/// <summary>
		/// For video, the renderer window becomes a child of m_pOwner at 0,0 with the owner's size
		/// and shows itself when the graph runs; any other type goes to GetAudioWindowSize, which
		/// throws.
		/// </summary>
		public void ConfigAviWindow()
		{
			CheckAviType();

			// Graph events go to the parent form as m_nEventCode messages, and the form is expected
			// to call OnGraphNotify.
			int hr = m_ME.SetNotifyWindow(m_pParent.Handle, m_nEventCode, IntPtr.Zero);

			if (m_aviType == AviType.AudioVideo || m_aviType == AviType.VideoOnly)
			{
				m_VW.put_AutoShow(-1);
				m_VW.put_WindowStyle(WS_CHILD | WS_CLIPCHILDREN | WS_CLIPSIBLINGS);
				m_VW.put_Owner(m_pOwner.Handle);
				m_VW.SetWindowPosition(0,0,m_pOwner.Width,m_pOwner.Height);
			}
			else
			{
				GetAudioWindowSize();
			}
		}
		/// <summary>
		/// Classifies the media by the interfaces the graph exposes. A missing IVideoWindow or
		/// IBasicVideo2, or a failing get_Visible, throws; otherwise the result is VideoOnly
		/// without IBasicAudio and AudioVideo with it. The first assignment is overwritten on every
		/// path that returns.
		/// </summary>
		private void CheckAviType()
		{
			if (m_BA == null)
				m_aviType = AviType.None;
			else
				m_aviType = AviType.AudioOnly;

			if ((m_VW == null) || (m_BV == null))
				throw new ArgumentException("Invalid media type");

			int hr, iVisible;
			hr = m_VW.get_Visible(out iVisible);
			if (hr < 0)
				throw new ArgumentException("Invalid media type");
		
			if (m_BA == null)
				m_aviType = AviType.VideoOnly;
			else
				m_aviType = AviType.AudioVideo;

		}
		/// <summary>
		/// Asks the renderer for the native video size, overwriting the grabber-derived width and
		/// height; a failure or anything under 16x16 throws.
		/// </summary>
		private void GetVideoWindowSize(int multiplier, int divider)
		{
			if (m_BV == null )
				throw new ArgumentException("Invalid media type");

			int hr = m_BV.GetVideoSize(out m_nAviWidth, out m_nAviHeight);
			if ((hr != 0) || !(m_nAviWidth >= 16 && m_nAviHeight >= 16))
				throw new ArgumentException("Invalid media type");
		}
		private bool GetAudioWindowSize()
		{
            throw new ArgumentException("Invalid media type");
		}
		#endregion

		#region 事件处理

		/// <summary>
		/// Drains every queued graph event without waiting, since the timeout is 0 and GetEvent
		/// returns non-zero once the queue is empty. Event parameters are freed before handling.
		/// End of stream, user abort and error abort all call the parent's stop button handler, so
		/// the form stops the same way as on a click. A parent that is not FrmDefect is cast to
		/// FrmAutoFinder.
		/// </summary>
		public void OnGraphNotify()
		{
			int hr, iEvParam1, iEvParam2;
			DsEvCode evCode;
			
			hr = 0;
			while( m_ME != null && ( hr = m_ME.GetEvent(out evCode, out iEvParam1, out iEvParam2, 0)) == 0 )
			{
				hr = m_ME.FreeEventParams(evCode, iEvParam1, iEvParam2);
			
				switch(evCode) 
				{
					case DsEvCode.Complete:
					case DsEvCode.UserAbort:
					case DsEvCode.ErrorAbort:
					{
						if (m_pParent is FrmDefect)
						{
							((FrmDefect)m_pParent).btnStop_Click(null,null);
						}
						else
						{
							((FrmAutoFinder)m_pParent).btnStop_Click(null, null);
						}
						break;
					}
				}
			}

		}
		#endregion

		#region 视频采样相关
		/// <summary>
		/// Installs this object as the BufferCB callback, so frames reach BufferCB even outside AC
		/// mode; does nothing before Init or after Final.
		/// </summary>
		public void StartGrab()
		{
			if (m_SG == null)
				return;

			int hr = m_SG.SetCallback(this, 1);
		}
		/// <summary>
		/// Removes the callback; m_SG must be non-null.
		/// </summary>
		private void StopGrab()
		{
			m_SG.SetCallback(null, 0);
		}
        /// <summary>
        /// Every SetCallback call that installs this object passes 1, which routes frames to
        /// BufferCB, so this method only traces.
        /// </summary>
        int ISampleGrabberCB.SampleCB(double SampleTime, IMediaSample pSample)
		{
			Trace.WriteLine("!!CB: ISampleGrabberCB.SampleCB");
			return 0;
		}

		/// <summary>
		/// Returns a copy of the last frame the grabber buffered as a new bitmap the caller must
		/// dispose, or null without a graph or when the copy fails. It needs buffered samples,
		/// which Init turns on only outside AC mode. The first GetCurrentBuffer call, with a null
		/// pointer, reports the size; the second fills an unmanaged buffer that is freed in
		/// finally.
		/// </summary>
		public Bitmap GetBmpFromBuffer()
		{
			if (!IsValid())
				return null;

			int nSize = 0;
			int hr;
			IntPtr pBuffer=IntPtr.Zero;
			try
			{
				hr = m_SG.GetCurrentBuffer(ref nSize, IntPtr.Zero); 
				if (hr >= 0)
					pBuffer = Marshal.AllocHGlobal(nSize);

				hr= m_SG.GetCurrentBuffer(ref nSize, pBuffer); 
				if (hr < 0)
					return null;

				Bitmap pCurBmp = new Bitmap(m_nAviWidth,m_nAviHeight,PixelFormat.Format32bppRgb);
				BitmapData pCurData = pCurBmp.LockBits( new Rectangle(0, 0, m_nAviWidth, m_nAviHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb );	
			
				// The grabber's RGB rows run bottom-up, so source row 0 goes to the last bitmap
				// row: with 480 rows it lands at Scan0 + 479 x stride, and each step moves the
				// source down one stride and the destination up one.
				long pSrcPos = pBuffer.ToInt64();
				long pDestPos = pCurData.Scan0.ToInt64() + m_nStride * (m_nAviHeight - 1);
				int i=0;
				for(;i<m_nAviHeight;i++)
				{
                    Win32.memcpy(pDestPos, pSrcPos, m_nStride);
					pDestPos-=m_nStride;
					pSrcPos+=m_nStride;
				}

				if (m_nBrightDeg != 0)
					ToBrightness(pCurData, m_nBrightDeg);

				pCurBmp.UnlockBits(pCurData);
				return pCurBmp;
			}
			catch
			{
				throw;
			}
			finally
			{
				Marshal.FreeHGlobal(pBuffer);
			}			
		}
		/// <summary>
		/// Runs for each frame while the callback is installed. It copies the frame into a new
		/// bitmap, runs the auto-capture test and applies brightness. A 640x360 JPEG is saved if
		/// auto-capture or a PCActive request fired, and the frame is then disposed. It returns 0
		/// in every case, including a null buffer.
		/// </summary>
		int ISampleGrabberCB.BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen)
		{
			bool bCapturePic = false;
			if (pBuffer == IntPtr.Zero)
				return 0;

			Bitmap pCurBmp = new Bitmap(m_nAviWidth,m_nAviHeight,PixelFormat.Format32bppRgb);
			BitmapData pCurData = pCurBmp.LockBits( new Rectangle(0, 0, m_nAviWidth, m_nAviHeight), ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb );	
								
			// Same bottom-up row flip as in GetBmpFromBuffer.
			long pSrcPos = pBuffer.ToInt64();
			long pDestPos = pCurData.Scan0.ToInt64() + m_nStride * (m_nAviHeight - 1);
			int i=0;
			for(;i<m_nAviHeight;i++)
			{
                Win32.memcpy(pDestPos, pSrcPos, m_nStride);
				pDestPos-=m_nStride;
				pSrcPos+=m_nStride;
			}

            // With the defaults 5, 2 and 0.5, nothing is checked before 5 s. After a still frame
            // is captured at 10.0 s, m_nOldTime becomes 12.0 and the next check waits until sample
            // time passes 12.5. After a moving frame at 10.0 s, the next check comes after 10.5.
            // Corners are compared before brightness is applied.
            if (m_bACActive && (SampleTime>m_nCapBeginTime))
            {
                if (SampleTime - m_nOldTime > m_nAsysGapTime)
                {
                    // Still means fewer than PixelBoundry changed pixels in the busier corner;
                    // with PixelBoundry 1 that requires zero changed pixels.
                    if (GetSubCnt(pCurData, m_nSearchWidth, m_nSearchHeight, m_nColorBoundry) < m_nPixelBoundry)
                    {
                        bCapturePic = true;
						m_nOldTime = SampleTime + m_nCapGapTime;
                    }
					else
					{
						m_nOldTime = SampleTime;
					}
                }
            }

			if (m_nBrightDeg != 0)
				ToBrightness(pCurData, m_nBrightDeg);
			
			pCurBmp.UnlockBits(pCurData);

			// The non-short-circuit | evaluates both flags, and a pending manual request is
			// consumed even when auto-capture fired on the same frame.
			lock (this)
			{
				if (m_bPCActive | bCapturePic)
				{
					m_bPCActive = false;
					bCapturePic = false;

                    Bitmap bmpTemp = new Bitmap(pCurBmp, 640, 360);

					// The name comes from the graph position in whole seconds: 3725 s gives 1 h, 2
					// min, 5 s, so name_010205.jpg. An existing file is left alone, so at most one
					// snapshot per second of position is kept, and each new file is added to the
					// parent's list, which requires a FrmAutoFinder parent.
					long lTime = GetCurPos()/10000000;
					int nHour = (int)(lTime/3600);
					int nMin  = (int)((lTime%3600)/60);
					int nSecond = (int)(lTime%60);

					StringBuilder fsCode = new StringBuilder();
					fsCode.Append(String.Format("{0, 2:00}",nHour));
					fsCode.Append(String.Format("{0, 2:00}",nMin));
					fsCode.Append(String.Format("{0, 2:00}",nSecond));

					String strPath;
					strPath = Path.Combine(m_strSavePath, m_strFilePureName + "_" + fsCode.ToString()+".jpg");
					if (!File.Exists(strPath))
					{
                        bmpTemp.Save(strPath, ImageFormat.Jpeg);

						FileInfo fileTemp = new FileInfo(strPath);
						((FrmAutoFinder)m_pParent).AddCapImgToList(fileTemp);
					}
                    bmpTemp.Dispose();bmpTemp = null;

				}
			}

            pCurBmp.Dispose();pCurBmp = null;
			return 0;
		}
		#endregion

		#region 播放时间控制
		/// <summary>
		/// Current position in 100-nanosecond units, or 0 when there is no graph.
		/// </summary>
		public long GetCurPos()
		{
			if (m_MS == null)
				return 0;

			long lCurPos = 0;
			int hr = m_MS.GetCurrentPosition( out lCurPos);
			return lCurPos;
		}
		public long GetStopPos()
		{
			if (m_MS == null)
				return 0;

			long lPos = 0;
			int hr = m_MS.GetStopPosition( out lPos);
			return lPos;
		}
		/// <summary>
		/// Seeks absolutely to _lPos in 100-nanosecond units and leaves the stop position
		/// unchanged.
		/// </summary>
		public void SetCurPos(long _lPos)
		{
			if (m_MS==null)
				return;

			DsOptInt64 lCurrent = new DsOptInt64(_lPos);
			int hr = m_MS.SetPositions(lCurrent, SeekingFlags.AbsolutePositioning, null, SeekingFlags.NoPositioning);
			// Sample times start again near 0 after a seek, so the auto-capture times do too.
			m_nOldTime = 0;
		}
		#endregion

		#region 播放控制

		/// <summary>
		/// Runs the graph unless it is already running; a failed Run leaves the previous state.
		/// </summary>
		public void Play()
		{
			if (m_MC == null || m_MS == null)
				return;

			if (m_playState != PlayState.Running)
			{
				int hr = m_MC.Run();
				if (hr >= 0)
					m_playState = PlayState.Running;
			}
		}
		/// <summary>
		/// Toggles between Paused and Running; from Init or Stopped it does nothing, so Play must
		/// start playback.
		/// </summary>
		public void Pause()
		{
			if (m_MC == null || m_MS == null)
				return;

			if (m_playState == PlayState.Paused)
			{
				if (m_MC.Run() >= 0)
					m_playState = PlayState.Running;
			}
			else if (m_playState == PlayState.Running)
			{
				if (m_MC.Pause() >= 0)
					m_playState = PlayState.Paused;
			}
		}
		/// <summary>
		/// Acts only from Paused or Running: it stops, rewinds to 0 and resets the capture timer,
		/// so the next Play starts at the beginning; the rewind happens even if Stop failed.
		/// </summary>
		public void Stop()
		{
			if (m_MC == null || m_MS == null)
				return;

			if (m_playState == PlayState.Paused || m_playState==PlayState.Running)
			{
				int hr;

				hr = m_MC.Stop();
				if (hr >= 0)
					m_playState = PlayState.Stopped;
				DsOptInt64 pCurrent = new DsOptInt64(0);
				m_MS.SetPositions(pCurrent, SeekingFlags.AbsolutePositioning, null, SeekingFlags.NoPositioning);
				m_nOldTime = 0;
			}

		}
		/// <summary>
		/// Steps back secStep seconds, each second being 10,000,000 units. At 3 s a step of 5 gives
		/// -2 s, which calls Stop, so playback ends rewound to 0 instead of seeking.
		/// </summary>
		public void Reward(long secStep)
		{
			if (m_MP == null)
				return;

			long lPos = GetCurPos() - secStep * 10000000;
			if (lPos <= 0)
				Stop();
			else
				SetCurPos(lPos);
		}
		/// <summary>
		/// Steps ahead secStep seconds; reaching or passing the stop position calls Stop, which
		/// rewinds to the start.
		/// </summary>
		public void Forward(long secStep)
		{
			if (m_MP == null)
				return;

			long lPos = GetCurPos() + secStep * 10000000;
			if (lPos >= GetStopPos())
				Stop();
			else
				SetCurPos(lPos);
		}
		/// <summary>
		/// Applies the adjusted rate only if it stays within 0..2: at 1.8, +0.5 gives 2.3, so the
		/// rate stays 1.8. A zero adjustment or a failing get_Rate changes nothing.
		/// </summary>
		public void ModifyRate(double rateAdjust)
		{
			if (m_MP == null || rateAdjust == 0)
				return;
					
			int hr;
			double dRate;
			hr = m_MP.get_Rate(out dRate);
			if (hr < 0)
				return;

			dRate += rateAdjust;
			if (dRate < 0.0 || dRate > 2.0)
				return;
			hr = m_MP.put_Rate(dRate);
		}
		public void SetRate(double newRate)
		{
			if (m_MP == null)
				return;

			int hr = m_MP.put_Rate(newRate);
		}
		/// <summary>
		/// Falls back to 1 when there is no graph or the rate cannot be read.
		/// </summary>
		public double GetCurRate()
		{
			double rate;
			if (m_MP != null)
			{
				int hr = m_MP.get_Rate(out rate);
				if (hr < 0)
					rate = 1;
			}
			else
			{
				rate = 1;
			}

			return rate;
		}
		/// <summary>
		/// True once Init or InitMP4 has created the graph and grabber, until Final releases them.
		/// </summary>
		public bool IsValid()
		{
			return ((m_GB != null) && (m_SG != null));
		}

		#endregion

		#region 播放参数设置
		/// <summary>
		/// Caches the stop position and formats it as HH:MM:SS: 36,650,000,000 units are 3665 s,
		/// giving 01:01:05. Hours above 99 print with more digits.
		/// </summary>
		public void GetStopTimeString()
		{
			m_lStopPos = GetStopPos();

			long lTime = m_lStopPos/10000000;
			int nHour = (int)(lTime/3600);
			int nMin  = (int)((lTime%3600)/60);
			int nSecond = (int)(lTime%60);

			StringBuilder fsCode = new StringBuilder();
			fsCode.Append(String.Format("{0, 2:00}",nHour));
			fsCode.Append(":");
			fsCode.Append(String.Format("{0, 2:00}",nMin));
			fsCode.Append(":");
			fsCode.Append(String.Format("{0, 2:00}",nSecond));

			m_strStopTime = fsCode.ToString();
		}
		#endregion

		#region 图像转换
		unsafe private void ToGray(BitmapData bmData)
		{
			byte* pt8bit =(byte*)bmData.Scan0;
			int padding = bmData.Stride-bmData.Width*3;

			byte valueR,valueG,valueB;

			for(int y=0; y<bmData.Height; y++)
			{
				for(int x=0; x<bmData.Width; x++)
				{
					valueB=*(pt8bit);
					valueG=*(pt8bit+1);
					valueR=*(pt8bit+2);

					*(pt8bit+2)=*(pt8bit+1)=*(pt8bit)=(byte)(0.299*valueB+0.587*valueG+0.114*valueR);
					pt8bit+=3;
				}
				pt8bit+=padding;
			}
		}
		public static void ToGrayAndBinary(Bitmap bitmap, int nBinary)
		{
		}
		/// <summary>
		/// Works in place on an RGB32 frame: 250 + 20 gives 255, and 10 - 30 gives 0.
		/// </summary>
		unsafe private void ToBrightness(BitmapData bmData, int nDegree)
		{
			byte* pt8bit =(byte*)bmData.Scan0;
			// Frames are RGB32: 4 bytes per pixel, the 4th left as it is.
			int padding = bmData.Stride-bmData.Width*4;
			int valueR,valueG,valueB;

			for(int y=0; y<bmData.Height; y++)
			{
				for(int x=0; x<bmData.Width; x++)
				{
					valueB=*(pt8bit)+nDegree;
					valueG=*(pt8bit+1)+nDegree;
					valueR=*(pt8bit+2)+nDegree;

					if (valueB>255)
						valueB=255;
					else if (valueB<0)
						valueB=0;
					*(pt8bit++) = (byte)valueB;

					if (valueG>255)
						valueG=255;
					else if (valueG<0)
						valueG=0;
					*(pt8bit++) = (byte)valueG;

					if (valueR>255)
						valueR=255;
					else if (valueR<0)
						valueR=0;
					*(pt8bit++) = (byte)valueR;
					pt8bit++;
				}
				pt8bit+=padding;
			}
		}
        /// <summary>
        /// Counts changed pixels in the top-left and bottom-right nWidth x nHeight corners against
        /// the previous sampled frame and returns the larger count. A low result means both
        /// corners are still. The old frame is updated in place as it is compared, so each call
        /// compares against the frame from the previous call.
        /// </summary>
        unsafe private int GetSubCnt(BitmapData bmData, int nWidth, int nHeight, int nSubValBoundry)
        {
            int nCntUpper = 0;
            int nCntBottom = 0;

            byte nSubVal = 0;
			byte* ptOld, pt8bit;
			int tempR, tempG, tempB;

            for (int h = 0; h < nHeight; h++)
            {
                // Top-left corner: row h starts at Scan0 + h x stride in both frames.
                ptOld = (byte*)m_bmDataOld.Scan0 + m_nStride * h;
                pt8bit = (byte*)bmData.Scan0 + m_nStride * h;

                for (int w = 0; w < nWidth; w++)
                {
                    tempB = (byte)Math.Abs(*pt8bit - *ptOld);
                    tempG = (byte)Math.Abs(*(pt8bit + 1) - *(ptOld + 1));
                    tempR = (byte)Math.Abs(*(pt8bit + 2) - *(ptOld + 2));
                    // Mean absolute channel difference: differences of 30, 20 and 10 give 20,
                    // which counts as changed when ColorBoundry is 20.
                    nSubVal = (byte)((tempB + tempG + tempR) / 3);

					*ptOld = *pt8bit;
					*(ptOld+1) = *(pt8bit+1);
					*(ptOld+2) = *(pt8bit+2);

                    // The copy into the old frame happens before this test, so every compared
                    // pixel becomes the new reference whether or not it is counted.
                    if (nSubVal >= nSubValBoundry)
                    {
                        nCntUpper++;
                    }
					ptOld+=4;
					pt8bit+=4;
                }
            }

            // Bottom-right corner: the last nHeight rows, each starting (AviWidth - nWidth) x 4
            // bytes into the row; SearchWidth and SearchHeight must not exceed the frame size.
            for (int h = m_nAviHeight - nHeight; h < m_nAviHeight; h++)
            {
				ptOld = (byte*)m_bmDataOld.Scan0 + m_nStride * h + (m_nAviWidth - nWidth)*4;
				pt8bit = (byte*)bmData.Scan0 + m_nStride * h + (m_nAviWidth - nWidth)*4;
                for (int w = 0; w < nWidth; w++)
                {
					tempB = (byte)Math.Abs(*pt8bit - *ptOld);
                    tempG = (byte)Math.Abs(*(pt8bit + 1) - *(ptOld + 1));
                    tempR = (byte)Math.Abs(*(pt8bit + 2) - *(ptOld + 2));
                    nSubVal = (byte)((tempB + tempG + tempR) / 3);

					*ptOld = *pt8bit;
					*(ptOld+1) = *(pt8bit+1);
					*(ptOld+2) = *(pt8bit+2);

                    if (nSubVal >= nSubValBoundry)
                    {
                        nCntBottom++;
                    }
					ptOld+=4;
					pt8bit+=4;
                }
            }
            // Taking the maximum means a snapshot needs both corners to fall under PixelBoundry,
            // not just one.
            return nCntUpper > nCntBottom ? nCntUpper : nCntBottom;
        }

		//检查系统分解码器是否安装
		public static bool CheckDShowFilter()
		{
			// Unlike CheckMP4Codec this actually creates a LAV Splitter, so it also returns false
			// when the class is registered but cannot be created; any exception yields false.
			Type comType=null;
			object comObj=null;

			try
			{
				comType=Type.GetTypeFromCLSID(Clsid.LAVSplitter);
				if(comType == null)
					throw new Exception("Type.GetTypeFromCLSID failed");

				comObj = Activator.CreateInstance(comType); 
				if (comObj == null)
					throw new Exception("Activator.CreateInstance failed");
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				comType = null;
				comObj = null;	
			}

			return true;
		}
		#endregion
	}
}
#endregion
