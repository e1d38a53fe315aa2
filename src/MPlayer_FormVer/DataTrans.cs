/*
 * Static conversion helpers for speeds, elapsed times, NMEA date and time strings, and latitude
 * and longitude in several notations. They also build 8-byte rational byte arrays and apply a pair
 * of linear coordinate transforms. Most parsers return false on bad input and still assign the out
 * value, so callers must check the return before using it. The Dmm and Dms readers share one
 * arithmetic path that turns a ddmm.mmm style number into decimal degrees.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MPlayer_FormVer
{
    public static class DataTrans
    {
        /// <summary>
        /// Multiplies by 0.53996 knots per km/h; Knot2Kmh uses 1.852 km/h per knot, its approximate
        /// inverse.
        /// </summary>
        public static double Kmh2Knot(double kmh)
        {
            return 0.53996 * kmh;
        }

        public static double Knot2Kmh(double knot)
        {
            return 1.852 * knot;
        }

        /// <summary>
        /// Adds the seconds to a zero-tick DateTime and prints only the hours, minutes and seconds.
        /// So 3725 gives "01:02:05", and a day or more wraps around: 90000 gives "01:00:00".
        /// Negative or invalid inputs that make the date arithmetic throw return "0:00:00".
        /// </summary>
        public static string ToTimeString(double timeSecond_)
        {
            try
            {
                DateTime date = new DateTime(0);
                date = date.Add(TimeSpan.FromSeconds(timeSecond_));
                return date.ToString("HH:mm:ss");
            }
            catch
            {
                return "0:00:00";
            }
        }

        /// <summary>
        /// Scales both values by 10^decimalPoint and truncates to long before comparing. With 6
        /// digits, 1.0000004 and 1.0000001 both become 1000000 and compare equal.
        /// </summary>
        public static bool IsEqualDouble(double a_,double b_,int decimalPoint_ = 6)
        {
            long aa = (long)(a_ * Math.Pow(10, decimalPoint_));
            long bb = (long)(b_ * Math.Pow(10, decimalPoint_));

            return aa == bb;
        }

        /// <summary>
        /// Expects nmeaDate as ddmmyy and nmeaTime as hhmmss with an optional fraction. The
        /// two-digit year is added to the current century, and the digits after the dot are read as
        /// an integer millisecond count. For example, "123456.25" gives 12:34:56 plus 25 ms.
        /// Out-of-range fields make the DateTime constructor throw, which yields false and a fixed
        /// fallback value.
        /// </summary>
        public static bool ToDateTime(string nmeaTime, string nmeaDate, out DateTime result)
        {
            if (nmeaDate.Length < 6 || nmeaTime.Length < 6)
            {
                result = new DateTime(2000, 1, 1, 0, 0, 0);
                return false;
            }
            try
            {
                int day = StrParse.ToInt32(nmeaDate.Substring(0, 2));
                int month = StrParse.ToInt32(nmeaDate.Substring(2, 2));
                int year = (DateTime.Now.Year / 100 * 100) + StrParse.ToInt32(nmeaDate.Substring(4, 2));

                int hour = StrParse.ToInt32(nmeaTime.Substring(0, 2));
                int min = StrParse.ToInt32(nmeaTime.Substring(2, 2));
                int sec = StrParse.ToInt32(nmeaTime.Substring(4, 2));
                int msec = 0;
                string[] args = nmeaTime.Split('.');
                if (args.Length == 2)
                {
                    msec = StrParse.ToInt32(args[1]);
                }
                result = new DateTime(year, month, day, hour, min, sec).AddMilliseconds(msec);
            }
            catch
            {
                result = new DateTime(2000, 1, 1, 0, 0, 0);
                return false;
            }
            return true;
        }

        public static bool ToNmeaDateAndTime(DateTime dt, out string timeResult,out string dateResult)
        {
            // Output is based on UTC. The year is written as its offset from 2000, which is why
            // years before 2000 are rejected.
            DateTime dt2 = dt.ToUniversalTime();

            if (dt2.Year < 2000)
            {
                timeResult = string.Empty;
                dateResult = string.Empty;
                return false;
            }

            dateResult = string.Format("{0:D2}{1:D2}{2:D2}", dt2.Day, dt2.Month, dt2.Year % 2000);
            timeResult = string.Format("{0:D2}{1:D2}{2:D2}.{3:D2}", dt2.Hour, dt2.Minute, dt2.Second, dt2.Millisecond);
            return true;
        }

        /// <summary>
        /// The sign comes from the hemisphere letter and is applied before conversion. An unknown
        /// letter returns false with the raw parsed number.
        /// </summary>
        public static bool Dmm2Degree(string dmmString, string houi, out double result)
        {
            double num;
            if (!StrParse.TryDouble(dmmString, out num))
            {
                result = num;
                return false;
            }

            double sign = 0;
            switch (houi)
            {
                case "E":
                case "N":
                    sign = 1;
                    break;
                case "W":
                case "S":
                    sign = -1;
                    break;
                default:
                    result = num;
                    return false;
            }
            result = Dmm2Degree(num * sign);
            return true;
        }

        /// <summary>
        /// Reads the number as degrees times 100 plus minutes: 13530.6 gives ii = 135 and 30.6
        /// minutes, so 135 + 0.51 = 135.51.
        /// </summary>
        public static double Dmm2Degree(double dmm)
        {
            int ii = (int)(dmm / 100);
            double shousu = (dmm - (ii * 100));
            return ii + (shousu / 60);
        }

        /// <summary>
        /// Inverse of Dmm2Degree. For example, 35.5 gives 35*100 + 30 = 3530 with "N". The result
        /// is always non-negative, with the sign carried by houi. Out-of-range input returns -999
        /// and false.
        /// </summary>
        public static bool Degree2Dmm(double degree_, bool isLat_, out double result, out string houi)
        {
            houi = string.Empty;
            if (isLat_)
            {
                if (Math.Abs(degree_) <= 90)
                    houi = degree_ >= 0 ? "N" : "S";
            }
            else
            {
                if (Math.Abs(degree_) <= 180)
                    houi = degree_ >= 0 ? "E" : "W";
            }

            if (houi == string.Empty)
            {
                result = -999;
                return false;
            }

            double val = Math.Abs(degree_);
            int ii = (int)(val);
            double d = (val - ii) * 60;
            result = ii * 100 + d;
            return true;
        }

        /// <summary>
        /// Returns the sum even when false. The check only bounds the absolute value to 180,
        /// whether the value is a latitude or a longitude.
        /// </summary>
        public static bool Dms2Degree(double deg, double min, double sec, out double result)
        {
            result = deg + min / 60 + sec / 60 / 60;
            return Math.Abs(result) <= 180;
        }

        public static bool Dms2Degree(string dmsString, string houi, out double result)
        {
            double num;
            if (!StrParse.TryDouble(dmsString, out num))
            {
                result = num;
                return false;
            }

            double sign = 0;
            switch (houi)
            {
                case "E":
                case "N":
                    sign = 1;
                    break;
                case "W":
                case "S":
                    sign = -1;
                    break;
                default:
                    result = num;
                    return false;
            }
            result = Dms2Degree(num * sign);
            return true;
        }

        /// <summary>
        /// Same degrees-times-100-plus-minutes arithmetic as Dmm2Degree, but done on the absolute
        /// value with the sign put back. So -13530.6 gives -135.51.
        /// </summary>
        public static double Dms2Degree(double dms_)
        {
            int sgn = dms_ >= 0 ? 1 : -1;
            double val = Math.Abs(dms_);
            int ii = (int)(val / 100);
            double shousu = (val - (ii * 100));
            return sgn * (ii + (shousu / 60));
        }

        /// <summary>
        /// The hemisphere prefix comes from the sign, and the numbers from the absolute value
        /// computed by the overload below.
        /// </summary>
        public static string Degree2Dms(double degree, bool isLat = true)
        {
            string houi=string.Empty;
            if (isLat)
            {
                houi = degree > 0 ? "N " : "S ";
            }
            else
            {
                houi = degree > 0 ? "E " : "W ";
            }
            Degree2Dms(degree, out int sgn, out int d, out int m, out double s);
            return houi + d.ToString("0") + "度" + m.ToString("00") + "分" + s.ToString("00.000") + "秒";
        }

        /// <summary>
        /// Splits the absolute value step by step: 35.5125 gives deg 35, then 0.5125*60 = 30.75
        /// gives min 30, then 0.75*60 = 45 gives sec 45.
        /// </summary>
        public static void Degree2Dms(double degree,out int sign,out int deg,out int min, out double sec)
        {
            sign = degree >= 0 ? 1 : -1;
            double val = Math.Abs(degree);
            deg = (int)(val);
            val = (val - deg) * 60;
            min = (int)val;
            val = (val - min) * 60;
            sec = (val);
        }

        /// <summary>
        /// Packs three 8-byte rationals for degrees, minutes and seconds into 24 bytes. Degrees and
        /// minutes use denominator 1 and seconds use 1000, so three decimal places of seconds are
        /// kept. The sign is dropped.
        /// </summary>
        public static byte[] Degree2DmsRational(double degree)
        {
            byte[] result = new byte[24];
            double val = Math.Abs(degree);
            int dd = (int)(val);
            val = (val - dd) * 60;
            int mm = (int)(val);
            double ss = (val - mm) * 60;
            byte[] tmp;
            tmp = GetRational(dd, 0);
            Array.Copy(tmp,0, result, 0, 8);
            tmp = GetRational(mm, 0);
            Array.Copy(tmp, 0, result, 8, 8);
            tmp = GetRational(ss, 3);
            Array.Copy(tmp, 0, result, 16, 8);
            return result;
        }

        /// <summary>
        /// The numerator is value*10^digit truncated to uint and the denominator is 10^digit, each
        /// written as 4 bytes in BitConverter's machine byte order. For example, 12.3456 with digit
        /// 3 gives 12345/1000.
        /// </summary>
        public static byte[] GetRational(double value, int digit)
        {
            byte[] rational = new byte[8];
            uint dig = (uint)Math.Pow(10, digit);
            uint val = (uint)(value * dig);
            byte[] tmp = new byte[4];

            tmp = BitConverter.GetBytes(val);
            Array.Copy(tmp, 0, rational, 0, 4);
            tmp = BitConverter.GetBytes(dig);
            Array.Copy(tmp, 0, rational, 4, 4);
            return rational;
        }

        /// <summary>
        /// Applies fixed linear formulas in float precision; WGS2TKY uses nearly opposite
        /// coefficients, so the two approximately undo each other.
        /// </summary>
        public static void TKY2WGS(float lat_t, float lon_t, out float lat_w, out float lon_w)
        {
            lat_w = (float)(lat_t - lat_t * 0.00010695 + lon_t * 0.000017464 + 0.0046017);
            lon_w = (float)(lon_t - lat_t * 0.000046038 - lon_t * 0.000083043 + 0.010040);
        }

        public static void WGS2TKY(float lat_w, float lon_w, out float lat_t, out float lon_t)
        {
            lat_t = (float)(lat_w + lat_w * 0.00010696 - lon_w * 0.000017467 - 0.0046020);
            lon_t = (float)(lon_w + lat_w * 0.000046047 + lon_w * 0.000083049 - 0.010041);
        }

        /// <summary>
        /// Divides by 256 and then converts thousandths of a unit per 3600000. For example, 921600
        /// gives 3600*1000/3600000 = 1.0.
        /// </summary>
        public static double From256ToDegree(int value)
        {
            return (double)(value / 256f * 1000f / 3600000f);
        }

        /// <summary>
        /// Returns the first timestamp whose year is not the StrParse placeholder year. If every
        /// point has that year or the list is empty, a fixed fallback date is returned.
        /// </summary>
        public static DateTime GetExactDate(List<DataClass.LocationData> locDatas)
        {
            foreach (DataClass.LocationData data in locDatas)
            {
                if(data.DateTime.Year != StrParse.ToDateTime("1900/1/1 0:0:0").Year)
                    return data.DateTime;
            }
            return new DateTime(2016, 1, 1);
        }
    }
}
