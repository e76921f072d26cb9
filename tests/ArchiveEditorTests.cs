/*
 * Tests the archive editor's Project and Utility classes against a folder tree built in the
 * temporary folder: root/b/c/d is the input path, with a sibling folder b/other, a 12345-byte
 * a.png and a 7-byte sub/notes. Each test makes its own Project. New checks the root and input
 * folders, SaveAs and Load carry the settings through an XML project file, and a loaded project
 * exposes a tree of folder and file nodes. The failure tests match the exact Japanese messages of
 * the exceptions that New and Load throw.
 */
using System;
using System.IO;
using System.Linq;
using Mix.Tool.ArchiveEditor;
using Xunit;

namespace Mix.Tool.Tests
{
  // Mix.Tool.Utility (the engine wrapper's namespace) would hide the Archive Editor's class.
  using Utility = Mix.Tool.ArchiveEditor.Utility;

  public class ArchiveEditorTests : WithTempFolder
  {
    /// <summary>
    /// Both paths are worked out again from the temporary folder on each read; Input lies three
    /// levels below Root.
    /// </summary>
    string Root => FilePath("root");
    string Input => Path.Combine(Root, "b", "c", "d");

    public ArchiveEditorTests()
    {
      Directory.CreateDirectory(Path.Combine(Input, "sub"));
      Directory.CreateDirectory(Path.Combine(Root, "b", "other"));
      File.WriteAllBytes(Path.Combine(Input, "a.png"), new byte[12345]);
      File.WriteAllBytes(Path.Combine(Input, "sub", "notes"), new byte[7]);
    }

    [Fact]
    public void NewSaveAsLoadKeepsTheSettingsAndBuildsTheTreeFromTheRootToTheInputFolder()
    {
      var project = new Project();
      project.New(Root, Input, FilePath("data.arc"));
      // A new project counts as changed. Save returns false while no project file has been given
      // through SaveAs; SaveAs writes the file and clears the flag.
      Assert.True(project.Update);
      Assert.False(project.Save());
      string file = FilePath("project.xml");
      Assert.True(project.SaveAs(file));
      Assert.False(project.Update);

      var loaded = new Project();
      loaded.Load(file);
      // Name is the output file's name without its extension, so data.arc gives data.
      Assert.Equal(new[] { Root, Input, FilePath("data.arc"), "data", file },
        new[] { loaded.RootDirectoryName, loaded.InputDirectoryName, loaded.OutputFileName, loaded.Name, loaded.FileName });
      Assert.Equal(1, loaded.Alignment);
      Assert.False(loaded.Update);

      // The tree begins at b, the first folder below the root, and holds only the folders on the
      // way down to Input. Single() would throw if b/other were listed beside c.
      IDirectoryNode b = loaded.RootDirectoryNode, c = b.Children.Single(), d = c.Children.Single();
      Assert.Equal(new[] { "b", "c", "d" }, new[] { b.Name, c.Name, d.Name });
      Assert.Equal(new[] { Path.Combine(Root, "b"), Path.Combine(Root, "b", "c"), Input }, new[] { b.FullPath, c.FullPath, d.FullPath });
      // Below the input folder the whole content appears: nested folders and their files alike.
      Assert.Equal("sub", d.Children.Single().Name);
      Assert.Equal("notes", d.Children[0].FileNodes.Single().Name);
      IFileNode png = d.FileNodes.Single();
      // Type keeps the leading dot of the extension, and Size is a long equal to the file's
      // length.
      Assert.Equal(new object[] { "a.png", ".png", 12345L }, new object[] { png.Name, png.Type, png.Size });
    }

    [Fact]
    public void UtilityGivesTheSizeTextTypeNameAndIconOfAFile()
    {
      // 12345 / 1024 is about 12.06 and 3000000 / 1048576 is about 2.861. They are shown as 12.0
      // KB and 2.86 MB, three significant figures in both.
      Assert.Equal("12.0 KB", Utility.FileSizeToString(12345));
      Assert.Equal("2.86 MB", Utility.FileSizeToString64(3000000));
      Assert.Equal("PNG ファイル", Utility.GetFileType(Path.Combine(Input, "a.png")));
      // Small and Large icons are expected to be 16 and 32 pixels wide.
      Assert.Equal(16, Utility.GetFileIcon(Path.Combine(Input, "a.png"), Utility.IconType.Small).Width);
      Assert.Equal(32, Utility.GetFileIcon(Path.Combine(Input, "a.png"), Utility.IconType.Large).Width);
    }

    [Fact]
    public void NewRefusesMissingFoldersABareDriveAndAnInputOutsideTheRoot()
    {
      var project = new Project();
      string missing = FilePath("missing");
      Assert.Equal($"ルートディレクトリ \"{missing}\" が見つかりません。",
        Assert.Throws<Project.NewFailedException>(() => project.New(missing, Input, "x")).Message);
      Assert.Equal($"入力ディレクトリ \"{missing}\" が見つかりません。",
        Assert.Throws<Project.NewFailedException>(() => project.New(Root, missing, "x")).Message);
      string cwd = Environment.CurrentDirectory;
      // A folder named C: is made inside the temporary folder, which then becomes the working
      // directory, so C:/ can also resolve there as a relative path. The expected message is still
      // the refusal for an unusable input folder, not the missing-folder one.
      Directory.CreateDirectory(FilePath("C:"));
      try
      {
        Environment.CurrentDirectory = dir;
        Assert.Equal("\"C:/\" は入力ディレクトリに指定できません。",
          Assert.Throws<Project.NewFailedException>(() => project.New(Root, "C:/", "x")).Message);
      }
      finally { Environment.CurrentDirectory = cwd; }
      // dir is the temporary folder, the root's parent, so this input lies outside the root.
      Assert.ThrowsAny<Exception>(() => project.New(Root, dir, "x"));
      // Nor is a folder in one beside the root whose name begins with the root's.
      string beside = Path.Combine(FilePath("rootless"), "in");
      Directory.CreateDirectory(beside);
      // The refusal is the same one given for C:/, with the full path quoted.
      Assert.Equal($"\"{beside}\" は入力ディレクトリに指定できません。",
        Assert.Throws<Project.NewFailedException>(() => project.New(Root, beside, "x")).Message);
      // None of the failed calls leaves a tree behind.
      Assert.Null(project.RootDirectoryNode);
    }

    [Fact]
    public void LoadRefusesAnotherVersionAndAMissingInputFolder()
    {
      string file = FilePath("project.xml");
      // A file whose root carries version 0.9 is refused as a whole, with the general cannot-open
      // message.
      File.WriteAllText(file, $"<mafe version=\"0.9\"><rootDirectoryName value=\"{Root}\"/><inputDirectoryName value=\"{Input}\"/></mafe>");
      var project = new Project();
      Assert.Equal($"プロジェクトファイル \"{file}\" を開けませんでした。",
        Assert.Throws<Project.LoadFailedException>(() => project.Load(file)).Message);

      // This case starts from a valid project file and then deletes the input folder, so on Load
      // only the folder check can fail.
      project.New(Root, Input, "x");
      Assert.True(project.SaveAs(file));
      Directory.Delete(Input, true);
      Assert.Equal($"プロジェクトファイル \"{file}\" の入力ディレクトリ \"{Input}\" が見つかりません。",
        Assert.Throws<Project.LoadFailedException>(() => new Project().Load(file)).Message);
    }
  }
}
