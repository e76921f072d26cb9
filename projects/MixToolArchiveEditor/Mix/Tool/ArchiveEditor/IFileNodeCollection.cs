/*
 * Defines a read-only collection of file nodes that can be indexed and enumerated; a directory
 * uses it for its file list.
 */
using System.Collections;
using System.Collections.Generic;

namespace Mix.Tool.ArchiveEditor
{
    /// <summary>
    /// ファイル情報のコレクションのインターフェース
    /// </summary>
    public interface IFileNodeCollection : IEnumerable<IFileNode>, IEnumerable
    {
        int Count { get; }
        IFileNode this[int index] { get; }
    }
}
