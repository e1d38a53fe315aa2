/*
 * Describes one recorded video file: its path, a recording time taken from its name, and the path
 * of the matching .NMEA drive-information file. The constructor fills the date and the info path
 * at once, checking the file system for candidate files. Equality and hashing use the file path
 * alone, so two instances for the same path count as one in sets and lookups.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MPlayer_FormVer.DataClass
{
    public class DCFInfo
    {
        public DCFInfo(string fileName)
        {
            FilePath = fileName;
            FileDate = GetTimeFromFileName(fileName);
            SetDriveInfoFilePath(GetDriveInfoFilePath());
        }

        public string InfoFilePath { get; set; }
        public double Duration { get; set; }
        public string FilePath { get; set; }
        public DateTime FileDate { get; set; }
        public string TripID { get; set; }

        /// <summary>
        /// Folder names, matched with exact case, whose files may also have a companion .NMEA file
        /// under SYSTEM\NMEA.
        /// </summary>
        static List<string> defaultFolders = new List<string>() { "NORMAL", "MANUAL", "EVENT", "PARKING_NORMAL", "PARKING_EVENT" };
        /// <summary>
        /// Maps a folder name to a display name. NORMAL has no entry, so its files get an empty
        /// event name.
        /// </summary>
        static Dictionary<string, string> eventNames = new Dictionary<string, string>() {
            { "MANUAL", Properties.Resources.STRING_EVENT_MANUAL }, { "EVENT", Properties.Resources.STRING_EVENT_EVENTREC },
            {"PARKING_NORMAL", Properties.Resources.STRING_PARKALWAYS },
            {"PARKING_EVENT", Properties.Resources.STRING_PARKEVENT } };
        
        // 녹화 시간 순으로 정렬하기 위한 비교 함수
        public static int DcfDateSort(DCFInfo a, DCFInfo b) { return a.FileDate.CompareTo(b.FileDate); }

        public void SetDriveInfoFilePath(string path) { InfoFilePath = path; }


        public override bool Equals(object obj)
        {
            return FilePath == ((DCFInfo)obj).FilePath;
        }

        public override int GetHashCode()
        {
            return FilePath.GetHashCode();
        }

        /// <summary>
        /// For a video A in X\EVENT it first tries X\EVENT\A.NMEA. When the parent folder is in
        /// defaultFolders, it then tries X\EVENT\..\SYSTEM\NMEA\EVENT\A.NMEA. If neither exists,
        /// the first candidate is returned anyway, so the result may not exist.
        /// </summary>
        public string GetDriveInfoFilePath()
        {
            string EventPath = System.IO.Path.GetDirectoryName(FilePath);
            string NameFolder = System.IO.Path.GetFileName(EventPath);
            string FileNameWOExt = System.IO.Path.GetFileNameWithoutExtension(FilePath);
            string NewPathCandidate = System.IO.Path.Combine(EventPath, FileNameWOExt + ".NMEA");

            if (System.IO.File.Exists(NewPathCandidate))
                return NewPathCandidate;

            string newPath;
            string defaultFolder = string.Empty;
            int idx;
            if ((idx = defaultFolders.IndexOf(NameFolder)) >= 0)
            {
                defaultFolder = defaultFolders[idx];
                string oldPath = System.IO.Path.Combine(@"..\SYSTEM\NMEA\", defaultFolder);
                newPath = System.IO.Path.Combine(EventPath, oldPath, FileNameWOExt + ".NMEA");

                if (System.IO.File.Exists(newPath))
                    return newPath;
            }

            return NewPathCandidate;
        }


        public string GetEventName()
        {
            string result = string.Empty;

            // 파일의 이벤트 이름을 이벤트 정보와 매칭시킨다.
            string fileKind = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(FilePath)).ToUpper();
            // The folder name is upper-cased first, so a lower-case folder still matches here,
            // unlike the exact-case check in GetDriveInfoFilePath.
            if (eventNames.ContainsKey(fileKind))
                result = eventNames[fileKind];

            return result;
        }

        public DateTime GetTimeFromFileName(string filePath)
        {
            string filename_ = System.IO.Path.GetFileNameWithoutExtension(filePath);
            // A 12-character name is read as six two-digit fields: year after 2000, month, day,
            // hour, minute and second; any other length uses the file's last write time.
            if (filename_.Length != 12)
                return new System.IO.FileInfo(filePath).LastWriteTime;

            int[] record_time = new int[6];
            try
            {
                for (int i = 0; i < record_time.Length; i++)
                {

                    record_time[i] = StrParse.ToInt32(filename_.Substring(i * 2, 2));
                }

                return new DateTime(2000 + record_time[0], record_time[1], record_time[2], record_time[3], record_time[4], record_time[5]);

            }
            catch
            {
                // An unparsable field, or an out-of-range value such as month 13, throws here, and
                // the file's last write time is used instead.
                return new System.IO.FileInfo(filePath).LastWriteTime;
            }
        }


    }
}
