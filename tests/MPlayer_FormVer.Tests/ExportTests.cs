using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Ionic.Zip;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.Properties;
using Xunit;

namespace MPlayer_FormVer.Tests
{
	[Collection("App")]
	public class ExportTests
	{
		private readonly AppFixture app;

		public ExportTests(AppFixture app_)
		{
			app = app_;
		}

		/// <summary>
		/// NORMAL: a 3 s clip with a 3 s log (15 points) and a 3 s clip without one, EVENT: a 2 s
		/// clip with a log, PICTURE: a still; loaded, the first clip shown and paused at 1 s.
		/// </summary>
		private DSP LoadAndPause()
		{
			string card = Recorder.NewFolder();
			Recorder.Clip(card, "NORMAL", "160305142233", 3);
			Recorder.Log(card, "NORMAL", "160305142233", 142233, 10, 3);
			Recorder.Clip(card, "NORMAL", "160305142236", 3);
			Recorder.Clip(card, "EVENT", "160305142300", 2);
			Recorder.Log(card, "EVENT", "160305142300", 142300, 20);
			Recorder.Still(card, "PICTURE", "160305142240");
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));
			DSP player = app.Form.MediaPlayer;
			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0));
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING));
			app.Ui(() => { player.Pause(); player.PlayPosition = 1.0; });
			return player;
		}

		/// <summary>
		/// The log's UTC time hhmmss on 2016-03-05 as the program shows it (local time).
		/// </summary>
		private static string Local(int hhmmss) =>
			DateTime.ParseExact("20160305" + hhmmss, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);

		/// <summary>
		/// The modal dialog shown now: Mono draws file dialogs and message boxes as forms.
		/// </summary>
		private Form Modal()
		{
			Form dlg = null;
			Assert.True(app.WaitFor(() => (dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal)) != null, 60000));
			return dlg;
		}

		/// <summary>
		/// Sets start and end at the player positions the two actions leave, ticks the date box and
		/// exports to a new file, answering the save dialog; returns the file and the ASS file read
		/// while the closing message is shown (the window deletes it when it closes).
		/// </summary>
		private (string Mp4, string Ass) Cut(DSP player, Action toStart, Action toEnd)
		{
			app.Ui(() => app.Find<Button>("buttonVideoCut").PerformClick());
			VideoCutWnd cut = app.Ui(() => Application.OpenForms.OfType<VideoCutWnd>().Single());
			Func<string, Control> c = name => cut.Controls.Find(name, true)[0];
			// The overlay boxes' texts fit the layout: none covers another, so a click on a text ticks its box.
			CheckBox[] boxes = new[] { "checkboxDate", "checkBoxSpeed", "checkBoxG", "checkBoxLatLon", "checkBoxDir" }.Select(n => (CheckBox)c(n)).ToArray();
			Assert.False(app.Ui(() => boxes.Any(a => boxes.Any(b => a != b && a.Bounds.IntersectsWith(b.Bounds)))));
			app.Ui(toStart);
			app.Ui(() => ((Button)c("buttonSetS")).PerformClick());
			app.Ui(toEnd);
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PAUSED));
			app.Ui(() =>
			{
				((Button)c("buttonSetE")).PerformClick();
				((CheckBox)c("checkboxDate")).Checked = true;
			});
			string mp4 = Path.Combine(Recorder.NewFolder(), "cut.mp4");
			cut.BeginInvoke((Action)(() => ((Button)c("buttonExport")).PerformClick()));
			Form save = Modal();
			app.Ui(() =>
			{
				save.Controls.OfType<ComboBox>().Single(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = mp4;
				save.AcceptButton.PerformClick();
			});
			Form done = Modal();
			string ass = Path.Combine(Path.GetTempPath(), "test3.ass");
			ass = File.Exists(ass) ? File.ReadAllText(ass) : string.Empty;
			app.Ui(() => done.Close());
			Assert.True(app.WaitFor(() => cut.IsDisposed));
			return (mp4, ass);
		}

		private static double Seconds(string mp4)
		{
			var p = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + mp4 + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			string s = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return double.Parse(s, CultureInfo.InvariantCulture);
		}

		private string Capture()
		{
			Func<string, Array> field = name => (Array)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Form);
			string jpg = Path.Combine(Recorder.NewFolder(), "cap.jpg");
			Assert.True(app.Ui(() => app.Form.CaptureImage(field("locationData").Cast<LocationData>().ToList(), field("chartData").Cast<ChartData>().ToList(), jpg)));
			return jpg;
		}

		private static string Ascii(Image img, int id) => Encoding.ASCII.GetString(img.GetPropertyItem(id).Value);

		private static double Degrees(Image img, int id)
		{
			byte[] dms = img.GetPropertyItem(id).Value;
			return Enumerable.Range(0, 3).Sum(i => (double)BitConverter.ToUInt32(dms, i * 8) / BitConverter.ToUInt32(dms, i * 8 + 4) / Math.Pow(60, i));
		}

		private static XDocument Kml(string kmz)
		{
			using (ZipFile zip = ZipFile.Read(kmz))
			{
				ZipEntry entry = Assert.Single(zip.Entries);
				Assert.EndsWith(".kml", entry.FileName);
				using (Stream s = entry.OpenReader())
				{
					return XDocument.Load(s);
				}
			}
		}

		[Fact]
		public void KmzHoldsTheRouteAndTheEvent()
		{
			LoadAndPause();
			string kmz = Path.Combine(Recorder.NewFolder(), "out.kmz");
			Assert.True(app.Ui(() => app.Form.ExportToKmz(kmz)));

			XDocument kml = Kml(kmz);
			XNamespace ns = "http://www.opengis.net/kml/2.2";
			// Every tenth point of the 15: the first and the third second.
			Assert.Equal("139.758333,35.685390,0.0 139.758333,35.685723,0.0", kml.Descendants(ns + "LineString").Single().Element(ns + "coordinates").Value.Trim());
			XElement ev = kml.Descendants(ns + "Folder").Single(f => (string)f.Element(ns + "name") == Resources.STRING_EVENT_EVENTREC).Element(ns + "Placemark");
			Assert.Equal("139.758333,35.685390,0", ev.Element(ns + "Point").Element(ns + "coordinates").Value);
			Assert.Contains("<img src='data:image/jpeg;base64,", ev.Element(ns + "description").Value);
		}

		[Fact]
		public void KmzKeepsItsPointsUnderADecimalComma()
		{
			LoadAndPause();
			string kmz = Path.Combine(Recorder.NewFolder(), "out.kmz");
			// Windows gives the program's ja-JP the user's own decimal symbol when the user's locale is ja-JP.
			var comma = (CultureInfo)new CultureInfo("ja-JP").Clone();
			comma.NumberFormat.NumberDecimalSeparator = ",";
			Assert.True(app.Ui(() =>
			{
				CultureInfo saved = Thread.CurrentThread.CurrentCulture;
				Thread.CurrentThread.CurrentCulture = comma;
				try
				{
					return app.Form.ExportToKmz(kmz);
				}
				finally
				{
					Thread.CurrentThread.CurrentCulture = saved;
				}
			}));

			XNamespace ns = "http://www.opengis.net/kml/2.2", gx = "http://www.google.com/kml/ext/2.2";
			XDocument kml = Kml(kmz);
			Assert.Equal("139.758333,35.685390,0.0 139.758333,35.685723,0.0", kml.Descendants(ns + "LineString").Single().Element(ns + "coordinates").Value.Trim());
			Assert.Equal("139.758333 35.685390 0", kml.Descendants(gx + "coord").First().Value);
			XElement ev = kml.Descendants(ns + "Folder").Single(f => (string)f.Element(ns + "name") == Resources.STRING_EVENT_EVENTREC).Element(ns + "Placemark");
			Assert.Equal("139.758333", ev.Element(ns + "LookAt").Element(ns + "longitude").Value);
			Assert.Equal("139.758333,35.685390,0", ev.Element(ns + "Point").Element(ns + "coordinates").Value);
		}

		[Fact]
		public void CutOfOneSecondHoldsTheDate()
		{
			DSP player = LoadAndPause();
			var (mp4, ass) = Cut(player, () => { }, () => player.PlayPosition = 2.0);

			Assert.InRange(Seconds(mp4), 0.9, 1.1);
			// At 1 s: the log's second second, location and G sample alike.
			Assert.Contains("Dialogue: 0,0:00:01.00,0:00:01.10,Default,,0,0,0,," + Local(142234) + "\\N20 km/h\\NG X:0.10 Y:-0.10 Z:1.00\\NLat:35.685557 Lon:139.758333", ass);
		}

		[Fact]
		public void CutAcrossClipsJoinsThePartsAndOneWithoutLogHasNoText()
		{
			DSP player = LoadAndPause();
			var (mp4, ass) = Cut(player, () => player.PlayPosition = 2.0, () =>
			{
				MainWindowTests.Playlist(app).PlaySelectedIndex(1);
				player.Pause();
				player.PlayPosition = 1.0;
			});

			// 1 s of the first clip and 1 s of the second, joined.
			Assert.InRange(Seconds(mp4), 1.9, 2.2);
			// The last part's subtitles: the second clip has no log.
			Assert.StartsWith("[Script Info]", ass);
			Assert.DoesNotContain("Dialogue:", ass);
		}

		[Fact]
		public void CancelledCutLeavesNoFile()
		{
			string card = Recorder.NewFolder();
			Recorder.Clip(card, "NORMAL", "160305142233", 120);
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));
			DSP player = app.Form.MediaPlayer;
			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0));
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING));
			app.Ui(() => app.Find<Button>("buttonVideoCut").PerformClick());
			VideoCutWnd cut = app.Ui(() => Application.OpenForms.OfType<VideoCutWnd>().Single());
			Func<string, Button> b = name => (Button)cut.Controls.Find(name, true)[0];
			app.Ui(() => { player.Pause(); player.PlayPosition = 0.5; b("buttonSetS").PerformClick(); player.PlayPosition = 119.0; });
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PAUSED));
			app.Ui(() => b("buttonSetE").PerformClick());
			string mp4 = Path.Combine(Recorder.NewFolder(), "cut.mp4");
			cut.BeginInvoke((Action)(() => b("buttonExport").PerformClick()));
			Form save = Modal();
			app.Ui(() =>
			{
				save.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = mp4;
				save.AcceptButton.PerformClick();
			});
			// Cancelled once ffmpeg has begun to write, answering the confirmation with its first button, Yes.
			Assert.True(app.WaitFor(() => File.Exists(mp4) && new FileInfo(mp4).Length > 0, 30000));
			cut.BeginInvoke((Action)(() => b("buttonExport").PerformClick()));
			Form ask = null;
			Assert.True(app.WaitFor(() => (ask = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible)) != null));
			app.Ui(() => ask.Controls.OfType<Button>().First().PerformClick());
			Assert.True(app.WaitFor(() => cut.IsDisposed, 30000));
			Assert.False(File.Exists(mp4));
		}

		[Fact]
		public void CaptureHoldsTheDateAndThePosition()
		{
			LoadAndPause();
			using (Image img = Image.FromFile(Capture()))
			{
				Assert.Equal(320, img.Width);
				// 1 s into the clip is the log's second second.
				Assert.Equal(Local(142234).Replace('/', ':') + "\0", Ascii(img, 0x9003));
				Assert.Equal("N\0", Ascii(img, 0x0001));
				Assert.Equal(35 + 41.1334 / 60, Degrees(img, 0x0002), 5);
				Assert.Equal("E\0", Ascii(img, 0x0003));
				Assert.Equal(139 + 45.5 / 60, Degrees(img, 0x0004), 5);
			}
		}

		[Fact]
		public void CaptureOfAStillWithoutPositionHoldsOnlyItsDate()
		{
			LoadAndPause();
			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0, PlayListWindow.Target.PICTURE));
			using (Image img = Image.FromFile(Capture()))
			{
				Assert.Equal("2016:03:05 14:22:40\0", Ascii(img, 0x9003));
				Assert.DoesNotContain(img.PropertyIdList, id => id < 0x100);
			}
		}
	}
}
