using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;

using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.Properties;

namespace MPlayer_FormVer
{
    /// <summary>
    /// Exports (capture, KMZ, video cut), backup, clean-up and the recorder settings.
    /// </summary>
    public partial class MainForm : Form, IMessageFilter
    {
        /// <summary>
        /// Saves the shown frame or still where the user chooses; playback pauses so the frame is
        /// the one on screen.
        /// </summary>
        private void CaptureImage(List<LocationData> locs, List<ChartData> charts)
        {
            if (mediaPlayer.PlayState == DSP.PLAYSTATE.PLAYING)
            {
                mediaPlayer.Pause();
            }
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "JPEG (*.jpg)|*.jpg", Title = Resources.STRING_STILL_CAPTURE })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK && !CaptureImage(locs, charts, dlg.FileName))
                {
                    MessageBox.Show(this, Resources.STRING_ACCESS_ERROR);
                }
            }
        }

        /// <summary>
        /// Writes the still shown in the picture window, or the frame at the current position of the
        /// clip shown (front or rear, taken by ffmpeg), to path as a JPEG with its date and position.
        /// </summary>
        public bool CaptureImage(List<LocationData> locs, List<ChartData> charts, string path)
        {
            Image image;
            DateTime date;
            LocationData loc;
            if (picWindow.Visible)
            {
                image = picWindow.FullImage;
                int i = playlistWindow.GetCurrentIndex(PlayListWindow.Target.PICTURE);
                date = i >= 0 && dcfLists.Pictures.TryGetValue(playlistWindow.PicturePaths[i], out DCFInfo pic) ? pic.FileDate : DateTime.MinValue;
                loc = picWindow.Loc;
            }
            else
            {
                string file = mediaPlayer.PlayerScreen == DSP.PLAYER_SCREEN.REAR && !string.IsNullOrEmpty(mediaPlayer.RearFilePath)
                    ? mediaPlayer.RearFilePath : mediaPlayer.FilePath;
                double pos = mediaPlayer.PlayPosition;
                image = string.IsNullOrEmpty(file) ? null : ImageProcess.GetImage(file, pos);
                int li = GetCurrentDataIndex(pos * 1000, mediaLength, locs.Count);
                int ci = GetCurrentDataIndex(pos * 1000, mediaLength, charts.Count);
                loc = li >= 0 ? locs[li] : null;
                date = li >= 0 ? locs[li].DateTime : ci >= 0 ? charts[ci].Date : DateTime.MinValue;
                // Without a logged time the clip's start (from its name) plus the position is used.
                if (date.Year <= 1900 && dcfLists.Videos.TryGetValue(mediaPlayer.FilePath, out DCFInfo dcf))
                {
                    date = dcf.FileDate.AddSeconds(pos);
                }
            }
            if (image == null)
            {
                return false;
            }

            try
            {
                SaveCaptureImage(image, path, date, loc);
                return true;
            }
            catch (Exception ex)
            {
                Log.Write("{0}", ex);
                return false;
            }
            finally
            {
                if (image != picWindow.FullImage)
                {
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// Saves image as a JPEG whose EXIF holds the date and, when valid, the GPS position and
        /// direction. The tags are set with Exif.AddTag on the decoded JPEG and written as its APP1
        /// segment by hand, since GDI+ under Mono saves no property items.
        /// </summary>
        public static void SaveCaptureImage(Image image, string path, DateTime date, LocationData loc)
        {
            byte[] jpeg;
            using (var plain = new Bitmap(image))
            using (var ms = new MemoryStream())
            {
                plain.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }

            var ids = new List<int>();
            List<(int Id, short Type, byte[] Value)> tags;
            using (var ms = new MemoryStream(jpeg))
            using (var tagged = Image.FromStream(ms))
            {
                // Image has no way to create a PropertyItem; AddTag copies its content into the image.
                var prop = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                Action<Exif.ID, byte[]> add = (id, value) => { Exif.AddTag(tagged, prop, id, value); ids.Add((int)id); };
                if (date.Year > 1900)
                {
                    add(Exif.ID.RECORD_DATE, Encoding.ASCII.GetBytes(date.ToString("yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture) + "\0"));
                }
                if (loc != null && loc.LonLatValid && Maps.IsInRange(loc.Lon, loc.Lat))
                {
                    add(Exif.ID.GPS_VER, new byte[] { 2, 2, 0, 0 });
                    add(Exif.ID.LAT_NorS, Encoding.ASCII.GetBytes(loc.Lat < 0 ? "S\0" : "N\0"));
                    add(Exif.ID.LATITUDE, DataTrans.Degree2DmsRational(loc.Lat));
                    add(Exif.ID.LNG_EorW, Encoding.ASCII.GetBytes(loc.Lon < 0 ? "W\0" : "E\0"));
                    add(Exif.ID.LONGITUDE, DataTrans.Degree2DmsRational(loc.Lon));
                    if (loc.DirValid && 0 <= loc.Dir && loc.Dir <= 360)
                    {
                        add(Exif.ID.DIR_UNIT, Encoding.ASCII.GetBytes("T\0"));
                        add(Exif.ID.DIR, DataTrans.GetRational(loc.Dir, 2));
                    }
                }
                tags = tagged.PropertyItems.Where(p => ids.Contains(p.Id)).Select(p => (p.Id, p.Type, p.Value)).ToList();
            }

            // TIFF layout: header, IFD0 with the pointers, the Exif IFD (date), the GPS IFD.
            var exif = tags.Where(t => t.Id >= 0x100).ToList();
            var gps = tags.Where(t => t.Id < 0x100).ToList();
            int exifPos = 8 + 6 + ((exif.Count > 0 ? 1 : 0) + (gps.Count > 0 ? 1 : 0)) * 12;
            byte[] exifIfd = exif.Count > 0 ? ExifIfd(exif, exifPos) : new byte[0];
            int gpsPos = exifPos + exifIfd.Length;
            byte[] gpsIfd = gps.Count > 0 ? ExifIfd(gps, gpsPos) : new byte[0];
            var pointers = new List<(int Id, short Type, byte[] Value)>();
            if (exif.Count > 0)
            {
                pointers.Add((0x8769, (short)Exif.TYPE.LONG, BitConverter.GetBytes(exifPos)));
            }
            if (gps.Count > 0)
            {
                pointers.Add((0x8825, (short)Exif.TYPE.LONG, BitConverter.GetBytes(gpsPos)));
            }
            byte[] tiff = new byte[] { 0x49, 0x49, 42, 0, 8, 0, 0, 0 }.Concat(ExifIfd(pointers, 8)).Concat(exifIfd).Concat(gpsIfd).ToArray();

            int len = 8 + tiff.Length;
            using (var fs = File.Create(path))
            {
                fs.Write(jpeg, 0, 2);
                fs.Write(new byte[] { 0xFF, 0xE1, (byte)(len >> 8), (byte)len, 0x45, 0x78, 0x69, 0x66, 0, 0 }, 0, 10);
                fs.Write(tiff, 0, tiff.Length);
                fs.Write(jpeg, 2, jpeg.Length - 2);
            }
        }

        /// <summary>
        /// One little-endian IFD placed at start (from the TIFF header): the entries in tag order,
        /// then the values longer than 4 bytes.
        /// </summary>
        private static byte[] ExifIfd(List<(int Id, short Type, byte[] Value)> entries, int start)
        {
            var data = new MemoryStream();
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                w.Write((ushort)entries.Count);
                foreach (var t in entries.OrderBy(e => e.Id))
                {
                    w.Write((ushort)t.Id);
                    w.Write((ushort)t.Type);
                    w.Write(t.Value.Length / (t.Type == (short)Exif.TYPE.RATIONAL ? 8 : t.Type == (short)Exif.TYPE.LONG ? 4 : 1));
                    if (t.Value.Length <= 4)
                    {
                        w.Write(t.Value);
                        w.Write(new byte[4 - t.Value.Length]);
                    }
                    else
                    {
                        w.Write(start + 6 + entries.Count * 12 + (int)data.Length);
                        data.Write(t.Value, 0, t.Value.Length);
                        if (data.Length % 2 == 1)
                        {
                            data.WriteByte(0);
                        }
                    }
                }
                w.Write(0);
                data.WriteTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Asks for a *.kmz file and writes the loaded routes and events to it.
        /// </summary>
        private void ExportToKmz()
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "KMZ (*.kmz)|*.kmz", Title = Resources.STRING_EXPORT_KMZ })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK && !ExportToKmz(dlg.FileName))
                {
                    MessageBox.Show(this, Resources.STRING_ACCESS_ERROR);
                }
            }
        }

        public bool ExportToKmz(string path)
        {
            return new KmlCreate().CreateKml(path, routes, dcfLists.Manuals, dcfLists.Events, dcfLists.ParkEvents);
        }

        /// <summary>
        /// Opens the cut window modeless, so the main window still seeks while start and end are set.
        /// </summary>
        private void ShowVideoCutWindow()
        {
            if (videoCutWindow != null && !videoCutWindow.IsDisposed)
            {
                videoCutWindow.Activate();
                return;
            }
            videoCutWindow = new VideoCutWnd(mediaPlayer, dcfLists.Videos, dcfLists.RearVideos, locationDataList, chartDataList);
            videoCutWindow.Show(this);
        }

        /// <summary>
        /// Backs up what is loaded from a folder to the backup folder.
        /// </summary>
        private void ShowBackupWindow()
        {
            if (fileMode || string.IsNullOrEmpty(dcimFolder))
            {
                return;
            }
            // The window adds the pictures to the video list it is given, so it gets lists of its own.
            using (BackupWindow bw = new BackupWindow(dcfLists.Videos.Values.ToList(), dcfLists.Pictures.Values.ToList(),
                dcfLists.RearVideos, dcfLists.RearPictures, dcimFolder, SettingParameter.BackupPath))
            {
                bw.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes chosen files of a folder under the backup folder.
        /// </summary>
        private void ShowCleanupWindow()
        {
            string folder;
            using (SelectFolderWindow dlg = new SelectFolderWindow(SettingParameter.BackupPath, SelectFolderWindow.Usages.Cleanup))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(dlg.SelectedFolder))
                {
                    return;
                }
                folder = dlg.SelectedFolder;
            }
            using (BackupWindow bw = new BackupWindow(folder, BackupWindow.Usages.Cleanup))
            {
                bw.ShowDialog();
            }
        }

        /// <summary>
        /// Chooses the backup folder and keeps it in settings.xml.
        /// </summary>
        private void SetBackupFolder()
        {
            folderDialog.SelectedPath = SettingParameter.BackupPath;
            if (folderDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            SettingParameter.BackupPath = folderDialog.SelectedPath;
            new XmlFile().WriteXml(SettingParameter);
        }

        /// <summary>
        /// Edits SYSTEM/settings.bin on the card whose drive is chosen.
        /// </summary>
        private void ShowRecorderSettingWindow()
        {
            string root;
            using (SelectFolderWindow dlg = new SelectFolderWindow("\\", SelectFolderWindow.Usages.DriveSelect))
            {
                if (dlg.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(dlg.SelectedFolder))
                {
                    return;
                }
                root = dlg.SelectedFolder;
            }
            using (SettingWindow sw = new SettingWindow(root))
            {
                sw.ShowDialog(this);
            }
        }
    }
}
