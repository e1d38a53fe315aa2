using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MPlayer_FormVer.ChildForms;
using Xunit;

namespace MPlayer_FormVer.Tests
{
	[Collection("App")]
	public class BackupTests
	{
		private readonly AppFixture app;

		public BackupTests(AppFixture app_)
		{
			app = app_;
		}

		/// <summary>
		/// The window of type T the program has shown (modal ones included), once it is open.
		/// </summary>
		private T Shown<T>(Func<Form, bool> match = null) where T : Form
		{
			Form f = null;
			Assert.True(app.WaitFor(() => (f = Application.OpenForms.Cast<Form>().FirstOrDefault(w => w is T && w.Visible && (match == null || match(w)))) != null), typeof(T).Name + " did not open");
			return (T)f;
		}

		/// <summary>
		/// Answers the message box shown now as its button r does (Mono's box returns its DialogResult).
		/// </summary>
		private void Answer(DialogResult r)
		{
			Form box = Shown<Form>(w => w.GetType().Name == "MessageBoxForm");
			app.Ui(() => box.DialogResult = r);
			Assert.True(app.WaitFor(() => !box.Visible));
		}

		private static T Child<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true)[0];

		/// <summary>
		/// Presses button of the modal window f without waiting (its click shows modal boxes), and
		/// answers the confirmation and the closing notice.
		/// </summary>
		private void PressAndConfirm(Form f, string button)
		{
			app.Ui(() => f.BeginInvoke((Action)(() => Child<Button>(f, button).PerformClick())));
			Answer(DialogResult.Yes);
			Answer(DialogResult.OK);
			Assert.True(app.WaitFor(() => f.IsDisposed));
		}

		/// <summary>
		/// Leaves only the given rows of the backup window checked and runs it.
		/// </summary>
		private void Execute(BackupWindow bw, params int[] rows)
		{
			app.Ui(() =>
			{
				Child<Button>(bw, "buttonUncheckAll").PerformClick();
				foreach (int r in rows)
				{
					Child<DataGridView>(bw, "dataGrid").Rows[r].Cells[(int)BackupWindow.ColumnHeaders.Files].Value = true;
				}
			});
			PressAndConfirm(bw, "buttonExec");
		}

		/// <summary>
		/// Runs a with the backup folder set to folder, then puts the setting back.
		/// </summary>
		private void WithBackupPath(string folder, Action a)
		{
			string saved = app.Ui(() => app.Form.SettingParameter.BackupPath);
			try
			{
				app.Ui(() => app.Form.SettingParameter.BackupPath = folder);
				a();
			}
			finally
			{
				app.Ui(() => app.Form.SettingParameter.BackupPath = saved);
			}
		}

		private static string[] Files(string root) =>
			Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(f => f.Substring(root.Length + 1)).OrderBy(f => f, StringComparer.Ordinal).ToArray();

		[Fact]
		public void BackupCopiesChosenClipsWithTheirLogs()
		{
			string card = Recorder.Card();
			File.Copy(Path.Combine(card, "NORMAL", "160305142233.MP4"), Path.Combine(card, "NORMAL", "160305142233_R.MP4"));
			// The event clip's log under SYSTEM/NMEA/EVENT, the other place DCFInfo looks for it.
			Directory.CreateDirectory(Path.Combine(card, "SYSTEM", "NMEA", "EVENT"));
			File.Move(Path.Combine(card, "EVENT", "160305142300.NMEA"), Path.Combine(card, "SYSTEM", "NMEA", "EVENT", "160305142300.NMEA"));
			string backup = Recorder.NewFolder();
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));
			WithBackupPath(backup, () =>
			{
				app.Ui(() => app.Form.BeginInvoke((Action)(() => app.Find<Button>("buttonBackup").PerformClick())));
				// Rows: NORMAL 142233 (logged, with a rear clip), NORMAL 142235, EVENT 142300 (logged), the still.
				Execute(Shown<BackupWindow>(), 0, 2);
			});

			string dest = Directory.GetDirectories(backup).Single();
			Assert.Equal(new[] { "EVENT/160305142300.MP4", "NORMAL/160305142233.MP4", "NORMAL/160305142233.NMEA", "NORMAL/160305142233_R.MP4", "SYSTEM/NMEA/EVENT/160305142300.NMEA" }, Files(dest));
			Assert.Equal(File.ReadAllBytes(Path.Combine(card, "EVENT", "160305142300.MP4")), File.ReadAllBytes(Path.Combine(dest, "EVENT", "160305142300.MP4")));
		}

		[Fact]
		public void BackupTakesAClipWhoseLogHasNoTripId()
		{
			string card = Recorder.Card();
			// The first clip's log names no trip.
			string log = Path.Combine(card, "NORMAL", "160305142233.NMEA");
			File.WriteAllText(log, File.ReadAllText(log).Replace("$GTRIP,T160305142233", "$GTRIP,"));
			string backup = Recorder.NewFolder();
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));
			WithBackupPath(backup, () =>
			{
				app.Ui(() => app.Form.BeginInvoke((Action)(() => app.Find<Button>("buttonBackup").PerformClick())));
				Execute(Shown<BackupWindow>(), 0);
			});

			Assert.Equal(new[] { "NORMAL/160305142233.MP4", "NORMAL/160305142233.NMEA" }, Files(Directory.GetDirectories(backup).Single()));
		}

		/// <summary>
		/// Opens the clean-up of the backup folder and waits for its folder choice.
		/// </summary>
		private SelectFolderWindow Cleanup()
		{
			app.Ui(() => app.Form.BeginInvoke((Action)(() => ((ToolStripMenuItem)app.Find<MenuStrip>("menuStrip").Items["backupToolStripMenuItem"]).DropDownItems["cleanupMenuItem"].PerformClick())));
			return Shown<SelectFolderWindow>();
		}

		[Fact]
		public void CleanupChoiceStaysWhenAFolderIsMade()
		{
			string backup = Recorder.NewFolder();
			Directory.CreateDirectory(Path.Combine(backup, "atrip"));
			Directory.CreateDirectory(Path.Combine(backup, "trip"));
			WithBackupPath(backup, () =>
			{
				SelectFolderWindow select = Cleanup();
				ComboBox list = Child<ComboBox>(select, "comboList");
				app.Ui(() => list.SelectedIndex = 1);
				Directory.CreateDirectory(Path.Combine(backup, "new"));
				Assert.True(app.WaitFor(() => list.Items.Count == 3));
				Assert.Equal(Path.Combine(backup, "trip"), app.Ui(() => select.SelectedFolder));
				app.Ui(() => Child<Button>(select, "buttonCancel").PerformClick());
			});
		}

		[Fact]
		public void CleanupShowsThumbnailsMadeWhileItIsOpen()
		{
			string backup = Recorder.NewFolder();
			// Clips of their own, so that no earlier test made their thumbnails.
			Recorder.Clip(Path.Combine(backup, "trip"), "NORMAL", "160305151500", 2);
			Recorder.Clip(Path.Combine(backup, "trip"), "NORMAL", "160305151502", 2);
			WithBackupPath(backup, () =>
			{
				SelectFolderWindow select = Cleanup();
				app.Ui(() => Child<Button>(select, "buttonOK").PerformClick());
				BackupWindow bw = Shown<BackupWindow>();
				DataGridViewCell cell = app.Ui(() => Child<DataGridView>(bw, "dataGrid").Rows[0].Cells[(int)BackupWindow.ColumnHeaders.Thumbs]);
				// The first frame of ffmpeg's test picture, not a blank placeholder.
				Assert.True(app.WaitFor(() => ((Bitmap)cell.Value).GetPixel(96, 54).GetBrightness() > 0));
				app.Ui(() => Child<Button>(bw, "buttonCancel").PerformClick());
				Assert.True(app.WaitFor(() => bw.IsDisposed));
			});
		}

		[Fact]
		public void CleanupDeletesChosenFilesAndEmptiedFolders()
		{
			string backup = Recorder.NewFolder();
			string folder = Path.Combine(backup, "trip");
			Directory.Move(Recorder.Card(), folder);
			// The phone app's thumbnail of the event clip goes with it.
			File.WriteAllBytes(Path.Combine(folder, "EVENT", "160305142300.THM"), new byte[16]);
			WithBackupPath(backup, () =>
			{
				SelectFolderWindow select = Cleanup();
				Assert.Equal("trip", app.Ui(() => Child<ComboBox>(select, "comboList").Text));
				app.Ui(() => Child<Button>(select, "buttonOK").PerformClick());
				Execute(Shown<BackupWindow>(), 1, 2, 3);
			});

			Assert.Equal(new[] { "NORMAL/160305142233.MP4", "NORMAL/160305142233.NMEA" }, Files(folder));
			Assert.Equal(new[] { Path.Combine(folder, "NORMAL") }, Directory.GetDirectories(folder));
		}

		[Fact]
		public void RecorderSettingsAreReadAndWrittenBack()
		{
			// SYSTEM/settings.bin: "SETD", model 10, version 0, a date, the settings from 16 with
			// their XOR over 16..255 at 15, the recorder's version at 128 and its serial at 264.
			var bin = new byte[2304];
			Encoding.ASCII.GetBytes("SETD").CopyTo(bin, 0);
			bin[4] = 10;
			new byte[] { 16, 3, 5, 14, 22, 33 }.CopyTo(bin, 7);
			// User sensitivity 1.25 G (fixed point: hundredths << 4 | 2, big-endian), horizon
			// 0.20 G, direction -5, parking events on, 30 min, high sensitivity, after 2 min,
			// before 1 min, notices off, one camera, high quality, audio on, buzzer 3, guidance mute.
			new byte[] { 2, 0x07, 0xD2, 0x01, 0x42, 0, 251, 1, 1, 1, 0, 0, 2, 1, 0, 0, 0, 0, 1, 3, 0 }.CopyTo(bin, 16);
			Encoding.ASCII.GetBytes("1.02").CopyTo(bin, 128);
			Encoding.ASCII.GetBytes("SN000042").CopyTo(bin, 264);
			bin[15] = bin.Skip(16).Take(240).Aggregate((byte)0, (x, b) => (byte)(x ^ b));
			string root = Recorder.NewFolder();
			string path = Path.Combine(root, "SYSTEM", "settings.bin");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, bin);

			app.Ui(() => app.Form.BeginInvoke((Action)(() =>
			{
				using (var sw = new SettingWindow(root))
				{
					sw.ShowDialog(app.Form);
				}
			})));
			SettingWindow w = Shown<SettingWindow>();
			Assert.Equal(3, app.Ui(() => Child<TrackBarCustom.FakeTrackBar>(w, "trackBarBuzzer").Value));
			// The volume's label takes no typing: a typed character leaves its text as it was.
			ExtLabl label = app.Ui(() => Child<ExtLabl>(w, "labelBuzzerVolume"));
			string volume = app.Ui(() => label.Text);
			app.Ui(() => typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { Message.Create(label.Handle, 0x102, (IntPtr)'x', IntPtr.Zero) }));
			Assert.Equal(volume, app.Ui(() => label.Text));
			app.Ui(() => Child<RadioButton>(w, "radioAudioOff").Checked = true);
			PressAndConfirm(w, "buttonOK");

			byte[] written = File.ReadAllBytes(path);
			Assert.Equal(bin.Length, written.Length);
			// Besides the date of writing, only the audio byte and the checksum differ.
			Assert.Equal(new[] { 15, 34 }, Enumerable.Range(0, bin.Length).Where(i => bin[i] != written[i] && (i < 7 || i > 12)));
			Assert.Equal(0, written[34]);
			Assert.Equal(written[15], written.Skip(16).Take(240).Aggregate((byte)0, (x, b) => (byte)(x ^ b)));
		}
	}
}
