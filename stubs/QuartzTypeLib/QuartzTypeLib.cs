// Stand-in for the quartz.dll COM interop types DSP.QTLP uses. Compile only: as in the interop,
// FilgraphManager is the interface of the filter graph COM class, which QTLP gets from
// Activator.CreateInstance(Marshal.GetTypeFromCLSID(...)); Mono cannot create it, so QTLP reports
// its own media error.
namespace QuartzTypeLib
{
    public interface IMediaControl
    {
        void Run();
        void Pause();
        void Stop();
        void GetState(int msTimeout, out int pfs);
        void RenderFile(string strFilename);
    }

    public interface FilgraphManager : IMediaControl
    {
    }

    public interface IMediaEventEx
    {
        void SetNotifyWindow(int hwnd, int lMsg, int lInstanceData);
    }

    public interface IMediaPosition
    {
        double Duration { get; }
        double CurrentPosition { get; set; }
        double Rate { set; }
    }

    public interface IBasicVideo
    {
        double AvgTimePerFrame { get; }
        void SetSourcePosition(int Left, int Top, int Width, int Height);
        void SetDestinationPosition(int Left, int Top, int Width, int Height);
        void GetVideoSize(out int pWidth, out int pHeight);
    }

    public interface IBasicAudio
    {
        int Volume { set; }
    }

    public interface IVideoWindow
    {
        int WindowStyle { set; }
        int Visible { set; }
        int Owner { set; }
        int MessageDrain { set; }
        void SetWindowForeground(int Focus);
        void SetWindowPosition(int Left, int Top, int Width, int Height);
    }
}
