// Stand-in for the DirectShow interop declarations (namespace XDShow) that Core/DShow.cs and
// Core/DShow24.cs call. The interfaces are real COM declarations in DirectShow's vtable order,
// so on Windows they reach the real filter graph and filters. On Mono, where no DirectShow
// exists, the static constructor of Clsid hands COM activation to the managed stand-ins in
// Filters.cs and FilterGraph.cs through libole32.so (ole32.c).
//
// Only the methods the code calls do work. The methods declared before them only keep the slots
// in DirectShow's order; where their parameters are of types the code never names they are
// declared as IntPtr, which has the same size as the pointer they stand for.

using System;
using System.Runtime.InteropServices;

namespace XDShow
{
    /// <summary>
    /// DirectShow's IGraphBuilder goes on after RenderFile with AddSourceFilter, SetLogFile, Abort
    /// and ShouldOperationContinue; this declaration ends at RenderFile, so those methods cannot be
    /// called through it.
    /// </summary>
    [ComImport, Guid("56a868a9-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGraphBuilder
    {
        // IFilterGraph
        [PreserveSig] int AddFilter(IBaseFilter pFilter, [MarshalAs(UnmanagedType.LPWStr)] string pName);
        [PreserveSig] int RemoveFilter(IBaseFilter pFilter);
        [PreserveSig] int EnumFilters(out IntPtr ppEnum);
        [PreserveSig] int FindFilterByName([MarshalAs(UnmanagedType.LPWStr)] string pName, out IBaseFilter ppFilter);
        [PreserveSig] int ConnectDirect(IPin ppinOut, IPin ppinIn, AMMediaType pmt);
        [PreserveSig] int Reconnect(IPin ppin);
        [PreserveSig] int Disconnect(IPin ppin);
        [PreserveSig] int SetDefaultSyncSource();
        // IGraphBuilder
        [PreserveSig] int Connect(IPin ppinOut, IPin ppinIn);
        [PreserveSig] int Render(IPin ppinOut);
        [PreserveSig] int RenderFile([MarshalAs(UnmanagedType.LPWStr)] string lpcwstrFile, [MarshalAs(UnmanagedType.LPWStr)] string lpcwstrPlayList);
    }

    [ComImport, Guid("56a868b1-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMediaControl
    {
        [PreserveSig] int Run();
        [PreserveSig] int Pause();
        [PreserveSig] int Stop();
        [PreserveSig] int GetState(int msTimeout, out int pfs);
        [PreserveSig] int RenderFile(IntPtr strFilename);
        [PreserveSig] int AddSourceFilter(IntPtr strFilename, out IntPtr ppUnk);
        [PreserveSig] int get_FilterCollection(out IntPtr ppUnk);
        [PreserveSig] int get_RegFilterCollection(out IntPtr ppUnk);
        [PreserveSig] int StopWhenReady();
    }

    /// <summary>
    /// DirectShow's IMediaSeeking goes on after SetPositions with GetPositions, GetAvailable,
    /// SetRate, GetRate and GetPreroll; this declaration ends at SetPositions.
    /// </summary>
    [ComImport, Guid("36b73880-c2c8-11cf-8b46-00805f6cef60"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMediaSeeking
    {
        [PreserveSig] int GetCapabilities(out int pCapabilities);
        [PreserveSig] int CheckCapabilities(ref int pCapabilities);
        [PreserveSig] int IsFormatSupported([In] ref Guid pFormat);
        [PreserveSig] int QueryPreferredFormat(out Guid pFormat);
        [PreserveSig] int GetTimeFormat(out Guid pFormat);
        [PreserveSig] int IsUsingTimeFormat([In] ref Guid pFormat);
        [PreserveSig] int SetTimeFormat([In] ref Guid pFormat);
        [PreserveSig] int GetDuration(out long pDuration);
        [PreserveSig] int GetStopPosition(out long pStop);
        [PreserveSig] int GetCurrentPosition(out long pCurrent);
        [PreserveSig] int ConvertTimeFormat(out long pTarget, [In] ref Guid pTargetFormat, long Source, [In] ref Guid pSourceFormat);
        [PreserveSig] int SetPositions(DsOptInt64 pCurrent, SeekingFlags dwCurrentFlags, DsOptInt64 pStop, SeekingFlags dwStopFlags);
    }

    /// <summary>
    /// DirectShow's IMediaPosition ends with CanSeekForward and CanSeekBackward after get_Rate;
    /// this declaration stops at get_Rate.
    /// </summary>
    [ComImport, Guid("56a868b2-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMediaPosition
    {
        [PreserveSig] int get_Duration(out double pLength);
        [PreserveSig] int put_CurrentPosition(double llTime);
        [PreserveSig] int get_CurrentPosition(out double pllTime);
        [PreserveSig] int get_StopTime(out double pllTime);
        [PreserveSig] int put_StopTime(double llTime);
        [PreserveSig] int get_PrerollTime(out double pllTime);
        [PreserveSig] int put_PrerollTime(double llTime);
        [PreserveSig] int put_Rate(double dRate);
        [PreserveSig] int get_Rate(out double pdRate);
    }

    /// <summary>
    /// DirectShow's IMediaEventEx has SetNotifyFlags and GetNotifyFlags after SetNotifyWindow; this
    /// declaration ends at SetNotifyWindow.
    /// </summary>
    [ComImport, Guid("56a868c0-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMediaEventEx
    {
        // IMediaEvent
        [PreserveSig] int GetEventHandle(out IntPtr hEvent);
        [PreserveSig] int GetEvent(out DsEvCode lEventCode, out int lParam1, out int lParam2, int msTimeout);
        [PreserveSig] int WaitForCompletion(int msTimeout, out int pEvCode);
        [PreserveSig] int CancelDefaultHandling(int lEvCode);
        [PreserveSig] int RestoreDefaultHandling(int lEvCode);
        [PreserveSig] int FreeEventParams(DsEvCode lEvCode, int lParam1, int lParam2);
        // IMediaEventEx
        [PreserveSig] int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData);
    }

    /// <summary>
    /// DirectShow's IVideoWindow goes on after SetWindowPosition with GetWindowPosition,
    /// GetMinIdealImageSize, GetMaxIdealImageSize, GetRestorePosition, HideCursor and
    /// IsCursorHidden; they are not declared here.
    /// </summary>
    [ComImport, Guid("56a868b4-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IVideoWindow
    {
        [PreserveSig] int put_Caption(IntPtr caption);
        [PreserveSig] int get_Caption(out IntPtr caption);
        [PreserveSig] int put_WindowStyle(int windowStyle);
        [PreserveSig] int get_WindowStyle(out int windowStyle);
        [PreserveSig] int put_WindowStyleEx(int windowStyleEx);
        [PreserveSig] int get_WindowStyleEx(out int windowStyleEx);
        [PreserveSig] int put_AutoShow(int autoShow);
        [PreserveSig] int get_AutoShow(out int autoShow);
        [PreserveSig] int put_WindowState(int windowState);
        [PreserveSig] int get_WindowState(out int windowState);
        [PreserveSig] int put_BackgroundPalette(int backgroundPalette);
        [PreserveSig] int get_BackgroundPalette(out int backgroundPalette);
        [PreserveSig] int put_Visible(int visible);
        [PreserveSig] int get_Visible(out int visible);
        [PreserveSig] int put_Left(int left);
        [PreserveSig] int get_Left(out int left);
        [PreserveSig] int put_Width(int width);
        [PreserveSig] int get_Width(out int width);
        [PreserveSig] int put_Top(int top);
        [PreserveSig] int get_Top(out int top);
        [PreserveSig] int put_Height(int height);
        [PreserveSig] int get_Height(out int height);
        [PreserveSig] int put_Owner(IntPtr owner);
        [PreserveSig] int get_Owner(out IntPtr owner);
        [PreserveSig] int put_MessageDrain(IntPtr drain);
        [PreserveSig] int get_MessageDrain(out IntPtr drain);
        [PreserveSig] int get_BorderColor(out int color);
        [PreserveSig] int put_BorderColor(int color);
        [PreserveSig] int get_FullScreenMode(out int fullScreenMode);
        [PreserveSig] int put_FullScreenMode(int fullScreenMode);
        [PreserveSig] int SetWindowForeground(int focus);
        [PreserveSig] int NotifyOwnerMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
        [PreserveSig] int SetWindowPosition(int left, int top, int width, int height);
    }

    /// <summary>
    /// DirectShow's IBasicVideo2 also has GetVideoPaletteEntries, GetCurrentImage,
    /// IsUsingDefaultSource, IsUsingDefaultDestination and GetPreferredAspectRatio after
    /// GetVideoSize; this declaration ends at GetVideoSize.
    /// </summary>
    [ComImport, Guid("329bb360-f6ea-11d1-9038-00a0c9697298"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBasicVideo2
    {
        [PreserveSig] int get_AvgTimePerFrame(out double pAvgTimePerFrame);
        [PreserveSig] int get_BitRate(out int pBitRate);
        [PreserveSig] int get_BitErrorRate(out int pBitErrorRate);
        [PreserveSig] int get_VideoWidth(out int pVideoWidth);
        [PreserveSig] int get_VideoHeight(out int pVideoHeight);
        [PreserveSig] int put_SourceLeft(int SourceLeft);
        [PreserveSig] int get_SourceLeft(out int pSourceLeft);
        [PreserveSig] int put_SourceWidth(int SourceWidth);
        [PreserveSig] int get_SourceWidth(out int pSourceWidth);
        [PreserveSig] int put_SourceTop(int SourceTop);
        [PreserveSig] int get_SourceTop(out int pSourceTop);
        [PreserveSig] int put_SourceHeight(int SourceHeight);
        [PreserveSig] int get_SourceHeight(out int pSourceHeight);
        [PreserveSig] int put_DestinationLeft(int DestinationLeft);
        [PreserveSig] int get_DestinationLeft(out int pDestinationLeft);
        [PreserveSig] int put_DestinationWidth(int DestinationWidth);
        [PreserveSig] int get_DestinationWidth(out int pDestinationWidth);
        [PreserveSig] int put_DestinationTop(int DestinationTop);
        [PreserveSig] int get_DestinationTop(out int pDestinationTop);
        [PreserveSig] int put_DestinationHeight(int DestinationHeight);
        [PreserveSig] int get_DestinationHeight(out int pDestinationHeight);
        [PreserveSig] int SetSourcePosition(int left, int top, int width, int height);
        [PreserveSig] int GetSourcePosition(out int left, out int top, out int width, out int height);
        [PreserveSig] int SetDefaultSourcePosition();
        [PreserveSig] int SetDestinationPosition(int left, int top, int width, int height);
        [PreserveSig] int GetDestinationPosition(out int left, out int top, out int width, out int height);
        [PreserveSig] int SetDefaultDestinationPosition();
        [PreserveSig] int GetVideoSize(out int pWidth, out int pHeight);
    }

    // Only compared with null by the code.
    [ComImport, Guid("56a868b3-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBasicAudio
    {
    }

    /// <summary>
    /// DirectShow's IBaseFilter goes on after FindPin with QueryFilterInfo, JoinFilterGraph and
    /// QueryVendorInfo; this declaration ends at FindPin.
    /// </summary>
    [ComImport, Guid("56a86895-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBaseFilter
    {
        // IPersist
        [PreserveSig] int GetClassID(out Guid pClassID);
        // IMediaFilter
        [PreserveSig] int Stop();
        [PreserveSig] int Pause();
        [PreserveSig] int Run(long tStart);
        [PreserveSig] int GetState(int dwMilliSecsTimeout, out int filtState);
        [PreserveSig] int SetSyncSource(IntPtr pClock);
        [PreserveSig] int GetSyncSource(out IntPtr pClock);
        // IBaseFilter
        [PreserveSig] int EnumPins(out IEnumPins ppEnum);
        [PreserveSig] int FindPin([MarshalAs(UnmanagedType.LPWStr)] string Id, out IPin ppPin);
    }

    /// <summary>
    /// DirectShow's IPin goes on after QueryDirection with QueryId, QueryAccept, EnumMediaTypes,
    /// QueryInternalConnections, EndOfStream, BeginFlush, EndFlush and NewSegment; this declaration
    /// ends at QueryDirection.
    /// </summary>
    [ComImport, Guid("56a86891-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPin
    {
        [PreserveSig] int Connect(IPin pReceivePin, AMMediaType pmt);
        [PreserveSig] int ReceiveConnection(IPin pConnector, AMMediaType pmt);
        [PreserveSig] int Disconnect();
        [PreserveSig] int ConnectedTo(out IPin ppPin);
        [PreserveSig] int ConnectionMediaType(AMMediaType pmt);
        [PreserveSig] int QueryPinInfo(IntPtr pInfo);
        [PreserveSig] int QueryDirection(out PinDirection pPinDir);
    }

    /// <summary>
    /// DirectShow's IEnumPins has a fourth method, Clone, which is not declared here.
    /// </summary>
    [ComImport, Guid("56a86892-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumPins
    {
        // Mono does not copy interface arrays back from a call, so the pins come back through
        // PinArrayMarshaler.
        [PreserveSig] int Next(int cPins, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(PinArrayMarshaler))] IPin[] ppPins, out int pcFetched);
        [PreserveSig] int Skip(int cPins);
        [PreserveSig] int Reset();
    }

    /// <summary>
    /// DirectShow's IFileSourceFilter also has GetCurFile after Load; it is not declared here.
    /// </summary>
    [ComImport, Guid("56a868a6-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileSourceFilter
    {
        [PreserveSig] int Load([MarshalAs(UnmanagedType.LPWStr)] string pszFileName, AMMediaType pmt);
    }

    [ComImport, Guid("6b652fff-11fe-4fce-92ad-0266b5d7c78f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISampleGrabber
    {
        [PreserveSig] int SetOneShot([MarshalAs(UnmanagedType.Bool)] bool OneShot);
        [PreserveSig] int SetMediaType(AMMediaType pmt);
        [PreserveSig] int GetConnectedMediaType(AMMediaType pmt);
        [PreserveSig] int SetBufferSamples([MarshalAs(UnmanagedType.Bool)] bool BufferThem);
        [PreserveSig] int GetCurrentBuffer(ref int pBufferSize, IntPtr pBuffer);
        [PreserveSig] int GetCurrentSample(out IntPtr ppSample);
        [PreserveSig] int SetCallback(ISampleGrabberCB pCallback, int WhichMethodToCallback);
    }

    [ComImport, Guid("0579154a-2b53-4994-b0d0-e773148eff85"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISampleGrabberCB
    {
        [PreserveSig] int SampleCB(double SampleTime, IMediaSample pSample);
        [PreserveSig] int BufferCB(double SampleTime, IntPtr pBuffer, int BufferLen);
    }

    // Only the parameter type of SampleCB.
    [ComImport, Guid("56a8689a-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMediaSample
    {
    }

    public enum PinDirection
    {
        Input,
        Output
    }

    /// <summary>
    /// Only three of DirectShow's event codes are named here; GetEvent can still return any other
    /// code, which then shows up as an unnamed DsEvCode value.
    /// </summary>
    public enum DsEvCode
    {
        Complete = 0x01,
        UserAbort = 0x02,
        ErrorAbort = 0x03
    }

    /// <summary>
    /// Only two of DirectShow's AM_SEEKING flag values are named here; the others, such as relative
    /// positioning, have no member.
    /// </summary>
    [Flags]
    public enum SeekingFlags
    {
        NoPositioning = 0x00,
        AbsolutePositioning = 0x01
    }

    // AM_MEDIA_TYPE. The callee fills it in place, which Mono does only for a blittable class:
    // the BOOL members are therefore int.
    [StructLayout(LayoutKind.Sequential)]
    public class AMMediaType
    {
        public Guid majorType;
        public Guid subType;
        public int fixedSizeSamples;
        public int temporalCompression;
        public int sampleSize;
        public Guid formatType;
        public IntPtr unkPtr;
        public int formatSize;
        public IntPtr formatPtr;
    }

    // A LONGLONG passed by pointer; null passes NULL.
    [StructLayout(LayoutKind.Sequential)]
    public class DsOptInt64
    {
        public long Value;

        public DsOptInt64(long Value)
        {
            this.Value = Value;
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DsRect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct BitmapInfoHeader
    {
        public int Size;
        public int Width;
        public int Height;
        public short Planes;
        public short BitCount;
        public int Compression;
        public int ImageSize;
        public int XPelsPerMeter;
        public int YPelsPerMeter;
        public int ClrUsed;
        public int ClrImportant;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class VideoInfoHeader
    {
        public DsRect SrcRect;
        public DsRect TargetRect;
        public int BitRate;
        public int BitErrorRate;
        public long AvgTimePerFrame;
        public BitmapInfoHeader BmiHeader;
    }

    public static class DsUtils
    {
        public static void FreeAMMediaType(AMMediaType mt)
        {
            if (mt.formatPtr != IntPtr.Zero)
                Marshal.FreeCoTaskMem(mt.formatPtr);
            mt.formatPtr = IntPtr.Zero;
            mt.formatSize = 0;

            if (mt.unkPtr != IntPtr.Zero)
                Marshal.Release(mt.unkPtr);
            mt.unkPtr = IntPtr.Zero;
        }
    }

    public static class Clsid
    {
        public static readonly Guid FilterGraph   = new Guid("e436ebb3-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid SampleGrabber = new Guid("c1f400a0-3f08-11d3-9f0b-006008039e37");
        public static readonly Guid AsyncReader   = new Guid("e436ebb5-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid VideoRenderer = new Guid("70e102b0-5556-11ce-97c0-00aa0055595a");
        public static readonly Guid LAVSplitter   = new Guid("171252a0-8820-4afe-9df8-5c92b2d66b04");
        public static readonly Guid LAVVideo      = new Guid("ee30215d-164f-4a92-a4eb-9d4c13390f9f");

        static Clsid()
        {
            // Windows activates the real DirectShow filters; Mono's activation goes to the stand-ins.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                ComFactory.Register();
        }
    }

    public static class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00aa00389b71");
    }

    public static class MediaSubType
    {
        public static readonly Guid RGB24 = new Guid("e436eb7d-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid RGB32 = new Guid("e436eb7e-524f-11ce-9f53-0020af0ba770");
    }

    public static class FormatType
    {
        public static readonly Guid VideoInfo = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");
    }

    // Passes the IPin[] of IEnumPins.Next: the pins the callee writes into the native array are
    // copied into the caller's array after the call, holding one reference each as COM expects.
    public class PinArrayMarshaler : ICustomMarshaler
    {
        static readonly PinArrayMarshaler s_instance = new PinArrayMarshaler();

        [ThreadStatic]
        static IPin[] t_apPins;

        public static ICustomMarshaler GetInstance(string sCookie)
        {
            return s_instance;
        }

        public IntPtr MarshalManagedToNative(object obj)
        {
            t_apPins = (IPin[])obj;
            IntPtr pArray = Marshal.AllocCoTaskMem(IntPtr.Size * t_apPins.Length);
            for (int i = 0; i < t_apPins.Length; i++)
                Marshal.WriteIntPtr(pArray, i * IntPtr.Size, IntPtr.Zero);
            return pArray;
        }

        public void CleanUpNativeData(IntPtr pArray)
        {
            for (int i = 0; i < t_apPins.Length; i++)
            {
                IntPtr pPin = Marshal.ReadIntPtr(pArray, i * IntPtr.Size);
                if (pPin == IntPtr.Zero)
                    continue;
                t_apPins[i] = (IPin)Marshal.GetObjectForIUnknown(pPin);
                Marshal.Release(pPin);
            }
            t_apPins = null;
            Marshal.FreeCoTaskMem(pArray);
        }

        public object MarshalNativeToManaged(IntPtr pArray)
        {
            throw new NotSupportedException("IEnumPins.Next is only called, not implemented, in managed code");
        }

        public void CleanUpManagedData(object obj)
        {
        }

        public int GetNativeDataSize()
        {
            return -1;
        }
    }
}
