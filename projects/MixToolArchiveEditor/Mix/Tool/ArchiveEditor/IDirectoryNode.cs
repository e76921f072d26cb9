/*
 * Models a directory in a tree that exposes its file nodes and its child directories.
 */
namespace Mix.Tool.ArchiveEditor
{
    public interface IDirectoryNode : INode
    {
        IFileNodeCollection FileNodes { get; }
        IDirectoryNodeCollection Children { get; }
    }
}
