/*
 * Plays generated clips through the main form's DSP player and checks what its buttons do. These
 * are pause, frame steps, double speed, a seek from the position bar and stop. It also checks that
 * a clip with an AAC track still reaches PLAYING, and that disposing a DSP's host panel unloads it
 * at once.
 */
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TrackBarCustom;
using Xunit;

namespace MPlayer_FormVer.Tests
{
	[Collection("App")]
	public class PlayerTests
	{
		private readonly AppFixture app;

		public PlayerTests(AppFixture app_)
		{
			app = app_;
		}

		private void Press(string button) => app.Ui(() => app.Find<Button>(button).PerformClick());

		[Fact]
		public void ButtonsPauseStepSpeedSeekAndStop()
		{
			string root = Recorder.NewFolder();
			// A 4 s clip, so MediaLength must come out near 4 and a 3000 ms seek stays inside it.
			Recorder.Clip(root, "NORMAL", "160305142233", 4);
			app.Ui(() => app.Form.RefreshPlayListFromFolder(root));
			DSP player = app.Form.MediaPlayer;

			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0));
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING));
			Assert.InRange(app.Ui(() => player.MediaLength), 3.9, 4.1);
			// Waiting past 0.3 s makes sure the position has moved before the pause is checked.
			Assert.True(app.WaitFor(() => player.PlayPosition > 0.3));

			Press("button_Play");
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PAUSED));
			double paused = app.Ui(() => player.PlayPosition);
			// Position must hold to 3 decimals over 400 ms of pause.
			Thread.Sleep(400);
			Assert.Equal(paused, app.Ui(() => player.PlayPosition), 3);

			Press("buttonFwd");
			// The 0.02 to 0.05 s window holds one frame of the 30 fps clip, 1/30 ≈ 0.033 s;
			// buttonBwd then returns to the paused place.
			Assert.InRange(app.Ui(() => player.PlayPosition) - paused, 0.02, 0.05);
			Press("buttonBwd");
			Assert.Equal(paused, app.Ui(() => player.PlayPosition), 2);

			Press("buttonSpeed");
			Assert.Equal(2, app.Ui(() => player.Rate));

			// Releasing the position bar seeks the player to its value (ms).
			var bar = app.Find<FakeTrackBar>("trackBarPlayPosition");
			// The bar's private MouseUp handler is invoked directly; it turns the bar's 3000 ms
			// into a 3.0 s position.
			MethodInfo mouseUp = typeof(MainForm).GetMethod("TrackBar_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
			app.Ui(() =>
			{
				bar.Value = 3000;
				mouseUp.Invoke(app.Form, new object[] { bar, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
			});
			Assert.InRange(app.Ui(() => player.PlayPosition), 2.95, 3.05);

			Press("button_Stop");
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.STOPPED));
			// Stopping also rewinds to 0.
			Assert.Equal(0, app.Ui(() => player.PlayPosition));
		}

		[Fact]
		public void ClipWithSoundPlays()
		{
			// The player renders no sound here, so the graph reports the audio stream as not rendered.
			string root = Recorder.NewFolder();
			string clip = System.IO.Path.Combine(root, "NORMAL", "160305142233.MP4");
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(clip));
			// Same layout as Recorder.Clip, plus a sine audio input encoded as AAC.
			Recorder.Ffmpeg("-f lavfi -i testsrc=duration=2:size=320x240:rate=30 -f lavfi -i sine=duration=2 -pix_fmt yuv420p -c:v libx264 -c:a aac \"" + clip + "\"");
			app.Ui(() => app.Form.RefreshPlayListFromFolder(root));
			DSP player = app.Form.MediaPlayer;

			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0));
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING));
		}

		[Fact]
		public void PlayerLetsGoOfItsClipWhenItsHostIsDisposed()
		{
			string clip = Recorder.Clip(Recorder.NewFolder(), "NORMAL", "160305142233", 2);
			var host = app.Ui(() => new Panel());
			// A DSP built on a bare Panel, apart from the main form's player.
			DSP player = app.Ui(() => new DSP(host));
			app.Ui(() =>
			{
				player.AddPlaylist(clip);
				player.Play(0);
			});
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING));

			app.Ui(() => host.Dispose());
			// The state is read at once with no wait, so disposing the host must unload the player
			// before Dispose returns.
			Assert.Equal(DSP.PLAYSTATE.UNLOAD, app.Ui(() => player.PlayState));
		}
	}
}
