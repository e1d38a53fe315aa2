using System;
using System.IO;

namespace MPlayer_FormVer
{
	/// <summary>
	/// Writes the debug log. Where it goes is the DebugOut setting; the default writes nothing.
	/// Called from the UI thread and from background workers alike.
	/// </summary>
	public class LogWriter
	{
		public enum OUTPUT_DEST
		{
			NONE = 0,
			FILE = 1,
		}

		private readonly OUTPUT_DEST dest;
		private readonly string path;
		private readonly object lockObj = new object();

		public LogWriter(OUTPUT_DEST dest_, string path_)
		{
			dest = dest_;
			path = path_;
		}

		/// <summary>
		/// The text is used as a format only when arguments are given, so exception texts with
		/// braces can be passed alone.
		/// </summary>
		public void Write(string format, params object[] args)
		{
			if (dest == OUTPUT_DEST.NONE)
			{
				return;
			}
			string text = (args == null || args.Length == 0) ? format : string.Format(format, args);
			try
			{
				lock (lockObj)
				{
					File.AppendAllText(path, string.Format("{0:yyyy/MM/dd HH:mm:ss.fff} {1}{2}", DateTime.Now, text, Environment.NewLine));
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
	}
}
