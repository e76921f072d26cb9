namespace Mix.Tool.ModelEditor
{
    partial class MaterialEditorForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tpBump = new System.Windows.Forms.TabPage();
            this.cbBumpWaveInvert = new System.Windows.Forms.CheckBox();
            this.nudBumpWaveAnimGap = new System.Windows.Forms.NumericUpDown();
            this.lbBumpWaveAnimGap = new System.Windows.Forms.Label();
            this.lbBumpParallaxSample = new System.Windows.Forms.Label();
            this.nudBumpParallaxSample = new System.Windows.Forms.NumericUpDown();
            this.tbBumpParallaxSample = new System.Windows.Forms.TrackBar();
            this.lbBumpParallaxScale = new System.Windows.Forms.Label();
            this.partBumpWave = new Mix.Tool.Partition();
            this.partBumpGene = new Mix.Tool.Partition();
            this.cbBumpWaveType = new System.Windows.Forms.ComboBox();
            this.lbBumpWaveType = new System.Windows.Forms.Label();
            this.lbBumpWaveDir = new System.Windows.Forms.Label();
            this.nudBumpRefractIntensity = new System.Windows.Forms.NumericUpDown();
            this.tbBumpRefractIntensity = new System.Windows.Forms.TrackBar();
            this.lbBumpRefractIntensity = new System.Windows.Forms.Label();
            this.nudBumpWaveAnimUV = new System.Windows.Forms.NumericUpDown();
            this.tbBumpWaveAnimUV = new System.Windows.Forms.TrackBar();
            this.lbBumpWaveAnimUV = new System.Windows.Forms.Label();
            this.nudBumpWaveAnimVel = new System.Windows.Forms.NumericUpDown();
            this.tbBumpWaveAnimVel = new System.Windows.Forms.TrackBar();
            this.lbBumpWaveAnimVel = new System.Windows.Forms.Label();
            this.cbBumpWaveDir = new System.Windows.Forms.ComboBox();
            this.nudBumpParallaxScale = new System.Windows.Forms.NumericUpDown();
            this.tbBumpParallaxScale = new System.Windows.Forms.TrackBar();
            this.cbBumpParallax = new System.Windows.Forms.CheckBox();
            this.btBumpTex = new System.Windows.Forms.Button();
            this.btBumpTex_Clear = new System.Windows.Forms.Button();
            this.tbBumpTex = new System.Windows.Forms.TextBox();
            this.lbBumpTex = new System.Windows.Forms.Label();
            this.tpEmissive = new System.Windows.Forms.TabPage();
            this.partEmissiveGene = new Mix.Tool.Partition();
            this.nudEmissiveScale = new System.Windows.Forms.NumericUpDown();
            this.lbEmissiveScale = new System.Windows.Forms.Label();
            this.tbEmissiveTex = new System.Windows.Forms.TextBox();
            this.lbEmissiveColor = new System.Windows.Forms.Label();
            this.btEmissiveTex = new System.Windows.Forms.Button();
            this.btEmissiveTex_Clear = new System.Windows.Forms.Button();
            this.lbEmissiveTex = new System.Windows.Forms.Label();
            this.cpEmissiveColor = new Mix.Tool.ColorPicker();
            this.tpSpecular = new System.Windows.Forms.TabPage();
            this.nudReflectBump = new System.Windows.Forms.NumericUpDown();
            this.tbReflectBump = new System.Windows.Forms.TrackBar();
            this.lbReflectBump = new System.Windows.Forms.Label();
            this.tbSpecularRoughness = new System.Windows.Forms.TrackBar();
            this.tbSpecularFresnel = new System.Windows.Forms.TrackBar();
            this.lbSpecularRoughness = new System.Windows.Forms.Label();
            this.lbSpecularFresnel = new System.Windows.Forms.Label();
            this.nudSpecularRoughness = new System.Windows.Forms.NumericUpDown();
            this.nudSpecularFresnel = new System.Windows.Forms.NumericUpDown();
            this.cbSpecularType = new System.Windows.Forms.ComboBox();
            this.lbSpecularType = new System.Windows.Forms.Label();
            this.partSpecularReflect = new Mix.Tool.Partition();
            this.partSpecularGene = new Mix.Tool.Partition();
            this.lbReflectScale = new System.Windows.Forms.Label();
            this.nudReflectScale = new System.Windows.Forms.NumericUpDown();
            this.cbReflectType = new System.Windows.Forms.ComboBox();
            this.lbReflectType = new System.Windows.Forms.Label();
            this.lbReflectExprosure = new System.Windows.Forms.Label();
            this.nudReflectExprosure = new System.Windows.Forms.NumericUpDown();
            this.lbReflectBias = new System.Windows.Forms.Label();
            this.tbReflectBias = new System.Windows.Forms.TrackBar();
            this.nudReflectBias = new System.Windows.Forms.NumericUpDown();
            this.lbReflectIntensity = new System.Windows.Forms.Label();
            this.tbReflectIntensity = new System.Windows.Forms.TrackBar();
            this.nudReflectIntensity = new System.Windows.Forms.NumericUpDown();
            this.nudSpecularScale = new System.Windows.Forms.NumericUpDown();
            this.lbSpecularScale = new System.Windows.Forms.Label();
            this.lbSpecularHardness = new System.Windows.Forms.Label();
            this.tbSpecularTex = new System.Windows.Forms.TextBox();
            this.btSpecularTex = new System.Windows.Forms.Button();
            this.btSpecularTex_Clear = new System.Windows.Forms.Button();
            this.lbSpecularTex = new System.Windows.Forms.Label();
            this.lbSpecularColor = new System.Windows.Forms.Label();
            this.cpSpecularColor = new Mix.Tool.ColorPicker();
            this.nudSpecularHardness = new System.Windows.Forms.NumericUpDown();
            this.tpDiffuse = new System.Windows.Forms.TabPage();
            this.nudDiffuseRLScale = new System.Windows.Forms.NumericUpDown();
            this.lbDiffuseRLScale = new System.Windows.Forms.Label();
            this.lbDiffuseRLHardness = new System.Windows.Forms.Label();
            this.nudDiffuseRLHardness = new System.Windows.Forms.NumericUpDown();
            this.cbDiffuseRL = new System.Windows.Forms.CheckBox();
            this.lbDiffuseType = new System.Windows.Forms.Label();
            this.cbDiffuseType = new System.Windows.Forms.ComboBox();
            this.partDiffuseGene = new Mix.Tool.Partition();
            this.tbDiffuseFresnel = new System.Windows.Forms.TrackBar();
            this.nudDiffuseFresnel = new System.Windows.Forms.NumericUpDown();
            this.cbDiffuseFresnel = new System.Windows.Forms.CheckBox();
            this.tbDiffuseTex = new System.Windows.Forms.TextBox();
            this.lbDiffuseColor = new System.Windows.Forms.Label();
            this.btDiffuseTex = new System.Windows.Forms.Button();
            this.btDiffuseTex_Clear = new System.Windows.Forms.Button();
            this.lbDiffuseTex = new System.Windows.Forms.Label();
            this.cpDiffuseColor = new Mix.Tool.ColorPicker();
            this.tpBasic = new System.Windows.Forms.TabPage();
            this.partTexMapping = new Mix.Tool.Partition();
            this.nudSoftEdge = new System.Windows.Forms.NumericUpDown();
            this.cbSoftEdge = new System.Windows.Forms.CheckBox();
            this.lbAmbientColor = new System.Windows.Forms.Label();
            this.cpAmbientColor = new Mix.Tool.ColorPicker();
            this.cbZWrite = new System.Windows.Forms.CheckBox();
            this.cbTransparencyMethod = new System.Windows.Forms.ComboBox();
            this.cbBothLighting = new System.Windows.Forms.CheckBox();
            this.partGeneral = new Mix.Tool.Partition();
            this.btOutput = new System.Windows.Forms.Button();
            this.cbShader = new System.Windows.Forms.ComboBox();
            this.lbShader = new System.Windows.Forms.Label();
            this.lbOutput = new System.Windows.Forms.Label();
            this.tbOutput = new System.Windows.Forms.TextBox();
            this.partOutput = new Mix.Tool.Partition();
            this.cbShadowCast = new System.Windows.Forms.CheckBox();
            this.cbShadowReceive = new System.Windows.Forms.CheckBox();
            this.partShadow = new Mix.Tool.Partition();
            this.cbTexMappingAddressing = new System.Windows.Forms.ComboBox();
            this.cbTexMappingFiltering = new System.Windows.Forms.ComboBox();
            this.lbTexMappingFiltering = new System.Windows.Forms.Label();
            this.lbTexMappingAddressing = new System.Windows.Forms.Label();
            this.cbTransparency = new System.Windows.Forms.CheckBox();
            this.cbBackculling = new System.Windows.Forms.CheckBox();
            this.lbBlend = new System.Windows.Forms.Label();
            this.cbBlendMode = new System.Windows.Forms.ComboBox();
            this.tabCtrl = new Mix.Tool.TabControlEx();
            this.tpBump.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpWaveAnimGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpParallaxSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBumpParallaxSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpRefractIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBumpRefractIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpWaveAnimUV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBumpWaveAnimUV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpWaveAnimVel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBumpWaveAnimVel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpParallaxScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBumpParallaxScale)).BeginInit();
            this.tpEmissive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEmissiveScale)).BeginInit();
            this.tpSpecular.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudReflectBump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReflectBump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpecularRoughness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpecularFresnel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpecularRoughness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpecularFresnel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReflectScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReflectExprosure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReflectBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReflectBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReflectIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReflectIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpecularScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpecularHardness)).BeginInit();
            this.tpDiffuse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiffuseRLScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiffuseRLHardness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDiffuseFresnel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiffuseFresnel)).BeginInit();
            this.tpBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSoftEdge)).BeginInit();
            this.tabCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpBump
            // 
            this.tpBump.AutoScroll = true;
            this.tpBump.BackColor = System.Drawing.SystemColors.Control;
            this.tpBump.Controls.Add(this.cbBumpWaveInvert);
            this.tpBump.Controls.Add(this.nudBumpWaveAnimGap);
            this.tpBump.Controls.Add(this.lbBumpWaveAnimGap);
            this.tpBump.Controls.Add(this.lbBumpParallaxSample);
            this.tpBump.Controls.Add(this.nudBumpParallaxSample);
            this.tpBump.Controls.Add(this.tbBumpParallaxSample);
            this.tpBump.Controls.Add(this.lbBumpParallaxScale);
            this.tpBump.Controls.Add(this.partBumpWave);
            this.tpBump.Controls.Add(this.partBumpGene);
            this.tpBump.Controls.Add(this.cbBumpWaveType);
            this.tpBump.Controls.Add(this.lbBumpWaveType);
            this.tpBump.Controls.Add(this.lbBumpWaveDir);
            this.tpBump.Controls.Add(this.nudBumpRefractIntensity);
            this.tpBump.Controls.Add(this.tbBumpRefractIntensity);
            this.tpBump.Controls.Add(this.lbBumpRefractIntensity);
            this.tpBump.Controls.Add(this.nudBumpWaveAnimUV);
            this.tpBump.Controls.Add(this.tbBumpWaveAnimUV);
            this.tpBump.Controls.Add(this.lbBumpWaveAnimUV);
            this.tpBump.Controls.Add(this.nudBumpWaveAnimVel);
            this.tpBump.Controls.Add(this.tbBumpWaveAnimVel);
            this.tpBump.Controls.Add(this.lbBumpWaveAnimVel);
            this.tpBump.Controls.Add(this.cbBumpWaveDir);
            this.tpBump.Controls.Add(this.nudBumpParallaxScale);
            this.tpBump.Controls.Add(this.tbBumpParallaxScale);
            this.tpBump.Controls.Add(this.cbBumpParallax);
            this.tpBump.Controls.Add(this.btBumpTex);
            this.tpBump.Controls.Add(this.btBumpTex_Clear);
            this.tpBump.Controls.Add(this.tbBumpTex);
            this.tpBump.Controls.Add(this.lbBumpTex);
            this.tpBump.Location = new System.Drawing.Point(4, 40);
            this.tpBump.Name = "tpBump";
            this.tpBump.Padding = new System.Windows.Forms.Padding(3);
            this.tpBump.Size = new System.Drawing.Size(321, 414);
            this.tpBump.TabIndex = 7;
            this.tpBump.Text = "バンプ";
            // 
            // cbBumpWaveInvert
            // 
            this.cbBumpWaveInvert.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbBumpWaveInvert.AutoSize = true;
            this.cbBumpWaveInvert.Location = new System.Drawing.Point(239, 174);
            this.cbBumpWaveInvert.Name = "cbBumpWaveInvert";
            this.cbBumpWaveInvert.Size = new System.Drawing.Size(70, 16);
            this.cbBumpWaveInvert.TabIndex = 33;
            this.cbBumpWaveInvert.Text = "インバート";
            this.cbBumpWaveInvert.UseVisualStyleBackColor = true;
            this.cbBumpWaveInvert.CheckedChanged += new System.EventHandler(this.cbBumpWaveInvert_CheckedChanged);
            // 
            // nudBumpWaveAnimGap
            // 
            this.nudBumpWaveAnimGap.Location = new System.Drawing.Point(85, 248);
            this.nudBumpWaveAnimGap.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudBumpWaveAnimGap.Name = "nudBumpWaveAnimGap";
            this.nudBumpWaveAnimGap.Size = new System.Drawing.Size(60, 19);
            this.nudBumpWaveAnimGap.TabIndex = 31;
            this.nudBumpWaveAnimGap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBumpWaveAnimGap.ValueChanged += new System.EventHandler(this.nudBumpWaveAnimGap_ValueChanged);
            // 
            // lbBumpWaveAnimGap
            // 
            this.lbBumpWaveAnimGap.AutoSize = true;
            this.lbBumpWaveAnimGap.Location = new System.Drawing.Point(10, 252);
            this.lbBumpWaveAnimGap.Name = "lbBumpWaveAnimGap";
            this.lbBumpWaveAnimGap.Size = new System.Drawing.Size(45, 12);
            this.lbBumpWaveAnimGap.TabIndex = 30;
            this.lbBumpWaveAnimGap.Text = "ギャップ :";
            // 
            // lbBumpParallaxSample
            // 
            this.lbBumpParallaxSample.AutoSize = true;
            this.lbBumpParallaxSample.Location = new System.Drawing.Point(30, 102);
            this.lbBumpParallaxSample.Name = "lbBumpParallaxSample";
            this.lbBumpParallaxSample.Size = new System.Drawing.Size(49, 12);
            this.lbBumpParallaxSample.TabIndex = 9;
            this.lbBumpParallaxSample.Text = "サンプル :";
            // 
            // nudBumpParallaxSample
            // 
            this.nudBumpParallaxSample.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBumpParallaxSample.Location = new System.Drawing.Point(85, 99);
            this.nudBumpParallaxSample.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nudBumpParallaxSample.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBumpParallaxSample.Name = "nudBumpParallaxSample";
            this.nudBumpParallaxSample.Size = new System.Drawing.Size(60, 19);
            this.nudBumpParallaxSample.TabIndex = 10;
            this.nudBumpParallaxSample.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBumpParallaxSample.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBumpParallaxSample.ValueChanged += new System.EventHandler(this.nudBumpParallaxSample_ValueChanged);
            // 
            // tbBumpParallaxSample
            // 
            this.tbBumpParallaxSample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBumpParallaxSample.AutoSize = false;
            this.tbBumpParallaxSample.LargeChange = 1;
            this.tbBumpParallaxSample.Location = new System.Drawing.Point(151, 98);
            this.tbBumpParallaxSample.Maximum = 8;
            this.tbBumpParallaxSample.Minimum = 1;
            this.tbBumpParallaxSample.Name = "tbBumpParallaxSample";
            this.tbBumpParallaxSample.Size = new System.Drawing.Size(158, 23);
            this.tbBumpParallaxSample.TabIndex = 11;
            this.tbBumpParallaxSample.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbBumpParallaxSample.Value = 1;
            this.tbBumpParallaxSample.ValueChanged += new System.EventHandler(this.tbBumpParallaxSample_ValueChanged);
            // 
            // lbBumpParallaxScale
            // 
            this.lbBumpParallaxScale.AutoSize = true;
            this.lbBumpParallaxScale.Location = new System.Drawing.Point(30, 77);
            this.lbBumpParallaxScale.Name = "lbBumpParallaxScale";
            this.lbBumpParallaxScale.Size = new System.Drawing.Size(49, 12);
            this.lbBumpParallaxScale.TabIndex = 6;
            this.lbBumpParallaxScale.Text = "スケール :";
            // 
            // partBumpWave
            // 
            this.partBumpWave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partBumpWave.Location = new System.Drawing.Point(8, 127);
            this.partBumpWave.Name = "partBumpWave";
            this.partBumpWave.Size = new System.Drawing.Size(305, 13);
            this.partBumpWave.TabIndex = 16;
            this.partBumpWave.Text = "ウェーブアニメーション";
            // 
            // partBumpGene
            // 
            this.partBumpGene.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partBumpGene.Location = new System.Drawing.Point(8, 6);
            this.partBumpGene.Name = "partBumpGene";
            this.partBumpGene.Size = new System.Drawing.Size(305, 13);
            this.partBumpGene.TabIndex = 0;
            this.partBumpGene.Text = "全般";
            // 
            // cbBumpWaveType
            // 
            this.cbBumpWaveType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBumpWaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBumpWaveType.FormattingEnabled = true;
            this.cbBumpWaveType.Location = new System.Drawing.Point(85, 146);
            this.cbBumpWaveType.Name = "cbBumpWaveType";
            this.cbBumpWaveType.Size = new System.Drawing.Size(224, 20);
            this.cbBumpWaveType.TabIndex = 18;
            this.cbBumpWaveType.SelectedValueChanged += new System.EventHandler(this.cbBumpWaveType_SelectedValueChanged);
            // 
            // lbBumpWaveType
            // 
            this.lbBumpWaveType.AutoSize = true;
            this.lbBumpWaveType.Location = new System.Drawing.Point(10, 149);
            this.lbBumpWaveType.Name = "lbBumpWaveType";
            this.lbBumpWaveType.Size = new System.Drawing.Size(37, 12);
            this.lbBumpWaveType.TabIndex = 17;
            this.lbBumpWaveType.Text = "タイプ :";
            // 
            // lbBumpWaveDir
            // 
            this.lbBumpWaveDir.AutoSize = true;
            this.lbBumpWaveDir.Location = new System.Drawing.Point(10, 175);
            this.lbBumpWaveDir.Name = "lbBumpWaveDir";
            this.lbBumpWaveDir.Size = new System.Drawing.Size(35, 12);
            this.lbBumpWaveDir.TabIndex = 19;
            this.lbBumpWaveDir.Text = "方向 :";
            // 
            // nudBumpRefractIntensity
            // 
            this.nudBumpRefractIntensity.DecimalPlaces = 2;
            this.nudBumpRefractIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudBumpRefractIntensity.Location = new System.Drawing.Point(85, 273);
            this.nudBumpRefractIntensity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBumpRefractIntensity.Name = "nudBumpRefractIntensity";
            this.nudBumpRefractIntensity.Size = new System.Drawing.Size(60, 19);
            this.nudBumpRefractIntensity.TabIndex = 28;
            this.nudBumpRefractIntensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBumpRefractIntensity.ValueChanged += new System.EventHandler(this.nudBumpRefractIntensity_ValueChanged);
            // 
            // tbBumpRefractIntensity
            // 
            this.tbBumpRefractIntensity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBumpRefractIntensity.AutoSize = false;
            this.tbBumpRefractIntensity.LargeChange = 1;
            this.tbBumpRefractIntensity.Location = new System.Drawing.Point(151, 273);
            this.tbBumpRefractIntensity.Maximum = 100;
            this.tbBumpRefractIntensity.Name = "tbBumpRefractIntensity";
            this.tbBumpRefractIntensity.Size = new System.Drawing.Size(158, 23);
            this.tbBumpRefractIntensity.TabIndex = 29;
            this.tbBumpRefractIntensity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbBumpRefractIntensity.ValueChanged += new System.EventHandler(this.tbBumpRefractIntensity_ValueChanged);
            // 
            // lbBumpRefractIntensity
            // 
            this.lbBumpRefractIntensity.AutoSize = true;
            this.lbBumpRefractIntensity.Location = new System.Drawing.Point(10, 277);
            this.lbBumpRefractIntensity.Name = "lbBumpRefractIntensity";
            this.lbBumpRefractIntensity.Size = new System.Drawing.Size(35, 12);
            this.lbBumpRefractIntensity.TabIndex = 27;
            this.lbBumpRefractIntensity.Text = "強度 :";
            // 
            // nudBumpWaveAnimUV
            // 
            this.nudBumpWaveAnimUV.DecimalPlaces = 2;
            this.nudBumpWaveAnimUV.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudBumpWaveAnimUV.Location = new System.Drawing.Point(85, 223);
            this.nudBumpWaveAnimUV.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBumpWaveAnimUV.Name = "nudBumpWaveAnimUV";
            this.nudBumpWaveAnimUV.Size = new System.Drawing.Size(60, 19);
            this.nudBumpWaveAnimUV.TabIndex = 25;
            this.nudBumpWaveAnimUV.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBumpWaveAnimUV.ValueChanged += new System.EventHandler(this.nudBumpWaveUV_ValueChanged);
            // 
            // tbBumpWaveAnimUV
            // 
            this.tbBumpWaveAnimUV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBumpWaveAnimUV.AutoSize = false;
            this.tbBumpWaveAnimUV.LargeChange = 1;
            this.tbBumpWaveAnimUV.Location = new System.Drawing.Point(151, 222);
            this.tbBumpWaveAnimUV.Maximum = 100;
            this.tbBumpWaveAnimUV.Name = "tbBumpWaveAnimUV";
            this.tbBumpWaveAnimUV.Size = new System.Drawing.Size(158, 23);
            this.tbBumpWaveAnimUV.TabIndex = 26;
            this.tbBumpWaveAnimUV.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbBumpWaveAnimUV.ValueChanged += new System.EventHandler(this.tbBumpWaveUV_ValueChanged);
            // 
            // lbBumpWaveAnimUV
            // 
            this.lbBumpWaveAnimUV.AutoSize = true;
            this.lbBumpWaveAnimUV.Location = new System.Drawing.Point(10, 227);
            this.lbBumpWaveAnimUV.Name = "lbBumpWaveAnimUV";
            this.lbBumpWaveAnimUV.Size = new System.Drawing.Size(53, 12);
            this.lbBumpWaveAnimUV.TabIndex = 24;
            this.lbBumpWaveAnimUV.Text = "オフセット :";
            // 
            // nudBumpWaveAnimVel
            // 
            this.nudBumpWaveAnimVel.DecimalPlaces = 2;
            this.nudBumpWaveAnimVel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudBumpWaveAnimVel.Location = new System.Drawing.Point(85, 198);
            this.nudBumpWaveAnimVel.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBumpWaveAnimVel.Name = "nudBumpWaveAnimVel";
            this.nudBumpWaveAnimVel.Size = new System.Drawing.Size(60, 19);
            this.nudBumpWaveAnimVel.TabIndex = 22;
            this.nudBumpWaveAnimVel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBumpWaveAnimVel.ValueChanged += new System.EventHandler(this.nudBumpWaveVel_ValueChanged);
            // 
            // tbBumpWaveAnimVel
            // 
            this.tbBumpWaveAnimVel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBumpWaveAnimVel.AutoSize = false;
            this.tbBumpWaveAnimVel.LargeChange = 1;
            this.tbBumpWaveAnimVel.Location = new System.Drawing.Point(151, 197);
            this.tbBumpWaveAnimVel.Maximum = 100;
            this.tbBumpWaveAnimVel.Name = "tbBumpWaveAnimVel";
            this.tbBumpWaveAnimVel.Size = new System.Drawing.Size(158, 23);
            this.tbBumpWaveAnimVel.TabIndex = 23;
            this.tbBumpWaveAnimVel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbBumpWaveAnimVel.ValueChanged += new System.EventHandler(this.tbBumpWaveVel_ValueChanged);
            // 
            // lbBumpWaveAnimVel
            // 
            this.lbBumpWaveAnimVel.AutoSize = true;
            this.lbBumpWaveAnimVel.Location = new System.Drawing.Point(10, 202);
            this.lbBumpWaveAnimVel.Name = "lbBumpWaveAnimVel";
            this.lbBumpWaveAnimVel.Size = new System.Drawing.Size(35, 12);
            this.lbBumpWaveAnimVel.TabIndex = 21;
            this.lbBumpWaveAnimVel.Text = "速度 :";
            // 
            // cbBumpWaveDir
            // 
            this.cbBumpWaveDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBumpWaveDir.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBumpWaveDir.FormattingEnabled = true;
            this.cbBumpWaveDir.Location = new System.Drawing.Point(85, 172);
            this.cbBumpWaveDir.Name = "cbBumpWaveDir";
            this.cbBumpWaveDir.Size = new System.Drawing.Size(148, 20);
            this.cbBumpWaveDir.TabIndex = 20;
            this.cbBumpWaveDir.SelectedValueChanged += new System.EventHandler(this.cbBumpWaveDir_SelectedValueChanged);
            // 
            // nudBumpParallaxScale
            // 
            this.nudBumpParallaxScale.DecimalPlaces = 3;
            this.nudBumpParallaxScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.nudBumpParallaxScale.Location = new System.Drawing.Point(85, 74);
            this.nudBumpParallaxScale.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBumpParallaxScale.Name = "nudBumpParallaxScale";
            this.nudBumpParallaxScale.Size = new System.Drawing.Size(60, 19);
            this.nudBumpParallaxScale.TabIndex = 7;
            this.nudBumpParallaxScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBumpParallaxScale.ValueChanged += new System.EventHandler(this.nudBumpParallaxScale_ValueChanged);
            // 
            // tbBumpParallaxScale
            // 
            this.tbBumpParallaxScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBumpParallaxScale.AutoSize = false;
            this.tbBumpParallaxScale.LargeChange = 1;
            this.tbBumpParallaxScale.Location = new System.Drawing.Point(151, 73);
            this.tbBumpParallaxScale.Maximum = 1000;
            this.tbBumpParallaxScale.Name = "tbBumpParallaxScale";
            this.tbBumpParallaxScale.Size = new System.Drawing.Size(158, 23);
            this.tbBumpParallaxScale.TabIndex = 8;
            this.tbBumpParallaxScale.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbBumpParallaxScale.ValueChanged += new System.EventHandler(this.tbBumpParallaxScale_ValueChanged);
            // 
            // cbBumpParallax
            // 
            this.cbBumpParallax.AutoSize = true;
            this.cbBumpParallax.Location = new System.Drawing.Point(12, 52);
            this.cbBumpParallax.Name = "cbBumpParallax";
            this.cbBumpParallax.Size = new System.Drawing.Size(97, 16);
            this.cbBumpParallax.TabIndex = 5;
            this.cbBumpParallax.Text = "視差マッピング :";
            this.cbBumpParallax.UseVisualStyleBackColor = true;
            this.cbBumpParallax.Click += new System.EventHandler(this.cbBumpParallax_CheckedChanged);
            // 
            // btBumpTex
            // 
            this.btBumpTex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btBumpTex.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.File;
            this.btBumpTex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btBumpTex.Location = new System.Drawing.Point(271, 25);
            this.btBumpTex.Margin = new System.Windows.Forms.Padding(0);
            this.btBumpTex.Name = "btBumpTex";
            this.btBumpTex.Size = new System.Drawing.Size(19, 19);
            this.btBumpTex.TabIndex = 3;
            this.btBumpTex.UseVisualStyleBackColor = true;
            this.btBumpTex.Click += new System.EventHandler(this.btBumpTex_Click);
            // 
            // btBumpTex_Clear
            // 
            this.btBumpTex_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btBumpTex_Clear.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.File_Clear;
            this.btBumpTex_Clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btBumpTex_Clear.Location = new System.Drawing.Point(290, 25);
            this.btBumpTex_Clear.Margin = new System.Windows.Forms.Padding(0);
            this.btBumpTex_Clear.Name = "btBumpTex_Clear";
            this.btBumpTex_Clear.Size = new System.Drawing.Size(19, 19);
            this.btBumpTex_Clear.TabIndex = 4;
            this.btBumpTex_Clear.UseVisualStyleBackColor = true;
            this.btBumpTex_Clear.Click += new System.EventHandler(this.btBumpTex_Clear_Click);
            // 
            // tbBumpTex
            // 
            this.tbBumpTex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBumpTex.Location = new System.Drawing.Point(85, 25);
            this.tbBumpTex.Name = "tbBumpTex";
            this.tbBumpTex.ReadOnly = true;
            this.tbBumpTex.Size = new System.Drawing.Size(183, 19);
            this.tbBumpTex.TabIndex = 2;
            this.tbBumpTex.TextChanged += new System.EventHandler(this.tbBumpTex_TextChanged);
            // 
            // lbBumpTex
            // 
            this.lbBumpTex.AutoSize = true;
            this.lbBumpTex.Location = new System.Drawing.Point(10, 28);
            this.lbBumpTex.Name = "lbBumpTex";
            this.lbBumpTex.Size = new System.Drawing.Size(54, 12);
            this.lbBumpTex.TabIndex = 1;
            this.lbBumpTex.Text = "テクスチャ :";
            // 
            // tpEmissive
            // 
            this.tpEmissive.AutoScroll = true;
            this.tpEmissive.BackColor = System.Drawing.SystemColors.Control;
            this.tpEmissive.Controls.Add(this.partEmissiveGene);
            this.tpEmissive.Controls.Add(this.nudEmissiveScale);
            this.tpEmissive.Controls.Add(this.lbEmissiveScale);
            this.tpEmissive.Controls.Add(this.tbEmissiveTex);
            this.tpEmissive.Controls.Add(this.lbEmissiveColor);
            this.tpEmissive.Controls.Add(this.btEmissiveTex);
            this.tpEmissive.Controls.Add(this.btEmissiveTex_Clear);
            this.tpEmissive.Controls.Add(this.lbEmissiveTex);
            this.tpEmissive.Controls.Add(this.cpEmissiveColor);
            this.tpEmissive.Location = new System.Drawing.Point(4, 40);
            this.tpEmissive.Name = "tpEmissive";
            this.tpEmissive.Padding = new System.Windows.Forms.Padding(3);
            this.tpEmissive.Size = new System.Drawing.Size(321, 414);
            this.tpEmissive.TabIndex = 6;
            this.tpEmissive.Text = "エミッシブ";
            // 
            // partEmissiveGene
            // 
            this.partEmissiveGene.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partEmissiveGene.Location = new System.Drawing.Point(8, 6);
            this.partEmissiveGene.Name = "partEmissiveGene";
            this.partEmissiveGene.Size = new System.Drawing.Size(305, 13);
            this.partEmissiveGene.TabIndex = 0;
            this.partEmissiveGene.Text = "全般";
            // 
            // nudEmissiveScale
            // 
            this.nudEmissiveScale.DecimalPlaces = 2;
            this.nudEmissiveScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudEmissiveScale.Location = new System.Drawing.Point(85, 75);
            this.nudEmissiveScale.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudEmissiveScale.Name = "nudEmissiveScale";
            this.nudEmissiveScale.Size = new System.Drawing.Size(60, 19);
            this.nudEmissiveScale.TabIndex = 8;
            this.nudEmissiveScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudEmissiveScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEmissiveScale.ValueChanged += new System.EventHandler(this.nudEmissiveScale_ValueChanged);
            // 
            // lbEmissiveScale
            // 
            this.lbEmissiveScale.AutoSize = true;
            this.lbEmissiveScale.Location = new System.Drawing.Point(10, 79);
            this.lbEmissiveScale.Name = "lbEmissiveScale";
            this.lbEmissiveScale.Size = new System.Drawing.Size(49, 12);
            this.lbEmissiveScale.TabIndex = 7;
            this.lbEmissiveScale.Text = "スケール :";
            // 
            // tbEmissiveTex
            // 
            this.tbEmissiveTex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEmissiveTex.Location = new System.Drawing.Point(85, 50);
            this.tbEmissiveTex.Name = "tbEmissiveTex";
            this.tbEmissiveTex.ReadOnly = true;
            this.tbEmissiveTex.Size = new System.Drawing.Size(183, 19);
            this.tbEmissiveTex.TabIndex = 4;
            this.tbEmissiveTex.TextChanged += new System.EventHandler(this.tbEmissiveTex_TextChanged);
            // 
            // lbEmissiveColor
            // 
            this.lbEmissiveColor.AutoSize = true;
            this.lbEmissiveColor.Location = new System.Drawing.Point(10, 29);
            this.lbEmissiveColor.Name = "lbEmissiveColor";
            this.lbEmissiveColor.Size = new System.Drawing.Size(38, 12);
            this.lbEmissiveColor.TabIndex = 1;
            this.lbEmissiveColor.Text = "カラー :";
            // 
            // btEmissiveTex
            // 
            this.btEmissiveTex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btEmissiveTex.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.File;
            this.btEmissiveTex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btEmissiveTex.Location = new System.Drawing.Point(271, 50);
            this.btEmissiveTex.Margin = new System.Windows.Forms.Padding(0);
            this.btEmissiveTex.Name = "btEmissiveTex";
            this.btEmissiveTex.Size = new System.Drawing.Size(19, 19);
            this.btEmissiveTex.TabIndex = 5;
            this.btEmissiveTex.UseVisualStyleBackColor = true;
            this.btEmissiveTex.Click += new System.EventHandler(this.btEmissiveTex_Click);
            // 
            // btEmissiveTex_Clear
            // 
            this.btEmissiveTex_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btEmissiveTex_Clear.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.File_Clear;
            this.btEmissiveTex_Clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btEmissiveTex_Clear.Location = new System.Drawing.Point(290, 50);
            this.btEmissiveTex_Clear.Margin = new System.Windows.Forms.Padding(0);
            this.btEmissiveTex_Clear.Name = "btEmissiveTex_Clear";
            this.btEmissiveTex_Clear.Size = new System.Drawing.Size(19, 19);
            this.btEmissiveTex_Clear.TabIndex = 6;
            this.btEmissiveTex_Clear.UseVisualStyleBackColor = true;
            this.btEmissiveTex_Clear.Click += new System.EventHandler(this.btEmissiveTex_Clear_Click);
            // 
            // lbEmissiveTex
            // 
            this.lbEmissiveTex.AutoSize = true;
            this.lbEmissiveTex.Location = new System.Drawing.Point(10, 53);
            this.lbEmissiveTex.Name = "lbEmissiveTex";
            this.lbEmissiveTex.Size = new System.Drawing.Size(54, 12);
            this.lbEmissiveTex.TabIndex = 3;
            this.lbEmissiveTex.Text = "テクスチャ :";
            // 
            // cpEmissiveColor
            // 
            this.cpEmissiveColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cpEmissiveColor.EditAlphaEnabled = true;
            this.cpEmissiveColor.EditAlphaReflection = true;
            this.cpEmissiveColor.EditColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cpEmissiveColor.Location = new System.Drawing.Point(85, 25);
            this.cpEmissiveColor.Name = "cpEmissiveColor";
            this.cpEmissiveColor.Size = new System.Drawing.Size(224, 19);
            this.cpEmissiveColor.TabIndex = 2;
            this.cpEmissiveColor.ChangedEditColor += new System.EventHandler(this.cpEmissiveColor_ChangedEditColor);
            // 
            // tpSpecular
            // 
            this.tpSpecular.AutoScroll = true;
            this.tpSpecular.BackColor = System.Drawing.SystemColors.Control;
            this.tpSpecular.Controls.Add(this.nudReflectBump);
            this.tpSpecular.Controls.Add(this.tbReflectBump);
            this.tpSpecular.Controls.Add(this.lbReflectBump);
            this.tpSpecular.Controls.Add(this.tbSpecularRoughness);
            this.tpSpecular.Controls.Add(this.tbSpecularFresnel);
            this.tpSpecular.Controls.Add(this.lbSpecularRoughness);
            this.tpSpecular.Controls.Add(this.lbSpecularFresnel);
            this.tpSpecular.Controls.Add(this.nudSpecularRoughness);
            this.tpSpecular.Controls.Add(this.nudSpecularFresnel);
            this.tpSpecular.Controls.Add(this.cbSpecularType);
            this.tpSpecular.Controls.Add(this.lbSpecularType);
            this.tpSpecular.Controls.Add(this.partSpecularReflect);
            this.tpSpecular.Controls.Add(this.partSpecularGene);
            this.tpSpecular.Controls.Add(this.lbReflectScale);
            this.tpSpecular.Controls.Add(this.nudReflectScale);
            this.tpSpecular.Controls.Add(this.cbReflectType);
            this.tpSpecular.Controls.Add(this.lbReflectType);
            this.tpSpecular.Controls.Add(this.lbReflectExprosure);
            this.tpSpecular.Controls.Add(this.nudReflectExprosure);
            this.tpSpecular.Controls.Add(this.lbReflectBias);
            this.tpSpecular.Controls.Add(this.tbReflectBias);
            this.tpSpecular.Controls.Add(this.nudReflectBias);
            this.tpSpecular.Controls.Add(this.lbReflectIntensity);
            this.tpSpecular.Controls.Add(this.tbReflectIntensity);
            this.tpSpecular.Controls.Add(this.nudReflectIntensity);
            this.tpSpecular.Controls.Add(this.nudSpecularScale);
            this.tpSpecular.Controls.Add(this.lbSpecularScale);
            this.tpSpecular.Controls.Add(this.lbSpecularHardness);
            this.tpSpecular.Controls.Add(this.tbSpecularTex);
            this.tpSpecular.Controls.Add(this.btSpecularTex);
            this.tpSpecular.Controls.Add(this.btSpecularTex_Clear);
            this.tpSpecular.Controls.Add(this.lbSpecularTex);
            this.tpSpecular.Controls.Add(this.lbSpecularColor);
            this.tpSpecular.Controls.Add(this.cpSpecularColor);
            this.tpSpecular.Controls.Add(this.nudSpecularHardness);
            this.tpSpecular.Location = new System.Drawing.Point(4, 40);
            this.tpSpecular.Name = "tpSpecular";
            this.tpSpecular.Padding = new System.Windows.Forms.Padding(3);
            this.tpSpecular.Size = new System.Drawing.Size(321, 414);
            this.tpSpecular.TabIndex = 5;
            this.tpSpecular.Text = "スペキュラー";
            // 
            // nudReflectBump
            // 
            this.nudReflectBump.DecimalPlaces = 3;
            this.nudReflectBump.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.nudReflectBump.Location = new System.Drawing.Point(85, 342);
            this.nudReflectBump.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudReflectBump.Name = "nudReflectBump";
            this.nudReflectBump.Size = new System.Drawing.Size(60, 19);
            this.nudReflectBump.TabIndex = 36;
            this.nudReflectBump.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudReflectBump.ValueChanged += new System.EventHandler(this.nudReflectBump_ValueChanged);
            // 
            // tbReflectBump
            // 
            this.tbReflectBump.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbReflectBump.AutoSize = false;
            this.tbReflectBump.LargeChange = 1;
            this.tbReflectBump.Location = new System.Drawing.Point(151, 341);
            this.tbReflectBump.Maximum = 1000;
            this.tbReflectBump.Name = "tbReflectBump";
            this.tbReflectBump.Size = new System.Drawing.Size(158, 23);
            this.tbReflectBump.TabIndex = 37;
            this.tbReflectBump.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbReflectBump.ValueChanged += new System.EventHandler(this.tbReflectBump_ValueChanged);
            // 
            // lbReflectBump
            // 
            this.lbReflectBump.AutoSize = true;
            this.lbReflectBump.Location = new System.Drawing.Point(10, 346);
            this.lbReflectBump.Name = "lbReflectBump";
            this.lbReflectBump.Size = new System.Drawing.Size(69, 12);
            this.lbReflectBump.TabIndex = 35;
            this.lbReflectBump.Text = "凹凸の影響 :";
            // 
            // tbSpecularRoughness
            // 
            this.tbSpecularRoughness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSpecularRoughness.AutoSize = false;
            this.tbSpecularRoughness.LargeChange = 1;
            this.tbSpecularRoughness.Location = new System.Drawing.Point(151, 175);
            this.tbSpecularRoughness.Maximum = 100;
            this.tbSpecularRoughness.Minimum = 1;
            this.tbSpecularRoughness.Name = "tbSpecularRoughness";
            this.tbSpecularRoughness.Size = new System.Drawing.Size(162, 23);
            this.tbSpecularRoughness.TabIndex = 34;
            this.tbSpecularRoughness.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbSpecularRoughness.Value = 1;
            this.tbSpecularRoughness.ValueChanged += new System.EventHandler(this.tbSpecularRoughness_ValueChanged);
            // 
            // tbSpecularFresnel
            // 
            this.tbSpecularFresnel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSpecularFresnel.AutoSize = false;
            this.tbSpecularFresnel.LargeChange = 1;
            this.tbSpecularFresnel.Location = new System.Drawing.Point(151, 150);
            this.tbSpecularFresnel.Maximum = 100;
            this.tbSpecularFresnel.Minimum = 1;
            this.tbSpecularFresnel.Name = "tbSpecularFresnel";
            this.tbSpecularFresnel.Size = new System.Drawing.Size(162, 23);
            this.tbSpecularFresnel.TabIndex = 33;
            this.tbSpecularFresnel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbSpecularFresnel.Value = 1;
            this.tbSpecularFresnel.ValueChanged += new System.EventHandler(this.tbSpecularFresnel_ValueChanged);
            // 
            // lbSpecularRoughness
            // 
            this.lbSpecularRoughness.AutoSize = true;
            this.lbSpecularRoughness.Location = new System.Drawing.Point(10, 178);
            this.lbSpecularRoughness.Name = "lbSpecularRoughness";
            this.lbSpecularRoughness.Size = new System.Drawing.Size(31, 12);
            this.lbSpecularRoughness.TabIndex = 15;
            this.lbSpecularRoughness.Text = "粗さ :";
            // 
            // lbSpecularFresnel
            // 
            this.lbSpecularFresnel.AutoSize = true;
            this.lbSpecularFresnel.Location = new System.Drawing.Point(10, 155);
            this.lbSpecularFresnel.Name = "lbSpecularFresnel";
            this.lbSpecularFresnel.Size = new System.Drawing.Size(48, 12);
            this.lbSpecularFresnel.TabIndex = 13;
            this.lbSpecularFresnel.Text = "フレネル :";
            // 
            // nudSpecularRoughness
            // 
            this.nudSpecularRoughness.DecimalPlaces = 2;
            this.nudSpecularRoughness.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSpecularRoughness.Location = new System.Drawing.Point(85, 176);
            this.nudSpecularRoughness.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.nudSpecularRoughness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSpecularRoughness.Name = "nudSpecularRoughness";
            this.nudSpecularRoughness.Size = new System.Drawing.Size(60, 19);
            this.nudSpecularRoughness.TabIndex = 16;
            this.nudSpecularRoughness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudSpecularRoughness.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSpecularRoughness.ValueChanged += new System.EventHandler(this.nudSpecularRoughness_ValueChanged);
            // 
            // nudSpecularFresnel
            // 
            this.nudSpecularFresnel.DecimalPlaces = 2;
            this.nudSpecularFresnel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSpecularFresnel.Location = new System.Drawing.Point(85, 151);
            this.nudSpecularFresnel.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.nudSpecularFresnel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSpecularFresnel.Name = "nudSpecularFresnel";
            this.nudSpecularFresnel.Size = new System.Drawing.Size(60, 19);
            this.nudSpecularFresnel.TabIndex = 14;
            this.nudSpecularFresnel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudSpecularFresnel.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSpecularFresnel.ValueChanged += new System.EventHandler(this.nudSpecularFresnel_ValueChanged);
            // 
            // cbSpecularType
            // 
            this.cbSpecularType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSpecularType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpecularType.FormattingEnabled = true;
            this.cbSpecularType.Location = new System.Drawing.Point(85, 25);
            this.cbSpecularType.Name = "cbSpecularType";
            this.cbSpecularType.Size = new System.Drawing.Size(224, 20);
            this.cbSpecularType.TabIndex = 2;
            this.cbSpecularType.SelectedValueChanged += new System.EventHandler(this.cbSpecularType_SelectedValueChanged);
            // 
            // lbSpecularType
            // 
            this.lbSpecularType.AutoSize = true;
            this.lbSpecularType.Location = new System.Drawing.Point(10, 28);
            this.lbSpecularType.Name = "lbSpecularType";
            this.lbSpecularType.Size = new System.Drawing.Size(37, 12);
            this.lbSpecularType.TabIndex = 1;
            this.lbSpecularType.Text = "タイプ :";
            // 
            // partSpecularReflect
            // 
            this.partSpecularReflect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partSpecularReflect.Location = new System.Drawing.Point(8, 197);
            this.partSpecularReflect.Name = "partSpecularReflect";
            this.partSpecularReflect.Size = new System.Drawing.Size(305, 13);
            this.partSpecularReflect.TabIndex = 17;
            this.partSpecularReflect.Text = "反射";
            // 
            // partSpecularGene
            // 
            this.partSpecularGene.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partSpecularGene.Location = new System.Drawing.Point(8, 6);
            this.partSpecularGene.Name = "partSpecularGene";
            this.partSpecularGene.Size = new System.Drawing.Size(305, 13);
            this.partSpecularGene.TabIndex = 0;
            this.partSpecularGene.Text = "全般";
            // 
            // lbReflectScale
            // 
            this.lbReflectScale.AutoSize = true;
            this.lbReflectScale.Location = new System.Drawing.Point(10, 246);
            this.lbReflectScale.Name = "lbReflectScale";
            this.lbReflectScale.Size = new System.Drawing.Size(49, 12);
            this.lbReflectScale.TabIndex = 20;
            this.lbReflectScale.Text = "スケール :";
            // 
            // nudReflectScale
            // 
            this.nudReflectScale.DecimalPlaces = 2;
            this.nudReflectScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudReflectScale.Location = new System.Drawing.Point(85, 242);
            this.nudReflectScale.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudReflectScale.Name = "nudReflectScale";
            this.nudReflectScale.Size = new System.Drawing.Size(60, 19);
            this.nudReflectScale.TabIndex = 21;
            this.nudReflectScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudReflectScale.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudReflectScale.ValueChanged += new System.EventHandler(this.nudReflectScale_ValueChanged);
            // 
            // cbReflectType
            // 
            this.cbReflectType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbReflectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReflectType.FormattingEnabled = true;
            this.cbReflectType.Location = new System.Drawing.Point(85, 216);
            this.cbReflectType.Name = "cbReflectType";
            this.cbReflectType.Size = new System.Drawing.Size(224, 20);
            this.cbReflectType.TabIndex = 19;
            this.cbReflectType.SelectedValueChanged += new System.EventHandler(this.cbReflect_SelectedValueChanged);
            // 
            // lbReflectType
            // 
            this.lbReflectType.AutoSize = true;
            this.lbReflectType.Location = new System.Drawing.Point(10, 219);
            this.lbReflectType.Name = "lbReflectType";
            this.lbReflectType.Size = new System.Drawing.Size(37, 12);
            this.lbReflectType.TabIndex = 18;
            this.lbReflectType.Text = "タイプ :";
            // 
            // lbReflectExprosure
            // 
            this.lbReflectExprosure.AutoSize = true;
            this.lbReflectExprosure.Location = new System.Drawing.Point(10, 321);
            this.lbReflectExprosure.Name = "lbReflectExprosure";
            this.lbReflectExprosure.Size = new System.Drawing.Size(35, 12);
            this.lbReflectExprosure.TabIndex = 31;
            this.lbReflectExprosure.Text = "露光 :";
            // 
            // nudReflectExprosure
            // 
            this.nudReflectExprosure.DecimalPlaces = 2;
            this.nudReflectExprosure.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudReflectExprosure.Location = new System.Drawing.Point(85, 317);
            this.nudReflectExprosure.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudReflectExprosure.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudReflectExprosure.Name = "nudReflectExprosure";
            this.nudReflectExprosure.Size = new System.Drawing.Size(60, 19);
            this.nudReflectExprosure.TabIndex = 32;
            this.nudReflectExprosure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudReflectExprosure.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudReflectExprosure.ValueChanged += new System.EventHandler(this.nudReflectExprosure_ValueChanged);
            // 
            // lbReflectBias
            // 
            this.lbReflectBias.AutoSize = true;
            this.lbReflectBias.Location = new System.Drawing.Point(10, 296);
            this.lbReflectBias.Name = "lbReflectBias";
            this.lbReflectBias.Size = new System.Drawing.Size(48, 12);
            this.lbReflectBias.TabIndex = 28;
            this.lbReflectBias.Text = "バイアス :";
            // 
            // tbReflectBias
            // 
            this.tbReflectBias.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbReflectBias.AutoSize = false;
            this.tbReflectBias.LargeChange = 1;
            this.tbReflectBias.Location = new System.Drawing.Point(151, 291);
            this.tbReflectBias.Maximum = 100;
            this.tbReflectBias.Name = "tbReflectBias";
            this.tbReflectBias.Size = new System.Drawing.Size(162, 23);
            this.tbReflectBias.TabIndex = 30;
            this.tbReflectBias.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbReflectBias.ValueChanged += new System.EventHandler(this.tbReflectBias_ValueChanged);
            // 
            // nudReflectBias
            // 
            this.nudReflectBias.DecimalPlaces = 2;
            this.nudReflectBias.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudReflectBias.Location = new System.Drawing.Point(85, 292);
            this.nudReflectBias.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudReflectBias.Name = "nudReflectBias";
            this.nudReflectBias.Size = new System.Drawing.Size(60, 19);
            this.nudReflectBias.TabIndex = 29;
            this.nudReflectBias.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudReflectBias.ValueChanged += new System.EventHandler(this.nudReflectBias_ValueChanged);
            // 
            // lbReflectIntensity
            // 
            this.lbReflectIntensity.AutoSize = true;
            this.lbReflectIntensity.Location = new System.Drawing.Point(10, 271);
            this.lbReflectIntensity.Name = "lbReflectIntensity";
            this.lbReflectIntensity.Size = new System.Drawing.Size(35, 12);
            this.lbReflectIntensity.TabIndex = 25;
            this.lbReflectIntensity.Text = "強度 :";
            // 
            // tbReflectIntensity
            // 
            this.tbReflectIntensity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbReflectIntensity.AutoSize = false;
            this.tbReflectIntensity.LargeChange = 1;
            this.tbReflectIntensity.Location = new System.Drawing.Point(151, 266);
            this.tbReflectIntensity.Maximum = 100;
            this.tbReflectIntensity.Name = "tbReflectIntensity";
            this.tbReflectIntensity.Size = new System.Drawing.Size(162, 23);
            this.tbReflectIntensity.TabIndex = 27;
            this.tbReflectIntensity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbReflectIntensity.ValueChanged += new System.EventHandler(this.tbReflectIntensity_ValueChanged);
            // 
            // nudReflectIntensity
            // 
            this.nudReflectIntensity.DecimalPlaces = 2;
            this.nudReflectIntensity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudReflectIntensity.Location = new System.Drawing.Point(85, 267);
            this.nudReflectIntensity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudReflectIntensity.Name = "nudReflectIntensity";
            this.nudReflectIntensity.Size = new System.Drawing.Size(60, 19);
            this.nudReflectIntensity.TabIndex = 26;
            this.nudReflectIntensity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudReflectIntensity.ValueChanged += new System.EventHandler(this.nudReflectIntensity_ValueChanged);
            // 
            // nudSpecularScale
            // 
            this.nudSpecularScale.DecimalPlaces = 2;
            this.nudSpecularScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSpecularScale.Location = new System.Drawing.Point(85, 126);
            this.nudSpecularScale.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSpecularScale.Name = "nudSpecularScale";
            this.nudSpecularScale.Size = new System.Drawing.Size(60, 19);
            this.nudSpecularScale.TabIndex = 12;
            this.nudSpecularScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudSpecularScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSpecularScale.ValueChanged += new System.EventHandler(this.nudSpecularScale_ValueChanged);
            // 
            // lbSpecularScale
            // 
            this.lbSpecularScale.AutoSize = true;
            this.lbSpecularScale.Location = new System.Drawing.Point(10, 130);
            this.lbSpecularScale.Name = "lbSpecularScale";
            this.lbSpecularScale.Size = new System.Drawing.Size(49, 12);
            this.lbSpecularScale.TabIndex = 11;
            this.lbSpecularScale.Text = "スケール :";
            // 
            // lbSpecularHardness
            // 
            this.lbSpecularHardness.AutoSize = true;
            this.lbSpecularHardness.Location = new System.Drawing.Point(10, 105);
            this.lbSpecularHardness.Name = "lbSpecularHardness";
            this.lbSpecularHardness.Size = new System.Drawing.Size(31, 12);
            this.lbSpecularHardness.TabIndex = 9;
            this.lbSpecularHardness.Text = "鋭さ :";
            // 
            // tbSpecularTex
            // 
            this.tbSpecularTex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSpecularTex.Location = new System.Drawing.Point(85, 76);
            this.tbSpecularTex.Name = "tbSpecularTex";
            this.tbSpecularTex.ReadOnly = true;
            this.tbSpecularTex.Size = new System.Drawing.Size(183, 19);
            this.tbSpecularTex.TabIndex = 6;
            this.tbSpecularTex.TextChanged += new System.EventHandler(this.tbSpecularTex_TextChanged);
            // 
            // btSpecularTex
            // 
            this.btSpecularTex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSpecularTex.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.File;
            this.btSpecularTex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btSpecularTex.Location = new System.Drawing.Point(271, 76);
            this.btSpecularTex.Margin = new System.Windows.Forms.Padding(0);
            this.btSpecularTex.Name = "btSpecularTex";
            this.btSpecularTex.Size = new System.Drawing.Size(19, 19);
            this.btSpecularTex.TabIndex = 7;
            this.btSpecularTex.UseVisualStyleBackColor = true;
            this.btSpecularTex.Click += new System.EventHandler(this.btSpecularTex_Click);
            // 
            // btSpecularTex_Clear
            // 
            this.btSpecularTex_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSpecularTex_Clear.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.File_Clear;
            this.btSpecularTex_Clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btSpecularTex_Clear.Location = new System.Drawing.Point(290, 76);
            this.btSpecularTex_Clear.Margin = new System.Windows.Forms.Padding(0);
            this.btSpecularTex_Clear.Name = "btSpecularTex_Clear";
            this.btSpecularTex_Clear.Size = new System.Drawing.Size(19, 19);
            this.btSpecularTex_Clear.TabIndex = 8;
            this.btSpecularTex_Clear.UseVisualStyleBackColor = true;
            this.btSpecularTex_Clear.Click += new System.EventHandler(this.btSpecularTex_Clear_Click);
            // 
            // lbSpecularTex
            // 
            this.lbSpecularTex.AutoSize = true;
            this.lbSpecularTex.Location = new System.Drawing.Point(10, 79);
            this.lbSpecularTex.Name = "lbSpecularTex";
            this.lbSpecularTex.Size = new System.Drawing.Size(54, 12);
            this.lbSpecularTex.TabIndex = 5;
            this.lbSpecularTex.Text = "テクスチャ :";
            // 
            // lbSpecularColor
            // 
            this.lbSpecularColor.AutoSize = true;
            this.lbSpecularColor.Location = new System.Drawing.Point(10, 55);
            this.lbSpecularColor.Name = "lbSpecularColor";
            this.lbSpecularColor.Size = new System.Drawing.Size(38, 12);
            this.lbSpecularColor.TabIndex = 3;
            this.lbSpecularColor.Text = "カラー :";
            // 
            // cpSpecularColor
            // 
            this.cpSpecularColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cpSpecularColor.EditAlphaEnabled = true;
            this.cpSpecularColor.EditAlphaReflection = true;
            this.cpSpecularColor.EditColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cpSpecularColor.Location = new System.Drawing.Point(85, 51);
            this.cpSpecularColor.Name = "cpSpecularColor";
            this.cpSpecularColor.Size = new System.Drawing.Size(224, 19);
            this.cpSpecularColor.TabIndex = 4;
            this.cpSpecularColor.ChangedEditColor += new System.EventHandler(this.cpSpecularColor_ChangedEditColor);
            // 
            // nudSpecularHardness
            // 
            this.nudSpecularHardness.DecimalPlaces = 2;
            this.nudSpecularHardness.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSpecularHardness.Location = new System.Drawing.Point(85, 101);
            this.nudSpecularHardness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSpecularHardness.Name = "nudSpecularHardness";
            this.nudSpecularHardness.Size = new System.Drawing.Size(60, 19);
            this.nudSpecularHardness.TabIndex = 10;
            this.nudSpecularHardness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudSpecularHardness.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudSpecularHardness.ValueChanged += new System.EventHandler(this.nudSpecularHardness_ValueChanged);
            // 
            // tpDiffuse
            // 
            this.tpDiffuse.AutoScroll = true;
            this.tpDiffuse.BackColor = System.Drawing.SystemColors.Control;
            this.tpDiffuse.Controls.Add(this.nudDiffuseRLScale);
            this.tpDiffuse.Controls.Add(this.lbDiffuseRLScale);
            this.tpDiffuse.Controls.Add(this.lbDiffuseRLHardness);
            this.tpDiffuse.Controls.Add(this.nudDiffuseRLHardness);
            this.tpDiffuse.Controls.Add(this.cbDiffuseRL);
            this.tpDiffuse.Controls.Add(this.lbDiffuseType);
            this.tpDiffuse.Controls.Add(this.cbDiffuseType);
            this.tpDiffuse.Controls.Add(this.partDiffuseGene);
            this.tpDiffuse.Controls.Add(this.tbDiffuseFresnel);
            this.tpDiffuse.Controls.Add(this.nudDiffuseFresnel);
            this.tpDiffuse.Controls.Add(this.cbDiffuseFresnel);
            this.tpDiffuse.Controls.Add(this.tbDiffuseTex);
            this.tpDiffuse.Controls.Add(this.lbDiffuseColor);
            this.tpDiffuse.Controls.Add(this.btDiffuseTex);
            this.tpDiffuse.Controls.Add(this.btDiffuseTex_Clear);
            this.tpDiffuse.Controls.Add(this.lbDiffuseTex);
            this.tpDiffuse.Controls.Add(this.cpDiffuseColor);
            this.tpDiffuse.Location = new System.Drawing.Point(4, 40);
            this.tpDiffuse.Name = "tpDiffuse";
            this.tpDiffuse.Padding = new System.Windows.Forms.Padding(3);
            this.tpDiffuse.Size = new System.Drawing.Size(321, 414);
            this.tpDiffuse.TabIndex = 4;
            this.tpDiffuse.Text = "ディフューズ";
            // 
            // nudDiffuseRLScale
            // 
            this.nudDiffuseRLScale.DecimalPlaces = 2;
            this.nudDiffuseRLScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudDiffuseRLScale.Location = new System.Drawing.Point(85, 170);
            this.nudDiffuseRLScale.Name = "nudDiffuseRLScale";
            this.nudDiffuseRLScale.Size = new System.Drawing.Size(60, 19);
            this.nudDiffuseRLScale.TabIndex = 18;
            this.nudDiffuseRLScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudDiffuseRLScale.ValueChanged += new System.EventHandler(this.nudDiffuseRLScale_ValueChanged);
            // 
            // lbDiffuseRLScale
            // 
            this.lbDiffuseRLScale.AutoSize = true;
            this.lbDiffuseRLScale.Location = new System.Drawing.Point(30, 174);
            this.lbDiffuseRLScale.Name = "lbDiffuseRLScale";
            this.lbDiffuseRLScale.Size = new System.Drawing.Size(49, 12);
            this.lbDiffuseRLScale.TabIndex = 17;
            this.lbDiffuseRLScale.Text = "スケール :";
            // 
            // lbDiffuseRLHardness
            // 
            this.lbDiffuseRLHardness.AutoSize = true;
            this.lbDiffuseRLHardness.Location = new System.Drawing.Point(48, 148);
            this.lbDiffuseRLHardness.Name = "lbDiffuseRLHardness";
            this.lbDiffuseRLHardness.Size = new System.Drawing.Size(31, 12);
            this.lbDiffuseRLHardness.TabIndex = 15;
            this.lbDiffuseRLHardness.Text = "鋭さ :";
            // 
            // nudDiffuseRLHardness
            // 
            this.nudDiffuseRLHardness.DecimalPlaces = 2;
            this.nudDiffuseRLHardness.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudDiffuseRLHardness.Location = new System.Drawing.Point(85, 145);
            this.nudDiffuseRLHardness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudDiffuseRLHardness.Name = "nudDiffuseRLHardness";
            this.nudDiffuseRLHardness.Size = new System.Drawing.Size(60, 19);
            this.nudDiffuseRLHardness.TabIndex = 16;
            this.nudDiffuseRLHardness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudDiffuseRLHardness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDiffuseRLHardness.ValueChanged += new System.EventHandler(this.nudDiffuseRLHardness_ValueChanged);
            // 
            // cbDiffuseRL
            // 
            this.cbDiffuseRL.AutoSize = true;
            this.cbDiffuseRL.Location = new System.Drawing.Point(12, 125);
            this.cbDiffuseRL.Margin = new System.Windows.Forms.Padding(1);
            this.cbDiffuseRL.Name = "cbDiffuseRL";
            this.cbDiffuseRL.Size = new System.Drawing.Size(98, 16);
            this.cbDiffuseRL.TabIndex = 14;
            this.cbDiffuseRL.Text = "リムライティング :";
            this.cbDiffuseRL.UseVisualStyleBackColor = true;
            this.cbDiffuseRL.CheckedChanged += new System.EventHandler(this.cbDiffuseRL_CheckedChanged);
            // 
            // lbDiffuseType
            // 
            this.lbDiffuseType.AutoSize = true;
            this.lbDiffuseType.Location = new System.Drawing.Point(10, 28);
            this.lbDiffuseType.Name = "lbDiffuseType";
            this.lbDiffuseType.Size = new System.Drawing.Size(37, 12);
            this.lbDiffuseType.TabIndex = 1;
            this.lbDiffuseType.Text = "タイプ :";
            // 
            // cbDiffuseType
            // 
            this.cbDiffuseType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDiffuseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiffuseType.FormattingEnabled = true;
            this.cbDiffuseType.Location = new System.Drawing.Point(85, 25);
            this.cbDiffuseType.Name = "cbDiffuseType";
            this.cbDiffuseType.Size = new System.Drawing.Size(224, 20);
            this.cbDiffuseType.TabIndex = 2;
            this.cbDiffuseType.SelectedValueChanged += new System.EventHandler(this.cbDiffuseType_SelectedValueChanged);
            // 
            // partDiffuseGene
            // 
            this.partDiffuseGene.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partDiffuseGene.Location = new System.Drawing.Point(8, 6);
            this.partDiffuseGene.Name = "partDiffuseGene";
            this.partDiffuseGene.Size = new System.Drawing.Size(305, 13);
            this.partDiffuseGene.TabIndex = 0;
            this.partDiffuseGene.Text = "全般";
            // 
            // tbDiffuseFresnel
            // 
            this.tbDiffuseFresnel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDiffuseFresnel.AutoSize = false;
            this.tbDiffuseFresnel.LargeChange = 1;
            this.tbDiffuseFresnel.Location = new System.Drawing.Point(151, 101);
            this.tbDiffuseFresnel.Maximum = 100;
            this.tbDiffuseFresnel.Name = "tbDiffuseFresnel";
            this.tbDiffuseFresnel.Size = new System.Drawing.Size(162, 23);
            this.tbDiffuseFresnel.TabIndex = 13;
            this.tbDiffuseFresnel.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbDiffuseFresnel.ValueChanged += new System.EventHandler(this.tbDiffuseFresnel_ValueChanged);
            // 
            // nudDiffuseFresnel
            // 
            this.nudDiffuseFresnel.DecimalPlaces = 2;
            this.nudDiffuseFresnel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudDiffuseFresnel.Location = new System.Drawing.Point(85, 102);
            this.nudDiffuseFresnel.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.nudDiffuseFresnel.Name = "nudDiffuseFresnel";
            this.nudDiffuseFresnel.Size = new System.Drawing.Size(60, 19);
            this.nudDiffuseFresnel.TabIndex = 12;
            this.nudDiffuseFresnel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudDiffuseFresnel.ValueChanged += new System.EventHandler(this.nudDiffuseFresnel_ValueChanged);
            // 
            // cbDiffuseFresnel
            // 
            this.cbDiffuseFresnel.AutoSize = true;
            this.cbDiffuseFresnel.Location = new System.Drawing.Point(12, 103);
            this.cbDiffuseFresnel.Margin = new System.Windows.Forms.Padding(1);
            this.cbDiffuseFresnel.Name = "cbDiffuseFresnel";
            this.cbDiffuseFresnel.Size = new System.Drawing.Size(67, 16);
            this.cbDiffuseFresnel.TabIndex = 10;
            this.cbDiffuseFresnel.Text = "フレネル :";
            this.cbDiffuseFresnel.UseVisualStyleBackColor = true;
            this.cbDiffuseFresnel.Click += new System.EventHandler(this.cbDiffuseFresnel_CheckedChanged);
            // 
            // tbDiffuseTex
            // 
            this.tbDiffuseTex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDiffuseTex.Location = new System.Drawing.Point(85, 76);
            this.tbDiffuseTex.Name = "tbDiffuseTex";
            this.tbDiffuseTex.ReadOnly = true;
            this.tbDiffuseTex.Size = new System.Drawing.Size(183, 19);
            this.tbDiffuseTex.TabIndex = 6;
            this.tbDiffuseTex.TextChanged += new System.EventHandler(this.tbDiffuseTex_TextChanged);
            // 
            // lbDiffuseColor
            // 
            this.lbDiffuseColor.AutoSize = true;
            this.lbDiffuseColor.Location = new System.Drawing.Point(10, 55);
            this.lbDiffuseColor.Name = "lbDiffuseColor";
            this.lbDiffuseColor.Size = new System.Drawing.Size(38, 12);
            this.lbDiffuseColor.TabIndex = 3;
            this.lbDiffuseColor.Text = "カラー :";
            // 
            // btDiffuseTex
            // 
            this.btDiffuseTex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDiffuseTex.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.File;
            this.btDiffuseTex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btDiffuseTex.Location = new System.Drawing.Point(271, 76);
            this.btDiffuseTex.Margin = new System.Windows.Forms.Padding(0);
            this.btDiffuseTex.Name = "btDiffuseTex";
            this.btDiffuseTex.Size = new System.Drawing.Size(19, 19);
            this.btDiffuseTex.TabIndex = 7;
            this.btDiffuseTex.UseVisualStyleBackColor = true;
            this.btDiffuseTex.Click += new System.EventHandler(this.btDiffuseTex_Click);
            // 
            // btDiffuseTex_Clear
            // 
            this.btDiffuseTex_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDiffuseTex_Clear.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.File_Clear;
            this.btDiffuseTex_Clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btDiffuseTex_Clear.Location = new System.Drawing.Point(290, 76);
            this.btDiffuseTex_Clear.Margin = new System.Windows.Forms.Padding(0);
            this.btDiffuseTex_Clear.Name = "btDiffuseTex_Clear";
            this.btDiffuseTex_Clear.Size = new System.Drawing.Size(19, 19);
            this.btDiffuseTex_Clear.TabIndex = 8;
            this.btDiffuseTex_Clear.UseVisualStyleBackColor = true;
            this.btDiffuseTex_Clear.Click += new System.EventHandler(this.btDiffuseTex_Clear_Click);
            // 
            // lbDiffuseTex
            // 
            this.lbDiffuseTex.AutoSize = true;
            this.lbDiffuseTex.Location = new System.Drawing.Point(10, 79);
            this.lbDiffuseTex.Name = "lbDiffuseTex";
            this.lbDiffuseTex.Size = new System.Drawing.Size(54, 12);
            this.lbDiffuseTex.TabIndex = 5;
            this.lbDiffuseTex.Text = "テクスチャ :";
            // 
            // cpDiffuseColor
            // 
            this.cpDiffuseColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cpDiffuseColor.EditAlphaEnabled = true;
            this.cpDiffuseColor.EditAlphaReflection = true;
            this.cpDiffuseColor.EditColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cpDiffuseColor.Location = new System.Drawing.Point(85, 51);
            this.cpDiffuseColor.Name = "cpDiffuseColor";
            this.cpDiffuseColor.Size = new System.Drawing.Size(224, 19);
            this.cpDiffuseColor.TabIndex = 4;
            this.cpDiffuseColor.Text = "colorPicker2";
            this.cpDiffuseColor.ChangedEditColor += new System.EventHandler(this.cpDiffuseColor_ChangedEditColor);
            // 
            // tpBasic
            // 
            this.tpBasic.AutoScroll = true;
            this.tpBasic.BackColor = System.Drawing.SystemColors.Control;
            this.tpBasic.Controls.Add(this.partTexMapping);
            this.tpBasic.Controls.Add(this.nudSoftEdge);
            this.tpBasic.Controls.Add(this.cbSoftEdge);
            this.tpBasic.Controls.Add(this.lbAmbientColor);
            this.tpBasic.Controls.Add(this.cpAmbientColor);
            this.tpBasic.Controls.Add(this.cbZWrite);
            this.tpBasic.Controls.Add(this.cbTransparencyMethod);
            this.tpBasic.Controls.Add(this.cbBothLighting);
            this.tpBasic.Controls.Add(this.partGeneral);
            this.tpBasic.Controls.Add(this.btOutput);
            this.tpBasic.Controls.Add(this.cbShader);
            this.tpBasic.Controls.Add(this.lbShader);
            this.tpBasic.Controls.Add(this.lbOutput);
            this.tpBasic.Controls.Add(this.tbOutput);
            this.tpBasic.Controls.Add(this.partOutput);
            this.tpBasic.Controls.Add(this.cbShadowCast);
            this.tpBasic.Controls.Add(this.cbShadowReceive);
            this.tpBasic.Controls.Add(this.partShadow);
            this.tpBasic.Controls.Add(this.cbTexMappingAddressing);
            this.tpBasic.Controls.Add(this.cbTexMappingFiltering);
            this.tpBasic.Controls.Add(this.lbTexMappingFiltering);
            this.tpBasic.Controls.Add(this.lbTexMappingAddressing);
            this.tpBasic.Controls.Add(this.cbTransparency);
            this.tpBasic.Controls.Add(this.cbBackculling);
            this.tpBasic.Controls.Add(this.lbBlend);
            this.tpBasic.Controls.Add(this.cbBlendMode);
            this.tpBasic.Location = new System.Drawing.Point(4, 40);
            this.tpBasic.Name = "tpBasic";
            this.tpBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tpBasic.Size = new System.Drawing.Size(321, 414);
            this.tpBasic.TabIndex = 9;
            this.tpBasic.Text = "基本";
            // 
            // partTexMapping
            // 
            this.partTexMapping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partTexMapping.Location = new System.Drawing.Point(8, 212);
            this.partTexMapping.Name = "partTexMapping";
            this.partTexMapping.Size = new System.Drawing.Size(305, 13);
            this.partTexMapping.TabIndex = 29;
            this.partTexMapping.Text = "テクスチャマッピング";
            // 
            // nudSoftEdge
            // 
            this.nudSoftEdge.DecimalPlaces = 2;
            this.nudSoftEdge.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSoftEdge.Location = new System.Drawing.Point(123, 168);
            this.nudSoftEdge.Name = "nudSoftEdge";
            this.nudSoftEdge.Size = new System.Drawing.Size(60, 19);
            this.nudSoftEdge.TabIndex = 28;
            this.nudSoftEdge.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudSoftEdge.ValueChanged += new System.EventHandler(this.nudSoftEdge_ValueChanged);
            // 
            // cbSoftEdge
            // 
            this.cbSoftEdge.AutoSize = true;
            this.cbSoftEdge.Location = new System.Drawing.Point(29, 170);
            this.cbSoftEdge.Name = "cbSoftEdge";
            this.cbSoftEdge.Size = new System.Drawing.Size(81, 16);
            this.cbSoftEdge.TabIndex = 27;
            this.cbSoftEdge.Text = "ソフトエッジ :";
            this.cbSoftEdge.UseVisualStyleBackColor = true;
            this.cbSoftEdge.CheckedChanged += new System.EventHandler(this.cbSoftEdge_CheckedChanged);
            // 
            // lbAmbientColor
            // 
            this.lbAmbientColor.AutoSize = true;
            this.lbAmbientColor.Location = new System.Drawing.Point(27, 55);
            this.lbAmbientColor.Name = "lbAmbientColor";
            this.lbAmbientColor.Size = new System.Drawing.Size(90, 12);
            this.lbAmbientColor.TabIndex = 26;
            this.lbAmbientColor.Text = "アンビエントカラー :";
            // 
            // cpAmbientColor
            // 
            this.cpAmbientColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cpAmbientColor.EditAlphaEnabled = false;
            this.cpAmbientColor.EditAlphaReflection = false;
            this.cpAmbientColor.EditColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cpAmbientColor.Location = new System.Drawing.Point(123, 52);
            this.cpAmbientColor.Name = "cpAmbientColor";
            this.cpAmbientColor.Size = new System.Drawing.Size(186, 19);
            this.cpAmbientColor.TabIndex = 25;
            this.cpAmbientColor.ChangedEditColor += new System.EventHandler(this.cpAmbientColor_ChangedEditColor);
            // 
            // cbZWrite
            // 
            this.cbZWrite.AutoSize = true;
            this.cbZWrite.Location = new System.Drawing.Point(29, 148);
            this.cbZWrite.Name = "cbZWrite";
            this.cbZWrite.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbZWrite.Size = new System.Drawing.Size(100, 16);
            this.cbZWrite.TabIndex = 24;
            this.cbZWrite.Text = "深度を書き込む";
            this.cbZWrite.UseVisualStyleBackColor = true;
            this.cbZWrite.CheckedChanged += new System.EventHandler(this.cbZWrite_CheckedChanged);
            // 
            // cbTransparencyMethod
            // 
            this.cbTransparencyMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTransparencyMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTransparencyMethod.FormattingEnabled = true;
            this.cbTransparencyMethod.Location = new System.Drawing.Point(85, 122);
            this.cbTransparencyMethod.Name = "cbTransparencyMethod";
            this.cbTransparencyMethod.Size = new System.Drawing.Size(224, 20);
            this.cbTransparencyMethod.TabIndex = 15;
            this.cbTransparencyMethod.SelectedValueChanged += new System.EventHandler(this.cbTransparencyMethod_SelectedValueChanged);
            // 
            // cbBothLighting
            // 
            this.cbBothLighting.AutoSize = true;
            this.cbBothLighting.Location = new System.Drawing.Point(29, 76);
            this.cbBothLighting.Margin = new System.Windows.Forms.Padding(1);
            this.cbBothLighting.Name = "cbBothLighting";
            this.cbBothLighting.Size = new System.Drawing.Size(99, 16);
            this.cbBothLighting.TabIndex = 16;
            this.cbBothLighting.Text = "両面ライティング";
            this.cbBothLighting.UseVisualStyleBackColor = true;
            this.cbBothLighting.CheckedChanged += new System.EventHandler(this.cbBothLighting_CheckedChanged);
            // 
            // partGeneral
            // 
            this.partGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partGeneral.Location = new System.Drawing.Point(8, 6);
            this.partGeneral.Name = "partGeneral";
            this.partGeneral.Size = new System.Drawing.Size(305, 13);
            this.partGeneral.TabIndex = 0;
            this.partGeneral.Text = "全般";
            // 
            // btOutput
            // 
            this.btOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOutput.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.File;
            this.btOutput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btOutput.Location = new System.Drawing.Point(290, 365);
            this.btOutput.Margin = new System.Windows.Forms.Padding(0);
            this.btOutput.Name = "btOutput";
            this.btOutput.Size = new System.Drawing.Size(19, 19);
            this.btOutput.TabIndex = 23;
            this.btOutput.UseVisualStyleBackColor = true;
            this.btOutput.Click += new System.EventHandler(this.btOutput_Click);
            // 
            // cbShader
            // 
            this.cbShader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShader.FormattingEnabled = true;
            this.cbShader.Location = new System.Drawing.Point(85, 25);
            this.cbShader.Name = "cbShader";
            this.cbShader.Size = new System.Drawing.Size(224, 20);
            this.cbShader.TabIndex = 2;
            this.cbShader.SelectedValueChanged += new System.EventHandler(this.cbShader_SelectedValueChanged);
            // 
            // lbShader
            // 
            this.lbShader.AutoSize = true;
            this.lbShader.Location = new System.Drawing.Point(10, 28);
            this.lbShader.Name = "lbShader";
            this.lbShader.Size = new System.Drawing.Size(57, 12);
            this.lbShader.TabIndex = 1;
            this.lbShader.Text = "シェーダー :";
            // 
            // lbOutput
            // 
            this.lbOutput.AutoSize = true;
            this.lbOutput.Location = new System.Drawing.Point(10, 368);
            this.lbOutput.Name = "lbOutput";
            this.lbOutput.Size = new System.Drawing.Size(64, 12);
            this.lbOutput.TabIndex = 21;
            this.lbOutput.Text = "ファイルパス :";
            // 
            // tbOutput
            // 
            this.tbOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOutput.Location = new System.Drawing.Point(85, 365);
            this.tbOutput.Name = "tbOutput";
            this.tbOutput.ReadOnly = true;
            this.tbOutput.Size = new System.Drawing.Size(202, 19);
            this.tbOutput.TabIndex = 22;
            this.tbOutput.TextChanged += new System.EventHandler(this.tbOutput_TextChanged);
            // 
            // partOutput
            // 
            this.partOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partOutput.Location = new System.Drawing.Point(8, 343);
            this.partOutput.Name = "partOutput";
            this.partOutput.Size = new System.Drawing.Size(305, 16);
            this.partOutput.TabIndex = 20;
            this.partOutput.Text = "出力";
            // 
            // cbShadowCast
            // 
            this.cbShadowCast.AutoSize = true;
            this.cbShadowCast.Location = new System.Drawing.Point(12, 321);
            this.cbShadowCast.Margin = new System.Windows.Forms.Padding(1);
            this.cbShadowCast.Name = "cbShadowCast";
            this.cbShadowCast.Size = new System.Drawing.Size(59, 16);
            this.cbShadowCast.TabIndex = 19;
            this.cbShadowCast.Text = "キャスト";
            this.cbShadowCast.UseVisualStyleBackColor = true;
            this.cbShadowCast.CheckedChanged += new System.EventHandler(this.cbShadowCast_CheckedChanged);
            // 
            // cbShadowReceive
            // 
            this.cbShadowReceive.AutoSize = true;
            this.cbShadowReceive.Location = new System.Drawing.Point(12, 300);
            this.cbShadowReceive.Margin = new System.Windows.Forms.Padding(1);
            this.cbShadowReceive.Name = "cbShadowReceive";
            this.cbShadowReceive.Size = new System.Drawing.Size(62, 16);
            this.cbShadowReceive.TabIndex = 18;
            this.cbShadowReceive.Text = "レシーブ";
            this.cbShadowReceive.UseVisualStyleBackColor = true;
            this.cbShadowReceive.CheckedChanged += new System.EventHandler(this.cbShadowReceive_CheckedChanged);
            // 
            // partShadow
            // 
            this.partShadow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partShadow.Location = new System.Drawing.Point(8, 283);
            this.partShadow.Name = "partShadow";
            this.partShadow.Size = new System.Drawing.Size(305, 13);
            this.partShadow.TabIndex = 17;
            this.partShadow.Text = "シャドウマッピング";
            // 
            // cbTexMappingAddressing
            // 
            this.cbTexMappingAddressing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTexMappingAddressing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTexMappingAddressing.FormattingEnabled = true;
            this.cbTexMappingAddressing.Location = new System.Drawing.Point(85, 257);
            this.cbTexMappingAddressing.Name = "cbTexMappingAddressing";
            this.cbTexMappingAddressing.Size = new System.Drawing.Size(224, 20);
            this.cbTexMappingAddressing.TabIndex = 10;
            this.cbTexMappingAddressing.SelectedValueChanged += new System.EventHandler(this.cbTexMappingAddressing_SelectedValueChanged);
            // 
            // cbTexMappingFiltering
            // 
            this.cbTexMappingFiltering.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTexMappingFiltering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTexMappingFiltering.FormattingEnabled = true;
            this.cbTexMappingFiltering.Location = new System.Drawing.Point(85, 231);
            this.cbTexMappingFiltering.Name = "cbTexMappingFiltering";
            this.cbTexMappingFiltering.Size = new System.Drawing.Size(224, 20);
            this.cbTexMappingFiltering.TabIndex = 8;
            this.cbTexMappingFiltering.SelectedValueChanged += new System.EventHandler(this.cbTexMappingFiltering_SelectedValueChanged);
            // 
            // lbTexMappingFiltering
            // 
            this.lbTexMappingFiltering.AutoSize = true;
            this.lbTexMappingFiltering.Location = new System.Drawing.Point(10, 234);
            this.lbTexMappingFiltering.Name = "lbTexMappingFiltering";
            this.lbTexMappingFiltering.Size = new System.Drawing.Size(69, 12);
            this.lbTexMappingFiltering.TabIndex = 7;
            this.lbTexMappingFiltering.Text = "フィルタリング :";
            // 
            // lbTexMappingAddressing
            // 
            this.lbTexMappingAddressing.AutoSize = true;
            this.lbTexMappingAddressing.Location = new System.Drawing.Point(10, 260);
            this.lbTexMappingAddressing.Name = "lbTexMappingAddressing";
            this.lbTexMappingAddressing.Size = new System.Drawing.Size(73, 12);
            this.lbTexMappingAddressing.TabIndex = 9;
            this.lbTexMappingAddressing.Text = "アドレッシング :";
            // 
            // cbTransparency
            // 
            this.cbTransparency.AutoSize = true;
            this.cbTransparency.Location = new System.Drawing.Point(12, 124);
            this.cbTransparency.Margin = new System.Windows.Forms.Padding(1);
            this.cbTransparency.Name = "cbTransparency";
            this.cbTransparency.Size = new System.Drawing.Size(66, 16);
            this.cbTransparency.TabIndex = 13;
            this.cbTransparency.Text = "半透明 :";
            this.cbTransparency.UseVisualStyleBackColor = true;
            this.cbTransparency.CheckedChanged += new System.EventHandler(this.cbTransparency_CheckedChanged);
            // 
            // cbBackculling
            // 
            this.cbBackculling.AutoSize = true;
            this.cbBackculling.Location = new System.Drawing.Point(12, 192);
            this.cbBackculling.Margin = new System.Windows.Forms.Padding(1);
            this.cbBackculling.Name = "cbBackculling";
            this.cbBackculling.Size = new System.Drawing.Size(82, 16);
            this.cbBackculling.TabIndex = 12;
            this.cbBackculling.Text = "背面カリング";
            this.cbBackculling.UseVisualStyleBackColor = true;
            this.cbBackculling.CheckedChanged += new System.EventHandler(this.cbBackculling_CheckedChanged);
            // 
            // lbBlend
            // 
            this.lbBlend.AutoSize = true;
            this.lbBlend.Location = new System.Drawing.Point(10, 99);
            this.lbBlend.Name = "lbBlend";
            this.lbBlend.Size = new System.Drawing.Size(47, 12);
            this.lbBlend.TabIndex = 4;
            this.lbBlend.Text = "ブレンド :";
            // 
            // cbBlendMode
            // 
            this.cbBlendMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBlendMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBlendMode.FormattingEnabled = true;
            this.cbBlendMode.Location = new System.Drawing.Point(85, 96);
            this.cbBlendMode.Name = "cbBlendMode";
            this.cbBlendMode.Size = new System.Drawing.Size(224, 20);
            this.cbBlendMode.TabIndex = 5;
            this.cbBlendMode.SelectedValueChanged += new System.EventHandler(this.cbBlendMode_SelectedValueChanged);
            // 
            // tabCtrl
            // 
            this.tabCtrl.Controls.Add(this.tpBasic);
            this.tabCtrl.Controls.Add(this.tpDiffuse);
            this.tabCtrl.Controls.Add(this.tpSpecular);
            this.tabCtrl.Controls.Add(this.tpEmissive);
            this.tabCtrl.Controls.Add(this.tpBump);
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrl.ItemSize = new System.Drawing.Size(80, 18);
            this.tabCtrl.Location = new System.Drawing.Point(0, 0);
            this.tabCtrl.Multiline = true;
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(329, 458);
            this.tabCtrl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabCtrl.TabIndex = 0;
            // 
            // MaterialEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 458);
            this.Controls.Add(this.tabCtrl);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "MaterialEditorForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Float;
            this.Text = "マテリアル エディタ";
            this.tpBump.ResumeLayout(false);
            this.tpBump.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpWaveAnimGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpParallaxSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBumpParallaxSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpRefractIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBumpRefractIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpWaveAnimUV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBumpWaveAnimUV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpWaveAnimVel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBumpWaveAnimVel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBumpParallaxScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBumpParallaxScale)).EndInit();
            this.tpEmissive.ResumeLayout(false);
            this.tpEmissive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEmissiveScale)).EndInit();
            this.tpSpecular.ResumeLayout(false);
            this.tpSpecular.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudReflectBump)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReflectBump)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpecularRoughness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpecularFresnel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpecularRoughness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpecularFresnel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReflectScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReflectExprosure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReflectBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReflectBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReflectIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReflectIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpecularScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpecularHardness)).EndInit();
            this.tpDiffuse.ResumeLayout(false);
            this.tpDiffuse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiffuseRLScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiffuseRLHardness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDiffuseFresnel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiffuseFresnel)).EndInit();
            this.tpBasic.ResumeLayout(false);
            this.tpBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSoftEdge)).EndInit();
            this.tabCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tpBump;
        private System.Windows.Forms.NumericUpDown nudBumpWaveAnimGap;
        private System.Windows.Forms.Label lbBumpWaveAnimGap;
        private System.Windows.Forms.Label lbBumpParallaxSample;
        private System.Windows.Forms.NumericUpDown nudBumpParallaxSample;
        private System.Windows.Forms.TrackBar tbBumpParallaxSample;
        private System.Windows.Forms.Label lbBumpParallaxScale;
        private Partition partBumpWave;
        private Partition partBumpGene;
        private System.Windows.Forms.ComboBox cbBumpWaveType;
        private System.Windows.Forms.Label lbBumpWaveType;
        private System.Windows.Forms.Label lbBumpWaveDir;
        private System.Windows.Forms.NumericUpDown nudBumpRefractIntensity;
        private System.Windows.Forms.TrackBar tbBumpRefractIntensity;
        private System.Windows.Forms.Label lbBumpRefractIntensity;
        private System.Windows.Forms.NumericUpDown nudBumpWaveAnimUV;
        private System.Windows.Forms.TrackBar tbBumpWaveAnimUV;
        private System.Windows.Forms.Label lbBumpWaveAnimUV;
        private System.Windows.Forms.NumericUpDown nudBumpWaveAnimVel;
        private System.Windows.Forms.TrackBar tbBumpWaveAnimVel;
        private System.Windows.Forms.Label lbBumpWaveAnimVel;
        private System.Windows.Forms.ComboBox cbBumpWaveDir;
        private System.Windows.Forms.NumericUpDown nudBumpParallaxScale;
        private System.Windows.Forms.TrackBar tbBumpParallaxScale;
        private System.Windows.Forms.CheckBox cbBumpParallax;
        private System.Windows.Forms.Button btBumpTex;
        private System.Windows.Forms.Button btBumpTex_Clear;
        private System.Windows.Forms.TextBox tbBumpTex;
        private System.Windows.Forms.Label lbBumpTex;
        private System.Windows.Forms.TabPage tpEmissive;
        private Partition partEmissiveGene;
        private System.Windows.Forms.NumericUpDown nudEmissiveScale;
        private System.Windows.Forms.Label lbEmissiveScale;
        private System.Windows.Forms.TextBox tbEmissiveTex;
        private System.Windows.Forms.Label lbEmissiveColor;
        private System.Windows.Forms.Button btEmissiveTex;
        private System.Windows.Forms.Button btEmissiveTex_Clear;
        private System.Windows.Forms.Label lbEmissiveTex;
        private ColorPicker cpEmissiveColor;
        private System.Windows.Forms.TabPage tpSpecular;
        private System.Windows.Forms.TrackBar tbSpecularRoughness;
        private System.Windows.Forms.TrackBar tbSpecularFresnel;
        private System.Windows.Forms.Label lbSpecularRoughness;
        private System.Windows.Forms.Label lbSpecularFresnel;
        private System.Windows.Forms.NumericUpDown nudSpecularRoughness;
        private System.Windows.Forms.NumericUpDown nudSpecularFresnel;
        private System.Windows.Forms.ComboBox cbSpecularType;
        private System.Windows.Forms.Label lbSpecularType;
        private Partition partSpecularReflect;
        private Partition partSpecularGene;
        private System.Windows.Forms.Label lbReflectScale;
        private System.Windows.Forms.NumericUpDown nudReflectScale;
        private System.Windows.Forms.ComboBox cbReflectType;
        private System.Windows.Forms.Label lbReflectType;
        private System.Windows.Forms.Label lbReflectExprosure;
        private System.Windows.Forms.NumericUpDown nudReflectExprosure;
        private System.Windows.Forms.Label lbReflectBias;
        private System.Windows.Forms.TrackBar tbReflectBias;
        private System.Windows.Forms.NumericUpDown nudReflectBias;
        private System.Windows.Forms.Label lbReflectIntensity;
        private System.Windows.Forms.TrackBar tbReflectIntensity;
        private System.Windows.Forms.NumericUpDown nudReflectIntensity;
        private System.Windows.Forms.NumericUpDown nudSpecularScale;
        private System.Windows.Forms.Label lbSpecularScale;
        private System.Windows.Forms.Label lbSpecularHardness;
        private System.Windows.Forms.TextBox tbSpecularTex;
        private System.Windows.Forms.Button btSpecularTex;
        private System.Windows.Forms.Button btSpecularTex_Clear;
        private System.Windows.Forms.Label lbSpecularTex;
        private System.Windows.Forms.Label lbSpecularColor;
        private ColorPicker cpSpecularColor;
        private System.Windows.Forms.NumericUpDown nudSpecularHardness;
        private System.Windows.Forms.TabPage tpDiffuse;
        private System.Windows.Forms.NumericUpDown nudDiffuseRLScale;
        private System.Windows.Forms.Label lbDiffuseRLScale;
        private System.Windows.Forms.Label lbDiffuseRLHardness;
        private System.Windows.Forms.NumericUpDown nudDiffuseRLHardness;
        private System.Windows.Forms.CheckBox cbDiffuseRL;
        private System.Windows.Forms.Label lbDiffuseType;
        private System.Windows.Forms.ComboBox cbDiffuseType;
        private Partition partDiffuseGene;
        private System.Windows.Forms.TrackBar tbDiffuseFresnel;
        private System.Windows.Forms.NumericUpDown nudDiffuseFresnel;
        private System.Windows.Forms.CheckBox cbDiffuseFresnel;
        private System.Windows.Forms.TextBox tbDiffuseTex;
        private System.Windows.Forms.Label lbDiffuseColor;
        private System.Windows.Forms.Button btDiffuseTex;
        private System.Windows.Forms.Button btDiffuseTex_Clear;
        private System.Windows.Forms.Label lbDiffuseTex;
        private ColorPicker cpDiffuseColor;
        private System.Windows.Forms.TabPage tpBasic;
        private System.Windows.Forms.NumericUpDown nudSoftEdge;
        private System.Windows.Forms.CheckBox cbSoftEdge;
        private System.Windows.Forms.Label lbAmbientColor;
        private ColorPicker cpAmbientColor;
        private System.Windows.Forms.CheckBox cbZWrite;
        private System.Windows.Forms.ComboBox cbTransparencyMethod;
        private System.Windows.Forms.CheckBox cbBothLighting;
        private Partition partGeneral;
        private System.Windows.Forms.Button btOutput;
        private System.Windows.Forms.ComboBox cbShader;
        private System.Windows.Forms.Label lbShader;
        private System.Windows.Forms.Label lbOutput;
        private System.Windows.Forms.TextBox tbOutput;
        private Partition partOutput;
        private System.Windows.Forms.CheckBox cbShadowCast;
        private System.Windows.Forms.CheckBox cbShadowReceive;
        private Partition partShadow;
        private System.Windows.Forms.ComboBox cbTexMappingAddressing;
        private System.Windows.Forms.ComboBox cbTexMappingFiltering;
        private System.Windows.Forms.Label lbTexMappingFiltering;
        private System.Windows.Forms.Label lbTexMappingAddressing;
        private System.Windows.Forms.CheckBox cbTransparency;
        private System.Windows.Forms.CheckBox cbBackculling;
        private System.Windows.Forms.Label lbBlend;
        private System.Windows.Forms.ComboBox cbBlendMode;
        private TabControlEx tabCtrl;
        private Partition partTexMapping;
        private System.Windows.Forms.NumericUpDown nudReflectBump;
        private System.Windows.Forms.TrackBar tbReflectBump;
        private System.Windows.Forms.Label lbReflectBump;
        private System.Windows.Forms.CheckBox cbBumpWaveInvert;
    }
}
