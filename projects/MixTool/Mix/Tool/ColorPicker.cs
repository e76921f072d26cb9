/*
 * Shows a color swatch that, when clicked, grows downward to reveal one row per channel (red,
 * green, blue and, if enabled, alpha). Each row is a painted scroll bar plus a text box, and the
 * picker shrinks back when the cursor leaves it or focus moves away. The nested ScrollController
 * has no window of its own: it subscribes to the picker's mouse and paint events and draws on the
 * picker's surface. The scroll bar values are the single source of the color; text edits are
 * clamped and pushed into them. Layout is computed from the collapsed size and places every row
 * below it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using Mix.Tool.Properties;
using VisualStyles = System.Windows.Forms.VisualStyles;

namespace Mix.Tool {
	[ToolboxItem(true)]
	public class ColorPicker : Control {
		#region 定数
		private const int MARGIN	= 2;	// 余白：2px
		private const int MARGIN2	= MARGIN * 2;

		/// <summary>
		/// Lower bound for a row's height, so with a 13 px font each row is still 16 px tall.
		/// </summary>
		private const int MIN_SC_HEIGHT = 16;
		#endregion

		#region メンバー変数
		#region MyMethod
		/// <summary>
		/// The edited color, rebuilt from the four scroll bar values by UpdateRGBA. Its starting
		/// value, opaque white, seeds the scroll bars in the constructor.
		/// </summary>
		private Color	color		= Color.White;
		private Rectangle	colorRect	= new Rectangle();
		/// <summary>
		/// One pixel narrower and shorter than colorRect, so the hover border drawn with
		/// DrawRectangle, which covers width plus one pixels, stays inside the control.
		/// </summary>
		private Rectangle	colorRectE	= new Rectangle();
		/// <summary>
		/// Collapsed and expanded sizes, both taken from the size the control has when
		/// ControlLayout runs; the expanded height adds room for three or four rows.
		/// </summary>
		private Size	defSize		= new Size();
		private Size	editSize	= new Size();
		#endregion
		#region MyControl
		private ScrollController	redScrollBar,		greenScrollBar,		blueScrollBar,		alphaScrollBar;	// 横スクロールバー
		private TextBox				redTextBox = new TextBox(),			greenTextBox = new TextBox(),
									blueTextBox = new TextBox(),		alphaTextBox = new TextBox();						// テキストボックス
		#endregion
		#region MyGraphicsPath
		/// <summary>
		/// Corners of the two quadrilaterals that split the swatch along a slanted line when alpha
		/// is shown: opPoints is filled opaque, trPoints with the color's alpha over the checker
		/// tiles.
		/// </summary>
		private Point[]		opPoints	= new Point[4];
		private Point[]		trPoints	= new Point[4];
		/// <summary>
		/// Where the channel letters are drawn, to the left of each scroll bar.
		/// </summary>
		private Point		redTextPos	= new Point();
		private Point		greenTextPos= new Point();
		private Point		blueTextPos	= new Point();
		private Point		alphaTextPos= new Point();
		#endregion
		#region MyFlag
		/// <summary>
		/// True from mouse enter until ControlClose; it selects the bordered swatch and gates the
		/// close on focus loss.
		/// </summary>
		private bool mouseEntered;
		/// <summary>
		/// True while expanded; it keeps OnClientSizeChanged from recomputing the layout from the
		/// expanded size.
		/// </summary>
		private bool editingColor;
		private bool alphaEnabled;
		/// <summary>
		/// Only takes effect together with alphaEnabled; otherwise the swatch ignores alpha.
		/// </summary>
		private bool alphaReflection;
		#endregion
		#endregion

		#region コンストラクタ
		public ColorPicker() {
			this.MouseLeave			+= new EventHandler(ColorPicker_MouseLeave);

			redScrollBar			= new ScrollController(this);
			// Each Value is assigned before its ValueChanged handler is attached, so building the
			// control does not run UpdateRGBA or raise ChangedEditColor.
			redScrollBar .Value		= this.color.R;
			redScrollBar .ValueChanged	+= new EventHandler(ScrollBar_ValueChanged);

			greenScrollBar			= new ScrollController(this);
			greenScrollBar.Value	= this.color.G;
			greenScrollBar.ValueChanged	+= new EventHandler(ScrollBar_ValueChanged);

			blueScrollBar			= new ScrollController(this);
			blueScrollBar .Value	= this.color.B;
			blueScrollBar .ValueChanged	+= new EventHandler(ScrollBar_ValueChanged);

			alphaScrollBar			= new ScrollController(this);
			alphaScrollBar.Value	= this.color.A;
			alphaScrollBar.ValueChanged	+= new EventHandler(ScrollBar_ValueChanged);

			// The text is set before TextChanged is attached, for the same reason as the scroll
			// bar values.
			redTextBox.Text							= redScrollBar.Value.ToString();
			redTextBox.TextAlign					= HorizontalAlignment.Center;
			// The text boxes share the picker's leave handler, because leaving a text box into the
			// picker and leaving the picker itself both need the same cursor-position test.
			redTextBox.MouseLeave					+= new EventHandler(ColorPicker_MouseLeave);
			redTextBox.TextChanged					+= new EventHandler(TextBox_TextChanged);

			greenTextBox.Text						= greenScrollBar.Value.ToString();
			greenTextBox.TextAlign					= HorizontalAlignment.Center;
			greenTextBox.MouseLeave					+= new EventHandler(ColorPicker_MouseLeave);
			greenTextBox.TextChanged				+= new EventHandler(TextBox_TextChanged);

			blueTextBox.Text						= blueScrollBar.Value.ToString();
			blueTextBox.TextAlign					= HorizontalAlignment.Center;
			blueTextBox.MouseLeave					+= new EventHandler(ColorPicker_MouseLeave);
			blueTextBox.TextChanged					+= new EventHandler(TextBox_TextChanged);

			alphaTextBox.Text						= alphaScrollBar.Value.ToString();
			alphaTextBox.TextAlign					= HorizontalAlignment.Center;
			alphaTextBox.MouseLeave					+= new EventHandler(ColorPicker_MouseLeave);
			alphaTextBox.TextChanged				+= new EventHandler(TextBox_TextChanged);
		}
		#endregion

		#region オーバーライドされたイベントメソッド
		#region コントロールが初期化された時
		protected override void OnCreateControl() {
			DoubleBuffered = true;

			// The text boxes start disabled and take input only after a click expands the picker.
			ControlEnabled(false);
			// Runs on the designer-set size, which becomes the collapsed size. The scroll bars
			// need no Controls.Add because they paint on this control.
			ControlLayout();
			this.Controls.Add(redTextBox);
			this.Controls.Add(greenTextBox);
			this.Controls.Add(blueTextBox);
			this.Controls.Add(alphaTextBox);

			base.OnCreateControl();
		}
		#endregion

		#region コントロールの描画が必要な時
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);

			if(alphaEnabled && alphaReflection) {
				RectangleF saveClip = e.Graphics.ClipBounds;
				Bitmap tile = Resources.Tile;
				Size tileSize = tile.Size;
				Point pointTile = new Point();
				// The tile grid starts at the origin and has one extra tile in each direction,
				// then is clipped to the swatch. For a 100 by 20 swatch and an 8 px tile, that is
				// 13 by 3 tiles.
				int tileCountX = (colorRect.Width / tileSize.Width) + 1;
				int tileCountY = (colorRect.Height / tileSize.Height) + 1;
				if(mouseEntered) {
					e.Graphics.SetClip(colorRectE);
				} else {
					e.Graphics.SetClip(colorRect);
				}
				for(int countX = 0; countX < tileCountX; countX++) {
					pointTile.X = tileSize.Width * countX;
					for(int countY = 0; countY < tileCountY; countY++) {
						pointTile.Y = tileSize.Height * countY;
						e.Graphics.DrawImage(tile, pointTile);
					}
				}
				// The clip is restored before the polygons and letters are drawn, so the letters
				// below the swatch are not cut off.
				e.Graphics.SetClip(saveClip);
				using(Brush brushOp = new SolidBrush(Color.FromArgb(255, color.R, color.G, color.B))) {
					e.Graphics.FillPolygon(brushOp, opPoints);
				}
				using(Brush brushTr = new SolidBrush(Color.FromArgb(color.A, color.R, color.G, color.B))) {
					e.Graphics.FillPolygon(brushTr, trPoints);
				}
			} else {
				// Without alpha display the swatch is drawn fully opaque, whatever color.A holds.
				using(Brush brush = new SolidBrush(Color.FromArgb(255, color.R, color.G, color.B))) {
					if(mouseEntered) {
						e.Graphics.FillRectangle(brush, colorRectE);
					} else {
						e.Graphics.FillRectangle(brush, colorRect);
					}
				}
			}
			if(mouseEntered) {
				using(Brush brush = new SolidBrush(SystemColors.ControlDark)) {
					using(Pen pen = new Pen(brush)) {
						e.Graphics.DrawRectangle(pen, colorRectE);
					}
				}
			}
			using(Brush brush = new SolidBrush(SystemColors.ControlText)) {
				e.Graphics.DrawString("R", Font, brush, redTextPos);
				e.Graphics.DrawString("G", Font, brush, greenTextPos);
				e.Graphics.DrawString("B", Font, brush, blueTextPos);
				e.Graphics.DrawString("A", Font, brush, alphaTextPos);
			}
		}
		#endregion

		#region マウスカーソルが領域内に入ったとき
		/// <summary>
		/// Only marks the hover look; expanding happens on click.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e) {
			mouseEntered = true;
			Invalidate();
			
			base.OnMouseEnter(e);
		}
		#endregion

		#region マウスのボタンが領域内でクリックされた時
		protected override void OnClick(EventArgs e) {
			base.OnClick(e);

			// BringToFront lets the expanded rows cover sibling controls below the swatch.
			BringToFront();
			ControlEnabled(true);
			// This is set before the size grows so OnClientSizeChanged skips ControlLayout.
			// Otherwise the expanded height would become the new collapsed size and the rows would
			// move further down.
			editingColor = true;

			this.Size = editSize;

			Invalidate();
		}
		#endregion

		#region 領域のサイズが変更された時
		protected override void OnClientSizeChanged(EventArgs e) {
			// Re-laying out only while collapsed means a resize by the designer or the form
			// updates defSize and editSize, while the switch to editSize does not.
			if(!editingColor) {
				ControlLayout();
			}

			base.OnClientSizeChanged(e);
		}
		#endregion

		#region 領域外の何かがフォーカスを得た時
		/// <summary>
		/// Collapses only while the cursor is marked as inside and the focus has left the picker;
		/// focus moving into its own text boxes keeps it open. Focus moving elsewhere with the
		/// cursor outside leaves the control as it is.
		/// </summary>
		protected override void OnLostFocus(EventArgs e) {
			if(mouseEntered && !ContainsFocus) {
				ControlClose();
			}

			base.OnLostFocus(e);
		}
		#endregion

		#endregion

		#region イベントメソッド
		private void ScrollBar_ValueChanged(object sender, EventArgs e) {
			// UpdateRGBA runs first so the text box receives the new channel value. Only the
			// swatch is invalidated here, since the scroll bar invalidates its own track.
			UpdateRGBA();
			if(sender == redScrollBar) {
				redTextBox.Text = color.R.ToString();
			}else if(sender == greenScrollBar) {
				greenTextBox.Text = color.G.ToString();
			}else if(sender == blueScrollBar) {
				blueTextBox.Text = color.B.ToString();
			}else if(sender == alphaScrollBar) {
				alphaTextBox.Text = color.A.ToString();
			}
			Invalidate(colorRect);
		}

		/// <summary>
		/// CheckInputChar writes the clamped value into the scroll bar, which runs
		/// ScrollBar_ValueChanged too. So UpdateRGBA and ChangedEditColor run at least twice for
		/// one text change.
		/// </summary>
		private void TextBox_TextChanged(object sender, EventArgs e) {
			if(sender == redTextBox) {
				CheckInputChar(redTextBox, redScrollBar);
			}else if(sender == greenTextBox) {
				CheckInputChar(greenTextBox, greenScrollBar);
			}else if(sender == blueTextBox) {
				CheckInputChar(blueTextBox, blueScrollBar);
			}else if(sender == alphaTextBox) {
				CheckInputChar(alphaTextBox, alphaScrollBar);
			}
			UpdateRGBA();
			Invalidate(colorRect);
		}

		private void ColorPicker_MouseLeave(object sender, EventArgs e) {
			// MouseLeave also fires when the cursor moves from the picker onto one of its text
			// boxes, so the picker closes only when the cursor is outside its bounds. When
			// expanded, those bounds include the rows.
			Point mousePos = PointToClient(Control.MousePosition);
			if(mousePos.X < 0 || mousePos.Y < 0 || mousePos.X >= Width || mousePos.Y >= Height) {
				ControlClose();
			}
		}
		#endregion

		#region プロパティメソッド
		[Category("表示"), Description("編集する色を指定します。")]
		public Color EditColor {
			get {
				return color;
			}
			// Goes through the scroll bars one channel at a time, and each one raises
			// ChangedEditColor. Going from white to black, the first event already reports red 0
			// while green and blue are still 255.
			set {
				Color c = value;

				redScrollBar.Value		= c.R;
				greenScrollBar.Value	= c.G;
				blueScrollBar.Value		= c.B;
				alphaScrollBar.Value	= c.A;
			}
		}

		[Category("表示"), Description("不透明度を編集できるようにするかどうかを指定します。")]
		public bool EditAlphaEnabled {
			get {
				return alphaEnabled;
			}
			set {
				alphaEnabled = value;

				// Re-laying out makes the alpha row's visibility and the expanded height follow
				// the flag.
				ControlLayout();
			}
		}

		[Category("表示"), Description("不透明度を反映するかどうかを指定します。")]
		public bool EditAlphaReflection {
			get {
				return alphaReflection;
			}
			set {
				alphaReflection = value;
				Invalidate();
			}
		}
		#endregion

		#region イベント
		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("色が変更された際に発生するイベントです。")]
		public event EventHandler ChangedEditColor;
		#endregion

		#region 独自メソッド
		private void ControlClose() {
			mouseEntered = false;
			// Shrinks back to defSize while editingColor is still true, so the size change does
			// not re-run ControlLayout; the flag is cleared afterwards.
			if(editingColor) {
				this.Size = defSize;
				editingColor = false;
			}
			// Mono keeps sending keys to a disabled text box that has the focus, so the picker
			// takes the focus from its text boxes before they are disabled.
			if(ContainsFocus) {
				Focus();
			}
			ControlEnabled(false);
			Invalidate();
		}

		private void ControlEnabled(bool state) {
			redTextBox.Enabled		= state;
			greenTextBox.Enabled	= state;
			blueTextBox.Enabled		= state;
			alphaTextBox.Enabled	= state;
		}

		/// <summary>
		/// Every row sits below the current height. For a 100 by 20 control with a 13 px font, rows
		/// are max(13, 16) = 16 tall and step by 18 from y 22. Text boxes are 39 wide at x 59,
		/// scroll bars start at x 17 and are 40 wide, and letters sit at y 23, 41, 59 and 77. The
		/// expanded height is 20 + 78 with alpha, or 20 + 60 without.
		/// </summary>
		private void ControlLayout() {
			int locationX		= MARGIN;
			int locationY		= this.Height + MARGIN;
			int textLocationY	= this.Height + MARGIN;
			int scrollLocationX, scrollWidth;
			int scrollHeight	= (this.Font.Height > MIN_SC_HEIGHT) ? this.Font.Height : MIN_SC_HEIGHT;
			int textHeight		= this.Font.Height;
			int textWidth		= this.Font.Height * 3;
			int textLocationX	= this.Width - textWidth - MARGIN;
			scrollLocationX	= locationX + textHeight + MARGIN;
			scrollWidth		= this.Width - scrollLocationX - MARGIN2 - textWidth;

			textLocationY	+= (scrollHeight - this.Font.Height) / 2;
			int steppingY		= scrollHeight + MARGIN;
			int eitherFormSize;

			if(alphaEnabled) {
				eitherFormSize = (scrollHeight * 4) + 14;
			} else {
				eitherFormSize = (scrollHeight * 3) + 12;
			}

			redTextPos.X	= locationX;
			redTextPos.Y	= textLocationY;
			greenTextPos.X	= locationX;
			greenTextPos.Y	= textLocationY + steppingY;
			blueTextPos.X	= locationX;
			blueTextPos.Y	= textLocationY + steppingY * 2;
			alphaTextPos.X	= locationX;
			alphaTextPos.Y	= textLocationY + steppingY * 3;

			colorRect.X			= 0;
			colorRect.Y			= 0;
			colorRect.Width		= this.Width;
			colorRect.Height	= this.Height;
			colorRectE.X		= 0;
			colorRectE.Y		= 0;
			colorRectE.Width	= this.Width - 1;
			colorRectE.Height	= this.Height - 1;

			defSize.Width		= this.Width;
			defSize.Height		= this.Height;
			editSize.Width		= this.Width;
			editSize.Height		= this.Height + eitherFormSize;

			// The split line crosses the longer side and leans a quarter of the shorter side each
			// way from the middle. For 100 by 20, deltaX is 5, so the line runs from x 55 at the
			// top to x 45 at the bottom, with the opaque part on the left.
			if(this.Height < this.Width) {
				int deltaX = this.Height / 4;

				opPoints[0].X = colorRect.X;
				opPoints[0].Y = colorRect.Y;
				opPoints[1].X = colorRect.X + (colorRect.Width / 2) + deltaX;
				opPoints[1].Y = colorRect.Y;
				opPoints[2].X = colorRect.X + (colorRect.Width / 2) - deltaX;
				opPoints[2].Y = colorRect.Bottom;
				opPoints[3].X = colorRect.X;
				opPoints[3].Y = colorRect.Bottom;

				trPoints[0].X = colorRect.X + (colorRect.Width / 2) + deltaX;
				trPoints[0].Y = colorRect.Y;
				trPoints[1].X = colorRect.Right;
				trPoints[1].Y = colorRect.Y;
				trPoints[2].X = colorRect.Right;
				trPoints[2].Y = colorRect.Bottom;
				trPoints[3].X = colorRect.X + (colorRect.Width / 2) - deltaX;
				trPoints[3].Y = colorRect.Bottom;
			} else {
				// When the control is taller than wide, or square, the line crosses horizontally
				// instead. It runs from mid plus deltaY on the left to mid minus deltaY on the
				// right, with the opaque part on top.
				int deltaY = this.Width / 4;

				opPoints[0].X = colorRect.X;
				opPoints[0].Y = colorRect.Y;
				opPoints[1].X = colorRect.Right;
				opPoints[1].Y = colorRect.Y;
				opPoints[2].X = colorRect.Right;
				opPoints[2].Y = colorRect.Y + (colorRect.Height / 2) - deltaY;
				opPoints[3].X = colorRect.X;
				opPoints[3].Y = colorRect.Y + (colorRect.Height / 2) + deltaY;
				
				trPoints[0].X = colorRect.X;
				trPoints[0].Y = colorRect.Y + (colorRect.Height / 2) + deltaY;
				trPoints[1].X = colorRect.Right;
				trPoints[1].Y = colorRect.Y + (colorRect.Height / 2) - deltaY;
				trPoints[2].X = colorRect.Right;
				trPoints[2].Y = colorRect.Bottom;
				trPoints[3].X = colorRect.X;
				trPoints[3].Y = colorRect.Bottom;
			}
			redScrollBar.Location	= new Point(scrollLocationX, locationY);
			// ScrollController raises heights under 17, so a 16 px row gets a 17 px bar inside the
			// 18 px step.
			redScrollBar.Size		= new Size(scrollWidth, scrollHeight);

			greenScrollBar.Location	= new Point(scrollLocationX, locationY + steppingY);
			greenScrollBar.Size		= new Size(scrollWidth, scrollHeight);

			blueScrollBar.Location	= new Point(scrollLocationX, locationY + steppingY * 2);
			blueScrollBar.Size		= new Size(scrollWidth, scrollHeight);

			alphaScrollBar.Location	= new Point(scrollLocationX, locationY + steppingY * 3);
			alphaScrollBar.Size		= new Size(scrollWidth, scrollHeight);
			// A hidden alpha scroll bar also ignores mouse input and skips painting, because its
			// handlers return early when not visible.
			alphaScrollBar.Visible	= alphaEnabled;

			redTextBox.Location		= new Point(textLocationX, locationY);
			redTextBox.Size			= new Size(textWidth, scrollHeight);

			greenTextBox.Location	= new Point(textLocationX, locationY + steppingY);
			greenTextBox.Size		= new Size(textWidth, scrollHeight);

			blueTextBox.Location	= new Point(textLocationX, locationY + steppingY * 2);
			blueTextBox.Size		= new Size(textWidth, scrollHeight);

			alphaTextBox.Location	= new Point(textLocationX, locationY + steppingY * 3);
			alphaTextBox.Size		= new Size(textWidth, scrollHeight);
			alphaTextBox.Visible	= alphaEnabled;
		}

		private void UpdateRGBA() {
			// All four scroll bars are read, not only the changed one, so color always matches
			// them. The alpha value comes from the alpha scroll bar even when its row is hidden.
			int r = redScrollBar.Value;
			int g = greenScrollBar.Value;
			int b = blueScrollBar.Value;
			int a = alphaScrollBar.Value;
			
			color = Color.FromArgb(a, r, g, b);
			if(this.ChangedEditColor != null) {
				this.ChangedEditColor(this, new EventArgs());
			}
		}
		#endregion

		#region スタティックメソッド
		/// <summary>
		/// Numbers are clamped to 0..255 and an empty box becomes 0. Other text that does not
		/// parse, such as "12a" or a number too large for int, restores the scroll bar's current
		/// value. The result is written back, so typing 300 leaves 255 in the box.
		/// </summary>
		private static void CheckInputChar(TextBox textBox, ScrollController scrollBar) {
			int c;
			if(int.TryParse(textBox.Text, out c)) {
				if(c < ScrollController.MIN_VALUE) {
					c = ScrollController.MIN_VALUE;
				}else if(c > ScrollController.MAX_VALUE) {
					c = ScrollController.MAX_VALUE;
				}
			}else if (textBox.Text.Length == 0)	 {
				c = ScrollController.MIN_VALUE;
			} else {
				c = scrollBar.Value;
			}

			scrollBar.Value	= c;
			textBox.Text	= c.ToString();
		}

		private static int Color_FloatToInt(float value) {
			int retValue = Convert.ToInt32(value * 255.0F);

			if(0 > retValue) {
				retValue = 0;
			}else if(255 < retValue) {
				retValue = 255;
			}

			return retValue;
		}

		private static float Color_IntToFloat(int value) {
			float retValue = (float)Convert.ToDouble(value) / 255.0F;

			if(retValue < 0.0F) {
				retValue = 0.0F;
			} else if(retValue > 1.0F) {
				retValue = 1.0F;
			}

			return retValue;
		}
		#endregion

		#region 内部クラス
		/// <summary>
		/// A horizontal 0..255 scroll bar that lives in trackRect on the parent. Every instance
		/// receives all of the parent's mouse events and tests them against its own rectangles.
		/// </summary>
		class ScrollController {
			#region 定数
			public const int MIN_VALUE		= 0;
			public const int MAX_VALUE		= 255;
			public const float MAX_VALUE_F	= 255.0F;
			private const int MIN_HEIGHT	= 17;
			private const int ALLOW_WIDTH	= 17;
			private const int ALLOW_WIDTH_X2= ALLOW_WIDTH * 2;
			private const int THUMB_WIDTH	= 20;
			#endregion

			#region メンバー
			private Control parent;
			private int		_value;
			#region ScrollControl
			private Rectangle	trackRect	= Rectangle.Empty;
			private Rectangle	allowRectL	= Rectangle.Empty;
			private Rectangle	allowRectR	= Rectangle.Empty;
			private Rectangle	thumbRect	= Rectangle.Empty;
			private Point		startPos	= Point.Empty;
			private VisualStyles.ScrollBarArrowButtonState
								allowStateL	= VisualStyles.ScrollBarArrowButtonState.LeftNormal;
			private VisualStyles.ScrollBarArrowButtonState
								allowStateR	= VisualStyles.ScrollBarArrowButtonState.RightNormal;
			private VisualStyles.ScrollBarState
								thumbState	= VisualStyles.ScrollBarState.Normal;
			/// <summary>
			/// Values per pixel of thumb travel, set by UpdateLayout. Thumb offset times stepRatio
			/// gives the value, and value divided by it gives the offset.
			/// </summary>
			private float		stepRatio	= 1.0F;
			#endregion
			#region Flag
			private bool visible			= true;
			private bool movingThumb;	// トラックバーのつまみが動いてる時はtrue
			#endregion
			#region Offset
			private int startOffset;	// クリック時のthumbの座標からの差分
			#endregion
			#endregion

			#region プロパティメソッド
			public Point Location {
				get {
					return trackRect.Location;
				}
				set {
					trackRect.Location = value;

					UpdateLayout();
					UpdateThumbFromValue();
				}
			}

			public Size Size {
				get {
					return trackRect.Size;
				}
				set {
					if(value.Height >= MIN_HEIGHT) {
						trackRect.Size = value;
					} else {
						trackRect.Size = new Size(value.Width, MIN_HEIGHT);
					}
					
					UpdateLayout();
					UpdateThumbFromValue();
				}
			}

			public bool Visible {
				get {
					return visible;
				}
				set {
					visible = value;
				}
			}

			public int Value {
				get {
					return _value;
				}
				set {
					// Only the upper bound is clamped here. ValueChanged is raised even when the
					// value does not change.
					_value = (value > MAX_VALUE) ? MAX_VALUE : value;

					UpdateThumbFromValue();
					parent.Invalidate(trackRect);
					NotifyValueChanged();
				}
			}
			#endregion
			#region イベントメソッド
			public event EventHandler ValueChanged;
			#endregion

			#region コンストラクタ
			public ScrollController(Control _parent) {
				if(_parent == null) {
					throw new ArgumentNullException("_parent");
				}
				parent = _parent;	// 親

				// Runs once on the empty track so the rectangles and stepRatio hold defined values
				// before Location and Size are set.
				UpdateLayout();

				parent.MouseDown		+= new MouseEventHandler(parent_MouseDown);
				parent.MouseUp			+= new MouseEventHandler(parent_MouseUp);
				parent.MouseMove		+= new MouseEventHandler(parent_MouseMove);
				parent.Paint			+= new PaintEventHandler(parent_Paint);
			}
			#endregion

			#region イベントメソッド
			private void parent_MouseDown(object sender, MouseEventArgs e) {
				if(Visible == false) {
					return;		// この時点でVisible=falseなら抜ける
				}

				// マウスが左の矢印の中にあるとき
				if(allowRectL.Contains(e.Location)) {
					// Each press on an arrow moves exactly one step within 0..255. MouseMove keeps
					// the pressed look while the left button stays down over the arrow.
					if(_value > MIN_VALUE) {
						_value--;
						this.allowStateL = VisualStyles.ScrollBarArrowButtonState.LeftPressed;
						UpdateThumbFromValue();
						this.NotifyValueChanged();
						parent.Invalidate(trackRect);
					}
					return;
				} else if(allowRectR.Contains(e.Location)) {
					if(_value < MAX_VALUE) {
						_value++;
						this.allowStateR = VisualStyles.ScrollBarArrowButtonState.RightPressed;
						UpdateThumbFromValue();
						this.NotifyValueChanged();
						parent.Invalidate(trackRect);
					}
					return;
				} else if(thumbRect.Contains(e.Location)) {
					// Dragging starts only on the thumb; a press on the bare track does nothing.
					movingThumb = true;
					startPos = new Point(e.Location.X, e.Location.Y);
					startOffset = thumbRect.X - e.Location.X;
					parent.Invalidate(trackRect);
				}
			}

			private void parent_MouseUp(object sender, MouseEventArgs e) {
				// Ends the drag wherever the button is released.
				movingThumb = false;
			}

			private void parent_MouseMove(object sender, MouseEventArgs e) {
				if(Visible == false) {
					return;		// この時点でVisible=falseなら抜ける
				}
				bool invalidate = false;
				VisualStyles.ScrollBarArrowButtonState newStateL;
				// During a drag the arrows always show their normal look.
				if((!movingThumb) && allowRectL.Contains(e.Location)) {
					if(e.Button != MouseButtons.Left) {
						newStateL = VisualStyles.ScrollBarArrowButtonState.LeftHot;
					} else {
						newStateL = allowStateL;
					}
				} else {
					newStateL = VisualStyles.ScrollBarArrowButtonState.LeftNormal;
				}

				VisualStyles.ScrollBarArrowButtonState newStateR;

				if((!movingThumb) && allowRectR.Contains(e.Location)) {
					if(e.Button != MouseButtons.Left) {
						newStateR = VisualStyles.ScrollBarArrowButtonState.RightHot;
					} else {
						newStateR = allowStateR;
					}
				} else {
					newStateR = VisualStyles.ScrollBarArrowButtonState.RightNormal;
				}

				VisualStyles.ScrollBarState newThumbState;

				if(thumbRect.Contains(e.Location)) {
					if(e.Button == MouseButtons.Left) {
						newThumbState = VisualStyles.ScrollBarState.Pressed;
					} else {
						newThumbState = VisualStyles.ScrollBarState.Hot;
					}
				} else {
					newThumbState = VisualStyles.ScrollBarState.Normal;
				}

				if(allowStateL != newStateL) {
					allowStateL = newStateL;
					invalidate = true;
				}
				if(allowStateR != newStateR) {
					allowStateR = newStateR;
					invalidate = true;
				}

				if(thumbState != newThumbState) {
					thumbState = newThumbState;
					invalidate = true;
				}

				if(movingThumb) {
					// This reduces to cursor X plus startOffset, which keeps the grab point under
					// the cursor; the thumb is then held between the two arrows.
					thumbRect.X = startPos.X + (e.Location.X - startPos.X) + startOffset;
					if (thumbRect.X < allowRectL.Right) {
						thumbRect.X = allowRectL.Right;
					} else if (thumbRect.Right > allowRectR.X) {
						thumbRect.X = allowRectR.X - thumbRect.Width;
					}

					// The pixel offset is scaled by stepRatio and rounded to a byte. On a 200 px
					// track the ratio is 255/146, about 1.75, so an offset of 50 gives 87. Unlike
					// the Value setter, ValueChanged is raised only when the rounded value
					// changes.
					int newValue = Convert.ToByte((float)Convert.ToDouble(thumbRect.X - allowRectL.Right) * stepRatio);

					if(this._value != newValue) {
						this._value = newValue;
						this.NotifyValueChanged();
					}
					invalidate = true;
				}

				if(invalidate) {
					parent.Invalidate(trackRect);
				}
			}

			private void parent_Paint(object sender, PaintEventArgs e) {
				if(Visible == false) {
					return;
				}
				if(!ScrollBarRenderer.IsSupported) {
					// Without visual styles the classic scroll bar parts are drawn instead.
					e.Graphics.FillRectangle(SystemBrushes.ControlLight, this.trackRect);
					ControlPaint.DrawScrollButton(e.Graphics, allowRectL, ScrollButton.Left, ButtonState.Normal);
					ControlPaint.DrawScrollButton(e.Graphics, allowRectR, ScrollButton.Right, ButtonState.Normal);
					ControlPaint.DrawButton(e.Graphics, thumbRect, ButtonState.Normal);
					return;
				}
				// 矢印ボタン(左) + 右部分
				ScrollBarRenderer.DrawLeftHorizontalTrack(e.Graphics, this.trackRect, VisualStyles.ScrollBarState.Normal);

				// Arrow ボタン(左)
				ScrollBarRenderer.DrawArrowButton(e.Graphics, allowRectL, this.allowStateL);
				
				// Arrow ボタン(右)
				ScrollBarRenderer.DrawArrowButton(e.Graphics, allowRectR, this.allowStateR);

				// つまみ描画
				ScrollBarRenderer.DrawHorizontalThumb(e.Graphics, thumbRect, this.thumbState);

				// 滑り止め
				ScrollBarRenderer.DrawHorizontalThumbGrip(e.Graphics, thumbRect, this.thumbState);
			}
			#endregion

			#region メソッド
			#region internalメソッド
			private void UpdateThumbFromValue() {
				// Inverse of the drag mapping, rounded to a pixel: value 87 at ratio 1.75 lands 50
				// px right of the left arrow.
				thumbRect.X = allowRectL.Right + Convert.ToInt32((float)Convert.ToDouble(this._value) / this.stepRatio);
			}

			private void UpdateLayout() {
				// Arrows are 17 px wide unless the track is 34 px or narrower, in which case each
				// arrow takes half the track.
				int allowWidth	= (trackRect.Width <= ALLOW_WIDTH_X2) ? (trackRect.Width / 2) : ALLOW_WIDTH;
				int restWidth	= trackRect.Width - allowWidth * 2;
				int thumbWidth;

				// If more than 255 px remain, the thumb absorbs the excess so it travels exactly
				// 255 px at one value per pixel; a 400 px track gets a 111 px thumb.
				if(restWidth > MAX_VALUE) {
					thumbWidth = restWidth - MAX_VALUE;
					this.stepRatio = 1.0F;
				} else {
					// Otherwise the thumb is 20 px and stepRatio spreads 255 over the remaining
					// travel, 255/146 for a 200 px track. With no travel left, the ratio falls
					// back to 1 rather than dividing by zero or less.
					thumbWidth = THUMB_WIDTH;
					if(restWidth > thumbWidth) {
						this.stepRatio = MAX_VALUE_F / (float)Convert.ToDouble(restWidth - thumbWidth);
					} else {
						this.stepRatio = 1.0F;
					}
				}

				allowRectL = new Rectangle(trackRect.X, trackRect.Y, allowWidth, trackRect.Height);
				allowRectR = new Rectangle(trackRect.Right - allowWidth, trackRect.Y, allowWidth, trackRect.Height);
				thumbRect = new Rectangle(allowRectL.Right, trackRect.Y, thumbWidth, trackRect.Height);
			}
			#endregion
			#region イベントハンドラ
			private void NotifyValueChanged() {
				if(this.ValueChanged != null) {
					this.ValueChanged(this, new EventArgs());
				}
			}
			#endregion
			#endregion
		}
		#endregion
	}
}
