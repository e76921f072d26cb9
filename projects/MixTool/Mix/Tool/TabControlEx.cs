/*
 * Draws a TabControl's tabs with visual-style images once SetExMode has been called and visual
 * styles are on, and otherwise paints as the base control does. SetExMode stores
 * Application.RenderWithVisualStyles in a field that OnPaint checks, so custom drawing depends on
 * calling it after construction. OnPaint fills the background and draws the selected page's frame.
 * It then renders each tab into a temporary bitmap, rotates the bitmap to match Alignment and
 * copies it to the screen.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Mix.Tool
{
    [ToolboxItem(true)]
    public class TabControlEx : TabControl
    {
        /// <summary>
        /// Set only by SetExMode, so it is false until then and OnPaint stops right after the base
        /// painting.
        /// </summary>
        private bool visualStyle;

        public TabControlEx()
        {
            DoubleBuffered = true;
            ResizeRedraw   = true;
            SizeMode       = TabSizeMode.Fixed;
            // Fixed size mode gives every tab this size, and GetTabRect in OnPaint reports it.
            ItemSize       = new Size(80, 18);
            Appearance     = TabAppearance.Normal;
            Multiline      = true;
        }

        public void SetExMode()
        {
            // Read only here, so a later change to visual styles takes effect only if SetExMode is
            // called again.
            visualStyle = Application.RenderWithVisualStyles;

            if (visualStyle)
            {
                    DrawMode = TabDrawMode.OwnerDrawFixed;
            // With UserPaint set, the control's drawing goes through OnPaint.
            SetStyle(ControlStyles.UserPaint, true);
        }
        else
        {
            DrawMode = TabDrawMode.Normal;
        }
        }

        /// <summary>
        /// Hidden from the designer and from IntelliSense, because SetExMode chooses the draw mode.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new TabDrawMode DrawMode
        {
            get
            {
                return base.DrawMode;
            }
            set
            {
                base.DrawMode = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (!visualStyle)
            {
                return;
            }

            // 画最外围
            e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);

            // With no pages SelectedIndex is -1, so indexing TabPages must be skipped.
            if (TabPages.Count == 0)
            {
                return;
            }

            // 画最里围
            TabPage tp = TabPages[SelectedIndex];

            // Grows the page bounds by 2 pixels on the left and top and by 3 on the right and
            // bottom, so the frame surrounds the page; for example, bounds (4,22,100,50) become
            // (2,20,105,55).
            Rectangle tpRect = new Rectangle(tp.Bounds.X - 2, tp.Bounds.Y - 2, tp.Bounds.Width + 5, tp.Bounds.Height + 5);
            TabRenderer.DrawTabPage(e.Graphics, tpRect);

            // 画中间的标签
            for (int i = 0; i < TabPages.Count; i++)
            {
                tp = TabPages[i];

                Rectangle tabRect = GetTabRect(i);

                TabItemState tabState;
                if (!Enabled)
                {
                    tabState = TabItemState.Disabled;
                }
                else if (SelectedIndex == i)
                {
                    tabState = TabItemState.Selected;
                }
                else
                {
                    tabState = TabItemState.Normal;
                }

                // The selected tab is stretched 1 or 2 pixels toward the page so that it overlaps
                // the edge of the page frame.
                if (SelectedIndex == i)
                {
                    if (Alignment == TabAlignment.Top)
                    {
                        tabRect.Height += 1;
                    }
                    else if (Alignment == TabAlignment.Bottom)
                    {
                        tabRect.Y -= 2;
                        tabRect.Height += 2;
                    }
                    else if (Alignment == TabAlignment.Left)
                    {
                        tabRect.Width += 1;
                    }
                    else if (Alignment == TabAlignment.Right)
                    {
                        tabRect.X -= 2;
                        tabRect.Width += 2;
                    }
                }

                Size tabSize;
                if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
                {
                    // Side tabs are drawn as horizontal tabs and rotated afterwards, so width and
                    // height swap; an 18×80 tab rect gives an 80×18 bitmap.
                    tabSize = new Size(tabRect.Height, tabRect.Width);
                }
                else
                {
                    tabSize = tabRect.Size;
                }
                
                // 需要新建一个临时的Image，才能实现位置横过来的效果
                string tabText = tp.Text;
                if (Alignment == TabAlignment.Bottom)
                {
                    // Bottom tabs are turned 180 degrees, which would show the text upside down,
                    // so the text is drawn later on the rotated bitmap instead.
                    tabText = "";
                }
                Bitmap img = new Bitmap(tabSize.Width, tabSize.Height);
                Graphics g = Graphics.FromImage(img);

                // The drawing rect is one pixel taller than the bitmap, so the tab's bottom row
                // falls outside the bitmap.
                TabRenderer.DrawTabItem(g, new Rectangle(0, 0, img.Width, img.Height + 1), tabText, tp.Font, false, tabState);
                g.Dispose();

                if (Alignment == TabAlignment.Bottom)
                {
                    img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }
                else if (Alignment == TabAlignment.Left)
                {
                    // Turning the bitmap 270 degrees moves the tab's open bottom side to the
                    // right, toward the page; the 90-degree turn below moves it to the left for
                    // right-aligned tabs.
                    img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                else if (Alignment == TabAlignment.Right)
                {
                    img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }

                if (Alignment == TabAlignment.Bottom)
                {
                    // drawstring

                    StringFormat format = new StringFormat();
                    format.Alignment     = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;

                    g = Graphics.FromImage(img);
                    g.DrawString(tp.Text, tp.Font, SystemBrushes.ControlText, new RectangleF(0, 0, img.Width, img.Height), format);
                    g.Dispose();
                    format.Dispose();
                }

                // Drawn at the adjusted tab position, at the bitmap's own size.
                e.Graphics.DrawImage(img, tabRect.X, tabRect.Y, img.Width, img.Height);
                img.Dispose();
            }
        }
    }
}
