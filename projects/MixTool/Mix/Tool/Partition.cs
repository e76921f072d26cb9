/*
 * Draws a horizontal etched separator line, leaving a gap near the left edge for the control's
 * text when it is non-empty, and repaints when the text changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mix.Tool
{
	[ToolboxItem(true)]
	public class Partition : Control
	{
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			// Repaint so the line gap follows the new text width.
			Invalidate();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			Single indent = Font.Height;
			SizeF measure = e.Graphics.MeasureString(Text, Font);
			Single y = Height * 0.5F - 1;
			if (Text.Length > 0)
			{
				DrawLine(e.Graphics, y, 0, indent - 1);
				// With a font height of 13 and a text width of 40, the left segment spans 0 to 12
				// and the right segment starts at 55.
				DrawLine(e.Graphics, y, indent + 1 + measure.Width + 1, Width - 1);

				if (Enabled)
				{
					e.Graphics.DrawString(Text, Font, SystemBrushes.ControlText, indent + 1, (Height - indent) * 0.5F - 1);
				}
				else
				{
					e.Graphics.DrawString(Text, Font, SystemBrushes.GrayText, indent + 1, (Height - indent) * 0.5F - 1);
				}
			}
			else
			{
				DrawLine(e.Graphics, y, 0, Width - 1);
			}
			base.OnPaint(e);
		}

		private static void DrawLine(Graphics g, Single y, Single x0, Single x1)
		{
			g.DrawLine(SystemPens.ControlDark, x0, y, x1, y);
			// The dark line with a light line one pixel below it gives the etched look.
			g.DrawLine(SystemPens.ControlLightLight, x0, y + 1, x1, y + 1);
		}
	}
}
