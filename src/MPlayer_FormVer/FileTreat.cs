using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Security;
using System.Globalization;
using System.Collections.Generic;
using MPlayer_FormVer.DataClass;

namespace MPlayer_FormVer
{
	/// <summary>
	/// File work for the recorder's folders, the backup and the video cut.
	/// </summary>
	public class FileTreat
	{
		/// <summary>Folders the recorder writes clips and stills into</summary>
		private static readonly string[] recFolders = { "NORMAL", "EVENT", "MANUAL", "PARKING_NORMAL", "PARKING_EVENT", "PICTURE" };
		/// <summary>Suffix of a rear-camera file name</summary>
		private const string rearSuffix = "_R";
		/// <summary>Time step of the cut window's overlay (ms)</summary>
		private const int stepMs = 100;
		private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

		/// <summary>
		/// Front *.MP4 of a recorder root (holding NORMAL, EVENT, ...) or of one of those folders, in recording order
		/// </summary>
		public Dictionary<string, DCFInfo> GetVideos(string folder)
		{
			return GetFrontFiles(folder, "*.MP4");
		}

		/// <summary>
		/// Front *.JPG, as GetVideos
		/// </summary>
		public Dictionary<string, DCFInfo> GetPictures(string folder)
		{
			return GetFrontFiles(folder, "*.JPG");
		}

		private Dictionary<string, DCFInfo> GetFrontFiles(string folder, string pattern)
		{
			var dirs = new List<string>();
			if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
			{
				folder = Path.GetFullPath(folder);
				if (recFolders.Contains(Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar))))
					dirs.Add(folder);
				else
					dirs.AddRange(recFolders.Select(d => Path.Combine(folder, d)).Where(Directory.Exists));
			}
			return dirs.SelectMany(d => Directory.GetFiles(d, pattern))
				.Where(f => !Path.GetFileNameWithoutExtension(f).EndsWith(rearSuffix))
				.Select(f => new DCFInfo(f))
				.OrderBy(d => d.FileDate).ThenBy(d => Path.GetFileName(d.FilePath), StringComparer.Ordinal)
				.ToDictionary(d => d.FilePath);
		}

		/// <summary>
		/// Front path -> rear file: the same folder and name with "_R" before the extension (A.MP4 -> A_R.MP4), when it exists
		/// </summary>
		public Dictionary<string, string> GetRearFiles(Dictionary<string, DCFInfo> fronts)
		{
			var result = new Dictionary<string, string>();
			foreach (string path in fronts.Keys)
			{
				string rear = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + rearSuffix + Path.GetExtension(path));
				if (File.Exists(rear))
					result.Add(path, rear);
			}
			return result;
		}

		/// <summary>
		/// The phone app's thumbnail of a clip: the same folder and name with the extension ".THM" (A.MP4 -> A.THM)
		/// </summary>
		public string GetThumb4SmartPhonePath(string mediaPath)
		{
			return Path.ChangeExtension(mediaPath, ".THM");
		}

		/// <summary>
		/// The same file under newRoot (a path outside oldRoot keeps only its name)
		/// </summary>
		public string ReplacePath(string path, string oldRoot, string newRoot)
		{
			string full = Path.GetFullPath(path);
			string root = Path.GetFullPath(oldRoot).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string rel = full.StartsWith(root, StringComparison.Ordinal) ? full.Substring(root.Length) : Path.GetFileName(full);
			return Path.Combine(newRoot, rel);
		}

		/// <summary>
		/// Removes the empty folders under root, deepest first; root is kept
		/// </summary>
		public void DeleteBlankFolder(string root)
		{
			try
			{
				foreach (string dir in Directory.GetDirectories(root))
				{
					DeleteBlankFolder(dir);
					if (!Directory.EnumerateFileSystemEntries(dir).Any())
						Directory.Delete(dir);
				}
			}
			catch (Exception e)
			{
				MainForm.Log.Write("空フォルダ削除でエラー {0}", e);
			}
		}

		/// <summary>
		/// fonts.conf for ffmpeg's libass: the Windows fonts folder, the Linux fonts and a cache beside the file
		/// </summary>
		public void CreateFontsConfFile(string path)
		{
			var sb = new StringBuilder();
			sb.AppendLine("<?xml version=\"1.0\"?>");
			sb.AppendLine("<!DOCTYPE fontconfig SYSTEM \"fonts.dtd\">");
			sb.AppendLine("<fontconfig>");
			string winFonts = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
			if (!string.IsNullOrEmpty(winFonts))
				sb.AppendLine($"\t<dir>{SecurityElement.Escape(winFonts)}</dir>");
			sb.AppendLine("\t<dir>/usr/share/fonts</dir>");
			sb.AppendLine("\t<include ignore_missing=\"yes\">/etc/fonts/fonts.conf</include>");
			sb.AppendLine($"\t<cachedir>{SecurityElement.Escape(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), "fontconfig"))}</cachedir>");
			sb.AppendLine("</fontconfig>");
			File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
		}

		/// <summary>
		/// The clip's points every stepMs from offsetMs to lengthMs, as copies; index = time / (lengthMs / count)
		/// </summary>
		public List<LocationData> InterPolateLocationList(List<LocationData> src, double lengthMs, int offsetMs)
		{
			return InterPolate(src, lengthMs, offsetMs, s => new LocationData(s.DateTime, s.Lon, s.Lat, s.Event, s.Dir, s.Speed, s.LonLatValid, s.DirValid, s.SatCount, s.DOP) { SpeedValid = s.SpeedValid });
		}

		/// <summary>
		/// As InterPolateLocationList, for the G and speed samples
		/// </summary>
		public List<ChartData> InterPolateChartList(List<ChartData> src, double lengthMs, int offsetMs)
		{
			return InterPolate(src, lengthMs, offsetMs, s => new ChartData { TimeValue = s.TimeValue, XValue = s.XValue, YValue = s.YValue, ZValue = s.ZValue, VectorValue = s.VectorValue, VectorAngle = s.VectorAngle, Speed = s.Speed, SpeedValid = s.SpeedValid });
		}

		private List<T> InterPolate<T>(List<T> src, double lengthMs, int offsetMs, Func<T, T> copy)
		{
			var result = new List<T>();
			if (src == null || src.Count == 0 || lengthMs <= 0)
				return result;
			double interval = lengthMs / src.Count;
			for (double t = offsetMs; t < lengthMs; t += stepMs)
				result.Add(copy(src[Math.Min((int)(t / interval), src.Count - 1)]));
			return result;
		}

		/// <summary>
		/// ASS subtitles for ffmpeg's ass filter: one event per stepMs from 0 with the chosen items
		/// </summary>
		public void CreateAss(List<LocationData> locs, List<ChartData> chts, string assPath, bool date, bool speed, bool g, bool latLon, bool dir)
		{
			const string none = "---";
			var sb = new StringBuilder();
			sb.AppendLine("[Script Info]");
			sb.AppendLine("ScriptType: v4.00+");
			sb.AppendLine("PlayResX: 1920");
			sb.AppendLine("PlayResY: 1080");
			sb.AppendLine("ScaledBorderAndShadow: yes");
			sb.AppendLine();
			sb.AppendLine("[V4+ Styles]");
			sb.AppendLine("Format: Name, Fontname, Fontsize, PrimaryColour, SecondaryColour, OutlineColour, BackColour, Bold, Italic, Underline, StrikeOut, ScaleX, ScaleY, Spacing, Angle, BorderStyle, Outline, Shadow, Alignment, MarginL, MarginR, MarginV, Encoding");
			sb.AppendLine("Style: Default,Arial,40,&H00FFFFFF,&H000000FF,&H00000000,&H80000000,0,0,0,0,100,100,0,0,1,2,1,1,30,30,30,1");
			sb.AppendLine();
			sb.AppendLine("[Events]");
			sb.AppendLine("Format: Layer, Start, End, Style, Name, MarginL, MarginR, MarginV, Effect, Text");
			Func<int, string> assTime = ms => string.Format(inv, "{0}:{1:D2}:{2:D2}.{3:D2}", ms / 3600000, ms / 60000 % 60, ms / 1000 % 60, ms / 10 % 100);
			int count = Math.Max(locs.Count, chts.Count);
			for (int i = 0; i < count; i++)
			{
				LocationData l = i < locs.Count ? locs[i] : null;
				ChartData c = i < chts.Count ? chts[i] : null;
				var items = new List<string>();
				if (date)
					items.Add(l != null && l.DateTime.Year != 1900 ? l.DateTime.ToString("yyyy/MM/dd HH:mm:ss", inv) : none);
				if (speed)
					items.Add(c != null && c.SpeedValid ? string.Format(inv, "{0:F0} km/h", c.Speed) : none + " km/h");
				if (g)
					items.Add(c != null ? string.Format(inv, "G X:{0:F2} Y:{1:F2} Z:{2:F2}", c.XValue, c.YValue, c.ZValue) : "G " + none);
				if (latLon)
					items.Add(l != null && l.LonLatValid ? string.Format(inv, "Lat:{0:F6} Lon:{1:F6}", l.Lat, l.Lon) : "Lat/Lon " + none);
				if (dir)
					items.Add(l != null && l.DirValid ? string.Format(inv, "Dir:{0:F0}°", l.Dir) : "Dir " + none);
				sb.AppendLine($"Dialogue: 0,{assTime(i * stepMs)},{assTime((i + 1) * stepMs)},Default,,0,0,0,,{string.Join("\\N", items)}");
			}
			File.WriteAllText(assPath, sb.ToString(), new UTF8Encoding(false));
		}

		/// <summary>
		/// ffmpeg concat demuxer list: file '...' lines, UTF-8 without BOM
		/// </summary>
		public void CreateConcatList(List<string> files, string listPath)
		{
			File.WriteAllLines(listPath, files.Select(f => "file '" + f.Replace("'", "'\\''") + "'"), new UTF8Encoding(false));
		}
	}
}
