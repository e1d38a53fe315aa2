/*
 * A small modal chooser with three buttons: card drive, backup folder and MP4 file. Each button
 * opens a second picker, either SelectFolderWindow or a standard file dialog, placed over this
 * window. When that picker returns OK, the handler stores the kind in OpenTarget and the path in
 * OpenPath, sets DialogResult to OK and closes, so a caller reads both properties only after
 * ShowDialog returns OK. Load shrinks and locks the window around the buttons that are visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MPlayer_FormVer.ChildForms {
	public partial class OpenTargetWindow : Form {

		/// <summary>
		/// When hideFileButton is true the file button is hidden, and Load then ends the window
		/// below the folder button.
		/// </summary>
		public OpenTargetWindow(Boolean hideFileButton = false) {
			this.InitializeComponent();

			// フォントサイズ調整
			Action<Control> FontSizeChange = new Action<Control>(cnt => cnt.Font = new Font("Meiryo UI", cnt.Font.Size * MainForm.Instance.FontMulti));
			// Each button gets Meiryo UI at its designer size times FontMulti; for example, 9pt
			// with a multiplier of 1.5 becomes 13.5pt.
			FontSizeChange(this.buttonCard);
			FontSizeChange(this.buttonFolder);
			FontSizeChange(this.buttonFile);


			// Auto-sizing is turned off so that sizes follow the explicit layout set in Load
			// rather than the rescaled text.
			this.AutoSize = false;
			this.buttonCard.AutoSize =
			this.buttonFolder.AutoSize =
			this.buttonFile.AutoSize = false;

			this.buttonCard.Text = Properties.Resources.STRING_LOAD_FROM_CARD;
			this.buttonFolder.Text = Properties.Resources.STRING_LOAD_FROM_BACKUP;
			this.buttonFile.Text = Properties.Resources.STRING_LOAD_FROM_FILE;

			// The designer's Dispose disposes the tooltip through components.
			this.components = new System.ComponentModel.Container();
			this.toolTip = new ToolTip(this.components);
			this.toolTip.SetToolTip(this.buttonCard, Properties.Resources.STRING_LOAD_FROM_CARD_TIPS);
			this.toolTip.SetToolTip(this.buttonFolder, Properties.Resources.STRING_LOAD_FROM_BACKUP_TIPS);
			this.toolTip.SetToolTip(this.buttonFile, Properties.Resources.STRING_LOAD_FROM_FILE_TIPS);

			if (hideFileButton) {
				this.buttonFile.Visible = false;
			}

		}

		/// <summary>
		/// Set only by the click handlers, together with OpenPath, just before an OK close; until
		/// then it holds CardDrive, the default value 0.
		/// </summary>
		public OpenTargets OpenTarget { get; set; }

		public String OpenPath { get; set; }

		public enum OpenTargets : int {
			CardDrive = 0, BackupFolder = 1, File = 2
		}

		private void OpenTargetWindow_Load(object sender, EventArgs e) {
			Point basePos = this.buttonCard.Location;
			if (this.buttonFile.Visible) {
				// The margin matches the card button's offset on each side. With the designer
				// layout the width is 142 + 12 = 154 and the height is 143 + 11 = 154.
				this.ClientSize = new Size(this.buttonCard.Right + basePos.X, this.buttonFile.Bottom + basePos.Y);
			} else {
				// With the file button hidden, the height ends at the folder button: 97 + 11 =
				// 108.
				this.ClientSize = new Size(this.buttonCard.Right + basePos.X, this.buttonFolder.Bottom + basePos.Y);
			}
			// Repeats the width assignment until the reported client width is no larger than the
			// target.
			while (this.ClientSize.Width > this.buttonCard.Right + basePos.X) {
				this.ClientSize = new Size(this.buttonCard.Right + basePos.X, this.ClientSize.Height);
			}

			// Pinning both limits to the current size stops the window from being resized.
			this.MinimumSize = this.Size;
			this.MaximumSize = this.Size;
		}

		private void ButtonCard_Click(Object sender, EventArgs e) {
			// The drive picker's SelectedFolder is a drive root such as "E:\". If it is cancelled,
			// this window stays open.
			using (SelectFolderWindow dlg = new SelectFolderWindow("\\", SelectFolderWindow.Usages.DriveSelect)) {
				dlg.StartPosition = FormStartPosition.Manual;
				dlg.Location = this.Location;
				if (dlg.ShowDialog() == DialogResult.OK) {
					this.OpenTarget = OpenTargets.CardDrive;
					this.OpenPath = dlg.SelectedFolder;
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}
		private void ButtonFolder_Click(Object sender, EventArgs e) {
			// Lists the subfolders of the configured backup path; SelectedFolder is that path
			// combined with the chosen name.
			using (SelectFolderWindow dlg = new SelectFolderWindow(MainForm.Instance.SettingParameter.BackupPath, SelectFolderWindow.Usages.Open)) {
				dlg.StartPosition = FormStartPosition.Manual;
				dlg.Location = this.Location;
				if (dlg.ShowDialog() == DialogResult.OK) {
					this.OpenTarget = OpenTargets.BackupFolder;
					this.OpenPath = dlg.SelectedFolder;
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}
		private void ButtonFile_Click(Object sender, EventArgs e) {
			using (OpenFileDialog dlg = new OpenFileDialog()) {
				dlg.Filter = "MP4ファイル|*.mp4";
				if (dlg.ShowDialog() == DialogResult.OK) {
					this.OpenTarget = OpenTargets.File;
					this.OpenPath = dlg.FileName;
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
		}

		/// <summary>
		/// KeyPreview lets Escape reach the form even while a button has focus.
		/// </summary>
		private void OpenTargetWindow_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape) {
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}


	}
}
