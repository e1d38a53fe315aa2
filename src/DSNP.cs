/*
 * Plays a list of media files inside a borderless child form by building a DirectShow filter graph
 * through DirectShowLib for each item. Play(string, double) wires source, splitter, decoders and
 * renderers by hand, and falls back to IGraphBuilder.RenderFile when a core filter is missing or a
 * link in the video chain fails; FreeResource tears the old graph down before every rebuild. A
 * Windows Forms timer polls GetState, whose cached result is what PlayState, MediaLength and
 * VideoSize read. The same tick raises MediaChanged and StatusChanged, applies the repeat mode at
 * the end of an item and, for rates of 8 and above, moves the position forward itself from a
 * stopwatch anchor. The playlist holds front paths, and rearList maps a front path to a rear one,
 * chosen by PlayerScreen. SetDrawPosition crops the video by Multi and the center ratios and
 * letterboxes it in the target control or in the full-screen window.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;

using DirectShowLib;
using System.Diagnostics.Contracts;
using System.Text;
using MPlayer_FormVer;

public partial class DSP
{
public partial class DSNP : Form
{
    #region import
    // メッセージ処理用
    [DllImport("user32.dll", EntryPoint = "SendMessageA")]
    private static extern int SendMessage(int hwnd, int msg, int wParam, int lParam);
    #endregion
    #region Windows Form デザイナで生成されたコード

    /// <summary>
    /// Designer-style setup: a borderless form named DshowNetPlayer with a default client size; the
    /// constructor then overrides placement and size from the host control.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // DshowNetPlayer
        // 
        this.ClientSize = new System.Drawing.Size(284, 236);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Name = "DshowNetPlayer";
        this.ResumeLayout(false);

    }

    #endregion
}



public partial class DSNP : Form
{
    #region member variable    

    private const int VFW_S_STATE_INTERMEDIATE = 0x00040237;    // Intermediate state
    private const int VFW_S_CANT_CUE = 0x00040268;              // Can't locate the specified input position

    private const int S_OK = 0;
    private const int E_FAIL = -2147467259;

    /// <summary>
    /// Message ids seen by WndProc; WM_LBUTTONDBLCLK arrives through the video window's message
    /// drain set in SetDrawTarget, and the WM_APP-based ids are values private to this application.
    /// </summary>
    public enum WM : uint
    {
        WM_LBUTTONDOWN = 513U,
        WM_LBUTTONUP = 514U,
        WM_LBUTTONDBLCLK = 515U,

        WM_APP = 0x8000,
        WM_GRAPHNOTIFY = WM_APP + 1,
        WM_MEDIASTOP = WM_APP + 2,

        WM_MEDIACHANGE = WM_APP + 3,
        WM_STATUSCHANGE = WM_APP + 4,
    }

    /// <summary>
    /// Chooses whether Play(int) loads an item's front path or the rear path mapped to it in
    /// rearList.
    /// </summary>
    public enum PLAYER_SCREEN
    {
        FRONT = 0,
        REAR = 1,
    }

    /// <summary>
    /// Values 0 to 2 match DirectShow's FilterState (Stopped, Paused, Running), which GetState
    /// casts straight to this enum; UNLOAD (3) stands for "no graph loaded".
    /// </summary>
    public enum PLAYSTATE
    {
        STOPPED = 0,
        PAUSED = 1,
        PLAYING = 2,
        UNLOAD = 3,
    }

    /// <summary>
    /// Read by Timer_Tick when an item reaches its end: ALL moves on and stops after the last item,
    /// ALL_REPEAT wraps to item 0, ONE_REPEAT replays the same item, ONE pauses mid-list and stops
    /// on the last item.
    /// </summary>
    public enum REPEATMODE
    {
        ALL = 0,
        ALL_REPEAT = 1,
        ONE = 2,
        ONE_REPEAT = 3,
    }


    private const int LPARAM_LIST_LAST = 0;     //再生リスト：最終を再生中に再生終了
    private const int LPARAM_FILE_LAST = 1;     //再生リスト：次の項目あるが最終ではない
    private const int LPARAM_USER_STOP = 2;     //ユーザーによる停止

    private const int EC_COMPLETE = 1;
    private const int EC_USERABORT = 2;

    //描画オフセット調整用
    private const int VIDEO_LOAD_TIMEOUT = 3000;
    //レンダリング処理用
    private const int STATE_LOAD_TIMEOUT = 500;
    /// <summary>
    /// GetState first waits 0x14 (20) ms for a settled state, then retries with 5 ms waits until
    /// its 0.5 s limit.
    /// </summary>
    private const int STATE_LOAD_FIRST = 0x14;
    private const int STATE_LOAD_PITCH = 5;

    /// <summary>
    /// Seeks made through PlayPosition stop SEEK_MARGIN seconds before the duration, so the end
    /// check in Timer_Tick is reached by playback; emulated fast-forward seeks are skipped unless
    /// they move at least SEEK_MINIMUM seconds ahead.
    /// </summary>
    private const double SEEK_MARGIN = 0.05;
    private const double SEEK_MINIMUM = 0.35;


    // レンダラフィルタ名
    private const string SOURCE = "File Source (Async.)";
    /// <summary>
    /// Friendly names matched by DshowUtil.CreateFilter among the devices of dshow_filter_guid's
    /// category; if the splitter, either decoder or the source cannot be created, Play switches to
    /// the RenderFile path.
    /// </summary>
    private const string LAV_SPLITTER = "LAV Splitter";
    private const string LAV_VIDEO = "LAV Video Decoder";
    private const string LAV_AUDIO = "LAV Audio Decoder";
    private const string SAMPLE_GRABBER = "SampleGrabber";
    private const string V_RENDERER = "Video Renderer";             //規定のビデオレンダラフィルタ名
    private const string A_RENDERER = "DirectSound Device";         //規定のオーディオレンダラフィルタ名
    private const string ROTATE_JVC = "Image Effects (DsFilterJKC)";

    /// <summary>
    /// Interfaces of the current graph; graph, build, mediaControl, mediaPosition and mediaEvent
    /// are casts of the one FilterGraph object created in Play, and FreeResource nulls them
    /// together.
    /// </summary>
    private DirectShowLib.IFilterGraph graph;
    private DirectShowLib.IGraphBuilder build;
    private DirectShowLib.IBasicVideo basicVideo;
    private DirectShowLib.IBasicAudio basicAudio;
    private DirectShowLib.IBaseFilter source;
    private DirectShowLib.IBaseFilter splitter;
    private DirectShowLib.IBaseFilter vCodec;
    private DirectShowLib.IBaseFilter aCodec;
    private DirectShowLib.IBaseFilter vRender;
    private DirectShowLib.IBaseFilter aRender;
    /// <summary>
    /// Set only to test whether the splitter has an unconnected audio output; when it is null no
    /// audio chain is built.
    /// </summary>
    private DirectShowLib.IPin splitterAudioOutPin = null;

    private DirectShowLib.IMediaControl mediaControl;
    private DirectShowLib.IMediaPosition mediaPosition;
    private DirectShowLib.IMediaEventEx mediaEvent;
    /// <summary>
    /// videoWindow and basicVideo come from vRender in the hand-built graph, or from the graph
    /// object itself after the RenderFile fallback.
    /// </summary>
    private DirectShowLib.IVideoWindow videoWindow;

    /// <summary>
    /// Category passed to DsDevice.GetDevicesOfCat for every filter created by friendly name, and
    /// for the renderer picked by vRenderMode 1.
    /// </summary>
    Guid dshow_filter_guid = new Guid("{083863F1-70DE-11D0-BD40-00A0C911CE86}");
    /// <summary>
    /// Created once in the constructor and recreated by FullScreen if it was disposed; it registers
    /// itself as an application message filter, which Dispose removes.
    /// </summary>
    private DSNP.FullWindow fullWnd = null;

    private List<string> playList = new List<string>();
    /// <summary>
    /// currentIndex is -1 with no selection; previous is the index last announced through
    /// MediaChanged, and Timer_Tick compares the two.
    /// </summary>
    private int currentIndex = -1; //playList内の現在のインデックス
    private int previous = -1;

    /// <summary>
    /// nowState caches the last state read by GetState (or set by Play); previousState is the last
    /// state reported through StatusChanged by Timer_Tick.
    /// </summary>
    private PLAYSTATE previousState = PLAYSTATE.UNLOAD;
    private PLAYSTATE nowState = PLAYSTATE.UNLOAD;
    /// <summary>
    /// control is the current draw target; normalScrnControl, normalRateX/Y and normalMulti keep
    /// the windowed target, center and zoom while full screen, for SetFullScreen(false) to restore.
    /// </summary>
    private Control control = null;
    private Control normalScrnControl = null;
    private double normalRateX = 0.5;
    private double normalRateY = 0.5;
    private int normalMulti = 1;

    /// <summary>
    /// Requested rate, which may be above what the graph actually runs at; see Rate.
    /// </summary>
    double speed = 1;  //再生スピード
    /// <summary>
    /// Stored in decibels, 0 being full level and -100 or lower counting as silent; kept across
    /// graphs and reapplied after each load.
    /// </summary>
    private double audioVolume = -6.0;   //再生ボリューム
    /// <summary>
    /// Center of the displayed region as ratios 0..1 of the video size; stored by CenterRateX/Y and
    /// read by SetDrawPosition.
    /// </summary>
    private double centerX = 0.5;
    private double centerY = 0.5;
    /// <summary>
    /// Integer zoom; SetDrawPosition divides the video size by it, so it must be at least 1.
    /// </summary>
    private int multi = 1;

    /// <summary>
    /// Polling timer on the UI thread; its interval is left at the Timer default and all work
    /// happens in Timer_Tick.
    /// </summary>
    private Timer timer = new Timer();
    private bool fullScreen = false;

    /// <summary>
    /// sw and dLastTime anchor emulated fast playback: the expected position is dLastTime plus
    /// elapsed seconds times speed. Seeks, pause toggles, rate changes and loads all reset both.
    /// </summary>
    private TimeCounter sw = new TimeCounter();
    private double dLastTime = 0;
    /// <summary>
    /// Keeps Timer_Tick's finally from restarting the timer while Play builds a graph, and for good
    /// after Dispose.
    /// </summary>
    private bool btimerStop = false;

    private IBaseFilter rotate = null;

    /// <summary>
    /// Maps a front path to its rear path, so a front path has at most one rear path.
    /// </summary>
    private Dictionary<string, string> rearList;
    /// <summary>
    /// Read by SetDrawPosition, which mirrors the horizontal center ratio (1 - centerX) when it is
    /// true.
    /// </summary>
    private bool reversed = false;      //左右反転 true で ON
    private PLAYER_SCREEN playerScreen = PLAYER_SCREEN.FRONT;
    private REPEATMODE repeat = REPEATMODE.ALL;

    /// <summary>
    /// Per-file rate from ImageProcess.GetFpsFromFfmpeg, set at each load; FreeResource resets it
    /// to -1, and FrameRate only uses values above 0.
    /// </summary>
    private double frameRate = -1.0;

    /// <summary>
    /// Read once per Play when the renderer is created; changing it through VRenderMode stops
    /// playback first.
    /// </summary>
    private int vRenderMode = 0;    //レンダラメーソッド 0 : VMR9, 1 : Video Renderer(直接指定), 2 : Default, 3 : Legacy, 4 : VMR7

    /// <summary>
    /// Raised on the UI thread from Play, Pause, Timer_Tick and WndProc; DSP re-raises them with
    /// itself as sender.
    /// </summary>
    public event EventHandler MediaChanged;
    public event EventHandler StatusChanged;
    public event EventHandler MediaErrorOccured;
    public event EventHandler MouseDoubleClicked;

    /// <summary>
    /// サンプルの長さ
    /// </summary>
    public double MediaLength
    {
        get
        {
            // Returns 0 without a graph, and also while the cached state is STOPPED or UNLOAD even
            // though the graph still knows the duration, so after Stop the PlayPosition clamp sees
            // a length of 0.
            if (this.mediaPosition == null)
            {
                return 0;
            }
            double duration;
            // PlayState is the value cached by the last GetState or Play, not a fresh query of the
            // graph.
            switch (this.PlayState)
            {
                case PLAYSTATE.UNLOAD:
                case PLAYSTATE.STOPPED:
                    return 0;
                default:
                    break;
            }
            // Duration in seconds from IMediaPosition; the HRESULT is not inspected.
            this.mediaPosition.get_Duration(out duration);
            return duration;
        }

    }

    /// <summary>
    /// サンプルの再生位置
    /// </summary>
    public double PlayPosition
    {
        get
        {
            //メディア終了まで起こりえない可能性のあるエラーは例外処理をしないようにチューニング
            if (this.mediaPosition == null)
            {
                return 0;
            }
            double pos = 0;
            this.mediaPosition.get_CurrentPosition(out pos);
            return pos;
        }
        set
        {
            if (this.mediaPosition != null)
            {
                // Clamps to [0, MediaLength - SEEK_MARGIN]: with a 120 s file, 130 becomes 119.95
                // and -3 becomes 0; with a length of 0, as while stopped, every value becomes 0.
                double pos = Math.Max(0, Math.Min(this.MediaLength - SEEK_MARGIN, value));
                this.mediaPosition.put_CurrentPosition(pos);
                // Re-anchors the fast-playback clock at the new position, so Timer_Tick computes
                // its next targets from here.
                dLastTime = pos;
                sw.Start();
            }

        }
    }

    /// <summary>
    /// フレームレート（fps）
    /// </summary>
    public double FrameRate
    {
        get
        {
            // Prefers the per-file rate stored by Play; otherwise the renderer is asked through
            // IQualProp.
            if (this.frameRate > 0)
            {
                return frameRate;
            }
            if (this.basicVideo == null)
            {
                return 0;
            }
            IQualProp prop = this.basicVideo as IQualProp;
            if (prop != null)
            {
                double fps;
                int avgFrameRate;
                // get_AvgFrameRate reports frames per second times 100: 2997 gives 29.97, which is
                // above 20 and so is returned as 27, while 1500 gives 15.0 unchanged.
                int hr = prop.get_AvgFrameRate(out avgFrameRate);

                // A failing call yields 0, which Fwd and Bwd turn into a 1 s step.
                if (hr != DsHlp.S_OK)
                {
                    return 0;
                }

                if (avgFrameRate > 0)
                {
                    fps = (avgFrameRate / 100.0);
                    MainForm.Log.Write("取得フレームレート : {0:F2}", fps);
                    if (fps > 20.0)
                    {
                        //27fpsにした方が同期が取れる                      
                        MainForm.Log.Write("27fpsに補正処理");
                        fps = 27;
                    }
                    return fps;
                }
                else
                {
                    MainForm.Log.Write("IQualPropが 0を返したため、1fpsと判断");
                    return 1;
                }



            }
            else
            {
                // A renderer without IQualProp also yields 0.
                return 0;
            }

        }
    }

    /// <summary>
    /// 再生速度
    /// </summary>
    public double Rate
    {
        get
        {
            return this.speed;
        }

        set
        {
            // The requested speed is stored even with no graph; Play reapplies it after each load
            // through this setter.
            this.speed = value;
            if (this.mediaPosition != null)
            {
                // Below 8 the graph runs at the requested rate. At 8 or more the graph runs at
                // 0.25, and because speed is then above the graph's rate, Timer_Tick seeks forward
                // by elapsed time times speed.
                if (value < 8)
                {
                    this.mediaPosition.put_Rate(speed);
                }
                else
                {

                    //高速再生中に再生妨害を起こさないよう、匍匐前進のような速度で再生（この最中に内部再生位置は光速で飛ぶ）
                    this.mediaPosition.put_Rate(0.25);
                    // Anchor for the emulation: the first target Timer_Tick computes is this
                    // position plus elapsed seconds times speed.
                    this.dLastTime = this.PlayPosition;
                    sw.Start();
                }
            }
        }
    }

    /// <summary>
    /// 音量
    /// </summary>
    public double Volume
    {
        get
        {
            // Percent computed from the stored decibels: the default -6.0 dB gives about 50.1, and
            // -100 dB or lower gives 0.
            return GetVolumePercenTage();
        }
        set
        {
            // Values below 0 or above 100 are ignored and leave the volume unchanged.
            SetVolumePercenTage(value);
        }
    }

    /// <summary>
    /// 再生リスト
    /// </summary>
    public List<string> PlayList
    {
        set
        {
            // Replaces the list object itself; currentIndex and rearList are not adjusted or
            // checked against the new list.
            this.playList = value;
        }
        get
        {
            return this.playList;
        }
    }

    /// <summary>
    /// 現在選択中のインデックス
    /// </summary>
    public int CurrentIndex
    {
        get
        {
            return this.currentIndex;
        }
        set
        {
            // Not range-checked here; Play(int) and FilePath check it when it is used, and
            // Timer_Tick announces the change once a graph is loaded.
            this.currentIndex = value;
        }

    }

    /// <summary>
    /// 再生リストの項目数
    /// </summary>
    public int Count
    {
        get
        {
            return this.playList.Count;
        }
    }

    /// <summary>
    /// 動画の表示倍率（中心）
    /// </summary>
    public double CenterRateX
    {
        get
        {
            return centerX;
        }
        set
        {
            // Only stored; the new center takes effect at the next SetDrawPosition, for example on
            // resize or after a state change.
            centerX = value;
        }
    }
    /// <summary>
    /// 動画の表示倍率（中心）
    /// </summary>
    public double CenterRateY
    {
        get
        {
            return centerY;
        }
        set
        {
            centerY = value;
        }
    }

    /// <summary>
    /// 動画のズーム倍率
    /// </summary>
    public int Multi
    {
        get
        {
            return multi;
        }
        set
        {
            // Only stored; must be at least 1 because SetDrawPosition divides the video size by
            // it.
            multi = value;
        }
    }


    #endregion

    #region constructor
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="cnt_"></param>
    public DSNP(Control cnt_)
    {
        InitializeComponent();
        this.FormBorderStyle = FormBorderStyle.None;
        // As a non-top-level form it can be placed in the host control's Controls like an ordinary
        // child control.
        this.TopLevel = false;
        this.BringToFront();
        this.BackColor = Color.Black;

        // The host owns this form as a child from here on, and control is set below to the same
        // host.
        cnt_.Controls.Add(this);

        this.playList = new List<string>();

        this.rearList = new Dictionary<string, string>();


        // FullWindow registers itself with Application.AddMessageFilter in its constructor;
        // Dispose removes that registration.
        this.fullWnd = new FullWindow(this);
        this.control = cnt_;
        this.Dock = DockStyle.None;
        this.Anchor = AnchorStyles.None;

        this.Location = new Point(0, 0);
        // Starts at the host's full size; SetDrawPosition later shrinks and centers this form to
        // the video's aspect.
        this.Size = control.Size;
        this.speed = 1.0;
        this.audioVolume = -6.0;

        // Every size change recomputes the video rectangles through SetDrawPosition.
        this.SizeChanged += new EventHandler(DshowNetPlayer_Resize);

        //プロセスキャンセル処理（ムービーの終点に到達した時の処理）などを実行するハンドラの作成
        this.timer.Tick += new EventHandler(this.Timer_Tick);

        // The timer starts with nothing loaded; Timer_Tick then sees UNLOAD with no index change
        // and returns early.
        this.timer.Start();

        this.Visible = true;
    }

    /// <summary>
    /// Finalizer path: the same teardown as an explicit Dispose, with disposing false.
    /// </summary>
    ~DSNP()
    {
        this.Dispose(false);
    }
    #endregion

    #region method

    protected override void Dispose(bool disposing)
    {
        // Runs on every disposal, also when the parent control disposes this form. The timer is
        // stopped and blocked from restarting before the graph is torn down, so no tick touches
        // released COM objects.
        this.btimerStop = true;
        this.timer.Stop();

        // Once disposal has run, the finalizer is suppressed so it does not run the teardown a
        // second time.
        GC.SuppressFinalize(this);
        // Stops and removes the filters and releases the graph before base.Dispose destroys the
        // form.
        this.FreeResource();
        this.playList.Clear();
        // The application-wide filter list holds fullWnd until it is removed here.
        Application.RemoveMessageFilter(this.fullWnd);
        base.Dispose(disposing);

    }

    public PLAYSTATE GetState()
    {
        // No graph: UNLOAD, without touching COM.
        if (this.graph == null || this.mediaControl == null)
        {
            nowState = PLAYSTATE.UNLOAD;
        }
        else
        {
            //数百ms～1秒終わらない時があるので、0.5秒以内に取得できなければ打ち切る
            FilterState fs;
            TimeCounter scGetState = new TimeCounter();
            scGetState.Start();
            const double GET_STATE_TIME = 0.5;
            // IMediaControl.GetState returns a nonzero code such as VFW_S_STATE_INTERMEDIATE while
            // a transition is still in progress; the loop retries with 5 ms waits until a call
            // returns 0 or 0.5 s have passed.
            if (this.mediaControl.GetState(STATE_LOAD_FIRST, out fs) != 0)
            {
                while (scGetState.ElapsedSec() < GET_STATE_TIME)
                {
                    if (this.mediaControl.GetState(STATE_LOAD_PITCH, out fs) == 0)
                    {
                        break;
                    }

                }
            }
            // After a timeout fs holds the state from the last call, which may be the transitional
            // one. The cast also refreshes nowState, which PlayState, MediaLength and VideoSize
            // read.
            nowState = (PLAYSTATE)fs;
        }

        return nowState;
    }

    /// <summary>
    /// 描画を行うコントロールを指定する
    /// </summary>
    /// <param name="ctrl">描画ターゲットとなるコントロール</param>
    public void SetDrawTarget(Control ctrl)
    {
        try
        {
            this.control = ctrl;

            // The renderer's window becomes a child of the target control, clipped around its own
            // children, without taking the foreground.
            this.videoWindow.put_Owner(this.control.Handle);
            this.videoWindow.put_WindowStyle(
                WindowStyle.Child | WindowStyle.ClipChildren);
            this.videoWindow.SetWindowForeground(OABool.False);

            // Mouse and key messages on the video window are forwarded to this form, which is how
            // WM_LBUTTONDBLCLK reaches WndProc.
            this.videoWindow.put_MessageDrain(this.Handle);

        }
        catch (Exception ex)
        {
            // Failures are only logged; control has already been replaced by ctrl.
            MPlayer_FormVer.MainForm.Log.Write("SetDrawTarget 描画ターゲットを指定できない : {0}", ex);
        }
    }

    /// <summary>
    /// 描画先位置の設定（倍率調整含む）
    /// </summary>
    public void SetDrawPosition()
    {
        // Layout needs a video in PAUSED or PLAYING state, since VideoSize returns Empty
        // otherwise; calls made before the graph has prerolled return here.
        if (this.basicVideo == null)
        {
            return;
        }

        //再生中動画の解像度情報を取得
        Size vSize = this.VideoSize();
        if (vSize == Size.Empty)
        {
            return;
        }

        //描画範囲位置（実動画の解像度から逆算)
        int width = vSize.Width / multi;
        // Zoom crops the source: 1920x1080 at multi 2 shows a 960x540 region. The center below is
        // in video pixels and mirrored when reversed, so centerX 0.3 becomes 0.7.
        int height = vSize.Height / multi;

        //初期描画範囲の基準
        int centerX = (int)(vSize.Width * (reversed ? 1.0 - this.centerX : this.centerX));
        int centerY = (int)(vSize.Height * this.centerY);

        // Top-left of the crop, clamped at 0 on the left and top only: a center of 960,540 with a
        // 960x540 crop gives 480,270.
        int clLeft = Math.Max(centerX - width / 2, 0);
        int clUpper = Math.Max(centerY - height / 2, 0);

        try
        {
            if (this.basicVideo == null)
            {
                return;
            }

            // The source rectangle picks the cropped region; the destination below decides where
            // it is drawn.
            this.basicVideo.SetSourcePosition(clLeft, clUpper, width, height);
            if (!fullScreen)
            {
                //描画位置（可変部分) 解像度比を保ったまま、アスペクト比の整合を保つ
                double rateW = (double)control.Width / vSize.Width;
                double rateH = (double)control.Height / vSize.Height;

                // Fits the whole frame into the control keeping its aspect: 1920x1080 in an
                // 800x600 control uses min(0.417, 0.556), giving 800x450 placed at 0,75.
                int videoWidth = (int)(Math.Min(rateW, rateH) * vSize.Width);
                int videoHeight = (int)(Math.Min(rateW, rateH) * vSize.Height);

                // This form itself is moved and resized to the letterbox, and the destination
                // rectangle fills it.
                Location = new Point((control.Width - videoWidth) / 2, (control.Height - videoHeight) / 2);
                Size = new Size(videoWidth, videoHeight);

                this.basicVideo.SetDestinationPosition(0, 0, Size.Width, Size.Height);

                // The video window, a child of control, is given the same rectangle as this form.
                videoWindow.SetWindowPosition(this.Location.X, this.Location.Y, this.Size.Width, this.Size.Height);
            }
            else
            {
                //全画面表示では、FullWindow型の表示位置を標準として同様の処理
                Size fullScreenSize = Screen.GetBounds(this.fullWnd.Location).Size;

                // Full screen uses the bounds of the monitor holding fullWnd: the video window
                // covers the whole screen and the scaled destination is centered inside it.
                double rateW = (double)fullScreenSize.Width / vSize.Width;
                double rateH = (double)fullScreenSize.Height / vSize.Height;

                int videoWidth = (int)(Math.Min(rateW, rateH) * vSize.Width);
                int videoHeight = (int)(Math.Min(rateW, rateH) * vSize.Height);

                this.basicVideo.SetDestinationPosition((fullScreenSize.Width - videoWidth) / 2, (fullScreenSize.Height - videoHeight) / 2, videoWidth, videoHeight);
                videoWindow.SetWindowPosition(0, 0, fullScreenSize.Width, fullScreenSize.Height); ;
            }
        }
        catch (Exception ex)
        {
            MPlayer_FormVer.MainForm.Log.Write("SetDrawPositionでエラー: {0}", ex);
        }
    }

    public Size VideoSize()
    {
        if (this.basicVideo == null)
        {
            return Size.Empty;
        }

        // Uses the cached state: Empty while STOPPED or UNLOAD even though a renderer exists, so
        // layout is skipped in those states.
        PLAYSTATE curState = PlayState;
        switch (curState)
        {
            case PLAYSTATE.UNLOAD:
            case PLAYSTATE.STOPPED:
                return Size.Empty;
            default:
                break;
        }

        int width, height;
        basicVideo.GetVideoSize(out width, out height);
        return new Size(width, height);
    }

    /// <summary>
    /// The event interface of the current graph, null when nothing is loaded; Play points its
    /// notifications at this form as WM_GRAPHNOTIFY.
    /// </summary>
    public IMediaEventEx MediaEvent
    {
        get
        {
            return this.mediaEvent;
        }
    }

    /// <summary>
    /// 再生
    /// </summary>
    public bool Play()
    {
        // No graph yet: start the list at item 0, or return false for an empty list.
        if (this.graph == null)
        {
            if (this.playList.Count > 0)
            {
                this.currentIndex = 0;
                return Play(this.currentIndex, 0);
            }
            return false;
        }

        // STOPPED rebuilds the graph and replays the current item from 0; PAUSED toggles back to
        // running; PLAYING is left as is.
        switch (this.PlayState)
        {
            case PLAYSTATE.STOPPED:
                return Play(this.currentIndex, 0);
            case PLAYSTATE.PAUSED:
                return Pause();
            default:
                break;
        }

        return true;
    }

    /// <summary>
    /// 再生状態を一時停止を切り替える
    /// </summary>
    /// <returns></returns>
    public bool Pause()
    {
        if (this.mediaControl == null)
        {
            return false;
        }

        // Toggles between running and paused and waits up to 100 ms for the graph to confirm;
        // STOPPED and UNLOAD pass through unchanged but still report true.
        switch (this.PlayState)
        {
            case PLAYSTATE.PAUSED:
                this.mediaControl.Run();
                WaitState(PLAYSTATE.PLAYING, 100);
                break;
            case PLAYSTATE.PLAYING:
                this.mediaControl.Pause();
                WaitState(PLAYSTATE.PAUSED, 100);
                break;
        }

        // Raised at once, without waiting for a tick; previousState is not updated, so Timer_Tick
        // raises StatusChanged again when it sees the new state.
        if (this.StatusChanged != null)
        {
            this.StatusChanged(this, new EventArgs());
        }

        // Restarting the anchor at the current position keeps paused time out of the fast-playback
        // target.
        this.dLastTime = PlayPosition;
        sw.Start();

        return true;
    }

    /// <summary>
    /// ファイルの選択による再生
    /// </summary>
    /// <param name="idx_"></param>
    public bool Play(int index, double sec_ = 0.0)
    {
        // An out-of-range index returns false and leaves the current graph untouched.
        if (index < 0 || index > this.playList.Count - 1)
        {
            return false;
        }
        this.currentIndex = index;

        string path = playList[index];
        string p;
        if (this.playerScreen == PLAYER_SCREEN.FRONT)
        {
            p = path;
        }
        else
        {
            // In REAR mode an item without a rear mapping plays its front path.
            p = this.rearList.ContainsKey(path) ? this.rearList[path] : path;
        }

        return Play(p, sec_);
    }


    /// <summary>
    /// 停止
    /// </summary>
    public bool Stop(int index_ = -1)
    {
        // A valid index_ moves the selection even when nothing is loaded; the default -1 keeps it.
        if (this.Count > index_ && index_ >= 0)
        {
            this.currentIndex = index_;
        }

        if (this.mediaControl == null)
        {
            return false;
        }
        this.mediaControl.Stop();

        // Rewinds to 0, which also re-anchors the fast-playback clock.
        this.PlayPosition = 0;

        if (videoWindow != null)
        {
            videoWindow.put_Visible(OABool.False);
        }

        // The graph stays loaded, but without these interfaces Timer_Tick, Fwd, Bwd and
        // SetDrawPosition return early until Play rebuilds it, and volume changes are only stored.
        this.basicAudio = null;
        this.basicVideo = null;

        return true;
    }
    /// <summary>
    /// １フレーム進む
    /// </summary>
    /// <returns></returns>
    public bool Fwd()
    {
        if (this.mediaControl == null || this.basicVideo == null)
        {
            return false;
        }

        // Stepping works from pause: a playing item is paused first, and stopped or unloaded ones
        // refuse.
        switch (this.PlayState)
        {
            case PLAYSTATE.UNLOAD:
            case PLAYSTATE.STOPPED:
                return false;
            case PLAYSTATE.PLAYING:
                Pause();
                break;
            default:
                break;
        }


        double frame = this.FrameRate;
        // The step is one frame, capped at 1 s: 27 fps gives 0.037 s, and a rate of 0 or less
        // gives 1 s.
        double min = frame <= 0 ? 1 : Math.Min(1, 1 / frame);


        double t = this.PlayPosition + min * 1;

        // Snaps to the next whole second when within 0.0001 of it: 11.99995 becomes 12, while
        // 10.037 stays 10.037.
        double fr = (Math.Abs(Math.Ceiling(t) - t) <= 0.0001) ? Math.Ceiling(t) : t;
        // The setter clamps the result to at most MediaLength - SEEK_MARGIN and re-anchors the
        // clock.
        this.PlayPosition = fr;
        return true;
    }

    /// <summary>
    /// １フレーム戻る
    /// </summary>
    /// <returns></returns>
    public bool Bwd()
    {
        if (this.mediaControl == null || this.basicVideo == null)
        {
            return false;
        }

        switch (this.PlayState)
        {
            case PLAYSTATE.UNLOAD:
            case PLAYSTATE.STOPPED:
                return false;
            case PLAYSTATE.PLAYING:
                Pause();
                break;
            default:
                break;
        }

        double frame = this.FrameRate;
        double min = frame <= 0 ? 1 : Math.Min(1, 1 / frame);

        double t = this.PlayPosition - min * 1;

        // Snaps down with Truncate when within 0.0001: 3.00005 becomes 3; a result below 0 is
        // clamped to 0 by the setter.
        double fr = (Math.Abs(Math.Truncate(t) - t) <= 0.0001) ? Math.Truncate(t) : t;
        this.PlayPosition = fr;
        return true;
    }

    /// <summary>
    /// 次へ
    /// </summary>
    public bool Next()
    {
        // At the last item, and with an empty list and index -1, nothing happens and false is
        // returned.
        if (this.currentIndex == this.playList.Count - 1)
        {
            return false;
        }
        // Skips empty entries; if every later entry is empty the loop stops on the last one, and
        // playing an empty path unloads the graph and raises MediaChanged.
        while (this.currentIndex < this.playList.Count - 1)
        {
            this.currentIndex++;
            if (!string.IsNullOrEmpty(this.playList[this.currentIndex]))
            {
                break;
            }
        }
        // The result of Play is ignored; Next reports true once it has moved.
        Play(this.currentIndex, 0);
        return true;
    }

    /// <summary>
    /// 前へ
    /// </summary>
    /// <returns></returns>
    public bool Prev()
    {

        // Nothing loaded: step back one item, not below 0, and play it.
        if (this.mediaPosition == null)
        {
            if (this.currentIndex > 0)
            {
                this.currentIndex--;
            }
            Play(this.currentIndex, 0);
            return true;
        }

        if (this.currentIndex < 0 || this.mediaPosition == null)
        {
            return false;
        }

        // Within the first second go to the previous item, later restart the current one: at 0.4 s
        // on item 3 item 2 plays, at 5 s item 3 plays again from 0.
        if (this.currentIndex > 0 && this.PlayPosition < 1)
        {
            this.currentIndex--;
        }
        Play(this.currentIndex, 0);

        return true;
    }

    /// <summary>
    /// プレイリストに項目を追加
    /// </summary>
    public void AddPlaylist(string filePath, string rearPath = "", bool clear = false)
    {
        // clear runs ClearPlayList first, which stops and unloads the current graph.
        if (clear)
        {
            ClearPlayList();
        }

        // Rear files are keyed by the front path. A front path added twice with a rear path keeps
        // the last rear path.
        this.playList.Add(filePath);
        if (!string.IsNullOrEmpty(rearPath))
        {
            this.rearList[filePath] = rearPath;
        }
    }

    public void AddPlaylist(List<string> filePaths, Dictionary<string, string> rearPaths = null, bool clear = false)
    {
        if (clear)
        {
            ClearPlayList();
        }

        // Paths are appended as given, empty ones included, which Next skips.
        this.playList.AddRange(filePaths);
        if (rearPaths != null)
        {
            // Same rule for the list form: a front path that is already mapped takes the new rear
            // path.
            foreach (var item in rearPaths)
            {
                rearList[item.Key] = item.Value;
            }
        }
    }

    /// <summary>
    /// プレイリストをクリア
    /// </summary>
    public void ClearPlayList()
    {
        // Stops the graph before FreeResource removes its filters.
        this.Stop();

        this.playList.Clear();
        this.rearList.Clear();
        // -1 marks no selection; FilePath and RearFilePath then return empty.
        this.currentIndex = -1;
        this.FreeResource();
    }

    protected override void WndProc(ref System.Windows.Forms.Message m)
    {

        switch (m.Msg)
        {
            case (int)WM.WM_LBUTTONDBLCLK:

                // The double-click never reaches base.WndProc: with a subscriber it becomes
                // MouseDoubleClicked, without one it is dropped.
                if (this.MouseDoubleClicked != null)
                {
                    this.MouseDoubleClicked(this, new EventArgs());
                    return;
                }
                break;

            // The application messages, WM_GRAPHNOTIFY from the graph included, are dropped here;
            // the end of an item is found by polling in Timer_Tick.
            case (int)WM.WM_GRAPHNOTIFY:
            case (int)WM.WM_MEDIASTOP:
            case (int)WM.WM_MEDIACHANGE:
            case (int)WM.WM_STATUSCHANGE:
                break;

            default:
                base.WndProc(ref m);
                break;
        }
    }

    private void FreeResource()
    {
        // Forgets the per-file frame rate, so FrameRate asks the next renderer unless Play stores
        // a new one.
        this.frameRate = -1.0;

        // Teardown order: stop the graph, hide the video window and detach notifications before
        // any filter is removed.
        if (this.mediaControl != null)
        {
            this.mediaControl.Stop();
            this.mediaControl = null;
        }
        if (videoWindow != null)
        {
            videoWindow.put_Visible(OABool.False);
            videoWindow = null;
        }

        if (basicAudio != null)
        {
            basicAudio.put_Volume(-100);
            basicAudio = null;
        }

        if (this.mediaEvent != null)
        {
            //目的のウィンドウに対するPostMessageを停止(TVTest終了時のエラー抑制）
            this.mediaEvent.SetNotifyWindow(IntPtr.Zero, 0, IntPtr.Zero);
            this.mediaEvent = null;
        }

        this.basicVideo = null;
        this.mediaPosition = null;

        if (this.source != null && this.graph != null)
        {
            try
            {
                source.Stop();
                this.graph.RemoveFilter(source);
                DshowUtil.CreateAndAddFilter(graph, this.dshow_filter_guid, SOURCE, out source);
            }
            catch (Exception ex)
            {
                MainForm.Log.Write("Sourceフィルタ解放でエラー: {0}", ex);
            }
        }
        // Each filter is stopped and removed on its own, and a failure is logged without stopping
        // the rest.
        var l = new List<IBaseFilter> { this.vRender, this.aRender, this.rotate, this.vCodec, this.aCodec, this.splitter, this.source };
        for (int n = 0; n < l.Count; n++)
        {
            if (l[n] != null && this.graph != null)
            {
                try
                {
                    l[n].Stop();
                    this.graph.RemoveFilter(l[n]);
                }
                catch (Exception ex)
                {
                    MainForm.Log.Write("フィルタ解放でエラー : {0}", ex);
                }

            }
        }
        this.vRender = null;
        this.aRender = null;
        this.vCodec = null;
        this.aCodec = null;
        this.splitter = null;
        l.Clear();
        l = null;

        // build and graph refer to the same FilterGraph object; Abort asks the builder to stop any
        // work in progress before both references are released and nulled.
        if (this.build != null)
        {
            build.Abort();
            Marshal.ReleaseComObject(this.build);
            this.build = null;
        }
        if (this.graph != null)
        {
            Marshal.ReleaseComObject(graph);
            graph = null;
        }
        this.splitterAudioOutPin = null;
        // Forces a full garbage collection after each teardown.
        GC.Collect();
    }
    /// <summary>
    /// 動画の状態を取得可能になるまで待つ
    /// </summary>
    /// <param name="state">指定ステートに移行</param>
    public void WaitState(PLAYSTATE state, int timeOut = 500)
    {
        //レンダリングがまだ行われていない場合GetStateの取得は非同期
        //にも拘らずデフォルトの500ms 硬直する。
        TimeCounter sc = new TimeCounter();
        sc.Start();
        // timeOut is in milliseconds: 100 becomes 0.1 s.
        double t = timeOut * 0.001;
        // Busy-waits on the UI thread without pumping messages; each GetState may itself take up
        // to 0.5 s, so the total wait can exceed timeOut.
        while (sc.ElapsedSec() < t)
        {
            if (this.GetState() == state)
            {
                break;
            }
        }
    }

    private void SetFullScreen(bool full)
    {
        // Called by FullWindow, with true when it is shown and false while it closes; full screen
        // always starts unzoomed and centered.
        if (full)
        {
            SetDrawTarget(fullWnd.PanelPlayer);

            multi = 1;
            centerX = centerY = 0.5;

            SetDrawPosition();
        }
        else
        {
            SetDrawTarget(normalScrnControl);

            // Restores the target, zoom and center that the FullScreen setter saved.
            multi = normalMulti;
            centerX = normalRateX;
            centerY = normalRateY;
            SetDrawPosition();
        }
        PLAYSTATE state = this.PlayState;
        // The target is shown only while the cached state is PAUSED or PLAYING.
        this.control.Visible = state == PLAYSTATE.PAUSED || state == PLAYSTATE.PLAYING;
    }

    #region 音量関連
    private void SetVolumePercenTage(double percent)
    {
        if (percent < 0 || percent > 100)
        {
            return;
        }

        // Percent to decibels: 50 gives 20*log10(0.5) = -6.02 dB, 100 gives 0 dB.
        double db = (percent <= 0) ? -100 : 20.0 * Math.Log10(percent / 100.0);
        this.audioVolume = db;
        SetVolumeDecibel(this.audioVolume);
    }

    private void SetVolumeDecibel(double db)
    {
        this.audioVolume = db;
        if (this.basicAudio != null)
        {

            // IBasicAudio takes hundredths of a decibel from -10000 (silent) to 0, so -6.02 dB
            // becomes -602; without audio the value is only stored for the next Play.
            this.basicAudio.put_Volume((int)(this.audioVolume * 100));
        }
    }

    private double GetVolumePercenTage()
    {
        double db = this.audioVolume;
        // Inverse of SetVolumePercenTage: -6.02 dB gives 50.
        return (db <= -100 ? 0.0 : 100 * Math.Pow(10, db / 20.0));
    }

    #endregion

    private void Timer_Tick(object sende, EventArgs e)
    {
        // The timer is halted while the handler runs, so a slow GetState or a graph rebuild cannot
        // start another tick; finally restarts it unless btimerStop is set.
        this.timer.Stop();
        try
        {
            PLAYSTATE st = this.GetState();
            // An index change is announced once, and only while the state is not UNLOAD, so
            // selecting an item that fails to load is not announced here.
            if (this.previous != this.currentIndex)
            {
                if (st != PLAYSTATE.UNLOAD)
                {
                    this.previous = this.currentIndex;

                    if (this.MediaChanged != null)
                    {
                        MediaChanged(this, new EventArgs());
                    }
                }
            }

            // StatusChanged fires on any change of the polled state, including changes made by
            // this class itself.
            if (st != previousState)
            {
                previousState = st;
                if (this.StatusChanged != null)
                {
                    StatusChanged(this, new EventArgs());
                }
            }
            // After Stop basicVideo is null, so a stopped item triggers neither end handling nor
            // seeking, and the anchor resets to 0.
            if (this.graph == null || this.mediaPosition == null ||
                this.basicVideo == null)
            {

                dLastTime = 0;
                return;
            }

            // MediaLength is 0 unless the cached state is PAUSED or PLAYING, which skips the rest.
            double total = this.MediaLength;
            if (total > 0)
            {
                double current = this.PlayPosition;
                double r;
                // r is the rate the graph runs at; while fast playback is emulated (speed 8 or
                // more) it is 0.25, below speed.
                this.mediaPosition.get_Rate(out r);
                // Seeks through PlayPosition stop SEEK_MARGIN short of the duration, so this
                // branch is entered once playback runs past that point.
                if (total <= current)
                {//終点（最後尾）に到着
                    // Last item of the list: stop, wrap to item 0 or replay, according to the
                    // repeat mode.
                    if (this.currentIndex == this.playList.Count - 1)
                    {//再生リスト内の最後
                        switch (this.repeat)
                        {
                            case REPEATMODE.ALL:                                
                                this.videoWindow.put_Visible(OABool.False);
                                Stop(-1);
                                break;
                            case REPEATMODE.ALL_REPEAT:                               
                                Play(0, 0);
                                break;
                            case REPEATMODE.ONE_REPEAT:                               
                                Play(this.currentIndex, 0);
                                break;
                            case REPEATMODE.ONE:
                                videoWindow.put_Visible(OABool.False);
                                Stop(-1);
                                break;
                            default:
                                break;
                        }

                    }
                    else
                    {

                        // Mid-list: ONE pauses at the end; while the item stays there each tick
                        // sees the end again, but Pause runs only when the cached state is
                        // PLAYING.
                        switch (repeat)
                        {
                            case REPEATMODE.ALL:                               
                                Next();
                                break;
                            case REPEATMODE.ALL_REPEAT:                                
                                Next();
                                break;
                            case REPEATMODE.ONE_REPEAT:                                
                                Play(this.currentIndex, 0);
                                break;
                            case REPEATMODE.ONE:
                                if (PlayState == PLAYSTATE.PLAYING)
                                {
                                    Pause();
                                }

                                break;
                            default:
                                break;
                        }

                    }
                }
                else if (speed > r)
                {
                    //高速再生中なら再生位置を進める
                    if (st == PLAYSTATE.PLAYING)
                    {
                        // Target from the anchor: dLastTime 30, speed 16 and 0.5 s elapsed give
                        // 38.
                        double sec = this.dLastTime + this.sw.ElapsedSec() * speed;

                        // Once an anchor sits at total - SEEK_MARGIN no more seeks happen, and the
                        // graph plays the rest at 0.25 up to the end.
                        if (dLastTime < total - SEEK_MARGIN)
                        {
                            if (sec < total - SEEK_MARGIN)
                            {   //到達時間の方が早ければ
                                //調整（増加）
                                if (current + SEEK_MINIMUM < sec)
                                {

                                    // Seeks only when at least SEEK_MINIMUM ahead: with a target
                                    // of 38, current 37.8 is left alone and 37.5 jumps; the setter
                                    // then re-anchors dLastTime and sw.
                                    this.PlayPosition = sec;
                                }

                            }
                            else
                            {
                                // A target past the end lands SEEK_MARGIN before it: with total 60
                                // the position becomes 59.95.
                                this.PlayPosition = total - SEEK_MARGIN;
                            }
                        }

                    }
                }
            }
        }
        finally
        {

            // Skipped after Dispose and while Play has the timer blocked; Play's finally restarts
            // the timer itself.
            if (!btimerStop)
            {
                this.timer.Start();
            }
        }
    }

    private void DshowNetPlayer_Resize(object sender, System.EventArgs e)
    {
        // SetDrawPosition sets this form's Size, so it re-enters here once; the second pass
        // computes the same size and raises no further event.
        this.SetDrawPosition();
    }

    /// <summary>
    /// Reverse lookup of rearList: the first mapping, in dictionary enumeration order, whose rear
    /// path equals the argument gives the list index of its front path; -1 if none matches or that
    /// front path is no longer listed.
    /// </summary>
    private int GetIndexFromRearFile(string rearFilePath_)
    {
        foreach (var item in this.rearList)
        {
            if (item.Value == rearFilePath_)
            {
                return this.playList.IndexOf(item.Key);
            }

        }
        return -1;
    }

    private bool Play(string path_, double sec_ = 0)
    {

        // Set by any failed creation or video link; true switches to the RenderFile path below.
        bool releaseSource = false;
        int hr;
        int index;
        // Finds the list index for the path; a path not in the list still plays and leaves
        // currentIndex unchanged.
        if (this.playerScreen == PLAYER_SCREEN.FRONT)
        {
            index = playList.IndexOf(path_);
        }
        else
        {
            index = this.rearList.ContainsValue(path_) ? GetIndexFromRearFile(path_) : playList.IndexOf(path_);
        }

        if (!string.IsNullOrEmpty(path_))
        {
            if (index >= 0)
            {
                this.currentIndex = index;
            }
            try
            {
                // Every load starts from an empty state; a failure in the build ends with
                // FreeResource in the catch, so no partial graph remains.
                FreeResource();

                this.frameRate = ImageProcess.GetFpsFromFfmpeg(path_);

                // One FilterGraph object serves as graph, control, position, event and builder
                // interface.
                this.graph = (IFilterGraph)new FilterGraph();

                this.mediaControl = (IMediaControl)this.graph;

                this.mediaPosition = (IMediaPosition)this.graph;

                this.mediaEvent = (IMediaEventEx)this.mediaControl;


                this.build = (IGraphBuilder)this.graph;

                MainForm.Log.Write("グラフ 生成完了");

                #region フィルタグラフアセンブル用コード

                //グラフ上にフィルタを個別の実体で構築
                DshowUtil.CreateAndAddFilter(graph, this.dshow_filter_guid, LAV_SPLITTER, out this.splitter);
                // Each filter is found by friendly name; a missing one leaves its field null,
                // which is checked just below for the splitter and both decoders.
                DshowUtil.CreateAndAddFilter(graph, this.dshow_filter_guid, LAV_VIDEO, out this.vCodec);
                DshowUtil.CreateAndAddFilter(graph, this.dshow_filter_guid, LAV_AUDIO, out this.aCodec);
                DshowUtil.CreateAndAddFilter(graph, this.dshow_filter_guid, V_RENDERER, out this.vRender);

                // The hand-built chain needs the splitter and both decoders; otherwise RenderFile
                // chooses the filters.
                if (this.splitter != null && this.vCodec != null && this.aCodec != null)
                {
                    MainForm.Log.Write("LAV Splitter/Video/Audioのの登録を確認");

                    //グラフ上にフィルタを個別の実体で構築
                    hr = DshowUtil.CreateAndAddFilter(graph, this.dshow_filter_guid, SOURCE, out this.source);
                    // A source that cannot be created marks the fallback; the file is loaded into
                    // it only if it exists.
                    if (hr != 0)
                    {
                        releaseSource = true;
                    }
                    if (source != null)
                    {
                        ((IFileSourceFilter)this.source).Load(path_, null);
                    }
                    // vRenderMode selects the renderer; unknown values behave like 0 (VMR9).
                    switch (this.vRenderMode)
                    {
                        // The renderer picked by vRenderMode is created directly and replaces
                        // vRender; it is added to the graph just below.
                        case 0:
                            MainForm.Log.Write("Video Renderer VMR9");
                            vRender = new VideoMixingRenderer9() as IBaseFilter;
                            break;

                        case 1:
                            MainForm.Log.Write("Video Renderer (直接指定)");
                            vRender = DshowUtil.CreateFilter(this.dshow_filter_guid, V_RENDERER);
                            break;
                        case 2:
                            MainForm.Log.Write("Video Renderer Default");
                            vRender = new VideoRendererDefault() as IBaseFilter;
                            break;
                        case 3:
                            MainForm.Log.Write("Video Renderer Legacy");
                            vRender = new VideoRenderer() as IBaseFilter;
                            break;
                        case 4:
                            MainForm.Log.Write("Video Renderer VMR7");
                            vRender = new VideoMixingRenderer() as IBaseFilter;
                            break;
                        default:
                            MainForm.Log.Write("Video Renderer VMR9");
                            vRender = new VideoMixingRenderer9() as IBaseFilter;
                            break;
                    }
                    // A renderer that cannot be created is only logged; the vCodec -> vRender link
                    // then fails and triggers the fallback.
                    if (vRender != null)
                    {
                        hr = this.graph.AddFilter(this.vRender, null);
                        MainForm.Log.Write("Play :  [{0}] グラフ登録 : {1:X8}", V_RENDERER, hr);
                        MainForm.Log.Write("Play :  ビデオレンダラ 生成完了");
                    }
                    else
                    {
                        MainForm.Log.Write("ビデオレンダラ生成失敗");
                    }

                    try
                    {
                        // The audio renderer is optional: if it cannot be created aRender stays
                        // null and the item plays without audio in this graph.
                        this.aRender = (IBaseFilter)new DSoundRender();

                        hr = this.graph.AddFilter(aRender, A_RENDERER);
                        MainForm.Log.Write("{0} グラフ登録 : {1:X8}", A_RENDERER, hr);
                        MainForm.Log.Write("ビデオレンダラ/オーディオレンダラ 生成完了");
                    }
                    catch (Exception ex)
                    {
                        MainForm.Log.Write("オーディオレンダラ生成失敗 : {0}", ex.ToString());
                        aRender = null;
                    }



                    // ファイルソースを読み込む

                    MainForm.Log.Write("source -> splitter 接続");
                    // Each link joins the first free output pin to the first free input pin (see
                    // DshowUtil.ConnectFilter); any nonzero result, even a success code, selects
                    // the fallback.
                    hr = DshowUtil.ConnectFilter(build, this.source, this.splitter);
                    if (hr != 0)
                    {
                        releaseSource = true;
                    }

                    //スプリッタから具体的なストリームの中身（映像・音声など）のへのピンを分ける

                    //映像デコーダの登録
                    MainForm.Log.Write("splitter -> vCodec 接続");
                    hr = DshowUtil.ConnectFilter(build, this.splitter, this.vCodec);
                    if (hr != 0)
                    {
                        releaseSource = true;
                    }

                    MainForm.Log.Write("反転処理なし");
                    MainForm.Log.Write("vCodec -> vRender 接続");
                    hr = DshowUtil.ConnectFilter(build, this.vCodec, this.vRender);
                    if (hr != 0)
                    {
                        releaseSource = true;
                    }

                    // Casts of the renderer, so the video window and sizes belong to vRender.
                    this.videoWindow = (IVideoWindow)this.vRender;
                    this.basicVideo = (IBasicVideo)this.vRender;

                    // Audio is wired only when the video chain succeeded, and its link results
                    // never trigger the fallback.
                    if (!releaseSource)
                    {
                        // Only an unconnected audio output on the splitter counts; without one the
                        // item plays silent in this graph.
                        this.splitterAudioOutPin = DshowUtil.GetVideoAudioPin(this.splitter, MediaType.Audio, PinDirection.Output);
                        if (this.splitterAudioOutPin != null && this.aRender != null)
                        {
                            MainForm.Log.Write("splitter -> aCodec 接続");
                            // splitter -> aCodec -> aRender use the first free pins; ConnectPins
                            // logs their results, and they are not checked here.
                            hr = DshowUtil.ConnectFilter(build, this.splitter, this.aCodec);

                            MainForm.Log.Write("aCodec -> aRenderer 接続");
                            hr = DshowUtil.ConnectFilter(build, this.aCodec, this.aRender);
                            this.basicAudio = (IBasicAudio)this.aRender;
                        }
                        else
                        {
                            MainForm.Log.Write("音声なしのため splitter -> aCodec 接続をスキップ");
                            this.basicAudio = null;
                        }
                        MainForm.Log.Write("接続完了");
                    }
                }
                else
                {
                    MainForm.Log.Write("LAV Splitter/Video/Audioが見つからないため、DirectShowの規定の動作に任せる");
                    releaseSource = true;
                }


                #endregion

                //フィルタ構成でエラーが発生した場合
                if (releaseSource)
                {
                    // Discards the partial graph and builds a new one with RenderFile on the same
                    // path.
                    FreeResource();
                    this.graph = (IFilterGraph)new FilterGraph();
                    this.build = (IGraphBuilder)this.graph;
                    // 直接ファイルをレンダリングする
                    MainForm.Log.Write("RenderFileで再生");
                    // Fallback: the default graph builder picks the filters, and the control
                    // interfaces come from the same graph object. A partial render (e.g. audio not
                    // rendered) still plays. On failure both MediaChanged and MediaErrorOccured fire
                    // and false is returned; finally still runs.
                    if (this.build.RenderFile(path_, path_) >= DsHlp.S_OK)
                    {
                        this.mediaControl = (IMediaControl)this.graph;
                        this.mediaEvent = (IMediaEventEx)this.mediaControl;
                        this.mediaPosition = (IMediaPosition)this.graph;
                        this.videoWindow = (IVideoWindow)this.build;
                        this.basicVideo = (IBasicVideo)this.build;
                        this.basicAudio = (IBasicAudio)this.build;
                    }
                    else
                    {
                        MainForm.Log.Write("RenderFile構築失敗: {0}", path_);
                        if (this.MediaChanged != null)
                        {
                            MediaChanged(this, new EventArgs());
                        }
                        if (MediaErrorOccured != null)
                        {
                            MediaErrorOccured(this, new EventArgs());
                        }
                        this.FreeResource();

                        return false;
                    }
                }


                // Hides the host control until the new video has been placed.
                this.control.Visible = false;

                // Blocks Timer_Tick during the build; the finally below re-enables it on every
                // exit from the try.
                this.btimerStop = true;
                this.timer.Stop();

                if (videoWindow != null)
                {

                    // The renderer's window is hidden and minimized until SetDrawTarget makes it a
                    // child of control.
                    videoWindow.put_Visible(OABool.False);
                    videoWindow.put_WindowState(DirectShowLib.WindowState.ForceMinimize);
                    videoWindow.put_WindowState(DirectShowLib.WindowState.ShowMinNoActive);
                }

                // Graph events are posted to this form as WM_GRAPHNOTIFY, which WndProc drops.
                this.mediaEvent.SetNotifyWindow(this.Handle, (int)WM.WM_GRAPHNOTIFY, IntPtr.Zero);

                if (basicAudio != null)
                {
                    // Silent (-10000) during preroll; the stored volume is applied after Run.
                    this.basicAudio.put_Volume(-10000);
                }


                MainForm.Log.Write("レンダリング開始");

                // Run then Pause prerolls the graph. WaitState, up to 3 s, also refreshes nowState
                // to PAUSED, which VideoSize needs before SetDrawPosition can place anything.
                this.mediaControl.Run();
                this.mediaControl.Pause();
                MainForm.Log.Write("再生状態待ち");
                WaitState(PLAYSTATE.PAUSED, VIDEO_LOAD_TIMEOUT);


                SetDrawTarget(control);
                MainForm.Log.Write("再生状態開始");


                SetDrawPosition();
                MainForm.Log.Write("SetDrawPosition 完了");

                // Listeners see the new item while it is still paused at the start, before it
                // runs.
                if (this.MediaChanged != null)
                {
                    this.MediaChanged(this, new EventArgs());
                }
                // The anchor is set at the start offset before Run, so emulated fast playback
                // counts from sec_.
                this.sw.Start();
                this.dLastTime = sec_;
                this.mediaControl.Run();

                if (sec_ > 0.0F)
                {
                    // Seeks after Run directly to sec_, bypassing the PlayPosition clamp.
                    this.mediaPosition.put_CurrentPosition(sec_);
                }

                //10000で100%
                SetVolumeDecibel(this.audioVolume);

                MainForm.Log.Write("音量/再生速度 設定");

                // Set without querying the graph, so PlayState, MediaLength and VideoSize work as
                // soon as this returns.
                this.nowState = PLAYSTATE.PLAYING;
                // Reapplies the requested speed to the new graph, including the 0.25 rate for
                // emulated speeds.
                this.Rate = this.speed;

                this.control.Visible = true;

                MainForm.Log.Write("再生シーケンス 完了: {0}", System.IO.Path.GetFileName(path_));

                return true;
            }
            catch (Exception ex)
            {
                // Any exception unloads the graph and raises MediaErrorOccured, then MediaChanged.
                MainForm.Log.Write(string.Format("レンダリングエラー: {0}", ex));
                if (MediaErrorOccured != null)
                {
                    MediaErrorOccured(this, new EventArgs());
                }
                this.FreeResource();

                if (this.MediaChanged != null)
                {
                    MediaChanged(this, new EventArgs());
                }
                return false;
            }
            finally
            {
                // Runs on every exit from the try, the failure returns included: StatusChanged
                // fires, the timer restarts and layout is tried, which returns early without a
                // graph.
                if (this.StatusChanged != null)
                {
                    this.StatusChanged(this, new EventArgs());
                }
                this.btimerStop = false;
                this.timer.Start();
                this.SetDrawPosition();

            }

        }

        // Empty path: stop and unload whatever is loaded, announce the change and return false.
        if (this.graph != null)
        {
            this.Stop();
        }


        this.FreeResource();
        if (this.MediaChanged != null)
        {
            MediaChanged(this, new EventArgs());
        }

        return false;
    }



    #endregion

    #region プロパティ

    /// <summary>
    /// 再生中のファイル
    /// </summary>
    public string FilePath
    {
        get
        {
            // Front path of the selected item even in REAR mode, or empty when the index is out of
            // range.
            if (playList.Count == 0 || this.currentIndex < 0 || this.currentIndex > this.playList.Count - 1)
            {
                return string.Empty;
            }
            return this.playList[this.currentIndex];
        }
    }

    public string RearFilePath
    {
        get
        {
            if (playList.Count == 0 || this.currentIndex < 0 || this.currentIndex > this.playList.Count - 1)
            {
                return string.Empty;
            }
            // Empty when the selected item has no rear mapping.
            if (rearList.ContainsKey(this.FilePath))
            {
                return rearList[this.FilePath];
            }
            return string.Empty;
        }
    }
    public PLAYSTATE PlayState
    {
        get
        {
            // UNLOAD whenever there is no graph; otherwise the value cached by the last GetState
            // or Play, which can lag the graph until the next tick.
            if (this.graph == null || this.mediaControl == null)
            {
                return PLAYSTATE.UNLOAD;
            }
            else
            {
                return this.nowState;
            }
        }
    }

    public bool FullScreen
    {
        get
        {
            return fullScreen;
        }
        set
        {
            // The flag is set before the window opens, so layout during FullWindow's Shown event
            // sizes for the screen.
            fullScreen = value;
            if (fullScreen)
            {
                // Saves the windowed target, zoom and center for SetFullScreen(false).
                normalScrnControl = control;
                normalMulti = multi;
                normalRateX = centerX;
                normalRateY = centerY;

                if (fullWnd == null || fullWnd.IsDisposed)
                {
                    fullWnd = new FullWindow(this);
                }
                fullWnd.Visible = false;
                // ShowDialog is modal: this setter returns only after the window closes, and its
                // closing handler sets FullScreen back to false.
                fullWnd.ShowDialog();
            }
            else
            {
                fullWnd.Visible = false;
            }
        }
    }

    public bool Reversed
    {
        get
        {
            return reversed;
        }
        set
        {
            // A change reloads the current item at its position so the new mirroring applies; a
            // paused item is paused again, and a stopped or unloaded one only stores the flag.
            if (this.reversed != value)
            {
                this.reversed = value;
                switch (this.PlayState)
                {
                    case PLAYSTATE.STOPPED:
                    case PLAYSTATE.UNLOAD:

                        break;
                    case PLAYSTATE.PLAYING:
                        // Arguments are read before Play runs, so the old graph's index and
                        // position are passed.
                        this.Play(this.CurrentIndex, this.PlayPosition);
                        break;
                    case PLAYSTATE.PAUSED:
                        this.Play(this.CurrentIndex, this.PlayPosition);
                        this.Pause();
                        break;
                    default:
                        break;
                }



            }
        }
    }


    /// <summary>
    /// 描画画面（通常、リアのどちらを優先的に描画するか）
    /// </summary>
    public PLAYER_SCREEN PlayerScreen
    {
        get
        {
            return this.playerScreen;
        }
        set
        {
            // Play(int) reads playerScreen to choose the rear or front path, so the new value must
            // be in place before the reload below.
            this.playerScreen = value;      //こっちが先。次のif文を見ればわかる
            // Items without a rear path keep playing as they are.
            if (string.IsNullOrEmpty(this.RearFilePath))
            {
                return;
            }

            switch (this.nowState)
            {
                case PLAYSTATE.PAUSED:
                    // Paused: reload at the same time, pause again, then seek back to s1, because
                    // the reloaded graph was running until Pause.
                    double s1 = this.PlayPosition;
                    Play(this.currentIndex, s1);
                    Pause();
                    PlayPosition = s1;

                    //再生されるのを防ぐため一時停止
                    break;

                case PLAYSTATE.PLAYING:
                    double s2 = this.PlayPosition;
                    Play(this.currentIndex, s2);
                    //再生済みのハンドルから位置取得を飛ばして、再生開始状態で指定ファイルを再生
                    break;
            }

        }
    }







    /// <summary>
    /// 繰り返しモード
    /// </summary>
    public REPEATMODE Repeat
    {
        get
        {
            return this.repeat;
        }
        set
        {
            this.repeat = value;
        }
    }

    /// <summary>
    /// ビデオ描画メソッド
    /// </summary>
    public int VRenderMode
    {
        get
        {
            return this.vRenderMode;
        }
        set
        {
            // Stops playback first; the new renderer is used when Play next builds a graph.
            this.Stop();
            this.vRenderMode = value;
        }
    }

    #endregion

}
}
