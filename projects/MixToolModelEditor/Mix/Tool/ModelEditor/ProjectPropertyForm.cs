/*
 * Edits a Project.Manager in a dockable dialog. The constructor copies the project's root
 * directory, input and output file paths, name and project directory into text boxes. Browse
 * buttons and the name box change only those boxes, and btOK_Click copies them back in one step.
 * Template handling is the exception: its open and edit buttons act on project.Template at once
 * and show only its description. UpdateControlsEnabled reads the boxes plus the template path and
 * runs after every change to a required value, so btOK is enabled only while all required values
 * are non-empty.
 */
namespace Mix.Tool.ModelEditor
{
    using WeifenLuo.WinFormsUI.Docking;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that edits a Project.Manager. The project's values are shown in the controls and
    /// written back only when OK is pressed.
    /// </summary>
    public class ProjectPropertyForm : DockContent
    {
        /// <summary>
        /// Assigned once in the constructor. The template handlers write project.Template
        /// immediately, while every other edited value reaches this object only through btOK_Click.
        /// </summary>
        private Project.Manager project;
        private IContainer components;
        private Partition partBasic;
        private Button btBasicRootDir;
        private TextBox tbBasicRootDir;
        private Label lbBasicRootDir;
        private TextBox tbBasicTemplateDesc;
        private Button btBasicTemplateEdit;
        private Button btBasicTemplateOpen;
        private Label lbBasicTemplateDesc;
        private Partition partModel;
        private Button btInputFile;
        private TextBox tbInputFile;
        private Label lbInputFile;
        private Button btOutputFile;
        private TextBox tbOutputFile;
        private Partition partEnd;
        private TextBox tbProjectDirPath;
        private Partition partProject;
        private TextBox tbProjectName;
        private Label lbProjectName;
        private Button btProjectDirPath;
        private Label lbProjectDirPath;
        private Button btCancel;
        private Button btOK;
        private Label lbOutputFile;
        private Button btOutputFileClear;

        public ProjectPropertyForm(Project.Manager _project)
        {
            // InitializeComponent must run first because the text boxes and their event wiring are
            // created there; touching a box before it would fail.
            this.InitializeComponent();
            // The project must be stored before tbProjectName.Text is set below, because a change
            // there raises TextChanged, whose handler calls UpdateControlsEnabled, which reads
            // this.project.Template.FilePath.
            this.project = _project;
            this.tbBasicRootDir.Text = this.project.RootDirectoryPath;
            this.tbBasicTemplateDesc.Text = this.project.Template.Desc;
            this.tbInputFile.Text = this.project.Config.InputFilePath;
            this.tbOutputFile.Text = this.project.Config.OutputFilePath;
            this.tbProjectName.Text = this.project.Name;
            this.tbProjectDirPath.Text = this.project.DirectoryPath;
            // Sets the first OK state from the loaded values.
            this.UpdateControlsEnabled();
        }

        private void btBasicRootDir_Click(object sender, EventArgs e)
        {
            // The browse dialog opens at the current root directory. Cancelling keeps the old
            // value.
            using (DirectoryBrowseDialog dialog = new DirectoryBrowseDialog())
            {
                dialog.Root = DirectoryBrowseDialog.RootType.MyComputer;
                dialog.RootDirectoryName = "";
                dialog.DirectoryName = this.tbBasicRootDir.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.tbBasicRootDir.Text = dialog.DirectoryName;
                    this.UpdateControlsEnabled();
                }
            }
        }

        private void btBasicTemplateOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // An empty template path opens the dialog with empty defaults. Example: for a
                // stored path C:\tpl\a.ptm the dialog opens in C:\tpl with a.ptm preselected.
                if (this.project.Template.FilePath.Length > 0)
                {
                    // GetDirectoryName throws for paths with invalid characters, so the dialog
                    // falls back to the path root.
                    try
                    {
                        dialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.project.Template.FilePath);
                    }
                    catch
                    {
                        dialog.InitialDirectory = System.IO.Path.GetPathRoot(this.project.Template.FilePath);
                    }
                    dialog.FileName = System.IO.Path.GetFileName(this.project.Template.FilePath);
                }
                else
                {
                    dialog.InitialDirectory = "";
                    dialog.FileName = "";
                }
                // The filter string comes from resources; FilterIndex 1 selects its first entry.
                dialog.Filter = Properties.Resources.FILE_FILTER_PTM;
                dialog.FilterIndex = 1;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The path is set before Load. If Load throws, the template keeps the new path
                    // while the box still shows the old description.
                    this.project.Template.FilePath = dialog.FileName;
                    // The OK state is refreshed before Load, so a path that fails to load still
                    // counts as set and can enable OK, because the check looks only at the path.
                    this.UpdateControlsEnabled();
                    try
                    {
                        this.project.Template.Load();
                        this.tbBasicTemplateDesc.Text = this.project.Template.Desc;
                    }
                    catch (Exception ex)
                    {
                        // The error text is the resource prefix followed by the exception message.
                        // This dialog stays open and the old description stays in the box.
                        MessageDialog.ShowOK(Properties.Resources.PROJECT_TEMPLATE_OPEN_ERROR + ex.Message, Properties.Resources.TITLE, MessageDialogIcon.Error);
                    }
                }
            }
        }

        private void btBasicTemplateEdit_Click(object sender, EventArgs e)
        {
            // The dialog edits project.Template in place and gets the root directory as typed
            // here, not the saved one. Save runs only on OK. A failed save leaves the edits in
            // memory.
            using (ProjectTemplateForm form = new ProjectTemplateForm(this.tbBasicRootDir.Text, this.project.Template))
            {
                // Nothing is saved if the edit form returns anything other than OK.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        this.project.Template.Save();
                        this.tbBasicTemplateDesc.Text = this.project.Template.Desc;
                    }
                    catch (Exception ex)
                    {
                        MessageDialog.ShowOK(Properties.Resources.PROJECT_TEMPLATE_SAVE_ERROR + ex.Message, Properties.Resources.TITLE, MessageDialogIcon.Error);
                    }
                }
            }
        }

        private void btInputFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Properties.Resources.FILE_FILTER_INPUTMODEL;
                dialog.FilterIndex = 1;
                // Only a non-empty box seeds the dialog; the fallback protects against text the
                // Path methods reject, so opening the dialog does not throw.
                if (this.tbInputFile.Text.Length > 0)
                {
                    // Same fallback as for the template path. A path typed by hand may hold
                    // characters GetDirectoryName rejects.
                    try
                    {
                        dialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.tbInputFile.Text);
                    }
                    catch
                    {
                        dialog.InitialDirectory = System.IO.Path.GetPathRoot(this.tbInputFile.Text);
                    }
                    dialog.FileName = System.IO.Path.GetFileName(this.tbInputFile.Text);
                }
                else
                {
                    dialog.InitialDirectory = "";
                    dialog.FileName = "";
                }
                // The input file is required, so a new choice re-runs the OK check. Cancelling
                // leaves the box and the OK state unchanged.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.tbInputFile.Text = dialog.FileName;
                    this.UpdateControlsEnabled();
                }
            }
        }

        private void btOutputFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // Formats other than Actor and Terrain leave the filter unset.
                switch (this.project.Config.Format)
                {
                    case Project.ModelFormats.Actor:
                        dialog.Filter = Properties.Resources.FILE_FILTER_MAM;
                        break;

                    case Project.ModelFormats.Terrain:
                        dialog.Filter = Properties.Resources.FILE_FILTER_MTM;
                        break;
                }
                // FilterIndex is 1-based, so this selects the first filter.
                dialog.FilterIndex = 1;
                if (this.tbOutputFile.Text.Length > 0)
                {
                    try
                    {
                        dialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.tbOutputFile.Text);
                    }
                    catch
                    {
                        dialog.InitialDirectory = System.IO.Path.GetPathRoot(this.tbOutputFile.Text);
                    }
                    // For a box holding D:\out\m.mam, the dialog opens in D:\out with m.mam as the
                    // suggested name.
                    dialog.FileName = System.IO.Path.GetFileName(this.tbOutputFile.Text);
                }
                else
                {
                    dialog.InitialDirectory = "";
                    dialog.FileName = "";
                }
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // No OK check follows because the output file is not one of the required
                    // values.
                    this.tbOutputFile.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// An empty output path is allowed. The OK check does not look at it.
        /// </summary>
        private void btOutputFileClear_Click(object sender, EventArgs e)
        {
            this.tbOutputFile.Text = "";
        }

        /// <summary>
        /// This is the only text change event that re-runs the OK check. The other path boxes are
        /// read-only and are changed only by their browse buttons, which re-run it themselves.
        /// </summary>
        private void tbProjectName_TextChanged(object sender, EventArgs e)
        {
            this.UpdateControlsEnabled();
        }

        private void btProjectDirPath_Click(object sender, EventArgs e)
        {
            using (DirectoryBrowseDialog dialog = new DirectoryBrowseDialog())
            {
                dialog.Root = DirectoryBrowseDialog.RootType.MyComputer;
                dialog.RootDirectoryName = "";
                // Seeds the browser with the current box text so it opens where the user left off.
                dialog.DirectoryName = this.tbProjectDirPath.Text;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.tbProjectDirPath.Text = dialog.DirectoryName;
                    // The project directory is required, so a new choice re-runs the OK check.
                    this.UpdateControlsEnabled();
                }
            }
        }

        /// <summary>
        /// btOK has DialogResult.OK, so the form closes after this handler. Only these fields are
        /// copied back. Template changes were already applied to project.Template and stay even if
        /// the dialog is cancelled.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // No validation runs here. The button can be clicked only while UpdateControlsEnabled
            // has enabled it, so the required boxes are non-empty at this point. Assignment order
            // does not matter because each value goes to its own property.
            this.project.RootDirectoryPath = this.tbBasicRootDir.Text;
            this.project.Config.InputFilePath = this.tbInputFile.Text;
            this.project.Config.OutputFilePath = this.tbOutputFile.Text;
            this.project.Name = this.tbProjectName.Text;
            this.project.DirectoryPath = this.tbProjectDirPath.Text;
        }

        /// <summary>
        /// KeyPreview is set, so Escape reaches the form before the focused control and cancels
        /// from any field.
        /// </summary>
        private void ProjectPropertyForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Setting DialogResult before Close makes the caller's ShowDialog return Cancel,
                // the same result btCancel gives through its DialogResult property.
                base.DialogResult = DialogResult.Cancel;
                base.Close();
            }
        }

        /// <summary>
        /// Example: a root directory and input file are set, but the template was never opened, so
        /// Template.FilePath is empty. The check fails and OK stays disabled whatever the other
        /// boxes hold.
        /// </summary>
        private void UpdateControlsEnabled()
        {
            // OK needs the root directory, a template file path, the input file, the output
            // directory and the project name. The output file is optional. The template is checked
            // through project.Template.FilePath, not a text box, because the form only shows its
            // description.
            if (((((this.tbBasicRootDir.Text.Length > 0) && (this.project.Template.FilePath.Length > 0)) && (this.tbInputFile.Text.Length > 0)) && (this.tbProjectDirPath.Text.Length > 0)) && (this.tbProjectName.Text.Length > 0))
            {
                // Each call recomputes the state from scratch, so calling it more often than
                // needed is harmless.
                this.btOK.Enabled = true;
            }
            else
            {
                this.btOK.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the Dispose(true) path, not from a finalizer. The
            // base call then disposes the form and its child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in four Partition sections, with the layout paused until
        /// ResumeLayout. All path boxes are ReadOnly; only tbProjectName is editable, and it is the
        /// only box wired to TextChanged. btOK and btCancel carry DialogResult values, so clicking
        /// them closes a modal show with that result. KeyPreview routes keys to
        /// ProjectPropertyForm_KeyDown first. MinimumSize and MaximumSize share a height of 330, so
        /// the form can be resized only in width, between 400 and 1024. Anchors keep the buttons on
        /// the right edge and let the text boxes stretch as the width changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.partBasic = new Partition();
            this.btBasicRootDir = new Button();
            this.tbBasicRootDir = new TextBox();
            this.lbBasicRootDir = new Label();
            this.tbBasicTemplateDesc = new TextBox();
            this.btBasicTemplateEdit = new Button();
            this.btBasicTemplateOpen = new Button();
            this.lbBasicTemplateDesc = new Label();
            this.partModel = new Partition();
            this.btInputFile = new Button();
            this.tbInputFile = new TextBox();
            this.lbInputFile = new Label();
            this.btOutputFile = new Button();
            this.tbOutputFile = new TextBox();
            this.partEnd = new Partition();
            this.tbProjectDirPath = new TextBox();
            this.partProject = new Partition();
            this.tbProjectName = new TextBox();
            this.lbProjectName = new Label();
            this.btProjectDirPath = new Button();
            this.lbProjectDirPath = new Label();
            this.btCancel = new Button();
            this.btOK = new Button();
            this.lbOutputFile = new Label();
            this.btOutputFileClear = new Button();
            base.SuspendLayout();
            this.partBasic.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.partBasic.Location = new Point(12, 12);
            this.partBasic.Name = "partBasic";
            this.partBasic.Size = new Size(360, 0x10);
            this.partBasic.TabIndex = 0;
            this.partBasic.Text = "全般";
            this.btBasicRootDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btBasicRootDir.BackgroundImage = Properties.Resources.Directory;
            this.btBasicRootDir.BackgroundImageLayout = ImageLayout.Center;
            this.btBasicRootDir.Location = new Point(0x15d, 0x20);
            this.btBasicRootDir.Margin = new Padding(1);
            this.btBasicRootDir.Name = "btBasicRootDir";
            this.btBasicRootDir.Size = new Size(0x13, 0x13);
            this.btBasicRootDir.TabIndex = 3;
            this.btBasicRootDir.UseVisualStyleBackColor = true;
            this.btBasicRootDir.Click += new EventHandler(this.btBasicRootDir_Click);
            this.tbBasicRootDir.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbBasicRootDir.Location = new Point(0x77, 0x20);
            this.tbBasicRootDir.Name = "tbBasicRootDir";
            this.tbBasicRootDir.ReadOnly = true;
            this.tbBasicRootDir.Size = new Size(0xe2, 0x13);
            this.tbBasicRootDir.TabIndex = 2;
            this.lbBasicRootDir.AutoSize = true;
            this.lbBasicRootDir.Location = new Point(14, 0x23);
            this.lbBasicRootDir.Name = "lbBasicRootDir";
            this.lbBasicRootDir.Size = new Size(0x58, 12);
            this.lbBasicRootDir.TabIndex = 1;
            this.lbBasicRootDir.Text = "ルートディレクトリ :";
            this.tbBasicTemplateDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbBasicTemplateDesc.Location = new Point(0x77, 0x39);
            this.tbBasicTemplateDesc.Name = "tbBasicTemplateDesc";
            this.tbBasicTemplateDesc.ReadOnly = true;
            this.tbBasicTemplateDesc.Size = new Size(0xcd, 0x13);
            this.tbBasicTemplateDesc.TabIndex = 5;
            this.btBasicTemplateEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btBasicTemplateEdit.BackgroundImage = Properties.Resources.File_Edit;
            this.btBasicTemplateEdit.BackgroundImageLayout = ImageLayout.Center;
            this.btBasicTemplateEdit.Location = new Point(0x15d, 0x39);
            this.btBasicTemplateEdit.Margin = new Padding(1);
            this.btBasicTemplateEdit.Name = "btBasicTemplateEdit";
            this.btBasicTemplateEdit.Size = new Size(0x13, 0x13);
            this.btBasicTemplateEdit.TabIndex = 7;
            this.btBasicTemplateEdit.UseVisualStyleBackColor = true;
            this.btBasicTemplateEdit.Click += new EventHandler(this.btBasicTemplateEdit_Click);
            this.btBasicTemplateOpen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btBasicTemplateOpen.BackgroundImage = Properties.Resources.File;
            this.btBasicTemplateOpen.BackgroundImageLayout = ImageLayout.Center;
            this.btBasicTemplateOpen.Location = new Point(0x148, 0x39);
            this.btBasicTemplateOpen.Margin = new Padding(1);
            this.btBasicTemplateOpen.Name = "btBasicTemplateOpen";
            this.btBasicTemplateOpen.Size = new Size(0x13, 0x13);
            this.btBasicTemplateOpen.TabIndex = 6;
            this.btBasicTemplateOpen.UseVisualStyleBackColor = true;
            this.btBasicTemplateOpen.Click += new EventHandler(this.btBasicTemplateOpen_Click);
            this.lbBasicTemplateDesc.AutoSize = true;
            this.lbBasicTemplateDesc.Location = new Point(14, 60);
            this.lbBasicTemplateDesc.Name = "lbBasicTemplateDesc";
            this.lbBasicTemplateDesc.Size = new Size(0x63, 12);
            this.lbBasicTemplateDesc.TabIndex = 4;
            this.lbBasicTemplateDesc.Text = "テンプレートファイル :";
            this.partModel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.partModel.Location = new Point(12, 0x54);
            this.partModel.Name = "partModel";
            this.partModel.Size = new Size(360, 0x10);
            this.partModel.TabIndex = 8;
            this.partModel.Text = "モデル";
            this.btInputFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btInputFile.BackgroundImage = Properties.Resources.File;
            this.btInputFile.BackgroundImageLayout = ImageLayout.Center;
            this.btInputFile.Location = new Point(0x15d, 0x6a);
            this.btInputFile.Margin = new Padding(1);
            this.btInputFile.Name = "btInputFile";
            this.btInputFile.Size = new Size(0x13, 0x13);
            this.btInputFile.TabIndex = 11;
            this.btInputFile.UseVisualStyleBackColor = true;
            this.btInputFile.Click += new EventHandler(this.btInputFile_Click);
            this.tbInputFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbInputFile.Location = new Point(0x77, 0x6a);
            this.tbInputFile.Name = "tbInputFile";
            this.tbInputFile.ReadOnly = true;
            this.tbInputFile.Size = new Size(0xe2, 0x13);
            this.tbInputFile.TabIndex = 10;
            this.lbInputFile.AutoSize = true;
            this.lbInputFile.Location = new Point(14, 0x6d);
            this.lbInputFile.Name = "lbInputFile";
            this.lbInputFile.Size = new Size(0x45, 12);
            this.lbInputFile.TabIndex = 9;
            this.lbInputFile.Text = "入力ファイル :";
            this.btOutputFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btOutputFile.BackgroundImage = Properties.Resources.File;
            this.btOutputFile.BackgroundImageLayout = ImageLayout.Center;
            this.btOutputFile.Location = new Point(0x148, 0x83);
            this.btOutputFile.Margin = new Padding(1);
            this.btOutputFile.Name = "btOutputFile";
            this.btOutputFile.Size = new Size(0x13, 0x13);
            this.btOutputFile.TabIndex = 14;
            this.btOutputFile.UseVisualStyleBackColor = true;
            this.btOutputFile.Click += new EventHandler(this.btOutputFile_Click);
            this.tbOutputFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbOutputFile.Location = new Point(0x77, 0x83);
            this.tbOutputFile.Name = "tbOutputFile";
            this.tbOutputFile.ReadOnly = true;
            this.tbOutputFile.Size = new Size(0xcd, 0x13);
            this.tbOutputFile.TabIndex = 13;
            this.partEnd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.partEnd.Location = new Point(12, 0xe4);
            this.partEnd.Name = "partEnd";
            this.partEnd.Size = new Size(360, 0x10);
            this.partEnd.TabIndex = 0x16;
            this.tbProjectDirPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbProjectDirPath.Location = new Point(0x77, 0xcb);
            this.tbProjectDirPath.Name = "tbProjectDirPath";
            this.tbProjectDirPath.ReadOnly = true;
            this.tbProjectDirPath.Size = new Size(0xe2, 0x13);
            this.tbProjectDirPath.TabIndex = 20;
            this.partProject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.partProject.Location = new Point(12, 0x9c);
            this.partProject.Name = "partProject";
            this.partProject.Size = new Size(360, 0x10);
            this.partProject.TabIndex = 0x10;
            this.partProject.Text = "プロジェクト";
            this.tbProjectName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbProjectName.Location = new Point(0x77, 0xb2);
            this.tbProjectName.Name = "tbProjectName";
            this.tbProjectName.Size = new Size(0xf9, 0x13);
            this.tbProjectName.TabIndex = 0x12;
            this.tbProjectName.TextChanged += new EventHandler(this.tbProjectName_TextChanged);
            this.lbProjectName.AutoSize = true;
            this.lbProjectName.Location = new Point(14, 0xb5);
            this.lbProjectName.Name = "lbProjectName";
            this.lbProjectName.Size = new Size(0x23, 12);
            this.lbProjectName.TabIndex = 0x11;
            this.lbProjectName.Text = "名前 :";
            this.btProjectDirPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btProjectDirPath.BackgroundImage = Properties.Resources.Directory;
            this.btProjectDirPath.BackgroundImageLayout = ImageLayout.Center;
            this.btProjectDirPath.Location = new Point(0x15d, 0xcb);
            this.btProjectDirPath.Name = "btProjectDirPath";
            this.btProjectDirPath.Size = new Size(0x13, 0x13);
            this.btProjectDirPath.TabIndex = 0x15;
            this.btProjectDirPath.UseVisualStyleBackColor = true;
            this.btProjectDirPath.Click += new EventHandler(this.btProjectDirPath_Click);
            this.lbProjectDirPath.AutoSize = true;
            this.lbProjectDirPath.Location = new Point(14, 0xce);
            this.lbProjectDirPath.Name = "lbProjectDirPath";
            this.lbProjectDirPath.Size = new Size(0x54, 12);
            this.lbProjectDirPath.TabIndex = 0x13;
            this.lbProjectDirPath.Text = "出力ディレクトリ :";
            this.btCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new Point(0x120, 250);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(80, 0x1c);
            this.btCancel.TabIndex = 0x18;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.Location = new Point(0xca, 250);
            this.btOK.Name = "btOK";
            this.btOK.Size = new Size(80, 0x1c);
            this.btOK.TabIndex = 0x17;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.lbOutputFile.AutoSize = true;
            this.lbOutputFile.Location = new Point(14, 0x85);
            this.lbOutputFile.Name = "lbOutputFile";
            this.lbOutputFile.Size = new Size(0x45, 12);
            this.lbOutputFile.TabIndex = 12;
            this.lbOutputFile.Text = "出力ファイル :";
            this.btOutputFileClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btOutputFileClear.BackgroundImage = Properties.Resources.File_Clear;
            this.btOutputFileClear.BackgroundImageLayout = ImageLayout.Center;
            this.btOutputFileClear.Location = new Point(0x15d, 0x83);
            this.btOutputFileClear.Margin = new Padding(1);
            this.btOutputFileClear.Name = "btOutputFileClear";
            this.btOutputFileClear.Size = new Size(0x13, 0x13);
            this.btOutputFileClear.TabIndex = 15;
            this.btOutputFileClear.UseVisualStyleBackColor = true;
            this.btOutputFileClear.Click += new EventHandler(this.btOutputFileClear_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x180, 0x124);
            base.Controls.Add(this.btOutputFileClear);
            base.Controls.Add(this.btOutputFile);
            base.Controls.Add(this.lbOutputFile);
            base.Controls.Add(this.tbOutputFile);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.btProjectDirPath);
            base.Controls.Add(this.lbProjectDirPath);
            base.Controls.Add(this.partEnd);
            base.Controls.Add(this.tbProjectDirPath);
            base.Controls.Add(this.partProject);
            base.Controls.Add(this.tbProjectName);
            base.Controls.Add(this.lbProjectName);
            base.Controls.Add(this.partModel);
            base.Controls.Add(this.btInputFile);
            base.Controls.Add(this.tbInputFile);
            base.Controls.Add(this.lbInputFile);
            base.Controls.Add(this.tbBasicTemplateDesc);
            base.Controls.Add(this.btBasicTemplateEdit);
            base.Controls.Add(this.btBasicTemplateOpen);
            base.Controls.Add(this.lbBasicTemplateDesc);
            base.Controls.Add(this.btBasicRootDir);
            base.Controls.Add(this.tbBasicRootDir);
            base.Controls.Add(this.lbBasicRootDir);
            base.Controls.Add(this.partBasic);
            this.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            base.KeyPreview = true;
            this.MaximumSize = new Size(0x400, 330);
            this.MinimumSize = new Size(400, 330);
            base.Name = "ProjectPropertyForm";
            base.ShowHint = DockState.Float;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "プロジェクトのプロパティ";
            this.KeyDown += new KeyEventHandler(this.ProjectPropertyForm_KeyDown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
