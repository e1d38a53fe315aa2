/*
 * Reacts to outside events and shows the result on this form. Player state changes update the
 * state label, the play button image, the file name and time labels, and the playlist selection.
 * Shell notifications for removed media or drives arrive as WM_SHNOTIFY in WndProc, which calls
 * CheckFolder. A FileSystemWatcher on the DCIM folder's parent raises rename and delete events,
 * and both CheckFolder and these handlers reload or empty the playlist through
 * RefreshPlayListFromFolder. The slider timer's Tick moves the track bar along with the play
 * position and, while playback is not running, moves the chart line. The code here reads and
 * writes the form fields dcimFolder, fsWatcher, mediaLength, trackBarIsAuto and chartData.
 */
#region Using ディレクティブ

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;

using Microsoft.Win32;
using System.Xml;
using MPlayer_FormVer.Properties;
using System.Xml.Serialization;

#endregion

namespace MPlayer_FormVer
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
    public partial class MainForm : Form, IMessageFilter
    {
        /// <summary>
        /// XmlSerializer mapping whose elements share the property names; the widths are read as
        /// integers and the colours are kept as plain strings.
        /// </summary>
        [XmlRoot("LineSetting")]
        public class LineSetting
        {
            [XmlElement("H_Width")]
            public int H_Width { get; set; }

            [XmlElement("H_Color")]
            public string H_Color { get; set; }

            [XmlElement("V_Width")]
            public int V_Width { get; set; }

            [XmlElement("V_Color")]
            public string V_Color { get; set; }
        }

        // 起動時のファイルを表す構造体
        public class VideoStillLists
        {
            /// <summary>
            /// Every collection is created here, so Clear and callers can use them without null
            /// checks unless one of the public setters assigns null.
            /// </summary>
            public VideoStillLists()
            {
                Trips = new List<DCFInfo>();
                Videos = new Dictionary<string, DCFInfo>();
                RearVideos = new Dictionary<string, string>();
                Manuals = new List<EventData>();
                Events = new List<EventData>();
                ParkEvents = new List<EventData>();
                ParkAlways = new List<EventData>();
                StartFiles = new List<EventData>();
                Pictures = new Dictionary<string, DCFInfo>();
                RearPictures = new Dictionary<string, string>();
            }

            public List<DCFInfo> Trips { get; set; }
            public Dictionary<string, DCFInfo> Videos { get; set; }
            public Dictionary<string, string> RearVideos { get; set; }
            public List<EventData> Manuals { get; set; }
            public List<EventData> Events { get; set; }
            public List<EventData> ParkEvents { get; set; }
            public List<EventData> ParkAlways { get; set; }
            public Dictionary<string, DCFInfo> Pictures { get; set; }
            public Dictionary<string, string> RearPictures { get; set; }
            public List<EventData> StartFiles { get; set; }

            /// <summary>
            /// Empties all ten collections in place rather than replacing them, so any other
            /// reference to one of these objects sees it emptied too.
            /// </summary>
            public void Clear()
            {
                Trips.Clear();
                Videos.Clear();
                RearVideos.Clear();
                Manuals.Clear();
                Events.Clear();
                ParkEvents.Clear();
                ParkAlways.Clear();
                StartFiles.Clear();
                Pictures.Clear();
                RearPictures.Clear();

            }

        }

        /// <summary>
        /// タイマー制御のタイマアクション用
        /// </summary>
        public enum TimerActions : int
        {
            /// <summary>
            /// Default argument of CtrlTimer, so a call with no argument leaves the timer as it is.
            /// </summary>
            TIMER_DO_NOTHING = 0,
            TIMER_START = 1,
            TIMER_STOP = 2,
            /// <summary>
            /// CtrlTimer handles this as Stop followed by Start.
            /// </summary>
            TIMER_RESTART = 3
        }
        // WndProc(Window Process)内で受け取るメッセージを定義する。
        private enum WM : uint
        {
            WM_DEVICECHANGE = 0x0219, //219h USB抜き差し
            /// <summary>
            /// Message id passed to SHChangeNotifyRegister, so the shell's change notifications
            /// reach WndProc as this message.
            /// </summary>
            WM_SHNOTIFY = 0x0401,     //1024(0x0400)+1 ファイル変更イベント
        }

        // How filter shell change messages
        private enum SHCNE : uint
        {
            /// <summary>
            /// The two events are ORed into the mask in RegisterChangeNotify and compared one by
            /// one against LParam in WndProc.
            /// </summary>
            SHCNE_MEDIAREMOVED = 0x00000040,
            SHCNE_DRIVEREMOVED = 0x00000080,
        }

        //ShellNotify用の引数
        private enum SHCNF : int
        {
            SHCNF_IDLIST = 0x0000, // lpdwItem1 および lpdwItem2 は ITEMIDLIST へのポインタです。 現行ルーチンのデフォルト値です。
            SHCNF_TYPE = 0x00FF, // lpdwItem1 および lpdwItem2 の型を表わすフラグです。
        }

        /// <summary>
        /// メディアプレーヤのステートが変更された時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MediaPlayer_StatusChanged(object sender, EventArgs e)
        {
            // メディアステイタスに応じて、ボタンの状態を変化させる
            switch (mediaPlayer.PlayState)
            {
                case DSP.PLAYSTATE.UNLOAD:
                    //ファイル未ロード時
                    label_PlayState.Text = Resources.STRING_MEDIA_UNLOAD;
                    button_Play.BackgroundImage = Resources.bt_play;
                    labelDCFNo.Text = String.Empty;
                    labelFileName.Text = String.Empty;
                    labelTimeDisplay.Text = "----/--/-- --:--:--";
                    break;

                case DSP.PLAYSTATE.PLAYING:
                    //on Play 再生の時の挙動

                    label_PlayState.Text = Resources.STRING_MEDIA_PLAYING;
                    button_Play.BackgroundImage = Resources.bt_pause;

                    picWindow.Visible = false;
                    // Keeps the front path, so the playlist is selected by FilePath even when the
                    // label below shows the rear file.
                    var tmp_path = mediaPlayer.FilePath;
                    // The rear path is shown only while the rear screen is active and a rear path
                    // is set; otherwise the front path is shown.
                    labelFileName.Text = (mediaPlayer.PlayerScreen == DSP.PLAYER_SCREEN.REAR && !String.IsNullOrEmpty(mediaPlayer.RearFilePath)) ? 
                                          mediaPlayer.RearFilePath : mediaPlayer.FilePath;

                    // The playlist window may not exist, in which case no selection is made.
                    if (this.playlistWindow != null)
                    {
                        playlistWindow.ChangeVideoSelection(tmp_path);
                    }

                    break;

                case DSP.PLAYSTATE.PAUSED:
                    //on Pouse ポーズ再生の時の挙動
                    label_PlayState.Text = Resources.STRING_MEDIA_PAUSE;
                    button_Play.BackgroundImage = Resources.bt_play;
                    picWindow.Visible = false;
                    break;

                case DSP.PLAYSTATE.STOPPED:
                    //on Stop 停止中の挙動
                    label_PlayState.Text = Resources.STRING_MEDIA_STOP;
                    button_Play.BackgroundImage = Resources.bt_play;
                    labelDCFNo.Text = String.Empty;
                    labelFileName.Text = String.Empty;
                    labelTimeDisplay.Text = "----/--/-- --:--:--";
                    break;

                // Any other state resets only the button image and leaves the labels as they were.
                default:
                    //何もしないが一応初期化
                    button_Play.BackgroundImage = Resources.bt_play;
                    break;
            }

			//共通処理
			GetMediaLength();
		}


        /// <summary>
        /// ウィンドウメッセージ処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // WM_SHNOTIFY is consumed here and not passed to base.WndProc; every other message
            // goes to the default handling.
            switch ((WM)m.Msg)
            {
                case WM.WM_SHNOTIFY:
                    // LParam carries the event id for this message. Only an exact match with one
                    // of the two ids triggers a check, so a value with both bits set would not
                    // match.
                    SHCNE ntfyEventId = unchecked((SHCNE)(int)m.LParam);
                    if ((ntfyEventId == SHCNE.SHCNE_MEDIAREMOVED || ntfyEventId == SHCNE.SHCNE_DRIVEREMOVED))
                    {
                        // The folder is checked again instead of being cleared outright, because
                        // the removed media may not hold the DCIM folder.
                        CheckFolder();
                    }
                    break;

                default:
                    //他のメッセージはデフォルトの動作
                    base.WndProc(ref m);
                    break;
            }
        }


        /// <summary>
        /// フォルダチェックして、ダメなら空にする
        /// USB抜き差し・フォルダ名更新
        /// </summary>
        private void CheckFolder()
        {
            // Empty paths and one-character paths are ignored, and the playlist is left untouched.
            if(String.IsNullOrEmpty(dcimFolder) || dcimFolder.Length < 2)
            {
                return;
            }
            
            if(Directory.Exists(dcimFolder))
            {
                // Any exception from the read lands in the catch and empties the playlist, not
                // only a denied access.
                try
                {
                    //閲覧権限があるかチェック
                    var dc = new DirectoryInfo(dcimFolder);
                    dc.GetDirectories();
                    //閲覧権限がある場合、以前のフォルダ名でExistの場合では
                    //Exceptionが発生しない可能性がある。
                }
                catch
                {
                    //閲覧権限のない場合は、リストをクリアする。
                    RefreshPlayListFromFolder(String.Empty);
                }
            }
            else
            {
                // When the folder no longer exists, an empty path is passed and the playlist is
                // emptied.
                RefreshPlayListFromFolder(String.Empty);
            }
        }

        /// <summary>
        /// USBで周辺機器の変更メッセージを受ける
        /// </summary>
        /// <returns></returns>
        private uint RegisterChangeNotify()
        {
            // The single entry has a zero PIdl and recursion turned on, and the count argument 1
            // matches this one entry. The id returned by SHChangeNotifyRegister is handed back to
            // the caller unchanged.
            NativeMethods.SHChangeNotifyEntry ntry = new NativeMethods.SHChangeNotifyEntry
            {
                PIdl = System.IntPtr.Zero,
                Recursively = true,
            };

            // メディア取り外し + ドライブ取り外し
            return NativeMethods.SHChangeNotifyRegister(this.Handle,
                                                        NativeMethods.SHCNF.SHCNF_TYPE,
                                                        (NativeMethods.SHCNE)((uint)SHCNE.SHCNE_MEDIAREMOVED
                                                        | (uint)SHCNE.SHCNE_DRIVEREMOVED),
                                                        (uint)WM.WM_SHNOTIFY,
                                                        1,
                                                        ref ntry);
        }


        /// <summary>
        /// フォルダの変更などを受ける。
        /// </summary>
        /// <param name="path">DCIM ファイルの入ったDCIM</param>
        private void RegisterFolderWatcher(string path)
        {
            //フォルダDCIMのチェック
            if (String.IsNullOrEmpty(path)
                || Path.GetDirectoryName(path) == null)
            {
                // Also returns when the path has no parent, for example a drive root such as
                // "C:\", because the watcher needs a parent directory to watch.
                return;
            }

            // One watcher is reused across calls and only its Path changes. For "E:\DCIM" it
            // watches "E:\", and the DirectoryName filter makes a rename or delete of the DCIM
            // folder itself visible.
            if(fsWatcher == null)
            {
                fsWatcher = new FileSystemWatcher();
            }

            //多重登録防止
            fsWatcher.Renamed -= FolderRenamed;
            // Removing a handler that was never added does nothing, so after any number of calls
            // each event has exactly one handler. SynchronizingObject makes the handlers run on
            // the form's thread.
            fsWatcher.Deleted -= FolderDeleted;

            //監視先のパスを指定する
            fsWatcher.Path = Path.GetDirectoryName(path);

            //通知情報の種類を指定する。
            fsWatcher.NotifyFilter = NotifyFilters.DirectoryName;

            //ファイルシステムの変更を通知するクラスの任意のメソッドの実装
            fsWatcher.SynchronizingObject = this;
            
            // イベントの通知を有効に
            fsWatcher.EnableRaisingEvents = true;

            //イベントハンドラーを登録
            fsWatcher.Renamed += FolderRenamed;

            //対象のファイルが削除された場合に通知する
            fsWatcher.Deleted += FolderDeleted;
        }

        /// <summary>
        /// 選択フォルダ名変更時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FolderRenamed(object sender, RenamedEventArgs e)
        {
            //もし選択フォルダなら
            if (dcimFolder == e.OldFullPath)
            {
                // Exact string comparison of full paths; on a match the playlist is reloaded from
                // the folder's new name.
                RefreshPlayListFromFolder(e.FullPath);
            }
        }

        /// <summary>
        /// 選択フォルダの消去時の挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FolderDeleted(object sender, FileSystemEventArgs e)
        {
            //もし選択フォルダなら
            if (dcimFolder == e.FullPath)
            {
                // Runs only when the deleted entry is exactly the selected DCIM path.
                RefreshPlayListFromFolder(dcimFolder);
            }
        }

        /// <summary>
        /// スライダータイマーのTickイベントを登録する。
        /// </summary>
        private void RegistTimer()
        {
            // Each call adds one more Tick handler, so Slider_Tick runs once per Tick for every
            // call made.
            sliderTimer.Tick += new EventHandler(Slider_Tick);
        }

        /// <summary>
        /// スライダータイマー処理
        /// </summary>
        /// <param name="sender">timer</param>
        /// <param name="e">args</param>
        private void Slider_Tick(object sender, EventArgs e)
        {
            // Position in seconds; the track bar works in milliseconds, so 12.345 s becomes the
            // value 12345.
            double playTime = mediaPlayer.PlayPosition;

            // While trackBarIsAuto is false, the bar position is left unchanged.
            if (trackBarIsAuto)
            {
                //ここでOutOfRange対策
                //再生時間は0ms以下や曲時間以上が来る可能性がある。

                if (0 <= playTime && playTime <= mediaLength)
                {
                    // タイマーのインターバルでトラックバーをずらす
                    trackBarPlayPosition.Value = (int)(playTime * 1000);
                }
                else
                {
                    // Out of range: mediaLength is refreshed first, and then the position is
                    // written without a further range check.
                    GetMediaLength();
                    trackBarPlayPosition.Value = (int)(playTime * 1000);
                }
            }

            // The chart index is taken from the track bar's millisecond value, mediaLength and the
            // number of chart points.
            if (mediaPlayer.PlayState != DSP.PLAYSTATE.PLAYING)
            {
                MoveLineOnChartPosition(
                    GetCurrentDataIndex(trackBarPlayPosition.Value, mediaLength, chartData.Length)
                    );
            }
        }

        /// <summary>
        /// スライダタイマーの動作を制御する
        /// </summary>
        /// <param name="timerAction_"></param>
        private void CtrlTimer(TimerActions timerAction_ = TimerActions.TIMER_DO_NOTHING)
        {
            // TIMER_DO_NOTHING and any undefined value fall through to default and leave the timer
            // unchanged.
            switch (timerAction_)
            {
                case TimerActions.TIMER_START:
                    sliderTimer.Start();
                    break;

                case TimerActions.TIMER_STOP:
                    sliderTimer.Stop();
                    break;

                case TimerActions.TIMER_RESTART:
                    sliderTimer.Stop();
                    sliderTimer.Start();
                    break;

                default:
                    //何もしない
                    break;
            }
        }
    }
}
