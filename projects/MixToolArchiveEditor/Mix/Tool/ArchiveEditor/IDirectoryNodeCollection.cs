/*
 * Defines a read-only collection of directory nodes that can be indexed and enumerated; a
 * directory uses it for its child list.
 */
using System.Collections;
using System.Collections.Generic;

namespace Mix.Tool.ArchiveEditor
{
    /// <summary>
    /// ディレクトリ情報のコレクションのインターフェース
    /// </summary>
    public interface IDirectoryNodeCollection : IEnumerable<IDirectoryNode>, IEnumerable
    {
        int Count { get; }
        IDirectoryNode this[int index] { get; }
    }
}
