/*
 * Builds, saves and tears down a model-editing project. Project loading starts with
 * NotifyBeginLoad, which shows a start layout. Load then queues a model import task followed by an
 * EndLoadTask on the background worker; their completion handlers set drawObject, restore the main
 * window and its docking layout, and raise EndLoad. Docking layouts are kept per edit style in
 * files under the project folder, with built-in defaults chosen by model type when a file cannot
 * be loaded. The nested ImportModelTask reapplies saved project XML (node visibility, dynamics
 * parts, material slots) to a freshly imported model, and ImportMapCollisionTask imports terrain
 * collision. Motion controller settings are written to XML by SaveMotionController.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Collections.Generic;

using Mix.Tool.Graphics;
using Mix.Tool.Dynamics;
using Mix.Tool.Dynamics.Design;
using WeifenLuo.WinFormsUI.Docking;
using Mix.Tool.ModelEditor.Properties;

namespace Mix.Tool.ModelEditor.Project
{
	/// <summary>
	/// モデル編集ツールのプロジェクトのマネージャーです
	/// </summary>
	public partial class Manager : IDisposable
	{
		// ------------------
		//  パブリック関数
		// ------------------

		/// <summary>
		/// インスタンスを破棄します
		/// </summary>
		public void Dispose()
		{
			// プロジェクトファイルに保存
			Dynamics.Save();

			// コンテンツを破棄
			CloseDockContents();

			// モデルオブジェクトを破棄
			ReleaseModel();

			// ログを消去
			log.Clear();
		}

		// ------------------
		//  プライベート関数
		// ------------------
		private static void SaveMotionController(XmlDocument doc, XmlElement elmMotCtrl, MotionController motCtrl)
		{
			// モーションの設定をXML形式で作成する
			foreach(Motion mot in motCtrl.Motions)
			{
				// e holds the element for the current motion; elm and attr are reused for each
				// child element and attribute in turn.
				XmlElement	e;
				XmlElement	elm;
				XmlAttribute attr;

				// Each motion becomes one element with three attributes, followed by child
				// elements in a fixed order: root transform, speed, blend ratio, loop, loop start,
				// loop end, save path, then one element per curve.
				e = doc.CreateElement( Resources.XML_PRJ_MOTION );
				attr = doc.CreateAttribute( Resources.XML_PRJ_DEFAULTNAME );	attr.Value = mot.DefaultName;		e.Attributes.Append( attr );
				attr = doc.CreateAttribute( Resources.XML_PRJ_NAME );			attr.Value = mot.Name;				e.Attributes.Append( attr );
				attr = doc.CreateAttribute( Resources.XML_PRJ_DEFAULT );		attr.Value = mot.Default.ToString();	e.Attributes.Append( attr );

				// Unlike the other settings, the root transform is a wrapper element whose nested
				// flags element carries the value attribute.
				elm = doc.CreateElement( Resources.XML_PRJ_ROOTTRANSFORM );
					e.AppendChild( elm );

					XmlElement flags;
					flags = doc.CreateElement( Resources.XML_PRJ_FLAGS );
					attr = doc.CreateAttribute( Resources.XML_PRJ_VALUE );	attr.Value = mot.RootTransform.ToString();	flags.Attributes.Append( attr );
					elm.AppendChild( flags );

				elm = doc.CreateElement( Resources.XML_PRJ_SPEED );
				attr = doc.CreateAttribute( Resources.XML_PRJ_VALUE );		attr.Value = mot.Speed.ToString();		elm.Attributes.Append( attr );
					e.AppendChild(elm);

				elm = doc.CreateElement( Resources.XML_PRJ_BLENDRATIO );
				attr = doc.CreateAttribute( Resources.XML_PRJ_VALUE );		attr.Value = mot.BlendRatio.ToString();	elm.Attributes.Append( attr );
					e.AppendChild(elm);

				elm = doc.CreateElement( Resources.XML_PRJ_LOOP );
				attr = doc.CreateAttribute( Resources.XML_PRJ_VALUE );		attr.Value = mot.Loop.ToString();		elm.Attributes.Append( attr );
					e.AppendChild(elm);

				elm = doc.CreateElement( Resources.XML_PRJ_LOOPSTARTTIME );
				attr = doc.CreateAttribute( Resources.XML_PRJ_VALUE );		attr.Value = mot.LoopStartTime.ToString();	elm.Attributes.Append( attr );
					e.AppendChild(elm);

				elm = doc.CreateElement( Resources.XML_PRJ_LOOPENDTIME );
				attr = doc.CreateAttribute( Resources.XML_PRJ_VALUE );		attr.Value = mot.LoopEndTime.ToString();	elm.Attributes.Append( attr );
					e.AppendChild(elm);

				elm = doc.CreateElement( Resources.XML_PRJ_SAVEFILEPATH );
				attr = doc.CreateAttribute( Resources.XML_PRJ_VALUE );		attr.Value = mot.SaveFilePath.ToString();	elm.Attributes.Append( attr );
					e.AppendChild(elm);

				// A curve is recorded only by its linked node name and enabled flag; no curve data
				// beyond these two values is written.
				foreach(MotionCurve curve in mot.Curves)
				{
					elm = doc.CreateElement( Resources.XML_PRJ_MOTCURVE );
					attr = doc.CreateAttribute( Resources.XML_PRJ_LINKNODENAME );	attr.Value = curve.LinkNodeName;		elm.Attributes.Append( attr );
					attr = doc.CreateAttribute( Resources.XML_PRJ_ENABLED );		attr.Value = curve.Enabled.ToString();	elm.Attributes.Append( attr );
					e.AppendChild(elm);
				}

				// The motion element is attached to the controller element only after all of its
				// children are built.
				elmMotCtrl.AppendChild(e);
			}
		}


		/// <summary>
		/// Closes every panel, then restores the layout saved for the given style from the project
		/// folder. If that fails for any reason, it loads a built-in default layout chosen by the
		/// model type and the style.
		/// </summary>
		private void LoadEditStyle(EditStyle loadEditStyle)
		{
			// コンテンツを破棄
			CloseDockContents();

			// Any exception from the file load, such as a missing or malformed layout file, falls
			// through to the default layout.
			try
			{
				// ドッキングパネルから取得してロードを試す
				dockPanel.LoadFromXml(GetEditStyleFilePath(loadEditStyle), deserializeDockContent);
			}
			catch
			{
				// If drawObject is neither an ObjectModel nor a MapModel, neither branch below
				// runs and s stays empty.
				string s = "";

				if(drawObject is ObjectModel)
				{
					// オブジェクトモデル
					switch(loadEditStyle)
					{
					// Object models have defaults for all three styles, and the Material default
					// is shared with map models.
					case EditStyle.Material:	s = Resources.defMaterial_es;			break;
					case EditStyle.Motion:		s = Resources.defMotion_ObjectModel_es;	break;
					case EditStyle.Physics:		s = Resources.defPhysics_ObjectModel_es;break;
					// An exception thrown here, inside the catch block, leaves the method and
					// reaches the caller.
					default:					throw new Exception("サポートされないエディットスタイルをロードしようとしました(オブジェクトモデル)");
					}
				}
				else if(drawObject is MapModel)
				{
					// マップモデル
					switch(loadEditStyle)
					{
					// Map models have no Motion default, so asking for the Motion style on a map
					// model whose file failed to load throws.
					case EditStyle.Material:	s = Resources.defMaterial_es;			break;
					case EditStyle.Physics:		s = Resources.defPhysics_MapModel_es;	break;
					default:					throw new Exception("サポートされないエディットスタイルをロードしようとしました(マップモデル)");
					}
				}

				// デフォルトのドッキング情報から取得してロードを試す
				using(MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(s)))
				{
					// The resource string is turned into bytes with Encoding.Unicode (UTF-16) so
					// the docking panel can read it as a stream.
					dockPanel.LoadFromXml(stream, deserializeDockContent);
				}
			}
		}

		/// <summary>
		/// Writes the current docking layout to the file for the given style, which is the same
		/// path LoadEditStyle reads from.
		/// </summary>
		private void SaveEditStyle(EditStyle saveEditStyle)
		{
			// The catch only rethrows with "throw;", so any exception, including one from
			// GetEditStyleFilePath, reaches the caller with its stack trace kept.
			try
			{
				// ドッキングパネルの状態を保存
				dockPanel.SaveAsXml(GetEditStyleFilePath(saveEditStyle));
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Builds dirPath/name/&lt;style file&gt;. For example, with dirPath "D" and name "N", the
		/// Motion style yields "D\N\" followed by the Motion layout file name.
		/// </summary>
		private string GetEditStyleFilePath(EditStyle editStyle)
		{
			try
			{
				string fp;

				switch(editStyle)
				{
				case EditStyle.Material:	fp = System.IO.Path.Combine(dirPath, name);	fp = System.IO.Path.Combine(fp, Resources.ES_FILE_MATERIAL);	break;
				case EditStyle.Motion:		fp = System.IO.Path.Combine(dirPath, name);	fp = System.IO.Path.Combine(fp, Resources.ES_FILE_MOTION);		break;
				case EditStyle.Physics:		fp = System.IO.Path.Combine(dirPath, name);	fp = System.IO.Path.Combine(fp, Resources.ES_FILE_PHYSICS);		break;
				// Any style other than the three handled ones throws, and the catch below passes
				// the exception on unchanged.
				default:					throw new Exception("サポートされないエディットスタイルのファイルパスを要求されました");
				}

				return fp;
			}
			catch
			{
				throw;
			}
		}


		private void NotifyBeginLoad()
		{
			// コンテンツを破棄
			if(BeginLoad != null) BeginLoad(this, new EventArgs());
			// Subscribers to BeginLoad are notified before the panels are closed, so they still see the
			// old contents.
			CloseDockContents();

			// にょろんと画面を開く
			using(MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(Resources.startDocking)))
			{
				// The start layout replaces the closed panels and stays in place until
				// Executed_EndLoadTask loads the layout for the saved style.
				dockPanel.LoadFromXml(stream, deserializeDockContent);
			}
		}

		private void NotifyEndLoad()
		{
			// The event carries no data; subscribers read the project state from the sender.
			if(EndLoad != null) EndLoad(this, new EventArgs());
		}


		/// <summary>
		/// Completion handler for both import task types. It ignores any other sender and takes the
		/// model built by the task as the object shown in the editor.
		/// </summary>
		private void Executed_ImportModelTask(object sender, EventArgs e)
		{
			if(sender is ImportModelTask)
			{
				ImportModelTask tsk = sender as ImportModelTask;		// 実行終了したモデルインポートタスク

				this.drawObject = tsk.Model;
			}
		}

		/// <summary>
		/// Completion handler for EndLoadTask. It restores the window size, state and layout,
		/// raises EndLoad and logs whether a project was created or opened.
		/// </summary>
		private void Executed_EndLoadTask(object sender, EventArgs e)
		{
			if(sender is EndLoadTask)
			{
				EndLoadTask tsk = sender as EndLoadTask;
				// The project file sits in a folder named after the project. For example, dirPath
				// "D" and name "N" give "D\N\N" plus the project extension.
				string dp = System.IO.Path.Combine(dirPath, name);
				string fp = System.IO.Path.Combine(dp, name + Resources.FILE_EXT_PRJ);

				this.mainWindow.Size = tsk.MainWndSize;
				this.mainWindow.WindowState = tsk.MainWndState;
				// The fallback in LoadEditStyle picks its default by drawObject's type, so
				// drawObject must already hold the imported model when this runs; Load queues the
				// import task ahead of this one for that reason.
				LoadEditStyle(tsk.MainWndStyle);
				// editStyle is recorded only after the layout load returns; if LoadEditStyle
				// throws, the previous style value stays.
				editStyle = tsk.MainWndStyle;

				NotifyEndLoad();

				// Any other task type is logged without a message.
				switch(tsk.Type)
				{
				case EndLoadTask.Types.New:
					Mix.Tool.Logger.Print(Logger.Type.INFO, "----------------------------------------------------------------------------------------------------");
					Mix.Tool.Logger.Print(Logger.Type.INFO, "  プロジェクトを作成しました : FilePath[" + fp + "]");
					break;
				case EndLoadTask.Types.Existing:
					Mix.Tool.Logger.Print(Logger.Type.INFO, "----------------------------------------------------------------------------------------------------");
					Mix.Tool.Logger.Print(Logger.Type.INFO, "  プロジェクトを開きました : FilePath[" + fp + "]");
					break;
				}
			}
		}


		/// <summary>
		/// Points the graphics manager at the project root, then loads the effect package described
		/// by the template's shader models, process flags, directory and package name.
		/// </summary>
		private void SetupGraphicsManager()
		{
			graphicsMgr.RootDirectoryPath = rootDirPath;
			graphicsMgr.EffectPackage.Load(this.template.ShaderModels, this.template.ShaderProcFlags, this.template.EffectPackageDirectoryPath, this.template.EffectPackageName);
		}

		/// <summary>
		/// Copies the import settings from this.config into a model-specific import configuration
		/// and queues an import task together with the saved XML to reapply. It then always queues
		/// an EndLoadTask carrying the window size, state and edit style.
		/// </summary>
		private void Load(EndLoadTask.Types type, string filePath,
			XmlElement elmModel,			List<XmlElement> elmMaterials,
			List<XmlElement> elmMotCtrls,	XmlElement elmMotUA,		XmlElement elmMotRoot,
			RootTransformFlags motRootTransformFlags,
			Size mainWndSize,		FormWindowState mainWndState,	EditStyle mainWndStyle)
		{
			// A format other than Actor or Terrain queues no import, and only the end-load task
			// runs, leaving drawObject as it was.
			if(this.config.Format == ModelFormats.Actor)
			{
				// The import settings are copied field by field; TimeMode applies only to object
				// models.
				ObjectModel.ImportConfig imgObjMdlConfig = new ObjectModel.ImportConfig();
				ObjectModel objMdl = new ObjectModel();

				imgObjMdlConfig.FilePath	= filePath;
				imgObjMdlConfig.Option		= this.config.Option;
				imgObjMdlConfig.Scaling		= this.config.Transform.Scaling;
				imgObjMdlConfig.Rotation	= this.config.Transform.Rotation;
				imgObjMdlConfig.Translation	= this.config.Transform.Translation;
				imgObjMdlConfig.Smooting	= this.config.Smooting.Enabled;
				imgObjMdlConfig.SmootingAngle = this.config.Smooting.Angle;
				imgObjMdlConfig.TimeMode	= this.config.OM_TimeMode;
				// The root transform flags are set on the new model before it is handed to the
				// task.
				objMdl.RootTransform.Active	= motRootTransformFlags;

				// Object model imports also receive the motion controller, motion UA and motion
				// root elements; the map model import below takes only the model and material
				// elements.
				backgroundWorker.AddTask(new ImportObjectModelTask(this.Dynamics.PhysicsMaterials, imgObjMdlConfig, objMdl, elmModel, elmMaterials, elmMotCtrls, elmMotUA, elmMotRoot),
					new EventHandler(Executed_ImportModelTask));
			}
			else if(this.config.Format == ModelFormats.Terrain)
			{
				// Map model imports take a cell size instead of a time mode, and they set no root
				// transform flags.
				MapModel.ImportConfig imgMpMdlConfig = new MapModel.ImportConfig();
				MapModel mpMdl = new MapModel();

				imgMpMdlConfig.FilePath		= filePath;
				imgMpMdlConfig.Option		= this.config.Option;
				imgMpMdlConfig.Scaling		= this.config.Transform.Scaling;
				imgMpMdlConfig.Rotation		= this.config.Transform.Rotation;
				imgMpMdlConfig.Translation	= this.config.Transform.Translation;
				imgMpMdlConfig.Smooting		= this.config.Smooting.Enabled;
				imgMpMdlConfig.SmootingAngle = this.config.Smooting.Angle;
				imgMpMdlConfig.CellSize		= this.config.MM_CellSize;

				backgroundWorker.AddTask(new ImportMapModelTask(this.Dynamics.PhysicsMaterials, imgMpMdlConfig, mpMdl, elmModel, elmMaterials),
					new EventHandler(Executed_ImportModelTask));
			}

			// This task is queued on every path, so EndLoad is raised even when no import was
			// queued.
			backgroundWorker.AddTask(new EndLoadTask(type, mainWndSize, mainWndState, mainWndStyle),
				new EventHandler(Executed_EndLoadTask));
		}


		/// <summary>
		/// Setting drawObject to null after Dispose makes a second call, for example from Dispose
		/// after an earlier release, do nothing.
		/// </summary>
		private void ReleaseModel()
		{
			if(drawObject != null)
			{
				drawObject.Dispose();
				drawObject = null;
			}
		}

		/// <summary>
		/// Always closes the first item until the collection is empty. This only ends if Close
		/// removes the content from dockPanel.Contents, and every content must be a DockContent,
		/// otherwise dock is null.
		/// </summary>
		private void CloseDockContents()
		{
			while(dockPanel.Contents.Count > 0)
			{
				DockContent dock = dockPanel.Contents[0] as DockContent;

				dock.Close();
			}
		}

		/// <summary>
		/// Writes "Width,Height"; for example, 800 by 600 gives "800,600". Parse_Size reads the
		/// same format back.
		/// </summary>
		private static string ToString_Size(Size size)
		{
			return size.Width.ToString() + "," + size.Height.ToString();
		}

		/// <summary>
		/// Exactly two comma-separated parts are parsed as integers, and any other count gives 0,0.
		/// For example, "800,600" gives 800 by 600, while "800" or "1,2,3" give 0 by 0. Non-numeric
		/// parts make Int32.Parse throw.
		/// </summary>
		private static Size Parse_Size(string str)
		{
			Size size = new Size();
			string[] values = str.Split(',');

			if(values.Length == 2)
			{
				size.Width = Int32.Parse(values[0]);
				size.Height = Int32.Parse(values[1]);
			}
			else
			{
				size.Width = 0;
				size.Height = 0;
			}

			return size;
		}



		#region プロジェクト生成・削除・インポートタスク

		/// <summary>
		/// マップコリジョンインポートタスクを表現します
		/// </summary>
		public class ImportMapCollisionTask : IBackgroundTask
		{
			// -----------
			//  変数
			// -----------
			private Terrain terrain;										// 地形オブジェクト
			/// <summary>
			/// The empty default is always replaced in the constructor, which rejects a null path.
			/// </summary>
			private string filePath = "";									// ファイルパス
			/// <summary>
			/// The constructor guarantees this is at least 1.
			/// </summary>
			private int serializeCapacity;									// シリアライズ容量


			// ------------------
			//  パブリック関数
			// ------------------
			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="_terrain">地形オブジェクト</param>
			/// <param name="_filePath">ファイルパス</param>
			/// <param name="_serializeCapacity">シリアライズ容量</param>
			public ImportMapCollisionTask(Terrain _terrain, string _filePath, int _serializeCapacity)
			{
				// The terrain must be in the Destroyed state before a new import; the checks run in
				// order, so a null terrain is reported before its state is read.
				if(_terrain == null)
					throw new System.ArgumentNullException("_terrain");
				else 
				if(_terrain.Status != TerrainStatus.Destroyed)
					throw new Exception("破棄されている状態でないとインポートはできません");
				else
				if(_filePath == null)
					throw new System.ArgumentNullException("_filePath");
				else
				if(_serializeCapacity <= 0)
					throw new System.ArgumentOutOfRangeException("_serializeCapacity は 1以上でなければなりません");

				// The terrain is initialized when the task is created, before OnExecute runs, so a
				// terrain that fails a check above is never initialized.
				this.terrain			= _terrain;							// 地形オブジェクト
				this.terrain.Initialize();									// 初期化

				this.filePath			= _filePath;
				this.serializeCapacity	= _serializeCapacity;
			}

			/// <summary>
			/// タスクが実行時に呼び出されるコールバック関数
			/// </summary>
			public void OnExecute()
			{
				// An Import failure is only logged at INFO level and swallowed, so the task itself
				// does not fail.
				try
				{
					terrain.Import(filePath, serializeCapacity);	// インポート開始
				}
				catch
				{
					Mix.Tool.Logger.Print(Logger.Type.INFO, "マップコリジョンをインポートに失敗しました(Import)");
				}
			}

			/// <summary>
			/// タスクが終了した際に実行されるコールバック関数
			/// </summary>
			public void OnFinish()
			{
				try
				{
					// The success message is logged only if ImportFinalize returns without
					// throwing; otherwise the failure message below is logged instead.
					terrain.ImportFinalize();
					Mix.Tool.Logger.Print(Logger.Type.INFO, "マップコリジョンをインポートしました");
				}
				catch
				{
					Mix.Tool.Logger.Print(Logger.Type.INFO, "マップコリジョンをインポートに失敗しました(ImportFinalize)");
				}
			}
		}

		/// <summary>
		/// モデルをインポートするタスクを表現します
		/// </summary>
		private abstract partial class ImportModelTask
		{
			// -----------
			//  変数
			// -----------
			protected Mix.Tool.Dynamics.PhysicsMaterialCollection	physicsMaterials;	// 物理マテリアルのコレクション
			/// <summary>
			/// The caller builds the model and passes it in; Model returns this same instance after
			/// the import, and Executed_ImportModelTask takes it as drawObject.
			/// </summary>
			protected Mix.Tool.Graphics.Model						model;				// 生成するモデル
			protected XmlElement									elmModel;			// モデルエレメント
			/// <summary>
			/// Null when there are no saved slots, for example for a new project;
			/// Finish_ApplyMaterialSlots then does nothing.
			/// </summary>
			protected List<XmlElement>								elmMaterialSlots;	// マテリアルスロットのエレメントのリスト

			/// <summary>
			/// 生成したモデルオブジェクトを取得します
			/// </summary>
			public Mix.Tool.Graphics.Model Model
			{
				// Returns the instance passed to the constructor, not a copy.
				get{return model;}
			}


			// ------------------
			//  パブリック関数
			// ------------------
			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="_physicsMaterials">生成時の物理マテリアルのコレクション</param>
			/// <param name="_model">生成するモデル</param>
			/// <param name="_elmModel">モデルのデータが書かれたエレメントオブジェクト</param>
			/// <param name="_elmMaterialSlots">マテリアルスロットのデータが書かれたエレメントオブジェクトのリスト</param>
			public ImportModelTask(
				Mix.Tool.Dynamics.PhysicsMaterialCollection _physicsMaterials,
				Mix.Tool.Graphics.Model						_model,
				XmlElement									_elmModel,
				List<XmlElement>							_elmMaterialSlots
				)
			{
				// All four arguments are stored as references without validation; null elements
				// are handled by the apply methods that read them.
				this.physicsMaterials	= _physicsMaterials;
				this.model				= _model;
				this.elmModel			= _elmModel;
				this.elmMaterialSlots	= _elmMaterialSlots;
			}

			// ------------------
			//  プライベート関数
			// ------------------
			/// <summary>
			/// ダイナミクスアクターのエレメントのセットアップコールバック関数です
			/// </summary>
			/// <param name="elmActor">アクターのインフォメーションが格納されたエレメントオブジェクト</param>
			/// <param name="boundingBoxes">アクターへ追加するバウンディングボックスのコレクションオブジェクト</param>
			/// <param name="actor">生成されたアクタデザインオブジェクト</param>
			/// <param name="name">割当ノードの名前</param>
			protected virtual void OnDynamicsActor(XmlElement elmActor, BoundingBoxCollection boundingBoxes, Actor actor, string name)
			{
			}

			/// <summary>
			/// ダイナミクスパーツのエレメントのセットアップコールバック関数です
			/// </summary>
			/// <param name="elmPart">パーツのインフォメーションが格納されたエレメントオブジェクト</param>
			/// <param name="boundingBoxes">パーツへ追加するバウンディングボックスのコレクションオブジェクト</param>
			/// <param name="part">生成されたパーツデザインオブジェクト</param>
			/// <param name="nodeName">割当ノードの名前</param>
			protected virtual void OnDynamicsPart(XmlElement elmPart, BoundingBoxCollection boundingBoxes, Part part, string nodeName)
			{
			}

			/// <summary>
			/// ダイナミクステレインのエレメントのセットアップコールバック関数です
			/// </summary>
			/// <param name="elmTerrain">地形インフォメーションが格納されたエレメントオブジェクト</param>
			/// <param name="terrain">生成された地形デザインオブジェクト</param>
			protected virtual void OnDynamicsTerrain(XmlElement elmTerrain, Terrain terrain)
			{
			}

			/// <summary>
			/// Walks the direct children of the saved model element. A node element is applied only
			/// if its name matches the model's root node, and a dynamics element is passed to
			/// Execute_ApplyModel_Dynamics. A null elmModel applies nothing.
			/// </summary>
			protected void Execute_ApplyModel()
			{
				// モデルの設定をロード
				if(elmModel != null)
				{
					// The foreach casts every child to XmlElement, so a comment or text node here
					// would throw InvalidCastException.
					foreach(XmlElement elmNode in elmModel.ChildNodes)
					{
						if(elmNode.Name.Equals(Resources.XML_PRJ_NODE))
						{
							// ノード名が一致するか判定
							try
							{
								// A missing name attribute, or any exception thrown while applying
								// the node tree, is swallowed by the empty catch. Settings applied
								// before the failure stay in place.
								XmlAttribute nameAttr = elmNode.Attributes[Resources.XML_PRJ_NAME];			// ノードの名前
								if(model.RootNode.Name.Equals(nameAttr.Value))
									Execute_ApplyNode(elmNode, model.RootNode);		// ノードアプライ
							}
							catch
							{
							}
						}
						else if(elmNode.Name.Equals(Resources.XML_PRJ_DYNAMICS))
						{
							// Unlike the node branch, a failure here is not caught and leaves the
							// method.
							Execute_ApplyModel_Dynamics(elmNode);
						}
					}
				}

			}

			/// <summary>
			/// SaveNode の出力を読み戻します : メッシュノードの表示、ノードのダイナミクスパーツ、名前の一致する子ノード
			/// </summary>
			protected void Execute_ApplyNode(XmlElement elmNode, Mix.Tool.Graphics.Node node)
			{
				// Visibility is applied only to mesh nodes and only when the attribute is present;
				// bool.Parse throws on values other than true or false.
				XmlAttribute visibleAttr = elmNode.Attributes[Resources.XML_PRJ_VISIBLE];
				if((visibleAttr != null) && (node is MeshNode))
					(node as MeshNode).Visible = bool.Parse(visibleAttr.Value);

				foreach(XmlElement elmChild in elmNode.ChildNodes)
				{
					if(elmChild.Name.Equals(Resources.XML_PRJ_DYNAMICS))
					{
						foreach(XmlElement elmPart in elmChild.ChildNodes)
						{
							// Part elements reach OnDynamicsPart only when the node's dynamics
							// designer is a Part; otherwise they are ignored.
							if(elmPart.Name.Equals(Resources.XML_PRJ_DYNAMICS_PART) && (node.DynamicsDesigner is Part))
								OnDynamicsPart(elmPart, node.BoundingBoxes, node.DynamicsDesigner as Part, node.Name);
						}
					}
					else if(elmChild.Name.Equals(Resources.XML_PRJ_NODE))
					{
						// 子ノードは名前で探す(見つからないノードは無視)
						int index = node.Childs.IndexOfName(elmChild.Attributes[Resources.XML_PRJ_NAME].Value);
						// Saved child nodes that no longer exist in the model are skipped, while a
						// child element without a name attribute throws.
						if(index >= 0)
							Execute_ApplyNode(elmChild, node.Childs[index]);
					}
				}
			}

			/// <summary>
			/// モデルのダイナミクスエレメント(SaveDynamics_Actor / SaveDynamics_Terrain の出力)を適用します
			/// </summary>
			protected void Execute_ApplyModel_Dynamics(XmlElement elmDynamics)
			{
				// Actor elements are applied only to object models and terrain elements only to
				// map models; any other combination or element name is ignored. The actor callback
				// gets "" as its node name.
				foreach(XmlElement elm in elmDynamics.ChildNodes)
				{
					if(elm.Name.Equals(Resources.XML_PRJ_DYNAMICS_ACTOR) && (model is ObjectModel))
					{
						ObjectModel objModel = model as ObjectModel;
						OnDynamicsActor(elm, objModel.BoundingBoxes, objModel.DynamicsDesigner as Actor, "");
					}
					else if(elm.Name.Equals(Resources.XML_PRJ_DYNAMICS_TERRAIN) && (model is MapModel))
					{
						OnDynamicsTerrain(elm, (model as MapModel).DynamicsDesigner);
					}
				}
			}

			/// <summary>
			/// SaveMaterialSlot の出力を読み戻します(新規プロジェクトではリストが null)。
			/// スロットはデフォルト名で探し、デフォルトマテリアル以外のマテリアルは追加します
			/// </summary>
			protected void Finish_ApplyMaterialSlots()
			{
				// No saved slots means the imported material slots are left as they are.
				if(elmMaterialSlots == null)
					return;

				foreach(XmlElement elmSlot in elmMaterialSlots)
				{
					try
					{
						// The saved slot is matched to the model's slot by DefaultName, and the
						// first match wins.
						string defName = elmSlot.Attributes[Resources.XML_PRJ_DEFAULTNAME].Value;
						MaterialSlot slot = null;
						foreach(MaterialSlot s in model.MaterialSlots)
						{
							if(s.DefaultName.Equals(defName))
							{
								slot = s;
								break;
							}
						}
						// A saved slot with no matching slot in the model is skipped silently.
						if(slot == null)
							continue;

						slot.Name = elmSlot.Attributes[Resources.XML_PRJ_NAME].Value;
						// If several materials are flagged as default, the last one found is
						// reused.
						Material defMat = null;
						foreach(Material m in slot.Materials)
						{
							if(m.IsDefault)
								defMat = m;
						}

						foreach(XmlElement elmMat in elmSlot.ChildNodes)
						{
							// A saved default material overwrites the slot's existing default; any
							// other entry adds a new material. For example, saved entries
							// [default, non-default] on a slot holding only its default material
							// M0 update M0 and add one material.
							Material mat = (bool.Parse(elmMat.Attributes[Resources.XML_PRJ_DEFAULT].Value) && (defMat != null)) ? defMat : slot.Materials.Add();
							mat.Name = elmMat.Attributes[Resources.XML_PRJ_NAME].Value;
							Finish_ApplyMaterial(elmMat, mat, "");
							// The active flag can be set by several entries; the last one flagged
							// active stays active.
							if(bool.Parse(elmMat.Attributes[Resources.XML_PRJ_ACTIVE].Value))
								slot.Materials.ActiveMaterial = mat;
						}
					}
					catch
					{
						// An error in one slot stops the rest of that slot but not the loop, so
						// any later slots are still applied.
						Logger.Print(Logger.Type.ERROR, "  マテリアルスロットの設定に失敗 : プロジェクトファイルのフォーマットが異常です");
					}
				}
			}

			/// <summary>
			/// マテリアルの設定エレメントを適用します。group は親のグループエレメントの名前です(直下は "")
			/// </summary>
			private static void Finish_ApplyMaterial(XmlElement elmParent, Material mat, string group)
			{
				// A child without a value attribute is treated as a group and applied recursively
				// with its own name as the group. A child with a value is matched by group first,
				// then by name, and unknown names are ignored.
				foreach(XmlElement e in elmParent.ChildNodes)
				{
					string n = e.Name;
					XmlAttribute attr = e.Attributes[Resources.XML_PRJ_VALUE];
					if(attr == null)
					{
						// グループ(テクスチャマッピング、シャドウ、ディフューズ、スペキュラ、エミッシブ、バンプ)
						Finish_ApplyMaterial(e, mat, n);
						continue;
					}
					string v = attr.Value;

					// An empty group means the element is a direct child of the material element.
					if(group.Length == 0)
					{
						if(n.Equals(Resources.XML_PRJ_SAVEFILEPATH))					mat.SaveFilePath = v;
						else if(n.Equals(Resources.XML_PRJ_SHADERTYPE))				mat.ShaderType = (ShaderTypes)Enum.Parse(typeof(ShaderTypes), v);
						else if(n.Equals(Resources.XML_PRJ_AMBIENT_COLOR))			mat.AmbientColor = Mix.Tool.Math.Vector.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_BOTH_LIGHTING))			mat.BothLighting = bool.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_BLENDMODE))				mat.BlendMode = (BlendModes)Enum.Parse(typeof(BlendModes), v);
						else if(n.Equals(Resources.XML_PRJ_TRANSPARENCY))			mat.TransparencyEnabled = bool.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_TRANSPARENCY_METHOD))	mat.TransparencyMethod = (TransparencyMethods)Enum.Parse(typeof(TransparencyMethods), v);
						else if(n.Equals(Resources.XML_PRJ_ZWRITE))					mat.ZWrite = bool.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_SOFTEDGE))				mat.SoftEdgeEnabled = bool.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_SOFTEDGE_TICKNESS))		mat.SoftEdgeTickness = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_BACKCULLING))			mat.Backculling = bool.Parse(v);
					}
					else if(group.Equals(Resources.XML_PRJ_TEXTUREMAPPING))
					{
						// Parse and Enum.Parse failures propagate to the catch in
						// Finish_ApplyMaterialSlots, which abandons the rest of that slot.
						if(n.Equals(Resources.XML_PRJ_FILTER))						mat.TextureMapping.FilterType = (TextureFilterTypes)Enum.Parse(typeof(TextureFilterTypes), v);
						else if(n.Equals(Resources.XML_PRJ_ADDRESS))				mat.TextureMapping.AddressType = (TextureAddressTypes)Enum.Parse(typeof(TextureAddressTypes), v);
					}
					else if(group.Equals(Resources.XML_PRJ_SHADOWMAPPING))
					{
						if(n.Equals(Resources.XML_PRJ_RECEIVE))						mat.ShadowMapping.Receive = bool.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_CAST))					mat.ShadowMapping.Cast = bool.Parse(v);
					}
					else if(group.Equals(Resources.XML_PRJ_DIFFUSE))
					{
						// For the texture file names in this and the following groups, an empty
						// value means no texture and skips LoadTexture.
						if(n.Equals(Resources.XML_PRJ_TYPE))						mat.Diffuse.Type = (DiffuseTypes)Enum.Parse(typeof(DiffuseTypes), v);
						else if(n.Equals(Resources.XML_PRJ_COLOR))					mat.Diffuse.Color = Mix.Tool.Math.Vector.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_TEXTUREFILENAME))		{ if(v.Length > 0) mat.Diffuse.LoadTexture(v); }
						else if(n.Equals(Resources.XML_PRJ_FRESNEL))				mat.Diffuse.Fresnel = bool.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_FRESNEL_INTENSITY))		mat.Diffuse.FresnelRatio = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_RL))						mat.Diffuse.RimLighting = bool.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_RL_HARDNESS))			mat.Diffuse.RimLightingHardness = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_RL_SCALE))				mat.Diffuse.RimLightingScale = float.Parse(v);
					}
					else if(group.Equals(Resources.XML_PRJ_SPECULAR))
					{
						if(n.Equals(Resources.XML_PRJ_TYPE))						mat.Specular.Type = (SpecularTypes)Enum.Parse(typeof(SpecularTypes), v);
						else if(n.Equals(Resources.XML_PRJ_COLOR))					mat.Specular.Color = Mix.Tool.Math.Vector.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_TEXTUREFILENAME))		{ if(v.Length > 0) mat.Specular.LoadTexture(v); }
						else if(n.Equals(Resources.XML_PRJ_HARDNESS))				mat.Specular.Hardness = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_SCALE))					mat.Specular.Scale = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_FRESNEL))				mat.Specular.CookTorranceFresnel = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_ROUGHNESS))				mat.Specular.CookTorranceRoughness = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_REFLECT_TYPE))			mat.Specular.ReflectType = (ReflectTypes)Enum.Parse(typeof(ReflectTypes), v);
						else if(n.Equals(Resources.XML_PRJ_REFLECT_SCALE))			mat.Specular.ReflectScale = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_REFLECT_INTENSITY))		mat.Specular.ReflectIntensity = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_REFLECT_BIAS))			mat.Specular.ReflectBias = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_REFLECT_EXP))			mat.Specular.ReflectExprosure = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_REFLECT_BUMP_RATIO))		mat.Specular.ReflectBumpRatio = float.Parse(v);
					}
					else if(group.Equals(Resources.XML_PRJ_EMISSIVE))
					{
						if(n.Equals(Resources.XML_PRJ_COLOR))						mat.Emissive.Color = Mix.Tool.Math.Vector.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_TEXTUREFILENAME))		{ if(v.Length > 0) mat.Emissive.LoadTexture(v); }
						else if(n.Equals(Resources.XML_PRJ_SCALE))					mat.Emissive.Scale = float.Parse(v);
					}
					else if(group.Equals(Resources.XML_PRJ_BUMP))
					{
						if(n.Equals(Resources.XML_PRJ_TEXTUREFILENAME))				{ if(v.Length > 0) mat.Bump.LoadTexture(v); }
						else if(n.Equals(Resources.XML_PRJ_PARALLAXMAPPING))		mat.Bump.ParallaxEnabled = bool.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_PARALLAXMAPPING_HS))		mat.Bump.ParallaxHeightScale = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_PARALLAXMAPPING_SAMPLE))	mat.Bump.ParallaxSample = int.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_WAVE_TYPE))				mat.Bump.WaveType = (WaveTypes)Enum.Parse(typeof(WaveTypes), v);
						else if(n.Equals(Resources.XML_PRJ_WAVE_DIR))				mat.Bump.WaveDir = (WaveDirs)Enum.Parse(typeof(WaveDirs), v);
						else if(n.Equals(Resources.XML_PRJ_WAVE_INVERT))			mat.Bump.WaveInvert = bool.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_WAVE_VEL))				mat.Bump.WaveVelocity = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_WAVE_UV))				mat.Bump.WaveUVOffset = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_WAVE_GAP))				mat.Bump.WaveGap = float.Parse(v);
						else if(n.Equals(Resources.XML_PRJ_WAVE_REFRACTION))		mat.Bump.WaveRefraction = float.Parse(v);
					}
				}
			}
		}

		#endregion
	}
}
