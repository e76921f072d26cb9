/*
 * Three layout kinds: material, motion and physics editing.
 */
namespace Mix.Tool.ModelEditor
{
    /// <summary>
    /// 編集スタイル（ドッキングレイアウトの種類）です。
    /// </summary>
    public enum EditStyle
    {
        Material,
        Motion,
        Physics,
    }
}
