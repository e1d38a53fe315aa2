using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MPlayer_FormVer.Tests
{
	/// <summary>
	/// Starts the program as its entry point does, on a UI thread of its own, and lets tests run
	/// code on that thread and wait for the window to reach a state.
	/// </summary>
	public sealed class AppFixture : IDisposable
	{
		private readonly Thread ui;

		public MainForm Form { get; private set; }

		public const string RuntimeKey = @"SOFTWARE\Microsoft\EdgeUpdate\Clients\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";

		public AppFixture()
		{
			// The map's browser runtime counts as installed, as stubs/WebView2/install-runtime.sh marks it.
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RuntimeKey))
			{
				key.SetValue("pv", "1.0.0.0");
			}
			using (var shown = new ManualResetEventSlim())
			{
				ui = new Thread(() =>
				{
					Application.Idle += OnIdle;
					Program.Main();
				});
				void OnIdle(object s, EventArgs e)
				{
					if (MainForm.Instance != null && MainForm.Instance.Visible)
					{
						Application.Idle -= OnIdle;
						Form = MainForm.Instance;
						shown.Set();
					}
				}
				ui.SetApartmentState(ApartmentState.STA);
				ui.IsBackground = true;
				ui.Start();
				Assert.True(shown.Wait(60000), "the main window did not open");
			}
		}

		public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);

		public void Ui(Action a) => Form.Invoke(a);

		/// <summary>
		/// Polls the condition on the UI thread until it holds or the time is up.
		/// </summary>
		public bool WaitFor(Func<bool> condition, int timeoutMs = 15000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			while (DateTime.Now < end)
			{
				if (Ui(condition))
				{
					return true;
				}
				Thread.Sleep(100);
			}
			return false;
		}

		/// <summary>
		/// A control of the main window (or of a window it hosts) by its designer name.
		/// </summary>
		public T Find<T>(string name) where T : Control => Ui(() => (T)Form.Controls.Find(name, true)[0]);

		/// <summary>
		/// Once a window of type T shows (e.g. a modal dialog the next click opens), clicks its
		/// button of that designer name.
		/// </summary>
		public void ClickWhenShown<T>(string button) where T : Form
		{
			Ui(() =>
			{
				var timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += (s, e) =>
				{
					T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
					if (form != null)
					{
						timer.Dispose();
						((Button)form.Controls.Find(button, true)[0]).PerformClick();
					}
				};
				timer.Start();
			});
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct XWindowAttributes
		{
			public int x, y, width, height, border_width, depth;
			public IntPtr visual, root;
			public int window_class, bit_gravity, win_gravity, backing_store;
			public IntPtr backing_planes, backing_pixel;
			public int save_under;
			public IntPtr colormap;
			public int map_installed, map_state;
			public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
			public int override_redirect;
			public IntPtr screen;
		}

		[DllImport("libX11.so.6")]
		private static extern IntPtr XOpenDisplay(IntPtr name);

		[DllImport("libX11.so.6")]
		private static extern int XGetWindowAttributes(IntPtr display, IntPtr window, out XWindowAttributes attributes);

		[DllImport("libX11.so.6")]
		private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

		[DllImport("libX11.so.6")]
		private static extern int XFree(IntPtr data);

		[DllImport("libX11.so.6")]
		private static extern int XCloseDisplay(IntPtr display);

		/// <summary>
		/// The size that X shows the control's window at, cut to the windows it lies in, or Empty
		/// while X does not show it (it or a window above it is not mapped); Mono's handle of a
		/// control is its X window.
		/// </summary>
		public System.Drawing.Size Shown(Control c)
		{
			IntPtr handle = Ui(() => c.Handle), display = XOpenDisplay(IntPtr.Zero);
			try
			{
				const int IsViewable = 2;
				if (XGetWindowAttributes(display, handle, out XWindowAttributes a) == 0 || a.map_state != IsViewable)
				{
					return System.Drawing.Size.Empty;
				}
				int width = a.width, height = a.height;
				for (IntPtr w = handle; XQueryTree(display, w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count) != 0 && parent != root; w = parent)
				{
					XFree(children);
					XGetWindowAttributes(display, parent, out XWindowAttributes p);
					width = Math.Min(width, p.width);
					height = Math.Min(height, p.height);
				}
				return new System.Drawing.Size(width, height);
			}
			finally
			{
				XCloseDisplay(display);
			}
		}

		public void Dispose()
		{
			Ui(() => Form.Close());
			ui.Join(10000);
		}
	}

	[CollectionDefinition("App")]
	public class AppCollection : ICollectionFixture<AppFixture>
	{
	}
}
