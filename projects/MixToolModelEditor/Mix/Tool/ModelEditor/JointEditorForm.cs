/*
 * A docked inspector panel shows the joint of one selected part and writes the user's edits back
 * to it. The Source setter loads the joint into a property grid, three pivot spinners and a
 * collision checkbox. While it loads, BeginInitControl and EndInitControl clear and restore a
 * flag, so the change events that loading raises are not written back. The spinner and checkbox
 * handlers check AvailableSource before writing the pivot or collision flag into the part.
 * UpdateConntrolState enables the panel's controls only while a part is set.
 */
using System;
using System.Windows.Forms;
using Mix.Tool.ModelEditor.Properties;

using Part = Mix.Tool.Dynamics.Design.Part;
using Joint = Mix.Tool.Dynamics.Joint;
using PointJoint = Mix.Tool.Dynamics.PointJoint;
using HingeJoint = Mix.Tool.Dynamics.HingeJoint;
using BallJoint = Mix.Tool.Dynamics.BallJoint;
using WeifenLuo.WinFormsUI.Docking;

using Mix.Tool.Math;

namespace Mix.Tool.ModelEditor {
    /*------------------------
     インスペクタ - ジョイント
    -------------------------*/
    public class JointEditorForm:DockContent {
        #region Variables 

        /// <summary>
        /// The part being edited. While it is null, every control is disabled.
        /// </summary>
        private Part src;
        /// <summary>
        /// Cleared while the Source setter fills the controls, so the change events that filling
        /// raises are not written back into the part.
        /// </summary>
        private bool validChangeJoint = true;
        
        #endregion 

        #region Components 

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PropertyGrid pgJoint;
        private System.Windows.Forms.Label lbJointPivot;
        private System.Windows.Forms.TableLayoutPanel tlpJointPivot;
        private System.Windows.Forms.NumericUpDown nudJPZ;
        private System.Windows.Forms.NumericUpDown nudJPY;
        private System.Windows.Forms.NumericUpDown nudJPX;
        private System.Windows.Forms.CheckBox cbCollisionDisable;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Pivot spinners range from -1000 to 1000, show three decimals and step 0.01 per arrow
        /// click.
        /// </summary>
        private void InitializeComponent() {
            this.pgJoint = new System.Windows.Forms.PropertyGrid();
            this.lbJointPivot = new System.Windows.Forms.Label();
            this.tlpJointPivot = new System.Windows.Forms.TableLayoutPanel();
            this.nudJPZ = new System.Windows.Forms.NumericUpDown();
            this.nudJPY = new System.Windows.Forms.NumericUpDown();
            this.nudJPX = new System.Windows.Forms.NumericUpDown();
            this.cbCollisionDisable = new System.Windows.Forms.CheckBox();
            this.tlpJointPivot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJPZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJPY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJPX)).BeginInit();
            this.SuspendLayout();
            // 
            // pgJoint
            // 
            this.pgJoint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgJoint.Location = new System.Drawing.Point(14, 12);
            this.pgJoint.Name = "pgJoint";
            this.pgJoint.Size = new System.Drawing.Size(258, 216);
            this.pgJoint.TabIndex = 0;
            this.pgJoint.ToolbarVisible = false;
            // 
            // lbJointPivot
            // 
            this.lbJointPivot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbJointPivot.AutoSize = true;
            this.lbJointPivot.Location = new System.Drawing.Point(12, 240);
            this.lbJointPivot.Name = "lbJointPivot";
            this.lbJointPivot.Size = new System.Drawing.Size(45, 12);
            this.lbJointPivot.TabIndex = 1;
            this.lbJointPivot.Text = "ピボット :";
            // 
            // tlpJointPivot
            // 
            this.tlpJointPivot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpJointPivot.ColumnCount = 3;
            this.tlpJointPivot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpJointPivot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpJointPivot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpJointPivot.Controls.Add(this.nudJPZ, 2, 0);
            this.tlpJointPivot.Controls.Add(this.nudJPY, 1, 0);
            this.tlpJointPivot.Controls.Add(this.nudJPX, 0, 0);
            this.tlpJointPivot.Location = new System.Drawing.Point(63, 234);
            this.tlpJointPivot.Name = "tlpJointPivot";
            this.tlpJointPivot.RowCount = 1;
            this.tlpJointPivot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpJointPivot.Size = new System.Drawing.Size(209, 24);
            this.tlpJointPivot.TabIndex = 2;
            // 
            // nudJPZ
            // 
            this.nudJPZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudJPZ.DecimalPlaces = 3;
            this.nudJPZ.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudJPZ.Location = new System.Drawing.Point(141, 3);
            this.nudJPZ.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudJPZ.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudJPZ.Name = "nudJPZ";
            this.nudJPZ.Size = new System.Drawing.Size(65, 19);
            this.nudJPZ.TabIndex = 2;
            this.nudJPZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudJPZ.ValueChanged += new System.EventHandler(this.nudJPZ_ValueChanged);
            // 
            // nudJPY
            // 
            this.nudJPY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudJPY.DecimalPlaces = 3;
            this.nudJPY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudJPY.Location = new System.Drawing.Point(72, 3);
            this.nudJPY.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudJPY.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudJPY.Name = "nudJPY";
            this.nudJPY.Size = new System.Drawing.Size(63, 19);
            this.nudJPY.TabIndex = 1;
            this.nudJPY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudJPY.ValueChanged += new System.EventHandler(this.nudJPY_ValueChanged);
            // 
            // nudJPX
            // 
            this.nudJPX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudJPX.DecimalPlaces = 3;
            this.nudJPX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudJPX.Location = new System.Drawing.Point(3, 3);
            this.nudJPX.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudJPX.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudJPX.Name = "nudJPX";
            this.nudJPX.Size = new System.Drawing.Size(63, 19);
            this.nudJPX.TabIndex = 0;
            this.nudJPX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudJPX.ValueChanged += new System.EventHandler(this.nudJPX_ValueChanged);
            // 
            // cbCollisionDisable
            // 
            this.cbCollisionDisable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbCollisionDisable.AutoSize = true;
            this.cbCollisionDisable.Location = new System.Drawing.Point(14, 264);
            this.cbCollisionDisable.Name = "cbCollisionDisable";
            this.cbCollisionDisable.Size = new System.Drawing.Size(239, 16);
            this.cbCollisionDisable.TabIndex = 3;
            this.cbCollisionDisable.Text = "接続されたコライダー同士の衝突を無効にする";
            this.cbCollisionDisable.UseVisualStyleBackColor = true;
            this.cbCollisionDisable.CheckedChanged += new System.EventHandler(this.cbCollisionDisable_CheckedChanged);
            // 
            // JointEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(280, 260);
            this.ClientSize = new System.Drawing.Size(284, 292);
            this.Controls.Add(this.cbCollisionDisable);
            this.Controls.Add(this.tlpJointPivot);
            this.Controls.Add(this.lbJointPivot);
            this.Controls.Add(this.pgJoint);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "JointEditorForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockBottom;
            this.Text = "ジョイント エディタ";
            this.tlpJointPivot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudJPZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJPY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJPX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        #endregion
        
        #region Constructors 

        public JointEditorForm() {
            InitializeComponent();
            // src is still null here, so the panel starts disabled until a part is assigned to
            // Source.
            this.UpdateConntrolState();
            return;
        }
        
        #endregion 

        #region Events

        private void nudJPX_ValueChanged(object sender, EventArgs e) {
            // Each of the three spinner handlers calls UpdateJointPivot, which rebuilds the whole
            // pivot from all three spinners.
            UpdateJointPivot();
        }

        private void nudJPY_ValueChanged(object sender, EventArgs e) {
            UpdateJointPivot();
        }

        private void nudJPZ_ValueChanged(object sender, EventArgs e) {
            UpdateJointPivot();
        }

        private void cbCollisionDisable_CheckedChanged(object sender, EventArgs e) {
            // Changes raised while Source is loading the controls are dropped here, so only user
            // clicks reach the joint.
            if(this.AvailableSource) {
                this.src.Joint.CollisionDisabled = cbCollisionDisable.Checked;
            }
        }
        
        #endregion 

        #region Accessors 

        public Part Source {
            get {
                return this.src;
            }
            set {
                // This compares references, so assigning the part that is already shown does not
                // reload the controls.
                if(this.src != value) {
                    // Only null or a part that has a joint is taken; any other part is ignored and
                    // the previous source stays.
                    if((value != null && value.Joint != null) || value == null) {
                        this.src = value;
                        // When null is assigned, the controls keep showing the last part's values
                        // and are only disabled.
                        if(this.src != null) {
                            // Without this, setting X alone would fire UpdateJointPivot and store
                            // the new X with the previous part's Y and Z.
                            this.BeginInitControl();
                            try {

                            Joint srcJoint = this.src.Joint;
                            Vector pivot = this.src.JointPivot;

                            // For any other joint type the title is left as it was.
                            if(srcJoint is PointJoint) {
                                this.Text = String.Format("{0} - {1}", Resources.JP_JOINT_EDITOR, Resources.JP_POINT);

                            }else if(srcJoint is HingeJoint) {
                                this.Text = String.Format("{0} - {1}", Resources.JP_JOINT_EDITOR, Resources.JP_HINGE);

                            }else if(srcJoint is BallJoint) {
                                this.Text = String.Format("{0} - {1}", Resources.JP_JOINT_EDITOR, Resources.JP_BALL);

                            }

                            // The grid edits the joint object directly, so its changes do not pass
                            // through the flag check.
                            this.pgJoint.SelectedObject = srcJoint;
                            // A pivot coordinate outside -1000 to 1000 makes this assignment
                            // throw.
                            this.nudJPX.Value = Convert.ToDecimal(pivot.X);
                            this.nudJPY.Value = Convert.ToDecimal(pivot.Y);
                            this.nudJPZ.Value = Convert.ToDecimal(pivot.Z);
                            // Setting Checked raises CheckedChanged, which AvailableSource ignores
                            // while the flag is cleared.
                            this.cbCollisionDisable.Checked = srcJoint.CollisionDisabled;
                            } finally {
                                // The flag is restored even if a pivot assignment throws, so later
                                // user edits still reach the part.
                                this.EndInitControl();
                            }
                        }
                    }
                }
                // Runs even when the source did not change, so every assignment re-enables and
                // activates the panel.
                this.UpdateConntrolState();
                return;
            }
        }
        
        #endregion 

        #region Methods 

        private void UpdateConntrolState() {
            bool state = (this.src != null);
            // Only direct children are toggled; the pivot spinners follow their table panel.
            foreach(Control con in this.Controls) {
                con.Enabled = state;
            }

            if(state) {
                // A part being set activates the panel. Clearing the source does not.
                this.Activate();
            }

        }

        private void BeginInitControl() {
            this.validChangeJoint = false;
        }

        private void EndInitControl() {
            this.validChangeJoint = true;
        }

        private bool AvailableSource {
            get {
                // This returns false during loading, when no part is set, or when the part's joint
                // is null.
                if(this.validChangeJoint == false || this.src == null || this.src.Joint == null) { return false; }
                return true;
            }
        }

        private void UpdateJointPivot() {
            if(this.AvailableSource) {
                // All three axes are read each time, so editing one spinner still writes a
                // complete pivot.
                Vector pivot = new Vector();
                // The value goes from decimal to double to float. A spinner showing 0.125 gives
                // exactly 0.125f, while 0.1 becomes the nearest float.
                pivot.X = (float)Convert.ToDouble(this.nudJPX.Value);
                pivot.Y = (float)Convert.ToDouble(this.nudJPY.Value);
                pivot.Z = (float)Convert.ToDouble(this.nudJPZ.Value);

                // The part receives the complete pivot through its JointPivot setter on every
                // spinner change.
                this.src.JointPivot = pivot;
            }

        }

        #endregion 
    }
}
