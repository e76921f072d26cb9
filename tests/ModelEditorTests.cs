/*
 * A failed load ends differently in each format. A Template keeps the values it had, Dynamics is
 * left with empty lists, and a project still ends its load and drops its model. Template and
 * Dynamics are each saved, loaded back and then given altered copies of their own files. A project
 * is started, saved and opened again inside ProjectOverDockPanel. OtherRootAndVersion makes the
 * renamed-root and other-version copies that the failure tests of all three share.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Mix.Tool.Dynamics;
using Mix.Tool.Graphics;
using Mix.Tool.Math;
using Mix.Tool.ModelEditor.Project;
using Mix.Tool.Utility;
using Xunit;

namespace Mix.Tool.Tests
{
  using Dynamics = Mix.Tool.ModelEditor.Project.Dynamics;
  using Manager = Mix.Tool.ModelEditor.Project.Manager;

  // The Model Editor's files that need no main window: template (.ptm), physics data (.pdd), and a
  // project saved and opened again through Project.Manager over a plain form and docking panel.
  public class ModelEditorTests : WithEngine
  {
    /// <summary>
    /// Set by StartedProject and disposed with the fixture; it stays null in tests that never start
    /// a project.
    /// </summary>
    ProjectOverDockPanel docked;

    public override void Dispose()
    {
      docked?.Dispose();
      base.Dispose();
    }

    Template SavedTemplate()
    {
      // Every field is filled in, including two search folders, before Save writes t.ptm.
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

    // The file's text with its root element renamed, and with its version (the root's first
    // attribute) set to another.
    static string[] OtherRootAndVersion(string path)
    {
      string text = File.ReadAllText(path);
      XmlDocument doc = new XmlDocument();
      doc.Load(path);
      string root = doc.DocumentElement.Name;
      XmlAttribute version = doc.DocumentElement.Attributes[0];
      // For a root written as <X ver="a">, the first copy starts <Other ver="a">, with its closing
      // tag renamed too, and the second starts <X ver="0.0.1">.
      return new[]
      {
        text.Replace("<" + root, "<Other").Replace("</" + root, "</Other"),
        text.Replace(version.Name + "=\"" + version.Value + "\"", version.Name + "=\"0.0.1\""),
      };
    }

    [Fact]
    public void TemplateIsSavedAndLoadedBack()
    {
      Template saved = SavedTemplate();
      Template loaded = new Template();
      loaded.FilePath = saved.FilePath;
      // Load reads the file named by FilePath into this object.
      loaded.Load();
      Assert.Equal("標準", loaded.Desc);
      Assert.Equal(saved.ShaderModels, loaded.ShaderModels);
      Assert.Equal(saved.ShaderProcFlags, loaded.ShaderProcFlags);
      Assert.Equal("pkg", loaded.EffectPackageName);
      Assert.Equal(dir, loaded.EffectPackageDirectoryPath);
      Assert.Equal(new[] { "fx1", "fx2" }, loaded.EffectSearchDirCollection);
      // Available is true after this successful load, and false after each failed load below.
      Assert.True(loaded.Available);
    }

    [Fact]
    public void TemplateLoadRejectsOtherFilesAndKeepsItsValues()
    {
      string path = SavedTemplate().FilePath;
      string text = File.ReadAllText(path);
      // Four bad files: the renamed root, the other version, the saved text with an XML
      // declaration put in front, and the text with its True values written as yes.
      string[] others = OtherRootAndVersion(path).Concat(new[] { "<?xml version=\"1.0\"?>" + text, text.Replace("\"True\"", "\"yes\"") }).ToArray();
      foreach (string other in others)
      {
        File.WriteAllText(path, other);
        Template t = new Template();
        t.FilePath = path;
        // Desc is set beforehand, so the test can see that a failed Load leaves it unchanged.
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
      // Ice refers to the Water identity and the Slip attribute by name.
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
      // Physics materials are looked up by name.
      PhysicsMaterial read = loaded.PhysicsMaterials["Ice"];
      Assert.Equal(1, loaded.PhysicsMaterials.Count);
      Assert.Equal(2, read.Identifier.Value);
      // Slip, the only attribute, has value 3 and is expected as the mask 1 << 2 = 4.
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
      // Of the three identities, one has an empty name, and Lava's value is turned into text in
      // the file below. The load keeps only Ground.
      saved.Identities.Add(new BindingItem<int>("", 2));
      saved.Identities.Add(new BindingItem<int>("Lava", 3));
      saved.Save();
      File.WriteAllText(path, File.ReadAllText(path).Replace("\"3\"", "\"three\""));
      Dynamics loaded = new Dynamics();
      loaded.FilePath = path;
      loaded.Load();
      Assert.Equal("Ground", loaded.Identities.Single().Name);

      File.WriteAllText(path, OtherRootAndVersion(path)[0]);
      // A renamed root fails the whole load, and the lists are left empty rather than as they
      // were.
      Assert.ThrowsAny<Exception>(() => loaded.Load());
      Assert.Empty(loaded.Identities);
    }

    // A new project over the small model file, imported with its own scaling and smoothing.
    Manager StartedProject()
    {
      docked = new ProjectOverDockPanel(engine);
      Manager project = docked.Project;
      FillNewProject(project);
      // Set after the new project is filled and before Load imports the model, so the import uses
      // them.
      project.Config.Transform.Scaling = 2f;
      project.Config.Smooting.Angle = 30f;
      docked.Load();
      return project;
    }

    [Fact]
    public void ProjectIsSavedAndOpenedAgain()
    {
      Manager project = StartedProject();
      ObjectModel model = Assert.IsType<ObjectModel>(project.DrawObject);
      ((MeshNode)model.RootNode.Childs[0]).Visible = false;
      // The grid pitch belongs to the scene, yet it is saved with the project.
      docked.Scene.Grid.Pitch = 25f;
      MaterialSlot slot = model.MaterialSlots[0];
      slot.Name = "Coat";
      Material wet = slot.Materials.Add();
      wet.Name = "Wet";
      wet.BlendMode = BlendModes.Add;
      wet.Diffuse.Color = new Vector(0.25f, 0.5f, 0.75f, 1f);
      wet.Bump.WaveDir = WaveDirs.PositiveU;
      slot.Materials.ActiveMaterial = wet;
      project.Save();
      string path = project.FilePath;
      // Dispose drops the model. The settings changed next must come back from the file.
      project.Dispose();
      Assert.Null(project.DrawObject);

      project.Config.Transform.Scaling = 1f;
      docked.Scene.Grid.Pitch = 10f;
      docked.Load(path);
      Assert.Equal(2f, project.Config.Transform.Scaling);
      Assert.Equal(30f, project.Config.Smooting.Angle);
      Assert.Equal(25f, docked.Scene.Grid.Pitch);
      model = Assert.IsType<ObjectModel>(project.DrawObject);
      Assert.False(((MeshNode)model.RootNode.Childs[0]).Visible);
      slot = model.MaterialSlots[0];
      Assert.Equal("Coat", slot.Name);
      Assert.Equal(2, slot.Materials.Count);
      wet = slot.Materials.ActiveMaterial;
      Assert.Equal("Wet", wet.Name);
      Assert.Equal(BlendModes.Add, wet.BlendMode);
      Assert.Equal(WaveDirs.PositiveU, wet.Bump.WaveDir);
      // The colour is compared as text.
      Assert.Equal(new Vector(0.25f, 0.5f, 0.75f, 1f).ToString(), wet.Diffuse.Color.ToString());
    }

    [Fact]
    public void OpeningAnUnreadableOrOtherFileOrVersionOrWithoutItsTemplateFailsAndEndsTheLoad()
    {
      Manager project = StartedProject();
      string path = project.FilePath;
      string text = File.ReadAllText(path);
      project.Dispose();
      // null: the project as saved, but its template file is gone.
      string[] others = OtherRootAndVersion(path).Concat(new[] { "not a project", null }).ToArray();
      foreach (string other in others)
      {
        File.WriteAllText(path, other ?? text);
        // Only the last case deletes the template; the project file is then the one as saved.
        if (other == null) File.Delete(project.Template.FilePath);
        // EndLoads counts finished loads, so a rise shows that each failed Load still ended the
        // load.
        int before = docked.EndLoads;
        Assert.ThrowsAny<Exception>(() => project.Load(path));
        Assert.True(docked.EndLoads > before);
        Assert.Null(project.DrawObject);
      }
    }
  }
}
