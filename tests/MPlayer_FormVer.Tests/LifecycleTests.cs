/*
 * Follows MainForm over time through the shared App fixture. It tracks a loaded folder through
 * rename and deletion, trims the thumbnail cache to its newest files, and reads back settings
 * written to file_config.xml. Values these tests change on the shared form are restored in finally
 * blocks, so later tests in the collection see the originals.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MPlayer_FormVer.Tests
{
	[Collection("App")]
	public class LifecycleTests
	{
		private readonly AppFixture app;

		public LifecycleTests(AppFixture app_)
		{
			app = app_;
		}

		/// <summary>
		/// The grid is read on the UI thread, which owns it.
		/// </summary>
		private int FileRows => app.Ui(() => app.Find<DataGridView>("dGridFile").RowCount);

		[Fact]
		public void RenamedFolderReloadsAndDeletedFolderEmptiesTheList()
		{
			string card = Recorder.Card();
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));

			// Each load (re)starts the folder watcher; a change within that moment goes unseen.
			Thread.Sleep(1000);
			Directory.Move(card, card + "_renamed");
			// After the rename, DCIMFolder follows the new path and the same three clips stay
			// listed.
			Assert.True(app.WaitFor(() => app.Form.DCIMFolder == card + "_renamed"), "rename");
			Assert.Equal(3, FileRows);

			Thread.Sleep(1000);
			Directory.Delete(card + "_renamed", true);
			// Deleting the watched folder empties the file list.
			Assert.True(app.WaitFor(() => FileRows == 0), "delete");
		}

		[Fact]
		public void ThumbnailCacheKeepsTheNewestOnes()
		{
			string saved = app.Form.ThumbSearchPath;
			int savedMax = app.Form.SettingParameter.MaxThumbCache;
			string thumbs = Recorder.NewFolder();
			for (int i = 0; i < 4; i++)
			{
				string f = Path.Combine(thumbs, i + ".jpg");
				File.WriteAllText(f, string.Empty);
				// Write times one minute apart give an order: 3.jpg is newest and 0.jpg oldest.
				File.SetLastWriteTime(f, DateTime.Now.AddMinutes(i));
			}
			try
			{
				app.Form.ThumbSearchPath = thumbs;
				app.Form.SettingParameter.MaxThumbCache = 2;
				MethodInfo delete = typeof(MainForm).GetMethod("DeleteExtraThumbs", BindingFlags.NonPublic | BindingFlags.Instance);
				// The private trim runs through reflection with the limit set to 2, so 0.jpg and
				// 1.jpg, the two oldest, must go.
				app.Ui(() => delete.Invoke(app.Form, null));
			}
			finally
			{
				app.Form.ThumbSearchPath = saved;
				app.Form.SettingParameter.MaxThumbCache = savedMax;
			}
			Assert.Equal(new[] { "2.jpg", "3.jpg" }, Directory.GetFiles(thumbs).Select(Path.GetFileName).OrderBy(n => n));
		}

		[Fact]
		public void SavedSettingsReadBackAsSaved()
		{
			var kept = new UserSettings { FileView = true, ThumbsCacheSize = 500, LocationFileDirectory = "logs" };
			string file = Path.Combine(app.Form.AppFilesPath, "file_config.xml");
			try
			{
				using (FileStream fs = File.Create(file))
				{
					// JSON is written despite the .xml name. FileConfigXml must turn it back into
					// the same UserSettings values.
					new DataContractJsonSerializer(typeof(SettingParameter)).WriteObject(fs, new SettingParameter(kept));
				}
				UserSettings read = new FileConfigXml().ReadXml();
				Assert.True(read.FileView);
				Assert.Equal(500, read.ThumbsCacheSize);
				Assert.Equal("logs", read.LocationFileDirectory);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
