/*
 * Builds the map route, per-file location and chart lists, and start and event markers from a set
 * of recorded videos. GetDatasFromAllCed walks the videos in dictionary order and loads each
 * ".NMEA" info file. It fills gaps in the points through GetGmapDatas, then joins or splits route
 * segments by trip ID. The other helpers turn each file's first in-range point into marker entries
 * on the shared VideoStillLists. The four event lists are sorted by date only after every file is
 * processed.
 */
using System.Collections.Generic;
using System.Linq;

namespace MPlayer_FormVer
{
    public class DataCreate
    {
        /// <summary>
        /// Every video adds exactly one entry to locationDataList, chartDataList and
        /// dcflists.StartFiles, even when it has no points. The event lists get at most one entry
        /// per video each. Chart data is stored as loaded, without GetChartDatas gap filling.
        /// </summary>
        public void GetDatasFromAllCed(ref MainForm.VideoStillLists dcflists, out List<DataClass.LocationDataSet> routeResult, out List<DataClass.LocationDataSet> locationDataList, out List<DataClass.ChartDataSet> chartDataList)
        {
            routeResult = new List<DataClass.LocationDataSet>();
            locationDataList = new List<DataClass.LocationDataSet>();
            chartDataList = new List<DataClass.ChartDataSet>();
            // lastID and lastValue carry state from the previous video. This is what lets
            // consecutive files of one trip be merged into a single route entry.
            string lastID = string.Empty;
            DataClass.LocationData lastValue = null;

            foreach (KeyValuePair<string,  DataClass.DCFInfo> videoInfo in dcflists.Videos)
            {
                List<DataClass.LocationData> locDatas = new List<DataClass.LocationData>();
                List<DataClass.ChartData> chDatas = new List<DataClass.ChartData>();

                string infoFilePath = videoInfo.Value.InfoFilePath;
                // Only ".NMEA" info files are parsed; for other files the lists stay empty and
                // TripID is left unchanged.
                if (System.IO.Path.GetExtension(infoFilePath) == ".NMEA")
                {
                    DataClass.NMEA nmeaData= new DataClass.NMEA(infoFilePath);
                    locDatas = nmeaData.LocDatas.Datas;
                    chDatas = nmeaData.ChartDatas.Datas;
                    videoInfo.Value.TripID = nmeaData.TripID;
                }

                if (locDatas.Count > 0)
                {
                    // Seeding with the previous file's last point lets the first points of this
                    // file borrow its direction and position when they lack their own.
                    locDatas = GetGmapDatas(locDatas, lastValue).ToList();

                    if (lastID == videoInfo.Value.TripID)
                    {
                        // Appending to the last route entry is safe only when lastValue is
                        // non-null, because that means the previous iteration added the entry
                        // being extended.
                        if (lastValue == null)
                            routeResult.Add(new DataClass.LocationDataSet(infoFilePath, locDatas, videoInfo.Value.FileDate));
                        else
                            routeResult[routeResult.Count - 1].AddRange(locDatas);
                    }
                    else
                    {
                        routeResult.Add(new DataClass.LocationDataSet(infoFilePath, locDatas, videoInfo.Value.FileDate));
                    }
                    // A file with an event name ends route continuity. Its last point is not
                    // carried over, so the next file of the same trip starts a new route entry.
                    lastValue = (videoInfo.Value.GetEventName() == string.Empty) ?
                        locDatas.Last() : null;
                }
                else
                {
                    lastValue = null;
                }
                lastID = videoInfo.Value.TripID;
                locationDataList.Add(new DataClass.LocationDataSet(infoFilePath, locDatas));
                chartDataList.Add(new DataClass.ChartDataSet(infoFilePath, chDatas));

                dcflists.StartFiles.Add(GetFileStartData(locDatas, videoInfo.Value));
                dcflists.Manuals.AddRange(GetEventData(locDatas, videoInfo.Value, Properties.Resources.STRING_EVENT_MANUAL));
                dcflists.Events.AddRange(GetEventData(locDatas, videoInfo.Value, Properties.Resources.STRING_EVENT_EVENTREC));
                dcflists.ParkEvents.AddRange(GetEventData(locDatas, videoInfo.Value, Properties.Resources.STRING_PARKEVENT));
                dcflists.ParkAlways.AddRange(GetEventData(locDatas, videoInfo.Value, Properties.Resources.STRING_PARKALWAYS));
            }
            dcflists.Manuals.Sort(DataClass.EventData.DateSort);
            dcflists.Events.Sort(DataClass.EventData.DateSort);
            dcflists.ParkEvents.Sort(DataClass.EventData.DateSort);
            dcflists.ParkAlways.Sort(DataClass.EventData.DateSort);

        }

        /// <summary>
        /// Fills gaps in place on the passed LocationData objects, so the caller's list items are
        /// changed too. Timestamps are only repaired from a timestamp seen in this call, so a bad
        /// first point keeps its placeholder time.
        /// </summary>
        public DataClass.LocationData[] GetGmapDatas(List<DataClass.LocationData> locDatas, DataClass.LocationData lastValue_ = null)
        {
            DataClass.LocationData lastValue = lastValue_;
            System.DateTime? lastDate=null;
            List<DataClass.LocationData> result = new List<DataClass.LocationData>();

            foreach (DataClass.LocationData data in locDatas)
            {
                // Points whose year matches the placeholder parsed by StrParse get the previous
                // point's time plus 100 ms. For example, three bad points after a valid one at t
                // become t+100, t+200 and t+300 ms.
                if (data.DateTime.Year == StrParse.ToDateTime("1900/1/1 0:0:0").Year && lastDate!=null)
                {
                    data.DateTime = lastDate.Value.AddMilliseconds(100);
                }

                if (!data.DirValid && lastValue != null)
                {
                    data.Dir = lastValue.Dir;
                    data.DirValid = true;
                }

                // This runs after the direction fill, so a point with no valid position gets the
                // previous coordinates but has DirValid cleared even if a direction was just
                // copied. LonLatValid itself is not set.
                if (!data.LonLatValid && lastValue != null)
                {
                    data.Lon = lastValue.Lon;
                    data.Lat = lastValue.Lat;
                    data.DirValid = false;
                }
                // The point becomes the reference even when it was only partly repaired, so copied
                // values keep propagating along a run of bad points.
                lastValue = data;
                lastDate = data.DateTime;
                result.Add(data);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Replaces invalid speeds with the previous speed, but only for up to 150 consecutive
        /// invalid samples. The counter drops from 150 to 0 over that run, so the 151st invalid
        /// sample keeps its own value. Any valid sample resets the counter. SpeedValid is never
        /// changed.
        /// </summary>
        public List<DataClass.ChartData> GetChartDatas(List<DataClass.ChartData> chDatas)
        {
            List<DataClass.ChartData> result = new List<DataClass.ChartData>();
            int cnt = 150;
            foreach (DataClass.ChartData data in chDatas)
            {
                if (!data.SpeedValid)
                {
                    if (result.Count > 0 && cnt > 0)
                        data.Speed = result.Last().Speed;
                    cnt--;
                }
                else
                    cnt = 150;
                result.Add(data);
            }
            return result;
        }

        /// <summary>
        /// Uses the first point that Maps.IsInRange accepts, not necessarily the first point. With
        /// none, the entry is logged and gets -999 for longitude, latitude, direction and speed.
        /// </summary>
        private DataClass.EventData GetFileStartData(List<DataClass.LocationData> locData_, DataClass.DCFInfo dInfo)
        {
            DataClass.LocationData target = locData_.Where(d => Maps.IsInRange(d.Lon,d.Lat)).FirstOrDefault();
            if (target != null)
            {
                return new DataClass.EventData(string.Empty, dInfo.FilePath, dInfo.FileDate, target.Lon, target.Lat, target.Dir, target.Speed);
            }
            MainForm.Log.Write("有効な位置情報なし : {0}", dInfo.FilePath);
            return new DataClass.EventData(string.Empty, dInfo.FilePath, dInfo.FileDate, -999, -999, -999, -999);
        }

        /// <summary>
        /// Returns an empty list when the file's event name differs from targetEventName, otherwise
        /// one entry. This lets the caller use AddRange unconditionally for each event kind.
        /// </summary>
        private List<DataClass.EventData> GetEventData(List<DataClass.LocationData> locData_, DataClass.DCFInfo dInfo, string targetEventName)
        {
            List<DataClass.EventData> result = new List<DataClass.EventData>();

            string eventName = dInfo.GetEventName();
            if (eventName == targetEventName)
            {
                DataClass.LocationData target = locData_.Where(d => Maps.IsInRange(d.Lon, d.Lat)).FirstOrDefault();
                if (target != null)
                {
                    result.Add(new DataClass.EventData(eventName, dInfo.FilePath, dInfo.FileDate, target.Lon, target.Lat, target.Dir, target.Speed));
                }
                else
                {
                    MainForm.Log.Write("有効な位置情報なし : {0}", dInfo.FilePath);
                    result.Add(new DataClass.EventData(eventName, dInfo.FilePath, dInfo.FileDate, -999, -999, -999, -999));
                }
            }
            return result;
        }
    }
}
