using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Mix.Tool.Dynamics;
using Mix.Tool.Dynamics.Design;
using Mix.Tool.Graphics;
using Mix.Tool.Math;
using Xunit;

namespace Mix.Tool.Tests
{
  using BoxShape = Mix.Tool.Dynamics.Design.BoxShape;
  using Utility = Mix.Tool.Utility;

  // The engine wrappers (004) as the Model Editor uses them, over the engine code and its stand-ins.
  public class WrapperTests : IDisposable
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

    readonly string dir = Path.Combine(Path.GetTempPath(), "wrap" + Guid.NewGuid().ToString("N"));
    readonly Engine engine = new Engine(60);

    public WrapperTests()
    {
      Directory.CreateDirectory(dir);
      File.WriteAllText(Path.Combine(dir, "tiny.fbx"), ModelFile);
    }

    public void Dispose()
    {
      engine.Dispose();
      Directory.Delete(dir, true);
    }

    // As the Model Editor's import task does: Import on its thread, ImportFinalize after.
    ObjectModel Import()
    {
      ObjectModel model = new ObjectModel();
      ObjectModel.ImportConfig config = new ObjectModel.ImportConfig();
      config.FilePath = Path.Combine(dir, "tiny.fbx");
      model.Import(config);
      Assert.True(model.ImportFinalize());
      return model;
    }

    static void Near(float x, float y, float z, Vector v)
    {
      Assert.Equal(x, v.X, 3);
      Assert.Equal(y, v.Y, 3);
      Assert.Equal(z, v.Z, 3);
    }

    [Fact]
    public void EngineRunsFramesPacedToItsBaseRate()
    {
      // The rate is measured over each second of frames; the second measurement covers only
      // frames paced to 1/60 s.
      Stopwatch watch = Stopwatch.StartNew();
      while (engine.Fps == 0f && watch.ElapsedMilliseconds < 5000)
      {
        engine.Update();
      }
      Assert.NotEqual(0f, engine.Fps);
      int frames = 0;
      watch.Restart();
      while (watch.ElapsedMilliseconds < 1200)
      {
        engine.Update();
        frames++;
      }
      Assert.InRange(frames, 50, 75);
      Assert.InRange(engine.Fps, 40f, 61f);
      Assert.Equal(1.0 / engine.Fps, engine.Dt, 4);
      Assert.Equal(engine.Fps / 60.0, engine.Mag, 4);
    }

    [Fact]
    public void SceneShowsTheModelThroughItsCamera()
    {
      using (Panel panel = new Panel { Size = new Size(200, 100) })
      using (Scene scene = new Scene())
      using (Camera camera = new Camera(panel))
      using (ObjectModel model = Import())
      {
        scene.DrawObject = model;
        scene.Cameras.Add(camera);
        camera.Initialize(new Vector(0, 0, -10), new Vector(1, 2, 3), new Vector(0, 0, 0, 1));
        engine.Update();
        Near(1, 2, -7, camera.Position);
        Near(0, 0, 1, camera.Direction);
        // The middle pixel at depth 0 is on the near plane (1) straight ahead.
        Near(1, 2, -6, camera.Unproject(new Vector(100, 50, 0)));

        camera.Rotation(180, 0);
        engine.Update();
        Assert.Equal(10.0, System.Math.Sqrt(System.Math.Pow(camera.Position.X - 1, 2) + System.Math.Pow(camera.Position.Y - 2, 2) + System.Math.Pow(camera.Position.Z - 3, 2)), 3);
        scene.Cameras.Remove(camera);
        scene.DrawObject = null;
      }
    }

    [Fact]
    public void ImportGivesTheFilesNodeTree()
    {
      using (ObjectModel model = Import())
      {
        Assert.Equal("tiny", model.Name);
        Node root = model.RootNode;
        Assert.Equal("RootNode", root.Name);
        Assert.Equal(new[] { "Body", "Hips" }, Enumerable.Range(0, root.Childs.Count).Select(i => root.Childs[i].Name));
        MeshNode body = Assert.IsType<MeshNode>(root.Childs[0]);
        Node hips = Assert.IsType<BoneNode>(root.Childs[1]);
        Assert.Equal("Spine", Assert.IsType<BoneNode>(hips.Childs[0]).Name);
        Assert.Equal(0, hips.Childs.IndexOfName("Spine"));

        Assert.True(body.Visible);
        model.SelectedMeshKey = body.Key;
        Assert.Same(body, model.SelectedNode);
        Assert.Equal("Skin", body.MaterialSlots[0].Name);
        Assert.Same(model.MaterialSlots["Skin"], body.MaterialSlots[0]);
        // The body's box of its vertices; the model's box of all of them.
        Assert.Equal("Body", body.BoundingBoxes[0].Name);
        Near(1, 2, 3, body.BoundingBoxes[0].HalfExtents);
        Near(1, 2, 3, model.BoundingBoxes[0].HalfExtents);
        Near(0, 0, 0, model.BoundingBoxes[0].Position);
        Assert.Equal(0, hips.Childs[0].BoundingBoxes.Count);
      }
    }

    [Fact]
    public void MaterialsOfTheModelAreSetReadBackAndSaved()
    {
      using (ObjectModel model = Import())
      {
        MaterialSlot slot = model.MaterialSlots["Skin"];
        Material skin = slot.Materials[0];
        Assert.True(skin.IsDefault);
        Assert.True(skin.IsActive);
        Near(0.8f, 0.5f, 0.25f, skin.Diffuse.Color);

        Material wet = slot.Materials.Add();
        Assert.Equal("Skin_001", wet.Name);
        wet.Name = "Wet";
        wet.ShaderType = ShaderTypes.Water;
        wet.BlendMode = BlendModes.Add;
        wet.Diffuse.RimLighting = true;
        wet.Diffuse.Color = new Vector(0.1f, 0.2f, 0.3f, 1f);
        wet.Specular.Type = SpecularTypes.CookTorrance;
        wet.Bump.WaveDir = WaveDirs.NegativeV;
        wet.TextureMapping.FilterType = TextureFilterTypes.Anisotropic;
        wet.ShadowMapping.Cast = false;
        Assert.Equal("Wet", wet.Name);
        Assert.Equal(ShaderTypes.Water, wet.ShaderType);
        Assert.Equal(BlendModes.Add, wet.BlendMode);
        Assert.True(wet.Diffuse.RimLighting);
        Assert.Equal(SpecularTypes.CookTorrance, wet.Specular.Type);
        Assert.Equal(WaveDirs.NegativeV, wet.Bump.WaveDir);
        Assert.Equal(TextureFilterTypes.Anisotropic, wet.TextureMapping.FilterType);
        Assert.False(wet.ShadowMapping.Cast);
        Assert.False(wet.Diffuse.LoadTexture(Path.Combine(dir, "missing.dds")));

        wet.Activate();
        Assert.Same(wet, slot.Materials.ActiveMaterial);
        Assert.False(skin.IsActive);

        wet.SaveFilePath = Path.Combine(dir, "wet.mtl");
        Assert.True(model.SaveMaterials());
        XElement saved = XDocument.Load(Path.Combine(dir, "wet.mtl")).Root;
        Assert.Equal("Wet", saved.Element("name").Value);
        Assert.Equal("Skin", saved.Element("defaultName").Value);
        Assert.Equal("1", saved.Element("shaderType").Value);
        Assert.Equal("2", saved.Element("blendMode").Value);
        Assert.Equal("true", saved.Element("rimLighting").Value);
        Assert.Equal("0.1, 0.2, 0.3, 1", saved.Element("diffuseColor").Value);
        Assert.Equal("false", saved.Element("shadowCast").Value);

        slot.Materials.Remove(skin);
        slot.Materials.Remove(wet);
        Assert.Equal(1, slot.Materials.Count);
        Assert.True(skin.IsActive);
      }
    }

    [Fact]
    public void MotionControllersAreAddedRenamedAndSortedByPriority()
    {
      using (ObjectModel model = Import())
      {
        MotionController walk = model.MotionControllers.Add();
        MotionController run = model.MotionControllers.Add();
        Assert.Equal("MotionController", walk.Name);
        Assert.Equal("MotionController_001", run.Name);
        walk.Name = "Walk";
        run.Name = "Walk";
        Assert.Equal("Walk_001", run.Name);
        Assert.True(walk.Assigned);
        Assert.False(model.UnassignedMotionController.Assigned);

        walk.Priority = 1;
        run.Priority = 5;
        model.MotionControllers.Sort();
        Assert.Same(run, model.MotionControllers[0]);
        Assert.Throws<Exception>(() => model.UnassignedMotionController.Priority = 3);

        model.MotionControllers.Remove(walk);
        walk.Dispose();
        Assert.Equal(1, model.MotionControllers.Count);
        walk = model.MotionControllers.Add();
        Assert.Equal("MotionController", walk.Name);
      }
    }

    [Fact]
    public void DesignTimeDynamicsOfTheModelAreBuiltAndSaved()
    {
      using (ObjectModel model = Import())
      {
        Actor actor = (Actor)model.DynamicsDesigner;
        BasicChild collider = actor.Childs.Add(BasicChildType.Collider);
        Assert.Equal(BasicChildType.Collider, collider.Type);
        Assert.False(actor.Childs.Addable(BasicChildType.Collider));
        Assert.True(actor.Childs.Addable(BasicChildType.Sensor));
        collider.Name = "Body";
        collider.Mass = 0f;
        collider.Status = BasicChildStatus.Kinematic;
        Assert.Equal(0.01f, collider.Mass);
        Assert.Equal(BasicChildStatus.Kinematic, collider.Status);

        BoxShape box = new BoxShape(model.BoundingBoxes[0]);
        Assert.True(collider.Shapes.Add(box));
        Assert.Same(box, collider.Shapes.Selected);
        Near(1, 2, 3, box.HalfExtents);
        box.HalfExtents = new Vector(1, 1, 1);
        box.Position = new Vector(0, 4, 0);
        collider.ResetCenterPosition();
        Near(0, 4, 0, collider.CenterPosition);

        Part hips = (Part)model.RootNode.Childs[1].DynamicsDesigner;
        HingeJoint hinge = new HingeJoint(new Vector(0, 1, 0), -45f, 45f, true, 1f, 2f);
        hips.Joint = hinge;
        hips.JointPivot = new Vector(0, 0.5f, 0);
        Assert.True(hinge.CollisionDisabled);
        Near(0, 1, 0, hinge.Axis);
        Assert.Equal(45f, hinge.UpperLimit);
        Near(0, 0.5f, 0, hips.JointPivot);

        model.ModelFilePath = Path.Combine(dir, "tiny.mam");
        Assert.True(model.SaveModel());
        XElement saved = XDocument.Load(Path.Combine(dir, "tiny.mam")).Root;
        XElement savedCollider = saved.Element("actor").Element("collider");
        Assert.Equal("2", savedCollider.Attribute("status").Value);
        Assert.Equal("0.01", savedCollider.Attribute("mass").Value);
        Assert.Equal("1, 1, 1", savedCollider.Element("box").Attribute("halfExtents").Value);
        XElement savedHips = saved.Element("node").Elements("node").Single(n => n.Attribute("name").Value == "Hips");
        Assert.Equal("-45, 45, 0", savedHips.Element("part").Element("joint").Attribute("limits").Value);

        // The part owns its joint: a new one disposes the old.
        hips.Joint = new PointJoint(false, 3f, 4f);
        Assert.Throws<InvalidOperationException>(() => hinge.LowerLimit);
        Assert.Equal(3f, ((PointJoint)hips.Joint).Spring);
        actor.Childs.Remove(collider);
        Assert.True(actor.Childs.Addable(BasicChildType.Collider));
      }
    }

    [Fact]
    public void PhysicsMaterialsResolveTheirIdentifierAndAttributes()
    {
      var identifiers = new Utility.BindingItemCollection<int>();
      identifiers.Add(new Utility.BindingItem<int>("Rock", 3));
      identifiers.Add(new Utility.BindingItem<int>("Ice", 7));
      var attributes = new Utility.BindingItemCollection<int>();
      attributes.Add(new Utility.BindingItem<int>("Slippery", 1));
      attributes.Add(new Utility.BindingItem<int>("Loud", 3));
      using (PhysicsMaterialCollection materials = new PhysicsMaterialCollection(identifiers, attributes))
      {
        PhysicsMaterial ground = materials.Add("Ground");
        PhysicsMaterial other = materials.Add("Ground");
        Assert.Equal("Ground_001", other.Name);
        int changes = 0;
        ground.ValueChanged += (s, e) => changes++;

        ground.Identifier.Name = "Ice";
        Assert.Equal(7, ground.Identifier.Value);
        identifiers[1].Value = "9";
        Assert.Equal(9, ground.Identifier.Value);
        ground.Identifier.Name = "Sand";
        Assert.True(ground.Identifier.Error);
        Assert.Equal(9, ground.Identifier.Value);

        ground.Attributes.Add("Slippery");
        ground.Attributes.Add("Loud");
        Assert.Equal(5, ground.Attributes.Value);
        ground.Friction = 1.5f;
        Assert.Equal(1f, ground.Friction);
        Assert.True(changes >= 4);

        Assert.True(materials.Remove(other));
        Assert.Equal(-1, materials.IndexOf("Ground_001"));
        Assert.Same(ground, materials["Ground"]);
      }
    }
  }
}
