/*
 * Holds GPS fixes. LocationData is one point with position, heading, speed, satellite count, DOP
 * and validity flags, and LocationDataSet collects the points from one file along with its path.
 * Each set owns its own list, which its constructors fill by copying the caller's entries. Clear
 * and Dispose both empty that list and drop the path.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MPlayer_FormVer.DataClass
{
    // GPS 한 위치 정보
    public class LocationData
    {
        public LocationData()
        {
        }


        /// <summary>
        /// xPosition_ becomes Lon and yPosition_ becomes Lat; SpeedValid is not set here and stays
        /// false.
        /// </summary>
        public LocationData(DateTime time_, double xPosition_, double yPosition_, string event_,
                                double dir_ = 0, double speed_ = 0, bool isLonLatValid_ = true,
                                bool isDirValid_ = true, int satCount_ = 99, double dop_ = 0)
        {
            DateTime = time_;
            Lon = xPosition_;
            Lat = yPosition_;
            Event = event_;
            Dir = dir_;
            Speed = speed_;
            LonLatValid = isLonLatValid_;
            DirValid = isDirValid_;
            SatCount = satCount_;
            DOP = dop_;
        }

        public DateTime DateTime { get; set; }
        public double Lon { get; set; }
        public double Lat { get; set; }
        public int SatCount { get; set; }
        public double DOP { get; set; }
        public bool LonLatValid { get; set; }
        public string Event { get; set; }
        public double Dir { get; set; }
        public bool DirValid { get; set; }
        public double Speed { get; set; }
        public bool SpeedValid { get; set; }
    }

    // 파일에 기록된 모든 GPS 위치 정보
    public class LocationDataSet : IDisposable
    {
        public LocationDataSet()
        {
            Datas = new List<LocationData>();
            
        }

        /// <summary>
        /// Copying into a new list means later Add or Clear on this set leaves the caller's list
        /// unchanged, though both lists refer to the same LocationData objects.
        /// </summary>
        public LocationDataSet(string path_, List<LocationData> datas_)
        {
            Path = path_;
            Datas = new List<LocationData>();
            Datas.AddRange(datas_);
        }

        // 파일의 드라이브 정보 파일 날짜
        public LocationDataSet(string path_, List<LocationData> datas_, DateTime infoFileDate_)
        {
            InfoFileDate = infoFileDate_;
            Path = path_;
            Datas = new List<LocationData>();
            Datas.AddRange(datas_);
        }

        ~LocationDataSet()
        {
            Datas.Clear();
        }

        public DateTime InfoFileDate { get; set; }
        public List<LocationData> Datas { get; set; }
        public string Path { get; set; }

        public DateTime Date
        {
            get
            {
                // The set's date is the time of its first point; an empty set reports a fixed
                // placeholder in year 1900.
                if (Datas.Count > 0)
                    return Datas[0].DateTime;
                else
                    return new DateTime(1900, 1, 1);
            }
        }

        public void Add(LocationData data_)
        {
            Datas.Add(data_);
        }

        public void AddRange(List<LocationData> datas_)
        {
            Datas.AddRange(datas_);
        }

        /// <summary>
        /// Datas stays a valid empty list afterwards, so the set can be refilled.
        /// </summary>
        public void Clear()
        {
            Datas.Clear();
            Path = null;
        }

        public void Dispose()
        {
            Datas.Clear();
            Path = null;
        }
    }
}
