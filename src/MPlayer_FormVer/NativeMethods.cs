/*
 * Declares the Win32 calls for shell notifications about removed media or drives, and for finding
 * a window by its caption and bringing it to the front.
 */
using System;
using System.Runtime.InteropServices;

namespace MPlayer_FormVer
{
	/// <summary>
	/// Win32 calls of the main and map windows (under Mono, the program's .config maps them).
	/// </summary>
	public static class NativeMethods
	{
		/// <summary>
		/// Sequential layout keeps the fields in the order the native entry expects.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct SHChangeNotifyEntry
		{
			public IntPtr PIdl;
			[MarshalAs(UnmanagedType.Bool)]
			public bool Recursively;
		}

		public enum SHCNF : int
		{
			SHCNF_IDLIST = 0x0000,
			SHCNF_TYPE = 0x00FF,
		}

		/// <summary>
		/// Flags, so both removal events can be combined with | in one registration.
		/// </summary>
		[Flags]
		public enum SHCNE : uint
		{
			SHCNE_MEDIAREMOVED = 0x00000040,
			SHCNE_DRIVEREMOVED = 0x00000080,
		}

		/// <summary>
		/// Returns zero on failure, otherwise a registration ID; notifications arrive at hWnd as
		/// message wMsg.
		/// </summary>
		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		public static extern uint SHChangeNotifyRegister(IntPtr hWnd, SHCNF fSrc, SHCNE fEvent, uint wMsg, int cEnt, ref SHChangeNotifyEntry pFsne);

		/// <summary>
		/// Passing IntPtr.Zero as the class lets any window class match, so only the caption is
		/// compared.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
		public static extern IntPtr FindWindowByCaption(IntPtr zeroOnly, string lpWindowName);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool SetForegroundWindow(IntPtr hWnd);
	}
}
