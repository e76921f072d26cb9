/*
 * Defines the two output model format choices, Actor and Terrain.
 */
namespace Mix.Tool.ModelEditor.Project
{
    /// <summary>
    /// 出力モデルの形式です。
    /// </summary>
    public enum ModelFormats
    {
        /// <summary>
        /// Implicitly 0; reordering members changes each underlying numeric value.
        /// </summary>
        Actor,
        Terrain,
    }
}
