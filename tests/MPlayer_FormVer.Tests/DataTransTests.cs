/*
 * Checks that DataTrans turns GPRMC position, time and date fields into numbers and a DateTime the
 * same way under any thread culture. It also checks that malformed fields are refused with false
 * and a fixed default output.
 */
using System;
using System.Globalization;
using System.Threading;
using MPlayer_FormVer;
using Xunit;

namespace MPlayer_FormVer.Tests
{
	public class DataTransTests
	{
		[Theory]
		[InlineData("ja-JP")]
		[InlineData("de-DE")]
		public void GprmcFieldsReadAlikeInEveryCulture(string culture)
		{
			// The culture is swapped on the current thread and put back in finally. A failing
			// assertion therefore cannot leave ja-JP or de-DE, whose decimal separator is a comma,
			// in place for later tests.
			CultureInfo saved = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
			try
			{
				Assert.True(DataTrans.Dmm2Degree("3541.1234", "N", out double lat));
				// ddmm.mmmm: 3541.1234 is 35 degrees plus 41.1234 minutes, about 35.685390,
				// compared to 9 decimals.
				Assert.Equal(35 + 41.1234 / 60, lat, 9);
				Assert.True(DataTrans.Dmm2Degree("13945.5000", "W", out double lon));
				// W makes the result negative: -(139 + 45.5/60), about -139.758333.
				Assert.Equal(-(139 + 45.5 / 60), lon, 9);

				// hhmmss.sss then ddmmyy: 050316 is 5 March 2016.
				Assert.True(DataTrans.ToDateTime("052233.000", "050316", out DateTime dt));
				Assert.Equal(new DateTime(2016, 3, 5, 5, 22, 33), dt);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = saved;
			}
		}

		[Fact]
		public void BadFieldsAreRefused()
		{
			// An empty value and an unknown hemisphere letter both give false; the outputs are
			// then 0 and 2000-01-01.
			Assert.False(DataTrans.Dmm2Degree("", "N", out double empty));
			Assert.Equal(0, empty);
			Assert.False(DataTrans.Dmm2Degree("3541.1234", "X", out _));
			Assert.False(DataTrans.ToDateTime("05a233", "050316", out DateTime bad));
			Assert.Equal(new DateTime(2000, 1, 1), bad);
		}
	}
}
