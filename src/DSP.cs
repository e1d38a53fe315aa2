/*
 * Second player backend with the same surface as DSNP, built on the QuartzTypeLib COM interop
 * instead of DirectShowLib. Play(string, double) lets FilgraphManager.RenderFile assemble the
 * whole graph, takes every control interface from that one object, prerolls it paused, places the
 * video and then runs it. A 30 ms timer polls GetState, raises MediaChanged and StatusChanged,
 * applies the repeat mode at the end of an item and, above speed 4, seeks forward itself from the
 * dLastTime and sw anchor. A private FullWindow hosts full-screen drawing, and a private
 * TimeCounter measures elapsed time for the timer logic and for WaitState.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuartzTypeLib;
using System.Runtime.InteropServices;

using System.Xml.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Schema;
using System.Drawing;




#region 2020/04/22 to use QuartzTypeLib 

public partial class DSP
{
    /// <summary>
    /// コントロール
    /// </summary>
    public class QTLP : Form
    {
        #region enum

        /// <summary>
        /// Window style bits; WS_CHILD is what SetDrawTarget gives the video window.
        /// </summary>
        public enum WindowStyle
        {
            WS_HSCROLL = 0x00100000,
            WS_VSCROLL = 0x00200000,
            WS_DLGFRAME = 0x00400000,
            WS_BORDER = 0x00800000,
            WS_CAPTION = 0x00C00000,
            WS_CHILD = 0x40000000,
        }

        /// <summary>
        /// WM_LBUTTONDBLCLK reaches WndProc through the video window's message drain; the
        /// WM_APP-based ids are sent by this class to its own handle and dropped in WndProc.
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

        public enum PLAYER_SCREEN
        {
            FRONT = 0,
            REAR = 1,
        }

        /// <summary>
        /// Values 0 to 2 are the state numbers IMediaControl.GetState returns, cast straight to
        /// this enum in GetState; UNLOAD means no graph.
        /// </summary>
        public enum PLAYSTATE
        {
            STOPPED = 0,
            PAUSED = 1,
            PLAYING = 2,
            UNLOAD = 3,
        }

        /// <summary>
        /// Read by Timer_Tick when an item reaches its end, with the same meaning as in DSNP.
        /// </summary>
        public enum REPEATMODE
        {
            ALL = 0,
            ALL_REPEAT = 1,
            ONE = 2,
            ONE_REPEAT = 3,
        }






        #endregion

        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        private static extern int SendMessage(int hwnd, int msg, int wParam, int lParam);


        #region method
        /// <summary>
        /// 再生、一時停止の切り替え
        /// </summary>
        /// <returns></returns>
        public bool Pause()
        {
            // Toggles between running and paused without waiting for the graph or raising
            // StatusChanged; the next tick reports the change.
            if (this.filterGraphManager == null)
            {
                return false;
            }
            switch (this.PlayState)
            {
                case PLAYSTATE.PAUSED:
                    this.filterGraphManager.Run();
                    break;
                case PLAYSTATE.PLAYING:
                    this.filterGraphManager.Pause();
                    break;
            }
            // Re-anchors the fast-playback clock so paused time is not counted toward the target.
            this.dLastTime = PlayPosition;
            sw.Start();
            return true;
        }
        /// <summary>
        /// 選択して再生
        /// </summary>
        /// <param name="idx_"></param>
        public bool Play(int index, double pos = 0)
        {
            // An out-of-range index returns false and leaves the current graph untouched.
            if (index < 0 || index > this.playList.Count - 1)
            {
                return false;
            }
            this.currentIndex = index;

            string path = playList[index];
            string p;
            if(this.playerScreen == PLAYER_SCREEN.FRONT)
            {
                p = path;
            }
            else
            {
                // In REAR mode an item without a mapping plays its front path.
                p = this.rearList.ContainsKey(path) ? this.rearList[path] : path;
            }

            
            return Play(p, pos);
        }
        /// <summary>
        /// 停止
        /// </summary>
        public bool Stop()
        {
            // Needs a loaded graph; otherwise nothing happens and false is returned.
            if (this.filterGraphManager == null || this.mediaPosition == null)
            {
                return false;
            }
            this.filterGraphManager.Stop();

            this.PlayPosition = 0;

            if (this.videoWindow != null)
            {
                this.videoWindow.Visible = 0;
            }

            // Without these interfaces Timer_Tick, Fwd, Bwd and SetDrawPosition return early until
            // Play builds a new graph.
            this.basicAudio = null;
            this.basicVideo = null;
            
            // Sent synchronously to this form, where WndProc consumes it.
            SendMessage((int)this.Handle, (int)WM.WM_MEDIASTOP, 9999, LPARAM_USER_STOP);

            return true;
        }

        /// <summary>
        /// 1フレーム進め
        /// </summary>
        public bool Fwd()
        {
            if (this.mediaPosition == null)
            {
                return false;
            }

            if (this.mediaControl == null || this.basicVideo == null)
            {
                return false;
            }

            // A playing item is paused before stepping; stopped or unloaded ones refuse.
            switch (this.PlayState)
            {
                case PLAYSTATE.UNLOAD:
                case PLAYSTATE.STOPPED:
                    return false;
                case PLAYSTATE.PLAYING:
                    this.Pause();
                    break;
                default:
                    break;
            }

            double s = this.PlayPosition;
            // AvgTimePerFrame is seconds per frame, so at 25 fps each step adds 0.04 s; the setter
            // clamps to the valid range.
            this.PlayPosition = s + this.basicVideo.AvgTimePerFrame * 1;           

            return true;
        }
        /// <summary>
        /// 1フレーム戻る
        /// </summary>
        public bool Bwd()
        {
            if (this.mediaPosition == null)
            {
                return false;
            }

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
                    this.Pause();
                    break;
                default:
                    break;
            }
            double s = this.PlayPosition;
            // A result below 0 is clamped to 0 by the setter.
            this.PlayPosition = s - this.basicVideo.AvgTimePerFrame * 1;
            return true;
        }

        /// <summary>
        /// 次へ
        /// </summary>
        public bool Next()
        {
            // Needs a loaded graph. Empty entries are skipped; at the last item the loop does not
            // run and the current item is replayed from 0.
            if (this.mediaPosition == null)
            {
                return false;
            }

            while (this.currentIndex < this.playList.Count - 1)
            {
                this.currentIndex++;
                if (!string.IsNullOrEmpty(this.playList[this.currentIndex]))
                {
                    break;
                }
            }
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

            // Within the first second go to the previous item, later restart the current one from
            // 0.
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
            // clear stops playback, empties both lists and releases the graph first.
            if (clear)
            {
                ClearPlayList();
            }

            // Rear paths are keyed by the front path. Adding one for a front path that is already
            // mapped replaces its rear path.
            this.playList.Add(filePath);
            if (!string.IsNullOrEmpty(rearPath))
            {
                this.rearList[filePath] = rearPath;
            }
        }

        public void AddPlaylist(List<string> filePath, Dictionary<string, string> rearPaths = null, bool clear = false)
        {
            if (clear)
            {
                ClearPlayList();
            }

            this.playList.AddRange(filePath);
            if (rearPaths != null)
            {
                // The caller's dictionary becomes rearList itself, replacing all earlier mappings;
                // later changes to it, and ClearPlayList's Clear, act on the caller's object.
                this.rearList = rearPaths;
            }

        }


        /// <summary>
        /// プレイリストをクリア
        /// </summary>
        public void ClearPlayList()
        {
            this.Stop();

            this.playList.Clear();
            this.rearList.Clear();
            // The selection is reset to 0; FilePath returns empty until items are added.
            this.currentIndex = 0;
            this.FreeResource();
            // Both ids go to this form's own WndProc, which drops them.
            SendMessage((int)this.Handle, (int)WM.WM_MEDIACHANGE, 9999, 0);
            SendMessage((int)this.Handle, (int)WM.WM_STATUSCHANGE, 9999, 0);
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
        #endregion

        #region メンバー変数
        private const int LPARAM_LIST_LAST = 0;     //再生リスト：最終を再生中に再生終了
        private const int LPARAM_FILE_LAST = 1;     //再生リスト：次の項目あるが最終ではない
        private const int LPARAM_USER_STOP = 2;     //ユーザーによる停止

        private const int EC_COMPLETE = 1;
        private const int EC_USERABORT = 2;

        private const int WS_CHILD = 0x40000000;
        private const int WS_CLIP_CHILDREN = 0x02000000;

        /// <summary>
        /// Every interface below is a cast of the one FilgraphManager created in Play; FreeResource
        /// nulls them together.
        /// </summary>
        private QuartzTypeLib.FilgraphManager filterGraphManager;
        private QuartzTypeLib.IBasicVideo basicVideo;
        private QuartzTypeLib.IBasicAudio basicAudio;
        private QuartzTypeLib.IMediaPosition mediaPosition;
        private QuartzTypeLib.IMediaEventEx mediaEvent;
        private QuartzTypeLib.IMediaControl mediaControl;
        private QuartzTypeLib.IVideoWindow videoWindow;
        /// <summary>
        /// Created in the constructor and recreated by FullScreen if disposed; it registers an
        /// application message filter that Dispose removes.
        /// </summary>
        private FullWindow fullWnd = null;

        private List<string> playList;
        private Dictionary<string, string> rearList;
        /// <summary>
        /// Starts at 0 while previous starts at -1, so Timer_Tick announces the first loaded item
        /// through MediaChanged.
        /// </summary>
        private int currentIndex;
        private Control control = null;
        private Control normalScrnControl = null;
        private double normalRateX = 0.5;
        private double normalRateY = 0.5;
        private int normalMulti = 1;

        /// <summary>
        /// Requested speed, which may be above what the graph accepted; see Rate.
        /// </summary>
        private double speed = 1;  //再生スピード
        /// <summary>
        /// Volume in decibels, kept across graphs and applied at each load.
        /// </summary>
        private double audioVolume = -6.0;   //再生ボリューム
        /// <summary>
        /// Polling timer on the UI thread, driving Timer_Tick every TIMER_INTERVAL ms.
        /// </summary>
        private Timer timer = new Timer();

        //定数
        private const double SEEK_MARGIN = 0.05;
        /// <summary>
        /// Seeks through PlayPosition stop SEEK_MARGIN before the duration; emulated seeks need to
        /// move at least SEEK_MINIMUM seconds ahead.
        /// </summary>
        private const double SEEK_MINIMUM = 0.35;

        //描画オフセット調整用
        private const int VIDEO_LOAD_TIMEOUT = 5000;
        //レンダリング処理用
        private const int STATE_LOAD_TIMEOUT = 500;
        /// <summary>
        /// Timer period in milliseconds; TimeCounter reports the matching 0.03 s when it cannot
        /// measure.
        /// </summary>
        private const int TIMER_INTERVAL = 30;//プロセスキャンセルがイベントハンドラ
        /// <summary>
        /// Index last announced through MediaChanged, compared with currentIndex on every tick.
        /// </summary>
        private int previous = -1;
        private double centerX = 0.5;
        private double centerY = 0.5;
        private int multi = 1;
        private bool fullScreen = false;

        /// <summary>
        /// sw and dLastTime anchor emulated fast playback: the expected position is dLastTime plus
        /// elapsed seconds times speed.
        /// </summary>
        private TimeCounter sw = new TimeCounter();
        private double dLastTime = 0;
        /// <summary>
        /// Keeps Timer_Tick's finally from restarting the timer while Play builds a graph, and
        /// after Dispose.
        /// </summary>
        private bool btimerStop = false;

        private PLAYER_SCREEN playerScreen = PLAYER_SCREEN.FRONT;

        //nowState & previousState 状態。既定（停止中）、再生中、一時停止中の３つ想定
        PLAYSTATE previousState = PLAYSTATE.UNLOAD;
        PLAYSTATE nowState = PLAYSTATE.UNLOAD;

        /// <summary>
        /// Backing field of Repeat, read by Timer_Tick at the end of an item.
        /// </summary>
        private REPEATMODE repleat = REPEATMODE.ALL;
        #endregion

        #region event handler

        /// <summary>
        /// 動画の長さが変更
        /// </summary>
        public event EventHandler MediaChanged;

        /// <summary>
        /// 動画の状態が変更
        /// </summary>
        public event EventHandler StatusChanged;

        /// <summary>
        /// 動画の再生ができない
        /// </summary>
        public event EventHandler MediaErrorOccured;

        /// <summary>
        /// Raised from WndProc for double-clicks forwarded by the video window.
        /// </summary>
        public event EventHandler MouseDoubleClicked;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cnt_"></param>
        public QTLP(Control cnt_)
        {
            // Designer setup runs first; the lines below override border, parent and size.
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.None;
            this.TopLevel = false;
            this.BringToFront();
            this.BackColor = Color.Black;

            cnt_.Controls.Add(this);


            this.playList = new List<string>();

            this.rearList = new Dictionary<string, string>();


            //プロセスキャンセル処理（ムービーの終点に到達した時の処理）などを実行するハンドラの作成
            this.timer.Interval = TIMER_INTERVAL;
            // The tick handler runs on the UI thread, so it cannot fire before this constructor
            // has set the fields below.
            this.timer.Tick += new EventHandler(this.Timer_Tick);
            this.btimerStop = false;
            this.timer.Start();

            // FullWindow registers an application-wide message filter in its own constructor.
            this.fullWnd = new FullWindow(this);
            this.control = cnt_;
            this.Dock = DockStyle.None;
            this.Anchor = AnchorStyles.None;
            this.Location = new Point(0, 0);
            this.Size = control.Size;
            speed = 1.0;
            this.audioVolume = -6.0;
            // SetDrawPosition changes this form's Size, so the handler re-enters once and then
            // finds the same size.
            this.SizeChanged += new EventHandler(this.DSPlayer_Resize);
            this.Visible = true;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The timer is stopped and the graph released on every disposal (by DSP, by the
            // parent control, or from the finalizer); a running timer keeps the form from ever
            // being finalized.
            this.btimerStop = true;
            this.timer.Stop();
            timer.Dispose();
            // The graph is stopped and released before base.Dispose destroys the form.
            this.FreeResource();
            this.playList.Clear();
            Application.RemoveMessageFilter(this.fullWnd);
            base.Dispose(disposing);
        }

        #region Windows Form デザイナで生成されたコード

        /// <summary>
        /// Designer-style setup: a borderless form named DshowNetPlayer with a default client size.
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

        #region プロパティ

        /// <summary>
        /// サンプルの長さ
        /// </summary>
        public double MediaLength
        {
            get
            {
                // Duration in seconds whenever a graph is loaded, regardless of the play state.
                if (mediaPosition != null)
                {
                    return this.mediaPosition.Duration;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// サンプルの再生位置
        /// </summary>
        public double PlayPosition
        {
            get
            {
                if (mediaPosition != null)
                {
                    return this.mediaPosition.CurrentPosition;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (mediaPosition != null)
                {
                    // Clamps to [0, duration - SEEK_MARGIN]: with 90 s of media, 95 becomes 89.95
                    // and -1 becomes 0.
                    double pos = Math.Max(0, Math.Min(this.MediaLength - SEEK_MARGIN, value));
                    this.mediaPosition.CurrentPosition = pos;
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
                // Frames per second from seconds per frame: 0.04 gives 25; 0 without a video
                // interface.
                return this.basicVideo == null ? 0 : 1.0 / this.basicVideo.AvgTimePerFrame;
            }
        }

        /// <summary>
        /// 再生速度
        /// </summary>
        public double Rate
        {
            set
            {
                // The requested value is stored first, so Play can reapply it on the next load.
                this.speed = value;
                if (this.mediaPosition != null)
                {
                    // If the graph rejects the rate it is retried once at 1; a rejected rate of 1
                    // or less ends the setter with speed still holding that value.
                    while (true)
                    {
                        try
                        {
                            this.mediaPosition.Rate = this.speed;
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                            if (this.speed <= 1)
                            {
                                return;
                            }
                            this.speed = 1;
                            continue;
                        }
                        break;

                    }
                }
                // After the fallback to 1, speed is set back to the requested value and the clock
                // re-anchored, so Timer_Tick's seeking above speed 4 supplies the rest: a rejected
                // 16 runs the graph at 1 while ticks advance 16 s per elapsed second.
                if (this.speed < value)
                {   //再生速度を変更する場合戻す時は削除、少し進めちゃだめ
                    this.speed = value;
                    this.dLastTime = this.PlayPosition;
                    sw.Start();
                }
            }
            get
            {
                return this.speed;
            }
        }

        /// <summary>
        /// 音量
        /// </summary>
        public double Volume
        {
            get
            {
                // Percent computed from the stored decibels, as in DSNP.
                return GetVolumePercenTage();
            }
            set
            {
                SetVolumePercenTage(value);
            }
        }

        /// <summary>
        /// 再生リスト
        /// </summary>
        public List<string> PlayList
        {
            get
            {
                return this.playList;
            }
            set
            {
                // Replaces the list object itself; currentIndex and rearList are not adjusted.
                this.playList = value;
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
                // Not range-checked here; Play(int) and FilePath check it when it is used.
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
                // Must be at least 1, because SetDrawPosition divides the video size by it.
                multi = value;
            }
        }


        /// <summary>
        /// 再生中のファイル
        /// </summary>
        public string FilePath
        {
            get
            {
                // Front path of the selected item even in REAR mode, or empty when the index is
                // out of range.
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
                if(rearList.ContainsKey(this.FilePath))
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
                // UNLOAD without a graph; otherwise the state cached by the last GetState or Play.
                if (this.filterGraphManager == null || this.mediaControl == null)
                {
                    return PLAYSTATE.UNLOAD;
                }
                else
                {

                    return this.nowState;
                }
            }
        }
        /// <summary>
        /// QuartzTypeLib event interface of the current graph, null when nothing is loaded.
        /// </summary>
        public IMediaEventEx MediaEvent
        {
            get
            {
                return this.mediaEvent;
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

                // The flag is set before the window opens, so layout during FullWindow's Shown
                // event targets the screen.
                fullScreen = value;
                if (fullScreen)
                {
                    normalScrnControl = control;
                    normalMulti = multi;
                    normalRateX = centerX;
                    normalRateY = centerY;

                    if (fullWnd == null || fullWnd.IsDisposed)
                    {
                        fullWnd = new FullWindow(this);
                    }
                    fullWnd.Visible = false;
                    // ShowDialog is modal: the setter returns only after FullWindow closes, and by
                    // then its closing handler has set FullScreen back to false.
                    fullWnd.ShowDialog();
                }
                else
                {
                    fullWnd.Visible = false;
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
                this.playerScreen = value;      //こっちが先。次のif文を見ればわかる
                // Reloads the current item at the same position with the path for the new side,
                // pausing again when it was paused; no rear mapping is required, so an item
                // without one reloads its front path.
                switch (this.PlayState)
                {
                    case PLAYSTATE.PAUSED:
                        double s1 = this.PlayPosition;
                        this.Play(this.currentIndex, s1);
                        this.Pause();
                        break;

                    case PLAYSTATE.PLAYING:
                        double s2 = this.PlayPosition;
                        this.Play(this.currentIndex, s2);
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
                return this.repleat;
            }
            set
            {
                this.repleat = value;
            }
        }
        #endregion

        #region メソッド        

        /// <summary>
        /// 現在の再生状態を取得する
        /// </summary>
        public PLAYSTATE GetState()
        {
            if (filterGraphManager == null || mediaControl == null)
            {
                nowState = PLAYSTATE.UNLOAD;
            }
            else
            {
                try
                {
                    int state;

                    // Waits up to STATE_LOAD_TIMEOUT (500 ms); the returned number is cast
                    // straight to PLAYSTATE, and any exception counts as UNLOAD.
                    this.filterGraphManager.GetState(STATE_LOAD_TIMEOUT, out state);
                    nowState = (PLAYSTATE)state;
                }
                catch
                {
                    nowState = PLAYSTATE.UNLOAD;
                }
            }

            // The result refreshes nowState, which PlayState and VideoSize read.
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
                // Owner and MessageDrain take window handles as int; the video window becomes a
                // child of ctrl and sends its mouse messages to this form.
                this.videoWindow.Owner = (int)ctrl.Handle;
                this.videoWindow.WindowStyle = (int)WindowStyle.WS_CHILD;
                this.videoWindow.MessageDrain = (int)this.Handle;
                // 0 is OA false: the video window does not take the foreground.
                videoWindow.SetWindowForeground(0);

            }
            catch (Exception ex)
            {
                // Failures are only written to the console; control has already been replaced by
                // ctrl.
                Console.WriteLine("描画ターゲットを指定できない : {0}", ex);
            }
        }

        /// <summary>
        /// 描画先位置の設定（倍率調整含む）
        /// </summary>
        public void SetDrawPosition()
        {
            // Same layout as DSNP.SetDrawPosition except for mirroring: crop by multi around the
            // center ratios, then letterbox in the control or on the screen; needs a PAUSED or
            // PLAYING video.
            if (this.basicVideo == null)
            {
                return;
            }

            //再生中動画の解像度情報を取得
            Size vSize = this.VideoSize();
            if (vSize == System.Drawing.Size.Empty)
            {
                return;
            }

            //描画範囲位置（実動画の解像度から逆算)
            int width = vSize.Width / multi;
            int height = vSize.Height / multi;

            //初期描画範囲の基準
            int centerX = (int)(vSize.Width * this.centerX);
            int centerY = (int)(vSize.Height * this.centerY);

            // Crop example: 1280x720 at multi 2 with center 0.5,0.5 gives a 640x360 region from
            // 320,180; left and top are clamped at 0.
            int clLeft = Math.Max(centerX - width / 2, 0);
            int clUpper = Math.Max(centerY - height / 2, 0);

            try
            {
                if (this.basicVideo == null)
                {
                    return;
                }

                this.basicVideo.SetSourcePosition(clLeft, clUpper, width, height);

                if (!fullScreen)
                {
                    //描画位置（可変部分) 解像度比を保ったまま、アスペクト比の整合を保つ
                    double rateW = (double)control.Width / vSize.Width;
                    double rateH = (double)control.Height / vSize.Height;

                    // Scales by the smaller ratio: 1280x720 in a 640x600 control gives 0.5, so
                    // 640x360 placed at 0,120, and this form moves and resizes to that rectangle.
                    int videoWidth = (int)(Math.Min(rateW, rateH) * vSize.Width);
                    int videoHeight = (int)(Math.Min(rateW, rateH) * vSize.Height);

                    this.Location = new Point((control.Width - videoWidth) / 2, (control.Height - videoHeight) / 2);
                    this.Size = new Size(videoWidth, videoHeight);

                    this.basicVideo.SetDestinationPosition(0, 0, this.Size.Width, this.Size.Height);

                    videoWindow.SetWindowPosition(this.Location.X, this.Location.Y, this.Size.Width, this.Size.Height);
                }
                else
                {
                    //全画面表示では、FullWindow型の表示位置を標準として同様の処理
                    Size fullScreenSize = Screen.GetBounds(this.fullWnd.Location).Size;

                    // Full screen: the video window spans the monitor of fullWnd, and the scaled
                    // destination is centered inside it.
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
                Console.WriteLine("SetDrawPositionでエラー: {0}", ex);
            }


        }

        public Size VideoSize()
        {
            if (this.basicVideo != null)
            {
                // Empty unless the cached state is PAUSED or PLAYING; the size is asked from the
                // graph object, and any exception also gives Empty.
                PLAYSTATE curState = PlayState;
                switch (curState)
                {
                    case PLAYSTATE.UNLOAD:
                    case PLAYSTATE.STOPPED:
                        return System.Drawing.Size.Empty;
                    default:
                        break;
                }

                try
                {
                    int width, height;
                    ((QuartzTypeLib.IBasicVideo)this.filterGraphManager).GetVideoSize(out width, out height);
                    return new Size(width, height);
                }
                catch
                {
                    return System.Drawing.Size.Empty;
                }
            }
            return System.Drawing.Size.Empty;
        }

        /// <summary>
        /// 再生
        /// </summary>
        public bool Play()
        {
            // Nothing loaded: play the front path of item 0 directly, without looking at the rear
            // mapping, or return false for an empty list.
            if (this.filterGraphManager == null)
            {
                if (this.playList.Count > 0)
                {
                    this.currentIndex = 0;
                    return Play(playList[this.currentIndex], 0);
                }
                return false;
            }

            // STOPPED reloads the current item from 0; PAUSED resumes; PLAYING is left as is.
            switch (this.PlayState)
            {
                case PLAYSTATE.STOPPED:
                    return Play(this.currentIndex);
                case PLAYSTATE.PAUSED:
                    return this.Pause();
                default:
                    break;
            }

            return true;
        }


        /// <summary>
        /// 動画の状態を取得可能になるまで待つ
        /// </summary>
        /// <param name="state">指定ステートに移行</param>
        public void WaitState(PLAYSTATE state, int timeOut = 500)
        {
            TimeCounter sc = new TimeCounter();
            sc.Start();
            // timeOut is in milliseconds: 5000 becomes 5 s.
            double t = timeOut * 0.001;
            while (sc.ElapsedSec() < t)
            {
                if (this.GetState() == state)
                {
                    return;
                }

                // DoEvents pumps messages while waiting, so UI events and other handlers can run
                // inside this call; Play stops the timer around its own wait.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        private void FreeResource()
        {
            // Stop runs first, while the interfaces still exist; only then is the reference to the
            // graph dropped.
            if (filterGraphManager != null)
            {
                this.Stop();
                this.filterGraphManager = null;
            }

            this.basicVideo = null;
            this.basicAudio = null;
            this.videoWindow = null;

            if (mediaEvent != null)
            {
                // Detaches the notify window so no more WM_GRAPHNOTIFY arrives for the old graph.
                this.mediaEvent.SetNotifyWindow(0, 0, 0);
            }
            this.mediaEvent = null;
            this.mediaPosition = null;
            GC.Collect();
        }

        private void SetFullScreen(bool full)
        {
            // Called by FullWindow: true on Shown resets zoom and center for the screen, false on
            // closing restores the saved windowed values.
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

                multi = normalMulti;
                centerX = normalRateX;
                centerY = normalRateY;

                this.SetDrawPosition();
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
                // Hundredths of a decibel, so -6.02 dB becomes -602; E_NOTIMPL from the graph
                // surfaces as NotImplementedException and is ignored, and the decibel value stays
                // stored.
                try
                {
                    this.basicAudio.Volume = (int)(this.audioVolume * 100);

                }
                catch (NotImplementedException)
                {

                }
            }
        }

        private double GetVolumePercenTage()
        {
            double db = this.audioVolume;
            return (db <= -100 ? 0.0 : 100 * Math.Pow(10, db / 20.0));
        }

        #endregion
        private void Timer_Tick(object sender, EventArgs e)
        {
            // The timer is halted while the handler runs, so a second tick cannot start even if
            // this one pumps messages through Play; finally restarts it unless btimerStop is set.
            this.timer.Stop();
            try
            {
                PLAYSTATE st = this.GetState();
                if (this.previous != this.currentIndex)
                {
                    if (st != PLAYSTATE.UNLOAD)//UnLoadでパスをデータソースにした場合プログレスバーが消えないのを解消
                    {
                        //変更直後の記録として記憶
                        this.previous = this.currentIndex;
                        //パスのデータソースをセットした以上は、再生リストの先頭を指すので記録してイベントを発火
                        if (this.MediaChanged != null)
                        {
                            MediaChanged(this, new EventArgs());
                        }
                    }
                }

                if (st != previousState)
                {
                    previousState = st;
                    // A state change also re-runs layout, since VideoSize returns a size only once
                    // the cached state is PAUSED or PLAYING.
                    SetDrawPosition();
                    if (this.StatusChanged != null)
                    {
                        StatusChanged(this, new EventArgs());
                    }
                }
                // After Stop basicVideo is null, so a stopped item skips end handling and seeking,
                // and the anchor resets to 0.
                if (this.filterGraphManager == null || this.mediaPosition == null ||
                    this.basicVideo == null)
                {

                    dLastTime = 0;
                    return;
                }

                // Seeks through PlayPosition stop SEEK_MARGIN short of this duration, so the end
                // branch below is entered once playback runs past that point.
                double total = this.mediaPosition.Duration;
                if (total > 0)
                {
                    double current = this.PlayPosition;
                    if (total <= current)
                    {//終点（最後尾）に到着
                        if (this.currentIndex == this.playList.Count - 1)
                        {//再生リスト内の最後
                            // Sent to this form's own WndProc, which drops it, before the repeat
                            // mode is applied.
                            SendMessage((int)this.Handle, (int)WM.WM_MEDIASTOP, 9999, LPARAM_LIST_LAST);
                            switch (repleat)
                            {
                                case REPEATMODE.ALL_REPEAT:                                   
                                    Play(0, 0);
                                    break;
                                case REPEATMODE.ONE_REPEAT:                                    
                                    Play(this.currentIndex, 0);
                                    break;
                                case REPEATMODE.ALL:
                                    this.Stop();
                                    break;
                                case REPEATMODE.ONE:
                                    this.Stop();
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            //新しいウィンドウを開くと、そちらにフォーカスがあるもののレンダラはthisにフォーカスが残るから、描画問題が発生する
                            SendMessage((int)this.Handle, (int)WM.WM_MEDIASTOP, 9999, LPARAM_FILE_LAST);

                            switch (repleat)
                            {
                                case REPEATMODE.ALL:                                    
                                    this.Next();
                                    break;
                                case REPEATMODE.ALL_REPEAT:                                   
                                    this.Next();
                                    break;
                                case REPEATMODE.ONE_REPEAT:                                   
                                    Play(this.currentIndex, 0);
                                    break;
                                case REPEATMODE.ONE:
                                    // Mid-list ONE pauses at the end; later ticks still see the
                                    // end but pause only while the cached state is PLAYING.
                                    if (this.PlayState == PLAYSTATE.PLAYING)
                                    {
                                        this.Pause();
                                    }

                                    break;
                                default:
                                    break;
                            }

                        }
                    }
                    else if (speed > 4)
                    {
                        //高速再生中なら再生位置を進める
                        if (st == PLAYSTATE.PLAYING)
                        {
                            // Emulated fast playback runs whenever the requested speed is above 4,
                            // whatever rate the graph accepted: dLastTime 10, speed 8 and 0.3 s
                            // elapsed give 12.4.
                            double sec = this.dLastTime + this.sw.ElapsedSec() * speed;

                            if (this.dLastTime < total - SEEK_MARGIN)
                            {
                                if (sec < total - SEEK_MARGIN)
                                {
                                    if (current + SEEK_MINIMUM < sec)
                                    {
                                        // Seeks only when at least SEEK_MINIMUM ahead; the setter
                                        // re-anchors dLastTime and sw at the new position.
                                        this.PlayPosition = sec;
                                    }

                                }
                                else
                                {
                                     // A target past the end lands SEEK_MARGIN before it; later
                                     // ticks then leave the last part to normal playback.
                                     this.PlayPosition = total - SEEK_MARGIN;
                                }
                            }

                        }
                    }


                }
            }
            finally
            {
                if (!btimerStop)
                {
                    this.timer.Start();
                }
            }
        }

        private void DSPlayer_Resize(object sender, System.EventArgs e)
        {
            // Every size change, including those made by SetDrawPosition itself, recomputes the
            // layout.
            this.SetDrawPosition();
        }


        /// <summary>
        /// エラーを起こしてもそれ自体は問題じゃないコードになっているから無視でオッケイ
        /// </summary>
        /// <param name="path_"></param>
        /// <returns></returns>
        private double GetVideoLength(string path_)
        {
            try
            {

                FilgraphManager fg = (FilgraphManager)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("E436EBB3-524F-11CE-9F53-0020AF0BA770")));

                fg.RenderFile(path_);
                double len = ((IMediaPosition)fg).Duration;
                GC.Collect();
                return len;
            }
            catch
            {
                return 0;
            }

        }

        /// <summary>
        /// Reverse lookup of rearList: the first mapping, in enumeration order, whose rear path
        /// matches gives the list index of its front path; -1 otherwise.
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

        //ファイラ連動

        private bool Play(string path_, double pos)
        {
            // Resolves the list index; a path not in the list is not played here, and the graph is
            // unloaded without any event.
            int index;
            if (this.playerScreen == PLAYER_SCREEN.FRONT)
            {
                index = playList.IndexOf(path_);
            }
            else
            {
                index = this.rearList.ContainsValue(path_) ? GetIndexFromRearFile(path_) : playList.IndexOf(path_);
            }

            IMediaControl mc;
            if (!string.IsNullOrEmpty(path_) && index >= 0)
            {
                this.currentIndex = index;
                try
                {
                    // The host control stays hidden until the new video is placed; after a failure
                    // it remains hidden.
                    this.control.Visible = false;
                    FreeResource();

                    // Creates the filter graph manager from its CLSID; RenderFile then builds the
                    // complete graph for the file.
                    this.filterGraphManager = (FilgraphManager)Activator.CreateInstance
                        (Marshal.GetTypeFromCLSID(new Guid("E436EBB3-524F-11CE-9F53-0020AF0BA770")));

                    this.filterGraphManager.RenderFile(path_);

                    // A missing core interface throws into the catch, which unloads and raises
                    // MediaErrorOccured.
                    this.mediaControl = mc = this.filterGraphManager as IMediaControl;
                    if (mc == null)
                    {
                        throw new Exception("FilgraphManager -> IMediaControlのキャスト失敗");
                    }
                    if ((this.mediaEvent = this.filterGraphManager as IMediaEventEx) == null)
                    {
                        throw new Exception("FilgraphManager -> IMediaEventExのキャスト失敗");
                    }
                    if ((this.mediaPosition = this.filterGraphManager as IMediaPosition) == null)
                    {
                        throw new Exception("FilgraphManager -> IMediaPositionのキャスト失敗");
                    }
                    // Video, audio and window interfaces are optional; a null one makes the
                    // related features return early.
                    this.basicVideo = this.filterGraphManager as IBasicVideo;
                    this.basicAudio = this.filterGraphManager as IBasicAudio;
                    this.videoWindow = this.filterGraphManager as IVideoWindow;

                    // Keeps Timer_Tick out while WaitState pumps messages below.
                    this.btimerStop = true;
                    this.timer.Stop();

                    this.SetDrawTarget(this.control);
                    // Graph events are posted to this form as WM_GRAPHNOTIFY, which WndProc drops.
                    this.mediaEvent.SetNotifyWindow((int)this.Handle, (int)WM.WM_GRAPHNOTIFY, 0);
                    this.SetVolumeDecibel(this.audioVolume);
                    // Reapplies the requested speed, with its fallback to 1.
                    this.Rate = this.speed;
                    // Run then Pause prerolls the graph; MediaChanged fires before the wait, and
                    // WaitState (up to 5 s) refreshes nowState to PAUSED so SetDrawPosition can
                    // read the video size.
                    this.filterGraphManager.Run();
                    this.mediaControl.Pause();


                    if (this.MediaChanged != null)
                    {
                        MediaChanged(this, new EventArgs());
                    }

                    this.WaitState(PLAYSTATE.PAUSED, VIDEO_LOAD_TIMEOUT);
                    this.SetDrawPosition();

                    // The seek happens after preroll. The clock and start point restart at pos
                    // before the final Run, and the cached state follows it, as in DSNP, so a
                    // Pause right after this call pauses.
                    this.PlayPosition = pos;
                    this.sw.Start();
                    this.dLastTime = pos;
                    mc.Run();
                    this.nowState = PLAYSTATE.PLAYING;

                    this.btimerStop = false;
                    this.timer.Start();
                    this.control.Visible = true;

                    return true;
                }
                catch
                {
                    // Any failure unloads, restarts the timer and raises MediaErrorOccured;
                    // MediaChanged is not raised on this path.
                    this.FreeResource();
                    this.btimerStop = false;
                    this.timer.Start();

                    if (MediaErrorOccured != null)
                    {
                        MediaErrorOccured(this, new EventArgs());
                    }
                    return false;
                }
            }

            // Empty path or one not in the list: unload and return false without events.
            this.FreeResource();
            return false;
        }



        #endregion

        #region class

        /// <summary>
        /// Full-screen form bound to QTLP, nested so it can call the player's private
        /// SetFullScreen; it closes on a key press or left click anywhere in the application.
        /// </summary>
        private class FullWindow : Form, IMessageFilter
        {
            private QTLP parent;

            private Panel pnlFull = new Panel();

            private enum WM
            {
                WM_KEYDOWN = 0x0100,
                WM_KEYUP = 0x0101,

                WM_LBUTTONDOWN = 0x0201,
                WM_LBUTTONUP = 0x0202,
                WM_LBUTTONDBLCLK = 0x0203,

                WM_RBUTTONDOWN = 0x0204,
                WM_RBUTTONUP = 0x0205,
                WM_RBUTTONDBLCLK = 0x0206,

                WM_MBUTTONDOWN = 0x0207,
                WM_MBUTTONUP = 0x0208,
                WM_MBUTTONDBLCLK = 0x0209,

                WM_MOUSEWHEEL = 0x020A,
                WM_MOUSEHWHEEL = 0x020E,

                WM_PARENTNOTIFY = 0x210
            }

            public FullWindow(QTLP parent)
            {
                this.BackColor = System.Drawing.Color.Black;
                this.FormBorderStyle = FormBorderStyle.None;
                this.StartPosition = FormStartPosition.Manual;
                this.ShowInTaskbar = false;
                this.ShowIcon = false;

                this.parent = parent;

                this.Controls.Add(pnlFull);
                pnlFull.Dock = DockStyle.Fill;

                this.FormClosing += new FormClosingEventHandler(this.FullWindow_FormClosing);
                this.SizeChanged += new System.EventHandler(this.FullWindow_Resized);
                this.Click += new EventHandler(this.FullWindow_Click);
                this.Shown += new EventHandler(this.FullWindow_Shown);

                // The filter sees messages for every window on the application's message loop;
                // QTLP.Dispose removes it.
                Application.AddMessageFilter(this);
            }

            public System.Windows.Forms.Panel PanelPlayer
            {
                get
                {
                    return pnlFull;
                }
                set
                {
                    pnlFull = value;
                }
            }



            public bool PreFilterMessage(ref Message m)
            {
                // While hidden, every message passes through untouched.
                if (!this.Visible)
                {
                    return false;
                }

                switch (m.Msg)
                {
                    case (int)WM.WM_KEYDOWN:
                    case (int)WM.WM_LBUTTONDOWN:
                        // The key or click is swallowed, and Close restores windowed drawing
                        // through FullWindow_FormClosing.
                        this.Close();
                        return true;

                }
                return false;
            }




            protected override void OnVisibleChanged(EventArgs e)
            {
                base.OnVisibleChanged(e);
                // Covers the whole monitor that holds the player each time visibility changes.
                Rectangle Size = Screen.FromControl(parent).Bounds;

                this.Location = Size.Location;
                this.Size = Size.Size;
            }

            private void FullWindow_Shown(object sender, EventArgs e)
            {
                parent.SetFullScreen(true);

            }

            private void FullWindow_FormClosing(object sender, FormClosingEventArgs e)
            {
                this.Visible = false;
                // FullScreen is cleared before SetFullScreen(false), so the layout targets the
                // windowed control.
                parent.FullScreen = false;
                parent.SetFullScreen(false);

            }

            private void FullWindow_Resized(object sender, System.EventArgs e)
            {
                parent.SetDrawPosition();

            }

            private void FullWindow_Click(object sender, EventArgs e)
            {
                this.Close();
            }


        }

        /// <summary>
        /// Stopwatch on the Windows performance counter, private to QTLP and used by its timer
        /// logic and WaitState.
        /// </summary>
        private class TimeCounter
        {
            private long startCounter;

            /// <summary>
            /// ハードウェアの高性能カウンタの時間
            /// </summary>
            /// <param name="lpPerformanceCount"></param>
            /// <returns></returns>
            [DllImport("kernel32.dll")]
            public static extern bool QueryPerformanceCounter(ref long lpPerformanceCount);

            /// <summary>
            /// ハードウェアの高性能カウンタの精度
            /// </summary>
            /// <param name="lpFrequency"></param>
            /// <returns></returns>
            [DllImport("kernel32.dll")]
            public static extern bool QueryPerformanceFrequency(ref long lpFrequency);


            /// <summary>
            /// 開始
            /// </summary>
            public void Start()
            {
                // Records the start count that ElapsedSec measures from.
                QueryPerformanceCounter(ref startCounter);
            }

            /// <summary>
            /// ストップウォッチで時間を取得
            /// </summary>
            /// <returns></returns>
            public double ElapsedSec()
            {
                long endCounter = 0;
                // An exception from the native calls yields 0.03 s instead of reaching the caller.
                try
                {
                    QueryPerformanceCounter(ref endCounter);
                    long tickPerSec = 0;
                    QueryPerformanceFrequency(ref tickPerSec);
                    // Counts divided by counts per second: 3,000,000 counts at 10,000,000 per
                    // second give 0.3 s.
                    return (double)(endCounter - startCounter) / tickPerSec;
                }
                catch
                {
                    //計測に失敗した場合、タイマ割り込み処理指定値を返却
                    return 0.03;
                }
            }

        }
        #endregion
    }
}
#endregion
