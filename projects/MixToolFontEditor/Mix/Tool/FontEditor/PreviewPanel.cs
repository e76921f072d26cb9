/*
 * A panel that can take focus, so it gets mouse-wheel input. It paints nothing itself: Opaque
 * skips the background erase and all painting goes through WM_PAINT.
 */
using System;
using System.Windows.Forms;

namespace Mix.Tool.FontEditor
{
    /// <summary>
    /// プレビューパネル。描画は Viewer がウィンドウに直接行うので背景は消さない。
    /// フォーカスを受け取れるので、マウスホイールを受け取れる。
    /// </summary>
    public class PreviewPanel : Panel
    {
        // コンストラクタ
        public PreviewPanel()
        {
            this.SetStyle(ControlStyles.Selectable | ControlStyles.Opaque |
                ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        } // PreviewPanel
    } // PreviewPanel
} // Mix.Tool.FontEditor
