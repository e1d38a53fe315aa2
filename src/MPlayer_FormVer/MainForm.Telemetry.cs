#region Using ディレクティブ

using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MPlayer_FormVer.ChildForms;
using MPlayer_FormVer.DataClass;
using MPlayer_FormVer.Properties;

#endregion

namespace MPlayer_FormVer
{
    /// <summary>
    /// Telemetry displays, and the zoom, full-screen still and version windows.
    /// </summary>
    public partial class MainForm : Form, IMessageFilter
    {
        internal FileVersionInfo AppVersion => version;

        /// <summary>
        /// One point per sample: Series[0] the G (the scope's vector), Series[3] the speed on the
        /// secondary axis; the X axis runs over the sample indexes.
        /// </summary>
        private void DrawChart(ChartData[] datas)
        {
            var area = chartAccel.ChartAreas[0];
            foreach (var series in chartAccel.Series)
            {
                series.Points.Clear();
            }
            for (int i = 0; i < datas.Length; i++)
            {
                chartAccel.Series[0].Points.AddXY(i, datas[i].VectorValue);
                chartAccel.Series[3].Points.AddXY(i, datas[i].Speed);
            }
            area.AxisX.Minimum = 0;
            area.AxisX.Maximum = Math.Max(1, datas.Length - 1);
            // G from 0 up to the next half G above the largest sample, at least 1G.
            area.AxisY.Minimum = 0;
            area.AxisY.Maximum = Math.Max(1, Math.Ceiling(datas.Select(d => d.VectorValue).DefaultIfEmpty().Max() * 2) / 2);
        }

        /// <summary>
        /// Puts lineOnChart over the sample's place in the plot; a negative index hides it.
        /// </summary>
        private void MoveLineOnChartPosition(int index)
        {
            var area = chartAccel.ChartAreas[0];
            double min = area.AxisX.Minimum, max = area.AxisX.Maximum;
            bool shown = index >= 0 && max > min;
            lineOnChart.Visible = shown;
            if (!shown)
            {
                return;
            }
            // Position is in percent of the chart, InnerPlotPosition in percent of the area; the
            // latter reads 0 until the chart has laid the plot out, then the whole area is taken.
            var pos = area.Position;
            var inner = area.InnerPlotPosition;
            bool laidOut = inner.Width > 0;
            double left = pos.X + pos.Width * (laidOut ? inner.X : 0) / 100;
            double width = pos.Width * (laidOut ? inner.Width : 100) / 100;
            double top = pos.Y + pos.Height * (laidOut ? inner.Y : 0) / 100;
            double height = pos.Height * (laidOut ? inner.Height : 100) / 100;
            double x = chartAccel.Width * (left + width * (index - min) / (max - min)) / 100;
            lineOnChart.SetBounds(chartAccel.Left + (int)x - lineOnChart.Width / 2, chartAccel.Top + (int)(chartAccel.Height * top / 100),
                lineOnChart.Width, (int)(chartAccel.Height * height / 100));
        }

        private void SetLabelInfo(ChartData cd)
        {
            labelGInfo.Text = string.Format("{0:0.00} G", cd.VectorValue);
            labelSpeedInfo.Text = cd.SpeedValid ? string.Format("{0} km/h", (int)cd.Speed) : "-- km/h";
        }

        private void DrawSpeedMeter(double speed, bool valid)
        {
            Image old = picBoxSpeedMeter.Image;
            picBoxSpeedMeter.Image = ImageProcess.DrawSpeedMeter(speed, speedNeedleBmp, speedMeterBmp, valid);
            old?.Dispose();
        }

        /// <summary>
        /// The G trail up to the sample at index; -1 draws the empty scope.
        /// </summary>
        private void DrawScope(int index)
        {
            Image old = picboxScope.Image;
            picboxScope.Image = ImageProcess.GetScopeImage(chartData, index, scopeMaxValue, picboxScope.ClientSize);
            old?.Dispose();
        }

        /// <summary>
        /// Scope scale 0.5G, 1G, 2G, then 0.5G again.
        /// </summary>
        private void ChangeScopeMaxValue()
        {
            scopeMaxValue = scopeMaxValue >= 2 ? 0.5 : scopeMaxValue * 2;
            buttonScale.Text = scopeMaxValue + "G";
            DrawScope(GetCurrentDataIndex(trackBarPlayPosition.Value, mediaLength, chartData.Length));
        }

        /// <summary>
        /// The resources hold only the "off" mark, so a valid position shows the bare background.
        /// </summary>
        private void SetGpsOnOff(bool on)
        {
            gpsInfoButton.Image = on ? null : Resources.GPS_off;
        }

        /// <summary>
        /// Opens the zoom window below the zoom button, or closes it when it is open.
        /// </summary>
        private void ShowZoomWindow()
        {
            if (zoomWindow != null && !zoomWindow.IsDisposed)
            {
                RemoveOwnedForm(zoomWindow);
                zoomWindow.Close();
                return;
            }
            zoomWindow = new ZoomWindow(multiply, centerRateX, centerRateY, SetZoom)
            {
                StartPosition = FormStartPosition.Manual,
            };
            AddOwnedForm(zoomWindow);
            Point p = buttonZoom.PointToScreen(new Point(0, buttonZoom.Height));
            zoomWindow.SetDesktopLocation(p.X, p.Y);
            zoomWindow.Show();
        }

        /// <summary>
        /// Applies a zoom and centre to the video and the still alike.
        /// </summary>
        private void SetZoom(int multi_, double rateX_, double rateY_)
        {
            multiply = mediaPlayer.Multi = picWindow.Multi = multi_;
            centerRateX = mediaPlayer.CenterRateX = picWindow.CenterRateX = rateX_;
            centerRateY = mediaPlayer.CenterRateY = picWindow.CenterRateY = rateY_;
            mediaPlayer.SetDrawPosition();
            picWindow.SetDrawPosition();
        }

        /// <summary>
        /// The still leaves panelMediaPlayer and covers the screen, showing the whole image.
        /// </summary>
        private void DetachPictureWindow()
        {
            panelMediaPlayer.Controls.Remove(picWindow);
            picWindow.Dock = DockStyle.None;
            picWindow.TopLevel = true;
            // Mono gives a form without an icon a dialog frame, which no window manager draws here,
            // and so leaves that strip of the screen uncovered.
            picWindow.ShowIcon = true;
            picWindow.RecreateHandle();
            picWindow.FullScreen = true;
            screenState = ScreenState.FullScreen;
            picWindow.Bounds = Screen.FromControl(this).Bounds;
            picWindow.TrimImage(1, 0.5, 0.5);
            picWindow.Show();
            picWindow.Activate();
            // Under Mono without a window manager Activate leaves the keyboard where it was, and a
            // key closes the still only when it reaches the still.
            picWindow.Focus();
        }

        /// <summary>
        /// The full-screen still goes back into panelMediaPlayer, under the guide lines, with its
        /// zoom; show_ says whether it stays shown.
        /// </summary>
        public void AttachPictureWindow(bool show_)
        {
            picWindow.FullScreen = false;
            screenState = ScreenState.Normal;
            picWindow.TopLevel = false;
            panelMediaPlayer.Controls.Add(picWindow);
            panelMediaPlayer.Controls.SetChildIndex(picWindow, lines?.Length ?? 0);
            picWindow.Dock = DockStyle.Fill;
            picWindow.SetDrawPosition();
            picWindow.Visible = show_;
        }
    }
}
