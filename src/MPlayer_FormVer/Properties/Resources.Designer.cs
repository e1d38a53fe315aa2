namespace MPlayer_FormVer.Properties {
    using System;


    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MPlayer_FormVer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Accident {
            get {
                object obj = ResourceManager.GetObject("Accident", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_Bwd {
            get {
                object obj = ResourceManager.GetObject("bt_Bwd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_Bwd_press {
            get {
                object obj = ResourceManager.GetObject("bt_Bwd_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_CamFront {
            get {
                object obj = ResourceManager.GetObject("bt_CamFront", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_CamFront_disabled {
            get {
                object obj = ResourceManager.GetObject("bt_CamFront_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_CamFront_press {
            get {
                object obj = ResourceManager.GetObject("bt_CamFront_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_CamRear {
            get {
                object obj = ResourceManager.GetObject("bt_CamRear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_CamRear_disabled {
            get {
                object obj = ResourceManager.GetObject("bt_CamRear_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_CamRear_press {
            get {
                object obj = ResourceManager.GetObject("bt_CamRear_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_Fwd {
            get {
                object obj = ResourceManager.GetObject("bt_Fwd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_Fwd_press {
            get {
                object obj = ResourceManager.GetObject("bt_Fwd_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_map_divide {
            get {
                object obj = ResourceManager.GetObject("bt_map_divide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_map_divide_press {
            get {
                object obj = ResourceManager.GetObject("bt_map_divide_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_map_minimize {
            get {
                object obj = ResourceManager.GetObject("bt_map_minimize", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_map_minimize_press {
            get {
                object obj = ResourceManager.GetObject("bt_map_minimize_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_map_reload {
            get {
                object obj = ResourceManager.GetObject("bt_map_reload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_map_reload_press {
            get {
                object obj = ResourceManager.GetObject("bt_map_reload_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_backup {
            get {
                object obj = ResourceManager.GetObject("bt_menu_backup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_backup_disable {
            get {
                object obj = ResourceManager.GetObject("bt_menu_backup_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_backup_press {
            get {
                object obj = ResourceManager.GetObject("bt_menu_backup_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_capture {
            get {
                object obj = ResourceManager.GetObject("bt_menu_capture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_capture_disable {
            get {
                object obj = ResourceManager.GetObject("bt_menu_capture_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_capture_press {
            get {
                object obj = ResourceManager.GetObject("bt_menu_capture_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_full {
            get {
                object obj = ResourceManager.GetObject("bt_menu_full", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_full_disable {
            get {
                object obj = ResourceManager.GetObject("bt_menu_full_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_full_press {
            get {
                object obj = ResourceManager.GetObject("bt_menu_full_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_kmz {
            get {
                object obj = ResourceManager.GetObject("bt_menu_kmz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_kmz_disable {
            get {
                object obj = ResourceManager.GetObject("bt_menu_kmz_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_kmz_press {
            get {
                object obj = ResourceManager.GetObject("bt_menu_kmz_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_open {
            get {
                object obj = ResourceManager.GetObject("bt_menu_open", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_open_disable {
            get {
                object obj = ResourceManager.GetObject("bt_menu_open_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_open_press {
            get {
                object obj = ResourceManager.GetObject("bt_menu_open_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_setting {
            get {
                object obj = ResourceManager.GetObject("bt_menu_setting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_setting_disable {
            get {
                object obj = ResourceManager.GetObject("bt_menu_setting_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_setting_press {
            get {
                object obj = ResourceManager.GetObject("bt_menu_setting_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_videoCut {
            get {
                object obj = ResourceManager.GetObject("bt_menu_videoCut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_videoCut_disable {
            get {
                object obj = ResourceManager.GetObject("bt_menu_videoCut_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_videoCut_press {
            get {
                object obj = ResourceManager.GetObject("bt_menu_videoCut_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_zoom {
            get {
                object obj = ResourceManager.GetObject("bt_menu_zoom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_zoom_disable {
            get {
                object obj = ResourceManager.GetObject("bt_menu_zoom_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_menu_zoom_press {
            get {
                object obj = ResourceManager.GetObject("bt_menu_zoom_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_next {
            get {
                object obj = ResourceManager.GetObject("bt_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_next_press {
            get {
                object obj = ResourceManager.GetObject("bt_next_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_NextChapter {
            get {
                object obj = ResourceManager.GetObject("bt_NextChapter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_NextChapter_press {
            get {
                object obj = ResourceManager.GetObject("bt_NextChapter_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_pause {
            get {
                object obj = ResourceManager.GetObject("bt_pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_pause_press {
            get {
                object obj = ResourceManager.GetObject("bt_pause_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_play {
            get {
                object obj = ResourceManager.GetObject("bt_play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_play_press {
            get {
                object obj = ResourceManager.GetObject("bt_play_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_prev {
            get {
                object obj = ResourceManager.GetObject("bt_prev", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_prev_press {
            get {
                object obj = ResourceManager.GetObject("bt_prev_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_PrevChapter {
            get {
                object obj = ResourceManager.GetObject("bt_PrevChapter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_PrevChapter_press {
            get {
                object obj = ResourceManager.GetObject("bt_PrevChapter_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_scope {
            get {
                object obj = ResourceManager.GetObject("bt_scope", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_scope_press {
            get {
                object obj = ResourceManager.GetObject("bt_scope_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_showMap {
            get {
                object obj = ResourceManager.GetObject("bt_showMap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_showMap_press {
            get {
                object obj = ResourceManager.GetObject("bt_showMap_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_stop {
            get {
                object obj = ResourceManager.GetObject("bt_stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_stop_press {
            get {
                object obj = ResourceManager.GetObject("bt_stop_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_vol {
            get {
                object obj = ResourceManager.GetObject("bt_vol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_vol_press {
            get {
                object obj = ResourceManager.GetObject("bt_vol_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X1 {
            get {
                object obj = ResourceManager.GetObject("bt_X1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X1_2 {
            get {
                object obj = ResourceManager.GetObject("bt_X1_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X1_2_press {
            get {
                object obj = ResourceManager.GetObject("bt_X1_2_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X1_4 {
            get {
                object obj = ResourceManager.GetObject("bt_X1_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X1_4_press {
            get {
                object obj = ResourceManager.GetObject("bt_X1_4_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X1_press {
            get {
                object obj = ResourceManager.GetObject("bt_X1_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X2 {
            get {
                object obj = ResourceManager.GetObject("bt_X2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X2_press {
            get {
                object obj = ResourceManager.GetObject("bt_X2_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X4 {
            get {
                object obj = ResourceManager.GetObject("bt_X4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X4_press {
            get {
                object obj = ResourceManager.GetObject("bt_X4_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X8 {
            get {
                object obj = ResourceManager.GetObject("bt_X8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap bt_X8_press {
            get {
                object obj = ResourceManager.GetObject("bt_X8_press", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap check_off {
            get {
                object obj = ResourceManager.GetObject("check_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap check_on {
            get {
                object obj = ResourceManager.GetObject("check_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CurrentPos_Gmap {
            get {
                object obj = ResourceManager.GetObject("CurrentPos_Gmap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CurrentPos_Gmap_Disable {
            get {
                object obj = ResourceManager.GetObject("CurrentPos_Gmap_Disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap fileStartMarker {
            get {
                object obj = ResourceManager.GetObject("fileStartMarker", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string FORMAT_DATE {
            get {
                return ResourceManager.GetString("FORMAT_DATE", resourceCulture);
            }
        }

        internal static string FORMAT_DATETIME {
            get {
                return ResourceManager.GetString("FORMAT_DATETIME", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap GPS_off {
            get {
                object obj = ResourceManager.GetObject("GPS_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GPSback {
            get {
                object obj = ResourceManager.GetObject("GPSback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap helpMark {
            get {
                object obj = ResourceManager.GetObject("helpMark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_CamFront {
            get {
                object obj = ResourceManager.GetObject("icon_CamFront", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_CamRear {
            get {
                object obj = ResourceManager.GetObject("icon_CamRear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string INJECTION_DATE {
            get {
                return ResourceManager.GetString("INJECTION_DATE", resourceCulture);
            }
        }

        internal static string INJECTION_DIR {
            get {
                return ResourceManager.GetString("INJECTION_DIR", resourceCulture);
            }
        }

        internal static string INJECTION_G {
            get {
                return ResourceManager.GetString("INJECTION_G", resourceCulture);
            }
        }

        internal static string INJECTION_LATLON {
            get {
                return ResourceManager.GetString("INJECTION_LATLON", resourceCulture);
            }
        }

        internal static string INJECTION_SPEED {
            get {
                return ResourceManager.GetString("INJECTION_SPEED", resourceCulture);
            }
        }

        internal static string KML_DATE {
            get {
                return ResourceManager.GetString("KML_DATE", resourceCulture);
            }
        }

        internal static string KML_DIRECTION {
            get {
                return ResourceManager.GetString("KML_DIRECTION", resourceCulture);
            }
        }

        internal static string KML_EVENT {
            get {
                return ResourceManager.GetString("KML_EVENT", resourceCulture);
            }
        }

        internal static string KML_LATLON {
            get {
                return ResourceManager.GetString("KML_LATLON", resourceCulture);
            }
        }

        internal static string KML_SPEED {
            get {
                return ResourceManager.GetString("KML_SPEED", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap manual {
            get {
                object obj = ResourceManager.GetObject("manual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap meter {
            get {
                object obj = ResourceManager.GetObject("meter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap needle {
            get {
                object obj = ResourceManager.GetObject("needle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Parking {
            get {
                object obj = ResourceManager.GetObject("Parking", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap scopeBack {
            get {
                object obj = ResourceManager.GetObject("scopeBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap scopePoint {
            get {
                object obj = ResourceManager.GetObject("scopePoint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string STRING_ACCESS_ERROR {
            get {
                return ResourceManager.GetString("STRING_ACCESS_ERROR", resourceCulture);
            }
        }

        internal static string STRING_ALREADY_LAUNCHED {
            get {
                return ResourceManager.GetString("STRING_ALREADY_LAUNCHED", resourceCulture);
            }
        }

        internal static string STRING_ALWAYS_REC_SETTING {
            get {
                return ResourceManager.GetString("STRING_ALWAYS_REC_SETTING", resourceCulture);
            }
        }

        internal static string STRING_ALWAYS_REC_TIME {
            get {
                return ResourceManager.GetString("STRING_ALWAYS_REC_TIME", resourceCulture);
            }
        }

        internal static string STRING_ALWAYS_REC_TIME_0MIN {
            get {
                return ResourceManager.GetString("STRING_ALWAYS_REC_TIME_0MIN", resourceCulture);
            }
        }

        internal static string STRING_ALWAYS_REC_TIME_1HOUR {
            get {
                return ResourceManager.GetString("STRING_ALWAYS_REC_TIME_1HOUR", resourceCulture);
            }
        }

        internal static string STRING_ALWAYS_REC_TIME_30MIN {
            get {
                return ResourceManager.GetString("STRING_ALWAYS_REC_TIME_30MIN", resourceCulture);
            }
        }

        internal static string STRING_APPNAME {
            get {
                return ResourceManager.GetString("STRING_APPNAME", resourceCulture);
            }
        }

        internal static string STRING_AUTO_LEARNING {
            get {
                return ResourceManager.GetString("STRING_AUTO_LEARNING", resourceCulture);
            }
        }

        internal static string STRING_AVAILABLE_ONLY_FOR_WIFI {
            get {
                return ResourceManager.GetString("STRING_AVAILABLE_ONLY_FOR_WIFI", resourceCulture);
            }
        }

        internal static string STRING_BACKUP {
            get {
                return ResourceManager.GetString("STRING_BACKUP", resourceCulture);
            }
        }

        internal static string STRING_BACKUP_CANCELLED {
            get {
                return ResourceManager.GetString("STRING_BACKUP_CANCELLED", resourceCulture);
            }
        }

        internal static string STRING_BACKUP_DESTINATION {
            get {
                return ResourceManager.GetString("STRING_BACKUP_DESTINATION", resourceCulture);
            }
        }

        internal static string STRING_BACKUP_DONE {
            get {
                return ResourceManager.GetString("STRING_BACKUP_DONE", resourceCulture);
            }
        }

        internal static string STRING_BUTTON_ATTACH_EXP {
            get {
                return ResourceManager.GetString("STRING_BUTTON_ATTACH_EXP", resourceCulture);
            }
        }

        internal static string STRING_BUTTON_DIVIDE_EXP {
            get {
                return ResourceManager.GetString("STRING_BUTTON_DIVIDE_EXP", resourceCulture);
            }
        }

        internal static string STRING_BUTTON_HIDE_EXP {
            get {
                return ResourceManager.GetString("STRING_BUTTON_HIDE_EXP", resourceCulture);
            }
        }

        internal static string STRING_BUTTON_MAPSHOW_EXP {
            get {
                return ResourceManager.GetString("STRING_BUTTON_MAPSHOW_EXP", resourceCulture);
            }
        }

        internal static string STRING_BUTTON_RELOAD_EXP {
            get {
                return ResourceManager.GetString("STRING_BUTTON_RELOAD_EXP", resourceCulture);
            }
        }

        internal static string STRING_CAM_CHANGE {
            get {
                return ResourceManager.GetString("STRING_CAM_CHANGE", resourceCulture);
            }
        }

        internal static string STRING_CANCEL {
            get {
                return ResourceManager.GetString("STRING_CANCEL", resourceCulture);
            }
        }

        internal static string STRING_CHECK_ALL {
            get {
                return ResourceManager.GetString("STRING_CHECK_ALL", resourceCulture);
            }
        }

        internal static string STRING_CLEANUP {
            get {
                return ResourceManager.GetString("STRING_CLEANUP", resourceCulture);
            }
        }

        internal static string STRING_CLEANUP_CANCELLED {
            get {
                return ResourceManager.GetString("STRING_CLEANUP_CANCELLED", resourceCulture);
            }
        }

        internal static string STRING_CLEANUP_DESTINATION {
            get {
                return ResourceManager.GetString("STRING_CLEANUP_DESTINATION", resourceCulture);
            }
        }

        internal static string STRING_CLEANUP_DONE {
            get {
                return ResourceManager.GetString("STRING_CLEANUP_DONE", resourceCulture);
            }
        }

        internal static string STRING_COMFIRM {
            get {
                return ResourceManager.GetString("STRING_COMFIRM", resourceCulture);
            }
        }

        internal static string STRING_CONFIRM {
            get {
                return ResourceManager.GetString("STRING_CONFIRM", resourceCulture);
            }
        }

        internal static string STRING_CONFIRM_BACKUP {
            get {
                return ResourceManager.GetString("STRING_CONFIRM_BACKUP", resourceCulture);
            }
        }

        internal static string STRING_CONFIRM_CANCEL {
            get {
                return ResourceManager.GetString("STRING_CONFIRM_CANCEL", resourceCulture);
            }
        }

        internal static string STRING_CONFIRM_CLEANUP {
            get {
                return ResourceManager.GetString("STRING_CONFIRM_CLEANUP", resourceCulture);
            }
        }

        internal static string STRING_CREATE_FOLDER {
            get {
                return ResourceManager.GetString("STRING_CREATE_FOLDER", resourceCulture);
            }
        }

        internal static string STRING_CTRL_NEXT_FILE {
            get {
                return ResourceManager.GetString("STRING_CTRL_NEXT_FILE", resourceCulture);
            }
        }

        internal static string STRING_CTRL_NEXT_FRAME {
            get {
                return ResourceManager.GetString("STRING_CTRL_NEXT_FRAME", resourceCulture);
            }
        }

        internal static string STRING_CTRL_NEXT_TRIP {
            get {
                return ResourceManager.GetString("STRING_CTRL_NEXT_TRIP", resourceCulture);
            }
        }

        internal static string STRING_CTRL_PLAY {
            get {
                return ResourceManager.GetString("STRING_CTRL_PLAY", resourceCulture);
            }
        }

        internal static string STRING_CTRL_PREV_FILE {
            get {
                return ResourceManager.GetString("STRING_CTRL_PREV_FILE", resourceCulture);
            }
        }

        internal static string STRING_CTRL_PREV_FRAME {
            get {
                return ResourceManager.GetString("STRING_CTRL_PREV_FRAME", resourceCulture);
            }
        }

        internal static string STRING_CTRL_PREV_TRIP {
            get {
                return ResourceManager.GetString("STRING_CTRL_PREV_TRIP", resourceCulture);
            }
        }

        internal static string STRING_CTRL_SPEED {
            get {
                return ResourceManager.GetString("STRING_CTRL_SPEED", resourceCulture);
            }
        }

        internal static string STRING_CTRL_STOP {
            get {
                return ResourceManager.GetString("STRING_CTRL_STOP", resourceCulture);
            }
        }

        internal static string STRING_CTRL_VOLUME {
            get {
                return ResourceManager.GetString("STRING_CTRL_VOLUME", resourceCulture);
            }
        }

        internal static string STRING_CUTVIDEO {
            get {
                return ResourceManager.GetString("STRING_CUTVIDEO", resourceCulture);
            }
        }

        internal static string STRING_CUTVIDEO_DONE {
            get {
                return ResourceManager.GetString("STRING_CUTVIDEO_DONE", resourceCulture);
            }
        }

        internal static string STRING_CUTVIDEO_ERROR {
            get {
                return ResourceManager.GetString("STRING_CUTVIDEO_ERROR", resourceCulture);
            }
        }

        internal static string STRING_DATEFORMAT {
            get {
                return ResourceManager.GetString("STRING_DATEFORMAT", resourceCulture);
            }
        }

        internal static string STRING_DEGREE {
            get {
                return ResourceManager.GetString("STRING_DEGREE", resourceCulture);
            }
        }

        internal static string STRING_DIR_CORRECT_EXP {
            get {
                return ResourceManager.GetString("STRING_DIR_CORRECT_EXP", resourceCulture);
            }
        }

        internal static string STRING_DIRNAME_ALREADY_EXISTS {
            get {
                return ResourceManager.GetString("STRING_DIRNAME_ALREADY_EXISTS", resourceCulture);
            }
        }

        internal static string STRING_DISK_FREE {
            get {
                return ResourceManager.GetString("STRING_DISK_FREE", resourceCulture);
            }
        }

        internal static string STRING_DISK_REQUIRED {
            get {
                return ResourceManager.GetString("STRING_DISK_REQUIRED", resourceCulture);
            }
        }

        internal static string STRING_DISK_SELECTED {
            get {
                return ResourceManager.GetString("STRING_DISK_SELECTED", resourceCulture);
            }
        }

        internal static string STRING_DRIVE_NOT_READY {
            get {
                return ResourceManager.GetString("STRING_DRIVE_NOT_READY", resourceCulture);
            }
        }

        internal static string STRING_DRV_VERSION {
            get {
                return ResourceManager.GetString("STRING_DRV_VERSION", resourceCulture);
            }
        }

        internal static string STRING_ENCODE_ELAPSE {
            get {
                return ResourceManager.GetString("STRING_ENCODE_ELAPSE", resourceCulture);
            }
        }

        internal static string STRING_EPOSITION {
            get {
                return ResourceManager.GetString("STRING_EPOSITION", resourceCulture);
            }
        }

        internal static string STRING_EVENT_EVENTREC {
            get {
                return ResourceManager.GetString("STRING_EVENT_EVENTREC", resourceCulture);
            }
        }

        internal static string STRING_EVENT_MANUAL {
            get {
                return ResourceManager.GetString("STRING_EVENT_MANUAL", resourceCulture);
            }
        }

        internal static string STRING_EVENTS {
            get {
                return ResourceManager.GetString("STRING_EVENTS", resourceCulture);
            }
        }

        internal static string STRING_EXECUTE {
            get {
                return ResourceManager.GetString("STRING_EXECUTE", resourceCulture);
            }
        }

        internal static string STRING_EXIST_SURROUND {
            get {
                return ResourceManager.GetString("STRING_EXIST_SURROUND", resourceCulture);
            }
        }

        internal static string STRING_EXPORT {
            get {
                return ResourceManager.GetString("STRING_EXPORT", resourceCulture);
            }
        }

        internal static string STRING_EXPORT_KMZ {
            get {
                return ResourceManager.GetString("STRING_EXPORT_KMZ", resourceCulture);
            }
        }

        internal static string STRING_FILE_NOT_READABLE {
            get {
                return ResourceManager.GetString("STRING_FILE_NOT_READABLE", resourceCulture);
            }
        }

        internal static string STRING_FILES {
            get {
                return ResourceManager.GetString("STRING_FILES", resourceCulture);
            }
        }

        internal static string STRING_G {
            get {
                return ResourceManager.GetString("STRING_G", resourceCulture);
            }
        }

        internal static string STRING_G_DISPLAY {
            get {
                return ResourceManager.GetString("STRING_G_DISPLAY", resourceCulture);
            }
        }

        internal static string STRING_GUIDANCE {
            get {
                return ResourceManager.GetString("STRING_GUIDANCE", resourceCulture);
            }
        }

        internal static string STRING_HARDSUB_INFO {
            get {
                return ResourceManager.GetString("STRING_HARDSUB_INFO", resourceCulture);
            }
        }

        internal static string STRING_HIGH {
            get {
                return ResourceManager.GetString("STRING_HIGH", resourceCulture);
            }
        }

        internal static string STRING_HORIZON_CORRECT_EXP {
            get {
                return ResourceManager.GetString("STRING_HORIZON_CORRECT_EXP", resourceCulture);
            }
        }

        internal static string STRING_HORIZONTAL_CORRECTION {
            get {
                return ResourceManager.GetString("STRING_HORIZONTAL_CORRECTION", resourceCulture);
            }
        }

        internal static string STRING_INVALID_CHAR_IN_DIRNAME {
            get {
                return ResourceManager.GetString("STRING_INVALID_CHAR_IN_DIRNAME", resourceCulture);
            }
        }

        internal static string STRING_LOAD_FROM_BACKUP {
            get {
                return ResourceManager.GetString("STRING_LOAD_FROM_BACKUP", resourceCulture);
            }
        }

        internal static string STRING_LOAD_FROM_BACKUP_TIPS {
            get {
                return ResourceManager.GetString("STRING_LOAD_FROM_BACKUP_TIPS", resourceCulture);
            }
        }

        internal static string STRING_LOAD_FROM_CARD {
            get {
                return ResourceManager.GetString("STRING_LOAD_FROM_CARD", resourceCulture);
            }
        }

        internal static string STRING_LOAD_FROM_CARD_TIPS {
            get {
                return ResourceManager.GetString("STRING_LOAD_FROM_CARD_TIPS", resourceCulture);
            }
        }

        internal static string STRING_LOAD_FROM_FILE {
            get {
                return ResourceManager.GetString("STRING_LOAD_FROM_FILE", resourceCulture);
            }
        }

        internal static string STRING_LOAD_FROM_FILE_TIPS {
            get {
                return ResourceManager.GetString("STRING_LOAD_FROM_FILE_TIPS", resourceCulture);
            }
        }

        internal static string STRING_LOW {
            get {
                return ResourceManager.GetString("STRING_LOW", resourceCulture);
            }
        }

        internal static string STRING_MANUAL {
            get {
                return ResourceManager.GetString("STRING_MANUAL", resourceCulture);
            }
        }

        internal static string STRING_MEDIA_PAUSE {
            get {
                return ResourceManager.GetString("STRING_MEDIA_PAUSE", resourceCulture);
            }
        }

        internal static string STRING_MEDIA_PLAYING {
            get {
                return ResourceManager.GetString("STRING_MEDIA_PLAYING", resourceCulture);
            }
        }

        internal static string STRING_MEDIA_STOP {
            get {
                return ResourceManager.GetString("STRING_MEDIA_STOP", resourceCulture);
            }
        }

        internal static string STRING_MEDIA_UNLOAD {
            get {
                return ResourceManager.GetString("STRING_MEDIA_UNLOAD", resourceCulture);
            }
        }

        internal static string STRING_MENU_ABOUT_APP {
            get {
                return ResourceManager.GetString("STRING_MENU_ABOUT_APP", resourceCulture);
            }
        }

        internal static string STRING_MENU_BACKUP {
            get {
                return ResourceManager.GetString("STRING_MENU_BACKUP", resourceCulture);
            }
        }

        internal static string STRING_MENU_BACKUP_FOLDER {
            get {
                return ResourceManager.GetString("STRING_MENU_BACKUP_FOLDER", resourceCulture);
            }
        }

        internal static string STRING_MENU_CLEANUP {
            get {
                return ResourceManager.GetString("STRING_MENU_CLEANUP", resourceCulture);
            }
        }

        internal static string STRING_MENU_DLPAGE {
            get {
                return ResourceManager.GetString("STRING_MENU_DLPAGE", resourceCulture);
            }
        }

        internal static string STRING_MENU_EXIT_APP {
            get {
                return ResourceManager.GetString("STRING_MENU_EXIT_APP", resourceCulture);
            }
        }

        internal static string STRING_MENU_FILE {
            get {
                return ResourceManager.GetString("STRING_MENU_FILE", resourceCulture);
            }
        }

        internal static string STRING_MENU_HELP {
            get {
                return ResourceManager.GetString("STRING_MENU_HELP", resourceCulture);
            }
        }

        internal static string STRING_MENU_OPEN {
            get {
                return ResourceManager.GetString("STRING_MENU_OPEN", resourceCulture);
            }
        }

        internal static string STRING_MENU_RECORDER_SETTING {
            get {
                return ResourceManager.GetString("STRING_MENU_RECORDER_SETTING", resourceCulture);
            }
        }

        internal static string STRING_MENU_SETTING {
            get {
                return ResourceManager.GetString("STRING_MENU_SETTING", resourceCulture);
            }
        }

        internal static string STRING_MOVING_DIR_CORRECTION {
            get {
                return ResourceManager.GetString("STRING_MOVING_DIR_CORRECTION", resourceCulture);
            }
        }

        internal static string STRING_NO_DIRNAME {
            get {
                return ResourceManager.GetString("STRING_NO_DIRNAME", resourceCulture);
            }
        }

        internal static string STRING_NO_FILE {
            get {
                return ResourceManager.GetString("STRING_NO_FILE", resourceCulture);
            }
        }

        internal static string STRING_NO_SELECT {
            get {
                return ResourceManager.GetString("STRING_NO_SELECT", resourceCulture);
            }
        }

        internal static string STRING_NO_SPACE {
            get {
                return ResourceManager.GetString("STRING_NO_SPACE", resourceCulture);
            }
        }

        internal static string STRING_NOTIFY_EVENT {
            get {
                return ResourceManager.GetString("STRING_NOTIFY_EVENT", resourceCulture);
            }
        }

        internal static string STRING_NOTIFY_EVENT_EXP {
            get {
                return ResourceManager.GetString("STRING_NOTIFY_EVENT_EXP", resourceCulture);
            }
        }

        internal static string STRING_NOTIFY_PARKREC {
            get {
                return ResourceManager.GetString("STRING_NOTIFY_PARKREC", resourceCulture);
            }
        }

        internal static string STRING_NOTIFY_PARKREC_EXP {
            get {
                return ResourceManager.GetString("STRING_NOTIFY_PARKREC_EXP", resourceCulture);
            }
        }

        internal static string STRING_OK {
            get {
                return ResourceManager.GetString("STRING_OK", resourceCulture);
            }
        }

        internal static string STRING_OPEN {
            get {
                return ResourceManager.GetString("STRING_OPEN", resourceCulture);
            }
        }

        internal static string STRING_OPEN_BACKUP_FOLDER {
            get {
                return ResourceManager.GetString("STRING_OPEN_BACKUP_FOLDER", resourceCulture);
            }
        }

        internal static string STRING_OPERATION_BUZZER {
            get {
                return ResourceManager.GetString("STRING_OPERATION_BUZZER", resourceCulture);
            }
        }

        internal static string STRING_PARKALWAYS {
            get {
                return ResourceManager.GetString("STRING_PARKALWAYS", resourceCulture);
            }
        }

        internal static string STRING_PARKALWAYS_SHORTEN {
            get {
                return ResourceManager.GetString("STRING_PARKALWAYS_SHORTEN", resourceCulture);
            }
        }

        internal static string STRING_PARKEVENT {
            get {
                return ResourceManager.GetString("STRING_PARKEVENT", resourceCulture);
            }
        }

        internal static string STRING_PARKEVENT_SHORTEN {
            get {
                return ResourceManager.GetString("STRING_PARKEVENT_SHORTEN", resourceCulture);
            }
        }

        internal static string STRING_PARKREC {
            get {
                return ResourceManager.GetString("STRING_PARKREC", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_AFTER_1MIN {
            get {
                return ResourceManager.GetString("STRING_PARKREC_AFTER_1MIN", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_AFTER_30SEC {
            get {
                return ResourceManager.GetString("STRING_PARKREC_AFTER_30SEC", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_AFTER_3MIN {
            get {
                return ResourceManager.GetString("STRING_PARKREC_AFTER_3MIN", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_ALWAYS_EXP {
            get {
                return ResourceManager.GetString("STRING_PARKREC_ALWAYS_EXP", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_BEFORE_1MIN {
            get {
                return ResourceManager.GetString("STRING_PARKREC_BEFORE_1MIN", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_BEFORE_30SEC {
            get {
                return ResourceManager.GetString("STRING_PARKREC_BEFORE_30SEC", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_BEFORE_3MIN {
            get {
                return ResourceManager.GetString("STRING_PARKREC_BEFORE_3MIN", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_END {
            get {
                return ResourceManager.GetString("STRING_PARKREC_END", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_END_EXP {
            get {
                return ResourceManager.GetString("STRING_PARKREC_END_EXP", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_EVENT {
            get {
                return ResourceManager.GetString("STRING_PARKREC_EVENT", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_EVENT_EXP {
            get {
                return ResourceManager.GetString("STRING_PARKREC_EVENT_EXP", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_EVENT_OFF {
            get {
                return ResourceManager.GetString("STRING_PARKREC_EVENT_OFF", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_EVENT_ON {
            get {
                return ResourceManager.GetString("STRING_PARKREC_EVENT_ON", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_SENSE_HIGH_EXP {
            get {
                return ResourceManager.GetString("STRING_PARKREC_SENSE_HIGH_EXP", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_SENSE_NORMAL_EXP {
            get {
                return ResourceManager.GetString("STRING_PARKREC_SENSE_NORMAL_EXP", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_SENSE_USER_EXP {
            get {
                return ResourceManager.GetString("STRING_PARKREC_SENSE_USER_EXP", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_SENSIBILITY {
            get {
                return ResourceManager.GetString("STRING_PARKREC_SENSIBILITY", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_SENSIBILITY_EXP {
            get {
                return ResourceManager.GetString("STRING_PARKREC_SENSIBILITY_EXP", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_SETTING {
            get {
                return ResourceManager.GetString("STRING_PARKREC_SETTING", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_START {
            get {
                return ResourceManager.GetString("STRING_PARKREC_START", resourceCulture);
            }
        }

        internal static string STRING_PARKREC_START_EXP {
            get {
                return ResourceManager.GetString("STRING_PARKREC_START_EXP", resourceCulture);
            }
        }

        internal static string STRING_PICTURE {
            get {
                return ResourceManager.GetString("STRING_PICTURE", resourceCulture);
            }
        }

        internal static string STRING_RECORD_AUDIO {
            get {
                return ResourceManager.GetString("STRING_RECORD_AUDIO", resourceCulture);
            }
        }

        internal static string STRING_RECORD_AUDIO_EXP {
            get {
                return ResourceManager.GetString("STRING_RECORD_AUDIO_EXP", resourceCulture);
            }
        }

        internal static string STRING_RECORD_AUDIO_OFF {
            get {
                return ResourceManager.GetString("STRING_RECORD_AUDIO_OFF", resourceCulture);
            }
        }

        internal static string STRING_RECORD_AUDIO_ON {
            get {
                return ResourceManager.GetString("STRING_RECORD_AUDIO_ON", resourceCulture);
            }
        }

        internal static string STRING_RECORDER_SETTING {
            get {
                return ResourceManager.GetString("STRING_RECORDER_SETTING", resourceCulture);
            }
        }

        internal static string STRING_RESET_SETTING {
            get {
                return ResourceManager.GetString("STRING_RESET_SETTING", resourceCulture);
            }
        }

        internal static string STRING_RESET_SETTING_CONFIRM {
            get {
                return ResourceManager.GetString("STRING_RESET_SETTING_CONFIRM", resourceCulture);
            }
        }

        internal static string STRING_ROUTE {
            get {
                return ResourceManager.GetString("STRING_ROUTE", resourceCulture);
            }
        }

        internal static string STRING_SELECT_DRIVE {
            get {
                return ResourceManager.GetString("STRING_SELECT_DRIVE", resourceCulture);
            }
        }

        internal static string STRING_SELECT_DRIVE_OPEN {
            get {
                return ResourceManager.GetString("STRING_SELECT_DRIVE_OPEN", resourceCulture);
            }
        }

        internal static string STRING_SELECT_FOLDER_CLEANUP {
            get {
                return ResourceManager.GetString("STRING_SELECT_FOLDER_CLEANUP", resourceCulture);
            }
        }

        internal static string STRING_SELECT_FOLDER_OPEN {
            get {
                return ResourceManager.GetString("STRING_SELECT_FOLDER_OPEN", resourceCulture);
            }
        }

        internal static string STRING_SENSE_HIGH_EXP {
            get {
                return ResourceManager.GetString("STRING_SENSE_HIGH_EXP", resourceCulture);
            }
        }

        internal static string STRING_SENSE_NORMAL_EXP {
            get {
                return ResourceManager.GetString("STRING_SENSE_NORMAL_EXP", resourceCulture);
            }
        }

        internal static string STRING_SENSE_USER_EXP {
            get {
                return ResourceManager.GetString("STRING_SENSE_USER_EXP", resourceCulture);
            }
        }

        internal static string STRING_SENSIBILITY_EXP {
            get {
                return ResourceManager.GetString("STRING_SENSIBILITY_EXP", resourceCulture);
            }
        }

        internal static string STRING_SENSIBILITY_HIGH {
            get {
                return ResourceManager.GetString("STRING_SENSIBILITY_HIGH", resourceCulture);
            }
        }

        internal static string STRING_SENSIBILITY_NORMAL {
            get {
                return ResourceManager.GetString("STRING_SENSIBILITY_NORMAL", resourceCulture);
            }
        }

        internal static string STRING_SENSIBILITY_SETTING {
            get {
                return ResourceManager.GetString("STRING_SENSIBILITY_SETTING", resourceCulture);
            }
        }

        internal static string STRING_SENSIBILITY_USER {
            get {
                return ResourceManager.GetString("STRING_SENSIBILITY_USER", resourceCulture);
            }
        }

        internal static string STRING_SENSOR_SENSIBILITY {
            get {
                return ResourceManager.GetString("STRING_SENSOR_SENSIBILITY", resourceCulture);
            }
        }

        internal static string STRING_SET {
            get {
                return ResourceManager.GetString("STRING_SET", resourceCulture);
            }
        }

        internal static string STRING_SETTING_NOT_READABLE {
            get {
                return ResourceManager.GetString("STRING_SETTING_NOT_READABLE", resourceCulture);
            }
        }

        internal static string STRING_SETTING_NOT_WRITABLE {
            get {
                return ResourceManager.GetString("STRING_SETTING_NOT_WRITABLE", resourceCulture);
            }
        }

        internal static string STRING_SETTING_WRITE_CONFIRM {
            get {
                return ResourceManager.GetString("STRING_SETTING_WRITE_CONFIRM", resourceCulture);
            }
        }

        internal static string STRING_SETTING_WRITE_DONE {
            get {
                return ResourceManager.GetString("STRING_SETTING_WRITE_DONE", resourceCulture);
            }
        }

        internal static string STRING_SP {
            get {
                return ResourceManager.GetString("STRING_SP", resourceCulture);
            }
        }

        internal static string STRING_SPEED_DISPLAY {
            get {
                return ResourceManager.GetString("STRING_SPEED_DISPLAY", resourceCulture);
            }
        }

        internal static string STRING_SPOSITION {
            get {
                return ResourceManager.GetString("STRING_SPOSITION", resourceCulture);
            }
        }

        internal static string STRING_STILL_CAPTURE {
            get {
                return ResourceManager.GetString("STRING_STILL_CAPTURE", resourceCulture);
            }
        }

        internal static string STRING_TITLE_LISTWINDOW {
            get {
                return ResourceManager.GetString("STRING_TITLE_LISTWINDOW", resourceCulture);
            }
        }

        internal static string STRING_TRIM_VIDEO {
            get {
                return ResourceManager.GetString("STRING_TRIM_VIDEO", resourceCulture);
            }
        }

        internal static string STRING_TRIP {
            get {
                return ResourceManager.GetString("STRING_TRIP", resourceCulture);
            }
        }

        internal static string STRING_UNCHECK_ALL {
            get {
                return ResourceManager.GetString("STRING_UNCHECK_ALL", resourceCulture);
            }
        }

        internal static string STRING_UNKNOWN {
            get {
                return ResourceManager.GetString("STRING_UNKNOWN", resourceCulture);
            }
        }

        internal static string STRING_USE_REAR_CAMERA {
            get {
                return ResourceManager.GetString("STRING_USE_REAR_CAMERA", resourceCulture);
            }
        }

        internal static string STRING_USE_REAR_CAMERA_1CAMERA_CAUTION {
            get {
                return ResourceManager.GetString("STRING_USE_REAR_CAMERA_1CAMERA_CAUTION", resourceCulture);
            }
        }

        internal static string STRING_USE_REAR_CAMERA_EXP {
            get {
                return ResourceManager.GetString("STRING_USE_REAR_CAMERA_EXP", resourceCulture);
            }
        }

        internal static string STRING_USE_REAR_CAMERA_OFF {
            get {
                return ResourceManager.GetString("STRING_USE_REAR_CAMERA_OFF", resourceCulture);
            }
        }

        internal static string STRING_USE_REAR_CAMERA_ON {
            get {
                return ResourceManager.GetString("STRING_USE_REAR_CAMERA_ON", resourceCulture);
            }
        }

        internal static string STRING_VIDEO_AUDIO {
            get {
                return ResourceManager.GetString("STRING_VIDEO_AUDIO", resourceCulture);
            }
        }

        internal static string STRING_VIDEOQUALITY {
            get {
                return ResourceManager.GetString("STRING_VIDEOQUALITY", resourceCulture);
            }
        }

        internal static string STRING_VIDEOQUALITY_EXP {
            get {
                return ResourceManager.GetString("STRING_VIDEOQUALITY_EXP", resourceCulture);
            }
        }

        internal static string STRING_VIDEOQUALITY_HIGH {
            get {
                return ResourceManager.GetString("STRING_VIDEOQUALITY_HIGH", resourceCulture);
            }
        }

        internal static string STRING_VIDEOQUALITY_NORMAL {
            get {
                return ResourceManager.GetString("STRING_VIDEOQUALITY_NORMAL", resourceCulture);
            }
        }

        internal static string STRING_VIDEOQUALITY_RESET {
            get {
                return ResourceManager.GetString("STRING_VIDEOQUALITY_RESET", resourceCulture);
            }
        }

        internal static string STRING_VOLUME_EXP {
            get {
                return ResourceManager.GetString("STRING_VOLUME_EXP", resourceCulture);
            }
        }

        internal static string STRING_VOLUME_MUTE {
            get {
                return ResourceManager.GetString("STRING_VOLUME_MUTE", resourceCulture);
            }
        }

        internal static string STRING_VOLUME_SETTING {
            get {
                return ResourceManager.GetString("STRING_VOLUME_SETTING", resourceCulture);
            }
        }

        internal static string STRING_WEBVIEW2_RUNTIME_DOWNLOAD {
            get {
                return ResourceManager.GetString("STRING_WEBVIEW2_RUNTIME_DOWNLOAD", resourceCulture);
            }
        }

        internal static string STRING_WEBVIEW2_RUNTIME_DOWNLOAD_CONFIRM {
            get {
                return ResourceManager.GetString("STRING_WEBVIEW2_RUNTIME_DOWNLOAD_CONFIRM", resourceCulture);
            }
        }

        internal static string STRING_WEBVIEW2_RUNTIME_MESSAGE {
            get {
                return ResourceManager.GetString("STRING_WEBVIEW2_RUNTIME_MESSAGE", resourceCulture);
            }
        }

        internal static string STRING_WIFI {
            get {
                return ResourceManager.GetString("STRING_WIFI", resourceCulture);
            }
        }

        internal static string STRING_WIFI_PWDRESET {
            get {
                return ResourceManager.GetString("STRING_WIFI_PWDRESET", resourceCulture);
            }
        }

        internal static string STRING_WIFI_RESET_PWD {
            get {
                return ResourceManager.GetString("STRING_WIFI_RESET_PWD", resourceCulture);
            }
        }

        internal static string STRING_WIFI_RESET_PWD_EXP {
            get {
                return ResourceManager.GetString("STRING_WIFI_RESET_PWD_EXP", resourceCulture);
            }
        }

        internal static string STRING_ZOOM {
            get {
                return ResourceManager.GetString("STRING_ZOOM", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap thumb {
            get {
                object obj = ResourceManager.GetObject("thumb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
