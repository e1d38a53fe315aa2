/*
 * Borderless full-screen form used by DSNP: its docked panel becomes the draw target while it is
 * shown, and a key press or left click anywhere in the application closes it and hands drawing
 * back to the windowed control.
 */
using System;
using System.Windows.Forms;
using System.Windows;

using System.Drawing;
using DirectShowLib;

public partial class DSP
{
public partial class DSNP
{
    #region インナークラス
    /// <summary>
    /// Nested in DSNP, so it can call the player's private SetFullScreen.
    /// </summary>
    private class FullWindow : Form, IMessageFilter
    {
        private DSNP parent;
        private Panel panel = new Panel();
        private enum WM
        {
            WM_KEYDOWN = 0x0100,
            WM_KEYUP = 0x0101,
            WM_LBUTTONDOWN = 0x0201,
            WM_LBUTTONUP = 0x0202,
            WM_LBUTTONDBLCLK = 0x0203,
            WM_RBUTTONDOWN = 0x0204,
            WM_RBUTTONUP = 0x0205,
            WM_RBUTTONDBLCLK = 0x0206,
            WM_MBUTTONDOWN = 0x0207,
            WM_MBUTTONUP = 0x0208,
            WM_MBUTTONDBLCLK = 0x0209,
            WM_MOUSEWHEEL = 0x20A,
            WM_MOUSEHWHEEL = 0x20E,
            WM_PARENTNOTIFY = 0x210
        }

        public FullWindow(DSNP parent)
        {
            this.BackColor = Color.Black;
            base.FormBorderStyle = FormBorderStyle.None;
            base.StartPosition = FormStartPosition.Manual;
            base.ShowInTaskbar = false;
            base.ShowIcon = false;
            this.parent = parent;
            base.Controls.Add(panel);
            panel.Dock = DockStyle.Fill;
            this.FormClosing += new FormClosingEventHandler(this.FullWindow_FormClosing);
            this.SizeChanged += new EventHandler(this.FullWindow_Resized);
            this.Click += new EventHandler(this.FullWindow_Click);
            this.Shown += new EventHandler(this.FullWindow_Shown);

            // The filter sees messages for every window on the application's message loop, not
            // just this form; DSNP.Dispose removes it.
            Application.AddMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            // While hidden, every message passes through untouched.
            if (!this.Visible)
            {
                return false;
            }

            switch (m.Msg)
            {
                case (int)WM.WM_KEYDOWN:
                case (int)WM.WM_LBUTTONDOWN:
                    // The key or click is swallowed; Close runs FullWindow_FormClosing, which
                    // restores windowed drawing.
                    this.Close();
                    return true;

            }
            return false;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Covers the whole monitor that holds the player each time visibility changes.
            Rectangle Size = Screen.FromControl(parent).Bounds;

            this.Location = Size.Location;
            this.Size = Size.Size;
        }

        private void FullWindow_Shown(object sender, EventArgs e)
        {
            parent.SetFullScreen(true);

        }

        private void FullWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Visible = false;
            // FullScreen is cleared before SetFullScreen(false), so the layout uses the windowed
            // control rather than the screen.
            parent.FullScreen = false;
            parent.SetFullScreen(false);

        }

        private void FullWindow_Resized(object sender, EventArgs e)
        {
            parent.SetDrawPosition();

        }


        public System.Windows.Forms.Panel PanelPlayer
        {
            get
            {
                return panel;
            }
            set
            {
                panel = value;
            }
        }

        private void FullWindow_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
    #endregion
}
}
