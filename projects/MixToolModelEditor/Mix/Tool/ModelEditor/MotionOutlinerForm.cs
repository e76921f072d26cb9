/*
 * Shows an object model's motions as a docked tree and lets the user edit how they are grouped. A
 * root mixer node holds one node per assigned motion controller, each controller holds its
 * motions, and each motion holds its curves. A second root holds the model's unassigned
 * controller. Each node's Tag carries the object it shows: null for the mixer root, otherwise a
 * MotionController, Motion or MotionCurve, and the handlers branch on that type. Setting Model
 * rebuilds the tree, and Poll refreshes the play-state icons; drag-drop, the context menu and
 * label editing move, reorder, remove or rename controllers and motions in both the tree and the
 * model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Mix.Tool.Graphics;
using Mix.Tool.ModelEditor.Properties;

namespace Mix.Tool.ModelEditor
{
	public class MotionOutlinerForm : DockContent
	{
		/// <summary>
		/// Image keys are registered in the constructor; UpdateTree also compares a node's current
		/// key against IK_MOT_DEF and IK_MOT_DEF_RUN to tell whether a motion's play state has
		/// changed.
		/// </summary>
		private const string IK_MOT_A = "motPlayer";
		private const string IK_MOT_UA = "motBox";
		private const string IK_MOT_CTRL = "motCtrl";
		private const string IK_MOT_DEF = "motDef";
		private const string IK_MOT_DEF_RUN = "motDefRun";
		private const string IK_MOT_CURV = "motCurv";
		private const string IK_MOT_CURV_DISABLE = "motCurvDisable";

		public delegate void SelectedMotionChangedEventHandler(Motion motion);
		public event SelectedMotionChangedEventHandler SelectedMotionChanged;

		/// <summary>
		/// A curve node resolves to its parent motion, while the mixer root and controller nodes
		/// yield null.
		/// </summary>
		public Motion SelectedMotion
		{
			get
			{
				TreeNode treeNode = tvMot.SelectedNode;
				if (treeNode == null) return null;

				Motion motion;
				if (treeNode.Tag is Motion)
					motion = treeNode.Tag as Motion;
				else if (treeNode.Tag is MotionCurve)
					motion = treeNode.Parent.Tag as Motion;
				else
					motion = null;

				return motion;
			}
		}

		public ObjectModel Model
		{
			set
			{
				// Node references are dropped before the nodes are cleared, so nothing keeps using
				// nodes from a previous model.
				tnMixer = null;
				tnUnassigned = null;

				tvMot.Nodes.Clear();

				model = value;
				if (model != null)
				{
					// Animation Mixer
					tnMixer = tvMot.Nodes.Add(Resources.MOTION_MIXER_STR);
					tnMixer.ImageKey = IK_MOT_A;
					tnMixer.SelectedImageKey = IK_MOT_A;
					// A null Tag marks the mixer root: ctxMenu_Opening offers only "add
					// controller" there, and TestDragDrop rejects it as a drop target.
					tnMixer.Tag = null;

					foreach (MotionController mixer in model.MotionControllers)
					{
						AddMotionCtrlTreeNode(mixer);
					}
					tnMixer.Expand();

					// Unassigned Motion
					tnUnassigned = tvMot.Nodes.Add(Resources.MOTION_UNA_STR);
					tnUnassigned.ImageKey = IK_MOT_UA;
					tnUnassigned.SelectedImageKey = IK_MOT_UA;
					// The Tag must be set before AddMotionTreeNodes, because AddMotionTreeNode
					// reads the controller from the parent node's Tag.
					tnUnassigned.Tag = model.UnassignedMotionController;

					AddMotionTreeNodes(tnUnassigned, model.UnassignedMotionController);

					SetControlsEnabled(true);
				}
				else
				{
					SetControlsEnabled(false);
				}
			}
		}

		ObjectModel model;
		TreeNode tnMixer;
		TreeNode tnUnassigned;
		/// <summary>
		/// Used by tvMot_DrawNode, since the tree draws its own label text.
		/// </summary>
		private StringFormat nodeStrFmt = new StringFormat();

		private System.ComponentModel.IContainer components;
		private TreeView tvMot;
		private ImageList imageList;
		private ContextMenuStrip ctxMenu;
		private ToolStripMenuItem cmAddCtrl;
		private ToolStripMenuItem cmRemove;
		private ToolStripMenuItem cmRename;
		private ToolStripSeparator cmSeparator0;

		public MotionOutlinerForm()
		{
			// Must run first, because the image list filled below is created there.
			InitializeComponent();

			// テキスト描画の設定
			nodeStrFmt.Alignment = StringAlignment.Near;
			nodeStrFmt.LineAlignment = StringAlignment.Center;
			nodeStrFmt.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap;
			nodeStrFmt.Trimming = StringTrimming.None;

			imageList.Images.Add(IK_MOT_A, Resources.MotionPlayer);
			imageList.Images.Add(IK_MOT_UA, Resources.MotionBox);
			imageList.Images.Add(IK_MOT_CTRL, Resources.MotionController);
			imageList.Images.Add(IK_MOT_DEF, Resources.Motion);
			imageList.Images.Add(IK_MOT_DEF_RUN, Resources.Motion_Run);
			imageList.Images.Add(IK_MOT_CURV, Resources.MotionCurve);
			imageList.Images.Add(IK_MOT_CURV_DISABLE, Resources.MotionCurve_Disable);

			// The tree stays disabled until Model is given a non-null value.
			SetControlsEnabled(false);
		}

		/// <summary>
		/// ポーリングメソッド
		/// </summary>
		public void Poll()
		{
			// Walks each root node; UpdateTree then recurses through the whole subtree.
			if (tvMot.Nodes.Count > 0)
				foreach (TreeNode treeNode in tvMot.Nodes)
					UpdateTree(treeNode);
		}

		#region イベント
		private void MotionOutlinerForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			model = null;
		}

		private void tvMot_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// The hit test restricts the toggle to a click on a curve's icon; a click on its
				// label only selects the node.
				TreeViewHitTestInfo info = tvMot.HitTest(e.Location);
				if (info.Location == TreeViewHitTestLocations.Image)
				{
					if (info.Node.Tag is MotionCurve)
					{	// 有効/無効の切り替え
						MotionCurve curve = info.Node.Tag as MotionCurve;
						curve.Enabled = !curve.Enabled;
						UpdateTreeNodeImage(info.Node);
						// Raised so listeners see that the owning motion's curve set has changed.
						InvokeSelectedMotionChanged(e.Node);
					}
				}
			}
			else if (e.Button == MouseButtons.Right)
			{	// コンテキストメニュー
				// Right-click selects the node only when the click falls on its label, so the menu
				// handlers, which act on SelectedNode, work on that node.
				if (e.Node.Bounds.Contains(e.Location))
					tvMot.SelectedNode = e.Node;
			}
		}

		private void tvMot_AfterSelect(object sender, TreeViewEventArgs e)
		{
			InvokeSelectedMotionChanged(e.Node);
		}

		/// <summary>
		/// Only assigned controllers and motions can be renamed; the unassigned controller, the
		/// mixer root and curves cancel the edit.
		/// </summary>
		private void tvMot_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (e.Node.Tag is MotionController)
			{
				MotionController mixer = e.Node.Tag as MotionController;
				if (mixer.Assigned == false)
					e.CancelEdit = true;
			}
			else if (e.Node.Tag is Motion)
			{
			}
			else
			{
				e.CancelEdit = true;
			}
		}

		private void tvMot_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// Label is null when the edit ends without a change.
			if (e.Label == null) return;
			if (e.Node.Tag is MotionController)
			{
				MotionController motCtrl = e.Node.Tag as MotionController;
				motCtrl.Name = e.Label;

				// The typed label is rejected, and the node instead shows the controller's Name as
				// read back after the assignment.
				e.CancelEdit = true;
				e.Node.Text = motCtrl.Name;
			}
			else if (e.Node.Tag is Motion)
			{
				Motion mot = e.Node.Tag as Motion;
				mot.Name = e.Label;

				// As with controllers, the node text comes from the motion's Name after it is set.
				e.CancelEdit = true;
				e.Node.Text = mot.Name;
			}
		}

		private void tvMot_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				TreeNode selNode = tvMot.SelectedNode;
				if (selNode != null) selNode.BeginEdit();
			}
		}

		private void tvMot_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// 選択ツリーノードの変更
			tvMot.SelectedNode = e.Item as TreeNode;
			tvMot.Focus();

			// The TreeNode itself is the drag data; DragOver and DragDrop fetch it with
			// GetData(typeof(TreeNode)).
			tvMot.DoDragDrop(e.Item, DragDropEffects.All);
		}

		private void tvMot_DragOver(object sender, DragEventArgs e)
		{
			// ドロップ可能かどうか
			if (e.Data.GetDataPresent(typeof(TreeNode)))
			{
				// Only a move is offered; any other allowed effect refuses the drop.
				if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
					e.Effect = DragDropEffects.Move;
				else
					e.Effect = DragDropEffects.None;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}

			if (e.Effect != DragDropEffects.None)
			{
				//ドラッグされているデータ
				TreeNode dropHere = tvMot.GetNodeAt(tvMot.PointToClient(new Point(e.X, e.Y)));
				TreeNode dragNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
				if (TestDragDrop(dragNode, dropHere))
				{
					// ドロップ先が選択されていない場合
					if (dropHere.IsSelected == false)
						tvMot.SelectedNode = dropHere;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
		}

		private void tvMot_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(TreeNode)))
			{
				TreeNode dropHere = tvMot.GetNodeAt(tvMot.PointToClient(new Point(e.X, e.Y)));
				TreeNode dragNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
				if (TestDragDrop(dragNode, dropHere))
				{
					// ドロップ内容の適用
					if (dragNode.Tag is MotionController)
					{
						// TestDragDrop ensures both nodes are assigned controllers under the mixer
						// root. The target's Index is read after the removal: for A,B,C, dragging
						// A onto C gives C index 1, so A lands there and the result is B,A,C.
						// Dragging C onto A gives C,A,B.
						dragNode.Remove();
						dropHere.Parent.Nodes.Insert(dropHere.Index, dragNode);
						dropHere.Parent.Expand();
						AssignMotionControllerPriority();	// 優先度の変更
					}
					else if (dragNode.Tag is Motion)
					{
						// The target is a controller node, so the motion moves in both the model
						// and the tree.
						Motion mot = dragNode.Tag as Motion;
						MotionController srcMixer = dragNode.Parent.Tag as MotionController;
						MotionController dstMixer = dropHere.Tag as MotionController;

						dragNode.Parent.Nodes.Remove(dragNode);
						srcMixer.Motions.Remove(mot);
						dstMixer.Motions.Add(mot);

						dragNode.Text = mot.Name;
						dropHere.Nodes.Add(dragNode);
						dropHere.Expand();
						tvMot.SelectedNode = dragNode;
					}
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void tvMot_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			// Disabled curves are drawn in the dimmed system colour; every other node uses normal
			// window text.
			MotionCurve motionCurve = e.Node.Tag as MotionCurve;
			if (motionCurve != null && motionCurve.Enabled == false)
				e.Graphics.DrawString(e.Node.Text, this.Font, SystemBrushes.ControlDark, e.Bounds, nodeStrFmt);
			else
				e.Graphics.DrawString(e.Node.Text, this.Font, SystemBrushes.WindowText, e.Bounds, nodeStrFmt);
		}

		private void ctxMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// マウス位置のツリーノードを取得
			Point p = tvMot.PointToClient(Cursor.Position);
			TreeNode treeNode = tvMot.GetNodeAt(p);

			if (treeNode != null && treeNode.Bounds.Contains(p))
			{
				// A null Tag means the mixer root, where only a new controller can be added.
				if (treeNode.Tag != null)
				{
					if (treeNode.Tag is MotionController)
					{
						MotionController mixer = treeNode.Tag as MotionController;
						if (mixer.Assigned)
						{
							cmAddCtrl.Enabled = false;
							cmRemove.Enabled = true;
							cmRename.Enabled = true;
						}
						else
						{
							e.Cancel = true;
						}
					}
					else if (treeNode.Tag is Motion)
					{
						MotionController mixer = treeNode.Parent.Tag as MotionController;
						cmAddCtrl.Enabled = false;
						// Motions already in the unassigned controller cannot be removed any
						// further.
						cmRemove.Enabled = mixer.Assigned;
						cmRename.Enabled = true;
					}
					else
					{
						e.Cancel = true;
					}
				}
				else
				{
					cmAddCtrl.Enabled = true;
					cmRemove.Enabled = false;
					cmRename.Enabled = false;
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		private void cmAddCtrl_Click(object sender, EventArgs e)
		{
			TreeNode selNode = tvMot.SelectedNode;

			// The new controller's node is appended last under the mixer root, so the reassignment
			// below gives it priority 0.
			MotionController mixer = model.MotionControllers.Add();
			AddMotionCtrlTreeNode(mixer);
			AssignMotionControllerPriority();	// 優先度の変更
		}

		private void cmRemove_Click(object sender, EventArgs e)
		{
			// Relies on the right-click handler having selected the node the menu was opened on.
			TreeNode selNode = tvMot.SelectedNode;

			if (selNode.Tag is MotionController)
			{
				MotionController dstMixer = model.UnassignedMotionController;
				MotionController srcMixer = selNode.Tag as MotionController;

				// The user is asked to confirm only when the controller still holds motions.
				if (srcMixer.Motions.Count > 0)
					if (Mix.Tool.MessageDialog.Show(Resources.MES_REMOVE_MOTION_CTRL_STR, Resources.TITLE, MessageDialogButtons.YesNo, MessageDialogIcon.Question) == DialogResult.No)
						return;

				selNode.Nodes.Clear();
				selNode.Parent.Nodes.Remove(selNode);

				// Motions are taken from index 0 until the list is empty. Each one moves to the
				// unassigned controller and gets a new node under tnUnassigned.
				while (srcMixer.Motions.Count > 0)
				{
					Motion mot = srcMixer.Motions[0];
					srcMixer.Motions.Remove(mot);
					dstMixer.Motions.Add(mot);
					AddMotionTreeNode(tnUnassigned, mot);
				}

				// The controller leaves the model and is disposed only after it has been emptied.
				model.MotionControllers.Remove(srcMixer);
				srcMixer.Dispose();
			}
			else if (selNode.Tag is Motion)
			{
				MotionController dstMixer = model.UnassignedMotionController;
				MotionController srcMixer = selNode.Parent.Tag as MotionController;
				Motion mot = selNode.Tag as Motion;

				selNode.Parent.Nodes.Remove(selNode);
				srcMixer.Motions.Remove(mot);
				dstMixer.Motions.Add(mot);
				AddMotionTreeNode(tnUnassigned, mot);
			}
		}

		private void cmRename_Click(object sender, EventArgs e)
		{
			TreeNode selNode = tvMot.SelectedNode;
			selNode.BeginEdit();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Toggles each direct child control of the form.
		/// </summary>
		private void SetControlsEnabled(bool state)
		{
			foreach (Control control in Controls)
			{
				control.Enabled = state;
			}
		}

		/// <summary>
		/// An empty ImageKey means the icon was never set. Otherwise the image is reassigned only
		/// when the key disagrees with the play state: for example, IK_MOT_DEF while State is Play
		/// switches to the running icon.
		/// </summary>
		private void UpdateTree(TreeNode treeNode)
		{
			Motion motion = treeNode.Tag as Motion;
			if (motion != null)
			{
				if (treeNode.ImageKey.Length == 0)
				{
					UpdateTreeNodeImage(treeNode);
				}
				else
				{
					bool run = motion.State == MotionState.Play ? true : false;
					if (treeNode.ImageKey.Equals(IK_MOT_DEF) && run ||
						treeNode.ImageKey.Equals(IK_MOT_DEF_RUN) && !run)
					{
						UpdateTreeNodeImage(treeNode);
					}
				}
			}

			foreach (TreeNode node in treeNode.Nodes)
			{
				UpdateTree(node);
			}
		}

		/// <summary>
		/// Resolves the motion the same way as SelectedMotion, and does nothing when there are no
		/// subscribers.
		/// </summary>
		private void InvokeSelectedMotionChanged(TreeNode treeNode)
		{
			if (SelectedMotionChanged == null) return;

			Motion motion;
			if (treeNode.Tag is Motion)
				motion = treeNode.Tag as Motion;
			else if (treeNode.Tag is MotionCurve)
				motion = treeNode.Parent.Tag as Motion;
			else
				motion = null;

			SelectedMotionChanged(motion);
		}

		/// <summary>
		/// Priorities count up from the bottom of the list: with three controllers, index 2 gets 0,
		/// index 1 gets 1 and index 0 gets 2. The model's collection is then sorted.
		/// </summary>
		private void AssignMotionControllerPriority()
		{
			uint priority = 0;
			for (int i = tnMixer.Nodes.Count - 1; i >= 0; i--)
			{
				TreeNode motCtrlNode = tnMixer.Nodes[i];
				MotionController motCtrl = motCtrlNode.Tag as MotionController;
				motCtrl.Priority = priority++;
			}
			model.MotionControllers.Sort();
		}

		/// <summary>
		/// Rejects a missing target, the source itself, and the source's direct parent. A
		/// controller may only drop onto another controller when both are assigned. A motion may
		/// drop onto any controller node, including the unassigned one.
		/// </summary>
		private static bool TestDragDrop(TreeNode tnSource, TreeNode tnTarget)
		{
			if (tnTarget == null || tnSource == tnTarget ||
				tnTarget.Nodes.Contains(tnSource))
				return false;

			if (tnSource.Tag is MotionController)
			{
				MotionController srcMotCtrl = tnSource.Tag as MotionController;
				if (srcMotCtrl.Assigned && tnTarget.Tag is MotionController)
				{
					MotionController dstMotCtrl = tnTarget.Tag as MotionController;
					if (dstMotCtrl.Assigned)
						return true;
				}
			}
			else if (tnSource.Tag is Motion)
			{
				if (tnTarget.Tag is MotionController)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Adds the node under tnMixer, so that root must already exist.
		/// </summary>
		private void AddMotionCtrlTreeNode(MotionController motCtrl)
		{
			TreeNode tnMotCtrl = tnMixer.Nodes.Add(motCtrl.Name);
			tnMotCtrl.ImageKey = IK_MOT_CTRL;
			tnMotCtrl.SelectedImageKey = IK_MOT_CTRL;
			tnMotCtrl.Tag = motCtrl;

			AddMotionTreeNodes(tnMotCtrl, motCtrl);

			tnMixer.Expand();
		}

		private static void AddMotionTreeNodes(TreeNode tnMotCtrl, MotionController motCtrl)
		{
			foreach (Motion mot in motCtrl.Motions)
			{
				AddMotionTreeNode(tnMotCtrl, mot);
			}

			tnMotCtrl.Expand();
		}

		/// <summary>
		/// Adds mot to the controller held in the node's Tag, then builds the motion node with one
		/// child node per curve, each labelled by LinkNodeName.
		/// </summary>
		private static void AddMotionTreeNode(TreeNode tnMotCtrl, Motion mot)
		{
			MotionController motCtrl = tnMotCtrl.Tag as MotionController;
			motCtrl.Motions.Add(mot);

			TreeNode tnMot = tnMotCtrl.Nodes.Add(mot.Name);
			tnMot.Tag = mot;
			UpdateTreeNodeImage(tnMot);

			foreach (MotionCurve motCurve in mot.Curves)
			{
				TreeNode tnMotCurve = tnMot.Nodes.Add(motCurve.LinkNodeName);
				tnMotCurve.Tag = motCurve;
				UpdateTreeNodeImage(tnMotCurve);
			}
		}

		/// <summary>
		/// A motion shows the running icon while its State is Play; a curve shows the enabled or
		/// disabled icon.
		/// </summary>
		private static void UpdateTreeNodeImage(TreeNode treeNode)
		{
			if (treeNode.Tag is Motion)
			{
				Motion motion = treeNode.Tag as Motion;
				bool run = motion.State == MotionState.Play ? true : false;
				treeNode.ImageKey = treeNode.SelectedImageKey = run ? IK_MOT_DEF_RUN : IK_MOT_DEF;
			}
			else if (treeNode.Tag is MotionCurve)
			{
				MotionCurve motionCurve = treeNode.Tag as MotionCurve;
				treeNode.ImageKey = treeNode.SelectedImageKey = motionCurve.Enabled ? IK_MOT_CURV : IK_MOT_CURV_DISABLE;
			}
		}

		/// <summary>
		/// OwnerDrawText routes label drawing to tvMot_DrawNode, AllowDrop enables the drag
		/// handlers, and LabelEdit enables renaming.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tvMot = new TreeView();
			this.ctxMenu = new ContextMenuStrip(this.components);
			this.cmAddCtrl = new ToolStripMenuItem();
			this.cmSeparator0 = new ToolStripSeparator();
			this.cmRemove = new ToolStripMenuItem();
			this.cmRename = new ToolStripMenuItem();
			this.imageList = new ImageList(this.components);
			this.ctxMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvMot
			// 
			this.tvMot.AllowDrop = true;
			this.tvMot.ContextMenuStrip = this.ctxMenu;
			this.tvMot.Dock = DockStyle.Fill;
			this.tvMot.DrawMode = TreeViewDrawMode.OwnerDrawText;
			this.tvMot.HideSelection = false;
			this.tvMot.HotTracking = true;
			this.tvMot.ImageIndex = 0;
			this.tvMot.ImageList = this.imageList;
			this.tvMot.LabelEdit = true;
			this.tvMot.Location = new Point(0, 0);
			this.tvMot.Margin = new Padding(1);
			this.tvMot.Name = "tvMot";
			this.tvMot.SelectedImageIndex = 0;
			this.tvMot.Size = new Size(284, 262);
			this.tvMot.TabIndex = 0;
			this.tvMot.DrawNode += new DrawTreeNodeEventHandler(this.tvMot_DrawNode);
			this.tvMot.AfterLabelEdit += new NodeLabelEditEventHandler(this.tvMot_AfterLabelEdit);
			this.tvMot.DragDrop += new DragEventHandler(this.tvMot_DragDrop);
			this.tvMot.AfterSelect += new TreeViewEventHandler(this.tvMot_AfterSelect);
			this.tvMot.KeyUp += new KeyEventHandler(this.tvMot_KeyUp);
			this.tvMot.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvMot_NodeMouseClick);
			this.tvMot.BeforeLabelEdit += new NodeLabelEditEventHandler(this.tvMot_BeforeLabelEdit);
			this.tvMot.ItemDrag += new ItemDragEventHandler(this.tvMot_ItemDrag);
			this.tvMot.DragOver += new DragEventHandler(this.tvMot_DragOver);
			// 
			// ctxMenu
			// 
			this.ctxMenu.Items.AddRange(new ToolStripItem[] {
				this.cmAddCtrl,
				this.cmSeparator0,
				this.cmRemove,
				this.cmRename});
			this.ctxMenu.Name = "ctxMenu";
			this.ctxMenu.Size = new Size(215, 76);
			this.ctxMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenu_Opening);
			// 
			// cmAddCtrl
			// 
			this.cmAddCtrl.Name = "cmAddCtrl";
			this.cmAddCtrl.Size = new Size(214, 22);
			this.cmAddCtrl.Text = "コントローラーを追加(&C)";
			this.cmAddCtrl.Click += new EventHandler(this.cmAddCtrl_Click);
			// 
			// cmSeparator0
			// 
			this.cmSeparator0.Name = "cmSeparator0";
			this.cmSeparator0.Size = new Size(211, 6);
			// 
			// cmRemove
			// 
			this.cmRemove.Name = "cmRemove";
			this.cmRemove.Size = new Size(214, 22);
			this.cmRemove.Text = "削除(&R)";
			this.cmRemove.Click += new EventHandler(this.cmRemove_Click);
			// 
			// cmRename
			// 
			this.cmRename.Name = "cmRename";
			this.cmRename.Size = new Size(214, 22);
			this.cmRename.Text = "名前の変更(&N)";
			this.cmRename.Click += new EventHandler(this.cmRename_Click);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new Size(16, 16);
			this.imageList.TransparentColor = Color.Transparent;
			// 
			// MotionOutlinerForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(284, 262);
			this.Controls.Add(this.tvMot);
			this.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.Name = "MotionOutlinerForm";
			this.ShowHint = DockState.Float;
			this.Text = "モーション アウトライナ";
			this.FormClosing += new FormClosingEventHandler(this.MotionOutlinerForm_FormClosing);
			this.ctxMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
