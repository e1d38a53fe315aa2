/*
 * Defines the user settings model and the reader that loads it. UserSettings keeps its values
 * behind plain properties whose getters supply defaults or clamp bad values and whose setters drop
 * some out-of-range input. It carries [DataContract] but marks no members, so none of its own
 * state is serialized. SettingParameter hides each of those properties with a [DataMember]
 * property of the same name. Values move between the two sets by reflection: its constructor
 * copies from any UserSettings, and FileConfigXml.ReadXml copies deserialized values back into the
 * base properties. SubSettingParameters holds per-source playback defaults, and its two subclasses
 * only preset the name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace MPlayer_FormVer
{
    /// <summary>
    /// The shown reader uses the JSON data contract serializer, which stores enums as numbers.
    /// Reordering or inserting members therefore changes what existing files read back as.
    /// </summary>
    [DataContract(Name = "DCIM_FolderParse", Namespace = "http://tortanix.example")]
    public enum DCIM_FolderParse
    {
        /// <summary>
        /// Value overrides the member's serialized name where names are written, so NMA appears as
        /// _NMA. STILL has no Value and keeps its own name.
        /// </summary>
        [EnumMember(Value = "_NMA")]
        NMA,
        [EnumMember(Value = "_EVT")]
        EVT,
        [EnumMember(Value = "_TIMELAPSE")]
        TIMELAPSE,
        [EnumMember]
        STILL,
    }
    /// <summary>
    /// The same numeric storage under the JSON reader makes the member order part of the file
    /// format.
    /// </summary>
    [DataContract(Name = "CameraPosition", Namespace = "http://tortanix.example")]
    public enum CAM_POS
    {
        [EnumMember]
        DEFAULT,
        [EnumMember]
        REAR,
        [EnumMember]
        LEFT,
    }
    [DataContract(Name = "SettingParameter", Namespace = "http://tortanix.example")]
    public class SettingParameter : UserSettings
    {
        /// <summary>
        /// Each new property hides the UserSettings property of the same name. Code holding a
        /// UserSettings reference sees the base value, so the two are kept in step only by the
        /// constructor below and by ReadXml.
        /// </summary>
        [DataMember]
        public new string Version { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, the member is left out of the file when it is false, 0 or
        /// null, and a missing member reads back as that default.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public new bool FileView { get; set; }

        [DataMember]
        public new DRecFolder[] Dr { get; set; }

        [DataMember]
        public new VRender VRender { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public new int ThumbsCacheSize { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public new int ViewDelaySecMax { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public new bool DebugOut { get; set; }

        /// <summary>
        /// A stored 0 is left out of the file, and the base getter accepts it because 0 lies within
        /// 0 to 30.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public new int FileWriteDetectionDelaySec { get; set; }

        [DataMember]
        public new bool BrakeLockFile { get; set; }

        [DataMember]
        public new bool EventLockFile { get; set; }

        [DataMember]
        public new bool ParkingLockFile { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public new bool Prefetch { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public new int PrefetchPartitionCount { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public new int PrefetchPartitionSizeMB { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public new bool DCFFolderViewOnlyNMA_EVT_TIMELAPSE_STILL { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public new bool DCFFolderViewOnlyDirectory { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public new DCIM_FolderParse[] DCIM_FolderParse { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public new string LocationFileDirectory { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public new bool LocationFileOnlyDCF { get; set; }

        [DataMember]
        public new CAM_POS[] CameraPostion { get; set; }

        /// <summary>
        /// Builds two new entries on each call, named drv-dcf and local-file, with the
        /// SubSettingParameters defaults. Changing them does not affect later calls.
        /// </summary>
        public override List<SubSettingParameters> GetSubSettingParameter()
        {
            List<SubSettingParameters> dcfFilter = new List<SubSettingParameters>();

            // コンストラクタでほしいものだけ宣言します
            dcfFilter.Add(new SubDrvDCF());
            dcfFilter.Add(new SubLocalFile());

            return dcfFilter;
        }

        /// <summary>
        /// Copies every public UserSettings property into the same-named base property by
        /// reflection, so the base getters run their defaults, and from there into the member of
        /// the same name that is serialized. Dr, for example, comes back as the four-entry array
        /// when the source has none. Any property that throws on get or set is skipped and keeps
        /// its value.
        /// </summary>
        public SettingParameter(UserSettings userSettings):base()
        {
            foreach (PropertyInfo p in typeof(UserSettings).GetProperties())
            {
                try
                {
                    // p comes from UserSettings, so these calls run the base setter and getter
                    // even though the name is hidden. For example, a source PrefetchPartitionCount
                    // of 1 is dropped by the base setter and 0 is carried on, and a stored
                    // FileWriteDetectionDelaySec of 45 comes back from the getter as 5.
                    p.SetValue(this, p.GetValue(userSettings, null), null);
                    // Arrays such as Dr are assigned by reference, so this object and the source
                    // share them.
                    typeof(SettingParameter).GetProperty(p.Name).SetValue(this, p.GetValue(this, null), null);
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// Presets the name of one of the two entries returned by
    /// SettingParameter.GetSubSettingParameter.
    /// </summary>
    public class SubDrvDCF : SubSettingParameters
    {
        public SubDrvDCF(): base()
        {
            Name = "drv-dcf";
        }
    }

    public class SubLocalFile : SubSettingParameters
    {
        public SubLocalFile(): base()
        {
            Name = "local-file";
        }
    }

    #region ユーザー設定クラス
    /// <summary>
    /// アプリケーション用のユーザ設定のクラスです。
    /// </summary>
    [DataContract(Name = "UserSettings", Namespace = "http://tortanix.example")]
    public class UserSettings
    {
        string _Version;
        /// <summary>
        /// バージョンを設定・取得します。（アプリ用）
        /// </summary>
        public string Version
        {
            get
            {
                return _Version;
            }
            set
            {
                _Version = value;
            }
        }

        bool _FileView;

        /// <summary>
        /// ファイル再生の場合は連続再生する。
        /// </summary>
        public bool FileView
        {
            get
            {
                return _FileView;
            }
            set
            {
                _FileView = value;
            }
        }

        DRecFolder[] _Dr;

        /// <summary>
        /// DRECの格納ディレクトリ（ドライブ文字）を設定・取得します。
        /// </summary>
        public DRecFolder[] Dr
        {
            get
            {
                // Built on first read and cached; setting null makes the next read rebuild it.
                // Entry 0 is \NORMAL with limit 0.4, entries 1 to 3 are \EVENT with 0.7, and all
                // four have SoundTrack on.
                if (_Dr == null)
                {
                    _Dr = new DRecFolder[4];
                    for (int i = 0; i < 4; i++)
                    {
                        _Dr[i] = new DRecFolder();
                        _Dr[i].Path = (i == 0) ? @"\NORMAL" : @"\EVENT";
                        _Dr[i].SoundTrack = true;
                        _Dr[i].AccelGLimit = (i == 0) ? 0.4D : 0.7D;
                    }
                }
                return _Dr;
            }
            set { _Dr = value; } 
        }

        VRender _VRender;

        /// <summary>
        /// ビデオレンダラーのモードを設定・取得します。
        /// </summary>
        public VRender VRender
        {
            get { return _VRender; }
            set { _VRender = value; }
        }

        /// <summary>
        /// キャッシュサイズを取得・設定。
        /// </summary>
        int _ThumbsCacheSize;

        public int ThumbsCacheSize
        {
            get { return _ThumbsCacheSize; }
            set { _ThumbsCacheSize = value; }
        }

        int _ViewDelaySecMax;

        public int ViewDelaySecMax
        {
            get { return _ViewDelaySecMax; }
            set { _ViewDelaySecMax = value; }
        }

        bool _DebugOut;
        /// <summary>
        /// ファイルにログ出力するかどうか（ファイル出力の場合にのみ有効）
        /// </summary>
        public bool DebugOut
        {
            get { return _DebugOut; }
            set { _DebugOut = value; }
        }

        
        int _FileWriteDetectionDelaySec;
        /// <summary>
        /// ファイル書き込み中の検出で、前回更新から何秒経過していたら、すべて書き込まれているとみなすか(秒）
        /// </summary>
        public int FileWriteDetectionDelaySec
        {
            get{
                // A value outside 0 to 30 is replaced by 5 on read and stored back, so 31 or -1
                // reads as 5, while 0 and 30 stay as they are.
                if (_FileWriteDetectionDelaySec < 0 || 30 < _FileWriteDetectionDelaySec)
                {
                    _FileWriteDetectionDelaySec = 5;
                }
                return _FileWriteDetectionDelaySec;
            }
            set { _FileWriteDetectionDelaySec = value; }
        }

        /// <summary>
        /// 急ブレーキを検出した場合は他のファイルと上書きさせない
        /// </summary>
        bool _BrakeLockFile = false;
        public bool BrakeLockFile {
            get { return _BrakeLockFile; }
            set { _BrakeLockFile = value; }
        }

        bool _EventLockFile = false;
        public bool EventLockFile
        {
            get { return _EventLockFile; }
            set { _EventLockFile = value; }
        }

        bool _ParkingLockFile = false;
        public bool ParkingLockFile
        {
            get { return _ParkingLockFile; }
            set { _ParkingLockFile = value; }
        }
        
        bool _Prefetch;
        // 先読みするかどうか。
        public bool Prefetch
        {
            get{ return _Prefetch;}
            set { _Prefetch = value; }
        }

        /// <summary>
        /// 動画の分割読込み数
        /// </summary>
        int _PrefetchPartitionCount;
        public int PrefetchPartitionCount
        {
            get { return _PrefetchPartitionCount; }
            set
            {
                // Values below 2 are dropped and the previous value is kept. The field starts at
                // 0, so a new object reads 0 until 2 or more is set.
                if (value >= 2)
                {
                    _PrefetchPartitionCount = value;
                }
            }
        }
        /// <summary>
        /// 動画の分割読込み時のサイズはここで指定したサイズを最大とする
        /// </summary>
        int _PrefetchPartitionSizeMB;
        public int PrefetchPartitionSizeMB
        {
            get { return _PrefetchPartitionSizeMB; }
            set
            {
                // Zero or negative input is ignored, leaving the earlier value, which is 0 on a
                // new object.
                if (value > 0)
                {
                    _PrefetchPartitionSizeMB = value;
                }
            }
        }


        /// <summary>
        /// 直接ビューで、NormalまたはEvent内の動画のみ再生
        /// </summary>
        bool _DCFFolderViewOnlyNMA_EVT_TIMELAPSE_STILL;
        public bool DCFFolderViewOnlyNMA_EVT_TIMELAPSE_STILL
        {
            get { return _DCFFolderViewOnlyNMA_EVT_TIMELAPSE_STILL; }
            set { _DCFFolderViewOnlyNMA_EVT_TIMELAPSE_STILL = value; }
        }
        /// <summary>
        /// 詳細な位置情報のファイルが存在する場所
        /// </summary>
        string _LocationFileDirectory;
        public string LocationFileDirectory
        {
            get { return _LocationFileDirectory; }
            set { _LocationFileDirectory = value; }
        }

        bool _LocationFileOnlyDCF;
        public bool LocationFileOnlyDCF
        {
            get { return _LocationFileOnlyDCF; }
            set { _LocationFileOnlyDCF = value; }
        }
        DCIM_FolderParse[] _DCIM_FolderParse;
        /// <summary>
        /// 読み込むDCIMフォルダ配下のサブフォルダ
        /// </summary>
        public DCIM_FolderParse[] DCIM_FolderParse
        {
            get
            {
                // A null field yields all four members in declaration order, cached on first read.
                // An empty array that was set stays empty.
                return _DCIM_FolderParse ?? (_DCIM_FolderParse = new DCIM_FolderParse[]{ MPlayer_FormVer.DCIM_FolderParse.NMA, MPlayer_FormVer.DCIM_FolderParse.EVT, MPlayer_FormVer.DCIM_FolderParse.TIMELAPSE, MPlayer_FormVer.DCIM_FolderParse.STILL });
            }
            set { _DCIM_FolderParse = value; }
        }
        /// <summary>
        /// 直接読みソースの場合、ファイル名にディレクトリ情報を付加する。
        /// </summary>
        bool _DCFFolderViewOnlyDirectory;
        public bool DCFFolderViewOnlyDirectory
        {
            get { return _DCFFolderViewOnlyDirectory; }
            set { _DCFFolderViewOnlyDirectory = value; }
        }
        CAM_POS[] _CameraPostion;
        /// <summary>
        /// カメラフォルダごとのデフォルト向き
        /// </summary>
        public CAM_POS[] CameraPostion
        {
            // No default is supplied, so this reads null until set.
            get { return _CameraPostion; }
            set { _CameraPostion = value; }
        }
        public virtual List<SubSettingParameters> GetSubSettingParameter()
        {
            // The base version returns an empty list; SettingParameter overrides it to return two
            // entries.
            List<SubSettingParameters> vs = new List<SubSettingParameters>();

            return vs;
        }
    }

    /// <summary>
    /// アプリケーション用のユーザ設定のクラスです。
    /// </summary>
    public class SubSettingParameters
    {
        /// <summary>
        /// 緯度経度情報付きログファイルの名称を設定・取得します。
        /// </summary>
       string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// ジャンプ距離
        /// </summary>
        ushort _Distance;
        public ushort Distance
        {
            get { return _Distance; }
            set { _Distance = value; }
        }

        /// <summary>
        /// ジャンプ時間
        /// </summary>
        ushort _Time;
        public ushort Time
        {
            get { return _Time; }
            set { _Time = value; }
        }

        /// <summary>
        /// 再生速度
        /// </summary>
        float _Speed;
        public float Speed
        {
            get { return _Speed; }
            set { _Speed = value; }
        }

        /// <summary>
        /// 再生開始遅延秒
        /// </summary>
        ushort _StartDelaySec;
        public ushort StartDelaySec
        {
            get { return _StartDelaySec; }
            set { _StartDelaySec = value; }
        }

        /// <summary>
        /// Defaults are an empty name, Distance 1, Time 1, Speed 1 and StartDelaySec 5.
        /// </summary>
        public SubSettingParameters(): base()
        {
            Name = "";
            Distance = 1;
            Time = 1;
            Speed = 1;
            StartDelaySec = 5;
        }

        public SubSettingParameters Clone()
        {
            // A shallow copy is enough here: every field is a value type or an immutable string,
            // so the clone shares nothing that can change.
            return (SubSettingParameters)this.MemberwiseClone();
        }
    }

    /// <summary>
    /// DRECの格納ディレクトリ（ドライブ文字）のクラスです。
    /// </summary>
    [DataContract]
    public class DRecFolder
    {
        /// <summary>
        /// DRECの格納ディレクトリ（ドライブ文字）を設定・取得します。
        /// </summary>
        [DataMember]
        public string Path { get; set; }
        /// <summary>
        /// サウンドトラックがあるかを設定・取得します。
        /// </summary>
        [DataMember]
        public bool SoundTrack { get; set; }
        /// <summary>
        /// Ｇ情報のしきい値を設定・取得します。
        /// </summary>
        [DataMember]
        public double AccelGLimit { get; set; }

        public DRecFolder()
        {
            // The Dr getter overwrites path, sound and limit on the entries it builds.
            Path = string.Empty; SoundTrack = false;
            AccelGLimit = 0f;
        }
    }

    /// <summary>
    /// ビデオレンダラーに関する列挙型です。
    /// </summary>
    [DataContract]
    public enum VRender
    {
        /// <summary>
        /// VMR7
        /// </summary>
        [EnumMember]
        VMR7,
        /// <summary>
        /// VMR9
        /// </summary>
        [EnumMember]
        VMR9,
        /// <summary>
        /// EVR
        /// </summary>
        [EnumMember]
        EVR
    }
    #endregion
    #region ユーザー設定XMLファイルクラス

    /// <summary>
    /// XMLファイルを読み、アプリケーション用の
    /// ユーザ設定クラスを返します。
    /// </summary>
    public class FileConfigXml
    {
        /// <summary>
        /// XMLファイルを読み、
        /// ユーザ設定クラスを返します。
        /// </summary>
        /// <returns></returns>
        public UserSettings ReadXml()
        {
            SettingParameter rtnXml = null;
            try
            {
                // The file name ends in .xml, but its content is parsed by the JSON data contract
                // serializer. MainForm.Instance must already be set when this runs.
                string xmlPath = Path.Combine(MainForm.Instance.AppFilesPath, "file_config.xml");
                using (FileStream fs = new FileStream(xmlPath, FileMode.Open, FileAccess.Read))
                {
                     // Data contract deserialization runs no constructors or field initializers.
                     // The UserSettings fields therefore start at 0, false or null, and only the
                     // getters' lazy defaults apply.
                     var xmldes = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(SettingParameter));
					rtnXml = (SettingParameter)xmldes.ReadObject(fs);
                }
                // The values read sit in SettingParameter's own members; the base properties that
                // callers read through the returned UserSettings get them too.
                foreach (PropertyInfo p in typeof(UserSettings).GetProperties())
                {
                    // Members absent from the file arrive as null or 0. A missing Dr sets the base
                    // field to null, and the base getter later builds the four default entries. A
                    // PrefetchPartitionCount of 1 in the file stays 1 in the hidden member but is
                    // dropped by the base setter, which keeps 0. A throw here fails the whole
                    // read.
                    p.SetValue(rtnXml, typeof(SettingParameter).GetProperty(p.Name).GetValue(rtnXml, null), null);
                }
                return rtnXml;
            }
            catch(Exception ex)
            {
                Debug.Write(ex.Message);
                return null;
			}
		}
	}
	#endregion
}
