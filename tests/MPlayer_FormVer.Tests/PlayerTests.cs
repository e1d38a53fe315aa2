using System;
using System.Threading;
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

		[Fact]
		public void ClipPlaysPausesSeeksAndStops()
		{
			string root = Recorder.NewFolder();
			Recorder.Clip(root, "NORMAL", "160305142233", 4);
			app.Ui(() => app.Form.RefreshPlayListFromFolder(root));
			DSP player = app.Form.MediaPlayer;

			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0));
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING));
			Assert.InRange(app.Ui(() => player.MediaLength), 3.9, 4.1);
			Assert.True(app.WaitFor(() => player.PlayPosition > 0.3));

			app.Ui(() => player.Pause());
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PAUSED));
			double paused = app.Ui(() => player.PlayPosition);
			Thread.Sleep(400);
			Assert.Equal(paused, app.Ui(() => player.PlayPosition), 3);

			app.Ui(() => player.PlayPosition = 3.0);
			Assert.InRange(app.Ui(() => player.PlayPosition), 2.95, 3.05);

			app.Ui(() => player.Stop());
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.STOPPED));
			Assert.Equal(0, app.Ui(() => player.PlayPosition));
		}
	}
}
