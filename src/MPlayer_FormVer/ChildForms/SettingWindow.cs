/*
 * Shows a tabbed dialog for editing a recorder's settings and stores them as a fixed-size binary
 * file. The nested SettingParam class maps each setting to a byte offset and length. It packs its
 * properties into a 2304-byte buffer with a header, model, version, creation time and XOR
 * checksum, and reverses this on load, rejecting files whose header, model, version or checksum do
 * not match. The form copies a loaded SettingParam into radios, check boxes, numeric boxes and
 * sliders, and keeps each slider and numeric box in step through a pair of suspend flags. On OK it
 * reads the controls back into the same SettingParam and writes it out; opening tries settings.old
 * before settings.bin in a SYSTEM folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using MPlayer_FormVer.Properties;

namespace MPlayer_FormVer.ChildForms
{
	public class SettingWindow : Form
	{
		/// <summary>
		/// Used as the minimum for the horizontal-correction numeric box and slider when
		/// SetInitParam configures them.
		/// </summary>
		readonly double horizonMin;  // 0.0Gを下限とする

		  ////////////////////////////////////////
		 // Population: 設定関連のクラス・列挙型
		////////////////////////////////////////
		[DataContract]
		class SettingParam
		{
			/// <summary>
			/// Written to the VERSION byte on save and compared with it on load; a file whose byte
			/// differs is rejected.
			/// </summary>
			readonly byte versionID;

			/// <summary>
			/// Four ASCII bytes written at offset 0; LoadSetting rejects a file whose first four
			/// bytes decode to anything else.
			/// </summary>
			readonly string headerID = "SETD";

			/// <summary>
			/// Size of the buffer SaveSetting builds and writes; every offset plus length in
			/// paramDatas must fit inside it, and the last block ends at 256 + 2048 = 2304.
			/// </summary>
			readonly int fileSize		= 2304;
			/// <summary>
			/// The checksum covers bytes 16 through 255 inclusive. That takes in the settings block
			/// and RECORDER_VERSION at 128, but not the checksum byte at 15, the header before it,
			/// or the diagnostic block starting at 256.
			/// </summary>
			readonly int checkSumStart	= 16;
			readonly int checkSumEnd		= 255;
			/// <summary>
			/// Written with BitConverter in host byte order and read back the same way, so save and
			/// load agree on the same machine.
			/// </summary>
			readonly UInt16 modelID		= 10;

			public SettingParam() {}

			/// <summary>
			/// Offset and byte count of one field inside the file buffer; both SaveSetting and
			/// LoadSetting look fields up here and copy exactly Length bytes.
			/// </summary>
			class PARAM
			{
				public PARAM( int addr_, int length_ )
				{
					Addr = addr_; Length = length_;
				}

				public int Addr { get; set; }

				public int Length { get; set; }
			}

			/// <summary>
			/// File layout keyed by field, with offsets as absolute positions in the 2304-byte
			/// buffer. RECORDER_SERIAL (264, 8 bytes) lies inside RECORDER_DIAGNOCTIC (256, 2048
			/// bytes), so on save the serial bytes come from Diagnostic and on load they are read
			/// out of the same region. Only IDs listed here can be passed to ReflectToData or
			/// GetParamBytes; any other ID makes the lookup throw, which the surrounding catch
			/// turns into -1.
			/// </summary>
			readonly Dictionary<PARAM_ID, PARAM> paramDatas =
				new Dictionary<PARAM_ID, PARAM>
				{
					{ PARAM_ID.HEADER,					new PARAM(   0,  4 ) },
					{ PARAM_ID.MODEL,					new PARAM(   4,  2 ) },
					{ PARAM_ID.VERSION,					new PARAM(   6,  1 ) },

					{ PARAM_ID.CREATION_DATE,			new PARAM(   7,  6 ) },
					{ PARAM_ID.NO_VERIFY_CHECKSUM,		new PARAM(  14,  1 ) },
					{ PARAM_ID.CHECKSUM,				new PARAM(  15,  1 ) },

					{ PARAM_ID.SENSIBILITY_MODE,		new PARAM(  16,  1 ) },
					{ PARAM_ID.SENSIBILITY_ADJUST,		new PARAM(  17,  2 ) },
					{ PARAM_ID.HORIZONTAL_ADJUST,		new PARAM(  19,  2 ) },
					{ PARAM_ID.DIRECTION_ADJUST,		new PARAM(  21,  2 ) },

					{ PARAM_ID.PARKEVENT,				new PARAM(  23,  1 ) },
					{ PARAM_ID.PARKREC_LENGTH,			new PARAM(  24,  1 ) },
					{ PARAM_ID.PARKEVENT_SENSIBILITY_MODE,new PARAM( 25, 1 ) },
					{ PARAM_ID.PARKEVENT_SENSIBILITY,	new PARAM(  26,  2 ) },
					{ PARAM_ID.PARKEVENT_START,			new PARAM(  28,  1 ) },
					{ PARAM_ID.PARKEVENT_END,			new PARAM(  29,  1 ) },
					{ PARAM_ID.PARKMODE_NOTIFY,			new PARAM(  30,  1 ) },
					{ PARAM_ID.USE_REAR_CAMERA,			new PARAM(  31,  1 ) },
					{ PARAM_ID.PARKEVENT_NOTIFY,		new PARAM(  32,  1 ) },

					{ PARAM_ID.VIDEO_QUALITY,			new PARAM(  33,  1 ) },
					{ PARAM_ID.AUDIO_RECORD,			new PARAM(  34,  1 ) },
					{ PARAM_ID.BUZZER_VOLUME,			new PARAM(  35,  1 ) },
					{ PARAM_ID.GUIDANCE_VOLUME,			new PARAM(  36,  1 ) },
					{ PARAM_ID.WIFI_PWD_RESET,			new PARAM(  43,  1 ) },

					{ PARAM_ID.RECORDER_VERSION,		new PARAM( 128,  4 ) },
					{ PARAM_ID.RECORDER_DIAGNOCTIC,		new PARAM( 256,2048) },
					{ PARAM_ID.RECORDER_SERIAL,			new PARAM( 264,  8 ) },
				};

			/// <summary>
			/// Keys for paramDatas only; their numeric values are never written, so their order
			/// does not affect the file layout.
			/// </summary>
			enum PARAM_ID : int
			{
				HEADER,
				MODEL,
				VERSION,
				CREATION_DATE,
				HEADER_RESERVE,
				NO_VERIFY_CHECKSUM,
				CHECKSUM,
				SENSIBILITY_MODE,
				SENSIBILITY_ADJUST,
				HORIZONTAL_ADJUST,
				DIRECTION_ADJUST,
				PARKMODE_NOTIFY,
				PARKREC_LENGTH,
				PARKEVENT_NOTIFY,
				PARKEVENT,
				PARKEVENT_SENSIBILITY_MODE,
				PARKEVENT_SENSIBILITY,
				PARKEVENT_START,
				PARKEVENT_END,
				USE_REAR_CAMERA,
				VIDEO_QUALITY,
				AUDIO_RECORD,
				BUZZER_VOLUME,
				GUIDANCE_VOLUME,
				WIFI_PWD_RESET,
				RECORDER_VERSION,
				RECORDER_SERIAL,
				RECORDER_DIAGNOCTIC,
				DATA_RESERVE,
				PARAMEND,
			}

			/// <summary>
			/// Plain values exchanged with the form. Mode and choice values hold radio-list
			/// indexes, and SaveSetting casts most of them to one byte, so only 0 to 255
			/// round-trip.
			/// </summary>
			[DataMember]
			public int   SensibilityMode	{ get; set; }
			[DataMember]
			public double Sensibility		{ get; set; }
			[DataMember]
			public double  HorizontalSense	{ get; set; }
			[DataMember]
			public int   Direction			{ get; set; }
			[DataMember]
			public bool  EventParkRec		{ get; set; }
			[DataMember]
			public int   AlwaysRecTime		{ get; set; }
			[DataMember]
			public int   ParkingSenseMode	{ get; set; }
			[DataMember]
			public double ParkingSense		{ get; set; }
			[DataMember]
			public int   EventStartTime		{ get; set; }
			[DataMember]
			public int   EventEndTime		{ get; set; }
			[DataMember]
			public bool  NotifyParkRec		{ get; set; }
			[DataMember]
			public bool  UseRearCamera		{ get; set; }
			[DataMember]
			public bool  NotifyEvent		{ get; set; }
			[DataMember]
			public int   VideoMode			{ get; set; }
			[DataMember]
			public int   RecordAudio		{ get; set; }
			[DataMember]
			public int   BuzzerOperation	{ get; set; }
			[DataMember]
			public bool  WiFiPwdReset		{ get; set; }
			[DataMember]
			public int   Guidence			{ get; set; }
			[DataMember]
			public string DrvVersion		{ get; set; }
			[DataMember]
			public string DrvSerial			{ get; set; }
			[DataMember]
			public byte[] Diagnostic		{ get; set; }

			/// <summary>
			/// Builds the whole buffer in memory and writes it in one call, returning 0 on success
			/// and -1 if anything throws. Fields can be placed in any order, but the checksum must
			/// come after every byte from 16 to 255 is in place. Bytes no field covers, and
			/// NO_VERIFY_CHECKSUM, stay zero, so a saved file always asks LoadSetting to verify its
			/// checksum.
			/// </summary>
			public int SaveSetting( string filePath_ )
			{
				try	// 例外が発生したとき可能性があるもの列挙できない。
					// その可能性ある例外すべてにtry-catchするのは無駄に
					// コード複雑になるため、最上位で一括してcatchする。
				{
					// The file is created with an ACL granting Everyone full control.
					// NTAccount("Everyone") resolves by name, so it relies on the OS account name.
					var rule = new FileSystemAccessRule(
						new NTAccount("Everyone"),
						FileSystemRights.FullControl,
						AccessControlType.Allow);
					var security = new FileSecurity();
					security.AddAccessRule(rule);

					// The file is opened and truncated before the buffer is built, so if building
					// throws, the file is left empty.
					using( var fos = new FileStream(
						filePath_, FileMode.Create, FileSystemRights.Write, FileShare.None,
						bufferSize:16318, options:FileOptions.None, fileSecurity:security ))
					{
						using( var bw = new BinaryWriter( fos ) )
						{
							// Packs a value with two decimal places into 16 bits: the upper 12
							// bits hold the value in hundredths and the low 4 bits hold 2, the
							// negative power of ten BytesToDouble applies. Example: 0.6 → 6000 →
							// 60 → 960 (0x3C0) → 0x3C2, written as bytes 0x03, 0xC2.
							Func<double, byte[]> DoubleToBytes = ( d ) =>
							{
								var i0 = Math.Round(d*10000.0);
								// Integer division drops any third decimal, so 0.456 gives 4560,
								// then 45, and is stored as 0.45. Values must stay below 40.96 for
								// the hundredths to fit in 12 bits.
								var i1 = ((int)i0/100) * 16;
								
								var reg12 = 2;

								var sendValue = (UInt16)(i1 | reg12);

								var cnvedBytes = BitConverter.GetBytes(sendValue);

								// 設計部配分のエンディアンに変換
								return cnvedBytes.Reverse().ToArray();
							};

							// Zero-filled buffer; every byte ReflectToData does not touch, such as
							// offset 13 and 37 to 42, is saved as zero.
							var dataBytes = new byte[fileSize];

							// 最終的にファイルに書き込むバイナリーデータを作成
							Action<byte[], PARAM_ID> ReflectToData = ( bs, id ) =>
							{
								// Copies exactly Length bytes from the start of bs, so bs must be
								// at least that long; a shorter array throws and the save returns
								// -1.
								var addr   = paramDatas[id].Addr;
								var length = paramDatas[id].Length;

								Array.Copy( bs, 0, dataBytes, addr, length );
							};

							ReflectToData( Encoding.ASCII.GetBytes(headerID),	PARAM_ID.HEADER );
							// Two bytes in BitConverter's host order, unlike the adjust values,
							// which are reversed.
							ReflectToData( BitConverter.GetBytes(modelID), 		PARAM_ID.MODEL ); 
							ReflectToData( new [] { versionID },				PARAM_ID.VERSION );
							{
								var time = DateTime.Now;
								// Six bytes from the local clock: year minus 2000, month, day,
								// hour, minute and second; the year byte only fits years 2000 to
								// 2255.
								ReflectToData( new byte[] { (byte)(time.Year-2000), (byte)time.Month, (byte)time.Day, (byte)time.Hour, (byte)time.Minute, (byte)time.Second },
									PARAM_ID.CREATION_DATE );
							}

							ReflectToData( new [] {(byte)SensibilityMode},		PARAM_ID.SENSIBILITY_MODE );
							// The adjust value is kept only in mode 2, the third sensibility
							// radio; other modes store two zero bytes.
							var sensibilityBytes =
								SensibilityMode==2
								? DoubleToBytes(Sensibility)
								: new byte[2] ;	// all is zero.
							ReflectToData( sensibilityBytes,					PARAM_ID.SENSIBILITY_ADJUST );
							ReflectToData( DoubleToBytes(HorizontalSense),		PARAM_ID.HORIZONTAL_ADJUST );
							// -999 marks automatic learning and is stored as {1, 0}. Otherwise the
							// first byte is 0 and the second is the angle in two's complement: -10
							// becomes 246 and 45 stays 45.
							var directionBytes =
								( Direction == -999 )	// 自動学習モード
								? new byte[] { 1, 0 }
								: new byte[2]{ 0, Direction<0 ? (byte)(256+Direction) : (byte)Direction};
							ReflectToData( directionBytes,						PARAM_ID.DIRECTION_ADJUST );

							ReflectToData( new [] { EventParkRec ? (byte)1 : (byte)0 },	PARAM_ID.PARKEVENT );
							ReflectToData( new [] { (byte)AlwaysRecTime },		PARAM_ID.PARKREC_LENGTH );
							ReflectToData( new [] { (byte)ParkingSenseMode },	PARAM_ID.PARKEVENT_SENSIBILITY_MODE );

							var parkingSenseBytes =
								ParkingSenseMode==2
								? DoubleToBytes(ParkingSense)
								: new byte[2] ;	// all is zero.
							ReflectToData( parkingSenseBytes,					PARAM_ID.PARKEVENT_SENSIBILITY ); 
							ReflectToData( new [] { (byte)EventStartTime },		PARAM_ID.PARKEVENT_START );
							ReflectToData( new [] { (byte)EventEndTime },		PARAM_ID.PARKEVENT_END );
							ReflectToData( new [] { NotifyParkRec ? (byte)1 : (byte)0 },PARAM_ID.PARKMODE_NOTIFY );
							ReflectToData( new [] { NotifyEvent ? (byte)1 : (byte)0 }, PARAM_ID.PARKEVENT_NOTIFY );

							ReflectToData( new [] { (byte)VideoMode },			PARAM_ID.VIDEO_QUALITY );
							ReflectToData( new [] { UseRearCamera ? (byte)1 : (byte)0 }, PARAM_ID.USE_REAR_CAMERA );

							ReflectToData( new [] { (byte)RecordAudio },		PARAM_ID.AUDIO_RECORD );
							ReflectToData( new [] { (byte)BuzzerOperation },	PARAM_ID.BUZZER_VOLUME );
							ReflectToData( new [] { (byte)Guidence },			PARAM_ID.GUIDANCE_VOLUME );

							// Stored as 255 when set and 0 otherwise; LoadSetting reads it as true
							// only for 255, unlike the other flags, which use 1.
							ReflectToData( new [] { WiFiPwdReset ? (byte)255 : (byte)0 },		PARAM_ID.WIFI_PWD_RESET );

							// Four zero bytes filled from the start with the ASCII version; a
							// shorter string leaves trailing zeros, which LoadSetting strips, and
							// a string longer than four bytes makes the copy throw so the save
							// returns -1.
							var refVersion = Enumerable.Repeat( (byte)0, paramDatas[PARAM_ID.RECORDER_VERSION].Length ).ToArray();
							if( !string.IsNullOrEmpty( DrvVersion ) )
							{
								var versionBytes  = Encoding.ASCII.GetBytes( DrvVersion );	// ref ver. //
								Array.Copy( versionBytes, refVersion, versionBytes.Length );
							}
							ReflectToData( refVersion, PARAM_ID.RECORDER_VERSION );

							// Diagnostic is copied into a 2048-byte block; null leaves it all zero
							// and a longer array throws. This block also carries the serial at
							// offset 264.
							var refDiagbytes = new byte[paramDatas[PARAM_ID.RECORDER_DIAGNOCTIC].Length];
							if( Diagnostic != null )
							{
								Array.Copy( Diagnostic, 0, refDiagbytes, 0, Diagnostic.Length );
							}
							ReflectToData( refDiagbytes, PARAM_ID.RECORDER_DIAGNOCTIC );

							// XOR of bytes 16 to 255, taken after every field in that range is
							// written. The result goes to byte 15, outside the range, so storing
							// it does not change the sum.
							var checkSum = 0;
							for( int i = checkSumStart; i <= checkSumEnd; i++ )
							{
								checkSum ^= dataBytes[i];
							}

							ReflectToData( new [] { (byte)checkSum } , PARAM_ID.CHECKSUM );
							
							bw.Write(dataBytes);
						}
					}
				}
				catch{ return -1; }

				return 0;
			}

			/// <summary>
			/// Reads the file into memory, then checks header, model and version in that order, and
			/// the checksum unless byte 14 is nonzero. Only after all checks pass does it overwrite
			/// the properties, so a mismatch returns -1 with none of them changed. A file shorter
			/// than a field's end makes the copy throw, which also yields -1.
			/// </summary>
			public int LoadSetting( string filePath_ )
			{
				try
				{
					using( var fis = File.OpenRead( filePath_ ) )
					{
						using( var ms = new MemoryStream() )
						{
							var dataBytes = new byte[fis.Length];
							fis.Read(dataBytes, 0, dataBytes.Length);

							// Returns a fresh copy of the field's bytes, so callers can reverse or
							// index it without touching dataBytes.
							Func<PARAM_ID, byte[]> GetParamBytes = ( id ) =>
							{
								var addr   = paramDatas[id].Addr;
								var length = paramDatas[id].Length;
								var retBytes = new byte[length];
								Array.Copy( dataBytes, addr, retBytes, 0, length );
								return retBytes;
							};

							// HEADERチェック
							var headerStr = Encoding.ASCII.GetString(GetParamBytes(PARAM_ID.HEADER));
							if( headerStr != headerID ) { return -1; }

							// 機種チェック
							var readModelID = BitConverter.ToUInt16(GetParamBytes(PARAM_ID.MODEL),0);
							if( readModelID != modelID ) { return -1; }

							// バージョンチェック
							var version = GetParamBytes(PARAM_ID.VERSION)[0];;
							if( version != versionID ) { return -1; }

							// チェックサムチェック
							if( GetParamBytes(PARAM_ID.NO_VERIFY_CHECKSUM)[0] == 0 )
							{
								// Recomputes the same XOR range as SaveSetting and compares it
								// with the stored byte at 15.
								var val   = GetParamBytes(PARAM_ID.CHECKSUM)[0];

								var checkSum = 0;
								for( int i = checkSumStart; i <= checkSumEnd; i++ )
								{
									checkSum ^= dataBytes[i];
								}
								
								if( checkSum != val ) { return -1; }
							}

							// double値を返す
							Func<byte[], double> BytesToDouble = ( bs ) =>
							{
								// Inverse of DoubleToBytes: the reversed pair is read as a UInt16,
								// the upper 12 bits give the digits and the low 4 bits the
								// negative power of ten. Example: bytes 0x03, 0xC2 → 0x3C2 = 962 →
								// 60 with exponent -2 → 0.6.
								var conv1 = BitConverter.ToUInt16(bs.Reverse().ToArray(), 0);
								int integer = conv1 / 0x10;
								int exp   = -1*((int)conv1%0x10);
								return (double)integer * Math.Pow(10,exp);
							};

							// Mode bytes are kept as raw numbers; LoadConfig uses them as
							// radio-list indexes, so a value outside a list makes that step throw
							// there.
							SensibilityMode = GetParamBytes(PARAM_ID.SENSIBILITY_MODE)[0];
							Sensibility =
								SensibilityMode==2
								? BytesToDouble(GetParamBytes(PARAM_ID.SENSIBILITY_ADJUST))
								: 0;
							HorizontalSense  = BytesToDouble(GetParamBytes(PARAM_ID.HORIZONTAL_ADJUST));

							// Any nonzero first byte means automatic learning; otherwise a second
							// byte above 127 is a negative angle, so 246 becomes -10.
							byte  high = GetParamBytes(PARAM_ID.DIRECTION_ADJUST)[0];
							int   low  = GetParamBytes(PARAM_ID.DIRECTION_ADJUST)[1];
							if( high==0 )
							{ Direction = low > 127 ? (low-256) : low;	}
							else			// 自動学習モード
							{ Direction = -999; }

							EventParkRec  = GetParamBytes(PARAM_ID.PARKEVENT)[0] == 1;
							AlwaysRecTime = GetParamBytes(PARAM_ID.PARKREC_LENGTH)[0];
							ParkingSenseMode   = GetParamBytes(PARAM_ID.PARKEVENT_SENSIBILITY_MODE)[0];
							ParkingSense  = 
								ParkingSenseMode==2
								? BytesToDouble(GetParamBytes(PARAM_ID.PARKEVENT_SENSIBILITY))
								: 0;
							EventStartTime = GetParamBytes(PARAM_ID.PARKEVENT_START)[0];
							EventEndTime   = GetParamBytes(PARAM_ID.PARKEVENT_END)[0];
							NotifyParkRec  = GetParamBytes(PARAM_ID.PARKMODE_NOTIFY)[0] == 1;
							NotifyEvent    = GetParamBytes(PARAM_ID.PARKEVENT_NOTIFY)[0] == 1;

							VideoMode      = GetParamBytes(PARAM_ID.VIDEO_QUALITY)[0];
							UseRearCamera  = GetParamBytes(PARAM_ID.USE_REAR_CAMERA)[0] == 1;
							RecordAudio    = GetParamBytes(PARAM_ID.AUDIO_RECORD)[0];

							BuzzerOperation = GetParamBytes(PARAM_ID.BUZZER_VOLUME)[0];
							Guidence        = GetParamBytes(PARAM_ID.GUIDANCE_VOLUME)[0];
							WiFiPwdReset    = GetParamBytes(PARAM_ID.WIFI_PWD_RESET)[0] == 255;

							// The full 2048-byte block is kept so SaveSetting can write it back
							// unchanged.
							Diagnostic = GetParamBytes(PARAM_ID.RECORDER_DIAGNOCTIC);
	
							// Zero padding is removed, so a version shorter than four bytes reads
							// back without trailing nulls, and an all-zero field becomes empty,
							// which the form shows as unknown.
							DrvVersion = Encoding.ASCII.GetString(GetParamBytes(PARAM_ID.RECORDER_VERSION)).Replace("\0",string.Empty);
							// Eight bytes at offset 264, inside the diagnostic block.
							DrvSerial  = Encoding.ASCII.GetString(GetParamBytes(PARAM_ID.RECORDER_SERIAL)).Replace("\0",string.Empty);

						}
					}
				}
				catch{ return -1;}

				return 0;
			}
		}


		  ///////////////////////////////////////////
		 //           Type: LBC 設定用固有
		///////////////////////////////////////////
		List<RadioButton> radiosSense;
		List<RadioButton> radiosParkSense;
		List<RadioButton> radiosEventPark;
		List<RadioButton> radiosAlwaysRecTime;
		List<RadioButton> radiosEventStartTime;
		List<RadioButton> radiosEventEndTime;
		List<RadioButton> radiosRearCam;
		List<RadioButton> radiosVideoMode;
		List<RadioButton> radiosRecordAudio;

		/// <summary>
		/// Replaced on every LoadConfig call, even a failed one. SaveConfig writes the controls
		/// into this same instance, so values the form never edits, such as Diagnostic, are carried
		/// from the last load attempt into the saved file.
		/// </summary>
		SettingWindow.SettingParam sp;
		string fileLocation;
		string filePath;
		/// <summary>
		/// settings.old is tried first when the dialog opens and is deleted after a successful
		/// save, so the next open reads settings.bin.
		/// </summary>
		string filePath_old;

		/// <summary>
		/// Version and serial from the last successful load; shown in the bottom label and written
		/// back on save.
		/// </summary>
		string drvVersion;
		string drvSerial;

		/// <summary>
		/// Shared by every slider and numeric pair. When one control changes, the flag for the
		/// other kind is set before updating it, so the partner's ValueChanged sees the flag,
		/// clears it and returns instead of echoing the change back.
		/// </summary>
		bool numericSuspended;
		bool trackbarSuspended;

		System.ComponentModel.IContainer components;

		/// <summary>
		/// Sensibility range of 0.3 to 3.5 G in 0.01 steps, applied to both the numeric box and the
		/// slider by SetInitParam.
		/// </summary>
		readonly double senseMax  = 3.5;
		readonly double senseMin  = 0.3;
		readonly double senseTick = 0.01;

		/// <summary>
		/// senseNormal is the default user value and appears in the Normal tooltip; senseHigh
		/// appears only in the High tooltip.
		/// </summary>
		readonly double senseNormal =  0.6;
		readonly double senseHigh   =  0.45;
		/// <summary>
		/// Upper bound, default and step for horizontal correction; the lower bound is horizonMin.
		/// </summary>
		readonly double horizonMax = 0.5;
		readonly double horizonNormal = 0.1;
		readonly double horizonTick = 0.01;
		/// <summary>
		/// Whole-degree limits; only the numeric box takes them through SetInitParam, while the
		/// slider keeps its designer range of -45 to 45.
		/// </summary>
		readonly int   directionMax = 45;
		readonly int   directionMin = -45;
		readonly int directionTick = 1;
		/// <summary>
		/// Parking sensibility range, defaulting to parkNormal; parkHigh appears only in a tooltip.
		/// </summary>
		readonly double parkMax = 3.5;
		readonly double parkMin = 0.3;
		readonly double parkTick = 0.01;

		readonly double parkNormal = 0.9;
		readonly double parkHigh = 0.5;

		  ////////////////////////////////////////
		 // Population: 初期化、デフォルト値
		////////////////////////////////////////
		public SettingWindow( string settingDirectory_ )
		{
			// Order matters: controls are built, the scaled font is pushed to every child, texts
			// and tooltips are set, ranges are configured and defaults applied, and only then is a
			// file loaded over them. Anything a failed load does not reach keeps its default.
			InitializeComponent();

			// Scales the form font by the main form's multiplier; ChFont then overwrites every
			// descendant's designer font with it.
			Font = new Font("Meiryo UI", Font.Size * MainForm.Instance.FontMulti);
			ChFont(this);

			// List order defines stored values: SaveConfig writes the index of the checked radio
			// and LoadConfig checks the radio at the stored index. For example, VideoMode 0 is
			// High and 1 is Standard, and RecordAudio 0 is Off, so reordering a list changes what
			// a file means.
			radiosSense = new List<RadioButton>
				{ radioSenseNormal, radioSenseHigh, radioSenseUser };
			radiosAlwaysRecTime = new List<RadioButton>
				{ radio0min, radio30min, radio1hour };
			radiosEventPark = new List<RadioButton>
				{ radioEventParkOff, radioEventParkOn };

			radiosParkSense = new List<RadioButton>
				{ radioParkSenseNormal, radioParkSenseHigh, radioParkSenseUser };
			radiosEventStartTime = new List<RadioButton>
				{ radioStart30sec, radioStart1min, radioStart2min };
			radiosEventEndTime = new List<RadioButton>
				{ radioEnd30sec, radioEnd1min, radioEnd2min };

			radiosRearCam = new List<RadioButton>
				{ radioRearCamOff, radioRearCamOn };

			radiosVideoMode = new List<RadioButton>
				{ radioVideoHigh, radioVideoStd };

			radiosRecordAudio = new List<RadioButton>
				{ radioAudioOff, radioAudioOn };

			Text = Resources.STRING_RECORDER_SETTING;
			tabPageSensor.Text    = Resources.STRING_SENSOR_SENSIBILITY;
			tabPageParkingRec.Text= Resources.STRING_PARKREC;
			tabPageVideo.Text     = Resources.STRING_VIDEO_AUDIO;
			tabPageWiFi.Text      = Resources.STRING_WIFI;

			labelSenseTitle.Text  = Resources.STRING_SENSIBILITY_SETTING;
			radioSenseNormal.Text = Resources.STRING_SENSIBILITY_NORMAL;
			radioSenseHigh.Text   = Resources.STRING_SENSIBILITY_HIGH;
			radioSenseUser.Text   = Resources.STRING_SENSIBILITY_USER;
			labelHorizonTitle.Text= Resources.STRING_HORIZONTAL_CORRECTION;
			labelDirectionTitle.Text = Resources.STRING_MOVING_DIR_CORRECTION;
			checkBoxDirection.Text = Resources.STRING_AUTO_LEARNING;
			labelDegree.Text      = Resources.STRING_DEGREE;

			labelParkRecAlways.LabelText = Resources.STRING_ALWAYS_REC_SETTING;
			labelParkRecAlways.SetToolTip( Resources.STRING_PARKREC_ALWAYS_EXP );
			checkBoxNotifyParkRec.Text = Resources.STRING_NOTIFY_PARKREC;
			labelAlwaysRecordTime.Text= Resources.STRING_ALWAYS_REC_TIME;
			radio0min.Text        = Resources.STRING_ALWAYS_REC_TIME_0MIN;
			radio30min.Text       = Resources.STRING_ALWAYS_REC_TIME_30MIN;
			radio1hour.Text       = Resources.STRING_ALWAYS_REC_TIME_1HOUR;

			labelParkRecEvent.LabelText = Resources.STRING_PARKREC_SETTING;
			labelParkRecEvent.SetToolTip( Resources.STRING_PARKREC_EVENT_EXP );
			checkBoxNotifyEventRec.Text = Resources.STRING_NOTIFY_EVENT;
			labelEventPark.Text   = Resources.STRING_PARKREC_EVENT;
			radioEventParkOff.Text= Resources.STRING_PARKREC_EVENT_OFF;
			radioEventParkOn.Text = Resources.STRING_PARKREC_EVENT_ON;

			labelEventSensibility.Text = Resources.STRING_PARKREC_SENSIBILITY;
			radioParkSenseNormal.Text = Resources.STRING_SENSIBILITY_NORMAL;
			radioParkSenseHigh.Text   = Resources.STRING_SENSIBILITY_HIGH;
			radioParkSenseUser.Text   = Resources.STRING_SENSIBILITY_USER;
			labelStartTiming.Text = Resources.STRING_PARKREC_START;
			labelEndTiming.Text   = Resources.STRING_PARKREC_END;
			radioStart30sec.Text  = Resources.STRING_PARKREC_AFTER_30SEC;
			radioStart1min.Text   = Resources.STRING_PARKREC_AFTER_1MIN;
			radioStart2min.Text   = Resources.STRING_PARKREC_AFTER_3MIN;
			radioEnd30sec.Text    = Resources.STRING_PARKREC_BEFORE_30SEC;
			radioEnd1min.Text     = Resources.STRING_PARKREC_BEFORE_1MIN;
			radioEnd2min.Text     = Resources.STRING_PARKREC_BEFORE_3MIN;
			labelRearCam.Text     = Resources.STRING_USE_REAR_CAMERA;
			radioRearCamOff.Text  = Resources.STRING_USE_REAR_CAMERA_OFF;
			radioRearCamOn.Text   = Resources.STRING_USE_REAR_CAMERA_ON;
			labelOneCameraCaution.Text= Resources.STRING_USE_REAR_CAMERA_1CAMERA_CAUTION;

			labelVideoQualityReset.Text= string.Format(
				Resources.STRING_VIDEOQUALITY_RESET,
				Resources.STRING_USE_REAR_CAMERA_ON,
				Resources.STRING_VIDEOQUALITY,
				Resources.STRING_VIDEOQUALITY_NORMAL );

			labelVideoQuality.Text= Resources.STRING_VIDEOQUALITY;
			radioVideoHigh.Text   = Resources.STRING_VIDEOQUALITY_HIGH;
			radioVideoStd.Text    = Resources.STRING_VIDEOQUALITY_NORMAL;
			labelAudioRecord.Text = Resources.STRING_RECORD_AUDIO;
			radioAudioOn.Text     = Resources.STRING_RECORD_AUDIO_ON;
			radioAudioOff.Text    = Resources.STRING_RECORD_AUDIO_OFF;
			labelVolume.Text      = Resources.STRING_VOLUME_SETTING;
			labelOpeBuzzer.Text   = Resources.STRING_OPERATION_BUZZER;
			labelGuidance.Text    = Resources.STRING_GUIDANCE;

			labelWiFiPwdReset.Text = Resources.STRING_WIFI_PWDRESET;
			labelWiFiPwdReset_Info.Text = Resources.STRING_WIFI_RESET_PWD_EXP;
			checkBoxWiFiPwdReset.Text = Resources.STRING_WIFI_RESET_PWD;
			labelOnlyForWiFi.Text = Resources.STRING_AVAILABLE_ONLY_FOR_WIFI;

			labelLow1.Text = labelLow2.Text = labelLow3.Text = Resources.STRING_LOW;
			labelHigh1.Text = labelHigh2.Text = labelHigh3.Text = Resources.STRING_HIGH;
			buttonOK.Text = Resources.STRING_OK;
			buttonCancel.Text = Resources.STRING_CANCEL;
			buttonDefault.Text = Resources.STRING_RESET_SETTING;
			// Creates one ToolTip per control that stays up for 10 seconds and shows even while
			// the form is inactive.
			Action<Control, string> SetupTooltip =
				(c, str) =>
				{
				// ToolTip表示時間
					var tp = new ToolTip
					{
						AutoPopDelay = 10000,
						ShowAlways = true
					};
					tp.SetToolTip( c, str );
				};
			SetupTooltip( picBoxHelpSensibility, Resources.STRING_SENSIBILITY_EXP );
			// The Normal and High tooltips embed the G values from senseNormal and senseHigh, so
			// changing those constants updates the text.
			SetupTooltip( radioSenseNormal, string.Format( Resources.STRING_SENSE_NORMAL_EXP, senseNormal ) );
			SetupTooltip( radioSenseHigh,   string.Format( Resources.STRING_SENSE_HIGH_EXP,   senseHigh ) );
			SetupTooltip( radioSenseUser,   Resources.STRING_SENSE_USER_EXP );

			SetupTooltip( picBoxHelpHorizontalCorrection, Resources.STRING_HORIZON_CORRECT_EXP );
			SetupTooltip( picBoxHelpDirCorrect, Resources.STRING_DIR_CORRECT_EXP );
			SetupTooltip( picBoxHelpNotifyEvent, Resources.STRING_NOTIFY_EVENT_EXP );
			SetupTooltip( picBoxHelpNotifyParkRec, Resources.STRING_NOTIFY_PARKREC_EXP );
			SetupTooltip( picBoxHelpEventRec, Resources.STRING_PARKREC_SENSIBILITY_EXP );
			SetupTooltip( radioParkSenseNormal, string.Format( Resources.STRING_PARKREC_SENSE_NORMAL_EXP, parkNormal ) );
			SetupTooltip( radioParkSenseHigh,   string.Format( Resources.STRING_PARKREC_SENSE_HIGH_EXP,   parkHigh ) );
			SetupTooltip( radioParkSenseUser,   Resources.STRING_PARKREC_SENSE_USER_EXP );
			SetupTooltip( picBoxHelpParkEventStartTiming, Resources.STRING_PARKREC_START_EXP );
			SetupTooltip( picBoxHelpParkEventEndTiming, Resources.STRING_PARKREC_END_EXP );

			SetupTooltip( picBoxHelpRearCam, Resources.STRING_USE_REAR_CAMERA_EXP );
			SetupTooltip( picBoxHelpVideoQuality, Resources.STRING_VIDEOQUALITY_EXP );
			SetupTooltip( picBoxHelpAudioRecord, Resources.STRING_RECORD_AUDIO_EXP );
			SetupTooltip( picBoxHelpVolume, Resources.STRING_VOLUME_EXP );

			// Colors come from the readonly fields below and replace those the designer set on the
			// tab control.
			tabControl.NormalTabs.BackColor = tabNormalColor;
			tabControl.NormalTabs.TextColor = tabNormalText;
			tabControl.ActiveTabs.BackColor = tabSelectColor;
			tabControl.ActiveTabs.TextColor = tabSelectText;
			tabControl.BgColor = tabBgColor;

			tabControl.NormalTabs.Border.Width = 0; // 枠消し
			tabControl.ActiveTabs.Border.Color = borderActiveColor;
			tabControl.ActiveTabs.Border.Width = borderActiveWidth;

			tabPageSensor.BackColor =
			tabPageParkingRec.BackColor =
				tabPageVideo.BackColor = tabSelectColor;

			// スライダーの初期化
			Action<TrackBarCustom.FakeTrackBar,
				NumericUpDown, double, double, double, double> SetInitParam =
					(ftb, nud, max, min, tick, std) =>
					{
						// Slider ranges are counted in steps: bounds are scaled by 1000 to
						// integers and divided by the step. Sensibility gives (3500 - 300) / 10 =
						// 320 steps, and horizontal correction gives (500 - 0) / 10 = 50 with
						// horizonMin at 0.0. A null slider configures only the numeric box.
						if( ftb!=null )
						{
							var ftbMax = (int)(max*1000);
							var ftbMin = (int)(min*1000);
							var ftbTick = (int)(tick*1000);

							ftb.Maximum = (ftbMax-ftbMin)/ftbTick;
							ftb.Value   = (int)(std*1000);
						}
						if( nud != null )
						{
							// Setting each numeric value raises its ValueChanged, which drives the
							// paired slider through the suspend flags.
							nud.Maximum   = (decimal)max;
							nud.Minimum   = (decimal)min;
							nud.Increment = (decimal)tick;
							nud.Value     = (decimal)std;
						}
					};
			SetInitParam( trackBarSense, numericSense, senseMax, senseMin, senseTick, senseNormal );
			SetInitParam( trackBarHorizon, numericHorizon, horizonMax, horizonMin, horizonTick, horizonNormal );
			SetInitParam( trackBarParkSense, numericParkSense, parkMax, parkMin, parkTick, parkNormal );
			// Direction passes no slider, so only its numeric box gets the ±45 range and step 1.
			SetInitParam( null, numericDirection, directionMax, directionMin, directionTick, 0 );

			// 初期値
			trackBarSense.Enabled = trackBarParkSense.Enabled = numericSense.Enabled = numericParkSense.Enabled = false;
			DefaultSetting();

			// load file
			fileLocation= Path.Combine( settingDirectory_, "SYSTEM" );
			filePath    = Path.Combine( fileLocation, "settings.bin" );
			filePath_old= Path.Combine( fileLocation, "settings.old" );
			// settings.bin is read only if settings.old fails, and the message appears only when
			// both fail.
			if( !LoadConfig( filePath_old ) )
			{
				if( !LoadConfig( filePath ) )
				{
					MessageBox.Show(Resources.STRING_SETTING_NOT_READABLE);
					
				}
			}

			// A missing or empty version or serial is shown as the unknown text.
			var tmpDrvVersion = string.IsNullOrEmpty(drvVersion) ? Resources.STRING_UNKNOWN : drvVersion;
			var tmpDrvSerial  = string.IsNullOrEmpty(drvSerial) ? Resources.STRING_UNKNOWN : drvSerial;
			labelDrvVersion.Text = string.Format(Resources.STRING_DRV_VERSION, tmpDrvVersion, tmpDrvSerial);
		}

		/// <summary>
		/// Recursively gives every descendant its parent's font, so the form font reaches controls
		/// nested in panels and tab pages.
		/// </summary>
		void ChFont(Control c)
		{
			foreach (Control ctl in c.Controls)
			{
				ctl.Font = c.Font;
				ChFont(ctl);
			}
		}

		/// <summary>
		/// Resets every control to its default: the first radio of most groups, index 1 for rear
		/// camera on, standard video and audio on, volumes at 2, password reset off. Checking
		/// radios fires their CheckedChanged handlers, which enable or disable the dependent
		/// controls.
		/// </summary>
		void DefaultSetting()
		{
			radiosSense[0].Checked      = true;
			numericSense.Value  = (decimal)senseNormal;
			numericHorizon.Value= (decimal)horizonNormal;
			checkBoxDirection.Checked = true;
			numericDirection.Value = 0;

			checkBoxNotifyParkRec.Checked = true;
			radiosAlwaysRecTime[0].Checked= true;
			radiosEventPark[0].Checked    = true;
			checkBoxNotifyEventRec.Checked    = true;
			radiosParkSense[0].Checked    = true;
			numericParkSense.Value= (decimal)parkNormal;
			radiosEventStartTime[0].Checked = true;
			radiosEventEndTime[0].Checked   = true;

			radiosRearCam[1].Checked   = true;
			radiosVideoMode[1].Checked = true;
			radiosRecordAudio[1].Checked = true;

			trackBarBuzzer.Value   = 2;
			trackBarGuidance.Value = 2;

			checkBoxWiFiPwdReset.Checked = false;
		}

		  ////////////////////////////////////////
		 // Population: フォームロード時の行動
		////////////////////////////////////////
		void SettingWindow_Load(object sender, EventArgs e)
		{
			// pic left adjust //
			picBoxHelpSensibility.Left        = labelSenseTitle.Right; 
			// Help icons move to the right edge of their auto-sized labels here, after the
			// constructor has replaced the label texts, so they follow the localized width.
			picBoxHelpHorizontalCorrection.Left= labelHorizonTitle.Right; 
			picBoxHelpDirCorrect.Left= labelDirectionTitle.Right; 
			picBoxHelpEventRec.Left = labelEventSensibility.Right;
			picBoxHelpParkEventStartTiming.Left = labelStartTiming.Right;
			picBoxHelpParkEventEndTiming.Left = labelEndTiming.Right;

			picBoxHelpNotifyEvent.Left = checkBoxNotifyEventRec.Right;
			picBoxHelpNotifyParkRec.Left = checkBoxNotifyParkRec.Right;
			picBoxHelpRearCam.Left = labelRearCam.Right;
			picBoxHelpVideoQuality.Left = labelVideoQuality.Right;
			picBoxHelpAudioRecord.Left = labelAudioRecord.Right;
			picBoxHelpVolume.Left = labelVolume.Right;
		}


		  ////////////////////////////////////////
		 // Population: 全体のロジック
		////////////////////////////////////////
		bool UnSuspendMe(object control)
		{
			// Returns true and clears the flag when this change was caused by the partner control;
			// the handler then stops so the update does not bounce back.
			if( control is TrackBarCustom.FakeTrackBar && trackbarSuspended )
			{
				trackbarSuspended = false;
				return true;
			}
			else if( control is NumericUpDown && numericSuspended )
			{
				numericSuspended = false;
				return true;
			}
			return false;
		}

		void SuspendCorrespondControl(object control)
		{
			// A slider change suspends the numeric side; any other sender suspends the slider
			// side.
			if( control is TrackBarCustom.FakeTrackBar )
			{
				numericSuspended = true;	// Nemericだよぅ
			}
			else
			{
				trackbarSuspended = true;	// Trakcbaerだよん
			}
		}

		  ////////////////////////////////////////
		 // Population: 全体のロジック・Sensor関連
		////////////////////////////////////////
		void RadioSense_CheckedChanged(object sender, EventArgs e)
		{
			// Every radio in the group shares this handler; the slider and numeric box are usable
			// only with the user-setting radio.
			trackBarSense.Enabled = numericSense.Enabled = radioSenseUser.Checked;;
		}

		void TrackBarSense_ValueChanged(object sender, EventArgs e)
		{
			if( UnSuspendMe(sender) ){ return; }

			SuspendCorrespondControl( sender );

			// Sensibility uses the reversed mapping, so the slider minimum gives the largest G
			// value.
			numericSense.Value = (decimal)ToGValue( trackBarSense, numericSense, isReversed:true );
		}

		void NumericSense_ValueChanged(object sender, EventArgs e)
		{
			if( UnSuspendMe(sender) ){ return; }

			SuspendCorrespondControl( sender );

			// ToTrackBarValue truncates its result, so a value between steps lands on the lower
			// step.
			trackBarSense.Value = ToTrackBarValue( trackBarSense, numericSense, isReversed:true );
		}

		void TrackBarHorizon_ValueChanged(object sender, EventArgs e)
		{
			if( UnSuspendMe(sender) ){ return; }

			SuspendCorrespondControl( sender );

			// Horizontal correction is not reversed: the slider minimum gives horizonMin.
			numericHorizon.Value = (decimal)ToGValue( trackBarHorizon, numericHorizon );
		}

		void NumericHorizon_ValueChanged(object sender, EventArgs e)
		{
			if( UnSuspendMe(sender) ){ return; }

			SuspendCorrespondControl( sender );

			trackBarHorizon.Value = ToTrackBarValue( trackBarHorizon, numericHorizon );
		}

		void CheckBoxDirection_CheckedChanged(object sender, EventArgs e)
		{
			// The manual direction controls are usable only while automatic learning is unchecked.
			trackBarMoveDir.Enabled = numericDirection.Enabled = !checkBoxDirection.Checked;
		}

		void TrackBarMoveDir_ValueChanged(object sender, EventArgs e)
		{
			if( UnSuspendMe(sender) ){ return; }

			SuspendCorrespondControl( sender );

			// Slider and numeric box share the same degree scale, so the value is copied without
			// mapping.
			numericDirection.Value = (decimal)trackBarMoveDir.Value;
		}

		void NumericDirection_ValueChanged(object sender, EventArgs e)
		{
			if( UnSuspendMe(sender) ){ return; }

			SuspendCorrespondControl( sender );

			trackBarMoveDir.Value = (int)numericDirection.Value;
		}
		
		  ////////////////////////////////////////
		 // Population: 全体のロジック・Park関連
		////////////////////////////////////////
		void TrackBarParkSense_ValueChanged(object sender, EventArgs e)
		{
			if( UnSuspendMe(sender) ){ return; }

			SuspendCorrespondControl( sender );

			// Parking sensibility uses the same reversed mapping as sensibility.
			numericParkSense.Value = (decimal)ToGValue( trackBarParkSense, numericParkSense, isReversed:true );
		}

		void NumericParkSense_ValueChanged(object sender, EventArgs e)
		{
			if( UnSuspendMe(sender) ){ return; }

			SuspendCorrespondControl( sender );

			trackBarParkSense.Value = ToTrackBarValue( trackBarParkSense, numericParkSense, isReversed: true );
		}

		void RadioParkSense_CheckedChanged(object sender, EventArgs e)
		{
			trackBarParkSense.Enabled = numericParkSense.Enabled = radioParkSenseUser.Checked;;
		}


		  ////////////////////////////////////////
		 // Population: 全体のロジック・ビデオとオーディオ
		////////////////////////////////////////
		void RadioRearCam_CheckedChanged(object sender, EventArgs e)
		{
			// Turning the rear camera on forces standard video and disables the High radio. Both
			// rear-camera radios share this handler, so it also runs for the one being unchecked.
			if( radioRearCamOn.Checked )
			{
				radioVideoStd.Checked = true;
			}
			labelVideoQualityReset.Visible = radioRearCamOn.Checked;
			radioVideoHigh.Enabled = !radioRearCamOn.Checked;
		}

		void RadioVideoQuality_CheckedChanged(object sender, EventArgs e)
		{
		}

		void TrackBarBuzzer_ValueChanged(object sender, EventArgs e)
		{
			// Zero shows the mute text; other levels show the number.
			labelBuzzerVolume.Text = trackBarBuzzer.Value==0 ? Resources.STRING_VOLUME_MUTE : trackBarBuzzer.Value.ToString();
		}

		void TrackBarGuidance_ValueChanged(object sender, EventArgs e)
		{
			labelGuidanceVolume.Text = trackBarGuidance.Value==0 ? Resources.STRING_VOLUME_MUTE : trackBarGuidance.Value.ToString();
		}

		void LabelBuzzerVolume_KeyDown(object sender, KeyEventArgs e)
		{
			LabelKeyDown(e, trackBarBuzzer);
		}

		void LabelGuidanceVolume_KeyDown(object sender, KeyEventArgs e)
		{
			LabelKeyDown(e, trackBarGuidance);
		}

		void LabelKeyDown(KeyEventArgs e, TrackBarCustom.FakeTrackBar trkBar_)
		{
			// Shift combinations are ignored; Left or Down steps down and Right or Up steps up by
			// one.
			if( e.Shift ) { return; }

			switch(e.KeyCode)
			{
				case Keys.Left:	case Keys.Down:  Increment( trkBar_, -1 ); break;
				case Keys.Right:case Keys.Up:    Increment( trkBar_,  1 ); break;
				default: break;
			}

		}

		void Increment(TrackBarCustom.FakeTrackBar trkBar_, int increment_)
		{
			int tmp = trkBar_.Value;
			// Clamps to the slider's range so repeated presses stop at the ends.
			tmp = Math.Max(trkBar_.Minimum, (Math.Min(trkBar_.Maximum, tmp+increment_)));
			trkBar_.Value = tmp;
		}

		  ////////////////////////////////////////
		 // Population: ボタン操作
		////////////////////////////////////////
		void ButtonDefault_Click(object sender, EventArgs e)
		{
			// Defaults change only the controls; nothing is saved until OK.
			if( MessageBox.Show(Resources.STRING_RESET_SETTING_CONFIRM, Resources.STRING_COMFIRM, MessageBoxButtons.YesNo)
				== DialogResult.Yes )
			{
				DefaultSetting();
			}	
		}

		void ButtonOK_Click(object sender, EventArgs e)
		{
			if( MessageBox.Show(Resources.STRING_SETTING_WRITE_CONFIRM, Resources.STRING_COMFIRM, MessageBoxButtons.YesNo)
				== DialogResult.Yes )
			{
				// The dialog closes after the save attempt whether or not the write succeeded.
				SaveToFile();
				Close();
			}
		}

		void ButtonCancel_Click(object sender, EventArgs e)
		{
			// 強制クローズ
			Close();
		}

		void SaveToFile()
		{
			// Stops with a message if the drive holding the folder is not ready, then creates the
			// SYSTEM folder if it is missing.
			var dinfo = new DriveInfo(fileLocation );
			if( !dinfo.IsReady )
			{
				// SDカードが認識できない…
				MessageBox.Show( Resources.STRING_SETTING_NOT_WRITABLE );
				Close();

				return;
			}
			else
			{
				// お作法通りSystemディレクトリを作る
				try
				{
					if( !Directory.Exists(fileLocation) )
					{
						Directory.CreateDirectory(fileLocation);
					}
				}
				catch
				{
					// ディレクトリが作れない…
					MessageBox.Show( Resources.STRING_SETTING_NOT_WRITABLE );
					Close();
					return ;
				}
			}
			// After a successful write, settings.old is deleted so the next open, which reads
			// settings.old first, picks up the new settings.bin; a failed delete is only logged.
			if( SaveConfig( filePath ) )
			{
				if( File.Exists(filePath_old) )
				{
					try
					{
						File.Delete( filePath_old );
					}
					catch( Exception exp )
					{
						// catchのみであとはきにしてない　　
						MainForm.Log.Write(exp.ToString());
					}
				}

				MessageBox.Show( Resources.STRING_SETTING_WRITE_DONE );
			}
			else
			{
				// 古い多分書き込み禁止の時
				MessageBox.Show( Resources.STRING_SETTING_NOT_WRITABLE );
			}
		}

		  ////////////////////////////////////////
		 // Population: ファイル操作
		////////////////////////////////////////
		/// <summary>
		/// 設定ファイルの読み込み。
		/// </summary>
		/// <param name="filePath_">File path_.</param>
		bool LoadConfig( string filePath_ )
		{
			// Returns false if the file fails its checks or any control rejects a value, such as
			// an index outside a radio list or a number outside a numeric box's range. Controls
			// set before such a throw keep their new values.
			try
			{
				sp = new SettingWindow.SettingParam();
				if( sp.LoadSetting( filePath_ ) == -1 ) return false;

				radiosSense[sp.SensibilityMode].Checked = true;
				if( radioSenseUser.Checked )
				{
					// Only the user mode carries a value in the file; in other modes the numeric
					// box keeps its current value.
					numericSense.Value = (decimal)sp.Sensibility;
				}

				numericHorizon.Value= (decimal)sp.HorizontalSense;
					
				checkBoxDirection.Checked   = sp.Direction == -999;
				// Automatic learning checks the box and sets the numeric box to 0.
				numericDirection.Value      = (decimal)(sp.Direction==-999 ? 0 : sp.Direction);

				radiosEventPark    [sp.EventParkRec ? 1 : 0].Checked = true;
				radiosAlwaysRecTime[sp.AlwaysRecTime].Checked = true;
				radiosParkSense[sp.ParkingSenseMode].Checked = true;
				if( radioParkSenseUser.Checked )
				{
					numericParkSense.Value = (decimal)sp.ParkingSense;
				}
				radiosEventStartTime[sp.EventStartTime].Checked = true;
				radiosEventEndTime  [sp.EventEndTime  ].Checked = true;
				checkBoxNotifyParkRec.Checked = sp.NotifyParkRec;
				checkBoxNotifyEventRec.Checked    = sp.NotifyEvent;

				radiosVideoMode[sp.VideoMode].Checked = true;
				radiosRearCam[sp.UseRearCamera ? 1 : 0].Checked = true;
				radiosRecordAudio[sp.RecordAudio].Checked = true;

				// Volume bytes go straight to the sliders, whose designer maximum is 4.
				trackBarBuzzer.Value    = sp.BuzzerOperation;
				trackBarGuidance.Value  = sp.Guidence;

				checkBoxWiFiPwdReset.Checked = sp.WiFiPwdReset;

				drvVersion = sp.DrvVersion;
				drvSerial = sp.DrvSerial;
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 設定ファイルの書き込み
		/// </summary>
		bool SaveConfig(string filePath_)
		{
			try
			{
				// Index of the first checked radio in the list, or -1 when none is checked.
				Func<List<RadioButton>, int> GetSelectedNum = (radios)=>
				{
					var values = radios.Select((obj, index)=>new { obj, index }).Where(dat=>dat.obj.Checked ).Select( d=>d.index );
					return values.Count()==0 ? (-1) : values.First();
				};
				sp.SensibilityMode = GetSelectedNum( radiosSense );
				// The numeric value is taken only in user mode, index 2, matching what SaveSetting
				// writes.
				sp.Sensibility     = sp.SensibilityMode==2 ? (double)numericSense.Value : 0;
				sp.HorizontalSense = (double)numericHorizon.Value;
				sp.Direction = checkBoxDirection.Checked ? -999 : (int)numericDirection.Value;

				sp.EventParkRec    = GetSelectedNum( radiosEventPark)==1;
				sp.AlwaysRecTime   = GetSelectedNum( radiosAlwaysRecTime );
				sp.ParkingSenseMode     = GetSelectedNum( radiosParkSense );
				sp.ParkingSense    = sp.ParkingSenseMode==2 ? (double)numericParkSense.Value : 0;
				sp.EventStartTime  = GetSelectedNum( radiosEventStartTime );
				sp.EventEndTime    = GetSelectedNum( radiosEventEndTime );
				sp.NotifyParkRec   = checkBoxNotifyParkRec.Checked;
				sp.NotifyEvent     = checkBoxNotifyEventRec.Checked;

				sp.VideoMode       = GetSelectedNum( radiosVideoMode );
				sp.UseRearCamera   = GetSelectedNum( radiosRearCam)==1;
				sp.RecordAudio     = GetSelectedNum( radiosRecordAudio );

				sp.BuzzerOperation = trackBarBuzzer.Value;
				sp.Guidence        = trackBarGuidance.Value;

				sp.WiFiPwdReset    = checkBoxWiFiPwdReset.Checked;

				// Version and serial pass through from the last load; the form does not edit them.
				sp.DrvVersion = drvVersion;
				sp.DrvSerial = drvSerial;
				if (sp.SaveSetting( filePath_ ) != 0)
				{
					return false;
				}
			}
			catch
			{
				return false;
			}

			return true;
		}

		  ////////////////////////////////////////
		 // Population: ユーティリティ
		////////////////////////////////////////
		/// <summary>
		/// TrackBar(Integer) to 設定値double
		/// </summary>
		/// <returns>The trackbar based value from trackbar data.</returns>
		/// <param name="trackBar">Track bar.</param>
		/// <param name="num">Number NumericUpDown.</param>
		double ToGValue(TrackBarCustom.FakeTrackBar trackBar, NumericUpDown num, bool isReversed=false)
		{
			// Linear map from slider position to numeric value. Normally the slider minimum gives
			// the numeric minimum; when reversed, the slope is negated and the intercept chosen so
			// the slider minimum gives the numeric maximum. Example: for a slider of 0 to 320 and
			// 0.3 to 3.5 G reversed, slope is -0.01 and intercept 3.5, so position 290 gives 0.6.
			var tb = (double)trackBar.Value;

			var tbMin = (double)trackBar.Minimum;
			var tbMax = (double)trackBar.Maximum;
			var tbRange = tbMax - tbMin;

			var gMin = (double)num.Minimum;
			var gMax = (double)num.Maximum;
			var gRange = gMax - gMin;

			var slope  = gRange / tbRange;
			double yint ;
			if( isReversed )
			{
				slope *= -1;	// 反転
				yint = gMax - slope * tbMin;
			}
			else
			{
				yint = gMax - slope * tbMax;
			}
			return slope*tb + yint;
		}

		/// <summary>
		/// 設定値double to TrackBar(Integer)
		/// </summary>
		/// <param name="trackBar">Track bar.</param>
		/// <param name="num">Number.</param>
		int ToTrackBarValue(TrackBarCustom.FakeTrackBar trackBar, NumericUpDown num, bool isReversed=false )
		{
			// Inverse of ToGValue with the same reversal rule. For the same example, the reversed
			// slope is -100 and the intercept 320 + 100 × 0.3 = 350, so 0.6 maps to 350 - 60 =
			// 290; the cast drops any fraction.
			var tbMin = (double)trackBar.Minimum;
			var tbMax = (double)trackBar.Maximum;
			var tbRange = tbMax - tbMin;

			var gMax = (double)num.Maximum;
			var gMin = (double)num.Minimum;
			var gValue = (double)num.Value;

			var gRange = gMax - gMin;
			var slope = tbRange / gRange ;
			double yint;
			if( isReversed )
			{
				slope *= -1; // 反転
				yint = tbMax - slope * gMin;
			}
			else
			{
				yint = tbMax - slope * gMax;
			}
			return (int)(slope*gValue + yint);
		}

		protected override void Dispose( bool disposing )
		{
			// Disposes the component container when present, then lets the base form release its
			// controls.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		Button buttonCancel;
		TrackBarCustom.FakeTrackBar trackBarSense;
		Label labelG2;
		NumericUpDown numericHorizon;
		Label labelHigh2;
		Label labelLow2;
		TrackBarCustom.FakeTrackBar trackBarHorizon;
		Button buttonOK;
		Label labelHorizonTitle;
		Label labelG1;
		NumericUpDown numericSense;
		Label labelHigh1;
		Label labelLow1;
		Label labelG3;
		NumericUpDown numericParkSense;
		Label labelHigh3;
		Label labelLow3;
		CheckBox checkBoxDirection;
		Label labelDirectionTitle;
		Label labelDegree;
		NumericUpDown numericDirection;
		Label labelVideoQuality;
		RadioButton radioVideoHigh;
		RadioButton radioVideoStd;
		Label labelEventSensibility;
		Panel panelParkSense;
		Panel panelDirection;
		Panel panelHorizon;
		private Label labelSenseTitle;
		private Panel panelSense;

		/// <summary>
		/// Tab colors applied in the constructor, overriding the values the designer sets on the
		/// tab control.
		/// </summary>
		readonly System.Drawing.Color tabBgColor		= Color.FromArgb(   6,   6,   6 );
		readonly System.Drawing.Color tabNormalColor	= Color.FromArgb(   6,   6,   6 );
		readonly System.Drawing.Color tabNormalText 	= Color.FromArgb( 160, 160, 160 );
		readonly System.Drawing.Color tabSelectColor  	= Color.FromArgb(  48,  48,  48 );
		readonly System.Drawing.Color tabSelectText	 	= Color.White;
		System.Drawing.Color borderActiveColor = Color.FromArgb(96,96,96);
		float borderActiveWidth = 1;

		OriginalTabControl tabControl;
		private TabPage tabPageSensor;
		private TabPage tabPageParkingRec;
		private TabPage tabPageVideo;
		private Panel panelVideoQuality;
		private Panel panelGuidance;
		private Label labelGuidance;
		private Panel panelBuzzer;
		private Label labelOpeBuzzer;
		private Label labelVolume;
		private Panel panelVolume;
		private Label labelAlwaysRecordTime;
		private RadioButton radio1hour;
		private RadioButton radio30min;
		private Label labelEndTiming;
		private RadioButton radioEnd1min;
		private RadioButton radioEnd30sec;
		private RadioButton radioEnd2min;
		private Label labelStartTiming;
		private RadioButton radioStart1min;
		private RadioButton radioStart30sec;
		private RadioButton radioStart2min;
		private PictureBox picBoxHelpSensibility;
		private PictureBox picBoxHelpHorizontalCorrection;
		private PictureBox picBoxHelpDirCorrect;
		private PictureBox picBoxHelpEventRec;
		private PictureBox picBoxHelpParkEventStartTiming;
		private PictureBox picBoxHelpVolume;
		private PictureBox picBoxHelpVideoQuality;
		private TrackBarCustom.FakeTrackBar trackBarBuzzer;
		private TrackBarCustom.FakeTrackBar trackBarGuidance;
		private Label labelAudioRecord;
		private PictureBox picBoxHelpAudioRecord;
		private Panel panelAudioRecord;
		private RadioButton radioAudioOn;
		private RadioButton radioAudioOff;
		private Label labelDrvVersion;
		private Panel panel3;
		private Panel panel1;
		private Panel panel5;
		private RadioButton radioParkSenseUser;
		private RadioButton radioParkSenseHigh;
		private RadioButton radioParkSenseNormal;
		private TrackBarCustom.FakeTrackBar trackBarParkSense;
		private CheckBox checkBoxNotifyEventRec;
		private PictureBox picBoxHelpNotifyParkRec;
		private PictureBox picBoxHelpNotifyEvent;
		private CheckBox checkBoxNotifyParkRec;
		private RadioButton radioSenseUser;
		private RadioButton radioSenseHigh;
		private RadioButton radioSenseNormal;
		private PictureBox picBoxHelpParkEventEndTiming;
		private Button buttonDefault;
		private TabPage tabPageWiFi;
		private Label labelWiFiPwdReset;
		private Panel panel4;
		private Label labelWiFiPwdReset_Info;
		private CheckBox checkBoxWiFiPwdReset;
		private Label labelOnlyForWiFi;
		private Class_for_FormControl.LinedLabel labelParkRecAlways;
		private Class_for_FormControl.LinedLabel labelParkRecEvent;
		private TrackBarCustom.FakeTrackBar trackBarMoveDir;
		private Label labelEventPark;
		private Panel panel2;
		private RadioButton radioEventParkOff;
		private RadioButton radioEventParkOn;
		private RadioButton radio0min;
		private PictureBox picBoxHelpRearCam;
		private Label labelRearCam;
		private Panel panel6;
		private RadioButton radioRearCamOff;
		private RadioButton radioRearCamOn;
		private Label labelVideoQualityReset;
		private ExtLabl labelBuzzerVolume;
		private ExtLabl labelGuidanceVolume;
		private Label labelOneCameraCaution;

		/// <summary>
		/// Builds the controls, lays them out and wires their event handlers. The constructor later
		/// replaces all visible texts, the fonts and the numeric and slider ranges, so the values
		/// set here for those only last until then.
		/// </summary>
		void InitializeComponent()
		{
			OriginalTabControl.TabProperties tabProperties1 = new OriginalTabControl.TabProperties();
			OriginalTabControl.Borders borders1 = new OriginalTabControl.Borders();
			OriginalTabControl.TabProperties tabProperties2 = new OriginalTabControl.TabProperties();
			OriginalTabControl.Borders borders2 = new OriginalTabControl.Borders();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelDrvVersion = new System.Windows.Forms.Label();
			this.buttonDefault = new System.Windows.Forms.Button();
			this.tabControl = new MPlayer_FormVer.OriginalTabControl();
			this.tabPageSensor = new System.Windows.Forms.TabPage();
			this.labelDirectionTitle = new System.Windows.Forms.Label();
			this.labelSenseTitle = new System.Windows.Forms.Label();
			this.picBoxHelpDirCorrect = new System.Windows.Forms.PictureBox();
			this.picBoxHelpHorizontalCorrection = new System.Windows.Forms.PictureBox();
			this.picBoxHelpSensibility = new System.Windows.Forms.PictureBox();
			this.panelDirection = new System.Windows.Forms.Panel();
			this.trackBarMoveDir = new TrackBarCustom.FakeTrackBar();
			this.checkBoxDirection = new System.Windows.Forms.CheckBox();
			this.labelDegree = new System.Windows.Forms.Label();
			this.numericDirection = new System.Windows.Forms.NumericUpDown();
			this.panelSense = new System.Windows.Forms.Panel();
			this.radioSenseUser = new System.Windows.Forms.RadioButton();
			this.radioSenseHigh = new System.Windows.Forms.RadioButton();
			this.trackBarSense = new TrackBarCustom.FakeTrackBar();
			this.radioSenseNormal = new System.Windows.Forms.RadioButton();
			this.labelG1 = new System.Windows.Forms.Label();
			this.labelLow1 = new System.Windows.Forms.Label();
			this.numericSense = new System.Windows.Forms.NumericUpDown();
			this.labelHigh1 = new System.Windows.Forms.Label();
			this.labelHorizonTitle = new System.Windows.Forms.Label();
			this.panelHorizon = new System.Windows.Forms.Panel();
			this.labelG2 = new System.Windows.Forms.Label();
			this.trackBarHorizon = new TrackBarCustom.FakeTrackBar();
			this.numericHorizon = new System.Windows.Forms.NumericUpDown();
			this.labelLow2 = new System.Windows.Forms.Label();
			this.labelHigh2 = new System.Windows.Forms.Label();
			this.tabPageParkingRec = new System.Windows.Forms.TabPage();
			this.labelEventPark = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.radioEventParkOff = new System.Windows.Forms.RadioButton();
			this.radioEventParkOn = new System.Windows.Forms.RadioButton();
			this.labelParkRecEvent = new MPlayer_FormVer.Class_for_FormControl.LinedLabel();
			this.labelParkRecAlways = new MPlayer_FormVer.Class_for_FormControl.LinedLabel();
			this.picBoxHelpParkEventEndTiming = new System.Windows.Forms.PictureBox();
			this.picBoxHelpParkEventStartTiming = new System.Windows.Forms.PictureBox();
			this.labelEndTiming = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.radioEnd2min = new System.Windows.Forms.RadioButton();
			this.radioEnd1min = new System.Windows.Forms.RadioButton();
			this.radioEnd30sec = new System.Windows.Forms.RadioButton();
			this.labelAlwaysRecordTime = new System.Windows.Forms.Label();
			this.labelStartTiming = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioStart2min = new System.Windows.Forms.RadioButton();
			this.radioStart1min = new System.Windows.Forms.RadioButton();
			this.radioStart30sec = new System.Windows.Forms.RadioButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.radio0min = new System.Windows.Forms.RadioButton();
			this.radio1hour = new System.Windows.Forms.RadioButton();
			this.radio30min = new System.Windows.Forms.RadioButton();
			this.picBoxHelpEventRec = new System.Windows.Forms.PictureBox();
			this.labelEventSensibility = new System.Windows.Forms.Label();
			this.checkBoxNotifyEventRec = new System.Windows.Forms.CheckBox();
			this.panelParkSense = new System.Windows.Forms.Panel();
			this.radioParkSenseUser = new System.Windows.Forms.RadioButton();
			this.radioParkSenseHigh = new System.Windows.Forms.RadioButton();
			this.radioParkSenseNormal = new System.Windows.Forms.RadioButton();
			this.trackBarParkSense = new TrackBarCustom.FakeTrackBar();
			this.labelHigh3 = new System.Windows.Forms.Label();
			this.numericParkSense = new System.Windows.Forms.NumericUpDown();
			this.labelLow3 = new System.Windows.Forms.Label();
			this.labelG3 = new System.Windows.Forms.Label();
			this.picBoxHelpNotifyParkRec = new System.Windows.Forms.PictureBox();
			this.picBoxHelpNotifyEvent = new System.Windows.Forms.PictureBox();
			this.checkBoxNotifyParkRec = new System.Windows.Forms.CheckBox();
			this.tabPageVideo = new System.Windows.Forms.TabPage();
			this.picBoxHelpRearCam = new System.Windows.Forms.PictureBox();
			this.labelRearCam = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.labelOneCameraCaution = new System.Windows.Forms.Label();
			this.labelVideoQualityReset = new System.Windows.Forms.Label();
			this.radioRearCamOff = new System.Windows.Forms.RadioButton();
			this.radioRearCamOn = new System.Windows.Forms.RadioButton();
			this.labelAudioRecord = new System.Windows.Forms.Label();
			this.picBoxHelpAudioRecord = new System.Windows.Forms.PictureBox();
			this.panelAudioRecord = new System.Windows.Forms.Panel();
			this.radioAudioOn = new System.Windows.Forms.RadioButton();
			this.radioAudioOff = new System.Windows.Forms.RadioButton();
			this.picBoxHelpVolume = new System.Windows.Forms.PictureBox();
			this.labelVideoQuality = new System.Windows.Forms.Label();
			this.picBoxHelpVideoQuality = new System.Windows.Forms.PictureBox();
			this.labelVolume = new System.Windows.Forms.Label();
			this.panelVolume = new System.Windows.Forms.Panel();
			this.panelBuzzer = new System.Windows.Forms.Panel();
			this.labelOpeBuzzer = new System.Windows.Forms.Label();
			this.labelBuzzerVolume = new MPlayer_FormVer.ExtLabl();
			this.trackBarBuzzer = new TrackBarCustom.FakeTrackBar();
			this.panelGuidance = new System.Windows.Forms.Panel();
			this.labelGuidanceVolume = new MPlayer_FormVer.ExtLabl();
			this.trackBarGuidance = new TrackBarCustom.FakeTrackBar();
			this.labelGuidance = new System.Windows.Forms.Label();
			this.panelVideoQuality = new System.Windows.Forms.Panel();
			this.radioVideoHigh = new System.Windows.Forms.RadioButton();
			this.radioVideoStd = new System.Windows.Forms.RadioButton();
			this.tabPageWiFi = new System.Windows.Forms.TabPage();
			this.labelOnlyForWiFi = new System.Windows.Forms.Label();
			this.labelWiFiPwdReset = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.labelWiFiPwdReset_Info = new System.Windows.Forms.Label();
			this.checkBoxWiFiPwdReset = new System.Windows.Forms.CheckBox();
			this.tabControl.SuspendLayout();
			this.tabPageSensor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpDirCorrect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpHorizontalCorrection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpSensibility)).BeginInit();
			this.panelDirection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarMoveDir)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDirection)).BeginInit();
			this.panelSense.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSense)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSense)).BeginInit();
			this.panelHorizon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarHorizon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericHorizon)).BeginInit();
			this.tabPageParkingRec.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpParkEventEndTiming)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpParkEventStartTiming)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpEventRec)).BeginInit();
			this.panelParkSense.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarParkSense)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericParkSense)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpNotifyParkRec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpNotifyEvent)).BeginInit();
			this.tabPageVideo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpRearCam)).BeginInit();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpAudioRecord)).BeginInit();
			this.panelAudioRecord.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpVideoQuality)).BeginInit();
			this.panelVolume.SuspendLayout();
			this.panelBuzzer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarBuzzer)).BeginInit();
			this.panelGuidance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarGuidance)).BeginInit();
			this.panelVideoQuality.SuspendLayout();
			this.tabPageWiFi.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonCancel.Location = new System.Drawing.Point(478, 581);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(100, 33);
			this.buttonCancel.TabIndex = 18;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonOK.Location = new System.Drawing.Point(372, 581);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 33);
			this.buttonOK.TabIndex = 17;
			this.buttonOK.Text = "ＯＫ";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// labelDrvVersion
			// 
			this.labelDrvVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelDrvVersion.AutoSize = true;
			this.labelDrvVersion.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelDrvVersion.Location = new System.Drawing.Point(8, 578);
			this.labelDrvVersion.Name = "labelDrvVersion";
			this.labelDrvVersion.Size = new System.Drawing.Size(194, 34);
			this.labelDrvVersion.TabIndex = 100;
			this.labelDrvVersion.Text = "Drive recorder version: ----\r\nDrive recorder serial: --------";
			this.labelDrvVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonDefault
			// 
			this.buttonDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDefault.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonDefault.Location = new System.Drawing.Point(260, 581);
			this.buttonDefault.Name = "buttonDefault";
			this.buttonDefault.Size = new System.Drawing.Size(100, 33);
			this.buttonDefault.TabIndex = 19;
			this.buttonDefault.Text = "Default Setting";
			this.buttonDefault.UseVisualStyleBackColor = true;
			this.buttonDefault.Click += new System.EventHandler(this.ButtonDefault_Click);
			// 
			// tabControl
			// 
			tabProperties1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			borders1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48))))           );
			borders1.Width = 0F;
			tabProperties1.Border = borders1;
			tabProperties1.TextColor = System.Drawing.Color.White;
			this.tabControl.ActiveTabs = tabProperties1;
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.BgColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(6)))), ((int)(((byte)(6)))));
			this.tabControl.Controls.Add(this.tabPageSensor);
			this.tabControl.Controls.Add(this.tabPageParkingRec);
			this.tabControl.Controls.Add(this.tabPageVideo);
			this.tabControl.Controls.Add(this.tabPageWiFi);
			this.tabControl.ItemSize = new System.Drawing.Size(120, 30);
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Margin = new System.Windows.Forms.Padding(0);
			this.tabControl.Multiline = true;
			this.tabControl.Name = "tabControl";
			tabProperties2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(6)))), ((int)(((byte)(6)))));
			borders2.Color = System.Drawing.Color.Empty;
			borders2.Width = 1F;
			tabProperties2.Border = borders2;
			tabProperties2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160))))           );
			this.tabControl.NormalTabs = tabProperties2;
			this.tabControl.Padding = new System.Drawing.Point(0, 0);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(583, 575);
			this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControl.TabIndex = 99;
			this.tabControl.TabSize = new System.Drawing.Size(120, 30);
			// 
			// tabPageSensor
			// 
			this.tabPageSensor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.tabPageSensor.Controls.Add(this.labelDirectionTitle);
			this.tabPageSensor.Controls.Add(this.labelSenseTitle);
			this.tabPageSensor.Controls.Add(this.picBoxHelpDirCorrect);
			this.tabPageSensor.Controls.Add(this.picBoxHelpHorizontalCorrection);
			this.tabPageSensor.Controls.Add(this.picBoxHelpSensibility);
			this.tabPageSensor.Controls.Add(this.panelDirection);
			this.tabPageSensor.Controls.Add(this.panelSense);
			this.tabPageSensor.Controls.Add(this.labelHorizonTitle);
			this.tabPageSensor.Controls.Add(this.panelHorizon);
			this.tabPageSensor.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tabPageSensor.ForeColor = System.Drawing.Color.White;
			this.tabPageSensor.Location = new System.Drawing.Point(4, 34);
			this.tabPageSensor.Name = "tabPageSensor";
			this.tabPageSensor.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSensor.Size = new System.Drawing.Size(575, 537);
			this.tabPageSensor.TabIndex = 0;
			this.tabPageSensor.Text = "Sensor";
			// 
			// labelDirectionTitle
			// 
			this.labelDirectionTitle.AutoSize = true;
			this.labelDirectionTitle.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelDirectionTitle.Location = new System.Drawing.Point(24, 210);
			this.labelDirectionTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDirectionTitle.Name = "labelDirectionTitle";
			this.labelDirectionTitle.Size = new System.Drawing.Size(195, 18);
			this.labelDirectionTitle.TabIndex = 9;
			this.labelDirectionTitle.Text = "Moving direction correction";
			// 
			// labelSenseTitle
			// 
			this.labelSenseTitle.AutoSize = true;
			this.labelSenseTitle.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelSenseTitle.Location = new System.Drawing.Point(24, 13);
			this.labelSenseTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelSenseTitle.Name = "labelSenseTitle";
			this.labelSenseTitle.Size = new System.Drawing.Size(126, 18);
			this.labelSenseTitle.TabIndex = 17;
			this.labelSenseTitle.Text = "Sensibility settng";
			// 
			// picBoxHelpDirCorrect
			// 
			this.picBoxHelpDirCorrect.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpDirCorrect.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpDirCorrect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpDirCorrect.Location = new System.Drawing.Point(220, 212);
			this.picBoxHelpDirCorrect.Name = "picBoxHelpDirCorrect";
			this.picBoxHelpDirCorrect.Size = new System.Drawing.Size(30, 16);
			this.picBoxHelpDirCorrect.TabIndex = 22;
			this.picBoxHelpDirCorrect.TabStop = false;
			// 
			// picBoxHelpHorizontalCorrection
			// 
			this.picBoxHelpHorizontalCorrection.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpHorizontalCorrection.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpHorizontalCorrection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpHorizontalCorrection.Location = new System.Drawing.Point(175, 125);
			this.picBoxHelpHorizontalCorrection.Name = "picBoxHelpHorizontalCorrection";
			this.picBoxHelpHorizontalCorrection.Size = new System.Drawing.Size(30, 16);
			this.picBoxHelpHorizontalCorrection.TabIndex = 21;
			this.picBoxHelpHorizontalCorrection.TabStop = false;
			// 
			// picBoxHelpSensibility
			// 
			this.picBoxHelpSensibility.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpSensibility.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpSensibility.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpSensibility.Location = new System.Drawing.Point(151, 16);
			this.picBoxHelpSensibility.Name = "picBoxHelpSensibility";
			this.picBoxHelpSensibility.Size = new System.Drawing.Size(30, 16);
			this.picBoxHelpSensibility.TabIndex = 20;
			this.picBoxHelpSensibility.TabStop = false;
			// 
			// panelDirection
			// 
			this.panelDirection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDirection.Controls.Add(this.trackBarMoveDir);
			this.panelDirection.Controls.Add(this.checkBoxDirection);
			this.panelDirection.Controls.Add(this.labelDegree);
			this.panelDirection.Controls.Add(this.numericDirection);
			this.panelDirection.Location = new System.Drawing.Point(11, 220);
			this.panelDirection.Name = "panelDirection";
			this.panelDirection.Size = new System.Drawing.Size(549, 92);
			this.panelDirection.TabIndex = 30;
			// 
			// trackBarMoveDir
			// 
			this.trackBarMoveDir.BarColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
			this.trackBarMoveDir.BarColorUnselected = System.Drawing.Color.DimGray;
			this.trackBarMoveDir.Enabled = false;
			this.trackBarMoveDir.Location = new System.Drawing.Point(52, 48);
			this.trackBarMoveDir.Maximum = 45;
			this.trackBarMoveDir.Minimum = -45;
			this.trackBarMoveDir.Name = "trackBarMoveDir";
			this.trackBarMoveDir.Size = new System.Drawing.Size(307, 27);
			this.trackBarMoveDir.TabIndex = 31;
			this.trackBarMoveDir.TabStop = false;
			this.trackBarMoveDir.Thick = 5;
			this.trackBarMoveDir.ThickSelected = 0;
			this.trackBarMoveDir.Thumb = global::MPlayer_FormVer.Properties.Resources.thumb;
			this.trackBarMoveDir.ThumbSize = new System.Drawing.Size(19, 19);
			this.trackBarMoveDir.ValueChanged += new System.EventHandler(this.TrackBarMoveDir_ValueChanged);
			// 
			// checkBoxDirection
			// 
			this.checkBoxDirection.AutoSize = true;
			this.checkBoxDirection.Checked = true;
			this.checkBoxDirection.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDirection.Location = new System.Drawing.Point(45, 16);
			this.checkBoxDirection.Name = "checkBoxDirection";
			this.checkBoxDirection.Size = new System.Drawing.Size(100, 25);
			this.checkBoxDirection.TabIndex = 31;
			this.checkBoxDirection.Text = "Auto learn";
			this.checkBoxDirection.UseVisualStyleBackColor = true;
			this.checkBoxDirection.CheckedChanged += new System.EventHandler(this.CheckBoxDirection_CheckedChanged);
			// 
			// labelDegree
			// 
			this.labelDegree.AutoSize = true;
			this.labelDegree.Location = new System.Drawing.Point(479, 50);
			this.labelDegree.Name = "labelDegree";
			this.labelDegree.Size = new System.Drawing.Size(55, 21);
			this.labelDegree.TabIndex = 5;
			this.labelDegree.Text = "Deg(°)";
			// 
			// numericDirection
			// 
			this.numericDirection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66))))           );
			this.numericDirection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericDirection.Enabled = false;
			this.numericDirection.ForeColor = System.Drawing.Color.White;
			this.numericDirection.Location = new System.Drawing.Point(374, 47);
			this.numericDirection.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
			this.numericDirection.Minimum = new decimal(new int[] {
            45,
            0,
            0,
            -2147483648});
			this.numericDirection.Name = "numericDirection";
			this.numericDirection.Size = new System.Drawing.Size(98, 28);
			this.numericDirection.TabIndex = 32;
			this.numericDirection.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericDirection.ValueChanged += new System.EventHandler(this.NumericDirection_ValueChanged);
			// 
			// panelSense
			// 
			this.panelSense.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelSense.Controls.Add(this.radioSenseUser);
			this.panelSense.Controls.Add(this.radioSenseHigh);
			this.panelSense.Controls.Add(this.trackBarSense);
			this.panelSense.Controls.Add(this.radioSenseNormal);
			this.panelSense.Controls.Add(this.labelG1);
			this.panelSense.Controls.Add(this.labelLow1);
			this.panelSense.Controls.Add(this.numericSense);
			this.panelSense.Controls.Add(this.labelHigh1);
			this.panelSense.Location = new System.Drawing.Point(11, 24);
			this.panelSense.Name = "panelSense";
			this.panelSense.Size = new System.Drawing.Size(549, 85);
			this.panelSense.TabIndex = 10;
			// 
			// radioSenseUser
			// 
			this.radioSenseUser.AutoSize = true;
			this.radioSenseUser.Location = new System.Drawing.Point(287, 13);
			this.radioSenseUser.Name = "radioSenseUser";
			this.radioSenseUser.Size = new System.Drawing.Size(107, 25);
			this.radioSenseUser.TabIndex = 13;
			this.radioSenseUser.Text = "UserSetting";
			this.radioSenseUser.UseVisualStyleBackColor = true;
			this.radioSenseUser.CheckedChanged += new System.EventHandler(this.RadioSense_CheckedChanged);
			// 
			// radioSenseHigh
			// 
			this.radioSenseHigh.AutoSize = true;
			this.radioSenseHigh.Location = new System.Drawing.Point(165, 13);
			this.radioSenseHigh.Name = "radioSenseHigh";
			this.radioSenseHigh.Size = new System.Drawing.Size(59, 25);
			this.radioSenseHigh.TabIndex = 12;
			this.radioSenseHigh.Text = "High";
			this.radioSenseHigh.UseVisualStyleBackColor = true;
			this.radioSenseHigh.CheckedChanged += new System.EventHandler(this.RadioSense_CheckedChanged);
			// 
			// trackBarSense
			// 
			this.trackBarSense.BarColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
			this.trackBarSense.BarColorUnselected = System.Drawing.Color.DimGray;
			this.trackBarSense.Location = new System.Drawing.Point(53, 44);
			this.trackBarSense.Maximum = 40;
			this.trackBarSense.Name = "trackBarSense";
			this.trackBarSense.Size = new System.Drawing.Size(306, 27);
			this.trackBarSense.TabIndex = 3;
			this.trackBarSense.TabStop = false;
			this.trackBarSense.Thick = 5;
			this.trackBarSense.ThickSelected = 0;
			this.trackBarSense.Thumb = global::MPlayer_FormVer.Properties.Resources.thumb;
			this.trackBarSense.ThumbSize = new System.Drawing.Size(19, 19);
			this.trackBarSense.Value = 20;
			this.trackBarSense.ValueChanged += new System.EventHandler(this.TrackBarSense_ValueChanged);
			// 
			// radioSenseNormal
			// 
			this.radioSenseNormal.AutoSize = true;
			this.radioSenseNormal.Checked = true;
			this.radioSenseNormal.Location = new System.Drawing.Point(45, 13);
			this.radioSenseNormal.Name = "radioSenseNormal";
			this.radioSenseNormal.Size = new System.Drawing.Size(77, 25);
			this.radioSenseNormal.TabIndex = 11;
			this.radioSenseNormal.TabStop = true;
			this.radioSenseNormal.Text = "Normal";
			this.radioSenseNormal.UseVisualStyleBackColor = true;
			this.radioSenseNormal.CheckedChanged += new System.EventHandler(this.RadioSense_CheckedChanged);
			// 
			// labelG1
			// 
			this.labelG1.AutoSize = true;
			this.labelG1.Location = new System.Drawing.Point(515, 46);
			this.labelG1.Name = "labelG1";
			this.labelG1.Size = new System.Drawing.Size(20, 21);
			this.labelG1.TabIndex = 5;
			this.labelG1.Text = "G";
			// 
			// labelLow1
			// 
			this.labelLow1.Location = new System.Drawing.Point(12, 47);
			this.labelLow1.Name = "labelLow1";
			this.labelLow1.Size = new System.Drawing.Size(40, 18);
			this.labelLow1.TabIndex = 2;
			this.labelLow1.Text = "Low";
			this.labelLow1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numericSense
			// 
			this.numericSense.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66))))           );
			this.numericSense.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericSense.DecimalPlaces = 2;
			this.numericSense.ForeColor = System.Drawing.Color.White;
			this.numericSense.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericSense.Location = new System.Drawing.Point(409, 42);
			this.numericSense.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            65536});
			this.numericSense.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            65536});
			this.numericSense.Name = "numericSense";
			this.numericSense.Size = new System.Drawing.Size(98, 28);
			this.numericSense.TabIndex = 14;
			this.numericSense.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericSense.Value = new decimal(new int[] {
            50,
            0,
            0,
            131072});
			this.numericSense.ValueChanged += new System.EventHandler(this.NumericSense_ValueChanged);
			// 
			// labelHigh1
			// 
			this.labelHigh1.Location = new System.Drawing.Point(360, 48);
			this.labelHigh1.Name = "labelHigh1";
			this.labelHigh1.Size = new System.Drawing.Size(43, 18);
			this.labelHigh1.TabIndex = 4;
			this.labelHigh1.Text = "High";
			this.labelHigh1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelHorizonTitle
			// 
			this.labelHorizonTitle.AutoSize = true;
			this.labelHorizonTitle.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelHorizonTitle.Location = new System.Drawing.Point(24, 124);
			this.labelHorizonTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelHorizonTitle.Name = "labelHorizonTitle";
			this.labelHorizonTitle.Size = new System.Drawing.Size(150, 18);
			this.labelHorizonTitle.TabIndex = 2;
			this.labelHorizonTitle.Text = "Horizontal correction";
			// 
			// panelHorizon
			// 
			this.panelHorizon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelHorizon.Controls.Add(this.labelG2);
			this.panelHorizon.Controls.Add(this.trackBarHorizon);
			this.panelHorizon.Controls.Add(this.numericHorizon);
			this.panelHorizon.Controls.Add(this.labelLow2);
			this.panelHorizon.Controls.Add(this.labelHigh2);
			this.panelHorizon.Location = new System.Drawing.Point(11, 133);
			this.panelHorizon.Name = "panelHorizon";
			this.panelHorizon.Size = new System.Drawing.Size(549, 61);
			this.panelHorizon.TabIndex = 20;
			// 
			// labelG2
			// 
			this.labelG2.AutoSize = true;
			this.labelG2.Location = new System.Drawing.Point(515, 21);
			this.labelG2.Name = "labelG2";
			this.labelG2.Size = new System.Drawing.Size(20, 21);
			this.labelG2.TabIndex = 5;
			this.labelG2.Text = "G";
			// 
			// trackBarHorizon
			// 
			this.trackBarHorizon.BarColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
			this.trackBarHorizon.BarColorUnselected = System.Drawing.Color.DimGray;
			this.trackBarHorizon.Location = new System.Drawing.Point(52, 18);
			this.trackBarHorizon.Maximum = 40;
			this.trackBarHorizon.Name = "trackBarHorizon";
			this.trackBarHorizon.Size = new System.Drawing.Size(307, 27);
			this.trackBarHorizon.TabIndex = 3;
			this.trackBarHorizon.TabStop = false;
			this.trackBarHorizon.Thick = 5;
			this.trackBarHorizon.ThickSelected = 0;
			this.trackBarHorizon.Thumb = global::MPlayer_FormVer.Properties.Resources.thumb;
			this.trackBarHorizon.ThumbSize = new System.Drawing.Size(19, 19);
			this.trackBarHorizon.ValueChanged += new System.EventHandler(this.TrackBarHorizon_ValueChanged);
			// 
			// numericHorizon
			// 
			this.numericHorizon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66))))           );
			this.numericHorizon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericHorizon.DecimalPlaces = 2;
			this.numericHorizon.ForeColor = System.Drawing.Color.White;
			this.numericHorizon.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericHorizon.Location = new System.Drawing.Point(409, 17);
			this.numericHorizon.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.numericHorizon.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericHorizon.Name = "numericHorizon";
			this.numericHorizon.Size = new System.Drawing.Size(98, 28);
			this.numericHorizon.TabIndex = 21;
			this.numericHorizon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericHorizon.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericHorizon.ValueChanged += new System.EventHandler(this.NumericHorizon_ValueChanged);
			// 
			// labelLow2
			// 
			this.labelLow2.Location = new System.Drawing.Point(10, 21);
			this.labelLow2.Name = "labelLow2";
			this.labelLow2.Size = new System.Drawing.Size(40, 18);
			this.labelLow2.TabIndex = 2;
			this.labelLow2.Text = "Low";
			this.labelLow2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelHigh2
			// 
			this.labelHigh2.Location = new System.Drawing.Point(360, 21);
			this.labelHigh2.Name = "labelHigh2";
			this.labelHigh2.Size = new System.Drawing.Size(43, 18);
			this.labelHigh2.TabIndex = 4;
			this.labelHigh2.Text = "High";
			// 
			// tabPageParkingRec
			// 
			this.tabPageParkingRec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.tabPageParkingRec.Controls.Add(this.labelEventPark);
			this.tabPageParkingRec.Controls.Add(this.panel2);
			this.tabPageParkingRec.Controls.Add(this.labelParkRecEvent);
			this.tabPageParkingRec.Controls.Add(this.labelParkRecAlways);
			this.tabPageParkingRec.Controls.Add(this.picBoxHelpParkEventEndTiming);
			this.tabPageParkingRec.Controls.Add(this.picBoxHelpParkEventStartTiming);
			this.tabPageParkingRec.Controls.Add(this.labelEndTiming);
			this.tabPageParkingRec.Controls.Add(this.panel3);
			this.tabPageParkingRec.Controls.Add(this.labelAlwaysRecordTime);
			this.tabPageParkingRec.Controls.Add(this.labelStartTiming);
			this.tabPageParkingRec.Controls.Add(this.panel1);
			this.tabPageParkingRec.Controls.Add(this.panel5);
			this.tabPageParkingRec.Controls.Add(this.picBoxHelpEventRec);
			this.tabPageParkingRec.Controls.Add(this.labelEventSensibility);
			this.tabPageParkingRec.Controls.Add(this.checkBoxNotifyEventRec);
			this.tabPageParkingRec.Controls.Add(this.panelParkSense);
			this.tabPageParkingRec.Controls.Add(this.picBoxHelpNotifyParkRec);
			this.tabPageParkingRec.Controls.Add(this.picBoxHelpNotifyEvent);
			this.tabPageParkingRec.Controls.Add(this.checkBoxNotifyParkRec);
			this.tabPageParkingRec.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tabPageParkingRec.Location = new System.Drawing.Point(4, 34);
			this.tabPageParkingRec.Name = "tabPageParkingRec";
			this.tabPageParkingRec.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageParkingRec.Size = new System.Drawing.Size(575, 537);
			this.tabPageParkingRec.TabIndex = 1;
			this.tabPageParkingRec.Text = "Park rec";
			// 
			// labelEventPark
			// 
			this.labelEventPark.AutoSize = true;
			this.labelEventPark.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelEventPark.Location = new System.Drawing.Point(23, 171);
			this.labelEventPark.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelEventPark.Name = "labelEventPark";
			this.labelEventPark.Size = new System.Drawing.Size(112, 18);
			this.labelEventPark.TabIndex = 90;
			this.labelEventPark.Text = "Event Park Rec";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.radioEventParkOff);
			this.panel2.Controls.Add(this.radioEventParkOn);
			this.panel2.Location = new System.Drawing.Point(13, 181);
			this.panel2.Margin = new System.Windows.Forms.Padding(10, 5, 10, 10);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(549, 45);
			this.panel2.TabIndex = 31;
			// 
			// radioEventParkOff
			// 
			this.radioEventParkOff.AutoSize = true;
			this.radioEventParkOff.Checked = true;
			this.radioEventParkOff.Location = new System.Drawing.Point(36, 12);
			this.radioEventParkOff.Name = "radioEventParkOff";
			this.radioEventParkOff.Size = new System.Drawing.Size(48, 25);
			this.radioEventParkOff.TabIndex = 24;
			this.radioEventParkOff.TabStop = true;
			this.radioEventParkOff.Text = "Off";
			this.radioEventParkOff.UseVisualStyleBackColor = true;
			// 
			// radioEventParkOn
			// 
			this.radioEventParkOn.AutoSize = true;
			this.radioEventParkOn.Checked = true;
			this.radioEventParkOn.Location = new System.Drawing.Point(156, 12);
			this.radioEventParkOn.Name = "radioEventParkOn";
			this.radioEventParkOn.Size = new System.Drawing.Size(48, 25);
			this.radioEventParkOn.TabIndex = 22;
			this.radioEventParkOn.TabStop = true;
			this.radioEventParkOn.Text = "On";
			this.radioEventParkOn.UseVisualStyleBackColor = true;
			// 
			// labelParkRecEvent
			// 
			this.labelParkRecEvent.BackColor = System.Drawing.Color.Transparent;
			this.labelParkRecEvent.BorderTick = 2;
			this.labelParkRecEvent.LabelText = "Event Park Rec";
			this.labelParkRecEvent.Location = new System.Drawing.Point(11, 143);
			this.labelParkRecEvent.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.labelParkRecEvent.Name = "labelParkRecEvent";
			this.labelParkRecEvent.Size = new System.Drawing.Size(280, 25);
			this.labelParkRecEvent.TabIndex = 88;
			this.labelParkRecEvent.TabStop = false;
			this.labelParkRecEvent.TitleOffset = 25;
			// 
			// labelParkRecAlways
			// 
			this.labelParkRecAlways.BackColor = System.Drawing.Color.Transparent;
			this.labelParkRecAlways.BorderTick = 2;
			this.labelParkRecAlways.LabelText = "Always Park Rec";
			this.labelParkRecAlways.Location = new System.Drawing.Point(11, 16);
			this.labelParkRecAlways.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.labelParkRecAlways.Name = "labelParkRecAlways";
			this.labelParkRecAlways.Size = new System.Drawing.Size(280, 18);
			this.labelParkRecAlways.TabIndex = 87;
			this.labelParkRecAlways.TabStop = false;
			this.labelParkRecAlways.TitleOffset = 25;
			// 
			// picBoxHelpParkEventEndTiming
			// 
			this.picBoxHelpParkEventEndTiming.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpParkEventEndTiming.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpParkEventEndTiming.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpParkEventEndTiming.Location = new System.Drawing.Point(118, 447);
			this.picBoxHelpParkEventEndTiming.Name = "picBoxHelpParkEventEndTiming";
			this.picBoxHelpParkEventEndTiming.Size = new System.Drawing.Size(54, 16);
			this.picBoxHelpParkEventEndTiming.TabIndex = 86;
			this.picBoxHelpParkEventEndTiming.TabStop = false;
			// 
			// picBoxHelpParkEventStartTiming
			// 
			this.picBoxHelpParkEventStartTiming.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpParkEventStartTiming.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpParkEventStartTiming.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpParkEventStartTiming.Location = new System.Drawing.Point(116, 381);
			this.picBoxHelpParkEventStartTiming.Name = "picBoxHelpParkEventStartTiming";
			this.picBoxHelpParkEventStartTiming.Size = new System.Drawing.Size(54, 16);
			this.picBoxHelpParkEventStartTiming.TabIndex = 26;
			this.picBoxHelpParkEventStartTiming.TabStop = false;
			// 
			// labelEndTiming
			// 
			this.labelEndTiming.AutoSize = true;
			this.labelEndTiming.Location = new System.Drawing.Point(24, 443);
			this.labelEndTiming.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelEndTiming.Name = "labelEndTiming";
			this.labelEndTiming.Size = new System.Drawing.Size(85, 21);
			this.labelEndTiming.TabIndex = 24;
			this.labelEndTiming.Text = "End timing";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.radioEnd2min);
			this.panel3.Controls.Add(this.radioEnd1min);
			this.panel3.Controls.Add(this.radioEnd30sec);
			this.panel3.Location = new System.Drawing.Point(11, 455);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(549, 45);
			this.panel3.TabIndex = 71;
			// 
			// radioEnd2min
			// 
			this.radioEnd2min.AutoSize = true;
			this.radioEnd2min.Location = new System.Drawing.Point(280, 12);
			this.radioEnd2min.Name = "radioEnd2min";
			this.radioEnd2min.Size = new System.Drawing.Size(104, 25);
			this.radioEnd2min.TabIndex = 53;
			this.radioEnd2min.Text = "Before 3 m";
			this.radioEnd2min.UseVisualStyleBackColor = true;
			// 
			// radioEnd1min
			// 
			this.radioEnd1min.AutoSize = true;
			this.radioEnd1min.Location = new System.Drawing.Point(158, 12);
			this.radioEnd1min.Name = "radioEnd1min";
			this.radioEnd1min.Size = new System.Drawing.Size(99, 25);
			this.radioEnd1min.TabIndex = 52;
			this.radioEnd1min.Text = "Before 1m";
			this.radioEnd1min.UseVisualStyleBackColor = true;
			// 
			// radioEnd30sec
			// 
			this.radioEnd30sec.AutoSize = true;
			this.radioEnd30sec.Checked = true;
			this.radioEnd30sec.Location = new System.Drawing.Point(38, 12);
			this.radioEnd30sec.Name = "radioEnd30sec";
			this.radioEnd30sec.Size = new System.Drawing.Size(104, 25);
			this.radioEnd30sec.TabIndex = 51;
			this.radioEnd30sec.TabStop = true;
			this.radioEnd30sec.Text = "Before 0 m";
			this.radioEnd30sec.UseVisualStyleBackColor = true;
			// 
			// labelAlwaysRecordTime
			// 
			this.labelAlwaysRecordTime.AutoSize = true;
			this.labelAlwaysRecordTime.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelAlwaysRecordTime.Location = new System.Drawing.Point(21, 66);
			this.labelAlwaysRecordTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelAlwaysRecordTime.Name = "labelAlwaysRecordTime";
			this.labelAlwaysRecordTime.Size = new System.Drawing.Size(126, 18);
			this.labelAlwaysRecordTime.TabIndex = 23;
			this.labelAlwaysRecordTime.Text = "Recording period";
			// 
			// labelStartTiming
			// 
			this.labelStartTiming.AutoSize = true;
			this.labelStartTiming.Location = new System.Drawing.Point(24, 379);
			this.labelStartTiming.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelStartTiming.Name = "labelStartTiming";
			this.labelStartTiming.Size = new System.Drawing.Size(91, 21);
			this.labelStartTiming.TabIndex = 24;
			this.labelStartTiming.Text = "Start timing";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.radioStart2min);
			this.panel1.Controls.Add(this.radioStart1min);
			this.panel1.Controls.Add(this.radioStart30sec);
			this.panel1.Location = new System.Drawing.Point(11, 389);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(549, 45);
			this.panel1.TabIndex = 61;
			// 
			// radioStart2min
			// 
			this.radioStart2min.AutoSize = true;
			this.radioStart2min.Location = new System.Drawing.Point(280, 12);
			this.radioStart2min.Name = "radioStart2min";
			this.radioStart2min.Size = new System.Drawing.Size(93, 25);
			this.radioStart2min.TabIndex = 43;
			this.radioStart2min.Text = "After 3 m";
			this.radioStart2min.UseVisualStyleBackColor = true;
			// 
			// radioStart1min
			// 
			this.radioStart1min.AutoSize = true;
			this.radioStart1min.Location = new System.Drawing.Point(158, 12);
			this.radioStart1min.Name = "radioStart1min";
			this.radioStart1min.Size = new System.Drawing.Size(93, 25);
			this.radioStart1min.TabIndex = 42;
			this.radioStart1min.Text = "After 1 m";
			this.radioStart1min.UseVisualStyleBackColor = true;
			// 
			// radioStart30sec
			// 
			this.radioStart30sec.AutoSize = true;
			this.radioStart30sec.Checked = true;
			this.radioStart30sec.Location = new System.Drawing.Point(38, 12);
			this.radioStart30sec.Name = "radioStart30sec";
			this.radioStart30sec.Size = new System.Drawing.Size(93, 25);
			this.radioStart30sec.TabIndex = 41;
			this.radioStart30sec.TabStop = true;
			this.radioStart30sec.Text = "After 0 m";
			this.radioStart30sec.UseVisualStyleBackColor = true;
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.radio0min);
			this.panel5.Controls.Add(this.radio1hour);
			this.panel5.Controls.Add(this.radio30min);
			this.panel5.Location = new System.Drawing.Point(11, 76);
			this.panel5.Margin = new System.Windows.Forms.Padding(10, 5, 10, 10);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(549, 45);
			this.panel5.TabIndex = 21;
			// 
			// radio0min
			// 
			this.radio0min.AutoSize = true;
			this.radio0min.Checked = true;
			this.radio0min.Location = new System.Drawing.Point(38, 12);
			this.radio0min.Name = "radio0min";
			this.radio0min.Size = new System.Drawing.Size(48, 25);
			this.radio0min.TabIndex = 24;
			this.radio0min.TabStop = true;
			this.radio0min.Text = "Off";
			this.radio0min.UseVisualStyleBackColor = true;
			// 
			// radio1hour
			// 
			this.radio1hour.AutoSize = true;
			this.radio1hour.Location = new System.Drawing.Point(280, 12);
			this.radio1hour.Name = "radio1hour";
			this.radio1hour.Size = new System.Drawing.Size(74, 25);
			this.radio1hour.TabIndex = 23;
			this.radio1hour.Text = "1 hour";
			this.radio1hour.UseVisualStyleBackColor = true;
			// 
			// radio30min
			// 
			this.radio30min.AutoSize = true;
			this.radio30min.Checked = true;
			this.radio30min.Location = new System.Drawing.Point(158, 12);
			this.radio30min.Name = "radio30min";
			this.radio30min.Size = new System.Drawing.Size(84, 25);
			this.radio30min.TabIndex = 22;
			this.radio30min.TabStop = true;
			this.radio30min.Text = "30 mins";
			this.radio30min.UseVisualStyleBackColor = true;
			// 
			// picBoxHelpEventRec
			// 
			this.picBoxHelpEventRec.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpEventRec.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpEventRec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpEventRec.Location = new System.Drawing.Point(103, 275);
			this.picBoxHelpEventRec.Name = "picBoxHelpEventRec";
			this.picBoxHelpEventRec.Size = new System.Drawing.Size(54, 16);
			this.picBoxHelpEventRec.TabIndex = 25;
			this.picBoxHelpEventRec.TabStop = false;
			// 
			// labelEventSensibility
			// 
			this.labelEventSensibility.AutoSize = true;
			this.labelEventSensibility.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelEventSensibility.Location = new System.Drawing.Point(23, 272);
			this.labelEventSensibility.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelEventSensibility.Name = "labelEventSensibility";
			this.labelEventSensibility.Size = new System.Drawing.Size(79, 18);
			this.labelEventSensibility.TabIndex = 17;
			this.labelEventSensibility.Text = "Sensibility";
			// 
			// checkBoxNotifyEventRec
			// 
			this.checkBoxNotifyEventRec.AutoSize = true;
			this.checkBoxNotifyEventRec.Checked = true;
			this.checkBoxNotifyEventRec.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxNotifyEventRec.Location = new System.Drawing.Point(21, 235);
			this.checkBoxNotifyEventRec.Name = "checkBoxNotifyEventRec";
			this.checkBoxNotifyEventRec.Size = new System.Drawing.Size(119, 25);
			this.checkBoxNotifyEventRec.TabIndex = 41;
			this.checkBoxNotifyEventRec.Text = "Notify events";
			this.checkBoxNotifyEventRec.UseVisualStyleBackColor = true;
			// 
			// panelParkSense
			// 
			this.panelParkSense.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelParkSense.Controls.Add(this.radioParkSenseUser);
			this.panelParkSense.Controls.Add(this.radioParkSenseHigh);
			this.panelParkSense.Controls.Add(this.radioParkSenseNormal);
			this.panelParkSense.Controls.Add(this.trackBarParkSense);
			this.panelParkSense.Controls.Add(this.labelHigh3);
			this.panelParkSense.Controls.Add(this.numericParkSense);
			this.panelParkSense.Controls.Add(this.labelLow3);
			this.panelParkSense.Controls.Add(this.labelG3);
			this.panelParkSense.Location = new System.Drawing.Point(11, 283);
			this.panelParkSense.Name = "panelParkSense";
			this.panelParkSense.Size = new System.Drawing.Size(549, 85);
			this.panelParkSense.TabIndex = 51;
			// 
			// radioParkSenseUser
			// 
			this.radioParkSenseUser.AutoSize = true;
			this.radioParkSenseUser.Location = new System.Drawing.Point(280, 11);
			this.radioParkSenseUser.Name = "radioParkSenseUser";
			this.radioParkSenseUser.Size = new System.Drawing.Size(107, 25);
			this.radioParkSenseUser.TabIndex = 34;
			this.radioParkSenseUser.Text = "UserSetting";
			this.radioParkSenseUser.UseVisualStyleBackColor = true;
			this.radioParkSenseUser.CheckedChanged += new System.EventHandler(this.RadioParkSense_CheckedChanged);
			// 
			// radioParkSenseHigh
			// 
			this.radioParkSenseHigh.AutoSize = true;
			this.radioParkSenseHigh.Location = new System.Drawing.Point(158, 11);
			this.radioParkSenseHigh.Name = "radioParkSenseHigh";
			this.radioParkSenseHigh.Size = new System.Drawing.Size(59, 25);
			this.radioParkSenseHigh.TabIndex = 33;
			this.radioParkSenseHigh.Text = "High";
			this.radioParkSenseHigh.UseVisualStyleBackColor = true;
			this.radioParkSenseHigh.CheckedChanged += new System.EventHandler(this.RadioParkSense_CheckedChanged);
			// 
			// radioParkSenseNormal
			// 
			this.radioParkSenseNormal.AutoSize = true;
			this.radioParkSenseNormal.Checked = true;
			this.radioParkSenseNormal.Location = new System.Drawing.Point(38, 11);
			this.radioParkSenseNormal.Name = "radioParkSenseNormal";
			this.radioParkSenseNormal.Size = new System.Drawing.Size(77, 25);
			this.radioParkSenseNormal.TabIndex = 32;
			this.radioParkSenseNormal.TabStop = true;
			this.radioParkSenseNormal.Text = "Normal";
			this.radioParkSenseNormal.UseVisualStyleBackColor = true;
			this.radioParkSenseNormal.CheckedChanged += new System.EventHandler(this.RadioParkSense_CheckedChanged);
			// 
			// trackBarParkSense
			// 
			this.trackBarParkSense.BarColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
			this.trackBarParkSense.BarColorUnselected = System.Drawing.Color.DimGray;
			this.trackBarParkSense.Location = new System.Drawing.Point(46, 43);
			this.trackBarParkSense.Maximum = 40;
			this.trackBarParkSense.Name = "trackBarParkSense";
			this.trackBarParkSense.Size = new System.Drawing.Size(291, 27);
			this.trackBarParkSense.TabIndex = 7;
			this.trackBarParkSense.TabStop = false;
			this.trackBarParkSense.Thick = 5;
			this.trackBarParkSense.ThickSelected = 0;
			this.trackBarParkSense.Thumb = global::MPlayer_FormVer.Properties.Resources.thumb;
			this.trackBarParkSense.ThumbSize = new System.Drawing.Size(19, 19);
			this.trackBarParkSense.Value = 20;
			this.trackBarParkSense.ValueChanged += new System.EventHandler(this.TrackBarParkSense_ValueChanged);
			// 
			// labelHigh3
			// 
			this.labelHigh3.Location = new System.Drawing.Point(338, 47);
			this.labelHigh3.Name = "labelHigh3";
			this.labelHigh3.Size = new System.Drawing.Size(49, 18);
			this.labelHigh3.TabIndex = 4;
			this.labelHigh3.Text = "High";
			// 
			// numericParkSense
			// 
			this.numericParkSense.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66))))           );
			this.numericParkSense.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericParkSense.DecimalPlaces = 2;
			this.numericParkSense.ForeColor = System.Drawing.Color.White;
			this.numericParkSense.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericParkSense.Location = new System.Drawing.Point(404, 42);
			this.numericParkSense.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            65536});
			this.numericParkSense.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            65536});
			this.numericParkSense.Name = "numericParkSense";
			this.numericParkSense.Size = new System.Drawing.Size(90, 28);
			this.numericParkSense.TabIndex = 35;
			this.numericParkSense.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericParkSense.Value = new decimal(new int[] {
            50,
            0,
            0,
            131072});
			this.numericParkSense.ValueChanged += new System.EventHandler(this.NumericParkSense_ValueChanged);
			// 
			// labelLow3
			// 
			this.labelLow3.Location = new System.Drawing.Point(4, 46);
			this.labelLow3.Name = "labelLow3";
			this.labelLow3.Size = new System.Drawing.Size(40, 18);
			this.labelLow3.TabIndex = 2;
			this.labelLow3.Text = "Low";
			this.labelLow3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelG3
			// 
			this.labelG3.AutoSize = true;
			this.labelG3.Location = new System.Drawing.Point(500, 46);
			this.labelG3.Name = "labelG3";
			this.labelG3.Size = new System.Drawing.Size(20, 21);
			this.labelG3.TabIndex = 5;
			this.labelG3.Text = "G";
			// 
			// picBoxHelpNotifyParkRec
			// 
			this.picBoxHelpNotifyParkRec.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpNotifyParkRec.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpNotifyParkRec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpNotifyParkRec.Location = new System.Drawing.Point(260, 42);
			this.picBoxHelpNotifyParkRec.Name = "picBoxHelpNotifyParkRec";
			this.picBoxHelpNotifyParkRec.Size = new System.Drawing.Size(30, 16);
			this.picBoxHelpNotifyParkRec.TabIndex = 42;
			this.picBoxHelpNotifyParkRec.TabStop = false;
			// 
			// picBoxHelpNotifyEvent
			// 
			this.picBoxHelpNotifyEvent.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpNotifyEvent.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpNotifyEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpNotifyEvent.Location = new System.Drawing.Point(142, 238);
			this.picBoxHelpNotifyEvent.Name = "picBoxHelpNotifyEvent";
			this.picBoxHelpNotifyEvent.Size = new System.Drawing.Size(30, 16);
			this.picBoxHelpNotifyEvent.TabIndex = 30;
			this.picBoxHelpNotifyEvent.TabStop = false;
			// 
			// checkBoxNotifyParkRec
			// 
			this.checkBoxNotifyParkRec.AutoSize = true;
			this.checkBoxNotifyParkRec.Checked = true;
			this.checkBoxNotifyParkRec.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxNotifyParkRec.Location = new System.Drawing.Point(28, 39);
			this.checkBoxNotifyParkRec.Name = "checkBoxNotifyParkRec";
			this.checkBoxNotifyParkRec.Size = new System.Drawing.Size(231, 25);
			this.checkBoxNotifyParkRec.TabIndex = 11;
			this.checkBoxNotifyParkRec.Text = "Notify Parking recording start";
			this.checkBoxNotifyParkRec.UseVisualStyleBackColor = true;
			// 
			// tabPageVideo
			// 
			this.tabPageVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.tabPageVideo.Controls.Add(this.picBoxHelpRearCam);
			this.tabPageVideo.Controls.Add(this.labelRearCam);
			this.tabPageVideo.Controls.Add(this.panel6);
			this.tabPageVideo.Controls.Add(this.labelAudioRecord);
			this.tabPageVideo.Controls.Add(this.picBoxHelpAudioRecord);
			this.tabPageVideo.Controls.Add(this.panelAudioRecord);
			this.tabPageVideo.Controls.Add(this.picBoxHelpVolume);
			this.tabPageVideo.Controls.Add(this.labelVideoQuality);
			this.tabPageVideo.Controls.Add(this.picBoxHelpVideoQuality);
			this.tabPageVideo.Controls.Add(this.labelVolume);
			this.tabPageVideo.Controls.Add(this.panelVolume);
			this.tabPageVideo.Controls.Add(this.panelVideoQuality);
			this.tabPageVideo.Font = new System.Drawing.Font("メイリオ", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tabPageVideo.Location = new System.Drawing.Point(4, 34);
			this.tabPageVideo.Name = "tabPageVideo";
			this.tabPageVideo.Size = new System.Drawing.Size(575, 537);
			this.tabPageVideo.TabIndex = 2;
			this.tabPageVideo.Text = "Video/Audio";
			// 
			// picBoxHelpRearCam
			// 
			this.picBoxHelpRearCam.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpRearCam.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpRearCam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpRearCam.Location = new System.Drawing.Point(142, 16);
			this.picBoxHelpRearCam.Name = "picBoxHelpRearCam";
			this.picBoxHelpRearCam.Size = new System.Drawing.Size(54, 16);
			this.picBoxHelpRearCam.TabIndex = 94;
			this.picBoxHelpRearCam.TabStop = false;
			// 
			// labelRearCam
			// 
			this.labelRearCam.AutoSize = true;
			this.labelRearCam.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelRearCam.Location = new System.Drawing.Point(27, 14);
			this.labelRearCam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelRearCam.Name = "labelRearCam";
			this.labelRearCam.Size = new System.Drawing.Size(121, 18);
			this.labelRearCam.TabIndex = 93;
			this.labelRearCam.Text = "Use rear camera";
			// 
			// panel6
			// 
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.labelOneCameraCaution);
			this.panel6.Controls.Add(this.labelVideoQualityReset);
			this.panel6.Controls.Add(this.radioRearCamOff);
			this.panel6.Controls.Add(this.radioRearCamOn);
			this.panel6.Location = new System.Drawing.Point(12, 24);
			this.panel6.Margin = new System.Windows.Forms.Padding(10, 5, 10, 10);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(549, 95);
			this.panel6.TabIndex = 11;
			// 
			// labelOneCameraCaution
			// 
			this.labelOneCameraCaution.AutoSize = true;
			this.labelOneCameraCaution.Location = new System.Drawing.Point(33, 13);
			this.labelOneCameraCaution.Name = "labelOneCameraCaution";
			this.labelOneCameraCaution.Size = new System.Drawing.Size(341, 21);
			this.labelOneCameraCaution.TabIndex = 26;
			this.labelOneCameraCaution.Text = "Rear camera cannot use for One camera model.";
			// 
			// labelVideoQualityReset
			// 
			this.labelVideoQualityReset.AutoSize = true;
			this.labelVideoQualityReset.Location = new System.Drawing.Point(33, 65);
			this.labelVideoQualityReset.Name = "labelVideoQualityReset";
			this.labelVideoQualityReset.Size = new System.Drawing.Size(377, 21);
			this.labelVideoQualityReset.TabIndex = 25;
			this.labelVideoQualityReset.Text = "When On, Video quality is set to Normal (1280x720)";
			// 
			// radioRearCamOff
			// 
			this.radioRearCamOff.AutoSize = true;
			this.radioRearCamOff.Checked = true;
			this.radioRearCamOff.Location = new System.Drawing.Point(37, 37);
			this.radioRearCamOff.Name = "radioRearCamOff";
			this.radioRearCamOff.Size = new System.Drawing.Size(48, 25);
			this.radioRearCamOff.TabIndex = 24;
			this.radioRearCamOff.TabStop = true;
			this.radioRearCamOff.Text = "Off";
			this.radioRearCamOff.UseVisualStyleBackColor = true;
			this.radioRearCamOff.CheckedChanged += new System.EventHandler(this.RadioRearCam_CheckedChanged);
			// 
			// radioRearCamOn
			// 
			this.radioRearCamOn.AutoSize = true;
			this.radioRearCamOn.Checked = true;
			this.radioRearCamOn.Location = new System.Drawing.Point(271, 37);
			this.radioRearCamOn.Name = "radioRearCamOn";
			this.radioRearCamOn.Size = new System.Drawing.Size(48, 25);
			this.radioRearCamOn.TabIndex = 22;
			this.radioRearCamOn.TabStop = true;
			this.radioRearCamOn.Text = "On";
			this.radioRearCamOn.UseVisualStyleBackColor = true;
			this.radioRearCamOn.CheckedChanged += new System.EventHandler(this.RadioRearCam_CheckedChanged);
			// 
			// labelAudioRecord
			// 
			this.labelAudioRecord.AutoSize = true;
			this.labelAudioRecord.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelAudioRecord.Location = new System.Drawing.Point(25, 200);
			this.labelAudioRecord.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelAudioRecord.Name = "labelAudioRecord";
			this.labelAudioRecord.Size = new System.Drawing.Size(117, 18);
			this.labelAudioRecord.TabIndex = 28;
			this.labelAudioRecord.Text = "Audio recording";
			// 
			// picBoxHelpAudioRecord
			// 
			this.picBoxHelpAudioRecord.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpAudioRecord.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpAudioRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpAudioRecord.Location = new System.Drawing.Point(143, 203);
			this.picBoxHelpAudioRecord.Name = "picBoxHelpAudioRecord";
			this.picBoxHelpAudioRecord.Size = new System.Drawing.Size(30, 16);
			this.picBoxHelpAudioRecord.TabIndex = 29;
			this.picBoxHelpAudioRecord.TabStop = false;
			// 
			// panelAudioRecord
			// 
			this.panelAudioRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelAudioRecord.Controls.Add(this.radioAudioOn);
			this.panelAudioRecord.Controls.Add(this.radioAudioOff);
			this.panelAudioRecord.Location = new System.Drawing.Point(12, 211);
			this.panelAudioRecord.Name = "panelAudioRecord";
			this.panelAudioRecord.Size = new System.Drawing.Size(548, 45);
			this.panelAudioRecord.TabIndex = 31;
			// 
			// radioAudioOn
			// 
			this.radioAudioOn.AutoSize = true;
			this.radioAudioOn.Checked = true;
			this.radioAudioOn.Location = new System.Drawing.Point(37, 12);
			this.radioAudioOn.Name = "radioAudioOn";
			this.radioAudioOn.Size = new System.Drawing.Size(76, 25);
			this.radioAudioOn.TabIndex = 21;
			this.radioAudioOn.TabStop = true;
			this.radioAudioOn.Text = "Record";
			this.radioAudioOn.UseVisualStyleBackColor = true;
			// 
			// radioAudioOff
			// 
			this.radioAudioOff.AutoSize = true;
			this.radioAudioOff.Location = new System.Drawing.Point(271, 12);
			this.radioAudioOff.Name = "radioAudioOff";
			this.radioAudioOff.Size = new System.Drawing.Size(113, 25);
			this.radioAudioOff.TabIndex = 22;
			this.radioAudioOff.Text = "Don\'t record";
			this.radioAudioOff.UseVisualStyleBackColor = true;
			// 
			// picBoxHelpVolume
			// 
			this.picBoxHelpVolume.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpVolume.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpVolume.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpVolume.Location = new System.Drawing.Point(135, 270);
			this.picBoxHelpVolume.Name = "picBoxHelpVolume";
			this.picBoxHelpVolume.Size = new System.Drawing.Size(30, 16);
			this.picBoxHelpVolume.TabIndex = 26;
			this.picBoxHelpVolume.TabStop = false;
			// 
			// labelVideoQuality
			// 
			this.labelVideoQuality.AutoSize = true;
			this.labelVideoQuality.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelVideoQuality.Location = new System.Drawing.Point(27, 133);
			this.labelVideoQuality.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelVideoQuality.Name = "labelVideoQuality";
			this.labelVideoQuality.Size = new System.Drawing.Size(99, 18);
			this.labelVideoQuality.TabIndex = 2;
			this.labelVideoQuality.Text = "Video quality";
			// 
			// picBoxHelpVideoQuality
			// 
			this.picBoxHelpVideoQuality.BackColor = System.Drawing.Color.Transparent;
			this.picBoxHelpVideoQuality.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
			this.picBoxHelpVideoQuality.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.picBoxHelpVideoQuality.Location = new System.Drawing.Point(127, 136);
			this.picBoxHelpVideoQuality.Name = "picBoxHelpVideoQuality";
			this.picBoxHelpVideoQuality.Size = new System.Drawing.Size(30, 16);
			this.picBoxHelpVideoQuality.TabIndex = 25;
			this.picBoxHelpVideoQuality.TabStop = false;
			// 
			// labelVolume
			// 
			this.labelVolume.AutoSize = true;
			this.labelVolume.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelVolume.Location = new System.Drawing.Point(24, 268);
			this.labelVolume.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelVolume.Name = "labelVolume";
			this.labelVolume.Size = new System.Drawing.Size(110, 18);
			this.labelVolume.TabIndex = 22;
			this.labelVolume.Text = "Volume setting";
			// 
			// panelVolume
			// 
			this.panelVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelVolume.Controls.Add(this.panelBuzzer);
			this.panelVolume.Controls.Add(this.panelGuidance);
			this.panelVolume.Location = new System.Drawing.Point(11, 278);
			this.panelVolume.Name = "panelVolume";
			this.panelVolume.Size = new System.Drawing.Size(549, 98);
			this.panelVolume.TabIndex = 41;
			// 
			// panelBuzzer
			// 
			this.panelBuzzer.Controls.Add(this.labelOpeBuzzer);
			this.panelBuzzer.Controls.Add(this.labelBuzzerVolume);
			this.panelBuzzer.Controls.Add(this.trackBarBuzzer);
			this.panelBuzzer.Location = new System.Drawing.Point(18, 15);
			this.panelBuzzer.Name = "panelBuzzer";
			this.panelBuzzer.Size = new System.Drawing.Size(526, 32);
			this.panelBuzzer.TabIndex = 31;
			this.panelBuzzer.TabStop = true;
			// 
			// labelOpeBuzzer
			// 
			this.labelOpeBuzzer.AutoSize = true;
			this.labelOpeBuzzer.Location = new System.Drawing.Point(5, 6);
			this.labelOpeBuzzer.Name = "labelOpeBuzzer";
			this.labelOpeBuzzer.Size = new System.Drawing.Size(129, 21);
			this.labelOpeBuzzer.TabIndex = 12;
			this.labelOpeBuzzer.Text = "Operation buzzer";
			// 
			// labelBuzzerVolume
			// 
			this.labelBuzzerVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48))))           );
			this.labelBuzzerVolume.BkColor = System.Drawing.Color.Transparent;
			this.labelBuzzerVolume.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.labelBuzzerVolume.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.labelBuzzerVolume.Font = new System.Drawing.Font("Meiryo UI", 10.50F);
			this.labelBuzzerVolume.ForeColor = System.Drawing.Color.White;
			this.labelBuzzerVolume.Location = new System.Drawing.Point(463, 7);
			this.labelBuzzerVolume.Name = "labelBuzzerVolume";
			this.labelBuzzerVolume.ReadOnly = true;
			this.labelBuzzerVolume.Size = new System.Drawing.Size(35, 18);
			this.labelBuzzerVolume.TabIndex = 95;
			this.labelBuzzerVolume.Text = "2";
			this.labelBuzzerVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.labelBuzzerVolume.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LabelBuzzerVolume_KeyDown);
			// 
			// trackBarBuzzer
			// 
			this.trackBarBuzzer.BarColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
			this.trackBarBuzzer.BarColorUnselected = System.Drawing.Color.DimGray;
			this.trackBarBuzzer.Location = new System.Drawing.Point(138, 3);
			this.trackBarBuzzer.Maximum = 4;
			this.trackBarBuzzer.Name = "trackBarBuzzer";
			this.trackBarBuzzer.Size = new System.Drawing.Size(318, 26);
			this.trackBarBuzzer.TabIndex = 27;
			this.trackBarBuzzer.TabStop = false;
			this.trackBarBuzzer.Thick = 5;
			this.trackBarBuzzer.ThickSelected = 0;
			this.trackBarBuzzer.Thumb = global::MPlayer_FormVer.Properties.Resources.thumb;
			this.trackBarBuzzer.ThumbSize = new System.Drawing.Size(19, 19);
			this.trackBarBuzzer.Value = 2;
			this.trackBarBuzzer.ValueChanged += new System.EventHandler(this.TrackBarBuzzer_ValueChanged);
			// 
			// panelGuidance
			// 
			this.panelGuidance.Controls.Add(this.labelGuidanceVolume);
			this.panelGuidance.Controls.Add(this.trackBarGuidance);
			this.panelGuidance.Controls.Add(this.labelGuidance);
			this.panelGuidance.Location = new System.Drawing.Point(18, 53);
			this.panelGuidance.Name = "panelGuidance";
			this.panelGuidance.Size = new System.Drawing.Size(526, 32);
			this.panelGuidance.TabIndex = 32;
			this.panelGuidance.TabStop = true;
			// 
			// labelGuidanceVolume
			// 
			this.labelGuidanceVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48))))           );
			this.labelGuidanceVolume.BkColor = System.Drawing.Color.Transparent;
			this.labelGuidanceVolume.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.labelGuidanceVolume.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.labelGuidanceVolume.Font = new System.Drawing.Font("Meiryo UI", 10.50F);
			this.labelGuidanceVolume.ForeColor = System.Drawing.Color.White;
			this.labelGuidanceVolume.Location = new System.Drawing.Point(463, 6);
			this.labelGuidanceVolume.Name = "labelGuidanceVolume";
			this.labelGuidanceVolume.ReadOnly = true;
			this.labelGuidanceVolume.Size = new System.Drawing.Size(35, 18);
			this.labelGuidanceVolume.TabIndex = 96;
			this.labelGuidanceVolume.Text = "2";
			this.labelGuidanceVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.labelGuidanceVolume.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LabelGuidanceVolume_KeyDown);
			// 
			// trackBarGuidance
			// 
			this.trackBarGuidance.BarColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(160)))));
			this.trackBarGuidance.BarColorUnselected = System.Drawing.Color.DimGray;
			this.trackBarGuidance.Location = new System.Drawing.Point(138, 3);
			this.trackBarGuidance.Maximum = 4;
			this.trackBarGuidance.Name = "trackBarGuidance";
			this.trackBarGuidance.Size = new System.Drawing.Size(318, 26);
			this.trackBarGuidance.TabIndex = 92;
			this.trackBarGuidance.TabStop = false;
			this.trackBarGuidance.Thick = 5;
			this.trackBarGuidance.ThickSelected = 0;
			this.trackBarGuidance.Thumb = global::MPlayer_FormVer.Properties.Resources.thumb;
			this.trackBarGuidance.ThumbSize = new System.Drawing.Size(19, 19);
			this.trackBarGuidance.Value = 2;
			this.trackBarGuidance.ValueChanged += new System.EventHandler(this.TrackBarGuidance_ValueChanged);
			// 
			// labelGuidance
			// 
			this.labelGuidance.AutoSize = true;
			this.labelGuidance.Location = new System.Drawing.Point(5, 6);
			this.labelGuidance.Name = "labelGuidance";
			this.labelGuidance.Size = new System.Drawing.Size(113, 21);
			this.labelGuidance.TabIndex = 12;
			this.labelGuidance.Text = "Voice guidance";
			// 
			// panelVideoQuality
			// 
			this.panelVideoQuality.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelVideoQuality.Controls.Add(this.radioVideoHigh);
			this.panelVideoQuality.Controls.Add(this.radioVideoStd);
			this.panelVideoQuality.Location = new System.Drawing.Point(11, 143);
			this.panelVideoQuality.Name = "panelVideoQuality";
			this.panelVideoQuality.Size = new System.Drawing.Size(549, 45);
			this.panelVideoQuality.TabIndex = 21;
			// 
			// radioVideoHigh
			// 
			this.radioVideoHigh.AutoSize = true;
			this.radioVideoHigh.Location = new System.Drawing.Point(38, 12);
			this.radioVideoHigh.Name = "radioVideoHigh";
			this.radioVideoHigh.Size = new System.Drawing.Size(156, 25);
			this.radioVideoHigh.TabIndex = 11;
			this.radioVideoHigh.Text = "High (1920x1080)";
			this.radioVideoHigh.UseVisualStyleBackColor = true;
			this.radioVideoHigh.CheckedChanged += new System.EventHandler(this.RadioVideoQuality_CheckedChanged);
			// 
			// radioVideoStd
			// 
			this.radioVideoStd.AutoSize = true;
			this.radioVideoStd.Checked = true;
			this.radioVideoStd.Location = new System.Drawing.Point(272, 12);
			this.radioVideoStd.Name = "radioVideoStd";
			this.radioVideoStd.Size = new System.Drawing.Size(165, 25);
			this.radioVideoStd.TabIndex = 12;
			this.radioVideoStd.TabStop = true;
			this.radioVideoStd.Text = "Normal (1280x720)";
			this.radioVideoStd.UseVisualStyleBackColor = true;
			this.radioVideoStd.CheckedChanged += new System.EventHandler(this.RadioVideoQuality_CheckedChanged);
			// 
			// tabPageWiFi
			// 
			this.tabPageWiFi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.tabPageWiFi.Controls.Add(this.labelOnlyForWiFi);
			this.tabPageWiFi.Controls.Add(this.labelWiFiPwdReset);
			this.tabPageWiFi.Controls.Add(this.panel4);
			this.tabPageWiFi.Location = new System.Drawing.Point(4, 34);
			this.tabPageWiFi.Name = "tabPageWiFi";
			this.tabPageWiFi.Size = new System.Drawing.Size(575, 537);
			this.tabPageWiFi.TabIndex = 3;
			this.tabPageWiFi.Text = "Wi-Fi";
			// 
			// labelOnlyForWiFi
			// 
			this.labelOnlyForWiFi.AutoSize = true;
			this.labelOnlyForWiFi.Location = new System.Drawing.Point(24, 141);
			this.labelOnlyForWiFi.Name = "labelOnlyForWiFi";
			this.labelOnlyForWiFi.Size = new System.Drawing.Size(235, 18);
			this.labelOnlyForWiFi.TabIndex = 29;
			this.labelOnlyForWiFi.Text = "※Available only for Wi-Fi model.";
			// 
			// labelWiFiPwdReset
			// 
			this.labelWiFiPwdReset.AutoSize = true;
			this.labelWiFiPwdReset.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelWiFiPwdReset.Location = new System.Drawing.Point(24, 13);
			this.labelWiFiPwdReset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelWiFiPwdReset.Name = "labelWiFiPwdReset";
			this.labelWiFiPwdReset.Size = new System.Drawing.Size(116, 18);
			this.labelWiFiPwdReset.TabIndex = 26;
			this.labelWiFiPwdReset.Text = "Password Reset";
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.labelWiFiPwdReset_Info);
			this.panel4.Controls.Add(this.checkBoxWiFiPwdReset);
			this.panel4.Location = new System.Drawing.Point(11, 24);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(549, 104);
			this.panel4.TabIndex = 27;
			// 
			// labelWiFiPwdReset_Info
			// 
			this.labelWiFiPwdReset_Info.Location = new System.Drawing.Point(33, 13);
			this.labelWiFiPwdReset_Info.Name = "labelWiFiPwdReset_Info";
			this.labelWiFiPwdReset_Info.Size = new System.Drawing.Size(481, 49);
			this.labelWiFiPwdReset_Info.TabIndex = 29;
			this.labelWiFiPwdReset_Info.Text = "Reset Wi-Fi password to shipping default.\r\nTo change password, please use smartp" +
    "hone application.";
			// 
			// checkBoxWiFiPwdReset
			// 
			this.checkBoxWiFiPwdReset.AutoSize = true;
			this.checkBoxWiFiPwdReset.Checked = true;
			this.checkBoxWiFiPwdReset.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxWiFiPwdReset.Location = new System.Drawing.Point(36, 65);
			this.checkBoxWiFiPwdReset.Name = "checkBoxWiFiPwdReset";
			this.checkBoxWiFiPwdReset.Size = new System.Drawing.Size(176, 22);
			this.checkBoxWiFiPwdReset.TabIndex = 84;
			this.checkBoxWiFiPwdReset.Text = "Reset Wi-Fi Password";
			this.checkBoxWiFiPwdReset.UseVisualStyleBackColor = true;
			// 
			// SettingWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
			this.ClientSize = new System.Drawing.Size(584, 620);
			this.Controls.Add(this.buttonDefault);
			this.Controls.Add(this.labelDrvVersion);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Font = new System.Drawing.Font("Meiryo UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Recorder setting";
			this.Load += new System.EventHandler(this.SettingWindow_Load);
			this.tabControl.ResumeLayout(false);
			this.tabPageSensor.ResumeLayout(false);
			this.tabPageSensor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpDirCorrect)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpHorizontalCorrection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpSensibility)).EndInit();
			this.panelDirection.ResumeLayout(false);
			this.panelDirection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarMoveDir)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDirection)).EndInit();
			this.panelSense.ResumeLayout(false);
			this.panelSense.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSense)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericSense)).EndInit();
			this.panelHorizon.ResumeLayout(false);
			this.panelHorizon.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarHorizon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericHorizon)).EndInit();
			this.tabPageParkingRec.ResumeLayout(false);
			this.tabPageParkingRec.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpParkEventEndTiming)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpParkEventStartTiming)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpEventRec)).EndInit();
			this.panelParkSense.ResumeLayout(false);
			this.panelParkSense.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarParkSense)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericParkSense)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpNotifyParkRec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpNotifyEvent)).EndInit();
			this.tabPageVideo.ResumeLayout(false);
			this.tabPageVideo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpRearCam)).EndInit();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpAudioRecord)).EndInit();
			this.panelAudioRecord.ResumeLayout(false);
			this.panelAudioRecord.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBoxHelpVideoQuality)).EndInit();
			this.panelVolume.ResumeLayout(false);
			this.panelBuzzer.ResumeLayout(false);
			this.panelBuzzer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarBuzzer)).EndInit();
			this.panelGuidance.ResumeLayout(false);
			this.panelGuidance.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarGuidance)).EndInit();
			this.panelVideoQuality.ResumeLayout(false);
			this.panelVideoQuality.PerformLayout();
			this.tabPageWiFi.ResumeLayout(false);
			this.tabPageWiFi.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
