using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mix.Tool.Graphics;
using Mix.Tool.Math;
using Mix.Tool.ModelEditor;
using Mix.Tool.ModelEditor.Project;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

// What several test classes set up alike: a temporary folder, the engine with a small model file,
// a project through Project.Manager (over a plain form or in the main window), modal dialogs.
namespace Mix.Tool.Tests
{
  using Manager = Mix.Tool.ModelEditor.Project.Manager;

  // A temporary folder for each test, deleted after it.
  public abstract class WithTempFolder : IDisposable
  {
    protected readonly string dir = Path.Combine(Path.GetTempPath(), "mix" + Guid.NewGuid().ToString("N"));

    protected WithTempFolder()
    {
      Directory.CreateDirectory(dir);
    }

    public virtual void Dispose()
    {
      Directory.Delete(dir, true);
    }

    protected string FilePath(string name) => Path.Combine(dir, name);

    protected string WriteFile(string name, string text)
    {
      File.WriteAllText(FilePath(name), text);
      return FilePath(name);
    }
  }

  // The engine at 60 frames a second, and the small model file written as tiny.fbx.
  public abstract class WithEngine : WithTempFolder
  {
    // A body mesh (an 2 x 4 x 6 box of vertices) with one material, and a two-bone skeleton whose
    // hips weight the body's lower four vertices.
    internal const string ModelFile = @"; FBX 7.4.0 project file
FBXHeaderExtension:  {
	FBXVersion: 7400
}
Objects:  {
	Geometry: 1001, ""Geometry::Body"", ""Mesh"" {
		Vertices: *24 {
			a: -1,-2,-3,1,-2,-3,1,2,-3,-1,2,-3,-1,-2,3,1,-2,3,1,2,3,-1,2,3
		}
	}
	Model: 2001, ""Model::Body"", ""Mesh"" {
		Version: 232
	}
	Model: 2002, ""Model::Hips"", ""LimbNode"" {
	}
	Model: 2003, ""Model::Spine"", ""LimbNode"" {
	}
	Deformer: 4001, ""Deformer::Body"", ""Skin"" {
	}
	Deformer: 4002, ""SubDeformer::Hips"", ""Cluster"" {
		Indexes: *5 {
			a: 0,1,4,5,6
		}
		Weights: *5 {
			a: 1,0.5,1,0.5,0
		}
	}
	Material: 3001, ""Material::Skin"", """" {
		Properties70:  {
			P: ""DiffuseColor"", ""Color"", """", ""A"",0.8,0.5,0.25
		}
	}
}
Connections:  {
	C: ""OO"",2001,0
	C: ""OO"",2002,0
	C: ""OO"",2003,2002
	C: ""OO"",1001,2001
	C: ""OO"",3001,2001
	C: ""OO"",4001,1001
	C: ""OO"",4002,4001
	C: ""OO"",2002,4002
}
";

    // A mesh with three materials, a map collision of the terrain parts Grass, Sand and Stone.
    internal const string TerrainFile = @"; FBX 7.4.0 project file
Objects:  {
	Model: 2001, ""Model::Ground"", ""Mesh"" {
	}
	Material: 3001, ""Material::Grass"", """" {
	}
	Material: 3002, ""Material::Sand"", """" {
	}
	Material: 3003, ""Material::Stone"", """" {
	}
}
Connections:  {
	C: ""OO"",2001,0
	C: ""OO"",3001,2001
	C: ""OO"",3002,2001
	C: ""OO"",3003,2001
}
";

    protected readonly Engine engine = new Engine(60);

    protected WithEngine()
    {
      WriteFile("tiny.fbx", ModelFile);
    }

    public override void Dispose()
    {
      engine.Dispose();
      base.Dispose();
    }

    // As the Model Editor's import task does: Import on its thread, ImportFinalize after.
    protected ObjectModel Import(string file = "tiny.fbx")
    {
      ObjectModel model = new ObjectModel();
      model.Import(new ObjectModel.ImportConfig { FilePath = FilePath(file) });
      Assert.True(model.ImportFinalize());
      return model;
    }

    protected static void Near(float x, float y, float z, Vector v)
    {
      Assert.Equal(x, v.X, 3);
      Assert.Equal(y, v.Y, 3);
      Assert.Equal(z, v.Z, 3);
    }

    // What NewProjectForm fills in: a project in the folder over its model file, with a saved template.
    protected void FillNewProject(Manager project, string file = "tiny.fbx", ModelFormats format = ModelFormats.Actor)
    {
      project.RootDirectoryPath = dir;
      project.Template.FilePath = FilePath("t.ptm");
      project.Template.EffectPackageName = "pkg";
      project.Template.EffectPackageDirectoryPath = dir;
      project.Template.Save();
      project.Config.InputFilePath = FilePath(file);
      project.Config.Format = format;
      project.Name = "p";
      project.DirectoryPath = dir;
    }
  }

  // A project manager as MainForm makes it, over a shown plain form and docking panel; the
  // layouts' forms come from content (none where it gives null).
  public sealed class ProjectOverDockPanel : IDisposable
  {
    public readonly Form Form = new Form();
    public readonly DockPanel Dock = new DockPanel();
    public readonly BackgroundWorker Worker = new BackgroundWorker(4);
    public readonly Scene Scene = new Scene();
    public readonly Manager Project;
    public int EndLoads { get; private set; }

    public ProjectOverDockPanel(Engine engine, DeserializeDockContent content = null)
    {
      Form.Controls.Add(Dock);
      Form.Show();
      Project = new Manager(Worker, engine.GraphicsManager, Scene, Form, Dock, content ?? (persistString => null));
      Project.EndLoad += delegate { EndLoads++; };
    }

    public void Dispose()
    {
      Worker.Dispose();
      Scene.Dispose();
      Form.Dispose();
    }

    // Loads as the New (no path) and Open menus do; the worker's Poll ends the load.
    public void Load(string path = null)
    {
      int before = EndLoads;
      if (path == null) Project.Load();
      else Project.Load(path);
      Stopwatch watch = Stopwatch.StartNew();
      while (EndLoads == before && watch.Elapsed.TotalSeconds < 30)
      {
        Worker.Poll();
        Thread.Sleep(5);
      }
      Assert.Equal(before + 1, EndLoads);
    }
  }

  // The Model Editor's main window, initialized over the engine and shown, with its project
  // manager and docking panel.
  public abstract class WithMainForm : WithEngine
  {
    protected const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    protected readonly MainForm main;
    protected readonly Manager project;
    protected readonly DockPanel dock;

    protected WithMainForm()
    {
      main = new MainForm();
      main.Initialize(engine.GraphicsManager, engine.DynamicsWorld);
      main.Show();
      project = (Manager)typeof(MainForm).GetField("project", Private).GetValue(main);
      dock = main.Controls.OfType<DockPanel>().Single();
    }

    public override void Dispose()
    {
      main.Close();
      main.Dispose();
      base.Dispose();
    }

    protected T Content<T>() => dock.Contents.OfType<T>().Single();

    protected ToolStripItem Menu(int menu, int item) => ((ToolStripMenuItem)main.MainMenuStrip.Items[menu]).DropDownItems[item];

    protected void PollUntil(Func<bool> done)
    {
      Stopwatch watch = Stopwatch.StartNew();
      // As the program's loop: window messages, then the main window's Poll.
      while (!done() && watch.Elapsed.TotalSeconds < 30)
      {
        Application.DoEvents();
        main.Poll();
        Thread.Sleep(5);
      }
      Assert.True(done());
    }

    // Loads as the New (no path) and Open menus do; the main window's Poll ends the load.
    protected void Load(string path)
    {
      int ended = 0;
      EventHandler onEnd = delegate { ended++; };
      project.EndLoad += onEnd;
      if (path == null) project.Load();
      else project.Load(path);
      PollUntil(() => ended > 0);
      project.EndLoad -= onEnd;
    }

    protected void NewProject(ModelFormats format)
    {
      FillNewProject(project, "tiny.fbx", format);
      Load(null);
    }
  }

  internal static class Dialogs
  {
    /// <summary>Runs the acts in turn on each new modal window that opens while show runs.</summary>
    internal static void WithModals(Action show, params Action<Form>[] acts)
    {
      int next = 0;
      Form last = null;
      var timer = new System.Windows.Forms.Timer { Interval = 50 };
      timer.Tick += (s, e) =>
      {
        Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
        if (f != null && f != last && next < acts.Length) { last = f; acts[next++](f); }
      };
      timer.Start();
      try { show(); } finally { timer.Dispose(); }
      Assert.Equal(acts.Length, next);
    }
  }
}
