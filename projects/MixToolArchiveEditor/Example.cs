using System;
using System.Text;
using Mix.Tool.ArchiveEditor;

/// <summary>
/// Example start of the Archive Editor model (see README): makes a new project from a root and an
/// input folder, saves it, loads it back and prints its tree with sizes and types.
/// Example.exe ROOT INPUT OUTPUT PROJECTFILE
/// </summary>
class Example
{
    static int Main(string[] args)
    {
        Console.OutputEncoding = new UTF8Encoding(false);
        if (args.Length != 4)
        {
            Console.WriteLine("usage: Example.exe ROOT INPUT OUTPUT PROJECTFILE");
            return 2;
        }
        try
        {
            Project project = new Project();
            project.New(args[0], args[1], args[2]);
            if (!project.SaveAs(args[3]))
            {
                Console.WriteLine("SaveAs failed: " + args[3]);
                return 1;
            }

            Project loaded = new Project();
            loaded.Load(args[3]);
            Console.WriteLine("{0}: root {1}, input {2}, output {3}, alignment {4}",
                loaded.FileName, loaded.RootDirectoryName, loaded.InputDirectoryName, loaded.OutputFileName, loaded.Alignment);
            Print(loaded.RootDirectoryNode, 0);
            return 0;
        }
        catch (Project.NewFailedException e)
        {
            Console.WriteLine(e.Message);
        }
        catch (Project.LoadFailedException e)
        {
            Console.WriteLine(e.Message);
        }
        return 1;
    }

    static void Print(IDirectoryNode directory, int depth)
    {
        string indent = new string(' ', depth * 2);
        Console.WriteLine("{0}{1}/  {2}", indent, directory.Name, Utility.GetFileType(directory.FullPath));
        foreach (IDirectoryNode child in directory.Children)
        {
            Print(child, depth + 1);
        }
        foreach (IFileNode file in directory.FileNodes)
        {
            Console.WriteLine("{0}  {1}  {2}  {3}", indent, file.Name, Utility.FileSizeToString(file.Size), Utility.GetFileType(file.FullPath));
        }
    }
}
