namespace MPlayer_FormVer
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The main window.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form, IMessageFilter
    {
        private void PanelLeftRegion_Resize(object sender, EventArgs e)
        {
            //left region width
            var panelWid = panelLeftRegion.Width;
            //left region height
            var panelHei = panel1.Top;

            if (panelWid / 16 < panelHei / 9)
            {
                int width = panelWid;
                int height = width * 9 / 16;
                panelMediaPlayer.Size = new Size(width, height);
                panelMediaPlayer.Location = new System.Drawing.Point(0, (panelHei - height) / 2);
            }
            else
            {
                int height = panelHei;
                int width = height * 16 / 9;
                panelMediaPlayer.Size = new Size(width, height);
                panelMediaPlayer.Location = new System.Drawing.Point((panelWid - width) / 2, 0);
            }
        }

        //This function is .Net template code.
        //WinForm manages the dispose of a Winform.
        //Add some code at "if (disposing && (components != null))"
        //to prevent memory leaks and to dispose images safely
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (speedMeterBmp != null)
                {
                    speedMeterBmp.Dispose();
                }

                if (speedNeedleBmp != null)
                {
                    speedNeedleBmp.Dispose();
                }

                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
