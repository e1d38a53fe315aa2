/*
 * Cuts a span of recorded video, which may cross several consecutive files, into one MP4 by
 * running ffmpeg.exe from the application folder. The user marks a start and an end point on the
 * shared player, then Export probes each file in range through a private DSP, and a
 * BackgroundWorker runs the encode. When any overlay checkbox is ticked, location and chart data
 * are written as an ASS subtitle file for each input and burned in. A single file is trimmed in
 * one pass; several files are each trimmed and re-encoded to a common size and frame rate, then
 * joined by stream copy and moved to the chosen path. ffmpeg's stderr "time=" lines drive the
 * progress bar, and temporary files are deleted when the form closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MPlayer_FormVer.ChildForms
{
	public class VideoCutWnd : Form
	{
		/// <summary>
		/// Holds the chosen start and end (file index plus millisecond offset in that file), the
		/// probed inputs and the common output size and frame rate. It owns a DSP instance used
		/// only for probing, which Dispose releases.
		/// </summary>
		public class EncParams : IDisposable
		{
			/// <summary>
			/// Probe result for one input file; -1 in width, height, fps and Length marks a missing
			/// or unreadable file.
			/// </summary>
			public class VideoParams
			{
				/// <summary>
				/// Opens the file muted and hidden in the given DSP, plays and pauses it so its
				/// media length is known, seeks to the middle, then reads size and frame rate.
				/// Length is MediaLength times 1000, e.g. 62.5 becomes 62500, which matches the
				/// millisecond start and end values. If Length is 0 or less, width, height and fps
				/// keep their default 0. Export treats 0 like -1 and rejects the file.
				/// </summary>
				public VideoParams(string filePath, DSP dsp_)
				{
					fP_ = filePath;
					// check File accessibility
					if (!File.Exists(filePath))
					{
						w_ = h_ = -1;
						f_ = -1.0;
						Length = -1.0;
						return;
					}
					try
					{
						dsp_.Volume = 0;
						dsp_.AddPlaylist(filePath, "", false);
						dsp_.Visible = false;
						dsp_.Play();
						dsp_.Visible = false;
						dsp_.Pause();
						Length = dsp_.MediaLength * 1000;
						dsp_.PlayPosition = dsp_.MediaLength * 0.5;
						// Size and frame rate are read only when a length was found.
						if (Length > 0)
						{
							System.Drawing.Size size = dsp_.VideoSize();
							double fps = dsp_.FrameRate;
							w_ = size.Width;
							h_ = size.Height;
							f_ = fps;
							MainForm.Log.Write("name:{0} res:{1} fps:{2:F3}", System.IO.Path.GetFileName(filePath), w_ + "x" + h_, f_);
						}
						// The playlist is cleared so the next AddVideo probes only its own file.
						dsp_.ClearPlayList();
                        dsp_.Stop();
                    }
					catch
					{
						w_ = h_ = -1;
						f_ = -1.0;
						Length = -1.0;
					}
				}

				public string Path { get { return fP_; } }

				public int Witdh { get { return w_; } }

				public int Height { get { return h_; } }

				public double Fps { get { return f_; } }

				public double Length { get; set; }

				private string fP_;
				private int w_;
				private int h_;
				private double f_;
			}

			public EncParams()
			{
				Clear();
				IsDisposed = false;
			}

			public List<VideoParams> Videos { get; set; }

			public int StartIndex { get; set; }

			public int EndIndex { get; set; }

			public int StartTime { get; set; }

			/// <summary>
			/// Builds an ffmpeg time string from ticks of 100 ns, so milliseconds times 10000. For
			/// example, 83500 ms gives "0:01:23.500000". "H" is the hour of the day, so 24 hours or
			/// more wraps around.
			/// </summary>
			public string StartTimeStr{
				get
				{
					return new DateTime((long)StartTime * 10000, DateTimeKind.Unspecified).ToString("H:mm:ss.ffffff");
				}
			}

			public int EndTime { get; set; }

			public string EndTimeStr{
				get
				{
					return new DateTime((long)EndTime * 10000, DateTimeKind.Unspecified).ToString("H:mm:ss.ffffff");
				}
			}

			public int TargetWidth { get; set; }

			public int TargetHeight { get; set; }

			public double TargetFps { get; set; }

			/// <summary>
			/// Only marks itself disposed when it actually disposed a live DSP.
			/// </summary>
			public void Dispose()
			{
				if(dsp != null && !dsp.IsDisposed)
				{
					dsp.Dispose();
					IsDisposed = true;
				}
			}

			public bool IsDisposed { get; set; }

			/// <summary>
			/// Indexes of -1 mean "not set", which IsEncParamsOK checks for.
			/// </summary>
			public void Clear()
			{
				StartIndex = EndIndex = -1;
				StartTime = EndTime = 0;
				Videos = new List<VideoParams>();
			}

			/// <summary>
			/// True once both Set buttons have recorded a point. Their order is not checked here;
			/// Export swaps them if needed.
			/// </summary>
			public bool IsEncParamsOK()
			{
				if(StartIndex == -1 || EndIndex == -1)
					return false;

				return true;
			}

			public void SetStart(int index, int positionMillSec)
			{
				StartIndex = index;
				StartTime = positionMillSec;
			}

			public void SetEnd(int index, int positionMillSec)
			{
				EndIndex = index;
				EndTime = positionMillSec;
			}

			/// <summary>
			/// Used when the end point lies before the start point, either by file index or, in the
			/// same file, by offset.
			/// </summary>
			public void SwapStartEnd()
			{
				int tmp = StartIndex;
				StartIndex = EndIndex;
				EndIndex = tmp;
				tmp = StartTime;
				StartTime = EndTime;
				EndTime = tmp;
			}

			/// <summary>
			/// Each call probes through the same DSP and appends, so Videos[0] pairs with
			/// StartIndex.
			/// </summary>
			public void AddVideo(string filePath)
			{
				Videos.Add(new VideoCutWnd.EncParams.VideoParams(filePath, dsp));
			}

			private DSP dsp = new DSP(null);
		}

		string outFileName;

		bool injectInfo;

		/// <summary>
		/// The main window's player, read for the current position, file index and front or rear
		/// view.
		/// </summary>
		DSP player;

		List<DataClass.DCFInfo> dcfLists;

		/// <summary>
		/// Maps a front file path to its rear-camera file.
		/// </summary>
		Dictionary<string, string> rearList;

		List<DataClass.LocationDataSet> locDataList;

		List<DataClass.ChartDataSet> chDataList;

		DateTime epoch = new DateTime(1990, 1, 1, 0, 0, 0);

		Process proc = new Process();

		/// <summary>
		/// A single Process object is reused for every ffmpeg run of an export.
		/// </summary>
		string appPath = Path.Combine(Application.StartupPath, "ffmpeg.exe");

		string tmpPath = Path.GetTempPath();

		EncParams enc = new EncParams();

		/// <summary>
		/// Paths deleted in FormClosing. Failures there are only printed.
		/// </summary>
		List<string> toBeDeleted = new List<string>();

		Timer elapsedTimer = new Timer();

		Stopwatch sWatch = new Stopwatch();

		BackgroundWorker bkWorker;

		/// <summary>
		/// Seconds to be encoded, the denominator of every progress percent.
		/// </summary>
		double totalEncodeLength;

		/// <summary>
		/// Seconds of earlier parts already done. Live progress from ffmpeg is added on top of it.
		/// </summary>
		double proceedLength;

		/// <summary>
		/// Set during the join step so its stream-copy time= lines don't move the bar.
		/// </summary>
		bool dontUpdateProgress;

		FileTreat fileTreat = new FileTreat();

		public VideoCutWnd(DSP player_, Dictionary<string, DataClass.DCFInfo> dDatas_, Dictionary<string, string> rearList_, List<DataClass.LocationDataSet> lDatas_, List<DataClass.ChartDataSet> cDatas_)
		{
			InitializeComponent();
			// Scales each listed control's font by the main form's font factor.
			Action<Control> f = cnt => {
				cnt.Font = new System.Drawing.Font("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti);
			};
			f(buttonExport);
			f(groupBox1);
			f(buttonSetS);
			f(buttonSetE);
			f(labelE);
			f(labelS);
			f(labelSFile);
			f(labelSTime);
			f(labelEFile);
			f(labelETime);
			f(groupBox1);

			bkWorker = new BackgroundWorker();
			bkWorker.WorkerSupportsCancellation = true;
			bkWorker.WorkerReportsProgress = true;
			bkWorker.DoWork += new DoWorkEventHandler(BkWorkerDoWork);
			bkWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BkWorkerCompleted);
			bkWorker.ProgressChanged += new ProgressChangedEventHandler(BkWorkerProgressChanged);
			progressBar1.Visible = false;
			ShowIcon = false;
			Text = Properties.Resources.STRING_CUTVIDEO;
			labelS.Text = Properties.Resources.STRING_SPOSITION;
			labelE.Text = Properties.Resources.STRING_EPOSITION;
			buttonSetS.Text = buttonSetE.Text = Properties.Resources.STRING_SET;
			buttonExport.Text = Properties.Resources.STRING_EXPORT;
			labelAddInfo.Text = Properties.Resources.STRING_HARDSUB_INFO;
			checkboxDate.Text = Properties.Resources.INJECTION_DATE;
			checkBoxSpeed.Text = Properties.Resources.INJECTION_SPEED;
			checkBoxG.Text = Properties.Resources.INJECTION_G;
			checkBoxLatLon.Text = Properties.Resources.INJECTION_LATLON;
			checkBoxDir.Text = Properties.Resources.INJECTION_DIR;
			player = player_;
			dcfLists = new List<DataClass.DCFInfo>();
			foreach(var val in dDatas_)
			{
				dcfLists.Add(val.Value);
			}
			rearList = rearList_;
			locDataList = lDatas_;
			chDataList = cDatas_;

			proc.StartInfo.FileName = appPath;
			proc.StartInfo.CreateNoWindow = true;
			proc.StartInfo.UseShellExecute = false;
			// Points fontconfig at the temp folder and at a fonts.conf created there, which the
			// ASS subtitle filter reads when it renders text.
			proc.StartInfo.EnvironmentVariables.Add("FC_CONFIG_DIR", tmpPath);
			proc.StartInfo.EnvironmentVariables.Add("FONTCONFIG_FILE", Path.Combine(tmpPath, "fonts.conf"));
			proc.StartInfo.EnvironmentVariables.Add("FONTCONFIG_PATH", tmpPath);
			{
				var tmpFontsConf = Path.Combine(tmpPath, "fonts.conf");
				fileTreat.CreateFontsConfFile(tmpFontsConf);
				toBeDeleted.Add(tmpFontsConf);
			}
		}

		void VideoCutWnd_Load(object sender, EventArgs e)
		{
			// The main menu stays disabled while this window is open; FormClosing enables it
			// again.
			MainForm.Instance.EnableMenu(false);
		}

		void VideoCutWnd_FormClosing(object sender, FormClosingEventArgs e)
		{
			foreach (string val in toBeDeleted)
			{
				try
				{
					File.Delete(val);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex);
				}
			}
			// Releases the probing DSP. Dispose later skips it through IsDisposed.
			enc.Dispose();
			elapsedTimer.Dispose();
			MainForm.Instance.EnableMenu(true);
		}

		void ButtonSetS_Click(object sender, EventArgs e)
		{
			// A point can be set only while a file is loaded and not stopped.
			if (player.PlayState == DSP.PLAYSTATE.UNLOAD || player.PlayState == DSP.PLAYSTATE.STOPPED)
				return;
			// Seconds to whole milliseconds, truncated: 12.3456 becomes 12345.
			int pos = (int)(player.PlayPosition * 1000);
			string curFilePath = player.FilePath;
			if (player.PlayerScreen != DSP.PLAYER_SCREEN.FRONT && !string.IsNullOrEmpty(player.RearFilePath))
				curFilePath = player.RearFilePath;
			int index = player.CurrentIndex;
			if (index == -1)
				return;
			enc.SetStart(index, pos);
			DateTime dt = MainForm.Instance.GetCurrentDateTime();
			// A current date-time in year 1900 is shown as dashes instead of a date.
			labelSTime.Text = dt.Year != DateTime.Parse("1900/1/1 0:0:0").Year ? dt.ToString("yyyy/MM/dd HH:mm:ss") : "----/--/-- --:--:--";
			labelSFile.Text = string.Empty;
		}

		void ButtonSetE_Click(object sender, EventArgs e)
		{
			if (player.PlayState == DSP.PLAYSTATE.UNLOAD || player.PlayState == DSP.PLAYSTATE.STOPPED)
				return;
			int pos = (int)(player.PlayPosition * 1000);
			string curFilePath = player.FilePath;
			if (player.PlayerScreen != DSP.PLAYER_SCREEN.FRONT && !string.IsNullOrEmpty(player.RearFilePath))
				curFilePath = player.RearFilePath;
			int index = player.CurrentIndex;
			if (index == -1)
				return;
			enc.SetEnd(index, pos);
			DateTime dt = MainForm.Instance.GetCurrentDateTime();
			labelETime.Text = dt.Year != DateTime.Parse("1900/1/1 0:0:0").Year ? dt.ToString("yyyy/MM/dd HH:mm:ss") : "----/--/-- --:--:--";
			labelEFile.Text = string.Empty;
		}

		/// <summary>
		/// Runs on the UI thread after the worker ends. It restores the controls and reports
		/// success only if no exception escaped and the output file exists. A cancel shows no
		/// message, and the form closes in every case.
		/// </summary>
		void BkWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			buttonExport.Text = Properties.Resources.STRING_EXPORT;
			buttonSetS.Enabled = buttonSetE.Enabled = true;
			progressBar1.Visible = false;
			groupBox1.Visible = true;

			if(!e.Cancelled)
			{
				if(e.Error == null && File.Exists(outFileName))
				{ 
					MessageBox.Show(this,
						Properties.Resources.STRING_CUTVIDEO_DONE);
				}
				else
				{ 
					MessageBox.Show(this,
						Properties.Resources.STRING_CUTVIDEO_ERROR);
				}
			}
			Close();
		}

		void BkWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The bar only moves forward; lower or equal reports are ignored.
			if (progressBar1.Value < e.ProgressPercentage)
			{
				// Clamped because a report can exceed 100, e.g. 150 becomes 100. Maximum is raised
				// to 101 so that val+1 stays valid. Setting one above and then back down makes the
				// bar draw the new value at once instead of animating toward it.
				int val = Math.Min(100, e.ProgressPercentage);
				progressBar1.Maximum = 101;
				progressBar1.Value = val + 1;
				progressBar1.Value = val;
				progressBar1.Maximum = 100;
			}
		}

		void BkWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			// The burn-in filter names "test3.ass" without a folder, so it resolves against this
			// working directory, where assPath is written.
			Environment.CurrentDirectory = tmpPath;

			outFileName = (string)e.Argument;

			string assPath = Path.Combine(tmpPath, "test3.ass");

			// Inclusive index range, e.g. StartIndex 3 and EndIndex 5 give 3 files.
			int fileCount = (enc.EndIndex - enc.StartIndex) + 1;

			double totalTime = 0;

			string arg;
			bool addDate = checkboxDate.Checked;
			bool addSpeed = checkBoxSpeed.Checked;
			bool addG = checkBoxG.Checked;
			bool addLatLon = checkBoxLatLon.Checked;
			bool addDir = checkBoxDir.Checked;

			MainForm.Log.Write("対象動画ファイル数: {0}", fileCount);
			MainForm.Log.Write("開始位置: {0} sec, 終了位置: {1} sec", enc.StartTime / 1000.0, enc.EndTime / 1000.0);
			MainForm.Log.Write(string.Format("重畳情報 日時:{0}, 速度:{1}, G値:{2}, 緯度経度:{3} 方角:{4}", addDate, addSpeed, addG, addLatLon, addDir));

			// 出力ファイル削除
			try
			{
				// Any previous output is removed first, so the File.Exists check after the run
				// reflects only this export. If the delete fails, nothing is encoded and the
				// error goes to the completion handler.
				File.Delete(outFileName);
			}
			catch (Exception x)
			{
				MainForm.Log.Write(x.ToString());
				throw;
			}

			// Starts async reading of ffmpeg's stderr, which feeds ErrorDataReceived, and waits
			// for exit. If cancellation is requested, it kills ffmpeg and sets e.Cancel, which the
			// callers check after each run.
			Action reportProgressFunc = () => {
				proc.BeginErrorReadLine();
				while (!proc.HasExited)
				{
					if (bkWorker.CancellationPending)
					{
						proc.CancelErrorRead();
						proc.Kill();
						e.Cancel = true;
						return;
					}
				}
				proc.CancelErrorRead();
			};

			bkWorker.ReportProgress(0);
			// ファイル結合無し
			if (fileCount == 1)
			{
				if (injectInfo)
				{
					// Data from the file's full length, offset 0, so subtitle times line up with
					// the input before the -ss cut.
					var locs = fileTreat.InterPolateLocationList(locDataList[enc.StartIndex].Datas, enc.Videos[0].Length, 0);
					var chts = fileTreat.InterPolateChartList(chDataList[enc.StartIndex].Datas, enc.Videos[0].Length, 0);
					fileTreat.CreateAss(locs, chts, assPath, addDate, addSpeed, addG, addLatLon, addDir);
					toBeDeleted.Add(assPath);
					// -ss and -to come after -i, so both are offsets in the input file itself.
					arg = string.Format("-y -i \"{0}\" -ss {1} -to {2} -vf \"ass=test3.ass\" -crf 18 \"{3}\"",
						enc.Videos.First().Path, enc.StartTimeStr, enc.EndTimeStr, outFileName);
				}
				else
				{
					arg = string.Format("-y -i \"{0}\" -ss {1} -to {2} -crf 18 \"{3}\"",
						enc.Videos.First().Path, enc.StartTimeStr, enc.EndTimeStr, outFileName);
				}
				// e.g. 10000 ms to 70000 ms gives 60 seconds.
				totalEncodeLength = ((double)enc.EndTime - (double)enc.StartTime) / 1000.0;
				GoProc(proc, arg);
				reportProgressFunc();
				// A cancelled encode leaves no part-written output behind.
				if (e.Cancel)
				{
					proc.WaitForExit();
					File.Delete(outFileName);
				}
				MainForm.Log.Write("エンコード完了");
				bkWorker.ReportProgress(100);
			}
			else
			{
				List<string> editedVideos = new List<string>();
				List<string> tempVideos = new List<string>();
				string concatVideo = Path.Combine(tmpPath, "tmpOutALL.mp4");
				// The end is pushed one frame later, capped at the last file's length. For
				// example, at 30 fps 5000 becomes (int)5033.33 = 5033.
				enc.EndTime = (int)Math.Min(enc.Videos.Last().Length, enc.EndTime + 1000 / enc.Videos.Last().Fps);

				for (int ii = 0; ii < fileCount; ii++)
				{
					editedVideos.Add(enc.Videos[ii].Path);
					// Part files are numbered tmpOut0000.mp4, tmpOut0001.mp4 and so on, in input
					// order, which is also the join order.
					tempVideos.Add(Path.Combine(tmpPath, string.Format("tmpOut{0:D4}.mp4", ii)));
				}
				toBeDeleted.AddRange(tempVideos);
				toBeDeleted.Add(concatVideo);

				// Sums the seconds each part keeps: the first from StartTime to its end, middle
				// parts whole, the last up to EndTime. Three 60000 ms files with start 45000 and
				// end 5033 give 15 + 60 + 5.033 = 80.033 s.
				for (int ii = 0; ii < editedVideos.Count; ii++)
				{
					double lengthSec = enc.Videos[ii].Length / 1000.0;
					if (ii == 0)
						lengthSec = (enc.Videos[ii].Length - enc.StartTime) / 1000.0;
					if (ii == fileCount - 1)
						lengthSec = enc.EndTime / 1000.0;

					totalTime += lengthSec;
				}
				totalEncodeLength = totalTime;
				MainForm.Log.Write("動画の合計長さ: {0} sec", totalTime);
				MainForm.Log.Write("エンコード対象長さ: {0} sec", totalEncodeLength);

				double targetFps = enc.TargetFps;
				int targetWidth = enc.TargetWidth;
				int targetHeight = enc.TargetHeight;

				for (int ii = 0; ii < editedVideos.Count; ii++)
				{
					// The one ASS file is rewritten for each part. Only the first part's subtitles
					// are offset by StartTime, because only the first part is cut at its start.
					if (injectInfo)
					{
						List<DataClass.LocationData> locs = new List<DataClass.LocationData>();
						List<DataClass.ChartData> chts = new List<DataClass.ChartData>();
						var rLoc = locDataList[enc.StartIndex + ii].Datas;
						var rCht = chDataList[enc.StartIndex + ii].Datas;
						var rLength = enc.Videos[ii].Length;
						var rTime = (ii == 0) ? enc.StartTime : 0;
						locs.AddRange(fileTreat.InterPolateLocationList(rLoc, rLength, rTime));
						chts.AddRange(fileTreat.InterPolateChartList(rCht, rLength, rTime));
						fileTreat.CreateAss(locs, chts, assPath, addDate, addSpeed, addG, addLatLon, addDir);
						toBeDeleted.Add(assPath);
						// Every part is re-encoded to the same frame rate and size, so the join
						// can copy streams without re-encoding. The first part seeks with -ss
						// before -i and resets with -ss 0 after it; the last part is cut with -to.
						if (ii == 0)
							arg = string.Format("-y -ss {2} -i \"{0}\" -ss 0 -vf \"ass=test3.ass\" -r {3} -s {4}x{5}  -crf 18 \"{1}\"",
								editedVideos[ii], tempVideos[ii], enc.StartTimeStr, targetFps, targetWidth, targetHeight);
						else if(ii == editedVideos.Count - 1)
							arg = string.Format("-y -i \"{0}\" -to {2} -vf \"ass=test3.ass\" -r {3} -s {4}x{5}  -crf 18 \"{1}\"",
								editedVideos[ii], tempVideos[ii], enc.EndTimeStr, targetFps, targetWidth, targetHeight);
						else
							arg = string.Format("-y -i \"{0}\" -vf \"ass=test3.ass\" -r {3} -s {4}x{5} -crf 18 \"{1}\"",
								editedVideos[ii], tempVideos[ii], string.Empty, targetFps, targetWidth, targetHeight);
					}
					else
					{
						if (ii == 0)
							arg = string.Format("-y -ss {2} -i \"{0}\" -ss 0 -r {3} -s {4}x{5}  -crf 18 \"{1}\"",
								editedVideos[ii], tempVideos[ii], enc.StartTimeStr, targetFps, targetWidth, targetHeight);
						else if (ii == editedVideos.Count - 1)
							arg = string.Format("-y -i \"{0}\" -to {2} -r {3} -s {4}x{5}  -crf 18 \"{1}\"",
								editedVideos[ii], tempVideos[ii], enc.EndTimeStr, targetFps, targetWidth, targetHeight);
						else
							arg = string.Format("-y -i \"{0}\" -r {3} -s {4}x{5}  -crf 18 \"{1}\"",
								editedVideos[ii], tempVideos[ii], string.Empty, targetFps, targetWidth, targetHeight);
					}
					GoProc(proc, arg);
					reportProgressFunc();
					// A cancel stops here, before the other parts, the join and the move.
					if (e.Cancel)
					{
						Environment.CurrentDirectory = Application.StartupPath;
						return;
					}
					// Adds the same per-part length as the sum above, so proceedLength reaches
					// totalEncodeLength after the last part.
					double lengthSec = enc.Videos[ii].Length / 1000.0;
					if (ii == 0)
						lengthSec = (enc.Videos[ii].Length - enc.StartTime) / 1000.0;
					if (ii == fileCount - 1)
						lengthSec = enc.EndTime / 1000.0;
					proceedLength += lengthSec;
					MainForm.Log.Write("ファイルエンコード完了: {0} / {1}", ii + 1, fileCount);
					MainForm.Log.Write("エンコード進捗 {0} / {1} sec", proceedLength, totalEncodeLength);
					bkWorker.ReportProgress((int)((100.0 * proceedLength) / totalEncodeLength));
				}
				// The list names each part in order. "-safe 0" lets the concat demuxer accept the
				// absolute temp paths, and "-c copy" joins without re-encoding.
				string listPath = Path.GetTempFileName();
				fileTreat.CreateConcatList(tempVideos, listPath);
				toBeDeleted.Add(listPath);
				arg = string.Format("-safe 0 -f concat -i \"{0}\" -c copy \"{1}\"", listPath, concatVideo);
				dontUpdateProgress = true;
				GoProc(proc, arg);
				reportProgressFunc();
				dontUpdateProgress = false;
				// A join cut short by a cancel is not moved to the output.
				if (e.Cancel)
				{
					Environment.CurrentDirectory = Application.StartupPath;
					return;
				}
				MainForm.Log.Write("ファイル結合完了");
				// A failed move is only logged. The completion handler then finds no output file
				// and shows the error message.
				try
				{
					File.Move(concatVideo, outFileName);
				} catch(Exception x)
				{
					MainForm.Log.Write("動画コピーでエラー {0}", x.ToString());
				}
				reportProgressFunc();
				MainForm.Log.Write("最終ファイル完了");
				bkWorker.ReportProgress(100);
			}
			Environment.CurrentDirectory = Application.StartupPath;

		}

		void ElapsedTimer_Tick(object sender, EventArgs e)
		{
			Text = Properties.Resources.STRING_CUTVIDEO + " " + string.Format(Properties.Resources.STRING_ENCODE_ELAPSE, sWatch.Elapsed.ToString(@"hh\:mm\:ss"));
		}

		/// <summary>
		/// While a run is active, this button is the Cancel button: after confirmation it asks the
		/// worker to stop and stays disabled until completion.
		/// </summary>
		void ButtonExport_Click(object sender, EventArgs e)
		{
			if (bkWorker.IsBusy)
			{
				if (MessageBox.Show(this, Properties.Resources.STRING_CONFIRM_CANCEL
					   , string.Empty, MessageBoxButtons.YesNo) == DialogResult.No)
					return;
				bkWorker.CancelAsync();
				buttonExport.Enabled = false;
				return;
			}

			if (!enc.IsEncParamsOK())
				return;

			if (player.PlayState == DSP.PLAYSTATE.PLAYING)
				player.Pause();
			if(enc.StartIndex > enc.EndIndex 
				|| (enc.StartIndex == enc.EndIndex && enc.StartTime > enc.EndTime))
				enc.SwapStartEnd();
			// Subtitles are burned in when at least one overlay item is ticked.
			injectInfo = checkboxDate.Checked || checkBoxSpeed.Checked || checkBoxG.Checked || checkBoxLatLon.Checked || checkBoxDir.Checked;

			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.OverwritePrompt = true;
				saveFileDialog.AddExtension = true;
				saveFileDialog.Filter = "MP4ファイル|*.mp4";
				if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
					return;
				elapsedTimer.Interval = 1000;
				elapsedTimer.Tick += new EventHandler(ElapsedTimer_Tick);
				elapsedTimer.Start();
				sWatch = new Stopwatch();
				sWatch.Start();
				buttonExport.Text = Properties.Resources.STRING_CANCEL;
				buttonExport.Enabled = false;
				buttonSetS.Enabled = buttonSetE.Enabled = false;
				progressBar1.Visible = true;
				groupBox1.Visible = false;

				// For each file index in range, the rear-camera file is probed when the player is
				// not on the front view and a rear file is mapped; otherwise the front file is
				// used.
				for (int i = enc.StartIndex; i <= enc.EndIndex; i++)
				{

					string curFilePath = dcfLists[i].FilePath;
					if (player.PlayerScreen == DSP.PLAYER_SCREEN.FRONT)
						enc.AddVideo(curFilePath);
					else if (rearList.ContainsKey(curFilePath))
						enc.AddVideo(rearList[curFilePath]);
					else
						enc.AddVideo(curFilePath);
					// check if it is ok
					if (enc.Videos.Where(d => d.Witdh <= 0 || d.Height <= 0 || d.Fps <= 0).Count() > 0)
					{
						try
						{
							MessageBox.Show(this, string.Format("動画を読み取りできません\n{0}", enc.Videos.Last().Path));
						}
						catch(Exception x)
						{
							MainForm.Log.Write("動画情報読み取り中にエラー : {0}", x);
						}
						Close();
						return;
					}
					// Get maximum videos fps and smallest resolution && set it max..
					int w = enc.Videos.Select(d => d.Witdh).Where(d => d > 0).Min();
					double f = enc.Videos.Select(d => d.Fps).ToList().Where(d => d > 0).Max();
					enc.TargetWidth = w;
					enc.TargetHeight = w * 9 / 16;
					enc.TargetFps = f;
				}
				// Enabled again only now, so a cancel cannot be requested while inputs are still
				// being probed.
				buttonExport.Enabled = true;
				bkWorker.RunWorkerAsync(saveFileDialog.FileName);
			}
		}

		void GoProc(Process p_, string args_)
		{
			p_.StartInfo.Arguments = args_;
			p_.StartInfo.CreateNoWindow = true;
			p_.StartInfo.RedirectStandardError = true;
			// for reporting encode progress; the process is reused, so the handler is attached only once
			p_.ErrorDataReceived -= new DataReceivedEventHandler(ErrorDataReceived);
			p_.ErrorDataReceived += new DataReceivedEventHandler(ErrorDataReceived);
			p_.Start();
		}

		/// <summary>
		/// Called on a non-UI thread for each stderr line. The text between "time=" and "bitrate="
		/// is parsed. For example, "time=00:00:04.00 bitrate=..." gives 4 s; with proceedLength 15
		/// and total 80.033 that reports (int)(100*19/80.033) = 23. Lines without both markers, or
		/// with an unparsable time, are skipped.
		/// </summary>
		void ErrorDataReceived(object sender, DataReceivedEventArgs e)
		{
			if (dontUpdateProgress)
				return;
			
			Console.WriteLine(e.Data);
			string message = e.Data;
			try
			{
				if (string.IsNullOrEmpty(message)) return;
				int index;
				if ((index = message.IndexOf("time=")) < 0)
					return;
				int index2;
				if ((index2 = message.IndexOf("bitrate=")) < 0)
					return;
				message = message.Substring(index, index2 - index);
				message = message.Replace("time=", string.Empty).Trim();
				TimeSpan ts;
				if (TimeSpan.TryParse(message, out ts))
				{
					bkWorker.ReportProgress((int)(100.0 * (proceedLength + ts.TotalSeconds) / totalEncodeLength));
				}
			}
			catch (Exception x)
			{
				MainForm.Log.Write(x.ToString());
			}

		}

		/// <summary>
		/// Formats milliseconds as a time of day from a fixed date, e.g. 3723000 gives "01:02:03".
		/// Hours wrap after 24.
		/// </summary>
		string GetTimeString(int msec)
		{
			return epoch.AddMilliseconds(msec).ToString("HH:mm:ss");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Skipped when FormClosing has already disposed enc.
			if(enc != null && !enc.IsDisposed)
			{
				enc.Dispose();
			}
			base.Dispose(disposing);
		}

		IContainer components;

		Button buttonSetS;

		Button buttonSetE;

		Button buttonExport;

		Label labelS;

		Label labelE;

		Label labelSTime;

		Label labelETime;

		Label labelSFile;

		Label labelEFile;

		ProgressBar progressBar1;

		CheckBox checkboxDate;

		CheckBox checkBoxSpeed;

		CheckBox checkBoxG;

		CheckBox checkBoxDir;

		CheckBox checkBoxLatLon;

		GroupBox groupBox1;

		Label labelAddInfo;

		/// <summary>
		/// Builds the fixed-size dark layout; the overlay checkboxes start ticked, and the Click,
		/// Load and FormClosing handlers are wired here.
		/// </summary>
		void InitializeComponent()
		{
            this.buttonSetS = new System.Windows.Forms.Button();
            this.buttonSetE = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.labelS = new System.Windows.Forms.Label();
            this.labelE = new System.Windows.Forms.Label();
            this.labelSTime = new System.Windows.Forms.Label();
            this.labelETime = new System.Windows.Forms.Label();
            this.labelSFile = new System.Windows.Forms.Label();
            this.labelEFile = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.checkboxDate = new System.Windows.Forms.CheckBox();
            this.checkBoxSpeed = new System.Windows.Forms.CheckBox();
            this.checkBoxG = new System.Windows.Forms.CheckBox();
            this.checkBoxDir = new System.Windows.Forms.CheckBox();
            this.checkBoxLatLon = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelAddInfo = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // buttonSetS
            this.buttonSetS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonSetS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSetS.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonSetS.Location = new System.Drawing.Point(377, 9);
            this.buttonSetS.Name = "buttonSetS";
            this.buttonSetS.Size = new System.Drawing.Size(75, 27);
            this.buttonSetS.TabIndex = 0;
            this.buttonSetS.Text = "SET";
            this.buttonSetS.UseVisualStyleBackColor = false;
            this.buttonSetS.Click += new System.EventHandler(this.ButtonSetS_Click);
            // buttonSetE
            this.buttonSetE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonSetE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSetE.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonSetE.Location = new System.Drawing.Point(377, 44);
            this.buttonSetE.Name = "buttonSetE";
            this.buttonSetE.Size = new System.Drawing.Size(75, 27);
            this.buttonSetE.TabIndex = 1;
            this.buttonSetE.Text = "SET";
            this.buttonSetE.UseVisualStyleBackColor = false;
            this.buttonSetE.Click += new System.EventHandler(this.ButtonSetE_Click);
            // buttonExport
            this.buttonExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExport.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonExport.Location = new System.Drawing.Point(336, 116);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(116, 27);
            this.buttonExport.TabIndex = 2;
            this.buttonExport.Text = "EXPORT";
            this.buttonExport.UseVisualStyleBackColor = false;
            this.buttonExport.Click += new System.EventHandler(this.ButtonExport_Click);
            // labelS
            this.labelS.AutoSize = true;
            this.labelS.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelS.Location = new System.Drawing.Point(25, 13);
            this.labelS.Name = "labelS";
            this.labelS.Size = new System.Drawing.Size(59, 17);
            this.labelS.TabIndex = 3;
            this.labelS.Text = "START :";
            // labelE
            this.labelE.AutoSize = true;
            this.labelE.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelE.Location = new System.Drawing.Point(25, 48);
            this.labelE.Name = "labelE";
            this.labelE.Size = new System.Drawing.Size(46, 17);
            this.labelE.TabIndex = 4;
            this.labelE.Text = "END :";
            // labelSTime
            this.labelSTime.AutoSize = true;
            this.labelSTime.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSTime.Location = new System.Drawing.Point(89, 13);
            this.labelSTime.Name = "labelSTime";
            this.labelSTime.Size = new System.Drawing.Size(56, 17);
            this.labelSTime.TabIndex = 5;
            this.labelSTime.Text = "--:--:--";
            // labelETime
            this.labelETime.AutoSize = true;
            this.labelETime.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelETime.Location = new System.Drawing.Point(89, 48);
            this.labelETime.Name = "labelETime";
            this.labelETime.Size = new System.Drawing.Size(56, 17);
            this.labelETime.TabIndex = 6;
            this.labelETime.Text = "--:--:--";
            // labelSFile
            this.labelSFile.AutoSize = true;
            this.labelSFile.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSFile.Location = new System.Drawing.Point(159, 13);
            this.labelSFile.Name = "labelSFile";
            this.labelSFile.Size = new System.Drawing.Size(26, 17);
            this.labelSFile.TabIndex = 7;
            this.labelSFile.Text = "---";
            // labelEFile
            this.labelEFile.AutoSize = true;
            this.labelEFile.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEFile.Location = new System.Drawing.Point(159, 48);
            this.labelEFile.Name = "labelEFile";
            this.labelEFile.Size = new System.Drawing.Size(26, 17);
            this.labelEFile.TabIndex = 8;
            this.labelEFile.Text = "---";
            // progressBar1
            this.progressBar1.Location = new System.Drawing.Point(14, 82);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(434, 23);
            this.progressBar1.TabIndex = 9;
            // checkboxDate
            this.checkboxDate.AutoSize = true;
            this.checkboxDate.Checked = true;
            this.checkboxDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkboxDate.Location = new System.Drawing.Point(15, 23);
            this.checkboxDate.Name = "checkboxDate";
            this.checkboxDate.Size = new System.Drawing.Size(58, 21);
            this.checkboxDate.TabIndex = 11;
            this.checkboxDate.Text = "Date";
            this.checkboxDate.UseVisualStyleBackColor = true;
            // checkBoxSpeed
            this.checkBoxSpeed.AutoSize = true;
            this.checkBoxSpeed.Checked = true;
            this.checkBoxSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSpeed.Location = new System.Drawing.Point(81, 23);
            this.checkBoxSpeed.Name = "checkBoxSpeed";
            this.checkBoxSpeed.Size = new System.Drawing.Size(67, 21);
            this.checkBoxSpeed.TabIndex = 12;
            this.checkBoxSpeed.Text = "Speed";
            this.checkBoxSpeed.UseVisualStyleBackColor = true;
            // checkBoxG
            this.checkBoxG.AutoSize = true;
            this.checkBoxG.Checked = true;
            this.checkBoxG.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxG.Location = new System.Drawing.Point(172, 23);
            this.checkBoxG.Name = "checkBoxG";
            this.checkBoxG.Size = new System.Drawing.Size(36, 21);
            this.checkBoxG.TabIndex = 13;
            this.checkBoxG.Text = "G";
            this.checkBoxG.UseVisualStyleBackColor = true;
            // checkBoxDir
            this.checkBoxDir.AutoSize = true;
            this.checkBoxDir.Checked = true;
            this.checkBoxDir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDir.Location = new System.Drawing.Point(172, 45);
            this.checkBoxDir.Name = "checkBoxDir";
            this.checkBoxDir.Size = new System.Drawing.Size(45, 21);
            this.checkBoxDir.TabIndex = 14;
            this.checkBoxDir.Text = "Dir";
            this.checkBoxDir.UseVisualStyleBackColor = true;
            // checkBoxLatLon
            this.checkBoxLatLon.AutoSize = true;
            this.checkBoxLatLon.Checked = true;
            this.checkBoxLatLon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLatLon.Location = new System.Drawing.Point(15, 45);
            this.checkBoxLatLon.Name = "checkBoxLatLon";
            this.checkBoxLatLon.Size = new System.Drawing.Size(151, 21);
            this.checkBoxLatLon.TabIndex = 15;
            this.checkBoxLatLon.Text = "Latitude, Longitude";
            this.checkBoxLatLon.UseVisualStyleBackColor = true;
            // groupBox1
            this.groupBox1.Controls.Add(this.labelAddInfo);
            this.groupBox1.Controls.Add(this.checkBoxLatLon);
            this.groupBox1.Controls.Add(this.checkBoxDir);
            this.groupBox1.Controls.Add(this.checkboxDate);
            this.groupBox1.Controls.Add(this.checkBoxG);
            this.groupBox1.Controls.Add(this.checkBoxSpeed);
            this.groupBox1.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(12, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(269, 70);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // labelAddInfo
            this.labelAddInfo.AutoSize = true;
            this.labelAddInfo.Location = new System.Drawing.Point(13, 3);
            this.labelAddInfo.Name = "labelAddInfo";
            this.labelAddInfo.Size = new System.Drawing.Size(115, 17);
            this.labelAddInfo.TabIndex = 17;
            this.labelAddInfo.Text = "Add info to video";
            // VideoCutWnd
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(464, 155);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelEFile);
            this.Controls.Add(this.labelSFile);
            this.Controls.Add(this.labelETime);
            this.Controls.Add(this.labelSTime);
            this.Controls.Add(this.labelE);
            this.Controls.Add(this.labelS);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonSetE);
            this.Controls.Add(this.buttonSetS);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "VideoCutWnd";
            this.ShowIcon = false;
            this.Text = "VideoCutWnd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoCutWnd_FormClosing);
            this.Load += new System.EventHandler(this.VideoCutWnd_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
