/*
 * Provides a docked panel that edits one rigid-body child of an actor: its center position,
 * physics material, status, mass, rotation axes and always-active flag. Assigning Source loads the
 * child's values into the controls while validChangeSrc is false, subscribes to the child's rename
 * event to keep the title current, and then enables controls according to the child's type and
 * status. The change handlers write back to the child only while AvailableSource is true, meaning
 * a source is set and no load is in progress. The material combo box is bound to the project's
 * shared material list, whose ListChanged event this form handles and unhooks on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Mix.Tool.Dynamics.Design;
using Mix.Tool.Dynamics;
using Mix.Tool.ModelEditor.Project;
using WeifenLuo.WinFormsUI.Docking;
using Mix.Tool.Math;

namespace Mix.Tool.ModelEditor
{
    /// <summary>
    /// アクターリジッドボディエディタフォーム。
    /// </summary>
    public class ActorRigidBodyEditorForm : DockContent
    {
        /// <summary>
        /// ステータスアイテムクラス。
        /// </summary>
        private class StatusItem
        {
            /// <summary>
            /// フィールド。
            /// </summary>
            private BasicChildStatus value = BasicChildStatus.Default;

            /// <summary>
            /// フィールド。
            /// </summary>
            private string display = "";

            /// <summary>
            /// 構築子。
            /// </summary>
            /// <param name="_display">表示テキスト。</param>
            /// <param name="_value">値。</param>
            public StatusItem(string _display, BasicChildStatus _value)
            {
                // Both values are stored as given and never change afterwards, because the two
                // properties below only have getters.
                display = _display;
                value = _value;
            }

            /// <summary>
            /// プロパティ。
            /// 表示テキスト。
            /// </summary>
            public string Display
            {
                // The combo box finds this property by name, through the DisplayMember "Display"
                // set in the constructor.
                get { return display; }
            }

            /// <summary>
            /// プロパティ。
            /// 値。
            /// </summary>
            public BasicChildStatus Value
            {
                // Found by name through the ValueMember "Value", so cbStatus.SelectedValue yields
                // this BasicChildStatus.
                get { return value; }
            }
        }

        /// <summary>
        /// プロパティ。
        /// ソース。
        /// </summary>
        public BasicChild Source
        {
            get
            {
                return src;
            }
            set
            {
                // Assigning the same source again reloads nothing.
                if (src != value)
                {
                    // Detaches from the previous source so its renames no longer change this
                    // panel's title.
                    if (src != null)
                    {
                        src.NameChanged -= src_NameChanged;
                    }
                    // Replaced before any control is loaded, so UpdateTitleText and
                    // UpdateControlState below read the new source.
                    src = value;
                    if (src != null)
                    {
                        // Stops the ValueChanged handlers below from writing back into the new
                        // source while the controls load. Without it, setting nudCPX alone would
                        // store a vector with the old Y and Z. NumericUpDown.Value throws if the
                        // value is out of range, so center coordinates must lie within -1000 to
                        // 1000 and mass must be at least 0.01.
                        BeginInitControl();
                        try
                        {
                        // The flags are read once into a local, and the three checkbox lines below
                        // test bits of this copy.
                        RotationAxisFlags form = src.RotationAxisFlags;
                        // Only the Collider type loads the physics fields. Sensor and any other
                        // type skip them.
                        bool activeFlag = src.Type == BasicChildType.Collider;
                        // Because of the src != value check, reassigning the same source never
                        // subscribes twice. The earlier branch and FormClosing remove this handler
                        // again.
                        src.NameChanged += src_NameChanged;
                        UpdateTitleText();
                        nudCPX.Value = Convert.ToDecimal(src.CenterPosition.X);
                        nudCPY.Value = Convert.ToDecimal(src.CenterPosition.Y);
                        nudCPZ.Value = Convert.ToDecimal(src.CenterPosition.Z);
                        // With the guard on, the SelectedIndexChanged this raises does not write
                        // the material back.
                        cbPhysicsMaterial.Selected = src.PhysicsMaterial;
                        // Status, mass, rotation axes and always-active are loaded only for
                        // colliders. For sensors these controls keep their previous values, and
                        // UpdateControlState disables them.
                        if (activeFlag)
                        {
                            // This works because cbStatus uses ValueMember "Value", so
                            // SelectedValue is a BasicChildStatus rather than a StatusItem.
                            cbStatus.SelectedValue = src.Status;
                            nudMass.Value = Convert.ToDecimal(src.Mass);
                            // For example, flags X|Z check cbRX and cbRZ and leave cbRY clear.
                            cbRX.Checked = (form & RotationAxisFlags.X) == RotationAxisFlags.X;
                            cbRY.Checked = (form & RotationAxisFlags.Y) == RotationAxisFlags.Y;
                            cbRZ.Checked = (form & RotationAxisFlags.Z) == RotationAxisFlags.Z;
                            cbAlwaysActive.Checked = src.AlwaysActive;
                        }
                        }
                        finally
                        {
                            // Runs even if a control assignment threw, so the form does not stay
                            // unable to write.
                            EndInitControl();
                        }
                    }
                    // Runs even when the source becomes null, so every control is disabled.
                    UpdateControlState();
                }
            }
        }

        /// <summary>
        /// フィールド。
        /// ソース。
        /// </summary>
        private BasicChild src = null;

        /// <summary>
        /// フィールド。
        /// </summary>
        private bool validChangeSrc = true;

        /// <summary>
        /// フィールド。
        /// 物理マテリアルのリスト。
        /// </summary>
        private BindingList<PhysicsMaterial> physicsMaterials;

        /// <summary>
        /// 構築子。
        /// </summary>
        public ActorRigidBodyEditorForm(Mix.Tool.ModelEditor.Project.Dynamics _dynamics)
        {
            // Creates the controls and wires their event handlers, so those handlers can fire from
            // this point on.
            InitializeComponent();

            // Setting a DataSource raises selection-change events, and this guard keeps their
            // handlers from writing.
            BeginInitControl();
            // The list order sets the drop-down order. Selection goes by value, not by index.
            List<StatusItem> _StatusList = new List<StatusItem>();
            _StatusList.Add(new StatusItem(Properties.Resources.JP_DEFAULT, BasicChildStatus.Default));
            _StatusList.Add(new StatusItem(Properties.Resources.JP_STATIC, BasicChildStatus.Static));
            _StatusList.Add(new StatusItem(Properties.Resources.JP_KINEMATIC, BasicChildStatus.Kinematic));
            // Hooked before the combo box binds, so it runs before the combo box's currency manager.
            physicsMaterials = _dynamics.PhysicsMaterials.DataSource;
            physicsMaterials.ListChanged += PhysicsMaterials_ListChanged;
            // Binding may select a material. Nothing is written, because the guard is on and src
            // is still null.
            cbPhysicsMaterial.DataSource = physicsMaterials;
            // The member names must match the StatusItem properties. They are set before
            // DataSource so the first binding already yields BasicChildStatus values, which the
            // cast in cbStatus_SelectedValueChanged depends on.
            cbStatus.DisplayMember = "Display";
            cbStatus.ValueMember = "Value";
            cbStatus.DataSource = _StatusList;
            // User edits could write from here on, but src stays null until Source is assigned, so
            // AvailableSource remains false.
            EndInitControl();

            // Disables every control, because no source has been assigned yet.
            UpdateControlState();
        }

        /// <summary>
        /// フォームクローズ中。
        /// </summary>
        private void ActorRigidBodyEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches from the source and the project's list so that their events no longer
            // refer to the closed form.
            if (src != null)
            {
                src.NameChanged -= src_NameChanged;
            }
            // The project's physics-material list outlives this form.
            src = null;
            physicsMaterials.ListChanged -= PhysicsMaterials_ListChanged;
            // Clearing the DataSource releases the combo box's binding to the shared list.
            cbPhysicsMaterial.DataSource = null;
        }

        /// <summary>
        /// ソース名前変更。
        /// </summary>
        private void src_NameChanged(object sender, EventArgs e)
        {
            // Keeps the same type label and shows the new name.
            UpdateTitleText();
        }

        /// <summary>
        /// 中心座標X変更。
        /// </summary>
        private void nudCPX_ValueChanged(object sender, EventArgs e)
        {
            // The three axis handlers share one update, which rebuilds the whole vector from the
            // controls.
            UpdateCenterPosition();
        }

        /// <summary>
        /// 中心座標Y変更。
        /// </summary>
        private void nudCPY_ValueChanged(object sender, EventArgs e)
        {
            UpdateCenterPosition();
        }

        /// <summary>
        /// 中心座標Z変更。
        /// </summary>
        private void nudCPZ_ValueChanged(object sender, EventArgs e)
        {
            UpdateCenterPosition();
        }

        /// <summary>
        /// 中心座標リセット。
        /// </summary>
        private void btResetCP_Click(object sender, EventArgs e)
        {
            // Assumes a source is present. The button belongs to the group that is enabled only
            // while src is not null.
            src.ResetCenterPosition();
            // The reset value is already stored in the source. The guard keeps each of the three
            // assignments from writing a partial vector back.
            BeginInitControl();
            try
            {
            nudCPX.Value = Convert.ToDecimal(src.CenterPosition.X);
            nudCPY.Value = Convert.ToDecimal(src.CenterPosition.Y);
            nudCPZ.Value = Convert.ToDecimal(src.CenterPosition.Z);
            }
            finally
            {
                EndInitControl();
            }
        }

        /// <summary>
        /// 物理マテリアル変更。
        /// </summary>
        private void cbPhysicsMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AvailableSource)
            {
                // sender is cbPhysicsMaterial, the only control this handler is wired to in
                // InitializeComponent.
                Mix.Tool.ModelEditor.PhysicsMaterialComboBox _PMCB = sender as Mix.Tool.ModelEditor.PhysicsMaterialComboBox;
                src.PhysicsMaterial = _PMCB.Selected;
            }
        }

        /// <summary>
        /// 物理マテリアルリスト変更。
        /// </summary>
        private void PhysicsMaterials_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Mono's combo box selects materials as a load adds them, and drops its selection,
            // telling nothing, when materials are added or removed. Nothing is written to the
            // source until the change is done; then the source's material, which the project gives
            // it again after a load, is shown.
            if (e.ListChangedType != ListChangedType.ItemChanged)
            {
                // ItemChanged is excluded because it does not add, remove or move items, so the
                // current selection stays valid.
                BeginInitControl();
                // BeginInvoke queues the delegate on the UI message loop, so it runs after this
                // change and the combo box's own handling finish. It turns writes back on and then
                // reselects the source's material, and the resulting SelectedIndexChanged writes
                // that same material back. When a load raises many changes, each one queues a
                // delegate, and because the flag is not counted, the first delegate to run turns
                // writes back on.
                BeginInvoke(new MethodInvoker(delegate { EndInitControl(); if (src != null) cbPhysicsMaterial.Selected = src.PhysicsMaterial; }));
            }
        }

        /// <summary>
        /// ステータス選択値変更。
        /// </summary>
        private void cbStatus_SelectedValueChanged(object sender, EventArgs e)
        {
            if (AvailableSource)
            {
                ComboBox _CB = sender as ComboBox;
                // For example, choosing the Static item stores BasicChildStatus.Static, and the
                // refresh below then disables the mass, rotation and always-active controls.
                src.Status = (BasicChildStatus)_CB.SelectedValue;
                // Status decides whether the mass, rotation and always-active controls are
                // enabled, so the state is refreshed after each change.
                UpdateControlState();
            }
        }

        /// <summary>
        /// 質量変更。
        /// </summary>
        private void nudMass_ValueChanged(object sender, EventArgs e)
        {
            if (AvailableSource)
            {
                // Goes from decimal to double to float. The control shows 3 decimal places, which
                // float holds only approximately.
                src.Mass = (float)Convert.ToDouble(nudMass.Value);
            }
        }

        /// <summary>
        /// 回転運動X変更。
        /// </summary>
        private void cbRX_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox rebuilds all three flags. For example, unchecking cbRY while X and Z
            // stay checked stores X|Z.
            UpdateRotationAxisFlags();
        }

        /// <summary>
        /// 回転運動Y変更。
        /// </summary>
        private void cbRY_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRotationAxisFlags();
        }

        /// <summary>
        /// 回転運動Z変更。
        /// </summary>
        private void cbRZ_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRotationAxisFlags();
        }

        /// <summary>
        /// 常時アクティブ変更。
        /// </summary>
        private void cbAlwaysActive_CheckedChanged(object sender, EventArgs e)
        {
            if (AvailableSource)
            {
                CheckBox _CB = sender as CheckBox;
                // sender is cbAlwaysActive, the only control wired to this handler, and its
                // Checked value goes straight to the source.
                src.AlwaysActive = _CB.Checked;
            }
        }

        /// <summary>
        /// メソッド。
        /// コントロールの初期化開始。
        /// </summary>
        private void BeginInitControl()
        {
            // A plain flag, not a counter. With nested Begin/End pairs, the inner EndInitControl
            // would turn writes back on early.
            validChangeSrc = false;
        }

        /// <summary>
        /// メソッド。
        /// コントロールの初期化終了。
        /// </summary>
        private void EndInitControl()
        {
            // Must follow every BeginInitControl. Otherwise all change handlers would stay silent
            // for the rest of the form's life.
            validChangeSrc = true;
        }

        /// <summary>
        /// プロパティ。
        /// ソースが有効なことを返します。
        /// </summary>
        bool AvailableSource
        {
            get
            {
                // False while controls are being loaded or when no source is set. Every handler
                // that writes to the source checks this.
                if (!validChangeSrc || src == null)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// メソッド。
        /// タイトルテキストの更新。
        /// </summary>
        void UpdateTitleText()
        {
            // With no source, the title is just the editor name.
            if (src != null)
            {
                // Only the middle label differs by type. For example, a collider named Box gives
                // the editor name, " - ", the collider label and "(Box)".
                switch (src.Type)
                {
                    case BasicChildType.Collider:
                        Text = string.Format("{0} - {1}({2})", Properties.Resources.JP_RIGID_BODY_EDITOR, Properties.Resources.JP_COLLIDER, src.Name);
                        break;
                    case BasicChildType.Sensor:
                        Text = string.Format("{0} - {1}({2})", Properties.Resources.JP_RIGID_BODY_EDITOR, Properties.Resources.JP_SENSOR, src.Name);
                        break;
                    // Any other type gets the unknown label instead of throwing.
                    default:
                        Text = string.Format("{0} - {1}({2})", Properties.Resources.JP_RIGID_BODY_EDITOR, Properties.Resources.JP_UNKNOWN, src.Name);
                        break;
                }
            }
            else
            {
                Text = Properties.Resources.JP_RIGID_BODY_EDITOR;
            }
        }

        /// <summary>
        /// メソッド。
        /// コントロールステート更新。
        /// </summary>
        void UpdateControlState()
        {
            bool available = src != null;
            // Status is editable only for colliders. Mass, rotation and always-active also require
            // a status other than Static. For example, a sensor enables only the center, reset and
            // material controls, while a Kinematic collider enables everything.
            bool status_active = available && src.Type == BasicChildType.Collider;
            bool physics_active = status_active && src.Status != BasicChildStatus.Static;
            
            // Walks only the top-level controls. The center and mass inputs follow their table
            // panels, which is why tlpMass is excluded rather than nudMass.
            foreach (Control c in Controls)
            {
                if (c != lbStatus && c != cbStatus
                 && c != lbMass && c != tlpMass
                 && c != lbRotation && c != cbRX && c != cbRY && c != cbRZ && c != cbAlwaysActive)
                {
                    // These are the center label, tlpCenter, the reset button and both material
                    // controls. nudCPX, nudCPY and nudCPZ follow tlpCenter.
                    c.Enabled = available;
                }
            }

            lbStatus.Enabled = status_active;
            cbStatus.Enabled = status_active;
            lbMass.Enabled = physics_active;
            tlpMass.Enabled = physics_active;
            lbRotation.Enabled = physics_active;
            cbRX.Enabled = physics_active;
            cbRY.Enabled = physics_active;
            cbRZ.Enabled = physics_active;
            cbAlwaysActive.Enabled = physics_active;

            if (available)
            {
                // Brings the panel forward whenever a source is assigned or its status changes.
                Activate();
            }
        }

        /// <summary>
        /// メソッド。
        /// 中心座標更新。
        /// </summary>
        void UpdateCenterPosition()
        {
            if (AvailableSource)
            {
                // All three axes are read from the controls, so changing one axis writes a
                // complete vector.
                Vector _Vec = new Vector();
                // For example, with X=1.5, Y=0 and Z=-2 in the controls, the vector (1.5, 0, -2)
                // is stored even if only X was edited.
                _Vec.X = (float)Convert.ToDouble(nudCPX.Value);
                _Vec.Y = (float)Convert.ToDouble(nudCPY.Value);
                _Vec.Z = (float)Convert.ToDouble(nudCPZ.Value);
                src.CenterPosition = _Vec;
            }
        }

        /// <summary>
        /// メソッド。
        /// 回転軸フラグ更新。
        /// </summary>
        void UpdateRotationAxisFlags()
        {
            if (AvailableSource)
            {
                // Starts from None, so unchecked axes are cleared instead of being kept from the
                // source's previous flags.
                RotationAxisFlags _Flags = RotationAxisFlags.None;
                if (cbRX.Checked)
                {
                    _Flags |= RotationAxisFlags.X;
                }
                if (cbRY.Checked)
                {
                    _Flags |= RotationAxisFlags.Y;
                }
                if (cbRZ.Checked)
                {
                    _Flags |= RotationAxisFlags.Z;
                }
                // Written even when nothing differs. If all three boxes are unchecked, None is
                // stored.
                src.RotationAxisFlags = _Flags;
            }
        }

        /// <summary>
        /// 後片付けに使つてゐる資源を夫々解放する。disposingが真ならば、管理下に在る資源を解放すべし。
        /// </summary>
        /// <param name="disposing">管理下の資源を解放すべきならば真。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not assign components, so it stays null. The controls are
            // released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.ComponentModel.IContainer components = null;

        private Label lbMass;
        /// <summary>
        /// Its minimum of 0.01 is set in InitializeComponent. No maximum is set there, so the
        /// NumericUpDown default of 100 also limits what can be loaded or entered.
        /// </summary>
        private NumericUpDown nudMass;
        private CheckBox cbAlwaysActive;
        private Label lbRotation;
        private CheckBox cbRX;
        private CheckBox cbRY;
        private CheckBox cbRZ;
        /// <summary>
        /// Holds only nudMass, in the first of its three columns. UpdateControlState enables and
        /// disables it as a unit.
        /// </summary>
        private TableLayoutPanel tlpMass;
        private NumericUpDown nudCPX;
        private Label lbCenterPos;
        private NumericUpDown nudCPZ;
        private NumericUpDown nudCPY;
        private Button btResetCP;
        private Label lbStatus;
        private ComboBox cbStatus;
        /// <summary>
        /// Lays out nudCPX, nudCPY and nudCPZ in columns 0 to 2. The three inputs are enabled
        /// through it.
        /// </summary>
        private TableLayoutPanel tlpCenter;
        private Label lbPhysicsMaterial;
        /// <summary>
        /// Its Selected property, not SelectedItem, is what this form reads and sets for the
        /// material.
        /// </summary>
        private Mix.Tool.ModelEditor.PhysicsMaterialComboBox cbPhysicsMaterial;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbMass = new System.Windows.Forms.Label();
            this.nudMass = new System.Windows.Forms.NumericUpDown();
            this.cbAlwaysActive = new System.Windows.Forms.CheckBox();
            this.lbRotation = new System.Windows.Forms.Label();
            this.cbRX = new System.Windows.Forms.CheckBox();
            this.cbRY = new System.Windows.Forms.CheckBox();
            this.cbRZ = new System.Windows.Forms.CheckBox();
            this.tlpMass = new System.Windows.Forms.TableLayoutPanel();
            this.nudCPX = new System.Windows.Forms.NumericUpDown();
            this.nudCPY = new System.Windows.Forms.NumericUpDown();
            this.nudCPZ = new System.Windows.Forms.NumericUpDown();
            this.lbCenterPos = new System.Windows.Forms.Label();
            this.btResetCP = new System.Windows.Forms.Button();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.tlpCenter = new System.Windows.Forms.TableLayoutPanel();
            this.lbPhysicsMaterial = new System.Windows.Forms.Label();
            this.cbPhysicsMaterial = new Mix.Tool.ModelEditor.PhysicsMaterialComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudMass)).BeginInit();
            this.tlpMass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCPX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCPY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCPZ)).BeginInit();
            this.tlpCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbMass
            // 
            this.lbMass.AutoSize = true;
            this.lbMass.Location = new System.Drawing.Point(12, 92);
            this.lbMass.Name = "lbMass";
            this.lbMass.Size = new System.Drawing.Size(35, 12);
            this.lbMass.TabIndex = 7;
            this.lbMass.Text = "質量 :";
            // 
            // nudMass
            // 
            this.nudMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMass.DecimalPlaces = 3;
            this.nudMass.Location = new System.Drawing.Point(3, 3);
            this.nudMass.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudMass.Name = "nudMass";
            this.nudMass.Size = new System.Drawing.Size(56, 19);
            this.nudMass.TabIndex = 0;
            this.nudMass.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudMass.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.nudMass.ValueChanged += new System.EventHandler(this.nudMass_ValueChanged);
            // 
            // cbAlwaysActive
            // 
            this.cbAlwaysActive.AutoSize = true;
            this.cbAlwaysActive.Location = new System.Drawing.Point(14, 136);
            this.cbAlwaysActive.Name = "cbAlwaysActive";
            this.cbAlwaysActive.Size = new System.Drawing.Size(93, 16);
            this.cbAlwaysActive.TabIndex = 13;
            this.cbAlwaysActive.Text = "常に活動状態";
            this.cbAlwaysActive.UseVisualStyleBackColor = true;
            this.cbAlwaysActive.CheckedChanged += new System.EventHandler(this.cbAlwaysActive_CheckedChanged);
            // 
            // lbRotation
            // 
            this.lbRotation.AutoSize = true;
            this.lbRotation.Location = new System.Drawing.Point(12, 115);
            this.lbRotation.Name = "lbRotation";
            this.lbRotation.Size = new System.Drawing.Size(59, 12);
            this.lbRotation.TabIndex = 9;
            this.lbRotation.Text = "回転運動 :";
            // 
            // cbRX
            // 
            this.cbRX.AutoSize = true;
            this.cbRX.Location = new System.Drawing.Point(97, 114);
            this.cbRX.Name = "cbRX";
            this.cbRX.Size = new System.Drawing.Size(31, 16);
            this.cbRX.TabIndex = 10;
            this.cbRX.Text = "X";
            this.cbRX.UseVisualStyleBackColor = true;
            this.cbRX.CheckedChanged += new System.EventHandler(this.cbRX_CheckedChanged);
            // 
            // cbRY
            // 
            this.cbRY.AutoSize = true;
            this.cbRY.Location = new System.Drawing.Point(134, 114);
            this.cbRY.Name = "cbRY";
            this.cbRY.Size = new System.Drawing.Size(31, 16);
            this.cbRY.TabIndex = 11;
            this.cbRY.Text = "Y";
            this.cbRY.UseVisualStyleBackColor = true;
            this.cbRY.CheckedChanged += new System.EventHandler(this.cbRY_CheckedChanged);
            // 
            // cbRZ
            // 
            this.cbRZ.AutoSize = true;
            this.cbRZ.Location = new System.Drawing.Point(171, 114);
            this.cbRZ.Name = "cbRZ";
            this.cbRZ.Size = new System.Drawing.Size(31, 16);
            this.cbRZ.TabIndex = 12;
            this.cbRZ.Text = "Z";
            this.cbRZ.UseVisualStyleBackColor = true;
            this.cbRZ.CheckedChanged += new System.EventHandler(this.cbRZ_CheckedChanged);
            // 
            // tlpMass
            // 
            this.tlpMass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMass.ColumnCount = 3;
            this.tlpMass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMass.Controls.Add(this.nudMass, 0, 0);
            this.tlpMass.Location = new System.Drawing.Point(94, 86);
            this.tlpMass.Name = "tlpMass";
            this.tlpMass.RowCount = 1;
            this.tlpMass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpMass.Size = new System.Drawing.Size(186, 25);
            this.tlpMass.TabIndex = 8;
            // 
            // nudCPX
            // 
            this.nudCPX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCPX.DecimalPlaces = 3;
            this.nudCPX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudCPX.Location = new System.Drawing.Point(3, 3);
            this.nudCPX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCPX.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCPX.Name = "nudCPX";
            this.nudCPX.Size = new System.Drawing.Size(56, 19);
            this.nudCPX.TabIndex = 0;
            this.nudCPX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudCPX.ValueChanged += new System.EventHandler(this.nudCPX_ValueChanged);
            // 
            // nudCPY
            // 
            this.nudCPY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCPY.DecimalPlaces = 3;
            this.nudCPY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudCPY.Location = new System.Drawing.Point(65, 3);
            this.nudCPY.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCPY.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCPY.Name = "nudCPY";
            this.nudCPY.Size = new System.Drawing.Size(56, 19);
            this.nudCPY.TabIndex = 1;
            this.nudCPY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudCPY.ValueChanged += new System.EventHandler(this.nudCPY_ValueChanged);
            // 
            // nudCPZ
            // 
            this.nudCPZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCPZ.DecimalPlaces = 3;
            this.nudCPZ.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudCPZ.Location = new System.Drawing.Point(127, 3);
            this.nudCPZ.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCPZ.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCPZ.Name = "nudCPZ";
            this.nudCPZ.Size = new System.Drawing.Size(56, 19);
            this.nudCPZ.TabIndex = 2;
            this.nudCPZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudCPZ.ValueChanged += new System.EventHandler(this.nudCPZ_ValueChanged);
            // 
            // lbCenterPos
            // 
            this.lbCenterPos.AutoSize = true;
            this.lbCenterPos.Location = new System.Drawing.Point(12, 15);
            this.lbCenterPos.Name = "lbCenterPos";
            this.lbCenterPos.Size = new System.Drawing.Size(69, 12);
            this.lbCenterPos.TabIndex = 0;
            this.lbCenterPos.Text = "中心の位置 :";
            // 
            // btResetCP
            // 
            this.btResetCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btResetCP.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.Restore;
            this.btResetCP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btResetCP.Location = new System.Drawing.Point(283, 12);
            this.btResetCP.Name = "btResetCP";
            this.btResetCP.Size = new System.Drawing.Size(19, 19);
            this.btResetCP.TabIndex = 2;
            this.btResetCP.UseVisualStyleBackColor = true;
            this.btResetCP.Click += new System.EventHandler(this.btResetCP_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new System.Drawing.Point(12, 66);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(56, 12);
            this.lbStatus.TabIndex = 5;
            this.lbStatus.Text = "ステータス :";
            // 
            // cbStatus
            // 
            this.cbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(97, 63);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(205, 20);
            this.cbStatus.TabIndex = 6;
            this.cbStatus.SelectedValueChanged += new System.EventHandler(this.cbStatus_SelectedValueChanged);
            // 
            // tlpCenter
            // 
            this.tlpCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCenter.ColumnCount = 3;
            this.tlpCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpCenter.Controls.Add(this.nudCPX, 0, 0);
            this.tlpCenter.Controls.Add(this.nudCPZ, 2, 0);
            this.tlpCenter.Controls.Add(this.nudCPY, 1, 0);
            this.tlpCenter.Location = new System.Drawing.Point(94, 9);
            this.tlpCenter.Name = "tlpCenter";
            this.tlpCenter.RowCount = 1;
            this.tlpCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCenter.Size = new System.Drawing.Size(186, 25);
            this.tlpCenter.TabIndex = 1;
            // 
            // lbPhysicsMaterial
            // 
            this.lbPhysicsMaterial.AutoSize = true;
            this.lbPhysicsMaterial.Location = new System.Drawing.Point(12, 40);
            this.lbPhysicsMaterial.Name = "lbPhysicsMaterial";
            this.lbPhysicsMaterial.Size = new System.Drawing.Size(79, 12);
            this.lbPhysicsMaterial.TabIndex = 3;
            this.lbPhysicsMaterial.Text = "物理マテリアル :";
            // 
            // cbPhysicsMaterial
            // 
            this.cbPhysicsMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPhysicsMaterial.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPhysicsMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhysicsMaterial.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbPhysicsMaterial.FormattingEnabled = true;
            this.cbPhysicsMaterial.ImageMargin = 2;
            this.cbPhysicsMaterial.Location = new System.Drawing.Point(97, 37);
            this.cbPhysicsMaterial.Name = "cbPhysicsMaterial";
            this.cbPhysicsMaterial.Selected = null;
            this.cbPhysicsMaterial.Size = new System.Drawing.Size(205, 20);
            this.cbPhysicsMaterial.TabIndex = 4;
            this.cbPhysicsMaterial.SelectedIndexChanged += new System.EventHandler(this.cbPhysicsMaterial_SelectedIndexChanged);
            // 
            // ActorRigidBodyEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(280, 130);
            this.ClientSize = new System.Drawing.Size(314, 162);
            this.Controls.Add(this.cbPhysicsMaterial);
            this.Controls.Add(this.lbPhysicsMaterial);
            this.Controls.Add(this.tlpCenter);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btResetCP);
            this.Controls.Add(this.lbCenterPos);
            this.Controls.Add(this.cbRZ);
            this.Controls.Add(this.cbRX);
            this.Controls.Add(this.cbRY);
            this.Controls.Add(this.tlpMass);
            this.Controls.Add(this.lbRotation);
            this.Controls.Add(this.cbAlwaysActive);
            this.Controls.Add(this.lbMass);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "ActorRigidBodyEditorForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Float;
            this.Text = "リジッドボディ エディタ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ActorRigidBodyEditorForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudMass)).EndInit();
            this.tlpMass.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCPX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCPY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCPZ)).EndInit();
            this.tlpCenter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
