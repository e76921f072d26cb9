/*
 * Imports a small FBX text with two animation stacks and checks three things through the Model
 * Editor: the motions the import produces, the motion outliner's add and drag-and-drop handlers,
 * and a project's motion settings across a save and a reopen. The constructor writes the FBX
 * before each test, because xUnit makes a new instance per test. Each test then imports or loads
 * the file anew and disposes what it opened. The outliner test reaches the form's private tree
 * field and handlers by reflection, so renaming them breaks the test at run time, not at compile
 * time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Mix.Tool.Graphics;
using Mix.Tool.ModelEditor;
using Xunit;

namespace Mix.Tool.Tests
{
  using Manager = Mix.Tool.ModelEditor.Project.Manager;

  // The Model Editor's motion job: the motions an imported file brings, the motion outliner's
  // controllers and drags, and the motions of a project saved and opened again.
  public class MotionTests : WithEngine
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

    /// <summary>
    /// Runs before every test, so each one reads a freshly written walker.fbx and not one changed
    /// by another test.
    /// </summary>
    public MotionTests()
    {
      WriteFile("walker.fbx", AnimatedFile);
    }

    [Fact]
    public void AnimationStacksOfTheFileBecomeMotionsSavedToTheirFiles()
    {
      using (ObjectModel model = Import("walker.fbx"))
      {
        // Imported stacks land on the unassigned controller, not in the model's MotionControllers
        // list.
        MotionController.MotionCollection motions = model.UnassignedMotionController.Motions;
        Assert.Equal(2, motions.Count);
        Motion walk = motions["Walk"], run = motions["Run"];
        // The one-second Walk ends at 60 and the half-second Run at 30, so these asserts count 60
        // per second. Run's loop end equals its last time because the file sets no loop range.
        Assert.Equal(60, walk.LastTime);
        Assert.Equal(30, run.LastTime);
        Assert.Equal(30, run.LoopEndTime);
        // Curves follow the OP connections from curve nodes to bones: 4201 to Hips and 4202 to
        // Spine for Walk, and only 4203 to Spine for Run. The body mesh gets no curve.
        Assert.Equal(new[] { "Hips", "Spine" }, walk.Curves.Cast<MotionCurve>().Select(c => c.LinkNodeName));
        Assert.Equal(new[] { "Spine" }, run.Curves.Cast<MotionCurve>().Select(c => c.LinkNodeName));

        walk.Curves["Spine"].Enabled = false;
        walk.LoopStartTime = 10;
        walk.SaveFilePath = FilePath("walk.mot");
        // The XML read back must hold the name, the changed loop start and the disabled Spine
        // curve, so all three edits have to reach the file.
        Assert.True(model.SaveMotions());
        XElement saved = XElement.Load(walk.SaveFilePath);
        Assert.Equal("Walk", (string)saved.Element("name"));
        Assert.Equal("10", (string)saved.Element("loopStartTime"));
        Assert.Equal("false", (string)saved.Elements("curve").Single(c => (string)c.Attribute("linkNodeName") == "Spine").Attribute("enabled"));
      }
    }

    /// <summary>
    /// A wrong name makes GetMethod return null, and Invoke then throws a NullReferenceException.
    /// An exception thrown inside the handler arrives wrapped in a TargetInvocationException.
    /// </summary>
    static object Call(MotionOutlinerForm form, string name, params object[] args)
    {
      return typeof(MotionOutlinerForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    // A drop of the node on the target node, as the tree view hands it over.
    static void Drop(MotionOutlinerForm form, TreeView tree, TreeNode node, TreeNode target)
    {
      // DragEventArgs takes screen coordinates, so a point two pixels inside the target's bounds
      // is converted from the tree's client space. The data object carries the dragged TreeNode
      // itself.
      Point p = tree.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
      Call(form, "tvMot_DragDrop", tree, new DragEventArgs(new DataObject(node), 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.Move));
    }

    [Fact]
    public void OutlinerAddsAndOrdersControllersAndMovesMotions()
    {
      using (ObjectModel model = Import("walker.fbx"))
      using (MotionOutlinerForm form = new MotionOutlinerForm())
      {
        form.Model = model;
        form.Show();
        TreeView tree = (TreeView)typeof(MotionOutlinerForm).GetField("tvMot", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        // Root node 0 lists the controllers and root node 1 the unassigned motions.
        TreeNode mixer = tree.Nodes[0], unassigned = tree.Nodes[1];
        // Each click adds one controller. The second one gets the _001 suffix, and the first
        // starts at priority 1.
        Call(form, "cmAddCtrl_Click", null, EventArgs.Empty);
        Call(form, "cmAddCtrl_Click", null, EventArgs.Empty);
        MotionController upper = model.MotionControllers[0], lower = model.MotionControllers[1];
        Assert.Equal(new[] { "MotionController", "MotionController_001" }, mixer.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(1u, upper.Priority);

        // Dropping the first unassigned motion, Walk, on the first controller moves it there, so
        // the unassigned list falls from two motions to one.
        Drop(form, tree, unassigned.Nodes[0], mixer.Nodes[0]);
        Assert.Equal("Walk", upper.Motions[0].Name);
        Assert.Equal(1, model.UnassignedMotionController.Motions.Count);

        // A controller dropped on another goes above it and takes the higher priority.
        Drop(form, tree, mixer.Nodes[1], mixer.Nodes[0]);
        Assert.Equal(new[] { "MotionController_001", "MotionController" }, mixer.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(1u, lower.Priority);
        // The model's list is reordered along with the tree, so index 0 now holds the controller
        // that was added second.
        Assert.Same(lower, model.MotionControllers[0]);

        upper.Motions[0].Play();
        Assert.Equal(MotionState.Play, upper.Motions[0].State);
      }
    }

    [Fact]
    public void MotionsOfAProjectAreSavedAndOpenedAgain()
    {
      using (ProjectOverDockPanel docked = new ProjectOverDockPanel(engine))
      {
        Manager project = docked.Project;
        // FillNewProject sets the project up around walker.fbx, and Load builds the ObjectModel
        // read below.
        FillNewProject(project, "walker.fbx");
        docked.Load();

        ObjectModel model = (ObjectModel)project.DrawObject;
        MotionController upper = model.MotionControllers.Add();
        upper.Name = "Upper";
        upper.Priority = 3;
        Motion walk = model.UnassignedMotionController.Motions["Walk"];
        // The move takes two steps: out of the unassigned controller, then into Upper. After the
        // reload the motion is therefore looked up under Upper.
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
        // The path is kept before Dispose so the same file can be opened again.
        project.Save();
        string path = project.FilePath;
        project.Dispose();

        docked.Load(path);
        // The model and controllers are fetched again from project.DrawObject after the load, so
        // every assert below checks what was read from the saved project.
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
  }
}
