/*
 * Button that swaps its Image and BackgroundImage between normal, pressed and disabled variants
 * when it is enabled or disabled and on mouse down and up. Each swap sets only the properties
 * whose variant is non-null, so an unset variant keeps the current image. The button also reports
 * itself as focused at all times and never draws focus cues.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MPlayer_FormVer
{
	/// <summary>
	/// Description of OriginButton.
	/// </summary>
	public class OrginalButton : Button
	{
        /// <summary>
        /// タブで次にフォーカスすることを許可しない
        /// </summary>
        public override bool Focused
        {
            // Returns true whatever the actual focus state is.
            get { return true; }
        }
        /// <summary>
        /// フォーカスのキューを表示しない
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        public Image NormalImage { get; set; }
        public Image PressedImage { get; set; }
        public Image DisabledImage { get; set; }

        public Image NormalBackGroundImage { get; set; }
        public Image PressedBackGroundImage { get; set; }
        public Image DisabledBackGroundImage { get; set; }

        /// <summary>
        /// The images are swapped before base.OnEnabledChanged runs, so EnabledChanged subscribers
        /// already see the new images.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (this.Enabled == true)
            {
                if (NormalBackGroundImage != null)
                {
                    this.BackgroundImage = NormalBackGroundImage;
                }
                if (NormalImage != null)
                {
                    this.Image = NormalImage;
                }
            }
            else
            {
                if (DisabledBackGroundImage != null)
                {
                    this.BackgroundImage = DisabledBackGroundImage;
                }
                if (DisabledImage != null)
                {
                    this.Image = DisabledImage;
                }
            }
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Pressed images are shown on every mouse down, whatever mouse button was used.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            if (PressedBackGroundImage != null)
            {
                this.BackgroundImage = PressedBackGroundImage;
            }
            if (PressedImage != null)
            {
                this.Image = PressedImage;
            }
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// Normal images come back on mouse up, even when the pointer has left the button.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (NormalBackGroundImage != null)
            {
                this.BackgroundImage = NormalBackGroundImage;
            }
            if (NormalImage != null)
            {
                this.Image = NormalImage;
            }
            base.OnMouseUp(mevent);
        }
	}
}
