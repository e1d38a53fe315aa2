/*
 * Shows seven virtual-mode grids of recordings on owner-drawn tabs: trips, files, manual shots,
 * events, parked events, parked continuous recording and still pictures. Clicks, drags and
 * selection changes become calls on the video player and the picture window. Each grid reads its
 * rows on demand from a FileDatas or EventDatas holder, whose parallel lists share one index per
 * row; a Load method refills a holder and only then sets the grid's RowCount. GetThumbs starts a
 * BackgroundWorker that replaces placeholder thumbnails with images from FFmpeg-made cache files
 * or picture files, repainting one grid at a time through Invoke, while StopThumbs cancels it and
 * kills any FFmpeg processes still listed. Video playback is driven by indexes in the file list,
 * so the other video lists first find their row's path there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.Properties;

namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// 再生リスト画面フォームクラス
    /// </summary>
    public partial class PlayListWindow : UserControl
    {
        /// <summary>
        /// 子フォームの処理対象リスト判別用[子フォームで処理される対象リストが登録される]
        /// </summary>
        public enum Target
        {
            /// <summary>
            /// Each name is also sent as text in drag data: row 3 of the event grid is dragged as
            /// "3:EVENT", so renaming a member changes what a drop target receives.
            /// </summary>
            TRIP,
            FILE,
            EVENT,
            MANUAL,
            PARK_EVENT,
            PARK_ALWAYS,
            PICTURE,
        }

        /// <summary>
        /// ドラッグ操作の開始判定用フラグ
        /// </summary>
        private bool mDownFlag;
        /// <summary>
        /// マウスボタン押下時の位置
        /// </summary>
        private Point mDownLoc = Point.Empty;
        /// <summary>
        /// 動画再生画面
        /// </summary>
        private DSP mediaPlayer;
        /// <summary>
        /// メイン画面
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// サムネイルファイルが存在しない場合に表示する画像
        /// </summary>
        private Image nullImg;
        /// <summary>
        /// The thumbnail cell image made last, released when the grid asks for the next one.
        /// </summary>
        private Image cellImage;
        /// <summary>
        /// サムネイル画像の描画サイズ
        /// </summary>
        private Size thumSize = new Size(192, 108);
        /// <summary>
        /// サムネイル描画セルのサイズ
        /// </summary>
        private int dataGridCellHeight = 89;
        /// <summary>
        /// Width of each thumbnail column, set in the constructor from dataGridCellHeight at 16:9:
        /// 89 / 9 × 16 = 158.2, truncated to 158.
        /// </summary>
        private int dataGridThumWidth;
        /// <summary>
        /// Grid width the text column is fitted to; the constructor overwrites this starting value
        /// with ClientSize.Width before any column width is computed from it.
        /// </summary>
        private int dataGridDefaultWidth = 445;
        /// <summary>
        /// サムネイル描画セル間のマージン
        /// </summary>
        private int dataGridCellMargin = 5;
        /// <summary>
        /// セル背景色（通常）
        /// </summary>
        private Color cellNormalColor = Color.FromArgb(48, 48, 48);
        /// <summary>
        /// セル背景色（マウスオーバー時）
        /// </summary>
        private Color cellNormalColorMouseOver = Color.FromArgb(66, 66, 66);
        /// <summary>
        /// セル背景色（選択時）
        /// </summary>
        private Color cellSelectedColor = Color.FromArgb(51, 158, 255);
        /// <summary>
        /// セル背景色（選択かつマウスオーバー時）
        /// </summary>
        private Color cellSelectedColorMouseOver = Color.FromArgb(79, 176, 255);
        /// <summary>
        /// タブ部分の背景色
        /// </summary>
        private Color tabBackColor = Color.FromArgb(6, 6, 6);
        /// <summary>
        /// 選択されていないタブの背景色
        /// </summary>
        private Color tabNormalColor = Color.FromArgb(6, 6, 6);
        /// <summary>
        /// 選択されていないタブの文字色
        /// </summary>
        private Color tabNormalText = Color.FromArgb(160, 160, 160);
        /// <summary>
        /// 選択タブの背景色
        /// </summary>
        private Color tabSelectColor = Color.FromArgb(48, 48, 48);
        /// <summary>
        /// 選択タブの文字色
        /// </summary>
        private Color tabSelectText = Color.White;
        /// <summary>
        /// 選択タブの枠線色
        /// </summary>
        private Color borderActiveColor = Color.FromArgb(96, 96, 96);
        /// <summary>
        /// 選択タブの枠線太さ
        /// </summary>
        private float borderActiveWidth = 1f;

        /// <summary>
        /// サムネイル取得非同期処理(Trip)
        /// </summary>
        private BackgroundWorker bgwThumb;

        #region === 一覧データ ===

        /// <summary>
        /// トリップ表示用データクラス
        /// </summary>
        private FileDatas trips = new FileDatas();
        /// <summary>
        /// ファイル表示用データクラス
        /// </summary>
        private FileDatas files = new FileDatas();
        /// <summary>
        /// マニュアル撮影表示用データクラス
        /// </summary>
        private EventDatas manuals = new EventDatas();
        /// <summary>
        /// イベント発生表示用データクラス
        /// </summary>
        private EventDatas events = new EventDatas();
        /// <summary>
        /// 常時記録表示用データクラス
        /// </summary>
        private EventDatas parkAlways = new EventDatas();
        /// <summary>
        /// 駐車時イベント表示用データクラス
        /// </summary>
        private EventDatas parkEvents = new EventDatas();
        /// <summary>
        /// 静止画表示用データクラス
        /// </summary>
        private FileDatas pictures = new FileDatas();

        #endregion

        /// <summary>
        /// FFmpeg実行用プロセスの待ちリスト
        /// </summary>
        List<Process> waitingProcess = new List<Process>();

        #region === constructure ===

        /// <summary>
        /// Builds the grids, scales fonts, styles tabs and cells, sizes columns and wires handlers.
        /// MainForm.Instance must already exist, because its FontMulti is read here; the player
        /// passed in is what every click and PlaySelectedIndex call stops and starts.
        /// </summary>
        public PlayListWindow(DSP mediaPlayer_, MainForm mainForm_)
        {
            // コントロールの初期化
            InitializeComponent();

            // コントロールのフォント設定
            new Action<Control>((cnt) => { cnt.Font = new Font("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti); }).Invoke(this.tabTripsDataGrid);
            // Each tab page gets a new font of its current size times FontMulti; the pages inherit
            // 9.5 pt from the tab control, so a multiplier of 1.2 gives 11.4 pt.
            new Action<Control>((cnt) => { cnt.Font = new Font("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti); }).Invoke(this.tabFilesDataGrid);
            new Action<Control>((cnt) => { cnt.Font = new Font("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti); }).Invoke(this.tabManualsDataGrid);
            new Action<Control>((cnt) => { cnt.Font = new Font("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti); }).Invoke(this.tabEventsDataGrid);
            new Action<Control>((cnt) => { cnt.Font = new Font("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti); }).Invoke(this.tabParkAlways);
            new Action<Control>((cnt) => { cnt.Font = new Font("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti); }).Invoke(this.tabParkEvent);
            new Action<Control>((cnt) => { cnt.Font = new Font("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti); }).Invoke(this.tabPictureDataGrid);
            // One Font object is shared by all seven grids' cell styles. Its size is read from the
            // file grid before any of the chained setters run, so it is the designer's 9.5 pt
            // times FontMulti, computed once.
            this.dGridTrip.DefaultCellStyle.Font
                = this.dGridFile.DefaultCellStyle.Font
                = this.dGridManual.DefaultCellStyle.Font
                = this.dGridEvent.DefaultCellStyle.Font
                = this.dGridParkAlways.DefaultCellStyle.Font
                = this.dGridParkEvent.DefaultCellStyle.Font
                = this.dGridPicture.DefaultCellStyle.Font
                = new Font("Meiryo UI", this.dGridFile.DefaultCellStyle.Font.Size * MainForm.Instance.FontMulti);

            // 状態フィールドの初期設定
            this.mediaPlayer = mediaPlayer_;
            // Only the player and the main form are kept; the data holders start empty and are
            // filled by the Load methods.
            this.mainForm = mainForm_;

            // テキストデータの初期設定
            this.Text = Resources.STRING_TITLE_LISTWINDOW;
            //サムネイル用の画像の初期化
            this.nullImg = new Bitmap(this.thumSize.Width, this.thumSize.Height);
            // The placeholder is a 192 × 108 all-black bitmap. Rows and failed thumbnails receive
            // clones of it, never the bitmap itself, because ClearItems disposes each stored image
            // and this one is disposed only with the control.
            using (Graphics graph = Graphics.FromImage(this.nullImg))
            {
                graph.FillRectangle(Brushes.Black, 0, 0, this.nullImg.Width, this.nullImg.Height);
            }
            // タブのテキスト設定
            this.tabTripsDataGrid.Text = Resources.STRING_TRIP;
            this.tabFilesDataGrid.Text = Resources.STRING_FILES;
            this.tabManualsDataGrid.Text = Resources.STRING_MANUAL;
            this.tabEventsDataGrid.Text = Resources.STRING_EVENTS;
            this.tabParkEvent.Text = Resources.STRING_PARKEVENT_SHORTEN;
            this.tabParkAlways.Text = Resources.STRING_PARKALWAYS_SHORTEN;
            this.tabPictureDataGrid.Text = Resources.STRING_PICTURE;

            // タブの外観を設定
            this.tabPlaylist.ActiveTabs = new OriginalTabControl.TabProperties(this.tabSelectColor, this.tabSelectText, this.tabSelectColor, 0);
            // Border colour and width are set on the new ActiveTabs after it is built, replacing
            // whatever border its constructor gave it.
            this.tabPlaylist.ActiveTabs.Border.Color = this.borderActiveColor;
            this.tabPlaylist.ActiveTabs.Border.Width = this.borderActiveWidth;
            this.tabPlaylist.NormalTabs = new OriginalTabControl.TabProperties(this.tabNormalColor, this.tabNormalText, this.tabNormalColor, 0);
            this.tabPlaylist.BgColor = this.tabBackColor;

            // サムネイルセルのサイズ調整
            this.dataGridThumWidth = (int)(this.dataGridCellHeight / 9d * 16d);
            // The designer sets the control to 425 × 417, so columns are fitted to that width
            // here; the shown code computes the column widths once.
            this.dataGridDefaultWidth = this.ClientSize.Width;
            // Applied to each grid in turn: rows become one thumbnail tall, wrapping lets
            // multi-line info show, and the text column takes what remains of the width after the
            // thumbnail, the margin and a vertical scroll bar. With a 425-pixel width and a
            // 17-pixel scroll bar, 425 − 158 − 5 − 17 = 245 pixels.
            new Action<DataGridView, DataGridViewTextBoxColumn, DataGridViewImageColumn>((dgv, tbC, iC) =>
            {
                dgv.DefaultCellStyle.BackColor = this.cellNormalColor;
                dgv.DefaultCellStyle.SelectionBackColor = this.cellSelectedColor;
                dgv.RowTemplate.Height = this.dataGridCellHeight;
                dgv.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                iC.MinimumWidth = iC.Width = this.dataGridThumWidth;
                iC.ImageLayout = DataGridViewImageCellLayout.Stretch;
                // A VScrollBar is created only to read the system's default scroll bar width.
                // MinimumWidth equals Width, so the column cannot be made narrower than the fitted
                // value.
                tbC.MinimumWidth = tbC.Width = this.dataGridDefaultWidth - iC.Width - this.dataGridCellMargin - new VScrollBar().Width;
            }).Invoke(this.dGridTrip, this.tripInfoTextCol, this.tripThumbCol);
            new Action<DataGridView, DataGridViewTextBoxColumn, DataGridViewImageColumn>((dgv, tbC, iC) =>
            {
                dgv.DefaultCellStyle.BackColor = this.cellNormalColor;
                dgv.DefaultCellStyle.SelectionBackColor = this.cellSelectedColor;
                dgv.RowTemplate.Height = this.dataGridCellHeight;
                dgv.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                iC.MinimumWidth = iC.Width = this.dataGridThumWidth;
                iC.ImageLayout = DataGridViewImageCellLayout.Stretch;
                tbC.MinimumWidth = tbC.Width = this.dataGridDefaultWidth - iC.Width - this.dataGridCellMargin - new VScrollBar().Width;
            }).Invoke(this.dGridFile, this.fileInfoTextCol, this.fileThumbCol);
            new Action<DataGridView, DataGridViewTextBoxColumn, DataGridViewImageColumn>((dgv, tbC, iC) =>
            {
                dgv.DefaultCellStyle.BackColor = this.cellNormalColor;
                dgv.DefaultCellStyle.SelectionBackColor = this.cellSelectedColor;
                dgv.RowTemplate.Height = this.dataGridCellHeight;
                dgv.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                iC.MinimumWidth = iC.Width = this.dataGridThumWidth;
                iC.ImageLayout = DataGridViewImageCellLayout.Stretch;
                tbC.MinimumWidth = tbC.Width = this.dataGridDefaultWidth - iC.Width - this.dataGridCellMargin - new VScrollBar().Width;
            }).Invoke(this.dGridManual, this.manualInfoTextCol, this.manualThumbCol);
            new Action<DataGridView, DataGridViewTextBoxColumn, DataGridViewImageColumn>((dgv, tbC, iC) =>
            {
                dgv.DefaultCellStyle.BackColor = this.cellNormalColor;
                dgv.DefaultCellStyle.SelectionBackColor = this.cellSelectedColor;
                dgv.RowTemplate.Height = this.dataGridCellHeight;
                dgv.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                iC.MinimumWidth = iC.Width = this.dataGridThumWidth;
                iC.ImageLayout = DataGridViewImageCellLayout.Stretch;
                tbC.MinimumWidth = tbC.Width = this.dataGridDefaultWidth - iC.Width - this.dataGridCellMargin - new VScrollBar().Width;
            }).Invoke(this.dGridEvent, this.eventInfoTextCol, this.eventThumbCol);
            new Action<DataGridView, DataGridViewTextBoxColumn, DataGridViewImageColumn>((dgv, tbC, iC) =>
            {
                dgv.DefaultCellStyle.BackColor = this.cellNormalColor;
                dgv.DefaultCellStyle.SelectionBackColor = this.cellSelectedColor;
                dgv.RowTemplate.Height = this.dataGridCellHeight;
                dgv.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                iC.MinimumWidth = iC.Width = this.dataGridThumWidth;
                iC.ImageLayout = DataGridViewImageCellLayout.Stretch;
                tbC.MinimumWidth = tbC.Width = this.dataGridDefaultWidth - iC.Width - this.dataGridCellMargin - new VScrollBar().Width;
            }).Invoke(this.dGridParkEvent, this.parkEventInfoTextCol, this.parkEventThumbCol);
            new Action<DataGridView, DataGridViewTextBoxColumn, DataGridViewImageColumn>((dgv, tbC, iC) =>
            {
                dgv.DefaultCellStyle.BackColor = this.cellNormalColor;
                dgv.DefaultCellStyle.SelectionBackColor = this.cellSelectedColor;
                dgv.RowTemplate.Height = this.dataGridCellHeight;
                dgv.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                iC.MinimumWidth = iC.Width = this.dataGridThumWidth;
                iC.ImageLayout = DataGridViewImageCellLayout.Stretch;
                tbC.MinimumWidth = tbC.Width = this.dataGridDefaultWidth - iC.Width - this.dataGridCellMargin - new VScrollBar().Width;
            }).Invoke(this.dGridParkAlways, this.parkAlwaysInfoTextCol, this.parkAlwaysThumbCol);
            new Action<DataGridView, DataGridViewTextBoxColumn, DataGridViewImageColumn>((dgv, tbC, iC) =>
            {
                dgv.DefaultCellStyle.BackColor = this.cellNormalColor;
                dgv.DefaultCellStyle.SelectionBackColor = this.cellSelectedColor;
                dgv.RowTemplate.Height = this.dataGridCellHeight;
                dgv.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                iC.MinimumWidth = iC.Width = this.dataGridThumWidth;
                iC.ImageLayout = DataGridViewImageCellLayout.Stretch;
                tbC.MinimumWidth = tbC.Width = this.dataGridDefaultWidth - iC.Width - this.dataGridCellMargin - new VScrollBar().Width;
            }).Invoke(this.dGridPicture, this.picInfoTextCol, this.picThumbCol);

            // イベントの登録
            Action<DataGridView> addEvents = (dgv_) =>
            {
                // Handlers shared by all seven grids: they track the left-button press for
                // dragging, switch a row's hover colours and take focus on hover, none of which
                // depends on which list the grid shows.
                dgv_.CellMouseDown += this.DGrid_CellMouseDown;
                dgv_.CellMouseUp += this.DGrid_CellMouseUp;
                dgv_.CellMouseEnter += this.DGrids_CellMouseEnter;
                dgv_.CellMouseLeave += this.DGrids_CellMouseLeave;
                dgv_.MouseHover += this.DGrids_MouseHover;
            };
            foreach (DataGridView dgv in new DataGridView[] { this.dGridTrip, this.dGridFile, this.dGridManual, this.dGridEvent, this.dGridParkAlways, this.dGridParkEvent, this.dGridPicture })
            {
                addEvents.Invoke(dgv);
            }
            // Move, click and value handlers are wired per grid because each must pass its own
            // Target or data holder; only the picture grid handles double clicks.
            this.dGridTrip.CellMouseMove += this.DGridTrip_CellMouseMove;
            this.dGridTrip.CellMouseClick += this.DGridTrip_CellMouseClick;
            this.dGridTrip.CellValueNeeded += this.DGridTrip_CellValueNeeded;
            this.dGridFile.CellMouseMove += this.DGridFile_CellMouseMove;
            this.dGridFile.CellMouseClick += this.DGridFile_CellMouseClick;
            this.dGridFile.CellValueNeeded += this.DGridFile_CellValueNeeded;
            this.dGridManual.CellMouseMove += this.DGridManual_CellMouseMove;
            this.dGridManual.CellMouseClick += this.DGridManual_CellMouseClick;
            this.dGridManual.CellValueNeeded += this.DGridManual_CellValueNeeded;
            this.dGridEvent.CellMouseMove += this.DGridEvent_CellMouseMove;
            this.dGridEvent.CellMouseClick += this.DGridEvent_CellMouseClick;
            this.dGridEvent.CellValueNeeded += this.DGridEvent_CellValueNeeded;
            this.dGridParkAlways.CellMouseMove += this.DGridParkAlways_CellMouseMove;
            this.dGridParkAlways.CellMouseClick += this.DGridParkAlways_CellMouseClick;
            this.dGridParkAlways.CellValueNeeded += this.DGridParkAlways_CellValueNeeded;
            this.dGridParkEvent.CellMouseMove += this.DGridParkEvent_CellMouseMove;
            this.dGridParkEvent.CellMouseClick += this.DGridParkEvent_CellMouseClick;
            this.dGridParkEvent.CellValueNeeded += this.DGridParkEvent_CellValueNeeded;
            this.dGridPicture.CellMouseMove += this.DGridPicture_CellMouseMove;
            this.dGridPicture.CellMouseClick += this.DGridPicture_CellMouseClick;
            this.dGridPicture.CellMouseDoubleClick += this.DGridPicture_CellMouseDoubleClick;
            this.dGridPicture.CellValueNeeded += this.DGridPicture_CellValueNeeded;
        }

        #endregion

        #region === プロパティ ===

        /// <summary>
        /// Trip(DataGridView)
        /// </summary>
        public DataGridView TripList
        {
            // Exposes the designer's trip grid. Assigning replaces only this field, not the
            // control on the tab page or the handlers wired to the original grid.
            get { return this.dGridTrip; }
            set { this.dGridTrip = value; }
        }
        /// <summary>
        /// Files(DataGridView)
        /// </summary>
        public DataGridView FileList
        {
            get { return this.dGridFile; }
            set { this.dGridFile = value; }
        }
        /// <summary>
        /// TabControl
        /// </summary>
        public OriginalTabControl TabControl
        {
            get { return this.tabPlaylist; }
            set { this.tabPlaylist = value; }
        }

        /// <summary>
        /// ファイル(動画データ)リストのパス一覧
        /// </summary>
        public List<string> FilePaths
        {
            // Returns the holder's own list, not a copy. Its order is the index order
            // PlaySelectedIndex hands to the player.
            get { return this.files.Paths; }
        }
        /// <summary>
        /// ファイル(動画データ)リストのトリップ一覧
        /// </summary>
        public List<string> FileTripIDs
        {
            // Same index as FilePaths, so FileTripIDs[i] is the trip of FilePaths[i];
            // ChangeVideoSelection relies on this pairing.
            get { return this.files.TripIDs; }
        }
        /// <summary>
        /// マニュアル撮影リストのパス一覧
        /// </summary>
        public List<string> ManualPaths
        {
            // Builds a new list on every read, walking all manual entries; the position of a path
            // here equals its row in the manual grid.
            get { return this.manuals.Event.Select(d => d.Path).ToList(); }
        }
        /// <summary>
        /// イベント発生リストのパス一覧
        /// </summary>
        public List<string> EventPaths
        {
            get { return this.events.Event.Select(d => d.Path).ToList(); }
        }
        /// <summary>
        /// 常時記録リストのパス一覧
        /// </summary>
        public List<string> ParkAlwaysPaths
        {
            get { return this.parkAlways.Event.Select(d => d.Path).ToList(); }
        }
        /// <summary>
        /// 駐車時イベントリストのパス一覧
        /// </summary>
        public List<string> ParkEventPaths
        {
            get { return this.parkEvents.Event.Select(d => d.Path).ToList(); }
        }
        /// <summary>
        /// トリップリストのトリップID一覧
        /// </summary>
        public List<string> TripIDs
        {
            // Trip IDs in trip-grid row order; ChangeVideoSelection searches this list to select
            // the trip row.
            get { return this.trips.TripIDs; }
        }
        /// <summary>
        /// 静止画リストのパス一覧
        /// </summary>
        public List<string> PicturePaths
        {
            get { return this.pictures.Paths; }
        }

        /// <summary>
        /// 静止画リストのリアカメラファイルリスト一覧
        /// </summary>
        public Dictionary<string, string> RearPictures
        {
            // Front picture path to rear picture path, as last loaded by LoadPictures; this is the
            // holder's own dictionary.
            get { return this.pictures.RearList; }
        }

        #endregion

        #region === リスト読込 ===

        /// <summary>
        /// 再生リストにデータリストを返答する
        /// </summary>
        /// <param name="trips_">トリップリスト</param>
        /// <param name="rearList">リアカメラ画像のデータリスト</param>
        public void LoadTrips(List<DCFInfo> trips_, Dictionary<string, string> rearList = null)
        {
            // Trip rows keep the order of the list given. Every Load method clears the grid and
            // its holder first, so each call replaces the list rather than appending to it.
            this.LoadTripLists(trips_, this.trips, this.dGridTrip, rearList);
        }
        /// <summary>
        /// 再生リストにデータリストを返答する
        /// </summary>
        /// <param name="files_">動画ファイルのデータリスト</param>
        /// <param name="rearList">リアカメラ画像のデータリスト</param>
        public void LoadFiles(Dictionary<string, DCFInfo> files_, Dictionary<string, string> rearList = null)
        {
            // Rows follow the dictionary's enumeration order, and only its values are read; the
            // keys are not used.
            this.LoadFileLists(files_, this.files, this.dGridFile, rearList);
        }
        /// <summary>
        /// 静止画を再生リスト表示グリッドに返答する
        /// </summary>
        /// <param name="pics_">静止画データリスト</param>
        /// <param name="rearList">リアカメラ静止画のデータリスト</param>
        public void LoadPictures(Dictionary<string, DCFInfo> pics_, Dictionary<string, string> rearList = null)
        {
            // Pictures go into a FileDatas holder too, so they share the file grid's three-line
            // text and rear-camera thumbnail handling.
            this.LoadFileLists(pics_, this.pictures, this.dGridPicture, rearList);
        }
        /// <summary>
        /// マニュアル再生リストにデータリストを返答する
        /// </summary>
        /// <param name="manuals_">マニュアル撮影イベントリスト</param>
        /// <param name="rearList">リアカメラ静止画のデータリスト</param>
        public void LoadManuals(List<EventData> manuals_, Dictionary<string, string> rearList = null)
        {
            // Manual, event, parked-event and parked-always lists all use EventDatas, whose rows
            // show only the date text.
            this.LoadEventLists(manuals_, this.manuals, this.dGridManual, rearList);
        }
        /// <summary>
        /// 再生リストにデータリストを返答する
        /// </summary>
        /// <param name="events_">Gイベントリスト</param>
        /// <param name="rearList">リアカメラ静止画のデータリスト</param>
        public void LoadEvents(List<EventData> events_, Dictionary<string, string> rearList = null)
        {
            this.LoadEventLists(events_, this.events, this.dGridEvent, rearList);
        }
        /// <summary>
        /// 再生リストにデータリストを返答する
        /// </summary>
        /// <param name="events_">駐車時Gイベントリスト</param>
        /// <param name="rearList">リアカメラ静止画のデータリスト</param>
        public void LoadParkEvents(List<EventData> events_, Dictionary<string, string> rearList = null)
        {
            // Parked events fill parkEvents and dGridParkEvent; LoadParkAlways fills the separate
            // parkAlways pair, so the two parked lists are loaded independently.
            this.LoadEventLists(events_, this.parkEvents, this.dGridParkEvent, rearList);
        }
        /// <summary>
        /// 再生リストにデータリストを返答する
        /// </summary>
        /// <param name="events_">常時記録リスト</param>
        /// <param name="rearList">リアカメラ静止画のデータリスト</param>
        public void LoadParkAlways(List<EventData> events_, Dictionary<string, string> rearList = null)
        {
            this.LoadEventLists(events_, this.parkAlways, this.dGridParkAlways, rearList);
        }

        #endregion

        #region === 動画一覧の選択・再生 ===

        /// <summary>
        /// 対象リストの選択行Indexを取得
        /// </summary>
        /// <param name="target_">選択を取得するリスト対象の種類</param>
        /// <returns>選択されているRowIndex</returns>
        public int GetCurrentIndex(Target target_)
        {
            // With MultiSelect off and full-row selection, at most one row is selected, so the
            // first selected row is the current one; no selection gives −1.
            Func<DataGridView, int> GetSelectionIndex_ = (dgv_) =>
            {
                return dgv_.SelectedRows.Count == 0 ? -1 : dgv_.SelectedRows[0].Index;
            };
            switch (target_)
            {
                case Target.TRIP: return GetSelectionIndex_(this.dGridTrip);
                case Target.FILE: return GetSelectionIndex_(this.dGridFile);
                case Target.MANUAL: return GetSelectionIndex_(this.dGridManual);
                case Target.EVENT: return GetSelectionIndex_(this.dGridEvent);
                case Target.PARK_ALWAYS: return GetSelectionIndex_(this.dGridParkAlways);
                case Target.PARK_EVENT: return GetSelectionIndex_(this.dGridParkEvent);
                case Target.PICTURE: return GetSelectionIndex_(this.dGridPicture);
                // A Target value outside the enum's members also gives −1, the same as no
                // selection.
                default: return -1;
            }
        }

        /// <summary>
        /// 指定した対象リストの指定index行を再生する。
        /// リストによって再生する動画が異なる
        /// 静止画の場合は再生しない
        /// </summary>
        /// <param name="selectedIndex">選択するRowIndex</param>
        /// <param name="target_">選択を取得するリスト対象の種類</param>
        public void PlaySelectedIndex(int selectedIndex, Target target_ = Target.FILE)
        {
            // 再生停止
            mediaPlayer.Stop();
            // Holds the row's position in the file list, the only index the player accepts; each
            // case that leaves by break sets it.
            int index;
            switch (target_)
            {
                // File rows are already file-list indexes, so they play directly from 0 seconds.
                case Target.FILE:
                    // An out-of-range row, such as −1, returns here after the player has already
                    // been stopped.
                    if (selectedIndex < 0 || this.files.Count <= selectedIndex)
                    {
                        return;
                    }
                    mediaPlayer.Play(selectedIndex, 0d);
                    return;
                case Target.TRIP:
                    if (selectedIndex < 0 || this.trips.Count <= selectedIndex)
                    {
                        return;
                    }
                    // A trip row is mapped to the file list by path; if that path is not in the
                    // file list, IndexOf gives −1 and nothing plays.
                    index = this.files.Paths.IndexOf(this.trips.Paths[selectedIndex]);
                    break;
                case Target.MANUAL:
                    if (selectedIndex < 0 || this.manuals.Count <= selectedIndex)
                    {
                        return;
                    }
                    // ManualPaths builds a fresh list on each call, then IndexOf searches the file
                    // list for that path.
                    index = this.files.Paths.IndexOf(this.ManualPaths[selectedIndex]);
                    break;
                case Target.EVENT:
                    if (selectedIndex < 0 || this.events.Count <= selectedIndex)
                    {
                        return;
                    }
                    index = this.files.Paths.IndexOf(this.EventPaths[selectedIndex]);
                    break;
                case Target.PARK_EVENT:
                    if (selectedIndex < 0 || this.parkEvents.Count <= selectedIndex)
                    {
                        return;
                    }
                    index = this.files.Paths.IndexOf(this.ParkEventPaths[selectedIndex]);
                    break;
                case Target.PARK_ALWAYS:
                    if (selectedIndex < 0 || this.parkAlways.Count <= selectedIndex)
                    {
                        return;
                    }
                    index = this.files.Paths.IndexOf(this.ParkAlwaysPaths[selectedIndex]);
                    break;
                // Pictures do not go to the video player: the row is shown in the picture window,
                // using the player's current front or rear screen setting, and the map is centred
                // on the picture's location.
                case Target.PICTURE:
                    if (selectedIndex < 0 || this.pictures.Count <= selectedIndex)
                    {
                        return;
                    }
                    // 再生中映像を停止
                    mediaPlayer.Stop();
                    // 静止画再生画面を設定
                    MainForm.Instance.PicWindow.LoadImage(this, selectedIndex, MainForm.Instance.MediaPlayer.PlayerScreen);
                    MainForm.Instance.SetMapCenter(MainForm.Instance.PicWindow.Loc);
                    return;
                default:
                    return;
            }
            // −1 means the row's file is not in the file list; the player then stays stopped.
            if (index != -1)
            {
                this.mediaPlayer.Play(index, 0d);
            }
        }
        #endregion

        #region === 行選択の更新 ===

        /// <summary>
        /// 映像ファイルの再生時にそのファイルの行を選択状態にする
        /// </summary>
        /// <param name="selectFilePath_">再生を変更したファイルのパス</param>
        public void ChangeVideoSelection(string selectFilePath_)
        {
            // Picture selection is cleared because a video is now playing; the file grid is then
            // searched by path.
            this.dGridPicture.ClearSelection();
            this.ChangeSelection(selectFilePath_, this.FilePaths, this.dGridFile);
            int i = this.FilePaths.IndexOf(selectFilePath_);
            // A path outside the file list ends here, before files.TripIDs is read with −1; the
            // trip and event grids keep whatever selection they had.
            if (i < 0)
            {
                return;
            }
            // The trip row is found by trip ID, not by path: the file at index i supplies its
            // TripID, which is then searched in the trip list. If trips share an ID, the first
            // matching row is selected.
            this.ChangeSelection(this.files.TripIDs[i], this.TripIDs, this.dGridTrip);
            // Each event-type grid selects the row with the same path, or clears its selection
            // when no row matches.
            this.ChangeSelection(selectFilePath_, this.ManualPaths, this.dGridManual);
            this.ChangeSelection(selectFilePath_, this.EventPaths, this.dGridEvent);
            this.ChangeSelection(selectFilePath_, this.ParkEventPaths, this.dGridParkEvent);
            this.ChangeSelection(selectFilePath_, this.ParkAlwaysPaths, this.dGridParkAlways);
        }

        /// <summary>
        /// 画像データの再生時にそのファイルの行を選択状態にする
        /// </summary>
        /// <param name="selectFilePath_">再生を変更したファイルのパス</param>
        public void ChangeImageSelection(string selectFilePath_)
        {
            // A picture is showing, so every video grid loses its selection and only the picture
            // grid is searched.
            this.dGridTrip.ClearSelection();
            this.dGridFile.ClearSelection();
            this.dGridManual.ClearSelection();
            this.dGridEvent.ClearSelection();
            this.dGridParkEvent.ClearSelection();
            this.dGridParkAlways.ClearSelection();
            // The picture holder's Paths is searched directly; it is in the same order as the
            // picture grid's rows.
            this.ChangeSelection(selectFilePath_, this.pictures.Paths, this.dGridPicture);
        }

        /// <summary>
        /// ある条件を元に行を選択状態にする
        /// </summary>
        /// <param name="filePath_">選択されるべきファイルのパス</param>
        /// <param name="lists_">探索するパスリスト</param>
        /// <param name="dgv_">選択行にするDataGridView</param>
        public void ChangeSelection(string filePath_, List<string> lists_, DataGridView dgv_)
        {
            // キーになるパスを探索
            int i = lists_.IndexOf(filePath_);
            // IndexOf returns the first match, so a path listed twice always selects its first
            // row. Row i is list index i because the Load methods build rows in holder order.
            if (i == -1)
            {
                // ~ 無い場合は選択解除
                dgv_.ClearSelection();
                return;
            }
            // ~ 行を選択状態に変更 (Mono keeps the earlier row selected too, so it is cleared first)
            dgv_.ClearSelection();
            dgv_.Rows[i].Selected = true;
            // 表示範囲を取得
            int firstDisplayed = dgv_.FirstDisplayedScrollingRowIndex;
            // DisplayedRowCount(false) counts only fully visible rows, so a partly visible row
            // counts as hidden and scrolling brings it fully into view.
            int count = dgv_.DisplayedRowCount(false);
            // Example: first shown row 10 with 5 rows fully visible gives a last shown row of 14.
            int lastDisplayed = firstDisplayed + count - 1;
            // A row above the view becomes the top row: row 7 with first row 10 scrolls so row 7
            // is first.
            if (firstDisplayed > i)
            {
                dgv_.FirstDisplayedScrollingRowIndex = i;
            }
            // A row below the view becomes the bottom row. With 5 rows visible and row 20, the
            // first row becomes 20 − 5 + 1 = 16, so rows 16 to 20 show; Math.Min keeps the value
            // below RowCount.
            if (lastDisplayed < i)
            {
                dgv_.FirstDisplayedScrollingRowIndex = Math.Min(dgv_.RowCount - 1, i - count + 1);
            }
        }

        #endregion

        #region === サムネイル取得 ===

        /// <summary>
        /// 各リストのサムネイルの取得の強制停止
        /// </summary>
        public void StopThumbs()
        {
            // スレッドが動いていない場合は何もしない
            if (this.bgwThumb == null)
            {
                // No worker has been started yet, so there is nothing to cancel or kill.
                return;
            }
            // CancelAsync only raises CancellationPending. The worker checks it between rows, so a
            // thumbnail already being made still finishes or has its FFmpeg process killed below.
            if (this.bgwThumb != null && this.bgwThumb.IsBusy)
            {
                MainForm.Log.Write("bgWorker cancelAsync");
                this.bgwThumb.CancelAsync();
            }

            // 止まるまで待ち(共通)
            bool cancelledNormally = true;
            Stopwatch cancelTimer = new Stopwatch();
            cancelTimer.Start();
            // The wait pumps messages with DoEvents. The worker repaints grids through
            // Control.Invoke, which blocks until the UI thread handles the call, so a wait that
            // did not pump could leave the worker waiting on this very thread.
            while (this.bgwThumb.IsBusy)
            {
                Application.DoEvents();
                // 5秒以上止まらない場合は待ちを打ち切る
                if (cancelTimer.Elapsed.TotalSeconds > 5)
                {
                    // After 5 seconds the wait gives up; the kill below then runs while the worker
                    // may still be busy, so an FFmpeg process it waits on ends and its WaitForExit
                    // can return.
                    cancelledNormally = false;
                    break;
                }
            }
            cancelTimer.Stop();

            // キャンセルしたというログ
            MainForm.Log.Write(cancelledNormally ? "bgWorker cancelled normally" : "bgWorker timeout cancel");

            // ffmpegの強制終了
            // The lock keeps a worker that did not stop in time from changing the list meanwhile.
            lock (waitingProcess)
            {
                // Each FFmpeg process still listed is killed; one failure is logged without
                // stopping the rest, and the list is emptied afterwards.
                for (int t = 0; t < waitingProcess.Count; t++)
                {
                    try
                    {
                        ImageProcess.ProcessKill(waitingProcess[t]);
                    }
                    catch (Exception e)
                    {
                        MainForm.Log.Write("Failed to kill ffmpeg-process : " + e.ToString());
                    }
                }
                waitingProcess.Clear();
            }
        }

        /// <summary>
        /// サムネイル画像の取得を開始
        /// </summary>
        public void GetThumbs()
        {
            // A worker still running is stopped first, so the old one is cancelled before a new
            // worker starts filling the same holders.
            if (this.bgwThumb != null && this.bgwThumb.IsBusy)
            {
                this.StopThumbs();
            }

            //新規スレッド作成
            this.bgwThumb = new BackgroundWorker();
            //DoWorkイベントハンドラの追加
            this.bgwThumb.DoWork += this.GetThumb_DoWork;
            //完了イベントハンドラの追加
            this.bgwThumb.RunWorkerCompleted += this.GetThumb_Completed;
            //スレッドの中断を許可する
            this.bgwThumb.WorkerSupportsCancellation = true;

            //非同期処理のスタート
            this.bgwThumb.RunWorkerAsync();
        }

        /// <summary>
        /// サムネイル画像を取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetThumb_DoWork(object sender, DoWorkEventArgs e)
        {
            // ファイル取得対象フォルダの存在チェック
            if (!Directory.Exists(MainForm.Instance.ThumbSearchPath))
            {
                // The cache folder is created if missing, so FFmpeg has a folder to write
                // thumbnail files into.
                Directory.CreateDirectory(MainForm.Instance.ThumbSearchPath);
            }

            // Shared body for trips and files: for each row the front thumbnail comes from its
            // cache file or from FFmpeg, then the rear one if the row has a rear entry. The grid
            // is repainted only after its whole list is done.
            var fileAction = new Action<FileDatas, DataGridView>((datas_, targetDgv_) =>
            {
                for (int i = 0; i < datas_.Count; i++)
                {
                    // Cancellation is checked once per row. Returning ends only this list; each
                    // later list checks the flag again before its first row.
                    if (this.bgwThumb.CancellationPending)
                    {
                        // キャンセル要求があったらキャンセル
                        e.Result = false;
                        Console.WriteLine("サムネイル取得スレッドのキャンセル指示あり");
                        return;
                    }
                    string inPath = datas_.Paths[i];
                    // The cache file sits in ThumbSearchPath under a name made from the video
                    // path; if such a file already exists it is read instead of running FFmpeg.
                    string filePath = Path.Combine(MainForm.Instance.ThumbSearchPath, MainForm.CreateThumbFileName(inPath));
                    this.SetThumb2ImageList(i, inPath, filePath, datas_.Thumbs);
                    // リアカメラがある場合はサムネイルを追加
                    if (datas_.RearList.ContainsKey(inPath))
                    {
                        filePath = Path.Combine(MainForm.Instance.ThumbSearchPath, MainForm.CreateThumbFileName(datas_.RearList[inPath]));
                        // Rear thumbnails are stored under the front path, the same key the value
                        // handlers use to look them up.
                        datas_.RearThumbs[inPath] = this.CreateThumbFileFromVideo(datas_.RearList[inPath], filePath);
                    }
                }
                // ~ キャンセル指示がないと判断できたらビューを更新
                this.Invoke(new D_RefreshGridView(RefreshGridView), targetDgv_);
            });

            // Same loop for the four event holders, which take each path from the row's EventData.
            var eventAction = new Action<EventDatas, DataGridView>((datas_, targetDgv_) =>
            {
                for (int i = 0; i < datas_.Count; i++)
                {
                    if (this.bgwThumb.CancellationPending)
                    {
                        // キャンセル要求があったらキャンセル
                        e.Result = false;
                        Console.WriteLine("サムネイル取得スレッドのキャンセル指示あり");
                        return;
                    }
                    string inPath = datas_.Event[i].Path;
                    string filePath = Path.Combine(MainForm.Instance.ThumbSearchPath, MainForm.CreateThumbFileName(inPath));
                    this.SetThumb2ImageList(i, inPath, filePath, datas_.Thumbs);
                    // リアカメラがある場合はサムネイルを追加
                    if (datas_.RearList.ContainsKey(inPath))
                    {
                        filePath = Path.Combine(MainForm.Instance.ThumbSearchPath, MainForm.CreateThumbFileName(datas_.RearList[inPath]));
                        datas_.RearThumbs[inPath] = this.CreateThumbFileFromVideo(datas_.RearList[inPath], filePath);
                    }
                }
                // ~ キャンセル指示がないと判断できたらビューを更新
                this.Invoke(new D_RefreshGridView(RefreshGridView), targetDgv_);
            });
            // Pictures are read straight into a 192 × 108 thumbnail by ImageProcess, with no
            // FFmpeg run and no cache file.
            var picAction = new Action<FileDatas, DataGridView>((datas_, targetDgv_) =>
            {
                for (int i = 0; i < datas_.Count; i++)
                {
                    if (this.bgwThumb.CancellationPending)
                    {
                        // キャンセル要求があったらキャンセル
                        e.Result = false;
                        Console.WriteLine("サムネイル取得スレッドのキャンセル指示あり");
                        return;
                    }
                    string inPath = datas_.Paths[i];
                    // A failure here is logged inside GetThumbPicture, and the row keeps its
                    // previous image.
                    this.GetThumbPicture(i, inPath, datas_.Thumbs);
                    // リアカメラがある場合はサムネイルを追加
                    if (datas_.RearList.ContainsKey(inPath))
                    {
                        datas_.RearThumbs[inPath] = ImageProcess.GetThumbnail(datas_.RearList[inPath], this.thumSize);
                    }
                }
                // ~ キャンセル指示がないと判断できたらビューを更新
                this.Invoke(new D_RefreshGridView(RefreshGridView), targetDgv_);
            });

            // Lists are filled one after another on the worker thread in this fixed order, trips
            // first and pictures last; a grid shows its new thumbnails only when its own list is
            // finished.
            fileAction.Invoke(this.trips, this.dGridTrip);
            fileAction.Invoke(this.files, this.dGridFile);
            eventAction.Invoke(this.manuals, this.dGridManual);
            eventAction.Invoke(this.events, this.dGridEvent);
            eventAction.Invoke(this.parkAlways, this.dGridParkAlways);
            eventAction.Invoke(this.parkEvents, this.dGridParkEvent);
            picAction.Invoke(this.pictures, this.dGridPicture);
            e.Result = true;
        }

        /// <summary>
        /// サムネイル取得完了時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetThumb_Completed(object sender, RunWorkerCompletedEventArgs e) { }

        /// <summary>
        /// DataGridViewの表示内容を更新するデリゲート
        /// </summary>
        /// <param name="dgv">更新対象のDataGridView</param>
        private delegate void D_RefreshGridView(DataGridView dgv);

        /// <summary>
        /// DataGridViewの表示内容の更新
        /// </summary>
        /// <param name="dgv"></param>
        private void RefreshGridView(DataGridView dgv)
        {
            // Runs on the UI thread through Invoke. Repainting makes the virtual grid raise
            // CellValueNeeded again for its visible cells, which then read the new thumbnails.
            dgv.Refresh();
        }

        /// <summary>
        /// サムネイル画像の取得(静止画)
        /// </summary>
        /// <param name="i">各リスト内のデータIndex</param>
        /// <param name="inFile">入力ファイルのパス</param>
        /// <param name="imgList">サムネイル画像の描画先画像リスト</param>
        private void GetThumbPicture(int i, string inFile, List<Image> imgList)
        {
            try
            {
                // The lock is taken on the image now in the slot, the same object AddIcon or the
                // trip value handler locks while using it, so the slot is replaced only when no
                // such holder is drawing it; the new image goes into the slot.
                lock (imgList[i])
                {
                    // サムネイル取得
                    imgList[i] = ImageProcess.GetThumbnail(inFile, this.thumSize);
                }
            }
            catch (Exception e)
            {
                // Any failure, such as an unreadable picture, is logged, and the slot keeps its
                // previous image.
                MainForm.Log.Write("GetThumbPicture : {0}", e);
            }
        }

        /// <summary>
        /// サムネイル画像生成の初期処理(動画ファイル用)
        /// </summary>
        /// <param name="i">各リスト内のデータIndex</param>
        /// <param name="inFile">入力ファイルのパス</param>
        /// <param name="outFile">出力ファイルのパス</param>
        /// <param name="imgList">サムネイル画像の描画先画像リスト</param>
        private void SetThumb2ImageList(int i, string inFile, string outFile, List<Image> imgList)
        {
            // An index outside the list is skipped without error.
            if (0 <= i && i < imgList.Count)
            {
                try
                {
                    // サムネイル生成
                    lock (imgList[i])
                    {
                        // The lock and replacement work as in GetThumbPicture, here with the image
                        // made from the video.
                        imgList[i] = this.CreateThumbFileFromVideo(inFile, outFile);
                    }
                }
                catch (Exception e)
                {
                    MainForm.Log.Write("SetThumb2ImageListでエラー:{0}", e);
                }
            }
        }

        /// <summary>
        /// FFmpegコマンドでサムネイルファイルを生成し、その画像を読み込む
        /// </summary>
        /// <param name="inFile">入力ファイルのパス</param>
        /// <param name="outFile">出力ファイルのパス</param>
        /// <returns>サムネイル画像</returns>
        private Image CreateThumbFileFromVideo(string inFile, string outFile)
        {
            // The loop retries once, only after an unreadable cache file has been deleted. The next
            // pass regenerates it with FFmpeg; if that file is unreadable too, the thumbnail is blank.
            for (int pass = 0; pass < 2; pass++)
            {
                // No cache file yet, so FFmpeg is run to write one to outFile before it is read
                // below.
                if (!File.Exists(outFile))
                {
                    Process FFmpegProc = ImageProcess.CreateThumbProcess(inFile, outFile);
                    // When no FFmpeg process can be created, the row gets a blank clone.
                    if (FFmpegProc == null)
                    {
                        return (Image)this.nullImg.Clone();
                    }
                    // The process is listed before it starts, so StopThumbs can kill it while this
                    // thread waits in WaitForExit.
                    lock (this.waitingProcess)
                    {
                        this.waitingProcess.Add(FFmpegProc);
                    }
                    FFmpegProc.Start();
                    // The priority can be set only once the process is running, so it follows
                    // Start.
                    FFmpegProc.PriorityClass = ProcessPriorityClass.BelowNormal;
                    // Blocks the worker until FFmpeg exits or StopThumbs kills it.
                    FFmpegProc.WaitForExit();
                    // The ended process leaves the list and releases its handle.
                    lock (this.waitingProcess)
                    {
                        this.waitingProcess.Remove(FFmpegProc);
                    }
                    FFmpegProc.Dispose();
                }
                // Also reached just after FFmpeg ran. If FFmpeg left no file, the loop breaks and
                // a blank clone is returned.
                if (File.Exists(outFile))
                {
                    try
                    {
                        // The image is copied, so the grid can draw it after the stream is closed.
                        using (FileStream fs = File.OpenRead(outFile))
                        using (Image img = Image.FromStream(fs))
                        {
                            return new Bitmap(img);
                        }
                    }
                    catch
                    {
                        // Deleting the unreadable file sends the loop to its second pass, which
                        // runs FFmpeg again; if the file cannot be deleted, the error is logged
                        // and a blank clone returned.
                        try
                        {
                            File.Delete(outFile);
                            continue;
                        }
                        catch (Exception e)
                        {
                            MainForm.Log.Write("GetThumbVideo : {0}", e);
                            return (Image)this.nullImg.Clone();
                        }
                    }
                }
                // Reached when no cache file exists even after FFmpeg ran.
                break;
            }
            // Also reached when the second pass cannot read its file. Each return hands back a new
            // image, never nullImg itself.
            return (Image)this.nullImg.Clone();
        }

        #endregion

        #region === ロード ===

        /// <summary>
        /// 再生リストViewにをデータを読み込む
        /// </summary>
        /// <param name="trips_">トリップリスト</param>
        /// <param name="targetData_">読み込む対象のリスト</param>
        /// <param name="targetGV_">リストの表示先のコントロール</param>
        /// <param name="rearList_">リアカメラのファイル名(あれば)</param>
        private void LoadTripLists(List<DCFInfo> trips_, FileDatas targetData_, DataGridView targetGV_, Dictionary<string, string> rearList_ = null)
        {
            // 再生をクリア
            targetGV_.RowCount = 0;
            // The row count drops to zero and the grid repaints before ClearItems disposes the old
            // thumbnails, so the grid stops asking for rows whose images are about to go.
            targetGV_.Refresh();
            targetData_.ClearItems();

            // Each row starts with its own clone of the placeholder, which GetThumbs later
            // replaces.
            foreach (DCFInfo data in trips_)
            {
                targetData_.AddItem(data.TripID, data.FilePath, data.FileDate, this.nullImg);
            }

            // リアカメラ画像のデータを追加
            if (rearList_ != null)
            {
                // Only paths in rearList_ get rear placeholders; rows without one show the front
                // thumbnail with no camera icon.
                targetData_.AddRearList(rearList_, this.nullImg);
            }

            // 再生リストの件数を更新
            targetGV_.RowCount = targetData_.Count;
            // The new rows start with no selection.
            targetGV_.ClearSelection();
        }

        /// <summary>
        /// 再生リストViewにをデータを読み込む
        /// </summary>
        /// <param name="dcfs_">動画ファイルリスト</param>
        /// <param name="targetData_">読み込む対象のリスト</param>
        /// <param name="targetGV_">リストの表示先のコントロール</param>
        /// <param name="rearList_">リアカメラのファイル名(あれば)</param>
        private void LoadFileLists(Dictionary<string, DCFInfo> dcfs_, FileDatas targetData_, DataGridView targetGV_, Dictionary<string, string> rearList_ = null)
        {
            // 再生をクリア
            targetGV_.RowCount = 0;
            targetGV_.Refresh();
            targetData_.ClearItems();

            foreach (KeyValuePair<string, DCFInfo> data in dcfs_)
            {
                // Only the dictionary values are read; rows follow its enumeration order.
                targetData_.AddItem(data.Value.TripID, data.Value.FilePath, data.Value.FileDate, this.nullImg);
            }

            // リアカメラ画像のデータを追加
            if (rearList_ != null)
            {
                targetData_.AddRearList(rearList_, this.nullImg);
            }

            // 再生リストの件数を更新
            targetGV_.RowCount = targetData_.Count;
            targetGV_.ClearSelection();
        }

        /// <summary>
        /// 再生リストViewにをデータを読み込む
        /// </summary>
        /// <param name="events_">Gイベントファイルリスト</param>
        /// <param name="targetData_">読み込む対象のリスト</param>
        /// <param name="targetGV_">リストの表示先のコントロール</param>
        /// <param name="rearList_">リアカメラのファイル名(あれば)</param>
        private void LoadEventLists(List<EventData> events_, EventDatas targetData_, DataGridView targetGV_, Dictionary<string, string> rearList_ = null)
        {
            // 再生をクリア
            targetGV_.RowCount = 0;
            targetGV_.Refresh();
            targetData_.ClearItems();

            foreach (EventData data in events_)
            {
                // EventData objects are stored as given, and only their formatted dates are
                // computed here.
                targetData_.AddItem(data, this.nullImg);
            }

            // リアカメラ画像のデータを追加
            if (rearList_ != null)
            {
                targetData_.AddRearList(rearList_, this.nullImg);
            }

            // 再生リストの件数を更新
            targetGV_.RowCount = targetData_.Count;
            targetGV_.ClearSelection();
        }

        /// <summary>
        /// 画面ロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlayListWindow_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region === データ └ DataGrids ===

        /// <summary>
        /// 動画用のデータグリッドのデータを格納する要素
        /// </summary>
        public class FileDatas
        {
            /// <summary>
            /// Every list holds one entry per row at the same index, added together by AddItem, so
            /// Count, taken from Paths, is also the length of the other lists.
            /// </summary>
            public FileDatas()
            {
                this.TripIDs = new List<string>();
                this.Paths = new List<string>();
                this.Parents = new List<string>();
                this.Names = new List<string>();
                this.Dates = new List<DateTime>();
                this.DateString = new List<string>();
                this.Thumbs = new List<Image>();
                this.RearList = new Dictionary<string, string>();
                this.RearThumbs = new Dictionary<string, Image>();
            }
            /// <summary>
            /// The finalizer disposes any images still held when the holder is collected.
            /// </summary>
            ~FileDatas()
            {
                this.ClearItems();
            }

            public List<string> TripIDs { get; set; }
            public List<string> Paths { get; set; }
            /// <summary>
            /// Parents holds the name of each file's containing folder, shown as the second text
            /// line of a row.
            /// </summary>
            public List<string> Parents { get; set; }
            public List<string> Names { get; set; }
            public List<DateTime> Dates { get; set; }
            public List<string> DateString { get; set; }
            /// <summary>
            /// Thumbs starts as placeholder clones and is replaced slot by slot by the thumbnail
            /// worker.
            /// </summary>
            public List<Image> Thumbs { get; set; }
            /// <summary>
            /// RearList maps a front path to its rear-camera path; RearThumbs is keyed by the same
            /// front path.
            /// </summary>
            public Dictionary<string, string> RearList { get; set; }
            public Dictionary<string, Image> RearThumbs { get; set; }

            /// <summary>
            /// 登録されているファイル数
            /// </summary>
            public int Count
            {
                get { return this.Paths.Count; }
            }

            /// <summary>
            /// Disposes every image before clearing, so an image handed out from Thumbs, as the
            /// trip grid does, must not be drawn after a reload.
            /// </summary>
            public void ClearItems()
            {
                this.TripIDs.Clear();
                this.Paths.Clear();
                this.Parents.Clear();
                this.Names.Clear();
                this.Dates.Clear();
                this.DateString.Clear();
                foreach (Image img in this.Thumbs)
                {
                    if (img != null) { img.Dispose(); }
                }
                foreach (KeyValuePair<string, Image> img in this.RearThumbs)
                {
                    if (img.Value != null) { img.Value.Dispose(); }
                }
                this.Thumbs.Clear();
                this.RearList.Clear();
                this.RearThumbs.Clear();
            }

            /// <summary>
            /// 動画用のデータグリッドにデータを追加する
            /// </summary>
            /// <param name="tripID_">トリップ名(Trip内のVideoのみ)</param>
            /// <param name="path_">ファイルパス</param>
            /// <param name="date_">ファイル生成日時</param>
            /// <param name="thumb">サムネイル画像</param>
            public void AddItem(string tripID_, string path_, DateTime date_, Image thumb)
            {
                this.TripIDs.Add(tripID_);
                this.Paths.Add(path_);
                // Parent folder name: for a path ending in \Front\clip.mp4 this is "Front", and
                // Names gets "clip.mp4".
                this.Parents.Add(Path.GetFileName(Path.GetDirectoryName(path_)));
                this.Names.Add(Path.GetFileName(path_));
                this.Dates.Add(date_);
                // Formatted once, with the main form's culture and its full date-time pattern, so
                // a culture change shows only after the list is reloaded.
                this.DateString.Add(date_.ToString(MainForm.Instance.Culture.DateTimeFormat.FullDateTimePattern));
                // Cloned so each row owns an image that ClearItems can dispose without touching
                // the caller's.
                this.Thumbs.Add((Image)thumb.Clone());
            }
            /// <summary>
            /// リアファイルへの対応を作成
            /// </summary>
            /// <param name="rearList_">リアカメラのリスト</param>
            /// <param name="thumb">サムネイル</param>
            public void AddRearList(Dictionary<string, string> rearList_, Image thumb)
            {
                foreach (KeyValuePair<string, string> rear in rearList_)
                {
                    // Dictionary.Add throws on a key already present, so these entries rely on the
                    // holder having been cleared first, as the Load methods do.
                    this.RearList.Add(rear.Key, rear.Value);
                    this.RearThumbs.Add(rear.Key, (Image)thumb.Clone());
                }
            }
        }

        /// <summary>
        /// イベント用のデータグリッドのデータを格納する要素
        /// </summary>
        public class EventDatas
        {
            /// <summary>
            /// Same pattern as FileDatas, but one EventData per row takes the place of the separate
            /// path, name and date lists.
            /// </summary>
            public EventDatas()
            {
                this.Event = new List<MPlayer_FormVer.DataClass.EventData>();
                this.DateString = new List<string>();
                this.Thumbs = new List<Image>();
                this.RearList = new Dictionary<string, string>();
                this.RearThumbs = new Dictionary<string, Image>();
            }
            ~EventDatas()
            {
                this.ClearItems();
            }

            public List<MPlayer_FormVer.DataClass.EventData> Event { get; set; }
            public List<string> DateString { get; set; }
            public List<Image> Thumbs { get; set; }
            public Dictionary<string, string> RearList { get; set; }
            public Dictionary<string, Image> RearThumbs { get; set; }

            /// <summary>
            /// 登録されているEvent数
            /// </summary>
            public int Count
            {
                get { return this.Event.Count; }
            }

            public void ClearItems()
            {
                this.Event.Clear();
                this.DateString.Clear();
                foreach (Image img in this.Thumbs)
                {
                    if (img != null) { img.Dispose(); }
                }
                foreach (KeyValuePair<string, Image> img in this.RearThumbs)
                {
                    if (img.Value != null) { img.Value.Dispose(); }
                }
                this.Thumbs.Clear();
                this.RearList.Clear();
                this.RearThumbs.Clear();
            }

            /// <summary>
            /// イベント用のデータグリッドにデータを追加する
            /// </summary>
            /// <param name="ev_">Gイベントデータクラス</param>
            /// <param name="thumb_">サムネイル</param>
            public void AddItem(EventData ev_, Image thumb_)
            {
                this.Event.Add(ev_);
                // The row text shows this event date, formatted once with the main form's culture.
                this.DateString.Add(ev_.Date.ToString(MainForm.Instance.Culture.DateTimeFormat.FullDateTimePattern));
                // Cloned for the same reason as in FileDatas: ClearItems disposes each stored
                // thumbnail.
                this.Thumbs.Add((Image)thumb_.Clone());
            }
            /// <summary>
            /// リアファイルへの対応を作成
            /// </summary>
            /// <param name="rearList_">リアカメラのリスト</param>
            /// <param name="thumb">サムネイル</param>
            public void AddRearList(Dictionary<string, string> rearList_, Image thumb)
            {
                foreach (KeyValuePair<string, string> rear in rearList_)
                {
                    this.RearList.Add(rear.Key, rear.Value);
                    this.RearThumbs.Add(rear.Key, (Image)thumb.Clone());
                }
            }
        }

        #endregion

        #region === マウス操作 ===

        #region === ├ 背景色変更 ===

        /// <summary>
        /// セルにマウスが入った際に背景色を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGrids_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The colours go on the row's own style, which overrides the grid default for every
            // cell in it. Both the normal and the selected colour change, so a selected row also
            // brightens under the mouse.
            DataGridView dgv = (DataGridView)sender;
            dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = this.cellNormalColorMouseOver;
            dgv.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = this.cellSelectedColorMouseOver;
        }

        /// <summary>
        /// セルからマウスが離れた際に背景色を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGrids_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Puts the row back to the grid's default normal and selected colours.
            DataGridView dgv = (DataGridView)sender;
            dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = this.cellNormalColor;
            dgv.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = this.cellSelectedColor;
        }

        #endregion

        #region === ├ ドラッグ&ドロップ ===

        /// <summary>
        /// マウスボタンを「離した」際、セルに対する以下処理を行う
        /// ドラッグ操作の有無のフラグを折る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left-button release ends a possible drag; other buttons leave the press state
            // alone.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            MainForm.Log.Write("CellMouseUp");
            this.mDownFlag = false;
            this.mDownLoc = Point.Empty;
        }

        /// <summary>
        /// マウスボタンを「押下した」際、セルに対する以下処理を行う
        /// ドラッグ操作の有無のフラグを立てる
        /// マウスボタン押下時の位置を記録する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The press point is relative to the pressed cell, as are the move points
            // CellMouseMove compares it with.
            this.mDownFlag = true;
            this.mDownLoc = e.Location;
            MainForm.Log.Write("CellMouseDown : {0}", this.mDownLoc);
        }

        /// <summary>
        /// マウスボタンを「押下した状態」でセル上でマウスを動かした際、セルに対する以下処理を行う
        /// マウスボタンを押下していない場合は無処理
        /// マウスがボタン押下時の位置から3px以上移動していない場合は無処理
        /// ドラッグドロップ可能なようにデータを格納する
        /// </summary>
        /// <param name="dgv_">ドラッグ元のDataGridView</param>
        /// <param name="e"></param>
        /// <param name="target_">ドラッグ元のリスト対象の種類</param>
        private void CellMouseMove(DataGridView dgv_, DataGridViewCellMouseEventArgs e, Target target_)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // No recorded left press means no drag, even when the button reports as down.
            if (!this.mDownFlag)
            {
                return;
            }
            // 移動量を事前に判定
            Point dLoc = e.Location;
            // A squared distance under 9 means under 3 pixels: a move of (2, 2) gives 8 and is
            // ignored, while (3, 0) gives 9 and starts the drag.
            if (Math.Pow(dLoc.X - this.mDownLoc.X, 2) + Math.Pow(dLoc.Y - this.mDownLoc.Y, 2) < 9)
            {
                return;
            }
            MainForm.Log.Write("CellMouseMove : {0}", dLoc);

            // 行番号と処理対象リストを返答
            dgv_.DoDragDrop(e.RowIndex + ":" + target_, DragDropEffects.Copy);
            // DoDragDrop returns only when the drop ends, so clearing the flag afterwards keeps
            // one press from starting a second drag.
            this.mDownFlag = false;
        }

        /// <summary>
        /// マウスカーソルがセルの上を移動した時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridTrip_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Each grid's move handler only adds its Target, so the drop data names the list the
            // row came from.
            this.CellMouseMove((DataGridView)sender, e, Target.TRIP);
        }

        /// <summary>
        /// マウスカーソルがセルの上を移動した時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridFile_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.CellMouseMove((DataGridView)sender, e, Target.FILE);
        }

        /// <summary>
        /// マウスカーソルがセルの上を移動した時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridManual_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.CellMouseMove((DataGridView)sender, e, Target.MANUAL);
        }

        /// <summary>
        /// マウスカーソルがセルの上を移動した時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridEvent_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.CellMouseMove((DataGridView)sender, e, Target.EVENT);
        }

        /// <summary>
        /// マウスカーソルがセルの上を移動した時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridParkEvent_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.CellMouseMove((DataGridView)sender, e, Target.PARK_EVENT);
        }

        /// <summary>
        /// マウスカーソルがセルの上を移動した時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridParkAlways_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.CellMouseMove((DataGridView)sender, e, Target.PARK_ALWAYS);
        }

        /// <summary>
        /// マウスカーソルがセルの上を移動した時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridPicture_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.CellMouseMove((DataGridView)sender, e, Target.PICTURE);
        }

        #endregion

        #region === ├ フォーカス ===

        /// <summary>
        /// DataGridにマウスが来る(ホバーする)と各DataGridへ強制フォーカスする
        /// (以下例)
        /// テーブルの上にカーソルが載った時に勝手にテーブルを選択する処理（キー入力を行えるようになる）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGrids_MouseHover(object sender, EventArgs e)
        {
            // Focus is taken only while the main form is the active window, so hovering over a
            // list does not pull focus from another window.
            if (Form.ActiveForm == MainForm.Instance)
            {
                ((DataGridView)sender).Focus();
            }
        }

        #endregion

        #region === ├ セルの値 ===

        /// <summary>
        /// DataGridの事象に対する処理
        /// </summary>
        /// <param name="e"></param>
        /// <param name="fDatas_">リスト対象の事象</param>
        private void DGrids_CellValueNeeded(DataGridViewCellValueEventArgs e, FileDatas fDatas_)
        {
            // A negative index has no data row or column, so no value is given.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            switch (e.ColumnIndex)
            {
                case 0:
                    // Three lines: " date", " parent folder", " \name"; the row template's
                    // wrapping lets them show as separate lines in the 89-pixel row.
                    e.Value = string.Format(" {0}{4} {1}{4} \\{2}", fDatas_.DateString[e.RowIndex], fDatas_.Parents[e.RowIndex], fDatas_.Names[e.RowIndex], " ", Environment.NewLine);
                    break;
                case 1:
                    try
                    {
                        // Guards against a thumbnail list shorter than the row count.
                        if (fDatas_.Thumbs.Count > e.RowIndex)
                        {
                            Image toAdd;
                            // Three cases: a row with no rear file shows its front thumbnail
                            // plain; with a rear file, the player's FRONT screen shows the front
                            // thumbnail with the front icon, and any other screen shows the rear
                            // thumbnail with the rear icon.
                            if (!fDatas_.RearList.ContainsKey(fDatas_.Paths[e.RowIndex]))
                            {
                                toAdd = this.AddIcon(fDatas_.Thumbs[e.RowIndex], null);
                            }
                            else if (MainForm.Instance.MediaPlayer.PlayerScreen == DSP.PLAYER_SCREEN.FRONT)
                            {
                                toAdd = this.AddIcon(fDatas_.Thumbs[e.RowIndex], Resources.icon_CamFront);
                            }
                            else
                            {
                                // The rear thumbnail is looked up by the row's front path, the key
                                // AddRearList and the worker use.
                                toAdd = this.AddIcon(fDatas_.RearThumbs[fDatas_.Paths[e.RowIndex]], Resources.icon_CamRear);
                            }
                            e.Value = toAdd;
                        }
                    }
                    catch (Exception er)
                    {
                        // Errors are logged and the cell is left without a new value, so painting
                        // continues.
                        MainForm.Log.Write("DGrids_CellValueNeededでエラー : {0}", er);
                    }
                    break;
            }
        }

        /// <summary>
        /// DataGridの事象に対する処理
        /// </summary>
        /// <param name="e"></param>
        /// <param name="evDatas_">リスト対象の事象</param>
        private void DGrids_CellValueNeeded(DataGridViewCellValueEventArgs e, EventDatas evDatas_)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            switch (e.ColumnIndex)
            {
                case 0:
                    // Event rows show only the formatted date on one line.
                    e.Value = string.Format(" {0}", evDatas_.DateString[e.RowIndex]);
                    break;
                case 1:
                    try
                    {
                        if (evDatas_.Thumbs.Count > e.RowIndex)
                        {
                            Image toAdd;
                            if (!evDatas_.RearList.ContainsKey(evDatas_.Event[e.RowIndex].Path))
                            {
                                toAdd = this.AddIcon(evDatas_.Thumbs[e.RowIndex], null);
                            }
                            else if (MainForm.Instance.MediaPlayer.PlayerScreen == DSP.PLAYER_SCREEN.FRONT)
                            {
                                toAdd = this.AddIcon(evDatas_.Thumbs[e.RowIndex], Resources.icon_CamFront);
                            }
                            else
                            {
                                toAdd = this.AddIcon(evDatas_.RearThumbs[evDatas_.Event[e.RowIndex].Path], Resources.icon_CamRear);
                            }
                            e.Value = toAdd;
                        }
                    }
                    catch (Exception er)
                    {
                        MainForm.Log.Write("DGrids_CellValueNeededでエラー : {0}", er);
                    }
                    break;
            }
        }

        /// <summary>
        /// サムネイルにアイコンを合成
        /// </summary>
        /// <param name="baseThumb_"></param>
        /// <param name="icon_"></param>
        /// <returns></returns>
        private Image AddIcon(Image baseThumb_, Image icon_)
        {
            // A new bitmap the size of the cell, 158 x 89, is made on every call, so the image
            // column never stretches the source. The grid draws a cell's value before it asks for
            // the next one, so the bitmap made by the previous call is released here.
            this.cellImage?.Dispose();
            // A bitmap sized to the cell, 158 × 89, into which the thumbnail is scaled.
            Bitmap img = new Bitmap(this.dataGridThumWidth, this.dataGridCellHeight);
            using (Graphics g = Graphics.FromImage(img))
            {
                // Locking the thumbnail pairs with the worker's lock on a slot's image while it
                // replaces that slot.
                lock (baseThumb_)
                {
                    g.DrawImage(baseThumb_, 0, 0, img.Width, img.Height);
                }
                if (icon_ != null)
                {
                    // The icon keeps its own pixel size and sits 2 pixels in from the top-left
                    // corner.
                    Rectangle rect = new Rectangle(2, 2, icon_.Width, icon_.Height);
                    lock (icon_)
                    {
                        g.DrawImage(icon_, rect, 0, 0, rect.Width, rect.Height, GraphicsUnit.Pixel);
                    }
                    // Each read of the icon resource is a new copy, so it is released once drawn.
                    icon_.Dispose();
                }
            }
            // Stored in cellImage so the next call can dispose it.
            return this.cellImage = img;
        }

        /// <summary>
        /// Trip用のDataGridでセルの値が必要な時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridTrip_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            switch (e.ColumnIndex)
            {
                case 0:
                    // Trip rows show only the date line.
                    e.Value = string.Format(" {0}", this.trips.DateString[e.RowIndex]);
                    break;
                case 1:
                    try
                    {
                        // The trip thumbnail is handed to the grid directly, not through AddIcon,
                        // so no camera icon is drawn and the column's Stretch layout scales the
                        // stored image to the cell.
                        lock (this.trips.Thumbs[e.RowIndex])
                        {
                            if (this.trips.Thumbs.Count > e.RowIndex)
                            {
                                e.Value = this.trips.Thumbs[e.RowIndex];
                            }
                        }
                    }
                    catch (Exception er)
                    {
                        MainForm.Log.Write("DGridTrip_CellValueNeededでエラー : {0}", er);
                    }
                    // The thumbnail case returns and the text case breaks; either way nothing
                    // follows the switch.
                    return;
            }

        }
        /// <summary>
        /// Files用のDataGridでセルの値が必要な時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridFile_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Files and pictures use the FileDatas overload, the four event lists the EventDatas
            // one; the trip grid alone has its own handler.
            this.DGrids_CellValueNeeded(e, this.files);
        }
        /// <summary>
        /// Manual用のDataGridでセルの値が必要な時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridManual_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            this.DGrids_CellValueNeeded(e, this.manuals);
        }
        /// <summary>
        /// Event用のDataGridでセルの値が必要な時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridEvent_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            this.DGrids_CellValueNeeded(e, this.events);
        }

        /// <summary>
        /// ParkEvents用のDataGridでセルの値が必要な時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridParkEvent_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            this.DGrids_CellValueNeeded(e, this.parkEvents);
        }
        /// <summary>
        /// ParkAlways用のDataGridでセルの値が必要な時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridParkAlways_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            this.DGrids_CellValueNeeded(e, this.parkAlways);
        }
        /// <summary>
        /// Picture用のDataGridでセルの値が必要な時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridPicture_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            this.DGrids_CellValueNeeded(e, this.pictures);
        }

        #endregion

        #region === ├ セル左クリック ===

        /// <summary>
        /// Trip用のDataGrid上のマウスカーソルがセルのクリック時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridTrip_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A left click plays that row's video at once, through the file list.
            if (e.Button == MouseButtons.Left)
            {
                this.PlaySelectedIndex(e.RowIndex, Target.TRIP);
            }
        }
        /// <summary>
        /// Files用のDataGrid上のマウスカーソルがセルのクリック時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridFile_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The default target FILE is used, so the row index goes straight to the player.
                this.PlaySelectedIndex(e.RowIndex);
            }
        }
        /// <summary>
        /// Manuals用のDataGrid上のマウスカーソルがセルのクリック時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridManual_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.PlaySelectedIndex(e.RowIndex, Target.MANUAL);
            }
        }
        /// <summary>
        /// Event用のDataGrid上のマウスカーソルがセルのクリック時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridEvent_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.PlaySelectedIndex(e.RowIndex, Target.EVENT);
            }
        }

        /// <summary>
        /// ParkEvents用のDataGrid上のマウスカーソルがセルのクリック時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridParkEvent_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.PlaySelectedIndex(e.RowIndex, Target.PARK_EVENT);
            }
        }
        /// <summary>
        /// ParkAlways用のDataGrid上のマウスカーソルがセルのクリック時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridParkAlways_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.PlaySelectedIndex(e.RowIndex, Target.PARK_ALWAYS);
            }
        }
        /// <summary>
        /// Picture用のDataGrid上のマウスカーソルがセルのクリック時に呼び出され、上記処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridPicture_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // For pictures a click shows the picture in the picture window instead of playing
                // video.
                this.PlaySelectedIndex(e.RowIndex, Target.PICTURE);
            }
        }

        #endregion

        #region === ├ セルダブルクリック ===

        /// <summary>
        /// 静止画のセルをダブルクリックしたら再生を停止しOSの画像ビュアーを開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGridPicture_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A negative row has no picture to open.
            if (e.RowIndex < 0)
            {
                return;
            }
            mediaPlayer.Stop();
            // Process.Start with a file path opens it in the program the system associates with
            // its file type.
            Process.Start(this.pictures.Paths[e.RowIndex]);
        }

        #endregion

        #endregion
    }
}
