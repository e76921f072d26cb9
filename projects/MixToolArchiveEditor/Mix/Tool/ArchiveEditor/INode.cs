/*
 * Lists the name, path, type text and update time shared by file and directory nodes.
 */
using System;

namespace Mix.Tool.ArchiveEditor
{
    public interface INode
    {
        string Name { get; }
        string FullPath { get; }
        string Type { get; }
        DateTime UpdateDate { get; }
    }
}
