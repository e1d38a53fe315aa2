/*
 * Loads a card built by Recorder and checks what the map browser is sent. It checks that the map
 * follows the clip's log, that a page message plays an event clip, and that coordinates keep a
 * decimal point under a comma culture. It also checks the notice shown when the WebView2 runtime
 * is not marked, and that the map hides, shows, detaches and reattaches. The map window is read
 * from MainForm's private mapWindow field. Scripts are cleared before each load so only that
 * load's scripts are matched.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Win32;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.Properties;
using Xunit;

namespace MPlayer_FormVer.Tests
{
	/// <summary>
	/// The "App" collection shares one AppFixture, and xUnit runs a collection's tests one at a
	/// time, so each test may change the one main form in turn.
	/// </summary>
	[Collection("App")]
	public class MapTests
	{
		private readonly AppFixture app;

		public MapTests(AppFixture app_)
		{
			app = app_;
		}

		/// <summary>
		/// Reads the private field by reflection; the runtime test below shows it stays null when
		/// the runtime is not marked.
		/// </summary>
		private MapWindow Map() =>
			(MapWindow)typeof(MainForm).GetField("mapWindow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Form);

		private bool Visible(string name) => app.Ui(() => app.Find<Control>(name).Visible);

		/// <summary>
		/// Searches the map window and all its children and clicks the first match; an unknown name
		/// throws on the empty array.
		/// </summary>
		private void Click(string name) => app.Ui(() => ((Button)Map().Controls.Find(name, true)[0]).PerformClick());

		// Recorder.Log's fixes, at 139 45.5'E and the given minutes north of 35 N, as the page and its scripts write them.
		private static readonly string Lon = (139 + 45.5 / 60).ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Turns minutes north of 35 N into decimal degrees written with a point: 41.1234 gives 35
		/// + 0.68539 = 35.68539.
		/// </summary>
		private static string Lat(double minutes) => (35 + minutes / 60).ToString(CultureInfo.InvariantCulture);

		private static string Fix(double minutes) => Lon + ", " + Lat(minutes);

		[Fact]
		public void MapFollowsTheClipAndPlaysAClickedEvent()
		{
			string card = Recorder.Card();
			WebView2 browser = app.Ui(() => Map().Browser);
			app.Ui(() => browser.Scripts.Clear());
			app.Ui(() => app.Form.RefreshPlayListFromFolder(card));

			// The page opens on the first fix, then gets the markers, the routes and the position.
			Assert.True(app.WaitFor(() => browser.Scripts.Any(s => s.StartsWith("moveMap(" + Fix(41.1234)))));
			string[] scripts = app.Ui(() => browser.Scripts.ToArray());
			Assert.Contains(scripts, s => s.StartsWith("loadCurrentMarkers('"));
			// The route string holds the fix with no space after the comma.
			Assert.Contains(scripts, s => s.StartsWith("addLineLayers('" + Fix(41.1234).Replace(" ", "")));
			// Both logs start at the same fix, so the EVENT clip's mark, ending in 'event', sits
			// at the first point too.
			Assert.Contains(scripts, s => s.StartsWith("addMark(" + Fix(41.1234)) && s.EndsWith("'event')"));
			string page = app.Ui(() => browser.LastPage);
			Assert.Contains("var initialX = " + Lon + ";", page);
			Assert.Contains("var initialY = " + Lat(41.1234) + ";", page);

			// Playing on moves the position to the second fix.
			DSP player = app.Form.MediaPlayer;
			// The log's second group lies 0.01 minute further north, so playing on must send
			// 41.1334.
			app.Ui(() => MainWindowTests.Playlist(app).PlaySelectedIndex(0));
			Assert.True(app.WaitFor(() => browser.Scripts.Any(s => s.StartsWith("moveMap(" + Fix(41.1334)))));

			app.Ui(() => app.Find<Button>("button_Stop").PerformClick());
			// Acts as the page reporting a click on event 0 while stopped; the player must then
			// start the EVENT clip.
			app.Ui(() => browser.PostWebMessageFromPage("EVENT:0"));
			Assert.True(app.WaitFor(() => player.PlayState == DSP.PLAYSTATE.PLAYING));
			Assert.Equal(Path.Combine(card, "EVENT", "160305142300.MP4"), app.Ui(() => player.FilePath));
		}

		[Fact]
		public void MapScriptsKeepTheirPointsUnderADecimalComma()
		{
			// Windows gives the program's ja-JP the user's own decimal symbol when the user's locale is ja-JP.
			var comma = (CultureInfo)new CultureInfo("ja-JP").Clone();
			// Only the separator changes, so any number formatted with the current culture would
			// print 139,758… and no longer match Fix.
			comma.NumberFormat.NumberDecimalSeparator = ",";
			string card = Recorder.Card();
			WebView2 browser = app.Ui(() => Map().Browser);
			CultureInfo saved = app.Ui(() => Thread.CurrentThread.CurrentCulture);
			try
			{
				app.Ui(() =>
				{
					browser.Scripts.Clear();
					// The culture is set in the same call that loads the card, and the finally
					// block puts the saved one back for later tests.
					Thread.CurrentThread.CurrentCulture = comma;
					app.Form.RefreshPlayListFromFolder(card);
				});
				Assert.True(app.WaitFor(() => browser.Scripts.Any(s => s.StartsWith("moveMap(" + Fix(41.1234) + ", "))));
				string[] scripts = app.Ui(() => browser.Scripts.ToArray());
				// The quote right after the fix shows the route's first argument is exactly that
				// one point.
				Assert.Contains(scripts, s => s.StartsWith("addLineLayers('" + Fix(41.1234).Replace(" ", "") + "'"));
				Assert.Contains(scripts, s => s.StartsWith("addMark(" + Fix(41.1234) + ", '0,") && s.EndsWith("'event')"));
				Assert.Contains(scripts, s => s.StartsWith("addMark(" + Fix(41.1234) + ", '0,") && s.EndsWith("'')"));
				Assert.Contains("var initialX = " + Lon + ";", app.Ui(() => browser.LastPage));
			}
			finally
			{
				app.Ui(() => Thread.CurrentThread.CurrentCulture = saved);
			}
		}

		[Fact]
		public void WithoutTheRuntimeTheMapPanelShowsTheNotice()
		{
			// A second main window made while the runtime is not marked; the fixture's one is put back.
			FieldInfo main = typeof(MainForm).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static);
			app.Ui(() =>
			{
				Registry.CurrentUser.CreateSubKey(AppFixture.RuntimeKey).SetValue("pv", "0.0.0.0");
				var form = new MainForm();
				try
				{
					form.Show();
					Assert.Null(typeof(MainForm).GetField("mapWindow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
					Control notice = form.Controls.Find("wv2CautionLabel", true)[0], link = form.Controls.Find("wv2DlLinkLabel", true)[0];
					Assert.True(notice.Visible && link.Visible && notice.Parent.Name == "panelMap");
					Assert.Equal(Resources.STRING_WEBVIEW2_RUNTIME_MESSAGE, notice.Text);
					Assert.Equal(Resources.STRING_WEBVIEW2_RUNTIME_DOWNLOAD, link.Text);
				}
				finally
				{
					Application.RemoveMessageFilter(form);
					form.Dispose();
					main.SetValue(null, app.Form);
					Registry.CurrentUser.CreateSubKey(AppFixture.RuntimeKey).SetValue("pv", "1.0.0.0");
				}
			});
		}

		[Fact]
		public void MapHidesShowsDetachesAndAttaches()
		{
			Click("buttonHide");
			Assert.False(Visible("panelMap"));
			Assert.True(Visible("panelShowMapButton"));
			app.Ui(() => app.Find<Button>("buttonShowMap").PerformClick());
			Assert.True(Visible("panelMap"));
			Assert.False(Visible("panelShowMapButton"));

			// Attached, the map fills its panel; its header buttons stay where they were.
			Control panel = app.Find<Control>("panelMap"), hide = app.Ui(() => Map().Controls.Find("buttonHide", true)[0]);
			// The hide button's place in panelMap's client coordinates, taken through the screen,
			// so layouts can be compared.
			System.Drawing.Point HideAt() => app.Ui(() => panel.PointToClient(hide.PointToScreen(System.Drawing.Point.Empty)));
			System.Drawing.Point attached = HideAt();
			Click("buttonDivide");
			Assert.True(app.Ui(() => Map().TopLevel && Map().Visible && Map().FormBorderStyle == FormBorderStyle.Sizable));
			Assert.False(Visible("panelMap"));
			// This size is what the next detach must bring back.
			app.Ui(() => Map().Size = new System.Drawing.Size(400, 300));
			Assert.True(app.WaitFor(() => !app.Shown(Map()).IsEmpty));

			// Reattaching makes the map borderless and fills panelMap, with the hide button back
			// at its attached place.
			Click("buttonDivide");
			Assert.True(app.Ui(() => !Map().TopLevel && Map().Parent == panel && Map().FormBorderStyle == FormBorderStyle.None));
			Assert.True(Visible("panelMap"));
			Assert.True(app.WaitFor(() => app.Shown(Map()) == panel.ClientSize));
			Assert.Equal(attached, HideAt());

			// A second round shows the detached size and the attached layout are both kept.
			Click("buttonDivide");
			Assert.Equal(new System.Drawing.Size(400, 300), app.Ui(() => Map().Size));
			Click("buttonDivide");
			Assert.Equal(attached, HideAt());
		}
	}
}
