/*
 * Collects the settings for a new model project in a modal dialog and writes them into the Manager
 * passed to the constructor. The constructor loads the smoothing values from that project's
 * config, fills the three combo boxes and then calls UpdateControlesEnabled. Every path or name
 * text change, and any change of output format, calls UpdateControlesEnabled again, so the OK
 * button is enabled only while the root directory, template description, input file, project name
 * and project directory are all non-empty. btOK_Click copies every control value into the project.
 * If the project file already exists and the user refuses to overwrite it, btOK_Click sets
 * DialogResult to No, and NewProjectForm_FormClosing then cancels the close so the dialog stays
 * open.
 */
using System;
using System.Windows.Forms;
using Mix.Tool.ModelEditor.Properties;
using System.IO;
using Mix.Tool.ModelEditor.Project;

namespace Mix.Tool.ModelEditor
{
    public partial class NewProjectForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Indexes into cbOutputFormat; they must match the order of the Items.Add calls in the
        /// constructor, because every switch on SelectedIndex relies on these values.
        /// </summary>
        private const int CB_OUTPUT_FORMAT_ACTOR = 0;
        private const int CB_OUTPUT_FORMAT_TERRAIN = 1;

        /// <summary>
        /// Indexes into cbOutputMotTimeMode, in the same order as its Items.Add calls.
        /// </summary>
        private const int CB_OUTPUT_MTM_30 = 0;
        private const int CB_OUTPUT_MTM_60 = 1;

        /// <summary>
        /// Indexes into cbOption; they follow the order of the three Items.Add calls and are mapped
        /// to ModelImportOption in btOK_Click.
        /// </summary>
        private const int CB_OPTION_DEFAULT = 0;
        private const int CB_OPTION_FBX_MAYA = 1;
        private const int CB_OPTION_FBX_3DSMAX = 2;

        /// <summary>
        /// The caller's Manager. The form changes its Template, Config, Name and paths in place and
        /// returns no separate result.
        /// </summary>
        private Manager project;

        /// <summary>
        /// 新しいプロジェクトを作るフォームオブジェクト
        /// </summary>
        /// <param name="_project">プロジェクトオブジェクト</param>
        public NewProjectForm(Manager _project)
        {
            // Must run first, because every control field stays null until InitializeComponent
            // creates it.
            InitializeComponent();

            project = _project;

            // 平滑化角
            cbSmooting.Checked = project.Config.Smooting.Enabled;
            // nudSmootingAngle accepts 0 to 90, and NumericUpDown rejects a value outside that
            // range with an exception, so a stored angle outside 0–90 fails here.
            nudSmootingAngle.Value = Convert.ToDecimal(project.Config.Smooting.Angle);

            // 出力フォーマット
            cbOutputFormat.Items.Add(Properties.Resources.OUTPUT_MODEL_FMT_ACTOR);
            cbOutputFormat.Items.Add(Properties.Resources.OUTPUT_MODEL_FMT_TERRAIN);
            // Setting the index raises SelectedIndexChanged. tbOutputFile is still empty at this
            // point, so the handler only refreshes the enabled states.
            cbOutputFormat.SelectedIndex = 0;

            cbOption.Items.Add(Properties.Resources.JP_DEFAULT);
            cbOption.Items.Add(Properties.Resources.IMPORT_OPT_FBX_Maya);
            cbOption.Items.Add(Properties.Resources.IMPORT_OPT_FBX_3DSMax);
            cbOption.SelectedIndex = 0;

            // 出力タイムモード
            cbOutputMotTimeMode.Items.Add(Properties.Resources.OUTPUT_MOT_TM_30);
            cbOutputMotTimeMode.Items.Add(Properties.Resources.OUTPUT_MOT_TM_60);
            // Motion time mode defaults to the 60 entry rather than the first item.
            cbOutputMotTimeMode.SelectedIndex = CB_OUTPUT_MTM_60;

            // Sets the starting enabled states. The text boxes are empty at this point, so OK
            // starts disabled and the template panel is locked.
            UpdateControlesEnabled();
        }

        #region event handler

        private void NewProjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only btOK_Click sets No, after an overwrite is declined. Cancelling the close keeps
            // the user's entries so they can choose another name or directory.
            if (DialogResult == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void tbBasicRootDir_TextChanged(object sender, EventArgs e)
        {
            UpdateControlesEnabled();
        }

        private void btBasicRootDir_Click(object sender, EventArgs e)
        {
            using (var f = new DirectoryBrowseDialog()) // ".Windows.Forms.FolderBrowserDialog" is strict against previous path existence.
            {
                f.Root = DirectoryBrowseDialog.RootType.Desktop;
                f.RootDirectoryName = string.Empty;
                // The current root directory text is passed in as the starting selection.
                f.DirectoryName = tbBasicRootDir.Text;

                if (f.ShowDialog() == DialogResult.OK)
                {
                    tbBasicRootDir.Text = f.DirectoryName;
                }
            }
        }

        private void tbBasicTemplateDesc_TextChanged(object sender, EventArgs e)
        {
            UpdateControlesEnabled();
        }

        private void btBasicTemplateOpen_Click(object sender, EventArgs e)
        {
            using (var f = new OpenFileDialog())
            {
                // When a template path is already known, the dialog opens in that path's
                // directory. If GetDirectoryName throws on the path, the dialog falls back to the
                // path's root.
                if (project.Template.FilePath.Length > 0)
                {
                    try { f.InitialDirectory = Path.GetDirectoryName(project.Template.FilePath); }
                    catch { f.InitialDirectory = Path.GetPathRoot(project.Template.FilePath); }

                    f.FileName = Path.GetFileName(project.Template.FilePath);
                }
                else
                {
                    f.InitialDirectory = string.Empty;
                    f.FileName = string.Empty;
                }

                f.Filter = Resources.FILE_FILTER_PTM;
                f.FilterIndex = 1;

                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The new path is stored before Load runs. If Load fails, the template keeps
                    // this path while the description box keeps its old text.
                    project.Template.FilePath = f.FileName;

                    try
                    {
                        project.Template.Load();

                        // Setting this text raises TextChanged. A non-empty description is what
                        // satisfies the template condition for enabling OK.
                        tbBasicTemplateDesc.Text = project.Template.Desc;
                    }
                    catch (Exception e1)
                    {
                        ShowErrorBox(Resources.PROJECT_TEMPLATE_OPEN_ERROR + e1.Message);
                    }
                }
            }
        }

        private void btBasicTemplateEdit_Click(object sender, EventArgs e)
        {
            // The editor gets the root directory text and the shared template object. Save runs
            // only when the editor returns OK.
            using (var f = new ProjectTemplateForm(tbBasicRootDir.Text, project.Template))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        project.Template.Save();

                        tbBasicTemplateDesc.Text = project.Template.Desc;
                    }
                    catch (Exception e1)
                    {
                        ShowErrorBox(Resources.PROJECT_TEMPLATE_SAVE_ERROR + e1.Message);
                    }
                }
            }
        }

        private void tbInputFile_TextChanged(object sender, EventArgs e)
        {
            UpdateControlesEnabled();
        }

        private void btInputFile_Click(object sender, EventArgs e)
        {
            using (var f = new OpenFileDialog())
            {
                f.Filter = Resources.FILE_FILTER_INPUTMODEL;
                f.FilterIndex = 1;

                if (tbInputFile.Text.Length > 0)
                {
                    // Each Path call can throw on a malformed string, so each one falls back in
                    // turn: directory, then root, then empty.
                    try { f.InitialDirectory = Path.GetDirectoryName(tbInputFile.Text); }
                    catch
                    {
                        try { f.InitialDirectory = Path.GetPathRoot(tbInputFile.Text); }
                        catch { f.InitialDirectory = string.Empty; }
                    }

                    try { f.FileName = Path.GetFileName(tbInputFile.Text); }
                    catch { f.FileName = string.Empty; }
                }
                else
                {
                    f.InitialDirectory = string.Empty;
                    f.FileName = string.Empty;
                }

                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Holds the directory of the previous input file, taken before tbInputFile is
                    // overwritten, so the project directory can be compared against it.
                    string f1 = ""; // 前に指定されてたプロジェクトファイルディレクトリパス

                    // パス取り出し
                    if (tbInputFile.Text.Length > 0)
                    {
                        try { f1 = Path.GetDirectoryName(tbInputFile.Text); }
                        catch { }
                    }

                    try
                    {
                        // The project directory follows the input file only while it is empty or
                        // still equals the old input's directory. For example, if the input moves
                        // from C:\a\m.fbx to C:\b\n.fbx, a project directory of C:\a becomes C:\b,
                        // but C:\out stays as it is.
                        string f2 = Path.GetDirectoryName(f.FileName);

                        // テキストボックスが空の時と、プロジェクトディレクトリパスが以前と同じ時
                        if (tbProjectDirPath.Text.Length == 0 || tbProjectDirPath.Text.Equals(f1))
                        {
                            tbProjectDirPath.Text = f2;
                        }
                    }
                    catch
                    {
                        // 問題なし
                    }

                    // The input text is assigned last, so the project directory has already been
                    // updated when this assignment's TextChanged refreshes the enabled states.
                    tbInputFile.Text = f.FileName;
                }
            }
        }

        /// <summary>
        /// Keeps the output path's directory and base name but swaps the extension to match the
        /// selected format. For example, C:\o\m plus the terrain extension resource gives C:\o\m
        /// followed by FILE_EXT_MTM.
        /// </summary>
        private void cbOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 出力ファイルパス
            if (tbOutputFile.Text.Length > 0)
            {
                string dir;
                try
                {
                    dir = Path.GetDirectoryName(tbOutputFile.Text);
                }
                catch
                {
                    try { dir = Path.GetPathRoot(tbOutputFile.Text); }
                    catch { dir = ""; }
                }

                string filename;
                try
                {
                    filename = Path.GetFileNameWithoutExtension(tbOutputFile.Text);
                }
                catch
                { filename = ""; }


                // 出力ファイルフォーマットのインデックスによって拡張子を選ぶ
                string ext;
                switch (cbOutputFormat.SelectedIndex)
                {
                    case CB_OUTPUT_FORMAT_ACTOR: ext = Resources.FILE_EXT_MAM; break;
                    case CB_OUTPUT_FORMAT_TERRAIN: ext = Resources.FILE_EXT_MTM; break;
                    // An unknown format index leaves ext empty. The branch below then throws on
                    // purpose, and the catch clears the output path.
                    default: ext = ""; break;
                }

                // 再準備
                try
                {
                    if (ext.Length > 0)
                    {
                        tbOutputFile.Text = Path.Combine(dir, filename) + ext;
                    }
                    else
                    {
                        throw new ArgumentException();
                    }
                }
                catch
                {
                    // Also reached when Path.Combine rejects dir or filename, so a malformed
                    // output path is cleared rather than kept.
                    tbOutputFile.Text = "";
                }
            }

            UpdateControlesEnabled();
        }

        private void tbOutputFile_TextChanged(object sender, EventArgs e)
        {
            UpdateControlesEnabled();
        }

        private void btOutputFile_Click(object sender, EventArgs e)
        {
            using (var f = new SaveFileDialog())
            {
                // Only the two known formats set a filter. Any other index leaves the dialog's
                // filter unset.
                switch (cbOutputFormat.SelectedIndex)
                {
                    case CB_OUTPUT_FORMAT_ACTOR: f.Filter = Resources.FILE_FILTER_MAM; break;
                    case CB_OUTPUT_FORMAT_TERRAIN: f.Filter = Resources.FILE_FILTER_MTM; break;
                }

                f.FilterIndex = 1;

                if (tbOutputFile.Text.Length > 0)
                {
                    try { f.InitialDirectory = Path.GetDirectoryName(tbOutputFile.Text); }
                    catch
                    {
                        try { f.InitialDirectory = Path.GetPathRoot(tbOutputFile.Text); }
                        catch { f.InitialDirectory = string.Empty; }
                    }

                    try { f.FileName = Path.GetFileName(tbOutputFile.Text); }
                    catch { f.FileName = string.Empty; }
                }
                else
                {
                    f.InitialDirectory = string.Empty;
                    f.FileName = string.Empty;
                }

                if (f.ShowDialog() == DialogResult.OK)
                {
                    tbOutputFile.Text = f.FileName;
                }

                // Runs whether or not the dialog was accepted.
                UpdateControlesEnabled();
            }
        }

        private void btOutputFileClear_Click(object sender, EventArgs e)
        {
            // An empty output path is allowed: UpdateControlesEnabled does not check tbOutputFile.
            tbOutputFile.Text = "";
        }

        private void tbProjectName_TextChanged(object sender, EventArgs e)
        {
            UpdateControlesEnabled();
        }

        private void tbProjectDirPath_TextChanged(object sender, EventArgs e)
        {
            UpdateControlesEnabled();
        }

        private void btProjectDirPath_Click(object sender, EventArgs e)
        {
            using (var f = new DirectoryBrowseDialog()) // ".Windows.Forms.FolderBrowserDialog" is strict against previous path existence.
            {
                f.Root = DirectoryBrowseDialog.RootType.Desktop;
                f.RootDirectoryName = string.Empty;
                f.DirectoryName = tbProjectDirPath.Text;

                if (f.ShowDialog() == DialogResult.OK)
                {
                    tbProjectDirPath.Text = f.DirectoryName;
                }
            }
        }

        /// <summary>
        /// This runs after the button's DialogResult of OK has been applied to the form. Leaving
        /// DialogResult as OK lets the dialog close, and changing it to No keeps the dialog open.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            project.RootDirectoryPath = tbBasicRootDir.Text;

            var r = new Mix.Tool.Math.Vector();
            var t = new Mix.Tool.Math.Vector();

            project.Config.InputFilePath = tbInputFile.Text;
            project.Config.OutputFilePath = tbOutputFile.Text;

            // This mapping must follow the same item order as the CB_OPTION constants. Any other
            // index throws a plain Exception out of the handler before the remaining settings are
            // written.
            switch (cbOption.SelectedIndex)
            {
                case CB_OPTION_DEFAULT: project.Config.Option = Graphics.ModelImportOption.Default; break;
                case CB_OPTION_FBX_MAYA: project.Config.Option = Graphics.ModelImportOption.FBX_Maya; break;
                case CB_OPTION_FBX_3DSMAX: project.Config.Option = Graphics.ModelImportOption.FBX_3DStudioMax; break;
                default: throw new Exception();
            }

            // Decimal values go through double to float. A value entered as 1.25, for example, is
            // stored as 1.25f.
            project.Config.Transform.Scaling = (float)Convert.ToDouble(nudS.Value);
            r.X = (float)Convert.ToDouble(nudRX.Value);
            r.Y = (float)Convert.ToDouble(nudRY.Value);
            r.Z = (float)Convert.ToDouble(nudRZ.Value);
            project.Config.Transform.Rotation = r;
            t.X = (float)Convert.ToDouble(nudTX.Value);
            t.Y = (float)Convert.ToDouble(nudTY.Value);
            t.Z = (float)Convert.ToDouble(nudTZ.Value);
            project.Config.Transform.Translation = t;

            project.Config.Smooting.Enabled = cbSmooting.Checked;
            project.Config.Smooting.Angle = (float)Convert.ToDouble(nudSmootingAngle.Value);

            switch (cbOutputFormat.SelectedIndex)
            {
                case CB_OUTPUT_FORMAT_ACTOR: project.Config.Format = ModelFormats.Actor; break;
                case CB_OUTPUT_FORMAT_TERRAIN: project.Config.Format = ModelFormats.Terrain; break;
                default: throw new Exception();
            }
            switch (cbOutputMotTimeMode.SelectedIndex)
            {
                case CB_OUTPUT_MTM_30: project.Config.OM_TimeMode = Graphics.ObjectModel.TimeModes.Frames30; break;
                case CB_OUTPUT_MTM_60: project.Config.OM_TimeMode = Graphics.ObjectModel.TimeModes.Frames60; break;
                default: throw new Exception();
            }
            // Cell size is written for both formats, even though its panel is disabled for Actor.
            // Each axis is between 1 and 1000 and defaults to 100.
            project.Config.MM_CellSize = new Mix.Tool.Math.Vector((float)nudOutputCellSizeX.Value, (float)nudOutputCellSizeY.Value, (float)nudOutputCellSizeZ.Value);

            // Name and DirectoryPath are assigned before project.FilePath is read for the
            // existence check below.
            project.Name = tbProjectName.Text;
            project.DirectoryPath = tbProjectDirPath.Text;

            // すでに同名のプロジェクトが存在する場合、警告
            if (System.IO.File.Exists(project.FilePath)
                && MessageDialog.ShowYN(string.Format(Properties.Resources.WARNING_PRJ_REWRITE, project.FilePath), Resources.TITLE, MessageDialogIcon.Warning) == DialogResult.No)
            {
                DialogResult = DialogResult.No;
            }
        }

        private void NewProjectForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview is true, so the form sees Escape before the focused control does, and
                // Escape closes the dialog with Cancel from any field.
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
        #endregion

        #region private関数

        /// <summary>
        /// Recomputes panel and OK button states from the current control values. Three conditions
        /// must all hold for OK: root directory and template description, then input file, then
        /// project name and project directory.
        /// </summary>
        private void UpdateControlesEnabled()
        {
            bool OK1 = false;
            bool OK2 = false;
            bool OK3 = false;

            // BasicGroup
            if (tbBasicRootDir.Text.Length > 0)
            {
                // The template panel can be used only once a root directory exists, since the
                // template editor receives that directory.
                panelTemplate.Enabled = true;

                if (tbBasicTemplateDesc.Text.Length > 0)
                    OK1 = true;
            }
            else
            {
                panelTemplate.Enabled = false;
            }

            // InputGroup
            OK2 = tbInputFile.Text.Length > 0;

            // OutputGroup
            switch (cbOutputFormat.SelectedIndex)
            {
                // Actor output uses the motion time mode, and Terrain output uses the cell size.
                // Any other index leaves both panels as they were.
                case CB_OUTPUT_FORMAT_ACTOR:
                    panelOutputCellSize.Enabled = false;
                    panelOutputMotTimeMode.Enabled = true;
                    break;

                case CB_OUTPUT_FORMAT_TERRAIN:
                    panelOutputCellSize.Enabled = true;
                    panelOutputMotTimeMode.Enabled = false;
                    break;
            }

            // ProjectGroup
            if (tbProjectName.Text.Length > 0 && tbProjectDirPath.Text.Length > 0)
                OK3 = true;
            else
                OK3 = false;

            // OKボタン
            if (OK1 && OK2 && OK3)
            {
                btOK.Enabled = true;
            }
            else
            {
                btOK.Enabled = false;
            }
        }

        /// <summary>
        /// Shows an error box with the application title and an OK button only; it is used for
        /// template load and save failures.
        /// </summary>
        private void ShowErrorBox(string mes)
        {
            MessageDialog.Show(mes, Resources.TITLE, MessageDialogButtons.OK, MessageDialogIcon.Error);
        }
        #endregion
    }
}
