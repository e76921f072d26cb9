using System;
using System.Reflection;
using System.Windows.Forms;
using Mix.Tool.Graphics;
using Mix.Tool.Math;
using Mix.Tool.ModelEditor;
using Mix.Tool.ModelEditor.Project;
using Xunit;

namespace Mix.Tool.Tests
{
  using Manager = Mix.Tool.ModelEditor.Project.Manager;

  // The Model Editor's preview (PreviewForm) over the engine's scene, camera and an imported model.
  public class PreviewTests : WithEngine
  {
    // Two box meshes side by side: Left spans x -4..-2, Right x 2..4 (both y, z -1..1).
    const string TwoMeshes = @"; FBX 7.4.0 project file
Objects:  {
	Geometry: 1001, ""Geometry::Left"", ""Mesh"" {
		Vertices: *24 {
			a: -4,-1,-1,-2,-1,-1,-2,1,-1,-4,1,-1,-4,-1,1,-2,-1,1,-2,1,1,-4,1,1
		}
	}
	Geometry: 1002, ""Geometry::Right"", ""Mesh"" {
		Vertices: *24 {
			a: 2,-1,-1,4,-1,-1,4,1,-1,2,1,-1,2,-1,1,4,-1,1,4,1,1,2,1,1
		}
	}
	Model: 2001, ""Model::Left"", ""Mesh"" {
	}
	Model: 2002, ""Model::Right"", ""Mesh"" {
	}
}
Connections:  {
	C: ""OO"",2001,0
	C: ""OO"",2002,0
	C: ""OO"",1001,2001
	C: ""OO"",1002,2002
}
";

    public PreviewTests()
    {
      WriteFile("two.fbx", TwoMeshes);
    }

    static T Field<T>(object owner, string name)
    {
      return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    static void Mouse(Control panel, string on, MouseButtons button, int x, int y)
    {
      typeof(Control).GetMethod("On" + on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
    }

    [Fact]
    public void RightClickSelectsTheMeshUnderItAndTheMouseTurnsTheCamera()
    {
      ObjectModel model = Import("two.fbx");
      MeshNode left = (MeshNode)model.RootNode.Childs[0], right = (MeshNode)model.RootNode.Childs[1];
      Preview preview = new Preview();
      using (Scene scene = new Scene { DrawObject = model })
      using (PreviewForm form = new PreviewForm(scene, model, engine.DynamicsWorld, preview))
      using (OutlinerForm outliner = new OutlinerForm { Source = model })
      {
        // As the main window joins them: the key picked goes to the model and the outliner.
        object selected = null;
        outliner.SelectedObjectChanged += (sender, e) => selected = e.Object;
        form.MeshSelected += (sender, e) => { model.SelectedMeshKey = e.Key; outliner.UpdateSelectedNode(); };
        Panel panel = Field<Panel>(form, "panel");
        int w = panel.ClientSize.Width, h = panel.ClientSize.Height;
        Action<int> pick = x => Mouse(panel, "MouseDown", MouseButtons.Right, x, h / 2);

        // The camera looks from z -10 at the origin: Right is on the right, nothing in the middle.
        pick(w * 3 / 4);
        Assert.Same(right, model.SelectedNode);
        Assert.Same(right, selected);
        pick(w / 2);
        Assert.Null(model.SelectedNode);

        // A middle drag of 360 pixels turns the eye half round the target: Left is now on the right.
        Mouse(panel, "MouseDown", MouseButtons.Middle, 0, 0);
        Mouse(panel, "MouseMove", MouseButtons.Middle, 360, 0);
        engine.Update();
        pick(w * 3 / 4);
        Assert.Same(left, model.SelectedNode);
        // A hidden mesh is picked only with invisible selection on.
        left.Visible = false;
        pick(w * 3 / 4);
        Assert.Null(model.SelectedNode);
        Field<ToolStripButton>(form, "tsbtInvisibleSelection").PerformClick();
        pick(w * 3 / 4);
        Assert.Same(left, model.SelectedNode);

        Field<ToolStripButton>(form, "tsbtWireframe").PerformClick();
        Field<ToolStripButton>(form, "tsbtDispGrid").PerformClick();
        preview.Flush();
        Assert.Equal(Camera.FillModes.Wireframe, preview.FillMode);
        Assert.Equal(Camera.DrawTypes.Grid, preview.Display & Camera.DrawTypes.Grid);
        Assert.Equal(0f, preview.LocalPosition.X, 3);
        Assert.Equal(10f, preview.LocalPosition.Z, 3);
        Assert.Equal(1f, System.Math.Abs(preview.Pose.Y), 3);
        scene.DrawObject = null;
        form.Close();
      }
      model.Dispose();
    }

    // The layout a load starts with has a preview too; closing it for the project's layout must
    // not put its camera over the preview state just read from the file.
    [Fact]
    public void OpenedProjectsPreviewStateReachesItsPreviewCamera()
    {
      ProjectOverDockPanel docked = null;
      docked = new ProjectOverDockPanel(engine, persist => persist == typeof(PreviewForm).ToString()
        ? new PreviewForm(docked.Scene, docked.Project.DrawObject, engine.DynamicsWorld, docked.Project.Preview) : null);
      using (docked)
      {
        Manager project = docked.Project;
        FillNewProject(project, "two.fbx");
        docked.Load();
        project.Preview.Camera.FillMode = Camera.FillModes.Wireframe;
        project.Preview.Camera.Rotation(360, 0);
        project.Save();
        string path = project.FilePath;
        project.Dispose();

        project.Preview.FillMode = Camera.FillModes.Solid;
        project.Preview.Pose = new Vector(0f, 0f, 0f, 1f);
        docked.Load(path);
        Assert.Equal(Camera.FillModes.Wireframe, project.Preview.Camera.FillMode);
        Assert.Equal(1f, System.Math.Abs(project.Preview.Camera.Pose.Y), 3);
        project.Dispose();
      }
    }
  }
}
