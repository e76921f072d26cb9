using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Mix.Tool.Dynamics;
using Mix.Tool.Dynamics.Design;
using Mix.Tool.Graphics;
using Mix.Tool.Math;
using Mix.Tool.ModelEditor.Project;
using Mix.Tool.Utility;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Mix.Tool.Tests
{
  using Dynamics = Mix.Tool.ModelEditor.Project.Dynamics;
  using BoxShape = Mix.Tool.Dynamics.Design.BoxShape;
  using Manager = Mix.Tool.ModelEditor.Project.Manager;

  // The Model Editor's files that need no main window: template (.ptm), physics data (.pdd), and a
  // project saved and opened again through Project.Manager over a plain form and docking panel.
  public class ModelEditorTests : IDisposable
  {
    readonly string dir = Path.Combine(Path.GetTempPath(), "me" + Guid.NewGuid().ToString("N"));
    Engine engine;
    BackgroundWorker worker;
    Scene scene;
    Form form;
    int endLoads;

    public ModelEditorTests()
    {
      Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
      if (worker != null) worker.Dispose();
      if (form != null) form.Dispose();
      if (engine != null) engine.Dispose();
      Directory.Delete(dir, true);
    }

    string FilePath(string name) => Path.Combine(dir, name);

    Template SavedTemplate()
    {
      Template t = new Template();
      t.FilePath = FilePath("t.ptm");
      t.Desc = "標準";
      t.ShaderModels = ShaderModels.DirectX9_3_0 | ShaderModels.DirectX11_5_0;
      t.ShaderProcFlags = ShaderProcessFlags.Fog | ShaderProcessFlags.Atmosphere | ShaderProcessFlags.SSAO;
      t.EffectPackageName = "pkg";
      t.EffectPackageDirectoryPath = dir;
      t.EffectSearchDirCollection.Add("fx1");
      t.EffectSearchDirCollection.Add("fx2");
      t.Save();
      return t;
    }

    // A project manager as MainForm makes it; the layouts' forms are left to DockPanel Suite.
    Manager NewProject()
    {
      engine = new Engine(60);
      form = new Form();
      DockPanel dock = new DockPanel();
      form.Controls.Add(dock);
      worker = new BackgroundWorker(4);
      scene = new Scene();
      Manager project = new Manager(worker, engine.GraphicsManager, scene, form, dock, persistString => null);
      project.EndLoad += delegate { endLoads++; };
      return project;
    }

    void WaitEndLoad(int before)
    {
      Stopwatch watch = Stopwatch.StartNew();
      while (endLoads == before && watch.Elapsed.TotalSeconds < 30)
      {
        worker.Poll();
        Thread.Sleep(5);
      }
      Assert.Equal(before + 1, endLoads);
    }

    [Fact]
    public void TemplateIsSavedAndLoadedBack()
    {
      Template saved = SavedTemplate();
      Template loaded = new Template();
      loaded.FilePath = saved.FilePath;
      loaded.Load();
      Assert.Equal("標準", loaded.Desc);
      Assert.Equal(saved.ShaderModels, loaded.ShaderModels);
      Assert.Equal(saved.ShaderProcFlags, loaded.ShaderProcFlags);
      Assert.Equal("pkg", loaded.EffectPackageName);
      Assert.Equal(dir, loaded.EffectPackageDirectoryPath);
      Assert.Equal(new[] { "fx1", "fx2" }, loaded.EffectSearchDirCollection);
      Assert.True(loaded.Available);
    }

    [Fact]
    public void TemplateLoadRejectsOtherFilesAndKeepsItsValues()
    {
      string path = SavedTemplate().FilePath;
      string text = File.ReadAllText(path);
      XmlDocument doc = new XmlDocument();
      doc.Load(path);
      string root = doc.DocumentElement.Name;
      XmlAttribute version = doc.DocumentElement.Attributes[0];
      string[] others =
      {
        text.Replace("<" + root, "<Other").Replace("</" + root, "</Other"),
        text.Replace(version.Name + "=\"" + version.Value + "\"", version.Name + "=\"0.0.1\""),
        "<?xml version=\"1.0\"?>" + text,
        text.Replace("\"True\"", "\"yes\""),
      };
      foreach (string other in others)
      {
        File.WriteAllText(path, other);
        Template t = new Template();
        t.FilePath = path;
        t.Desc = "前";
        Assert.ThrowsAny<Exception>(() => t.Load());
        Assert.Equal("前", t.Desc);
        Assert.Equal(ShaderModels.Init, t.ShaderModels);
        Assert.False(t.Available);
      }
    }

    [Fact]
    public void PhysicsDataIsSavedAndLoadedBack()
    {
      Dynamics saved = new Dynamics();
      saved.FilePath = FilePath("d.pdd");
      saved.Identities.Add(new BindingItem<int>("Ground", 1));
      saved.Identities.Add(new BindingItem<int>("Water", 2));
      saved.Attributes.Add(new BindingItem<int>("Slip", 3));
      PhysicsMaterial ice = saved.PhysicsMaterials.Add();
      ice.Name = "Ice";
      ice.Identifier.Name = "Water";
      ice.Attributes.Add("Slip");
      ice.Friction = 0.125f;
      ice.Restitution = 0.75f;
      saved.Save();

      Dynamics loaded = new Dynamics();
      loaded.FilePath = saved.FilePath;
      loaded.Load();
      Assert.Equal(new[] { "Ground:1", "Water:2" }, loaded.Identities.Select(i => i.Name + ":" + i.Value));
      Assert.Equal("Slip:3", loaded.Attributes.Single().Name + ":" + loaded.Attributes.Single().Value);
      PhysicsMaterial read = loaded.PhysicsMaterials["Ice"];
      Assert.Equal(1, loaded.PhysicsMaterials.Count);
      Assert.Equal(2, read.Identifier.Value);
      Assert.Equal(1 << 2, read.Attributes.Value);
      Assert.Equal(0.125f, read.Friction);
      Assert.Equal(0.75f, read.Restitution);
    }

    [Fact]
    public void PhysicsDataLoadSkipsBadItemsAndRejectsAnotherRoot()
    {
      string path = FilePath("d.pdd");
      Dynamics saved = new Dynamics();
      saved.FilePath = path;
      saved.Identities.Add(new BindingItem<int>("Ground", 1));
      saved.Identities.Add(new BindingItem<int>("", 2));
      saved.Identities.Add(new BindingItem<int>("Lava", 3));
      saved.Save();
      File.WriteAllText(path, File.ReadAllText(path).Replace("\"3\"", "\"three\""));
      Dynamics loaded = new Dynamics();
      loaded.FilePath = path;
      loaded.Load();
      Assert.Equal("Ground", loaded.Identities.Single().Name);

      XmlDocument doc = new XmlDocument();
      doc.Load(path);
      string root = doc.DocumentElement.Name;
      File.WriteAllText(path, File.ReadAllText(path).Replace("<" + root, "<Other").Replace("</" + root, "</Other"));
      Assert.ThrowsAny<Exception>(() => loaded.Load());
      Assert.Empty(loaded.Identities);
    }

    // A new project over the small FBX of the wrapper tests, imported.
    Manager StartedProject(ModelFormats format = ModelFormats.Actor)
    {
      Manager project = NewProject();
      File.WriteAllText(FilePath("tiny.fbx"), WrapperTests.ModelFile);
      project.RootDirectoryPath = dir;
      project.Template.FilePath = SavedTemplate().FilePath;
      project.Config.InputFilePath = FilePath("tiny.fbx");
      project.Config.OutputFilePath = FilePath("tiny.mam");
      project.Config.Format = format;
      project.Config.Transform.Scaling = 2f;
      project.Config.Smooting.Angle = 30f;
      project.Name = "p";
      project.DirectoryPath = dir;
      project.Load();
      WaitEndLoad(0);
      return project;
    }

    [Fact]
    public void ProjectIsSavedAndOpenedAgain()
    {
      Manager project = StartedProject();
      ObjectModel model = Assert.IsType<ObjectModel>(project.DrawObject);
      MeshNode body = (MeshNode)model.RootNode.Childs[0];
      body.Visible = false;
      BasicChild collider = body.DynamicsDesigner.Childs.Add(BasicChildType.Collider);
      collider.Shapes.Add(new BoxShape(body.BoundingBoxes[0]));
      project.Dynamics.FilePath = FilePath("d.pdd");
      PhysicsMaterial rock = project.Dynamics.PhysicsMaterials.Add();
      rock.Name = "Rock";
      collider.Status = BasicChildStatus.Static;
      collider.PhysicsMaterial = rock;
      model.MotionControllers.Add().Name = "Walk";
      scene.Grid.Pitch = 25f;
      model.DynamicsDesigner.Childs.Add(BasicChildType.Sensor);
      MaterialSlot slot = model.MaterialSlots[0];
      slot.Name = "Coat";
      Material wet = slot.Materials.Add();
      wet.Name = "Wet";
      wet.BlendMode = BlendModes.Add;
      wet.Diffuse.Color = new Vector(0.25f, 0.5f, 0.75f, 1f);
      wet.Bump.WaveDir = WaveDirs.PositiveU;
      slot.Materials.ActiveMaterial = wet;
      project.Preview.FillMode = Camera.FillModes.Wireframe;
      project.Preview.Display = Camera.DrawTypes.Grid | Camera.DrawTypes.Bone;
      project.Save();
      string path = project.FilePath;
      project.Dispose();
      Assert.Null(project.DrawObject);

      project.Config.Transform.Scaling = 1f;
      project.Preview.FillMode = Camera.FillModes.Solid;
      scene.Grid.Pitch = 10f;
      project.Load(path);
      WaitEndLoad(1);
      Assert.Equal(2f, project.Config.Transform.Scaling);
      Assert.Equal(30f, project.Config.Smooting.Angle);
      Assert.Equal(Camera.FillModes.Wireframe, project.Preview.FillMode);
      Assert.Equal(Camera.DrawTypes.Grid | Camera.DrawTypes.Bone, project.Preview.Display);

      model = Assert.IsType<ObjectModel>(project.DrawObject);
      body = (MeshNode)model.RootNode.Childs[0];
      Assert.False(body.Visible);
      Assert.Equal(1, body.DynamicsDesigner.Childs[0].Shapes.Count);
      Assert.Equal(BasicChildStatus.Static, body.DynamicsDesigner.Childs[0].Status);
      Assert.Equal("Rock", body.DynamicsDesigner.Childs[0].PhysicsMaterial.Name);
      Assert.Equal("Walk", model.MotionControllers[0].Name);
      Assert.Equal(25f, scene.Grid.Pitch);
      Assert.Equal(BasicChildType.Sensor, model.DynamicsDesigner.Childs[0].Type);
      slot = model.MaterialSlots[0];
      Assert.Equal("Coat", slot.Name);
      Assert.Equal(2, slot.Materials.Count);
      wet = slot.Materials.ActiveMaterial;
      Assert.Equal("Wet", wet.Name);
      Assert.Equal(BlendModes.Add, wet.BlendMode);
      Assert.Equal(WaveDirs.PositiveU, wet.Bump.WaveDir);
      Assert.Equal(new Vector(0.25f, 0.5f, 0.75f, 1f).ToString(), wet.Diffuse.Color.ToString());
    }

    [Fact]
    public void TerrainCollisionIsSavedAndOpenedAgain()
    {
      Manager project = StartedProject(ModelFormats.Terrain);
      Terrain terrain = Assert.IsType<MapModel>(project.DrawObject).DynamicsDesigner;
      int finished = 0;
      worker.AddTask(new Manager.ImportMapCollisionTask(terrain, FilePath("tiny.fbx"), 5), delegate { finished++; });
      Stopwatch watch = Stopwatch.StartNew();
      while (finished == 0 && watch.Elapsed.TotalSeconds < 30)
      {
        worker.Poll();
        Thread.Sleep(5);
      }
      Assert.Equal(TerrainStatus.Available, terrain.Status);
      PhysicsMaterial rock = project.Dynamics.PhysicsMaterials.Add();
      rock.Name = "Rock";
      terrain.Parts[0].PhysicsMaterial = rock;
      project.Save();
      string path = project.FilePath;
      project.Dispose();

      project.Load(path);
      WaitEndLoad(1);
      terrain = Assert.IsType<MapModel>(project.DrawObject).DynamicsDesigner;
      Assert.Equal(TerrainStatus.Available, terrain.Status);
      Assert.Equal("Skin", terrain.Parts[0].Name);
      Assert.Same(rock, terrain.Parts[0].PhysicsMaterial);
    }

    [Fact]
    public void OpeningAnUnreadableOrOtherFileOrVersionOrWithoutItsTemplateFailsAndEndsTheLoad()
    {
      Manager project = StartedProject();
      string path = project.FilePath;
      string text = File.ReadAllText(path);
      project.Dispose();
      XmlDocument doc = new XmlDocument();
      doc.Load(path);
      string root = doc.DocumentElement.Name;
      XmlAttribute version = doc.DocumentElement.Attributes[0];
      string[] others =
      {
        text.Replace("<" + root, "<Other").Replace("</" + root, "</Other"),
        text.Replace(version.Name + "=\"" + version.Value + "\"", version.Name + "=\"0.0.1\""),
        "not a project",
        null,
      };
      foreach (string other in others)
      {
        // null: the project as saved, but its template file is gone.
        File.WriteAllText(path, other ?? text);
        if (other == null) File.Delete(project.Template.FilePath);
        int before = endLoads;
        Assert.ThrowsAny<Exception>(() => project.Load(path));
        Assert.True(endLoads > before);
        Assert.Null(project.DrawObject);
      }
    }
  }
}
