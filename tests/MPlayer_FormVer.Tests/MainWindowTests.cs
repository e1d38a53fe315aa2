/*
 * Drives the main window and its playlist through the shared App fixture. Folders are loaded by
 * button, by drop or by direct call, and rows are played by handler calls, by a drag, or by mouse
 * messages queued to the grid. Thumbnails are checked for creation and release, and disabled tabs
 * for their drawn titles. Private handlers and fields are reached by reflection. Settings borrowed
 * from the shared form, such as BackupPath and ThumbSearchPath, are put back in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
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

		/// <summary>
		/// Reads MainForm's private playlist window by reflection; ExportTests uses it as well.
		/// </summary>
		internal static PlayListWindow Playlist(AppFixture app) =>
			(PlayListWindow)typeof(MainForm).GetField("playlistWindow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Form);

		/// <summary>
		/// Row count of a named grid, read on the UI thread.
		/// </summary>
		private int Rows(string grid) => app.Ui(() => app.Find<DataGridView>(grid).RowCount);

		[Fact]
		public void MainWindowOpens()
		{
			Assert.True(app.Ui(() => app.Form.Visible));
			Assert.Equal(Resources.STRING_APPNAME, app.Ui(() => app.Form.Text));
		}

		[Fact]
		public void OpenButtonLoadsAFolderOfTheBackupFolder()
		{
			string backup = Recorder.NewFolder();
			Recorder.Card(Path.Combine(backup, "card"));
			string saved = app.Form.SettingParameter.BackupPath;
			app.Form.SettingParameter.BackupPath = backup;
			// Both dialogs are set up before the click that opens them, in the order they appear:
			// the target choice, then the folder window's OK.
			app.ClickWhenShown<OpenTargetWindow>("buttonFolder");
			app.ClickWhenShown<SelectFolderWindow>("buttonOK");
			try
			{
				app.Ui(() => app.Find<Button>("buttonOpen").PerformClick());
			}
			finally
			{
				// Restored whether or not the open succeeds, since later tests share the form.
				app.Form.SettingParameter.BackupPath = saved;
			}

			// The backup holds one card folder, which is loaded with its three clips.
			Assert.Equal(Path.Combine(backup, "card"), app.Ui(() => app.Form.DCIMFolder));
			Assert.Equal(3, Rows("dGridFile"));
		}

		private void Drop(params string[] paths)
		{
			// A file-drop payload of the given paths, handed to both handlers in the order a real
			// drop calls them: DragEnter, then DragDrop.
			var args = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
			foreach (string handler in new[] { "Panel_DragEnter", "Panel_DragDrop" })
			{
				MethodInfo m = typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
				app.Ui(() => m.Invoke(app.Form, new object[] { app.Form, args }));
			}
		}

		[Fact]
		public void DroppedFoldersAndFilesLoad()
		{
			string card = Recorder.Card();
			// Two subfolders of a card: NORMAL gives two clips and PICTURE one still, and the
			// backup button is enabled.
			Drop(Path.Combine(card, "NORMAL"), Path.Combine(card, "PICTURE"));
			Assert.Equal(2, Rows("dGridFile"));
			Assert.Equal(1, Rows("dGridPicture"));
			Assert.True(app.Ui(() => app.Find<Button>("buttonBackup").Enabled));

			string plain = Recorder.NewFolder();
			// A folder without the card layout still lists its one clip.
			File.Copy(Path.Combine(card, "EVENT", "160305142300.MP4"), Path.Combine(plain, "a.MP4"));
			Drop(plain);
			Assert.Equal(1, Rows("dGridFile"));

			// Dropped files replace the list with just themselves.
			Drop(Path.Combine(card, "NORMAL", "160305142233.MP4"), Path.Combine(card, "PICTURE", "160305142240.JPG"));
			Assert.Equal(1, Rows("dGridFile"));
			Assert.Equal(1, Rows("dGridPicture"));
			// Files alone are no folder to back up.
			Assert.False(app.Ui(() => app.Find<Button>("buttonBackup").Enabled));
		}

		private void Click(string grid, string handler, int row)
		{
			MethodInfo m = typeof(PlayListWindow).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
			// A left click on the given row's first cell, as the grid would report it to the
			// handler.
			var args = new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			app.Ui(() => m.Invoke(Playlist(app), new object[] { app.Find<DataGridView>(grid), args }));
		}

		[Fact]
		public void PlaylistRowsPlayByClickAndDragAndGetThumbnails()
		{
			string saved = app.Form.ThumbSearchPath;
			string thumbs = Recorder.NewFolder();
			string card = Recorder.Card();
			DSP player = app.Form.MediaPlayer;
			try
			{
				app.Form.ThumbSearchPath = thumbs;
				app.Ui(() => app.Form.RefreshPlayListFromFolder(card));
				// Loading makes one thumbnail per clip in ThumbSearchPath, so three clips give
				// three files. The path is restored only after they exist.
				Assert.True(app.WaitFor(() => Directory.GetFiles(thumbs).Length == 3));
			}
			finally
			{
				app.Form.ThumbSearchPath = saved;
			}

			Click("dGridEvent", "DGridEvent_CellMouseClick", 0);
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING));
			Assert.Equal(Path.Combine(card, "EVENT", "160305142300.MP4"), app.Ui(() => player.FilePath));

			// A playlist drag carries a string. Dropping "1:FILE" must play 160305142235.MP4, the
			// file list's second row.
			var drag = new DragEventArgs(new DataObject(typeof(string).FullName, "1:FILE"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
			foreach (string handler in new[] { "MediaPlayer_DragEnter", "MediaPlayer_DragDrop" })
			{
				MethodInfo m = typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
				app.Ui(() => m.Invoke(app.Form, new object[] { player, drag }));
			}
			Assert.True(app.WaitFor(() => player.FilePath == Path.Combine(card, "NORMAL", "160305142235.MP4")));

			Click("dGridPicture", "DGridPicture_CellMouseClick", 0);
			// A click on a still shows it in the picture window.
			Assert.True(app.Ui(() => app.Form.PicWindow.Visible));
		}

		[Fact]
		public void ThumbnailCellLetsGoOfTheImageItGaveBefore()
		{
			string card = Recorder.Card();
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));
			DataGridView grid = app.Find<DataGridView>("dGridFile");
			bool Usable(Image image)
			{
				try
				{
					// Width on a disposed Image throws ArgumentException, so false marks a
					// released image.
					return image.Width > 0;
				}
				catch (ArgumentException)
				{
					return false;
				}
			}
			// Each repaint asks the cell for its image again: the one drawn before is released, the
			// new one stays whole.
			bool[] usable = app.Ui(() =>
			{
				// Value is read twice, as two repaints read it. The first image must be released
				// and the second must stay usable.
				Image drawn = (Image)grid.Rows[0].Cells[1].Value;
				Image next = (Image)grid.Rows[0].Cells[1].Value;
				return new[] { Usable(drawn), Usable(next) };
			});
			Assert.Equal(new[] { false, true }, usable);
		}

		/// <summary>
		/// Mono's message queue, which the X input of a window goes through.
		/// </summary>
		private static readonly MethodInfo PostMessage = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage",
			BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null,
			new[] { typeof(IntPtr), typeof(Control).Assembly.GetType("System.Windows.Forms.Msg"), typeof(IntPtr), typeof(IntPtr) }, null);

		/// <summary>
		/// Queues the left button's messages at the middle of a row's first cell, as the window gets
		/// them from a click (down, up) or a double-click (down, up, double, up).
		/// </summary>
		private void Press(string name, int row, bool twice)
		{
			app.Ui(() =>
			{
				DataGridView grid = app.Find<DataGridView>(name);
				Control page = grid;
				// Climbs to the grid's TabPage and selects it, so the grid is shown and the cell
				// has a display rectangle to aim at.
				while (!(page is TabPage))
				{
					page = page.Parent;
				}
				((TabControl)page.Parent).SelectedTab = (TabPage)page;
				Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
				// lParam packs y in the high 16 bits and x in the low 16. A cell at (0,25) sized
				// 100x20 gives x 50 and y 35, so 35<<16 | 50 = 2293810.
				var at = (IntPtr)((cell.Top + cell.Height / 2) << 16 | (cell.Left + cell.Width / 2));
				foreach (int m in twice ? new[] { 0x201, 0x202, 0x203, 0x202 } : new[] { 0x201, 0x202 })
				{
					// wParam is 1, the left button held, for down and double, and 0 for up.
					PostMessage.Invoke(null, new object[] { grid.Handle, Enum.ToObject(PostMessage.GetParameters()[1].ParameterType, m), (IntPtr)(m == 0x202 ? 0 : 1), at });
				}
			});
		}

		[Fact]
		public void AFailedActionShowsItsMessageAndClicksStillWork()
		{
			// No desktop shell opens the still that a double-click hands on, so Process.Start throws.
			string card = Recorder.Card();
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));
			// Double-clicks the first still, which the handler tries to open outside the program.
			Press("dGridPicture", 0, true);

			Form message = null;
			// The failure must surface as a modal message box.
			Assert.True(app.WaitFor(() => (message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal)) != null));
			// The program's handler shows the message and where it failed in a message box (Mono's
			// form keeps its text in a field), not Mono's own exception dialog.
			Assert.Contains("DGridPicture_CellMouseDoubleClick", app.Ui(() => (string)message.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(message)));
			app.Ui(() => message.Close());

			// A later single click on the event row must still play it, so the failure left the
			// window working.
			Press("dGridEvent", 0, false);
			DSP player = app.Form.MediaPlayer;
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING));
			// Leaves the shared player stopped.
			app.Ui(() => player.Stop());
		}

		[Fact]
		public void DisabledPlaylistTabsStillShowTheirTitles()
		{
			OriginalTabControl tabs = app.Ui(() => Playlist(app).TabControl);
			try
			{
				// Pixels of the second tab that differ from the control's background: its title.
				int title = app.Ui(() =>
				{
					// Disabled inside the try, so the finally block enables it again even if
					// drawing throws.
					tabs.Enabled = false;
					using (var bmp = new Bitmap(tabs.Width, tabs.Height))
					{
						tabs.DrawToBitmap(bmp, new Rectangle(Point.Empty, tabs.Size));
						Rectangle r = tabs.GetTabRect(1);
						// Scans tab 1's rectangle row by row: index i maps to x = i % width and y
						// = i / width. With a 60x20 tab, i = 65 is (5, 1).
						return Enumerable.Range(0, r.Width * r.Height).Count(i => bmp.GetPixel(r.X + i % r.Width, r.Y + i / r.Width).ToArgb() != tabs.BgColor.ToArgb());
					}
				});
				Assert.True(title > 0);
			}
			finally
			{
				app.Ui(() => tabs.Enabled = true);
			}
		}

		[Fact]
		public void FolderFillsTabsAndPlaysOnThroughTheList()
		{
			string card = Recorder.Card();
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));

			// The card gives three clips, two trip rows, one event and one still; only the three
			// clips reach the player's list.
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

			// An empty path clears both grids and the player's list.
			app.Ui(() => app.Form.RefreshPlayListFromFolder(string.Empty));
			Assert.Equal(0, Rows("dGridFile"));
			Assert.Equal(0, Rows("dGridPicture"));
			Assert.Equal(0, app.Ui(() => player.Count));
		}
	}
}
