/*
 * Hosts one of two player backends in a borderless child form and forwards its playback
 * properties, methods and events to it. The constructor picks DSNP when DirectShowLib-2005.dll
 * sits in the application's startup folder and QTLP otherwise; dllExist records the choice for the
 * object's lifetime, and the members branch on it. Backend events are re-raised with this form as
 * sender, and the enums mirror the backends' values so casts between them keep their meaning.
 * Suspended, MoveBegin and MoveEnd pause playback while the parent window is moved and resume it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DirectShowLib;
using System.Runtime.InteropServices;

using System.Xml.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Schema;
using System.IO;
using System.Drawing;
using System.Linq;

public partial class DSP : Form
{

    /// <summary>
    /// WM_SETREDRAW with wParam 0 stops a window from redrawing and 1 lets it redraw again; MoveEnd
    /// wraps the resume in it.
    /// </summary>
    private const uint WM_SETREDRAW = 0x000B;
    [DllImport("user32.dll", EntryPoint = "SendMessageA")]
    private static extern int SendMessage(int hwnd, int msg, int wParam, int lParam);
    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    static extern int SendMessage(IntPtr hwnd, int msg, int wParam, int lParam);

    /// <summary>
    /// Only the file's presence in the startup folder is checked, not whether it loads.
    /// </summary>
    private string dllname = "DirectShowLib-2005.dll";
    private Panel playerPanel;
    private QTLP qtlPlayer;
    private DSNP dsnPlayer;
    /// <summary>
    /// Set once in the constructor: true selects dsnPlayer, false qtlPlayer, and the other field
    /// stays null.
    /// </summary>
    private bool dllExist;
    /// <summary>
    /// Records the last value given to Suspended; the false branch there reads it to decide whether
    /// to resume.
    /// </summary>
    private bool suspended;

    public event EventHandler MediaChanged;
    public event EventHandler StatusChanged;
    public event EventHandler MouseDoubleClicked;
    public event EventHandler MediaErrorOccured;
    public DSP(Control control)
    {
        this.BackColor = Color.Black;

        playerPanel = new Panel();
        this.Controls.Add(playerPanel);
        playerPanel.Dock = DockStyle.Fill;

        dllExist = File.Exists(Path.Combine(Application.StartupPath, dllname));
        if (dllExist)
        {
            // The backend form is placed inside playerPanel, which fills this form.
            dsnPlayer = new DSNP(playerPanel);
            dsnPlayer.MediaChanged += PlayerMediaChanged;
            dsnPlayer.StatusChanged += PlayerStatusChanged;
            dsnPlayer.MediaErrorOccured += PlayerMediaErrorOccured;
            dsnPlayer.MouseDoubleClicked += PlayerMouseDoubleClicked;
        }
        else
        {
            qtlPlayer = new QTLP(playerPanel);
            qtlPlayer.MediaChanged += PlayerMediaChanged;
            qtlPlayer.StatusChanged += PlayerStatusChanged;
            qtlPlayer.MediaErrorOccured += PlayerMediaErrorOccured;
            qtlPlayer.MouseDoubleClicked += PlayerMouseDoubleClicked;
        }



        // As a non-top-level form this can sit inside control like a child control.
        this.TopLevel = false;
        this.FormBorderStyle = FormBorderStyle.None;
        if (control != null)
        {

            control.Controls.Add(this);
            // Size here is the hiding property below, so this sizes the backend form; this form
            // itself fills control through Dock.
            this.Size = control.Size;
        }
        this.Dock = DockStyle.Fill;

        // Shows this form inside its parent.
        this.Show();
    }

    ~DSP()
    {
        // Dispose(false): the forms and controls are not disposed on the finalizer thread.
        this.Dispose(false);
    }

    /// <summary>
    /// プレイヤーのサイズ
    /// </summary>
    public new Size Size
    {
        // Hides Form.Size: reads and writes the backend form's size, not this form's.
        get
        {
            return dllExist ? dsnPlayer.Size : qtlPlayer.Size;
        }
        set
        {
            if (dllExist)
            {
                dsnPlayer.Size = value;
            }
            else
            {
                qtlPlayer.Size = value;
            }
        }
    }

    /// <summary>
    /// プレイヤーの位置
    /// </summary>
    public new Point Location
    {
        // Hides Form.Location in the same way: the backend form's position inside playerPanel.
        get
        {
            return dllExist ? dsnPlayer.Location : qtlPlayer.Location;
        }
        set
        {
            if (dllExist)
            {
                dsnPlayer.Location = value;
            }
            else
            {
                qtlPlayer.Location = value;
            }
        }
    }

    /// <summary>
    /// サンプルの長さ
    /// </summary>
    public double MediaLength
    {
        get
        {
            return dllExist ? dsnPlayer.MediaLength : qtlPlayer.MediaLength;
        }

    }

    /// <summary>
    /// サンプルの再生位置
    /// </summary>
    public double PlayPosition
    {
        get
        {
            return dllExist ? dsnPlayer.PlayPosition : qtlPlayer.PlayPosition;
        }
        set
        {
            if (dllExist)
            {
                dsnPlayer.PlayPosition = value;
            }
            else
            {
                qtlPlayer.PlayPosition = value;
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
            return dllExist ? dsnPlayer.FrameRate : qtlPlayer.FrameRate;
        }

    }

    /// <summary>
    /// 再生速度
    /// </summary>
    public double Rate
    {
        get
        {
            return dllExist ? dsnPlayer.Rate : qtlPlayer.Rate;
        }

        set
        {
            if (dllExist)
            {
                dsnPlayer.Rate = value;
            }
            else
            {
                qtlPlayer.Rate = value;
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
            return dllExist ? dsnPlayer.Volume : qtlPlayer.Volume;
        }
        set
        {
            if (dllExist)
            {
                dsnPlayer.Volume = value;
            }
            else
            {
                qtlPlayer.Volume = value;
            }

        }
    }

    /// <summary>
    /// 再生リスト
    /// </summary>
    public List<string> PlayList
    {
        set
        {
            if (dllExist)
            {
                dsnPlayer.PlayList = value;
            }
            else
            {
                qtlPlayer.PlayList = value;
            }

        }
        get
        {
            return dllExist ? dsnPlayer.PlayList : qtlPlayer.PlayList;
        }
    }

    /// <summary>
    /// 現在選択中のインデックス
    /// </summary>
    public int CurrentIndex
    {
        // Read-only here; the selection changes through Play, Next and Prev.
        get
        {
            return dllExist ? dsnPlayer.CurrentIndex : qtlPlayer.CurrentIndex;
        }
    }

    /// <summary>
    /// 再生リストの項目数
    /// </summary>
    public int Count
    {
        get
        {
            return dllExist ? dsnPlayer.Count : qtlPlayer.Count;
        }
    }

    /// <summary>
    /// 動画の表示倍率（中心）
    /// </summary>
    public double CenterRateX
    {
        get
        {
            return dllExist ? dsnPlayer.CenterRateX : qtlPlayer.CenterRateX;
        }
        set
        {
            if (dllExist)
            {
                dsnPlayer.CenterRateX = value;
            }
            else
            {
                qtlPlayer.CenterRateX = value;
            }
        }
    }
    /// <summary>
    /// 動画の表示倍率（中心）
    /// </summary>
    public double CenterRateY
    {
        get
        {
            return dllExist ? dsnPlayer.CenterRateY : qtlPlayer.CenterRateY;
        }
        set
        {
            if (dllExist)
            {
                dsnPlayer.CenterRateY = value;
            }
            else
            {
                qtlPlayer.CenterRateY = value;
            }
        }
    }

    /// <summary>
    /// 動画のズーム倍率
    /// </summary>
    public int Multi
    {
        get
        {
            return dllExist ? dsnPlayer.Multi : qtlPlayer.Multi;
        }
        set
        {
            if (dllExist)
            {
                dsnPlayer.Multi = value;
            }
            else
            {
                qtlPlayer.Multi = value;
            }
        }
    }


    /// <summary>
    /// 再生中のファイル
    /// </summary>
    public string FilePath
    {
        get
        {
            return (dllExist ? dsnPlayer.FilePath : qtlPlayer.FilePath);
        }
    }
    public string RearFilePath
    {
        get
        {
            // QTLP backend: always empty, even when a rear path is mapped.
            if (dllExist)
            {
                return dsnPlayer.RearFilePath;
            }
            else
            {
                return string.Empty;
            }
        }
    }

    public PLAYSTATE PlayState
    {
        get
        {
            // Backend enums share their values with DSP.PLAYSTATE, so the cast keeps the state.
            return (dllExist ? (PLAYSTATE)dsnPlayer.PlayState : (PLAYSTATE)qtlPlayer.PlayState);
        }
    }


    public bool IsFocused
    {
        get
        {
            if (dllExist)
            {
                // True when either the backend form or this form has focus.
                return dsnPlayer.Focused || this.Focused;
            }
            else
            {
                return qtlPlayer.Focused || this.Focused;
            }
        }
    }
    public bool FullScreen
    {
        get
        {
            return dllExist ? dsnPlayer.FullScreen : qtlPlayer.FullScreen;
        }
        set
        {
            // Entering full screen is refused while stopped or unloaded; leaving it always passes
            // through.
            if (value && (PlayState == PLAYSTATE.STOPPED || PlayState == PLAYSTATE.UNLOAD))
            {
                return;
            }

            if (dllExist)
            {
                dsnPlayer.FullScreen = value;
            }
            else
            {
                qtlPlayer.FullScreen = value;
            }
        }
    }


    public PLAYER_SCREEN PlayerScreen
    {
        get
        {
            return (dllExist ? (PLAYER_SCREEN)dsnPlayer.PlayerScreen : (PLAYER_SCREEN)qtlPlayer.PlayerScreen);
        }
        set
        {
            if (dllExist)
            {
                dsnPlayer.PlayerScreen = (DSNP.PLAYER_SCREEN)value;
                return;
            }
            qtlPlayer.PlayerScreen = (QTLP.PLAYER_SCREEN)value;
        }
    }



    /// <summary>
    /// 繰り返しモード
    /// </summary>
    public REPEATMODE Repeat
    {
        get
        {
            return dllExist ? (REPEATMODE)dsnPlayer.Repeat : (REPEATMODE)qtlPlayer.Repeat;
        }
        set
        {
            if (dllExist)
            {
                dsnPlayer.Repeat = (DSNP.REPEATMODE)value;
            }
            else
            {
                qtlPlayer.Repeat = (QTLP.REPEATMODE)value;
            }
        }
    }

    /// <summary>
    /// ビデオ描画方式
    /// </summary>
    public int VRenderMode
    {
        get
        {
            // QTLP has no renderer choice: reads give 0 and writes are ignored.
            return dllExist ? dsnPlayer.VRenderMode : 0;
        }
        set
        {

            if (dllExist)
            {
                dsnPlayer.VRenderMode = value;
            }
        }
    }

    public bool Suspended
    {
        get
        {
            return suspended;
        }
        set
        {
            // true pauses a playing item and waits up to 1 s for PAUSED; the flag is recorded even
            // when nothing was playing.
            if (value)
            {
                if (dllExist)
                {
                    if (dsnPlayer.PlayState == DSNP.PLAYSTATE.PLAYING)
                    {
                        dsnPlayer.Pause();
                        dsnPlayer.WaitState(DSNP.PLAYSTATE.PAUSED, 1000);
                    }
                }
                else
                {
                    if (qtlPlayer.PlayState == QTLP.PLAYSTATE.PLAYING)
                    {
                        qtlPlayer.Pause();
                        qtlPlayer.WaitState(QTLP.PLAYSTATE.PAUSED, 1000);
                    }
                }

            }
            else
            {
                if (dllExist)
                {
                    // Resumes only if the flag was set: Play resumes a paused item, or starts an
                    // item on a stopped or unloaded backend, then waits up to 2 s for PLAYING.
                    if (suspended)
                    {

                        dsnPlayer.Play();
                        dsnPlayer.WaitState(DSNP.PLAYSTATE.PLAYING, 2000);

                    }
                }
                else
                {
                    if (suspended)
                    {
                        qtlPlayer.Play();
                        qtlPlayer.WaitState(QTLP.PLAYSTATE.PLAYING, 2000);
                    }
                }
            }
            // Stored last, so the false branch above still sees the previous value.
            suspended = value;
        }
    }


    /// <summary>
    /// Hides Form's Dispose(): the finalizer is suppressed, then whichever backend exists is
    /// disposed, then this form.
    /// </summary>
    public void Dispose()
    {
        GC.SuppressFinalize(this);
        if (this.dsnPlayer != null && !dsnPlayer.IsDisposed)
        {
            dsnPlayer.Dispose();
        }
        if (this.qtlPlayer != null && !qtlPlayer.IsDisposed)
        {
            qtlPlayer.Dispose();
        }
        base.Dispose();
    }

    /// <summary>
    /// ウィンドウの移動開始
    /// </summary>
    public void MoveBegin(Form parent_)
    {
        //再生状態の場合は再生を一時停止
        if (this.PlayState == PLAYSTATE.PLAYING)
        {
            MPlayer_FormVer.MainForm.Log.Write("Player Ssuspended");
            // Only a playing item is suspended, so MoveEnd resumes only what was playing when the
            // move began.
            this.Suspended = true;
        }

    }

    /// <summary>
    /// ウィンドウの移動終了
    /// </summary>
    public void MoveEnd(Form parent_)
    {
        //移動終了イベントが発生しても座標情報を取得できない場合がある。極稀だが回避できない。
        MPlayer_FormVer.MainForm.Log.Write("VideoPlayer MoveEnd : Location X:{0} Y:{1}", parent_.Location.X, parent_.Location.Y);


        if (this.Suspended)
        {
            MPlayer_FormVer.MainForm.Log.Write("Player restarted");

            // Redraw of the parent is off while playback resumes, then on again, followed by a
            // full refresh and a new layout.
            SendMessage(parent_.Handle, (int)WM_SETREDRAW, 0, 0); /* OFF */
            this.Suspended = false;
            SendMessage(parent_.Handle, (int)WM_SETREDRAW, 1, 0); /* ON */
            parent_.Refresh();
            this.SetDrawPosition();

        }
    }

    public void SetDrawPosition()
    {
        if (dllExist)
        {
            dsnPlayer.SetDrawPosition();
        }
        else
        {
            qtlPlayer.SetDrawPosition();
        }
    }

    public Size VideoSize()
    {
        if (dllExist)
        {
            return dsnPlayer.VideoSize();
        }
        else
        {
            return qtlPlayer.VideoSize();
        }
    }

    #region PlayerPlayMethod

    public void Play()
    {
        if (dllExist)
        {
            dsnPlayer.Play();
        }
        else
        {
            qtlPlayer.Play();
        }

    }

    public void Pause()
    {
        if (dllExist)
        {
            dsnPlayer.Pause();
        }
        else
        {
            qtlPlayer.Pause();
        }

    }

    public void Play(int index, double pos = 0)
    {
        if (dllExist)
        {
            dsnPlayer.Play(index, pos);
        }
        else
        {
            qtlPlayer.Play(index, pos);
        }
    }

    /// <summary>
    /// Stops without changing the selection.
    /// </summary>
    public void Stop()
    {
        if (dllExist)
        {
            dsnPlayer.Stop();
        }
        else
        {
            qtlPlayer.Stop();
        }

    }

    public void Fwd()
    {
        if (dllExist)
        {
            dsnPlayer.Fwd();
            return;
        }
        qtlPlayer.Fwd();
    }

    public void Bwd()
    {
        if (dllExist)
        {
            dsnPlayer.Bwd();
        }
        else
        {
            qtlPlayer.Bwd();
        }

    }

    public void Next()
    {
        if (dllExist)
        {
            dsnPlayer.Next();
        }
        else
        {
            qtlPlayer.Next();
        }

    }

    public void Prev()
    {
        if (dllExist)
        {
            dsnPlayer.Prev();

        }
        else
        {
            qtlPlayer.Prev();
        }

    }




    #endregion

    public void AddPlaylist(string filePath, string rearPath = "", bool clear = false)
    {
        if (dllExist)
        {
            dsnPlayer.AddPlaylist(filePath, rearPath, clear);
        }
        else
        {
            qtlPlayer.AddPlaylist(filePath, rearPath, clear);
        }
    }

    public void AddPlaylist(List<string> filePaths, Dictionary<string, string> rearPaths = null, bool clear = false)
    {
        if (dllExist)
        {
            dsnPlayer.AddPlaylist(filePaths, rearPaths, clear);
        }
        else
        {
            qtlPlayer.AddPlaylist(filePaths, rearPaths, clear);
        }
    }

    public void ClearPlayList()
    {
        if (dllExist)
        {
            dsnPlayer.ClearPlayList();
        }
        else
        {
            qtlPlayer.ClearPlayList();
        }
    }


    protected override void WndProc(ref System.Windows.Forms.Message m)
    {

        switch (m.Msg)
        {
            case (int)WM.WM_LBUTTONDBLCLK:

                // Double-clicks on this form go to the parent control as WM_LBUTTONDBLCLK with
                // wParam and lParam 9999 and are not handled further here; a parent must exist.
                SendMessage((int)this.Parent.Handle, (int)WM.WM_LBUTTONDBLCLK, 9999, 9999);
                return;
            default:
                base.WndProc(ref m);
                break;
        }
    }



    private void VideoPlayer_SizeChanged(object sender, EventArgs e)
    {
        int newWidth = Math.Min(this.ClientSize.Width, this.ClientSize.Height * 16 / 9);
        int newHeight = Math.Min(this.ClientSize.Height, this.ClientSize.Width * 9 / 16);

        this.playerPanel.Size = new Size(newWidth, newHeight);
        this.playerPanel.Location = new Point((this.ClientSize.Width - this.playerPanel.Width) / 2,
            (this.ClientSize.Height - this.playerPanel.Height) / 2);
        this.SetDrawPosition();
    }

    /// <summary>
    /// The relays re-raise each backend event with this form as sender and the original EventArgs.
    /// </summary>
    private void PlayerMediaChanged(object sender, EventArgs e)
    {
        if (this.MediaChanged != null)
        {
            MediaChanged(this, e);
        }
    }
    private void PlayerStatusChanged(object sender, EventArgs e)
    {
        if (this.StatusChanged != null)
        {
            StatusChanged(this, e);
        }
    }
    private void PlayerMouseDoubleClicked(object sender, EventArgs e)
    {
        if (this.MouseDoubleClicked != null)
        {
            MouseDoubleClicked(this, e);
        }
    }

    private void PlayerMediaErrorOccured(object sender, EventArgs e)
    {
        if (this.MediaErrorOccured != null)
        {
            this.MediaErrorOccured(this, e);
        }
    }


    #region 列挙型
    /// <summary>
    /// Values match PLAYER_SCREEN in DSNP and QTLP, which the casts in PlayerScreen rely on.
    /// </summary>
    public enum PLAYER_SCREEN
    {
        FRONT = 0,
        REAR = 1,
    }

    /// <summary>
    /// Values match the backends' PLAYSTATE, read through casts in PlayState.
    /// </summary>
    public enum PLAYSTATE
    {
        STOPPED = 0,
        PAUSED = 1,
        PLAYING = 2,
        UNLOAD = 3,
    }

    /// <summary>
    /// Values match the backends' REPEATMODE, read and written through casts in Repeat.
    /// </summary>
    public enum REPEATMODE
    {
        ALL = 0,
        ALL_REPEAT = 1,
        ONE = 2,
        ONE_REPEAT = 3,
    }

    /// <summary>
    /// WM_LBUTTONDBLCLK is the id WndProc forwards to the parent.
    /// </summary>
    public enum WM : uint
    {
        WM_KEYDOWN = 256U,
        WM_LBUTTONDOWN = 513U,
        WM_LBUTTONUP = 514U,
        WM_LBUTTONDBLCLK = 515U,

        WM_APP = 0x8000,
        WM_GRAPHNOTIFY = WM_APP + 1,
        WM_MEDIASTOP = WM_APP + 2,

        WM_MEDIACHANGE = WM_APP + 3,
        WM_STATUSCHANGE = WM_APP + 4,
    }
    #endregion
}
