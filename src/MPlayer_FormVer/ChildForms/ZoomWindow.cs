using System;
using System.Drawing;
using System.Windows.Forms;

namespace MPlayer_FormVer.ChildForms
{
    /// <summary>
    /// 拡大表示ウィンドウです: zoom buttons, and a small frame standing for the picture where the
    /// shown part is outlined; a click or drag there moves its centre.
    /// </summary>
    public class ZoomWindow : Form
    {
        private readonly Action<int, double, double> apply;
        private int multi;
        private double rateX;
        private double rateY;
        private PictureBox frame;

        /// <summary>
        /// apply_ receives every new zoom and centre (0..1 from the left and top).
        /// </summary>
        public ZoomWindow(int multi_, double rateX_, double rateY_, Action<int, double, double> apply_)
        {
            multi = multi_;
            rateX = rateX_;
            rateY = rateY_;
            apply = apply_;
            InitializeComponent();
        }

        private void SetZoom(int multi_, double rateX_, double rateY_)
        {
            // The centre is kept where the shown part stays inside the picture.
            double half = 0.5 / multi_;
            multi = multi_;
            rateX = Math.Min(Math.Max(rateX_, half), 1 - half);
            rateY = Math.Min(Math.Max(rateY_, half), 1 - half);
            apply(multi, rateX, rateY);
            frame.Invalidate();
        }

        private void Frame_Mouse(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetZoom(multi, (double)e.X / frame.Width, (double)e.Y / frame.Height);
            }
        }

        private void Frame_Paint(object sender, PaintEventArgs e)
        {
            float w = frame.Width / (float)multi, h = frame.Height / (float)multi;
            e.Graphics.DrawRectangle(Pens.White, (float)(frame.Width * rateX - w / 2), (float)(frame.Height * rateY - h / 2), w - 1, h - 1);
        }

        private void InitializeComponent()
        {
            this.frame = new PictureBox
            {
                BackColor = Color.FromArgb(32, 32, 32),
                Location = new Point(8, 8),
                Size = new Size(160, 90),
            };
            this.frame.Paint += this.Frame_Paint;
            this.frame.MouseDown += this.Frame_Mouse;
            this.frame.MouseMove += this.Frame_Mouse;
            this.Controls.Add(this.frame);

            // x1 to x4 under the frame, each as wide as a quarter of it.
            for (int m = 1; m <= 4; m++)
            {
                int step = m;
                OrginalButton button = new OrginalButton
                {
                    BackColor = Color.FromArgb(48, 48, 48),
                    FlatStyle = FlatStyle.Flat,
                    ForeColor = Color.White,
                    Location = new Point(8 + (m - 1) * 40, 104),
                    Size = new Size(40, 26),
                    Text = "x" + m,
                };
                button.Click += (s, e) => SetZoom(step, rateX, rateY);
                this.Controls.Add(button);
            }

            this.BackColor = Color.FromArgb(66, 66, 66);
            this.ClientSize = new Size(176, 138);
            this.Font = new Font("Meiryo UI", 9F * MainForm.Instance.FontMulti);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ZoomWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
        }
    }
}
