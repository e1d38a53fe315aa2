using System;
using System.Globalization;

namespace MPlayer_FormVer
{
	/// <summary>
	/// Parses numbers and dates the same way in every culture: NMEA logs and file names always
	/// use '.' as the decimal point, whatever culture the program runs in.
	/// </summary>
	public static class StrParse
	{
		/// <summary>
		/// Throws FormatException or OverflowException on text that is not a whole number.
		/// </summary>
		public static int ToInt32(string s)
		{
			return int.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
		}

		public static bool TryInt32(string s, out int result)
		{
			return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
		}

		/// <summary>
		/// False, with 0 in result, for empty or bad text.
		/// </summary>
		public static bool TryDouble(string s, out double result)
		{
			return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out result);
		}

		public static DateTime ToDateTime(string s)
		{
			return DateTime.Parse(s, CultureInfo.InvariantCulture);
		}
	}
}
