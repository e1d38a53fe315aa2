/*
 * Builds the main player window. The constructor scales fonts to the screen DPI, creates the
 * per-user data folder, reads user settings and starts logging. It then labels menus and tooltips,
 * prepares base64 marker images and the G/speed chart, and embeds the video player, playlist, map
 * and still-picture windows in their panels. Order matters in places: the log is created after the
 * settings because its output mode comes from them, and the player must exist before the playlist
 * window, which takes it as an argument. An optional line-settings file adds two overlay lines
 * over the video that are re-centred on every resize, and CreateThumbFileName derives a thumbnail
 * name from a video file's folder, name, size, write time and sampled bytes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using MPlayer_FormVer.ChildForms;

using MPlayer_FormVer.DataClass;

namespace MPlayer_FormVer
{
    public partial class MainForm : Form, IMessageFilter
    {
        VideoStillLists dcfLists = new VideoStillLists();
        FileTreat fileTreat = new FileTreat();
        DataCreate dataCreate = new DataCreate();
        List<LocationDataSet> routes = new List<LocationDataSet>();
        List<LocationDataSet> locationDataList = new List<LocationDataSet>();
        List<ChartDataSet> chartDataList = new List<ChartDataSet>();
        /// <summary>
        /// Empty arrays rather than null, so their Length is 0 before any data has been loaded.
        /// </summary>
        LocationData[] locationData = new LocationData[0];
        ChartData[] chartData = new ChartData[0];
        private int multiply = 1;
        private double centerRateX = 0.5;
        private double centerRateY = 0.5;
        private bool trackBarIsAuto = true;
        private double playbackSpeed = 1;
        private bool fileMode = true;
        private double scopeMaxValue = 0.5;
        /// <summary>
        /// Read once, when the form is constructed, from the file version resource of the running
        /// executable.
        /// </summary>
        private FileVersionInfo version = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
        private string previousFilePath = string.Empty;
        /// <summary>
        /// An Interval of 250 ms gives four Tick events per second while the timer is enabled.
        /// </summary>
        private Timer sliderTimer = new Timer() { Interval = 250 };

        public MainForm()
        {
            InitializeComponent();

            // Asking for Handle forces the window handle to exist; the DPI is read from it and the
            // Graphics object is disposed straight away.
            Graphics g = Graphics.FromHwnd(Handle);
            // FontMulti is 96 divided by the horizontal DPI: 1.0 at 96 DPI and about 0.667 at 144
            // DPI. ChFonts multiplies every font size by it, so this line must run before ChFonts.
            FontMulti = 96 / g.DpiX;
            g.Dispose();
            ChFonts(this);
            // Set after ChFonts, which would otherwise replace this family; the size already
            // scaled by ChFonts is kept.
            labelFileName.Font = labelDCFNo.Font = new Font("MS Gothic", labelDCFNo.Font.Size);
            labelTimeDisplay.Font = new Font("MS Gothic", labelTimeDisplay.Font.Size);
            this.DoubleBuffered = true;
            mainForm = this;

            Application.CurrentCulture = Culture;

            // CreateDirectory does nothing when the folder already exists. A failure is only
            // logged, and construction carries on with the same path.
            AppFilesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DRD-68_VIEWER");
            try
            {
                Directory.CreateDirectory(AppFilesPath);
            }
            catch(Exception ex)
            {
                Log.Write("{0}", ex);
            }

            // Only builds the thumbnail path under the data folder; nothing in this constructor
            // creates that subfolder.
            ThumbSearchPath = Path.Combine(AppFilesPath, "thumbs");

            // ユーザ設定取得
            SettingParameter = new XmlFile().ReadXml();

            //ログの初期化
            log = new LogWriter((LogWriter.OUTPUT_DEST)SettingParameter.DebugOut, Path.Combine(AppFilesPath, "DSP.log"));

            // NetworkChange raises this event on a thread other than the UI thread, so the handler
            // runs off the UI thread.
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(NetworkStatusChage_NetworkAbalabilityChanged);

            // Registering the form as an IMessageFilter lets its PreFilterMessage see this
            // thread's messages before they are dispatched to any control.
            Application.AddMessageFilter(this);

            Text = Properties.Resources.STRING_APPNAME;
            List<string> messages = new List<string>();
            if (messages.Count > 0)
            {
                Text += string.Format(" ({0})", string.Join(", ", messages));
            }
            messages.Clear();


            // ▼メインメニューの設定(20170212)
            fileMenuItem.Text = Properties.Resources.STRING_MENU_FILE;
            seleDirMenuItem.Text = Properties.Resources.STRING_MENU_OPEN;
            exitAppMenuItem.Text = Properties.Resources.STRING_MENU_EXIT_APP;

            settingMenuItem.Text = Properties.Resources.STRING_MENU_SETTING;
            recorderSetMenuItem.Text = Properties.Resources.STRING_MENU_RECORDER_SETTING;
            backupFolderMenuItem.Text = Properties.Resources.STRING_MENU_BACKUP_FOLDER;

            backupToolStripMenuItem.Text = Properties.Resources.STRING_MENU_BACKUP;
            backupMenuItem.Text = Properties.Resources.STRING_MENU_BACKUP;
            cleanupMenuItem.Text = Properties.Resources.STRING_MENU_CLEANUP;

            helpMenuItem.Text = Properties.Resources.STRING_MENU_HELP;
            visitDLSiteMenuItem.Text = Properties.Resources.STRING_MENU_DLPAGE;
            versionMenuItem.Text = Properties.Resources.STRING_MENU_ABOUT_APP;
            // ▲メインメニューの設定

            #region ボタンのToolTip設定
            btToolTip = new System.Windows.Forms.ToolTip(this.components);
            btToolTip.SetToolTip(buttonOpen, Properties.Resources.STRING_OPEN);
            btToolTip.SetToolTip(buttonSetting, Properties.Resources.STRING_RECORDER_SETTING);
            btToolTip.SetToolTip(buttonVideoCut, Properties.Resources.STRING_TRIM_VIDEO);
            btToolTip.SetToolTip(buttonCapture, Properties.Resources.STRING_STILL_CAPTURE);
            btToolTip.SetToolTip(buttonZoom, Properties.Resources.STRING_ZOOM);
            btToolTip.SetToolTip(buttonBackup, Properties.Resources.STRING_BACKUP);
            btToolTip.SetToolTip(buttonKMZ, Properties.Resources.STRING_EXPORT_KMZ);
            btToolTip.SetToolTip(button_Play, Properties.Resources.STRING_CTRL_PLAY);
            btToolTip.SetToolTip(button_Stop, Properties.Resources.STRING_CTRL_STOP);
            btToolTip.SetToolTip(buttonPrevTrip, Properties.Resources.STRING_CTRL_PREV_TRIP);
            btToolTip.SetToolTip(buttonNextTrip, Properties.Resources.STRING_CTRL_NEXT_TRIP);
            btToolTip.SetToolTip(buttonPrev, Properties.Resources.STRING_CTRL_PREV_FILE);
            btToolTip.SetToolTip(buttonNext, Properties.Resources.STRING_CTRL_NEXT_FILE);
            btToolTip.SetToolTip(buttonBwd, Properties.Resources.STRING_CTRL_PREV_FRAME);
            btToolTip.SetToolTip(buttonFwd, Properties.Resources.STRING_CTRL_NEXT_FRAME);
            btToolTip.SetToolTip(buttonSpeed, Properties.Resources.STRING_CTRL_SPEED);
            btToolTip.SetToolTip(buttonVolume, Properties.Resources.STRING_CTRL_VOLUME);
            btToolTip.SetToolTip(btCamFront, Properties.Resources.STRING_CAM_CHANGE);
            btToolTip.SetToolTip(buttonShowMap, Properties.Resources.STRING_BUTTON_MAPSHOW_EXP);
            #endregion

            // GoogleMapの日時マーカー用マーカー画像をBase64エンコードしておく
            CurrentMarkers = new List<string>();// 有効・無効
            CurrentMarker_Disable = new List<string>();
            // Both source images are disposed at the end of the using block; only the base64
            // strings made from them are kept.
            using (var img = ImageProcess.GetResourceImage(Properties.Resources.CurrentPos_Gmap, Properties.Resources.CurrentPos_Gmap.Size))
            using (var imgD = ImageProcess.GetResourceImage(Properties.Resources.CurrentPos_Gmap_Disable, Properties.Resources.CurrentPos_Gmap_Disable.Size))
            {
                // The same rotation step is used for the enabled and the disabled marker, so both
                // lists are built in the same way.
                int angleStep = 72;
                CurrentMarkers.AddRange(ImageProcess.GetRotatedBase64Images(img, angleStep));
                CurrentMarker_Disable.AddRange(ImageProcess.GetRotatedBase64Images(imgD, angleStep));
            }

            FileStartMarkerB64 = ImageProcess.GetBase64FromImage(Properties.Resources.fileStartMarker);

            EventMarkerB64 = new List<string>();// [0]が何も表示しない。先頭が1になる
            EventMarkerB64.Add(string.Empty);
            EventMarkerB64.Add(ImageProcess.GetBase64FromImage(Properties.Resources.manual));
            EventMarkerB64.Add(ImageProcess.GetBase64FromImage(Properties.Resources.Accident));
            // List order fixes each event's index: manual is 1, accident 2 and parking 3.
            // Inserting an entry shifts every later index.
            EventMarkerB64.Add(ImageProcess.GetBase64FromImage(Properties.Resources.Parking));

            RegistTimer();
            CtrlTimer(TimerActions.TIMER_START);

            // Gの情報表示グラフの設定
            chartAccel.BackColor = Color.Transparent;
            chartAccel.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.None;
            chartAccel.ChartAreas.Clear();
            chartAccel.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea());
            // The back colour and the secondary colour are equal, so the LeftRight gradient set
            // next draws as one flat colour.
            chartAccel.ChartAreas[0].BackColor = chartAccel.ChartAreas[0].BackSecondaryColor = Color.FromArgb(66, 66, 66);// タイトル表示部分
            chartAccel.ChartAreas[0].BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.LeftRight;
            lineOnChart.Visible = false;
            // The area position is in percent of the chart control: 96 wide and high, starting at
            // 2, which leaves a 2 percent margin on every side.
            chartAccel.ChartAreas[0].Position.Width = chartAccel.ChartAreas[0].Position.Height = 96;
            chartAccel.ChartAreas[0].Position.X = chartAccel.ChartAreas[0].Position.Y = 2;

            var gAxisX = chartAccel.ChartAreas[0].AxisX;
            var gAxisX2 = chartAccel.ChartAreas[0].AxisX2;
            var gAxisY = chartAccel.ChartAreas[0].AxisY;
            var gAxisY2 = chartAccel.ChartAreas[0].AxisY2;
            var gAxisY_LabelStyle = chartAccel.ChartAreas[0].AxisY.LabelStyle;
            var gAxisY2_LabelStyle = chartAccel.ChartAreas[0].AxisY2.LabelStyle;

            // 軸の設定
            chartAccel.ChartAreas[0].AxisY.MajorTickMark.LineColor = chartAccel.ChartAreas[0].AxisY2.MajorTickMark.LineColor = Color.FromArgb(149, 149, 149);
            // The chained assignment copies the tick colour from the line above to the label text,
            // both axis titles and all four axis lines.
            gAxisY2_LabelStyle.ForeColor = gAxisY_LabelStyle.ForeColor = chartAccel.ChartAreas[0].AxisY2.TitleForeColor = chartAccel.ChartAreas[0].AxisY.TitleForeColor = gAxisY2.LineColor = gAxisY.LineColor = gAxisX.LineColor = gAxisX2.LineColor = chartAccel.ChartAreas[0].AxisY.MajorTickMark.LineColor;
            chartAccel.ChartAreas[0].AxisY.MajorTickMark.Size = chartAccel.ChartAreas[0].AxisY2.MajorTickMark.Size = 0.4F;
            chartAccel.ChartAreas[0].AxisY.Crossing = chartAccel.ChartAreas[0].AxisY2.Crossing = 0;
            chartAccel.ChartAreas[0].AxisY.LabelStyle.Enabled = chartAccel.ChartAreas[0].AxisY2.LabelStyle.Enabled = true;
            chartAccel.ChartAreas[0].AxisX.LabelStyle.Enabled = chartAccel.ChartAreas[0].AxisX2.LabelStyle.Enabled = false;

            // The using block disposes only the temporary font. The clone assigned to the titles
            // outlives it and is shared by both axes.
            using (var font = new Font("Arial", 10))
            {
                chartAccel.ChartAreas[0].AxisY.TitleFont = chartAccel.ChartAreas[0].AxisY2.TitleFont = (Font)font.Clone();
            }
            chartAccel.ChartAreas[0].AxisY.TitleAlignment = chartAccel.ChartAreas[0].AxisY2.TitleAlignment = System.Drawing.StringAlignment.Near;
            chartAccel.ChartAreas[0].AxisY.Title = Properties.Resources.STRING_G;
            chartAccel.ChartAreas[0].AxisY2.Title = Properties.Resources.STRING_SP;
            // Label spacing is 0.5 on the primary axis used by Series[0] and 20 on the secondary
            // axis that Series[3] is bound to below.
            chartAccel.ChartAreas[0].AxisY.Interval = 0.5F;
            chartAccel.ChartAreas[0].AxisY2.Interval = 20;

            // 目盛線の設定
            chartAccel.ChartAreas[0].AxisX.MajorGrid.Enabled = chartAccel.ChartAreas[0].AxisX2.MajorGrid.Enabled =
            chartAccel.ChartAreas[0].AxisY.MajorGrid.Enabled = chartAccel.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;

            // Gデータのライン
            chartAccel.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            // 速度データのライン
            chartAccel.Series[1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            // X軸のライン
            chartAccel.Series[2].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            chartAccel.Series[3].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            // Only Series[3] is bound to the secondary axis; the other series stay on AxisY.
            chartAccel.Series[3].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartAccel.Resize += new EventHandler(ChartAccel_SizeChanged);
            // Each info label takes the colour of the series it describes, so changing one colour
            // means changing the other as well.
            labelGInfo.ForeColor = chartAccel.Series[0].Color = Color.FromArgb(255, 106, 236, 247);
            labelSpeedInfo.ForeColor = chartAccel.Series[3].Color = Color.FromArgb(255, 149, 149, 149);
            lineOnChart.BackColor = Color.FromArgb(147, 147, 147);
            // DSPの初期化
            mediaPlayer = new DSP(panelMediaPlayer)
            {
                TopLevel = false,
                Volume = 50,
                VRenderMode = SettingParameter.VRender
            };
            mediaPlayer.Show();
            mediaPlayer.AllowDrop = true;
            // The still-picture window added below registers the same drag handlers, so a drop
            // works on whichever of the two windows is in front.
            mediaPlayer.DragEnter += MediaPlayer_DragEnter;
            mediaPlayer.DragDrop += MediaPlayer_DragDrop;
            mediaPlayer.MediaChanged += MediaPlayer_MediaChanged;

            // プレイヤーに状態変化が起きたときにイベントを飛ばすハンドラを登録
            mediaPlayer.StatusChanged += MediaPlayer_StatusChanged;

            // プレイヤーにメディアファイルの読み込み失敗時に飛ぶハンドラを登録
            mediaPlayer.MediaErrorOccured += MediaPlayer_MediaErrorOccured;

            // トラックバーの最大値を０にして操作不能に
            trackBarPlayPosition.Maximum = 0;

            // PictureBoxで読み込んだイメージはリソースのロックがかかって
            // 解放できない仕様のため、コピーを作成し、すべてコピーを対象とする。
            Func<System.Drawing.Image, Bitmap> createImageCopy = (img) =>
            {
                // Drawing into a fresh Bitmap produces an image with no tie to the resource. Each
                // call returns a new Bitmap, which the caller owns.
                Bitmap dest = new Bitmap(img.Width, img.Height);
                using (Graphics gra = Graphics.FromImage(dest))
                {
                    gra.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height));
                }
                return dest;
            };
            // 速度メーター、タコの生成。
            speedMeterBmp = createImageCopy(Properties.Resources.meter);
            speedNeedleBmp = createImageCopy(Properties.Resources.needle);

            picboxScope.Controls.Add(buttonScale); // チャートのリサイズ用ボタン
            labelDisplayG.Text = Properties.Resources.STRING_G_DISPLAY;
            labelDisplaySpeed.Text = Properties.Resources.STRING_SPEED_DISPLAY;
            // プレイリストを管理するウィンドウ作成
            playlistWindow = new PlayListWindow(mediaPlayer, this);
            panelTitlelist.Controls.Add(playlistWindow);
            playlistWindow.Location = new Point(0, 0);
            playlistWindow.Show();
            // Setting Dock to Fill after the explicit size makes the window follow the panel from
            // then on.
            playlistWindow.Size = panelTitlelist.Size;
            playlistWindow.Dock = DockStyle.Fill;

            // どちらかのレジストリにWebView2Runtimeが入っている（引数のパスと同じならOK）
            RegistryKey rkLM, rkCU;
            // The value named pv is read from both the machine-wide key and the per-user key.
            string regKeyLMName = "pv", regKeyCUName = "pv";
            if (Environment.Is64BitOperatingSystem)
            {
                // On a 64-bit OS the machine-wide key is looked up under WOW6432Node, while the
                // per-user key keeps the plain path.
                rkLM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}");
                rkCU = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}");
            }
            else
            {
                rkLM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}");
                rkCU = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}");
            }
            // When a key is missing the ?. chain yields null, so the string is null and counts as
            // absent in the check below.
            string regValLMPath = (string)rkLM?.GetValue(regKeyLMName);
            string regValCUPath = (string)rkCU?.GetValue(regKeyCUName);
            rkLM?.Close();
            rkCU?.Close();

            if ((string.IsNullOrEmpty(regValLMPath) || (regValLMPath == "0.0.0.0"))
            && (string.IsNullOrEmpty(regValCUPath) || ((regValCUPath == "0.0.0.0"))))
            {
                panelMap.BackColor = chartAccel.BackColor;
                ButtonShowMap_Click(this, new EventArgs());
                wv2CautionLabel.Text = Properties.Resources.STRING_WEBVIEW2_RUNTIME_MESSAGE;
                wv2DlLinkLabel.Text = Properties.Resources.STRING_WEBVIEW2_RUNTIME_DOWNLOAD;
                // On confirm, the download page is opened and the form closes. If starting the
                // process throws, Close is never reached, the exception is logged and the form
                // stays open.
                wv2DlLinkLabel.Click += (s, e) =>
                {
                    if (MessageBox.Show(this, Properties.Resources.STRING_WEBVIEW2_RUNTIME_DOWNLOAD_CONFIRM,
                        Properties.Resources.STRING_CONFIRM, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        try
                        {
                            wv2DlLinkLabel.LinkVisited = true;
                            Process.Start("https://go.microsoft.com/fwlink/p/?LinkId=2124703");
                            Close();
                        }
                        catch (Exception ex)
                        {
                            Log.Write("{0}", ex);
                        }
                    }
                };
            }
            else
            {
                // When a value is present, the notice and the link are removed from the map panel
                // before the map window is created.
                panelMap.Controls.Remove(wv2CautionLabel); panelMap.Controls.Remove(wv2DlLinkLabel);
                CreateMapWindow(true);
            }

            // 静止画を表示するWindow作成
            picWindow = new PictureWindow();
            picWindow.TopLevel = false;
            panelMediaPlayer.Controls.Add(picWindow);
            picWindow.AllowDrop = true;
            picWindow.DragEnter += MediaPlayer_DragEnter;
            picWindow.DragDrop += MediaPlayer_DragDrop;
            picWindow.Dock = DockStyle.Fill;
            // The picture window is raised above the player, which shares panelMediaPlayer with
            // it.
            picWindow.BringToFront();

            EnableDisableMenuButton();

            // ドライブの状態変化についての受信を登録
            RegisterChangeNotify();

            // メインフォームがリサイズ終了したときDSPのMoveEndを実行
            ResizeEnd += (s, e) => { mediaPlayer.MoveEnd(this); };

            // メインフォームがリサイズ開始したときDSPのMoveBeginを実行
            ResizeBegin += (s, e) => { mediaPlayer.MoveBegin(this); };

            // ライン設定読込→ラインの設定
            try
            {
                // The file is optional and is read from the program folder, not the data folder.
                // Without it no overlay lines are created and the resize handler is never
                // attached.
                if (File.Exists(Path.Combine(Application.StartupPath, "lineSetting.xml")))
                {
                    LineSetting lines = new LineSetting();
                    using (var fs = File.OpenRead(Path.Combine(Application.StartupPath, "lineSetting.xml")))
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(LineSetting));
                        lines = (LineSetting)xmlSerializer.Deserialize(fs);
                    }
                    // Index 0 is the horizontal line and index 1 the vertical one. Each is added
                    // to the player panel and raised above the controls already there.
                    this.lines = new PictureBox[2];
                    for (int i = 0; i < this.lines.Length; i++)
                    {
                        this.lines[i] = new PictureBox();
                        panelMediaPlayer.Controls.Add(this.lines[i]);
                        this.lines[i].BringToFront();
                    }
                    try
                    {
                        // The colour text is hex ARGB: FFFF0000 gives opaque red, while FF0000 has
                        // alpha 0 and draws a fully transparent line. Null or unparsable text
                        // falls back to white.
                        int color = int.Parse(lines.H_Color, System.Globalization.NumberStyles.HexNumber);
                        this.lines[0].BackColor = Color.FromArgb(color);
                    }
                    catch
                    {
                        this.lines[0].BackColor = Color.White;
                    }
                    try
                    {
                        int color = int.Parse(lines.V_Color, System.Globalization.NumberStyles.HexNumber);
                        this.lines[1].BackColor = Color.FromArgb(color);
                    }
                    catch
                    {
                        this.lines[1].BackColor = Color.White;
                    }
                    // Only the thickness comes from the file. Length and position are set by
                    // Panel_MediaPlayer_SizeChanged, which is called once here so the lines are
                    // placed before the first resize.
                    this.lines[0].Height = lines.H_Width;
                    this.lines[1].Width = lines.V_Width;
                    Panel_MediaPlayer_SizeChanged(null, null);
                    panelMediaPlayer.SizeChanged += Panel_MediaPlayer_SizeChanged;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Stretches the horizontal line across the panel width and centres it vertically, and does
        /// the same for the vertical line across the height. For example, a 480-pixel-high panel
        /// and a 3-pixel line give y = (480 - 3) / 2 = 238. A line whose thickness is 0 is left
        /// untouched.
        /// </summary>
        private void Panel_MediaPlayer_SizeChanged(object sender, EventArgs e)
        {
            if (this.lines[0].Height > 0)
            {
                this.lines[0].Width = panelMediaPlayer.Width;
                this.lines[0].Location = new Point(0, (panelMediaPlayer.Height - this.lines[0].Height) / 2);
            }

            if (this.lines[1].Width > 0)
            {
                this.lines[1].Height = panelMediaPlayer.Height;
                this.lines[1].Location = new Point((panelMediaPlayer.Width - this.lines[1].Width) / 2, 0);
            }

        }

        /// <summary>
        /// Walks the control tree recursively; each control gets its own new Font, with the fixed
        /// family and its current size times FontMulti.
        /// </summary>
        private void ChFonts(Control c)
        {
            c.Font = new Font("Meiryo UI", (c.Font.Size * FontMulti));
            foreach (Control cc in c.Controls)
            {
                ChFonts(cc);
            }
        }

        // DSPでエラーが出たとき
        private void MediaPlayer_MediaErrorOccured(object sender, EventArgs e)
        {
            trackBarPlayPosition.Maximum = 0; // トラックバーは最大0にして使えなくしちゃう
        }

        /// <summary>
        /// Set in the constructor to a subfolder of the per-user data folder.
        /// </summary>
        public string ThumbSearchPath { get; set; }
        /// <summary>
        /// サムネイルのexe側の生成が決定したら外部からアクセスできるようにしておく
        /// </summary>
        /// <param name="fileName_"></param>
        /// <returns></returns>
        public static string CreateThumbFileName(string fileName_)
        {
            // [親フォルダ名]＋[ファイル名]＋[ファイルサイズ]＋[ファイル更新日時]
            string fileParentFolderName = Path.GetFileName(Path.GetDirectoryName(fileName_));
            string fname = Path.GetFileNameWithoutExtension(fileName_);
            string tName;
            try
            {
                FileInfo fi = new FileInfo(fileName_);
                // The size is zero-padded to ten digits, so a 1234-byte file gives 0000001234.
                string fSize = string.Format("{0:D10}", fi.Length);
                // "HH" is the 24-hour clock, so 01:00 and 13:00 give different text.
                string fWriteDate = fi.LastWriteTime.ToString("yyyyMMddHHmmss");

                //[ファイルハッシュ値](10byteを16進数に変換）
                // ファイルのサイズごとに5つずつ取出して連結
                string fileHash = "FFFFFFFFFFFFFFFFFFFF";// ファイルの無い場合や異常の場合はブランクのファイルのハッシュと同じにする
                // Empty files skip sampling and keep the fixed hash text set above.
                if (fi.Length > 0)
                {
                    int loopCount = 5;
                    int byteSplitSize_N = 2;
                    // The stride is a fifth of the file. For a 1000-byte file it is 200: bytes 0-1
                    // are read, the seek goes to 202, then 202-203, 404-405, 606-607 and 808-809
                    // are read. These ten bytes become twenty hex digits.
                    long loopLengthSum = fi.Length / loopCount;
                    byte[] bs = new byte[loopCount * byteSplitSize_N];
                    using (var fs = File.OpenRead(fileName_))
                    {
                        for (int i = 0; i < loopCount; i++)
                        {
                            // Bytes beyond the end of the file are not filled, so their slots stay
                            // 0. For a 3-byte file the stride is 0, so bytes 0, 1 and 2 are read
                            // and the remaining seven slots stay 0.
                            fs.Read(bs, i * byteSplitSize_N, byteSplitSize_N);
                            fs.Seek(loopLengthSum, SeekOrigin.Current);
                        }
                        fileHash = BitConverter.ToString(bs, 0, bs.Length).Replace("-", string.Empty);
                    }
                }

                // For example, ...\FOLDER\CLIP.MP4 of 1234 bytes gives FOLDERCLIP0000001234, then
                // fourteen time digits, twenty hex digits and .jpg. An unchanged file always maps
                // to the same name.
                tName = fileParentFolderName + fname + fSize + fWriteDate + fileHash + ".jpg";
            }
            catch
            {
                // 想定外のエラーの場合はブランクファイルのサムネイル名にしちゃいます
                tName = "NORMAL000000000000000000000020000101000000" + "FFFFFFFFFFFFFFFFFFFF" + ".jpg";
            }

            return tName;
        }

        /// <summary>
        /// サムネイルを生成しているスレッドをすべて強制停止する
        /// </summary>
        public void StopThumbs()
        {
            // Only forwards the call, so playlistWindow must already exist, which the constructor
            // ensures.
            playlistWindow.StopThumbs();
        }
    }
}
