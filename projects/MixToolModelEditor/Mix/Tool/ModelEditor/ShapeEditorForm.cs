/*
 * Provides a dockable panel for editing one shape of a source: a base bounding box with a descend
 * depth, a property grid, and rotation and position fields. Assigning Source fills every control
 * with the guard flag cleared, so the change handlers ignore that fill. Afterwards, each user edit
 * flows through a handler straight into src.Shape. Base changes and shape resets then call
 * ChangedBase, which reloads the grid and the rotation and position fields from the shape. The
 * form's top-level controls are enabled only while a source is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using Mix.Tool.Dynamics.Design;
using Mix.Tool.Math;
using Mix.Tool.ModelEditor.Project;


namespace Mix.Tool.ModelEditor
{
	/// <summary>
	/// シェイプ エディタ
	/// </summary>
	public partial class ShapeEditorForm : DockContent
	{

		#region Constracter ————————————————

		/// <summary>
		/// ShapeEditorForm クラスの新しいインスタンスを初期化します。
		/// </summary>
		public ShapeEditorForm(Project.Dynamics _dynamics) {
			InitializeComponent();

			// With src still null, this disables all top-level controls until a source is
			// assigned.
			UpdateControlState();

		}

		#endregion

		#region Members ————————————————

		/// <summary>
		/// ソースを表します。
		/// </summary>
		ShapeEditorSource src;
		public ShapeEditorSource Source {
			get { return src; }
			set {
				src = value;

				if (src != null) {
					Shape s = src.Shape;

					// Clears the guard so the handlers skip the values written below; the finally
					// restores it even if a write throws.
					BeginInitControl();
					try {

					/* ------------------------------------ extern */
					if (s is BoxShape) {
						// Checks the shape type in turn: box, capsule, sphere, then any other type
						// as unknown.
						this.Text = string.Format("{0} - {1}", Mix.Tool.ModelEditor.Properties.Resources.JP_SHAPE_EDITOR, Mix.Tool.ModelEditor.Properties.Resources.JP_BOX);
					} else if (s is CapsuleShape) {
						this.Text = string.Format("{0} - {1}", Mix.Tool.ModelEditor.Properties.Resources.JP_SHAPE_EDITOR, Mix.Tool.ModelEditor.Properties.Resources.JP_CAPSULE);
					} else if (s is SphereShape) {
						this.Text = string.Format("{0} - {1}", Mix.Tool.ModelEditor.Properties.Resources.JP_SHAPE_EDITOR, Mix.Tool.ModelEditor.Properties.Resources.JP_SPHERE);
					} else {
						this.Text = string.Format("{0} - {1}", Mix.Tool.ModelEditor.Properties.Resources.JP_SHAPE_EDITOR, Mix.Tool.ModelEditor.Properties.Resources.JP_UNKNOWN);
					}

					/* ------------------------------------ 基準 */
					//- 基準選択:

					//- 基準深さ:

					cbBase.DataSource = src.Document.BoundingBoxes.DataSource;
					// Matches by Name; if nothing matches, -1 leaves the combo box with no
					// selection.
					cbBase.SelectedIndex = IndexOfBase(src.Shape.BoundingBox);

					// This enablement comes from the document type; the combo box handler later
					// sets it from IsAvailableDescend instead.
					nudBaseDepth.Enabled = (src.Document is Graphics.Node);
					// The field's range is 0 to 1000, so a depth outside it makes the Value setter
					// throw.
					nudBaseDepth.Value = Convert.ToDecimal(src.Shape.BoundingBox.Depth);

					//- プロパティ グリッド:
					pgShape.SelectedObject = src.Shape;

					/* ------------------------------------ 変形 */
					//- 回転 :
					nudRX.Value = Convert.ToDecimal(src.Shape.Rotation.X);
					// Rotation and position fields accept -1000 to 1000 with three decimals; a
					// value outside that range throws.
					nudRY.Value = Convert.ToDecimal(src.Shape.Rotation.Y);
					nudRZ.Value = Convert.ToDecimal(src.Shape.Rotation.Z);

					//- 位置 :
					nudPX.Value = Convert.ToDecimal(src.Shape.Position.X);
					nudPY.Value = Convert.ToDecimal(src.Shape.Position.Y);
					nudPZ.Value = Convert.ToDecimal(src.Shape.Position.Z);

					} finally {
						EndInitControl();
					}
				} else {
					// Only the grid is cleared; the numeric fields keep their last values but are
					// disabled by UpdateControlState below.
					pgShape.SelectedObject = null;
				}

				/* ext. */
				UpdateControlState();
			}
		}
		
		/// <summary>
		/// ソースが変更されたタイミング判定用
		/// </summary>
		bool validateChangeSrc = true;

		#endregion
		
		#region Event Method ————————————————
		
		private void cbBase_SelectedIndexChanged(object sender, EventArgs e) {
			if (AvailableSource) {
				var cb = sender as ComboBox;
				if (cb.SelectedIndex >= 0) {
					var bbs = cb.Items[cb.SelectedIndex] as BoundingBox;

					/* 基準の変更 ==> 形状の基準を, 省略した基準に変更 */
					src.Shape.BoundingBox = bbs;

					/* 子孫深さの変更確認 */
					nudBaseDepth.Enabled = src.Shape.BoundingBox.IsAvailableDescend;

					/* ContentEditorForm ==> ShapeRenderer の描画変更. */
					ChangedBase();

				}
			} 
		}

		/// <summary>
		/// Descends from the base selected in the combo box, not from the shape's current box.
		/// Setting depth 2 and then 3 gives Descend(3) of that base, not a total depth of 5.
		/// </summary>
		private void nudBaseDepth_ValueChanged(object sender, EventArgs e) {
			if (AvailableSource) {
				var idx = cbBase.SelectedIndex;

				if (idx >= 0) {
					var obj = cbBase.Items[idx];
					var bbs = obj as BoundingBox;

					/* IsAvailableDescend == true のときのみ有効 */
					if (bbs.IsAvailableDescend) {
						var num = sender as NumericUpDown;
						src.Shape.BoundingBox = bbs.Descend(Convert.ToInt32(num.Value));

						/* ContentEditorForm ==> ShapeRenderer の描画変更. */
						ChangedBase();
					}
					
				}
				
				
			}
		}

		/// <summary>
		/// The grid is reassigned so it shows the values after Reset.
		/// </summary>
		private void btShapeReset_Click(object sender, EventArgs e) {
			if (AvailableSource) {
				src.Shape.Reset();

				/* プロパティ グリッド */
				pgShape.SelectedObject = src.Shape;

				/* ContentEditorForm ==> ShapeRenderer の描画変更. */
				ChangedBase();
			}
		}

		/// <summary>
		/// All three axis handlers share ChangedRotation, which reads all three fields, so any
		/// single change writes the full vector.
		/// </summary>
		private void nudRX_ValueChanged(object sender, EventArgs e) {

			ChangedRotation();
		}

		private void nudRY_ValueChanged(object sender, EventArgs e) {

			ChangedRotation();
		}

		private void nudRZ_ValueChanged(object sender, EventArgs e) {

			ChangedRotation();
		}

		/// <summary>
		/// The guard is cleared so the three field writes below do not each push a partial vector
		/// back into the shape.
		/// </summary>
		private void btRotReset_Click(object sender, EventArgs e) {
			if (AvailableSource) {
				src.Shape.ResetRotation();

				/* validate イベント */
				BeginInitControl();

				/* 回転の状態を更新. */
				nudRX.Value = Convert.ToDecimal(src.Shape.Rotation.X);
				nudRY.Value = Convert.ToDecimal(src.Shape.Rotation.Y);
				nudRZ.Value = Convert.ToDecimal(src.Shape.Rotation.Z);

				/* validate イベント */
				EndInitControl();
			}
		}

		private void nudPX_ValueChanged(object sender, EventArgs e) {

			ChangedPosition();
		}

		private void nudPY_ValueChanged(object sender, EventArgs e) {

			ChangedPosition();
		}

		private void nudPZ_ValueChanged(object sender, EventArgs e) {

			ChangedPosition();
		}

		/// <summary>
		/// Mirrors btRotReset_Click for position.
		/// </summary>
		private void btPosReset_Click(object sender, EventArgs e) {
			if (AvailableSource) {
				src.Shape.ResetPosition();

				/* validate イベント */
				BeginInitControl();

				/* 位置の状態を更新. */
				nudPX.Value = Convert.ToDecimal(src.Shape.Position.X);
				nudPY.Value = Convert.ToDecimal(src.Shape.Position.Y);
				nudPZ.Value = Convert.ToDecimal(src.Shape.Position.Z);

				/* validate イベント */
				EndInitControl();
			}
		}
		#endregion

		#region Private Method ———————————

		/// <summary>
		/// prop. 値の変更を受け付けないようにします。
		/// </summary>
		void BeginInitControl() {
			validateChangeSrc = false;
		}

		/// <summary>
		/// prop. 値の変更を受け付けるようにします。
		/// </summary>
		void EndInitControl() {
			validateChangeSrc = true;
		}

		/// <summary>
		/// コントロールの有効状態を更新する
		/// </summary>
		void UpdateControlState() {
			// Only the form's direct children are touched; controls inside the table panels follow
			// their panel, so nudBaseDepth keeps its own Enabled value.
			bool f = (src != null);
			foreach (Control ct in Controls) {
				ct.Enabled = f;
			}

			/* 有効状態で表示させる. */
			if (f) {
				Activate();
			}
		}

		/// <summary>
		/// ソースが有効かを取得
		/// </summary>
		bool AvailableSource {
			// Returns false while a fill is in progress or when no source is set; every handler
			// checks it before writing to the shape.
			get {
				if (!validateChangeSrc || src == null) {
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// 引数の要素を表すコンボ ボックスのインデックスを返します。
		/// </summary>
		/// <param name="boundingBox"></param>
		/// <returns></returns>
		int IndexOfBase(BoundingBox boundingBox) {
			// Linear scan by Name; the first match wins. For items named A, B and C, a box named B
			// returns 1.
			int i = 0;
			foreach(BoundingBox bs in cbBase.Items) {
				if (bs.Name.Equals(boundingBox.Name)) {
					return i;
				}
				++i;
			}
			return -1;
		}


		/// <summary>
		/// 回転に変更
		/// </summary>
		void ChangedRotation() {
			if (AvailableSource) {

				var v = src.Shape.Rotation;
				// Converts the decimal field value to float; a field showing 12.345 becomes
				// 12.345f.
				v.X = (float)Convert.ToDecimal(nudRX.Value);
				v.Y = (float)Convert.ToDecimal(nudRY.Value);
				v.Z = (float)Convert.ToDecimal(nudRZ.Value);
				src.Shape.Rotation = v;
			}
		}

		/// <summary>
		/// 位置に変更
		/// </summary>
		void ChangedPosition() {
			if (AvailableSource) {

				var v = src.Shape.Position;
				v.X = (float)Convert.ToDecimal(nudPX.Value);
				v.Y = (float)Convert.ToDecimal(nudPY.Value);
				v.Z = (float)Convert.ToDecimal(nudPZ.Value);
				src.Shape.Position = v;
			}
		}

		/// <summary>
		/// 基準に変更.
		/// </summary>
		void ChangedBase() {
			if (AvailableSource) {
				// Reads rotation and position before any field is written below.
				var r = src.Shape.Rotation;
				var p = src.Shape.Position;

				/* プロパティ グリッド */
				pgShape.SelectedObject = src.Shape;

				/* パレットの設定を更新 */
				nudRX.Value = Convert.ToDecimal(r.X);
				nudRY.Value = Convert.ToDecimal(r.Y);
				nudRZ.Value = Convert.ToDecimal(r.Z);

				nudPX.Value = Convert.ToDecimal(p.X);
				nudPY.Value = Convert.ToDecimal(p.Y);
				nudPZ.Value = Convert.ToDecimal(p.Z);
			}
		}

		#endregion
	}

}
