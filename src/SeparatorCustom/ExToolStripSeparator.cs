using System.Drawing;
using System.Windows.Forms;

namespace SeparatorCustom{
	public class ExToolStripSeparator : ToolStripSeparator {
		public ExToolStripSeparator() {
			this.Paint += new PaintEventHandler(ExtendedToolStripSeparator_Paint);
		}

		/// <summary>
		/// Fills the whole item with BackColor and draws one line at mid-height, inset 4 px at each
		/// end.
		/// </summary>
		private void ExtendedToolStripSeparator_Paint(object sender, PaintEventArgs e) {
			ToolStripSeparator tss = (ToolStripSeparator)sender;
			Size sz = tss.Size;
			e.Graphics.FillRectangle( new SolidBrush( BackColor), 0, 0, sz.Width, sz.Height );
			e.Graphics.DrawLine( new Pen( ForeColor ), 4, sz.Height / 2, sz.Width - 4, sz.Height / 2 );
		}
	}
}
