/*
 * Builds the HTML page that shows Google Maps inside a WebView2 control, then drives that page by
 * sending JavaScript calls through ExecuteScriptAsync. CreateGMaps produces the page together with
 * every script function the other methods call (moveMap, addMark, addLineLayers, removeLayers,
 * loadCurrentMarkers). The C# methods format their arguments into calls to those functions,
 * escaping strings with JsString and writing coordinates in the invariant culture, longitude first
 * and latitude second. The page must be loaded before any call, and loadCurrentMarkers must run
 * before SetMapCenter can show the current-position marker. Clicks and log lines come back from
 * the page as postMessage strings with a prefix such as EVENT:, FILE: or LOG:.
 */
using MPlayer_FormVer.DataClass;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace MPlayer_FormVer  // GoogleMapsに関するメソッド群
{
	/// <summary>
	/// Holds no state of its own; each script method takes the target WebView2 and reads marker
	/// icons and settings from MainForm.Instance.
	/// </summary>
	public static class Maps
	{
		/// <summary>
		/// Percentage used as the CSS height of html, body and the map container in CreateGMaps;
		/// 100 makes the map fill the control.
		/// </summary>
		private const int MapHeight = 100;

		#region 地図生成
		/// <summary>
		/// 経路情報文字列を作成する 
		/// </summary>
		/// <param name="locDatas_">経路を作る緯度経度の配列</param>
		/// <param name="interval">間引き頻度</param>
        public static string CreateLineString(List<LocationData> locDatas_, int interval = 25)
		{
			// Holds the last coordinate pair appended; because it starts empty, the first valid
			// sampled point is always kept.
			string dt1 = string.Empty;

			// An empty list gives an empty route string without building anything.
			if (locDatas_.Count == 0){ return string.Empty; }

			StringBuilder urlStrongBuilder = new StringBuilder();

			// Keeps indices 0, interval, 2*interval and so on; with 60 points and the default 25
			// that is indices 0, 25 and 50. interval must not be zero, since i % 0 throws
			// DivideByZeroException.
			foreach (var locData in locDatas_.Where((data, i) => i % interval == 0))  // intervalのインデックスのみを使う
			{
				// Points outside the valid latitude/longitude range are dropped instead of being
				// sent to the map.
				if (IsInRange(locData.Lon, locData.Lat))
                {
					// The invariant culture keeps '.' as the decimal separator, so the comma only
					// separates longitude from latitude; addLineLayers in the page reads part 0 as
					// longitude and part 1 as latitude.
					var dt2 = locData.Lon.ToString(CultureInfo.InvariantCulture) + "," + locData.Lat.ToString(CultureInfo.InvariantCulture);
					// Only consecutive repeats among the kept points are removed: sampled points
					// A, A, B give A;B, but A, B, A keeps all three.
					if (dt1 != dt2)
					{
						dt1 = dt2;
						urlStrongBuilder.Append(dt2 + ";");
					}
				}
			}

			// Each pair was appended with a trailing ';', so the last one is cut off; when no
			// point survived, the builder is empty and an empty string is returned.
			if (urlStrongBuilder.Length > 0){ urlStrongBuilder.Remove(urlStrongBuilder.Length - 1, 1); }
			
			return urlStrongBuilder.ToString();
		}

        /// <summary>
        /// 緯度・経度が正常の範囲内かどうかチェックする
        /// </summary>
        /// <param name="lon">経度</param>
        /// <param name="lat">緯度</param>
        public static bool IsInRange(double lon, double lat)
        {
            // Bounds are inclusive, so 180 and -90 pass; NaN fails every comparison and is
            // rejected.
            if (-180 <= lon && lon <= 180 && -90 <= lat && lat <= 90) return true;
            return false;
        }

        /// <summary>
        /// JavaScriptの文字列リテラル('...')内に埋め込めるようにエスケープする
        /// </summary>
        private static string JsString(string value)
        {
            // Null and empty both become an empty string, which ends up as '' in the generated
            // script call.
            if (string.IsNullOrEmpty(value)) return string.Empty;

            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                // Backslash, both quote characters, control characters and the two Unicode
                // line/paragraph separators are escaped, so the value stays a single literal
                // inside the '...' of the command built by the callers.
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    default:
                        if (c < 0x20 || c == '\u2028' || c == '\u2029') { sb.AppendFormat("\\u{0:X4}", (int)c); }
                        else { sb.Append(c); }
                        break;
                }
            }
            return sb.ToString();
        }
		#endregion

		#region Map関連のスクリプトの実行
		/// <summary>
		/// 現在位置マーカーの画像を読み込む
		/// </summary>
		/// <param name="validMarker">方位が有効の場合のマーカーデータ</param>
		/// <param name="invalidMarker">方位が無効の場合のマーカーデータ</param>
		public static void LoadCurrentMarker(List<string> validMarker, List<string> invalidMarker, Microsoft.Web.WebView2.WinForms.WebView2 browser)
		{
            // Every script method returns quietly when the control is null or disposed, so a call
            // during or after disposal does nothing.
            if (browser == null || browser.IsDisposed) return;

            // Order matters: the direction icons come first and the invalid-direction icons
            // follow, because SetMapCenter picks an index in the first block and adds
            // CurrentMarkers.Count to reach the second.
            List<string> iconDatas = new List<string>();
			iconDatas.AddRange(validMarker);	// 方位360°用マーカー
			iconDatas.AddRange(invalidMarker);	// 方位無効時用マーカー

			// All icon strings are joined with ';' into one argument; the page's
			// loadCurrentMarkers splits on ';', turns each part into a 32x32 data:image/png;base64
			// icon, and first discards any icons loaded earlier.
			string cmd = string.Format("loadCurrentMarkers('{0}')", JsString(String.Join(";", iconDatas)));

			// The returned task is not awaited, so this method returns before the script has run.
			browser.ExecuteScriptAsync(cmd);
		}

        /// <summary>
        /// ブラウザ経由で地図上にマーカーやラインデータを作成する
        /// </summary>
		public static void AddLayersToMap(List<LocationDataSet> lineDatas_, MainForm.VideoStillLists dcf_, Microsoft.Web.WebView2.WinForms.WebView2 browser)
		{
            if (browser == null || browser.IsDisposed) return;

            // マーカーの表示用データ
            AddEventMarksToMap(dcf_.Events, browser);
			// Events, manual recordings and parking events all go through AddEventMarksToMap,
			// which chooses icon and click kind from each entry's Event text rather than from the
			// list it came from; each list numbers its markers from 0, so a clicked id is an index
			// into its own list.
			AddEventMarksToMap(dcf_.Manuals, browser);
			AddEventMarksToMap(dcf_.ParkEvents, browser);
			// File start markers carry no event kind and post FILE:<index> when clicked.
			AddFileStartMarksToMap(dcf_.StartFiles, browser);

			// 経路データ
			foreach (var locDataSet in lineDatas_)
			{
				// One polyline is sent per data set; sets without points are skipped inside
				// AddLineLayers.
				AddLineLayers(locDataSet, browser);
			}
		}

        /// <summary>
        /// 経路の表示用スクリプトを実行する
        /// </summary>
        public static void AddLineLayers(LocationDataSet locDataSet_, Microsoft.Web.WebView2.WinForms.WebView2 browser)
        {
            if (browser == null || browser.IsDisposed) return;
            // A data set with no points sends nothing to the page.
            if (locDataSet_.Datas.Count == 0){ return; }

            // The name is the route label followed by the file date, formatted with the UI
            // culture.
            string layerName = Properties.Resources.STRING_ROUTE + ": " + locDataSet_.InfoFileDate.ToString(Properties.Resources.FORMAT_DATE, System.Threading.Thread.CurrentThread.CurrentUICulture);
            // CreateLineString thins the points with its default interval of 25 before the result
            // is embedded as the first quoted argument.
            string cmd = string.Format("addLineLayers('{0}', '{1}')", JsString(CreateLineString(locDataSet_.Datas)), JsString(layerName));
            browser.ExecuteScriptAsync(cmd);
        }

        /// <summary>
        /// ブラウザ上に作成されたマップレイヤー (経路とマーカー)を全て削除する
        /// </summary>
        public static void RemoveLayers(Microsoft.Web.WebView2.WinForms.WebView2 browser)
        {
            if (browser == null || browser.IsDisposed) return;

            // The page removes all markers, routes, popup windows, stored listener functions and
            // the current-position marker; every marker added by addMark sits in eventMarkerList,
            // which this empties.
            browser.ExecuteScriptAsync("removeLayers()");
        }

        /// <summary>
        /// GoogleMap上に現在位置マーカーを生成する
        /// </summary>
        public static void CreatePositionLayers(Microsoft.Web.WebView2.WinForms.WebView2 browser)
        {
            if (browser == null || browser.IsDisposed) return;

            browser.ExecuteScriptAsync("createPositionLayers()");
        }

		#endregion

		#region 指定したレイヤーにマーカー作成用データを登録する(複数)
		/// <summary>
		/// ファイル開始位置のマーカーを複数作成する
		/// </summary>
        public static void AddFileStartMarksToMap(List<EventData> startFilesDatas_, Microsoft.Web.WebView2.WinForms.WebView2 browser)
        {
            if (browser == null || browser.IsDisposed) return;

            // All file start markers share this one icon.
            string iconBase64 = MainForm.Instance.FileStartMarkerB64;  // ファイル開始位置用のマーカーアイコンを取得する

			// The loop index i becomes the marker id, so a click posts FILE:i and i addresses
			// startFilesDatas_.
			for (int i = 0; i < startFilesDatas_.Count; i++)
            {
                EventData ed = startFilesDatas_[i];

                if (IsInRange(ed.Lon, ed.Lat))
                {
                    // The page splits this text on ',' and uses the first part as the marker id
                    // and the second as tooltip and popup text, so index 5 gives id 5 and the
                    // formatted time as its title.
                    string str1 = i.ToString() + "," + ed.Date.ToString("MM/dd HH:mm:ss");  // ポップアップウィンドウに表示する内容
                    // The thumbnail URL is HTML-encoded because the page inserts it into an img
                    // src='...' attribute in the popup.
                    string imgSrc = System.Net.WebUtility.HtmlEncode("http://dr68thumbs/" + MainForm.CreateThumbFileName(ed.Path));  // ポップアップウィンドウに表示する画像のパス

                    // The invariant culture makes longitude and latitude plain numeric literals
                    // with '.'; the empty sixth argument sends the page to its default branch, a
                    // 20x20 icon at z-index 50000 that sits below event markers.
                    string cmd = string.Format(CultureInfo.InvariantCulture, "addMark({0}, {1}, '{2}', '{3}', '{4}', '{5}')", ed.Lon, ed.Lat, JsString(str1), JsString(iconBase64), JsString(imgSrc), string.Empty);
                    browser.ExecuteScriptAsync(cmd);
                }
            }
		}
		/// <summary>
		/// イベントのマーカーを複数作成する
		/// </summary>
        public static void AddEventMarksToMap(List<EventData> eventDatas_, Microsoft.Web.WebView2.WinForms.WebView2 browser)
        {
            if (browser == null || browser.IsDisposed) return;

            // マーカー番号とイベントの対応
            var EventKindDic = new Dictionary<string, string>()
			{
				{ " ", " " }, 
                { Properties.Resources.STRING_EVENT_MANUAL, "manual" }, 
                { Properties.Resources.STRING_EVENT_EVENTREC, "event" }, 
                { Properties.Resources.STRING_PARKEVENT, "park" }
			};

			for (int i = 0; i < eventDatas_.Count; i++)
			{
				EventData ed = eventDatas_[i];

				if (IsInRange(ed.Lon, ed.Lat))
                {
					// Index 0 of EventMarkerB64 is the fallback icon when the Event text matches
					// no known kind.
					string iconBase64 = MainForm.Instance.EventMarkerB64[0];
					// The event text is HTML-encoded because the popup shows it as HTML; <br>
					// separates it from the time, and the page replaces that first <br> with a
					// space for the marker's tooltip title.
					string str1 = i.ToString() + "," + System.Net.WebUtility.HtmlEncode(ed.Event) + "<br>" + ed.Date.ToString("MM/dd HH:mm:ss");  // ポップアップウィンドウに表示する内容
					string imgSrc = System.Net.WebUtility.HtmlEncode("http://dr68thumbs/" + MainForm.CreateThumbFileName(ed.Path));  // ポップアップウィンドウに表示する画像のパス
					string str2 = string.Empty;

                    // 対応するマーカー番号を検索する
					foreach (var item in EventKindDic.Select((dic, index) => new { dic, index }))
					{
						// The comparison uses the raw Event text, not the HTML-encoded copy placed
						// in the popup.
						if (item.dic.Key == eventDatas_[i].Event)
						{
							str2 = item.dic.Value;
							iconBase64 = MainForm.Instance.EventMarkerB64[item.index];

							break;
						}
					}

					// A kind of event, manual or park gives a 24x24 icon at z-index 60000 and
					// posts EVENT:i, MANUAL:i or PARK:i on click.
					string cmd = string.Format(CultureInfo.InvariantCulture, "addMark({0}, {1}, '{2}', '{3}', '{4}', '{5}')", ed.Lon, ed.Lat, JsString(str1), JsString(iconBase64), JsString(imgSrc), JsString(str2));
					browser.ExecuteScriptAsync(cmd);
				}
			}
		}
		#endregion

		#region 画面表示関連の処理
		/// <summary>
		/// マーカー位置と地図を表示する場所を移動させる
		/// (地図上にマウスが乗っている場合、地図の位置は変えずマーカーの方向だけを変える)
		/// </summary>
		/// <param name="locData">表示する情報</param>
		/// <param name="browser">地図を表示するWebView2のハンドル</param>
		public static void SetMapCenter(LocationData locData, Microsoft.Web.WebView2.WinForms.WebView2 browser)
		{
            if (browser == null || browser.IsDisposed) return;

            // Nothing is sent when the position is out of range or Dir lies outside 0 to 360, so
            // the map and marker keep their last state.
            if (IsInRange(locData.Lon, locData.Lat) && (0 <= locData.Dir) && (locData.Dir <= 360))
			{
                // 経度・緯度、方角が正常値の場合は地図の表示を行う
                int rz = (int)Math.Round((locData.Dir * (MainForm.Instance.CurrentMarkers.Count / 360f)), 0) % MainForm.Instance.CurrentMarkers.Count;

                // rz splits 360 degrees into CurrentMarkers.Count icon steps: with 36 icons, Dir
                // 93 gives round(9.3) = 9 and Dir 358 gives 36 % 36 = 0, so both ends share icon
                // 0. Math.Round rounds halves to even, so 9.5 gives 10 but 8.5 gives 8.
                // CurrentMarkers must not be empty, as the integer modulo by zero throws. When
                // position or direction is flagged invalid, adding the count moves 9 to 45 in the
                // second icon block.
                if (!locData.LonLatValid || !locData.DirValid)  // 測位衛星との通信自体が無い場合は、方位無効のマーカー番号を使用する
                {
                    rz += MainForm.Instance.CurrentMarkers.Count;
                }
                // The page uses this only as the tooltip title when it first creates the marker.
                string event_ = "CURRENT";
				// moveMap recentres the map unless the mouse is over it and a marker already
				// exists, then moves the marker and swaps its icon; if rz is not below the number
				// of loaded icons, the icon stays unchanged, or no marker is created at all.
				string cmd = string.Format(CultureInfo.InvariantCulture, "moveMap({0}, {1}, '{2}', {3})", locData.Lon, locData.Lat, event_, rz);
				browser.ExecuteScriptAsync(cmd);
			}
		}
		#endregion

		#region 地図生成用のテンプレート
		/// <summary>
		/// 空の地図を作る
		/// </summary>
		public static string CreateBlank()
		{
			StringBuilder urlStrongBuilder = new StringBuilder();

			// A black page with scrolling off and no map script, so none of the functions the
			// other methods call exist on it.
			urlStrongBuilder.AppendLine(@"<html>
                <body scroll='no' bgcolor='Black'></body>
            </html>");

			return urlStrongBuilder.ToString();
		}
		/// <summary>
		/// Google Map を表示するための内容を作る
		/// </summary>
		/// <param name="potision_">位置情報 (ファイル選択時の初期表示位置等)</param>
		public static string CreateGMaps(LocationData potision_)
		{
			// The page is one verbatim string with values spliced in: MapHeight for the CSS
			// height, the MapURL setting plus a key parameter for the API script, potision_
			// longitude and latitude in the invariant culture, and MapZoomLv as the initial zoom.
			StringBuilder urlString = new StringBuilder();

			// The API script tag is not async, so google.maps exists when the globals after it
			// create their MVCArray lists. initialize runs on window load, tracks whether the
			// mouse is over the map, builds the map at the initial position and posts the API
			// version and user agent as LOG: messages. Because MapURL is followed directly by
			// '&key=', it must already contain a query string, as DefaultMapURL does.
			urlString.AppendLine(@"<!DOCTYPE html '-//W3C//DTD XHTML 1.0 Strict//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd'>

            <!-- Gmapをウィンドウいっぱいに表示するために heightの設定を100%にする -->
            <html lang='ja' xmlns='http://www.w3.org/1999/xhtml'> 
                <head> 
                <meta http-equiv='content-type' content='text/html; charset='utf-16'/>
                <!-- <meta http-equiv='X-UA-Compatible' content='IE=edge'/> -->
                <style>
                    body { margin: 0; line-height: 150%; }
                    html, body, #map_canvas { width: 100%; height: " + MapHeight + @"%; }
                </style>

                <title>Google Maps by JavaScript</title>

                <script type='text/javascript' charset='utf-8' src='" + 
                    MainForm.Instance.SettingParameter.MapURL + @"&key=YOUR_GOOGLE_MAPS_API_KEY'></script>  <!-- GoogleMapの apiを読み込む -->

                <script type='text/javascript'>

                    window.onload = initialize;                         // ウィンドウをロードしたタイミングでinitializeを呼ぶ
                    
                    ///// グローバル変数ここから /////
                    var initialX = " + potision_.Lon.ToString(CultureInfo.InvariantCulture) + @";              // ファイル未読み込み時の初期経度
                    var initialY = " + potision_.Lat.ToString(CultureInfo.InvariantCulture) + @";              // ファイル未読み込み時の初期緯度
                    var initialZoomLv = " + MainForm.Instance.SettingParameter.MapZoomLv + @";   // 初期ズーム倍率
                    var map;                                            // GoogleMap
                    var iconList = new Array();                         // 現在地マーカー用のアイコンリスト
                    var marker;                                         // 現在地マーカー
                    var eventMarkerList = new google.maps.MVCArray();   // イベントマーカーの管理用リスト
                    var parkMarkerList = new google.maps.MVCArray();    // 駐車記録マーカーの管理用リスト
                    var fileMarkerList = new google.maps.MVCArray();    // ファイルマーカーの管理用リスト
                    var infoWindowList = new Array();    // ポップアップウィンドウの管理用リスト
                    var listenerList = new Array();      // 登録済みイベントリスナーの管理用リスト
                    var lineLayer;                                      // 経路の管理用リスト
                    var isMouseOver = false;                            // 地図上にマウスがある状態ならtrue
                    ///// グローバル変数ここまで /////                  
                    

                    //// GoogleMapの初期化
                    function initialize() 
                    { 
                        // マウスが地図上にある間は動かないようにする処理
                        var elm = document.getElementById('map_canvas');
                        elm.onmouseenter = function() { isMouseOver = true; };  // マウスが地図上に入ったときにフラグを立てる
                        elm.onmouseleave = function() { isMouseOver = false; }; // マウスが地図上から出たときにフラグを下ろす

                        // 地図の生成
                        // スケールバーを追加する場合は、末尾に ' , scaleControl : true'  を追加
                        var latlng = new google.maps.LatLng(initialY, initialX, false);
                        var opts = { zoom: initialZoomLv, center: latlng, mapTypeId: google.maps.MapTypeId.ROADMAP, disableDefaultUI: false, streetViewControl: false, mapTypeControl: true,  
                            zoomControl: true, zoomControlOptions: { position: google.maps.ControlPosition.RIGHT_TOP }, fullscreenControl : false
                        };

                        this.map = new google.maps.Map(document.getElementById('map_canvas'), opts);    // 地図の生成
                        this.lineLayer = new Array();                                                   // 経路用レイヤーの生成。経路レイヤーは複数なので配列とする

                        // GoogleMapとブラウザエージェントの確認
                        // alert(navigator.userAgent);
                        // alert(google.maps.version);

                        this.GetMapsApiVersion();
                        this.GetUserAgent();
                    }


                    //// 指定座標をMapの中央に設定する
                    function moveMap(x, y, event, index)
                    {
                        var latlng = new google.maps.LatLng(y, x, false);
                        
                        if (isMouseOver == false || this.marker == null) { this.map.setCenter(latlng); }    // 地図上にマウスカーソルがない場合、またはマーカーが非表示だった場合(初回の位置表示)は地図の中心位置を移動させる

                        this.setMark(latlng, event, index);                                                 // 指定位置にマーカーを表示する
                    }
                   

                    //// 現在地マーカーの表示
                    function setMark(latlng_, event_, index_) 
                    {
                        if (this.iconList == null) { return; }   // アイコン未設定時は何もしない

                        if (this.marker)
                        {   // マーカーがすでに存在する場合、マーカーの位置をずらし、マーカーの向きを差し換える
                            this.marker.setPosition(latlng_);
                            if (this.iconList.length > index_) { this.marker.setIcon(iconList[index_]); }
                        }
                        else
                        {   // マーカーが無い場合、新規にオブジェクトを作成する
                            if (this.iconList.length > index_) { this.marker = new google.maps.Marker({ position: latlng_, map: map, title: event_, icon: iconList[index_], zIndex:65535 }); }
                        }
                    }


                    //// 現在地マーカーの画像データの読み込み(複数のアイコンを一気に読み込む
                    function loadCurrentMarkers(iconDatas)
                    {
                        // すでにアイコン画像を読み込み済みの場合はアイコン類を一旦破棄する
                        while (this.iconList.length > 0)                            
                        {
                            var ic = this.iconList.pop();
                            ic = null;
                        }                            

                        var width = 32;
                        var height = 32;

                        var iconData = iconDatas.split(';');
                        
                        for (var i = 0; i < iconData.length; i++)
                        {
                            var icon = new google.maps.MarkerImage(
                            'data:image/png;base64,' + iconData[i],             // url(アイコンのURL)
                            new google.maps.Size(width, height),                // size(アイコンのサイズ)
                            new google.maps.Point(0, 0),                        // origin(アイコンの起点)
                            new google.maps.Point(width　/　2, height　/　2),   // anchor(アイコンの中心座標)
                            new google.maps.Size(width, height)                 // scaledSize(拡大したサイズ)
                            );
                            this.iconList.push(icon);
                        }
                    }


                    //// 経路、マーカーを削除する
                    function removeLayers()
                    {
                        this.removeMarker(this.eventMarkerList);    // イベント記録マーカーのクリア
                        this.removeMarker(this.parkMarkerList);     // 駐車記録マーカーのクリア
                        this.removeMarker(this.fileMarkerList);     // ファイルマーカーのクリア
                        this.removeList(this.lineLayer);            // レイヤーのクリア
                        this.removeList(this.infoWindowList);       // ポップアップウィンドウ管理リストのクリア

                        // イベントリスナーのクリア
                        while (this.listenerList.length > 0)
                        {
                            var listen = this.listenerList.pop();
                            listen = null;
                        }                        

                        // 現在地マーカーのクリア
                        if (this.marker != null)
                        {
                            this.marker.setMap(null);
                            this.marker = null;
                        }
                    }

                    //// 指定配列に登録されたマーカー(google.maps.MVCArray)をすべてクリアする
                    //// その際、マーカーに関連付けられたリスナーイベントを解除する
                    function removeMarker(markerList)
                    {
                        while (markerList.getLength() > 0)
                        {
                            var mkr = markerList.pop();
                            google.maps.event.clearListeners(mkr, 'mouseover');
                            google.maps.event.clearListeners(mkr, 'mouseout');
                            google.maps.event.clearListeners(mkr, 'click'); 
                            mkr.setMap(null);
                            mkr = null;
                        }
                    }

                    //// 指定配列(Array)に登録された対象を破棄する(レイヤー, ポップアップウィンドウ)
                    function removeList(list_)
                    {
                        while (list_.length > 0)
                        {
                            var item = list_.pop();
                            item.setMap(null);
                            item = null;
                        }
                    }


                    //// 指定座標に線を引く
		            function addLineLayers(lineStr_, layerName)
		            {
                        var lineStyle = '#0000FF';  // 青

                        // switch (this.lineLayer.length % 7)
                        // {
                        //     case 0: var lineStyle = '#0000FF'; break;	// 青
                        //     case 1: var lineStyle = '#FF0000'; break;	// 赤
                        //     case 2: var lineStyle = '#00FF00'; break;	// 緑
                        //     case 3: var lineStyle = '#FFFFFF'; break;	// 白
                        //     case 4: var lineStyle = '#FF00FF'; break;	// マゼンタ
                        //     case 5: var lineStyle = '#00FFFF'; break;	// 水色
                        //     case 6: var lineStyle = '#FFFF00'; break;	// 黄色
                        //     default: var lineStyle = '#000000'; break;	// 黒(使わない)
                        // }


			            var pts = new Array();	// [];
			            var strArray = lineStr_.split(';');		// セミコロンで分割する
			
			            //// 要素を追加
			            for (var i = 0; i < strArray.length; i++)
			            {
				            var pointStr = strArray[i].split(',');	// Y,Xの組み合わせを分解する
                            var point = new google.maps.LatLng(parseFloat(pointStr[1]), parseFloat(pointStr[0]));
				            pts.push(point);
			            }

                        var line = new google.maps.Polyline({ path: pts, map: map, strokeWeight:3, strokeColor: lineStyle });   // 経度を生成
                        line.setMap(map);           // 地図に表示
                        this.lineLayer.push(line);  // 管理リストに追加
		            }


                    //// マーカーの追加 (手動マーカー、イベントマーカー、ファイル開始マーカー、駐車記録マーカー)
                    function addMark(x, y, event, iconBase64, imgSrc, kind)
                    {
                        var width;
                        var height;
                        var zindex;

                        switch (kind)
                        {
                            case 'event':       // 衝撃検知
                            case 'park':        // 駐車(衝撃検知)
                            case 'manual':      // 手動
                                width = 24;
                                height = 24;
                                zindex = 60000;
                                break;
                            default:            // ファイル(イベントなし)
                                width = 20;
                                height = 20;
                                zindex = 50000;
                                break;
                        }

                        var latlng = new google.maps.LatLng(y, x, false);
                        var marker;
                        var str = event.split(',');  // EVENT番号とEVENT内容を分割 (前方がEVENT番号、後方がEVENT内容(ポップアップに表示する内容)
                       
                        if (iconBase64 != '')
                        {
                            var icon = new google.maps.MarkerImage(
                                'data:image/png;base64,' + iconBase64,      // URL
                                new google.maps.Size(width, height),        // サイズ
                                new google.maps.Point(0, 0),                // 描画の起点
                                new google.maps.Point(width/2, height/2),   // 中心の座標
                                new google.maps.Size(width, height)         // 拡大したサイズ
                                );
                            marker = new google.maps.Marker({ position: latlng, map: map, title: str[1].replace('<br>',' '), icon: icon, zIndex: zindex });
                        }
                        else
                        {
                            marker = new google.maps.Marker({ position: latlng, map: map, title: str[1].replace('<br>',' ') });
                        }
                        
                        marker.setValues({ type: 'point', id: str[0] });    // マーカーにidを割り当てる ( 取得するときは marker.get('id') )

                        // ポップアップウィンドウの作成                       
                        var infoOpts = { disableAutoPan: true };
                        var infoWnd = new google.maps.InfoWindow(infoOpts);
                        
                        // マウスオーバー時の処理
                        var mOver = function() 
                        {                         
                            var contentString = '<font size=2>' + str[1] + '</font><br><img width=\'96\' height=\'54\' src=\'' + imgSrc + '\'>';   
                            infoWnd.setContent(contentString);      // マウスオーバーイベントのタイミングで表示内容を更新する
                            infoWnd.open(map, marker);
                        }

                        // マウスアウト時の処理
                        var mOut = function() 
                        {
                            infoWnd.setContent('');                 // 再描画を促すためにウィンドウを閉じる前に表示内容をクリアする
                            infoWnd.close();
                        }

                        // 左クリック (対象を再生)
                        var mClick;

                        switch (kind)
                        {
                            case 'event':
                                mClick = function() { OnEventObjClick(marker.get('id')); }
                                break;
                            case 'manual':
                                mClick = function() { OnManualObjClick(marker.get('id')); }
                                break;
                            case 'park':
                                mClick = function() { OnParkObjClick(marker.get('id')); }
                                break;
                            default:
                                mClick = function() { OnFileObjClick(marker.get('id')); }
                                break;
                        }

                        // リスナーの登録  addListenerOnce ... 一度だけ実行するイベント、addListener ... 条件合致するたびに実行するイベント
                        google.maps.event.addListener(marker, 'mouseover', mOver);              // マウスオーバー (ポップアップ表示)
                        google.maps.event.addListener(marker, 'mouseout', mOut);                // マウスアウト (ポップアップ消去)
                        google.maps.event.addListener(marker, 'click', mClick);                 // マウスクリック (対象再生)

                        this.eventMarkerList.push(marker);   // イベントマーカーの管理用リストに登録
                        this.infoWindowList.push(infoWnd);   // ポップアップウィンドウの管理用リストに登録
                        this.listenerList.push(mOver);       // イベントリスナー管理用リストに登録
                        this.listenerList.push(mOut);        // イベントリスナー管理用リストに登録
                        this.listenerList.push(mClick);      // イベントリスナー管理用リストに登録
                    }

                    //// 手動記録マーカークリック時の処理(C#のコードを呼ぶ)
                    function OnManualObjClick(str) 
                    { 
                        window.chrome.webview.postMessage('MANUAL:' + str);
                    }

                    //// イベントマーカークリック時の処理(C#のコードを呼ぶ)
                    function OnEventObjClick(str) 
                    {
                        window.chrome.webview.postMessage('EVENT:' + str);
                    }

                    //// 駐車記録マーカークリック時の処理(C#のコードを呼ぶ)
                    function OnParkObjClick(str) 
                    { 
                        window.chrome.webview.postMessage('PARK:' + str);
                    }

                    //// ファイル開始位置マーカークリック時の処理(C#のコードを呼ぶ)
                    function OnFileObjClick(str) 
                    { 
                        window.chrome.webview.postMessage('FILE:' + str);
                    }

                    //// GoogleMapsAPIのバージョンを出力する
                    function GetMapsApiVersion() 
                    { 
                        window.chrome.webview.postMessage('LOG:' + 'Google Maps API version...' + google.maps.version); 
                    }

                    //// ユーザーエージェント情報を出力する
                    function GetUserAgent() 
                    { 
                        window.chrome.webview.postMessage('LOG:' + 'User Agent...' +  navigator.userAgent);
                    }

                    </script>
                </head>

                <!-- ロード時の自動実行 -->
                <!-- ウィンドウいっぱいに表示するために heightとmarginの設定をする -->
                <!-- <body onload='initialize()' scroll='no' bgcolor='Black' style='height: 100% ;margin:0'> -->
                <body scroll='no' bgcolor='Black'>
                    <center>
                        <!-- <form STYLE=""margin: 0;"">
                            <input type=""text"" STYLE=""border:thin #323232 solid; color: #FFFFFF; background-color: #000000; text-align: center;"" id=""lat"" size=""16""/>
                            <input type=""text"" STYLE=""border:thin #323232 solid; color: #FFFFFF; background-color: #000000; text-align: center;"" id=""lon"" size=""16""/>
                            <input type='button' STYLE='border:thin #323232 solid; color: #FFFFFF; background-color: #000000;' value='Reload' onclick='window.external.RefreshPage();'/>
                        </form> -->
                    </center>
                    <div id='map_canvas'/>
                </body>
            </html>");

			// Returned as a string; the script calls from the other methods can only reach their
			// functions once this page has finished loading in the control.
			return urlString.ToString();
		}
		#endregion
	}
}
