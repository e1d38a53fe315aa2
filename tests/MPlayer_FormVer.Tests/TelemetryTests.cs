using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.Properties;
using TrackBarCustom;
using Xunit;

namespace MPlayer_FormVer.Tests
{
	[Collection("App")]
	public class TelemetryTests
	{
		private readonly AppFixture app;

		public TelemetryTests(AppFixture app_)
		{
			app = app_;
		}

		private T Field<T>(string name) =>
			app.Ui(() => (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Form));

		private static void Mouse(Control c, string handler, int x, int y) =>
			typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });

		private T Owned<T>() where T : Form => app.Ui(() => app.Form.OwnedForms.OfType<T>().FirstOrDefault(f => f.Visible));

		[Fact]
		public void ClipLogDrivesChartLabelsMeterAndScope()
		{
			// The first clip (2 s) has a log of 10 samples, 200 ms each: 10 knots (18.52 km/h) for
			// samples 0-4, 11 knots for 5-9; sample j of group k has G x = 0.1 (j + 1),
			// y = -0.05 (k + 1).
			string card = Recorder.Card();
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));
			DSP player = app.Form.MediaPlayer;
			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0));
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING));
			// It plays a moment before the pause, past the player's first tick (which reports the
			// clip again and so resets the displays).
			FakeTrackBar bar = app.Find<FakeTrackBar>("trackBarPlayPosition");
			Assert.True(app.WaitFor(() => bar.Value > 300));
			app.Ui(() => app.Find<Button>("button_Play").PerformClick());
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PAUSED));

			Chart chart = app.Find<Chart>("chartAccel");
			Assert.Equal(10, app.Ui(() => chart.Series[0].Points.Count));
			Assert.Equal(18.52, app.Ui(() => chart.Series[3].Points[0].YValues[0]), 2);
			Assert.Equal(20.37, app.Ui(() => chart.Series[3].Points[9].YValues[0]), 2);

			PictureBox line = app.Find<PictureBox>("lineOnChart");
			PictureBox meter = app.Find<PictureBox>("picBoxSpeedMeter");
			PictureBox scope = app.Find<PictureBox>("picboxScope");
			string[] Seek(int ms)
			{
				// A drag on the position bar: the bar's value, then the player's position.
				app.Ui(() => { bar.Value = ms; player.PlayPosition = ms / 1000d; });
				return app.Ui(() => new[] { Pixels(meter.Image), Pixels(scope.Image) });
			}
			int LineX(int index) => app.Ui(() => line.Visible ? line.Left + line.Width / 2 - chart.Left - (int)chart.ChartAreas[0].AxisX.ValueToPixelPosition(index) : int.MaxValue);

			string[] at2 = Seek(500);
			Assert.InRange(LineX(2), -1, 1);
			Assert.Equal("0.30 G", app.Ui(() => app.Find<Label>("labelGInfo").Text));
			Assert.Equal("18 km/h", app.Ui(() => app.Find<Label>("labelSpeedInfo").Text));

			string[] at7 = Seek(1500);
			Assert.InRange(LineX(7), -1, 1);
			Assert.Equal("0.32 G", app.Ui(() => app.Find<Label>("labelGInfo").Text));
			Assert.Equal("20 km/h", app.Ui(() => app.Find<Label>("labelSpeedInfo").Text));
			// The log's fix is valid, so the "GPS off" mark is gone.
			Assert.Null(app.Ui(() => app.Find<Button>("gpsInfoButton").Image));
			// The needle turns with the speed and the scope's trail grows with the index.
			Assert.NotEqual(at2[0], at7[0]);
			Assert.NotEqual(at2[1], at7[1]);

			// The scale button (shown once the log has a sample here) steps 0.5G, 1G, 2G, 0.5G and
			// redraws the scope.
			Button scale = app.Find<Button>("buttonScale");
			Assert.True(app.Ui(() => scale.Visible));
			double[] maxima = Enumerable.Range(0, 3).Select(i =>
			{
				app.Ui(() => scale.PerformClick());
				if (i == 0)
				{
					Assert.NotEqual(at7[1], app.Ui(() => Pixels(scope.Image)));
				}
				return Field<double>("scopeMaxValue");
			}).ToArray();
			Assert.Equal(new[] { 1d, 2d, 0.5d }, maxima);

			// A clip without a log hides the line.
			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(1));
			Assert.True(app.WaitFor(() => player.CurrentIndex == 1 && player.PlayState == DSP.PLAYSTATE.PLAYING));
			Assert.False(app.Ui(() => line.Visible));
			app.Ui(() => player.Stop());
		}

		[Fact]
		public void AnotherClipShowsFromItsStartAndItsWholeChartTheRearSwitchKeepsThePlace()
		{
			// The EVENT clip (Files row 2, 2 s, log from 14:23:00) gets a rear twin.
			string card = Recorder.Card();
			File.Copy(Path.Combine(card, "EVENT", "160305142300.MP4"), Path.Combine(card, "EVENT", "160305142300_R.MP4"));
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));
			DSP player = app.Form.MediaPlayer;
			FakeTrackBar bar = app.Find<FakeTrackBar>("trackBarPlayPosition");
			Label time = app.Find<Label>("labelTimeDisplay");
			Chart chart = app.Find<Chart>("chartAccel");
			var times = new List<string>();
			int wholePaints = 0;
			app.Ui(() =>
			{
				time.TextChanged += (s, e) => times.Add(time.Text);
				chart.Paint += (s, e) => wholePaints += e.ClipRectangle.Contains(chart.ClientRectangle) ? 1 : 0;
			});
			// The readings shown while the clip plays on from the given state never go back in time.
			void PlaysOnFrom(Action start, Func<bool> started)
			{
				app.Ui(() => { times.Clear(); times.Add(time.Text); wholePaints = 0; start(); });
				Assert.True(app.WaitFor(() => started() && player.PlayState == DSP.PLAYSTATE.PLAYING));
				Assert.True(app.WaitFor(() => bar.Value > 1500));
				string[] shown = app.Ui(() => times.Where(t => !t.StartsWith("-")).ToArray());
				Assert.Equal(shown.OrderBy(t => t, StringComparer.Ordinal), shown);
			}

			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0));
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING && bar.Value > 1500));
			PlaysOnFrom(() => MainWindowTests.Playlist(app).PlaySelectedIndex(2), () => player.CurrentIndex == 2);
			Assert.True(app.Ui(() => wholePaints > 0));

			app.Ui(() => { player.Pause(); player.PlayPosition = 1.2; player.Pause(); });
			Assert.True(app.WaitFor(() => bar.Value >= 1200));
			Button camera = app.Find<Button>("btCamFront");
			try
			{
				PlaysOnFrom(camera.PerformClick, () => player.PlayerScreen == DSP.PLAYER_SCREEN.REAR);
			}
			finally
			{
				app.Ui(() => { camera.PerformClick(); player.Stop(); });
			}
		}

		private static string Pixels(Image img)
		{
			using (var bmp = new Bitmap(img))
			{
				return string.Concat(Enumerable.Range(0, bmp.Width * bmp.Height).Select(i => bmp.GetPixel(i % bmp.Width, i / bmp.Width).ToArgb().ToString("x")));
			}
		}

		[Fact]
		public void VolumeSliderSetsThePlayersVolume()
		{
			app.Ui(() => app.Find<Button>("buttonVolume").PerformClick());
			VolumeCtrl window = Owned<VolumeCtrl>();
			Assert.NotNull(window);
			FakeTrackBar slider = app.Ui(() => window.Controls.OfType<FakeTrackBar>().Single());
			Assert.Equal(50, app.Ui(() => slider.Value));

			// A click a quarter down the upright slider sets about three quarters.
			app.Ui(() => Mouse(slider, "OnMouseDown", slider.Width / 2, slider.Height / 4));
			int value = app.Ui(() => slider.Value);
			Assert.InRange(value, 70, 85);
			Assert.Equal(value, app.Ui(() => app.Form.MediaPlayer.Volume), 3);

			app.Ui(() => app.Find<Button>("buttonVolume").PerformClick());
			Assert.True(app.Ui(() => window.IsDisposed));
		}

		[Fact]
		public void ZoomWindowZoomsAndMovesTheCentre()
		{
			string card = Recorder.Card();
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));
			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0));
			app.Ui(() => app.Find<Button>("buttonZoom").PerformClick());
			ZoomWindow window = Owned<ZoomWindow>();
			Assert.NotNull(window);
			DSP player = app.Form.MediaPlayer;
			PictureWindow still = app.Form.PicWindow;

			app.Ui(() => window.Controls.OfType<Button>().Single(b => b.Text == "x2").PerformClick());
			Assert.Equal(2, app.Ui(() => player.Multi));
			Assert.Equal(2, app.Ui(() => still.Multi));

			// A click in the frame moves the centre there; near an edge it stops where the shown
			// half still fits inside the picture.
			PictureBox frame = app.Ui(() => window.Controls.OfType<PictureBox>().Single());
			app.Ui(() => Mouse(frame, "OnMouseDown", frame.Width * 3 / 5, frame.Height * 2 / 5));
			Assert.Equal(0.6, app.Ui(() => player.CenterRateX), 2);
			Assert.Equal(0.4, app.Ui(() => player.CenterRateY), 2);
			Assert.Equal(0.6, app.Ui(() => still.CenterRateX), 2);
			app.Ui(() => Mouse(frame, "OnMouseDown", frame.Width - 1, 0));
			Assert.Equal(0.75, app.Ui(() => player.CenterRateX), 2);
			Assert.Equal(0.25, app.Ui(() => player.CenterRateY), 2);

			app.Ui(() => window.Controls.OfType<Button>().Single(b => b.Text == "x1").PerformClick());
			Assert.Equal(1, app.Ui(() => player.Multi));
			app.Ui(() => app.Find<Button>("buttonZoom").PerformClick());
			Assert.True(app.Ui(() => window.IsDisposed));
		}

		[Fact]
		public void StillGoesFullScreenAndBack()
		{
			string card = Recorder.Card();
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));
			PictureWindow still = app.Form.PicWindow;
			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0, PlayListWindow.Target.PICTURE));
			Assert.True(app.Ui(() => still.Visible));

			app.Ui(() => app.Find<Button>("buttonFullScreen").PerformClick());
			Assert.True(app.Ui(() => still.TopLevel && still.FullScreen && still.Parent == null));
			Rectangle screen = app.Ui(() => Screen.FromControl(app.Form).Bounds);
			Assert.Equal(screen, app.Ui(() => still.Bounds));
			Assert.True(app.WaitFor(() => app.Shown(still) == screen.Size));
			// It has the keyboard, so a key (Escape) brings it back.
			Assert.True(app.Ui(() => still.Focused));

			app.Ui(() => app.Form.AttachPictureWindow(true));
			Panel panel = app.Find<Panel>("panelMediaPlayer");
			Assert.True(app.Ui(() => !still.TopLevel && !still.FullScreen && still.Parent == panel && still.Visible));
			Assert.Equal(app.Ui(() => panel.ClientSize), app.Ui(() => still.Size));
			// The still clicked next shows in the player area.
			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0, PlayListWindow.Target.PICTURE));
			Assert.True(app.WaitFor(() => app.Shown(still) == panel.ClientSize));
			app.Ui(() => app.Form.RefreshPlayListFromFolder(string.Empty));
		}

		[Fact]
		public void VersionDialogShowsNameAndVersion()
		{
			ToolStripItem item = app.Ui(() => ((ToolStripMenuItem)app.Find<MenuStrip>("menuStrip").Items["helpMenuItem"]).DropDownItems["versionMenuItem"]);
			// The dialog is modal, so the menu item is clicked from a later turn of the UI loop.
			app.Ui(() => app.Form.BeginInvoke((Action)item.PerformClick));
			Assert.True(app.WaitFor(() => Application.OpenForms.OfType<VersionDialog>().Any(f => f.Visible)));
			VersionDialog dialog = app.Ui(() => Application.OpenForms.OfType<VersionDialog>().First());
			string[] texts = app.Ui(() => dialog.Controls.Cast<Control>().Select(c => c.Text).ToArray());
			Assert.Contains(Resources.STRING_APPNAME, texts);
			Assert.Contains(texts, t => t.Contains(app.Ui(() => app.Form.AppVersion.FileVersion)));

			app.Ui(() => dialog.Controls.OfType<Button>().Single().PerformClick());
			Assert.True(app.WaitFor(() => dialog.IsDisposed));
		}
	}
}
