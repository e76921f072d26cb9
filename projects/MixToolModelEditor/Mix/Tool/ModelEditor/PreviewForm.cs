/*
 * Hosts a 3D preview of a model in a dockable pane. The constructor creates a camera on the panel,
 * adds it to the scene and to the preview settings object, and then copies the saved fill mode,
 * display flags, world mode and root transform flags onto the toolbar, where each Checked change
 * feeds back into the camera or model. Mouse handlers on the panel share preMouseLocation and
 * ctrlMode: a press picks the mode, and later moves, wheel turns and releases act only in that
 * mode. Mouse input drives the light, the camera, the dynamics picker or a mesh-selection event.
 * On closing, the preview is flushed and the camera is detached and disposed.
 */
using System;
using System.Windows.Forms;
using Mix.Tool.Graphics;
using Mix.Tool.Dynamics.Design;
using Point = System.Drawing.Point;
using Vector = Mix.Tool.Math.Vector;

namespace Mix.Tool.ModelEditor
{
    /// <summary>
    /// ビューフォームクラス
    /// </summary>
    public class PreviewForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region //// イベント ////

        /// <summary>
        /// Raised on right-click in the panel, and only when a handler is attached.
        /// </summary>
        public event MeshSelectEventHandler MeshSelected;
        /// <summary>
        /// Raised by NotifyMeshStateChanged with a visibility flag; as with MeshSelected, nothing
        /// is raised when no handler is attached.
        /// </summary>
        public event MeshStateEventHandler MeshStateChanged;

        #endregion

        #region //// // デリゲード ////

        /// <summary>
        /// Handlers get this form as sender and the key picked under the cursor.
        /// </summary>
        public delegate void MeshSelectEventHandler(object sender,MeshSelectEventArgs e);
        /// <summary>
        /// Handlers get this form as sender and a single visibility flag.
        /// </summary>
        public delegate void MeshStateEventHandler(object sender,MeshStateEventArgs e);

        #endregion

        #region //// // 入れ子クラス ////

        #region //// ** 列挙型 ****

        /// <summary>
        /// How the current press is read: Light for Ctrl+left, Camera for middle, Dynamics for a
        /// plain left press on a picker model.
        /// </summary>
        private enum ControlMode
        {
            /// <summary>
            /// Each press sets this first, so no drag, wheel or picker action runs until a branch
            /// below picks another mode.
            /// </summary>
            None,
            /// <summary>
            /// A left drag in this mode passes the pixel deltas to camera.RotationLight.
            /// </summary>
            Light,
            /// <summary>
            /// A middle drag rotates, pans or changes distance, and the wheel zooms, only in this
            /// mode.
            /// </summary>
            Camera,
            /// <summary>
            /// A left drag updates the picker ray, and a left release calls Picker.Release.
            /// </summary>
            Dynamics
        }

        #endregion

        #region //// ** メッシュ選択イベント ////

        /// <summary>
        /// Carries the key returned by camera.SelectDrawObjectMesh for a right-click pick.
        /// </summary>
        public class MeshSelectEventArgs:System.EventArgs
        {
            #region //// * フィールド ****

            /// <summary>
            /// Holds the SelectDrawObjectMesh result as it was returned; this form does not check
            /// it.
            /// </summary>
            private uint  key;

            #endregion

            #region //// * インターフェイス ****

            /// <summary>
            /// Internal, so handlers outside the assembly can read the key but cannot build these
            /// arguments.
            /// </summary>
            internal MeshSelectEventArgs(uint _key)
            {
                key = _key;
            }

            public uint Key
            {
                get { return key; }
            }

            #endregion
        }

        #endregion

        #region //// ** メッシュステート変更イベント ////

        /// <summary>
        /// Built by NotifyMeshStateChanged, one instance for each raise.
        /// </summary>
        public class MeshStateEventArgs:System.EventArgs
        {
            #region //// * フィールド ****

            private bool visible;

            #endregion

            #region //// * インターフェイス ****

            internal MeshStateEventArgs(bool _visible)
            {
                visible = _visible;
            }

            public bool Visible
            {
                get { return visible; }
            }

            #endregion
        }

        #endregion

        #endregion

        #region //// // フィールド ////

        /// <summary>
        /// Last mouse position seen by the panel; moves take their deltas from it, and a
        /// right-click picks at it.
        /// </summary>
        Point preMouseLocation = new Point();

        /// <summary>
        /// The camera is added to this scene in the constructor and removed in FormClosing, after
        /// which the field is set to null.
        /// </summary>
        Mix.Tool.Graphics.Scene scene;
        /// <summary>
        /// Created on the panel in the constructor and passed to the scene and preview; FormClosing
        /// disposes it and sets it to null.
        /// </summary>
        Camera camera;

        /// <summary>
        /// Its runtime type picks the enabled toolbar controls (ObjectModel or MapModel) and
        /// whether the picker and SimulationMode are used (IBasicDocument).
        /// </summary>
        Mix.Tool.Graphics.Model model;
        /// <summary>
        /// Its Picker is driven by left press, drag and release, and only when useDynamicsPicker is
        /// true.
        /// </summary>
        Mix.Tool.Dynamics.World dynamicsWorld;
        /// <summary>
        /// Set once in the constructor. It is true only when the model is IBasicDocument, and every
        /// picker call checks it.
        /// </summary>
        bool useDynamicsPicker;

        /// <summary>
        /// Source of the saved fill mode, display flags and world mode; it also holds the camera
        /// reference and receives WorldMode writes and a final Flush.
        /// </summary>
        Project.Preview preview;

        /// <summary>
        /// Set on mouse press and kept after release; it decides what later drags and wheel turns
        /// do.
        /// </summary>
        ControlMode ctrlMode = ControlMode.None;

        #endregion

        #region //// // プロパティ ////
        #endregion

        #region //// // コンストラクト／デストラクト ////

        /// <summary>
        /// InitializeComponent runs first so every control exists, and the camera is made before
        /// any Checked assignment, because the CheckedChanged handlers write to camera.
        /// </summary>
        public PreviewForm(Mix.Tool.Graphics.Scene _scene,Mix.Tool.Graphics.Model _model,Dynamics.World _dynamicsWorld,Project.Preview _preview)
        {
            //==== ■InitializeComponent(); ▽
            InitializeComponent();
            //==== ■InitializeComponent(); △

            //=== フィールド・インスタンスの取得
            scene = _scene;
            model = _model;
            dynamicsWorld = _dynamicsWorld;
            preview = _preview;

            //=== カメラ初期化
            camera = new Camera(panel);
            // The camera joins the scene here and leaves it only in FormClosing.
            scene.Cameras.Add(camera);
            // preview keeps this reference until FormClosing sets it back to null.
            preview.Camera = camera;

            //=== フィールド初期化
            useDynamicsPicker = (model is IBasicDocument);

            //--- 塗りつぶしモードの初期化
            SetFillMode(preview.FillMode);

            //=== 表示タイプの初期化
            Camera.DrawTypes dispType = preview.Display;
            // Every display button starts checked in the designer. CheckedChanged therefore fires
            // only for bits missing from dispType, and its handler clears that bit in
            // camera.DrawType, so the camera must exist before this block.
            tsbtDispGrid.Checked      = ((dispType & Camera.DrawTypes.Grid) == Camera.DrawTypes.Grid    );
            tsbtDispLight.Checked     = ((dispType & Camera.DrawTypes.Light)   == Camera.DrawTypes.Light      );
            tsbtDispModel.Checked     = ((dispType & Camera.DrawTypes.Body)   == Camera.DrawTypes.Body      );
            tsbtDispVV.Checked        = ((dispType & Camera.DrawTypes.ViewVolume) == Camera.DrawTypes.ViewVolume    );
            tsbtDispBone.Checked      = ((dispType & Camera.DrawTypes.Bone)    == Camera.DrawTypes.Bone       );
            tsbtDispCollision.Checked = ((dispType & Camera.DrawTypes.Collision)==Camera.DrawTypes.Collision  );
            tsbtDispJoint.Checked     = ((dispType & Camera.DrawTypes.Joint)   == Camera.DrawTypes.Joint      );
            // FramesPerSec and PrimitiveCount follow the same rule: only a flag missing from
            // dispType fires the handler.
            tsbtDispFPS.Checked       = ((dispType & Camera.DrawTypes.FramesPerSec)     == Camera.DrawTypes.FramesPerSec        );
            tsbtDispPrimCount.Checked = ((dispType & Camera.DrawTypes.PrimitiveCount)== Camera.DrawTypes.PrimitiveCount );
            // This button starts unchecked, so its handler fires only when the camera already has
            // the flag, and it writes the same value back.
            tsbtInvisibleSelection.Checked = camera.InvisibleSelection;

            //=== モデルのタイプ依存の表示項目設定
            //--- 依存ボタンのenb/dis
            if(model is Mix.Tool.Graphics.ObjectModel)
            {
                // The is test above has matched, so this as cast cannot give null.
                Mix.Tool.Graphics.ObjectModel obj = model as Mix.Tool.Graphics.ObjectModel;
                // rtFlags is read before either button is touched. Each Checked change below runs
                // SetRootTransformFlags, which rebuilds RootTransform.Active from both buttons at
                // that moment.
                RootTransformFlags rtFlags = obj.RootTransform.Active;

                // For an ObjectModel the world, pose, jump, root transform, bone and joint buttons
                // are all enabled here, whatever the designer set.
                tsbtWorld_Stop.Enabled = true;
                tsbtWorld_Stand.Enabled = true;
                tsbtWorld_Ragdoll.Enabled = true;

                //---ObjectModel---
                //ワールドモードコントロール
                SetWorldMode(preview.WorldMode);

                //姿勢リセット初期化
                tsbtResetPose.Enabled = true;

                //ジャンプ初期化
                tsbtJump.Enabled = true;

                //ルートトランスフォーム
                tsbtRTRotation.Enabled = true;
                // When this fires, the translation button is still unchecked from the designer, so
                // Active briefly loses Translation. The next assignment restores it from the saved
                // rtFlags.
                tsbtRTRotation.Checked = ((rtFlags & RootTransformFlags.Rotation) == RootTransformFlags.Rotation);

                tsbtRTTranslation.Enabled = true;
                // Example: if rtFlags has Rotation only, the rotation step fires and writes
                // Init|Rotation. This line leaves the button unchecked, so no event fires and that
                // value stands. If neither flag is set, neither button changes, no event fires,
                // and Active is not rewritten.
                tsbtRTTranslation.Checked = ((rtFlags & RootTransformFlags.Translation) == RootTransformFlags.Translation);

                //---ObjectModelここまで---
                tsbtDispBone.Enabled = true;
                // Bone and joint display can be switched only for an ObjectModel; the MapModel
                // branch disables them.
                tsbtDispJoint.Enabled = true;
            }
            else if(model is Mix.Tool.Graphics.MapModel)
            {
                // For a MapModel these controls are disabled. A model of any other type leaves
                // them as the designer set them.
                tsbtWorld_Stop.Enabled = false;
                tsbtWorld_Stand.Enabled = false;
                tsbtWorld_Ragdoll.Enabled = false;

                tsbtResetPose.Enabled = false;
                tsbtJump.Enabled = false;

                tsbtRTRotation.Enabled = false;
                tsbtRTTranslation.Enabled = false;

                // The bone and joint buttons keep their current checked state, so their flags stay
                // in camera.DrawType as the loop above left them.
                tsbtDispBone.Enabled = false;
                tsbtDispJoint.Enabled = false;
            }

            //MOUSE WHEELの取得I/F制御は　PreView Form に登録しないと動作しない
            this.MouseWheel += new MouseEventHandler(this.PreviewForm_MouseWheel);
        }

        #endregion

        #region //// // メソッド ////

        #region //// * イベント駆動 ****
        #region //// ・ハンドル済みイベント - FormClosing ////

        /// <summary>
        /// Tears down in a fixed order: settings are flushed, then the camera is detached and
        /// disposed, and the scene reference is cleared.
        /// </summary>
        private void PreviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A repeated FormClosing skips this block because camera is cleared at its end.
            if(camera != null)
            {
                // Flush runs while preview.Camera still refers to this camera. The camera is then
                // detached from preview and from the scene before it is disposed.
                preview.Flush();
                preview.Camera = null;

                scene.Cameras.Remove(camera);
                camera.Dispose();
                camera = null;
            }

            // Cleared on every FormClosing, including repeats after the camera is already gone.
            scene = null;
        }

        #endregion

        #region //// ・ハンドル済みイベント - MouseWheel ////

        /// <summary>
        /// Attached to the form in the constructor rather than to the panel, so wheel turns arrive
        /// here even though drags go to the panel.
        /// </summary>
        private void PreviewForm_MouseWheel(object sender, MouseEventArgs e)
        {
            switch(ctrlMode)
            {
                case ControlMode.Camera:
                    // Only the sign of Delta counts: a negative Delta gives +1 and a positive one
                    // gives -1, so a 240 Delta still moves one step. Zoom works only while
                    // ctrlMode is Camera, which stays set after a middle release until the next
                    // press.
                    camera.Distation(e.Delta < 0 ? 1 : -1);     
                    break;
            }
        }

        #endregion

        #region //// ・ハンドル済みイベント - panel(Picturebox) ////

        private void panel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void panel_MouseDown(object sender, MouseEventArgs e)
        {
            // Stored before the mode is chosen, so both the right-click pick and the first drag
            // delta start from the press point.
            preMouseLocation.X = e.X;
            preMouseLocation.Y = e.Y;

            // The mode is reset on every press, so a press that matches no branch below leaves the
            // pane inert until the next press.
            ctrlMode = ControlMode.None;

            if (e.Button == MouseButtons.Left)    //ビューフォーム上で左マウスダウン
            {
                // The modifier test is exact. Ctrl+Shift or Ctrl+Alt matches neither branch and
                // leaves the mode None.
                if ( (Control.ModifierKeys == Keys.Control) )            //ライト操作
                {
                    ctrlMode = ControlMode.Light;
                }
                else if((Control.ModifierKeys == Keys.None) && (useDynamicsPicker))        /** キャッチ時                 */
                {
                    // Unprojecting the cursor at depth 0 and depth 1 gives the near and far ends
                    // of the pick ray.
                    Vector p0 = camera.Unproject(new Vector(e.X,e.Y,0));
                    // Together with p0 this makes the ray given to Catch. Later drags in
                    // panel_MouseMove use only a far point like p1.
                    Vector p1 = camera.Unproject(new Vector(e.X,e.Y,1));

                    // The picker is used only for models that are IBasicDocument. For others a
                    // plain left drag does nothing.
                    dynamicsWorld.Picker.Catch(camera.Position, p0, p1);

                    // Set after Catch, so the move and release handlers see Dynamics only once the
                    // picker has been asked to catch.
                    ctrlMode = ControlMode.Dynamics;
                }
            }
            else if(e.Button == MouseButtons.Middle)   /** カメラ回転,移動,距離操作   */
            {      
                // Modifiers are not saved at press time. Each move reads them again, so pressing
                // Shift mid-drag switches to panning.
                ctrlMode = ControlMode.Camera;
                //Shift+中クリックで移動
                //Ctrl+中クリックで距離
            }
            else if(e.Button == MouseButtons.Right)    /** 右クリックメッシュの選択   */
            {
                if(MeshSelected != null)
                {
                    // preMouseLocation was just set to this press, so the pick is at the clicked
                    // pixel. The scene is queried only when a handler is attached.
                    uint key = camera.SelectDrawObjectMesh(preMouseLocation);
                    // The key is passed on as returned, and no value is filtered out here.
                    MeshSelected(this,new MeshSelectEventArgs(key));
                }
            }
        }

        /// <summary>
        /// Only a left release after a picker press does anything; releases of other buttons are
        /// ignored.
        /// </summary>
        private void panel_MouseUp(object sender, MouseEventArgs e)
        {
            // ctrlMode is not cleared on release. Release runs only for a left release that ends a
            // picker drag.
            if((e.Button == MouseButtons.Left) && (ctrlMode == ControlMode.Dynamics) && useDynamicsPicker)
            {
                dynamicsWorld.Picker.Release();
            }
        }

        /// <summary>
        /// e.Button on a move reports the buttons held. The equality tests mean a move with left
        /// and middle held together matches neither branch, and a move with no button held only
        /// updates preMouseLocation.
        /// </summary>
        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)      // 左ボタン
            {
                if (ctrlMode == ControlMode.Light)                      // ライト
                {
                    int difX = e.X - preMouseLocation.X;
                    int difY = e.Y - preMouseLocation.Y;

                    // Gets the raw pixel deltas since the last move event; scaling is left to the
                    // camera.
                    camera.RotationLight(difX, difY);
                }
                else if((ctrlMode == ControlMode.Dynamics) && (useDynamicsPicker))      // ダイナミクス駆動
                {
                    // While dragging, only the far point is recomputed; the picker gets the ray
                    // from the camera position to it.
                    Vector p = camera.Unproject(new Vector(e.X,e.Y,1));
                    // Catch started the ray at the depth-0 point p0, but Update starts it at
                    // camera.Position.
                    dynamicsWorld.Picker.Update(camera.Position,p);

                }
            }
            else if (e.Button == MouseButtons.Middle)   // 中ボタン
            {
                if (ctrlMode == ControlMode.Camera)                     // カメラ
                {
                    int difX = e.X - preMouseLocation.X;
                    int difY = e.Y - preMouseLocation.Y;

                    // Read on every move, so the action can change inside one drag.
                    Keys ctrlSatate = Control.ModifierKeys;

                    // Again an exact match. Shift pans, Ctrl changes distance from the vertical
                    // move only, and any other combination, Shift+Ctrl included, rotates.
                    switch(ctrlSatate)
                    {
                        // Shift: both deltas pan the camera.
                        case Keys.Shift  : camera.Translation(difX,difY);   break;
                        // Ctrl: only difY is used, so a purely horizontal drag passes 0.
                        case Keys.Control: camera.Distation(difY          );   break;
                        // Rotation takes both deltas, as RotationLight does for the light.
                        default          : camera.Rotation(difX,difY)     ;   break;
                    }
                }
            }

            // Stored after every move, whatever the button, so the differences are per event.
            // Example: moving from (100,50) to (104,47) gives difX 4 and difY -3.
            preMouseLocation.X = e.X;
            preMouseLocation.Y = e.Y;
        }

        #endregion
        #region //// ・ハンドル済みイベント - tsbtResetPose ////

        private void tsbtResetPose_Click(object sender, EventArgs e)
        {
            // ResetPose checks the model type again, so a click does nothing for a model that is
            // not an ObjectModel.
            ResetPose();
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtWorld_Stop ////

        private void tsbtWorld_Stop_Click(object sender, EventArgs e)
        {
            // All three world buttons go through SetWorldMode, which resets the check marks, the
            // actor's SimulationMode and preview.WorldMode together.
            SetWorldMode(Project.Preview.WorldModes.Stop);
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtWorld_Stand ////

        private void tsbtWorld_Stand_Click(object sender, EventArgs e)
        {
            SetWorldMode(Project.Preview.WorldModes.Stand);
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtWorld_Ragdoll ////

        private void tsbtWorld_Ragdoll_Click(object sender, EventArgs e)
        {
            SetWorldMode(Project.Preview.WorldModes.Ragdoll);
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtJump ////

        private void tsbtJump_Click(object sender, EventArgs e)
        {
            // Like ResetPose, Jump does nothing unless the model is an ObjectModel.
            Jump();
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtRTRotation ////

        private void tsbtRTRotation_CheckedChanged(object sender, EventArgs e)
        {
            // Both root transform buttons share one rebuild. The constructor's Checked assignments
            // also reach it through this event.
            SetRootTransformFlags();
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtRTTranslation ////

        private void tsbtRTTranslation_CheckedChanged(object sender, EventArgs e)
        {
            SetRootTransformFlags();
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtDispGrid ////

        private void tsbtDispGrid_CheckedChanged(object sender, EventArgs e)
        {
            // CheckOnClick flips Checked before CheckedChanged fires, so Checked already holds the
            // new state passed to SetDisplayEnabled.
            SetDisplayEnabled(Camera.DrawTypes.Grid, tsbtDispGrid.Checked);
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtDispLight ////

        private void tsbtDispLight_CheckedChanged(object sender, EventArgs e)
        {
            SetDisplayEnabled(Camera.DrawTypes.Light, tsbtDispLight.Checked);
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtDispModel ////

        private void tsbtDispModel_CheckedChanged(object sender, EventArgs e)
        {
            SetDisplayEnabled(Camera.DrawTypes.Body, tsbtDispModel.Checked);
        }

        #endregion
        #region //// ・ハンドル済みイベント - tsbtDispVV ////

        private void tsbtDispVV_CheckedChanged(object sender, EventArgs e)
        {
            SetDisplayEnabled(Camera.DrawTypes.ViewVolume, tsbtDispVV.Checked);
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtDispBone ////

        private void tsbtDispBone_CheckedChanged(object sender, EventArgs e)
        {
            SetDisplayEnabled(Camera.DrawTypes.Bone, tsbtDispBone.Checked);
        }

        #endregion
        #region //// ・ハンドル済みイベント - tsbtDispCollision ////

        private void tsbtDispCollision_CheckedChanged(object sender, EventArgs e)
        {
            SetDisplayEnabled(Camera.DrawTypes.Collision, tsbtDispCollision.Checked);
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtDispJoint ////

        private void tsbtDispJoint_CheckedChanged(object sender, EventArgs e)
        {
            SetDisplayEnabled(Camera.DrawTypes.Joint, tsbtDispJoint.Checked);
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtDispFPS ////

        private void tsbtDispFPS_CheckedChanged(object sender, EventArgs e)
        {
            SetDisplayEnabled(Camera.DrawTypes.FramesPerSec, tsbtDispFPS.Checked);
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtDispPrimCount ////

        private void tsbtDispPrimCount_CheckedChanged(object sender, EventArgs e)
        {
            SetDisplayEnabled(Camera.DrawTypes.PrimitiveCount, tsbtDispPrimCount.Checked);
        }

        #endregion
        #region //// ・ハンドル済みイベント - tsbtInvisibleSelection ////

        private void tsbtInvisibleSelection_CheckedChanged(object sender, EventArgs e)
        {
            // The designer wires this handler to tsbtInvisibleSelection only, so sender is that
            // button.
            ToolStripButton tsb = sender as ToolStripButton;
            // This also runs when the constructor copies the camera's flag onto the button.
            camera.InvisibleSelection = tsb.Checked;
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsbtSolid ////

        private void tsbtSolid_Click(object sender, EventArgs e)
        {
            // Solid and Wireframe have no CheckOnClick, so a click changes no check state until
            // SetFillMode sets both buttons.
            SetFillMode(Camera.FillModes.Solid);
        }

        #endregion
        #region //// ・ハンドル済みイベント - tsbtWireframe ////

        private void tsbtWireframe_Click(object sender, EventArgs e)
        {
            SetFillMode(Camera.FillModes.Wireframe);
        }

        #endregion

        #region //// ・ハンドル済みイベント - tsmiCamResetR ////

        private void tsmiCamResetR_Click(object sender, EventArgs e)
        {
            // The three camera menu items each reset one part of the camera; the other two parts
            // are left as they are.
            camera.ResetRotation();
        }

        #endregion
        #region //// ・ハンドル済みイベント - tsmiCamResetT ////

        private void tsmiCamResetT_Click(object sender, EventArgs e)
        {
            camera.ResetTranslation();
        }

        #endregion
        #region //// ・ハンドル済みイベント - tsmiCamResetD ////

        private void tsmiCamResetD_Click(object sender, EventArgs e)
        {
            camera.ResetDistation();
        }
        #endregion

        #endregion

        #region //// * イベント通知 ****

        private void NotifyMeshStateChanged(bool visible)
        {
            // Checked first so that raising the event with no subscribers does nothing instead of
            // invoking a null delegate.
            if(MeshStateChanged != null)
            {
                MeshStateChanged(this,new MeshStateEventArgs(visible));
            }
        }

        #endregion

        #region //// * SetXXX - デフォルト表示状態の設定 ****

        /// <summary>
        /// ビューフォーム塗りつぶし状態切り替え
        /// </summary>
        /// <param name="mode">塗りつぶし状態</param>
        void SetFillMode(Camera.FillModes mode)
        {
            // These buttons are not CheckOnClick, so only this switch keeps them exclusive. A mode
            // other than Solid or Wireframe leaves the buttons unchanged but is still given to the
            // camera.
            switch(mode)
            {
                case Camera.FillModes.Solid:
                    tsbtSolid.Checked = true;
                    tsbtWireframe.Checked = false;
                    break;
                case Camera.FillModes.Wireframe:
                    tsbtSolid.Checked = false;
                    tsbtWireframe.Checked = true;
                    break;
            }

            // The camera gets mode even when the switch matched no case.
            camera.FillMode = mode;
        }

        /// <summary>
        /// Flips between Solid and Wireframe through SetFillMode, so the buttons follow; any other
        /// current fill mode is left as it is.
        /// </summary>
        void ToggleFillMode()
        {
            switch(camera.FillMode)
            {
                case Camera.FillModes.Solid:
                    SetFillMode(Camera.FillModes.Wireframe);
                    break;
                case Camera.FillModes.Wireframe:
                    SetFillMode(Camera.FillModes.Solid);
                    break;
            }
        }

        /// <summary>
        /// 描画種類の設定
        /// </summary>
        /// <param name="type">描画種類</param>
        /// <param name="enabled">有効かどうか</param>
        void SetDisplayEnabled(Camera.DrawTypes type, bool enabled)
        {
            //--- 描画タイプの取得
            Camera.DrawTypes drType = camera.DrawType;

            //--- 描画タイプの計算
            if(enabled)
            {
                // OR is safe on a partly set type. Example: drType 0101 | type 0011 gives 0111.
                if((drType & type) != type)drType |= type;
            }
            else
            {
                // XOR is applied only when all of type is set, because XOR on a partly set type
                // would turn on its missing bits. A partly set multi-bit type such as GridAll
                // stays unchanged. Example: drType 0101 and type 0011 stay 0101.
                if((drType & type) == type)drType ^= type;
            }

            //--- 描画タイプの設定
            camera.DrawType = drType;
        }

        /// <summary>
        /// ワールドモードの設定
        /// </summary>
        /// <param name="mode">ワールドモード</param>
        void SetWorldMode(Project.Preview.WorldModes mode)
        {
            // The world buttons use CheckOnClick, so a click has already flipped the clicked
            // button. This switch forces exactly one checked again, re-checking a button that was
            // clicked while already on. Values outside the three leave the buttons as they are.
            switch(mode)
            {
                case Project.Preview.WorldModes.Stop:
                    tsbtWorld_Stop.Checked = true;
                    tsbtWorld_Stand.Checked = false;
                    tsbtWorld_Ragdoll.Checked = false;
                    break;
                case Project.Preview.WorldModes.Stand:
                    tsbtWorld_Stop.Checked = false;
                    tsbtWorld_Stand.Checked = true;
                    tsbtWorld_Ragdoll.Checked = false;
                    break;
                case Project.Preview.WorldModes.Ragdoll:
                    tsbtWorld_Stop.Checked = false;
                    tsbtWorld_Stand.Checked = false;
                    tsbtWorld_Ragdoll.Checked = true;
                    break;
            }

            // Only a model that is IBasicDocument has its actor's SimulationMode set. Stop maps to
            // SimulationMode.Stop.
            if(model is IBasicDocument)
            {
                IBasicDocument designer = model as IBasicDocument;
                // The actor comes from the document's DynamicsDesigner viewed as an Actor.
                Actor actor = designer.DynamicsDesigner as Actor;

                // The three world modes map one-to-one onto SimulationMode; any other value leaves
                // the actor's mode unchanged.
                switch(mode)
                {
                    case Project.Preview.WorldModes.Stop:
                        actor.SimulationMode = SimulationMode.Stop;
                        break;
                    case Project.Preview.WorldModes.Stand:
                        actor.SimulationMode = SimulationMode.Stand;
                        break;
                    case Project.Preview.WorldModes.Ragdoll:
                        actor.SimulationMode = SimulationMode.Ragdoll;
                        break;
                }
            }

            // Stored for every model type, including those without a dynamics designer.
            preview.WorldMode = mode;
        }

        #endregion

        #region //// * Reset,Jump - 各種動作の設定 ****

        /// <summary>
        /// 姿勢のリセット
        /// </summary>
        void ResetPose()
        {
            // No effect unless the model is an ObjectModel.
            if(model != null && model is Mix.Tool.Graphics.ObjectModel)
            {
                Mix.Tool.Graphics.ObjectModel tmpModel = model as Mix.Tool.Graphics.ObjectModel;
                // Delegates to the model. This form keeps no pose state of its own.
                tmpModel.ResetPose();
            }
        }

        /// <summary>
        /// ジャンプ
        /// </summary>
        void Jump()
        {
            if(model != null && model is Mix.Tool.Graphics.ObjectModel)
            {
                Mix.Tool.Graphics.ObjectModel tmpModel = model as Mix.Tool.Graphics.ObjectModel;
                tmpModel.Jump();
            }
        }

        #endregion

        #region //// * SetRootTransFlags - ルートトランスフォームの設定 ****

        /// <summary>
        /// ルートトランスフォームの設定
        /// </summary>
        void SetRootTransformFlags()
        {
            // Runs on each CheckedChanged of either root transform button, including the ones the
            // constructor triggers.
            if(model is Mix.Tool.Graphics.ObjectModel)
            {
                Mix.Tool.Graphics.ObjectModel objModel = model as Mix.Tool.Graphics.ObjectModel;

                // Flags are rebuilt from both buttons each time rather than toggled, so Active
                // matches the two buttons. An unchecked button shows its _Invalid image. Nothing
                // happens for a model that is not an ObjectModel.
                RootTransformFlags flag = RootTransformFlags.Init;

                // Example: rotation checked and translation unchecked gives Init|Rotation, with
                // the valid rotation image and the _Invalid translation image.
                if(tsbtRTRotation.Checked)
                {
                    flag |= RootTransformFlags.Rotation;
                    tsbtRTRotation.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Model_RTRotation;
                }
                else
                {
                    tsbtRTRotation.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Model_RTRotation_Invalid;
                }

                if(tsbtRTTranslation.Checked)
                {
                    flag |= RootTransformFlags.Translation;
                    tsbtRTTranslation.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Model_RTTranslation;
                }
                else
                {
                    tsbtRTTranslation.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Model_RTTranslation_Invalid;
                }

                // Written once, after both buttons are read, so the model never sees a value built
                // from one button only.
                objModel.RootTransform.Active = flag;
            }
        }

        #endregion

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はTrue</param>
        protected override void Dispose(bool disposing)
        {
            // The camera is disposed in FormClosing, not here; this releases only the designer
            // components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not components was null, so the base form is always disposed.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Designer container; Dispose checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Filled by the camera, which is built on it, and the source of all mouse input except the
        /// wheel.
        /// </summary>
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ToolStripButton tsbtWireframe;
        private System.Windows.Forms.ToolStripButton tsbtSolid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtDispPrimCount;
        private System.Windows.Forms.ToolStripButton tsbtDispFPS;
        private System.Windows.Forms.ToolStripButton tsbtDispJoint;
        private System.Windows.Forms.ToolStripButton tsbtDispCollision;
        private System.Windows.Forms.ToolStripButton tsbtDispBone;
        private System.Windows.Forms.ToolStripButton tsbtDispVV;
        private System.Windows.Forms.ToolStripButton tsbtDispModel;
        private System.Windows.Forms.ToolStripButton tsbtDispLight;
        private System.Windows.Forms.ToolStripButton tsbtDispGrid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbtRTTranslation;
        private System.Windows.Forms.ToolStripButton tsbtRTRotation;
        private System.Windows.Forms.ToolStripButton tsbtResetPose;
        private System.Windows.Forms.ToolStripDropDownButton tsddbCamera;
        private System.Windows.Forms.ToolStripMenuItem tsmiCamResetD;
        private System.Windows.Forms.ToolStripMenuItem tsmiCamResetR;
        private System.Windows.Forms.ToolStripMenuItem tsmiCamResetT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtWorld_Stand;
        /// <summary>
        /// RightToLeft.Yes lays out the AddRange items from the right edge, so the camera drop-down
        /// sits rightmost and reset pose leftmost.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbtWorld_Ragdoll;
        private System.Windows.Forms.ToolStripButton tsbtWorld_Stop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        /// <summary>
        /// Starts unchecked, unlike the display buttons; the constructor copies
        /// camera.InvisibleSelection onto it.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tsbtInvisibleSelection;
        private System.Windows.Forms.ToolStripButton tsbtJump;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
            this.panel = new System.Windows.Forms.Panel();
            this.tsbtWireframe = new System.Windows.Forms.ToolStripButton();
            this.tsbtSolid = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtDispPrimCount = new System.Windows.Forms.ToolStripButton();
            this.tsbtDispFPS = new System.Windows.Forms.ToolStripButton();
            this.tsbtDispJoint = new System.Windows.Forms.ToolStripButton();
            this.tsbtDispCollision = new System.Windows.Forms.ToolStripButton();
            this.tsbtDispBone = new System.Windows.Forms.ToolStripButton();
            this.tsbtDispVV = new System.Windows.Forms.ToolStripButton();
            this.tsbtDispModel = new System.Windows.Forms.ToolStripButton();
            this.tsbtDispLight = new System.Windows.Forms.ToolStripButton();
            this.tsbtDispGrid = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtRTTranslation = new System.Windows.Forms.ToolStripButton();
            this.tsbtRTRotation = new System.Windows.Forms.ToolStripButton();
            this.tsbtResetPose = new System.Windows.Forms.ToolStripButton();
            this.tsddbCamera = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiCamResetD = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCamResetR = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCamResetT = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtWorld_Stand = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtInvisibleSelection = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtJump = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtWorld_Ragdoll = new System.Windows.Forms.ToolStripButton();
            this.tsbtWorld_Stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(584, 437);
            this.panel.TabIndex = 0;
            this.panel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panel_PreviewKeyDown);
            this.panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            this.panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // tsbtWireframe
            // 
            this.tsbtWireframe.AutoSize = false;
            this.tsbtWireframe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtWireframe.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Mesh_Wireframe;
            this.tsbtWireframe.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtWireframe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtWireframe.Margin = new System.Windows.Forms.Padding(2);
            this.tsbtWireframe.Name = "tsbtWireframe";
            this.tsbtWireframe.Size = new System.Drawing.Size(20, 20);
            this.tsbtWireframe.ToolTipText = "ワイヤーフレームで描画";
            this.tsbtWireframe.Click += new System.EventHandler(this.tsbtWireframe_Click);
            // 
            // tsbtSolid
            // 
            this.tsbtSolid.AutoSize = false;
            this.tsbtSolid.Checked = true;
            this.tsbtSolid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtSolid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtSolid.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Mesh_Solid;
            this.tsbtSolid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtSolid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtSolid.Margin = new System.Windows.Forms.Padding(2);
            this.tsbtSolid.Name = "tsbtSolid";
            this.tsbtSolid.Size = new System.Drawing.Size(20, 20);
            this.tsbtSolid.ToolTipText = "ソリッドで描画";
            this.tsbtSolid.Click += new System.EventHandler(this.tsbtSolid_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtDispPrimCount
            // 
            this.tsbtDispPrimCount.Checked = true;
            this.tsbtDispPrimCount.CheckOnClick = true;
            this.tsbtDispPrimCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtDispPrimCount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtDispPrimCount.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Disp_PC;
            this.tsbtDispPrimCount.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtDispPrimCount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtDispPrimCount.Name = "tsbtDispPrimCount";
            this.tsbtDispPrimCount.Size = new System.Drawing.Size(23, 22);
            this.tsbtDispPrimCount.ToolTipText = "プリミティブ数の表示";
            this.tsbtDispPrimCount.CheckedChanged += new System.EventHandler(this.tsbtDispPrimCount_CheckedChanged);
            // 
            // tsbtDispFPS
            // 
            this.tsbtDispFPS.Checked = true;
            this.tsbtDispFPS.CheckOnClick = true;
            this.tsbtDispFPS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtDispFPS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtDispFPS.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Disp_FPS;
            this.tsbtDispFPS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtDispFPS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtDispFPS.Name = "tsbtDispFPS";
            this.tsbtDispFPS.Size = new System.Drawing.Size(23, 22);
            this.tsbtDispFPS.Text = "FPSの表示";
            this.tsbtDispFPS.ToolTipText = "FPSの表示";
            this.tsbtDispFPS.CheckedChanged += new System.EventHandler(this.tsbtDispFPS_CheckedChanged);
            // 
            // tsbtDispJoint
            // 
            this.tsbtDispJoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtDispJoint.Checked = true;
            this.tsbtDispJoint.CheckOnClick = true;
            this.tsbtDispJoint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtDispJoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtDispJoint.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Disp_Joint;
            this.tsbtDispJoint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtDispJoint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtDispJoint.Name = "tsbtDispJoint";
            this.tsbtDispJoint.Size = new System.Drawing.Size(23, 22);
            this.tsbtDispJoint.ToolTipText = "ジョイントの表示";
            this.tsbtDispJoint.CheckedChanged += new System.EventHandler(this.tsbtDispJoint_CheckedChanged);
            // 
            // tsbtDispCollision
            // 
            this.tsbtDispCollision.Checked = true;
            this.tsbtDispCollision.CheckOnClick = true;
            this.tsbtDispCollision.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtDispCollision.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtDispCollision.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Disp_Collision;
            this.tsbtDispCollision.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtDispCollision.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtDispCollision.Name = "tsbtDispCollision";
            this.tsbtDispCollision.Size = new System.Drawing.Size(23, 22);
            this.tsbtDispCollision.ToolTipText = "コリジョンの表示";
            this.tsbtDispCollision.CheckedChanged += new System.EventHandler(this.tsbtDispCollision_CheckedChanged);
            // 
            // tsbtDispBone
            // 
            this.tsbtDispBone.AutoSize = false;
            this.tsbtDispBone.Checked = true;
            this.tsbtDispBone.CheckOnClick = true;
            this.tsbtDispBone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtDispBone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtDispBone.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Disp_Bone;
            this.tsbtDispBone.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtDispBone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtDispBone.Margin = new System.Windows.Forms.Padding(2);
            this.tsbtDispBone.Name = "tsbtDispBone";
            this.tsbtDispBone.Size = new System.Drawing.Size(20, 20);
            this.tsbtDispBone.ToolTipText = "ボーンの表示";
            this.tsbtDispBone.CheckedChanged += new System.EventHandler(this.tsbtDispBone_CheckedChanged);
            // 
            // tsbtDispVV
            // 
            this.tsbtDispVV.AutoSize = false;
            this.tsbtDispVV.BackColor = System.Drawing.SystemColors.Control;
            this.tsbtDispVV.Checked = true;
            this.tsbtDispVV.CheckOnClick = true;
            this.tsbtDispVV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtDispVV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtDispVV.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Disp_VV;
            this.tsbtDispVV.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtDispVV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtDispVV.Margin = new System.Windows.Forms.Padding(2);
            this.tsbtDispVV.Name = "tsbtDispVV";
            this.tsbtDispVV.Size = new System.Drawing.Size(20, 20);
            this.tsbtDispVV.ToolTipText = "ビューボリュームの表示";
            this.tsbtDispVV.CheckedChanged += new System.EventHandler(this.tsbtDispVV_CheckedChanged);
            // 
            // tsbtDispModel
            // 
            this.tsbtDispModel.Checked = true;
            this.tsbtDispModel.CheckOnClick = true;
            this.tsbtDispModel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtDispModel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtDispModel.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Disp_Model;
            this.tsbtDispModel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtDispModel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtDispModel.Name = "tsbtDispModel";
            this.tsbtDispModel.Size = new System.Drawing.Size(23, 22);
            this.tsbtDispModel.ToolTipText = "モデルの表示";
            this.tsbtDispModel.CheckedChanged += new System.EventHandler(this.tsbtDispModel_CheckedChanged);
            // 
            // tsbtDispLight
            // 
            this.tsbtDispLight.AutoSize = false;
            this.tsbtDispLight.Checked = true;
            this.tsbtDispLight.CheckOnClick = true;
            this.tsbtDispLight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtDispLight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtDispLight.Image = ((System.Drawing.Image)(resources.GetObject("tsbtDispLight.Image")));
            this.tsbtDispLight.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtDispLight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtDispLight.Margin = new System.Windows.Forms.Padding(2);
            this.tsbtDispLight.Name = "tsbtDispLight";
            this.tsbtDispLight.Size = new System.Drawing.Size(20, 20);
            this.tsbtDispLight.ToolTipText = "ライトの表示";
            this.tsbtDispLight.CheckedChanged += new System.EventHandler(this.tsbtDispLight_CheckedChanged);
            // 
            // tsbtDispGrid
            // 
            this.tsbtDispGrid.AutoSize = false;
            this.tsbtDispGrid.Checked = true;
            this.tsbtDispGrid.CheckOnClick = true;
            this.tsbtDispGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtDispGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtDispGrid.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Disp_Grid;
            this.tsbtDispGrid.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtDispGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtDispGrid.Margin = new System.Windows.Forms.Padding(2);
            this.tsbtDispGrid.Name = "tsbtDispGrid";
            this.tsbtDispGrid.Size = new System.Drawing.Size(20, 20);
            this.tsbtDispGrid.ToolTipText = "グリッドの表示";
            this.tsbtDispGrid.CheckedChanged += new System.EventHandler(this.tsbtDispGrid_CheckedChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtRTTranslation
            // 
            this.tsbtRTTranslation.CheckOnClick = true;
            this.tsbtRTTranslation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtRTTranslation.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Model_RTTranslation;
            this.tsbtRTTranslation.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtRTTranslation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtRTTranslation.Name = "tsbtRTTranslation";
            this.tsbtRTTranslation.Size = new System.Drawing.Size(23, 22);
            this.tsbtRTTranslation.Text = "ルートトランスフォーム( 線形運動 )";
            this.tsbtRTTranslation.ToolTipText = "ルートトランスフォーム( 線形運動 )";
            this.tsbtRTTranslation.CheckedChanged += new System.EventHandler(this.tsbtRTTranslation_CheckedChanged);
            // 
            // tsbtRTRotation
            // 
            this.tsbtRTRotation.CheckOnClick = true;
            this.tsbtRTRotation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtRTRotation.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Model_RTRotation;
            this.tsbtRTRotation.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtRTRotation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtRTRotation.Name = "tsbtRTRotation";
            this.tsbtRTRotation.Size = new System.Drawing.Size(23, 22);
            this.tsbtRTRotation.Text = "ルートトランスフォーム( 回転運動 )";
            this.tsbtRTRotation.ToolTipText = "ルートトランスフォーム( 回転運動 )";
            this.tsbtRTRotation.CheckedChanged += new System.EventHandler(this.tsbtRTRotation_CheckedChanged);
            // 
            // tsbtResetPose
            // 
            this.tsbtResetPose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtResetPose.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Model_ResetPose;
            this.tsbtResetPose.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtResetPose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtResetPose.Name = "tsbtResetPose";
            this.tsbtResetPose.Size = new System.Drawing.Size(23, 22);
            this.tsbtResetPose.Text = "姿勢をリセット";
            this.tsbtResetPose.Click += new System.EventHandler(this.tsbtResetPose_Click);
            // 
            // tsddbCamera
            // 
            this.tsddbCamera.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsddbCamera.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCamResetD,
            this.tsmiCamResetR,
            this.tsmiCamResetT});
            this.tsddbCamera.Image = global::Mix.Tool.ModelEditor.Properties.Resources.PV_Camera;
            this.tsddbCamera.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsddbCamera.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbCamera.Margin = new System.Windows.Forms.Padding(2);
            this.tsddbCamera.Name = "tsddbCamera";
            this.tsddbCamera.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsddbCamera.Size = new System.Drawing.Size(29, 21);
            this.tsddbCamera.ToolTipText = "カメラのコントロール";
            // 
            // tsmiCamResetD
            // 
            this.tsmiCamResetD.Image = global::Mix.Tool.ModelEditor.Properties.Resources.PV_Cam_ResetD;
            this.tsmiCamResetD.Name = "tsmiCamResetD";
            this.tsmiCamResetD.Size = new System.Drawing.Size(179, 22);
            this.tsmiCamResetD.Text = "距離をリセット(&D)";
            this.tsmiCamResetD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsmiCamResetD.Click += new System.EventHandler(this.tsmiCamResetD_Click);
            // 
            // tsmiCamResetR
            // 
            this.tsmiCamResetR.Image = global::Mix.Tool.ModelEditor.Properties.Resources.PV_Cam_ResetR;
            this.tsmiCamResetR.Name = "tsmiCamResetR";
            this.tsmiCamResetR.Size = new System.Drawing.Size(179, 22);
            this.tsmiCamResetR.Text = "回転をリセット(&R)";
            this.tsmiCamResetR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsmiCamResetR.Click += new System.EventHandler(this.tsmiCamResetR_Click);
            // 
            // tsmiCamResetT
            // 
            this.tsmiCamResetT.Image = global::Mix.Tool.ModelEditor.Properties.Resources.PV_Cam_ResetT;
            this.tsmiCamResetT.Name = "tsmiCamResetT";
            this.tsmiCamResetT.Size = new System.Drawing.Size(179, 22);
            this.tsmiCamResetT.Text = "移動をリセット(&T)";
            this.tsmiCamResetT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsmiCamResetT.Click += new System.EventHandler(this.tsmiCamResetT_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtWorld_Stand
            // 
            this.tsbtWorld_Stand.CheckOnClick = true;
            this.tsbtWorld_Stand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtWorld_Stand.Image = global::Mix.Tool.ModelEditor.Properties.Resources.PV_WS_Default;
            this.tsbtWorld_Stand.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtWorld_Stand.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtWorld_Stand.Name = "tsbtWorld_Stand";
            this.tsbtWorld_Stand.Size = new System.Drawing.Size(23, 22);
            this.tsbtWorld_Stand.ToolTipText = "シミュレーション(スタンド)";
            this.tsbtWorld_Stand.Click += new System.EventHandler(this.tsbtWorld_Stand_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbCamera,
            this.toolStripSeparator2,
            this.tsbtWireframe,
            this.tsbtSolid,
            this.toolStripSeparator6,
            this.tsbtInvisibleSelection,
            this.toolStripSeparator1,
            this.tsbtDispPrimCount,
            this.tsbtDispFPS,
            this.tsbtDispJoint,
            this.tsbtDispCollision,
            this.tsbtDispBone,
            this.tsbtDispVV,
            this.tsbtDispModel,
            this.tsbtDispLight,
            this.tsbtDispGrid,
            this.toolStripSeparator3,
            this.tsbtRTTranslation,
            this.tsbtRTRotation,
            this.toolStripSeparator4,
            this.tsbtJump,
            this.toolStripSeparator8,
            this.tsbtWorld_Ragdoll,
            this.tsbtWorld_Stand,
            this.tsbtWorld_Stop,
            this.toolStripSeparator7,
            this.tsbtResetPose});
            this.toolStrip.Location = new System.Drawing.Point(0, 437);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip.Size = new System.Drawing.Size(584, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtInvisibleSelection
            // 
            this.tsbtInvisibleSelection.CheckOnClick = true;
            this.tsbtInvisibleSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtInvisibleSelection.Image = global::Mix.Tool.ModelEditor.Properties.Resources.InvisibleSelection;
            this.tsbtInvisibleSelection.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtInvisibleSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtInvisibleSelection.Name = "tsbtInvisibleSelection";
            this.tsbtInvisibleSelection.Size = new System.Drawing.Size(23, 22);
            this.tsbtInvisibleSelection.ToolTipText = "背面カンリングされているメッシュも選択";
            this.tsbtInvisibleSelection.CheckedChanged += new System.EventHandler(this.tsbtInvisibleSelection_CheckedChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtJump
            // 
            this.tsbtJump.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtJump.Image = global::Mix.Tool.ModelEditor.Properties.Resources.Model_Jump;
            this.tsbtJump.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtJump.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtJump.Name = "tsbtJump";
            this.tsbtJump.Size = new System.Drawing.Size(23, 22);
            this.tsbtJump.Text = "ジャンプ";
            this.tsbtJump.Click += new System.EventHandler(this.tsbtJump_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtWorld_Ragdoll
            // 
            this.tsbtWorld_Ragdoll.CheckOnClick = true;
            this.tsbtWorld_Ragdoll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtWorld_Ragdoll.Image = global::Mix.Tool.ModelEditor.Properties.Resources.PV_WS_Ragdoll;
            this.tsbtWorld_Ragdoll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtWorld_Ragdoll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtWorld_Ragdoll.Name = "tsbtWorld_Ragdoll";
            this.tsbtWorld_Ragdoll.Size = new System.Drawing.Size(23, 22);
            this.tsbtWorld_Ragdoll.ToolTipText = "シミュレーション(ラグドール)";
            this.tsbtWorld_Ragdoll.Click += new System.EventHandler(this.tsbtWorld_Ragdoll_Click);
            // 
            // tsbtWorld_Stop
            // 
            this.tsbtWorld_Stop.Checked = true;
            this.tsbtWorld_Stop.CheckOnClick = true;
            this.tsbtWorld_Stop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbtWorld_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtWorld_Stop.Image = global::Mix.Tool.ModelEditor.Properties.Resources.PV_WS_Disable;
            this.tsbtWorld_Stop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtWorld_Stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtWorld_Stop.Name = "tsbtWorld_Stop";
            this.tsbtWorld_Stop.Size = new System.Drawing.Size(23, 22);
            this.tsbtWorld_Stop.ToolTipText = "シミュレーション(無効)";
            this.tsbtWorld_Stop.Click += new System.EventHandler(this.tsbtWorld_Stop_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // PreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 462);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.toolStrip);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "PreviewForm";
            this.Text = "プレビュー";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PreviewForm_FormClosing);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

    }
}
