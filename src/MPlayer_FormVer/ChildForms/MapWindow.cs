/*
 * Hosts the map page in a WebView2 control and shows still images in a separate zoomable window,
 * both as child forms driven by MainForm. MapWindow starts the browser setup in its constructor
 * and pumps messages until it ends or 30 s pass. The page then talks back through "ACTION:value"
 * web messages, which are routed to MainForm's handlers. Closing either window is cancelled, so
 * the forms are hidden or re-attached rather than destroyed. PictureWindow loads an image, reads
 * its position and heading from the image property items into LocationData, and shows either the
 * whole image or a crop for zooming.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using System.IO;
using Size = System.Drawing.Size;
using Timer = System.Windows.Forms.Timer;
using Microsoft.Web.WebView2.WinForms;
using MPlayer_FormVer.Properties;
using MPlayer_FormVer.DataClass;
using System.Runtime.InteropServices;


namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// 地図ウィンドウです
    /// </summary>
    [ComVisibleAttribute(true)]
    public class MapWindow : Form
    {
        /// <summary>
        /// One tooltip instance shared by the buttons; SetToolTip clears and refills it whenever
        /// the window attaches or detaches.
        /// </summary>
        ToolTip toolTip = new();
        /// <summary>
        /// The WindowState seen on the previous SizeChanged, so the handler can tell a state change
        /// from an ordinary resize.
        /// </summary>
        FormWindowState prevState;
        /// <summary>
        /// Lockout period after a reload click; its Tick clears the reloading flag and re-enables
        /// the button.
        /// </summary>
        Timer reloadTimer = new() { Interval = 3000 };
        /// <summary>
        /// Polls InitialTask from the Load handler; it is stopped and disposed once the task has
        /// completed.
        /// </summary>
        Timer initPollTimer = new() { Interval = 500 };
        /// <summary>
        /// True from a reload click until reloadTimer fires, so clicks in between are ignored.
        /// </summary>
        bool reloading;

        private System.ComponentModel.IContainer? components;
        private OrginalButton buttonHide;
        private Panel panel1;
        private Splitter splitterDivide;
        private OrginalButton buttonDivide;
        private Splitter splitterHide;
        private Splitter splitterReload;
        private OrginalButton buttonReload;
        private Label label1;
        private WebView2 mapBrowser;

        /// <summary>
        /// A event handler to notify MainForm that the mapBrowser is luanched.
        /// </summary>
        public EventHandler? BrowserInitializeCompleted;

        /// <summary>
        /// Gets the task initializing the WebView2 control
        /// </summary>
        public Task InitialTask { get; }

        /// <summary>
        /// Gets or sets whether the current document fully loaded.
        /// </summary>
        public bool LoadDone { get; set; }

        /// <summary>
        /// Gets the browser instance
        /// </summary>
        public new WebView2 Browser { get { return mapBrowser; } set { mapBrowser = value; } }

        /// <summary>
        /// Prvious size of map window
        /// </summary>
        public System.Drawing.Size PreviousSize { get; set; }

        /// <summary>
        /// Creates the window anew after TopLevel changed, as Windows does by itself; Mono keeps
        /// the child window, which X then never shows.
        /// </summary>
        public new void RecreateHandle() => base.RecreateHandle();

        /// <summary>
        /// Constructor of MapWindow
        /// </summary>
        public MapWindow()
        {
            // Scales a control's font by MainForm's FontMulti, keeping the point size as the base,
            // e.g. 11.25 at a multiplier of 1.5 gives 16.875.
            void chFont(Control cnt) => cnt.Font = new("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti);
            InitializeComponent();
            // Started before the wait loop below; the loop only ends when this task completes or
            // the timeout hits.
            this.InitialTask = InitializeWebView();

            Stopwatch sw = new();
            sw.Start();
            do
            {
                // Pumps the message queue so the continuations of InitializeWebView, which resume
                // on this thread, can run while the constructor waits.
                Application.DoEvents();
                int timeoutInMilliSeconds = 30000;
                if(sw.ElapsedMilliseconds > timeoutInMilliSeconds)
                {
                    // After 30 s the browser is disposed and the field set to null; later code
                    // that reads mapBrowser has to expect null in this case.
                    this.mapBrowser.Dispose();
                    this.mapBrowser = null;
                    break;
                }
            } while(!this.InitialTask.IsCompleted);
            sw.Stop();
            Console.WriteLine($"Initilize time: {sw.ElapsedMilliseconds} ms");
            // Applied after the wait so the label is rescaled once the form is fully built.
            chFont(this.label1);
        }

        /// <summary>
        /// Callback from the map page script
        /// </summary>
        /// <param name="value">Latitude, Longitude of the location center.</param>
        public void OnMapMoved(string value) { }

        /// <summary>
        /// Callback from the map page script
        /// </summary>
        /// <param name="value"></param>
        public void OnEventMarkerClick(string value) => MainForm.Instance.OnEventMarkerClick(value);

        /// <summary>
        /// Callback from the map page script
        /// </summary>
        /// <param name="value"></param>
        public void OnParkMarkerClick(string value) => MainForm.Instance.OnParkMarkerClick(value);

        /// <summary>
        /// Callback from the map page script
        /// </summary>
        /// <param name="value"></param>
        public void OnManualMarkerClick(string value) => MainForm.Instance.OnManualMarkerClick(value);

        /// <summary>
        /// Callback from the map page script
        /// </summary>
        /// <param name="value"></param>
        public void OnFileMarkerClick(string value) => MainForm.Instance.OnFileMarkerClick(value);

        /// <summary>
        /// Callback from the html script.
        /// </summary>
        /// <param name="value"></param>
        public void OnLog(string value) => MainForm.Log.Write(value);

        /// <summary>
        /// Reloads the map page
        /// </summary>
        public void RefreshPage() => MainForm.Instance.RefreshPage();

        private void TimerPopUp_Tick(object? sender, EventArgs e)
        {
            IntPtr hWnd = NativeMethods.FindWindowByCaption(IntPtr.Zero, "Web Browser");
            if(hWnd != IntPtr.Zero)
            {
                if(NativeMethods.SetForegroundWindow(hWnd))
                {
                    SendKeys.Send("{Enter}");
                    mapBrowser.CoreWebView2.NavigateToString(Maps.CreateBlank());
                }
            }
        }

        /// <summary>
        /// Creates a WebView2 environment whose user data lives under AppFilesPath, binds the
        /// control to it, then hooks page events and window behaviour. The environment must exist
        /// before EnsureCoreWebView2Async, and CoreWebView2 is usable only after that call returns.
        /// </summary>
        private async Task InitializeWebView()
        {
            CoreWebView2Environment environment =
                await CoreWebView2Environment.CreateAsync(
                    string.Empty,
                    MainForm.Instance.AppFilesPath,
                    null);

            if(environment != null)
            {
                await mapBrowser.EnsureCoreWebView2Async(environment);
                // Re-checked after the await because the constructor's timeout can dispose and
                // null the control while this method is suspended.
                if(mapBrowser != null)
                {
                    mapBrowser.WebMessageReceived += Browser_WebMessageReceived;
                    mapBrowser.NavigationCompleted += WebView_NavigationCompleted;
                }

                // The thumbnail folder is created first so the mapping below always points at an
                // existing folder.
                if(!Directory.Exists(Path.Combine(MainForm.Instance.AppFilesPath, "thumbs")))
                {
                    Directory.CreateDirectory(Path.Combine(MainForm.Instance.AppFilesPath, "thumbs"));
                }
                // Lets the page load files from the thumbs folder under the host name dr68thumbs,
                // with no file paths given to the page.
                mapBrowser?.CoreWebView2.
                    SetVirtualHostNameToFolderMapping
                    ("dr68thumbs", Path.Combine(MainForm.Instance.AppFilesPath, "thumbs"), CoreWebView2HostResourceAccessKind.Allow);

                prevState = this.WindowState;
                // Asks the page to redraw only when WindowState changes, e.g. Normal to Maximized;
                // dragging the border keeps the same state and triggers no redraw.
                this.SizeChanged += (sender, e) =>
                {
                    if(WindowState != prevState)
                    {
                        mapBrowser?.ExecuteScriptAsync("redraw()");
                    }

                    prevState = WindowState;
                };

                reloadTimer.Tick += (see, eve) =>
                {
                    this.reloading = false;
                    reloadTimer.Stop();
                    this.buttonReload.Enabled = true;
                };

                // Hands the control to subscribers once the page can be used; the Load handler's
                // poll timer can raise this event as well.
                BrowserInitializeCompleted?.Invoke(this.mapBrowser, new());
            }
        }

        /// <summary>
        /// Splits the page's message on ':' and dispatches on the part before it. Only the first
        /// part after that is passed on, so "LOG:a:b" logs just "a". A message with no colon is
        /// logged and skipped, and an unknown action is ignored.
        /// </summary>
        private void Browser_WebMessageReceived(object? sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            var message = e.TryGetWebMessageAsString();
            var actionAndValue = message.Split(':');
            if(actionAndValue.Length < 2)
            {
                MainForm.Log.Write("Invalid WebMessage. {0} Process Skipped.", message);
                return;
            }

            var action = actionAndValue[0];
            switch(action)
            {
                case "CENTER":
                    this.OnMapMoved(actionAndValue[1]);
                    break;
                case "MANUAL":
                    this.OnManualMarkerClick(actionAndValue[1]);
                    break;
                case "PARK":
                    this.OnParkMarkerClick(actionAndValue[1]);
                    break;
                case "EVENT":
                    this.OnEventMarkerClick(actionAndValue[1]);
                    break;
                case "FILE":
                    this.OnFileMarkerClick(actionAndValue[1]);
                    break;
                case "LOG":
                    this.OnLog(actionAndValue[1]);
                    break;
            }
        }

        /// <summary>
        /// Marks the document as loaded on both success and failure; a failure only writes the
        /// WebErrorStatus to the log.
        /// </summary>
        private void WebView_NavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if(e.IsSuccess)
            {
                MainForm.Log.Write("Load Complete");
            }
            else
            {
                MainForm.Log.Write("{0}", e.WebErrorStatus);
            }
            this.LoadDone = true;
        }

        private void MapWindow_Load(object? sender, EventArgs e)
        {
            // The window starts in its attached layout, so the attached tooltips are set.
            this.SetToolTip(true);
            // Polls every 500 ms for the end of initialization, then raises the event once (or,
            // when the start failed, logs its error) and disposes itself.
            initPollTimer.Tick += (se, ea) =>
            {
                if(this.InitialTask.IsCompleted)
                {
                    initPollTimer.Stop();
                    if(this.InitialTask.IsFaulted)
                    {
                        MainForm.Log.Write("{0}", this.InitialTask.Exception);
                        initPollTimer.Dispose();
                        return;
                    }
                    Console.WriteLine("Initialize Done");
                    this.BrowserInitializeCompleted?.Invoke(this.mapBrowser, new());
                    Console.WriteLine("BrowserInitializeCompeted Event rised.");
                    initPollTimer.Dispose();
                }
            };
            initPollTimer.Start();
        }

        /// <summary>
        /// Attached, the three buttons read as reload, divide and hide. Detached, the hide button
        /// is not shown, so only reload and divide get tips, and divide is described as attach.
        /// </summary>
        private void SetToolTip(bool isAttached)
        {
            toolTip.RemoveAll();
            if(isAttached)
            {
                toolTip.SetToolTip(this.buttonReload, Resources.STRING_BUTTON_RELOAD_EXP);
                toolTip.SetToolTip(this.buttonDivide, Resources.STRING_BUTTON_DIVIDE_EXP);
                toolTip.SetToolTip(this.buttonHide, Resources.STRING_BUTTON_HIDE_EXP);
            }
            else
            {
                toolTip.SetToolTip(this.buttonReload, Resources.STRING_BUTTON_RELOAD_EXP);
                toolTip.SetToolTip(this.buttonDivide, Resources.STRING_BUTTON_ATTACH_EXP);
            }
        }

        /// <summary>
        /// Closing never destroys the window: MainForm re-attaches the map, the hide button and its
        /// splitter come back, the attached tooltips return and the close is cancelled.
        /// </summary>
        private void MapWindow_FormClosing(object? sender, FormClosingEventArgs e)
        {
            MainForm.Instance.AttachMapToWindow();
            this.buttonHide.Visible = this.splitterHide.Visible = true;
            this.SetToolTip(true);
            e.Cancel = true;
        }
        /// <summary>
        /// Allows at most one reload per 3 s: the button is disabled and reloadTimer re-enables it
        /// when it fires.
        /// </summary>
        private void ButtonReload_Click(object? sender, EventArgs e)
        {
            if(this.reloading)
            {
                return;
            }

            this.reloading = true;
            this.buttonReload.Enabled = false;
            this.reloadTimer.Start();
            MainForm.Instance.RefreshPage();
        }

        /// <summary>
        /// A borderless window counts as attached and is detached; a sizable one is re-attached by
        /// running the closing handler with a cancelable argument. Other border styles do nothing.
        /// </summary>
        private void ButtonDivide_Click(object? sender, EventArgs e)
        {
            switch(this.FormBorderStyle)
            {
                case FormBorderStyle.None:
                    MainForm.Instance.DetachMapFromWindow();
                    this.buttonHide.Visible = this.splitterHide.Visible = false;
                    this.SetToolTip(false);
                    break;
                case FormBorderStyle.Sizable:
                    this.MapWindow_FormClosing(this, new(CloseReason.None, true));
                    break;
            }
        }

        private void ButtonHide_Click(object? sender, EventArgs e) => MainForm.Instance.HideMapWindow();

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel's right-docked controls are laid out from the last added, so from the right
        /// edge they run hide, divide, reload with a 1 px splitter before each, and the label fills
        /// what is left. The browser sits 32 px below the top, under the 30 px panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.splitterReload = new Splitter();
            this.buttonReload = new OrginalButton();
            this.splitterDivide = new Splitter();
            this.buttonDivide = new OrginalButton();
            this.splitterHide = new Splitter();
            this.buttonHide = new OrginalButton();
            this.mapBrowser = new WebView2();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.mapBrowser).BeginInit();
            this.SuspendLayout();

            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.FromArgb(48, 48, 48);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.splitterReload);
            this.panel1.Controls.Add(this.buttonReload);
            this.panel1.Controls.Add(this.splitterDivide);
            this.panel1.Controls.Add(this.buttonDivide);
            this.panel1.Controls.Add(this.splitterHide);
            this.panel1.Controls.Add(this.buttonHide);
            this.panel1.Location = new Point(1, 0);
            this.panel1.Margin = new Padding(1, 0, 1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(688, 30);
            this.panel1.TabIndex = 31;

            this.label1.BackColor = Color.FromArgb(48, 48, 48);
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("Meiryo UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(565, 30);
            this.label1.TabIndex = 37;
            this.label1.Text = "MAP";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;

            this.splitterReload.Dock = DockStyle.Right;
            this.splitterReload.Location = new Point(565, 0);
            this.splitterReload.Name = "splitterReload";
            this.splitterReload.Size = new Size(1, 30);
            this.splitterReload.TabIndex = 36;
            this.splitterReload.TabStop = false;

            this.buttonReload.BackColor = Color.FromArgb(32, 32, 32);
            this.buttonReload.BackgroundImage = Resources.bt_map_reload;
            this.buttonReload.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonReload.DisabledBackGroundImage = null;
            this.buttonReload.DisabledImage = null;
            this.buttonReload.Dock = DockStyle.Right;
            this.buttonReload.FlatAppearance.BorderSize = 0;
            this.buttonReload.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonReload.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonReload.FlatStyle = FlatStyle.Flat;
            this.buttonReload.ForeColor = Color.White;
            this.buttonReload.Location = new Point(566, 0);
            this.buttonReload.Margin = new Padding(0);
            this.buttonReload.MaximumSize = new Size(40, 30);
            this.buttonReload.MinimumSize = new Size(40, 30);
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.NormalBackGroundImage = Resources.bt_map_reload;
            this.buttonReload.NormalImage = null;
            this.buttonReload.PressedBackGroundImage = Resources.bt_map_reload_press;
            this.buttonReload.PressedImage = null;
            this.buttonReload.Size = new Size(40, 30);
            this.buttonReload.TabIndex = 35;
            this.buttonReload.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonReload.UseVisualStyleBackColor = false;
            this.buttonReload.Click += this.ButtonReload_Click;

            this.splitterDivide.Dock = DockStyle.Right;
            this.splitterDivide.Location = new Point(606, 0);
            this.splitterDivide.Name = "splitterDivide";
            this.splitterDivide.Size = new Size(1, 30);
            this.splitterDivide.TabIndex = 33;
            this.splitterDivide.TabStop = false;

            this.buttonDivide.BackColor = Color.FromArgb(32, 32, 32);
            this.buttonDivide.BackgroundImage = Resources.bt_map_divide;
            this.buttonDivide.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonDivide.DisabledBackGroundImage = null;
            this.buttonDivide.DisabledImage = null;
            this.buttonDivide.Dock = DockStyle.Right;
            this.buttonDivide.FlatAppearance.BorderSize = 0;
            this.buttonDivide.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonDivide.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonDivide.FlatStyle = FlatStyle.Flat;
            this.buttonDivide.ForeColor = Color.White;
            this.buttonDivide.Location = new Point(607, 0);
            this.buttonDivide.Margin = new Padding(0);
            this.buttonDivide.MaximumSize = new Size(40, 30);
            this.buttonDivide.MinimumSize = new Size(40, 30);
            this.buttonDivide.Name = "buttonDivide";
            this.buttonDivide.NormalBackGroundImage = Resources.bt_map_divide;
            this.buttonDivide.NormalImage = null;
            this.buttonDivide.PressedBackGroundImage = Resources.bt_map_divide_press;
            this.buttonDivide.PressedImage = null;
            this.buttonDivide.Size = new Size(40, 30);
            this.buttonDivide.TabIndex = 32;
            this.buttonDivide.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonDivide.UseVisualStyleBackColor = false;
            this.buttonDivide.Click += this.ButtonDivide_Click;

            this.splitterHide.Dock = DockStyle.Right;
            this.splitterHide.Location = new Point(647, 0);
            this.splitterHide.Name = "splitterHide";
            this.splitterHide.Size = new Size(1, 30);
            this.splitterHide.TabIndex = 31;
            this.splitterHide.TabStop = false;

            this.buttonHide.BackColor = Color.FromArgb(32, 32, 32);
            this.buttonHide.BackgroundImage = Resources.bt_map_minimize;
            this.buttonHide.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonHide.DisabledBackGroundImage = null;
            this.buttonHide.DisabledImage = null;
            this.buttonHide.Dock = DockStyle.Right;
            this.buttonHide.FlatAppearance.BorderSize = 0;
            this.buttonHide.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.buttonHide.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.buttonHide.FlatStyle = FlatStyle.Flat;
            this.buttonHide.ForeColor = Color.White;
            this.buttonHide.Location = new Point(648, 0);
            this.buttonHide.Margin = new Padding(0, 0, 1, 0);
            this.buttonHide.MaximumSize = new Size(40, 30);
            this.buttonHide.MinimumSize = new Size(40, 30);
            this.buttonHide.Name = "buttonHide";
            this.buttonHide.NormalBackGroundImage = Resources.bt_map_minimize;
            this.buttonHide.NormalImage = null;
            this.buttonHide.PressedBackGroundImage = Resources.bt_map_minimize_press;
            this.buttonHide.PressedImage = null;
            this.buttonHide.Size = new Size(40, 30);
            this.buttonHide.TabIndex = 30;
            this.buttonHide.TextImageRelation = TextImageRelation.ImageAboveText;
            this.buttonHide.UseVisualStyleBackColor = false;
            this.buttonHide.Click += this.ButtonHide_Click;

            this.mapBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mapBrowser.CreationProperties = null;
            this.mapBrowser.DefaultBackgroundColor = Color.White;
            this.mapBrowser.Location = new Point(0, 32);
            this.mapBrowser.Name = "mapBrowser";
            this.mapBrowser.Size = new Size(690, 535);
            this.mapBrowser.TabIndex = 32;
            this.mapBrowser.ZoomFactor = 1D;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(66, 66, 66);
            this.ClientSize = new Size(690, 568);
            this.Controls.Add(this.mapBrowser);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new Size(200, 200);
            this.Name = "MapWindow";
            this.ShowIcon = false;
            this.FormClosing += this.MapWindow_FormClosing;
            this.Load += this.MapWindow_Load;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.mapBrowser).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 静止画ウィンドウです
    /// </summary>
    public class PictureWindow : Form
    {
        /// <summary>
        /// Full-size copy of the last loaded image; it is the source for every crop and is never
        /// disposed by TrimImage.
        /// </summary>
        Image? fullImage;
        /// <summary>
        /// Zoom factor; 1 shows the whole image, n shows a 1/n by 1/n crop.
        /// </summary>
        private int multi = 1;
        /// <summary>
        /// Crop centre as a fraction of the image width, 0 at the left edge; rateY is the same for
        /// height with 0 at the top.
        /// </summary>
        private double rateX = 0.5;
        private double rateY = 0.5;
        bool fullScreen;
        /// <summary>
        /// -999 with both valid flags false marks a window that has no position yet.
        /// </summary>
        LocationData loc;

        private System.ComponentModel.IContainer? components;
        private PictureBox pictureBox;

        public PictureWindow()
        {
            InitializeComponent();
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;

            this.loc = new()
            {
                Lat = -999,
                Lon = -999,
                LonLatValid = false,
                Dir = -999,
                DirValid = false,
            };

            this.VisibleChanged += PictureWindow_VisibleChanged;
        }

        /// <summary>
        /// 静止画の位置データ
        /// </summary>
        public LocationData Loc => loc;

        /// <summary>
        /// 拡大する前のオリジナル画像
        /// </summary>
        public Image? FullImage => fullImage;

        /// <summary>
        /// Creates the window anew after TopLevel changed, as Windows does by itself; Mono keeps
        /// the child window, which X then never shows.
        /// </summary>
        public new void RecreateHandle() => base.RecreateHandle();

        /// <summary>
        /// 拡大倍率
        /// </summary>
        public int Multi { get => multi; set => multi = value; }

        /// <summary>
        /// 中心位置(左が0)
        /// </summary>
        public double CenterRateX { get => rateX; set => rateX = value; }

        /// <summary>
        /// 中心位置(上が0)
        /// </summary>
        public double CenterRateY { get => rateY; set => rateY = value; }

        /// <summary>
        /// フルスクリーン表示かどうか
        /// </summary>
        public bool FullScreen { get => fullScreen; set => fullScreen = value; }

        /// <summary>
        /// Sets the pint redrawing the current image.
        /// </summary>
        public void SetDrawPosition() => this.TrimImage(this.multi, this.rateX, this.rateY);

        /// <summary>
        /// Crop the current image for zooming-up.
        /// </summary>
        public void TrimImage(int multi_, double rateX_, double rateY_)
        {
            // Nothing is drawn before an image has been loaded.
            if(this.fullImage == null)
            {
                return;
            }

            // The crop shown so far (or the image loaded before this one) is released; the current
            // original stays.
            if(this.pictureBox.Image != null && this.pictureBox.Image != this.fullImage)
            {
                this.pictureBox.Image.Dispose();
            }

            // At factor 1 the original itself is shown and no bitmap is created.
            if(multi_ == 1)
            {
                this.pictureBox.Image = this.fullImage;
                return;
            }

            // Worked example: a 4000 x 3000 image at factor 2 and centre 0.5, 0.5 gives w 2000, h
            // 1500, x 1000 and y 750, so the middle half of each side is copied.
            int w = this.fullImage.Width / multi_;
            int h = this.fullImage.Height / multi_;
            int x = (int)(this.fullImage.Width * rateX_ - w / 2);
            int y = (int)(this.fullImage.Height * rateY_ - h / 2);

            // A new bitmap is made for every zoom step and handed to the picture box; the previous
            // one was disposed above.
            Bitmap bmp = new(w, h);

            using(Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(
                    this.fullImage,
                    new System.Drawing.Rectangle(0, 0, w, h),
                    new System.Drawing.Rectangle(x, y, w, h),
                    GraphicsUnit.Pixel);
            }

            this.pictureBox.Image = bmp;
        }

        /// <summary>
        /// Loads still image from the file path
        /// </summary>
        public void LoadImage(string path_)
        {
            // On any failure the image is cleared and the window hidden instead of showing a stale
            // image.
            try
            {
                // Read from the file (Mono's FromStream drops the EXIF tags) and kept as a copy,
                // so the file is not held open.
                using(Image fullImage = System.Drawing.Image.FromFile(path_))
                {
                    this.fullImage = new Bitmap(fullImage);
                    // Longitude is checked with Maps.IsInRange before it is marked valid.
                    this.loc.Lat = GetLatLon(fullImage, true);
                    this.loc.Lon = GetLatLon(fullImage, false);
                    this.loc.LonLatValid = Maps.IsInRange(this.loc.Lon, this.loc.Lat);
                    // The heading is read as in the playlist overload: missing or out of range
                    // gives 0, marked valid.
                    this.loc.Dir = GetDir(fullImage);
                    this.loc.DirValid = 0 <= this.loc.Dir && this.loc.Dir <= 360;
                    if(!loc.DirValid)
                    {
                        this.loc.Dir = 0;
                        this.loc.DirValid = true;
                    }
                    // Redraws with the stored zoom and centre, so a new image opens at the same
                    // zoom as the last one.
                    this.SetDrawPosition();
                    this.Show();
                }
            }
            catch
            {
                this.pictureBox.Image = this.fullImage = null;
                this.Hide();
            }
        }

        /// <summary>
        /// Loads still image from the playlist window, and displays it.
        /// </summary>
        public void LoadImage(PlayListWindow plwnd, int index, DSP.PLAYER_SCREEN playerScreen_ = DSP.PLAYER_SCREEN.FRONT)
        {
            try
            {
                // An index outside PicturePaths throws and falls into the catch below, which hides
                // the window.
                string path = plwnd.PicturePaths[index];
                string path2;
                //裏があれば
                if(playerScreen_ != DSP.PLAYER_SCREEN.FRONT && plwnd.RearPictures.ContainsKey(path))
                {
                    path2 = plwnd.RearPictures[path];
                }
                else
                {
                    path2 = path;
                }

                // Read from the file (Mono's FromStream drops the EXIF tags) and kept as a copy,
                // so the file is not held open.
                using(Image fullImage = System.Drawing.Image.FromFile(path2))
                {
                    this.fullImage = new Bitmap(fullImage);
                    this.loc.Lat = GetLatLon(fullImage, true);
                    this.loc.Lon = GetLatLon(fullImage, false);
                    this.loc.LonLatValid = Maps.IsInRange(this.loc.Lon, this.loc.Lat);
                    this.loc.Dir = GetDir(fullImage);
                    this.loc.DirValid = 0 <= this.loc.Dir && this.loc.Dir <= 360;
                    if(!loc.DirValid)
                    {
                        this.loc.Dir = 0;
                        this.loc.DirValid = true;
                    }

                    SetDrawPosition();

                    Show();
                }
                // Selects the front path in the playlist even when the rear image is shown, so the
                // selection follows the playlist entry.
                plwnd.ChangeImageSelection(path);
            }
            catch
            {
                // Unlike the path overload, this one also resets the position to the -999 invalid
                // state.
                this.pictureBox.Image = this.fullImage = null;
                this.loc.Lat = -999;
                this.loc.Lon = -999;
                this.loc.LonLatValid = false;
                this.loc.Dir = -999;
                this.loc.DirValid = false;
                this.Hide();
            }
        }

        /// <summary>
        /// Looks for the property item whose Id matches Reference (1 or 3) for the hemisphere
        /// letter and Value (2 or 4) for three rationals, each two 32-bit numbers. Returns -999
        /// when the value is missing, cannot be read, or Dms2Degree rejects it.
        /// </summary>
        private double GetLatLon(Image img, bool lat)
        {
            int Reference = lat ? 1 : 3;
            int Value = lat ? 2 : 4;
            string latlon = string.Empty;
            double result = -999;
            foreach(var item in img.PropertyItems)
            {
                if(item.Id == Reference)
                {
                    // The text can carry a trailing NUL, which is trimmed before the hemisphere
                    // check below.
                    latlon = System.Text.Encoding.ASCII.GetString(item.Value);
                }
                if(item.Id == Value)
                {
                    try
                    {
                        // Bytes 0-7 hold degrees, 8-15 minutes and 16-23 seconds, each as
                        // numerator then denominator, e.g. 35/1, 30/1, 0/1 gives 35, 30, 0.
                        uint deg = BitConverter.ToUInt32(item.Value, 0);
                        uint basedeg = BitConverter.ToUInt32(item.Value, 4);
                        double fDegree = (double)deg / (double)basedeg;
                        uint min = BitConverter.ToUInt32(item.Value, 8);
                        uint basemin = BitConverter.ToUInt32(item.Value, 12);
                        double fMinute = (double)min / (double)basemin;
                        uint sec = BitConverter.ToUInt32(item.Value, 16);
                        uint basesec = BitConverter.ToUInt32(item.Value, 20);
                        // A zero denominator counts as zero seconds, so the value is still
                        // converted.
                        double fSecond = basesec == 0 ? 0 : (double)sec / (double)basesec;
                        if(!DataTrans.Dms2Degree(fDegree, fMinute, fSecond, out result))
                        {
                            result = -999;
                        }
                    }
                    catch
                    {
                        // A value too short for the 24 bytes read above makes BitConverter throw;
                        // -999 is returned at once, without the hemisphere check.
                        result = -999;
                        return result;
                    }
                }
            }

            latlon = latlon.Trim('\0', ' ');
            // South and west are stored as positive numbers with a letter, so the sign is applied
            // here.
            if(latlon == "S" || latlon == "W")
            {
                result *= -1;
            }

            return result;
        }

        /// <summary>
        /// Reads a single rational from the property item whose Id is 15; when there are several,
        /// the last one read wins, and -999 means none was found.
        /// </summary>
        private double GetDir(Image img)
        {
            int Value = 15;
            double result = -999;
            foreach(var item in img.PropertyItems)
            {
                if(item.Id == Value)
                {
                    uint dir = BitConverter.ToUInt32(item.Value, 0);
                    uint basedir = BitConverter.ToUInt32(item.Value, 4);
                    result = (double)dir / (double)basedir;
                }
            }

            return result;
        }

        /// <summary>
        /// In full screen a click on the image returns the window to its attached place.
        /// </summary>
        private void PictureBox_Click(object? sender, EventArgs e)
        {
            if(this.FullScreen)
            {
                MainForm.Instance.AttachPictureWindow(true);
            }
        }

        /// <summary>
        /// Leaves full screen if it is on, then cancels the close so the window is only hidden.
        /// </summary>
        private void PictureWindow_FormClosing(object? sender, FormClosingEventArgs e)
        {
            if(this.FullScreen)
            {
                MainForm.Instance.AttachPictureWindow(true);
            }

            //いずれの場合にも、隠すだけ
            e.Cancel = true;
        }

        /// <summary>
        /// In full screen any key returns the window to its attached place.
        /// </summary>
        private void PictureWindow_PreviewKeyDown(object? sender, PreviewKeyDownEventArgs e)
        {
            if(this.fullScreen)
            {
                MainForm.Instance.AttachPictureWindow(true);
            }
        }

        private void PictureWindow_VisibleChanged(object? sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Borderless and without a control box, so the window is closed and placed only through
        /// MainForm and the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox).BeginInit();
            this.SuspendLayout();

            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.Location = new Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(960, 540);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            this.pictureBox.Click += this.PictureBox_Click;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(32, 32, 32);
            this.ClientSize = new Size(960, 540);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PictureWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.FormClosing += this.PictureWindow_FormClosing;
            this.PreviewKeyDown += this.PictureWindow_PreviewKeyDown;
            ((System.ComponentModel.ISupportInitialize)this.pictureBox).EndInit();
            this.ResumeLayout(false);
        }
    }
}
