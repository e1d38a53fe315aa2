/*
 * A borderless 40x120 popup whose vertical slider, from 0 to 100, is tied to
 * MainForm.Instance.MediaPlayer.Volume.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MPlayer_FormVer.Properties;
using TrackBarCustom;

namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// 音量調整ウィンドウです: a vertical slider that sets the player's volume in percent.
    /// </summary>
    public class VolumeCtrl : Form
    {
        private FakeTrackBar trackBarVolume;

        public VolumeCtrl()
        {
            InitializeComponent();
            trackBarVolume.Value = (int)Math.Round(MainForm.Instance.MediaPlayer.Volume);
            // The handler is attached only after the starting value is set, so loading the current
            // volume does not write it back.
            trackBarVolume.ValueChanged += (s, e) => MainForm.Instance.MediaPlayer.Volume = trackBarVolume.Value;
        }

        private void InitializeComponent()
        {
            this.trackBarVolume = new FakeTrackBar
            {
                Direction = FakeTrackBar.Directions.Vertical,
                Dock = DockStyle.Fill,
                Maximum = 100,
                BackColor = Color.FromArgb(66, 66, 66),
                BarColorSelected = Color.FromArgb(47, 107, 145),
                BarColorUnselected = Color.FromArgb(147, 147, 147),
                Thick = 3,
                ThickSelected = 4,
                Thumb = Resources.thumb,
            };

            this.BackColor = Color.FromArgb(66, 66, 66);
            this.ClientSize = new Size(40, 120);
            this.Controls.Add(this.trackBarVolume);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "VolumeCtrl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
        }
    }
}
