using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mix.Tool.Dynamics;
using Mix.Tool.Dynamics.Design;
using Mix.Tool.Graphics;
using Mix.Tool.Math;
using Mix.Tool.ModelEditor;
using Mix.Tool.ModelEditor.Project;
using Xunit;

namespace Mix.Tool.Tests
{
  using BoxShape = Mix.Tool.Dynamics.Design.BoxShape;
  using Shape = Mix.Tool.Dynamics.Design.Shape;
  using SphereShape = Mix.Tool.Dynamics.Design.SphereShape;
  using CapsuleShape = Mix.Tool.Dynamics.Design.CapsuleShape;
  using Manager = Mix.Tool.ModelEditor.Project.Manager;

  // The physics job in the main window: the actor's design saved and opened again, and the
  // terrain editor fed by an imported map collision whose parts are saved and opened again.
  public class PhysicsTests : WithMainForm
  {
    [Fact]
    public void ActorRigidBodyShapeCharacterAndJointAreSavedAndOpenedAgain()
    {
      NewProject(ModelFormats.Actor);
      ObjectModel model = Assert.IsType<ObjectModel>(project.DrawObject);
      project.Dynamics.FilePath = FilePath("d.pdd");
      PhysicsMaterial ice = project.Dynamics.PhysicsMaterials.Add();
      ice.Name = "Ice";
      Actor actor = (Actor)model.DynamicsDesigner;
      BasicChild collider = actor.Childs.Add(BasicChildType.Collider);
      collider.Name = "Torso";
      collider.CenterPosition = new Vector(0.5f, 1.5f, -1f);
      collider.PhysicsMaterial = ice;
      collider.Status = BasicChildStatus.Kinematic;
      collider.Mass = 2.5f;
      collider.RotationAxisFlags = RotationAxisFlags.X | RotationAxisFlags.Z;
      collider.AlwaysActive = true;
      BoxShape box = new BoxShape(model.BoundingBoxes[0]);
      collider.Shapes.Add(box);
      box.Rotation = new Vector(10f, 20f, 30f);
      box.Position = new Vector(0.25f, 1f, 0f);
      // From the body's box (half extents 1, 2, 3): a sphere of radius 3, a capsule along Z.
      collider.Shapes.Add(new SphereShape(model.BoundingBoxes[0]));
      collider.Shapes.Add(new CapsuleShape(model.BoundingBoxes[0]));
      actor.KinematicCharacter = new KinematicCharacter();
      actor.KinematicCharacter.Height = 2f;
      actor.KinematicCharacter.Radius = 0.4f;
      actor.KinematicCharacter.PhysicsMaterial = ice;
      actor.KinematicCharacterCenterPosition = new Vector(0f, 0.9f, 0f);
      Part hips = (Part)model.RootNode.Childs[1].DynamicsDesigner;
      hips.Joint = new HingeJoint(new Vector(0f, 1f, 0f), -30f, 45f, true, 0.5f, 0f);
      hips.JointPivot = new Vector(0.1f, 0.2f, 0f);
      // The physics layout's editors are closed with the project and are not fed by the next load.
      Menu(1, 2).PerformClick();
      Menu(0, 2).PerformClick();
      string path = project.FilePath;
      Menu(0, 3).PerformClick();
      Assert.Null(project.DrawObject);

      Load(path);
      model = Assert.IsType<ObjectModel>(project.DrawObject);
      actor = (Actor)model.DynamicsDesigner;
      collider = actor.Childs[0];
      Assert.Equal("Torso", collider.Name);
      Near(0.5f, 1.5f, -1f, collider.CenterPosition);
      Assert.Same(project.Dynamics.PhysicsMaterials["Ice"], collider.PhysicsMaterial);
      Assert.Equal(BasicChildStatus.Kinematic, collider.Status);
      Assert.Equal(2.5f, collider.Mass);
      Assert.Equal(RotationAxisFlags.X | RotationAxisFlags.Z, collider.RotationAxisFlags);
      Assert.True(collider.AlwaysActive);
      Shape[] shapes = collider.Shapes.Cast<Shape>().ToArray();
      Near(10f, 20f, 30f, shapes[0].Rotation);
      Near(0.25f, 1f, 0f, shapes[0].Position);
      Assert.Equal(3f, Assert.IsType<SphereShape>(shapes[1]).Radius);
      CapsuleShape capsule = Assert.IsType<CapsuleShape>(shapes[2]);
      Assert.Equal(Axis.Z, capsule.Axis);
      Assert.Equal(2f, capsule.Radius);
      Assert.Equal(2f, capsule.Length);
      Assert.Equal(2f, actor.KinematicCharacter.Height);
      Assert.Equal(0.4f, actor.KinematicCharacter.Radius);
      Assert.Same(collider.PhysicsMaterial, actor.KinematicCharacter.PhysicsMaterial);
      Near(0f, 0.9f, 0f, actor.KinematicCharacterCenterPosition);
      HingeJoint hinge = Assert.IsType<HingeJoint>(((Part)model.RootNode.Childs[1].DynamicsDesigner).Joint);
      Near(0f, 1f, 0f, hinge.Axis);
      Assert.Equal(-30f, hinge.LowerLimit);
      Assert.Equal(45f, hinge.UpperLimit);
      Assert.Equal(0.5f, hinge.LimitSpring);
      Assert.True(hinge.CollisionDisabled);
      Near(0.1f, 0.2f, 0f, ((Part)model.RootNode.Childs[1].DynamicsDesigner).JointPivot);
    }

    // A bone's box fits the vertices its skin weights, so the asset tree adds a shape of it on
    // the bone's rigid body; a bone that weights none has no box and no dynamics.
    [Fact]
    public void AssetTreeAddsAShapeOnASkinnedBonesRigidBody()
    {
      NewProject(ModelFormats.Actor);
      Menu(1, 2).PerformClick();
      Node hips = ((ObjectModel)project.DrawObject).RootNode.Childs[1];
      Assert.Null(hips.Childs[0].DynamicsDesigner);
      AssetForm asset = Content<AssetForm>();
      asset.Source = hips;
      TreeView tree = (TreeView)typeof(AssetForm).GetField("tvAsset", Private).GetValue(asset);
      ToolStripItem Item(string name) => (ToolStripItem)typeof(AssetForm).GetField(name, Private).GetValue(asset);
      tree.SelectedNode = tree.Nodes[0];
      Item("cmAddRigidBody_Collider").PerformClick();
      // A label edit of the new rigid body ended with no new text (the label is null) keeps its name.
      tree.SelectedNode.BeginEdit();
      tree.SelectedNode.EndEdit(false);
      Assert.Equal("Collider", ((Part)hips.DynamicsDesigner).Childs[0].Name);
      Item("cmAddShape_Box").PerformClick();
      BoxShape box = Assert.IsType<BoxShape>(((Part)hips.DynamicsDesigner).Childs[0].Shapes.Cast<Shape>().Single());
      Assert.Equal("Hips", hips.BoundingBoxes[0].Name);
      Near(0f, -2f, 0f, hips.BoundingBoxes[0].Position);
      Near(1f, 0f, 3f, box.HalfExtents);
    }

    // A right click opens the menu of the node under the pointer, not of the one selected before,
    // and its items act on that node; a removed collider's shape leaves the shape editor.
    [Fact]
    public void AssetTreeRightClickActsOnTheClickedNodeAndARemovedCollidersShapeLeavesTheShapeEditor()
    {
      NewProject(ModelFormats.Actor);
      Menu(1, 2).PerformClick();
      AssetForm asset = Content<AssetForm>();
      TreeView tree = (TreeView)typeof(AssetForm).GetField("tvAsset", Private).GetValue(asset);
      ToolStripItem Item(string name) => (ToolStripItem)typeof(AssetForm).GetField(name, Private).GetValue(asset);
      // As Mono takes a right click: the press on the tree, then the menu opened on the release.
      void RightClick(TreeNode node)
      {
        typeof(Control).GetMethod("OnMouseDown", Private).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0) });
        tree.ContextMenuStrip.Show(tree, node.Bounds.Location);
      }
      tree.SelectedNode = tree.Nodes[0];
      Item("cmAddRigidBody_Collider").PerformClick();
      TreeNode collider = tree.SelectedNode;
      Item("cmAddShape_Box").PerformClick();
      RightClick(collider);
      Assert.True(Item("cmAddShape").Enabled);
      Item("cmAddShape_Sphere").PerformClick();
      Assert.Equal(2, ((BasicChild)collider.Tag).Shapes.Count);
      Assert.NotNull(Content<ShapeEditorForm>().Source);
      RightClick(collider);
      Item("cmRemove").PerformClick();
      Assert.Equal(0, ((Actor)((ObjectModel)project.DrawObject).DynamicsDesigner).Childs.Count);
      Assert.Null(Content<ShapeEditorForm>().Source);
    }

    // The physics layout first lays the shape editor's pane out tall; its rotation and position
    // rows stay below the property grid and within the pane's scrollable area.
    [Fact]
    public void ShapeEditorsRotationAndPositionRowsLieBelowTheGridWithinTheScrollableArea()
    {
      NewProject(ModelFormats.Actor);
      Menu(1, 2).PerformClick();
      ShapeEditorForm editor = Content<ShapeEditorForm>();
      Control Field(string name) => (Control)typeof(ShapeEditorForm).GetField(name, Private).GetValue(editor);
      Assert.InRange(Field("tlpTransform").Top, Field("pgShape").Bottom, int.MaxValue);
      Assert.InRange(Field("tlpTransform").Bottom, 0, editor.DisplayRectangle.Bottom);
    }

    // The actor's physics layout leaves each table of the physics manager room for its header
    // and a row; an attribute value is kept within the attribute range (1-32).
    [Fact]
    public void ActorPhysicsLayoutGivesThePhysicsManagersTablesRoomAndKeepsAttributesInRange()
    {
      NewProject(ModelFormats.Actor);
      project.Dynamics.FilePath = FilePath("d.pdd");
      project.Dynamics.Attributes.Add(new Mix.Tool.Utility.BindingItem<int>("Water", 1));
      Menu(1, 2).PerformClick();
      PhysicsManagerForm manager = Content<PhysicsManagerForm>();
      DataGridView attrs = null;
      foreach (string name in new[] { "dgvIdents", "dgvAttrs" })
      {
        attrs = (DataGridView)typeof(PhysicsManagerForm).GetField(name, Private).GetValue(manager);
        Assert.InRange(attrs.Height, attrs.ColumnHeadersHeight + attrs.RowTemplate.Height, int.MaxValue);
      }
      // The last table is the attributes'.
      attrs.Focus();
      attrs.CurrentCell = attrs.Rows[0].Cells[1];
      attrs.BeginEdit(true);
      TextBox editor = attrs.Controls.OfType<DataGridViewTextBoxEditingControl>().Single();
      editor.Text = "100";
      Assert.False(attrs.EndEdit());
      Assert.Contains("32", attrs.Rows[0].ErrorText);
      editor.Text = "32";
      Assert.True(attrs.EndEdit());
    }

    // A row typed into each table of a loaded .pdd through its new row (name, then the value cell)
    // is saved with nothing empty, and its identifier can be a material's while the empty entry of
    // the new row cannot; the project closes with a new row's cell still in edit.
    [Fact]
    public void RowsAddedToTheTablesOfALoadedPddAreSavedAndTheProjectClosesMidEdit()
    {
      NewProject(ModelFormats.Actor);
      string pdd = project.Dynamics.FilePath = WriteFile("d.pdd", "<PhysicsData><Identities><Item Name=\"a\" Value=\"1\" />" +
        "<Item Name=\"b\" Value=\"2\" /></Identities><Attributes><Item Name=\"a\" Value=\"1\" /><Item Name=\"b\" Value=\"2\" /></Attributes>" +
        "<PhysicsMaterials><Item Name=\"Rock\"><Identity Value=\"a\" /></Item></PhysicsMaterials></PhysicsData>");
      project.Dynamics.Load();
      Menu(1, 2).PerformClick();
      PhysicsManagerForm manager = Content<PhysicsManagerForm>();
      DataGridView table = null;
      void Type(int row, int column, string text)
      {
        table.CurrentCell = table.Rows[row].Cells[column];
        table.BeginEdit(true);
        table.Controls.OfType<DataGridViewTextBoxEditingControl>().Single().Text = text;
      }
      foreach (string name in new[] { "dgvIdents", "dgvAttrs" })
      {
        table = (DataGridView)typeof(PhysicsManagerForm).GetField(name, Private).GetValue(manager);
        table.Focus();
        Type(2, 0, "max");
        Type(2, 1, "3");
        table.CurrentCell = table.Rows[0].Cells[0];
        // a, b, max and the new row.
        Assert.Equal(4, table.Rows.Count);
      }
      ComboBox idents = (ComboBox)typeof(PhysicsMaterialEditorForm).GetField("cbIdent", Private).GetValue(Content<PhysicsMaterialEditorForm>());
      Assert.Equal(4, idents.Items.Count);
      idents.SelectedIndex = 3;
      Assert.Equal("a", project.Dynamics.PhysicsMaterials["Rock"].Identifier.Name);
      Assert.Equal("a", idents.Text);
      idents.SelectedIndex = 2;
      ((Button)typeof(PhysicsManagerForm).GetField("btDSSave", Private).GetValue(manager)).PerformClick();
      var doc = new System.Xml.XmlDocument();
      doc.Load(pdd);
      foreach (string list in new[] { "Identities", "Attributes" })
        Assert.Equal(new[] { "a=1", "b=2", "max=3" }, doc.SelectNodes("/PhysicsData/" + list + "/Item").Cast<System.Xml.XmlElement>()
          .Select(item => item.GetAttribute("Name") + "=" + item.GetAttribute("Value")));
      Assert.Equal("max", ((System.Xml.XmlElement)doc.SelectSingleNode("//Identity")).GetAttribute("Value"));
      Type(table.NewRowIndex, 0, "min");
      Menu(0, 3).PerformClick();
      Assert.Null(project.DrawObject);
    }

    // A material whose identifier is empty keeps it, with no entry shown, when it is selected after
    // one with a listed identifier; one whose identifier names no entry keeps it when the empty
    // entry of the table's new row is picked for it, and a listed one picked for it is kept; the
    // cleared pane shows no entry.
    [Fact]
    public void AMaterialWithoutAListedIdentifierKeepsItWhenSelected()
    {
      NewProject(ModelFormats.Actor);
      string pdd = project.Dynamics.FilePath = WriteFile("d.pdd", "<PhysicsData><Identities><Item Name=\"rock\" Value=\"1\" />" +
        "<Item Name=\"sand\" Value=\"2\" /></Identities><PhysicsMaterials><Item Name=\"Plain\"><Identity Value=\"sand\" /></Item>" +
        "<Item Name=\"Ghost\"><Identity Value=\"ghost\" /></Item><Item Name=\"Blank\" /></PhysicsMaterials></PhysicsData>");
      project.Dynamics.Load();
      Menu(1, 2).PerformClick();
      T Field<T>(object form, string name) => (T)form.GetType().GetField(name, Private).GetValue(form);
      PhysicsMaterialEditorForm editor = Content<PhysicsMaterialEditorForm>();
      ListBox list = Field<ListBox>(editor, "lbList");
      ComboBox idents = Field<ComboBox>(editor, "cbIdent");
      // Plain, selected at the start, shows sand; then Blank.
      Assert.Equal(1, idents.SelectedIndex);
      list.SelectedIndex = 2;
      Assert.Equal(-1, idents.SelectedIndex);
      DataGridView table = Field<DataGridView>(Content<PhysicsManagerForm>(), "dgvIdents");
      // Entering the table's new row gives the box an empty entry, its last.
      table.Focus();
      table.CurrentCell = table.Rows[table.NewRowIndex].Cells[0];
      list.SelectedIndex = 1;
      idents.SelectedIndex = idents.Items.Count - 1;
      Assert.Equal(-1, idents.SelectedIndex);
      Assert.Equal("ghost", project.Dynamics.PhysicsMaterials["Ghost"].Identifier.Name);
      idents.SelectedIndex = 1;
      list.SelectedIndex = 0;
      Field<ToolStripItem>(editor, "cmsRemove").PerformClick();
      Assert.Null(list.SelectedItem);
      Assert.Equal(-1, idents.SelectedIndex);
      Field<Button>(Content<PhysicsManagerForm>(), "btDSSave").PerformClick();
      var doc = new System.Xml.XmlDocument();
      doc.Load(pdd);
      Assert.Equal(new[] { "Ghost=sand", "Blank=" }, doc.SelectNodes("//PhysicsMaterials/Item").Cast<System.Xml.XmlElement>()
        .Select(item => item.GetAttribute("Name") + "=" + ((System.Xml.XmlElement)item.SelectSingleNode("Identity"))?.GetAttribute("Value")));
    }

    // Choosing another .pdd with the file button while one is loaded shows that file's tables and
    // materials: the physics material editor selects the first and shows all its values, the
    // rigid-body editor the collider's material of the file; a removal leaves the pane on what the
    // list then selects.
    [Fact]
    public void AnotherPddChosenWithTheFileButtonIsShown()
    {
      NewProject(ModelFormats.Actor);
      project.Dynamics.FilePath = WriteFile("d.pdd", "<PhysicsData><Identities><Item Name=\"a\" Value=\"1\" /></Identities>" +
        "<PhysicsMaterials><Item Name=\"Ice\" /></PhysicsMaterials></PhysicsData>");
      project.Dynamics.Load();
      WriteFile("e.pdd", "<PhysicsData><Identities><Item Name=\"x\" Value=\"5\" /></Identities><Attributes><Item Name=\"y\" Value=\"6\" />" +
        "</Attributes><PhysicsMaterials><Item Name=\"Stone\"><Identity Value=\"x\" /><Attribute Value=\"y\" /><Friction Value=\"0.3\" />" +
        "<Restitution Value=\"0.7\" /></Item><Item Name=\"Ice\" /><Item Name=\"Mud\" /></PhysicsMaterials></PhysicsData>");
      Menu(1, 2).PerformClick();
      T Field<T>(object form, string name) => (T)form.GetType().GetField(name, Private).GetValue(form);
      // A collider of the ice, selected in the asset tree.
      AssetForm asset = Content<AssetForm>();
      asset.Source = project.DrawObject;
      TreeView tree = Field<TreeView>(asset, "tvAsset");
      tree.SelectedNode = tree.Nodes[0];
      Field<ToolStripItem>(asset, "cmAddRigidBody_Collider").PerformClick();
      BasicChild collider = ((Actor)((ObjectModel)project.DrawObject).DynamicsDesigner).Childs[0];
      collider.PhysicsMaterial = project.Dynamics.PhysicsMaterials["Ice"];
      TreeNode colliderNode = tree.SelectedNode;
      tree.SelectedNode = tree.Nodes[0];
      tree.SelectedNode = colliderNode;
      PhysicsManagerForm manager = Content<PhysicsManagerForm>();
      bool failed = false;
      using (var messages = new Timer { Interval = 50, Enabled = true })
      {
        messages.Tick += delegate
        {
          foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().DeclaringType == typeof(MessageDialog)).ToArray()) { failed = true; f.Close(); }
        };
        // The dialog is left in a folder that outlives the test: Mono's file dialogs hang in a
        // remembered folder that is gone.
        Dialogs.WithModals(() => Field<Button>(manager, "btDSFilePath").PerformClick(), f =>
        {
          foreach (string name in new[] { System.IO.Path.GetTempPath(), FilePath("e.pdd") })
          {
            f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = name;
            ((Button)f.AcceptButton).PerformClick();
          }
        });
      }
      Application.DoEvents();
      Assert.False(failed);
      Assert.Equal("x", Field<DataGridView>(manager, "dgvIdents").Rows[0].Cells[0].Value);
      Assert.Equal("y", project.Dynamics.Attributes[0].Name);
      PhysicsMaterialEditorForm editor = Content<PhysicsMaterialEditorForm>();
      ListBox list = Field<ListBox>(editor, "lbList");
      Assert.Equal(0, list.SelectedIndex);
      Assert.Equal(new object[] { "Stone", "x", "y", 0.3m, 0.7m }, new object[] { Field<TextBox>(editor, "tbName").Text, Field<ComboBox>(editor, "cbIdent").Text,
        Field<CheckedListBox>(editor, "clbAttr").CheckedItems.Cast<object>().Single(), Field<NumericUpDown>(editor, "nudFriction").Value, Field<NumericUpDown>(editor, "nudRestitution").Value });
      PhysicsMaterialComboBox material = Field<PhysicsMaterialComboBox>(Content<ActorRigidBodyEditorForm>(), "cbPhysicsMaterial");
      Assert.Same(project.Dynamics.PhysicsMaterials["Ice"], collider.PhysicsMaterial);
      Assert.Same(collider.PhysicsMaterial, material.Selected);
      Field<ToolStripItem>(editor, "cmsRemove").PerformClick();
      Application.DoEvents();
      Assert.Equal((list.SelectedItem as PhysicsMaterial)?.Name ?? "", Field<TextBox>(editor, "tbName").Text);
      Assert.Same(collider.PhysicsMaterial, material.Selected);
    }

    // A friction typed for one material and not yet entered stays on it when a right click selects
    // the next one in the list.
    [Fact]
    public void PhysicsMaterialEditorKeepsATypedFrictionOnItsMaterialWhenARightClickSelectsAnother()
    {
      NewProject(ModelFormats.Actor);
      project.Dynamics.FilePath = FilePath("d.pdd");
      PhysicsMaterial a = project.Dynamics.PhysicsMaterials.Add();
      PhysicsMaterial b = project.Dynamics.PhysicsMaterials.Add();
      b.Friction = 0.8f;
      Menu(1, 2).PerformClick();
      PhysicsMaterialEditorForm editor = Content<PhysicsMaterialEditorForm>();
      editor.Activate();
      ListBox list = (ListBox)typeof(PhysicsMaterialEditorForm).GetField("lbList", Private).GetValue(editor);
      NumericUpDown friction = (NumericUpDown)typeof(PhysicsMaterialEditorForm).GetField("nudFriction", Private).GetValue(editor);
      list.SelectedIndex = 0;
      TextBox typed = friction.Controls.OfType<TextBox>().Single();
      typed.Focus();
      Application.DoEvents();
      typed.Text = "0.1";
      Rectangle row = list.GetItemRectangle(1);
      typeof(PhysicsMaterialEditorForm).GetMethod("lbList_MouseDown", Private).Invoke(editor, new object[] { list, new MouseEventArgs(MouseButtons.Right, 1, row.X + 2, row.Y + 2, 0) });
      Application.DoEvents();
      Assert.Same(b, list.SelectedItem);
      Assert.Equal(0.1f, a.Friction);
      Assert.Equal(0.8f, b.Friction);
    }

    // A new map project in the physics layout; the collision of the file is imported from the
    // asset tree and listed in the terrain editor, whose part list is returned.
    ListBox ImportTerrainCollision(string file)
    {
      NewProject(ModelFormats.Terrain);
      Menu(1, 2).PerformClick();
      ListBox parts = (ListBox)typeof(TerrainRigidBodyEditorForm).GetField("lbPart", Private).GetValue(Content<TerrainRigidBodyEditorForm>());
      Assert.False(parts.Enabled);

      // What the asset tree's "add collider" queues once a file is chosen.
      AssetForm asset = Content<AssetForm>();
      Terrain terrain = ((MapModel)project.DrawObject).DynamicsDesigner;
      var worker = (Mix.Tool.ModelEditor.Project.BackgroundWorker)typeof(AssetForm).GetField("backgroundWorker", Private).GetValue(asset);
      var finished = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), asset, typeof(AssetForm).GetMethod("MapCollision_ImportFinished", Private));
      worker.AddTask(new Manager.ImportMapCollisionTask(terrain, FilePath(file), 5), finished);
      PollUntil(() => terrain.Status == TerrainStatus.Available && parts.Enabled);
      return parts;
    }

    // At the main window's size the part list is lower than one of its items; the parts' element
    // names and the terrain's status are read back as they are saved.
    [Fact]
    public void TerrainPartsOfTheCollisionImportedFromTheAssetTreeAreListedSavedAndOpenedAgain()
    {
      ListBox parts = ImportTerrainCollision("tiny.fbx");
      Terrain terrain = ((MapModel)project.DrawObject).DynamicsDesigner;
      Assert.Equal("Skin", ((TerrainPart)parts.Items.Cast<object>().Single()).Name);

      project.Dynamics.FilePath = FilePath("d.pdd");
      PhysicsMaterial rock = project.Dynamics.PhysicsMaterials.Add();
      rock.Name = "Rock";
      terrain.Parts[0].PhysicsMaterial = rock;
      Menu(0, 2).PerformClick();
      string path = project.FilePath;
      Menu(0, 3).PerformClick();
      Load(path);
      terrain = Assert.IsType<MapModel>(project.DrawObject).DynamicsDesigner;
      Assert.Equal(TerrainStatus.Available, terrain.Status);
      Assert.Equal("Skin", terrain.Parts[0].Name);
      Assert.Same(project.Dynamics.PhysicsMaterials["Rock"], terrain.Parts[0].PhysicsMaterial);
    }

    // Mono moves the selection of a bound list box where the terrain editor clears it or leaves
    // it: materials added and removed through the physics material editor and parts picked leave
    // every part's material, a part whose material is removed has none, and a pick assigns.
    [Fact]
    public void TerrainPartsKeepTheirPhysicsMaterialsWhileMaterialsAreAddedAndRemoved()
    {
      WriteFile("map.fbx", TerrainFile);
      ListBox parts = ImportTerrainCollision("map.fbx");
      var part = ((MapModel)project.DrawObject).DynamicsDesigner.Parts;
      ListBox materials = (ListBox)typeof(TerrainRigidBodyEditorForm).GetField("lbPhysicsMaterial", Private).GetValue(Content<TerrainRigidBodyEditorForm>());
      PhysicsMaterialEditorForm editor = Content<PhysicsMaterialEditorForm>();
      ListBox list = (ListBox)typeof(PhysicsMaterialEditorForm).GetField("lbList", Private).GetValue(editor);
      // An item of the editor's right-click menu, then the program's loop.
      void Click(string item)
      {
        ((ToolStripItem)typeof(PhysicsMaterialEditorForm).GetField(item, Private).GetValue(editor)).PerformClick();
        Application.DoEvents();
      }
      var pm = project.Dynamics.PhysicsMaterials;
      Click("cmsAdd");
      parts.SelectedIndex = 2;
      materials.SelectedIndex = 0;
      Click("cmsAdd");
      Assert.Same(part[2], parts.SelectedItem);
      materials.SelectedIndex = 1;
      parts.SelectedIndex = 1;
      Assert.Null(part[1].PhysicsMaterial);
      materials.SelectedIndex = 0;
      parts.SelectedIndex = 2;
      list.SelectedIndex = 1;
      Click("cmsRemove");
      Assert.Null(part[0].PhysicsMaterial);
      Assert.Same(pm[0], part[1].PhysicsMaterial);
      Assert.Null(part[2].PhysicsMaterial);
      materials.SelectedIndex = 0;
      Assert.Same(pm[0], part[2].PhysicsMaterial);
    }
  }
}
