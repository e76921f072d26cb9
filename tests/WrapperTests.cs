/*
 * Drives the engine wrappers directly, with each test creating its objects in using blocks so they
 * are disposed before the base class disposes the engine and deletes the temporary folder. The
 * tests cover frame pacing and the rate figures derived from it, a camera placed and orbited
 * around a target, the node tree and bounding boxes an import builds, material and
 * motion-controller collections with their name suffixes, design-time dynamics saved as XML, and
 * physics materials that resolve names through binding item lists. Five of the tests import
 * tiny.fbx through the shared Import helper, so their numbers come from that file's box of
 * vertices and its Skin material.
 */
using System;
using System.Diagnostics;
using System.Drawing;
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

  // The engine wrappers as the Model Editor uses them, over the engine code and its stand-ins.
  public class WrapperTests : WithEngine
  {
    [Fact]
    public void EngineRunsFramesPacedToItsBaseRate()
    {
      // The rate is measured over each second of frames; the second measurement covers only
      // frames paced to 1/60 s.
      Stopwatch watch = Stopwatch.StartNew();
      // The loop waits for the first measurement and gives up after five seconds, so a rate that
      // never arrives fails the assert below instead of hanging the run.
      while (engine.Fps == 0f && watch.ElapsedMilliseconds < 5000)
      {
        engine.Update();
      }
      Assert.NotEqual(0f, engine.Fps);
      // At 60 frames a second, 1.2 seconds holds about 72 frames. The lower bound of 50 allows a
      // slow machine, and the upper bound of 75 only holds if Update paces frames rather than
      // running unthrottled.
      int frames = 0;
      watch.Restart();
      while (watch.ElapsedMilliseconds < 1200)
      {
        engine.Update();
        frames++;
      }
      Assert.InRange(frames, 50, 75);
      Assert.InRange(engine.Fps, 40f, 61f);
      // Dt and Mag follow from the measured rate. At 60 fps Dt is 1/60 and Mag is 1; at 40 fps Dt
      // is 0.025 and Mag is about 0.667.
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
        // The first vector is the eye's offset from the target (1,2,3), so the position is (1+0,
        // 2+0, 3-10) = (1,2,-7), looking along +z toward the target.
        camera.Initialize(new Vector(0, 0, -10), new Vector(1, 2, 3), new Vector(0, 0, 0, 1));
        engine.Update();
        Near(1, 2, -7, camera.Position);
        Near(0, 0, 1, camera.Direction);
        // The middle pixel at depth 0 is on the near plane (1) straight ahead.
        Near(1, 2, -6, camera.Unproject(new Vector(100, 50, 0)));

        // Rotation orbits the eye about the target, so the eye stays 10 units from (1,2,3) at any
        // angle, and the next check measures exactly that distance.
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
        // Only Body and Hips hang from the root, because the connections place Spine under Hips.
        Assert.Equal(new[] { "Body", "Hips" }, Enumerable.Range(0, root.Childs.Count).Select(i => root.Childs[i].Name));
        MeshNode body = Assert.IsType<MeshNode>(root.Childs[0]);
        Node hips = Assert.IsType<BoneNode>(root.Childs[1]);
        Assert.Equal("Spine", Assert.IsType<BoneNode>(hips.Childs[0]).Name);
        Assert.Equal("Skin", body.MaterialSlots[0].Name);
        // Looking the slot up by name returns the very object the mesh holds, so the mesh and the
        // model share one slot.
        Assert.Same(model.MaterialSlots["Skin"], body.MaterialSlots[0]);
        // The body's box of its vertices; the model's box of all of them.
        Assert.Equal("Body", body.BoundingBoxes[0].Name);
        // The vertices span x from -1 to 1, y from -2 to 2 and z from -3 to 3, so the half extents
        // are (1,2,3) around the origin.
        Near(1, 2, 3, body.BoundingBoxes[0].HalfExtents);
        Near(1, 2, 3, model.BoundingBoxes[0].HalfExtents);
        Near(0, 0, 0, model.BoundingBoxes[0].Position);
        // A bone with no geometry gets no bounding box.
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
        // Skin comes from the file, so it is the default material and starts active, with the
        // file's DiffuseColor.
        Assert.True(skin.IsDefault);
        Assert.True(skin.IsActive);
        Near(0.8f, 0.5f, 0.25f, skin.Diffuse.Color);

        Material wet = slot.Materials.Add();
        // An added material takes the slot's name plus a numeric suffix.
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
        // A texture file that does not exist makes LoadTexture return false.
        Assert.False(wet.Diffuse.LoadTexture(FilePath("missing.dds")));

        wet.Activate();
        Assert.Same(wet, slot.Materials.ActiveMaterial);
        Assert.False(skin.IsActive);

        wet.SaveFilePath = FilePath("wet.mtl");
        // SaveMaterials writes each material to its own SaveFilePath. defaultName keeps the slot's
        // name even after the material was renamed.
        Assert.True(model.SaveMaterials());
        XElement saved = XDocument.Load(FilePath("wet.mtl")).Root;
        Assert.Equal("Wet", saved.Element("name").Value);
        Assert.Equal("Skin", saved.Element("defaultName").Value);
        Assert.Equal("1", saved.Element("shaderType").Value);
        Assert.Equal("2", saved.Element("blendMode").Value);
        Assert.Equal("true", saved.Element("rimLighting").Value);
        Assert.Equal("0.1, 0.2, 0.3, 1", saved.Element("diffuseColor").Value);
        Assert.Equal("false", saved.Element("shadowCast").Value);
        Assert.Equal("3", saved.Element("specularType").Value);
        Assert.Equal("3", saved.Element("waveDir").Value);
        Assert.Equal("3", saved.Element("textureFilter").Value);

        // The test expects the default Skin to stay in the slot despite its removal, and to become
        // active again once Wet is gone.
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
        // The first controller takes the bare base name and later ones take a _001 suffix.
        // Renaming a controller to a name already in use also adds a suffix.
        Assert.Equal("MotionController", walk.Name);
        Assert.Equal("MotionController_001", run.Name);
        walk.Name = "Walk";
        run.Name = "Walk";
        Assert.Equal("Walk_001", run.Name);
        Assert.True(walk.Assigned);
        Assert.False(model.UnassignedMotionController.Assigned);

        walk.Priority = 1;
        run.Priority = 5;
        // Sort puts the higher priority first, so run (5) comes before walk (1). The unassigned
        // controller refuses any priority.
        model.MotionControllers.Sort();
        Assert.Same(run, model.MotionControllers[0]);
        Assert.Throws<Exception>(() => model.UnassignedMotionController.Priority = 3);

        model.MotionControllers.Remove(walk);
        walk.Dispose();
        Assert.Equal(1, model.MotionControllers.Count);
        // Once walk is removed, the bare base name is free again and the new controller takes it.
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
        // An actor takes a single collider but still accepts a sensor.
        Assert.False(actor.Childs.Addable(BasicChildType.Collider));
        Assert.True(actor.Childs.Addable(BasicChildType.Sensor));
        collider.Name = "Body";
        collider.Mass = 0f;
        collider.Status = BasicChildStatus.Kinematic;

        // The box starts from the model's bounding box and is then resized and moved.
        // ResetCenterPosition then puts the collider's center at the box's position (0,4,0).
        BoxShape box = new BoxShape(model.BoundingBoxes[0]);
        Assert.True(collider.Shapes.Add(box));
        Assert.Same(box, collider.Shapes.Selected);
        box.HalfExtents = new Vector(1, 1, 1);
        box.Position = new Vector(0, 4, 0);
        collider.ResetCenterPosition();
        Near(0, 4, 0, collider.CenterPosition);

        Part hips = (Part)model.RootNode.Childs[1].DynamicsDesigner;
        HingeJoint hinge = new HingeJoint(new Vector(0, 1, 0), -45f, 45f, true, 1f, 2f);
        hips.Joint = hinge;
        hips.JointPivot = new Vector(0, 0.5f, 0);

        model.ModelFilePath = FilePath("tiny.mam");
        Assert.True(model.SaveModel());
        XElement saved = XDocument.Load(FilePath("tiny.mam")).Root;
        XElement savedCollider = saved.Element("actor").Element("collider");
        Assert.Equal("2", savedCollider.Attribute("status").Value);
        // The file is expected to hold 0.01 even though Mass was set to 0.
        Assert.Equal("0.01", savedCollider.Attribute("mass").Value);
        Assert.Equal("1, 1, 1", savedCollider.Element("box").Attribute("halfExtents").Value);
        XElement savedHips = saved.Element("node").Elements("node").Single(n => n.Attribute("name").Value == "Hips");
        Assert.Equal("-45, 45, 0", savedHips.Element("part").Element("joint").Attribute("limits").Value);

        // The part owns its joint: a new one disposes the old.
        hips.Joint = new PointJoint(false, 3f, 4f);
        // The replaced hinge is disposed, so reading its limit throws.
        Assert.Throws<InvalidOperationException>(() => hinge.LowerLimit);
        actor.Childs.Remove(collider);
        Assert.True(actor.Childs.Addable(BasicChildType.Collider));
      }
    }

    [Fact]
    public void PhysicsMaterialsResolveTheirIdentifierAndAttributes()
    {
      // These lists map names to numbers. A physics material holds names and resolves them through
      // the lists.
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
        // Changing the item's value string carries through to the resolved value. An unknown name
        // sets Error and keeps the last value, 9.
        identifiers[1].Value = "9";
        Assert.Equal(9, ground.Identifier.Value);
        ground.Identifier.Name = "Sand";
        Assert.True(ground.Identifier.Error);
        Assert.Equal(9, ground.Identifier.Value);

        ground.Attributes.Add("Slippery");
        ground.Attributes.Add("Loud");
        Assert.Equal(5, ground.Attributes.Value);
        ground.Friction = 1.5f;
        // The test expects friction to read back capped at 1.
        Assert.Equal(1f, ground.Friction);
        Assert.True(changes >= 4);

        Assert.True(materials.Remove(other));
        // After removal the name is gone, and IndexOf returns -1.
        Assert.Equal(-1, materials.IndexOf("Ground_001"));
        Assert.Same(ground, materials["Ground"]);
      }
    }
  }
}
