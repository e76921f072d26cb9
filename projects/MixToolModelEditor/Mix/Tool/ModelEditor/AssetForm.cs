/*
 * Shows one model, map or model node as a tree of material slots, materials and physics items
 * (kinematic character, colliders and sensors with their shapes, a joint, or a map's terrain
 * collider), and lets the user select, add, rename and remove them. Assigning Source rebuilds the
 * whole tree; each TreeNode's Tag holds the model object it stands for, and every handler branches
 * on that Tag's type. Selection is stored in the model itself (the slot collection's Selected, a
 * slot's ActiveMaterial, the rigid body and shape collections' Selected), so several Notify
 * overloads write it there, repaint the node that lost it, and raise one of six events for other
 * panels to follow. The owner-drawn tree underlines whatever the model marks as selected, not the
 * tree's own selection. A map's collision is imported through the shared background worker, and
 * the terrain node is added when that task finishes.
 */
using Mix.Tool.Graphics;
using Mix.Tool.ModelEditor.Project;
using static Mix.Tool.ModelEditor.Project.Manager;
using Mix.Tool.ModelEditor.Properties;
using Mix.Tool.Dynamics;
using Mix.Tool.Dynamics.Design;
using Shape = Mix.Tool.Dynamics.Design.Shape;
using BoxShape = Mix.Tool.Dynamics.Design.BoxShape;
using CapsuleShape = Mix.Tool.Dynamics.Design.CapsuleShape;
using SphereShape = Mix.Tool.Dynamics.Design.SphereShape;
using WeifenLuo.WinFormsUI.Docking;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mix.Tool.ModelEditor
{

/// <summary>
/// Dockable panel that owns the asset tree and its context menu; listeners subscribe to the
/// Selected*Changed events and may call the Request*Event methods to have the current selection
/// sent again.
/// </summary>
public class AssetForm : DockContent
{
	/// <summary>
	/// Image keys are registered in the constructor and assigned to nodes in AddTreeNode, so a new
	/// node kind needs a key in both places.
	/// </summary>
	private const string IK_MODEL_NODE = "modelNode";
	private const string IK_EMPTY_NODE = "emptyNode";
	private const string IK_MESH_NODE = "meshNode";
	private const string IK_BONE_NODE = "boneNode";
	private const string IK_MATERIAL_SLOT = "materialSlot";
	private const string IK_MATERIAL_DEF = "materialDef";
	private const string IK_MATERIAL = "material";
	private const string IK_KINEMATIC_CHARACTER = "kinematicCharacter";
	private const string IK_COLLIDER = "collider";
	private const string IK_SENSOR = "sensor";
	private const string IK_BOX_SHAPE = "boxShape";
	private const string IK_CAPSULE_SHAPE = "capsuleShape";
	private const string IK_SPHERE_SHAPE = "sphereShape";
	private const string IK_POINT_JOINT = "pointJoint";
	private const string IK_HINGE_JOINT = "hingeJoint";
	private const string IK_BALL_JOINT = "ballJoint";

	/// <summary>
	/// A null payload passed through any of these handlers means the matching selection is cleared.
	/// </summary>
	public delegate void MaterialEventHandler(object sender, MaterialEventArgs e);
	public delegate void KinematicCharacterEventHandler(object sender, KinematicCharacterEventArgs e);
	public delegate void RigidBodyEventHandler(object sender, RigidBodyEventArgs e);
	public delegate void ShapeEventHandler(object sender, ShapeEventArgs e);
	public delegate void JointEventHandler(object sender, JointEventArgs e);
	public delegate void TerrainEventHandler(object sender, TerrainEventArgs e);

	/// <summary>
	/// Raised with this form as sender; each is raised only when it has at least one handler, so
	/// raising without subscribers has no effect.
	/// </summary>
	public event MaterialEventHandler SelectedMaterialChanged;
	public event KinematicCharacterEventHandler SelectedKinematicCharacterChanged;
	public event RigidBodyEventHandler SelectedRigidBodyChanged;
	public event ShapeEventHandler SelectedShapeChanged;
	public event JointEventHandler SelectedJointChanged;
	public event TerrainEventHandler SelectedTerrainChanged;

	/// <summary>
	/// Carries the selected slot and its active material; NotifySelectedMaterialChanged sends both
	/// as null when no slot or no active material exists.
	/// </summary>
	public class MaterialEventArgs : EventArgs
	{
		private MaterialSlot materialSlot;
		private Material material;

		public MaterialEventArgs(MaterialSlot _materialSlot, Material _material)
		{
			materialSlot = _materialSlot;
			material = _material;
		}

		public MaterialSlot MaterialSlot
		{
			get
			{
				return materialSlot;
			}
		}

		public Material Material
		{
			get
			{
				return material;
			}
		}

		/// <summary>
		/// True only when both the slot and the material are set, which listeners can test instead
		/// of checking each for null.
		/// </summary>
		public bool IsAvailable
		{
			get
			{
				if(materialSlot == null ||
					material == null)
				{
					return false;
				}

				return true;
			}
		}
	}

	/// <summary>
	/// Carries the actor whose kinematic character is selected, or null when there is none to show.
	/// </summary>
	public class KinematicCharacterEventArgs : EventArgs
	{
		private Actor dynActor;

		public KinematicCharacterEventArgs(Actor _dynActor)
		{
			dynActor = _dynActor;
		}

		/// <summary>
		/// Returns the actor given to the constructor, despite the property's name.
		/// </summary>
		public Actor DynamicsDesigner
		{
			get
			{
				return dynActor;
			}
		}
	}

	/// <summary>
	/// Carries the selected collider or sensor, or null when nothing is selected.
	/// </summary>
	public class RigidBodyEventArgs : EventArgs
	{
		private BasicChild basicChild;

		public RigidBodyEventArgs(BasicChild _basicChild)
		{
			basicChild = _basicChild;
		}

		public BasicChild BasicChild
		{
			get
			{
				return basicChild;
			}
		}
	}

	/// <summary>
	/// Carries the document and its selected shape; the document is required, the shape may be
	/// null.
	/// </summary>
	public class ShapeEventArgs : EventArgs
	{
		private IBasicDocument doc;
		private Shape shape;

		public ShapeEventArgs(IBasicDocument _doc, Shape _shape)
		{
			if(_doc == null)
			{
				throw new ArgumentNullException("_doc");
			}

			doc = _doc;
			shape = _shape;
		}

		public IBasicDocument Document
		{
			get
			{
				return doc;
			}
		}

		public Shape Shape
		{
			get
			{
				return shape;
			}
		}

		/// <summary>
		/// The document is never null after construction, so in practice this tests only the shape.
		/// </summary>
		public bool IsAvailable
		{
			get
			{
				if(doc == null ||
					shape == null)
				{
					return false;
				}

				return true;
			}
		}
	}

	/// <summary>
	/// Carries the part whose joint is selected, or null when the part has no joint or it was just
	/// removed.
	/// </summary>
	public class JointEventArgs : EventArgs
	{
		private Part dynPart;

		public JointEventArgs(Part _dynPart)
		{
			dynPart = _dynPart;
		}

		public Part DynamicsDesigner
		{
			get
			{
				return dynPart;
			}
		}
	}

	/// <summary>
	/// Carries the map document whose terrain collider changed, plus whether the collider should be
	/// shown as present.
	/// </summary>
	public class TerrainEventArgs : EventArgs
	{
		private ITerrainDocument doc;
		private bool isAvailable;

		/// <summary>
		/// Always reports available; used when building the tree and when the user selects the
		/// terrain node.
		/// </summary>
		public TerrainEventArgs(ITerrainDocument _doc)
		{
			if(_doc == null)
			{
				throw new ArgumentNullException("_doc");
			}

			doc = _doc;
			isAvailable = true;
		}

		/// <summary>
		/// Available only when the terrain exists and the caller passes true: imported=false gives
		/// false, and imported=true with a null DynamicsDesigner also gives false.
		/// </summary>
		public TerrainEventArgs(ITerrainDocument _doc, bool imported)
		{
			if(_doc == null)
			{
				throw new ArgumentNullException("_doc");
			}

			doc = _doc;
			isAvailable = (_doc.DynamicsDesigner != null ? imported : false);
		}

		public ITerrainDocument Document
		{
			get
			{
				return doc;
			}
		}

		public bool IsAvailable
		{
			get
			{
				return isAvailable;
			}
		}
	}

	/// <summary>
	/// Shared worker that runs the map collision import off the click handler; its completion
	/// callback is MapCollision_ImportFinished.
	/// </summary>
	private Project.BackgroundWorker backgroundWorker;
	private object src; //ObjectModel, MapModel or Node
	/// <summary>
	/// Setting this discards the tree and rebuilds it from the new object; null leaves the tree
	/// empty and disables the controls.
	/// </summary>
	public object Source
	{
		get
		{
			return src;
		}
		set
		{
			// BeginUpdate and EndUpdate bracket the rebuild so the tree does not repaint for each
			// added node.
			tvAsset.BeginUpdate();
			tvAsset.Nodes.Clear();

			// Must be assigned before any node is added, because the Notify methods called while
			// building read it through MaterialSlotCollection and the document casts.
			src = value;

			if(src != null)
			{
				// A null parent makes this the single root node; RedrawTreeNodeFromTag and
				// MapCollision_ImportFinished rely on there being one root at index 0.
				TreeNode rootTreeNode = this.AddTreeNode(null, src);

				if(src is ObjectModel)
				{
					ObjectModel om = src as ObjectModel;
					this.AddMaterialSlots(rootTreeNode, om.MaterialSlots);
					// The AddPhysics overload is chosen at compile time from the static type of
					// the argument, so ObjectModel, MapModel and Node each bind to whichever
					// overload their declared interfaces match.
					this.AddPhysics(rootTreeNode, om);
				}
				else if(src is MapModel)
				{
					MapModel mm = src as MapModel;
					this.AddMaterialSlots(rootTreeNode, mm.MaterialSlots);
					this.AddPhysics(rootTreeNode, mm);
				}
				else if(src is Node)
				{
					Node node = src as Node;
					if(node is MeshNode)
					{
						MeshNode meshNode = node as MeshNode;
						this.AddMaterialSlots(rootTreeNode, meshNode.MaterialSlots);
					}
					else
					{
						// A node without material slots still sends an empty material event so a
						// panel showing the previous source's material is cleared.
						NotifySelectedMaterialChanged(null);
					}
					this.AddPhysics(rootTreeNode, node);
				}

				rootTreeNode.Expand();
			}

			this.UpdateControlState();

			tvAsset.EndUpdate();
		}
	}

	/// <summary>
	/// Shared by every DrawNode call: keeps a label on one line, unclipped, left-aligned and
	/// vertically centred in its row.
	/// </summary>
	private StringFormat tvAssetTextFormat = new StringFormat();
	/// <summary>
	/// Underlined copy of the tree's font, used to mark the item the model considers selected.
	/// </summary>
	private Font tvAssetSelectedFont;

	/// <summary>
	/// The worker is kept so collision imports can be queued from the context menu.
	/// </summary>
	public AssetForm(Project.BackgroundWorker _backgroundWorker)
	{
		InitializeComponent();

		backgroundWorker = _backgroundWorker;

		// Keys are added here rather than in the designer so AddTreeNode can refer to them by
		// name.
		imageList.Images.Add(IK_MODEL_NODE, Resources.Node_Model);
		imageList.Images.Add(IK_EMPTY_NODE, Resources.Node_Empty);
		imageList.Images.Add(IK_MESH_NODE, Resources.Node_Mesh);
		imageList.Images.Add(IK_BONE_NODE, Resources.Node_Bone);
		imageList.Images.Add(IK_MATERIAL_SLOT, Resources.MaterialSlot);
		imageList.Images.Add(IK_MATERIAL_DEF, Resources.MaterialDef);
		imageList.Images.Add(IK_MATERIAL, Resources.Material);
		imageList.Images.Add(IK_KINEMATIC_CHARACTER, Resources.KinematicCharacter);
		imageList.Images.Add(IK_COLLIDER, Resources.Collider);
		imageList.Images.Add(IK_SENSOR, Resources.Sensor);
		imageList.Images.Add(IK_BOX_SHAPE, Resources.BoxShape);
		imageList.Images.Add(IK_CAPSULE_SHAPE, Resources.CapsuleShape);
		imageList.Images.Add(IK_SPHERE_SHAPE, Resources.SphereShape);
		imageList.Images.Add(IK_POINT_JOINT, Resources.PointJoint);
		imageList.Images.Add(IK_HINGE_JOINT, Resources.HingeJoint);
		imageList.Images.Add(IK_BALL_JOINT, Resources.BallJoint);

		this.tvAssetTextFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
		this.tvAssetTextFormat.Alignment = StringAlignment.Near;
		this.tvAssetTextFormat.LineAlignment = StringAlignment.Center;

		// Built from the tree's font after InitializeComponent has set it, so the underline
		// matches the regular label size.
		this.tvAssetSelectedFont = new Font(tvAsset.Font, FontStyle.Underline);
	}

	//-------------------------------------------------------------------------

	public void RequestMaterialEvent()
	{
		if(src is ObjectModel)
		{
			ObjectModel om = src as ObjectModel;

			NotifySelectedMaterialChanged(om.MaterialSlots.Selected);
		}
		else if(src is MapModel)
		{
			MapModel mm = src as MapModel;

			NotifySelectedMaterialChanged(mm.MaterialSlots.Selected);
		}
		else if(src is MeshNode)
		{
			MeshNode node = src as MeshNode;

			NotifySelectedMaterialChanged(node.MaterialSlots.Selected);
		}
	}

	/// <summary>
	/// Sends the actor only if it has a kinematic character, otherwise null; a designer that is not
	/// an Actor sends nothing.
	/// </summary>
	public void RequestKinematicCharacterEvent()
	{
		if(src != null &&
			(src is IBasicDocument))
		{
			IBasicDocument doc = src as IBasicDocument;

			if(doc.DynamicsDesigner is Actor)
			{
				Actor actor = doc.DynamicsDesigner as Actor;
				NotifySelectedKinematicCharacterChanged(actor.KinematicCharacter != null ? actor : null);
			}
		}
	}

	/// <summary>
	/// The terrain event is sent as available here even if no collision has been imported.
	/// </summary>
	public void RequestCollisionEvent()
	{
		if(src != null &&
			(src is ITerrainDocument))
		{
			ITerrainDocument doc = src as ITerrainDocument;
			NotifySelectedTerrainChanged(doc);
		}
	}

	/// <summary>
	/// Sends the selected collider or sensor, or null when the document has no dynamics designer.
	/// </summary>
	public void RequestRigidBodyEvent()
	{
		if(src != null &&
			(src is IBasicDocument))
		{
			IBasicDocument doc = src as IBasicDocument;
			BasicChild bc = doc.DynamicsDesigner != null ? doc.DynamicsDesigner.Childs.Selected : null;
			NotifySelectedRigidBodyChanged(bc);
		}
	}

	/// <summary>
	/// Re-assigns the selected shape to itself through the three-argument overload, which also
	/// repaints that shape's node.
	/// </summary>
	public void RequestShapeEvent()
	{
		if(src != null &&
			(src is IBasicDocument))
		{
			IBasicDocument doc = src as IBasicDocument;
			BasicChild bc = doc.DynamicsDesigner != null ? doc.DynamicsDesigner.Childs.Selected : null;
			Shape shape = bc != null ?
				bc.Shapes.Selected : null;
			NotifySelectedShapeChanged(doc, bc, shape);
		}
	}

	/// <summary>
	/// Sends the part only when it has a joint, otherwise null; a designer that is not a Part sends
	/// nothing.
	/// </summary>
	public void RequestJointEvent()
	{
		if(src != null &&
			(src is IBasicDocument))
		{
			IBasicDocument doc = src as IBasicDocument;

			if(doc.DynamicsDesigner is Part)
			{
				Part part = doc.DynamicsDesigner as Part;
				NotifySelectedJointChanged(part.Joint != null ? part : null);
			}
		}
	}

	//-------------------------------------------------------------------------

	private void tvAsset_KeyUp(object sender, KeyEventArgs e)
	{
		TreeView tv = sender as TreeView;

		if(e.KeyCode == Keys.F2)
		{
			if(tv.SelectedNode != null &&
				tv.LabelEdit == true)
			{
				tv.SelectedNode.BeginEdit();
			}
		}
	}

	/// <summary>
	/// Right-button press only; left clicks are left to the tree's normal selection handling.
	/// </summary>
	private void tvAsset_MouseDown(object sender, MouseEventArgs e)
	{
		if(e.Button == MouseButtons.Right)
		{
			TreeView tv = sender as TreeView;
			TreeNode node = tv.GetNodeAt(e.Location);

			if(node != null)
			{
				// Context menu handlers act on SelectedNode, so without this a right click would
				// open the menu for the node selected before. It is done on the press because Mono
				// opens the menu on the release, before NodeMouseClick. Moving the selection also
				// raises AfterSelect, so the right click sends selection notifications too.
				tv.SelectedNode = node;	// マウス右クリック時からノードの選択を有効化
			}
		}
	}

	/// <summary>
	/// Runs for user clicks and for every programmatic change of SelectedNode, so adding an item
	/// and selecting its new node also raises the events below.
	/// </summary>
	private void tvAsset_AfterSelect(object sender, TreeViewEventArgs e)
	{
		object tag = e.Node.Tag;

		if(tag is MaterialSlot)
		{
			MaterialSlot ms = tag as MaterialSlot;
			NotifySelectedMaterialChanged(ms);
		}
		else if(tag is Material)
		{
			// A material node always sits under its slot node, so the parent Tag supplies the slot
			// that becomes selected.
			MaterialSlot ms = e.Node.Parent.Tag as MaterialSlot;
			Material mt = tag as Material;
			NotifySelectedMaterialChanged(ms, mt);
		}
		else if(tag is Actor)
		{
			Actor actor = tag as Actor;
			NotifySelectedKinematicCharacterChanged(actor);
		}
		else if(tag is BasicChild)
		{
			// Selecting a rigid body makes it the designer's selected child and reports the shape
			// that child already had selected, without changing it.
			IBasicDocument doc = src as IBasicDocument;
			Basic bs = doc.DynamicsDesigner;
			BasicChild bc = tag as BasicChild;
			Shape shape = bc.Shapes.Selected;
			NotifySelectedRigidBodyChanged(bs, bc);
			NotifySelectedShapeChanged(doc, shape);
		}
		else if(tag is Shape)
		{
			IBasicDocument doc = src as IBasicDocument;
			Basic bs = doc.DynamicsDesigner;
			// A shape node sits under its collider or sensor node; selecting the shape also makes
			// that parent the selected child.
			BasicChild bc = e.Node.Parent.Tag as BasicChild;
			Shape shape = tag as Shape;
			NotifySelectedShapeChanged(doc, bc, shape);
			NotifySelectedRigidBodyChanged(bs, bc);
			// The parent's underline depends on Childs.Selected, which may just have changed, so
			// its node is repainted as well.
			RedrawTreeNodeFromTag(bc);
		}
		else if(tag is Part)
		{
			Part part = tag as Part;
			NotifySelectedJointChanged(part);
		}
		else if(tag is Terrain)
		{
			ITerrainDocument terrainDoc = src as ITerrainDocument;
			NotifySelectedTerrainChanged(terrainDoc);
		}
	}

	/// <summary>
	/// Only slots, materials and rigid bodies have user-editable names; every other node's text
	/// comes from a fixed resource label or from the model.
	/// </summary>
	private void tvAsset_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		if((e.Node.Tag is MaterialSlot) ||
			(e.Node.Tag is Material) ||
			(e.Node.Tag is BasicChild))
		{
			return;	// 編集
		}
		e.CancelEdit = true;	// 編集取消し
	}

	private void tvAsset_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		// 選択されたTreeNodeタグにより処理を分岐
		if(e.Node.Tag is MaterialSlot)
		{
			MaterialSlot ms = e.Node.Tag as MaterialSlot;
			// The model may keep a different name than the one typed; reading Name back detects
			// that, e.g. typing "Slot2" when the slot keeps "Slot1" restores "Slot1" and cancels
			// the edit.
			ms.Name = e.Label;  // 新しいラベルをマテリアルスロット名に設定
			if(ms.Name.Equals(e.Label) == false)	// リネーム失敗
			{
				e.Node.Text = ms.Name;	// 変更前の名前に戻す
				e.CancelEdit = true;	// 編集取消し
			}
		}
		else if(e.Node.Tag is Material)
		{
			Material mt = e.Node.Tag as Material;
			mt.Name = e.Label;  //新しいラベルをマテリアル名に設定
			if(mt.Name.Equals(e.Label) == false)	// リネーム失敗
			{
				e.Node.Text = mt.Name;	// 変更前の名前に戻す
				e.CancelEdit = true;	// 編集取消し
			}
		}
		else if(e.Node.Tag is BasicChild && e.Label != null)	// null: the edit was cancelled
		{
			BasicChild bc = e.Node.Tag as BasicChild;
			bc.Name = e.Label;
			e.Node.Text = e.Label;
		}
	}

	/// <summary>
	/// Owner-draws only the label text (DrawMode is OwnerDrawText), so icons and lines stay drawn
	/// by the tree.
	/// </summary>
	private void tvAsset_DrawNode(object sender, DrawTreeNodeEventArgs e)
	{
		Rectangle rect = e.Bounds;
		// The text rectangle is two pixels wider than the node bounds; for bounds 80 wide the text
		// gets 82.
		Rectangle textRect = new Rectangle(rect.X, e.Bounds.Y, (e.Bounds.Width + 2), e.Bounds.Height);

		Brush brush = null;
		// Highlight text colour is used only when the node is both selected and the tree has
		// focus; an unfocused selection falls back to the normal text colour.
		if((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
		{
			if((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)
			{
				brush = SystemBrushes.HighlightText;
			}
			else
			{
				brush = SystemBrushes.WindowText;
			}
		}
		else
		{
			brush = SystemBrushes.WindowText;
		}

		// The underline shows the model's selection, which can differ from the tree's highlighted
		// node, e.g. a slot stays underlined while one of its materials is highlighted.
		bool selected = false;

		if(e.Node.Tag is MaterialSlot)
		{
			// A slot node exists only when the source has slots, so this collection is not null
			// here.
			MaterialSlotCollection msc = this.MaterialSlotCollection;
			MaterialSlot ms = e.Node.Tag as MaterialSlot;
			selected = (msc.Selected == ms);
		}
		else if(e.Node.Tag is Material)
		{
			Material mt = e.Node.Tag as Material;
			selected = mt.IsActive;
		}
		else if(e.Node.Tag is BasicChild)
		{
			IBasicDocument doc = src as IBasicDocument;
			BasicChild bc = e.Node.Tag as BasicChild;
			selected = (doc.DynamicsDesigner.Childs.Selected == bc);
		}
		else if(e.Node.Tag is Shape)
		{
			// A shape's selection is read from its parent rigid body, so this relies on shape
			// nodes being children of rigid body nodes.
			BasicChild bc = e.Node.Parent.Tag as BasicChild;
			Shape shape = e.Node.Tag as Shape;
			selected = (bc.Shapes.Selected == shape);
		}
		e.Graphics.DrawString(e.Node.Text,
							selected ? this.tvAssetSelectedFont : tvAsset.Font,
							brush,
							textRect,
							this.tvAssetTextFormat);
	}

	/// <summary>
	/// Enables each menu item from the Tag of the selected node; the right-click handler has
	/// already moved the selection to the clicked node before this runs.
	/// </summary>
	private void ctxMenu_Opening(object sender, CancelEventArgs e)
	{
		TreeNode selectedTreeNode = tvAsset.SelectedNode;
		object tag = selectedTreeNode != null ? selectedTreeNode.Tag : null;

		// モデル

		if(tag is ObjectModel)
		{
			ObjectModel om = tag as ObjectModel;
			// An object model's designer is used as an Actor; the character item is offered only
			// while the actor has no kinematic character.
			Actor actor = om.DynamicsDesigner as Actor;

			cmAdd.Enabled = true;
			cmAddMaterial.Enabled = false;
			cmAddController.Enabled = (actor.KinematicCharacter == null);
			cmAddController_Character.Enabled = (actor.KinematicCharacter == null);
			cmAddController_Wheel.Enabled = false;
			cmAddRigidBody.Enabled = true;
			// The collection decides whether another child of each type may be added.
			cmAddRigidBody_Collider.Enabled = actor.Childs.Addable(BasicChildType.Collider);
			cmAddRigidBody_Sensor.Enabled = actor.Childs.Addable(BasicChildType.Sensor);
			cmAddShape.Enabled = false;
			cmAddShape_Box.Enabled = false;
			cmAddShape_Capsule.Enabled = false;
			cmAddShape_Sphere.Enabled = false;
			cmAddJoint.Enabled = false;
			cmRemove.Enabled = false;
			cmRename.Enabled = false;
		}
		// マップ

		else if(tag is MapModel)
		{
			MapModel mm = tag as MapModel;

			cmAdd.Enabled = true;
			cmAddMaterial.Enabled = false;
			cmAddController.Enabled = false;
			cmAddController_Character.Enabled = false;
			cmAddController_Wheel.Enabled = false;
			cmAddRigidBody.Enabled = true;
			// A map offers Collider only while its terrain status is Destroyed, i.e. when no
			// terrain collider is in place.
			cmAddRigidBody_Collider.Enabled = mm.DynamicsDesigner.Status == TerrainStatus.Destroyed;
			cmAddRigidBody_Sensor.Enabled = false;
			cmAddShape.Enabled = false;
			cmAddShape_Box.Enabled = false;
			cmAddShape_Capsule.Enabled = false;
			cmAddShape_Sphere.Enabled = false;
			cmAddJoint.Enabled = false;
			cmRemove.Enabled = false;
			cmRename.Enabled = false;
		}
		// モデルノード

		else if(tag is Node)
		{
			Node node = tag as Node;

			// Model nodes without a dynamics designer get an all-disabled menu.
			if(node.DynamicsDesigner != null)	// ダイナミクスが有効
			{
				Part part = node.DynamicsDesigner as Part;

				cmAdd.Enabled = true;
				cmAddMaterial.Enabled = false;
				cmAddController.Enabled = true;
				cmAddController_Character.Enabled = false;
				cmAddController_Wheel.Enabled = false;
				cmAddRigidBody.Enabled = true;
				cmAddRigidBody_Collider.Enabled = part.Childs.Addable(BasicChildType.Collider);
				cmAddRigidBody_Sensor.Enabled = part.Childs.Addable(BasicChildType.Sensor);
				cmAddShape.Enabled = false;
				cmAddShape_Box.Enabled = false;
				cmAddShape_Capsule.Enabled = false;
				cmAddShape_Sphere.Enabled = false;
				// A part holds at most one joint, so Joint is offered only while none is set.
				cmAddJoint.Enabled = (part.Joint == null);
				cmRemove.Enabled = false;
				cmRename.Enabled = false;
			}
			else
			{
				cmAdd.Enabled = false; ;
				cmAddMaterial.Enabled = false;
				cmAddController.Enabled = false;
				cmAddController_Character.Enabled = false;
				cmAddController_Wheel.Enabled = false;
				cmAddRigidBody.Enabled = false;
				cmAddRigidBody_Collider.Enabled = false;
				cmAddRigidBody_Sensor.Enabled = false;
				cmAddShape.Enabled = false;
				cmAddShape_Box.Enabled = false;
				cmAddShape_Capsule.Enabled = false;
				cmAddShape_Sphere.Enabled = false;
				cmAddJoint.Enabled = false;
				cmRemove.Enabled = false;
				cmRename.Enabled = false;
			}
		}
		// マテリアル・スロット

		else if(tag is MaterialSlot)
		{
			cmAdd.Enabled = true;
			cmAddMaterial.Enabled = true;
			cmAddController.Enabled = false;
			cmAddController_Character.Enabled = false;
			cmAddController_Wheel.Enabled = false;
			cmAddRigidBody.Enabled = false;
			cmAddRigidBody_Collider.Enabled = false;
			cmAddRigidBody_Sensor.Enabled = false;
			cmAddShape.Enabled = false;
			cmAddShape_Box.Enabled = false;
			cmAddShape_Capsule.Enabled = false;
			cmAddShape_Sphere.Enabled = false;
			cmAddJoint.Enabled = false;
			cmRemove.Enabled = false;
			cmRename.Enabled = true;
		}
		// マテリアル

		else if(tag is Material)
		{
			Material mt = tag as Material;

			cmAdd.Enabled = false;
			cmAddMaterial.Enabled = false;
			cmAddController.Enabled = false;
			cmAddController_Character.Enabled = false;
			cmAddController_Wheel.Enabled = false;
			cmAddRigidBody.Enabled = false;
			cmAddRigidBody_Collider.Enabled = false;
			cmAddRigidBody_Sensor.Enabled = false;
			cmAddShape.Enabled = false;
			cmAddShape_Box.Enabled = false;
			cmAddShape_Capsule.Enabled = false;
			cmAddShape_Sphere.Enabled = false;
			cmAddJoint.Enabled = false;
			// The default material cannot be removed, only renamed.
			cmRemove.Enabled = !mt.IsDefault;
			cmRename.Enabled = true;
		}
		// リジッドボディ

		else if(tag is BasicChild)
		{
			cmAdd.Enabled = true;
			cmAddMaterial.Enabled = false;
			cmAddController.Enabled = false;
			cmAddController_Character.Enabled = false;
			cmAddController_Wheel.Enabled = false;
			cmAddRigidBody.Enabled = false;
			cmAddRigidBody_Collider.Enabled = false;
			cmAddRigidBody_Sensor.Enabled = false;
			cmAddShape.Enabled = true;
			cmAddShape_Box.Enabled = true;
			cmAddShape_Capsule.Enabled = true;
			cmAddShape_Sphere.Enabled = true;
			cmAddJoint.Enabled = false;
			cmRemove.Enabled = true;
			cmRename.Enabled = true;
		}
		// シェイプ

		else if(tag is Shape)
		{
			cmAdd.Enabled = false;
			cmAddMaterial.Enabled = false;
			cmAddController.Enabled = false;
			cmAddController_Character.Enabled = false;
			cmAddController_Wheel.Enabled = false;
			cmAddRigidBody.Enabled = false;
			cmAddRigidBody_Collider.Enabled = false;
			cmAddRigidBody_Sensor.Enabled = false;
			cmAddShape.Enabled = false;
			cmAddShape_Box.Enabled = false;
			cmAddShape_Capsule.Enabled = false;
			cmAddShape_Sphere.Enabled = false;
			cmAddJoint.Enabled = false;
			cmRemove.Enabled = true;
			cmRename.Enabled = false;
		}
		// 何も該当しない場合

		else
		{
			// Any other tag, including null when nothing is selected, enables only Remove;
			// cmRemove_Click then returns on a null node and handles Actor, Part and Terrain tags.
			cmAdd.Enabled = false;
			cmAddMaterial.Enabled = false;
			cmAddController.Enabled = false;
			cmAddController_Character.Enabled = false;
			cmAddController_Wheel.Enabled = false;
			cmAddRigidBody.Enabled = false;
			cmAddRigidBody_Collider.Enabled = false;
			cmAddRigidBody_Sensor.Enabled = false;
			cmAddShape.Enabled = false;
			cmAddShape_Box.Enabled = false;
			cmAddShape_Capsule.Enabled = false;
			cmAddShape_Sphere.Enabled = false;
			cmAddJoint.Enabled = false;
			cmRemove.Enabled = true;
			cmRename.Enabled = false;
		}
	}

	private void cmAddMaterial_Click(object sender, EventArgs e)
	{
		TreeNode node = tvAsset.SelectedNode;

		if(node != null &&
			(node.Tag is MaterialSlot))
		{
			MaterialSlot slot = node.Tag as MaterialSlot;

			// Add may return null, in which case the tree is left unchanged.
			Material md = slot.Materials.Add();
			
			if(md != null)
			{
				// Selecting the new node raises AfterSelect, which makes the new material the
				// slot's active one and raises the material event.
				tvAsset.SelectedNode = AddTreeNode(node, md);
			}
		}
	}

	private void cmAddKinematicCharacter_Click(object sender, EventArgs e)
	{
		TreeNode node = tvAsset.SelectedNode;

		// The menu enables this item only when the actor has no character, so the exception below
		// is reached only if that check is bypassed.
		if(node.Tag is ObjectModel)
		{
			ObjectModel om = node.Tag as ObjectModel;
			Actor actor = om.DynamicsDesigner as Actor;

			if(actor.KinematicCharacter == null)
			{
				actor.KinematicCharacter = new KinematicCharacter();
				// The character node is tagged with the actor, not the character object, which is
				// why other handlers test for Actor.
				tvAsset.SelectedNode = AddTreeNode(node, actor);
			}
			else
			{
				throw new Exception("アセット : キネマティックキャラクターの追加に失敗しました");
			}
		}
	}

	private void cmAddRigidBody_Collider_Click(object sender, EventArgs e)
	{
		TreeNode node = tvAsset.SelectedNode;

		if(node.Tag is IBasicDocument)
		{
			IBasicDocument doc = node.Tag as IBasicDocument;
			// The new collider node is selected, so AfterSelect also makes it the designer's
			// selected child.
			BasicChild bc = doc.DynamicsDesigner.Childs.Add(BasicChildType.Collider);
			tvAsset.SelectedNode = AddTreeNode(node, bc);
		}
		else if(node.Tag is ITerrainDocument)
		{
			ITerrainDocument doc = node.Tag as ITerrainDocument;

			using(OpenFileDialog ofd = new OpenFileDialog())	// OpenFileDialogクラスのインスタンスを作成
			{
				ofd.Filter = Properties.Resources.FILE_FILTER_INPUTMODEL;
				ofd.FilterIndex = 1;

				if(ofd.ShowDialog() == DialogResult.OK)	// ダイアログを表示
				{
					// MapCollision_ImportFinished is called when the task completes; the tree is
					// not changed until then.
					backgroundWorker.AddTask(new ImportMapCollisionTask(doc.DynamicsDesigner, ofd.FileName, 5), new EventHandler(this.MapCollision_ImportFinished));
				}
			}
		}
	}

	private void cmAddRigidBody_Sensor_Click(object sender, EventArgs e)
	{
		TreeNode node = tvAsset.SelectedNode;

		if(node.Tag is IBasicDocument)
		{
			IBasicDocument doc = node.Tag as IBasicDocument;
			BasicChild bc = doc.DynamicsDesigner.Childs.Add(BasicChildType.Sensor);
			tvAsset.SelectedNode = AddTreeNode(node, bc);
		}
	}

	/// <summary>
	/// Each shape and joint item passes its concrete type to a shared helper that validates it and
	/// builds the instance by reflection.
	/// </summary>
	private void cmAddShape_Box_Click(object sender, EventArgs e)
	{
		this.TryAddDynamicsShape(typeof(BoxShape));
	}

	private void cmAddShape_Capsule_Click(object sender, EventArgs e)
	{
		this.TryAddDynamicsShape(typeof(CapsuleShape));
	}

	private void cmAddShape_Sphere_Click(object sender, EventArgs e)
	{
		this.TryAddDynamicsShape(typeof(SphereShape));
	}

	private void cmAddJoint_Point_Click(object sender, EventArgs e)
	{
		this.TryAddDynamicsJoint(typeof(PointJoint));
	}

	private void cmAddJoint_Hinge_Click(object sender, EventArgs e)
	{
		this.TryAddDynamicsJoint(typeof(HingeJoint));
	}

	private void cmAddJoint_Ball_Click(object sender, EventArgs e)
	{
		this.TryAddDynamicsJoint(typeof(BallJoint));
	}

	/// <summary>
	/// Each branch raises the cleared-selection event before detaching the node and removing the
	/// model object, so listeners drop the item first.
	/// </summary>
	private void cmRemove_Click(object sender, EventArgs e)
	{
		TreeNode node = tvAsset.SelectedNode;

		if(node == null)
		{
			return;
		}

		TreeNode parent = node.Parent;
		object tag = node.Tag;

		// マテリアル

		if(tag is Material)
		{
			// A material node's parent must be its slot; any other parent raises an exception
			// instead of removing anything.
			if(parent.Tag is MaterialSlot)
			{
				MaterialSlot ms = parent.Tag as MaterialSlot;
				Material mt = node.Tag as Material;
				parent.Nodes.Remove(node);
				ms.Materials.Remove(mt);
				// Re-sends the slot alone, which reports whatever material the slot now has active
				// after the removal.
				this.NotifySelectedMaterialChanged(ms);
			}
			else
			{
				throw new Exception("マテリアルの削除に失敗。\n親ノードのタグがマテリアルスロットではありません。");
			}
		}
		// ダイナミクス系

		else if(tag is Actor)
		{
			if(src is ObjectModel)
			{
				Actor actor = tag as Actor;
				this.NotifySelectedKinematicCharacterChanged(null);
				parent.Nodes.Remove(node);
				// Removing the character clears it from the actor while the actor itself stays in
				// the model.
				actor.KinematicCharacter = null;
			}
			else
			{
				throw new Exception("キネマティックキャラクターの削除に失敗。\n不正なソースが渡されています。");
			}
		}
		else if(tag is BasicChild)
		{
			if(src is IBasicDocument)
			{
				IBasicDocument doc = src as IBasicDocument;
				BasicChild bc = tag as BasicChild;

				this.NotifySelectedRigidBodyChanged(null);
				NotifySelectedShapeChanged(doc, null);
				parent.Nodes.Remove(node);

				// After removal the collection may choose another child as selected; if it does,
				// that child is reported so the panels show it.
				doc.DynamicsDesigner.Childs.Remove(bc);

				if(doc.DynamicsDesigner.Childs.Selected != null)
				{
					NotifySelectedRigidBodyChanged(doc.DynamicsDesigner.Childs.Selected);
				}
			}
			else
			{
				throw new Exception("リジッドボディ(ActorCollider)の削除に失敗。\n不正なソースが渡されています。");
			}
		}
		else if(tag is Shape)
		{
			if(src is IBasicDocument)
			{
				IBasicDocument doc = src as IBasicDocument;
				BasicChild bc = parent.Tag as BasicChild;
				Shape shape = tag as Shape;

				NotifySelectedShapeChanged(doc, null);
				parent.Nodes.Remove(node);

				// As with rigid bodies, any shape the collection selects after the removal is
				// reported.
				bc.Shapes.Remove(shape);

				if(bc.Shapes.Selected != null)
				{
					NotifySelectedShapeChanged(doc, bc.Shapes.Selected);
				}
			}
			else
			{
				throw new Exception("シェイプの削除に失敗。\n不正なソースが渡されています。");
			}
		}
		else if(tag is Part)
		{
			if(src is Node)
			{
				Part part = tag as Part;
				Joint joint = part.Joint;

				this.NotifySelectedJointChanged(null);
				parent.Nodes.Remove(node);
				// Clearing Joint leaves the part in place, which lets the menu offer Add Joint
				// again.
				part.Joint = null;
			}
			else
			{
				throw new Exception("ジョイントの削除に失敗。\n不正なソースが渡されています。");
			}
		}
		else if(tag is Terrain)
		{
			if(src is ITerrainDocument)
			{
				ITerrainDocument doc = src as ITerrainDocument;

				// Sent with imported=false so the terrain event reports no collider before the
				// terrain is destroyed.
				this.NotifySelectedTerrainChanged(doc, false);
				parent.Nodes.Remove(node);

				doc.DynamicsDesigner.Destroy();
			}
			else
			{
				throw new Exception("リジッドボディ(TerrainCollider)の削除に失敗。\n不正なソースが渡されています。");
			}
		}
	}

	/// <summary>
	/// Starts editing the selected node's label; tvAsset_BeforeLabelEdit still decides whether the
	/// edit proceeds.
	/// </summary>
	private void cmRename_Click(object sender, EventArgs e)
	{
		TreeNode node = tvAsset.SelectedNode;

		if(node != null)
		{
			node.BeginEdit();
		}
	}

	//-------------------------------------------------------------------------

	private MaterialSlotCollection MaterialSlotCollection
	{
		get
		{
			MaterialSlotCollection ret = null;

			if(src is ObjectModel)
			{
				ObjectModel om = src as ObjectModel;
				ret = om.MaterialSlots;
			}
			else if(src is MapModel)
			{
				MapModel mm = src as MapModel;
				ret = mm.MaterialSlots;
			}
			else if(src is MeshNode)
			{
				MeshNode node = src as MeshNode;
				ret = node.MaterialSlots;
			}

			return ret;
		}
	}

	//-------------------------------------------------------------------------
	// 各コントロールに対して有効状態を設定

	private void UpdateControlState()
	{
		bool enabled = (src != null);

		foreach(Control control in this.Controls)
		{
			control.Enabled = enabled;
		}
	}

	/// <summary>
	/// Adds one node per slot with its materials as children, expands only the slot the collection
	/// marks as selected, and then reports that slot.
	/// </summary>
	private void AddMaterialSlots(
		TreeNode parentTreeNode,
		MaterialSlotCollection materialSlots)
	{
		foreach(MaterialSlot materialSlot in materialSlots)
		{
			TreeNode materialSlotNode = AddTreeNode(
				parentTreeNode,
				materialSlot);

			foreach(Material material in materialSlot.Materials)
			{
				AddTreeNode(materialSlotNode, material);
			}

			if(materialSlots.Selected == materialSlot)
			{
				materialSlotNode.Expand();
			}
		}

		// Reports the collection's selected slot through the material event; a null selection
		// sends an empty event.
		this.NotifySelectedMaterialChanged(materialSlots.Selected);
	}

	/// <summary>
	/// Adds the physics nodes for a rigid-body document and reports each physics selection, in the
	/// order character, rigid body, shape, joint.
	/// </summary>
	private void AddPhysics(
		TreeNode parentTreeNode,
		IBasicDocument dynDoc)
	{
		Basic dynamicsDesigner = dynDoc.DynamicsDesigner;

		// With no designer the method returns before raising any physics event.
		if(dynamicsDesigner == null)
		{
			return;
		}

		// キネマティックキャラクター

		if(dynamicsDesigner is Actor)
		{
			Actor dynActor = dynamicsDesigner as Actor;

			// The character node appears only when the actor has a kinematic character; otherwise
			// null is reported so the character panel clears.
			if(dynActor.KinematicCharacter != null)
			{
				AddTreeNode(parentTreeNode, dynActor);
				NotifySelectedKinematicCharacterChanged(dynActor);
			}
			else
			{
				NotifySelectedKinematicCharacterChanged(null);
			}
		}
		else
		{
			NotifySelectedKinematicCharacterChanged(null);
		}

		foreach(BasicChild bc in dynDoc.DynamicsDesigner.Childs)
		{
			TreeNode colRoot = AddTreeNode(
				parentTreeNode,
				bc);

			foreach(Shape shape in bc.Shapes)
			{
				AddTreeNode(
					colRoot,
					shape);
			}

			// Only the selected child's node is expanded, so its shapes are visible after a
			// rebuild.
			if(dynDoc.DynamicsDesigner.Childs.Selected == bc)
			{
				colRoot.Expand();
			}
		}

		NotifySelectedRigidBodyChanged(dynDoc.DynamicsDesigner.Childs.Selected);

		if(dynDoc.DynamicsDesigner.Childs.Selected != null)
		{
			BasicChild bc = dynDoc.DynamicsDesigner.Childs.Selected;
			// Passing the child's current selection back in keeps it unchanged but repaints that
			// shape's node.
			NotifySelectedShapeChanged(dynDoc, bc, bc.Shapes.Selected);
		}
		else
		{
			NotifySelectedShapeChanged(dynDoc, null, null);
		}

		// ジョイント

		if(dynamicsDesigner is Part)
		{
			Part dynPart = dynamicsDesigner as Part;

			if(dynPart.Joint != null)
			{
				AddTreeNode(parentTreeNode, dynPart);
				this.NotifySelectedJointChanged(dynPart);
			}
			else
			{
				this.NotifySelectedJointChanged(null);
			}
		}
	}

	//-------------------------------------------------------------------------

	private void AddPhysics(
		TreeNode parentTreeNode,
		ITerrainDocument dynDoc)
	{
		Terrain dynTerrain = dynDoc.DynamicsDesigner;

		if(dynTerrain.Status == TerrainStatus.Available)
		{
			AddTreeNode(parentTreeNode, dynTerrain);
		}

		this.NotifySelectedTerrainChanged(dynDoc);
	}

	//-------------------------------------------------------------------------
	// ダイナミクスシェイプを有効な場合のみ解決して追加する

	private void TryAddDynamicsShape(Type type)
	{
		// Only the three known shape types are accepted; any other type does nothing.
		if(type.Equals(typeof(BoxShape)) ||
			type.Equals(typeof(CapsuleShape)) ||
			type.Equals(typeof(SphereShape)))
		{
			TreeNode node = tvAsset.SelectedNode;

			// Acts only when a rigid body node is selected, matching the menu, which enables shape
			// items only for that node kind.
			if(node.Tag is BasicChild)
			{
				IBasicDocument doc = src as IBasicDocument;
				BasicChild bc = node.Tag as BasicChild;
				// The shape type is built through the constructor that takes the document's first
				// bounding box; a type without such a constructor fails here.
				Shape shape = Activator.CreateInstance(type, doc.BoundingBoxes[0]) as Shape;
				bc.Shapes.Add(shape);

				// Selecting the new shape node raises AfterSelect, which makes it the rigid body's
				// selected shape.
				tvAsset.SelectedNode = AddTreeNode(node, shape);
			}
		}
	}

	//-------------------------------------------------------------------------
	// ダイナミクスジョイントを有効な場合のみ解決して追加する

	private void TryAddDynamicsJoint(Type type)
	{
		// Only the three known joint types are accepted; any other type does nothing.
		if(type.Equals(typeof(PointJoint)) ||
			type.Equals(typeof(HingeJoint)) ||
			type.Equals(typeof(BallJoint)))
		{
			TreeNode node = tvAsset.SelectedNode;

			if(node.Tag is IBasicDocument)
			{
				IBasicDocument doc = node.Tag as IBasicDocument;

				if(doc.DynamicsDesigner != null &&
					(doc.DynamicsDesigner is Part))
				{
					Part part = doc.DynamicsDesigner as Part;
					// Assigning replaces any existing joint; the menu offers this only while Joint
					// is null.
					part.Joint = Activator.CreateInstance(type) as Joint;
					// The joint node is tagged with the part, so its text and icon are taken from
					// part.Joint in AddTreeNode.
					tvAsset.SelectedNode = AddTreeNode(node, part);
				}
			}
		}
	}

	/// <summary>
	/// Creates a node with text, icon and Tag for one model object and appends it under the given
	/// parent, or as a root when the parent is null.
	/// </summary>
	private TreeNode AddTreeNode(TreeNode parentTreeNode, object tag)
	{
		TreeNode node = new TreeNode();
		string name = "";
		string imageKey = "";

		// Order matters: Model is tested first, and Actor and Terrain are tested before
		// BasicChild, so the most specific branch that matches comes first.
		if(tag is Model)
		{
			Model m = tag as Model;
			name = m.Name;
			imageKey = IK_MODEL_NODE;
		}
		else if(tag is Node)
		{
			Node n = tag as Node;
			name = n.Name;
			if(n is EmptyNode)
			{
				imageKey = IK_EMPTY_NODE;
			}
			else if(n is MeshNode)
			{
				imageKey = IK_MESH_NODE;
			}
			else if(n is BoneNode)
			{
				imageKey = IK_BONE_NODE;
			}
		}
		else if(tag is MaterialSlot)
		{
			MaterialSlot ms = tag as MaterialSlot;
			name = ms.Name;
			imageKey = IK_MATERIAL_SLOT;
		}
		else if(tag is Material)
		{
			Material mt = tag as Material;
			name = mt.Name;
			imageKey = mt.IsDefault ? IK_MATERIAL_DEF : IK_MATERIAL;
		}
		else if(tag is Actor)
		{
			// Characters, terrain colliders, shapes and joints get fixed resource labels, so
			// renaming them is refused in BeforeLabelEdit.
			name = Properties.Resources.EN_CHARACTER;
			imageKey = IK_KINEMATIC_CHARACTER;
		}
		else if(tag is Terrain)
		{
			name = Resources.EN_COLLIDER;
			imageKey = IK_COLLIDER;
		}
		else if(tag is BasicChild)
		{
			BasicChild bc = tag as BasicChild;

			if(bc.Type == BasicChildType.Collider)
			{
				name = bc.Name;
				imageKey = IK_COLLIDER;
			}
			else if(bc.Type == BasicChildType.Sensor)
			{
				name = bc.Name;
				imageKey = IK_SENSOR;
			}
			else
			{
				name = Resources.EN_UNKNOWN;
				imageKey = IK_COLLIDER;
			}
		}
		else if(tag is Shape)
		{
			if(tag is BoxShape)
			{
				name = Resources.EN_BOX_SHAPE;
				imageKey = IK_BOX_SHAPE;
			}
			else if(tag is CapsuleShape)
			{
				name = Resources.EN_CAPSULE_SHAPE;
				imageKey = IK_CAPSULE_SHAPE;
			}
			else if(tag is SphereShape)
			{
				name = Resources.EN_SPHERE_SHAPE;
				imageKey = IK_SPHERE_SHAPE;
			}
			else
			{
				name = Resources.EN_UNKNOWN;
				imageKey = IK_BOX_SHAPE;
			}
		}
		else if(tag is Part)
		{
			Part part = tag as Part;

			if(part.Joint != null)
			{
				Joint joint = part.Joint;

				if(joint is PointJoint)
				{
					name = Resources.EN_POINT_JOINT;
					imageKey = IK_POINT_JOINT;
				}
				else if(joint is HingeJoint)
				{
					name = Resources.EN_HINGE_JOINT;
					imageKey = IK_HINGE_JOINT;
				}
				else if(joint is BallJoint)
				{
					name = Resources.EN_BALL_JOINT;
					imageKey = IK_BALL_JOINT;
				}
				else
				{
					name = Resources.EN_UNKNOWN;
					imageKey = IK_POINT_JOINT;
				}
			}
			else
			{
				name = Resources.EN_UNKNOWN;
				imageKey = IK_POINT_JOINT;
			}
		}
		else
		{
			// Any tag type not handled above is rejected rather than shown as a blank node.
			throw new Exception("サポートされないアセットを追加しようとしました");
		}

		node.Text = name;
		// The same image is used selected and unselected, so a node's icon does not change when it
		// is highlighted.
		node.ImageKey = node.SelectedImageKey = imageKey;
		node.Tag = tag;

		if(parentTreeNode != null)
		{
			parentTreeNode.Nodes.Add(node);
		}
		else
		{
			tvAsset.Nodes.Add(node);
		}

		return node;
	}

	/// <summary>
	/// Repaints the node whose Tag is this object so DrawNode re-evaluates its underline; nothing
	/// happens for a null tag or an empty tree.
	/// </summary>
	private void RedrawTreeNodeFromTag(object tag)
	{
		if(tvAsset.Nodes.Count == 0 || tag == null)
		{
			return;
		}

		this.RedrawTreeNodeFromTag(tvAsset.Nodes[0], tag);
	}

	/// <summary>
	/// Depth-first search by reference from the root; it stops descending at the first match, so
	/// only one node per object is invalidated.
	/// </summary>
	private void RedrawTreeNodeFromTag(TreeNode treeNode, object tag)
	{
		if(treeNode.Tag == tag)
		{
			tvAsset.Invalidate(treeNode.Bounds);
			return;
		}

		foreach(TreeNode childTreeNode in treeNode.Nodes)
		{
			this.RedrawTreeNodeFromTag(childTreeNode, tag);
		}
	}

	// SelectedMaterialChanged送出用メソッド
	private void NotifySelectedMaterialChanged(MaterialSlot materialSlot)
	{
		this.NotifySelectedMaterialChanged(materialSlot, null);
	}

	/// <summary>
	/// With a slot, makes it the collection's selected slot and, if a material is given, the slot's
	/// active material, repainting the nodes that lost either role.
	/// </summary>
	private void NotifySelectedMaterialChanged(MaterialSlot materialSlot, Material material)
	{
		if(materialSlot != null)
		{
			MaterialSlotCollection msc = this.MaterialSlotCollection;

			// Only a change of slot triggers the assignment and repaint; reselecting the same slot
			// skips both.
			if(msc.Selected != materialSlot)
			{
				MaterialSlot oldms = msc.Selected;
				msc.Selected = materialSlot;
				this.RedrawTreeNodeFromTag(oldms);
			}

			if(material != null)
			{
				Material oldmt = materialSlot.Materials.ActiveMaterial;
				materialSlot.Materials.ActiveMaterial = material;
				this.RedrawTreeNodeFromTag(oldmt);
			}
			else
			{
				// Without a material argument the slot's current active material is reported
				// unchanged.
				material = materialSlot.Materials.ActiveMaterial;
			}

			if(SelectedMaterialChanged != null)
			{
				if(material != null)
				{
					SelectedMaterialChanged(this, new MaterialEventArgs(materialSlot, material));
				}
				else
				{
					// A slot with no active material sends an empty event rather than a slot with
					// a null material.
					SelectedMaterialChanged(this, new MaterialEventArgs(null, null));
				}
			}
		}
		else
		{
			if(SelectedMaterialChanged != null)
			{
				SelectedMaterialChanged(this, new MaterialEventArgs(null, null));
			}
		}
	}

	private void NotifySelectedKinematicCharacterChanged(Actor dynActor)
	{
		if(SelectedKinematicCharacterChanged != null)
		{
			SelectedKinematicCharacterChanged(this, new KinematicCharacterEventArgs(dynActor));
		}
	}

	private void NotifySelectedTerrainChanged(ITerrainDocument dynDoc)
	{
		if(SelectedTerrainChanged != null)
		{
			SelectedTerrainChanged(this, new TerrainEventArgs(dynDoc));
		}
	}

	private void NotifySelectedTerrainChanged(ITerrainDocument dynDoc, bool imported)
	{
		if(SelectedTerrainChanged != null)
		{
			SelectedTerrainChanged(this, new TerrainEventArgs(dynDoc, imported));
		}
	}

	private void NotifySelectedRigidBodyChanged(BasicChild dynBasicChild)
	{
		if(SelectedRigidBodyChanged != null)
		{
			SelectedRigidBodyChanged(this, new RigidBodyEventArgs(dynBasicChild));
		}
	}

	// SelectedRigidBodyChanged送出用メソッド
	private void NotifySelectedRigidBodyChanged(Basic dynBasic, BasicChild dynBasicChild)
	{
		if(SelectedRigidBodyChanged != null)
		{
			BasicChild bc = dynBasic.Childs.Selected;
			dynBasic.Childs.Selected = dynBasicChild;
			this.RedrawTreeNodeFromTag(bc);

			SelectedRigidBodyChanged(this, new RigidBodyEventArgs(dynBasicChild));
		}
	}

	// SelectedShapeChanged送出用メソッド
	private void NotifySelectedShapeChanged(IBasicDocument dynDoc, Shape dynShape)
	{
		if(dynDoc == null)
		{
			throw new ArgumentNullException("dynDoc");
		}

		if(SelectedShapeChanged != null)
		{
			SelectedShapeChanged(this, new ShapeEventArgs(dynDoc, dynShape));
		}
	}

	/// <summary>
	/// With a rigid body, makes the given shape its selected shape and repaints the node of the one
	/// it replaced; a null rigid body only reports.
	/// </summary>
	private void NotifySelectedShapeChanged(IBasicDocument dynDoc, BasicChild dynBasicChild, Shape dynShape)
	{
		if(dynDoc == null)
		{
			throw new ArgumentNullException("dynDoc");
		}

		if(dynBasicChild != null)
		{
			Shape shape = dynBasicChild.Shapes.Selected;
			dynBasicChild.Shapes.Selected = dynShape;
			this.RedrawTreeNodeFromTag(shape);
		}

		if(SelectedShapeChanged != null)
		{
			SelectedShapeChanged(this, new ShapeEventArgs(dynDoc, dynShape));
		}
	}

	private void NotifySelectedJointChanged(Part dynPart)
	{
		if(SelectedJointChanged != null)
		{
			SelectedJointChanged(this, new JointEventArgs(dynPart));
		}
	}

	//-------------------------------------------------------------------------

	private void MapCollision_ImportFinished(object sender, EventArgs e)
	{
		if(tvAsset.Nodes.Count > 0)
		{
			TreeNode treeNode = tvAsset.Nodes[0];

			if(treeNode.Tag is ITerrainDocument)
			{
				ITerrainDocument doc = treeNode.Tag as ITerrainDocument;

				// A failed import leaves the status other than Available, and then no node is
				// added.
				if(doc.DynamicsDesigner.Status == TerrainStatus.Available)
				{
					// Selecting the new terrain node raises AfterSelect, which sends the terrain
					// event.
					tvAsset.SelectedNode = AddTreeNode(treeNode, doc.DynamicsDesigner);
				}
			}
		}
	}

	//-------------------------------------------------------------------------

	protected override void Dispose(
		bool disposing)
	{
		// components owns the context menu and image list, so disposing it releases them with the
		// form.
		if(disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the tree and menu and wires the handlers; OwnerDrawText is what makes
	/// tvAsset_DrawNode run, LabelEdit enables the F2 and Rename paths, and HideSelection false
	/// keeps the highlight visible when the tree loses focus.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.tvAsset = new System.Windows.Forms.TreeView();
		this.ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.cmAdd = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddMaterial = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.cmAddRigidBody = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddRigidBody_Collider = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddRigidBody_Sensor = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddShape = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddShape_Box = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddShape_Capsule = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddShape_Sphere = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddJoint = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddJoint_Point = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddJoint_Hinge = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddJoint_Ball = new System.Windows.Forms.ToolStripMenuItem();
		this.cmRemove = new System.Windows.Forms.ToolStripMenuItem();
		this.cmSeparator0 = new System.Windows.Forms.ToolStripSeparator();
		this.cmRename = new System.Windows.Forms.ToolStripMenuItem();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.cmAddController = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddController_Character = new System.Windows.Forms.ToolStripMenuItem();
		this.cmAddController_Wheel = new System.Windows.Forms.ToolStripMenuItem();
		this.ctxMenu.SuspendLayout();
		this.SuspendLayout();
		// 
		// tvAsset
		// 
		this.tvAsset.ContextMenuStrip = this.ctxMenu;
		this.tvAsset.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tvAsset.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
		this.tvAsset.HideSelection = false;
		this.tvAsset.ImageIndex = 0;
		this.tvAsset.ImageList = this.imageList;
		this.tvAsset.LabelEdit = true;
		this.tvAsset.Location = new System.Drawing.Point(0, 0);
		this.tvAsset.Name = "tvAsset";
		this.tvAsset.SelectedImageIndex = 0;
		this.tvAsset.ShowRootLines = false;
		this.tvAsset.Size = new System.Drawing.Size(284, 262);
		this.tvAsset.TabIndex = 0;
		this.tvAsset.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvAsset_DrawNode);
		this.tvAsset.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvAsset_AfterLabelEdit);
		this.tvAsset.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAsset_AfterSelect);
		this.tvAsset.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvAsset_KeyUp);
		this.tvAsset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvAsset_MouseDown);
		this.tvAsset.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvAsset_BeforeLabelEdit);
		// 
		// ctxMenu
		// 
		this.ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmAdd,
            this.cmRemove,
            this.cmSeparator0,
            this.cmRename});
		this.ctxMenu.Name = "ctxMenu";
		this.ctxMenu.Size = new System.Drawing.Size(156, 98);
		this.ctxMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenu_Opening);
		// 
		// cmAdd
		// 
		this.cmAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmAddMaterial,
            this.toolStripSeparator2,
            this.cmAddRigidBody,
            this.cmAddShape,
            this.cmAddJoint,
            this.cmAddController});
		this.cmAdd.Name = "cmAdd";
		this.cmAdd.Size = new System.Drawing.Size(155, 22);
		this.cmAdd.Text = "追加(&A)";
		// 
		// cmAddMaterial
		// 
		this.cmAddMaterial.Name = "cmAddMaterial";
		this.cmAddMaterial.Size = new System.Drawing.Size(178, 22);
		this.cmAddMaterial.Text = "マテリアル(&M)";
		this.cmAddMaterial.Click += new System.EventHandler(this.cmAddMaterial_Click);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
		// 
		// cmAddRigidBody
		// 
		this.cmAddRigidBody.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmAddRigidBody_Collider,
            this.cmAddRigidBody_Sensor});
		this.cmAddRigidBody.Name = "cmAddRigidBody";
		this.cmAddRigidBody.Size = new System.Drawing.Size(178, 22);
		this.cmAddRigidBody.Text = "リジッドボディ(&R)";
		// 
		// cmAddRigidBody_Collider
		// 
		this.cmAddRigidBody_Collider.Name = "cmAddRigidBody_Collider";
		this.cmAddRigidBody_Collider.Size = new System.Drawing.Size(154, 22);
		this.cmAddRigidBody_Collider.Text = "コライダー(&C)";
		this.cmAddRigidBody_Collider.Click += new System.EventHandler(this.cmAddRigidBody_Collider_Click);
		// 
		// cmAddRigidBody_Sensor
		// 
		this.cmAddRigidBody_Sensor.Name = "cmAddRigidBody_Sensor";
		this.cmAddRigidBody_Sensor.Size = new System.Drawing.Size(154, 22);
		this.cmAddRigidBody_Sensor.Text = "センサー(&S)";
		this.cmAddRigidBody_Sensor.Click += new System.EventHandler(this.cmAddRigidBody_Sensor_Click);
		// 
		// cmAddShape
		// 
		this.cmAddShape.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmAddShape_Box,
            this.cmAddShape_Capsule,
            this.cmAddShape_Sphere});
		this.cmAddShape.Name = "cmAddShape";
		this.cmAddShape.Size = new System.Drawing.Size(178, 22);
		this.cmAddShape.Text = "シェイプ(&S)";
		// 
		// cmAddShape_Box
		// 
		this.cmAddShape_Box.Name = "cmAddShape_Box";
		this.cmAddShape_Box.Size = new System.Drawing.Size(152, 22);
		this.cmAddShape_Box.Text = "ボックス(&B)";
		this.cmAddShape_Box.Click += new System.EventHandler(this.cmAddShape_Box_Click);
		// 
		// cmAddShape_Capsule
		// 
		this.cmAddShape_Capsule.Name = "cmAddShape_Capsule";
		this.cmAddShape_Capsule.Size = new System.Drawing.Size(152, 22);
		this.cmAddShape_Capsule.Text = "カプセル(&C)";
		this.cmAddShape_Capsule.Click += new System.EventHandler(this.cmAddShape_Capsule_Click);
		// 
		// cmAddShape_Sphere
		// 
		this.cmAddShape_Sphere.Name = "cmAddShape_Sphere";
		this.cmAddShape_Sphere.Size = new System.Drawing.Size(152, 22);
		this.cmAddShape_Sphere.Text = "スフィア(&S)";
		this.cmAddShape_Sphere.Click += new System.EventHandler(this.cmAddShape_Sphere_Click);
		// 
		// cmAddJoint
		// 
		this.cmAddJoint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmAddJoint_Point,
            this.cmAddJoint_Hinge,
            this.cmAddJoint_Ball});
		this.cmAddJoint.Name = "cmAddJoint";
		this.cmAddJoint.Size = new System.Drawing.Size(178, 22);
		this.cmAddJoint.Text = "ジョイント(&J)";
		// 
		// cmAddJoint_Point
		// 
		this.cmAddJoint_Point.Name = "cmAddJoint_Point";
		this.cmAddJoint_Point.Size = new System.Drawing.Size(152, 22);
		this.cmAddJoint_Point.Text = "ポイント(&P)";
		this.cmAddJoint_Point.Click += new System.EventHandler(this.cmAddJoint_Point_Click);
		// 
		// cmAddJoint_Hinge
		// 
		this.cmAddJoint_Hinge.Name = "cmAddJoint_Hinge";
		this.cmAddJoint_Hinge.Size = new System.Drawing.Size(152, 22);
		this.cmAddJoint_Hinge.Text = "ヒンジ(&H)";
		this.cmAddJoint_Hinge.Click += new System.EventHandler(this.cmAddJoint_Hinge_Click);
		// 
		// cmAddJoint_Ball
		// 
		this.cmAddJoint_Ball.Name = "cmAddJoint_Ball";
		this.cmAddJoint_Ball.Size = new System.Drawing.Size(152, 22);
		this.cmAddJoint_Ball.Text = "ボール(&B)";
		this.cmAddJoint_Ball.Click += new System.EventHandler(this.cmAddJoint_Ball_Click);
		// 
		// cmRemove
		// 
		this.cmRemove.Name = "cmRemove";
		this.cmRemove.Size = new System.Drawing.Size(155, 22);
		this.cmRemove.Text = "削除(&R)";
		this.cmRemove.Click += new System.EventHandler(this.cmRemove_Click);
		// 
		// cmSeparator0
		// 
		this.cmSeparator0.Name = "cmSeparator0";
		this.cmSeparator0.Size = new System.Drawing.Size(152, 6);
		// 
		// cmRename
		// 
		this.cmRename.Name = "cmRename";
		this.cmRename.Size = new System.Drawing.Size(155, 22);
		this.cmRename.Text = "名前の変更(&N)";
		this.cmRename.Click += new System.EventHandler(this.cmRename_Click);
		// 
		// imageList
		// 
		this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
		this.imageList.ImageSize = new System.Drawing.Size(16, 16);
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		// 
		// cmAddController
		// 
		this.cmAddController.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmAddController_Character,
            this.cmAddController_Wheel});
		this.cmAddController.Name = "cmAddController";
		this.cmAddController.Size = new System.Drawing.Size(178, 22);
		this.cmAddController.Text = "コントローラー(&C)";
		// 
		// cmAddController_Character
		// 
		this.cmAddController_Character.Name = "cmAddController_Character";
		this.cmAddController_Character.Size = new System.Drawing.Size(166, 22);
		this.cmAddController_Character.Text = "キャラクター(&K)";
		this.cmAddController_Character.Click += new System.EventHandler(this.cmAddKinematicCharacter_Click);
		// 
		// cmAddController_Wheel
		// 
		this.cmAddController_Wheel.Name = "cmAddController_Wheel";
		this.cmAddController_Wheel.Size = new System.Drawing.Size(166, 22);
		this.cmAddController_Wheel.Text = "ホイール(&W)";
		// 
		// AssetForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(284, 262);
		this.Controls.Add(this.tvAsset);
		this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.Name = "AssetForm";
		this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Float;
		this.Text = "アセット";
		this.ctxMenu.ResumeLayout(false);
		this.ResumeLayout(false);

	}

	/// <summary>
	/// Container that the context menu and image list are registered with, disposed in Dispose.
	/// </summary>
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// The single tree; its root node's Tag is always the current Source.
	/// </summary>
	private System.Windows.Forms.TreeView tvAsset;
	private System.Windows.Forms.ImageList imageList;
	private System.Windows.Forms.ContextMenuStrip ctxMenu;
	private System.Windows.Forms.ToolStripMenuItem cmRename;
	private System.Windows.Forms.ToolStripMenuItem cmAdd;
	private System.Windows.Forms.ToolStripMenuItem cmRemove;
	private System.Windows.Forms.ToolStripSeparator cmSeparator0;
	private System.Windows.Forms.ToolStripMenuItem cmAddMaterial;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private System.Windows.Forms.ToolStripMenuItem cmAddRigidBody;
	private System.Windows.Forms.ToolStripMenuItem cmAddJoint;
	private System.Windows.Forms.ToolStripMenuItem cmAddRigidBody_Collider;
	private System.Windows.Forms.ToolStripMenuItem cmAddRigidBody_Sensor;
	private System.Windows.Forms.ToolStripMenuItem cmAddShape;
	private System.Windows.Forms.ToolStripMenuItem cmAddShape_Box;
	private System.Windows.Forms.ToolStripMenuItem cmAddShape_Capsule;
	private System.Windows.Forms.ToolStripMenuItem cmAddShape_Sphere;
	private System.Windows.Forms.ToolStripMenuItem cmAddJoint_Point;
	private System.Windows.Forms.ToolStripMenuItem cmAddJoint_Hinge;
	private System.Windows.Forms.ToolStripMenuItem cmAddJoint_Ball;
	private System.Windows.Forms.ToolStripMenuItem cmAddController;
	private System.Windows.Forms.ToolStripMenuItem cmAddController_Character;
	private System.Windows.Forms.ToolStripMenuItem cmAddController_Wheel;
}

} // Mix.Tool.ModelEditor
