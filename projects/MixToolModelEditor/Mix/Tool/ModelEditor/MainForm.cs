/*
 * Builds the editor's main window: a menu, a log box along the bottom and a docking panel filling
 * the rest. Initialize must run before Poll, any menu job or closing, because it creates the
 * scene, the background worker and the project manager they all use. CreateDockContent is the
 * factory both for the start layout and for the layouts the project manager rebuilds. It records
 * the latest outliner, asset and editor forms in fields and wires their events into a chain:
 * outliner selection to the asset form, and asset selections to the matching editors. After a load
 * or a style change, RequestSelections makes the source forms raise their selections again so
 * newly built editors are filled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Mix.Tool.Graphics;
using Mix.Tool.Dynamics.Design;
using Mix.Tool.ModelEditor.Properties;

namespace Mix.Tool.ModelEditor
{
	/// <summary>
	/// メインウィンドウ
	/// Holds the docking panel, the menu of the project's jobs and the log. Program hands it the
	/// engine's graphics manager and dynamics world (Initialize) and calls Poll once a frame.
	/// </summary>
	public class MainForm : Form
	{
		private Mix.Tool.Graphics.Manager graphicsMgr;
		private Dynamics.World dynamicsWorld;
		private Scene scene;
		private DockPanel dockPanel = new DockPanel();
		private TextBox tbLog = new TextBox();
		private Project.BackgroundWorker backgroundWorker;
		private Project.Manager project;
		/// <summary>
		/// The items SetProjectItemsEnabled switches on and off together. The whole edit-style
		/// submenu is among them, so no style can be picked without a project.
		/// </summary>
		private ToolStripItem[] projectItems;
		/// <summary>
		/// Held apart because its enabled state also depends on the loaded model's type.
		/// </summary>
		private ToolStripItem motionStyle;

		// The docked forms that are joined to each other (the latest of each kind).
		private OutlinerForm outliner;
		private AssetForm asset;
		private MaterialEditorForm materialEditor;
		private KinematicCharacterEditorForm kinematicCharacterEditor;
		private ActorRigidBodyEditorForm rigidBodyEditor;
		private ShapeEditorForm shapeEditor;
		private JointEditorForm jointEditor;
		private TerrainRigidBodyEditorForm terrainEditor;
		private MotionOutlinerForm motionOutliner;
		private MotionEditorForm motionEditor;

		public MainForm()
		{
			Text = Resources.TITLE;
			Size = new Size(1280, 800);

			dockPanel.Dock = DockStyle.Fill;
			dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
			dockPanel.Theme = new PlainTheme();

			tbLog.Dock = DockStyle.Bottom;
			tbLog.Height = 120;
			tbLog.Multiline = true;
			tbLog.ReadOnly = true;
			tbLog.ScrollBars = ScrollBars.Vertical;

			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("ファイル(&F)");
			file.DropDownItems.Add("新規プロジェクト(&N)...", null, delegate { Run(NewProject); });
			file.DropDownItems.Add("開く(&O)...", null, delegate { Run(OpenProject); });
			// The delegate reads project only when clicked, so it reaches the manager created
			// later in Initialize.
			ToolStripItem save = file.DropDownItems.Add("保存(&S)", null, delegate { Run(project.Save); });
			ToolStripItem close = file.DropDownItems.Add("閉じる(&C)", null, delegate { Run(CloseProject); });
			file.DropDownItems.Add(new ToolStripSeparator());
			ToolStripItem property = file.DropDownItems.Add("プロジェクトのプロパティ(&P)...", null, delegate { Run(EditProjectProperty); });
			file.DropDownItems.Add(new ToolStripSeparator());
			file.DropDownItems.Add("終了(&X)", null, delegate { Close(); });

			ToolStripMenuItem style = new ToolStripMenuItem("エディットスタイル(&E)");
			style.DropDownItems.Add("マテリアル(&M)", null, delegate { Run(delegate { SetEditStyle(EditStyle.Material); }); });
			motionStyle = style.DropDownItems.Add("モーション(&O)", null, delegate { Run(delegate { SetEditStyle(EditStyle.Motion); }); });
			style.DropDownItems.Add("物理(&P)", null, delegate { Run(delegate { SetEditStyle(EditStyle.Physics); }); });

			ToolStripMenuItem tool = new ToolStripMenuItem("ツール(&T)");
			tool.DropDownItems.Add("環境設定(&P)...", null, delegate { new PreferenceForm(graphicsMgr, scene).Show(dockPanel); });

			menu.Items.AddRange(new ToolStripItem[] { file, style, tool });
			projectItems = new ToolStripItem[] { save, close, property, style };

			// WinForms docks in reverse order of addition, so the menu and log take the top and
			// bottom first and dockPanel, added first, fills what remains.
			Controls.Add(dockPanel);
			Controls.Add(tbLog);
			Controls.Add(menu);
			MainMenuStrip = menu;
			// project is still null here, so motionStyle stays enabled, but its parent style menu
			// is disabled.
			SetProjectItemsEnabled(false);
		}

		/// <summary>
		/// Creates the scene, the background worker and the project manager over the engine's parts,
		/// and shows the start layout.
		/// </summary>
		public void Initialize(Mix.Tool.Graphics.Manager _graphicsMgr, Dynamics.World _dynamicsWorld)
		{
			graphicsMgr = _graphicsMgr;
			dynamicsWorld = _dynamicsWorld;
			scene = new Scene();
			backgroundWorker = new Project.BackgroundWorker(16);
			// The manager receives CreateDockContent so its own layout loads build forms through
			// the same wiring.
			project = new Project.Manager(backgroundWorker, graphicsMgr, scene, this, dockPanel, CreateDockContent);
			project.EndLoad += Project_EndLoad;
			project.Log.TextChanged += Log_TextChanged;

			// The layout resource is a string, so it is turned into UTF-16 bytes for LoadFromXml.
			// No project is loaded yet, so every form gets a null model.
			using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(Resources.startDocking)))
			{
				dockPanel.LoadFromXml(stream, CreateDockContent);
			}
		}

		/// <summary>
		/// 毎フレームの処理: finished background tasks and the motion forms.
		/// </summary>
		public void Poll()
		{
			backgroundWorker.Poll();
			// The user may have closed a motion form, and IsDisposed keeps a closed one from being
			// polled.
			if (motionOutliner != null && !motionOutliner.IsDisposed) motionOutliner.Poll();
			if (motionEditor != null && !motionEditor.IsDisposed) motionEditor.Poll();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// DrawObject is null when no project is loaded, so CloseProject is skipped.
			if (project.DrawObject != null)
			{
				CloseProject();
			}
			backgroundWorker.Dispose();
		}

		/// <summary>
		/// Returns a new dock form for the persist string (the form's type name) of a layout, joined
		/// to the project and to the forms it feeds.
		/// </summary>
		private IDockContent CreateDockContent(string persistString)
		{
			// May be null, as in the start layout. Each form keeps the model it was built with.
			Model model = project.DrawObject;

			// Layouts name forms by full type name. Renaming or moving a form class leaves its
			// entry unmatched, and it reaches the null at the end.
			if (persistString == typeof(PreviewForm).ToString())
			{
				PreviewForm f = new PreviewForm(scene, model, dynamicsWorld, project.Preview);
				// The start layout's preview has no model to pick from.
				if (model != null) f.MeshSelected += delegate(object sender, PreviewForm.MeshSelectEventArgs e)
				{
					model.SelectedMeshKey = e.Key;
					if (outliner != null && !outliner.IsDisposed) outliner.UpdateSelectedNode();
				};
				return f;
			}
			if (persistString == typeof(OutlinerForm).ToString())
			{
				// Only the newest outliner is kept. The asset and preview handlers use whichever
				// one the field holds when they fire.
				outliner = new OutlinerForm();
				outliner.Source = model;
				// The handlers read the fields at event time, not at wiring time. An editor
				// created after the asset form is still reached, and a closed one is skipped by
				// IsDisposed.
				outliner.SelectedObjectChanged += delegate(object sender, OutlinerForm.ObjectEventArg e)
				{
					if (asset != null && !asset.IsDisposed) asset.Source = e.Object;
				};
				return outliner;
			}
			if (persistString == typeof(AssetForm).ToString())
			{
				asset = new AssetForm(backgroundWorker);
				// If the editor does not exist yet, the selection is dropped. RequestSelections
				// raises it again once the whole layout is built.
				asset.SelectedMaterialChanged += delegate(object sender, AssetForm.MaterialEventArgs e)
				{
					if (materialEditor != null && !materialEditor.IsDisposed)
						materialEditor.Source = e.IsAvailable ? new MaterialEditorSource(e.MaterialSlot, e.Material) : null;
				};
				asset.SelectedKinematicCharacterChanged += delegate(object sender, AssetForm.KinematicCharacterEventArgs e)
				{
					if (kinematicCharacterEditor != null && !kinematicCharacterEditor.IsDisposed) kinematicCharacterEditor.Source = e.DynamicsDesigner;
				};
				asset.SelectedRigidBodyChanged += delegate(object sender, AssetForm.RigidBodyEventArgs e)
				{
					if (rigidBodyEditor != null && !rigidBodyEditor.IsDisposed) rigidBodyEditor.Source = e.BasicChild;
				};
				asset.SelectedShapeChanged += delegate(object sender, AssetForm.ShapeEventArgs e)
				{
					if (shapeEditor != null && !shapeEditor.IsDisposed) shapeEditor.Source = e.IsAvailable ? new ShapeEditorSource(e.Document, e.Shape) : null;
				};
				asset.SelectedJointChanged += delegate(object sender, AssetForm.JointEventArgs e)
				{
					if (jointEditor != null && !jointEditor.IsDisposed) jointEditor.Source = e.DynamicsDesigner;
				};
				asset.SelectedTerrainChanged += delegate(object sender, AssetForm.TerrainEventArgs e)
				{
					// The editor lists the parts it is given, so it gets the terrain once imported.
					if (terrainEditor != null && !terrainEditor.IsDisposed) terrainEditor.Source = e.IsAvailable && e.Document.DynamicsDesigner.Status == TerrainStatus.Available ? e.Document.DynamicsDesigner : null;
				};
				return asset;
			}
			// The assignment both records the new editor for the asset handlers and returns it to
			// the docking panel.
			if (persistString == typeof(MaterialEditorForm).ToString()) return materialEditor = new MaterialEditorForm(graphicsMgr);
			if (persistString == typeof(KinematicCharacterEditorForm).ToString()) return kinematicCharacterEditor = new KinematicCharacterEditorForm(project.Dynamics);
			if (persistString == typeof(ActorRigidBodyEditorForm).ToString()) return rigidBodyEditor = new ActorRigidBodyEditorForm(project.Dynamics);
			if (persistString == typeof(ShapeEditorForm).ToString()) return shapeEditor = new ShapeEditorForm(project.Dynamics);
			if (persistString == typeof(JointEditorForm).ToString()) return jointEditor = new JointEditorForm();
			if (persistString == typeof(TerrainRigidBodyEditorForm).ToString()) return terrainEditor = new TerrainRigidBodyEditorForm(project.Dynamics.PhysicsMaterials);
			if (persistString == typeof(MotionOutlinerForm).ToString())
			{
				motionOutliner = new MotionOutlinerForm();
				// as yields null for any model that is not an ObjectModel, such as a map model.
				motionOutliner.Model = model as ObjectModel;
				motionOutliner.SelectedMotionChanged += delegate(Motion motion)
				{
					if (motionEditor != null && !motionEditor.IsDisposed) motionEditor.Motion = motion;
				};
				return motionOutliner;
			}
			if (persistString == typeof(MotionEditorForm).ToString()) return motionEditor = new MotionEditorForm();
			// Forms created without a field assignment are not linked to other forms.
			if (persistString == typeof(MotionManagerForm).ToString()) return new MotionManagerForm(model as ObjectModel);
			if (persistString == typeof(PhysicsManagerForm).ToString()) return new PhysicsManagerForm(project.Dynamics);
			if (persistString == typeof(PhysicsMaterialEditorForm).ToString()) return new PhysicsMaterialEditorForm(project.Dynamics);
			if (persistString == typeof(PreferenceForm).ToString()) return new PreferenceForm(graphicsMgr, scene);
			return null;
		}

		/// <summary>
		/// The forms of a new layout learn the current selections.
		/// </summary>
		private void RequestSelections()
		{
			// The outliner goes first so the asset form has its source before it re-raises each
			// selection kind to the editors.
			if (outliner != null && !outliner.IsDisposed) outliner.RequestSelectedObjectChangedEvent();
			if (asset != null && !asset.IsDisposed)
			{
				asset.RequestMaterialEvent();
				asset.RequestKinematicCharacterEvent();
				asset.RequestCollisionEvent();
				asset.RequestRigidBodyEvent();
				asset.RequestShapeEvent();
				asset.RequestJointEvent();
			}
		}

		private void Project_EndLoad(object sender, EventArgs e)
		{
			// The scene shows the new model, or nothing if loading left no DrawObject.
			scene.DrawObject = project.DrawObject;
			RequestSelections();
			// This also re-checks whether the motion style is allowed for the new model.
			SetProjectItemsEnabled(project.DrawObject != null);
		}

		private void Log_TextChanged(Project.Log.TextChangedEventArgs e)
		{
			// An empty message means the log was emptied, and any other message becomes one line.
			if (e.Message.Length == 0) tbLog.Clear();
			else tbLog.AppendText(e.Message + Environment.NewLine);
		}

		private void NewProject()
		{
			using (NewProjectForm f = new NewProjectForm(project))
			{
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					// The current project is closed only after OK, so cancelling keeps it open.
					if (project.DrawObject != null) CloseProject();
					project.Load();
				}
			}
		}

		private void OpenProject()
		{
			using (OpenFileDialog f = new OpenFileDialog())
			{
				// The pattern and its display text are both the project extension with a leading
				// wildcard.
				f.Filter = "*" + Resources.FILE_EXT_PRJ + "|*" + Resources.FILE_EXT_PRJ;
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					if (project.DrawObject != null) CloseProject();
					project.Load(f.FileName);
				}
			}
		}

		private void CloseProject()
		{
			// The scene drops the model before the project that owns it is disposed.
			scene.DrawObject = null;
			project.Dispose();
			// Dispose empties the project's log without an event, so its view is emptied here.
			tbLog.Clear();
			SetProjectItemsEnabled(false);
		}

		private void EditProjectProperty()
		{
			using (ProjectPropertyForm f = new ProjectPropertyForm(project))
			{
				// Cancel leaves the project as it was.
				if (f.ShowDialog(this) == DialogResult.OK) project.Refresh();
			}
		}

		private void SetEditStyle(EditStyle style)
		{
			project.EditStyle = style;
			// The style change can bring up new forms, which then need the current selections.
			RequestSelections();
		}

		private void SetProjectItemsEnabled(bool enabled)
		{
			foreach (ToolStripItem item in projectItems) item.Enabled = enabled;
			// A map model has no motion layout.
			motionStyle.Enabled = !(project != null && project.DrawObject is MapModel);
		}

		/// <summary>
		/// Runs a menu job; a failure is shown to the user.
		/// </summary>
		private void Run(Action job)
		{
			// Any exception from the job ends it at that point and appears as an error dialog.
			// Changes made before the throw stay in place.
			try
			{
				job();
			}
			catch (Exception ex)
			{
				MessageDialog.ShowOK(ex.Message, Resources.TITLE, MessageDialogIcon.Error);
			}
		}
	}
}
