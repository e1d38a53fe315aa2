/*
 * Checks that a still's EXIF position reaches the picture window and the map, and that the next
 * and previous buttons step through the PICTURE list. The first still is written by
 * MainForm.SaveCaptureImage with a location. The second is made by ffmpeg with none, so stepping
 * to it must clear the position.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;
using Xunit;

namespace MPlayer_FormVer.Tests
{
	[Collection("App")]
	public class StillTests
	{
		private readonly AppFixture app;

		public StillTests(AppFixture app_)
		{
			app = app_;
		}

		[Fact]
		public void StillShowsItsExifPositionOnTheMapAndStepsToTheNext()
		{
			string root = Recorder.NewFolder();
			string first = Path.Combine(root, "PICTURE", "160305142240.JPG");
			Directory.CreateDirectory(Path.GetDirectoryName(first));
			// Lat 35.5 and Lon 139.75 are written into the image, so they should come back from
			// its EXIF.
			var loc = new LocationData { Lat = 35.5, Lon = 139.75, LonLatValid = true, Dir = 90, DirValid = true };
			using (var bmp = new Bitmap(64, 48))
			{
				MainForm.SaveCaptureImage(bmp, first, new DateTime(2016, 3, 5, 14, 22, 40), loc);
			}
			// Its name sorts after the first still, which therefore is PICTURE index 0.
			Recorder.Still(root, "PICTURE", "160305142250");
			app.Ui(() => app.Form.RefreshPlayListFromFolder(root));
			var map = (MapWindow)typeof(MainForm).GetField("mapWindow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Form);
			WebView2 browser = app.Ui(() => map.Browser);
			// Cleared so the moveMap matched below comes from opening this still.
			app.Ui(() => browser.Scripts.Clear());

			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0, PlayListWindow.Target.PICTURE));
			Assert.True(app.Ui(() => app.Form.PicWindow.Visible && app.Form.PicWindow.Loc.LonLatValid));
			Assert.Equal(35.5, app.Ui(() => app.Form.PicWindow.Loc.Lat), 4);
			// Longitude comes first, written with a point: "moveMap(139.75, 35.5".
			string fix = string.Format(CultureInfo.InvariantCulture, "moveMap({0}, {1}", 139.75, 35.5);
			Assert.True(app.WaitFor(() => browser.Scripts.Any(s => s.StartsWith(fix))));

			app.Ui(() => app.Find<Button>("buttonNext").PerformClick());
			Assert.Equal(1, app.Ui(() => MainWindowTests.Playlist(app).GetCurrentIndex(PlayListWindow.Target.PICTURE)));
			// The ffmpeg still carries no position, so the window's location turns invalid.
			Assert.False(app.Ui(() => app.Form.PicWindow.Loc.LonLatValid));
			app.Ui(() => app.Find<Button>("buttonPrev").PerformClick());
			Assert.Equal(0, app.Ui(() => MainWindowTests.Playlist(app).GetCurrentIndex(PlayListWindow.Target.PICTURE)));
		}
	}
}
