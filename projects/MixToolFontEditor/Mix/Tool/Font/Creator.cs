/*
 * Turns a set of text files into a glyph font file. Run gathers the distinct non-control code
 * points of the texts, builds one Typeface from the current settings, then writes the header and,
 * through WriteGlyph, one image per code point. Progress and ChangeState fire on whichever thread
 * calls Run, and log lines go through Logger. The Typeface stays in a field after Run so that
 * Dispose can release it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Mix.Tool.Font
{
    /// <summary>
    /// フォントファイルの作成。
    /// テキストファイルに使われている文字を集め、設定どおりに描いた文字の画像をフォントファイルに書き出す。
    /// ファイルの形式(リトルエンディアン):
    ///   "MFNT", int32 バージョン(1),
    ///   スタイル(BinaryWriter の文字列: 7ビット長 + UTF-8), int32 サイズ, int32 太さ, int32 効果, int32 縁取りの大きさ,
    ///   int32 文字数, 文字ごとに { int32 文字コード(Unicode), int32 幅, int32 高さ,
    ///   幅 x 高さ の画素(上の行から、1画素 4バイト B,G,R,A) }。文字は文字コード順。
    /// </summary>
    public class Creator : IDisposable
    {
        /// <summary>
        /// 状態
        /// </summary>
        public enum State
        {
            // 出力中
            Progress,
            // 出力成功
            Success,
            // 出力失敗
            Error,
        } // State

        // 既定のサイズ
        public const int DefSize = 16;

        // 既定の太さ
        public const int DefWeight = 400;

        // ファイルの識別子とバージョン
        private static readonly byte[] FILE_ID = Encoding.ASCII.GetBytes("MFNT");
        private const int FILE_VERSION = 1;

        // デリゲート
        public delegate void DelegateProgress(int progress);
        public delegate void DelegateChangeState(State state);

        // 進捗(0～100)
        public DelegateProgress Progress { get; set; }

        // 状態の変化
        public DelegateChangeState ChangeState { get; set; }

        // スタイル
        public string Style { get; set; }

        // サイズ
        public int Size { get; set; } = DefSize;

        // 太さ
        public int Weight { get; set; } = DefWeight;

        // 効果
        public Effects Effects { get; set; } = Effects.None;

        // 縁取りの大きさ
        public int BorderSize { get; set; } = 1;

        // テキストファイルのリスト
        public List<string> Texts { get; } = new List<string>();

        // 出力するフォントファイルのパス
        public string FilePath { get; set; }

        // 書体
        private Typeface typeface = null;

        // 出力(出力スレッドで実行する)
        public void Run()
        {
            // The log is cleared and Progress with 0 is reported before any file work, so a
            // listener sees a fresh start even when the first read fails.
            Logger.DelegateProcClear clear = Logger.ProcClear;
            if (clear != null) clear();
            this.OnChangeState(State.Progress);
            this.OnProgress(0);
            try
            {
                // [テキストファイルから文字を集める]
                SortedSet<int> codes = new SortedSet<int>();
                foreach (string path in this.Texts)
                {
                    Logger.Print(Logger.Type.INFO, "テキストファイル読み込み : " + path);
                    string text = File.ReadAllText(path);
                    // Steps by code point: a surrogate pair counts as one character and advances
                    // two chars. Control characters such as CR, LF and tab are dropped. The
                    // SortedSet removes duplicates and keeps ascending order, so "AあA\r\n" yields
                    // {0x41, 0x3042}. A lone surrogate makes ConvertToUtf32 throw, which ends in
                    // the Error state.
                    for (int i = 0; i < text.Length; i += char.IsSurrogatePair(text, i) ? 2 : 1)
                    {
                        if (!char.IsControl(text, i))
                        {
                            codes.Add(char.ConvertToUtf32(text, i));
                        }
                    }
                }
                Logger.Print(Logger.Type.INFO, "文字数 : " + codes.Count);

                // [文字を描いて書き出す]
                this.typeface = new Typeface(this.Style, this.Size, this.Weight, this.Effects, this.BorderSize);
                Logger.Print(Logger.Type.INFO, "フォントファイル出力 : " + this.FilePath);
                // File.Create replaces an existing file. The header fields are written in the
                // order the format fixes, so these Write calls must keep their order. With no
                // texts or no characters, only the header with a count of 0 is written.
                using (BinaryWriter writer = new BinaryWriter(File.Create(this.FilePath)))
                {
                    writer.Write(FILE_ID);
                    writer.Write(FILE_VERSION);
                    writer.Write(this.Style);
                    writer.Write(this.Size);
                    writer.Write(this.Weight);
                    writer.Write((int)this.Effects);
                    writer.Write(this.BorderSize);
                    writer.Write(codes.Count);
                    int count = 0;
                    foreach (int code in codes)
                    {
                        this.WriteGlyph(writer, code);
                        // Percentage of glyphs done: with 3 characters it reports 33, 66, 100.
                        // With a count of 0 the loop never runs, so there is no division by zero,
                        // and the 100 after the loop covers that case.
                        this.OnProgress(++count * 100 / codes.Count);
                    }
                } // using
                this.OnProgress(100);
                Logger.Print(Logger.Type.INFO, "出力完了");
                this.OnChangeState(State.Success);
            }
            catch (Exception e)
            {
                // Any failure, from reading a text to creating the typeface or writing, is logged
                // and ends in Error instead of Success; a partly written file stays on disk.
                Logger.Print(Logger.Type.ERROR, "出力失敗 : " + e.Message);
                this.OnChangeState(State.Error);
            }
        } // Run

        // 1文字の画像を書き出す
        private void WriteGlyph(BinaryWriter writer, int code)
        {
            string text = char.ConvertFromUtf32(code);
            PointF origin;
            // Measure returns the image size, border and overhang included, and the origin where
            // the outline starts inside it; the height is the same for every glyph.
            System.Drawing.Size size = this.typeface.Measure(text, out origin);
            writer.Write(code);
            writer.Write(size.Width);
            writer.Write(size.Height);
            // Code, width and height are always written; a glyph with zero width has no pixel
            // bytes after its height.
            if (size.Width == 0) return;
            using (Bitmap image = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    this.typeface.Draw(g, text, origin);
                } // using
                // Each row is read at Scan0 + y*Stride and only Width*4 bytes of it are written,
                // so rows come out tightly packed, top to bottom, in the B,G,R,A memory order of
                // Format32bppArgb. Pixels outside the glyph stay fully transparent.
                BitmapData data = image.LockBits(new Rectangle(0, 0, size.Width, size.Height),
                    ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] row = new byte[size.Width * 4];
                for (int y = 0; y < size.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    writer.Write(row);
                }
                image.UnlockBits(data);
            } // using
        } // WriteGlyph

        private void OnProgress(int progress)
        {
            if (this.Progress != null) this.Progress(progress);
        } // OnProgress

        private void OnChangeState(State state)
        {
            if (this.ChangeState != null) this.ChangeState(state);
        } // OnChangeState

        public void Dispose()
        {
            if (this.typeface != null)
            {
                this.typeface.Dispose();
                this.typeface = null;
            }
        } // Dispose
    } // Creator
} // Mix.Tool.Font
