/*
 * Lists the font family names usable for drawing on a window, for picking a style. The list is
 * built once in the constructor and sorted by the current culture; enumeration walks that list and
 * Dispose empties it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Mix.Tool.Font
{
    /// <summary>
    /// 選択できるフォントスタイル(書体名)の一覧
    /// </summary>
    public class StyleCollection : IEnumerable<string>, IDisposable
    {
        // 書体名のリスト
        private List<string> styles = new List<string>();

        // コンストラクタ : hWnd のウィンドウで使える書体を列挙する
        public StyleCollection(IntPtr hWnd)
        {
            using (Graphics g = Graphics.FromHwnd(hWnd))
            {
                foreach (FontFamily family in FontFamily.GetFamilies(g))
                {
                    // 標準の書体を持つものを、同じ名前は一度だけ扱う
                    if (family.IsStyleAvailable(FontStyle.Regular) && !this.styles.Contains(family.Name))
                    {
                        this.styles.Add(family.Name);
                    }
                }
            } // using
            this.styles.Sort(StringComparer.CurrentCulture);
        } // StyleCollection

        public IEnumerator<string> GetEnumerator()
        {
            return this.styles.GetEnumerator();
        } // GetEnumerator

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        } // GetEnumerator

        public void Dispose()
        {
            this.styles.Clear();
        } // Dispose
    } // StyleCollection
} // Mix.Tool.Font
