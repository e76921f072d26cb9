/*
 * Shows a model's node hierarchy in a dockable tree view and reports the object behind the
 * selected tree node to listeners. Setting Source clears and rebuilds the tree: one root labelled
 * with the model name and tagged with the model, then one tree node per Node, each tagged with its
 * Node and given an icon by its kind. Tree selection changes, whether made by the user or by code,
 * raise SelectedObjectChanged with the tag object. The model field, the image keys and the
 * double-click flag are shared by the handlers, and a double-click is recorded in MouseDown so the
 * following expand or collapse can be cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Mix.Tool.Graphics;
using Mix.Tool.ModelEditor.Properties;

namespace Mix.Tool.ModelEditor
{
	/// <summary>
	///  モデルツリー
	/// </summary>
	public partial class OutlinerForm : DockContent
	{
		#region オブジェクト選択時通知
		/// <summary>
		/// オブジェクト通知イベント引数クラス
		/// </summary>
		public class ObjectEventArg : EventArgs
		{
			/// <summary>
			/// Holds the tree node's tag, which can be the Model at the root or a Node below it.
			/// </summary>
			private object obj;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="_obj">通知オブジェクト</param>
			public ObjectEventArg(object _obj) {
				obj = _obj;
			}

			/// <summary>
			/// アクセサ
			/// </summary>
			public object Object { get { return obj; } }
		}

		/// <summary>
		/// オブジェクト通知イベントハンドラ
		/// </summary>
		public delegate void ObjectEventHandler(object sender, ObjectEventArg e);

		/// <summary>
		/// オブジェクト選択イベント
		/// </summary>
		public event ObjectEventHandler SelectedObjectChanged;
		#endregion

		//アイコン画像キー
		private const string IK_NODE_MODEL = "model";
		private const string IK_NODE_EMPTY = "empty";
		private const string IK_NODE_MESH = "mesh";
		private const string IK_NODE_BONE = "bone";
		private const string IK_NODE_MESH_DISABLE = "mesh_disable";

		/// <summary>
		/// Null until Source is given a model, and again after Source is set to null or the form
		/// starts closing.
		/// </summary>
		private Model model;
		/// <summary>
		/// Set by MouseDown on a left double-click, and cleared by the first BeforeExpand or
		/// BeforeCollapse that follows.
		/// </summary>
		private bool nodeDoubleClick;

		/// <summary>
		/// モデルセットアクセサ
		/// </summary>
		public Model Source {
			set {
				// The tree is cleared first, so setting null leaves an empty, disabled tree.
				tvNode.Nodes.Clear();	//ツリーコントロールの内容をクリア
				model = value;
				if (model != null) {
					CreateTree();	//ツリー生成
					if (tvNode.Nodes.Count > 0) {
						if (model.SelectedNode != null) {	//選択ノードあり
							// The search starts at the model root, which is the only top-level
							// node CreateTree adds, so it covers the whole tree.
							TreeNode selectedNode = FindTreeNode(tvNode.Nodes[0], model.SelectedNode);	//指定ツリーオブジェクト検索			
							if (selectedNode != null) {
								tvNode.SelectedNode = selectedNode;
							} else {
								// The model's selected node has no tree node here, so selection
								// falls back to the root.
								tvNode.SelectedNode = tvNode.Nodes[0];	//ルートを選択
							}
						} else {	//選択ノードなし
							tvNode.SelectedNode = tvNode.Nodes[0];	//ルートを選択
						}
					}
					SetControlsEnabled(true);
				} else {
					SetControlsEnabled(false);
				}
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OutlinerForm() {
			InitializeComponent();

			//ノードテキスト表示設定
			tvNodeTextFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			// NoWrap and NoClip keep a label on one line, and Near and Center left-align it and
			// centre it vertically within the node bounds.
			tvNodeTextFormat.Alignment = StringAlignment.Near;
			tvNodeTextFormat.LineAlignment = StringAlignment.Center;

			//アイコンイメージ追加
			imageList.Images.Add(IK_NODE_MODEL, Resources.Node_Model);
			// "model" is added first, at index 0, which matches the tree's default ImageIndex 0. A
			// Node of none of the three handled kinds keeps no image key and shows the model icon.
			imageList.Images.Add(IK_NODE_EMPTY, Resources.Node_Empty);
			imageList.Images.Add(IK_NODE_MESH, Resources.Node_Mesh);
			imageList.Images.Add(IK_NODE_BONE, Resources.Node_Bone);
			imageList.Images.Add(IK_NODE_MESH_DISABLE, Resources.Node_Mesh_Disable);

			//コントロールを全部使用不可にする
			SetControlsEnabled(false);
		}

		/// <summary>
		/// フォームが閉じられようとしている
		/// </summary>
		private void OutlinerForm_FormClosing(object sender, FormClosingEventArgs e) {
			model = null;
		}

		/// <summary>
		/// 外部からオブジェクト選択したことを通知する
		/// </summary>
		public void RequestSelectedObjectChangedEvent() {
			// Raises nothing if no node is selected or the selected node has no tag.
			NotifySelectedObjectChanged(tvNode.SelectedNode);
		}

		/// <summary>
		/// 外部から選択ノード更新
		/// </summary>
		public void UpdateSelectedNode() {
			if (tvNode.Nodes.Count > 0) {
				if (model.SelectedNode != null) {
					// Only a MeshNode equal to the model's selected node is refreshed and
					// selected; a selected bone or empty node leaves the tree selection unchanged.
					foreach (TreeNode subNode in tvNode.Nodes) {//ツリーを検索
						UpdateSelectedNode(subNode, model.SelectedNode);	//指定ツリーオブジェクトを再帰的に検索し、見つかったオブジェクトを表示更新する					
					}
				} else {	//選択ノードなし
					TreeNode rootTreeNode = tvNode.Nodes[0];
					UpdateTreeNodeImage(rootTreeNode);
					tvNode.SelectedNode = rootTreeNode;	//ルートを選択状態に
				}
			}
		}

		/// <summary>
		/// ツリービューのノードがマウスでクリックされた
		/// </summary>
		private void tvNode_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
			// The hit test tells whether the press landed on the icon or on the label.
			TreeViewHitTestInfo htInfo = tvNode.HitTest(e.Location);

			if (e.Button == MouseButtons.Left) {	//左クリック
				//アイコン部分のクリック判定
				if (htInfo.Location == TreeViewHitTestLocations.Image &&
						htInfo.Node.Tag is Node && htInfo.Node.Tag is MeshNode) {	//MeshNode可視状態切替で表示切替をサポート
					// Only a click on a mesh node's icon toggles visibility; a click on the label
					// falls through to normal selection.
					MeshNode meshNode = htInfo.Node.Tag as MeshNode;
					// For example, a visible mesh becomes hidden and its icon switches from "mesh"
					// to "mesh_disable".
					meshNode.Visible = meshNode.Visible ? false : true;	//可視状態切替
					UpdateTreeNodeImage(htInfo.Node);
					return;
				}
			} else if (e.Button == MouseButtons.Right) {  //右クリック
				//右メニュー表示のためにクリック位置のノードを選択させる
				if (htInfo.Location == TreeViewHitTestLocations.Label ||
						htInfo.Location == TreeViewHitTestLocations.Image) {
					// Selects the clicked node so a context menu acts on it; right-clicks
					// elsewhere on the row keep the current selection.
					tvNode.SelectedNode = e.Node;
					return;
				}
			}
		}

		/// <summary>
		/// ツリーノードが選択された
		/// </summary>
		private void tvNode_AfterSelect(object sender, TreeViewEventArgs e) {
			NotifySelectedObjectChanged(e.Node);
		}

		/// <summary>
		/// ツリーマウスが押された
		/// </summary>
		private void tvNode_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Any other press clears the flag, so a stale flag cannot cancel a later expand made
			// with the plus button.
			if (e.Button == MouseButtons.Left && e.Clicks == 2) {
				nodeDoubleClick = true;
			} else {
				nodeDoubleClick = false;
			}
		}

		/// <summary>
		/// ツリーノードが展開されようとしている
		/// </summary>
		private void tvNode_BeforeExpand(object sender, TreeViewCancelEventArgs e) {
			//ダブルクリックされたとき
			if (nodeDoubleClick) {
				// The flag is reset so that only the one expand or collapse caused by the
				// double-click is cancelled.
				nodeDoubleClick = false;
				e.Cancel = true;	//展開／折りたたみのキャンセル
			}
		}

		/// <summary>
		/// ツリーノードが折りたためられようとしている
		/// </summary>
		private void tvNode_BeforeCollapse(object sender, TreeViewCancelEventArgs e) {
			//ダブルクリックされたとき
			if (nodeDoubleClick) {
				nodeDoubleClick = false;
				e.Cancel = true;	//展開／折りたたみのキャンセル
			}
		}

		/// <summary>
		/// ツリーノードが描画された
		/// </summary>
		private void tvNode_DrawNode(object sender, DrawTreeNodeEventArgs e) {
			Brush brush = null;

			//ノードを反転表示できるようにする
			if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected) {
				// A selected and focused node gets highlight text; every other node is drawn in
				// window text.
				if ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused) {
					brush = SystemBrushes.HighlightText;
				} else {
					brush = SystemBrushes.WindowText;
				}
			} else {
				brush = SystemBrushes.WindowText;
			}
			// Only the label is drawn, in the tree's font, with the shared format set up in the
			// constructor.
			e.Graphics.DrawString(e.Node.Text, tvNode.Font, brush, e.Bounds, tvNodeTextFormat);
		}

		/// <summary>
		/// 指定ツリーノードから指定ノードオブジェクトを再帰的に検索を行う
		/// </summary>
		/// <param name="treeNode">検索対象ノード</param>
		/// <param name="node">検索オブジェクト</param>
		/// <returns>検索結果のツリーノード、見つからなかった場合はnull</returns>
		private TreeNode FindTreeNode(TreeNode treeNode, Node node) {
			// Tags are compared by reference, so only the same Node instance matches.
			if (treeNode.Tag == node) {	//最初のノードが該当する場合
				return treeNode;
			}
			TreeNode foundTreeNode = null;
			foreach (TreeNode subNode in treeNode.Nodes) {//ツリーを検索
				foundTreeNode = FindTreeNode(subNode, node);	//指定ツリーオブジェクトを再帰的に検索
				if (foundTreeNode != null) {	//指定オブジェクトが見つかった
					// The first match in depth-first order is returned.
					break;	//検索を中断する
				}
			}

			return foundTreeNode;//null->見つからない。ツリーノード->見つかった
		}

		/// <summary>
		/// 指定ノードツリーから指定ノードオブジェクトを再帰的に検索を行い、見つかったオブジェクトを表示更新する
		/// </summary>
		/// <param name="treeNode">検索対象ノード</param>
		/// <param name="node">検索オブジェクト</param>
		private void UpdateSelectedNode(TreeNode treeNode, Node node) {
			// Tags of other kinds are never matched here, but their children are still searched.
			if (treeNode.Tag is MeshNode) {
				Node targetNode = treeNode.Tag as Node;
				if (targetNode == node) {	//指定したノードと一致する
					UpdateTreeNodeImage(treeNode);
					tvNode.SelectedNode = treeNode;
					// Returning stops the descent into the matched node's children, while the
					// caller's loop still visits its siblings.
					return;
				}
			}
			foreach (TreeNode subNode in treeNode.Nodes) {//ツリーを検索
				UpdateSelectedNode(subNode, node);	//指定ツリーオブジェクトを再帰的に検索し、見つかったオブジェクトを表示更新する							
			}
		}

		/// <summary>
		/// オブジェクトが選択されたことを通知する
		/// </summary>
		private void NotifySelectedObjectChanged(TreeNode treeNode) {
			// Nothing is raised when no handler is attached or the node carries no tag.
			if (treeNode != null && treeNode.Tag != null && SelectedObjectChanged != null) {
				SelectedObjectChanged(this, new ObjectEventArg(treeNode.Tag));
			}
		}
		/// <summary>
		/// コントロールの使用可否を一括設定する
		/// </summary>
		/// <param name="state">使用可否状態</param>
		private void SetControlsEnabled(bool state) {
			//コントロールの使用可否を設定する
			foreach (Control c in Controls) {
				// The form holds only tvNode, so this enables or disables the tree.
				c.Enabled = state;
			}
		}

		/// <summary>
		/// ツリー生成
		/// </summary>
		private void CreateTree() {
			// The root is tagged with the Model itself, so selecting it reports the model.
			TreeNode modelTreeNode = tvNode.Nodes.Add(model.Name);	//ルートを追加
			modelTreeNode.ImageKey = modelTreeNode.SelectedImageKey = IK_NODE_MODEL;
			modelTreeNode.Tag = model;
			// A parent is always passed here, so the top-level branch below runs only when a null
			// parent is given.
			CreateTree(modelTreeNode, model.RootNode);	//再帰的にツリー作成
			modelTreeNode.Expand();	//ツリーを常に展開状態にしておく
		}

		/// <summary>
		/// ツリー生成
		/// </summary>
		/// <param name="parentTreeNode">親ツリーノード、親ノードがない場合はnull</param>
		/// <param name="node">ツリーノード</param>
		private void CreateTree(TreeNode parentTreeNode, Node node) {
			TreeNode treeNode;
			if (parentTreeNode != null) {
				treeNode = parentTreeNode.Nodes.Add(node.Name);
				treeNode.Tag = node;
			} else {
				treeNode = tvNode.Nodes.Add(node.Name);
				treeNode.Tag = node;
			}
			// The icon is set before the children are added.
			UpdateTreeNodeImage(treeNode);

			//サブノードを再帰的に作成
			foreach (Node subNode in node.Childs) {
				// Depth-first: every child subtree is built before the node is expanded.
				CreateTree(treeNode, subNode);	//再帰
			}

			//ツリーを常に展開状態にしておく
			treeNode.Expand();
		}
		/// <summary>
		/// Shared with DrawNode and configured once in the constructor.
		/// </summary>
		private StringFormat tvNodeTextFormat = new StringFormat();

		/// <summary>
		/// ツリーノードを更新する
		/// </summary>
		/// <param name="treeNode"></param>
		private void UpdateTreeNodeImage(TreeNode treeNode) {
			// Tags that are not Node objects leave the icon unchanged.
			if (treeNode.Tag is Node) {
				Node node = treeNode.Tag as Node;
				if (node is EmptyNode) {	//空ノード
					treeNode.ImageKey = treeNode.SelectedImageKey = IK_NODE_EMPTY;
				} else if (node is MeshNode) {	//メッシュノード
					MeshNode meshNode = node as MeshNode;
					// The current Visible flag selects the icon, so this call also refreshes it
					// after a toggle.
					treeNode.ImageKey = treeNode.SelectedImageKey = meshNode.Visible ? IK_NODE_MESH : IK_NODE_MESH_DISABLE;
				} else if (node is BoneNode) {	//ボーンノード
					treeNode.ImageKey = treeNode.SelectedImageKey = IK_NODE_BONE;
				}
			}
		}
	}
}
