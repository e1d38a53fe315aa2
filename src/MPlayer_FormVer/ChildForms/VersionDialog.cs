/*
 * Builds in code a fixed-size dark dialog showing the application name, the version from the
 * owner's AppVersion.FileVersion, and a single OK button. The owner is read only here, and its
 * FontMulti scales the dialog's font.
 */
using System.Drawing;
using System.Windows.Forms;
using MPlayer_FormVer.Properties;

namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// バージョン情報ダイアログです: the application's name and version, and OK.
    /// </summary>
    public class VersionDialog : Form
    {
        public VersionDialog(MainForm owner_)
        {
            Label labelName = new Label
            {
                AutoSize = true,
                Location = new Point(16, 16),
                Text = Resources.STRING_APPNAME,
            };
            Label labelVersion = new Label
            {
                AutoSize = true,
                Location = new Point(16, 44),
                Text = "Ver. " + owner_.AppVersion.FileVersion,
            };
            OrginalButton buttonOK = new OrginalButton
            {
                BackColor = Color.FromArgb(48, 48, 48),
                DialogResult = DialogResult.OK,
                FlatStyle = FlatStyle.Flat,
                Location = new Point(196, 76),
                Size = new Size(88, 28),
                Text = Resources.STRING_OK,
            };

            // The one OK button answers both Enter and Esc, and its DialogResult.OK closes a
            // ShowDialog call either way.
            this.AcceptButton = this.CancelButton = buttonOK;
            this.BackColor = Color.FromArgb(66, 66, 66);
            this.ClientSize = new Size(300, 116);
            this.Controls.AddRange(new Control[] { labelName, labelVersion, buttonOK });
            this.Font = new Font("Meiryo UI", 9F * owner_.FontMulti);
            this.ForeColor = Color.White;
            // The bold name font is built from this.Font, so it has to follow the scaled font set
            // above. For example, FontMulti 1.5 gives 13.5 pt for both labels.
            labelName.Font = new Font(this.Font, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.Name = "VersionDialog";
            this.ShowIcon = this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Resources.STRING_MENU_ABOUT_APP;
        }
    }
}
