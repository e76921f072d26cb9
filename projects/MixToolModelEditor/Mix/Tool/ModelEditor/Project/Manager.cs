/*
 * Creates, opens and saves a model-editor project stored as an XML file, and keeps the template,
 * config, dynamics, scene and graphics settings that go with it. A new project writes a skeleton
 * file before the model is built. An existing file is parsed element by element: simple sections
 * are applied at once, while model, material-slot and motion elements are collected and handed to
 * the eleven-argument Load overload. That overload needs the template, the graphics manager setup
 * and the dynamics data to be ready first. Save writes every section back, then has the model
 * write its own files. BeginLoad and EndLoad bracket each load, including failed ones.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using Mix.Tool;
using Mix.Tool.Graphics;
using Mix.Tool.Dynamics;
using Mix.Tool.Dynamics.Design;
using Mix.Tool.Math;

namespace Mix.Tool.ModelEditor.Project
{
    public partial class Manager : IDisposable
    {
        #region 公開メソッド

        /// <summary>
        /// ロード開始
        /// </summary>
        public event System.EventHandler BeginLoad = null;

        /// <summary>
        /// ロード終了
        /// </summary>
        public event System.EventHandler EndLoad = null;

        /// <summary>
        /// Root directory read from and written to the basic section of the project file; it is
        /// separate from the project's own directory.
        /// </summary>
        public string RootDirectoryPath
        {
            get { return rootDirPath; }
            set { rootDirPath = value; }
        }

        /// <summary>
        /// Template whose file path LoadBasic fills; it is loaded only after the whole project file
        /// has been parsed.
        /// </summary>
        public Template Template
        {
            get { return template; }
        }

        /// <summary>
        /// Dynamics data; the constructor subscribes to its ChangedState event, so physics
        /// materials are reassigned whenever it reports a true state.
        /// </summary>
        public Dynamics Dynamics
        {
            get { return dynamics; }
        }

        public Config Config
        {
            get { return config; }
        }

        /// <summary>
        /// Project name, used both as the folder under DirectoryPath and as the base of the project
        /// file name.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        } 
  
        /// <summary>
        /// Parent directory of the project folder; LoadProject overwrites it with the value stored
        /// in the file.
        /// </summary>
        public string DirectoryPath
        {
            get { return dirPath; }
            set { dirPath = value; }
        }

        /// <summary>
        /// Derived on every read from dirPath and name, so it follows any change to either.
        /// </summary>
        public string FilePath
        {
            get
            {
                // Example: dirPath "D:\Work" and name "Hero" give the folder D:\Work\Hero and the
                // file D:\Work\Hero\Hero followed by the project extension.
                string DirPath = System.IO.Path.Combine(dirPath, name);
                return System.IO.Path.Combine(DirPath,
                                              name + Properties.Resources.FILE_EXT_PRJ);
            }
        }

        public Preview Preview
        {
            get { return preview; }
        }

        public Log Log
        {
            get { return log; }
        }

        /// <summary>
        /// Model being edited; null until a load builds one and after ReleaseModel clears a failed
        /// load.
        /// </summary>
        public Model DrawObject
        {
            get { return drawObject; }
        }

        /// <summary>
        /// Switching style first stores the data of the old style and then loads the new one.
        /// </summary>
        public EditStyle EditStyle
        {
            get
            {
                return editStyle;
            }
            set
            {
                // Assigning the current style again is a no-op, so its data is neither stored nor
                // reloaded.
                if (editStyle != value)
                {
                    SaveEditStyle(editStyle);
                    LoadEditStyle(value);

                    // Set only after both calls return, so if either throws the old style stays
                    // current.
                    editStyle = value;
                }
            }
        }

        /// <summary>
        /// Keeps references to the shared graphics objects, window and docking panel; this class
        /// does not create them.
        /// </summary>
        public Manager(BackgroundWorker _backgroundWorker,
                       Graphics.Manager _graphicsMgr, Graphics.Scene _scene,
                       Form _mainForm, WeifenLuo.WinFormsUI.Docking.DockPanel _dockPanel, WeifenLuo.WinFormsUI.Docking.DeserializeDockContent _deserializeDockContent)
        {
            backgroundWorker = _backgroundWorker;

            graphicsMgr = _graphicsMgr;
            scene = _scene;
            mainWindow = _mainForm;
            dockPanel = _dockPanel;
            deserializeDockContent = _deserializeDockContent;

            // The dynamics field is set by its initializer before this body runs, so subscribing
            // here cannot hit null.
            dynamics.ChangedState
                += new Dynamics.ChangedStateEventHandler(Dynamics_ChangedState);
        }

        /// <summary>
        /// Starts a new project: writes the initial project file, then builds the model from
        /// config.InputFilePath with default view settings.
        /// </summary>
        public void Load()
        {
            // 描画モデルは破棄しておく
            if (drawObject != null)
            {
                // A model still held from an earlier load must be released first, otherwise this
                // throws before anything is written.
                throw new Exception(Mix.Tool.ModelEditor.Properties.Resources.PROJECT_NOT_DISPOSE_MES);
            }

            string DirPath;
            string FilePath;

            try
            {
                // Same layout as the FilePath property: a folder named after the project holding a
                // file of the same name.
                DirPath = System.IO.Path.Combine(dirPath, name);
                FilePath = System.IO.Path.Combine(DirPath,
                                                  name + Properties.Resources.FILE_EXT_PRJ);
            }
            catch
            {
                throw;
            }

            try
            {
                XmlDocument myDoc = new XmlDocument();

                // Has no effect if the folder already exists, so an existing project folder is
                // reused.
                System.IO.Directory.CreateDirectory(DirPath);
                // The root element returned here is the parent that each following section writer
                // adds its element under.
                XmlElement ThisProject = SaveRoot(myDoc);
                                         SaveBasic(myDoc, ThisProject);
                                         SaveConfig(myDoc, ThisProject);
                                         SaveProject(myDoc, ThisProject);

                // The skeleton file is written before the model exists, so the project file is on
                // disk even if the model build below fails.
                myDoc.Save(FilePath);
            }
            catch
            {
                // 保存ログを出力
                log.Save(System.IO.Path.Combine(DirPath, Properties.Resources.FILENAME_LOGTEXT));

                // BeginLoad has not been raised yet, so a failure here rethrows without an
                // EndLoad.
                throw;
            }

            // From here on every failure path must raise EndLoad before rethrowing, so listeners
            // always see a matching end.
            NotifyBeginLoad();
            SetupGraphicsManager();     // システム関数のセット

            // モデル作成
            try
            {
                // A new project has no saved model, slot, motion or root-motion elements, so nulls
                // are passed; every bone flag, the current window size and state, and the material
                // style are the defaults.
                Load(EndLoadTask.Types.New, config.InputFilePath,
                     null, null, null, null, null,
                     RootTransformFlags.All, mainWindow.Size, mainWindow.WindowState, 
                     EditStyle.Material);
            }
            catch
            {
                NotifyEndLoad();
                throw;
            }
        }

        /// <summary>
        /// Opens an existing project file: parses its sections, loads the template and dynamics,
        /// then builds the model from the collected elements.
        /// </summary>
        public void Load(string filePath)
        {
            // 描画モデルは破棄しておく
            if (drawObject != null)
            {
                // Same guard as the new-project Load: the previous model must be released first.
                throw new Exception(Mix.Tool.ModelEditor.Properties.Resources.PROJECT_NOT_DISPOSE_MES);
            }

            // Defaults kept when the file has no main-window section; once that section is found,
            // LoadMainWnd replaces all three window and style values.
            Size WndSize = mainWindow.Size;
            // When the section is missing the state is Normal, whereas LoadMainWnd starts from the
            // window's current state.
            FormWindowState WndState = FormWindowState.Normal;
            EditStyle InitEditStyle = EditStyle.Material;
            List<XmlElement> MaterialSlotElms = new List<XmlElement>();
            List<XmlElement> MotCollGroupElms = new List<XmlElement>();
            XmlElement UseableActionsElm = null;
            XmlElement RootMotionElm = null;
            XmlElement ModelElm = null;
            // Stays at All unless a preview section sets it through LoadPreview.
            RootTransformFlags DrawBoneFlag = RootTransformFlags.All;

            // Raised before parsing, so each catch below ends with NotifyEndLoad.
            NotifyBeginLoad();

            // ファイル読み込み
            try
            {
                XmlDocument doc = new XmlDocument();
                // A malformed file makes XmlDocument.Load throw XmlException, which the catch
                // below rethrows after EndLoad.
                doc.Load(filePath);
                // The project root is expected to be the document's first child node.
                XmlElement PrjRoot = doc.FirstChild as XmlElement;

                // The root element name must match the project root name exactly (case-sensitive
                // Equals).
                if (!PrjRoot.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PRJ_ROOT))
                {
                    NotifyEndLoad();
                    throw new Exception(Mix.Tool.ModelEditor.Properties.Resources.ILLEGAL_FILE_FORMAT);
                }

                // The version attribute must equal the one supported value exactly; any other
                // version is rejected rather than converted.
                if (!PrjRoot.Attributes[Properties.Resources.XML_PRJ_VERSION].Value.Equals(Properties.Resources.XML_PRJ_VERSION_VALUE))
                {
                    NotifyEndLoad();
                    throw new Exception(Mix.Tool.ModelEditor.Properties.Resources.NOT_SUPPORT_VERSION_STR);
                }

                // Element names are matched one by one; names not listed are skipped without
                // error.
                foreach (XmlElement baseElm in PrjRoot.ChildNodes)
                {
                    // 個々のデータ
                    if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_BASIC))
                    {
                        LoadBasic(baseElm);
                    }
                    else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_CONFIG))
                    {
                        LoadConfig(baseElm);
                    }
                    else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS))
                    {
                        LoadDynamics(baseElm);
                    }
                    else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_PROJECT))
                    {
                        LoadProject(baseElm);
                    }
                    else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_MAINWINDOW))
                    {
                        // Overwrites the window size, state and initial edit style all at once,
                        // each seeded with a default inside LoadMainWnd.
                        LoadMainWnd(baseElm, out WndSize, out WndState, out InitEditStyle);
                    }
                    else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_PREF))
                    {
                        LoadPreference(baseElm);
                    }
                    else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_PREVIEW))
                    {
                        LoadPreview(baseElm, out DrawBoneFlag);
                    }
                    else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_MODEL))
                    {
                        // Model-dependent elements are only collected here; they are applied after
                        // the template and dynamics are loaded. If the element appears more than
                        // once, the last one wins.
                        ModelElm = baseElm;
                    }
                    else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_MATERIALSLOT))
                    {
                        // Material slots and motion-controller groups can appear several times, so
                        // each occurrence is kept in order in a list.
                        MaterialSlotElms.Add(baseElm);
                    }
                    else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_MOTIONCTRL))
                    {
                        MotCollGroupElms.Add(baseElm);
                    }
                    else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_UAMOTIONS))
                    {
                        UseableActionsElm = baseElm;
                    }
                    else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_ROOT_MOTION))
                    {
                        RootMotionElm = baseElm;
                    }
                }
            }
            catch
            {
                // 万が一に備えて例外で終了する。
                NotifyEndLoad();
                // By this point the loop has set the template and dynamics file paths that the
                // next two steps load from.
                throw;
            }
 
            // テンプレートの読み込み
            // ※注意 : SetupGraphicsManagerにて使用
            try
            {
                // 読み込みを行う前に再度設定し直す
                template.Load();
            }
            catch
            {
                // Template load failures still end the load for listeners before the exception
                // propagates.
                NotifyEndLoad();
                throw;
            }
            // システム関数のセット
            SetupGraphicsManager();

            // ダイナミクス関連の読み込み
            // ※注意 : Load()にて使用
            try
            {
                // Runs after the parse loop because LoadDynamics only stores the file path; the
                // model build below relies on the loaded dynamics data.
                dynamics.Load();
            }
            catch
            {
                NotifyEndLoad();
                throw;
            }

            // プロジェクト作成
            try
            {
                // Builds the model and applies the collected elements, the bone draw flags and the
                // saved window and style state.
                Load(EndLoadTask.Types.Existing, config.InputFilePath,
                     ModelElm, MaterialSlotElms, MotCollGroupElms, UseableActionsElm, RootMotionElm,
                     DrawBoneFlag, WndSize, WndState, InitEditStyle);
            }
            catch
            {
                // ロード中に例外が発生する可能性があるので、
                // ロードに失敗したら読み込んだデータはすべて破棄する
                ReleaseModel();

                // ReleaseModel runs first so a partly built model is dropped and the drawObject
                // guard does not block the next load.
                NotifyEndLoad();
                throw;
            }
        }

        /// <summary>
        /// Writes the project XML, then the model, material, motion, effect and log files. A loaded
        /// model is required: drawObject is dereferenced inside the XML step, so without one that
        /// step throws after saving the log.
        /// </summary>
        public void Save()
        {
            string DirPath;
            string FilePath;
            string LogPath;

            try
            {
                // Paths are rebuilt from the current dirPath and name, so a renamed project is
                // saved into its new folder.
                DirPath = System.IO.Path.Combine(dirPath, name);
                FilePath = System.IO.Path.Combine(DirPath,
                                                  name + Properties.Resources.FILE_EXT_PRJ);
                // The log file sits in the project folder next to the project file.
                LogPath = System.IO.Path.Combine(DirPath, Properties.Resources.FILENAME_LOGTEXT);
            }
            catch
            {
                throw;
            }

            try
            {
                // The folder may not exist yet, for example after DirectoryPath or Name was
                // changed.
                System.IO.Directory.CreateDirectory(DirPath);
            }
            catch
            {
                // 保存ログを出力
                log.Save(LogPath);

                // Each failure writes the log before rethrowing, so messages gathered so far are
                // kept on disk.
                throw;
            }

            // モデルエディタのスタイルによって保存するデータを変更する
            try
            {
                // Stores the data of the style in use, the same step the EditStyle setter takes
                // when leaving a style, so it is part of what is written below.
                SaveEditStyle(editStyle);
            }
            catch
            {
                // 保存ログを出力
                log.Save(LogPath);

                throw;
            }

            try
            {
                XmlDocument myDoc = new XmlDocument();

                // Sections are written in a fixed order; the reader does not depend on this order,
                // since it matches elements by name.
                XmlElement ThisProject = SaveRoot(myDoc);
                                         SaveBasic(myDoc, ThisProject);

                                         SaveDynamics(myDoc, ThisProject);

                                         SaveConfig(myDoc, ThisProject);

                                         SaveProject(myDoc, ThisProject);

                                         SaveMainWindow(myDoc, ThisProject);
                                         SavePreference(myDoc, ThisProject);
                                         SavePreview(myDoc, ThisProject);

                                         // The model is passed explicitly; material slots, root
                                         // motion and motion controllers follow as separate
                                         // root-level elements, matching what Load(filePath)
                                         // collects.
                                         SaveModel(myDoc, ThisProject, drawObject);
                // マテリアルスロットの保存
                foreach (MaterialSlot matSlot in drawObject.MaterialSlots)
                {
                    // One element per slot, which is why the reader collects slots into a list.
                    SaveMaterialSlot(myDoc, ThisProject, matSlot);
                }

                // 移動ダイアグラムの保存
                if (drawObject is ObjectModel)
                {
                    // Only an ObjectModel has root motion and motion controllers saved; other
                    // model types skip both.
                    SaveRootMotion(myDoc, ThisProject, drawObject as ObjectModel);
                }

                // インスタンスの保存
                if (drawObject is ObjectModel)
                {
                    SaveMotionControllers(myDoc, ThisProject, drawObject as ObjectModel);
                }

                // Overwrites any existing project file at the same path.
                myDoc.Save(FilePath);


                // ログメッセージ
                Logger.Print(Logger.Type.INFO, "----------------------------------------------------------------------------------------------------");
                // Logged only after the XML file has been saved without an exception.
                Logger.Print(Logger.Type.INFO, "  プロジェクトを保存しました : FilePath[" + FilePath + "]");
            }
            catch
            {
                // 保存ログを出力
                log.Save(LogPath);

                throw;
            }

            // 個々のファイルの保存
            if (config.OutputFilePath.Length > 0)
            {
                // エクスポート（書き出し）用モデルファイル名を変更（リロードも行わない）
                drawObject.ModelFilePath = config.OutputFilePath;

                // A false return is logged but not thrown, so the remaining files are still saved.
                if (!drawObject.SaveModel())
                {
                    // 保存ログを出力
                    log.Save(LogPath);
                }
            }

            // マテリアルデータの保存は、モデルを再読み込みしなくても、個々のマテリアルに対して
            // mtlファイルが設定されていれば保存しておく
            if (!drawObject.SaveMaterials())
            {
                // 保存ログを出力
                log.Save(LogPath);
            }

            // Motions are saved after ModelFilePath may have been changed above, so they follow
            // the export model path.
            if (drawObject is ObjectModel)
            {
                // モーションデータ（個々の読み込んだモーション）
                // （注）エクスポート（書き出し）用モデルの変更後に呼び出す必要がある
                var ObjModel = DrawObject as ObjectModel;
                // As with the model and materials, failure only writes the log; Save still returns
                // normally.
                if (!ObjModel.SaveMotions())
                {
                    // 保存ログを出力
                    log.Save(LogPath);
                }
            }

            // エフェクトファイルの保存
            graphicsMgr.EffectPackage.Save();

            // ログ出力
            // エラー発生時に出力しなかったファイルがあれば、ここで出力しておく
            try
            {
                // 保存ログを出力
                log.Save(LogPath);
            }
            catch
            {
                // Only a failure of this final log write reaches the caller; earlier false returns
                // do not.
                throw;
            }
        }

        /// <summary>
        /// Re-applies the graphics manager setup with the current template and settings without
        /// reloading the project.
        /// </summary>
        public void Refresh()
        {
            SetupGraphicsManager();
        }

        #endregion


        #region プライベートメソッド

        /// <summary>
        /// Only a true state triggers assignment; a false state leaves the physics materials as
        /// they are.
        /// </summary>
        private void Dynamics_ChangedState(object sender, Dynamics.ChangedStateEventArgs e)
        {
            // （読み込んだじゃなくて）プロジェクト作成時のみデフォルトデータを設定させる
            if (e.State)
            {
                // 物理マテリアルの割り当て
                Dynamics_AssignPhysicsMaterial();
            }
        }

        /// <summary>
        /// ダイナミクスデザインに物理マテを割り当て
        /// </summary>
        private void Dynamics_AssignPhysicsMaterial()
        {
            // The count check keeps index 0 valid for parts and children that have no material
            // yet.
            if (drawObject != null && dynamics.PhysicsMaterials.Count > 0)
            {
                // Models that are neither ObjectModel nor MapModel get no assignment.
                if (drawObject is ObjectModel)
                {
                    // オブジェクトの割り当て
                    Dynamics_AssignPhysicsMaterial(drawObject as ObjectModel);
                }
                else if (drawObject is MapModel)
                {
                    // マップの割り当て
                    Dynamics_AssignPhysicsMaterial(drawObject as MapModel);
                }
            }  
        }

        /// <summary>
        /// Handles the model's own dynamics designer first, then walks the node tree from the root.
        /// </summary>
        private void Dynamics_AssignPhysicsMaterial(ObjectModel objModel)
        {
            if (objModel.DynamicsDesigner != null)
            {
                Dynamics_AssignPhysicsMaterial(objModel.DynamicsDesigner);
            }

            if (objModel.RootNode != null)
            {
                Dynamics_AssignPhysicsMaterial(objModel.RootNode);
            }
        }

        /// <summary>
        /// Example: a terrain part holding a material named "Rock" is given the entry named "Rock"
        /// from dynamics.PhysicsMaterials, replacing its own instance; a part with none gets the
        /// first entry.
        /// </summary>
        private void Dynamics_AssignPhysicsMaterial(MapModel mapModel)
        {
            if (mapModel.DynamicsDesigner != null)
            {
                foreach (TerrainPart Part in mapModel.DynamicsDesigner.Parts)
                {
                    // 新規作成の場合、物理マテが登録されているのは先頭
                    if (Part.PhysicsMaterial != null)
                    {
                        // データ名称に同じものが登録されているものを割り当てる
                        Part.PhysicsMaterial = dynamics.PhysicsMaterials[Part.PhysicsMaterial.Name];
                    }
                    else
                    {
                        // Falls back to the first material; the caller has already checked that
                        // the list is not empty.
                        Part.PhysicsMaterial = dynamics.PhysicsMaterials[0];
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first recursion: each node's designer is handled before its children, down to the
        /// leaves.
        /// </summary>
        private void Dynamics_AssignPhysicsMaterial(Node node)
        {
            if (node.DynamicsDesigner != null)
            {
               Dynamics_AssignPhysicsMaterial(node.DynamicsDesigner);
            }

            foreach (Node node_ in node.Childs)
            {
                Dynamics_AssignPhysicsMaterial(node_);
            }
        }

        /// <summary>
        /// Same name-based rule as for terrain parts, applied to each child of a dynamics designer.
        /// </summary>
        private void Dynamics_AssignPhysicsMaterial(Basic dynBasic)
        {
            foreach (BasicChild cld in dynBasic.Childs)
            {
                // 新規作成の場合、cld.pmのList<PhysicsMaterial>には値が登録されていない
                // そのためdynamics.PhysicsMaterials[...]から取得して登録する必要がある
                if (cld.PhysicsMaterial != null)
                {
                    // データ名称に同じものが登録されているものを割り当てる
                    cld.PhysicsMaterial = dynamics.PhysicsMaterials[cld.PhysicsMaterial.Name];
                }
                else
                {
                    // The caller's count check guarantees at least one material here.
                    cld.PhysicsMaterial = dynamics.PhysicsMaterials[0];
                }
            }
        }

        /// <summary>
        /// Reads the value attribute of each known child; a known child without that attribute
        /// makes the Value access throw, and unknown children are ignored.
        /// </summary>
        private void LoadBasic(XmlElement elm)
        {
            foreach (XmlElement baseElm in elm.ChildNodes)
            {
                if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_ROOTDIRPATH))
                {
                    rootDirPath = baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_TEMPLATEFILEPATH))
                {
                    // Only the path is stored; the template itself is loaded later, after the
                    // whole file has been parsed.
                    template.FilePath = baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                }
            }
        }

        /// <summary>
        /// Each known child replaces one config field; fields without a child keep their current
        /// values.
        /// </summary>
        private void LoadConfig(XmlElement elm)
        {
            foreach (XmlElement baseElm in elm.ChildNodes)
            {
                if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_INPUTFILEPATH))
                {
                    config.InputFilePath =
                        baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_OUTPUTFILEPATH))
                {
                    config.OutputFilePath =
                        baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_OPTION))
                {
                    // Enum.Parse throws ArgumentException if the stored name is not a member,
                    // which aborts the load through the caller's catch.
                    config.Option =
                    (ModelImportOption)Enum.Parse(typeof(ModelImportOption),
                                                  baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_SCALING))
                {
                    // float.Parse uses the current culture's number format, so the stored text
                    // must match the format in effect when reading.
                    config.Transform.Scaling =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_ROTATION))
                {
                    config.Transform.Rotation =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_TRANSLATION))
                {
                    config.Transform.Translation =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_SMOOTING))
                {
                    config.Smooting.Enabled =
                        bool.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_SMOOTING_ANGLE))
                {
                    config.Smooting.Angle =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_FORMAT))
                {
                    config.Format =
                    (ModelFormats)Enum.Parse(typeof(ModelFormats),
                                             baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_MOTTIMEMODE))
                {
                    config.OM_TimeMode =
                    (ObjectModel.TimeModes)Enum.Parse(typeof(ObjectModel.TimeModes),
                                                      baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_CELLSIZE))
                {
                    config.MM_CellSize =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_IMPORT_COLLISION_FILEPATH))
                {
                    config.MM_InputCollisionFilePath =
                        baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                }
            }
        }

        /// <summary>
        /// Stores only the dynamics file path; dynamics.Load reads the data after parsing.
        /// </summary>
        private void LoadDynamics(XmlElement elm)
        {
            foreach (XmlElement baseElm in elm.ChildNodes)
            {
                if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_FILEPATH))
                {
                    dynamics.FilePath = baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                }
            }
        }

        /// <summary>
        /// Replaces name and dirPath with the stored values, so FilePath afterwards comes from the
        /// file's contents, not from the path that was opened.
        /// </summary>
        private void LoadProject(XmlElement elm)
        {
            foreach (XmlElement baseElm in elm.ChildNodes)
            {
                if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_NAME))
                {
                    name = baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_DIRPATH))
                {
                    dirPath = baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                }
            }
        }

        /// <summary>
        /// Reads the saved main-window size, state and edit style; the caller applies them when it
        /// builds the model.
        /// </summary>
        private void LoadMainWnd(
            XmlElement elm,
            out Size size, out FormWindowState state, out EditStyle style)
        {
            // Out values are seeded with the current window size and state and the material style,
            // so missing children leave these defaults.
            size = mainWindow.Size;
            state = mainWindow.WindowState;
            style = EditStyle.Material;

            foreach (XmlElement baseElm in elm.ChildNodes)
            {
                if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_SIZE))
                {
                    size = Parse_Size(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_STATE))
                {
                    state =
                    (FormWindowState)Enum.Parse(typeof(FormWindowState),
                                                baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_STYLE))
                {
                    style =
                    (EditStyle)Enum.Parse(typeof(EditStyle),
                                         baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
            }
        }

        /// <summary>
        /// Routes scene and control children to their readers; other children are ignored.
        /// </summary>
        private void LoadPreference(XmlElement elm)
        {
            foreach (XmlElement baseElm in elm.ChildNodes)
            {
                if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_SCENE))
                {
                    LoadPreference_Scene(baseElm);
                }
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_CONTROL))
                {
                    LoadPreference_Control(baseElm);
                }
            }
        }

        /// <summary>
        /// Applies the view settings straight to the shared scene and to the graphics manager's
        /// perspective while the file is still being parsed.
        /// </summary>
        private void LoadPreference_Scene(XmlElement elm)
        {
            foreach (XmlElement baseElm in elm.ChildNodes)
            {
                // backgroundColor
                if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_BG_COLOR))
                {
                    scene.General.BackgroundColor =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // gridColor
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_GRID_COLOR))
                {
                    scene.Grid.Color =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // gridPitch
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_GRID_PITCH))
                {
                    scene.Grid.Pitch =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // gridExtent
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_GRID_EXTENT))
                {
                    scene.Grid.Extent =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // textColor
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_TEXT_COLOR))
                {
                    scene.General.TextColor =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // lightAmbientColor
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_LIGHT_AMBIENT_COLOR))
                {
                    scene.Light.AmbientColor =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // lightDiffuseColor
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_LIGHT_DIFFUSE_COLOR))
                {
                    scene.Light.DiffuseColor =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // lightShading
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_LIGHT_SHADING))
                {
                    scene.Light.Shading =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // cameraFovy
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_CAMERA_FOVY))
                {
                    // Camera values go to the graphics manager's perspective rather than the
                    // scene.
                    graphicsMgr.Perspective.FovY =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // cameraNearZ
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_CAMERA_NC))
                {
                    graphicsMgr.Perspective.NearZ =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // cameraFarZ
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_CAMERA_FC))
                {
                    graphicsMgr.Perspective.FarZ =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // reflectTex
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_REFLECT_TEX))
                {
                    scene.ReflectionTextureFileName =
                        baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                }
                // viewColor
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_VV_COLOR))
                {
                    scene.General.ViewVolumeColor =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // collisionColor
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_COLL_COLOR))
                {
                    scene.General.CollisionColor =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // boneColor
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_BONE_COLOR))
                {
                    scene.General.BoneColor =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // nodeSelectedColor
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_NODE_SELECTED_COLOR))
                {
                    scene.General.SelectedColor =
                        Vector.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // nodeSelectedAD
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_NODE_SELECTED_AD))
                {
                    scene.General.SelectedAlwaysDisplay =
                        bool.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // axisScale
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_AXIS_SCALE))
                {
                    scene.General.AxisScale =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // jointScale
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_JOINT_SCALE))
                {
                    scene.General.JointScale =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
            }
        }

        /// <summary>
        /// Sets the mouse sensitivity for scaling, rotation and translation on the graphics
        /// manager; values that are absent keep their current settings.
        /// </summary>
        private void LoadPreference_Control(XmlElement elm)
        {
            foreach (XmlElement baseElm in elm.ChildNodes)
            {
                // mouseSensitivityScaling
                if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_MOUSE_S))
                {
                    graphicsMgr.MouseSensitivity.Scaling =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // mouseSensitivityRotation
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_MOUSE_R))
                {
                    graphicsMgr.MouseSensitivity.Rotation =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                // mouseSensitivityTranslation
                else if (baseElm.Name.Equals(Properties.Resources.XML_PRJ_MOUSE_T))
                {
                    graphicsMgr.MouseSensitivity.Translation =
                        float.Parse(baseElm.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
            }
        }

        #region ローカル変数

        // 
        // プロジェクトデータ
        // 
        string rootDirPath = "";
        /// <summary>
        /// Created with the manager; LoadBasic sets its path and Load(filePath) loads it before
        /// SetupGraphicsManager.
        /// </summary>
        Template template = new Template();

        /// <summary>
        /// Created with the manager; LoadConfig fills it, and its input path drives the model
        /// build.
        /// </summary>
        Config config = new Config();

        // ダイナミクス : Dynamicsクラスでロード時にダイナミクスを適用する
        Dynamics dynamics = new Dynamics();

        // プロジェクト : Loadでセットする
        string name = "";
        /// <summary>
        /// Empty until set through DirectoryPath or read from a project file.
        /// </summary>
        string dirPath = "";

        Preview preview = new Preview();
        /// <summary>
        /// Saved into the project folder on every Save and on each failed file write.
        /// </summary>
        Log log = new Log();


        // バックグランド処理用
        BackgroundWorker backgroundWorker = null;

        /// <summary>
        /// Shared graphics objects supplied by the constructor; the preference readers write into
        /// them directly.
        /// </summary>
        Graphics.Manager graphicsMgr = null;
        Graphics.Scene scene = null;

        // 編集データ, プレビューデータの入出力時に使用
        Form mainWindow = null;     // ウィンドウサイズ 取得, ウィンドウサイズ 指定
        /// <summary>
        /// Docking objects kept from the constructor for use elsewhere in the class.
        /// </summary>
        WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel = null;
        WeifenLuo.WinFormsUI.Docking.DeserializeDockContent deserializeDockContent = null;

        // モデルオブジェクト（データクラス）: PreviewModuleでセットする
        Graphics.Model drawObject = null;

        // モデルエディタのスタイル情報を管理する
        EditStyle editStyle = EditStyle.Material;

        #endregion


        #endregion
    }
}
