/*
 * Implements a slider on a PictureBox. It draws a track, a filled part from the minimum end up to
 * Value, and a thumb image or a yellow square, either horizontally or vertically, and lets the
 * mouse and the arrow keys change the value. Every write to the value goes through SetValue, which
 * clamps to Minimum..Maximum, repaints at once and raises ValueChanged only on a real change.
 * SetMax and SetMin keep Minimum at or below Maximum and pull Value back inside the new range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TrackBarCustom {
	public class FakeTrackBar : PictureBox {
		public enum Directions{
			Horizontal,
			Vertical,
		}

		int value;
		int maximum;
		int minimum;
		/// <summary>
		/// Pixels left empty at each end of the track; both value mapping and drawing use it.
		/// </summary>
		int margin = 8;
		Size thumbSize = new Size(19, 19);
		Color barColorUnselected = Color.DimGray;
		Color barColorSelected = Color.FromArgb(0, 96, 160);

		public event EventHandler ValueChanged;

		[Category("値")]
		[Description("バーの現在値")]
		[DefaultValue(0)]
		public int Value {
			get {
				return value;
			}
			set {
				SetValue(value);
			}
		}

		[Description("バーの最大値")]
		[DefaultValue(10)]
		public int Maximum {
			get {
				return maximum;
			}
			set {
				SetMax(value);
			}
		}

		[Description("バーの最小値")]
		[DefaultValue(0)]
		public int Minimum {
			get {
				return minimum;
			}
			set {
				SetMin(value);
			}
		}

		[Category("表示")]
		[Description("ツマミの画像イメージ")]
		[DefaultValue(null)]
		public Image Thumb { get; set; }

		[Description("ツマミのサイズ")]
		public Size ThumbSize {
			get {
				return thumbSize;
			}
			set {
				thumbSize = value;
			}
		}

		[Description("背景イメージ")]
		public override Image BackgroundImage { get; set; }

		[Description("バーの太さ")]
		[DefaultValue(6)]
		public int Thick { get; set; }

		[Description("バーの選択部分の太さ")]
		[DefaultValue(6)]
		public int ThickSelected { get; set; }

		[Description("バーの向き(水平/垂直)")]
		[DefaultValue(Directions.Horizontal)]
		public Directions Direction { get; set; }

		[Description("選択(ツマミより左または下)部分")]
		public Color BarColorSelected {
			get {
				return barColorSelected;
			}
			set {
				barColorSelected = value;
			}
		}

		[Description("非選択(ツマミより右または上)部分")]
		public Color BarColorUnselected {
			get {
				return barColorUnselected;
			}
			set {
				barColorUnselected = value;
			}
		}

		[Browsable(false)]
		public override ImageLayout BackgroundImageLayout {
			get { return base.BackgroundImageLayout; }
			set { base.BackgroundImageLayout = value; }
		}

		protected virtual void OnValueChange( EventArgs e ) {
			if ( ValueChanged != null ) {
				ValueChanged( this, e );
			}
		}

		public FakeTrackBar() {
			SetStyle(ControlStyles.UserPaint, true);
			ResizeRedraw = true;
			Thick = 6;
			ThickSelected = 6;
			Direction = Directions.Horizontal;
			maximum = 10;
			minimum = 0;
			value = 0;
		}

		/// <summary>
		/// Arrow keys step by 1 through the Value property, so clamping and ValueChanged both
		/// apply.
		/// </summary>
		protected override void OnKeyDown( KeyEventArgs e ) {
			switch ( e.KeyCode ) {
				case Keys.Up:
				case Keys.Right:
					this.Value = Math.Min( maximum, this.value + 1);
					break;
				case Keys.Left:
				case Keys.Down:
					this.Value = Math.Max( minimum, this.value - 1);
					break;
			}
			base.OnKeyDown( e);
		}

		protected override void OnMouseClick( MouseEventArgs e ) {
			// Taking focus on click lets the arrow keys reach OnKeyDown afterwards.
			this.Focus();
			base.OnMouseClick( e );
		}

		/// <summary>
		/// Arrow keys are reported as input keys so they reach OnKeyDown instead of moving focus. A
		/// Tab is handled here by asking the parent to select the next control.
		/// </summary>
		protected override bool IsInputKey( Keys keyData ) {
			switch ( keyData ) {
				case Keys.Tab:
					if ( ( keyData & Keys.Shift) == 0) {
						this.Parent.SelectNextControl( this, true, true, true, true);
						return true;
					} else {
						this.Parent.SelectNextControl( this, false, true, true, true);
						return true;
					}
				case Keys.Down:
				case Keys.Up:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			return base.IsInputKey( keyData );
		}

		protected override void OnPaint( PaintEventArgs pe ) {
			// Everything is drawn into an off-screen bitmap of at least 1x1, since Bitmap rejects
			// zero sizes, and then copied to the screen in one draw.
			using ( Image bmp = new Bitmap( this.Width == 0 ? 1 : this.Width, this.Height == 0 ? 1 : this.Height) ) {
				using ( Graphics g = Graphics.FromImage( bmp) ) {

					if ( BackgroundImage == null ) {
						using ( Brush brushBack = new SolidBrush( this.BackColor ) ) {
							g.FillRectangle( brushBack, this.ClientRectangle );
						}
					} else {
						g.DrawImage( this.BackgroundImage, this.ClientRectangle );
					}

					if ( Direction == Directions.Horizontal ) {
						Point topLeft = new Point( margin, ( this.Height - Thick) / 2);
						Size drawSize = new Size( this.Width - 2 * margin, Thick);
						using ( Brush brushUnselected = new SolidBrush( barColorUnselected ) ) {
							g.FillRectangle( brushUnselected, new Rectangle( topLeft.X + 2, topLeft.Y, drawSize.Width, drawSize.Height));
						}

						Point leftTop = new Point( margin, ( this.Height - ThickSelected) / 2);
						// The selected length is proportional to Value, in integer pixels. With
						// Width 116, margin 8, range 0..10 and Value 5 it is (100 * 5) / 10 = 50.
						// When Maximum equals Minimum it is empty, which avoids a division by
						// zero.
						Size drawSizeSel = maximum == minimum ? new Size( 0, 0) : new Size( ( this.Width - 2 * margin) * ( value - minimum) / ( maximum - minimum), ThickSelected);
						using ( Brush brushSelected = new SolidBrush( barColorSelected ) ) {
							g.FillRectangle( brushSelected, new Rectangle( leftTop.X + 2, leftTop.Y, drawSizeSel.Width, drawSizeSel.Height) );
						}

						// The thumb is centered on the end of the selected part. With the numbers
						// above and the default 19-pixel thumb, its left edge is at 8 + 50 - 9 =
						// 49.
						Rectangle thumbPos = new Rectangle( topLeft.X + drawSizeSel.Width - thumbSize.Width / 2, ( this.Height - thumbSize.Height) / 2, thumbSize.Width, thumbSize.Height);
						if ( Thumb != null ) {
							g.DrawImage( this.Thumb, thumbPos );
						} else {
							g.FillRectangle( Brushes.Yellow, thumbPos );
						}
					} else {
						Point topLeft = new Point( ( this.Width - Thick) / 2, margin);
						Size drawSize = new Size( Thick, this.Height - 2 * margin);
						using ( Brush brushUnselected = new SolidBrush( barColorUnselected ) ) {
							g.FillRectangle( brushUnselected, new Rectangle( topLeft.X, topLeft.Y, drawSize.Width, drawSize.Height - 2 ) );
						}

						Point leftTop = new Point( ( this.Width - ThickSelected) / 2, margin);
						// Vertically the selected part grows upward from the bottom end: with
						// Height 116 and a 50-pixel selection, its top is at 8 + 100 - 50 = 58.
						Size drawSizeSel = maximum == minimum ? new Size( 0, 0) : new Size( ThickSelected, ( this.Height - 2 * margin) * ( value - minimum) / ( maximum - minimum));
						using ( Brush brushSelected = new SolidBrush( barColorSelected ) ) {
							g.FillRectangle( brushSelected, new Rectangle( leftTop.X, leftTop.Y + drawSize.Height - drawSizeSel.Height, drawSizeSel.Width, drawSizeSel.Height));
						}

						Rectangle thumbPos = new Rectangle( (this.Width - thumbSize.Width) / 2, topLeft.Y + drawSize.Height - drawSizeSel.Height - thumbSize.Height / 2, thumbSize.Width, thumbSize.Height );
						if ( Thumb != null ) {
							g.DrawImage( this.Thumb, thumbPos);
						} else {
							g.FillRectangle( Brushes.Yellow, thumbPos );
						}
					}

					pe.Graphics.DrawImage( bmp, new Point( 0, 0) );
				}
			}
			// base.OnPaint runs after the custom drawing, so PictureBox painting and Paint
			// handlers draw on top of it.
			base.OnPaint( pe );
		}

		protected override void OnMouseMove( MouseEventArgs e ) {
			if ( e.Button != MouseButtons.Left ) {
				base.OnMouseMove( e );
				return;
			}

			// The pointer position is mapped to a value, offset by Minimum and clamped to the
			// range, and the control is repainted immediately while dragging.
			this.Value = Math.Min( Math.Max( minimum, this.PointToValue( e.Location) + minimum), maximum );

			using ( Graphics g = this.CreateGraphics() ) {
				this.OnPaint( new PaintEventArgs( g, this.ClientRectangle ) );
			}
			base.OnMouseMove( e );
		}

		protected override void OnMouseDown( MouseEventArgs e ) {
			if ( e.Button != MouseButtons.Left ) {
				base.OnMouseDown( e );
				return;
			}

			this.Value = Math.Min( Math.Max( minimum, this.PointToValue( e.Location ) + minimum ), maximum );

			using ( Graphics g = this.CreateGraphics() ) {
				this.OnPaint( new PaintEventArgs( g, this.ClientRectangle ) );
			}
			base.OnMouseDown( e );
		}

		int PointToValue(Point location){
			if ( Direction == Directions.Horizontal ) {
				// The track is split into Maximum - Minimum + 1 equal buckets. With a 100-pixel
				// track and range 0..10 there are 11, so X = 58 gives 50 / 100 * 11 = 5.5,
				// truncated to 5. The result is relative to Minimum, which the callers add.
				return (int)( ( location.X - margin ) / (double)( this.Width - 2 * margin )*( maximum - minimum + 1));
			} else {
				// Vertically the distance is measured up from the bottom margin, so the bottom end
				// maps to Minimum.
				return (int)( ( this.Height - margin - location.Y ) / (double)( this.Height - 2 * margin ) * ( maximum - minimum + 1 ) );
			}
		}
		void SetValue( int value_ ) {
			if ( maximum < value_ )
				value_ = maximum;
			if ( minimum > value_ )
				value_ = minimum;
			// Returning on an unchanged value means repeated assignments trigger neither a repaint
			// nor ValueChanged.
			if ( value_ == value )
				return;
			value = value_;

			// The control is repainted synchronously through CreateGraphics before ValueChanged is
			// raised.
			using ( Graphics g = this.CreateGraphics() ) {
				this.OnPaint( new PaintEventArgs( g, this.ClientRectangle ) );
			}
			OnValueChange( new EventArgs() );
		}
		void SetMax( int value_ ) {
			// Maximum cannot drop below Minimum. It is stored before Value is pulled down because
			// SetValue clamps against the stored maximum.
			if ( value_ < minimum )
				value_ = minimum;
			maximum = value_;

			if ( value > maximum )
				this.Value = maximum;

			using ( Graphics g = this.CreateGraphics() ) {
				this.OnPaint( new PaintEventArgs( g, this.ClientRectangle ) );
			}
		}
		void SetMin( int value_ ) {
			// Mirrors SetMax: Minimum cannot exceed Maximum, and Value is raised to it through the
			// property, which raises ValueChanged.
			if ( value_ > maximum )
				value_ = maximum;
			minimum = value_;

			if ( value < minimum )
				this.Value = minimum;

			using ( Graphics g = this.CreateGraphics() ) {
				this.OnPaint( new PaintEventArgs( g, this.ClientRectangle ) );
			}
		}

	}
}
