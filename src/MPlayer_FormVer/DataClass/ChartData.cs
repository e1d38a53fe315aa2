/*
 * Holds one sample of three-axis sensor readings with a timestamp and speed, plus a planar
 * magnitude and angle derived from two of the axes. The timestamp is stored as a millisecond count
 * in TimeValue. The Date property converts to and from that count against
 * MainForm.Instance.UnixEpoch, so that object must exist before Date is read or written.
 */
using System;

namespace MPlayer_FormVer.DataClass
{
    public class ChartData
    {
        public ChartData()
        {
            TimeValue = 0;
            XValue = 0;
            YValue = 0;
            ZValue = 0;
            Speed = 0;
        }

        public ChartData(long date_, double xValue_, double yValue_, double zValue_, double speed_)
        {
            TimeValue = date_;
            XValue = xValue_;
            YValue = yValue_;
            ZValue = zValue_;
            VectorValue = GetVector(xValue_, yValue_, zValue_);
            VectorAngle = GetAngle(yValue_, xValue_);
            Speed = speed_;
        }

        public ChartData(DateTime date_, double xValue_, double yValue_, double zValue_, double speed_)
        {
            Date = date_;
            XValue = xValue_;
            YValue = yValue_;
            ZValue = zValue_;
            VectorValue = GetVector(xValue_, yValue_, zValue_);
            VectorAngle = GetAngle(yValue_, xValue_);
            Speed = speed_;
        }
                
        public DateTime Date
        {
            get
            {
                return MainForm.Instance.UnixEpoch.AddMilliseconds(TimeValue);
            }
            set
            {
                // The cast to long drops any fraction of a millisecond.
                TimeSpan ts = value - MainForm.Instance.UnixEpoch;
                TimeValue = (long)ts.TotalMilliseconds;
            }
        }
        public long TimeValue { get; set; }
        public double XValue { get; set; }
        public double YValue { get; set; }
        public double ZValue { get; set; }
        public double VectorValue { get; set; }
        public double VectorAngle { get; set; }
        public double Speed { get; set; }
        public bool SpeedValid { get; set; }

        public double GetVector(double gx_, double gy_, double gz_)
        {
            // Only the first two components enter the magnitude and gz_ is not read, so 3 and 4
            // give 5 whatever gz_ is.
            double val = Math.Sqrt(Math.Pow(gx_, 2) + Math.Pow(gy_, 2));
            return !Double.IsNaN(val) ? val : 0;
        }

        /// <summary>
        /// Returns radians in the range 0 to 2π, measured from the positive gx_ axis. The reference
        /// angle from Atan of the absolute ratio is moved into the quadrant given by the signs, so
        /// gx_ = -1 and gy_ = 1 give π - π/4 = 3π/4.
        /// </summary>
        public double GetAngle(double gx_, double gy_)
        {
            double angle = Math.Atan(Math.Abs(gy_ / gx_));
            if ((gx_ >= 0) && (gy_ >= 0)) { }
            else if ((gx_ >= 0) && (gy_ < 0)) angle = 2 * Math.PI - angle;
            else if ((gx_ < 0) && (gy_ >= 0)) angle = Math.PI - angle;
            else angle = Math.PI + angle;
            // When both inputs are zero, 0/0 yields NaN and the result falls back to 0.
            return !Double.IsNaN(angle) && !Double.IsInfinity(angle) ? angle : 0;
        }



    }
}
