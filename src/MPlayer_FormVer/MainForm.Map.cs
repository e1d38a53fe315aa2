using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;

namespace MPlayer_FormVer
{
    /// <summary>
    /// The map: its window in the right panel or detached, its page and the marker clicks.
    /// </summary>
    public partial class MainForm : Form, IMessageFilter
    {
        /// <summary>
        /// The centre of the page last loaded, where the position marker goes once it has loaded.
        /// </summary>
        private LocationData pageCenter;

        /// <summary>
        /// Embeds a new map window in panelMap; its page is loaded when the browser is ready.
        /// </summary>
        private void CreateMapWindow(bool show)
        {
            mapWindow = new MapWindow
            {
                TopLevel = false,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill,
            };
            // Raised by the browser start and by the load timer, so the page may load twice.
            mapWindow.BrowserInitializeCompleted += (s, e) => RefreshPage();
            if (mapWindow.Browser != null)
            {
                mapWindow.Browser.NavigationCompleted += MapBrowser_NavigationCompleted;
            }
            panelMap.Controls.Add(mapWindow);
            mapWindow.Show();
            if (show)
            {
                ShowMapWindow();
            }
            else
            {
                HideMapWindow();
            }
        }

        /// <summary>
        /// Loads the map page centred on the shown position (or the first fix of the routes), then
        /// adds the markers and routes once it has loaded.
        /// </summary>
        public void RefreshPage()
        {
            if (mapWindow == null || mapWindow.IsDisposed)
            {
                return;
            }
            WebView2 browser = mapWindow.Browser;
            if (browser == null || browser.IsDisposed || browser.CoreWebView2 == null)
            {
                return;
            }

            pageCenter = picWindow != null && picWindow.Visible ? picWindow.Loc : GetCurrentLocationData();
            if (pageCenter == null || !Maps.IsInRange(pageCenter.Lon, pageCenter.Lat))
            {
                pageCenter = routes.SelectMany(d => d.Datas).FirstOrDefault(d => d.LonLatValid && Maps.IsInRange(d.Lon, d.Lat));
            }

            mapWindow.LoadDone = false;
            // With no position at all the page opens at 0, 0 without a marker.
            browser.CoreWebView2.NavigateToString(Maps.CreateGMaps(pageCenter ?? new LocationData()));
        }

        /// <summary>
        /// A loaded page gets the position marker images, the event markers and routes, and the
        /// position marker.
        /// </summary>
        private void MapBrowser_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            WebView2 browser = mapWindow.Browser;
            if (!e.IsSuccess)
            {
                return;
            }
            Maps.LoadCurrentMarker(CurrentMarkers, CurrentMarker_Disable, browser);
            Maps.AddLayersToMap(routes, dcfLists, browser);
            if (pageCenter != null)
            {
                SetMapCenter(pageCenter);
            }
        }

        /// <summary>
        /// Moves the map and the current position marker to the location.
        /// </summary>
        public void SetMapCenter(LocationData loc)
        {
            if (mapWindow == null || mapWindow.IsDisposed)
            {
                return;
            }
            Maps.SetMapCenter(loc, mapWindow.Browser);
        }

        /// <summary>
        /// Shows the map panel (or, without the WebView2 runtime, its notice) in place of the show
        /// button.
        /// </summary>
        private void ShowMapWindow()
        {
            panelMap.Visible = splitMap.Visible = true;
            panelShowMapButton.Visible = splitShowMapButton.Visible = false;
        }

        public void HideMapWindow()
        {
            panelMap.Visible = splitMap.Visible = false;
            panelShowMapButton.Visible = splitShowMapButton.Visible = true;
        }

        /// <summary>
        /// Turns the map into a window of its own at its previous detached size; the playlist takes
        /// the panel's room.
        /// </summary>
        public void DetachMapFromWindow()
        {
            if (mapWindow == null || mapWindow.TopLevel)
            {
                return;
            }
            var location = panelMap.PointToScreen(System.Drawing.Point.Empty);
            // Its layout waits until it is shown: Mono would otherwise keep its anchors measured
            // from a client area that the parent and border changes leave stale.
            mapWindow.SuspendLayout();
            panelMap.Controls.Remove(mapWindow);
            mapWindow.Dock = DockStyle.None;
            mapWindow.TopLevel = true;
            mapWindow.RecreateHandle();
            mapWindow.FormBorderStyle = FormBorderStyle.Sizable;
            mapWindow.Location = location;
            if (!mapWindow.PreviousSize.IsEmpty)
            {
                mapWindow.Size = mapWindow.PreviousSize;
            }
            AddOwnedForm(mapWindow);
            mapWindow.Show();
            mapWindow.ResumeLayout();
            panelMap.Visible = splitMap.Visible = false;
        }

        /// <summary>
        /// Puts the detached map back into panelMap, keeping its size for the next detach.
        /// </summary>
        public void AttachMapToWindow()
        {
            if (mapWindow == null || mapWindow.IsDisposed || !mapWindow.TopLevel)
            {
                return;
            }
            if (mapWindow.WindowState == FormWindowState.Normal)
            {
                mapWindow.PreviousSize = mapWindow.Size;
            }
            mapWindow.WindowState = FormWindowState.Normal;
            // As in DetachMapFromWindow, the layout waits until the map is shown in its panel.
            mapWindow.SuspendLayout();
            RemoveOwnedForm(mapWindow);
            mapWindow.TopLevel = false;
            mapWindow.FormBorderStyle = FormBorderStyle.None;
            mapWindow.Dock = DockStyle.Fill;
            panelMap.Controls.Add(mapWindow);
            mapWindow.Show();
            ShowMapWindow();
            mapWindow.ResumeLayout();
        }

        public void OnEventMarkerClick(string index) => PlayMarkerClip(dcfLists.Events, index);

        public void OnParkMarkerClick(string index) => PlayMarkerClip(dcfLists.ParkEvents, index);

        public void OnManualMarkerClick(string index) => PlayMarkerClip(dcfLists.Manuals, index);

        public void OnFileMarkerClick(string index) => PlayMarkerClip(dcfLists.StartFiles, index);

        /// <summary>
        /// Plays the clip of the marker's entry (its index in the list the marker was made from) as
        /// its Files row.
        /// </summary>
        private void PlayMarkerClip(List<EventData> list, string index)
        {
            if (!StrParse.TryInt32(index, out int i) || i < 0 || i >= list.Count)
            {
                return;
            }
            int row = playlistWindow.FilePaths.IndexOf(list[i].Path);
            if (row >= 0)
            {
                playlistWindow.PlaySelectedIndex(row, PlayListWindow.Target.FILE);
            }
        }
    }
}
