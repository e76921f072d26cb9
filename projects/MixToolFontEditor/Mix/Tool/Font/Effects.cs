using System;

namespace Mix.Tool.Font
{
    /// <summary>
    /// 効果
    /// </summary>
    [Flags]
    public enum Effects
    {
        // 効果なし
        None = 0,
        // 斜体
        Italic = 1 << 0,
        // 縁取り
        Border = 1 << 1,
    } // Effects
} // Mix.Tool.Font
