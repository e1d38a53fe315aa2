using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.Properties;
using Xunit;

namespace MPlayer_FormVer.Tests
{
	[Collection("App")]
	public class MainWindowTests
	{
		private readonly AppFixture app;

		public MainWindowTests(AppFixture app_)
		{
			app = app_;
		}

		internal static PlayListWindow Playlist(AppFixture app) =>
			(PlayListWindow)typeof(MainForm).GetField("playlistWindow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Form);

		private int Rows(string grid) => app.Ui(() => app.Find<DataGridView>(grid).RowCount);

		[Fact]
		public void MainWindowOpens()
		{
			Assert.True(app.Ui(() => app.Form.Visible));
			Assert.Equal(Resources.STRING_APPNAME, app.Ui(() => app.Form.Text));
		}

		[Fact]
		public void FolderFillsTabsAndPlaysOnThroughTheList()
		{
			string card = Recorder.Card();
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));

			Assert.Equal(3, Rows("dGridFile"));
			Assert.Equal(2, Rows("dGridTrip"));
			Assert.Equal(1, Rows("dGridEvent"));
			Assert.Equal(1, Rows("dGridPicture"));
			Assert.Equal(3, app.Ui(() => app.Form.MediaPlayer.Count));

			DSP player = app.Form.MediaPlayer;
			app.Ui(() => Playlist(app).PlaySelectedIndex(0));
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING));
			Assert.Equal(Path.Combine(card, "NORMAL", "160305142233.MP4"), app.Ui(() => player.FilePath));
			// The 2 s clip ends and the next row plays.
			Assert.True(app.WaitFor(() => player.CurrentIndex == 1 && player.PlayState == DSP.PLAYSTATE.PLAYING));

			app.Ui(() => app.Find<Button>("buttonNext").PerformClick());
			Assert.True(app.WaitFor(() => player.CurrentIndex == 2));
			app.Ui(() => app.Find<Button>("buttonPrev").PerformClick());
			Assert.True(app.WaitFor(() => player.CurrentIndex == 1));

			app.Ui(() => app.Form.RefreshPlayListFromFolder(string.Empty));
			Assert.Equal(0, Rows("dGridFile"));
			Assert.Equal(0, Rows("dGridPicture"));
			Assert.Equal(0, app.Ui(() => player.Count));
		}
	}
}
