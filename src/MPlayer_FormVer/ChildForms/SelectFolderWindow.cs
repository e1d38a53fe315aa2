/*
 * A modal picker that fills a drop-down either with the subfolders of a base folder (Cleanup and
 * Open) or with removable drives (DriveSelect), and keeps that list current while it is open. In
 * folder mode a FileSystemWatcher on directory names rebuilds the list on the UI thread and keeps
 * the previous choice. In drive mode the window handle is registered with SHChangeNotifyRegister,
 * so the shell sends drive and media events to WndProc as WM_SHNOTIFY. Each selection change
 * recomputes SelectedFolder and SelectedDrive, which the caller reads after an OK close. The combo
 * box and the OK button stay disabled whenever the list is empty.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace MPlayer_FormVer.ChildForms {
	public partial class SelectFolderWindow : Form {
		#region "定数／列挙型"
		/// <summary>
		/// Win32定数  拡張使い方フラグ一覧
		/// </summary>
		private enum SHCNE : uint {
			/// <summary>
			/// メディアをドライブに挿入した場合。
			/// </summary>
			SHCNE_MEDIAINSERTED = 0x00000020,
			/// <summary>
			/// メディアをドライブから取り出した場合
			/// </summary>
			SHCNE_MEDIAREMOVED = 0x00000040,
			/// <summary>
			/// ドライブを取り外した場合
			/// </summary>
			SHCNE_DRIVEREMOVED = 0x00000080,
			/// <summary>
			/// ドライブを接続した場合
			/// </summary>
			SHCNE_DRIVEADD = 0x00000100
		}

		/// <summary>
		/// Win32定数 フラグ一覧
		/// </summary>
		private enum SHCNF : int {
			/// <summary>
			/// SHCHANGENOTIFYのdwItem1は、ITEMIDLIST 構造体へのポインター
			/// </summary>
			SHCNF_IDLIST = 0x0000,
			/// <summary>
			/// フラグの種類を示すマスク
			/// </summary>
			SHCNF_TYPE = 0x00FF,
		}

		/// <summary>
		/// Win32定数 ウィンドウメッセージ
		/// </summary>
		private enum WM : UInt32 {
			/// <summary>
			/// デバイスに対する変更の認識
			/// </summary>
			WM_DEVICECHANGE = 0x0219,
			/// <summary>
			/// SHRegisterNotify API のメッセージ
			/// </summary>
			WM_SHNOTIFY = 0x0401
		}



		#endregion



		#region "構造体"


		/// <summary>
		/// 変更通知エントリ
		/// </summary>
		private struct SHChangeNotifyEntry {
			/// <summary>
			/// PIDL
			/// </summary>
			public IntPtr PIdl;

			/// <summary>
			/// Marshalled as a 4-byte Win32 BOOL so the struct matches the native entry layout.
			/// </summary>
			[MarshalAs(UnmanagedType.Bool)]
			public Boolean Recursively;
		}

		/// <summary>
		/// シェル通知構造体
		/// </summary>
		private struct SHNOTIFYSTRUCT {
			public uint DwItem1;
			public uint DwItem2;
		}


		#endregion

		#region "DLLImport"

		/// <summary>
		/// 通知の受取をIndowsに対して登録
		/// </summary>
		/// <param name="hWnd"></param>
		/// <param name="fSrc"></param>
		/// <param name="fEvent"></param>
		/// <param name="wMsg"></param>
		/// <param name="cEnt"></param>
		/// <param name="pFsne"></param>
		/// <returns></returns>
		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		static extern uint SHChangeNotifyRegister(IntPtr hWnd, SHCNF fSrc, SHCNE fEvent, uint wMsg, int cEnt, ref SHChangeNotifyEntry pFsne);

		/// <summary>
		/// IDListからパスを取得
		/// </summary>
		/// <param name="pidl"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		static extern int SHGetPathFromIDList(IntPtr pidl, StringBuilder path);


		#endregion



		#region "Constructor mess"

		/// <summary>
		/// baseFolder_ is used only in Cleanup and Open modes. DriveSelect leaves BaseFolder null,
		/// and SelectedIndexChanged never reads it in that mode.
		/// </summary>
		public SelectFolderWindow(String baseFolder_, Usages usage_) {
			this.InitializeComponent();

			// フォントサイズ調整
			Action<Control> FontSizeChange = new Action<Control>(cnt => cnt.Font = new Font("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti));
			FontSizeChange(this.labelSelectFolder);
			FontSizeChange(this.comboList);
			FontSizeChange(this.buttonOK);
			FontSizeChange(this.buttonCancel);

			this.Usage = usage_;
			switch (this.Usage) {
				case Usages.Cleanup: {
						this.Text = Properties.Resources.STRING_CLEANUP;
						this.labelSelectFolder.Text = Properties.Resources.STRING_SELECT_FOLDER_CLEANUP;
						break;
					}
				case Usages.Open: {
						this.Text = Properties.Resources.STRING_OPEN_BACKUP_FOLDER;
						this.labelSelectFolder.Text = Properties.Resources.STRING_SELECT_FOLDER_OPEN;
						break;
					}
				case Usages.DriveSelect: {
						this.Text = Properties.Resources.STRING_SELECT_DRIVE;
						this.labelSelectFolder.Text = Properties.Resources.STRING_SELECT_DRIVE_OPEN;
						break;
					}
			}
			this.buttonOK.Text = Properties.Resources.STRING_OK;
			this.buttonCancel.Text = Properties.Resources.STRING_CANCEL;

			// In folder mode the watcher is registered before the list is filled. Drive mode reads
			// this.Handle, which creates the window handle inside the constructor so notifications
			// have a target.
			switch (this.Usage) {
				case Usages.Cleanup:
				case Usages.Open: {
						// フォルダ選択の場合
						this.BaseFolder = baseFolder_;

						// フォルダ監視を開始
						this.RegisterFolderWatcher(this.BaseFolder);
						// フォルダ取得し、ドロップダウンに突っ込む
						this.GetDirectorys(this.BaseFolder, comboList);
						break;
					}
				case Usages.DriveSelect: {
						// ドライブ選択の場合
						this.BaseFolder = null;
						// ドライブの変更を監視対象にして
						this.RegisterChangeNotify();
						// ドロップダウンにドライブをいれる
						this.GetRemovalDrives(this.comboList);
						break;
					}
			}

			// Runs a final enable pass, so an empty initial list leaves OK disabled.
			this.EnableDisableControls();
		}

		#endregion

		#region "プロパティ"

		/// <summary>
		/// 選択フォルダ
		/// </summary>
		public String SelectedFolder { get; set; }

		/// <summary>
		/// ドライブ
		/// </summary>
		public String SelectedDrive { get; set; }

		public Usages Usage { get; set; }

		public String BaseFolder { get; set; }

		public enum Usages : int {
			Cleanup = 0, Open = 1, DriveSelect = 2
		}

		#endregion

		#region "オーバーライド"
		/// <summary>
		/// ウィンドウプロシージャ
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m) {
			// Only WM_SHNOTIFY is handled here; every other message goes to the base procedure.
			// LParam carries the event id, and WParam points at the affected item's PIDL, which
			// Marshal.ReadIntPtr fetches.
			if (m.Msg == (ushort)WM.WM_SHNOTIFY) {
				//Shell_Notifyメッセージはドライブの変更を検出した時発行される
				SHCNE eventId = (SHCNE)(uint)(int)m.LParam;

				switch (eventId) {
					// When a drive is added or removed, the whole removable-drive list is rebuilt
					// and the first entry is selected.
					case SHCNE.SHCNE_DRIVEREMOVED: {    //ドライブが抜けました
						this.GetRemovalDrives(this.comboList);
						break;
					}
					case SHCNE.SHCNE_DRIVEADD: {    //ドライブが挿入されました
						this.GetRemovalDrives(this.comboList);
						break;
					}
					case SHCNE.SHCNE_MEDIAINSERTED: {
						// The buffer holds 260 characters. A root path such as "E:\" yields "E:",
						// and the matching entry is rewritten as "E:" plus the current label. If
						// no entry matches, only the first entry is reselected.
						StringBuilder path = new StringBuilder(260);
						SHGetPathFromIDList(Marshal.ReadIntPtr(m.WParam), path);
						if (path.ToString().Length >= 3) {
							String driveLetter = path.ToString().Substring(0, 2);
							String volumeLabel = this.GetDriveVolumeLabel(driveLetter);

							int indexOfCombo = ReturnComboboxIndex(this.comboList, driveLetter);
							if (indexOfCombo == -1) {
								//入っていないとき
								if (this.comboList.Items.Count > 0) {
									this.comboList.SelectedIndex = 0;
								}
							} else {
								//入っているとき
								this.comboList.Items[indexOfCombo] = driveLetter + volumeLabel;
							}
						}
						break;
					}
					case SHCNE.SHCNE_MEDIAREMOVED: {
						// Handled the same way as insertion. If the drive now reports not ready,
						// GetDriveVolumeLabel returns "", so the entry becomes a bare "E:".
						StringBuilder path = new StringBuilder(260);
						SHGetPathFromIDList(Marshal.ReadIntPtr(m.WParam), path);
						if (path.ToString().Length >= 3) {
							String driveLetter = path.ToString().Substring(0, 2);
							String volumeLabel = this.GetDriveVolumeLabel(driveLetter);

							int indexOfCombo = ReturnComboboxIndex(this.comboList, driveLetter);
							if (indexOfCombo == -1) {
								//入っていないとき
								if (this.comboList.Items.Count > 0) {
									this.comboList.SelectedIndex = 0;
								}
							} else {
								//入っているとき
								this.comboList.Items[indexOfCombo] = driveLetter + volumeLabel;
							}
						}
						break;
					}
				}
				// Any shell notice can change the item count, so the enabled state is recomputed.
				this.EnableDisableControls();
			} else {
				base.WndProc(ref m);
			}
		}

		#endregion

		private void EnableDisableControls() {
			// Convert.ToBoolean on the item count is true for any non-zero count, so OK can never
			// close the window with an empty list.
			this.comboList.Enabled =
			this.buttonOK.Enabled = Convert.ToBoolean(this.comboList.Items.Count);
		}

		#region "通知登録と登録した時の処理"

		/// <summary>
		/// ドライブ変更通知をIndowsに対して登録をする
		/// </summary>
		/// <returns></returns>
		private uint RegisterChangeNotify() {
			// One entry is passed (count 1). The call returns the shell's registration id, which
			// is 0 on failure.
			SHChangeNotifyEntry shEntry = new SHChangeNotifyEntry();

			shEntry.PIdl = IntPtr.Zero;
			shEntry.Recursively = true;

			return SHChangeNotifyRegister(this.Handle, SHCNF.SHCNF_TYPE, (SHCNE.SHCNE_DRIVEADD | SHCNE.SHCNE_DRIVEREMOVED | SHCNE.SHCNE_MEDIAINSERTED | SHCNE.SHCNE_MEDIAREMOVED), (uint)WM.WM_SHNOTIFY, 1, ref shEntry);
		}

		/// <summary>
		/// フォルダ変更の監視を開始
		/// </summary>
		/// <param name="path"></param>
		private void RegisterFolderWatcher(String path) {
			try {
				// If the path is missing, nothing is watched and the problem is only logged. Any
				// exception is logged instead of thrown, so the dialog still opens.
				if (Directory.Exists(path)) {
					this.fsWatcher = new FileSystemWatcher();
					// The designer's Dispose disposes the watcher through components.
					this.components = new System.ComponentModel.Container();
					this.components.Add(this.fsWatcher);
					this.fsWatcher.Path = path;

					// Only folder creation, rename and deletion raise events. SynchronizingObject
					// runs the handlers on the UI thread, so they can touch comboList directly.
					this.fsWatcher.NotifyFilter = NotifyFilters.DirectoryName;
					this.fsWatcher.SynchronizingObject = this;    // 非同期処理だとイベント内のUIがうんこ
					this.fsWatcher.EnableRaisingEvents = true;

					this.fsWatcher.Created += new FileSystemEventHandler(this.FolderCreated);
					this.fsWatcher.Renamed += new RenamedEventHandler(this.FolderRenamed);
					this.fsWatcher.Deleted += new FileSystemEventHandler(this.FolderDeleted);
				} else {
					MainForm.Log.Write("RegisterFolderWatcher: パス{0}が存在しない", path);
				}
			} catch (Exception ex) {
				MainForm.Log.Write("RegisterFolderWatcherで例外発生:" + ex);
			}
		}

		#endregion

		#region "コントロール操作メソッド"

		/// <summary>
		/// ドライブコンボボックスの再取得
		/// </summary>
		/// <param name="target_"></param>
		private void GetRemovalDrives(ComboBox target_) {
			// Moving focus to the parent closes an open drop-down before its items are cleared.
			if (target_.DroppedDown) {
				target_.Parent.Focus();
			}
			target_.Items.Clear();

			// Only Removable drives are listed. A name such as "E:\" becomes "E:" followed by "
			// label" when the drive is ready. Selecting index 0 fires SelectedIndexChanged.
			foreach (DriveInfo dri in DriveInfo.GetDrives().Where(di => di.DriveType == DriveType.Removable)) {
				// カード
				String name = dri.Name.Substring(0, 2);
				String volumeLabel = this.GetDriveVolumeLabel(name);
				target_.Items.Add(name + volumeLabel);
			}
			if (target_.Items.Count > 0) {
				target_.SelectedIndex = 0;
			}
			this.EnableDisableControls();
		}

		/// <summary>
		/// フォルダコンボボックスの再取得
		/// </summary>
		/// <param name="baseFolder">再取得するフォルダ</param>
		/// <param name="target">再取得するドロップダウン（comboList固定だけど）</param>
		/// <param name="oldString">古いドロップダウンに選択項目があれば退避しておく</param>
		private void GetDirectorys(String baseFolder, ComboBox target, String oldString = null) {
		

			if (Directory.Exists(baseFolder)) {
				// Entries are bare folder names sorted with the default string comparison. When
				// oldString is given, it is looked up by exact text and falls back to the first
				// entry.
				String[] fList = Directory.GetDirectories(baseFolder);
				Array.Sort(fList);

				target.Items.Clear();
				foreach (String f in fList) {
					target.Items.Add(Path.GetFileName(f));
				}
				if (target.Items.Count > 0) {
					if (oldString == null) {
						target.SelectedIndex = 0;
					} else {
						// 古いドロップダウンに選択項目があったらそれを探して
						int selIndex = target.Items.IndexOf(oldString);
						// 見つかればそこをそのまま選択し直すが、見つからなかったときは先頭を選択しておく
						target.SelectedIndex = (selIndex >= 0) ? selIndex : 0;
					}
				}
			} else {
				// A base folder that has disappeared leaves an empty list, which disables OK.
				target.Items.Clear();
			}
			this.EnableDisableControls();
		}

		/// <summary>
		/// ボリュームラベル取得
		/// </summary>
		/// <param name="driveLetter_"></param>
		private String GetDriveVolumeLabel(String driveLetter_) {
			DriveInfo volume = new DriveInfo(driveLetter_);
			try {
				// The leading space lets the result be appended directly after the drive letter.
				// The result is "" when the drive is not ready or when reading the label throws.
				return (volume.IsReady) ? " " + volume.VolumeLabel : "";
			} catch {
				return "";
			}
		}

		private int ReturnComboboxIndex(ComboBox target_, String searchParam) {
			for (int i = 0; i < target_.Items.Count; i++) {
				// This is a substring test: "E:" matches "E: CARD". The first hit wins, and -1
				// means no match.
				if (target_.Items[i].ToString().IndexOf(searchParam) >= 0) {
					return i;
				}
			}
			return (-1);
		}

		#endregion



		#region "Control Events"

		/// <summary>
		/// フォルダ変更通知時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FolderCreated(object sender, FileSystemEventArgs e) {
			// Each watcher event rebuilds the list and passes the current text so that the same
			// folder stays selected.
			this.GetDirectorys(this.BaseFolder, this.comboList, this.comboList.Text);
		}
		private void FolderRenamed(object sender, RenamedEventArgs e) {
			this.GetDirectorys(this.BaseFolder, this.comboList, this.comboList.Text);
		}
		private void FolderDeleted(object sender, FileSystemEventArgs e) {
			this.GetDirectorys(this.BaseFolder, this.comboList, this.comboList.Text);
		}

		/// <summary>
		/// SelectedFolder was already set by the last selection change.
		/// </summary>
		private void ButtonOK_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void ButtonCancel_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void ComboList_SelectedIndexChanged(object sender, EventArgs e) {
			// Index -1 (for example, after Items.Clear) is ignored, so the properties keep their
			// last values.
			if (this.comboList.SelectedIndex < 0) {
				return;
			}
			String folder = this.comboList.Text;
			// In drive mode "E: CARD" gives "E:\". In folder mode, base "D:\Backup" plus "clip01"
			// gives "D:\Backup\clip01".
			this.SelectedFolder = (this.Usage == Usages.DriveSelect)
								  ? folder.Substring(0, 2) + @"\"
								  : Path.Combine(this.BaseFolder, folder);
			// In folder mode the drive is taken from the first two characters of BaseFolder, for
			// example "D:".
			this.SelectedDrive = (this.Usage == Usages.DriveSelect) ? folder.Substring(0, 2) : this.BaseFolder.Substring(0, 2);

			Console.WriteLine("{0}, {1}", this.SelectedDrive, this.SelectedFolder);
		}

		#endregion

		private void SelectFolderWindow_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape) {
				// While the list is dropped down, Escape only closes the list and not the window.
				if (this.comboList.DroppedDown == false) {
					this.DialogResult = DialogResult.Cancel;
					this.Close();
				}
			}
		}
	}
}
