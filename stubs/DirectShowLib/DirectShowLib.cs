// Stand-in for the DirectShowLib-2005 interfaces and types that DSNP and DshowUtil call. No filter
// is registered here, so the graph is built by FilterGraph.RenderFile (see FilterGraph.cs).
using System;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    public enum FilterState { Stopped, Paused, Running }
    public enum PinDirection { Input, Output }
    public enum OABool { False = 0, True = -1 }
    /// <summary>
    /// Only two window states are defined here, while DirectShowLib's enum also has others such as
    /// Hide and ShowNormal.
    /// </summary>
    public enum WindowState { ShowMinNoActive = 7, ForceMinimize = 11 }
    [Flags]
    public enum WindowStyle { ClipChildren = 0x02000000, Child = 0x40000000 }

    /// <summary>
    /// Holds only the name, while DirectShowLib's FilterInfo also carries the graph the filter
    /// belongs to.
    /// </summary>
    public struct FilterInfo
    {
        public string achName;
    }

    /// <summary>
    /// Keeps only the major type, while DirectShowLib's AMMediaType also carries the subtype and a
    /// format block.
    /// </summary>
    public class AMMediaType
    {
        public Guid majorType;
    }

    public static class MediaType
    {
        public static readonly Guid Audio = new Guid("73647561-0000-0010-8000-00AA00389B71");
    }

    public static class DsHlp
    {
        public const int S_OK = 0;
    }

    public static class DsUtils
    {
        // The stand-in's media types hold no unmanaged format block, so there is nothing to free.
        public static void FreeAMMediaType(AMMediaType mt) { }
    }

    public class DsDevice : IDisposable
    {
        public string Name { get; }
        public IMoniker Mon { get; }

        // No DirectShow filter (LAV or other) is installed here.
        public static DsDevice[] GetDevicesOfCat(Guid category) => new DsDevice[0];

        // Releases the device's moniker in DirectShowLib; the stand-in holds none.
        public void Dispose() { }
    }

    public interface IEnumFilters
    {
        int Next(int cFilters, IBaseFilter[] ppFilter, IntPtr pcFetched);
    }

    public interface IEnumPins
    {
        int Next(int cPins, IPin[] ppPins, IntPtr pcFetched);
    }

    public interface IEnumMediaTypes
    {
        int Next(int cMediaTypes, AMMediaType[] ppMediaTypes, IntPtr pcFetched);
    }

    public interface IPin
    {
        int ConnectedTo(out IPin ppPin);
        int QueryDirection(out PinDirection pPinDir);
        int EnumMediaTypes(out IEnumMediaTypes ppEnum);
    }

    /// <summary>
    /// Declares a few of the methods of its DirectShowLib namesake, which also has Run, Pause and
    /// GetState.
    /// </summary>
    public interface IBaseFilter
    {
        int GetClassID(out Guid pClassID);
        int Stop();
        int EnumPins(out IEnumPins ppEnum);
        int QueryFilterInfo(out FilterInfo pInfo);
    }

    public interface IFileSourceFilter
    {
        int Load(string pszFileName, AMMediaType pmt);
    }

    public interface IFilterGraph
    {
        int AddFilter(IBaseFilter pFilter, string pName);
        int RemoveFilter(IBaseFilter pFilter);
        int EnumFilters(out IEnumFilters ppEnum);
        int ConnectDirect(IPin ppinOut, IPin ppinIn, AMMediaType pmt);
        int Disconnect(IPin ppin);
    }

    public interface IGraphBuilder : IFilterGraph
    {
        int Connect(IPin ppinOut, IPin ppinIn);
        int RenderFile(string lpcwstrFile, string lpcwstrPlayList);
        int Abort();
    }

    public interface IMediaControl
    {
        int Run();
        int Pause();
        int Stop();
        int GetState(int msTimeout, out FilterState pfs);
    }

    public interface IMediaPosition
    {
        int get_Duration(out double plength);
        int put_CurrentPosition(double llTime);
        int get_CurrentPosition(out double pllTime);
        int put_Rate(double dRate);
        int get_Rate(out double pdRate);
    }

    public interface IMediaEventEx
    {
        int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData);
    }

    public interface IVideoWindow
    {
        int put_WindowStyle(WindowStyle WindowStyle);
        int put_Visible(OABool Visible);
        int put_Owner(IntPtr Owner);
        int put_MessageDrain(IntPtr Drain);
        int put_WindowState(WindowState WindowState);
        int SetWindowForeground(OABool Focus);
        int SetWindowPosition(int Left, int Top, int Width, int Height);
    }

    public interface IBasicVideo
    {
        int SetSourcePosition(int Left, int Top, int Width, int Height);
        int SetDestinationPosition(int Left, int Top, int Width, int Height);
        int GetVideoSize(out int pWidth, out int pHeight);
    }

    public interface IBasicAudio
    {
        int put_Volume(int lVolume);
        int get_Volume(out int plVolume);
    }

    public interface IQualProp
    {
        int get_AvgFrameRate(out int piAvgFrameRate);
    }

    // Renderer filters DSNP creates only on its LAV path, which is not taken here.
    public class VideoMixingRenderer9 { }
    public class VideoMixingRenderer { }
    public class VideoRendererDefault { }
    public class VideoRenderer { }
    public class DSoundRender { }
}
