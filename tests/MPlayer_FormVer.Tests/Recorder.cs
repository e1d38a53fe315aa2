using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace MPlayer_FormVer.Tests
{
	/// <summary>
	/// Builds a folder laid out as the recorder writes its card: clips made by ffmpeg, an NMEA log
	/// beside a clip, and a still in PICTURE.
	/// </summary>
	public static class Recorder
	{
		public static string NewFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "rec_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>
		/// NORMAL: two 2 s clips (the first with a log), EVENT: one clip with a log, PICTURE: a
		/// still.
		/// </summary>
		public static string Card(string root = null)
		{
			root = root ?? NewFolder();
			Clip(root, "NORMAL", "160305142233", 2);
			Log(root, "NORMAL", "160305142233", 142233, 10);
			Clip(root, "NORMAL", "160305142235", 2);
			Clip(root, "EVENT", "160305142300", 2);
			Log(root, "EVENT", "160305142300", 142300, 20);
			Still(root, "PICTURE", "160305142240");
			return root;
		}

		public static string Clip(string root, string folder, string name, int seconds)
		{
			string path = Path.Combine(root, folder, name + ".MP4");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			Ffmpeg(string.Format("-f lavfi -i testsrc=duration={0}:size=320x240:rate=30 -pix_fmt yuv420p -c:v libx264 \"{1}\"", seconds, path));
			return path;
		}

		public static string Still(string root, string folder, string name)
		{
			string path = Path.Combine(root, folder, name + ".JPG");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			Ffmpeg(string.Format("-f lavfi -i testsrc=size=320x240 -frames:v 1 \"{0}\"", path));
			return path;
		}

		/// <summary>
		/// One $GPRMC group a second (each followed by five $GSENS lines; two groups unless told)
		/// starting at hhmmss on 2016-03-05, at 35 41.1234'N 139 45.5'E, moving north at the given knots.
		/// </summary>
		public static string Log(string root, string folder, string name, int hhmmss, double knots, int groups = 2)
		{
			string path = Path.Combine(root, folder, name + ".NMEA");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			var sb = new StringBuilder("$GTRIP,T" + name + "\n");
			for (int i = 0; i < groups; i++)
			{
				sb.AppendFormat(CultureInfo.InvariantCulture, "$GPRMC,{0:D6}.000,A,{1:F4},N,13945.5000,E,{2:F1},0.0,050316,,,A\n", hhmmss + i, 3541.1234 + i * 0.01, knots + i);
				for (int j = 0; j < 5; j++)
				{
					sb.AppendFormat(CultureInfo.InvariantCulture, "$GSENS,{0:F2},{1:F2},1.00\n", 0.1 * (j + 1), -0.05 * (i + 1));
				}
			}
			File.WriteAllText(path, sb.ToString());
			return path;
		}

		public static void Ffmpeg(string args)
		{
			using (var p = Process.Start(new ProcessStartInfo("ffmpeg", "-y -loglevel error " + args) { UseShellExecute = false }))
			{
				p.WaitForExit();
				if (p.ExitCode != 0)
				{
					throw new InvalidOperationException("ffmpeg failed: " + args);
				}
			}
		}
	}
}
