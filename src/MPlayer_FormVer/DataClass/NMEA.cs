/*
 * Parses a GPS log of comma-separated sentences into parallel lists of location points and sensor
 * chart points. Read loads all lines, and each $GPRMC appends a group of five placeholder entries
 * to both lists. The Add helpers then fill that group's time, position, speed and heading, writing
 * to the last five entries. The following $GSENS lines fill the group's x, y and z one entry at a
 * time, tracked by nResidual. Because both lists grow by five together, index i in one matches
 * index i in the other, and $GTRIP sets TripID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MPlayer_FormVer.DataClass
{
    public class NMEA
    {
        // nmea 파일에서 읽어낸 GPS 위치 정보
        public LocationDataSet LocDatas { get; set; }
        // nmea 파일에서 읽어낸 그래프(giro) 정보
        public ChartDataSet ChartDatas { get; set; }
        public string TripID { get; set; }
        /// <summary>
        /// Stops at the first line containing $GTRIP anywhere and returns its second comma field. A
        /// missing file, no such line or a read error all give an empty string.
        /// </summary>
        public string ReadTripID(string filePath)
        {
            if (!System.IO.File.Exists(filePath)) return string.Empty;
            try
            {
                using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader sr = new StreamReader(file))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (line.IndexOf("$GTRIP") >= 0)
                            {
                                string[] tokens = line.Split(',');

                                if (tokens.Count() >= 2)
                                    return tokens[1];
                            }
                        }

                    }
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }

        }

        public NMEA()
        {
        }

        public NMEA(string filePath)
        {
            Read(filePath);
        }
        int nOneGopNum = 5; //nmea 센서 데이터는 $GPRMC데이터 하나당 $GSENS 5개씩 나온다
        public void Read(string filePath)
        {
            // Both sets are replaced on every call, so reading a second file discards the previous
            // results.
            LocDatas = new LocationDataSet();
            ChartDatas = new ChartDataSet();

            var lines = File2StringList(filePath);


            if (!System.IO.File.Exists(filePath))
                return;

            // Counts the sensor slots of the current group that are still unfilled; 5 means the
            // next $GSENS writes the group's first entry.
            int nResidual = nOneGopNum;
            foreach (string line in lines)
            {
                string[] tokens = line.Split(',');

                if (tokens.Count() == 0)
                    continue;

                string tag = tokens[0];
                switch (tag)
                {
                    case "$GTRIP":
                        if (tokens.Count() >= 2)
                            TripID = tokens[1];
                        break;


                    case "$GPRMC":
                        LocationData[] tmpLocData = new LocationData[nOneGopNum];
                        ChartData[] tmpChartData = new ChartData[nOneGopNum];

                        for (int i = 0; i < nOneGopNum; i++)
                        {
                            // Placeholders mark missing data: -999 position, -1 speed and heading,
                            // and validity flags off. A sentence with too few fields still yields
                            // five entries.
                            tmpLocData[i] = new LocationData(StrParse.ToDateTime("1900/1/1 0:0:0"), -999, -999, string.Empty, -1, -1, false, false, 30, 0);
                            tmpChartData[i] = new ChartData(StrParse.ToDateTime("1900/1/1 0:0:0"), 0, 0, 0, -1);
                        }
                        LocDatas.Datas.AddRange(tmpLocData);
                        ChartDatas.Datas.AddRange(tmpChartData);

                        nResidual = nOneGopNum;
                        // nResidual was already reset, so $GSENS lines after a short $GPRMC still
                        // fill the placeholder group.
                        if (tokens.Count() < 13) continue;//if there isn't enough data, skip below

                        // 날짜와 시간
                        DateTime date;
                        // Fields 1 and 9 carry the time and the date; a failure leaves the 1900
                        // placeholder time.
                        if (!DataTrans.ToDateTime(tokens[1], tokens[9], out date))
                            date = StrParse.ToDateTime("1900/1/1 0:0:0");

                        // 위도, 경도
                        double lat, lon;
                        if (!DataTrans.Dmm2Degree(tokens[3], tokens[4], out lat) || !DataTrans.Dmm2Degree(tokens[5], tokens[6], out lon))
                            lat = lon = -999;

                        // 속도
                        double speed;
                        // Readings above 500 are treated as invalid, like unparsable ones.
                        if (!StrParse.TryDouble(tokens[7], out speed) || speed > 500) speed = -1;

                        // 방향
                        double direction;
                        if (!StrParse.TryDouble(tokens[8], out direction))
                            direction = -1;

                        // 기준의 값에 넣어준다.
                        AddDate(date.ToLocalTime());
                        // Knots times 1.852 give km/h, so 10 knots becomes 18.52. The invalid
                        // marker -1 becomes -1.852, which is still negative, so
                        // AddSpeedAndDirection flags it invalid.
                        double knotToKmhSpeed = speed * 1.852;
                        AddLatLon(lat, lon);
                        AddSpeedAndDirection(knotToKmhSpeed, direction);
                        break;

                    case "$GSENS":
                        // Skipped before any $GPRMC has created a group, and once five sensor
                        // lines have filled the current group, so extra lines cannot overwrite
                        // earlier groups.
                        if (tokens.Count() < 4 || LocDatas.Datas.Count < nOneGopNum || nResidual == 0) continue;//데이터가 없는 경우, continue

                        double x, y, z;
                        // The non-short-circuit | runs all three parses; all are zeroed when any
                        // of them does not parse.
                        if (!StrParse.TryDouble(tokens[1], out x) | !StrParse.TryDouble(tokens[2], out y) | !StrParse.TryDouble(tokens[3], out z))
                        {
                            z = y = x = 0;
                        }

                        // 보정 추가
                        if (x > 999) x = 0;
                        if (y > 999) y = 0;
                        if (z > 999) z = 0;
                        
                        // Count - nResidual walks the group front to back: with 5 left it targets
                        // the first of the last five entries, and with 1 left the last. Only
                        // values above 999 are cleared; large negative ones pass through.
                        ChartDatas.Datas[ChartDatas.Datas.Count - nResidual].XValue = x;
                        ChartDatas.Datas[ChartDatas.Datas.Count - nResidual].YValue = y;
                        ChartDatas.Datas[ChartDatas.Datas.Count - nResidual].ZValue = z;
                        // Angle and magnitude come from x and y through a temporary ChartData
                        // instance.
                        ChartDatas.Datas[ChartDatas.Datas.Count - nResidual].VectorAngle = new ChartData().GetAngle(x, y);
                        ChartDatas.Datas[ChartDatas.Datas.Count - nResidual].VectorValue = new ChartData().GetVector(x, y, z);
                        nResidual--;
                        break;
                }
            }
        }



        /// <summary>
        /// Returns an empty list when the file is missing or reading throws; the exception is only
        /// written to the console.
        /// </summary>
        List<string> File2StringList(string filePath)
        {
            List<string> lines = new List<string>();

            if (!System.IO.File.Exists(filePath))
                return lines;

            try
            {
                using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader sr = new StreamReader(file))
                    {
                        string line;

                        while ((line = sr.ReadLine()) != null)
                        {
                            lines.Add(line);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return new List<string>();
            }
            return lines;
        }

        /// <summary>
        /// Sets the same time on the last five location and chart entries. Assigning ChartData.Date
        /// also updates its TimeValue through the epoch conversion.
        /// </summary>
        private bool AddDate(DateTime date)
        {
            int locCnt = LocDatas.Datas.Count;
            int chartCnt = ChartDatas.Datas.Count;

            if (locCnt < nOneGopNum || chartCnt < nOneGopNum)
                return false;

            for (int i = nOneGopNum; i > 0; --i)
                LocDatas.Datas[locCnt - i].DateTime = ChartDatas.Datas[chartCnt - i].Date = date;
            return true;
        }

        /// <summary>
        /// Stamps satellite count and DOP on the last five location entries; returns false when
        /// fewer than five exist.
        /// </summary>
        private bool AddGpsAccuracy(int satCount_ = 0, double dop_ = 99.9)
        {
            int locCnt = LocDatas.Datas.Count;

            if (locCnt < nOneGopNum)
                return false;

            for (int i = nOneGopNum; i > 0; --i)
            {
                LocDatas.Datas[locCnt - i].SatCount = satCount_;
                LocDatas.Datas[locCnt - i].DOP = dop_;
            }
            return true;
        }
        /// <summary>
        /// Also forces satellite count 30 and DOP 0 on the group. A negative speed stores 0 with
        /// SpeedValid false. A heading outside 0 to 360, including the -1 marker, stores 0 with
        /// DirValid false.
        /// </summary>
        private bool AddSpeedAndDirection(double speed, double direction)
        {
            int locCnt = LocDatas.Datas.Count;
            int chartCnt = ChartDatas.Datas.Count;

            if (locCnt < nOneGopNum || chartCnt < nOneGopNum)
            {
                return false;
            }

            for (int i = nOneGopNum; i > 0; --i)
            {
                LocDatas.Datas[locCnt - i].SatCount = 30;
                LocDatas.Datas[locCnt - i].DOP = 0;

                // 속도
                if (speed >= 0)
                {
                    LocDatas.Datas[locCnt - i].Speed = ChartDatas.Datas[chartCnt - i].Speed = speed;
                    LocDatas.Datas[locCnt - i].SpeedValid = ChartDatas.Datas[chartCnt - i].SpeedValid = true;
                }
                else
                {
                    LocDatas.Datas[locCnt - i].Speed = ChartDatas.Datas[chartCnt - i].Speed = 0;
                    LocDatas.Datas[locCnt - i].SpeedValid = ChartDatas.Datas[chartCnt - i].SpeedValid = false;
                }

                // 방향
                if (0 <= direction && direction <= 360)
                {
                    LocDatas.Datas[locCnt - i].Dir = direction;
                    LocDatas.Datas[locCnt - i].DirValid = true;
                }
                else
                {
                    LocDatas.Datas[locCnt - i].Dir = 0;
                    LocDatas.Datas[locCnt - i].DirValid = false;
                }
            }

            return true;
        }

        // 위도 경도
        private bool AddLatLon(double lat, double lon)
        {
            int locCnt = LocDatas.Datas.Count;

            if (locCnt < nOneGopNum)
                return false;

            for (int i = nOneGopNum; i > 0; --i)
            {
                LocDatas.Datas[locCnt - i].Lat = lat;
                LocDatas.Datas[locCnt - i].Lon = lon;
                // Validity is whatever Maps.IsInRange reports for the pair; the -999 placeholder
                // is stored as given.
                LocDatas.Datas[locCnt - i].LonLatValid = MPlayer_FormVer.Maps.IsInRange(lon, lat);
            }

            return true;
        }
    }
}
