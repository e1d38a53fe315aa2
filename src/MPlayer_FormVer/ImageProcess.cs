/*
 * Static helpers for video frames and gauge graphics: they read a video's frame rate (from the
 * Windows Shell or from ffmpeg's stream info), build or run ffmpeg processes that write a
 * thumbnail or one frame, and scale, rotate, layer and Base64-encode bitmaps. Each ffmpeg call
 * expects ffmpeg.exe in Application.StartupPath. DrawSpeedMeter rotates the needle with RotateBmp
 * and stacks the layers with OverlayBmp. GetRotatedBase64Images pairs RotateBmp with
 * GetBase64FromImage. GetScopeImage maps chart samples to pixels through GetPoint. The class holds
 * no state; failures are mostly logged through MainForm.Log and turned into -1, null or a blank
 * bitmap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Text;
using MPlayer_FormVer.DataClass;
using System.Xml.Schema;

namespace MPlayer_FormVer
{
    public static class ImageProcess
    {
        /// <summary>
        /// プロセスが起動しているかどうかを確認して、
        /// 起動している場合はプロセスをキルする。
        /// </summary>
        /// <param name="p_">Processインスタンスが渡される</param>
        public static void ProcessKill(Process p_)
        {
            // A null process is ignored. One that has already ended is only closed, without
            // starting a thread.
            if (p_ == null) return;
            if (p_.HasExited) { p_.Close(); p_ = null; return; }

            // Kill, wait and close run on a separate thread so the caller returns at once. Any
            // exception there is logged rather than thrown to the caller.
            var th = new Thread(() =>
            {
                try { p_.Kill(); p_.WaitForExit(); p_.Close(); p_ = null; }
                catch(Exception ex) { MainForm.Log.Write("ProcessKillでエラー: "+ex.ToString()); }
            });
            th.Start();
        }
        /// <summary>
        /// ファイルのフレームレートをShellのプロパティから取得する。
        /// 失敗時は-1に設定
        /// </summary>
        /// <param name="inFile">入力ファイル</param>
        public static int GetFpsFromProperty(string inFile)
        {
            // Every failure path below returns -1, including COM errors, which the catch logs.
            try {
                var fi = new FileInfo(inFile);
                // The Shell object is created and called through late binding. NameSpace gets the
                // file's directory, and ParseName then finds the file inside it.
                var type = Type.GetTypeFromProgID("Shell.Application");
                var obj = Activator.CreateInstance(type);
                var folder = (Shell32.Folder)type.InvokeMember("NameSpace",
                           BindingFlags.InvokeMethod, null, obj, new object[] { fi.DirectoryName });
                var fitem = folder.ParseName(fi.Name);
                // GetDetailsOf returns the text of detail column 284 for the item. The number is
                // read from the text that comes before the "フレーム/秒" marker.
                var header = folder.GetDetailsOf(fitem, 284);
                var idx = header.IndexOf("フレーム/秒");
                // The check needs at least one character before the marker. For "30 フレーム/秒", the
                // substring is "30 ".
                if( idx > 0 ) {
                    header = header.Substring(0, idx);
                    // The ASCII encoder turns every non-ASCII character into '?' (0x3f). Those
                    // bytes become spaces so Trim can strip them and TryInt32 sees only the
                    // digits.
                    var ba = System.Text.Encoding.ASCII.GetBytes(header);
                    for (var i = 0; i < ba.Length; ++i)
                        if (ba[i] == 0x3f) ba[i] = 32;
                    header = System.Text.Encoding.ASCII.GetString(ba);
                    header = header.Trim();
                    int value;
                    if (StrParse.TryInt32(header, out value)) {
                        MainForm.Log.Write("フレーム数: {0}", value);
                        return value;
                    }
                    MainForm.Log.Write("フレーム数が取得できないため-1を返す");
                    return -1;
                }
                MainForm.Log.Write("フレーム数のプロパティが見つからないため-1を返す"); return -1;
            } catch (Exception ex) { MainForm.Log.Write("GetFpsFromPropertyでエラー: " + ex.ToString()); return -1; }
        }
        /// <summary>
        /// ffmpeg.exeの-i optionを使ってフレームレートを取得する。
        /// 取得できないときは-1を返す。
        /// </summary>
        /// <param name="inFile">入力ファイル</param>
        public static double GetFpsFromFfmpeg(string inFile)
        {
            try {
                // The method returns -1.0 when the input file or ffmpeg.exe is missing, when no
                // video stream line has a parsable rate, or on any exception.
                var ffmpegPath = Path.Combine(Application.StartupPath, "ffmpeg.exe");
                // ファイルが存在しない場合はエラー
                if (!File.Exists(inFile) || !File.Exists(ffmpegPath)) return -1.0;

                using(var p = new Process())
                {
                    // ffmpeg called with only -i prints the stream info to standard error, so only
                    // that stream is redirected and read line by line until it ends.
                    p.StartInfo = new ProcessStartInfo
                    {
                        FileName = ffmpegPath,
                        Arguments = String.Format("-i \"{0}\"", inFile),
                        CreateNoWindow = true,
                        UseShellExecute = false,
                        RedirectStandardError = true,
                    };
                    p.Start();
                    while (true)
                    {
                        var xLine = p.StandardError.ReadLine();
                        if (xLine == null) break;   // evaluate result
                        // OK - find the line we're waiting for. Format: Stream #0.0: Video: avc1, yuv420p, 1280x720, 24368 kb/s, 29.42 fps, 600 tbr
                        if (xLine.Contains("Stream #") && xLine.Contains("Video:"))
                        {
                            int xIdx;
                            // Traced with the sample line, IndexOf finds "fps," after "29.42 ".
                            // The Substring drops the space before "fps", which leaves "... 24368
                            // kb/s, 29.42".
                            if ((xIdx = xLine.IndexOf("fps,")) > 0)
                            {
                                xLine = xLine.Substring(0, xIdx - 1);
                                int xIdxColon;
                                // The value is the text after the last comma, trimmed. In the
                                // sample that gives "29.42", which TryDouble turns into 29.42.
                                if ((xIdxColon = xLine.LastIndexOf(',')) >= 0)
                                {
                                    xLine = xLine.Substring(xIdxColon+1).Trim();
                                    double xValue;
                                    if (StrParse.TryDouble(xLine, out xValue))
                                    {
                                        // The method returns on the first video stream line that
                                        // parses. Disposing the process ends the using block
                                        // without reading the rest of the output.
                                        return xValue;
                                    }
                                }
                            }
                        }
                    }
                    MainForm.Log.Write("フレームレートが取得できないため -1を返す");
                    p.Close();
                    return -1.0;
                }
            } catch (Exception ex) {
                MainForm.Log.Write("ffmpegでフレームレートを取得中例外が発生: " + ex.ToString());
                return -1.0;
            }
        }
        /// <summary>
        /// サムネイルを取得するプロセスを生成する
        /// </summary>
        public static Process CreateThumbProcess(string inFile, string outFile)
        {
            try
            {
                // This builds the string "192x108", which goes to ffmpeg's -s option as the
                // thumbnail size.
                var thumbSize = "" + 192 + "x" + 108;
                // "-ss 0" takes the frame at the very start. The mjpeg codec writes that frame as
                // JPEG data to outFile.
                var str = String.Format("-ss 0 -i \"{0}\" -vcodec mjpeg -s \"{1}\" \"{2}\""
                    , inFile
                    , thumbSize		// Thumbnail Size
                    , outFile
                );
                            
                var ffmpegPath = Path.Combine(Application.StartupPath, "ffmpeg.exe");
                // ファイルが存在しない場合はエラー
                if (File.Exists(ffmpegPath))
                {
                    // The process is returned unstarted. The caller must call Start, wait for it
                    // and dispose it. The method returns null when ffmpeg.exe is absent or when
                    // building the process throws.
                    return new Process
                    {
                        StartInfo = { FileName = ffmpegPath, Arguments = str, CreateNoWindow = true, UseShellExecute = false, WindowStyle = ProcessWindowStyle.Hidden }
                    };
                }else return null;
            }
            catch (Exception e)
            {
                MainForm.Log.Write("サムネイル取得できない:" + e);
                return null;
            }
        }
        /// <summary>
        /// 動画ファイルからフレーム画像をBitmapにて取得する。
        /// </summary>
        /// <param name="filePath_">入力フレーム</param>
        /// <param name="position_">取得したいフレームの時刻(フレーム数ではない)</param>
        public static Image GetImage(string filePath_, double position_)
        {
            // Adding position_ seconds to the base DateTime and printing hours, minutes, seconds
            // and hundredths gives ffmpeg's -ss time. With a midnight base, 75.5 becomes
            // "0:01:15.50".
            string timeString   = MainForm.Instance.UnixEpoch.AddSeconds(position_).ToString("H:mm:ss.ff");
            var    fp           = Path.GetFullPath(filePath_);
            var    tempPath     = Path.GetTempPath();
            // The frame goes to a temporary JPEG file named after the current time of day, down to
            // hundredths of a second. The file is deleted after it is read back.
            var    desFile      = Path.Combine(tempPath, "temp_" + DateTime.Now.ToString("HHmmssff") + ".JPG");
            // ffmpegでサムネイルをダンプ
            using(var p = new Process())
            {
                p.StartInfo.FileName               = Path.Combine(Application.StartupPath, "ffmpeg.exe");
                p.StartInfo.CreateNoWindow         = true;
                p.StartInfo.UseShellExecute        = false;
                // "-vframes 1" stops after one frame. The -q:v, -qmin and -qmax values of 1 ask
                // for the highest JPEG quality.
                p.StartInfo.Arguments              = String.Format("-ss {1} -i \"{0}\" -vframes 1 -q:v 1 -qmin 1 -qmax 1 -f image2 \"{2}\"", fp, timeString, desFile);
                MainForm.Log.Write("GetImage argument : {0}", p.StartInfo.Arguments);
                // The method waits for ffmpeg to exit so the output file is complete before it is
                // read.
                p.Start(); p.WaitForExit();
            }
            Image ret;
            // 保存したファイルを読み込んでBitmapにして返す
            try {
                // The file is read into memory, so it can be deleted below while the image keeps
                // the stream it is drawn and saved from.
                ret = Image.FromStream(new MemoryStream(File.ReadAllBytes(desFile)));

            } catch (Exception ex) { MainForm.Log.Write("GetImage failed : " + ex.ToString()); ret = null; }
            // キャッシュファイルを削除
            File.Delete(desFile);
            // The result is null when ffmpeg wrote no readable image. File.Delete does not throw
            // for a missing file, so that case still reaches this return.
            return ret;
        }

        /// <summary>
        /// ファイルから指定サイズのイメージを作る(FromFile方式)
        /// </summary>
        /// <param name="filePath">画像ファイルパス</param>
        /// <param name="thumbSize">サムネイル画像サイズ</param>
        /// <returns>Imageインスタンスのサムネイル</returns>
        public static Image GetThumbnail(string filePath, Size thumbSize)
        {
            // The result is always sized exactly to thumbSize. The source is stretched, not
            // letterboxed, so its aspect ratio is not kept.
            Image ret = null;    // サムネイル画像
            if (File.Exists(filePath)) {
                try {
                    ret = new Bitmap(thumbSize.Width, thumbSize.Height);
                    // The file is opened read-only, and the stream and the decoded source are
                    // disposed once the source has been drawn into ret.
                    using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                    {
                        using (var src = Image.FromStream(stream))
                        {
                            using (var g = Graphics.FromImage(ret)) {
                                g.DrawImage(src, 0, 0, thumbSize.Width, thumbSize.Height);
                            }
                        }
                    }
                    return ret;
                } catch {   // なんか駄目だったら...
                    if (ret != null) ret.Dispose();
                    return new Bitmap(thumbSize.Width, thumbSize.Height);
                }
            } else {
                return new Bitmap(thumbSize.Width, thumbSize.Height);
            }
        }
        /// <summary>
        /// ストリームから指定サイズのイメージを作る
        /// </summary>
        /// <param name="s">Image ストリーム</param>
        /// <param name="thumbSize">サムネイル Image サイズ</param>
        /// <returns>Image インスタンスのサムネイル</returns>
        public static Image GetThumbnail(Stream s, Size thumbSize)
        {
            // The stream is decoded as is and is never disposed here, so the caller keeps
            // ownership of s. Only the decoded image is released.
            Image   ret     = new Bitmap(thumbSize.Width, thumbSize.Height);
            try {
                using (var src = Image.FromStream(s))
                {
                    using (var g = Graphics.FromImage(ret))
                    {
                        g.DrawImage(src, 0, 0, thumbSize.Width, thumbSize.Height);
                        return ret;
                    }
                }
            } catch {   // なんか駄目だったら...
                if (ret != null) ret.Dispose();
                return new Bitmap(thumbSize.Width, thumbSize.Height);
            }
        }
        /// <summary>
        /// Imageインスタンスを指定imageFormat形式のBase64エンコードして返す
        /// </summary>
        /// <param name="bmp_">イメージインスタンス</param>
        /// <param name="imgFmt">指定なかったらBitmapのRawFormat</param>
        /// <returns>指定フォーマットで保存したBase64文字列</returns>
        public static string GetBase64FromImage(Bitmap bmp_, ImageFormat imgFmt = null)
        {
            using (var ms = new MemoryStream())
            {
                // Convert Byte Array to BASE 64 String
                bmp_.Save(ms, imgFmt == null ? bmp_.RawFormat : imgFmt);
                // no carriage return inserted
                return Convert.ToBase64String(ms.ToArray());
            }
        }
        /// <summary>
        /// The needle angle is (speed - 90) / 180 × 270 degrees, capped above at 270 but not below.
        /// Speeds 90, 180 and 270 give 0, 135 and 270, and speed 0 gives -135. The speed is drawn
        /// as a truncated integer centred on a needle-sized layer, and both layers are stacked on
        /// the meter at the origin.
        /// </summary>
        public static Image DrawSpeedMeter(double speed, Bitmap needle_, Bitmap meter_, bool valid = true)
        {
            var falseColor = Color.White;
            // 針を回転
            using (var rNeedle = RotateBmp(needle_, Math.Min(270, (float)(speed - 90) / 180f * 270)))
            {
                // 針に文字を書いたビットマップを作る
                using (var newSpeedMeter = new Bitmap(needle_.Width, needle_.Height))
                {
                    // 文字書いていく
                    using (var g = Graphics.FromImage(newSpeedMeter))
                    {
                        using (var font = new Font("Arial", 21.24f, FontStyle.Regular))
                        using (var sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                        using (var brush = new SolidBrush(falseColor))
                        {
                            var speedString = ((int)speed).ToString();
                            g.MeasureString(speedString, font);
                            g.DrawString(speedString, font, brush, new Rectangle(0, 0, newSpeedMeter.Width, newSpeedMeter.Height), sf);
                        }
                    }
                    // OverlayBmp draws into a new bitmap. That lets the using blocks dispose the
                    // rotated needle and the text layer once it returns.
                    return OverlayBmp(meter_, new[] { rNeedle, newSpeedMeter });
                }
            }
        }
        /// <summary>
        /// The result takes the base's size. Layers are drawn at (0,0) in array order, so later
        /// ones sit on top, and anything beyond the base's bounds is clipped.
        /// </summary>
        public static Bitmap OverlayBmp(Bitmap baseBMP, Bitmap[] layerBMPs)
        {
            var rsltBmp = new Bitmap(baseBMP.Width, baseBMP.Height);
            using(var g = Graphics.FromImage(rsltBmp)) {
                g.DrawImage(baseBMP, 0, 0);
                foreach(var _ in layerBMPs) g.DrawImage(_, 0, 0);
            }
            return rsltBmp;
        }
        /// <summary>
        /// The rotation turns the image about its centre by angle degrees, clockwise on screen. The
        /// output keeps the input size, so corners that rotate outside it are cut off.
        /// </summary>
        public static Bitmap RotateBmp(Bitmap inBMP, float angle)
        {
            var rsltBmp = new Bitmap(inBMP.Width, inBMP.Height);
            using(var g = Graphics.FromImage(rsltBmp)) {
                g.FillRectangle(Brushes.Transparent, new Rectangle(new Point(0, 0), rsltBmp.Size));
                // This moves the centre to the origin, appends the rotation and then appends the
                // move back. The result is a rotation about the centre rather than about the
                // top-left corner.
                g.TranslateTransform(-1 * (inBMP.Width / 2f), -1 * (inBMP.Height / 2f));
                //回転行列の合成
                g.RotateTransform(angle, MatrixOrder.Append);
                //座標を移動させる行列を合成
                g.TranslateTransform(inBMP.Width / 2f, inBMP.Height / 2f, MatrixOrder.Append);
                g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                g.DrawImageUnscaled(inBMP, 0, 0);
            }
            return rsltBmp;
        }
        /// <summary>
        /// The source is stretched to fill targetSize_ exactly. The caller owns both the input and
        /// the new bitmap.
        /// </summary>
        public static Bitmap GetResourceImage(Bitmap inBMP_, Size targetSize_)
        {
            var rsltImg = new Bitmap(targetSize_.Width, targetSize_.Height);
            using (var resGfx = Graphics.FromImage(rsltImg))
            {
                resGfx.DrawImage(inBMP_, new Rectangle(0, 0, rsltImg.Width, rsltImg.Height));
                return rsltImg;
            }
        }
        /// <summary>
        /// メーターメッシュのbase64エンコードした回転角を生成して列挙する。
        /// </summary>
        /// <param name="inBMP_">メーターメッシュのBitmap</param>
        /// <param name="number_">キャッシュ数</param>
        /// <returns>Base64文字列で一周分の回転Bitmapを列挙する</returns>
        public static List<string> GetRotatedBase64Images (Bitmap inBMP_, int number_)
        {
            var result = new List<string>();
            // The step is 360 / number_ degrees, so 8 gives 0, 45, …, 315, covering one full turn.
            // A count of zero or less skips the loop and returns an empty list.
            for (var i = 0; i < number_; ++i)
                using (var rotated = RotateBmp(inBMP_, i * (360.0f / number_))) result.Add(GetBase64FromImage(rotated, ImageFormat.Png));
            return result;
        }
        /// <summary>
        /// The method returns null for a non-positive target size. Otherwise the background is
        /// stretched to the target, with a polyline through recent samples and a marker on the
        /// newest one.
        /// </summary>
        public static Image GetScopeImage(ChartData[] chData, int id, double maxValue, Size target)
        {
            Size scopeSize = new Size(108, 108);
            if (target.Width <= 0 || target.Height <= 0) return null;
            Image _ret = new Bitmap(target.Width, target.Height);
            // 直近50パケットだけを取る
            var maxLineLength = 50;
            // The filter keeps indices from id - 50 up to id inclusive, which is at most 51
            // points. For id 100 that is indices 50 to 100, and for id 10 it is indices 0 to 10.
            var pargs = chData
                .Where((data, index) => id-maxLineLength <= index && !(index > id))
                .Select((data) => GetPoint(data, maxValue, target, scopeSize))
                .ToArray();
            try
            {
                using (var Pen = new Pen(Color.FromArgb(95, 147, 190), 1.5f))
                using (var brush = new SolidBrush(Color.FromArgb(127, 194, 202)))
                using (var gfx = Graphics.FromImage(_ret))
                using (var scopeBack = MPlayer_FormVer.Properties.Resources.scopeBack)
                {
                    gfx.DrawImage(
                        scopeBack,
                        new Rectangle(0, 0, target.Width, target.Height)
                    );
                    // With no points, only the background is returned. DrawLines needs at least
                    // two points, so a single point gets only the marker.
                    if (pargs.Count() == 0) return _ret;
                    if (pargs.Count() >= 2) gfx.DrawLines(Pen, pargs);
                    var last = pargs.Last();
                    // 現在の場所を指す点
                    using (var scopePoint = MPlayer_FormVer.Properties.Resources.scopePoint)
                    {
                        // The marker image is centred on the newest point.
                        gfx.DrawImage(scopePoint, new Rectangle(last.X - scopePoint.Width / 2, last.Y - scopePoint.Height / 2, scopePoint.Width, scopePoint.Height));
                    }
                }
            }catch(Exception e) { Console.WriteLine(e); return _ret; }
            return _ret;
        }
        /// <summary>
        /// ベクトル値と角度情報を持つChartDataからChartXY座標の場所を算出して返す
        /// </summary>
        private static Point GetPoint(ChartData chData, double maxValue, Size target, Size scopeSize)
        {
            // Points are placed around the centre of the target. The radius comes from scopeSize,
            // not from the target, so the scale stays fixed when the target size changes.
            PointF originPosition = new PointF(target.Width / 2.0f, target.Height / 2.0f);
            // scopeSize.Width / 2 is integer division, 108 / 2 = 54, before dividing by maxValue.
            // With maxValue 10 the factor is 5.4 pixels per unit.
            double XMagnigicationFactor = (scopeSize.Width / 2 / maxValue);
            double YMagnigicationFactor = (scopeSize.Height / 2 / maxValue);
            double vectorValue = chData.VectorValue;
                // Only values above maxValue are clamped, so the point never passes the 54-pixel
                // radius in that direction.
                if (vectorValue > maxValue) vectorValue = maxValue;
            // VectorAngle is used as radians by Math.Cos and Math.Sin. With value 5 and angle 0,
            // calcedX is 5, so the point lies 27 pixels right of centre.
            double calcedX = vectorValue * Math.Cos(chData.VectorAngle);
            double calcedY = vectorValue * Math.Sin(chData.VectorAngle);
            int pointX = (int)(originPosition.X + calcedX * XMagnigicationFactor);
            // Y is subtracted because screen Y grows downward, so positive angles plot above the
            // centre.
            int pointY = (int)(originPosition.Y - calcedY * YMagnigicationFactor);
            return new Point(pointX, pointY);
        }
    }
}
