using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mix.Tool.Graphics;
using Mix.Tool.ModelEditor;
using Mix.Tool.ModelEditor.Project;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Mix.Tool.Tests
{
  using Manager = Mix.Tool.ModelEditor.Project.Manager;

  // The Model Editor's main window: the forms each layout gets from its deserializer and how
  // they are fed, with the project loaded as its New menu does.
  public class MainFormTests : IDisposable
  {
    readonly string dir = Path.Combine(Path.GetTempPath(), "mf" + Guid.NewGuid().ToString("N"));
    readonly Engine engine = new Engine(60);
    readonly MainForm main = new MainForm();
    readonly Manager project;
    readonly DockPanel dock;

    public MainFormTests()
    {
      Directory.CreateDirectory(dir);
      File.WriteAllText(Path.Combine(dir, "tiny.fbx"), WrapperTests.ModelFile);
      main.Initialize(engine.GraphicsManager, engine.DynamicsWorld);
      main.Show();
      project = (Manager)typeof(MainForm).GetField("project", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
      dock = main.Controls.OfType<DockPanel>().Single();
    }

    public void Dispose()
    {
      main.Close();
      main.Dispose();
      engine.Dispose();
      Directory.Delete(dir, true);
    }

    T Content<T>() => dock.Contents.OfType<T>().Single();

    ToolStripItem Menu(int menu, int item) => ((ToolStripMenuItem)main.MainMenuStrip.Items[menu]).DropDownItems[item];

    // What NewProjectForm fills in, then project.Load() as the New menu calls it; the main
    // window's Poll ends the load.
    void NewProject(string name, ModelFormats format)
    {
      int ended = 0;
      EventHandler onEnd = delegate { ended++; };
      project.EndLoad += onEnd;
      project.RootDirectoryPath = dir;
      project.Template.EffectPackageName = "pkg";
      project.Template.EffectPackageDirectoryPath = dir;
      project.Config.InputFilePath = Path.Combine(dir, "tiny.fbx");
      project.Config.Format = format;
      project.Name = name;
      project.DirectoryPath = dir;
      project.Load();
      Stopwatch watch = Stopwatch.StartNew();
      while (ended == 0 && watch.Elapsed.TotalSeconds < 30)
      {
        main.Poll();
        Thread.Sleep(5);
      }
      project.EndLoad -= onEnd;
      Assert.Equal(1, ended);
    }

    [Fact]
    public void EachEditStyleGetsItsFormsJoinedToTheLoadedModel()
    {
      // The start layout's preview has no model: a right click there picks nothing.
      Panel panel = Content<PreviewForm>().Controls.OfType<Panel>().Single();
      typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });

      NewProject("a", ModelFormats.Actor);
      ObjectModel model = Assert.IsType<ObjectModel>(project.DrawObject);
      Assert.Same(model, Content<AssetForm>().Source);
      Assert.Same(model.MaterialSlots[0], Content<MaterialEditorForm>().Source.MaterialSlot);
      Menu(1, 1).PerformClick();
      Assert.Equal(EditStyle.Motion, project.EditStyle);
      Content<MotionOutlinerForm>();
      Content<MotionEditorForm>();
      Content<MotionManagerForm>();
      Menu(1, 2).PerformClick();
      Assert.Same(model, Content<AssetForm>().Source);
      Content<ActorRigidBodyEditorForm>();
      Content<ShapeEditorForm>();
      Content<JointEditorForm>();
      Content<KinematicCharacterEditorForm>();
      Content<PhysicsManagerForm>();
      Content<PhysicsMaterialEditorForm>();

      // A map model has no motion layout.
      Menu(0, 3).PerformClick();
      Assert.Null(project.DrawObject);
      NewProject("m", ModelFormats.Terrain);
      Assert.IsType<MapModel>(project.DrawObject);
      Assert.False(Menu(1, 1).Enabled);
      Menu(1, 2).PerformClick();
      Content<TerrainRigidBodyEditorForm>();
    }
  }
}
