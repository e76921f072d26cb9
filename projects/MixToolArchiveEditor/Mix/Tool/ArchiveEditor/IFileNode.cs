/*
 * Describes a file node as the shared node details plus a size.
 */
using System.Drawing;

namespace Mix.Tool.ArchiveEditor
{
    /// <summary>
    /// ファイル情報のインターフェース
    /// </summary>
    public interface IFileNode : INode
    {
        long Size { get; }
    }
}
