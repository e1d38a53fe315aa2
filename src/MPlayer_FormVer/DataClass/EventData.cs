/*
 * Holds one event entry with its file path, time, position, heading and speed. The constructor
 * stores xpos_ as Lon and ypos_ as Lat, with heading and speed defaulting to 0. DateSort orders
 * entries by Date for List.Sort.
 */
using System;
using System.IO;

namespace MPlayer_FormVer.DataClass
{
    public class EventData
    {
        public EventData(string event_, string file_, DateTime date_,
                                double xpos_, double ypos_, double dir_ =0, double speed_ = 0)
        {
            Event = event_;
            Path = file_;
            Date = date_;
            Lon = xpos_;
            Lat = ypos_;
            Dir = dir_;
            Speed = speed_;
        }

        public string Event { get; set; }
        public string Path { get; set; }
        public DateTime Date { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public double Dir { get; set; }
        public double Speed { get; set; }

        // 녹화 시간 순으로 정렬하기 위한 비교 함수
        public static int DateSort(EventData a, EventData b) { return a.Date.CompareTo(b.Date); }
    }
}
