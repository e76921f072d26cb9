/*
 * Renders a fixed set of sample lines with the current settings into an off-screen bitmap sized to
 * the window, then copies it to the window. Setting any glyph property drops the Typeface and Draw
 * rebuilds it lazily, so several changes cost one rebuild. Update must run after the window is
 * resized, since the buffer keeps its old size until then. Each character is measured and drawn
 * alone through the same Typeface that Creator uses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mix.Tool.Font
{
    /// <summary>
    /// プレビュー。現在の設定で見本の文字を、渡されたウィンドウ(パネル)に描く。
    /// 見本は行ごとに並べ、パネルの幅で折り返す。スクロールの単位は見本の1行。
    /// </summary>
    public class Viewer : IDisposable
    {
        // 見本の文字
        private static readonly string[] SAMPLE_LINES =
        {
            "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
            "abcdefghijklmnopqrstuvwxyz",
            "0123456789 !\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~",
            "あいうえおかきくけこさしすせそたちつてとなにぬねの",
            "はひふへほまみむめもやゆよらりるれろわをん",
            "アイウエオカキクケコサシスセソタチツテトナニヌネノ",
            "ハヒフヘホマミムメモヤユヨラリルレロワヲン",
            "永東京日本語漢字体文書",
        };

        // 余白
        private const int MARGIN = 8;

        // 描画先のウィンドウ
        private IntPtr hWnd;

        // 設定
        private string style = "";
        private int size = Creator.DefSize;
        private int weight = Creator.DefWeight;
        private Effects effects = Effects.None;
        private int borderSize = 1;

        // 書体(設定が変わると作り直す)
        private Typeface typeface = null;

        // 描画用のバッファ(ウィンドウの大きさ)
        private Bitmap buffer = null;

        // スクロール位置(先頭に表示する見本の行)
        private int scrollValue = 0;

        // コンストラクタ
        public Viewer(IntPtr hWnd)
        {
            this.hWnd = hWnd;
            // Sizes the buffer at once; if the handle belongs to no Control or its client area is
            // empty, the buffer stays null and Draw does nothing.
            this.Update();
        } // Viewer

        // スタイル
        public string Style
        {
            set { this.style = value; this.ResetTypeface(); }
        } // Style

        // サイズ
        public int Size
        {
            set { this.size = value; this.ResetTypeface(); }
        } // Size

        // 太さ
        public int Weight
        {
            set { this.weight = value; this.ResetTypeface(); }
        } // Weight

        // 効果
        public Effects Effects
        {
            set { this.effects = value; this.ResetTypeface(); }
        } // Effects

        // 縁取りの大きさ
        public int BorderSize
        {
            get { return this.borderSize; }
            set { this.borderSize = value; this.ResetTypeface(); }
        } // BorderSize

        // スクロールの最大値
        public int ScrollMaximum
        {
            // With the 8 sample lines the range is 0..7, one step per sample line.
            get { return SAMPLE_LINES.Length - 1; }
        } // ScrollMaximum

        // スクロール位置
        public int ScrollValue
        {
            get { return this.scrollValue; }
            // Clamped into 0..ScrollMaximum: 10 becomes 7 and -3 becomes 0.
            set { this.scrollValue = Math.Max(0, Math.Min(value, this.ScrollMaximum)); }
        } // ScrollValue

        // 描画
        public void Draw()
        {
            // With no buffer or no style chosen yet, the window is left untouched.
            if (this.buffer == null || this.style.Length == 0) return;
            if (this.typeface == null)
            {
                this.typeface = new Typeface(this.style, this.size, this.weight, this.effects, this.borderSize);
            }
            using (Graphics g = Graphics.FromImage(this.buffer))
            {
                g.Clear(Color.Gray);
                int x = MARGIN;
                int y = MARGIN;
                int height = this.typeface.Height;
                // Starts at the scrolled-to line and stops once y passes the bottom of the buffer,
                // so lines below the view are never measured.
                for (int line = this.scrollValue; line < SAMPLE_LINES.Length && y < this.buffer.Height; line++)
                {
                    string text = SAMPLE_LINES[line];
                    for (int i = 0; i < text.Length && y < this.buffer.Height; i++)
                    {
                        PointF origin;
                        System.Drawing.Size glyph = this.typeface.Measure(text[i].ToString(), out origin);
                        // [パネルの幅で折り返す]
                        if (x > MARGIN && x + glyph.Width > this.buffer.Width - MARGIN)
                        {
                            x = MARGIN;
                            y += height;
                        }
                        // The measured origin is offset from the cell's top-left corner, and the
                        // cell advances by the full measured width, border and overhang included.
                        this.typeface.Draw(g, text[i].ToString(), new PointF(x + origin.X, y + origin.Y));
                        x += glyph.Width;
                    }
                    x = MARGIN;
                    // Each sample line starts on a new row, with an extra margin between sample
                    // lines.
                    y += height + MARGIN;
                }
            } // using
            // The finished buffer is copied in one call, so the window never shows a half-drawn
            // frame.
            using (Graphics g = Graphics.FromHwnd(this.hWnd))
            {
                g.DrawImageUnscaled(this.buffer, 0, 0);
            } // using
        } // Draw

        // ウィンドウの大きさに合わせる
        public void Update()
        {
            Control c = Control.FromHandle(this.hWnd);
            System.Drawing.Size client = (c != null) ? c.ClientSize : System.Drawing.Size.Empty;
            if (this.buffer != null)
            {
                this.buffer.Dispose();
                this.buffer = null;
            }
            if (client.Width > 0 && client.Height > 0)
            {
                this.buffer = new Bitmap(client.Width, client.Height);
            }
        } // Update

        // 書体を作り直す
        private void ResetTypeface()
        {
            if (this.typeface != null)
            {
                this.typeface.Dispose();
                this.typeface = null;
            }
        } // ResetTypeface

        public void Dispose()
        {
            this.ResetTypeface();
            if (this.buffer != null)
            {
                this.buffer.Dispose();
                this.buffer = null;
            }
        } // Dispose
    } // Viewer
} // Mix.Tool.Font
