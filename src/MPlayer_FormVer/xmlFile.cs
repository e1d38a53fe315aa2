/*
 * Saves and loads the application settings as settings.xml under MainForm.Instance.AppFilesPath,
 * using DataContractSerializer on the nested SettingParam class. ReadXml never lets a read or
 * parse error escape: it falls back to a fresh object and then fills empty or zero fields with
 * defaults. WriteXml serializes into memory, reloads the result with XDocument and saves that to a
 * newly created file whose access rule grants Everyone full control. The constructor needs
 * MainForm.Instance to be set, since the path is built from it.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Runtime.Serialization;		// DataContractに必要
using System.Xml.Linq;
using System.Windows.Forms;

namespace MPlayer_FormVer
{
    /// <summary>
    /// アプリケーション設定の保存・読み込み処理
    /// </summary>
    public class XmlFile
    {
        // アプリケーション設定
        [DataContractAttribute(Namespace = "OBTARIO-68_VIEWER")]
        public class SettingParam
        {
            /// <summary>
            /// Used by ReadXml when MapURL is empty; it already carries a query string, which the
            /// map page needs because it appends '&amp;key=' directly.
            /// </summary>
            public const string DefaultMapURL = "http://maps.googleapis.com/maps/api/js?v=quarterly&region=JP&language=ja";
            public const int DefaultMapZoomLV = 13;
            public const int DefaultMaxThumbCache = 1000;
            public const int DefaultVRender = 0;


            /// <summary>
            /// Each DataMember property is stored under its name; an element missing from an older
            /// file leaves the property at its default, which ReadXml then replaces.
            /// </summary>
            [DataMemberAttribute]
            public string MapURL { get; set; }

            [DataMemberAttribute]
            public int MapZoomLv { get; set; }

            [DataMemberAttribute]
            public int MaxThumbCache { get; set; }

            [DataMemberAttribute]
            public string BackupPath { get; set; }

            [DataMemberAttribute]
            public string GoogleEarthCustomInstallPath { get; set; }

            [DataMemberAttribute]
            public int DebugOut { get; set; }

            [DataMemberAttribute]
            public int VRender { get; set; }
        }

        // xml内のノード情報
        public struct XmlSettings
        {
            public string KeyName;
            public string KeyValue;
        }

        private string xmlFilePath;
        private string xmlFileName = "settings.xml";

        /// <summary>
        /// アプリケーション設定ファイルの保存パスを取得する
        /// </summary>
        public XmlFile()
        {
            // The path is combined once here, so a later change to AppFilesPath does not move the
            // settings file for this instance.
            xmlFilePath = Path.Combine(MainForm.Instance.AppFilesPath, xmlFileName);
        }

        /// <summary>
        /// アプリケーション設定ファイルを開く
        /// </summary>
        /// <returns>読み取った内容</returns>
        public SettingParam ReadXml()
        {
            // This object is kept if reading fails, so a missing or unreadable file yields the
            // same defaults as a first run.
            SettingParam sp = new SettingParam();

            try
            {
                DataContractSerializer ser = new DataContractSerializer(typeof(SettingParam));

                using (FileStream fs = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
                {
                    sp = (SettingParam)ser.ReadObject(fs);
                }
            }
            catch
            {
                // Every exception is swallowed; the message goes only to the console.
                Console.WriteLine("アプリケーション設定の読み取りに失敗");
            }

            // パラメータが未登録またはアップデートでパラメータのバージョンアップがあった場合用の処理
            if (string.IsNullOrEmpty(sp.MapURL)) { sp.MapURL = SettingParam.DefaultMapURL; }
            // Zero counts as unset, so a stored zoom level of 0 becomes 13 and a thumbnail cache
            // size of 0 becomes 1000.
            if (sp.MapZoomLv == 0) { sp.MapZoomLv = SettingParam.DefaultMapZoomLV; }
            if (sp.MaxThumbCache == 0) { sp.MaxThumbCache = SettingParam.DefaultMaxThumbCache; }
            // An empty backup path falls back to the user's Videos folder.
            if (string.IsNullOrEmpty(sp.BackupPath)){ sp.BackupPath = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos); }
            // A null path becomes an empty string, so readers of this property never get null.
            if (string.IsNullOrEmpty(sp.GoogleEarthCustomInstallPath)) { sp.GoogleEarthCustomInstallPath = string.Empty; }

            return sp;
        }

        /// <summary>
        /// アプリケーション設定ファイルに引数の内容を保存する
        /// </summary>
        /// <param name="sp">保存する設定パラメータ</param>
        public void WriteXml(SettingParam sp)
        {
            try
            {
                DataContractSerializer ser = new DataContractSerializer(typeof(SettingParam));

                // The created file gets an access rule allowing full control to the Everyone
                // account.
                FileSystemAccessRule rule = new FileSystemAccessRule
                (new NTAccount("Everyone"),
                FileSystemRights.FullControl,  AccessControlType.Allow);

                FileSecurity fileSecurity = new FileSecurity();
                fileSecurity.AddAccessRule(rule);

                using (MemoryStream ms = new MemoryStream())
                {
                    // FileMode.Create truncates any existing file, and FileShare.None blocks other
                    // opens until the stream is closed.
                    using (FileStream fs = new FileStream(xmlFilePath, FileMode.Create, FileSystemRights.Write, FileShare.None, 16384, FileOptions.None, fileSecurity))
                    {
                        // The serializer output goes to memory first, then is rewound and parsed
                        // so that XDocument writes the document to the file.
                        ser.WriteObject(ms, sp);                                // memoryStream上でXMLドキュメント作成
                        ms.Seek(0, SeekOrigin.Begin);                           // 先頭にシーク

                        XDocument.Load(ms).Save(fs);                            // ファイルストリーム上にXMLドキュメントを保存
                    }
                }
            }
            catch
            {
                // Failures, including access or path errors, are only written to the console; the
                // caller is not told.
                Console.WriteLine("アプリケーション設定の保存に失敗");
            }
        }
    }
}
