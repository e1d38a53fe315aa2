/*
 * Video and picture playback window: button, menu, drag-and-drop and track-bar handlers route user
 * actions into the DSP player, the playlist window and a picture window. While the picture window
 * is visible, the navigation buttons step through the playlist's PICTURE entries, the stop and
 * full-screen buttons hide or detach that window, and the play and seek buttons do nothing.
 * Track-bar changes map the bar position onto indexes of the locationData and chartData arrays,
 * then update the clock label, map centre, GPS indicator, speed meter, scope and chart cursor.
 * Drag-enter classifies the dropped items into the shared dragObject field, and the drop handlers
 * read it to decide how to rebuild the playlist. Closing the form stops playback and thumbnail
 * work, saves settings and disposes owned windows before exiting.
 */
using Ionic.Zip;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.Properties;
using SeparatorCustom;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using TrackBarCustom;

namespace MPlayer_FormVer
{
	[ComVisible(true)]
	public partial class MainForm : Form, IMessageFilter
	{
		/// <summary>
		/// Protocol flag set that includes TLS 1.3; TLS_WIN81 below is the same kind of set without
		/// TLS 1.3.
		/// </summary>
		private const SecurityProtocolType TLS_WIN10 = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11
			| SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
		private const System.Net.SecurityProtocolType TLS_WIN81 = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls12
			| SecurityProtocolType.Tls11 | SecurityProtocolType.Tls | SecurityProtocolType.Ssl3;
		//ドロップされた物ごとにファイル選択ダイアログの起動工程を切替えて柔軟に対応
		private enum DRAG_OBJECT
		{
			NONE,       //何もない
			FILE,       //ファイル
			FOLDER,     //フォルダ
			HYBRID,     //ファイルとフォルダ
			STRING,     //ユーザ定義クラス（プレイリストからのドロップ）
		};

		/// <summary>
		/// Written by the drag-enter handlers and read by the drop handlers, so it carries the
		/// classification of the current drag from one event to the next.
		/// </summary>
		private DRAG_OBJECT dragObject;

		private IContainer components;

		private FolderBrowserDialog folderDialog;


		#region == Filter message to form ==
		/// <summary>
		/// Returning false lets every message continue to its target control; this filter consumes
		/// nothing.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			return false;
		}
		#endregion

		private BackgroundWorker bgWorkUpdateCheck;

		/// <summary>
		/// 再生画面の表示サイズ
		/// </summary>
		public enum ScreenState
		{
			Normal,
			FullScreen,
		};

		#region == StatusStrip ==
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel labelFileName;
		private ToolStripStatusLabel labelDCFNo;

		#endregion

		private Panel panelChart;
		private PictureBox lineOnChart;
		private System.Windows.Forms.DataVisualization.Charting.Chart chartAccel;
		private Panel panelMediaPlayer;
		private Panel panel_CtrlButton;
		private OrginalButton buttonNextTrip;
		private Label labelTimeDisplay;
		private System.Windows.Forms.Label label_PlayState;
		private Panel panelLeftRegion;
		private Label labelGInfo;
		private Label labelSpeedInfo;
		private PictureBox picBoxSpeedMeter;
		private Panel panelSpeedMeter;
		private ToolTip toolTipPlayPos;
		private OrginalButton buttonVolume;
		private OrginalButton buttonBwd;
		private OrginalButton buttonFwd;
		private Panel panelBottomRegion;
		private Splitter splitScope;
		private Panel panelScope;
		private PictureBox picboxScope;
		private Splitter splitSPMeter;
		private OrginalButton buttonSpeed;
		private Panel panel1;
		private OrginalButton button_Play;
		private OrginalButton buttonPrevTrip;
		private OrginalButton button_Stop;
		private Panel panelMenuButton;
		private OrginalButton buttonZoom;
		private OrginalButton buttonVideoCut;
		private OrginalButton buttonOpen;
		private OrginalButton buttonSetting;
		private OrginalButton buttonCapture;
		private OrginalButton buttonKMZ;
		private OrginalButton buttonBackup;

		#region == Menu Strip ==
		private ToolStripMenuItem fileMenuItem;
		private ToolStripMenuItem seleDirMenuItem;
		private ToolStripMenuItem exitAppMenuItem;
		private ToolStripMenuItem settingMenuItem;
		private ToolStripMenuItem helpMenuItem;
		private ToolStripMenuItem versionMenuItem;
		private MenuStrip menuStrip;
		private ToolStripMenuItem recorderSetMenuItem;
		private ToolStripMenuItem backupFolderMenuItem;
		private ToolStripMenuItem backupToolStripMenuItem;
		private ToolStripMenuItem backupMenuItem;
		private ToolStripMenuItem cleanupMenuItem;
		private ExToolStripSeparator exToolStripSeparator1;
		private ToolStripMenuItem visitDLSiteMenuItem;
		private ExToolStripSeparator exToolStripSeparator2;
		#endregion

		private Panel panelRightRegion;
		private Splitter splitShowMapButton;
		private Panel panelShowMapButton;
		private Splitter splitMap;
		private Panel panelMap;
		private OrginalButton buttonFullScreen;
		private Panel panelTitlelist;
		private PictureBox[] lines;

		private ScreenState screenState;

		private static MainForm mainForm;
		private static LogWriter log;

		/// <summary>
		/// Playback engine driven by the transport buttons; most handlers first check
		/// picWindow.Visible and leave it alone while a picture is shown.
		/// </summary>
		private DSP mediaPlayer;
		/// <summary>
		/// Holds the FILE, TRIP and PICTURE lists; navigation passes an index and a Target into it.
		/// </summary>
		private PlayListWindow playlistWindow;
		private OrginalButton buttonShowMap;
		/// <summary>
		/// A null or disposed instance means the volume slider is hidden; ShowHideVolumeControl
		/// relies on this to toggle.
		/// </summary>
		private VolumeCtrl volumeWindow;
		private MapWindow mapWindow;
		private VideoCutWnd videoCutWindow;
		private ZoomWindow zoomWindow;
		private OrginalButton buttonNext;
		private OrginalButton buttonPrev;
		private OrginalButton gpsInfoButton;
		private OrginalButton buttonScale;
		private OrginalButton btCamFront;
		private Panel panel2;
		private PictureBox scopeButton;
		private Panel panel3;
		private PictureBox speedmeterButton;
		private Label labelDisplayG;
		private Label labelDisplaySpeed;
		/// <summary>
		/// Its visibility switches the transport buttons between video mode and picture mode.
		/// </summary>
		private PictureWindow picWindow;
		private LinkLabel wv2DlLinkLabel;
		private ToolTip btToolTip;
		private Label wv2CautionLabel;

		/// <summary>
		/// Length used for index mapping by the scope, speed-meter and location lookups; the
		/// track-bar handler calls GetMediaLength instead.
		/// </summary>
		private double mediaLength;
		private string dcimFolder;

		private Size initMPSize;
		private Bitmap speedMeterBmp;
		private Bitmap speedNeedleBmp;

		private FileSystemWatcher fsWatcher;

		/// <summary>
		/// Its Value is in thousandths of the player's PlayPosition unit, as TrackBar_MouseUp
		/// divides it by 1000.
		/// </summary>
		private TrackBarCustom.FakeTrackBar trackBarPlayPosition;

		/// <summary>
		/// プレイリストを日付時刻で並び変えるメソッド
		/// </summary>
		private static int FileDateSort(string a, string b)
		{
			// Comparison for List.Sort that orders paths by last write time; if building FileInfo
			// or reading the time throws, the pair compares equal.
			try
			{
				System.IO.FileInfo finfo1 = new System.IO.FileInfo(a);
				System.IO.FileInfo finfo2 = new System.IO.FileInfo(b);

				return finfo1.LastWriteTime.CompareTo(finfo2.LastWriteTime);
			}
			catch
			{
				return 0;
			}
		}

		#region == 実行時の例外補足 ==
		/// <summary>
		/// When attached to Application.ThreadException, shows the exception message and stack
		/// trace in a message box, and the application keeps running.
		/// </summary>
		internal static void Application_ThreadEx(object sender, ThreadExceptionEventArgs e)
		{
			MessageBox.Show(e.Exception.Message + Environment.NewLine + e.Exception.StackTrace);
		}

		/// <summary>
		/// Network availability changes are received and ignored.
		/// </summary>
		private void NetworkStatusChage_NetworkAbalabilityChanged(object sender, NetworkAvailabilityEventArgs e)
		{
			return;
		}
		#endregion

		#region == アプリが主導する処理 ==
		/// <summary>
		/// フォームが表示される前の初期化、リソースの割当てはここで
		/// フォーム全体の再描写はOnPaint
		/// </summary>
		/// <history>
		/// PANELサイズ変更Event位置変更
		/// </history>
		private void MainForm_Load(object sender, EventArgs e)
		{
			label_PlayState.Text = Resources.STRING_MEDIA_UNLOAD;

			// Pins the chart panel, scope picture and speed-meter panel to the top of their
			// containers.
			panelChart.Top = picboxScope.Top = panelSpeedMeter.Top = 0;

			// Records the player panel size as it stands at load time.
			initMPSize = panelMediaPlayer.Size;

			panelLeftRegion.Resize += PanelLeftRegion_Resize;
			Resize += MainForm_Resize;

			//ネットワークにつながっているかどうかをチェックする
			if (NetworkInterface.GetIsNetworkAvailable())
			{
				// The update check is only attempted when some network interface is reported as
				// available.
				CheckUpdate(true);
			}
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
			// Draws the meters and chart in their empty state: speed 0 marked not valid, scope
			// index -1, and a chart built from one default ChartData whose values also fill the
			// labels.
			DrawSpeedMeter(0, false);
			DrawScope(-1);
			ChartData[] cd = new ChartData[] { new ChartData() };
			DrawChart(cd);
			SetLabelInfo(cd.First());
		}

		/// <summary>
		/// アプリのウィンドが閉じようとしている時の処理
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Mono's Application.Exit below asks this form again, with no guard against the re-entry.
			if (e.CloseReason == CloseReason.ApplicationExitCall)
			{
				return;
			}
			// Playback and thumbnail generation stop before extra thumbnails are deleted and the
			// settings XML is written; the player is disposed after that.
			mediaPlayer.Stop();
			playlistWindow.StopThumbs();
			DeleteExtraThumbs();
			new XmlFile().WriteXml(SettingParameter);

			if (mediaPlayer != null && !mediaPlayer.IsDisposed)
			{
				mediaPlayer.Dispose();
			}

			// Each owned window is detached and disposed on its own; a failure is logged and the
			// loop moves on to the next window.
			foreach (Form f in OwnedForms)
			{
				try
				{
					RemoveOwnedForm(f);
					f.Dispose();
				}
				catch (Exception ex)
				{
					Log.Write(ex.ToString());
				}

			}
			Application.Exit();
		}
		#endregion

		/// <summary>
		/// ボタン制御用の関数群
		/// </summary>
		#region == ボタンクリック処理 ==
		private void BtCamFront_Click(object sender, EventArgs e)
		{
			// Swaps between FRONT and REAR; any value other than FRONT becomes FRONT.
			mediaPlayer.PlayerScreen =
				mediaPlayer.PlayerScreen == DSP.PLAYER_SCREEN.FRONT ?
				DSP.PLAYER_SCREEN.REAR : DSP.PLAYER_SCREEN.FRONT;
			// A shown picture is reloaded at its current PICTURE index after the screen change.
			if (picWindow.Visible)
			{
				int idx = playlistWindow.GetCurrentIndex(PlayListWindow.Target.PICTURE);
				playlistWindow.PlaySelectedIndex(idx, PlayListWindow.Target.PICTURE);
			}
			// All four image states are swapped together so the disabled, pressed and idle looks
			// match the new screen.
			if (mediaPlayer.PlayerScreen == DSP.PLAYER_SCREEN.FRONT)
			{
				btCamFront.DisabledBackGroundImage = Resources.bt_CamFront_disabled;
				btCamFront.NormalBackGroundImage = Resources.bt_CamFront;
				btCamFront.PressedBackGroundImage = Resources.bt_CamFront_press;
				btCamFront.BackgroundImage = Resources.bt_CamFront;
			}
			else
			{
				btCamFront.DisabledBackGroundImage = Resources.bt_CamRear_disabled;
				btCamFront.NormalBackGroundImage = Resources.bt_CamRear;
				btCamFront.PressedBackGroundImage = Resources.bt_CamRear_press;
				btCamFront.BackgroundImage = Resources.bt_CamRear;
			}
			playlistWindow.Refresh();
		}

		private void ButtonPrev_Click(object sender, EventArgs e)
		{
			// In picture mode steps back one PICTURE entry; otherwise moves to the previous video.
			if (picWindow.Visible)
			{
				int idx = playlistWindow.GetCurrentIndex(PlayListWindow.Target.PICTURE);
				playlistWindow.PlaySelectedIndex(idx - 1, PlayListWindow.Target.PICTURE);
				return;
			}
			PlayPrev();
		}

		private void ButtonNext_Click(object sender, EventArgs e)
		{
			if (picWindow.Visible)
			{
				int idx = playlistWindow.GetCurrentIndex(PlayListWindow.Target.PICTURE);
				playlistWindow.PlaySelectedIndex(idx + 1, PlayListWindow.Target.PICTURE);
				return;
			}

			// Stops at the last FILE row: with 5 rows, index 4 is >= 4, so PlayNext is not called.
			if (playlistWindow.GetCurrentIndex(PlayListWindow.Target.FILE) >= playlistWindow.FileList.RowCount - 1)
			{
				return;
			}
			PlayNext();
		}

		/// <summary>
		/// [停止] ボタンのクリックイベント
		/// </summary>
		private void Button_Stop_Click(object sender, EventArgs e)
		{
			// In picture mode Stop hides the picture window instead of stopping the video.
			if (picWindow.Visible)
			{
				picWindow.Visible = false;
				return;
			}
			mediaPlayer.Stop();
		}
		/// <summary>
		/// One trip previous button
		/// </summary>
		private void Button_PrevTrip_Click(object sender, EventArgs e)
		{
			if (picWindow.Visible)
			{
				int idx = playlistWindow.GetCurrentIndex(PlayListWindow.Target.PICTURE);
				playlistWindow.PlaySelectedIndex(idx - 1, PlayListWindow.Target.PICTURE);
				return;
			}
			PlayPrevTrip();
		}

		/// <summary>
		/// [Next]ボタンのクリックイベント
		/// </summary>
		private void Button_NextTrip_Click(object sender, EventArgs e)
		{
			if (picWindow.Visible)
			{
				int idx = playlistWindow.GetCurrentIndex(PlayListWindow.Target.PICTURE);
				playlistWindow.PlaySelectedIndex(idx + 1, PlayListWindow.Target.PICTURE);
				return;
			}

			// Same end guard on the TRIP list: an index at RowCount - 1 or beyond does nothing.
			if (playlistWindow.GetCurrentIndex(PlayListWindow.Target.TRIP) >= playlistWindow.TripList.RowCount - 1)
			{
				return;
			}
			PlayNextTrip();
		}

		/// <summary>
		/// ボタンForward押下時の処理。クリックイベントを拾って処理する
		/// </summary>
		private void ButtonFwd_Click(object sender, EventArgs e)
		{
			// Seeking is ignored while a picture is shown.
			if (picWindow.Visible)
			{
				return;
			}
			mediaPlayer.Fwd();
		}

		/// <summary>
		/// ボタンBackword押下時の処理。クリックイベントを拾って処理する
		/// </summary>
		private void ButtonBwd_Click(object sender, EventArgs e)
		{
			if (picWindow.Visible)
			{
				return;
			}
			mediaPlayer.Bwd();
		}

		/// <summary>
		/// 再生・ポーズを切替
		/// </summary>
		private void Button_Play_Click(object sender, EventArgs e)
		{
			if (picWindow.Visible)
			{
				return;
			}
			TogglePlayPause(mediaPlayer);
		}

		private void TogglePlayPause(DSP player_)
		{
			// STOPPED and PAUSED both start playback, PLAYING pauses, and any other state is left
			// untouched.
			switch (player_.PlayState)
			{
				case DSP.PLAYSTATE.STOPPED:
				case DSP.PLAYSTATE.PAUSED:
					player_.Play();
					break;
				case DSP.PLAYSTATE.PLAYING:
					player_.Pause();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Play button event handlers
		/// </summary>
		private void Button_Play_MouseDown(object sender, MouseEventArgs e)
		{
			// The pressed image shows the action the click will perform: the pause image while
			// playing, the play image otherwise.
			if (e.Button == MouseButtons.Left)
			{
				((Button)sender).BackgroundImage =
					mediaPlayer.PlayState == DSP.PLAYSTATE.PLAYING
					? Resources.bt_pause_press
					: Resources.bt_play_press;
			}
		}

		private void Button_Play_MouseUp(object sender, MouseEventArgs e)
		{
			// WinForms raises MouseUp before Click, so this reads the play state before
			// TogglePlayPause runs.
			button_Play.NormalBackGroundImage =
				mediaPlayer.PlayState == DSP.PLAYSTATE.PLAYING
				? Resources.bt_pause
				: Resources.bt_play;
		}

		/// <summary>
		/// ボリューム調整スライダーの表示切替とウィンドウの位置補正を行う
		/// </summary>
		private void Button_Vol_Click(object sender, EventArgs e)
		{
			ShowHideVolumeControl();
		}

		/// <summary>
		/// ボリューム変更用スライダーを表示し、ボリューム調整ボタンの位置に合わせて移動する
		/// </summary>
		private void ShowHideVolumeControl()
		{
			// Acts as a toggle: a missing or disposed window is created and shown, and an existing
			// one is closed.
			if (volumeWindow == null || volumeWindow.IsDisposed)
			{
				// Fixed 40x120 size used for placement: the slider is centred over the button with
				// its bottom at the button's top. A 60-pixel-wide button at screen x 500 gives a
				// left edge of 500 + (60 - 40) / 2 = 510.
				Size dialogSize = new Size(40, 120);

				//ボリューム調整用スライダーの表示と初期位置をボタンのすぐ上に
				volumeWindow = new VolumeCtrl
				{
					StartPosition = FormStartPosition.Manual,
				};
				AddOwnedForm(volumeWindow);
				Point p = buttonVolume.PointToScreen(new Point(0, 0));
				volumeWindow.SetDesktopLocation(p.X + (buttonVolume.Width - dialogSize.Width) / 2, p.Y - dialogSize.Height);
				volumeWindow.Show();
				volumeWindow.Size = dialogSize;

			}
			else
			{
				RemoveOwnedForm(volumeWindow);
				volumeWindow.Close();
			}

		}

		/// <summary>
		/// 再生速度を切り替える
		/// </summary>
		private void ButtonSpeed_Click(object sender, EventArgs e)
		{
			// Doubles the rate and wraps to 0.5 at 8 or above: 0.5, 1, 2, 4, 8, then 0.5 again.
			// Starting from 0.25 gives 0.5 and then the same cycle. The value goes to both the
			// field and the player.
			playbackSpeed = mediaPlayer.Rate = playbackSpeed >= 8 ? 0.5 : (playbackSpeed * 2);
		}

		/// <summary>
		/// 再生速度調整ボタン、ボタン押下中の表示処理
		/// </summary>
		private void ButtonSpeed_MouseDown(object sender, MouseEventArgs e)
		{
			// Cases compare the speed times 100, truncated to int, so 0.25 maps to 25 and 8 maps
			// to 800; any other rate leaves the image unchanged.
			switch ((int)(playbackSpeed * 100))
			{
				case 25:
					buttonSpeed.BackgroundImage = Resources.bt_X1_4_press;
					break;
				case 50:
					buttonSpeed.BackgroundImage = Resources.bt_X1_2_press;
					break;
				case 100:
					buttonSpeed.BackgroundImage = Resources.bt_X1_press;
					break;
				case 200:
					buttonSpeed.BackgroundImage = Resources.bt_X2_press;
					break;
				case 400:
					buttonSpeed.BackgroundImage = Resources.bt_X4_press;
					break;
				case 800:
					buttonSpeed.BackgroundImage = Resources.bt_X8_press;
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// 再生速度調整ボタンの押下終了時の表示処理
		/// </summary>
		private void ButtonSpeed_MouseUp(object sender, MouseEventArgs e)
		{
			// Uses the same mapping as MouseDown and restores the unpressed image for the current
			// rate.
			switch ((int)(playbackSpeed * 100))
			{
				case 25:
					buttonSpeed.BackgroundImage = Resources.bt_X1_4;
					break;
				case 50:
					buttonSpeed.BackgroundImage = Resources.bt_X1_2;
					break;
				case 100:
					buttonSpeed.BackgroundImage = Resources.bt_X1;
					break;
				case 200:
					buttonSpeed.BackgroundImage = Resources.bt_X2;
					break;
				case 400:
					buttonSpeed.BackgroundImage = Resources.bt_X4;
					break;
				case 800:
					buttonSpeed.BackgroundImage = Resources.bt_X8;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 加速度グラフの最大値を変更する
		/// </summary>
		private void ButtonScale_Click(object sender, EventArgs e)
		{
			ChangeScopeMaxValue();
		}

		/// <summary>
		/// 加速度グラフ表示を切り替える
		/// </summary>
		private void ScopeButton_Click(object sender, EventArgs e)
		{
			// The splitter follows the panel's visibility, and the chart cursor is placed again
			// for the current position after the layout change.
			panelScope.Visible = !panelScope.Visible;
			splitScope.Visible = panelScope.Visible;

			int dtIndex = GetCurrentDataIndex(trackBarPlayPosition.Value, mediaLength, chartData.Length);
			MoveLineOnChartPosition(dtIndex);

			scopeButton.Image = panelScope.Visible
				? Resources.check_on
				: Resources.check_off;
		}

		/// <summary>
		/// Clicking the label does the same as clicking the check image.
		/// </summary>
		private void LabelDisplayG_Click(object sender, EventArgs e)
		{
			ScopeButton_Click(sender, e);
		}

		/// <summary>
		/// スピードメータ表示を切り替える
		/// </summary>
		private void SpeedmeterButton_Click(object sender, EventArgs e)
		{
			panelSpeedMeter.Visible = !panelSpeedMeter.Visible;
			splitSPMeter.Visible = panelSpeedMeter.Visible;

			int dtIndex = GetCurrentDataIndex(trackBarPlayPosition.Value, mediaLength, chartData.Length);
			MoveLineOnChartPosition(dtIndex);

			speedmeterButton.Image = panelSpeedMeter.Visible
				? Resources.check_on
				: Resources.check_off;
		}

		private void LabelDisplaySpeed_Click(object sender, EventArgs e)
		{
			SpeedmeterButton_Click(sender, e);
		}

		/// <summary>
		/// 地図を表示するウィンドウの表示・非表示を切り替える
		/// </summary>
		private void ButtonShowMap_Click(object sender, EventArgs e)
		{
			ShowMapWindow();
		}

		/// <summary>
		/// ドライブレコーダ画像保存先ルートフォルダを選択し、プレイリストを更新する
		/// </summary>
		private void ButtonOpen_Click(object sender, EventArgs e)
		{
			ShowOpenTargetDialog();
		}

		/// <summary>
		/// 設定ウィンドウ表示
		/// </summary>
		private void ButtonSetting_Click(object sender, EventArgs e)
		{
			ShowRecorderSettingWindow();
		}

		/// <summary>
		/// ビデオカットウィンドウを表示する
		/// </summary>
		private void ButtonVideoCut_Click(object sender, EventArgs e)
		{
			ShowVideoCutWindow();
		}

		/// <summary>
		/// 表示している画面のキャプチャBMPファイルを出力する
		/// </summary>
		private void ButtonCapture_Click(object sender, EventArgs e)
		{
			CaptureImage(locationData.ToList(), chartData.ToList());
		}

		/// <summary>
		/// 映像表示スケール調整用ウィンドウの表示と、ボタン位置に応じた位置補正を行う
		/// </summary>
		private void ButtonZoom_Click(object sender, EventArgs e)
		{
			ShowZoomWindow();
		}

		/// <summary>
		/// バックアップウィンドウの表示
		/// </summary>
		private void ButtonBackup_Click(object sender, EventArgs e)
		{
			ShowBackupWindow();
		}

		private void ButtonKMZ_Click(object sender, EventArgs e)
		{
			ExportToKmz();
		}

		/// <summary>
		/// 画面サイズを切り替える
		/// </summary>
		private void ButtonFullScreen_Click(object sender, EventArgs e)
		{
			// In picture mode the button detaches the picture window instead; otherwise full
			// screen is entered only while playing or paused.
			if (picWindow.Visible)
			{
				DetachPictureWindow();
				return;
			}

			switch (mediaPlayer.PlayState)
			{
				case DSP.PLAYSTATE.PLAYING:
				case DSP.PLAYSTATE.PAUSED:
					mediaPlayer.FullScreen = true;
					break;
				default:
					break;
			}
		}
		#endregion

		/// <summary>
		/// メニュー項目処理
		/// </summary>
		#region == メニュー項目処理 ==
		private void SelectDirMenuItem_Click(object sender, EventArgs e)
		{
			ShowOpenTargetDialog();
		}

		private void ExitAppMenuItem_Click(object sender, EventArgs e)
		{
			// Close goes through MainForm_FormClosing, so exiting from the menu runs the same
			// shutdown steps as closing the window.
			Close();
		}

		private void RecorderSettingMenuItem_Click(object sender, EventArgs e)
		{
			ShowRecorderSettingWindow();
		}

		private void BackupFolderMenuItem_Click(object sender, EventArgs e)
		{
			SetBackupFolder();
		}

		private void BackupMenuItem_Click(object sender, EventArgs e)
		{
			ShowBackupWindow();
		}

		private void CleanupMenuItem_Click(object sender, EventArgs e)
		{
			ShowCleanupWindow();
		}

		private void VersionMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog is disposed once its modal loop returns.
			using (VersionDialog vd = new VersionDialog(this))
			{
				vd.ShowDialog();
			}
		}

		private void VisitDLSiteMenuItem_Click(object sender, EventArgs e)
		{
			// Process.Start hands DLSiteUrl to the shell, which opens it with the default handler.
			System.Diagnostics.Process.Start(DLSiteUrl);
		}
		#endregion

		/// <summary>
		/// トラックバーの値変化を受けて、再生時間に合わせた処理
		/// </summary>
		#region == 時刻変更処理 ==
		private void TrackBar_ValueChanged(object sender, EventArgs e)
		{
			// Nothing is updated while a picture is shown, so picture browsing does not move the
			// meters.
			if (picWindow != null && picWindow.Visible)
			{
				return;
			}

			var currentPos = trackBarPlayPosition.Value;
			var currentLength = GetMediaLength();

			// Both arrays are mapped from the same position and length, so each one is spread over
			// the whole media length on its own.
			var locIdx = GetCurrentDataIndex(currentPos, currentLength, locationData.Length);
			var chartDataIdx = GetCurrentDataIndex(currentPos, currentLength, chartData.Length);

			var dt = GetCurrentDateTime();
			// A date whose year equals 1900 is treated as unknown and shown as dashes.
			labelTimeDisplay.Text = dt.Year == StrParse.ToDateTime("1900/1/1 0:0:0").Year ? "----/--/-- --:--:--" : dt.ToString("yyyy/MM/dd HH:mm:ss");

			//後の処理はcsvに読込情報があった場合のみ
			if (locIdx >= 0)
			{
				LocationData ld = locationData[locIdx];

				if (mapWindow != null && !mapWindow.IsDisposed)
				{
					SetMapCenter(ld);
				}

				// The GPS indicator is on only when both the position and the direction of the
				// sample are valid.
				SetGpsOnOff(ld.LonLatValid && ld.DirValid);
			}

			// The cursor is moved even when chartDataIdx is -1, in which case
			// MoveLineOnChartPosition receives -1.
			MoveLineOnChartPosition(chartDataIdx);

			if (chartDataIdx >= 0)
			{
				ChartData cd = chartData[chartDataIdx];

				SetLabelInfo(cd);

				DrawSpeedMeter(cd.Speed, cd.SpeedValid);
				DrawScope(chartDataIdx);

				// The scale button is made visible once any chart sample has been shown.
				buttonScale.Visible = true;
			}

		}

		/// <summary>
		/// トラックバーをアクティブにし、トラックバーの表示制御をタイマに依らず行う
		/// </summary>
		private void TrackBar_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			// Clearing trackBarIsAuto marks the bar as user-driven while the left button is held.
			trackBarIsAuto = false;
		}

		/// <summary>
		/// 停止している場合でもトラックバー位置をプレーヤに伝え、再生位置制御は引き継ぐ
		/// </summary>
		private void TrackBar_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			// Hands the position back to the player even when it is stopped: a Value of 12345 sets
			// PlayPosition to 12.345.
			trackBarIsAuto = true;
			mediaPlayer.PlayPosition = trackBarPlayPosition.Value / 1000d;
		}

		/// <summary>
		/// 現在の再生位置に対応する位置情報を取得する
		/// </summary>
		private LocationData GetCurrentLocationData()
		{
			// Returns null when there is no location data or the index could not be computed.
			int idx = GetCurrentDataIndex(trackBarPlayPosition.Value, mediaLength, locationData.Length);

			if (idx < 0)
			{
				return null;
            }

			return locationData.Count() > idx ? locationData[idx] : locationData.Last();
		}

		/// <summary>
		/// 再生時間とCEDDlgのデータの存在位置から現在のデータインデックスを取得する
		/// </summary>
		private int GetCurrentDataIndex(double currentPos_, double mediaLength_, int dataEntryCount_)
		{
			// Divides the position by the per-entry interval from GetCEDInterval. The result is -1
			// when there are no entries or the calculation throws, and it is clamped to the last
			// entry when it runs past the end.
			int idx = -1;

			if (dataEntryCount_ > 0)
			{
				try
				{
					// If GetCEDInterval returned 100 for this length and count, position 2550
					// would give index 25.
					idx = (int)(currentPos_ / GetCEDInterval(mediaLength_, dataEntryCount_));
				}
				catch (Exception)
				{
					// Any exception raised while computing the index yields -1.
					return idx;
				}

				// With 60 entries, any computed index of 60 or more becomes 59.
				if (idx >= dataEntryCount_)
				{
					idx = dataEntryCount_ - 1;
				}
			}
			return idx;
		}

		#endregion

		/// <summary>
		/// Drag and dropイベントの処理
		/// </summary>
		#region == プレイヤーのドラッグドロップ処理 ==
		private void MediaPlayer_DragEnter(object sender, DragEventArgs e)
		{
			// File drops take the panel's classification; a plain string is treated as a playlist
			// item, and anything else is refused.
			e.Effect = DragDropEffects.None;
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				Panel_DragEnter(sender, e);
				return;
			}
			if (e.Data.GetDataPresent(typeof(string)))
			{
				dragObject = DRAG_OBJECT.STRING;
				e.Effect = DragDropEffects.Copy;
				return;
			}
			dragObject = DRAG_OBJECT.NONE;
		}

		private void MediaPlayer_DragDrop(object sender, DragEventArgs e)
		{
			if (dragObject == DRAG_OBJECT.STRING)
			{
				// Expects exactly "index:Target", for example "3:FILE" to play index 3 of the FILE
				// list. A wrong part count is logged, while a non-numeric index or an unknown
				// target name is dropped without a log entry.
				string dataFromPL = (string)e.Data.GetData(typeof(string));
				string[] para = dataFromPL.Split(':');
				if (para.Length != 2)
				{
					Log.Write("Unknown Drag : {0}", dataFromPL);
					return;
				}

				Log.Write("From Playlist drag : {0}", dataFromPL);
				int idx;

				if (!StrParse.TryInt32(para[0], out idx))
				{
					return;
				}
				if (!Enum.TryParse(para[1], out PlayListWindow.Target target))
				{
					return;
				}
				playlistWindow.PlaySelectedIndex(idx, target);
				return;
			}
			Panel_DragDrop(sender, e);
		}

		private void Panel_DragEnter(object sender, DragEventArgs e)
		{
			// Folds every dropped path into one category: all files give FILE, all folders give
			// FOLDER, and a mix gives HYBRID.
			dragObject = DRAG_OBJECT.NONE;
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				foreach (string file in (string[])e.Data.GetData(DataFormats.FileDrop))
				{
					//ドロップされたのがファイルかどうか
					//複数種のファイルが存在したらDRAG_OBJECT.FILE以外になる様に設定してImport側で頑張って貰う
					if (File.Exists(file))
					{
						switch (dragObject)
						{
							case DRAG_OBJECT.NONE:
								dragObject = DRAG_OBJECT.FILE;
								break;

							case DRAG_OBJECT.FOLDER:
								dragObject = DRAG_OBJECT.HYBRID;
								break;
							default:
								break;
						}
						continue;
					}

					//ドロップされたのがフォルダかどうか
					if (Directory.Exists(file))
					{
						switch (dragObject)
						{
							case DRAG_OBJECT.NONE:
								dragObject = DRAG_OBJECT.FOLDER;
								break;
							case DRAG_OBJECT.FILE:
								dragObject = DRAG_OBJECT.HYBRID;
								break;
							default:
								break;
						}
						continue;
					}
					// A path that is neither an existing file nor an existing folder forces
					// HYBRID, which refuses the drop.
					dragObject = DRAG_OBJECT.HYBRID;
				}
			}
			// Only a pure FILE or pure FOLDER drop is accepted; a non-file drag stays NONE and is
			// refused.
			e.Effect = (dragObject == DRAG_OBJECT.FILE || dragObject == DRAG_OBJECT.FOLDER)
				? DragDropEffects.Copy
				: DragDropEffects.None;
		}

		private void Panel_DragDrop(object sender, DragEventArgs e)
		{
			string[] dragObjects = (string[])e.Data.GetData(DataFormats.FileDrop, false);
			if (dragObjects.Count() == 0)
			{
				return;
			}

			// After sorting, dragObjects[0] is the ordinally first path, and it is the fallback
			// folder used below.
			Array.Sort(dragObjects);

			switch (dragObject)
			{
				case DRAG_OBJECT.FOLDER:
					// A folder name must match one of the listed names in full, case-sensitively:
					// the match length must equal the name length, so "EVENT" passes and
					// "EVENT_OLD" does not.
					Regex dirRegex = new Regex("(NORMAL|EVENT|MANUAL|PARKING_NORMAL|PARKING_EVENT|PICTURE)", RegexOptions.Singleline);
					IEnumerable<string> dir = dragObjects.Where(d => { Match m = dirRegex.Match(Path.GetFileName(d)); return m.Length == Path.GetFileName(d).Length; });
					if (dir.Count() > 0)
					{
						RefreshPlaylistFromSubFolders(dir.ToList());
						// If the recognised subfolders yield no videos and no pictures, the first
						// dropped folder is loaded as a plain folder instead.
						if (dcfLists.Videos.Count == 0 && dcfLists.Pictures.Count == 0)
						{
							//サブフォルダに未対応のフォルダもあわせて対応
							RefreshPlayListFromFolder(dragObjects[0]);
						}
					}
					else
					{
						// Otherwise only the top level of each dropped folder is scanned, because
						// EnumerateFiles does not recurse by default; extensions are matched after
						// upper-casing, so ".mp4" also counts.
						List<string> mp4Files = new List<string>();
						List<string> jpgFiles = new List<string>();
						foreach (string folder in dragObjects)
						{
							mp4Files.AddRange(Directory.EnumerateFiles(folder).Where(d => d.ToUpper().EndsWith(".MP4")));
						}
						foreach (string folder in dragObjects)
						{
							jpgFiles.AddRange(Directory.EnumerateFiles(folder).Where(d => d.ToUpper().EndsWith(".JPG")));
						}
						if (mp4Files.Count == 0 && jpgFiles.Count == 0)
						{
							// When the scan finds neither kind of file, loading falls back to the
							// first dropped folder.
							RefreshPlayListFromFolder(dragObjects[0]);
						}
						else
						{
							// Both lists are ordered by last write time before they reach the
							// playlist.
							mp4Files.Sort(FileDateSort);
							jpgFiles.Sort(FileDateSort);

							RefreshPlayListFromFiles(mp4Files, jpgFiles);
						}
					}
					return;

				// Covers FILE and any other state. Only dropped paths ending in .MP4 or .JPG are
				// used, other paths are skipped, and a drop with neither kind changes nothing.
				default:
					List<string> mp4Files_ = new List<string>();
					List<string> jpgFiles_ = new List<string>();

					mp4Files_.AddRange(dragObjects.Where(d => d.ToUpper().EndsWith(".MP4")));
					jpgFiles_.AddRange(dragObjects.Where(d => d.ToUpper().EndsWith(".JPG")));

					if (mp4Files_.Count > 0 || jpgFiles_.Count > 0)
					{
						mp4Files_.Sort(FileDateSort);
						jpgFiles_.Sort(FileDateSort);

						RefreshPlayListFromFiles(mp4Files_, jpgFiles_); ;
					}
					return;
			}
		}
		#endregion

		/// <summary>
		///画面リサイズ時の処理
		/// </summary>
		#region == 再描写関連 ==
		private void MainForm_Resize(object sender, EventArgs e)
		{
		}

		private void ChartAccel_SizeChanged(object sender, EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// メディアプレーヤー等領域のコントロールサイズ調整
		/// </summary>
		private void PanelMediaPlayer_Resize(object sender, EventArgs e)
		{
			// Each resize of the player panel is passed on to mediaPlayer.SetDrawPosition.
			mediaPlayer.SetDrawPosition();
		}



	}

}
