/*
 * Shows recorded videos and pictures in a grid and, for the rows left checked, either copies them
 * into a new folder under a backup root or, in Cleanup usage, sends them to the recycle bin. A
 * constructor fills files and rearFiles, then ShowDialog builds buInfos, ceds and one grid row per
 * file in the same order, so index i means the same file in all three. Checkbox handlers keep each
 * trip's checkbox and its file checkboxes in agreement and refresh the space labels.
 * ButtonExec_Click turns the checked rows into path lists that a BackgroundWorker copies or
 * deletes while reporting progress, and the completion handler closes the form. A second worker
 * creates missing video thumbnails, which a FileSystemWatcher swaps into the grid.
 */
using MPlayer_FormVer.DataClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace MPlayer_FormVer.ChildForms
{
    public partial class BackupWindow : Form
    {

        /// <summary>
        /// Private message number that RegisterDriveChangeNotify asks the shell to post to this
        /// window; WndProc matches on it.
        /// </summary>
        enum WM : uint
        {
            WM_SHNOTIFY = 0x0401
        }

        /// <summary>
        /// Backup copies the checked files into BackupFolder. Cleanup deletes them, also removes
        /// their smartphone thumbnails, hides the folder-name field and skips the free-space and
        /// folder-name checks.
        /// </summary>
        public enum Usages
        {
            Backup = 0,
            Cleanup = 1
        }

        private delegate void D_updateProgress(int current, int total);

        /// <summary>
        /// Backup stores the full path. Cleanup stores the path as given and uses it as
        /// backupRootFolder too. ButtonExec_Click maps each file path from under this folder to the
        /// same place under BackupFolder.
        /// </summary>
        private string sourceRootFolder;
        private string backupRootFolder;
        /// <summary>
        /// Divisor that turns byte counts into whole megabytes for the labels and the free-space
        /// check, e.g. 5,242,880 bytes / 1,048,576 = 5.
        /// </summary>
        private int dataUnit = 1048576; // 1024 * 1024
        /// <summary>
        /// Filled in ShowDialog together with buInfos, so ceds[i] is the info file of the file in
        /// row i.
        /// </summary>
        private List<BackupCedInfo> ceds = new List<BackupCedInfo>();
        /// <summary>
        /// One entry per grid row, in row order. Handlers index it by RowIndex to find a row's
        /// trip, sizes and paths.
        /// </summary>
        private List<BackupVideoInfo> buInfos = new List<BackupVideoInfo>();
        /// <summary>
        /// Built in ButtonExec_Click. In Backup, destinations[i] is the copy target of
        /// sourceFiles[i]. Cleanup adds thumbnail paths to sourceFiles alone, and DoCleanup reads
        /// only sourceFiles.
        /// </summary>
        private List<string> sourceFiles;
        private List<string> destinations;
        /// <summary>
        /// In Backup this is the caller's videoList_ object itself, so the AddRange in the
        /// constructor also grows the caller's list.
        /// </summary>
        private List<DCFInfo> files;
        /// <summary>
        /// Maps a front file path to its rear-camera file. Both constructors use Dictionary.Add,
        /// which throws if the video and picture maps share a key.
        /// </summary>
        private Dictionary<string, string> rearFiles = new Dictionary<string, string>();
        /// <summary>
        /// Shared with the worker thread. DoBackup and DoCleanup check it before each file and stop
        /// once it is false. BackupWindow_FormClosing refuses to close while it is true.
        /// </summary>
        private bool isBackupWorking;
        /// <summary>
        /// Megabyte values last set by UpdateSpace; CheckExecute compares them.
        /// </summary>
        private long diskFreeValue;
        private long diskRequiredValue;
        private Usages usage;
        private BackgroundWorker backupBgWorker = new BackgroundWorker();
        private BackgroundWorker thumBgWorker = new BackgroundWorker();
        /// <summary>
        /// Black placeholder for videos whose thumbnail does not exist yet. FsThumbnail_Added finds
        /// such cells by reference equality with this object, and Dispose frees it.
        /// </summary>
        private Image nullImg;
        /// <summary>
        /// 16:9 box that every thumbnail is scaled into.
        /// </summary>
        private Size thumSize = new Size(192, 108);
        private string thumbSearchPath;
        private FileSystemWatcher fsWatcherThumbnail;
        private FileSystemWatcher fsWatcherSourceFolder;
        /// <summary>
        /// Row background colors: normal or hovered, each in an unselected and a selected variant.
        /// The mouse-enter and mouse-leave handlers swap between them.
        /// </summary>
        private Color cellColor = Color.FromArgb(48, 48, 48);
        private Color cellColorMouseOver = Color.FromArgb(66, 66, 66);
        private Color cellColor_Selected = Color.FromArgb(51, 158, 255);
        private Color cellColorMouseOver_Selected = Color.FromArgb(79, 176, 255);
        /// <summary>
        /// Row height in pixels. WindowInitialize sets the thumbnail column width from it: 89 / 9 *
        /// 16 = 158.2, cast to 158.
        /// </summary>
        private int dataGridCellHeight = 89;
        /// <summary>
        /// Thumbnail processes started on the worker thread. BackupWindow_FormClosing kills and
        /// clears them after cancelling that worker.
        /// </summary>
        private List<Process> waitingProcess = new List<Process>();
        
        /// <summary>
        /// Set while the cancel confirmation is open. The copy and delete loops sleep in 100 ms
        /// steps until it clears, so no further file starts while the user is deciding.
        /// </summary>
        private bool msgBoxShown = false;


        /// <summary>
        /// Column indexes in the order the designer adds the columns: tripCheck, checks, infos,
        /// thumbs, events.
        /// </summary>
        public enum ColumnHeaders
        {
            Trips = 0,
            Files = 1,
            FileInfos = 2,
            Thumbs = 3,
            Events = 4
        }



        /// <summary>
        /// Backup setup. The form is styled before any paths are stored. Unlike the Cleanup
        /// constructor, this one registers no drive-removal or folder watch.
        /// </summary>
        public BackupWindow(List<DCFInfo> videoList_, List<DCFInfo> picList_, Dictionary<string, string> rearVideoList_, Dictionary<string, string> rearPicList_, string baseFolder_, string backupRootFolder_)
        {
            InitializeComponent();
            ChangeFontSize();
            WindowInitialize(Usages.Backup);
            this.usage = Usages.Backup;

            // ButtonExec_Click passes these full forms to ReplacePath as the prefix to swap, and
            // BackupFolder combines onto backupRootFolder.
            sourceRootFolder = Path.GetFullPath(baseFolder_);
            backupRootFolder = Path.GetFullPath(backupRootFolder_);
            files = videoList_;
            files.AddRange(picList_);

            // A rear entry listed in both the video and the picture map throws ArgumentException
            // from Add.
            rearFiles = new Dictionary<string, string>();       // 後面データのためのディクショナリ作る
            foreach (KeyValuePair<string,string> kvpv in rearVideoList_)
            {
                rearFiles.Add(kvpv.Key, kvpv.Value);
            }
            foreach (KeyValuePair<string, string> kvpp in rearPicList_)
            {
                rearFiles.Add(kvpp.Key, kvpp.Value);
            }
        }


        /// <summary>
        /// Cleanup setup. It scans cleanupFolder_ itself instead of taking lists from the caller.
        /// </summary>
        public BackupWindow(string cleanupFolder_, Usages usage_)
        {
            InitializeComponent();
            ChangeFontSize();
            WindowInitialize(usage_);
            this.usage = usage_;

            sourceRootFolder = cleanupFolder_;
            // Using the same folder makes UpdateSpace report the drive being cleaned, and
            // CleanupDone removes empty folders under the cleaned folder.
            backupRootFolder = sourceRootFolder;

            FileTreat ft = new FileTreat();
            Dictionary<string, DCFInfo> videos = ft.GetVideos(sourceRootFolder);
            Dictionary<string, DCFInfo> pictures = ft.GetPictures(sourceRootFolder);

            rearFiles = new Dictionary<string, string>();       // 後面データのためのディクショナリ作る
            foreach (KeyValuePair<string, string> kvpv in ft.GetRearFiles(videos))
            {
                rearFiles.Add(kvpv.Key, kvpv.Value);
            }
            foreach (KeyValuePair<string, string> kvpp in ft.GetRearFiles(pictures))
            {
                rearFiles.Add(kvpp.Key, kvpp.Value);
            }

            // list推定設計
            files = new List<DCFInfo>();
            // A video whose NMEA data has no TripID takes the ID of the video before it, or
            // "Empty" if it comes first. For example, IDs A, null, null, B become A, A, A, B,
            // which keeps consecutive videos grouped for the trip checkboxes.
            var lastTrips = new List<string>();
            foreach (KeyValuePair<string, DCFInfo> v in videos)
            {
                NMEA nmea = new NMEA(v.Value.InfoFilePath);
                if (nmea.TripID == null)
                {
                    v.Value.TripID = lastTrips.Count == 0 ? "Empty" : lastTrips.Last();
                }
                else
                {
                    v.Value.TripID = nmea.TripID;
                }
                lastTrips.Add(v.Value.TripID);
                files.Add(v.Value);
            }
            // Pictures go after all videos and keep the TripID their DCFInfo already holds.
            foreach (KeyValuePair<string, DCFInfo> kvp in pictures)
            {
                files.Add(kvp.Value);
            }

            // Reading Handle inside RegisterDriveChangeNotify creates the window handle here,
            // before the dialog is shown.
            RegisterDriveChangeNotify();
            RegisterSourceFolderWatcher(sourceRootFolder);

        }

        /// <summary>
        /// The getter combines the root with the text box, so it changes as the user types.
        /// CheckFolderName and ReplacePath both read it.
        /// </summary>
        private string BackupFolder
        {
            get
            {
                return Path.Combine(backupRootFolder, textBoxFolder.Text);
            }
            set
            {
                textBoxFolder.Text = value;
            }
        }

        /// <summary>
        /// Declared with new, so it runs only when called through a BackupWindow reference; a call
        /// through Form goes straight to base.ShowDialog. It loads every file into the grid, starts
        /// thumbnail creation and proposes a folder name before showing the form modally.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            if (!Directory.Exists(MainForm.Instance.ThumbSearchPath))
            {
                Directory.CreateDirectory(MainForm.Instance.ThumbSearchPath);
            }

            // Starts empty, so the first row is always a trip start whatever its ID.
            string tripId = string.Empty;
            foreach (var dInfo in files)
            {
                try
                {
                    // bu情報登録
                    if (File.Exists(dInfo.FilePath))
                    {
                        var buInfo = new BackupVideoInfo(dInfo, rearFiles);
                        // Only the first row of each TripID run gets FirstOfTrip, and the very
                        // first row always does, so a trip with an empty ID has one too; the check
                        // relies on files being grouped by trip, since a trip that appears again
                        // after another trip gets a second first row.
                        if (dInfo.TripID != tripId || buInfos.Count == 0)
                        {
                            buInfo.FirstOfTrip = true;
                            tripId = dInfo.TripID;
                        }
                        else
                        {
                            buInfo.FirstOfTrip = false;
                        }
                        buInfos.Add(buInfo);
                    }
                    else
                    {
                        // One missing file aborts the whole dialog with Cancel before anything is
                        // shown.
                        MessageBox.Show(Properties.Resources.STRING_NO_FILE);
                        return DialogResult.Cancel;
                    }
                    // Added only after the BackupVideoInfo, so an exception in either leaves no
                    // half-filled entry before the method returns.
                    ceds.Add(new BackupCedInfo(dInfo));

                }
                catch (Exception e)
                {
                    MainForm.Log.Write("buInfo取得中にエラー", e);
                    return DialogResult.Cancel;
                }

                // dataGridViewにデータを追加
                dataGrid.Rows.Add();
                // The new row's index equals buInfos.Count - 1, because rows and buInfos grow in
                // step.
                int id = dataGrid.Rows.Count - 1;
                // The trip cell starts as a CheckState while the file cell holds a bool.
                // SelectTrips reads the trip cell either way, depending on ThreeState.
                dataGrid.Rows[id].Cells[(int)ColumnHeaders.Trips].Value = CheckState.Checked;
                dataGrid.Rows[id].Cells[(int)ColumnHeaders.Files].Value = true;
                // Three lines: the long date and time, a blank line, then the parent folder joined
                // with the file name.
                dataGrid.Rows[id].Cells[(int)ColumnHeaders.FileInfos].Value = $"{buInfos[id].Date.ToLongDateString()} {buInfos[id].Date.ToLongTimeString()}{Environment.NewLine}{Environment.NewLine}{Path.Combine(buInfos[id].Parent, buInfos[id].FileName)}";
                // Pictures serve as their own thumbnail, so they never wait on the thumbnail
                // worker. Their event text names a picture, plus a surround note when a rear file
                // exists.
                if (Path.GetExtension(buInfos[id].Paths).ToUpper() == ".JPG")
                {
                    Image thumb = ImageProcess.GetThumbnail(buInfos[id].Paths, thumSize);
                    dataGrid.Rows[id].Cells[(int)ColumnHeaders.Thumbs].Value = thumb;
                    dataGrid.Rows[id].Cells[(int)ColumnHeaders.Events].Value = Properties.Resources.STRING_PICTURE + (rearFiles.ContainsKey(dInfo.FilePath) ? "\n" + Properties.Resources.STRING_EXIST_SURROUND : string.Empty);
                }
                else
                {
                    // A thumbnail not made yet shows nullImg, which FsThumbnail_Added replaces
                    // once the file appears.
                    string thumbPath = Path.Combine(thumbSearchPath, buInfos[id].Thumb);
                    Image thumb = File.Exists(thumbPath) ? ImageProcess.GetThumbnail(thumbPath, thumSize) : nullImg;
                    dataGrid.Rows[id].Cells[(int)ColumnHeaders.Thumbs].Value = thumb;
                    dataGrid.Rows[id].Cells[(int)ColumnHeaders.Events].Value = buInfos[id].EventName + (rearFiles.ContainsKey(dInfo.FilePath) ? "\n" + Properties.Resources.STRING_EXIST_SURROUND : string.Empty);
                }
            }

            // Registered after every row exists, so each Created event can find its row.
            RegisterFsWatcherThumbnail();
            AdjustDisplaySize();

            thumBgWorker.DoWork += ThumbBgDoWork;
            thumBgWorker.WorkerSupportsCancellation = true;
            thumBgWorker.RunWorkerAsync();

            // folder名はデフォルト登録
            DateTime now = DateTime.Now;
            // Each character not allowed in file names becomes '_'. For example, if the resource
            // format put ':' between hour and minute, the proposed name would hold '_' there.
            string thisTime = string.Format(Properties.Resources.STRING_DATEFORMAT, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                thisTime = thisTime.Replace(c, '_');
            }

            textBoxFolder.Text = thisTime;
            labelBackupRoot.Text = backupRootFolder;
            UpdateSpace();
            // Attached only now, so filling in the initial check values above raises no
            // CellValueChanged.
            dataGrid.CurrentCellDirtyStateChanged += DataGrid_CurrentCellDirtyStateChanged;
            dataGrid.CellValueChanged += DataGrid_CellValueChanged;

            return base.ShowDialog();
        }

        /// <summary>
        /// Multiplies each listed font by FontMulti and switches it to Meiryo UI. Every call scales
        /// from the current size, so a 9 pt font with FontMulti 1.2 becomes 10.8 pt, and a second
        /// call would make it about 12.96 pt. diskFree and diskRequired keep their own font family.
        /// </summary>
        public void ChangeFontSize()
        {
            Action<Control> font_setter = (Control cnt) =>
            {
                cnt.Font = new Font("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti);
            };
            font_setter(buttonCancel);
            font_setter(buttonExec);
            font_setter(buttonCheckAll);
            font_setter(buttonUncheckAll);
            font_setter(labelBackupRoot);
            font_setter(labelDest);
            font_setter(labelDiskFree);
            font_setter(labelFolder);
            font_setter(labelProgress);
            font_setter(labelRequired);
            diskFree.Font = diskRequired.Font = new Font(diskFree.Font.Name, diskFree.Font.Size * MainForm.Instance.FontMulti);
            DataGridViewCellStyle dataGridCellStyle = dataGrid.DefaultCellStyle;
            DataGridViewCellStyle dataGridRowStyle = dataGrid.RowTemplate.DefaultCellStyle;
            // One Font object is shared by both column styles, the grid default and the row
            // template.
            dataGrid.Columns[(int)ColumnHeaders.FileInfos].DefaultCellStyle.Font = dataGrid.Columns[(int)ColumnHeaders.Events].DefaultCellStyle.Font = dataGridCellStyle.Font = dataGridRowStyle.Font = new Font("Meiryo UI", dataGrid.DefaultCellStyle.Font.Size * MainForm.Instance.FontMulti);
        }

        /// <summary>
        /// Only the registered shell message is handled here, and it is not passed to base. Its
        /// LParam holds the event flag. Media or drive removal runs CheckFolder, which closes the
        /// form once the source folder is gone.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)WM.WM_SHNOTIFY)
            {
                var eventType = (SHCNE)(uint)(int)m.LParam;
                if (eventType == SHCNE.SHCNE_MEDIAREMOVED || eventType == SHCNE.SHCNE_DRIVEREMOVED)
                {
                    CheckFolder();
                }

            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call. Setting one above the target and
        /// then the target makes the Windows progress bar draw the value at once, since it animates
        /// only increases. The temporary Maximum of 101 lets 100 + 1 fit. Example: 100 sets Maximum
        /// to 101, Value to 101 and then 100, and Maximum back to 100.
        /// </summary>
        private void UpdateProgress(object sender, ProgressChangedEventArgs e)
        {
            labelProgress.Text = string.Format("{0} %", e.ProgressPercentage);
            progressBar.Maximum = 101;
            progressBar.Value = e.ProgressPercentage + 1;
            progressBar.Value = e.ProgressPercentage;
            progressBar.Maximum = 100;
        }


        /// <summary>
        /// Sets row height and column widths before any rows exist; AdjustDisplaySize later resizes
        /// the columns to their contents. Also fills nullImg and sets the texts for the chosen
        /// usage.
        /// </summary>
        private void WindowInitialize(Usages usage_)
        {
            dataGrid.RowTemplate.Height = dataGridCellHeight;
            dataGrid.MultiSelect = false;
            dataGrid.DefaultCellStyle.BackColor = cellColor;
            dataGrid.DefaultCellStyle.SelectionBackColor = cellColor_Selected;
            dataGrid.Columns[(int)ColumnHeaders.Trips].Width = 30;
            dataGrid.Columns[(int)ColumnHeaders.Files].Width = 30;
            dataGrid.Columns[(int)ColumnHeaders.FileInfos].Width = 150;
            dataGrid.Columns[(int)ColumnHeaders.Thumbs].Width = (int)((double)dataGridCellHeight / 9 * 16);  // 高さに合わせて16:9で幅を求める
            // .NET raises a width below MinimumWidth to it; Mono throws.
            dataGrid.Columns[(int)ColumnHeaders.Events].Width = Math.Max(60, dataGrid.Columns[(int)ColumnHeaders.Events].MinimumWidth);
            dataGrid.Columns[(int)ColumnHeaders.FileInfos].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            thumbs.ImageLayout = DataGridViewImageCellLayout.Zoom;

            // This folder is what RegisterFsWatcherThumbnail watches and where ShowDialog and
            // FsThumbnail_Added look for video thumbnails.
            thumbSearchPath = Path.Combine(MainForm.Instance.AppFilesPath, "thumbs");
            nullImg = new Bitmap(thumSize.Width, thumSize.Height);
            using (var g = Graphics.FromImage(nullImg))
            {
                g.FillRectangle(Brushes.Black, new Rectangle(0, 0, thumSize.Width, thumSize.Height));
            }

            buttonCheckAll.Text = Properties.Resources.STRING_CHECK_ALL;
            buttonUncheckAll.Text = Properties.Resources.STRING_UNCHECK_ALL;
            labelDiskFree.Text = Properties.Resources.STRING_DISK_FREE;
            buttonExec.Text = Properties.Resources.STRING_EXECUTE;
            buttonCancel.Text = Properties.Resources.STRING_CANCEL;

            // Cleanup creates no folder, so the folder-name label and text box are hidden.
            switch(usage_)
            {
                case Usages.Backup:
                    Text = Properties.Resources.STRING_BACKUP;
                    labelDest.Text = Properties.Resources.STRING_BACKUP_DESTINATION;
                    labelFolder.Text = Properties.Resources.STRING_CREATE_FOLDER;
                    labelRequired.Text = Properties.Resources.STRING_DISK_REQUIRED;
                    break;
                case Usages.Cleanup:
                    Text = Properties.Resources.STRING_CLEANUP;
                    labelDest.Text = Properties.Resources.STRING_CLEANUP_DESTINATION;
                    labelRequired.Text = Properties.Resources.STRING_DISK_SELECTED;
                    labelFolder.Visible = textBoxFolder.Visible = false;
                    break;
            }
        }

        private void BackupWindow_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on a worker thread and creates thumbnails one at a time, waiting for each external
        /// process before starting the next. Cancellation is checked only between files. Pictures
        /// are skipped because their rows already show the picture. Each finished file raises the
        /// thumbnail watcher's Created event.
        /// </summary>
        private void ThumbBgDoWork(object sender, DoWorkEventArgs e)
        {
            foreach (var dInfo in files)
            {
                if (thumBgWorker.CancellationPending)
                {
                    return;
                }

                if (Path.GetExtension(dInfo.FilePath).ToUpper() == ".JPG")
                {
                    continue;
                }

                string thumbImagePath = Path.Combine(MainForm.Instance.ThumbSearchPath, MainForm.CreateThumbFileName(dInfo.FilePath));
                if (!File.Exists(thumbImagePath))
                {
                    Process p = ImageProcess.CreateThumbProcess(dInfo.FilePath, thumbImagePath);
                    if (p != null)
                    {
                        waitingProcess.Add(p);
                        p.Start();
                        p.WaitForExit();
                    }
                }
            }
        }

        /// <summary>
        /// Sizes the columns to their contents, adds 30 px to each, then widens the form so the
        /// grid fits. The gap right of the grid and a 20 px margin are kept. Example: columns
        /// summing 600 after padding, grid Left 11 and a right gap of 12 give a form width of 643.
        /// </summary>
        private void AdjustDisplaySize()
        {
            if (dataGrid.Rows.Count == 0)
            {
                return;
            }

            int colPadding = 30;
            int leftMargin = 20;
            dataGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            int dataGridWidthNeeded = 0;
            foreach (DataGridViewColumn col in dataGrid.Columns)
            {
                col.Width = col.Width + colPadding;
                dataGridWidthNeeded += col.Width;
            }


            this.Width = dataGridWidthNeeded + dataGrid.Left + (Width - dataGrid.Left - dataGrid.Width) + leftMargin;

        }


        /// <summary>
        /// Closing is refused while copy or delete work runs. Otherwise it stops the watchers,
        /// cancels the thumbnail worker and ends its processes.
        /// </summary>
        private void BackupWindow_FormClosing(object sender, FormClosingEventArgs e)
        {


            if (isBackupWorking)
            {
                e.Cancel = true;
                return;
            }


            // FileSystemWatcher dispose
            if (fsWatcherThumbnail != null)
            {
                fsWatcherThumbnail.Dispose();
            }
            if (fsWatcherSourceFolder != null)
            {
                fsWatcherSourceFolder.Dispose();
            }


            if (thumBgWorker.IsBusy)
            {
                MainForm.Log.Write("bgWorker cancelAsync");
                thumBgWorker.CancelAsync();
                bool normal = true;
                // timeout handling
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // This waits on the UI thread for up to 5 seconds, pumping messages, since IsBusy
                // clears only when the worker's end is handled there; the worker may still be
                // blocked in WaitForExit, so the spawned processes are killed next.
                while (thumBgWorker.IsBusy)
                {
                    Application.DoEvents();
                    if (sw.Elapsed.TotalSeconds > 5)
                    {
                        normal = false;
                        break;
                    }
                }
                sw.Stop();
                MainForm.Log.Write(normal ? "bgWorker cancelled normally" : "bgWorker timeout cancel");

                // Process終了
                for (int i = 0; i < waitingProcess.Count; i++)
                {
                    try
                    {
                        ImageProcess.ProcessKill(waitingProcess[i]);
                    }
                    catch (Exception ex)
                    {
                        MainForm.Log.Write("Process kill failed : " + ex.ToString());
                        MainForm.Log.Write(ex.ToString());
                        // なす術なし
                    }
                }
                waitingProcess.Clear();
            }
        }

        /// <summary>
        /// Paints only the trip column. Rows that do not start a trip get just their background, so
        /// each trip shows one checkbox, on its first row.
        /// </summary>
        private void DataGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex != (int)ColumnHeaders.Trips)
            {
                return;
            }

            // Row indexes match buInfos because rows and buInfos were filled together.
            int rowId = e.RowIndex;
            if (!buInfos[rowId].FirstOfTrip)
            {
                // Masking with Selected leaves either Selected or none, so a selected row gets the
                // selection background and any other row the normal one.
                switch (e.State & DataGridViewElementStates.Selected)
                {
                    case DataGridViewElementStates.Displayed:
                        e.PaintBackground(e.CellBounds, false);
                        break;
                    case DataGridViewElementStates.Selected:
                        e.PaintBackground(e.CellBounds, true);
                        break;

                    default:
                        e.PaintBackground(e.CellBounds, false);
                        break;
                }
                e.Handled = true;
            }
        }


        /// <summary>
        /// A change in the trip column pushes its value to the trip's file cells, then recomputes
        /// the trip checkbox. A change in a file cell only recomputes it. SelectItems and
        /// SelectTrips pass null, which only refreshes the space figures.
        /// </summary>
        private void DataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e != null)
            {
                if (e.ColumnIndex == (int)ColumnHeaders.Trips)
                {
                    int row = e.RowIndex;
                    string tripId = buInfos[row].TripID;
                    SelectTrips((DataGridViewCheckBoxCell)dataGrid.Rows[row].Cells[e.ColumnIndex], tripId);
                    CheckAllofTripIsSelected(tripId);
                }
                else if (e.ColumnIndex == (int)ColumnHeaders.Files)
                {
                    int row = e.RowIndex;
                    string tripId = buInfos[row].TripID;
                    CheckAllofTripIsSelected(tripId);
                }
            }
            UpdateSpace();
        }

        private void DataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the checkbox edit at once, so CellValueChanged fires on the click instead of
            // when the cell loses focus.
            dataGrid.CommitEdit(DataGridViewDataErrorContexts.LeaveControl);
        }


        /// <summary>
        /// SynchronizingObject makes Created events run on the UI thread, where FsThumbnail_Added
        /// can change grid cells.
        /// </summary>
        private void RegisterFsWatcherThumbnail()
        {
            fsWatcherThumbnail = new FileSystemWatcher();
            fsWatcherThumbnail.Path = thumbSearchPath;
            fsWatcherThumbnail.SynchronizingObject = this;
            fsWatcherThumbnail.EnableRaisingEvents = true;
            fsWatcherThumbnail.Created += FsThumbnail_Added;
        }

        /// <summary>
        /// Returns unless the new file belongs to a row. Then it scans every row and replaces each
        /// placeholder whose thumbnail file now exists. Reading a file the creator still holds
        /// throws IOException and is retried up to 10 times, 50 ms apart, so about half a second in
        /// all. Any other exception is logged and that row is skipped.
        /// </summary>
        private void FsThumbnail_Added(object sender, FileSystemEventArgs e)
        {
            var index = buInfos.FindIndex(n => n.Thumb == e.Name);
            // Guards against a name that is not in buInfos and against an index past the last grid
            // row.
            if (index < 0 || dataGrid.RowCount - 1 < index)
            {
                return;
            }
            if (dataGrid.Rows[index].Cells[(int)ColumnHeaders.Thumbs].Value == nullImg)
            {
                Console.WriteLine("{0}番目のインデックスはnullImgです", index);
            }

            for (int i = 0; i < buInfos.Count(); i++)
            {
                int tryCount = 10;
                string filepath = Path.Combine(thumbSearchPath, buInfos[i].Thumb);
                if (dataGrid.Rows[i].Cells[(int)ColumnHeaders.Thumbs].Value == nullImg && File.Exists(filepath))
                {
                    while (true)
                    {
                        try
                        {
                            // The cell gets a copy, since an image read from a stream needs the
                            // stream for as long as it is drawn.
                            using (FileStream stream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                            using (Image image = Image.FromStream(stream))
                            lock (dataGrid.Rows[i].Cells[(int)ColumnHeaders.Thumbs])
                            {
                                dataGrid.Rows[i].Cells[(int)ColumnHeaders.Thumbs].Value = new Bitmap(image);
                            }
                        }
                        catch (IOException ioe)
                        {
                            Console.WriteLine("File Locked, Retry Count ={0}: " + ioe, tryCount);
                            Thread.Sleep(50);
                            tryCount--;
                            if (tryCount > 0)
                            {
                                continue;
                            }
                        }
                        catch (Exception ee)
                        {
                            Console.WriteLine(ee);
                        }
                        break;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// The progress bar and its label sit over the place of the disk labels and Execute button,
        /// so the two sets swap visibility. Cancel stays enabled, so running work can still be
        /// stopped.
        /// </summary>
        private void EnableDisableForms(bool isBackupWorking_)
        {
            // 実行中はDataGrid以外無効化する
            labelRequired.Visible = buttonExec.Visible = diskFree.Visible = labelDiskFree.Visible = diskRequired.Visible = !isBackupWorking_;
            labelProgress.Visible = progressBar.Visible = isBackupWorking_;
            dataGrid.Enabled = buttonUncheckAll.Enabled = buttonCheckAll.Enabled = textBoxFolder.Enabled = !isBackupWorking_;
        }

        /// <summary>
        /// Returns free space in units of unit_, rounded down. Any failure, such as a drive that is
        /// not ready, returns 0. With the 1 MB margin, 0 free fails CheckFreeSpace for every
        /// selection.
        /// </summary>
        private long GetDriveFree(string path_, int unit_)
        {
            try
            {
                DriveInfo drive = new DriveInfo(path_);
                return drive.AvailableFreeSpace / unit_;
            }
            catch
            {
                return 0;
            }
        }

        private void ButtonCheckAll_Click(object sender, EventArgs e)
        {
            SelectItems(true);
        }

        private void ButtonUncheckAll_Click(object sender, EventArgs e)
        {
            SelectItems(false);
        }

        /// <summary>
        /// The handler is detached so the per-cell changes here raise no handler calls of their
        /// own. ThreeState is turned off so trip cells hold only Checked or Unchecked. A single
        /// direct call then refreshes the space figures.
        /// </summary>
        private void SelectItems(bool value)
        {
            dataGrid.CellValueChanged -= DataGrid_CellValueChanged;
            foreach (DataGridViewRow row in dataGrid.Rows)
            {
                ((DataGridViewCheckBoxCell)row.Cells[(int)ColumnHeaders.Trips]).ThreeState = false;
                row.Cells[(int)ColumnHeaders.Trips].Value = value ? CheckState.Checked : CheckState.Unchecked;
                row.Cells[(int)ColumnHeaders.Files].Value = value;
            }
            dataGrid.CellValueChanged += DataGrid_CellValueChanged;
            DataGrid_CellValueChanged(null, null);
        }

        /// <summary>
        /// Recomputes the trip checkbox on the first row of tripID from that trip's file cells. All
        /// checked gives Checked, none gives Unchecked, and a mix gives Indeterminate with
        /// ThreeState on. Example: three files with two checked give count 2 and countNot 1, so
        /// Indeterminate. The loop stops once both counts are nonzero, because the result is then
        /// already mixed.
        /// </summary>
        private void CheckAllofTripIsSelected(string tripID)
        {
            dataGrid.CellValueChanged -= DataGrid_CellValueChanged;
            int count = 0;
            int countNot = 0;

            // あるTripからデータ探して
            var items = buInfos.Select((data, index) => new { data, index }).Where(da => da.data.TripID == tripID).ToList();

            // firstのIndex決める
            var first = items.Where(da => da.data.FirstOfTrip).First().index;
            // If the ID starts more than one run of rows, First picks the earliest run's first
            // row.
            var cell = dataGrid.Rows[first].Cells[(int)ColumnHeaders.Trips] as DataGridViewCheckBoxCell;
            if (cell == null)
            {
                throw new Exception("DataGridViewCheckBoxCellへのキャスト失敗、列番号の指定を間違えていると思われる");
            }
            // 各Itemの選択数を調べて
            foreach (var item in items)
            {
                if ((bool)dataGrid.Rows[item.index].Cells[(int)ColumnHeaders.Files].Value)
                {
                    count++;
                }
                else
                {
                    countNot++;
                }
                if (count > 0 && countNot > 0)
                {
                    break;
                }

            }
            // 選択状態に応じてTrip選択
            CheckState chk = CheckState.Indeterminate;
            if (count == items.Count)
            {
                chk = CheckState.Checked;
            }
            if (count == 0)
            {
                chk = CheckState.Unchecked;
            }
            if (chk == CheckState.Indeterminate)
            {
                cell.ThreeState = true;
            }
            else
            {
                cell.ThreeState = false;
            }
            cell.Value = chk;
            dataGrid.CellValueChanged += DataGrid_CellValueChanged;
            return;
        }

        /// <summary>
        /// Copies the trip checkbox onto every file cell of the trip. ThreeState decides whether
        /// the value is read as a CheckState or a bool. Indeterminate maps to null and leaves the
        /// files as they are. The handler is detached so the copies raise no handler calls of their
        /// own.
        /// </summary>
        private void SelectTrips(DataGridViewCheckBoxCell cell, string tripId)
        {
            dataGrid.CellValueChanged -= DataGrid_CellValueChanged;
            var items = buInfos.Select((data, index) => new { data, index }).Where(da => da.data.TripID == tripId).ToList();
            var checkedStae = cell.ThreeState ? CheckState2Bool((CheckState)cell.Value) : (bool)cell.Value;
            if (checkedStae != null)
            {
                foreach (var item in items)
                {
                    dataGrid.Rows[item.index].Cells[(int)ColumnHeaders.Files].Value = checkedStae;
                }
            }
            dataGrid.CellValueChanged += DataGrid_CellValueChanged;
            DataGrid_CellValueChanged(null, null);
        }

        private CheckState Bool2CheckState(bool val)
        {
            return val ? CheckState.Checked : CheckState.Unchecked;
        }

        /// <summary>
        /// Indeterminate, or any other value, maps to null, which SelectTrips reads as "change
        /// nothing".
        /// </summary>
        private bool? CheckState2Bool(CheckState val)
        {
            switch (val)
            {
                case CheckState.Unchecked:
                    return false;
                case CheckState.Checked:
                    return true;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Passes when at least one file cell is true. An exception while reading the cells gets
        /// the same no-selection message.
        /// </summary>
        private bool CheckFileSelect()
        {
            try
            {
                if (dataGrid.Rows.Cast<DataGridViewRow>().Select(cellRow => (bool)cellRow.Cells[(int)ColumnHeaders.Files].Value).Where(d => d == true).Count() > 0)
                {
                    return true;
                }
                MessageBox.Show(this, Properties.Resources.STRING_NO_SELECT);
                return false;
            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.STRING_NO_SELECT);
                return false;
            }
        }

        /// <summary>
        /// All three values are in megabytes. Example: 100 free with margin 1 leaves 99, so 100
        /// required is refused and 99 passes.
        /// </summary>
        private bool CheckFreeSpace(long freeSpace_, long requiredSpace_, long margin)
        {
            if (freeSpace_ - margin < requiredSpace_)
            {
                MessageBox.Show(this, Properties.Resources.STRING_NO_SPACE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects an empty name, any character not allowed in file names, and a name already taken
        /// under the root by a folder or a file.
        /// </summary>
        private bool CheckFolderName(string folderName)
        {
            if (folderName.Length == 0)
            {
                MessageBox.Show(this, Properties.Resources.STRING_NO_DIRNAME);
                return false;
            }

            foreach (char c in Path.GetInvalidFileNameChars())
            {
                if (textBoxFolder.Text.IndexOf(c) >= 0)
                {
                    MessageBox.Show(this, Properties.Resources.STRING_INVALID_CHAR_IN_DIRNAME);
                    return false;
                }
            }

            if (Directory.Exists(BackupFolder) || File.Exists(Path.Combine(new[] { BackupFolder })))
            {
                MessageBox.Show(this, Properties.Resources.STRING_DIRNAME_ALREADY_EXISTS);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates, asks for confirmation, builds the file lists, checks that the drive and paths
        /// are usable, then locks the form and starts the worker. Every early return comes before
        /// isBackupWorking is set.
        /// </summary>
        private void ButtonExec_Click(object sender, EventArgs e)
        {
            if (!CheckExecute())
            {
                return;
            }

            string message = usage == Usages.Backup ? Properties.Resources.STRING_CONFIRM_BACKUP : Properties.Resources.STRING_CONFIRM_CLEANUP;
            if (MessageBox.Show(this, message, Properties.Resources.STRING_COMFIRM, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // 処理開始
            sourceFiles = new List<string>();
            destinations = new List<string>();
            var ft = new FileTreat();
            // Each checked row contributes its main file, its rear file if present and its info
            // file if present. Cleanup also adds the smartphone thumbnails. Example: a checked
            // video with a rear file and an info file adds 3 entries in Backup and up to 5 in
            // Cleanup.
            for (int i = 0; i < buInfos.Count(); i++)
            {
                if ((bool)dataGrid.Rows[i].Cells[(int)ColumnHeaders.Files].Value)
                {
                    sourceFiles.Add(buInfos[i].Paths);
                    // Maps the file's place under sourceRootFolder to the same place under
                    // BackupFolder.
                    destinations.Add(ft.ReplacePath(buInfos[i].Paths, sourceRootFolder, BackupFolder));
                    if (File.Exists(buInfos[i].RearFilePath))
                    {
                        sourceFiles.Add(buInfos[i].RearFilePath);
                        destinations.Add(ft.ReplacePath(buInfos[i].RearFilePath, sourceRootFolder, BackupFolder));
                    }
                    if (ceds[i].Exists)
                    {
                        sourceFiles.Add(ceds[i].FilePath);
                        destinations.Add(ft.ReplacePath(ceds[i].FilePath, sourceRootFolder, BackupFolder));
                    }
                    if (usage == Usages.Cleanup)
                    {
                        if(!string.IsNullOrEmpty(buInfos[i].Thumb4SpFront))
                        {
                            sourceFiles.Add(buInfos[i].Thumb4SpFront);
                        }
                        if(!string.IsNullOrEmpty(buInfos[i].Thumb4SpRear))
                        {
                            sourceFiles.Add(buInfos[i].Thumb4SpRear);
                        }
                    }

                    
                }
            }

            // sourcepathのHDD存在確認
            if (usage == Usages.Backup)
            {
                // Only Backup writes to another drive, so only Backup checks that the target drive
                // is ready.
                try
                {
                    var di = new DriveInfo(backupRootFolder);
                    if (!di.IsReady)
                    {
                        MessageBox.Show(this, Properties.Resources.STRING_DRIVE_NOT_READY);
                        return;
                    }
                }
                catch
                {
                    MessageBox.Show(this, Properties.Resources.STRING_DRIVE_NOT_READY);
                    return;
                }
            }

            // 予定ファイルのアクセス確認
            try
            {
                foreach (var item in sourceFiles)
                {
                    var info = new DriveInfo(item);
                }
            }
            catch
            {
                MessageBox.Show(this, Properties.Resources.STRING_FILE_NOT_READABLE);
                return;
            }

            // Working only once the checks have passed, so a failed one leaves the window closable.
            isBackupWorking = true;
            EnableDisableForms(isBackupWorking);

            // Watcher無効化
            if (fsWatcherSourceFolder != null)
            {
                fsWatcherSourceFolder.EnableRaisingEvents = false;
            }
            if (fsWatcherThumbnail != null)
            {
                fsWatcherThumbnail.EnableRaisingEvents = false;
            }

            // BgWorkerセット
            backupBgWorker.WorkerSupportsCancellation = true;
            backupBgWorker.WorkerReportsProgress = true;

            // Progress arrives on the UI thread through UpdateProgress. The usage picks which work
            // method and which completion handler run.
            this.backupBgWorker.ProgressChanged += UpdateProgress;

            if (usage == Usages.Backup)
            {
                backupBgWorker.DoWork += DoBackup;
                backupBgWorker.RunWorkerCompleted += BackupDone;
            }
            else
            {
                backupBgWorker.DoWork += DoCleanup;
                backupBgWorker.RunWorkerCompleted += CleanupDone;
                MainForm.Instance.RefreshPlayListFromFolder(string.Empty);
            }

            // 実行
            backupBgWorker.RunWorkerAsync();

        }

        /// <summary>
        /// Backup also needs enough free space and a usable new folder name. Cleanup needs only a
        /// selection.
        /// </summary>
        private bool CheckExecute()
        {
            if (!CheckFileSelect())
            {
                return false;
            }

            if (usage == Usages.Backup)
            {
                if (!CheckFreeSpace(diskFreeValue, diskRequiredValue, 1))
                {
                    return false;
                }

                if (!CheckFolderName(textBoxFolder.Text))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs on the worker thread. Setting isBackupWorking to false stops it with Cancel false
        /// and result "cancel", which BackupDone reports as cancelled. An error dialog cancelled by
        /// the user raises OperationCanceledException. That exception and any other error set
        /// Cancel, which BackupDone reports as an access error. Progress for 3 files is 33, 66 and
        /// 100.
        /// </summary>
        private void DoBackup(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < sourceFiles.Count(); i++)
            {
                while (msgBoxShown)
                {
                    System.Threading.Thread.Sleep(100);
                }

                if (!isBackupWorking)
                {
                    e.Cancel = false;
                    e.Result = "cancel";
                    return;
                }
                try
                {
                    Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(sourceFiles[i], destinations[i], Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException);
                }
                catch (OperationCanceledException ex)
                {
                    MainForm.Log.Write("User cancelled backup:" + ex);
                    e.Result = "cancel";
                    e.Cancel = true;
                    return;
                }
                catch (Exception ex)
                {
                    MainForm.Log.Write("Error in file Write: " + ex);
                    e.Result = "error";
                    e.Cancel = true;
                    return;
                }

                // プログレス通知
                backupBgWorker.ReportProgress((int)(((double)i + 1) / sourceFiles.Count() * 100));
            }
        }

        /// <summary>
        /// Stops thumbnail creation first, including the main form's when the source is its DCIM
        /// folder, then sleep-polls until the local worker has finished, so no thumbnail process is
        /// using files while they are deleted. Files go to the recycle bin. A file already gone is
        /// logged and skipped, and the other outcomes match DoBackup.
        /// </summary>
        private void DoCleanup(object sender, DoWorkEventArgs e)
        {
            thumBgWorker.CancelAsync();
            if (sourceRootFolder == MainForm.Instance.DCIMFolder)
            {
                MainForm.Instance.StopThumbs();
            }
            // BG処理の終了を待つ...。
            while (thumBgWorker.IsBusy)
            {
                Thread.Sleep(100);
            }
            for (int i = 0; i < sourceFiles.Count(); i++)
            {
                while (msgBoxShown)
                {
                    System.Threading.Thread.Sleep(100);
                }

                if (!isBackupWorking)
                {
                    e.Cancel = false;
                    e.Result = "cancel";
                    return;
                }
                try
                {
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(sourceFiles[i], Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException);
                }
                catch (FileNotFoundException ex)
                {
                    MainForm.Log.Write("File not found on delete:" + ex);
                }
                catch (OperationCanceledException ex)
                {
                    MainForm.Log.Write("User cancelled backup:" + ex);
                    e.Result = "cancel";
                    e.Cancel = true;
                    return;
                }
                catch (Exception ex)
                {
                    MainForm.Log.Write("Error in file Write: " + ex);
                    e.Result = "error";
                    e.Cancel = true;
                    return;
                }

                // プログレス通知
                backupBgWorker.ReportProgress((int)(((double)i + 1) / sourceFiles.Count() * 100));
            }
        }

        /// <summary>
        /// Runs on the UI thread. isBackupWorking is cleared first so the Close at the end passes
        /// BackupWindow_FormClosing. Result is read only when the run was not cancelled, because
        /// reading it after a cancelled run throws.
        /// </summary>
        private void BackupDone(object sender, RunWorkerCompletedEventArgs e)
        {
            isBackupWorking = false;
            if (!e.Cancelled)
            {
                if (e.Result as string == "cancel")
                {
                    MessageBox.Show(Properties.Resources.STRING_BACKUP_CANCELLED);
                }
                else
                {
                    MessageBox.Show(this, Properties.Resources.STRING_BACKUP_DONE);
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.STRING_ACCESS_ERROR);
            }
            Close();
        }

        /// <summary>
        /// On success, empty folders left under the cleaned folder are removed. When the main DCIM
        /// folder was cleaned, the main playlist reloads from its parent folder.
        /// </summary>
        private void CleanupDone(object sender, RunWorkerCompletedEventArgs e)
        {
            isBackupWorking = false;
            if (!e.Cancelled)
            {
                if (e.Result as string == "cancel")
                {
                    MessageBox.Show(Properties.Resources.STRING_CLEANUP_CANCELLED);
                }
                else
                {
                    var ft = new FileTreat();
                    ft.DeleteBlankFolder(backupRootFolder);
                    MessageBox.Show(Properties.Resources.STRING_CLEANUP_DONE);
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.STRING_ACCESS_ERROR);
            }
            if (sourceRootFolder == MainForm.Instance.DCIMFolder)
            {
                MainForm.Instance.RefreshPlayListFromFolder(Path.GetDirectoryName(sourceRootFolder));
            }

            Close();
        }

        /// <summary>
        /// While work runs, msgBoxShown pauses the loop before its next file and a Yes clears
        /// isBackupWorking, so the loop returns at its next check. A file already being copied or
        /// deleted finishes first. The Close then passes BackupWindow_FormClosing because the flag
        /// is cleared.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            if (isBackupWorking)
            {
                msgBoxShown = true;
                if (MessageBox.Show(this, Properties.Resources.STRING_CONFIRM_CANCEL, Properties.Resources.STRING_COMFIRM, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    isBackupWorking = false;
                    msgBoxShown = false;
                    Close();
                }
                msgBoxShown = false;
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Hover color is set on the row's own style, which overrides the grid default until the
        /// mouse leaves.
        /// </summary>
        private void DataGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            dataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = cellColorMouseOver;
            dataGrid.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = cellColorMouseOver_Selected;
        }

        private void DataGrid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            dataGrid.Rows[e.RowIndex].DefaultCellStyle.BackColor = cellColor;
            dataGrid.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = cellColor_Selected;
        }

        /// <summary>
        /// バックアップ先フォルダの容量を更新
        /// </summary>
        private void UpdateSpace()
        {
            // 空き容量取得
            diskFreeValue = GetDriveFree(backupRootFolder, dataUnit);
            // The requirement counts only checked rows. Both values are in whole megabytes and are
            // shown with thousands separators, e.g. 12345 shows as "12,345 MByte".
            diskRequiredValue = GetRequiredSpace(dataUnit);
            diskFree.Text = string.Format("{0:#,0} MByte", diskFreeValue);
            diskRequired.Text = string.Format("{0:#,0} MByte", diskRequiredValue);
        }

        /// <summary>
        /// Adds up the bytes of the checked rows and divides once at the end, so small files still
        /// count. Three files of 700,000 bytes give 2,100,000 bytes, which is 2 MB, whereas
        /// dividing each file first would give 0. Cleanup also counts the smartphone thumbnails it
        /// will delete.
        /// </summary>
        private long GetRequiredSpace(int unit_)
        {
            long fileSize = 0;
            for (int i = 0; i < buInfos.Count(); i++)
            {
                if ((bool)dataGrid.Rows[i].Cells[(int)ColumnHeaders.Files].Value)
                {
                    fileSize += buInfos[i].Size;
                    fileSize += buInfos[i].RearFileSize;
                    if (ceds[i].Exists)
                    {
                        fileSize += ceds[i].FileSize;
                    }
                    if (usage == Usages.Cleanup)
                    {
                        fileSize += buInfos[i].Thumb4SpFrontSize;
                        fileSize += buInfos[i].Thumb4SpRearSize;
                    }
                }
            }
            return fileSize / unit_;
        }

        /// <summary>
        /// Asks the shell to post WM_SHNOTIFY to this window on media or drive removal, giving a
        /// null item and asking for recursive events. The returned registration ID is passed back
        /// to the constructor, which ignores it.
        /// </summary>
        private uint RegisterDriveChangeNotify()
        {
            SHChangeNotifyEntry fsne = new SHChangeNotifyEntry();
            fsne.PIdl = IntPtr.Zero;
            fsne.Recursively = true;
            // WM_SHNOTIFYはメッセージ番号
            return SHChangeNotifyRegister(Handle, SHCNF.SHCNF_TYPE, SHCNE.SHCNE_MEDIAREMOVED | SHCNE.SHCNE_DRIVEREMOVED, (uint)WM.WM_SHNOTIFY, 1, ref fsne);
        }

        /// <summary>
        /// Watches the folder that contains the source folder for directory renames and deletions,
        /// since those are the changes that remove the source folder itself. A path with no parent,
        /// such as a drive root, is not watched. Handlers are removed before they are added, so
        /// calling this again does not subscribe twice.
        /// </summary>
        private void RegisterSourceFolderWatcher(string path)
        {
            if (string.IsNullOrEmpty(path) || Path.GetDirectoryName(path) == null)
            {
                return;
            }

            if (fsWatcherSourceFolder == null)
            {
                fsWatcherSourceFolder = new FileSystemWatcher();
            }
            fsWatcherSourceFolder.Renamed -= FolderRenamed;
            fsWatcherSourceFolder.Deleted -= FolderDeleted;

            fsWatcherSourceFolder.Path = Path.GetDirectoryName(path);
            fsWatcherSourceFolder.NotifyFilter = NotifyFilters.DirectoryName;
            fsWatcherSourceFolder.SynchronizingObject = this;
            fsWatcherSourceFolder.EnableRaisingEvents = true;


            fsWatcherSourceFolder.Renamed += FolderRenamed;
            fsWatcherSourceFolder.Deleted += FolderDeleted;
        }

        private void FolderRenamed(object sender, RenamedEventArgs e)
        {
            CheckFolder();
        }

        private void FolderDeleted(object sender, FileSystemEventArgs e)
        {
            CheckFolder();
        }

        /// <summary>
        /// A rename or deletion of any sibling folder also lands here, but the form closes only if
        /// the source folder itself no longer exists. While work runs, BackupWindow_FormClosing
        /// refuses the close.
        /// </summary>
        private void CheckFolder()
        {
            if (string.IsNullOrEmpty(sourceRootFolder) || sourceRootFolder.Length < 2)
            {
                return;
            }
            if (!Directory.Exists(sourceRootFolder))
            {
                Close();
            }
        }

        #region DLLインポート
        // ドライブの変更を通知
        [DllImport("shell32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern uint SHChangeNotifyRegister(IntPtr hWnd, SHCNF fSrc, SHCNE fEvent,
            uint wMsg, int cEnt, ref SHChangeNotifyEntry pFsne);

        [DllImport("shell32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern int SHGetPathFromIDList(IntPtr pidl, StringBuilder path);
        /// <summary>
        /// Laid out in sequence like the native entry: an item pointer, then a 4-byte BOOL, as the
        /// MarshalAs attribute sets.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SHChangeNotifyEntry
        {
            public IntPtr PIdl;
            [MarshalAs(UnmanagedType.Bool)]
            public bool Recursively;
        };

        [StructLayout(LayoutKind.Sequential)]
        private struct SHNOTIFYSTRUCT
        {
            public uint DwItem1;
            public uint DwItem2;
        };

        private enum SHCNF : int
        {
            SHCNF_IDLIST = 0,
            SHCNF_TYPE = 0xFF
        }

        /// <summary>
        /// Flags that are ORed together for registration and compared one at a time in WndProc.
        /// </summary>
        private enum SHCNE : uint
        {
            SHCNE_MEDIAREMOVED = 0x00000040,
            SHCNE_DRIVEREMOVED = 0x00000080,
        }


        #endregion
    }
}
