/*
 * Helpers for building DirectShowLib graphs by hand. Filters are created by friendly name from a
 * device category and added to a graph; pins are found by direction, connection state and major
 * media type; pin pairs are connected directly, with a fallback to intelligent connect. DSNP.Play
 * uses CreateAndAddFilter, CreateFilter, ConnectFilter and GetVideoAudioPin; ConnectFilter builds
 * on GetPin and ConnectPins, and GetVideoAudioPin on GetPins and GetPinMediaType.
 */
using System;

using DirectShowLib;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;


public partial class DSP
{
public partial class DSNP
{
    public class DshowUtil
    {
        /// <summary>
        /// グラフ上でフィルタを生成しするメソッド
        /// </summary>
        /// <param name="graph_"></param>
        /// <param name="filter_guid_"></param>
        /// <param name="filter_name_"></param>
        /// <param name="filter_"></param>
        /// <returns></returns>
        public static int CreateAndAddFilter(IFilterGraph graph_, Guid filter_guid_, string filter_name_, out IBaseFilter filter_)
        {
            // Returns the HRESULT of AddFilter, or -1 with filter_ null when no filter of that
            // name exists; DSNP treats any nonzero value as failure.
            filter_ = CreateFilter(filter_guid_, filter_name_);
            if (filter_ != null)
            {
                var hr = graph_.AddFilter(filter_, filter_name_);
                MPlayer_FormVer.MainForm.Log.Write("{0}の生成と登録 : {1:X8}", filter_name_, hr);
                return hr;
            }
            else
            {
                MPlayer_FormVer.MainForm.Log.Write("フィルタ{0}が見つからない", filter_name_);
                return -1;
            }
        }

        /// <summary>
        /// フィルタ実体の作成
        /// </summary>
        /// <param name="category_"></param>
        /// <param name="friendlyname_"></param>
        /// <returns></returns>
        public static IBaseFilter CreateFilter(Guid category_, string friendlyname_)
        {
            object filter = null;

            Guid iid = typeof(DirectShowLib.IBaseFilter).GUID;

            DsDevice[] devices = DsDevice.GetDevicesOfCat(category_);
            foreach (DsDevice dev in devices)
            {
                // Exact match under string.CompareTo, which uses the current culture's comparison;
                // a device whose binding throws is skipped and the next one with the same name is
                // tried.
                if (dev.Name != null && dev.Name.CompareTo(friendlyname_) == 0)
                {

                    try
                    {
                        dev.Mon.BindToObject(null, null, ref iid, out filter);
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                    break;

                }
            }
            // Every device object is disposed afterwards, including the matching one; the filter
            // bound above is a separate object.
            foreach (DsDevice dev in devices)
            {
                dev.Dispose();
            }
            if (filter == null)
            {
                return null;
            }

            return (IBaseFilter)filter;
        }

        public static void ThrowException(int hresult)
        {
            // Any nonzero HRESULT throws, success codes such as S_FALSE (1) included.
            if (hresult != 0) //S_OK
            {   //failed
                string msg = string.Format("hResultが0以外の値 0x{0:X} を返しました: ", hresult);
                throw new Exception(msg);
            }
        }

        /// <summary>
        /// GraphEditの下部に一覧表示されるフィルターリストを作成
        /// </summary>
        public static string GetLoadedFilters(IFilterGraph graph_)
        {
            StringBuilder sb = new StringBuilder();

            IEnumFilters enumFilt;
            // One line per filter in enumeration order: class id, then the name the filter was
            // added under.
            graph_.EnumFilters(out enumFilt);
            IBaseFilter[] filter = new IBaseFilter[1];
            while (enumFilt.Next(filter.Length, filter, IntPtr.Zero) == 0)
            {
                FilterInfo filterInfo;
                filter[0].QueryFilterInfo(out filterInfo);
                Guid clsid;
                filter[0].GetClassID(out clsid);
                sb.AppendLine(string.Format("{0} : {1}", clsid, filterInfo.achName));

                filter[0] = null;
            }
            filter = null;
            return sb.ToString();
        }

        #region piin

        /// <summary>
        /// フィルタ内のIPinから、フィルタに接続しているMediaType_の内UnConnectedか、Connectedかを
        /// direction_で指定して必要な物を取得する
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="mType_"></param>
        /// <param name="pinDirection_"></param>
        /// <param name="connected_"></param>
        /// <returns></returns>
        public static IPin GetVideoAudioPin(IBaseFilter filter_, Guid mType_, PinDirection pinDirection_, bool connected_ = false)
        {
            IPin pin = null;
            // Searches only unconnected pins of the direction unless connected_ is true, in which
            // case all pins of that direction.
            IPin[] ip = GetPins(filter_, pinDirection_, connected_);
            for (int i = 0; i < ip.Length; i++)
            {
                // Compares the last media type each pin lists; when several pins match, the last
                // matching pin is returned, and null if none matches.
                AMMediaType m = GetPinMediaType(ip[i]);
                if (m != null && m.majorType == mType_)
                {
                    pin = ip[i];
                }
                // The media type is freed for every pin, matched or not; only the pin is returned.
                DsUtils.FreeAMMediaType(m);
                ip[i] = null;
            }
            return pin;
        }

        /// <summary>
        /// PinMediaTypeのリストから最初にヒットしたのを返す
        /// </summary>
        /// <param name="filter_"></param>
        /// <param name="pinDirection_"></param>
        /// <param name="connected_"></param>
        /// <returns></returns>
        public static IPin GetPin(IBaseFilter filter_, PinDirection pinDirection_, bool connected_ = false)
        {
            if (filter_ == null)
            {
                return null;
            } 

            IEnumPins enumPin;
            IPin[] pins = new IPin[1];

            filter_.EnumPins(out enumPin);
            while (enumPin.Next(pins.Length, pins, IntPtr.Zero) == 0)
            {
                PinDirection pd;
                pins[0].QueryDirection(out pd);
                if (pd == pinDirection_)
                {
                    // With connected_ true the first pin of the direction is returned whether it
                    // is connected or not.
                    if (connected_) //つながっているものを探す
                    {
                        break;
                    }

                    IPin pinTo;
                    pins[0].ConnectedTo(out pinTo);

                    // With connected_ false the first pin of the direction not connected to
                    // anything is returned.
                    if (pinTo == null)
                    {   //つながっていないものを探す
                        break;
                    }
                    pinTo = null;
                }
                // Cleared on every round, so after a full pass without a match pins[0] is null and
                // null is returned.
                pins[0] = null;
            }

            enumPin = null;

            return pins[0];
        }

        /// <summary>
        /// フィルタ内にあるIPinが持つメディアタイプを
        /// とりえあず一つメディアタイプを取得できれば、グラフに
        /// ConnectDirectで接続できる
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static AMMediaType GetPinMediaType(IPin pin)
        {
            AMMediaType mediaType = null;
            IEnumMediaTypes enumMedia;
            pin.EnumMediaTypes(out enumMedia);

            AMMediaType[] media = new AMMediaType[1];
            // Walks all listed types and keeps only the last, freeing each earlier one; the caller
            // owns the result and must free it, and null means the pin lists none.
            while (enumMedia.Next(1, media, IntPtr.Zero) == 0)
            {

                DsUtils.FreeAMMediaType(mediaType);
                mediaType = media[0];
                media[0] = null;

            }

            return mediaType;
        }

        /// <summary>
        /// フィルタ内の入力ピンを列挙し、メディアタイプに合致している物を配列で返す
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="pinDirection"></param>
        /// <param name="connected"></param>
        /// <returns></returns>
        public static IPin[] GetPins(IBaseFilter filter, PinDirection pinDirection, bool connected)
        {
            IEnumPins enumPins;
            filter.EnumPins(out enumPins);

            IPin[] pins = new IPin[1];

            List<IPin> p = new List<IPin>();
            while (enumPins.Next(pins.Length, pins, IntPtr.Zero) == 0)
            {
                PinDirection pd;
                pins[0].QueryDirection(out pd);
                if (pd == pinDirection)
                {
                    IPin pinTo;
                    pins[0].ConnectedTo(out pinTo);

                    // connected true keeps every pin of the direction, false keeps only
                    // unconnected ones.
                    if (connected || pinTo == null)
                    {
                        p.Add(pins[0]);
                    }
                    pinTo = null;
                }
                pins[0] = null;
            }
            enumPins = null;
            pins = null;
            pins = p.ToArray();
            p.Clear();
            p = null;
            return pins;
        }

        #endregion


        /// <summary>
        /// フィルタ上の入出力ピンを取得して接続
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="output"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public static int ConnectFilter(IGraphBuilder builder, IBaseFilter output, IBaseFilter input)
        {
            int hr = -1;
            // Joins the first unconnected output of the upstream filter to the first unconnected
            // input of the downstream one; -1 if either pin is missing, as with a null filter.
            IPin pinOut = GetPin(output, PinDirection.Output, false);
            IPin pinIn = GetPin(input, PinDirection.Input, false);

            if (pinIn != null && pinOut != null)
            {
                hr = ConnectPins(builder, pinOut, pinIn);
            }
            pinIn = null;
            pinOut = null;

            return hr;
        }

        /// <summary>
        /// 入出力ピンを接続する
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="outPin"></param>
        /// <param name="inPin"></param>
        /// <returns></returns>
        public static int ConnectPins(IGraphBuilder builder, IPin outPin, IPin inPin)
        {
            // ConnectDirect with no media type joins the two pins with nothing in between; on
            // failure the input pin is disconnected and IGraphBuilder.Connect may insert
            // intermediate filters. The final HRESULT is returned, 0 meaning success.
            var hr = builder.ConnectDirect(outPin, inPin, null);
            if (hr == DsHlp.S_OK)
            {
                MPlayer_FormVer.MainForm.Log.Write("ConnectDirect成功");
            }
            else
            {
                MPlayer_FormVer.MainForm.Log.Write("ConnectDirect失敗(0x{0:X8})、Connectで試行", hr);                

                builder.Disconnect(inPin);
                hr = builder.Connect(outPin, inPin);
                if (hr == DsHlp.S_OK)
                {
                    MPlayer_FormVer.MainForm.Log.Write("Connect成功");
                }
                else
                {
                    MPlayer_FormVer.MainForm.Log.Write("Connect失敗(0x{0:X8})", hr);
                }
            }

            return hr;
        }

    }
}
}
