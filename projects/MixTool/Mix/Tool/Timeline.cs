/*
 * A WinForms control that draws a horizontal time ruler with tick lines, numeric labels, loop
 * start and end markers and a current-time marker, and scrolls it with an embedded horizontal
 * scroll bar whose Value is the first displayed time. Property setters and left-button mouse input
 * change the current time and loop bounds, check their ranges, repaint and raise change events
 * that carry the new value and its cause. OnSizeChanged lays out the paint area and calls
 * UpdatePaintParam, which derives the time step per line and the number of lines. OnPaint,
 * UpdateTime and GetCurLine divide by that step, so it must be computed before painting or mouse
 * handling.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Mix.Tool
{
	[ToolboxItem(true)]
	public class Timeline : System.Windows.Forms.Control
	{
		/// <summary>
		/// Lower bounds enforced by the DisplayTimeCount and TimeLineInterval setters;
		/// BASE_UNIT_TIME is also the number of narrow lines between labeled lines, because each
		/// labeled unit is divided into that many steps.
		/// </summary>
		const int MIN_DISP_TIME_COUNT = 100;
		const int DEF_DISP_TIME_COUNT = 300;
		const int MIN_TIME_LINE_INTERVAL = 2;
		const int DEF_TIME_LINE_INTERVAL = 3;
		const int BASE_UNIT_TIME = 10;
		const int UNIT_LINE_COUNT = 10;

		/// <summary>
		/// Passed to every change event: Type says whether the value came from control creation
		/// (Init), a mouse press or drag (Click) or a property setter (Prop), and Time holds the
		/// new value.
		/// </summary>
		public class ChangeTimeEventArgs : System.EventArgs
		{
			public enum Types
			{
				Init	,
				Click	,
				Prop	,
			}

			internal ChangeTimeEventArgs(Types _type, int _time)
			{
				this.type = _type;
				this.time = _time;
			}
			Types type;
			public Types Type
			{
				get {return this.type;}
			}
			int time;
			public int Time
			{
				get {return this.time;}
			}
		}

		public delegate void ChangeTimeEventHandler(ChangeTimeEventArgs e);

		HScrollBar hScrollBar = new HScrollBar();
		Rectangle paintRect = new Rectangle();
		int dispTimeCount = DEF_DISP_TIME_COUNT;
		int timeLineInterval = DEF_TIME_LINE_INTERVAL;
		bool followCurrentTime;
		int lastTime;
		int currentTime;
		int loopStartTime;
		int loopEndTime;
		Pen broadLinePen = new Pen(SystemColors.ControlDarkDark);
		Pen narrowLinePen = new Pen(SystemColors.ControlDark);
		Pen loopStartLinePen = new Pen(Color.Red);
		Pen loopEndLinePen = new Pen(Color.Blue);
		Pen selectedLinePen = new Pen(Color.SpringGreen);
		/// <summary>
		/// Layout values derived in UpdatePaintParam: time per labeled line, pixel width wanted
		/// between labels, lines that fit, time per line, and total time those lines cover.
		/// </summary>
		int paintTimeUnit;
		int paintTimeUnitWidth;
		int paintLineCount;
		int paintTimeInterval;
		int paintTimeCount;

		[Category("動作"), Description("現在の時間を追尾するかどうかを指定します。")]
		public bool FollowCurrentTime
		{
			get { return followCurrentTime;}
			set {
				followCurrentTime = value;
				if (followCurrentTime) {
					ProcessFollow();
				}
			}
		}
		[Category("表示"), Description("表示する時間数を指定します。")]
		public int DisplayTimeCount
		{
			get {return this.dispTimeCount;}
			set {
				// Values below 100 are raised to 100; the scroll range and line spacing both
				// depend on this count, so both are recomputed.
				this.dispTimeCount = (MIN_DISP_TIME_COUNT <= value) ? value : MIN_DISP_TIME_COUNT;
				UpdateHScrollBar();
				UpdatePaintParam();
				Invalidate();
			}
		}
		[Category("表示"), Description("時間を表すラインの間隔をピクセル単位で指定します。")]
		public int TimeLineInterval
		{
			get {return this.timeLineInterval;}
			set {
				this.timeLineInterval = (MIN_TIME_LINE_INTERVAL <= value) ? value : MIN_TIME_LINE_INTERVAL;
				this.paintTimeUnitWidth = BASE_UNIT_TIME * this.timeLineInterval;
				Invalidate();
			}
		}
		[Category("表示"), Description("最終時間を指定します。")]
		public int LastTime
		{
			get {return this.lastTime;}
			// Assigning a new last time resets current time, loop start and loop end without
			// raising any change event.
			set {
				if (value < 0) {
					throw new ArgumentException("最終時間は 0 以上でなければなりません。");
				}
				this.lastTime = value;
				this.currentTime = 0;
				this.loopStartTime = 0;
				this.loopEndTime = this.lastTime;
				UpdateHScrollBar();
				Invalidate();
			}
		}
		[Category("表示"), Description("現在の時間を指定します。")]
		public int CurrentTime
		{
			get {return this.currentTime;}
			set {
				if (value < 0 || this.lastTime < value) {
					throw new ArgumentException("現在の時間は 0～" + this.lastTime + " の間でなければなりません");
				}
				// Assigning the same value does nothing, so events fire only on a real change.
				if (this.currentTime != value) {
					this.currentTime = value;
					if (followCurrentTime) {
						ProcessFollow();
					}
					Invalidate();
					InvokeChangeCurrentTime(ChangeTimeEventArgs.Types.Prop);
				}
			}
		}
		[Category("表示"), Description("ループの開始時間を指定します。")]
		public int LoopStartTime
		{
			get {return this.loopStartTime;}
			set {
				if (value < 0 || this.loopEndTime < value) {
					throw new ArgumentException("ループ開始時間は 0～" + this.loopEndTime + " の間でなければなりません");
				}
				if (this.loopStartTime != value) {
					this.loopStartTime = value;
					Invalidate();
					InvokeChangeLoopStartTime(ChangeTimeEventArgs.Types.Prop);
				}
			}
		}
		[Category("表示"), Description("ループの終了時間を指定します。")]
		public int LoopEndTime
		{
			get { return this.loopEndTime;}
			set {
				// The loop end must stay between the loop start and the last time, just as the
				// loop start must stay between 0 and the loop end.
				if (this.loopStartTime > value ||this.lastTime < value) {
					throw new ArgumentException("ループ終了時間は " + this.loopStartTime + "～" + this.lastTime + " の間でなければなりません");
				}
				if (this.loopEndTime != value) {
					this.loopEndTime = value;
					Invalidate();
					InvokeChangeLoopEndTime(ChangeTimeEventArgs.Types.Prop);
				}
			}
		}

		[Browsable(false),]
		public int DisplayStartTime
		{
			get{return hScrollBar.Value;}
			// Ignored while following the current time; otherwise the value is clamped into the
			// scroll bar's range instead of throwing.
			set{
				if (followCurrentTime) {
					return;
				}
				if (hScrollBar.Minimum > value) {
					hScrollBar.Value = hScrollBar.Minimum;
				}
				else if (hScrollBar.Maximum < value) {
					hScrollBar.Value = hScrollBar.Maximum;
				}
				else {
					hScrollBar.Value = value;
				}
			}
		}
		[Browsable(false),]
		public int DisplayEndTime
		{
			get{
				// Last time covered by the drawn lines, counted from the scroll position.
				return ((paintTimeCount > 0) ? hScrollBar.Value + paintTimeCount - 1 : hScrollBar.Value);
			}
		}
		[Category("表示"), Description("時間が表示される広い一定間隔のタイムラインの色を指定します。")]
		public Color BroadLineColor
		{
			get{return this.broadLinePen.Color;}
			set{
				// Each color setter disposes the old pen before creating its replacement.
				this.broadLinePen.Dispose();
				this.broadLinePen = new Pen(value);
				Invalidate();
			}
		}
		[Category("表示"), Description("時間が表示されない狭い一定間隔のラインの色を指定します。")]
		public Color NarrowLineColor
		{
			get{return this.narrowLinePen.Color;}
			set{
				this.narrowLinePen.Dispose();
				this.narrowLinePen = new Pen(value);
				Invalidate();
			}
		}
		[Category("表示"), Description("ループ開始時間のラインの色を指定します。")]
		public Color LoopStartLineColor
		{
			get{return this.loopStartLinePen.Color;}
			set{
				this.loopStartLinePen.Dispose();
				this.loopStartLinePen = new Pen(value);
				Invalidate();
			}
		}
		[Category("表示"), Description("ループ終了時間のラインの色を指定します。")]
		public Color LoopEndLineColor
		{
			get{return this.loopEndLinePen.Color;}
			set{
				this.loopEndLinePen.Dispose();
				this.loopEndLinePen = new Pen(value);
				Invalidate();
			}
		}
		[Category("表示"), Description("現在選択されている時間のラインの色を指定します。")]
		public Color SelectedLineColor
		{
			get{return this.selectedLinePen.Color;}
			set{
				this.selectedLinePen.Dispose();
				this.selectedLinePen = new Pen(value);
				Invalidate();
			}
		}
		[Category("イベント"), Description("現在の時間が変更されたときに発生します。")]
		public event ChangeTimeEventHandler ChangeCurrentTime;
		[Category("イベント"), Description("ループ開始時間が変更されたときに発生します。")]
		public event ChangeTimeEventHandler ChangeLoopStartTime;
		[Category("イベント"), Description("ループ終了時間が変更されたときに発生します。")]
		public event ChangeTimeEventHandler ChangeLoopEndTime;

		public Timeline()
		{
			hScrollBar.SmallChange = 1;
			// LargeChange of 1 lets the thumb reach Maximum, so Maximum itself is the last valid
			// start time.
			hScrollBar.LargeChange = 1;
			hScrollBar.Minimum = 0;
			hScrollBar.Maximum = 0;
			hScrollBar.Value = 0;
				
			hScrollBar.ValueChanged += new System.EventHandler(this.hScrollBar_ValueChanged);
			this.paintTimeUnitWidth = BASE_UNIT_TIME * timeLineInterval;
			Disposed += new EventHandler(Timeline_Disposed);
		}

		public void CenteringCurrentTime()
		{
			if (followCurrentTime) {
				return;
			}
			if ((DisplayStartTime > currentTime) || (DisplayEndTime <= currentTime)) {
				ProcessFollow();
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// The scroll bar is added and the initial values are announced with type Init here,
			// once the control is created, so handlers attached before that see the starting
			// state.
			DoubleBuffered = true;
			Controls.Add(hScrollBar);

			InvokeChangeCurrentTime(ChangeTimeEventArgs.Types.Init);
			InvokeChangeLoopStartTime(ChangeTimeEventArgs.Types.Init);
			InvokeChangeLoopEndTime(ChangeTimeEventArgs.Types.Init);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Rounded down to a multiple of the per-line step so each line sits on an exact step;
			// e.g. scroll value 7 with step 2 starts at 6.
			int paintStartTime = (hScrollBar.Value / paintTimeInterval) * paintTimeInterval;
			int paintEndTime = paintStartTime + paintTimeCount;

			Point p0 = new Point();
			Point p1 = new Point();
			PointF pF = new PointF();

			for (int i=0; i<paintLineCount; i++) {
				int actualTime = paintStartTime + (i * paintTimeInterval);
				// A line at or past the last time is drawn full height and ends the loop, so
				// nothing is drawn beyond the end.
				bool isLast = (lastTime <= actualTime);
				bool isBroad = ((actualTime % paintTimeUnit) == 0);
				Pen pen = ((isLast || isBroad) ? broadLinePen : narrowLinePen);

				p0.X = paintRect.X + (i * timeLineInterval);
				// Labeled and final lines start just below the label text; other lines start 8
				// pixels lower.
				p0.Y = ((isLast || isBroad) ? Font.Height + 2 : Font.Height + 10);
				p1.X = p0.X;
				p1.Y = paintRect.Height;

				if (isBroad) {
					string s = actualTime.ToString();
					SizeF paintSize = e.Graphics.MeasureString(s, Font);
					// Centers the label on the line.
					pF.X = p0.X - ((paintSize.Width - timeLineInterval) / 2.0F);
					pF.Y = 0.0F;
					e.Graphics.DrawString(actualTime.ToString(), Font, SystemBrushes.ControlText, pF);
				}

				e.Graphics.DrawLine(pen, p0, p1);
				if (isLast) {
					break;
				}
			}

			// Markers are drawn after the grid so they lie on top; the current-time marker is
			// drawn last.
			if (GetCurLine(paintStartTime, paintEndTime, loopStartTime, ref p0, ref p1)) {
				e.Graphics.DrawLine(loopStartLinePen, p0, p1);
			}
			if (GetCurLine(paintStartTime, paintEndTime, loopEndTime, ref p0, ref p1)) {
				e.Graphics.DrawLine(loopEndLinePen, p0, p1);
			}
			if (GetCurLine(paintStartTime, paintEndTime, currentTime, ref p0, ref p1)) {
				e.Graphics.DrawLine(selectedLinePen, p0, p1);
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);

			Size clientSize = this.Size;
			Size hScrollBarSize = hScrollBar.Size;

			// Pins the scroll bar to the bottom edge at full width, keeping its own height.
			hScrollBar.Bounds = new Rectangle(new Point(0, clientSize.Height - hScrollBarSize.Height), new Size(clientSize.Width, hScrollBarSize.Height));

			// The drawing area is inset by one font height on each side.
			paintRect.X = Font.Height;
			paintRect.Y = hScrollBar.Location.Y;
			paintRect.Width = clientSize.Width - Font.Height * 2;
			paintRect.Height = clientSize.Height - hScrollBarSize.Height;

			UpdatePaintParam();
			Invalidate();
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// A left press or drag snaps the current time to the line under the pointer and raises
			// Click only if that changed the value; it bypasses the CurrentTime setter, so
			// following is not applied.
			if ((e.Button == MouseButtons.Left) && UpdateTime(e.X)) {
				Invalidate();
				InvokeChangeCurrentTime(ChangeTimeEventArgs.Types.Click);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
		
			if ((e.Button == MouseButtons.Left) && UpdateTime(e.X)) {
				Invalidate();
				InvokeChangeCurrentTime(ChangeTimeEventArgs.Types.Click);
			}
		}


		private void hScrollBar_ValueChanged(object sender, EventArgs e)
		{
			Invalidate();
		}
		private void Timeline_Disposed(object sender, EventArgs e)
		{
			broadLinePen.Dispose();
			narrowLinePen.Dispose();
			selectedLinePen.Dispose();
			loopStartLinePen.Dispose();
			loopEndLinePen.Dispose();
			hScrollBar.Dispose();
		}

		private void InvokeChangeCurrentTime(ChangeTimeEventArgs.Types type)
		{
			if (ChangeCurrentTime != null) {
				ChangeCurrentTime(new ChangeTimeEventArgs(type, currentTime));
			}
		}
		private void InvokeChangeLoopStartTime(ChangeTimeEventArgs.Types type)
		{
			if (ChangeLoopStartTime != null) {
				ChangeLoopStartTime(new ChangeTimeEventArgs(type, loopStartTime));
			}
		}
		private void InvokeChangeLoopEndTime(ChangeTimeEventArgs.Types type)
		{
			if (ChangeLoopEndTime != null) {
				ChangeLoopEndTime(new ChangeTimeEventArgs(type, loopEndTime));
			}
		}

		private void ProcessFollow()
		{
			// Scrolls so the current time sits mid-view, clamped to the scroll range; e.g. current
			// time 500 with 402 times visible gives start 299.
			int val = currentTime - (paintTimeCount / 2);
			if (hScrollBar.Minimum > val) {
				hScrollBar.Value = hScrollBar.Minimum;
			}
			else if (hScrollBar.Maximum < val) {
				hScrollBar.Value = hScrollBar.Maximum;
			}
			else {
				hScrollBar.Value = val;
			}
		}
		
		private bool UpdateTime(int mouseX)
		{
			int oldTime = currentTime;

			int i = (mouseX - paintRect.X) / timeLineInterval;
			if (i < 0) {
				i = 0;
			}
			else if (i >= paintLineCount) {
				i = paintLineCount - 1;
			}

			currentTime = ((hScrollBar.Value / paintTimeInterval) * paintTimeInterval) + (i * paintTimeInterval);
			if (lastTime < currentTime) {
				currentTime = lastTime;
			}

			return (currentTime != oldTime);
		}

		private void UpdateHScrollBar()
		{
			// The scroll maximum is the last start time that still shows the final time; e.g. last
			// time 999 and 300 displayed gives 700, and short timelines give 0.
			int val = lastTime + 1 - dispTimeCount;
			hScrollBar.Maximum = ((val >= 0) ? val : 0);
		}

		private void UpdatePaintParam()
		{
			// Example: width 600 and label width 30 give 20 labeled lines; 300 times / 20 = 15,
			// rounded up to a multiple of 10 gives 20 per label, so each line is 2 times, 201
			// lines fit and they cover 402 times.
			int lineCount = paintRect.Width / paintTimeUnitWidth;
			if (lineCount <= 0) {
				lineCount = 1;
			}
			paintTimeUnit = dispTimeCount / lineCount;
			// A unit of 0 is also raised to 10, so the step is always at least 1.
			if ((paintTimeUnit % BASE_UNIT_TIME > 0) || (paintTimeUnit <= 0)) {
				paintTimeUnit = ((paintTimeUnit / BASE_UNIT_TIME) + 1) * BASE_UNIT_TIME;
			}
			paintTimeInterval = paintTimeUnit / BASE_UNIT_TIME;
			paintLineCount = (paintRect.Width / timeLineInterval) + 1;
			paintTimeCount = paintLineCount * paintTimeInterval;
		}

		private bool GetCurLine(int paintStartTime, int paintEndTime, int actualTime, ref Point p0, ref Point p1)
		{
			if ((paintStartTime > actualTime) || (paintEndTime <= actualTime)) {
				return false;
			}

			int t = (actualTime / paintTimeInterval) * paintTimeInterval;
			p0.X = paintRect.X + (((t - paintStartTime) / paintTimeInterval) * timeLineInterval);
			p0.Y = Font.Height + 2;
			p1.X = p0.X;
			p1.Y = paintRect.Height;

			return true;
		}
	}
}
