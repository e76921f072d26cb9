/*
 * Turns the size, weight and effect settings into a GDI+ outline for one string, then measures and
 * paints it. Measure and Draw share CreatePath, so the size Measure returns fits the outline Draw
 * paints; callers measure first and pass the returned origin to Draw. The font, a 1x1 bitmap and
 * its Graphics exist only so MeasureString can give the advance, and Dispose releases them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Mix.Tool.Font
{
    /// <summary>
    /// 設定(スタイル、サイズ、太さ、効果、縁取り)から文字の図形を描く書体。
    /// Viewer(プレビュー)と Creator(フォントファイル)が同じ描き方をする。
    /// 文字は白で塗り、縁取りは黒、背景は描かない。
    /// </summary>
    internal class Typeface : IDisposable
    {
        // 書体
        private FontFamily family;

        // 書体の形(太字、斜体)
        private FontStyle fontStyle = FontStyle.Regular;

        // 文字の大きさ(ピクセル)
        private int size;

        // 縁取りの幅(ピクセル、縁取りなしは0)
        private int borderSize;

        // 送り幅の計測用
        private System.Drawing.Font font;
        private Bitmap measureImage = new Bitmap(1, 1);
        private Graphics measureGraphics;
        private StringFormat format;

        // コンストラクタ
        public Typeface(string style, int size, int weight, Effects effects, int borderSize)
        {
            this.family = new FontFamily(style);
            // System.Drawing には標準と太字しかないため、GDI の FW_SEMIBOLD(600)以上を太字にする
            if (weight >= 600) this.fontStyle |= FontStyle.Bold;
            if ((effects & Effects.Italic) == Effects.Italic) this.fontStyle |= FontStyle.Italic;
            this.size = size;
            // The border width counts only with the Border flag; otherwise it is 0, which removes
            // the stroke in Draw and the padding in Measure and Height.
            this.borderSize = (effects & Effects.Border) == Effects.Border ? borderSize : 0;
            this.font = new System.Drawing.Font(this.family, size, this.fontStyle, GraphicsUnit.Pixel);
            this.measureGraphics = Graphics.FromImage(this.measureImage);
            // Cloned so that adding a flag leaves the shared GenericTypographic instance
            // unchanged. MeasureTrailingSpaces keeps a space from measuring 0 wide, so a space
            // still gets an advance.
            this.format = (StringFormat)StringFormat.GenericTypographic.Clone();
            this.format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
        } // Typeface

        // 文字の画像の高さ(行の高さと上下の縁取り)
        public int Height
        {
            get
            {
                float lineSpacing = this.family.GetLineSpacing(this.fontStyle);
                float em = this.family.GetEmHeight(this.fontStyle);
                // Line spacing scaled from design units to pixels, rounded up, plus a border at
                // top and bottom: size 16 with line spacing 2355 and em height 2048 gives
                // ceil(18.4) = 19, and border 1 makes 21.
                return (int)Math.Ceiling(this.size * lineSpacing / em) + this.borderSize * 2;
            }
        } // Height

        // 文字の画像の大きさと、その中で文字を描く原点
        public Size Measure(string text, out PointF origin)
        {
            float advance = this.measureGraphics.MeasureString(
                text, this.font, PointF.Empty, this.format).Width;
            float left = 0.0f;
            float right = advance;
            using (GraphicsPath path = this.CreatePath(text, PointF.Empty))
            {
                // 斜体などで送り幅からはみ出す部分も画像に入れる
                if (path.PointCount > 0)
                {
                    RectangleF bounds = path.GetBounds();
                    left = Math.Min(left, bounds.Left);
                    right = Math.Max(right, bounds.Right);
                }
            } // using
            // The image covers the wider of advance and outline: advance 10 with outline bounds
            // -1.5..11.2 and border 1 gives origin (2.5, 1) and width ceil(12.7) + 2 = 15.
            origin = new PointF(this.borderSize - left, this.borderSize);
            return new Size((int)Math.Ceiling(right - left) + this.borderSize * 2, this.Height);
        } // Measure

        // 文字を描く(縁取りを先に、その上に文字を塗る)
        public void Draw(Graphics g, string text, PointF origin)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = this.CreatePath(text, origin))
            {
                if (this.borderSize > 0)
                {
                    // The pen is centered on the outline, so a width of borderSize*2 puts
                    // borderSize pixels outside it, and the white fill then covers the inner half.
                    // Round joins avoid spikes at sharp corners.
                    using (Pen pen = new Pen(Color.Black, this.borderSize * 2))
                    {
                        pen.LineJoin = LineJoin.Round;
                        g.DrawPath(pen, path);
                    } // using
                }
                g.FillPath(Brushes.White, path);
            } // using
        } // Draw

        // 文字の輪郭
        private GraphicsPath CreatePath(string text, PointF origin)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddString(text, this.family, (int)this.fontStyle, this.size, origin, this.format);
            return path;
        } // CreatePath

        public void Dispose()
        {
            this.format.Dispose();
            this.measureGraphics.Dispose();
            this.measureImage.Dispose();
            this.font.Dispose();
            this.family.Dispose();
        } // Dispose
    } // Typeface
} // Mix.Tool.Font
