using System;
using System.Threading;
using System.Windows.Forms;



using System.Globalization;
using System.Diagnostics;
using MPlayer_FormVer.Properties;

namespace MPlayer_FormVer
{
	/// <summary>
	/// Class with program entry point.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Program entry point.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// Up to 20 checks 250 ms apart give an earlier instance about 5 seconds to exit, as
			// when the app is restarted.
			int MaxTimes = 20;
			int WaitTime = 250;

			// check process and wait 250ms*20 = 5sec
			while (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
			{
				MaxTimes -= 1;
				// The counter reaches zero on the 20th failed check, so the message shows and this
				// instance quits without opening a window.
				if (MaxTimes == 0)
				{
					MessageBox.Show(Resources.STRING_ALREADY_LAUNCHED);
					return;
				}
				Thread.Sleep(WaitTime);
			}


			//アプリケーションの全スレッドの現在のカルチャを再定義
			Application.CurrentCulture = new CultureInfo("ja-JP");

			Application.ThreadException += MainForm.Application_ThreadEx;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}

	}
}
