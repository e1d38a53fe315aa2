/*
 * Provides three WinForms controls that restyle standard ones. A NumericUpDown subclass hides the
 * caret of its inner edit box and changes that box's cursor while read-only. A borderless TextBox
 * that is always read-only serves as a selectable label; it lightens its background while focused
 * and keeps its selection collapsed. A TabControl subclass paints every tab itself from two
 * TabProperties sets, one for the selected tab and one for the rest. Both caret-hiding controls
 * call the Win32 HideCaret function on a window handle when they receive focus.
 */
namespace MPlayer_FormVer {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Linq;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;

	public class ExtNumericUpDown : NumericUpDown {
		/// <summary>
		/// Holds the inverse of ReadOnly; OnGotFocus reads it to decide whether to hide the caret.
		/// </summary>
		bool caretVisible = true;

		public bool ReadOnly {
			get {
				return base.ReadOnly;
			}
			set {
				base.ReadOnly = value;
				this.caretVisible = value == false;
				// NumericUpDown hosts its edit box as a child control, so the cursor is changed on
				// that TextBox rather than on this control.
				foreach ( Control control in this.Controls ) {
					if ( control is TextBox ) {
						control.Cursor = caretVisible ? Cursors.IBeam : Cursors.Arrow;
					}
				}
			}
		}

		protected override void OnGotFocus( EventArgs e ) {
			base.OnGotFocus( e );
			// HideCaret acts on the caret of the window whose handle is passed, here the inner
			// edit box, and runs on each focus gain; when ReadOnly is false the caret is left
			// visible.
			if ( caretVisible == false ) {
				foreach ( Control control in this.Controls ) {
					if ( control is TextBox ) {
						HideCaret( control.Handle );
					}
				}
			}
		}

		[DllImport( "user32.dll", EntryPoint = "HideCaret" )]
		private static extern bool HideCaret( IntPtr hWnd );
	}

	public class ExtLabl : TextBox {
		/// <summary>
		/// Transparent means the label has no color of its own, and SetBackColor then falls back to
		/// the parent's BackColor.
		/// </summary>
		Color bkColor = Color.Transparent;
		[Browsable( true )]
		public Color BkColor {
			get {
				return this.bkColor;
			}
			set {
				this.bkColor = value;
				this.SetBackColor();
			}
		}

		[Browsable( false )]
		public override Color BackColor {
			get {
				return base.BackColor;
			}
			set {
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Always reports true. Assignments only land in dummyBool and change nothing, because the
		/// constructor has already made the underlying TextBox read-only.
		/// </summary>
		[Browsable( false )]
		public new bool ReadOnly {
			get {
				return true;
			}
			set {
				dummyBool = value;
			}
		}

		public ExtLabl() {
			// These settings strip the TextBox look so the text reads like a label: no border, an
			// arrow cursor, no highlighted selection when unfocused, and no editing.
			this.BorderStyle = BorderStyle.None;
			this.Cursor = Cursors.Arrow;
			this.HideSelection = true;
			base.ReadOnly = true;
		}

		Color bkColorFocused;
		Color bkColorUnFocused;
		bool dummyBool;
		/// <summary>
		/// Colors are recomputed here because Parent, whose BackColor is the fallback, is normally
		/// assigned by the time the control becomes visible. The current focus state then picks
		/// which color is applied.
		/// </summary>
		protected override void OnVisibleChanged( EventArgs e ) {
			SetBackColor();
			ApplyBackColor( Focused );
			base.OnVisibleChanged( e);
		}

		protected override void OnGotFocus( EventArgs e ) {
			// Hiding the caret and collapsing the selection to position 0 means a focused label
			// shows neither a caret nor highlighted text.
			HideCaret( this.Handle );
			ApplyBackColor( true );
			this.Select( 0, 0);
			base.OnGotFocus( e );
		}

		protected override void OnLostFocus( EventArgs e ) {
			ApplyBackColor( false );
			base.OnLostFocus( e );
		}

		protected override void OnKeyDown( KeyEventArgs e ) {
			// Every key handler collapses the selection to the start, so keyboard input cannot
			// leave text selected.
			this.SelectionStart = 0;
			this.SelectionLength = 0;
			// With Shift held, the method returns before calling base, so Shift combinations raise
			// no KeyDown event.
			if ( e.Shift )
				return;
			Keys key = e.KeyCode;
			// Only the four arrow keys reach base.OnKeyDown; every other key raises no KeyDown
			// event.
			switch ( key ) {
				case Keys.Down:
				case Keys.Up:
				case Keys.Left:
				case Keys.Right:
					base.OnKeyDown( e );
					return;
			}
		}

		/// <summary>
		/// base is not called, so KeyPress subscribers are not notified.
		/// </summary>
		protected override void OnKeyPress( KeyPressEventArgs e ) {
			this.SelectionStart = 0;
			this.SelectionLength = 0;
		}

		/// <summary>
		/// base is not called, so KeyUp subscribers are not notified.
		/// </summary>
		protected override void OnKeyUp( KeyEventArgs e ) {
			this.SelectionStart = 0;
			this.SelectionLength = 0;
		}

		void SetBackColor() {
			// The unfocused color is BkColor unless it is Transparent. It then becomes the
			// parent's BackColor, or SystemColors.Control when there is no parent.
			bkColorUnFocused = this.bkColor != Color.Transparent ? this.bkColor : (this.Parent != null ? this.Parent.BackColor : SystemColors.Control);
			Color cl = bkColorUnFocused;
			// The focused color adds 10 to each channel, capped at 255, with full alpha. For
			// example (240, 240, 240) becomes (250, 250, 250), and (250, 200, 0) becomes (255,
			// 210, 10).
			bkColorFocused = Color.FromArgb( Math.Min( 255, cl.R + 10 ), Math.Min( 255, cl.G + 10 ), Math.Min( 255, cl.B + 10 ) );
		}

		void ApplyBackColor( bool focused = false ) {
			// Picks one of the two precomputed colors, so SetBackColor must have run for the
			// result to reflect BkColor.
			this.BackColor = focused ? bkColorFocused : bkColorUnFocused;
		}

		[DllImport( "user32.dll", EntryPoint = "HideCaret" )]
		private static extern bool HideCaret( IntPtr hWnd );
	}
	/// <summary>
	/// With UserPaint set, OnPaint draws the background, the frame around the selected page and
	/// every tab header.
	/// </summary>
	public class OriginalTabControl : TabControl {
		// タブの設定をもつクラス
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		public class TabProperties {
			/// <summary>
			/// Border settings for one tab state; the parameterless constructor leaves them at the
			/// Borders defaults, ControlText and width 1.
			/// </summary>
			Borders border_ = new Borders();
			public TabProperties(){
				this.BackColor = SystemColors.Control;
				this.TextColor = SystemColors.ControlText;
			}

			public TabProperties(Color bgColor, Color txtColor, Color bdColor, float bdWidth){
				this.BackColor = bgColor;
				this.TextColor = txtColor;
				this.border_.Color = bdColor;
				this.border_.Width = bdWidth;
			}
			public Color BackColor {
				get;
				set;
			}
			public Color TextColor {
				get;
				set;
			}
			public Borders Border {
				get {
					return this.border_;
				}
				set {
					this.border_ = value;
				}
			}
			public override string ToString() {
				return string.Format( "BgColor={0}, TxtColor={1}",this.BackColor, this.TextColor);
			}
		}

		// 外枠の設定をもつクラス
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
		public class Borders {
			public Borders() {
				this.Color = SystemColors.ControlText;
				this.Width = 1.0f;
			}
			public Borders(Color cl, float wid) {
				this.Color = cl;
				this.Width = wid;
			}
			public Color Color {
				get;
				set;
			}
			public float Width {
				get;
				set;
			}
			public override string ToString() {
				return string.Format( "Color={0}, Width={1:f2}", this.Color, this.Width);
			}
		}

		public OriginalTabControl() {
			// UserPaint routes all drawing to OnPaint. Double buffering composes each frame
			// off-screen, and ResizeRedraw repaints the whole control on resize.
			SetStyle( ControlStyles.UserPaint, true );
			this.DoubleBuffered = true;
			this.ResizeRedraw = true;
			// デフォルトではボーダーもテキストカラーもSystemColors.ControlTextにする
			this.SizeMode = TabSizeMode.Fixed;
			// Fixed size mode makes every tab header 80 by 30 pixels, the same value TabSize reads
			// and writes.
			this.ItemSize = new Size( 80, 30 );
			this.Appearance = TabAppearance.Normal;
			this.Multiline = true;
		}

		// コントロール自体の背景色
		public Color BgColor {
			get;
			set;
		}
		TabProperties activeTab = new TabProperties();
		TabProperties normalTab = new TabProperties();
		// アクティブタブの情報をもつクラス
		public TabProperties ActiveTabs {
			get {
				return activeTab;
			}
			set {
				activeTab = value;
			}
		}
		// 非アクティブタブの情報をもつクラス
		public TabProperties NormalTabs {
			get {
				return normalTab;
			}
			set {
				normalTab = value;
			}
		}

		// タブ(ページ)のサイズ
		public Size TabSize {
			get {
				return this.ItemSize;
			}
			set {
				this.ItemSize = value;
			}
		}

		protected override void OnPaint( PaintEventArgs e ) {
			base.OnPaint( e );

			// BgColor fills the whole client area first, and the frame and tabs are drawn over it.
			e.Graphics.FillRectangle( new SolidBrush( BgColor ), this.ClientRectangle );
			if ( TabPages.Count == 0 )
				return;
			// 選択されたTabPageのまわりに枠線を描画
			TabPage sel = TabPages[SelectedIndex];
			// The selected page bounds are enlarged by 2 pixels at the top and left and 3 at the
			// right and bottom, so the frame sits just outside the page.
			Rectangle r = new Rectangle(sel.Bounds.X-2, sel.Bounds.Y-2, sel.Bounds.Width+5, sel.Bounds.Height+5);
			using ( Pen pen = new Pen( new SolidBrush( ActiveTabs.Border.Color ), ActiveTabs.Border.Width ) ) {
				e.Graphics.DrawRectangle( pen, r );
			}

			for ( int i = 0 ; i < TabCount ; i++){
				TabPage p = TabPages[i];

				// TabPageの描画範囲を取得
				Rectangle rect = this.GetTabRect(i);

				// 現在の状態を求める
				System.Windows.Forms.VisualStyles.TabItemState state;
				// When the control is disabled every tab is marked Disabled, which is painted the
				// same way as Normal below.
				if ( this.Enabled )
					state = (this.SelectedIndex == i) ? System.Windows.Forms.VisualStyles.TabItemState.Selected :
														System.Windows.Forms.VisualStyles.TabItemState.Normal;
				else
					state = System.Windows.Forms.VisualStyles.TabItemState.Disabled;
	
				// アイテムのサイズを調整する
				if ( this.SelectedIndex == i ) {
					// The selected tab is enlarged toward the page so it overlaps the frame;
					// unselected tabs only move up one pixel.
					switch ( Alignment ) {
						case TabAlignment.Top:
							rect.Y -= 3;
							rect.Width -= 1;
							rect.Height += 5;
							break;
						case TabAlignment.Bottom:
							rect.Y -= 2;
							rect.Height += 2 ;
							break;
						case TabAlignment.Left:
							rect.Width += 1;
							break;
						case TabAlignment.Right:
							rect.X -= 2;
							rect.Width += 2;
							break;
					}
				} else {
					rect.Y -= 1;
				}
	
				// タブの位置とサイズをセットする（※縦タブの場合は特殊対応）
				Size sz = (this.Alignment == TabAlignment.Left || this.Alignment == TabAlignment.Right)
							? new Size(rect.Height,rect.Width): rect.Size;
	
				string title = p.Text;
	
				// Each tab is laid out as a horizontal bitmap and rotated afterwards. For Left and
				// Right the size was swapped: for instance a 30x80 tab rect gives an 80x30 bitmap,
				// which Rotate270 or Rotate90 turns back into 30x80.
				Bitmap bmp = new Bitmap( sz.Width, sz.Height );
				Graphics g = Graphics.FromImage( bmp);
	
				StringFormat actTextFarmat = new StringFormat();
				actTextFarmat.Alignment = StringAlignment.Center;
				actTextFarmat.LineAlignment = StringAlignment.Center;

				// Unselected tabs get a full outline. The selected tab gets only its top, left and
				// right lines, leaving the edge toward the page open.
				switch ( state ){
					case System.Windows.Forms.VisualStyles.TabItemState.Normal:
					case System.Windows.Forms.VisualStyles.TabItemState.Disabled:
						g.FillRectangle( new SolidBrush( NormalTabs.BackColor), new Rectangle( 0, 0, bmp.Width, bmp.Height ) );
						g.DrawRectangle( new Pen( new SolidBrush( NormalTabs.Border.Color ), NormalTabs.Border.Width ), new Rectangle( 0, 0, bmp.Width, bmp.Height ) );
						// For Bottom the text is skipped here and drawn after the 180-degree
						// rotation so it stays upright; for Left and Right it rotates together
						// with the tab.
						if ( this.Alignment != TabAlignment.Bottom )
							g.DrawString( title, p.Font, new SolidBrush( NormalTabs.TextColor ), new Rectangle( 0, 0, bmp.Width, bmp.Height + 1 ), actTextFarmat );
						break;
					case System.Windows.Forms.VisualStyles.TabItemState.Selected:
						// 背景を塗りつぶし
						g.FillRectangle( new SolidBrush( ActiveTabs.BackColor), new Rectangle( 1, 0, bmp.Width - 1, bmp.Height ) );
						g.DrawLine( new Pen( new SolidBrush( ActiveTabs.Border.Color ), ActiveTabs.Border.Width ), 1, 1, bmp.Width - 1, 1 );
						g.DrawLine( new Pen( new SolidBrush( ActiveTabs.Border.Color ), ActiveTabs.Border.Width ), 0, 1, 0, bmp.Height - 2 );
						g.DrawLine( new Pen( new SolidBrush( ActiveTabs.Border.Color ), ActiveTabs.Border.Width ), bmp.Width - 1, 1, bmp.Width - 1, bmp.Height - 2 );
	
						if ( this.Alignment != TabAlignment.Bottom )
							g.DrawString( title, p.Font, new SolidBrush( ActiveTabs.TextColor ), new Rectangle( 0, 0, bmp.Width, bmp.Height + 1 ), actTextFarmat );
						break;
				}

				g.Dispose();
	
				// 描画用に回転を行う
				switch ( this.Alignment ){
					case TabAlignment.Bottom:
						bmp.RotateFlip( RotateFlipType.Rotate180FlipNone );
						break;
					case TabAlignment.Left:
						bmp.RotateFlip( RotateFlipType.Rotate270FlipNone );
						break;
					case TabAlignment.Right:
						bmp.RotateFlip( RotateFlipType.Rotate90FlipNone );
						break;
				}

				if ( this.Alignment == TabAlignment.Bottom ) {
					g = Graphics.FromImage( bmp );
					switch ( state ) {
						case System.Windows.Forms.VisualStyles.TabItemState.Normal:
						case System.Windows.Forms.VisualStyles.TabItemState.Disabled:
							g.DrawString( title, p.Font, new SolidBrush( NormalTabs.TextColor ), new Rectangle( 0, 0, bmp.Width, bmp.Height + 1 ), actTextFarmat );
							break;
						case System.Windows.Forms.VisualStyles.TabItemState.Selected:
							g.DrawString( title, p.Font, new SolidBrush( ActiveTabs.TextColor ), new Rectangle( 0, 0, bmp.Width, bmp.Height + 1 ), actTextFarmat );
							break;
					}
					g.Dispose();
				}
				actTextFarmat.Dispose();

				// The bitmap is drawn at the adjusted rect position at its own size, which after
				// rotation matches the size of rect.
				e.Graphics.DrawImage( bmp, rect.X, rect.Y, bmp.Width, bmp.Height );
				bmp.Dispose();
			}
		}
	}
}
