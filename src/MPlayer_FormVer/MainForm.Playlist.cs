using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;

namespace MPlayer_FormVer
{
    /// <summary>
    /// The main window's shared state, the loading of recordings and the playback navigation.
    /// </summary>
    public partial class MainForm : Form, IMessageFilter
    {
        private const string DLSiteUrl = "https://www.recorder-maker.example/products/driverecorder/index.html";

        public static MainForm Instance => mainForm;

        /// <summary>
        /// Before the settings are read the log writes nothing, so early failures never end the
        /// start.
        /// </summary>
        public static LogWriter Log => log ?? new LogWriter(LogWriter.OUTPUT_DEST.NONE, null);

        public float FontMulti { get; private set; }
        public CultureInfo Culture { get; } = Application.CurrentCulture;
        public string AppFilesPath { get; private set; }
        public XmlFile.SettingParam SettingParameter { get; private set; }
        public DateTime UnixEpoch { get; } = new DateTime(1970, 1, 1);
        public List<string> CurrentMarkers { get; private set; }
        public List<string> CurrentMarker_Disable { get; private set; }
        public List<string> EventMarkerB64 { get; private set; }
        public string FileStartMarkerB64 { get; private set; }
        public DSP MediaPlayer => mediaPlayer;
        public PictureWindow PicWindow => picWindow;
        public string DCIMFolder => dcimFolder;

        private void ShowOpenTargetDialog()
        {
            using (OpenTargetWindow dlg = new OpenTargetWindow())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (dlg.OpenTarget == OpenTargetWindow.OpenTargets.File)
                {
                    RefreshPlayListFromFiles(new List<string> { dlg.OpenPath }, new List<string>());
                }
                else
                {
                    RefreshPlayListFromFolder(dlg.OpenPath);
                }
            }
        }

        /// <summary>
        /// Loads the clips and stills of a card or backup folder; an empty or missing path empties
        /// the lists, the player and the displays.
        /// </summary>
        public void RefreshPlayListFromFolder(string folder)
        {
            fileMode = false;
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                dcimFolder = string.Empty;
                LoadRecordings(new Dictionary<string, DCFInfo>(), new Dictionary<string, DCFInfo>());
                return;
            }
            dcimFolder = folder;
            RegisterFolderWatcher(folder);
            LoadRecordings(fileTreat.GetVideos(folder), fileTreat.GetPictures(folder));
        }

        private void RefreshPlaylistFromSubFolders(List<string> folders)
        {
            fileMode = false;
            var videos = new Dictionary<string, DCFInfo>();
            var pictures = new Dictionary<string, DCFInfo>();
            foreach (string folder in folders)
            {
                foreach (var v in fileTreat.GetVideos(folder)) { videos[v.Key] = v.Value; }
                foreach (var p in fileTreat.GetPictures(folder)) { pictures[p.Key] = p.Value; }
            }
            dcimFolder = Path.GetDirectoryName(folders[0]);
            LoadRecordings(SortByDate(videos), SortByDate(pictures));
        }

        private void RefreshPlayListFromFiles(List<string> mp4Files, List<string> jpgFiles)
        {
            fileMode = true;
            dcimFolder = string.Empty;
            LoadRecordings(mp4Files.ToDictionary(f => f, f => new DCFInfo(f)), jpgFiles.ToDictionary(f => f, f => new DCFInfo(f)));
        }

        private static Dictionary<string, DCFInfo> SortByDate(Dictionary<string, DCFInfo> dcfs)
        {
            return dcfs.OrderBy(d => d.Value.FileDate).ToDictionary(d => d.Key, d => d.Value);
        }

        /// <summary>
        /// Fills the lists, the playlist tabs and the player; the player's index is a Files row.
        /// </summary>
        private void LoadRecordings(Dictionary<string, DCFInfo> videos, Dictionary<string, DCFInfo> pictures)
        {
            playlistWindow.StopThumbs();
            mediaPlayer.ClearPlayList();
            dcfLists.Clear();
            foreach (var v in videos) { dcfLists.Videos.Add(v.Key, v.Value); }
            foreach (var p in pictures) { dcfLists.Pictures.Add(p.Key, p.Value); }
            foreach (var r in fileTreat.GetRearFiles(dcfLists.Videos)) { dcfLists.RearVideos.Add(r.Key, r.Value); }
            foreach (var r in fileTreat.GetRearFiles(dcfLists.Pictures)) { dcfLists.RearPictures.Add(r.Key, r.Value); }

            dataCreate.GetDatasFromAllCed(ref dcfLists, out routes, out locationDataList, out chartDataList);
            // As in the backup window, a clip without a trip ID belongs to the trip before it.
            foreach (DCFInfo v in dcfLists.Videos.Values)
            {
                string lastTrip = dcfLists.Trips.Count == 0 ? null : dcfLists.Trips.Last().TripID;
                v.TripID = v.TripID ?? lastTrip ?? "Empty";
                if (v.TripID != lastTrip)
                {
                    dcfLists.Trips.Add(v);
                }
            }

            playlistWindow.LoadTrips(dcfLists.Trips, dcfLists.RearVideos);
            playlistWindow.LoadFiles(dcfLists.Videos, dcfLists.RearVideos);
            playlistWindow.LoadManuals(dcfLists.Manuals, dcfLists.RearVideos);
            playlistWindow.LoadEvents(dcfLists.Events, dcfLists.RearVideos);
            playlistWindow.LoadParkEvents(dcfLists.ParkEvents, dcfLists.RearVideos);
            playlistWindow.LoadParkAlways(dcfLists.ParkAlways, dcfLists.RearVideos);
            playlistWindow.LoadPictures(dcfLists.Pictures, dcfLists.RearPictures);
            playlistWindow.GetThumbs();
            mediaPlayer.AddPlaylist(dcfLists.Videos.Keys.ToList(), new Dictionary<string, string>(dcfLists.RearVideos), true);

            picWindow.Visible = false;
            MediaPlayer_MediaChanged(mediaPlayer, EventArgs.Empty);
            if (mapWindow != null && !mapWindow.IsDisposed)
            {
                RefreshPage();
            }
            EnableDisableMenuButton();
        }

        /// <summary>
        /// The playlist index of the clip whose readings are shown.
        /// </summary>
        private int shownClipIndex = -1;

        /// <summary>
        /// A new clip is loaded (or none): its log data, length and the displays that show them.
        /// </summary>
        private void MediaPlayer_MediaChanged(object sender, EventArgs e)
        {
            int idx = mediaPlayer.CurrentIndex;
            bool valid = idx >= 0 && idx < locationDataList.Count && idx < mediaPlayer.Count;
            locationData = valid ? locationDataList[idx].Datas.ToArray() : new LocationData[0];
            chartData = valid ? chartDataList[idx].Datas.ToArray() : new ChartData[0];
            // Another clip's readings start from its own position, not from where the bar stood in
            // the last one; the front/rear switch reloads the same clip and keeps the bar.
            if (idx != shownClipIndex)
            {
                shownClipIndex = idx;
                trackBarPlayPosition.Value = (int)(mediaPlayer.PlayPosition * 1000);
            }
            GetMediaLength();

            DrawChart(chartData.Length > 0 ? chartData : new ChartData[] { new ChartData() });
            SetLabelInfo(new ChartData());
            DrawSpeedMeter(0, false);
            DrawScope(-1);
            SetGpsOnOff(false);

            labelDCFNo.Text = valid ? string.Format("{0}/{1}", idx + 1, mediaPlayer.Count) : string.Empty;
            btCamFront.Enabled = valid && dcfLists.RearVideos.ContainsKey(mediaPlayer.PlayList[idx]);
            if (locationData.Length > 0)
            {
                SetMapCenter(locationData[0]);
            }
            // The samples at the clip's position, also when the player reports the clip again.
            TrackBar_ValueChanged(this, EventArgs.Empty);
        }

        private void PlayPrev() => PlayRow(PlayListWindow.Target.FILE, playlistWindow.FileList.RowCount, -1);

        private void PlayNext() => PlayRow(PlayListWindow.Target.FILE, playlistWindow.FileList.RowCount, 1);

        private void PlayPrevTrip() => PlayRow(PlayListWindow.Target.TRIP, playlistWindow.TripList.RowCount, -1);

        private void PlayNextTrip() => PlayRow(PlayListWindow.Target.TRIP, playlistWindow.TripList.RowCount, 1);

        /// <summary>
        /// Plays the row step rows away from the selected one, when it is inside the list.
        /// </summary>
        private void PlayRow(PlayListWindow.Target target, int rowCount, int step)
        {
            int idx = playlistWindow.GetCurrentIndex(target) + step;
            if (idx >= 0 && idx < rowCount)
            {
                playlistWindow.PlaySelectedIndex(idx, target);
            }
        }

        /// <summary>
        /// Reads the clip's length in seconds; the position bar runs in ms up to it.
        /// </summary>
        public double GetMediaLength()
        {
            mediaLength = mediaPlayer.MediaLength;
            trackBarPlayPosition.Maximum = (int)(mediaLength * 1000);
            return mediaLength;
        }

        /// <summary>
        /// The ms of the clip that one of count samples covers; they are spread evenly over it.
        /// </summary>
        public double GetCEDInterval(double mediaLength_, int count)
        {
            if (mediaLength_ <= 0 || count <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(mediaLength_));
            }
            return mediaLength_ * 1000 / count;
        }

        /// <summary>
        /// The recording time at the current position, or 1900/1/1 when the clip has no log.
        /// </summary>
        public DateTime GetCurrentDateTime()
        {
            int idx = GetCurrentDataIndex(trackBarPlayPosition.Value, mediaLength, locationData.Length);
            if (idx >= 0)
            {
                return locationData[idx].DateTime;
            }
            idx = GetCurrentDataIndex(trackBarPlayPosition.Value, mediaLength, chartData.Length);
            return idx >= 0 ? chartData[idx].Date : StrParse.ToDateTime("1900/1/1 0:0:0");
        }

        /// <summary>
        /// Enables the menu items and top buttons that what is loaded allows.
        /// </summary>
        private void EnableDisableMenuButton()
        {
            bool videos = dcfLists.Videos.Count > 0;
            bool media = videos || dcfLists.Pictures.Count > 0;
            buttonOpen.Enabled = buttonSetting.Enabled = menuStrip.Enabled = true;
            buttonVideoCut.Enabled = videos;
            buttonCapture.Enabled = buttonZoom.Enabled = buttonFullScreen.Enabled = media;
            buttonKMZ.Enabled = routes.Count > 0;
            buttonBackup.Enabled = backupMenuItem.Enabled = media && !fileMode;
        }

        /// <summary>
        /// Turns every menu item and top button off while the cut window is open, and back on.
        /// </summary>
        public void EnableMenu(bool enable)
        {
            if (enable)
            {
                EnableDisableMenuButton();
                return;
            }
            menuStrip.Enabled = false;
            foreach (Control c in panelMenuButton.Controls)
            {
                c.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the thumbnail cache within MaxThumbCache files, removing the oldest first.
        /// </summary>
        private void DeleteExtraThumbs()
        {
            try
            {
                if (!Directory.Exists(ThumbSearchPath))
                {
                    return;
                }
                foreach (FileInfo f in new DirectoryInfo(ThumbSearchPath).GetFiles()
                    .OrderByDescending(f => f.LastWriteTime).Skip(SettingParameter.MaxThumbCache))
                {
                    f.Delete();
                }
            }
            catch (Exception ex)
            {
                Log.Write("{0}", ex);
            }
        }

        /// <summary>
        /// Checks in the background that the download site answers; the outcome goes to the log.
        /// </summary>
        private void CheckUpdate(bool atStart)
        {
            if (bgWorkUpdateCheck != null && bgWorkUpdateCheck.IsBusy)
            {
                return;
            }
            bgWorkUpdateCheck = new BackgroundWorker();
            bgWorkUpdateCheck.DoWork += (s, e) =>
            {
                try
                {
                    ServicePointManager.SecurityProtocol = TLS_WIN10;
                }
                catch (NotSupportedException)
                {
                    ServicePointManager.SecurityProtocol = TLS_WIN81;
                }
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(DLSiteUrl);
                req.Timeout = 10000;
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    e.Result = res.StatusCode;
                }
            };
            bgWorkUpdateCheck.RunWorkerCompleted += (s, e) =>
            {
                Log.Write("Update check (start: {0}, version {1}): {2}", atStart, version.FileVersion, e.Error?.Message ?? e.Result);
            };
            bgWorkUpdateCheck.RunWorkerAsync();
        }
    }
}
