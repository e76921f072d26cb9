/*
 * A Windows Forms dialog for editing a Template object. The constructor copies the template's
 * values into the controls. Load then locks every editing control when a file path is already
 * shown, and Ctrl+Shift+L lifts that lock. The OK handler builds shader flags from the checkboxes
 * and writes them into the same template, along with the texts and the search directory list.
 * Every change to a required field reruns UpdateOKButton, which decides whether OK is available.
 * Search directories are added and removed through a context menu on the list box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using Mix.Tool.ModelEditor.Project;
using Mix;
using Mix.Tool;
using Mix.Tool.Graphics;
using Mix.Tool.ModelEditor.Properties;

namespace Mix.Tool.ModelEditor
{
	/// <summary>
	/// The form holds the caller's Template by reference and writes into it directly. Picking a
	/// file with the file button sets FilePath and reloads the template before OK or Cancel is
	/// pressed.
	/// </summary>
	public class ProjectTemplateForm : System.Windows.Forms.Form
	{
		//メンバ.
		private Template template;					//テンプレート.
		/// <summary>
		/// This is the base for the output directory. It is passed to the directory dialog as its
		/// root and combined with the box text to pick the starting folder.
		/// </summary>
		private string rootDir = "";				//ルートディレクトリ.
		//キー解除検出.
		[Flags]
		private enum LockKeyBits
		{
			/// <summary>
			/// This is the starting state with every key counted as released. KeyUp only flips bits
			/// and never resets to None.
			/// </summary>
			None	= 0,
			/// <summary>
			/// Mask must stay equal to the OR of every key bit. Adding a key means widening Mask,
			/// or the unlock test never matches.
			/// </summary>
			Mask	= 0x07,
			Ctrl	= 0x01,
			Shift	= 0x02,
			L		= 0x04,
		}
		//ロックキーのビット.
		private LockKeyBits	lockKeyBits = LockKeyBits.None;
		/// <summary>
		/// Set in Load only when a file path is already filled in, that is, when an existing
		/// template is being edited. While it is true, UpdateOKButton keeps OK disabled.
		/// </summary>
		private bool editLock;						//編集ロック.
		/// <summary>
		/// The designer adds the context menu strip to this container, so disposing it also
		/// disposes the menu.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		//----------------------------------------.
		//コンストラクタ.
		//-------------------------------------------.
		public ProjectTemplateForm(string _rootDir, Template _template)
		{
			// このクラスの初期設定を行います.
			//-----------------------------.
			InitializeComponent();
			
			// Both fields must be set before UpdateControlsState, which reads template. Load runs
			// later and checks the file path filled in here to decide on locking.
			rootDir	= _rootDir;
			template = _template;
			
			//コントロールの状態を更新.
			UpdateControlsState();
		}
		
		/// <summary>
		/// The controls are disposed by the base Form. Only the designer container needs explicit
		/// disposal here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 設計担当者のサポートに必要なメソッドです 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.partEffect = new Mix.Tool.Partition();
            this.partEnd = new Mix.Tool.Partition();
            this.lbLockComment = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.partGene = new Mix.Tool.Partition();
            this.lbGeneDesc = new System.Windows.Forms.Label();
            this.lbGeneFilePath = new System.Windows.Forms.Label();
            this.tbGeneDesc = new System.Windows.Forms.TextBox();
            this.tbGeneFilePath = new System.Windows.Forms.TextBox();
            this.btGeneFilePath = new System.Windows.Forms.Button();
            this.lbEffectPackageDirPath = new System.Windows.Forms.Label();
            this.cbShaderModel3 = new System.Windows.Forms.CheckBox();
            this.cbShaderModel4 = new System.Windows.Forms.CheckBox();
            this.cbShaderModel5 = new System.Windows.Forms.CheckBox();
            this.cbProcFog = new System.Windows.Forms.CheckBox();
            this.cbProcShadow = new System.Windows.Forms.CheckBox();
            this.lbEffectPackageName = new System.Windows.Forms.Label();
            this.tbEffectPackageName = new System.Windows.Forms.TextBox();
            this.tbEffectPackageDirPath = new System.Windows.Forms.TextBox();
            this.btEffectPackageDirPath = new System.Windows.Forms.Button();
            this.gbShaderModel = new System.Windows.Forms.GroupBox();
            this.gbShaderProcess = new System.Windows.Forms.GroupBox();
            this.cbProcSSAO = new System.Windows.Forms.CheckBox();
            this.cbProcRefract = new System.Windows.Forms.CheckBox();
            this.cbProcScattering = new System.Windows.Forms.CheckBox();
            this.gbEffectPackage = new System.Windows.Forms.GroupBox();
            this.gbCUSearchDir = new System.Windows.Forms.GroupBox();
            this.lbOMM = new System.Windows.Forms.Label();
            this.lbCUSearchDir = new System.Windows.Forms.ListBox();
            this.cmsCUSearchDir = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSearchDir_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.miSearchDir_Remove = new System.Windows.Forms.ToolStripMenuItem();
            this.gbShaderModel.SuspendLayout();
            this.gbShaderProcess.SuspendLayout();
            this.gbEffectPackage.SuspendLayout();
            this.gbCUSearchDir.SuspendLayout();
            this.cmsCUSearchDir.SuspendLayout();
            this.SuspendLayout();
            // 
            // partEffect
            // 
            this.partEffect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partEffect.Location = new System.Drawing.Point(12, 85);
            this.partEffect.Name = "partEffect";
            this.partEffect.Size = new System.Drawing.Size(435, 16);
            this.partEffect.TabIndex = 6;
            this.partEffect.Text = "マテリアルエフェクトパッケージ";
            // 
            // partEnd
            // 
            this.partEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partEnd.Location = new System.Drawing.Point(12, 472);
            this.partEnd.Name = "partEnd";
            this.partEnd.Size = new System.Drawing.Size(435, 16);
            this.partEnd.TabIndex = 11;
            // 
            // lbLockComment
            // 
            this.lbLockComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbLockComment.AutoSize = true;
            this.lbLockComment.Location = new System.Drawing.Point(10, 491);
            this.lbLockComment.Name = "lbLockComment";
            this.lbLockComment.Size = new System.Drawing.Size(208, 12);
            this.lbLockComment.TabIndex = 12;
            this.lbLockComment.Text = "※ロックは Ctrl + Shift + L で解除できます";
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(281, 494);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(80, 28);
            this.btOK.TabIndex = 13;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(367, 494);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(80, 28);
            this.btCancel.TabIndex = 14;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // partGene
            // 
            this.partGene.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partGene.Location = new System.Drawing.Point(12, 12);
            this.partGene.Name = "partGene";
            this.partGene.Size = new System.Drawing.Size(435, 16);
            this.partGene.TabIndex = 0;
            this.partGene.Text = "全般";
            // 
            // lbGeneDesc
            // 
            this.lbGeneDesc.AutoSize = true;
            this.lbGeneDesc.Location = new System.Drawing.Point(14, 62);
            this.lbGeneDesc.Name = "lbGeneDesc";
            this.lbGeneDesc.Size = new System.Drawing.Size(35, 12);
            this.lbGeneDesc.TabIndex = 4;
            this.lbGeneDesc.Text = "説明 :";
            // 
            // lbGeneFilePath
            // 
            this.lbGeneFilePath.AutoSize = true;
            this.lbGeneFilePath.Location = new System.Drawing.Point(14, 37);
            this.lbGeneFilePath.Name = "lbGeneFilePath";
            this.lbGeneFilePath.Size = new System.Drawing.Size(64, 12);
            this.lbGeneFilePath.TabIndex = 1;
            this.lbGeneFilePath.Text = "ファイルパス :";
            // 
            // tbGeneDesc
            // 
            this.tbGeneDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGeneDesc.Location = new System.Drawing.Point(88, 59);
            this.tbGeneDesc.Name = "tbGeneDesc";
            this.tbGeneDesc.Size = new System.Drawing.Size(357, 19);
            this.tbGeneDesc.TabIndex = 5;
            this.tbGeneDesc.TextChanged += new System.EventHandler(this.tbGeneDesc_TextChanged);
            // 
            // tbGeneFilePath
            // 
            this.tbGeneFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGeneFilePath.Location = new System.Drawing.Point(88, 34);
            this.tbGeneFilePath.Name = "tbGeneFilePath";
            this.tbGeneFilePath.ReadOnly = true;
            this.tbGeneFilePath.Size = new System.Drawing.Size(334, 19);
            this.tbGeneFilePath.TabIndex = 2;
            this.tbGeneFilePath.TextChanged += new System.EventHandler(this.tbGeneFilePath_TextChanged);
            // 
            // btGeneFilePath
            // 
            this.btGeneFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btGeneFilePath.BackgroundImage = Mix.Tool.ModelEditor.Properties.Resources.File;
            this.btGeneFilePath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btGeneFilePath.Location = new System.Drawing.Point(426, 34);
            this.btGeneFilePath.Margin = new System.Windows.Forms.Padding(1);
            this.btGeneFilePath.Name = "btGeneFilePath";
            this.btGeneFilePath.Size = new System.Drawing.Size(19, 19);
            this.btGeneFilePath.TabIndex = 3;
            this.btGeneFilePath.UseVisualStyleBackColor = true;
            this.btGeneFilePath.Click += new System.EventHandler(this.btGeneFilePath_Click);
            // 
            // lbEffectPackageDirPath
            // 
            this.lbEffectPackageDirPath.AutoSize = true;
            this.lbEffectPackageDirPath.Location = new System.Drawing.Point(6, 46);
            this.lbEffectPackageDirPath.Name = "lbEffectPackageDirPath";
            this.lbEffectPackageDirPath.Size = new System.Drawing.Size(60, 12);
            this.lbEffectPackageDirPath.TabIndex = 2;
            this.lbEffectPackageDirPath.Text = "ディレクトリ :";
            // 
            // cbShaderModel3
            // 
            this.cbShaderModel3.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.cbShaderModel3.AutoSize = true;
            this.cbShaderModel3.Location = new System.Drawing.Point(10, 18);
            this.cbShaderModel3.Name = "cbShaderModel3";
            this.cbShaderModel3.Size = new System.Drawing.Size(102, 16);
            this.cbShaderModel3.TabIndex = 0;
            this.cbShaderModel3.Text = "3.0 ( DirectX9 )";
            this.cbShaderModel3.UseVisualStyleBackColor = true;
            this.cbShaderModel3.CheckedChanged += new System.EventHandler(this.cbShaderModel3_CheckedChanged);
            // 
            // cbShaderModel4
            // 
            this.cbShaderModel4.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.cbShaderModel4.AutoSize = true;
            this.cbShaderModel4.Location = new System.Drawing.Point(10, 40);
            this.cbShaderModel4.Name = "cbShaderModel4";
            this.cbShaderModel4.Size = new System.Drawing.Size(108, 16);
            this.cbShaderModel4.TabIndex = 1;
            this.cbShaderModel4.Text = "4.0 ( DirectX10 )";
            this.cbShaderModel4.UseVisualStyleBackColor = true;
            this.cbShaderModel4.CheckedChanged += new System.EventHandler(this.cbShaderModel4_CheckedChanged);
            // 
            // cbShaderModel5
            // 
            this.cbShaderModel5.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.cbShaderModel5.AutoSize = true;
            this.cbShaderModel5.Location = new System.Drawing.Point(10, 62);
            this.cbShaderModel5.Name = "cbShaderModel5";
            this.cbShaderModel5.Size = new System.Drawing.Size(108, 16);
            this.cbShaderModel5.TabIndex = 2;
            this.cbShaderModel5.Text = "5.0 ( DirectX11 )";
            this.cbShaderModel5.UseVisualStyleBackColor = true;
            this.cbShaderModel5.CheckedChanged += new System.EventHandler(this.cbShaderModel5_CheckedChanged);
            // 
            // cbProcFog
            // 
            this.cbProcFog.AutoSize = true;
            this.cbProcFog.Location = new System.Drawing.Point(6, 62);
            this.cbProcFog.Name = "cbProcFog";
            this.cbProcFog.Size = new System.Drawing.Size(49, 16);
            this.cbProcFog.TabIndex = 0;
            this.cbProcFog.Text = "フォグ";
            this.cbProcFog.UseVisualStyleBackColor = true;
            // 
            // cbProcShadow
            // 
            this.cbProcShadow.AutoSize = true;
            this.cbProcShadow.Location = new System.Drawing.Point(153, 40);
            this.cbProcShadow.Name = "cbProcShadow";
            this.cbProcShadow.Size = new System.Drawing.Size(103, 16);
            this.cbProcShadow.TabIndex = 1;
            this.cbProcShadow.Text = "シャドウマッピング";
            this.cbProcShadow.UseVisualStyleBackColor = true;
            // 
            // lbEffectPackageName
            // 
            this.lbEffectPackageName.AutoSize = true;
            this.lbEffectPackageName.Location = new System.Drawing.Point(6, 21);
            this.lbEffectPackageName.Name = "lbEffectPackageName";
            this.lbEffectPackageName.Size = new System.Drawing.Size(35, 12);
            this.lbEffectPackageName.TabIndex = 0;
            this.lbEffectPackageName.Text = "名前 :";
            // 
            // tbEffectPackageName
            // 
            this.tbEffectPackageName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEffectPackageName.Location = new System.Drawing.Point(72, 18);
            this.tbEffectPackageName.Name = "tbEffectPackageName";
            this.tbEffectPackageName.Size = new System.Drawing.Size(348, 19);
            this.tbEffectPackageName.TabIndex = 1;
            this.tbEffectPackageName.TextChanged += new System.EventHandler(this.tbEffectPackageName_TextChanged);
            // 
            // tbEffectPackageDirPath
            // 
            this.tbEffectPackageDirPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEffectPackageDirPath.Location = new System.Drawing.Point(72, 43);
            this.tbEffectPackageDirPath.Name = "tbEffectPackageDirPath";
            this.tbEffectPackageDirPath.ReadOnly = true;
            this.tbEffectPackageDirPath.Size = new System.Drawing.Size(325, 19);
            this.tbEffectPackageDirPath.TabIndex = 3;
            this.tbEffectPackageDirPath.TextChanged += new System.EventHandler(this.tbEffectPackageDirPath_TextChanged);
            // 
            // btEffectPackageDirPath
            // 
            this.btEffectPackageDirPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btEffectPackageDirPath.BackgroundImage = Mix.Tool.ModelEditor.Properties.Resources.Directory;
            this.btEffectPackageDirPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btEffectPackageDirPath.Location = new System.Drawing.Point(401, 43);
            this.btEffectPackageDirPath.Margin = new System.Windows.Forms.Padding(1);
            this.btEffectPackageDirPath.Name = "btEffectPackageDirPath";
            this.btEffectPackageDirPath.Size = new System.Drawing.Size(19, 19);
            this.btEffectPackageDirPath.TabIndex = 4;
            this.btEffectPackageDirPath.UseVisualStyleBackColor = true;
            this.btEffectPackageDirPath.Click += new System.EventHandler(this.btEffectPackageDirPath_Click);
            // 
            // gbShaderModel
            // 
            this.gbShaderModel.Controls.Add(this.cbShaderModel3);
            this.gbShaderModel.Controls.Add(this.cbShaderModel5);
            this.gbShaderModel.Controls.Add(this.cbShaderModel4);
            this.gbShaderModel.Location = new System.Drawing.Point(16, 107);
            this.gbShaderModel.Name = "gbShaderModel";
            this.gbShaderModel.Size = new System.Drawing.Size(126, 87);
            this.gbShaderModel.TabIndex = 7;
            this.gbShaderModel.TabStop = false;
            this.gbShaderModel.Text = "シェーダーモデル";
            // 
            // gbShaderProcess
            // 
            this.gbShaderProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbShaderProcess.Controls.Add(this.cbProcSSAO);
            this.gbShaderProcess.Controls.Add(this.cbProcRefract);
            this.gbShaderProcess.Controls.Add(this.cbProcScattering);
            this.gbShaderProcess.Controls.Add(this.cbProcFog);
            this.gbShaderProcess.Controls.Add(this.cbProcShadow);
            this.gbShaderProcess.Location = new System.Drawing.Point(148, 107);
            this.gbShaderProcess.Name = "gbShaderProcess";
            this.gbShaderProcess.Size = new System.Drawing.Size(297, 87);
            this.gbShaderProcess.TabIndex = 8;
            this.gbShaderProcess.TabStop = false;
            this.gbShaderProcess.Text = "プロセス";
            // 
            // cbProcSSAO
            // 
            this.cbProcSSAO.AutoSize = true;
            this.cbProcSSAO.Location = new System.Drawing.Point(153, 18);
            this.cbProcSSAO.Name = "cbProcSSAO";
            this.cbProcSSAO.Size = new System.Drawing.Size(138, 16);
            this.cbProcSSAO.TabIndex = 8;
            this.cbProcSSAO.Text = "アンビエントオクルージョン";
            this.cbProcSSAO.UseVisualStyleBackColor = true;
            // 
            // cbProcRefract
            // 
            this.cbProcRefract.AutoSize = true;
            this.cbProcRefract.Location = new System.Drawing.Point(6, 18);
            this.cbProcRefract.Name = "cbProcRefract";
            this.cbProcRefract.Size = new System.Drawing.Size(91, 16);
            this.cbProcRefract.TabIndex = 2;
            this.cbProcRefract.Text = "屈折マッピング";
            this.cbProcRefract.UseVisualStyleBackColor = true;
            // 
            // cbProcScattering
            // 
            this.cbProcScattering.AutoSize = true;
            this.cbProcScattering.Location = new System.Drawing.Point(6, 40);
            this.cbProcScattering.Name = "cbProcScattering";
            this.cbProcScattering.Size = new System.Drawing.Size(141, 16);
            this.cbProcScattering.TabIndex = 6;
            this.cbProcScattering.Text = "大気散乱シミュレーション";
            this.cbProcScattering.UseVisualStyleBackColor = true;
            // 
            // gbEffectPackage
            // 
            this.gbEffectPackage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbEffectPackage.Controls.Add(this.lbEffectPackageName);
            this.gbEffectPackage.Controls.Add(this.lbEffectPackageDirPath);
            this.gbEffectPackage.Controls.Add(this.btEffectPackageDirPath);
            this.gbEffectPackage.Controls.Add(this.tbEffectPackageName);
            this.gbEffectPackage.Controls.Add(this.tbEffectPackageDirPath);
            this.gbEffectPackage.Location = new System.Drawing.Point(16, 200);
            this.gbEffectPackage.Name = "gbEffectPackage";
            this.gbEffectPackage.Size = new System.Drawing.Size(429, 74);
            this.gbEffectPackage.TabIndex = 9;
            this.gbEffectPackage.TabStop = false;
            this.gbEffectPackage.Text = "出力";
            // 
            // gbCUSearchDir
            // 
            this.gbCUSearchDir.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCUSearchDir.Controls.Add(this.lbOMM);
            this.gbCUSearchDir.Controls.Add(this.lbCUSearchDir);
            this.gbCUSearchDir.Location = new System.Drawing.Point(16, 280);
            this.gbCUSearchDir.Name = "gbCUSearchDir";
            this.gbCUSearchDir.Size = new System.Drawing.Size(429, 186);
            this.gbCUSearchDir.TabIndex = 10;
            this.gbCUSearchDir.TabStop = false;
            this.gbCUSearchDir.Text = "クリーンアップ時の検索ディレクトリ";
            // 
            // lbOMM
            // 
            this.lbOMM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbOMM.AutoSize = true;
            this.lbOMM.Location = new System.Drawing.Point(8, 164);
            this.lbOMM.Name = "lbOMM";
            this.lbOMM.Size = new System.Drawing.Size(405, 12);
            this.lbOMM.TabIndex = 1;
            this.lbOMM.Text = "※オブジェクトモデル、マップモデル、マテリアルが存在するディレクトリを指定してください。";
            // 
            // lbCUSearchDir
            // 
            this.lbCUSearchDir.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCUSearchDir.ContextMenuStrip = this.cmsCUSearchDir;
            this.lbCUSearchDir.FormattingEnabled = true;
            this.lbCUSearchDir.ItemHeight = 12;
            this.lbCUSearchDir.Location = new System.Drawing.Point(9, 18);
            this.lbCUSearchDir.Name = "lbCUSearchDir";
            this.lbCUSearchDir.Size = new System.Drawing.Size(411, 136);
            this.lbCUSearchDir.TabIndex = 0;
            // 
            // cmsCUSearchDir
            // 
            this.cmsCUSearchDir.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSearchDir_Add,
            this.miSearchDir_Remove});
            this.cmsCUSearchDir.Name = "cmsCUSearchDir";
            this.cmsCUSearchDir.Size = new System.Drawing.Size(119, 48);
            this.cmsCUSearchDir.Opening += new System.ComponentModel.CancelEventHandler(this.cmsCUSearchDir_Opening);
            // 
            // miSearchDir_Add
            // 
            this.miSearchDir_Add.Name = "miSearchDir_Add";
            this.miSearchDir_Add.Size = new System.Drawing.Size(118, 22);
            this.miSearchDir_Add.Text = "追加(&A)";
            this.miSearchDir_Add.Click += new System.EventHandler(this.miSearchDir_Add_Click);
            // 
            // miSearchDir_Remove
            // 
            this.miSearchDir_Remove.Name = "miSearchDir_Remove";
            this.miSearchDir_Remove.Size = new System.Drawing.Size(118, 22);
            this.miSearchDir_Remove.Text = "削除(&R)";
            this.miSearchDir_Remove.Click += new System.EventHandler(this.miSearchDir_Remove_Click);
            // 
            // ProjectTemplateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 534);
            this.Controls.Add(this.gbCUSearchDir);
            this.Controls.Add(this.gbEffectPackage);
            this.Controls.Add(this.gbShaderProcess);
            this.Controls.Add(this.gbShaderModel);
            this.Controls.Add(this.btGeneFilePath);
            this.Controls.Add(this.tbGeneDesc);
            this.Controls.Add(this.lbGeneFilePath);
            this.Controls.Add(this.tbGeneFilePath);
            this.Controls.Add(this.lbGeneDesc);
            this.Controls.Add(this.partGene);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbLockComment);
            this.Controls.Add(this.partEnd);
            this.Controls.Add(this.partEffect);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(1024, 768);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(475, 500);
            this.Name = "ProjectTemplateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "テンプレートの編集";
            this.Load += new System.EventHandler(this.ProjectTemplateForm_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ProjectTemplateForm_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProjectTemplateForm_KeyDown);
            this.gbShaderModel.ResumeLayout(false);
            this.gbShaderModel.PerformLayout();
            this.gbShaderProcess.ResumeLayout(false);
            this.gbShaderProcess.PerformLayout();
            this.gbEffectPackage.ResumeLayout(false);
            this.gbEffectPackage.PerformLayout();
            this.gbCUSearchDir.ResumeLayout(false);
            this.gbCUSearchDir.PerformLayout();
            this.cmsCUSearchDir.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#region イベントの処理
		//-------------------------------------------.
		//[イベントの処理].
		//-------------------------------------------.
		//ロード.
		private void ProjectTemplateForm_Load(object sender, EventArgs e)
		{
			//[XML]プロジェクト編集中.
			if (tbGeneFilePath.Text.Length > 0)
			{
				// Load runs after the constructor, so the box already shows template.FilePath. A
				// template that already has a path therefore opens locked, and one without a path
				// opens editable.
				try
				{
					//ロックをONにする.
					editLock	= true;
				}
				catch
				{
					editLock	= false;
				}
			}

			//ロックによる操作制限.
			partGene.Enabled		= !editLock;
			// This list of controls is the same as the one re-enabled in KeyDown. A control added
			// to one list must be added to the other.
			lbGeneFilePath.Enabled	= !editLock;
			tbGeneFilePath.Enabled	= !editLock;
			btGeneFilePath.Enabled	= !editLock;
			lbGeneDesc.Enabled		= !editLock;
			tbGeneDesc.Enabled		= !editLock;
			
			// Disabling a group box also disables the checkboxes, text boxes and list box inside
			// it, so the groups cover the controls not listed one by one.
			partEffect.Enabled	= !editLock;
			gbShaderModel.Enabled	= !editLock;
			gbShaderProcess.Enabled	= !editLock;
			gbEffectPackage.Enabled	= !editLock;
			gbCUSearchDir.Enabled	= !editLock;
			
			//OKボタンの状態更新.
			UpdateOKButton();
		}

		//キーが押された.
		private void ProjectTemplateForm_KeyDown(object sender, KeyEventArgs e)
		{
			//編集ロック中時.
			if (editLock == true)
			{
				//制御キー.
				if (e.KeyCode == Keys.ControlKey)
				{
					// Auto-repeat sends KeyDown repeatedly while a key is held. OR leaves the bit
					// set, so repeats do no harm.
					lockKeyBits	|= LockKeyBits.Ctrl;
				}
				//シフトキー.
				if (e.KeyCode == Keys.ShiftKey)
				{
					lockKeyBits	|= LockKeyBits.Shift;
				}
				//キーボード L.
				if (e.KeyCode == Keys.L)
				{
					lockKeyBits	|= LockKeyBits.L;
				}
				
				// Unlocking needs all three bits set together. Mask is 0x07, which is Ctrl | Shift
				// | L, so holding Ctrl (0x01), then Shift (0x03), then pressing L (0x07) matches.
				if (lockKeyBits == LockKeyBits.Mask)
				{
					//ロックによる操作制限.
					partGene.Enabled		= true;
					// This branch runs once. After editLock is cleared, both key handlers ignore
					// every key, and lockKeyBits keeps whatever value it had.
					lbGeneFilePath.Enabled	= true;
					tbGeneFilePath.Enabled	= true;
					btGeneFilePath.Enabled	= true;
					lbGeneDesc.Enabled		= true;
					tbGeneDesc.Enabled		= true;
					
					partEffect.Enabled	= true;
					gbShaderModel.Enabled	= true;
					gbShaderProcess.Enabled	= true;
					gbEffectPackage.Enabled	= true;
					gbCUSearchDir.Enabled	= true;

					//ロック解除.
					editLock	= false;
					
					//OKボタンの状態更新.
					UpdateOKButton();
				}
			}
		}

		//キーが離された.
		private void ProjectTemplateForm_KeyUp(object sender, KeyEventArgs e)
		{
			//編集ロック中時.
			if (editLock == true)
			{
				//制御キー.
				if (e.KeyCode == Keys.ControlKey)
				{
					// XOR flips the bit that KeyDown set, so pressing and releasing a key returns
					// it to its earlier state. Key events reach the form because KeyPreview is on.
					lockKeyBits	^= LockKeyBits.Ctrl;
				}
				//シフトキー.
				if (e.KeyCode == Keys.ShiftKey)
				{
					// A KeyUp with no earlier KeyDown, for example for a key already held when the
					// form got focus, sets this bit instead of clearing it.
					lockKeyBits	^= LockKeyBits.Shift;
				}
				//キーボード L.
				if (e.KeyCode == Keys.L)
				{
					lockKeyBits	^= LockKeyBits.L;
				}
			}
		}

		//ファイルパス選択ボタン.
		private void btGeneFilePath_Click(object sender, EventArgs e)
		{
			// A save dialog lets the user type a name that does not exist yet. CheckFileExists is
			// false for the same reason.
			using (System.Windows.Forms.SaveFileDialog openFD = new System.Windows.Forms.SaveFileDialog())
			{
				// Here the template's own path is read, not the box text. The two hold the same
				// value after the constructor and after every pick here.
				if (template.FilePath.Length > 0)
				{
					//ディレクトリ.
					try
					{
						// GetDirectoryName can throw on a malformed path. Falling back to the path
						// root still gives the dialog a starting point.
						openFD.InitialDirectory	= Path.GetDirectoryName(template.FilePath);
					}
					catch
					{
						openFD.InitialDirectory	= Path.GetPathRoot(template.FilePath);
					}
					//ファイル名.
					openFD.FileName	= Path.GetFileName(template.FilePath);
				}
				else
				{
					// With no path yet, the dialog opens in its default folder with an empty name.
					openFD.InitialDirectory	= "";
					openFD.FileName	= "";
				}
				//XMLファイルを指定.
				openFD.Filter = Mix.Tool.ModelEditor.Properties.Resources.FILE_FILTER_PTM;
				//作成！.
				openFD.CheckFileExists = false;

				DialogResult fudRes = openFD.ShowDialog();
				if (fudRes == System.Windows.Forms.DialogResult.OK)
				{
					//ファイルパス.
					template.FilePath	= openFD.FileName;
					// Setting Text raises tbGeneFilePath_TextChanged, which reruns UpdateOKButton
					// for the new path.
					tbGeneFilePath.Text	= template.FilePath;
					//読み込み.
					try
					{
						// A new file that does not exist yet makes Load throw. The catch skips
						// UpdateControlsState, so the controls keep their current values.
						template.Load();
						//コントロールの状態を更新.
						UpdateControlsState();
					}catch{}
				}
			}
		}

		//ファイルパスの状態変更.
		private void tbGeneFilePath_TextChanged(object sender, EventArgs e)
		{
			// File path, description, the three shader model boxes, package name and output
			// directory all route through here. That set matches the checks in UpdateOKButton.
			UpdateOKButton();
		}

		//説明の状態変更.
		private void tbGeneDesc_TextChanged(object sender, EventArgs e)
		{
			UpdateOKButton();
		}

		//シェーダーモデルの更新.
		private void cbShaderModel3_CheckedChanged(object sender, EventArgs e)
		{
			// Only controls that take part in UpdateOKButton recheck it. The process checkboxes
			// have no handler for this reason.
			UpdateOKButton();
		}
		private void cbShaderModel4_CheckedChanged(object sender, EventArgs e)
		{
			UpdateOKButton();
		}
		private void cbShaderModel5_CheckedChanged(object sender, EventArgs e)
		{
			UpdateOKButton();
		}

		//パッケージ名の変更.
		private void tbEffectPackageName_TextChanged(object sender, EventArgs e)
		{
			UpdateOKButton();
		}

		//出力ディレクトリの変更.
		private void tbEffectPackageDirPath_TextChanged(object sender, EventArgs e)
		{
			UpdateOKButton();
		}
		
		//出力ディレクトリ選択ダイアログ.
		private void btEffectPackageDirPath_Click(object sender, EventArgs e)
		{
			//格納ディレクトリ選択ダイアログ.
			using (DirectoryBrowseDialog directoryDialog = new DirectoryBrowseDialog())
			{
				// With the project directory as root, the short name returned on OK is what goes
				// into the box.
				directoryDialog.Root					= DirectoryBrowseDialog.RootType.ProjectDirectory;
				directoryDialog.RootDirectoryName		= rootDir;
				// The box holds a path relative to rootDir. When the box is empty, this is just
				// rootDir.
				directoryDialog.DirectoryName			= Path.Combine(rootDir, tbEffectPackageDirPath.Text);
				if (directoryDialog.ShowDialog() == DialogResult.OK)
				{
					// This is the only way the read-only box changes after loading. Its
					// TextChanged handler then rechecks OK.
					tbEffectPackageDirPath.Text	= directoryDialog.ShortDirectoryName;
				}
			}
		}
		
		//検索ディレクトリ.
		private void cmsCUSearchDir_Opening(object sender, CancelEventArgs e)
		{
			//行位置.
			Point mousePos = lbCUSearchDir.PointToClient(Cursor.Position);
			// IndexFromPoint gives NoMatches below the last row, and always when the list is
			// empty.
			int selIndex = lbCUSearchDir.IndexFromPoint(mousePos);

			//追加.
			miSearchDir_Add.Enabled = true;
			//削除.
			if (selIndex != ListBox.NoMatches)
			{
				// Selects the row under the cursor so that Remove acts on that row. Remove is
				// enabled only over an item, so SelectedIndex is valid in
				// miSearchDir_Remove_Click.
				lbCUSearchDir.SelectedIndex = selIndex;
				miSearchDir_Remove.Enabled = true;
			}
			else
			{
				miSearchDir_Remove.Enabled = false;
			}
		}
		//追加.
		private void miSearchDir_Add_Click(object sender, EventArgs e)
		{
			//格納ディレクトリ選択ダイアログ.
			using (DirectoryBrowseDialog directoryDialog = new DirectoryBrowseDialog())
			{
				// With the drive as root, the full DirectoryName is stored, unlike the short name
				// kept for the output directory.
				directoryDialog.Root					= DirectoryBrowseDialog.RootType.Drive;
				if (directoryDialog.ShowDialog() == DialogResult.OK)
				{
					// Duplicates are found by string equality, so the same folder written with
					// different case is added twice.
					if (lbCUSearchDir.Items.Contains(directoryDialog.DirectoryName) == false)
						lbCUSearchDir.Items.Add(directoryDialog.DirectoryName);
					else
						MessageDialog.ShowOK(Properties.Resources.EXISTS_DIR, Properties.Resources.TITLE, MessageDialogIcon.Warning);
				}
			}
		}
		//削除.
		private void miSearchDir_Remove_Click(object sender, EventArgs e)
		{
			// This relies on Opening having set SelectedIndex to the row under the cursor.
			lbCUSearchDir.Items.RemoveAt(lbCUSearchDir.SelectedIndex);
		}

		//OKボタン.
		private void btOK_Click(object sender, EventArgs e)
		{
			// This stays true unless the warning in the catch returns anything other than OK.
			bool	doClosePrj	= true;
			try
			{
				//メンバ.
				//-------.
				//シェーダーモデル.
				ShaderModels shaderModels = ShaderModels.Init;
				if (cbShaderModel3.Checked == true)
					shaderModels	|= ShaderModels.DirectX9_3_0;
				if (cbShaderModel4.Checked == true)
					shaderModels	|= ShaderModels.DirectX10_4_0;
				if (cbShaderModel5.Checked == true)
					shaderModels	|= ShaderModels.DirectX11_5_0;
				//シェーダープロセス.
				ShaderProcessFlags shaderProcs = ShaderProcessFlags.Init;
				if (cbProcFog.Checked == true)
					shaderProcs	|= ShaderProcessFlags.Fog;
				if (cbProcShadow.Checked == true)
					shaderProcs	|= ShaderProcessFlags.Shadow;
				if (cbProcRefract.Checked == true)
					shaderProcs	|= ShaderProcessFlags.Refract;
				if (cbProcScattering.Checked == true)
					shaderProcs	|= ShaderProcessFlags.Atmosphere;
				if (cbProcSSAO.Checked == true)
					shaderProcs	|= ShaderProcessFlags.SSAO;
				//[XML].
				template.FilePath	= tbGeneFilePath.Text;
				template.Desc		= tbGeneDesc.Text;
				//シェーダーモデル.
				template.ShaderModels		= shaderModels;
				//シェーダープロセス.
				template.ShaderProcFlags	= shaderProcs;
				//パッケージ名.
				template.EffectPackageName	= tbEffectPackageName.Text;
				//出力ディレクトリ.
				template.EffectPackageDirectoryPath	= tbEffectPackageDirPath.Text;

				//クリーンアップ時の検索ディレクトリ.
				template.EffectSearchDirCollection.Clear();
				// The collection is rebuilt in list order after Clear, so removed rows drop out of
				// the template.
				foreach (string seachDir in lbCUSearchDir.Items)
				{
					// Each list item is a plain string added by UpdateControlsState or
					// miSearchDir_Add_Click, so the foreach cast to string holds.
					template.EffectSearchDirCollection.Add(seachDir);
				}
			}
			catch
			{
				// The dialog stays open only when the warning returns something other than OK. Any
				// fields assigned before the exception remain on the template.
				DialogResult unlockRes = MessageDialog.Show(Properties.Resources.XML_PT_ERROR_EDITSAVE, Properties.Resources.TITLE, MessageDialogButtons.OK, MessageDialogIcon.Warning);
				if (unlockRes == System.Windows.Forms.DialogResult.OK)
				{
				}
				else
				{
					doClosePrj	= false;
				}
			}
			
			if (doClosePrj == true)
			{
				// Closing happens after every field has been written. The caller reads the results
				// from the shared template.
				this.Close();
			}
		}

		//キャンセルボタン.
		private void btCancel_Click(object sender, EventArgs e)
		{
			// Cancel writes none of the control values back. A file chosen earlier has still
			// already changed template.FilePath and reloaded it.
			this.Close();
		}
		#endregion

		#region 各種メソッド
		//-------------------------------------------.
		//[各種メソッド].
		//-------------------------------------------.
		//コントロールの状態を更新.
		private void UpdateControlsState()
		{
			//全般.
			tbGeneFilePath.Text		= template.FilePath;
			// Each assignment that changes a value raises that control's change handler and so
			// reruns UpdateOKButton. During the constructor editLock is still false, and Load
			// recomputes the button afterwards.
			tbGeneDesc.Text			= template.Desc;
			//シェーダーモデル.
			cbShaderModel3.Checked	= (template.ShaderModels & ShaderModels.DirectX9_3_0) == ShaderModels.DirectX9_3_0;
			cbShaderModel4.Checked	= (template.ShaderModels & ShaderModels.DirectX10_4_0) == ShaderModels.DirectX10_4_0;
			cbShaderModel5.Checked	= (template.ShaderModels & ShaderModels.DirectX11_5_0) == ShaderModels.DirectX11_5_0;
			//シェーダープロセス.
			cbProcFog.Checked		= (template.ShaderProcFlags & ShaderProcessFlags.Fog) == ShaderProcessFlags.Fog;
			cbProcShadow.Checked	= (template.ShaderProcFlags & ShaderProcessFlags.Shadow) == ShaderProcessFlags.Shadow;
			cbProcRefract.Checked	= (template.ShaderProcFlags & ShaderProcessFlags.Refract) == ShaderProcessFlags.Refract;
			cbProcScattering.Checked	= (template.ShaderProcFlags & ShaderProcessFlags.Atmosphere) == ShaderProcessFlags.Atmosphere;
			cbProcSSAO.Checked			= (template.ShaderProcFlags & ShaderProcessFlags.SSAO) == ShaderProcessFlags.SSAO;
			//出力.
			tbEffectPackageName.Text		= template.EffectPackageName;
			// The directory is shown exactly as stored. btEffectPackageDirPath_Click treats it as
			// relative to rootDir.
			tbEffectPackageDirPath.Text	= template.EffectPackageDirectoryPath;
			//クリーンアップ時の検索ディレクトリ.
			lbCUSearchDir.Items.Clear();
			// Clearing first keeps a reload after picking a file from stacking entries on top of
			// the old ones.
			foreach (string cuSearchDir in template.EffectSearchDirCollection)
			{
				// The entries are added in collection order. btOK_Click writes them back in the
				// same order, so a load-save round trip keeps the order.
				lbCUSearchDir.Items.Add(cuSearchDir);
			}
		}

		//OKボタンの更新.
		private void UpdateOKButton()
		{
			// The do/while(false) lets each check stop at the first failure. OK needs the form
			// unlocked, a file path, a description, at least one shader model, a package name and
			// an output directory. Shader processes are optional.
			bool	isOK	= true;
			// The checks run in a fixed order, and the first one that fails ends the loop. With
			// the form unlocked and an empty description, the loop stops there and the later
			// fields are not looked at.
			do
			{
				if (editLock == true)
				{
					isOK	= false;
					break;
				}
				//ファイルパス.
				if (tbGeneFilePath.Text.Length == 0)
				{
					isOK	= false;
					break;
				}
				//説明の状態変更.
				if (tbGeneDesc.Text.Length == 0)
				{
					isOK	= false;
					break;
				}
				//シェーダーモデル.
				if ((!cbShaderModel3.Checked) && (!cbShaderModel4.Checked) && (!cbShaderModel5.Checked))
				{
					isOK	= false;
					break;
				}
				//パッケージ名.
				if (tbEffectPackageName.Text.Length == 0)
				{
					isOK	= false;
					break;
				}
				//出力ディレクトリ.
				if (tbEffectPackageDirPath.Text.Length == 0)
				{
					isOK	= false;
					break;
				}
			}while(false);
			// This is the only place OK's enabled state is set, so any new required field has to
			// be checked in the loop above.
			btOK.Enabled = isOK;
		}


		#endregion

		/// <summary>
		/// The designer creates these controls and wires them in InitializeComponent. Their events
		/// drive every handler in this form.
		/// </summary>
		private Partition partGene;
		private Label lbGeneDesc;
		private Label lbGeneFilePath;
		private TextBox tbGeneDesc;
		private TextBox tbGeneFilePath;
		private Button btGeneFilePath;
		private Label lbEffectPackageDirPath;
		private CheckBox cbShaderModel3;
		private CheckBox cbShaderModel4;
		private CheckBox cbShaderModel5;
		private CheckBox cbProcFog;
		private CheckBox cbProcShadow;
		private Label lbEffectPackageName;
		private TextBox tbEffectPackageName;
		private TextBox tbEffectPackageDirPath;
		private Button btEffectPackageDirPath;
		private Partition partEffect;
		private GroupBox gbShaderModel;
		private GroupBox gbShaderProcess;
		private GroupBox gbEffectPackage;
		private CheckBox cbProcScattering;
		private CheckBox cbProcRefract;
		private GroupBox gbCUSearchDir;
		private Label lbOMM;
		/// <summary>
		/// Items are plain directory path strings. Duplicates are rejected on add by exact string
		/// match.
		/// </summary>
		private ListBox lbCUSearchDir;
		private Partition partEnd;
		private Label lbLockComment;
		private Button btOK;
		private Button btCancel;
		private ContextMenuStrip cmsCUSearchDir;
		private ToolStripMenuItem miSearchDir_Add;
		private ToolStripMenuItem miSearchDir_Remove;
		private CheckBox cbProcSSAO;
	}
}
