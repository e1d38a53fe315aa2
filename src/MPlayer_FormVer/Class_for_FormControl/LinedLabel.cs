/*
 * A user control that shows a caption over a horizontal line spanning its full width, with an
 * optional help icon placed right after the caption that shows a tooltip. Setting LabelText,
 * BorderTick or TitleOffset stores the value and reruns ChangeLayout. Size and visibility changes
 * also rerun ChangeLayout, so the caption, line and icon stay vertically centered.
 */
using System;

namespace MPlayer_FormVer.Class_for_FormControl
{
    public class LinedLabel : System.Windows.Forms.UserControl
    {
        public LinedLabel()
        {
            this.InitializeComponent();
            this.labelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.picBoxHelp.Visible = false;
        }
        [System.ComponentModel.Browsable(false)]
        public override string Text { get => base.Text; set => throw new System.InvalidOperationException() { Source = this.Name }; }
        [System.ComponentModel.Browsable(true)]
        public string LabelText { get => label; set { label = value; this.ChangeLayout(); } }
        [System.ComponentModel.Browsable(true)]
        public int BorderTick { get => borderTick; set { borderTick = value; this.ChangeLayout(); } }
        [System.ComponentModel.Browsable(true)]
        public int TitleOffset { get => tiletOffset; set { tiletOffset = value; this.ChangeLayout(); } }
        public void SetToolTip(string str)
        {
            // The icon shows only for a non-null, non-empty string, so passing null or an empty
            // string hides it.
            this.picBoxHelp.Visible = !string.IsNullOrEmpty(str);
            // Keeps the tooltip up for 10000 ms, that is ten seconds.
            this.tooltip.AutoPopDelay = 10000;
            this.tooltip.SetToolTip(this.picBoxHelp, str);
        }
        protected override void OnSizeChanged(System.EventArgs e)
        {
            this.ChangeLayout();
            base.OnSizeChanged(e);
        }
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            this.ChangeLayout();
            base.OnVisibleChanged(e);
        }
        private void ChangeLayout()
        {
            this.labelText.Text = label;
            this.labelText.Left = tiletOffset;
            this.labelBorder.Height = borderTick;
            // Centers the caption vertically: with a control height of 26 and a caption height of
            // 12, Top becomes (26 - 12) / 2 = 7.
            this.labelText.Top = (this.Height - this.labelText.Height) / 2;
            this.picBoxHelp.Size = new System.Drawing.Size(30, 16);
            // The caption auto-sizes, so the icon follows the caption's right edge as the text
            // gets longer.
            this.picBoxHelp.Left = this.labelText.Right;
            this.picBoxHelp.Top = (this.Height - this.picBoxHelp.Height) / 2;
            this.labelBorder.Top = (this.Height - this.labelBorder.Height) / 2;
            // The line is stretched to the control's current width on every layout pass.
            this.labelBorder.Width = this.Width;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tooltip is created in a field initializer rather than added to components,
                // so it is disposed here on its own.
                tooltip.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.Label labelBorder;
        private System.Windows.Forms.PictureBox picBoxHelp;
        private int tiletOffset = 25;
        private int borderTick = 2;
        private string label = "label";
        private System.Windows.Forms.ToolTip tooltip = new System.Windows.Forms.ToolTip();
        private void InitializeComponent()
        {
            this.labelText = new System.Windows.Forms.Label();
            this.labelBorder = new System.Windows.Forms.Label();
            this.picBoxHelp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(12, 6); this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(35, 12);
            this.labelText.TabIndex = 1;
            this.labelText.Text = "label1";
            // 
            // labelBorder
            // 
            this.labelBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelBorder.Location = new System.Drawing.Point(0, 12);
            this.labelBorder.Name = "labelBorder";
            this.labelBorder.Size = new System.Drawing.Size(215, 2);
            this.labelBorder.TabIndex = 2;
            // 
            // picBoxHelp
            // 
            this.picBoxHelp.BackColor = System.Drawing.Color.Transparent;
            this.picBoxHelp.BackgroundImage = global::MPlayer_FormVer.Properties.Resources.helpMark;
            this.picBoxHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBoxHelp.Location = new System.Drawing.Point(62, 4);
            this.picBoxHelp.Name = "picBoxHelp";
            this.picBoxHelp.Size = new System.Drawing.Size(30, 16);
            this.picBoxHelp.TabIndex = 21;
            this.picBoxHelp.TabStop = false;
            // 
            // LinedLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picBoxHelp);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelBorder);
            this.Name = "LinedLabel";
            this.Size = new System.Drawing.Size(216, 26);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
