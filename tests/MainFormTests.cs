using System.Linq;
using System.Windows.Forms;
using Mix.Tool.Graphics;
using Mix.Tool.ModelEditor;
using Mix.Tool.ModelEditor.Project;
using Xunit;

namespace Mix.Tool.Tests
{

  // The Model Editor's main window: the forms each layout gets from its deserializer and how
  // they are fed, with the project loaded as its New menu does.
  public class MainFormTests : WithMainForm
  {
    [Fact]
    public void EachEditStyleGetsItsFormsJoinedToTheLoadedModel()
    {
      // The start layout's preview has no model: a right click there picks nothing.
      Panel panel = Content<PreviewForm>().Controls.OfType<Panel>().Single();
      typeof(Control).GetMethod("OnMouseDown", Private)
        .Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });

      NewProject(ModelFormats.Actor);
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
      NewProject(ModelFormats.Terrain);
      Assert.IsType<MapModel>(project.DrawObject);
      Assert.False(Menu(1, 1).Enabled);
      Menu(1, 2).PerformClick();
      Content<TerrainRigidBodyEditorForm>();
    }
  }
}
