/*
 * Builds a KML map document from recorded GPS track sets and three kinds of event records, and
 * writes it either as a zip archive or as plain XML at filePath. CreateKml first declares the line
 * and marker style maps. It then adds folders of track placemarks grouped by info-file date,
 * followed by one folder per event kind whose placemarks carry an HTML description with an
 * optional base64 JPEG thumbnail. The CreateTag overloads create and attach every element, and
 * Bin2Base64 turns image files into embeddable text. The finished document goes to a temp file
 * first and is then zipped or moved into place; a failure in that step is logged and returns
 * false.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using Ionic.Zip;
using System.Linq;
using System.Drawing;
using System.Globalization;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using MPlayer_FormVer.DataClass;

namespace MPlayer_FormVer
{
	public class KmlCreate
	{
		/// <summary>線の色</summary>
		private Color[] lineColors = { Color.Blue, Color.Red, Color.Green, Color.White, Color.Magenta, Color.Aqua, Color.Yellow, Color.Black };
		/// <summary>イベントマーカーの色</summary>
		private Color[] eventColors = { Color.Red, Color.LightGreen, Color.White, Color.White };

		/// <summary>
		/// KMLファイルを作成する
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		/// <param name="gmDatas">GPSと動態の情報</param>
		/// <param name="manuDatas">手動イベント情報</param>
		/// <param name="evDatas">イベント記録情報</param>
		/// <param name="parkDatas">駐車記録情報</param>
		/// <param name="compress">圧縮する</param>
		/// <returns>成功したらtrue</returns>
		public bool CreateKml(string filePath, List<LocationDataSet> gmDatas, List<EventData> manuDatas, List<EventData> evDatas, List<EventData> parkDatas, bool compress = true)
		{
			#region[スタイルのタグ追加なローカルメソッド]
			// Adds the normal and highlight Pair entries to a StyleMap. Both use the same colour,
			// and the highlight width is 2 wider. The colour is written alpha, blue, green, red,
			// which is the KML byte order. For example, Color.Red (A=255, R=255, G=0, B=0) becomes
			// "FF0000FF".
			Action<XmlDocument, int, Color, string, XmlElement>
			AddStyleTags = (doc_, width, cl, styleName, parent) =>
			{
				XmlElement normalPair = CreateTag(doc_, "Pair", null, parent);
				CreateTag(doc_, "key", "normal", normalPair);
				XmlElement nSurl = CreateTag(doc_, "Style", null, normalPair);
				XmlElement nSurlStyle = CreateTag(doc_, styleName, null, nSurl);
				CreateTag(doc_, "color", $"{cl.A:X2}{cl.B:X2}{cl.G:X2}{cl.R:X2}", nSurlStyle);
				CreateTag(doc_, "width", $"{width}", nSurlStyle);
			
				XmlElement highlightPair = CreateTag(doc_, "Pair", null, parent);
				CreateTag(doc_, "key", "highlight", highlightPair);
				XmlElement bSurl = CreateTag(doc_, "Style", null, highlightPair);
				XmlElement bSurlStyle = CreateTag(doc_, styleName, null, bSurl);
				CreateTag(doc_, "color", $"{cl.A:X2}{cl.B:X2}{cl.G:X2}{cl.R:X2}", bSurlStyle);
				CreateTag(doc_, "width", $"{width + 2}", bSurlStyle);
			};
			#endregion
			XmlDocument doc = new XmlDocument();
			XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
			doc.AppendChild(declaration);

			// Creating these attributes in the xmlns namespace makes them serialize as the prefix
			// declarations xmlns:kml and xmlns:gx on the root.
			XmlAttribute xmlns = doc.CreateAttribute("xmlns", "kml", "http://www.w3.org/2000/xmlns/");
			xmlns.Value = "http://www.opengis.net/kml/2.2";
			XmlAttribute gx = doc.CreateAttribute("xmlns", "gx", "http://www.w3.org/2000/xmlns/");
			gx.Value = "http://www.google.com/kml/ext/2.2";

			XmlElement kml = CreateTag(doc, "kml");
			kml.SetAttribute("xmlns", "http://www.opengis.net/kml/2.2");
			kml.Attributes.Append(xmlns);
			kml.Attributes.Append(gx);
			doc.AppendChild(kml);

			XmlElement document = CreateTag(doc, "Document", null, kml);
			CreateTag(doc, "name", Path.GetFileNameWithoutExtension(filePath), document);
			#region[線の色の記録]
			// Creates StyleMaps tracks0 to tracks6, each with a line width of 6. Track placemarks
			// pick one of them with foldercount % 7.
			for (int i = 0; i < 7; i++)
			{
				XmlElement kmlElem_SM = CreateTag(doc, "StyleMap", null, document);
				kmlElem_SM.SetAttribute("id", $"tracks{i}");
				Color c = lineColors[i];
				AddStyleTags(doc, 6, c, "LineStyle", kmlElem_SM);
			}
			#endregion
			#region[イベントマーカーの色の記録]
			// Creates StyleMaps Events0 to Events3, each with an icon-style colour from
			// eventColors.
			for (int n = 0; n < 4; n++)
			{
				XmlElement emem = CreateTag(doc, "StyleMap", null, document);
				emem.SetAttribute("id", $"Events{n}");
				Color c = eventColors[n];
				AddStyleTags(doc, 6, c, "IconStyle", emem);
			}
			#endregion
			// Record times are local. Each one is shifted by the offset valid at that moment, so a
			// daylight-saving change is handled per point.
			TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;

			XmlElement folder = null;
			XmlElement folderName = null;
			XmlElement placemark = null, line = null, lineTime = null;

			int foldercount = 0;
			#region[走行軌跡の記録]
			for (int i = 0; i < gmDatas.Count; i++)
			{
				// A new folder starts whenever the formatted date differs from the current
				// folder's name. Adjacent sets with the same date share a folder, but the same
				// date reappearing later gets a new one. foldercount also picks the track colour:
				// the first folder gives 1 % 7 = 1, so "#tracks1" (red), and the eighth gives 8 %
				// 7 = 1 again.
				if (folder == null)
				{
					folder = CreateTag(doc, "Folder", null, document);
					folderName = CreateTag(doc, "name", gmDatas[i].InfoFileDate.ToString(Properties.Resources.FORMAT_DATE), folder);
					foldercount++;
				}
				else if (folderName.InnerText != gmDatas[i].InfoFileDate.ToString(Properties.Resources.FORMAT_DATE))
				{
					folder = CreateTag(doc, "Folder", null, document);
					folderName = CreateTag(doc, "name", gmDatas[i].InfoFileDate.ToString(Properties.Resources.FORMAT_DATE), folder);
					foldercount++;
				}
				// Keeps samples at positions 0, 10, 20… of the full Datas list, then drops those
				// whose year equals the year parsed from that fixed string. The query is lazy and
				// is enumerated again by each use below.
				var a = gmDatas[i].Datas.Where((dat, index) => (index % 10) == 0)
					.Where(d => (d.DateTime.Year != StrParse.ToDateTime("1900/1/1 0:0:0").Year));

				// At least two in-range points are needed before a track is emitted. Out-of-range
				// points are skipped again inside the loop.
				if (a.Where(d => Maps.IsInRange(d.Lon, d.Lat)).Count() >= 2)
				{
					placemark = CreateTag(doc, "Placemark", null, folder);
					CreateTag(doc, "styleUrl", $"#tracks{foldercount % 7}", placemark);
					line = CreateTag(doc, "LineString", null, placemark);
					lineTime = CreateTag(doc, "gx", "http://www.google.com/kml/ext/2.2", "Track", null, placemark);

					StringBuilder s = new StringBuilder();
					foreach (LocationData data in a)
					{
						if (Maps.IsInRange(data.Lon, data.Lat) == false) continue;
						// Each point is "lon,lat,alt " in invariant culture. For example, 135.5,
						// 34.7 gives "135.500000,34.700000,0.0 ".
						s.Append(FormattableString.Invariant($"{data.Lon:f6},{data.Lat:f6},{0:f1} "));
						double alt = 0;

						// For a +9:00 zone, local 12:00 becomes 03:00Z. Each when is added beside
						// its gx:coord in the same pass, so the two lists stay paired by position.
						TimeSpan offset = timeZoneInfo.GetUtcOffset(data.DateTime);
						DateTime utcTime = data.DateTime.Add(-offset);
						CreateTag(doc, "when", $"{utcTime:yyyy-MM-ddTHH:mm:ssZ}", lineTime);
						CreateTag(doc, "gx", "http://www.google.com/kml/ext/2.2", "coord", data.Lon.ToString("F6", CultureInfo.InvariantCulture) + " " + data.Lat.ToString("F6", CultureInfo.InvariantCulture) + " " + alt.ToString("F0", CultureInfo.InvariantCulture), lineTime);
					}
					// tessellate=1 lets the LineString follow the ground surface.
					CreateTag(doc, "tessellate", "1", line);
					CreateTag(doc, "coordinates", s.ToString(), line);
				}
			}
			#endregion
			// In-range events are gathered in the order manual, event-recording, parking. A folder
			// for a kind is created only when that kind has at least one in-range record.
			List<EventData> eventRecs = new List<EventData>();
			XmlElement men = null;
			XmlElement evn = null;
			XmlElement parkn = null;
			#region[イベントの記録]
			if (manuDatas.Count > 0)
			{
				if (manuDatas.Where(d => Maps.IsInRange(d.Lon, d.Lat)).Count() > 0)
				{
					men = CreateTag(doc, "Folder", null, document);
					CreateTag(doc, "name", Properties.Resources.STRING_EVENT_MANUAL, men);
					eventRecs.AddRange(manuDatas.Where(d => Maps.IsInRange(d.Lon, d.Lat)).ToList());
				}
			}
			if (evDatas.Count > 0)
			{
				if (evDatas.Where(d => Maps.IsInRange(d.Lon, d.Lat)).Count() > 0)
				{
					evn = CreateTag(doc, "Folder", null, document);
					CreateTag(doc, "name", Properties.Resources.STRING_EVENT_EVENTREC, evn);
					eventRecs.AddRange(evDatas.Where(d => Maps.IsInRange(d.Lon, d.Lat)).ToList());
				}
			}
			if (parkDatas.Count > 0)
			{
				if (parkDatas.Where(d => Maps.IsInRange(d.Lon, d.Lat)).Count() > 0)
				{
					parkn = CreateTag(doc, "Folder", null, document);
					CreateTag(doc, "name", Properties.Resources.STRING_PARKEVENT, parkn);
					eventRecs.AddRange(parkDatas.Where(d => Maps.IsInRange(d.Lon, d.Lat)).ToList());
				}
			}
			foreach (EventData item in eventRecs)
			{
				TimeSpan offset = timeZoneInfo.GetUtcOffset(item.Date);
				DateTime utcTime = item.Date.Add(-offset);

				XmlElement m = null;
				// The target folder is chosen by comparing Event with the three resource strings.
				// A record matching none of them is logged and skipped.
				if (item.Event == Properties.Resources.STRING_EVENT_MANUAL) m = CreateTag(doc, "Placemark", null, men);
				if (item.Event == Properties.Resources.STRING_EVENT_EVENTREC) m = CreateTag(doc, "Placemark", null, evn);
				if (item.Event == Properties.Resources.STRING_PARKEVENT) m = CreateTag(doc, "Placemark", null, parkn);
				if (m == null) { MainForm.Log.Write("Kml Create, イベントマーカーの種別判定に失敗 {0}", item.Event); continue; }
				CreateTag(doc, "name", $"{item.Date.ToString(Properties.Resources.FORMAT_DATETIME)}", m);
				// LookAt sets the viewpoint and time used when the marker is opened.
				XmlElement ca = CreateTag(doc, "LookAt", null, m);
				XmlElement ts = CreateTag(doc, "gx", "http://www.google.com/kml/ext/2.2", "TimeStamp", null, ca);
				CreateTag(doc, "when", $"{utcTime:yyyy-MM-ddTHH:mm:ssZ}", ts);
				CreateTag(doc, "longitude", FormattableString.Invariant($"{item.Lon:f6}"), ca);
				CreateTag(doc, "latitude", FormattableString.Invariant($"{item.Lat:f6}"), ca);
				CreateTag(doc, "altitude", "0", ca);
				
				StringBuilder s = new StringBuilder();
				// A cached thumbnail in the "thumbs" folder is preferred. Otherwise one is
				// generated from item.Path.
				string thumbPath = Path.Combine(MainForm.Instance.AppFilesPath, "thumbs");
				string filename = MainForm.CreateThumbFileName(item.Path);
				string bmp = string.Empty;

				// Runs the process from ImageProcess.CreateThumbProcess and waits for it to exit.
				// It returns the output as base64, or an empty string when no process was created
				// or no file appeared.
				Func<string, string> getThumbBmpData = (string inPath) => 
				{
					string resultBin = string.Empty;
					string tempfile = Path.GetTempFileName();
					// Only a unique path is wanted. The empty file is deleted so that a later
					// File.Exists test reports whether the thumbnail process actually produced
					// output; ffmpeg writes to the name with .jpg added, which tells it the format.
					File.Delete(tempfile);
					tempfile += ".jpg";
					using (var p = ImageProcess.CreateThumbProcess(inPath, tempfile))
					{
						if (p != null)
						{ 
							p.Start();
							p.WaitForExit();
						}
					}
					if (File.Exists(tempfile))
					{
						resultBin = Bin2Base64(tempfile);
						File.Delete(tempfile);
					}
					return resultBin;
				};
				if (File.Exists(Path.Combine(thumbPath, filename)))
				{
					try
					{
						// Decoding with Image.FromStream only checks that the cached file is a
						// readable image. An exception is logged and falls back to generating a
						// new thumbnail.
						using (var fs = new FileStream(Path.Combine(thumbPath, filename), FileMode.Open, FileAccess.Read))
						using (var img = Image.FromStream(fs))
						{
							bmp = Bin2Base64(Path.Combine(thumbPath, filename));
						}
					}
					catch (Exception ex)
					{
						MainForm.Log.Write(ex.ToString());
						bmp = getThumbBmpData(item.Path);
					}
				}
				else
				{
					bmp = getThumbBmpData(item.Path);
				}

				// An empty result means there is no thumbnail, so no img tag is written. Otherwise
				// the JPEG is embedded as a data URI.
				if (bmp != string.Empty)
				{
					s.AppendLine(string.Format("<img src='data:image/jpeg;base64,{0}' /><br>\n", bmp));
				}

				s.AppendLine(string.Format(Properties.Resources.KML_DATE, $"{item.Date.ToString(Properties.Resources.FORMAT_DATETIME)}"));
				s.AppendLine(string.Format(Properties.Resources.KML_EVENT, $"{item.Event}"));
				s.AppendLine(string.Format(Properties.Resources.KML_LATLON, item.Lat, item.Lon));
				// A negative speed is left out, and the speed is floored, so 42.8 prints as 42. A
				// direction is shown only within 0 to 359.x, and then also sets the LookAt
				// heading.
				if (0 <= item.Speed)
				{
					s.AppendLine(string.Format(Properties.Resources.KML_SPEED, Math.Floor(item.Speed)));
				}
				if (0 <= item.Dir && item.Dir < 360)
				{
					s.AppendLine(string.Format(Properties.Resources.KML_DIRECTION, item.Dir));
					CreateTag(doc, "heading", $"{item.Dir:f0}", ca);
				}
				XmlElement xmlDescription = CreateTag(doc, "description", null, m);
				// Placing the text in CDATA keeps the HTML markup unescaped.
				XmlCDataSection description = doc.CreateCDataSection(s.ToString());
				xmlDescription.AppendChild(description);

				// Event recording maps to Events0 (red), parking to Events1 (light green) and
				// manual to Events2 (white).
				int r = 3;
				if (item.Event == Properties.Resources.STRING_EVENT_EVENTREC) r = 0;
				if (item.Event == Properties.Resources.STRING_PARKEVENT) r = 1;
				if (item.Event == Properties.Resources.STRING_EVENT_MANUAL) r = 2;
				CreateTag(doc, "styleUrl", $"#Events{r}", m);
				XmlElement p = CreateTag(doc, "Point", null, m);
				// KML point coordinates are longitude first, then latitude and altitude.
				CreateTag(doc, "coordinates", string.Format(CultureInfo.InvariantCulture, "{0:f6},{1:f6},{2}", item.Lon, item.Lat, 0), p);
			}
			#endregion
			try
			{
				// The rule grants Everyone full control. The FileSecurity is applied when the
				// compressed output is created through the FileStream constructor.
				FileSystemAccessRule accessRule = new FileSystemAccessRule(
					new NTAccount("Everyone"),
					FileSystemRights.FullControl,
					AccessControlType.Allow
				);
				FileSecurity security = new FileSecurity();
				security.AddAccessRule(accessRule);
				string tempFName = Path.GetTempFileName();
				// The XML is saved to a temp file before the output is written. An exception
				// before this try block propagates instead of returning false.
				doc.Save(tempFName);
				if (compress)
				{
					using (ZipFile zip = new ZipFile(Encoding.UTF8))
					using (FileStream fs = new FileStream(filePath, FileMode.Create, FileSystemRights.Write, FileShare.None, 16384, FileOptions.None, security))
					{
						// Any stale .kml copy is removed so the Move cannot fail on an existing
						// name. The ".kml" name becomes the archive entry name, placed at the
						// archive root by "/".
						File.Delete(tempFName + ".kml");
						File.Move(tempFName, tempFName + ".kml");
						zip.AddFile(tempFName + ".kml", "/");
						zip.Save(fs);
					}
					File.Delete(tempFName + ".kml");
				}
				else
				{
					// File.Move throws when the destination exists, so the old output is removed
					// first.
					File.Delete(filePath);
					File.Move(tempFName, filePath);
				}
			}
			catch (Exception ex)
			{
				MainForm.Log.Write(ex.ToString());
				return false;
			}

			return true;
		}
		/// <summary>
		/// XmlElementを作成
		/// </summary>
		private XmlElement CreateTag(XmlDocument doc_, string tagName_, string tagValue_ = null, XmlElement addTo_ = null)
		{
			// The element is detached when addTo_ is null. The root is created this way and
			// appended to the document separately.
			XmlElement element = doc_.CreateElement(tagName_);
			if (tagValue_ != null) element.InnerText = tagValue_;
			if (addTo_ != null) addTo_.AppendChild(element);
			return element;
		}
		/// <summary>
		/// XmlElementを作成
		/// </summary>
		private XmlElement CreateTag(XmlDocument doc_, string nameSpace_, string nameSpaceURI_, string tagName_, string tagValue_ = null, XmlElement addTo_ = null)
		{
			// Takes the prefix and URI before the local name, and is used for elements such as
			// gx:Track and gx:coord.
			XmlElement element = doc_.CreateElement(nameSpace_, tagName_, nameSpaceURI_);
			if (tagValue_ != null) element.InnerText = tagValue_;
			if (addTo_ != null) addTo_.AppendChild(element);
			return element;
		}
		/// <summary>
		/// ファイルの内容をBase64文字列にする
		/// </summary>
		private string Bin2Base64(string filePath)
		{
			// The buffer is sized from the stream length and filled with a single Read call before
			// encoding.
			using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
			{
				byte[] result = new byte[fileStream.Length];
				fileStream.Read(result, 0, result.Length);
				return Convert.ToBase64String(result);
			}
		}
	}
}
