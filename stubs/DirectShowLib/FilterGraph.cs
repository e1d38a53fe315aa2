// Stand-in for the DirectShow filter graph manager (CLSID_FilterGraph) and the interfaces DSNP casts
// it to. RenderFile reads the clip's length, frame size and frame rate from the MP4 header boxes; the
// position follows a clock at the set rate while running; the video window is a plain black child
// control of the owner window. It decodes, paints and plays nothing: like DirectShow on a machine
// with no sound device, RenderFile of a clip with a sound track reports that track as not rendered.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DirectShowLib
{
    public class FilterGraph : IGraphBuilder, IMediaControl, IMediaPosition, IMediaEventEx, IVideoWindow, IBasicVideo, IBasicAudio, IQualProp
    {
        private const int S_OK = 0;
        private const int E_NOTIMPL = unchecked((int)0x80004001);
        private const int VFW_E_INVALID_FILE_FORMAT = unchecked((int)0x8004022F);
        private const int VFW_S_AUDIO_NOT_RENDERED = 0x00040258;

        private double duration, fps, start, rate = 1;
        private int width, height, volume;
        private bool sound;
        private FilterState state = FilterState.Stopped;
        private readonly Stopwatch clock = new Stopwatch();
        private readonly Panel video = new Panel { BackColor = Color.Black, Visible = false };

        // Header values of the track being parsed.
        private string handler;
        private int trackWidth, trackHeight;
        private long scale;
        private double trackFps;

        // Filters made outside the graph do not exist here: the graph is built by RenderFile only.
        public int AddFilter(IBaseFilter pFilter, string pName) => E_NOTIMPL;
        public int RemoveFilter(IBaseFilter pFilter) => E_NOTIMPL;
        public int EnumFilters(out IEnumFilters ppEnum) { ppEnum = null; return E_NOTIMPL; }
        public int ConnectDirect(IPin ppinOut, IPin ppinIn, AMMediaType pmt) => E_NOTIMPL;
        public int Disconnect(IPin ppin) => E_NOTIMPL;
        public int Connect(IPin ppinOut, IPin ppinIn) => E_NOTIMPL;
        public int Abort() => S_OK;

        public int RenderFile(string lpcwstrFile, string lpcwstrPlayList)
        {
            try
            {
                using (var r = new BinaryReader(File.OpenRead(lpcwstrFile)))
                {
                    // Top-level boxes are skipped up to 'moov', which is read whole and parsed.
                    for (long pos = 0, size; pos + 8 <= r.BaseStream.Length; pos += size)
                    {
                        r.BaseStream.Position = pos;
                        var h = r.ReadBytes(16);
                        size = U32(h, 0);
                        int head = size == 1 ? 16 : 8;
                        size = size == 1 ? U32(h, 8) << 32 | U32(h, 12) : size == 0 ? r.BaseStream.Length - pos : size;
                        if (size < head)
                        {
                            break;
                        }
                        if (Encoding.ASCII.GetString(h, 4, 4) == "moov")
                        {
                            r.BaseStream.Position = pos + head;
                            var m = r.ReadBytes((int)(size - head));
                            Parse(m, 0, m.Length);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.HResult;
            }
            return duration > 0 ? (sound ? VFW_S_AUDIO_NOT_RENDERED : S_OK) : VFW_E_INVALID_FILE_FORMAT;
        }

        private static long U32(byte[] b, long i) => (long)b[i] << 24 | (long)b[i + 1] << 16 | (long)b[i + 2] << 8 | b[i + 3];

        private void Parse(byte[] b, long pos, long end)
        {
            for (long size; pos + 8 <= end; pos += size)
            {
                size = U32(b, pos);
                long body = pos + 8;
                if (size == 1)
                {
                    size = U32(b, body) << 32 | U32(b, body + 4);
                    body += 8;
                }
                else if (size == 0)
                {
                    size = end - pos;
                }
                if (size < body - pos || pos + size > end)
                {
                    return;
                }
                bool v1 = b[body] == 1;
                switch (Encoding.ASCII.GetString(b, (int)pos + 4, 4))
                {
                    case "mvhd":
                        duration = (v1 ? U32(b, body + 24) << 32 | U32(b, body + 28) : U32(b, body + 16)) / (double)U32(b, v1 ? body + 20 : body + 12);
                        break;
                    case "trak":
                        handler = null;
                        Parse(b, body, pos + size);
                        if (handler == "vide" && width == 0)
                        {
                            width = trackWidth;
                            height = trackHeight;
                            fps = trackFps;
                        }
                        sound |= handler == "soun";
                        break;
                    case "mdia":
                    case "minf":
                    case "stbl":
                        Parse(b, body, pos + size);
                        break;
                    case "tkhd":
                        // Width and height end the box, as 16.16 fixed point.
                        trackWidth = (int)(U32(b, pos + size - 8) >> 16);
                        trackHeight = (int)(U32(b, pos + size - 4) >> 16);
                        break;
                    case "mdhd":
                        scale = U32(b, v1 ? body + 20 : body + 12);
                        break;
                    case "hdlr":
                        handler = Encoding.ASCII.GetString(b, (int)body + 8, 4);
                        break;
                    case "stts":
                        // Frames over time: runs of (sample count, sample duration).
                        long n = 0, t = 0;
                        for (long i = U32(b, body + 4), e = body + 8; i > 0; i--, e += 8)
                        {
                            n += U32(b, e);
                            t += U32(b, e) * U32(b, e + 4);
                        }
                        trackFps = t > 0 ? n * scale / (double)t : 0;
                        break;
                }
            }
        }

        private double Position => Math.Min(duration, start + clock.Elapsed.TotalSeconds * rate);

        private int SetState(FilterState s)
        {
            start = Position;
            clock.Reset();
            if (s == FilterState.Running)
            {
                clock.Start();
            }
            // The renderer shows its window whenever the graph pauses or runs.
            if (s != FilterState.Stopped)
            {
                video.Visible = true;
            }
            state = s;
            return S_OK;
        }

        public int Run() => SetState(FilterState.Running);
        public int Pause() => SetState(FilterState.Paused);
        public int Stop() => SetState(FilterState.Stopped);
        public int GetState(int msTimeout, out FilterState pfs) { pfs = state; return S_OK; }

        public int get_Duration(out double plength) { plength = duration; return S_OK; }
        public int get_CurrentPosition(out double pllTime) { pllTime = Position; return S_OK; }

        public int put_CurrentPosition(double llTime)
        {
            start = Math.Max(0, Math.Min(duration, llTime));
            if (clock.IsRunning)
            {
                clock.Restart();
            }
            return S_OK;
        }

        public int put_Rate(double dRate)
        {
            put_CurrentPosition(Position);
            rate = dRate;
            return S_OK;
        }

        public int get_Rate(out double pdRate) { pdRate = rate; return S_OK; }

        // Graph events are only ever posted to the window and DSNP's WndProc drops them: none are sent.
        public int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData) => S_OK;

        public int put_Owner(IntPtr Owner)
        {
            video.Parent = Control.FromHandle(Owner);
            video.BringToFront();
            return S_OK;
        }

        public int put_Visible(OABool Visible)
        {
            video.Visible = Visible != OABool.False;
            return S_OK;
        }

        public int SetWindowPosition(int Left, int Top, int Width, int Height)
        {
            video.SetBounds(Left, Top, Width, Height);
            return S_OK;
        }

        // The window is always a plain child control that takes no input and is never minimized.
        public int put_WindowStyle(WindowStyle WindowStyle) => S_OK;
        public int put_MessageDrain(IntPtr Drain) => S_OK;
        public int put_WindowState(WindowState WindowState) => S_OK;
        public int SetWindowForeground(OABool Focus) => S_OK;

        // No frames are drawn, so the source and destination rectangles change nothing.
        public int SetSourcePosition(int Left, int Top, int Width, int Height) => S_OK;
        public int SetDestinationPosition(int Left, int Top, int Width, int Height) => S_OK;
        public int GetVideoSize(out int pWidth, out int pHeight) { pWidth = width; pHeight = height; return S_OK; }

        public int put_Volume(int lVolume) { volume = lVolume; return S_OK; }
        public int get_Volume(out int plVolume) { plVolume = volume; return S_OK; }

        public int get_AvgFrameRate(out int piAvgFrameRate) { piAvgFrameRate = (int)Math.Round(fps * 100); return S_OK; }

        // Final release of the graph (see Marshal.ReleaseComObject): its video window goes away.
        internal void Release()
        {
            video.Dispose();
        }
    }
}
