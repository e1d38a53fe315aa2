/*
 * Draws a tool strip separator in its own colors: it handles its own Paint event, fills the item
 * with BackColor and draws a ForeColor line across the middle, inset 4 pixels from each side.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SeparatorCustom{
	public class ExToolStripSeparator : ToolStripSeparator {
		public ExToolStripSeparator() {
			this.Paint += new PaintEventHandler(ExtendedToolStripSeparator_Paint);
		}

		private void ExtendedToolStripSeparator_Paint(object sender, PaintEventArgs e) {
			ToolStripSeparator tss = (ToolStripSeparator)sender;
			Size sz = tss.Size;
			using ( SolidBrush brush = new SolidBrush( BackColor) )
			using ( Pen pen = new Pen( ForeColor ) ) {
				e.Graphics.FillRectangle( brush, 0, 0, sz.Width, sz.Height );
				e.Graphics.DrawLine( pen, 4, sz.Height / 2, sz.Width - 4, sz.Height / 2 );
			}
		}
	}
}
