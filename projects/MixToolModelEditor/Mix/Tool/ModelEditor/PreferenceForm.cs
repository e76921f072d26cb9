/*
 * Loads the current settings from a Manager and a Scene into the controls when the form is built,
 * then writes each later control change straight back to those same objects from its event
 * handler, so there is no apply step. Light shading, field of view and the three mouse
 * sensitivities each use a numeric box paired with a track bar. The numeric box's handler moves
 * the track bar and stores the value. The track bar's handler only sets the numeric box, and that
 * box's own handler then does the store. The reflection texture path lives in a read-only text
 * box, and its TextChanged handler copies the path to the scene.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mix.Tool.Graphics;
using Mix.Tool.Math;

namespace Mix.Tool.ModelEditor {
	/// <summary>
	/// プリファレンスフォーム
	/// </summary>
	public partial class PreferenceForm : WeifenLuo.WinFormsUI.Docking.DockContent {
		/// <summary>
		/// フォームに表示するデータの参照
		/// </summary>
		private Manager manager;

		/// <summary>
		/// フォームに表示するデータの参照
		/// </summary>
		private Scene scene;


		#region Method
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="_manager">管理クラスの参照</param>
		/// <param name="_scene">シーンの参照</param>
		public PreferenceForm( Manager _manager, Scene _scene ) {
			// Must run first so the controls exist and their handlers are attached. Because of
			// that, each assignment below that changes a control also raises that control's
			// handler, which writes the value back into scene or manager.
			InitializeComponent();

			// 各参照の取得
			manager	= _manager;
			// Both references are used by every handler without a null check, so a null argument
			// throws as soon as the values below are read.
			scene	= _scene;

			// タブコントロールの器を拡張モードにセット
			tabCtrl.SetExMode();

			// 各ステータスを取得。スクロールバーにつなげる為、componentDesignerを経由しない
			#region tpScene
			nudGridPitch.Value		= System.Convert.ToDecimal( scene.Grid.Pitch );
			// NumericUpDown.Value throws ArgumentOutOfRangeException when given a value outside
			// Minimum..Maximum. These two boxes keep the control's default range, so a scene value
			// outside it fails here.
			nudGridExtent.Value		= System.Convert.ToDecimal( scene.Grid.Extent );

			cpLightAmbient.EditColor	= scene.Light.AmbientColor.ToColor();
			cpLightDiffuse.EditColor	= scene.Light.DiffuseColor.ToColor();
			// Only the numeric box is set here. Its handler positions tbLightShading from the
			// value.
			nudLightShading.Value	= System.Convert.ToDecimal( scene.Light.Shading );

			nudCamFovY.Value	= System.Convert.ToDecimal( manager.Perspective.FovY );
			// The cast truncates while nudCamFovY_ValueChanged rounds, so 45.7 gives 45 here but
			// 46 there. When they differ, this assignment sends 45 back through
			// tbCamFovY_ValueChanged into nudCamFovY, and from there into FovY.
			tbCamFovY.Value		= (int)manager.Perspective.FovY;
			nudCamNearClip.Value= System.Convert.ToDecimal( manager.Perspective.NearZ );
			// Near and far are stored independently, and no handler compares one with the other.
			nudCamFarClip.Value	= System.Convert.ToDecimal( manager.Perspective.FarZ );

			// Setting Text raises tbRefrectTex_TextChanged, which writes the same string back to
			// the scene.
			tbReflectTex.Text	= scene.ReflectionTextureFileName;

			nudAxisScale.Value		= System.Convert.ToDecimal( scene.General.AxisScale );
			nudJointScale.Value		= System.Convert.ToDecimal( scene.General.JointScale );
			cbSelectedAD.Checked	= scene.General.SelectedAlwaysDisplay;
			#endregion


			#region tpTheme
			cpBGColor.EditColor			= scene.General.BackgroundColor.ToColor();
			cpGridColor.EditColor		= scene.Grid.Color.ToColor();
			cpTextColor.EditColor		= scene.General.TextColor.ToColor();
			cpSelectColor.EditColor		= scene.General.SelectedColor.ToColor();
			cpViewVolumeColor.EditColor	= scene.General.ViewVolumeColor.ToColor();
			cpBoneColor.EditColor		= scene.General.BoneColor.ToColor();
			cpCollisionColor.EditColor	= scene.General.CollisionColor.ToColor();
			cpSensorColor.EditColor		= scene.General.SensorColor.ToColor();
			cpJointAxisColor.EditColor	= scene.General.JointAxisColor.ToColor();
			// The pivot picker reads and writes JointBallColor.
			cpJointPivotColor.EditColor	= scene.General.JointBallColor.ToColor();
			cpJointLimitColor.EditColor	= scene.General.JointLimitColor.ToColor();
			#endregion

			
			#region tpCtrl
			// Each assignment runs the matching nudMouse handler, which also moves the paired
			// track bar.
			nudMouseS.Value	= System.Convert.ToDecimal( manager.MouseSensitivity.Scaling );
			nudMouseR.Value	= System.Convert.ToDecimal( manager.MouseSensitivity.Rotation );
			nudMouseT.Value	= System.Convert.ToDecimal( manager.MouseSensitivity.Translation );
			#endregion
		}



		//================================================================================
		// Grid
		//================================================================================

		private void nudGridPitch_ValueChanged( object sender, EventArgs e ) { scene.Grid.Pitch = (float) System.Convert.ToDouble( nudGridPitch.Value ); }

		/// <summary>
		/// The decimal goes through double to float. Every change, including the one raised while
		/// the constructor loads values, reaches scene.Grid at once.
		/// </summary>
		private void nudGridExtent_ValueChanged( object sender, EventArgs e ) { scene.Grid.Extent = (float) System.Convert.ToDouble( nudGridExtent.Value ); }




		//================================================================================
		// Light
		//================================================================================

		private void cpLightAmbient_ChangedEditColor(object sender, EventArgs e) { scene.Light.AmbientColor = new Vector( cpLightAmbient.EditColor ); }

		private void cpLightDiffuse_ChangedEditColor(object sender, EventArgs e) { scene.Light.DiffuseColor = new Vector( cpLightDiffuse.EditColor ); }

		private void nudLightShading_ValueChanged( object sender, EventArgs e ) {
			// Maps 0..1 onto the track bar scale. For example, 0.37 times Maximum 100 gives 37.
			decimal d = nudLightShading.Value;
			int t = System.Convert.ToInt32( d * System.Convert.ToDecimal( tbLightShading.Maximum ) );
			// Clamping is needed because TrackBar.Value throws outside its range.
			if( tbLightShading.Minimum > t )		t = tbLightShading.Minimum;
			else if( tbLightShading.Maximum < t )	t = tbLightShading.Maximum;
			// Raises tbLightShading_ValueChanged, which sets nudLightShading to 37/100 = 0.37.
			// That equals d, so no further event follows and the two controls do not loop.
			tbLightShading.Value = t;

			// Stored after the track bar is synced, so the scene sees the numeric box's exact
			// value, not the track bar's rounded one.
			scene.Light.Shading = (float) System.Convert.ToDouble( d );
		}

		private void tbLightShading_ValueChanged( object sender, EventArgs e ) {
			// Decimal division keeps the fraction, for example 25/100 = 0.25. Integer division
			// would drop it to 0.
			decimal d = System.Convert.ToDecimal( tbLightShading.Value ) / System.Convert.ToDecimal( tbLightShading.Maximum );
			if( nudLightShading.Minimum > d )		d = nudLightShading.Minimum;
			else if( nudLightShading.Maximum < d )	d = nudLightShading.Maximum;
			// Setting the box fires nudLightShading_ValueChanged, which is the only place the
			// shading value is stored.
			nudLightShading.Value = d;
		}




		//================================================================================
		// Camera
		//================================================================================

		private void nudCamFovY_ValueChanged( object sender, EventArgs e ) {
			// Convert.ToInt32 rounds to nearest. The track bar and the box share the range 1..179,
			// so no clamp is required.
			tbCamFovY.Value = System.Convert.ToInt32( nudCamFovY.Value );

			manager.Perspective.FovY = (float) System.Convert.ToDouble( nudCamFovY.Value );
		}

		/// <summary>
		/// This sets the box. Its handler assigns the same integer back to tbCamFovY, which raises
		/// no second event, so the pair settles after one round.
		/// </summary>
		private void tbCamFovY_ValueChanged( object sender, EventArgs e ) { nudCamFovY.Value = System.Convert.ToDecimal( tbCamFovY.Value ); }

		private void nudCamNearClip_ValueChanged( object sender, EventArgs e ) { manager.Perspective.NearZ = (float) System.Convert.ToDouble( nudCamNearClip.Value ); }

		private void nudCamFarClip_ValueChanged( object sender, EventArgs e ) { manager.Perspective.FarZ = (float) System.Convert.ToDouble( nudCamFarClip.Value ); }




		//================================================================================
		// Reflection
		//================================================================================

		private void tbRefrectTex_TextChanged( object sender, EventArgs e ) { scene.ReflectionTextureFileName = tbReflectTex.Text; }

		/// <summary>
		/// ファイルを開いて、参照を行う。
		/// </summary>
		private void btRefrectTex_Click( object sender, EventArgs e ) {
			// The using block disposes the dialog after it closes, whichever button was pressed.
			using( OpenFileDialog ofd = new OpenFileDialog() ) {
				ofd.Filter = ModelEditor.Properties.Resources.FILE_FILTER_DDS;
				ofd.FilterIndex = 1;
				// Prefills the dialog with the current path.
				ofd.FileName = tbReflectTex.Text;

				// Cancel leaves the path unchanged. OK sets Text, whose TextChanged handler stores
				// the new path in the scene.
				if( ofd.ShowDialog() == DialogResult.OK ) { tbReflectTex.Text = ofd.FileName; }
			}
		}

		/// <summary>
		/// Clearing also reaches the scene through tbRefrectTex_TextChanged.
		/// </summary>
		private void btRefrectTex_Clear_Click( object sender, EventArgs e ) { tbReflectTex.Text = ""; }




		//================================================================================
		// Other
		//================================================================================

		private void nudAxisScale_ValueChanged( object sender, EventArgs e ) { scene.General.AxisScale = (float) System.Convert.ToDouble( nudAxisScale.Value ); }

		private void nudJointScale_ValueChanged( object sender, EventArgs e ) { scene.General.JointScale = (float) System.Convert.ToDouble( nudJointScale.Value ); }

		private void cbNodeSelectedAD_CheckedChanged(object sender, EventArgs e) { scene.General.SelectedAlwaysDisplay = cbSelectedAD.Checked; }




		//================================================================================
		// Theme_Preview
		//================================================================================
		private void cpBGColor_ChangedEditColor( object sender, EventArgs e ) { scene.General.BackgroundColor = new Vector( ( (ColorPicker)sender ).EditColor ); }

		/// <summary>
		/// These color handlers read from sender rather than from the field, so each must stay
		/// attached only to a ColorPicker, or the cast throws InvalidCastException.
		/// </summary>
		private void cpGridColor_ChangedEditColor( object sender, EventArgs e ) { scene.Grid.Color = new Vector( ( (ColorPicker)sender ).EditColor ); }

		private void cpTextColor_ChangedEditColor( object sender, EventArgs e ) { scene.General.TextColor = new Vector( ( (ColorPicker)sender ).EditColor ); }

		private void cpSelectColor_ChangedEditColor( object sender, EventArgs e ) { scene.General.SelectedColor = new Vector( ( (ColorPicker)sender ).EditColor ); }

		private void cpViewVolumeColor_ChangedEditColor( object sender, EventArgs e ) { scene.General.ViewVolumeColor = new Vector( ( (ColorPicker)sender ).EditColor ); }




		//================================================================================
		// Theme_Entity
		//================================================================================

		private void cpBoneColor_ChangedEditColor( object sender, EventArgs e ) { scene.General.BoneColor = new Vector( ( (ColorPicker)sender ).EditColor ); }

		private void cpCollisionColor_ChangedEditColor( object sender, EventArgs e ) { scene.General.CollisionColor = new Vector( ( (ColorPicker)sender ).EditColor ); }

		private void cpSensorColor_ChangedEditColor( object sender, EventArgs e ) { scene.General.SensorColor = new Vector( ( (ColorPicker)sender ).EditColor ); }

		private void cpJointAxisColor_ChangedEditColor( object sender, EventArgs e ) { scene.General.JointAxisColor = new Vector( ( (ColorPicker)sender ).EditColor ); }

		private void cpJointPivotColor_ChangedEditColor( object sender, EventArgs e ) { scene.General.JointBallColor = new Vector( ( (ColorPicker)sender ).EditColor ); }

		private void cpJointLimit_ChangedEditColor( object sender, EventArgs e ) { scene.General.JointLimitColor = new Vector( ( (ColorPicker)sender ).EditColor ); }




		//================================================================================
		// MouseSensitivity
		//================================================================================

		private void nudMouseS_ValueChanged( object sender, EventArgs e ) {
			decimal d = nudMouseS.Value;
			// Same mapping as light shading onto the 1..100 track bar. For example, 0.25 gives 25.
			int t = System.Convert.ToInt32( d * System.Convert.ToDecimal( tbMouseS.Maximum ) );
			// The track bar minimum is 1, so any d that rounds to 0 still leaves the bar at 1.
			if( tbMouseS.Minimum > t )		t = tbMouseS.Minimum;
			else if( tbMouseS.Maximum < t )	t = tbMouseS.Maximum;
			tbMouseS.Value = t;

			// Stored after the sync, using the box value rather than the track bar position.
			manager.MouseSensitivity.Scaling = (float) System.Convert.ToDouble( d );
		}

		private void tbMouseS_ValueChanged( object sender, EventArgs e ) {
			// For example, 40/100 = 0.4. The result is clamped to the box's range before
			// assignment, because Value throws outside it.
			decimal d = System.Convert.ToDecimal( tbMouseS.Value ) / System.Convert.ToDecimal( tbMouseS.Maximum );
			if( nudMouseS.Minimum > d )		d = nudMouseS.Minimum;
			else if( nudMouseS.Maximum < d )	d = nudMouseS.Maximum;
			nudMouseS.Value = d;
		}


		private void nudMouseR_ValueChanged( object sender, EventArgs e ) {
			decimal d = nudMouseR.Value;
			// A box value above 1, such as 1.5, gives 150. The check below clamps it to 100.
			int t = System.Convert.ToInt32( d * System.Convert.ToDecimal( tbMouseR.Maximum ) );
			if( tbMouseR.Minimum > t )		t = tbMouseR.Minimum;
			else if( tbMouseR.Maximum < t )	t = tbMouseR.Maximum;
			tbMouseR.Value = t;

			manager.MouseSensitivity.Rotation = (float) System.Convert.ToDouble( d );
		}

		private void tbMouseR_ValueChanged( object sender, EventArgs e ) {
			// Reversing the track bar yields at most 100/100 = 1, so it never reaches box values
			// above 1.
			decimal d = System.Convert.ToDecimal( tbMouseR.Value ) / System.Convert.ToDecimal( tbMouseR.Maximum );
			if( nudMouseR.Minimum > d )		d = nudMouseR.Minimum;
			else if( nudMouseR.Maximum < d )	d = nudMouseR.Maximum;
			nudMouseR.Value = d;
		}


		private void nudMouseT_ValueChanged( object sender, EventArgs e ) {
			decimal d = nudMouseT.Value;
			// Same mapping and clamping for translation as for scaling and rotation.
			int t = System.Convert.ToInt32( d * System.Convert.ToDecimal( tbMouseT.Maximum ) );
			if( tbMouseT.Minimum > t )		t = tbMouseT.Minimum;
			else if( tbMouseT.Maximum < t )	t = tbMouseT.Maximum;
			tbMouseT.Value = t;

			manager.MouseSensitivity.Translation = (float) System.Convert.ToDouble( d );
		}

		private void tbMouseT_ValueChanged( object sender, EventArgs e ) {
			// Setting nudMouseT below fires nudMouseT_ValueChanged, which stores the translation
			// sensitivity.
			decimal d = System.Convert.ToDecimal( tbMouseT.Value ) / System.Convert.ToDecimal( tbMouseT.Maximum );
			if( nudMouseT.Minimum > d )		d = nudMouseT.Minimum;
			else if( nudMouseT.Maximum < d )	d = nudMouseT.Maximum;
			nudMouseT.Value = d;
		}
		#endregion
	}
}
