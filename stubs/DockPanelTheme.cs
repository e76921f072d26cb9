// Stand-in for a DockPanel Suite theme package: the theme packages of DockPanel Suite 3.1.1 are not served,
// and DockContent.Show refuses the library's own DefaultTheme. This theme takes the library's default parts
// and draws the pane captions and tab strips plainly: the caption text, one tab per content.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
  /// <summary>
  /// Builds a theme from the splitter, indicator, outline, dock window and auto-hide window
  /// factories of a fresh DockPanel's theme, then swaps in one Parts factory for pane captions,
  /// pane strips and the auto-hide strip. Captions fill with the system caption colours and draw
  /// the caption text; strips place tabs left to right, each its text width plus 12 pixels, with no
  /// scrolling or overflow handling.
  /// </summary>
  public class PlainTheme : ThemeBase
  {
    public PlainTheme()
    {
      DockPanelExtender d = new DockPanel().Theme.Extender, e = Extender;
      e.AutoHideWindowFactory = d.AutoHideWindowFactory;
      e.WindowSplitterControlFactory = d.WindowSplitterControlFactory;
      e.DockWindowFactory = d.DockWindowFactory;
      e.DockPaneSplitterControlFactory = d.DockPaneSplitterControlFactory;
      e.DockIndicatorFactory = d.DockIndicatorFactory;
      e.DockOutlineFactory = d.DockOutlineFactory;
      e.PaneIndicatorFactory = d.PaneIndicatorFactory;
      e.PanelIndicatorFactory = d.PanelIndicatorFactory;
      e.DockPaneCaptionFactory = new Parts();
      e.DockPaneStripFactory = new Parts();
      e.AutoHideStripFactory = new Parts();
    }

    class Parts : DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IAutoHideStripFactory
    {
      public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new NoAutoHide(panel); }
      public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new Caption(pane); }
      public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new Strip(pane); }
    }

    // Auto-hide is not offered; the strip keeps no area, so it never covers the panes (Mono does not clip
    // child windows to a Region).
    class NoAutoHide : AutoHideStripBase
    {
      public NoAutoHide(DockPanel panel) : base(panel) { }
      protected override int MeasureHeight() { return 0; }
      protected override IDockContent HitTest(Point point) { return null; }
      protected override Rectangle GetTabBounds(Tab tab) { return Rectangle.Empty; }
      /// <summary>
      /// The strip is held at zero size whatever bounds it is given, so auto-hidden content gets no
      /// tab to click, unlike the library's own strips.
      /// </summary>
      protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) { base.SetBoundsCore(x, y, 0, 0, specified); }
    }

    class Caption : DockPaneCaptionBase
    {
      public Caption(DockPane pane) : base(pane) { }

      protected override int MeasureHeight() { return Font.Height + 4; }

      protected override void OnRefreshChanges() { Invalidate(); }

      protected override void OnPaint(PaintEventArgs e)
      {
        e.Graphics.FillRectangle(DockPane.IsActivated ? SystemBrushes.ActiveCaption : SystemBrushes.InactiveCaption, ClientRectangle);
        TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, ClientRectangle,
          DockPane.IsActivated ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
      }
    }

    class Strip : DockPaneStripBase
    {
      public Strip(DockPane pane) : base(pane) { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }

      protected override int MeasureHeight() { return Font.Height + 6; }

      protected override void OnRefreshChanges() { Invalidate(); }

      protected override void EnsureTabVisible(IDockContent content) { }

      protected override int HitTest(Point point)
      {
        for (int i = 0; i < Tabs.Count; i++)
          if (GetTabBounds(Tabs[i]).Contains(point)) return i;
        return -1;
      }

      public override GraphicsPath GetOutline(int index)
      {
        GraphicsPath path = new GraphicsPath();
        path.AddRectangle(DockPane.RectangleToScreen(DockPane.ClientRectangle));
        return path;
      }

      protected override Rectangle GetTabBounds(Tab tab)
      {
        int x = 0;
        foreach (Tab t in Tabs)
        {
          int w = TextRenderer.MeasureText(t.Content.DockHandler.TabText, Font).Width + 12;
          if (t == tab) return new Rectangle(x, 0, w, Height);
          x += w;
        }
        return Rectangle.Empty;
      }

      protected override void OnPaint(PaintEventArgs e)
      {
        e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
        foreach (Tab t in Tabs)
        {
          Rectangle r = GetTabBounds(t);
          bool active = DockPane.ActiveContent == t.Content;
          e.Graphics.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.Control, r);
          e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
          TextRenderer.DrawText(e.Graphics, t.Content.DockHandler.TabText, Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
      }
    }
  }
}
