namespace Mix.Tool.ModelEditor
{
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Mix.Tool.Dynamics;
using Mix.Tool.ModelEditor.Project;
using WForms = global::System.Windows.Forms;

using Mix.Tool.Utility;

///////////////////////////////////////////////////////////////////////////////
// クラス : PhysicsMaterialEditorForm
///////////////////////////////////////////////////////////////////////////////
public partial class PhysicsMaterialEditorForm : WeifenLuo.WinFormsUI.Docking.DockContent
{
	/// <summary>
	/// 編集対象のダイナミクス
	/// </summary>
	private Dynamics dynamics;                              // 編集対象のダイナミクス
	/// <summary>
	/// イメージ画像枚の余白
	/// </summary>
	private const int IMAGE_MARGIN = 2;						// イメージ画像枚の余白
	/// <summary>
	/// 識別子ボックスをフォーム自身が設定している間は true
	/// </summary>
	private bool updatingIdent;								// 識別子ボックスの設定中

	///////////////////////////////////////////////////////////////////////////
	// コンストラクタ
	///////////////////////////////////////////////////////////////////////////
	public PhysicsMaterialEditorForm(Dynamics _dynamics)
	{
		if (_dynamics == null)
		{
			throw new ArgumentNullException(@"_dynamics");
		}

		InitializeComponent();

		dynamics = _dynamics;
		// These three handlers, and the bindings below, are removed in FormClosing. Keep each pair
		// matched, or the dynamics object keeps calling into a closed form.
		dynamics.ChangedState += Dynamics_ChangedState;
		dynamics.PhysicsMaterials.DataSource.ListChanged += PhysicsMaterials_ListChanged;
		dynamics.Identities.ListChanged += Identities_ListChanged;

		// Stays disabled until UpdateDetailControls receives a material.
		tlpDetail.Enabled = false;
		cbIdent.DataSource = dynamics.Identities;
		clbAttr.Collection = dynamics.Attributes;
		clbAttr.Generator = null;

		lbList.ItemHeight = tbListItemHeight.Value;
		// Room for the tallest item: Mono's list box scrolls past its last item when lower.
		lbList.MinimumSize = new Size(0, tbListItemHeight.Maximum + 4);

		// リストのバインド
		lbList.DataSource = dynamics.PhysicsMaterials.DataSource;

		// 先頭のアイテムを選択して、コントロールを更新する
		if (lbList.Items.Count > 0)
		{
			// This fires SelectedIndexChanged, which fills the detail pane.
			lbList.SelectedIndex = 0;
		}
	}

	///////////////////////////////////////////////////////////////////////////
	// フォームイベント
	///////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// 破棄の準備
	/// </summary>
	/// <param name="e">参照ではありません.</param>
	private void PhysicsMaterialEditorForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		dynamics.Identities.ListChanged -= Identities_ListChanged;
		dynamics.PhysicsMaterials.DataSource.ListChanged -= PhysicsMaterials_ListChanged;
		dynamics.ChangedState -= Dynamics_ChangedState;
		lbList.DataSource = null;
		cbIdent.DataSource = null;
		clbAttr.Collection = null;
	}

	/// <summary>
	/// 右ボタンが押された位置のアイテムを選択する
	/// </summary>
	private void lbList_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == System.Windows.Forms.MouseButtons.Right)
		{
			PhysicsMaterialListBox pmListBox = (sender as PhysicsMaterialListBox);
			// A right click does not move the focus on Mono, so a number typed and not yet entered
			// would go to the material selected here. Taking the focus first enters it on the one it
			// was typed for.
			pmListBox.Focus();
			// IndexFromPoint returns -1 below the last row, and the selection is then kept.
			// Selecting the clicked row first makes Remove in the context menu act on it.
			int indexFromPoint = pmListBox.IndexFromPoint(e.Location);
			if (indexFromPoint >= 0)
			{
				pmListBox.SelectedIndex = indexFromPoint;
			}
		}
	}

	/// <summary>
	/// 選択が変更された時, 右ペインのコントロールを全て更新する
	/// </summary>
	private void lbList_SelectedIndexChanged(object sender, EventArgs e)
	{
		UpdateDetailControls(this.Selected);
	}

	/// <summary>
	/// リストアイテムの高さの調節
	/// </summary>
	private void tbListItemHeight_ValueChanged(object sender, EventArgs e)
	{
		lbList.ItemHeight = tbListItemHeight.Value;
	}

	/// <summary>
	/// コンテキストメニュー表示前
	/// </summary>
	private void cmsList_Opening(object sender, CancelEventArgs e)
	{
		this.cmsAdd.Enabled = true;
		this.cmsRemove.Enabled = lbList.SelectedIndex >= 0;
	}

	/// <summary>
	/// アイテムの追加
	/// </summary>
	private void cmsListAdd_Click(object sender, EventArgs e)
	{
		try
		{
			PhysicsMaterial added = dynamics.PhysicsMaterials.Add();
			// Assumes Add appends the new material at the end of the list.
			lbList.SelectedIndex = lbList.Items.Count - 1;
			UpdateDetailControls(added);
		}
		catch (Exception ex)
		{
			MessageDialog.ShowOK(Properties.Resources.PHYSICS_MATERIAL_ADD_ERROR + ex.Message, Properties.Resources.TITLE, MessageDialogIcon.Error);
		}
	}

	/// <summary>
	/// アイテムの削除
	/// </summary>
	private void cmsListRemove_Click(object sender, EventArgs e)
	{
		PhysicsMaterial pm = Selected;
		if (pm != null)
		{
			btImage.BackgroundImage = null; //イメージ画像を消してからリストから消す
			dynamics.PhysicsMaterials.Remove(pm);
			// Mono's bound list box may drop its selection here and tell nothing, so the pane
			// shows what is selected now.
			UpdateDetailControls(this.Selected);
		}
	}

	/// <summary>
	/// 選択中のフィジクス マテリアル
	/// </summary>
	private PhysicsMaterial Selected
	{
		get
		{
			object t = lbList.SelectedItem;
			if (t == null)
			{
				return null;
			}
			else
			{
				return t as PhysicsMaterial;
			}
		}
	}

	/// <summary>
	/// フィジクスマテリアルのリスト変化を捉える
	/// </summary>
	private void PhysicsMaterials_ListChanged(object sender, ListChangedEventArgs e)
	{
		if (e.ListChangedType == ListChangedType.ItemChanged)
		{
			// GetItemRectangle throws for an index outside the list box's items.
			if (lbList.Items.Count > e.NewIndex)
			{
				Rectangle bounds = lbList.GetItemRectangle(e.NewIndex);
				// Only rows lying wholly inside the client area are repainted. A partly visible
				// row is left as is.
				if (lbList.ClientRectangle.Contains(bounds))
				{
					lbList.Invalidate(bounds); // 変更されたアイテムのみ再描画する.
				}
			}
		}
		else if (e.ListChangedType == ListChangedType.ItemAdded)
		{
			// 追加時は再描画しない.
		}
		else
		{
			// Deletions, moves and resets can shift every row, so the whole list is repainted.
			lbList.Invalidate();
		}
	}

	///////////////////////////////////////////////////////////////////////////
	// GUIイベント
	///////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// イメージ画像の変更
	/// </summary>
	private void btImage_Click(object sender, EventArgs e)
	{
		PhysicsMaterial pm = Selected;
		if (pm != null)
		{
			using (OpenFileDialog ofd = new OpenFileDialog()) {
				// ImageFilePath must not be null, and empty means no image has been chosen.
				if (pm.ImageFilePath.Length > 0)
				{
					try
					{
						// GetDirectoryName throws on a malformed path, and the dialog then opens
						// at the path's root.
						ofd.InitialDirectory = Path.GetDirectoryName(pm.ImageFilePath);
					}
					catch
					{
						ofd.InitialDirectory = Path.GetPathRoot(pm.ImageFilePath);
					}
					ofd.FileName = Path.GetFileName(pm.ImageFilePath);
				}
				else
				{
					ofd.InitialDirectory = "";
					ofd.FileName = "";
				}
				ofd.Filter = Mix.Tool.ModelEditor.Properties.Resources.FILE_FILTER_PM_IMAGE;
				ofd.FilterIndex = 1;
				if (ofd.ShowDialog() == DialogResult.OK)
				{
					pm.ImageFilePath = ofd.FileName;
					btImage.BackgroundImage = pm.Image;
				}
			}
		}
	}

	/// <summary>
	/// パラメータ名変更
	/// </summary>
	private void tbName_Validating(object sender, CancelEventArgs e)
	{
		UpdateName();
	}
	/// <summary>
	/// パラメータ名変更
	/// </summary>
	private void tbName_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Enter commits the name at once. Otherwise Validating commits it when focus leaves.
		if (e.KeyChar == '\r')
		{
			UpdateName();
		}
	}

	/// <summary>
	/// 識別子の変更
	/// </summary>
	private void cbIdent_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (updatingIdent || dynamics.Identities.Count == 0 || cbIdent.SelectedIndex < 0)
		{
			return;
		}

		PhysicsMaterial pm = Selected;
		if (pm != null)
		{
			if (dynamics.Identities[cbIdent.SelectedIndex].Available)
			{
				// Only the name is stored. Identities_ListChanged finds the entry again by that name
				// when an identity changes or is deleted.
				pm.Identifier.Name = dynamics.Identities[cbIdent.SelectedIndex].Name;
			}
			else
			{
				// An entry without a name or a value, such as the one standing for a table's new
				// row, is no identifier; the material's own is shown again.
				UpdateIdent(pm);
			}
		}
	}

	/// <summary>
	/// 属性の変更
	/// </summary>
	private void clbAttr_ItemCheck(object sender, ItemCheckEventArgs e)
	{
		PhysicsMaterial pm = Selected;
		if (pm != null)
		{
			// e.Index points into dynamics.Attributes, so the box's items must keep that
			// collection's order. ItemCheck fires before the check state changes, hence NewValue
			// is used and Indeterminate is ignored.
			string attribute = dynamics.Attributes[e.Index].Name;
			if (e.NewValue == CheckState.Checked)
			{
				// 属性の追加
				if (!pm.Attributes.Contains(attribute))
				{
					pm.Attributes.Add(attribute);
				}
			}
			else if (e.NewValue == CheckState.Unchecked)
			{
				// 属性の削除
				pm.Attributes.Remove(attribute);
			}
		}
	}

	/// <summary>
	/// 反発性の変更
	/// </summary>
	private void nudRestitution_ValueChanged(object sender, EventArgs e)
	{
		NUD2TB(nudRestitution, tbRestitution);

		//取得したマテリアルに数値を反映する
		PhysicsMaterial pm = Selected;
		if (pm != null)
		{
			pm.Restitution = (float)Convert.ToDouble(nudRestitution.Value);
		}
	}
	/// <summary>
	/// 反発性の変更
	/// </summary>
	private void tbRestitution_ValueChanged(object sender, EventArgs e)
	{
		TB2NUD(tbRestitution, nudRestitution);
	}

	/// <summary>
	/// 摩擦の変更
	/// </summary>
	private void nudFriction_ValueChanged(object sender, EventArgs e)
	{
		NUD2TB(nudFriction, tbFriction);

		//取得したマテリアルに数値を反映する
		PhysicsMaterial pm = Selected;
		if (pm != null)
		{
			pm.Friction = (float)Convert.ToDouble(nudFriction.Value);
		}
	}
	/// <summary>
	/// 摩擦の変更
	/// </summary>
	private void tbFriction_ValueChanged(object sender, EventArgs e)
	{
		TB2NUD(tbFriction, nudFriction);
	}

	private void UpdateName()
	{
		PhysicsMaterial pm = this.Selected;
		if (pm != null)
		{
			pm.Name = this.tbName.Text;
		}
	}

	/// <summary>
	/// 右側ペイン内の全てのコントロールを更新する
	/// </summary>
	/// <param name="physicsMaterial">右側ペインに反映させるフィジクスマテリアル.</param>
	private void UpdateDetailControls(PhysicsMaterial physicsMaterial)
	{
		if (physicsMaterial != null) {
			this.btImage.BackgroundImage = physicsMaterial.Image;
			this.tbName.Text = physicsMaterial.Name;
			UpdateIdent(physicsMaterial);
			this.clbAttr.Generator = physicsMaterial.Attributes;
			// Friction and Restitution must lie within 0.00–1.00, the number boxes' range, or the
			// Value setter throws. Setting Value also fires the ValueChanged handlers, which move
			// the track bar and write the value to the selected material.
			this.nudFriction.Value = Convert.ToDecimal(physicsMaterial.Friction);
			this.nudRestitution.Value = Convert.ToDecimal(physicsMaterial.Restitution);
			if (!this.tlpDetail.Enabled) {
				this.tlpDetail.Enabled = true;
				return;
			}
		} else {
			this.btImage.BackgroundImage = null;
			this.tbName.Text = "";
			UpdateIdent(null);
			this.clbAttr.Generator = null;
			// With nothing selected the boxes rest at their minimum, 0.00. Selected is null here,
			// so the handlers write to no material.
			this.nudFriction.Value = nudFriction.Minimum;
			this.nudRestitution.Value = nudRestitution.Minimum;
			if (this.tlpDetail.Enabled) {
				this.tlpDetail.Enabled = false;
				return;
			}
		}
	}

	/// <summary>
	/// 識別子リストの変更状況を捉える
	/// </summary>
	private void Identities_ListChanged(object sender, ListChangedEventArgs e)
	{
		PhysicsMaterial pm = this.Selected;
		if (pm != null)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged || e.ListChangedType == ListChangedType.ItemDeleted)
			{
				UpdateIdent(pm);
			}
		}
	}

	/// <summary>
	/// 識別子ボックスにマテリアルの識別子を表示する
	/// </summary>
	/// <param name="physicsMaterial">識別子を表示するフィジクスマテリアル. null なら何も表示しない.</param>
	private void UpdateIdent(PhysicsMaterial physicsMaterial)
	{
		// An identifier not in the table, or no material, shows no entry. Mono moves a bound box
		// set to -1 from any entry but the first to the first entry, and raises
		// SelectedIndexChanged; that change is not stored, and the box is cleared a second time.
		int index = (physicsMaterial != null ? dynamics.Identities.FindByName(physicsMaterial.Identifier.Name) : -1);
		updatingIdent = true;
		this.cbIdent.SelectedIndex = index;
		if (index < 0) { this.cbIdent.SelectedIndex = -1; }
		updatingIdent = false;
	}

	///////////////////////////////////////////////////////////////////////////
	// モデルの変更
	///////////////////////////////////////////////////////////////////////////
	/// <summary>
	/// モデルの状態変更
	/// </summary>
	private void Dynamics_ChangedState(object sender, Dynamics.ChangedStateEventArgs e)
	{
		// Only the form's direct children are switched, and nested controls follow through the
		// inherited Enabled state.
		foreach (Control c in this.Controls)
		{
			c.Enabled = e.State;
		}
		// Mono's bound list box drops its selection, and tells nothing, when a load adds a second
		// material; the first is then selected as at the start.
		if (lbList.SelectedIndex < 0 && lbList.Items.Count > 0)
		{
			lbList.SelectedIndex = 0;
		}
		// A load names and sets its materials after the list has selected them, so the pane is
		// filled again from the selected one.
		UpdateDetailControls(this.Selected);
	}

	/// <summary>
	/// NumericUpDownをTrackBarにバインド
	/// </summary>
	private static void NUD2TB(NumericUpDown nud, TrackBar tb)
	{
		// Maps the number box's 0.00–1.00 onto the track bar's 0–Maximum and clamps the result to
		// the bar's range. For example, 0.37 × 100 = 37.
		int v = Convert.ToInt32(nud.Value * Convert.ToDecimal(tb.Maximum));
		if (tb.Minimum > v)
		{
			tb.Value = tb.Minimum; //下限越え
		}
		else if (tb.Maximum < v)
		{
			tb.Value = tb.Maximum; //上限越え
		}
		else
		{
			tb.Value = v;
		}
	}
	/// <summary>
	/// TrackBarをNumericUpDownにバインド
	/// </summary>
	private static void TB2NUD(TrackBar tb, NumericUpDown nud)
	{
		// This is the inverse of NUD2TB, so 37 / 100 = 0.37, and tb.Maximum must be nonzero. Both
		// Value setters raise ValueChanged only on a real change, so the nud→tb→nud round trip
		// stops after one pass.
		decimal v = Convert.ToDecimal(Convert.ToDouble(tb.Value) / Convert.ToDouble(tb.Maximum));
		if (v.CompareTo(nud.Minimum) < 0)
		{
			nud.Value = nud.Minimum; //下限越え
		}
		else if (v.CompareTo(nud.Maximum) > 0)
		{
			nud.Value = nud.Maximum; //上限越え
		}
		else
		{
			nud.Value = v;
		}
	}

}
} // namespace Mix.Tool.ModelEditor
