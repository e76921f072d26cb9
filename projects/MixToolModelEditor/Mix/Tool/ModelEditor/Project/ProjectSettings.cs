using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Mix.Tool.Graphics;
using Mix.Tool.Math;
using Mix.Tool.ModelEditor.Properties;

namespace Mix.Tool.ModelEditor.Project
{
    /// <summary>
    /// Class to log model editor activity.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// Log update callback-function type, which is called when log was updated.
        /// </summary>
        /// <param name="e">event parameter.</param>
        public delegate void TextChangedEventHandler(TextChangedEventArgs e);
        /// <summary>
        /// Event argument.
        /// </summary>
        public class TextChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Log text.
            /// </summary>
            string message = "";
            /// <summary>
            /// constructor.
            /// </summary>
            /// <param name="_message">log text.</param>
            internal TextChangedEventArgs(string _message)
            {
                message = _message;
            }
            /// <summary>
            /// Log accessor.
            /// </summary>
            public string Message { get { return message; } }
        }
        /// <summary>
        /// Event callback-function.
        /// </summary>
        public event TextChangedEventHandler TextChanged;

        /// <summary>
        /// All log datas.
        /// </summary>
        string text;

        /// <summary>
        /// constructor.
        /// </summary>
        public Log()
        {
            // Each constructor overwrites the static Logger callbacks rather than adding to them,
            // so only the most recently created Log receives messages, and earlier instances stop
            // updating.
            Mix.Tool.Logger.ProcClear = new Logger.DelegateProcClear(Logger_ProcClear);
            Mix.Tool.Logger.ProcPrint = new Logger.DelegateProcPrint(Logger_ProcPrint);
        }
        /// <summary>
        /// call when log file save.
        /// </summary>
        /// <param name="filePath">saved file path.</param>
        internal void Save(string filePath)
        {
            try
            {
                // The constructor without an encoding argument writes UTF-8 and replaces any
                // existing file at filePath. If nothing has been logged, text is null and the file
                // ends up empty.
                StreamWriter sw = new StreamWriter(filePath);
                sw.Write(text);
                sw.Close();
            }
            catch { throw; }
        }
        /// <summary>
        /// clear log.
        /// </summary>
        public void Clear()
        {
            // This only empties the buffer and raises no TextChanged event, unlike a clear that
            // comes from the Logger. Views bound to the event keep showing their old content.
            text = "";
        }
        /// <summary>
        /// Accessor log.
        /// </summary>
        public string Text
        {
            get
            {
                // This is null until the first Logger print or clear, because the field has no
                // initializer.
                return text;
            }
        }
        /// <summary>
        /// Call update function.
        /// </summary>
        private void InvokeTextChanged(string mes)
        {
            // The null check means messages are still buffered when nobody is subscribed; only the
            // notification is skipped.
            if (TextChanged != null)
            {
                TextChanged(new TextChangedEventArgs(mes));
            }
        }
        /// <summary>
        /// Call back-function when log file clear.
        /// </summary>
        private void Logger_ProcClear()
        {
            text = "";
            // Subscribers receive an empty message as the clear signal. Any handler that appends
            // messages has to treat "" as "reset" rather than as a blank line.
            InvokeTextChanged("");
        }
        /// <summary>
        /// Call back-function when log file print.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="mes"></param>
        private void Logger_ProcPrint(Logger.Type type, String mes)
        {
            // A Logger.Type outside the three cases leaves the prefix empty, so the message is
            // still logged, but without a label.
            String formatLine = "";
            switch (type)
            {
                case Logger.Type.INFO: { formatLine = "(INFO)\t: "; } break;
                case Logger.Type.WARNING: { formatLine = "(WARNING)\t: "; } break;
                case Logger.Type.ERROR: { formatLine = "(ERROR)\t: "; } break;
            }
            formatLine += mes;
            InvokeTextChanged(formatLine);
            // Subscribers are notified before the line is appended, so during TextChanged the Text
            // property does not yet contain that line. The event gets the bare line, while the
            // stored text adds "\r\n" after each line.
            text += formatLine + "\r\n";
        }
    }
    /// <summary>
    /// Model file transformation.
    /// </summary>
    public class ModelTransform
    {
        /// <summary>
        /// Model scaling.
        /// </summary>
        float scaling = 1f;
        /// <summary>
        /// constructor.
        /// </summary>
        internal ModelTransform() { }
        /// <summary>
        /// Accessor scaling.
        /// </summary>
        public float Scaling { get { return scaling; } set { scaling = value; } }
        /// <summary>
        /// Rotation values.
        /// </summary>
        Vector rotation = new Vector(0f, 0f, 0f, 1f);
        /// <summary>
        /// Accessor rotation.
        /// </summary>
        public Vector Rotation { get { return rotation; } set { rotation = value; } }
        /// <summary>
        /// Translation values.
        /// </summary>
        Vector translation = new Vector(0f, 0f, 0f, 1f);
        /// <summary>
        /// Accessor translation.
        /// </summary>
        public Vector Translation { get { return translation; } set { translation = value; } }
    }
    /// <summary>
    /// Model smooting parameters.
    /// </summary>
    public class ModelSmooting
    {
        /// <summary>
        /// Enable flags.
        /// </summary>
        public bool enabled = false;
        /// <summary>
        /// Smoothing angle.
        /// </summary>
        public float angle = 45.0f;
        /// <summary>
        /// constructor.
        /// </summary>
        internal ModelSmooting() { }
        /// <summary>
        /// Accessor enabled
        /// </summary>
        public bool Enabled { get { return enabled; } set { enabled = value; } }
        /// <summary>
        /// Accessor angle
        /// </summary>
        public float Angle { get { return angle; } set { angle = value; } }
    }
    /// <summary>
    /// Model load configuration.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// input file path.
        /// </summary>
        string inputFilePath = "";
        /// <summary>
        /// Accessor input file path.
        /// </summary>
        public string InputFilePath { get { return inputFilePath; } set { inputFilePath = value; } }
        /// <summary>
        /// output file path.
        /// </summary>
        string outputFilePath = "";
        /// <summary>
        /// Accessor output file path.
        /// </summary>
        public string OutputFilePath { get { return outputFilePath; } set { outputFilePath = value; } }
        /// <summary>
        /// Model import options.
        /// </summary>
        ModelImportOption opt;
        /// <summary>
        /// Accessor model import options.
        /// </summary>
        public ModelImportOption Option { get { return opt; } set { opt = value; } }
        /// <summary>
        /// Transform parameters.
        /// </summary>
        ModelTransform transformProp = new ModelTransform();
        /// <summary>
        /// Accessor transform parameters.
        /// </summary>
        public ModelTransform Transform { get { return transformProp; } }
        /// <summary>
        /// Smoothing parameters.
        /// </summary>
        ModelSmooting smootingProp = new ModelSmooting();
        /// <summary>
        /// Accessor smoothing parameters.
        /// </summary>
        public ModelSmooting Smooting { get { return smootingProp; } }
        /// <summary>
        /// Model format.
        /// </summary>
        ModelFormats format;
        /// <summary>
        /// Accessor model format.
        /// </summary>
        public ModelFormats Format { get { return format; } set { format = value; } }
        /// <summary>
        /// x : mmCellsize.
        /// y : mmCellsize.
        /// z : mmCellsize.
        /// </summary>
        Vector mmCellSize = new Vector(100, 100, 100);
        /// <summary>
        /// Accessor mmCellSize.
        /// x : mmCellsize.
        /// y : mmCellsize.
        /// z : mmCellsize.
        /// </summary>
        public Vector MM_CellSize { get { return mmCellSize; } set { mmCellSize = value; } }
        /// <summary>
        /// Input collision file path for MM.
        /// </summary>
        private string mmInputCollFilePath = "";
        /// <summary>
        /// Accessor : Input collision file path for MM.
        /// </summary>
        public string MM_InputCollisionFilePath
        {
            get { return mmInputCollFilePath; }
            // A null assignment is stored as "", so readers of MM_InputCollisionFilePath never see
            // null.
            set { mmInputCollFilePath = ((value != null) ? value : ""); }
        }
        /// <summary>
        /// Time mode for OM.
        /// </summary>
        private ObjectModel.TimeModes omTimeMode = ObjectModel.TimeModes.Frames60;
        /// <summary>
        /// Accessor : Time mode for OM.
        /// </summary>
        public ObjectModel.TimeModes OM_TimeMode { get { return omTimeMode; } set { omTimeMode = value; } }
    }
    /// <summary>
    /// Preview parameters.
    /// </summary>
    public class Preview
    {
        /// <summary>
        /// Edit modes.
        /// </summary>
        public enum EidtModes
        {
            /// <summary>
            /// Model is 0, so a new Preview starts in model edit mode.
            /// </summary>
            Model = 0, Light
        }
        /// <summary>
        /// If edit mode.
        /// </summary>
        EidtModes editMode;
        /// <summary>
        /// Accessor edit mode.
        /// </summary>
        public EidtModes EditMode { get { return editMode; } set { editMode = value; } }
        /// <summary>
        /// World modes.
        /// </summary>
        public enum WorldModes
        {
            /// <summary>
            /// Stop is 0, so a new Preview starts with the world stopped.
            /// </summary>
            Stop = 0, Stand, Ragdoll
        }
        /// <summary>
        /// world mode
        /// </summary>
        WorldModes worldMode;
        /// <summary>
        /// Accessor world mode.
        /// </summary>
        public WorldModes WorldMode { get { return worldMode; } set { worldMode = value; } }
        /// <summary>
        /// Fill mode parameters.
        /// </summary>
        Camera.FillModes fillMode = Graphics.Camera.FillModes.Solid;
        /// <summary>
        /// Accessor fillmode.
        /// </summary>
        public Camera.FillModes FillMode { get { return fillMode; } set { fillMode = value; } }
        /// <summary>
        /// Display flags.
        /// </summary>
        Camera.DrawTypes display = Camera.DrawTypes.Body | Camera.DrawTypes.FramesPerSec | Camera.DrawTypes.PrimitiveCount;
        /// <summary>
        /// Accesor display flags.
        /// </summary>
        public Camera.DrawTypes Display { get { return display; } set { display = value; } }
        /// <summary>
        /// LocalPosition of camera.
        /// x : LocalPosition.X.
        /// y : LocalPosition.Y.
        /// z : LocalPosition.Z.
        /// w : Dummy        .
        /// </summary>
        Vector localPos = new Vector(0, 0, -10f, 1);
        /// <summary>
        /// Accessor local position.
        /// </summary>
        public Vector LocalPosition { get { return new Vector(localPos.X, localPos.Y, localPos.Z, localPos.W); } set { localPos.X = value.X; localPos.Y = value.Y; localPos.Z = value.Z; localPos.W = value.W; } }
        /// <summary>
        /// Target of camera.
        /// x : Target.X.
        /// y : Target.Y.
        /// z : Target.Z.
        /// w : Dummy .
        /// </summary>
        Vector target = new Vector();
        /// <summary>
        /// Accessor target.
        /// </summary>
        public Vector Target { get { return new Vector(target.X, target.Y, target.Z, target.W); } set { target.X = value.X; target.Y = value.Y; target.Z = value.Z; target.W = value.W; } }
        /// <summary>
        /// Pose values of camera.
        /// x : Pose.X.
        /// y : Pose.Y.
        /// z : Pose.Z.
        /// w : Dummy .
        /// </summary>
        Vector pose = new Vector(0f, 0f, 0f, 1f);
        /// <summary>
        /// Accessor pose.
        /// </summary>
        public Vector Pose { get { return new Vector(pose.X, pose.Y, pose.Z, pose.W); } set { pose.X = value.X; pose.Y = value.Y; pose.Z = value.Z; pose.W = value.W; } }
        /// <summary>
        /// Instance of camera.
        /// </summary>
        Camera camera;
        /// <summary>
        /// Accessor camera.
        /// </summary>
        public Camera Camera
        {
            // On assignment, the stored preview state is pushed into the new camera. Flush copies
            // the camera state back, so the pair keeps the settings across camera replacement.
            get
            {
                return camera;
            }
            set
            {
                camera = value;
                // Assigning null just detaches the camera and keeps the last flushed state for the
                // next camera.
                if (camera != null)
                {
                    // Fill and draw modes are set before Initialize, so the camera has them when
                    // it is set up with the position, target and pose.
                    camera.FillMode = fillMode;
                    camera.DrawType = display;
                    camera.Initialize(localPos, target, pose);
                }
            }
        }
        /// <summary>
        /// Flush camera state.
        /// </summary>
        public void Flush()
        {
            // With no camera attached, this does nothing and the previous values stay in place.
            if (camera != null)
            {
                fillMode = camera.FillMode;
                display = camera.DrawType;
                // The camera's vectors are stored as returned. The LocalPosition, Target and Pose
                // accessors copy component by component on get and set, so callers still never
                // share these instances.
                localPos = camera.LocalPosition;
                target = camera.Target;
                pose = camera.Pose;
            }
        }
    }
    /// <summary>
    /// Effect package parameters.
    /// </summary>
    public class Template
    {
        /// <summary>
        /// file path.
        /// </summary>
        string filePath = "";
        /// <summary>
        /// Accessor file path.
        /// </summary>
        public string FilePath { get { return filePath; } set { filePath = value; } }
        /// <summary>
        /// description.
        /// </summary>
        string desc = "";
        /// <summary>
        /// Accessor description.
        /// </summary>
        public string Desc { get { return desc; } set { desc = value; } }
        /// <summary>
        /// ShaderModels.
        /// </summary>
        ShaderModels mepShaderModels;
        /// <summary>
        /// Accessor ShaderModels.
        /// </summary>
        public ShaderModels ShaderModels { get { return mepShaderModels; } set { mepShaderModels = value; } }
        /// <summary>
        /// Shader flags.
        /// </summary>
        ShaderProcessFlags mepProcFlags;
        /// <summary>
        /// Accessor ShaderProcessFlags.
        /// </summary>
        public ShaderProcessFlags ShaderProcFlags { get { return mepProcFlags; } set { mepProcFlags = value; } }
        /// <summary>
        /// Effect package name.
        /// </summary>
        string mepName = "";
        /// <summary>
        /// Accessor effect package name.
        /// </summary>
        public string EffectPackageName { get { return mepName; } set { mepName = value; } }
        /// <summary>
        /// Directory path of effect package.
        /// </summary>
        string mepDirPath = "";
        /// <summary>
        /// Accessor directory path of effect package.
        /// </summary>
        public string EffectPackageDirectoryPath { get { return mepDirPath; } set { mepDirPath = value; } }
        /// <summary>
        /// Search path of effect.
        /// </summary>
        List<string> mepSearchDirList = new List<string>();
        /// <summary>
        /// Accessor search path of effect.
        /// </summary>
        public List<string> EffectSearchDirCollection { get { return mepSearchDirList; } }
        /// <summary>
        /// Whether all required settings are filled in.
        /// </summary>
        public bool Available
        {
            get
            {
                // A template counts as usable only when its path, description, package name,
                // directory and at least one shader model are set. Process flags and search
                // folders may be empty.
                if (filePath.Length == 0) { return false; }
                if (desc.Length == 0) { return false; }
                if (mepShaderModels == ShaderModels.Init) { return false; }
                if (mepName.Length == 0) { return false; }
                if (mepDirPath.Length == 0) { return false; }
                return true;
            }
        }
        /// <summary>
        /// Load setting.
        /// </summary>
        public void Load()
        {
            // Everything is parsed into locals and only assigned at the end, so if any check or
            // parse throws, the fields keep their previous values instead of a half-loaded mix.
            string tDescr = "";
            ShaderModels tShaderModels = ShaderModels.Init;
            ShaderProcessFlags tProcFlags = ShaderProcessFlags.Init;
            string tEffectPackageName = "";
            string tEffectPackageDirectoryPath = "";
            List<string> tEffectSearchDirCollection = new List<string>();

            try
            {
                XmlDocument Doc = new XmlDocument();      // create
                XmlElement Root = null;                   // element
                XmlAttribute Attribut = null;             // attribute
                // With no resolver, the document loads without fetching any external entities or
                // DTDs that the XML refers to.
                Doc.XmlResolver = null;
                Doc.Load(filePath);

                // The document must have exactly one child node, the root element. An XML
                // declaration, comment or processing instruction before the root makes the count
                // larger and the load fails.
                if (Doc.ChildNodes.Count != 1) { throw new Exception(); }
                Root = Doc.FirstChild as XmlElement;
                if (Root == null) { throw new Exception(); }
                if (!Root.Name.Equals(Resources.XML_PT_ROOT)) { throw new Exception(); }

                // If the version attribute is missing, the indexer returns null and the next line
                // throws. Either way, a missing or different version rejects the whole file.
                Attribut = Root.Attributes[Resources.XML_PT_VERSION];
                if (!Attribut.Name.Equals(Resources.XML_PT_VERSION)) { throw new Exception(); }
                if (!Attribut.Value.Equals(Resources.XML_PT_VERSION_VALUE)) { throw new Exception(); }

                // Casting to XmlElement means a comment or text node among the children throws
                // InvalidCastException, which also aborts the load. Unknown element names are
                // skipped.
                foreach (XmlElement e in Root.ChildNodes)
                {
                    if (e.Name.Equals(Resources.XML_PT_DESC_STR))
                    {
                        // The element must carry the value attribute, otherwise this throws. If
                        // the description element appears more than once, the last one wins.
                        tDescr = e.Attributes[Resources.XML_PT_VALUE].Value;
                    }
                    else if (e.Name.Equals(Resources.XML_PT_MEP))
                    {
                        // An element that is absent leaves its default: empty strings for name and
                        // directory, and Init for the flags.
                        foreach (XmlElement e2 in e.ChildNodes)
                        {
                            if (e2.Name.Equals(Resources.XML_PT_NAME))
                            {
                                tEffectPackageName = e2.Attributes[Resources.XML_PT_VALUE].Value;
                            }
                            else if (e2.Name.Equals(Resources.XML_PT_DIRPATH))
                            {
                                tEffectPackageDirectoryPath = e2.Attributes[Resources.XML_PT_VALUE].Value;
                            }
                            else if (e2.Name.Equals(Resources.XML_PT_SHADERMODEL3))
                            {
                                // bool.Parse accepts "True" or "False" in any letter case,
                                // matching bool.ToString output from Save. Any other text throws
                                // FormatException and fails the load.
                                if (bool.Parse(e2.Attributes[Resources.XML_PT_VALUE].Value))
                                {
                                    // Flags are only ever OR-ed in, so duplicate elements set a
                                    // model if any of them is true. A false value never clears one
                                    // that an earlier element set.
                                    tShaderModels |= ShaderModels.DirectX9_3_0;
                                }
                            }
                            else if (e2.Name.Equals(Resources.XML_PT_SHADERMODEL4))
                            {
                                if (bool.Parse(e2.Attributes[Resources.XML_PT_VALUE].Value))
                                {
                                    tShaderModels |= ShaderModels.DirectX10_4_0;
                                }
                            }
                            else if (e2.Name.Equals(Resources.XML_PT_SHADERMODEL5))
                            {
                                if (bool.Parse(e2.Attributes[Resources.XML_PT_VALUE].Value))
                                {
                                    tShaderModels |= ShaderModels.DirectX11_5_0;
                                }
                            }
                            else if (e2.Name.Equals(Resources.XML_PT_PROCESS_FOG))
                            {
                                if (bool.Parse(e2.Attributes[Resources.XML_PT_VALUE].Value))
                                {
                                    tProcFlags |= ShaderProcessFlags.Fog;
                                }
                            }
                            else if (e2.Name.Equals(Resources.XML_PT_PROCESS_SHADOW))
                            {
                                if (bool.Parse(e2.Attributes[Resources.XML_PT_VALUE].Value))
                                {
                                    tProcFlags |= ShaderProcessFlags.Shadow;
                                }
                            }
                            else if (e2.Name.Equals(Resources.XML_PT_PROCESS_REFRACT))
                            {
                                if (bool.Parse(e2.Attributes[Resources.XML_PT_VALUE].Value))
                                {
                                    tProcFlags |= ShaderProcessFlags.Refract;
                                }
                            }
                            else if (e2.Name.Equals(Resources.XML_PT_PROCESS_SCATTERING))
                            {
                                if (bool.Parse(e2.Attributes[Resources.XML_PT_VALUE].Value))
                                {
                                    tProcFlags |= ShaderProcessFlags.Atmosphere;
                                }
                            }
                            else if (e2.Name.Equals(Resources.XML_PT_PROCESS_SSAO))
                            {
                                if (bool.Parse(e2.Attributes[Resources.XML_PT_VALUE].Value))
                                {
                                    tProcFlags |= ShaderProcessFlags.SSAO;
                                }
                            }
                            else if (e2.Name.Equals(Resources.XML_PT_CLEANUP_NAME))
                            {
                                // Only directory-path children of the search folder element are
                                // collected, in document order. Duplicates are kept.
                                foreach (XmlElement e3 in e2.ChildNodes)
                                {
                                    if (e3.Name.Equals(Resources.XML_PT_DIRPATH))
                                    {
                                        tEffectSearchDirCollection.Add(e3.Attributes[Resources.XML_PT_VALUE].Value);
                                    }
                                }
                            }
                        }
                    }
                }

                //---------------------
                // Assign variables
                //---------------------
                desc = tDescr;
                // When no shader model element is true, this stays Init and Available reports
                // false after loading.
                mepShaderModels = tShaderModels;
                mepProcFlags = tProcFlags;
                mepName = tEffectPackageName;
                mepDirPath = tEffectPackageDirectoryPath;
                // The list is replaced, not refilled, so a reference obtained earlier from
                // EffectSearchDirCollection keeps pointing at the old list and does not see the
                // loaded folders.
                mepSearchDirList = tEffectSearchDirCollection;
            }
            catch { throw; }
        }
        /// <summary>
        /// Save editor setting.
        /// </summary>
        public void Save()
        {
            try
            {
                XmlDocument Doc = new XmlDocument();                    // create
                XmlElement Root = null, Element = null, element2 = null;// element
                XmlAttribute Attribut = null;                           // attribute
                // The layout written here mirrors what Load expects: a root with the version
                // attribute, a description element, then the package element with its children.
                Root = Doc.CreateElement(Resources.XML_PT_ROOT);
                Attribut = Doc.CreateAttribute(Resources.XML_PT_VERSION);
                Attribut.Value = Resources.XML_PT_VERSION_VALUE;
                Root.Attributes.Append(Attribut);
                // No XML declaration node is added, so the root is the document's only child,
                // which Load's single-child check depends on.
                Doc.AppendChild(Root);

                Element = Doc.CreateElement(Resources.XML_PT_DESC_STR);
                Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                Attribut.Value = desc;
                Element.Attributes.Append(Attribut);
                Root.AppendChild(Element);

                Element = Doc.CreateElement(Resources.XML_PT_MEP);
                Root.AppendChild(Element);
                {
                    element2 = Doc.CreateElement(Resources.XML_PT_NAME);
                    Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                    Attribut.Value = mepName;
                    element2.Attributes.Append(Attribut);
                    Element.AppendChild(element2);

                    element2 = Doc.CreateElement(Resources.XML_PT_DIRPATH);
                    Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                    Attribut.Value = mepDirPath;
                    element2.Attributes.Append(Attribut);
                    Element.AppendChild(element2);

                    element2 = Doc.CreateElement(Resources.XML_PT_SHADERMODEL3);
                    Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                    // Each flag is written explicitly, even when false. For example, SM3 | SM5
                    // writes SM3 "True", SM4 "False" and SM5 "True".
                    Attribut.Value = ((mepShaderModels & ShaderModels.DirectX9_3_0) == ShaderModels.DirectX9_3_0).ToString();
                    element2.Attributes.Append(Attribut);
                    Element.AppendChild(element2);

                    element2 = Doc.CreateElement(Resources.XML_PT_SHADERMODEL4);
                    Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                    Attribut.Value = ((mepShaderModels & ShaderModels.DirectX10_4_0) == ShaderModels.DirectX10_4_0).ToString();
                    element2.Attributes.Append(Attribut);
                    Element.AppendChild(element2);

                    element2 = Doc.CreateElement(Resources.XML_PT_SHADERMODEL5);
                    Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                    Attribut.Value = ((mepShaderModels & ShaderModels.DirectX11_5_0) == ShaderModels.DirectX11_5_0).ToString();
                    element2.Attributes.Append(Attribut);
                    Element.AppendChild(element2);

                    element2 = Doc.CreateElement(Resources.XML_PT_PROCESS_FOG);
                    Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                    Attribut.Value = ((mepProcFlags & ShaderProcessFlags.Fog) == ShaderProcessFlags.Fog).ToString();
                    element2.Attributes.Append(Attribut);
                    Element.AppendChild(element2);

                    element2 = Doc.CreateElement(Resources.XML_PT_PROCESS_SHADOW);
                    Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                    Attribut.Value = ((mepProcFlags & ShaderProcessFlags.Shadow) == ShaderProcessFlags.Shadow).ToString();
                    element2.Attributes.Append(Attribut);
                    Element.AppendChild(element2);

                    element2 = Doc.CreateElement(Resources.XML_PT_PROCESS_REFRACT);
                    Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                    Attribut.Value = ((mepProcFlags & ShaderProcessFlags.Refract) == ShaderProcessFlags.Refract).ToString();
                    element2.Attributes.Append(Attribut);
                    Element.AppendChild(element2);

                    element2 = Doc.CreateElement(Resources.XML_PT_PROCESS_SCATTERING);
                    Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                    Attribut.Value = ((mepProcFlags & ShaderProcessFlags.Atmosphere) == ShaderProcessFlags.Atmosphere).ToString();
                    element2.Attributes.Append(Attribut);
                    Element.AppendChild(element2);

                    element2 = Doc.CreateElement(Resources.XML_PT_PROCESS_SSAO);
                    Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                    Attribut.Value = ((mepProcFlags & ShaderProcessFlags.SSAO) == ShaderProcessFlags.SSAO).ToString();
                    element2.Attributes.Append(Attribut);
                    Element.AppendChild(element2);

                    // The search folder container is only written when the list is non-empty. Load
                    // produces an empty list both when the container is absent and when it is
                    // empty, so the two round-trip the same way.
                    if (mepSearchDirList.Count > 0)
                    {
                        element2 = Doc.CreateElement(Resources.XML_PT_CLEANUP_NAME);
                        Element.AppendChild(element2);
                        foreach (string localDir in mepSearchDirList)
                        {
                            XmlElement element3 = Doc.CreateElement(Resources.XML_PT_DIRPATH);
                            Attribut = Doc.CreateAttribute(Resources.XML_PT_VALUE);
                            Attribut.Value = localDir;
                            element3.Attributes.Append(Attribut);
                            element2.AppendChild(element3);
                        }
                    }
                }

                // This overwrites any existing file at filePath. An empty filePath makes the save
                // throw.
                Doc.Save(filePath);
            }
            catch { throw; }
        }
    }
}
