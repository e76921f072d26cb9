using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Mix.Tool.Graphics;
using Mix.Tool.ModelEditor;
using Mix.Tool.ModelEditor.Project;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Mix.Tool.Tests
{
  using Manager = Mix.Tool.ModelEditor.Project.Manager;

  // The Model Editor's motion job: the motions an imported file brings, the motion outliner's
  // controllers and drags, and the motions of a project saved and opened again.
  public class MotionTests : IDisposable
  {
    // A body and a two-bone skeleton with two animation stacks: "Walk" (one second, moving Hips
    // and Spine) and "Run" (half a second, moving Spine).
    const string AnimatedFile = @"; FBX 7.4.0 project file
Objects:  {
	Model: 2001, ""Model::Body"", ""Mesh"" {
	}
	Model: 2002, ""Model::Hips"", ""LimbNode"" {
	}
	Model: 2003, ""Model::Spine"", ""LimbNode"" {
	}
	AnimationStack: 4001, ""AnimStack::Walk"", """" {
		Properties70:  {
			P: ""LocalStop"", ""KTime"", ""Time"", """",46186158000
		}
	}
	AnimationLayer: 4101, ""AnimLayer::BaseLayer"", """" {
	}
	AnimationCurveNode: 4201, ""AnimCurveNode::T"", """" {
	}
	AnimationCurveNode: 4202, ""AnimCurveNode::R"", """" {
	}
	AnimationStack: 4002, ""AnimStack::Run"", """" {
		Properties70:  {
			P: ""LocalStart"", ""KTime"", ""Time"", """",0
			P: ""LocalStop"", ""KTime"", ""Time"", """",23093079000
		}
	}
	AnimationLayer: 4102, ""AnimLayer::BaseLayer"", """" {
	}
	AnimationCurveNode: 4203, ""AnimCurveNode::R"", """" {
	}
}
Connections:  {
	C: ""OO"",2001,0
	C: ""OO"",2002,0
	C: ""OO"",2003,2002
	C: ""OO"",4101,4001
	C: ""OO"",4201,4101
	C: ""OO"",4202,4101
	C: ""OP"",4201,2002, ""Lcl Translation""
	C: ""OP"",4202,2003, ""Lcl Rotation""
	C: ""OO"",4102,4002
	C: ""OO"",4203,4102
	C: ""OP"",4203,2003, ""Lcl Rotation""
}
";

    readonly string dir = Path.Combine(Path.GetTempPath(), "mot" + Guid.NewGuid().ToString("N"));
    readonly Engine engine = new Engine(60);

    public MotionTests()
    {
      Directory.CreateDirectory(dir);
      File.WriteAllText(Path.Combine(dir, "walker.fbx"), AnimatedFile);
    }

    public void Dispose()
    {
      engine.Dispose();
      Directory.Delete(dir, true);
    }

    ObjectModel Import()
    {
      ObjectModel model = new ObjectModel();
      ObjectModel.ImportConfig config = new ObjectModel.ImportConfig();
      config.FilePath = Path.Combine(dir, "walker.fbx");
      model.Import(config);
      Assert.True(model.ImportFinalize());
      return model;
    }

    [Fact]
    public void AnimationStacksOfTheFileBecomeMotionsSavedToTheirFiles()
    {
      using (ObjectModel model = Import())
      {
        MotionController.MotionCollection motions = model.UnassignedMotionController.Motions;
        Assert.Equal(2, motions.Count);
        Motion walk = motions["Walk"], run = motions["Run"];
        Assert.Equal(60, walk.LastTime);
        Assert.Equal(30, run.LastTime);
        Assert.Equal(30, run.LoopEndTime);
        Assert.Equal(new[] { "Hips", "Spine" }, walk.Curves.Cast<MotionCurve>().Select(c => c.LinkNodeName));
        Assert.Equal(new[] { "Spine" }, run.Curves.Cast<MotionCurve>().Select(c => c.LinkNodeName));

        walk.Curves["Spine"].Enabled = false;
        walk.LoopStartTime = 10;
        walk.SaveFilePath = Path.Combine(dir, "walk.mot");
        Assert.True(model.SaveMotions());
        XElement saved = XElement.Load(walk.SaveFilePath);
        Assert.Equal("Walk", (string)saved.Element("name"));
        Assert.Equal("10", (string)saved.Element("loopStartTime"));
        Assert.Equal("false", (string)saved.Elements("curve").Single(c => (string)c.Attribute("linkNodeName") == "Spine").Attribute("enabled"));
      }
    }

    static object Call(MotionOutlinerForm form, string name, params object[] args)
    {
      return typeof(MotionOutlinerForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    // A drop of the node on the target node, as the tree view hands it over.
    static void Drop(MotionOutlinerForm form, TreeView tree, TreeNode node, TreeNode target)
    {
      Point p = tree.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
      Call(form, "tvMot_DragDrop", tree, new DragEventArgs(new DataObject(node), 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.Move));
    }

    [Fact]
    public void OutlinerAddsAndOrdersControllersAndMovesMotions()
    {
      using (ObjectModel model = Import())
      using (MotionOutlinerForm form = new MotionOutlinerForm())
      {
        form.Model = model;
        form.Show();
        TreeView tree = (TreeView)typeof(MotionOutlinerForm).GetField("tvMot", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        TreeNode mixer = tree.Nodes[0], unassigned = tree.Nodes[1];
        Call(form, "cmAddCtrl_Click", null, EventArgs.Empty);
        Call(form, "cmAddCtrl_Click", null, EventArgs.Empty);
        MotionController upper = model.MotionControllers[0], lower = model.MotionControllers[1];
        Assert.Equal(new[] { "MotionController", "MotionController_001" }, mixer.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(1u, upper.Priority);

        Drop(form, tree, unassigned.Nodes[0], mixer.Nodes[0]);
        Assert.Equal("Walk", upper.Motions[0].Name);
        Assert.Equal(1, model.UnassignedMotionController.Motions.Count);

        // A controller dropped on another goes above it and takes the higher priority.
        Drop(form, tree, mixer.Nodes[1], mixer.Nodes[0]);
        Assert.Equal(new[] { "MotionController_001", "MotionController" }, mixer.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(1u, lower.Priority);
        Assert.Same(lower, model.MotionControllers[0]);

        upper.Motions[0].Play();
        Assert.Equal(MotionState.Play, upper.Motions[0].State);
      }
    }

    int endLoads;

    [Fact]
    public void MotionsOfAProjectAreSavedAndOpenedAgain()
    {
      using (Form form = new Form())
      using (BackgroundWorker worker = new BackgroundWorker(4))
      {
        DockPanel dock = new DockPanel();
        form.Controls.Add(dock);
        Manager project = new Manager(worker, engine.GraphicsManager, new Scene(), form, dock, persistString => null);
        project.EndLoad += delegate { endLoads++; };
        Template template = new Template();
        template.FilePath = Path.Combine(dir, "t.ptm");
        template.Desc = "標準";
        template.Save();
        project.RootDirectoryPath = dir;
        project.Template.FilePath = template.FilePath;
        project.Config.InputFilePath = Path.Combine(dir, "walker.fbx");
        project.Config.OutputFilePath = Path.Combine(dir, "walker.mam");
        project.Name = "p";
        project.DirectoryPath = dir;
        project.Load();
        WaitEndLoad(worker, 0);

        ObjectModel model = (ObjectModel)project.DrawObject;
        MotionController upper = model.MotionControllers.Add();
        upper.Name = "Upper";
        upper.Priority = 3;
        Motion walk = model.UnassignedMotionController.Motions["Walk"];
        model.UnassignedMotionController.Motions.Remove(walk);
        upper.Motions.Add(walk);
        walk.Name = "Stroll";
        walk.Loop = true;
        walk.LoopStartTime = 10;
        walk.LoopEndTime = 40;
        walk.RootTransform = RootTransformFlags.Rotation | RootTransformFlags.TranslationXZ;
        walk.Curves["Spine"].Enabled = false;
        model.UnassignedMotionController.Motions["Run"].Speed = 2f;
        model.RootTransform.NodeName = "Hips";
        model.RootTransform.TranslationHorizonal = RootTransformHorizonal.XY;
        project.Save();
        string path = project.FilePath;
        project.Dispose();

        project.Load(path);
        WaitEndLoad(worker, 1);
        model = (ObjectModel)project.DrawObject;
        upper = model.MotionControllers[0];
        Assert.Equal("Upper", upper.Name);
        Assert.Equal(3u, upper.Priority);
        walk = upper.Motions["Stroll"];
        Assert.True(walk.Loop);
        Assert.Equal(10, walk.LoopStartTime);
        Assert.Equal(40, walk.LoopEndTime);
        Assert.Equal(RootTransformFlags.Rotation | RootTransformFlags.TranslationXZ, walk.RootTransform);
        Assert.False(walk.Curves["Spine"].Enabled);
        Assert.Equal(2f, model.UnassignedMotionController.Motions["Run"].Speed);
        Assert.Equal("Hips", model.RootTransform.NodeName);
        Assert.Equal(RootTransformHorizonal.XY, model.RootTransform.TranslationHorizonal);
        project.Dispose();
      }
    }

    void WaitEndLoad(BackgroundWorker worker, int before)
    {
      Stopwatch watch = Stopwatch.StartNew();
      while (endLoads == before && watch.Elapsed.TotalSeconds < 30)
      {
        worker.Poll();
        Thread.Sleep(5);
      }
      Assert.Equal(before + 1, endLoads);
    }
  }
}
