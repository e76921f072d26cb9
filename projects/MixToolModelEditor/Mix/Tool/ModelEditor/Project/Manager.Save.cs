/*
 * Reads the preview settings back from a project XML element, and writes the project's paths,
 * conversion settings, window state, preferences, preview view and model node tree into an
 * XmlDocument. Most settings become a child element holding one value attribute, and all element
 * and attribute names come from Properties.Resources strings, so the writer and the reader must
 * use the same keys. SaveRoot creates the document element that every other Save method receives
 * as elmRoot, so it must run first. SavePreview writes the layout that LoadPreview and
 * LoadPreview_Camera read, including a nested camera element. SaveModel walks the model's node
 * tree through the recursive SaveNode and adds physics data wherever a designer is set.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Mix.Tool.Graphics;
using Mix.Tool.Dynamics.Design;

namespace Mix.Tool.ModelEditor.Project
{
    public partial class Manager : IDisposable
    {
        #region 불러오기
        // 미리보기
        private void LoadPreview(XmlElement elm, out RootTransformFlags rtFlags)
        {
            // Starts as Init because the root transform element is only written when the drawn
            // object is an ObjectModel. A file saved without one leaves the flags here.
            rtFlags = RootTransformFlags.Init;

            // Children are matched by element name and may come in any order. A name not listed
            // here is skipped, and a name that appears twice leaves the last value. The loop casts
            // every child node to XmlElement, so a comment or text node among the children throws
            // InvalidCastException.
            foreach (XmlElement elmChild in elm.ChildNodes)
            {
                // String.Equals is ordinal and case-sensitive here, so an element name must match
                // the resource string exactly.
                if (elmChild.Name.Equals(Properties.Resources.XML_PRJ_EDITMODE))
                {
                    // Enum.Parse reads back the text SavePreview wrote with ToString. It accepts a
                    // defined name, or the number ToString gives for a value with no name. An
                    // unknown name throws ArgumentException, and a matching element without the
                    // value attribute throws NullReferenceException on .Value.
                    preview.EditMode = (Preview.EidtModes)Enum.Parse(typeof(Preview.EidtModes), elmChild.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (elmChild.Name.Equals(Properties.Resources.XML_PRJ_RT_NAME))
                {
                    // Replaces the Init default set above. SavePreview writes this text from
                    // om.RootTransform.Active.
                    rtFlags = (RootTransformFlags)Enum.Parse(typeof(RootTransformFlags), elmChild.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (elmChild.Name.Equals(Properties.Resources.XML_PRJ_DISPLAY))
                {
                    // Display and fill mode are parsed the same way as the edit mode, from names
                    // SavePreview wrote with ToString.
                    preview.Display = (Camera.DrawTypes)Enum.Parse(typeof(Camera.DrawTypes), elmChild.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (elmChild.Name.Equals(Properties.Resources.XML_PRJ_DRAW))
                {
                    preview.FillMode = (Camera.FillModes)Enum.Parse(typeof(Camera.FillModes), elmChild.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (elmChild.Name.Equals(Properties.Resources.XML_PRJ_CAMERA))
                {
                    // The camera element has its own children, so it is handed to
                    // LoadPreview_Camera rather than read as a single value.
                    LoadPreview_Camera(elmChild);
                }
                else if (elmChild.Name.Equals(Properties.Resources.XML_PRJ_LIGHT_POSE))
                {
                    // The light pose is a direct child of the preview element, not of the camera
                    // element, which matches where SavePreview appends it.
                    scene.Light.Pose = Mix.Tool.Math.Vector.Parse(elmChild.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
            }
            // The loading layout's preview camera takes the values read, so that closing it (its
            // Flush) for the project's layout keeps them.
            preview.Camera = preview.Camera;
        }
        /// <summary>
        /// Reads the camera element that SavePreview writes. Local position, target and pose are
        /// each parsed with Vector.Parse from the text Vector's ToString produced. A child that is
        /// absent leaves that preview value as it was, and an unknown child name is ignored.
        /// </summary>
        private void LoadPreview_Camera(XmlElement elm)
        {
            foreach (XmlElement elmChild in elm.ChildNodes)
            {
                if (elmChild.Name.Equals(Properties.Resources.XML_PRJ_LOCALPOS))
                {
                    preview.LocalPosition = Mix.Tool.Math.Vector.Parse(elmChild.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (elmChild.Name.Equals(Properties.Resources.XML_PRJ_TARGET))
                {
                    preview.Target = Mix.Tool.Math.Vector.Parse(elmChild.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
                else if (elmChild.Name.Equals(Properties.Resources.XML_PRJ_POSE))
                {
                    preview.Pose = Mix.Tool.Math.Vector.Parse(elmChild.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                }
            }
        }
        #endregion
        #region 저장하기
        // 루트 
        private XmlElement SaveRoot(XmlDocument doc)
        {
            // The root element carries the version attribute, whose value is the fixed resource
            // string.
            XmlElement xelm = doc.CreateElement(Properties.Resources.XML_PRJ_ROOT);
            XmlAttribute xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VERSION);
            xatt.Value = Properties.Resources.XML_PRJ_VERSION_VALUE;
            xelm.Attributes.Append(xatt);
            // Appending to the document makes this the document element. XmlDocument allows only
            // one, so calling SaveRoot twice on the same document throws
            // InvalidOperationException.
            doc.AppendChild(xelm);

            // The returned element is the elmRoot that the other Save methods append their
            // sections to.
            return xelm;
        }
        // 기본
        private void SaveBasic(XmlDocument doc, XmlElement elmRoot)
        {
            // The basic section holds two children, the root directory path and the template file
            // path, each in a value attribute.
            XmlElement xelm = doc.CreateElement(Properties.Resources.XML_PRJ_BASIC);
            elmRoot.AppendChild(xelm);
            XmlElement xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_ROOTDIRPATH);
            XmlAttribute xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // Assigning a null path here leaves the attribute empty in the output.
            xatt.Value = rootDirPath;
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_TEMPLATEFILEPATH);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = template.FilePath;
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
        }
        // 물리
        private void SaveDynamics(XmlDocument doc, XmlElement elmRoot)
        {
            // Only the physics file path is stored in this section. Per-model physics data is
            // written separately by SaveModel.
            XmlElement xelm = doc.CreateElement(Properties.Resources.XML_PRJ_DYNAMICS);
            elmRoot.AppendChild(xelm);
            XmlElement xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_FILEPATH);
            XmlAttribute xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = dynamics.FilePath;
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
        }
        // 변환환경
        private void SaveConfig(XmlDocument doc, XmlElement elmRoot)
        {
            // The conversion section stores input and output paths, option, transform, smoothing,
            // format and the map and object-model settings as sibling children.
            XmlElement xelm = doc.CreateElement(Properties.Resources.XML_PRJ_CONFIG);
            elmRoot.AppendChild(xelm);
            XmlElement xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_INPUTFILEPATH);
            XmlAttribute xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = config.InputFilePath;
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_OUTPUTFILEPATH);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = config.OutputFilePath;
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);

            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_OPTION);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // Option, and the transform parts below, are written through their own ToString, so
            // the stored text is whatever those types produce.
            xatt.Value = config.Option.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);

            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_SCALING);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = config.Transform.Scaling.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_ROTATION);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = config.Transform.Rotation.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_TRANSLATION);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = config.Transform.Translation.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);

            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_SMOOTING);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // A bool's ToString writes "True" or "False".
            xatt.Value = config.Smooting.Enabled.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_SMOOTING_ANGLE);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = config.Smooting.Angle.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);

            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_FORMAT);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // Enum.GetName writes the format's name. For a value with no defined name it returns
            // null rather than a number.
            xatt.Value = System.Enum.GetName(typeof(ModelFormats), config.Format);
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);

            //-- 지도 
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_CELLSIZE);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // The map cell size and the object-model settings below are written whatever kind of
            // model is loaded.
            xatt.Value = config.MM_CellSize.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            //-- 객체 모델
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_MOTTIMEMODE);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // The motion time mode is stored by name, like the format above.
            xatt.Value = System.Enum.GetName(typeof(ObjectModel.TimeModes), config.OM_TimeMode);
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_IMPORT_COLLISION_FILEPATH);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // The collision import path is written as it stands, so a null value leaves the
            // attribute empty.
            xatt.Value = config.MM_InputCollisionFilePath;
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
        }
        // 프로젝트
        private void SaveProject(XmlDocument doc, XmlElement elmRoot)
        {
            // The project section holds the project name and its directory path.
            XmlElement xelm = doc.CreateElement(Properties.Resources.XML_PRJ_PROJECT);
            elmRoot.AppendChild(xelm);
            XmlElement xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_NAME);
            XmlAttribute xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = name;
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_DIRPATH);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = dirPath;
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
        }
        // 본 프로그램
        private void SaveMainWindow(XmlDocument doc, XmlElement elmRoot)
        {
            // The main window section stores size, window state and edit style.
            XmlElement xelm = doc.CreateElement(Properties.Resources.XML_PRJ_MAINWINDOW);
            elmRoot.AppendChild(xelm);
            XmlElement xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_SIZE);
            XmlAttribute xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // ToString_Size produces the text form of the window size, and a reader of this
            // section needs the matching parse.
            xatt.Value = ToString_Size(mainWindow.Size);
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_STATE);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // FormWindowState is stored by name, one of Normal, Minimized or Maximized.
            xatt.Value = System.Enum.GetName(typeof(FormWindowState), mainWindow.WindowState);
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_STYLE);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // editStyle is written with its own ToString.
            xatt.Value = editStyle.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
        }
        // 환경설정
        private void SavePreference(XmlDocument doc, XmlElement elmRoot)
        {
            // The preference section has two sub-elements: scene for display settings and control
            // for mouse sensitivity.
            XmlElement xelm = doc.CreateElement(Properties.Resources.XML_PRJ_PREF);
            elmRoot.AppendChild(xelm);
            // 기본
            XmlElement xelmScene = doc.CreateElement(Properties.Resources.XML_PRJ_SCENE);
            xelm.AppendChild(xelmScene);

            // Colors are written through their own ToString, so the stored text follows that
            // type's format.
            XmlElement xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_BG_COLOR);
            XmlAttribute xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.General.BackgroundColor.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_GRID_COLOR);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.Grid.Color.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_GRID_PITCH);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.Grid.Pitch.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_GRID_EXTENT);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.Grid.Extent.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_TEXT_COLOR);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.General.TextColor.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_LIGHT_AMBIENT_COLOR);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.Light.AmbientColor.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_LIGHT_DIFFUSE_COLOR);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.Light.DiffuseColor.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_LIGHT_SHADING);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.Light.Shading.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_CAMERA_FOVY);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // Field of view and the near and far clip distances are filed under the scene element,
            // but they come from graphicsMgr.Perspective, not from scene.
            xatt.Value = graphicsMgr.Perspective.FovY.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_CAMERA_NC);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = graphicsMgr.Perspective.NearZ.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_CAMERA_FC);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = graphicsMgr.Perspective.FarZ.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_REFLECT_TEX);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // The reflection texture is stored by file name only, as scene holds it.
            xatt.Value = scene.ReflectionTextureFileName;
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);

            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_VV_COLOR);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.General.ViewVolumeColor.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_COLL_COLOR);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.General.CollisionColor.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_BONE_COLOR);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.General.BoneColor.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_NODE_SELECTED_COLOR);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.General.SelectedColor.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_AXIS_SCALE);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.General.AxisScale.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_JOINT_SCALE);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.General.JointScale.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_NODE_SELECTED_AD);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // The always-display flag for selected nodes is written as "True" or "False".
            xatt.Value = scene.General.SelectedAlwaysDisplay.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);

            // 제어
            xelmScene = doc.CreateElement(Properties.Resources.XML_PRJ_CONTROL);
            // xelmScene is reused for the control element. The scene element is already attached
            // and complete, so this reassignment does not affect it.
            xelm.AppendChild(xelmScene);

            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_MOUSE_S);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // The scaling, rotation and translation mouse sensitivities come from the graphics
            // manager, not from the scene.
            xatt.Value = graphicsMgr.MouseSensitivity.Scaling.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_MOUSE_R);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = graphicsMgr.MouseSensitivity.Rotation.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_MOUSE_T);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = graphicsMgr.MouseSensitivity.Translation.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmScene.AppendChild(xelmChild);
        }
        // 미리보기
        private void SavePreview(XmlDocument doc, XmlElement elmRoot)
        {
            // Flush runs before any preview property is read, so every value written below is read
            // after whatever it commits.
            preview.Flush();
            XmlElement xelm = doc.CreateElement(Properties.Resources.XML_PRJ_PREVIEW);
            elmRoot.AppendChild(xelm);
            XmlElement xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_EDITMODE);
            XmlAttribute xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // Written with ToString so that LoadPreview can turn it back with Enum.Parse.
            xatt.Value = preview.EditMode.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            // The root transform element is written only for an ObjectModel. For any other drawn
            // object, LoadPreview falls back to Init.
            if(drawObject is ObjectModel)
            {
                // The is check above guarantees this as-cast yields a non-null ObjectModel.
                ObjectModel om = drawObject as ObjectModel;
                xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_RT_NAME);
                xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                // Active is written with ToString and read back by LoadPreview as
                // RootTransformFlags.
                xatt.Value = om.RootTransform.Active.ToString();
                xelmChild.Attributes.Append(xatt);
                xelm.AppendChild(xelmChild);
            }
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_DISPLAY);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = preview.Display.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_DRAW);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = preview.FillMode.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);

            // The camera element nests local position, target and pose, the three children that
            // LoadPreview_Camera reads.
            XmlElement xelmCamera = doc.CreateElement(Properties.Resources.XML_PRJ_CAMERA);
            xelm.AppendChild(xelmCamera);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_LOCALPOS);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = preview.LocalPosition.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmCamera.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_TARGET);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = preview.Target.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmCamera.AppendChild(xelmChild);
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_POSE);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = preview.Pose.ToString();
            xelmChild.Attributes.Append(xatt);
            xelmCamera.AppendChild(xelmChild);
            // The light pose is appended to the preview element (xelm), not to the camera element,
            // so LoadPreview finds it among its direct children.
            xelmChild = doc.CreateElement(Properties.Resources.XML_PRJ_LIGHT_POSE);
            xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            xatt.Value = scene.Light.Pose.ToString();
            xelmChild.Attributes.Append(xatt);
            xelm.AppendChild(xelmChild);
        }
        // 모델
        private static void SaveModel(XmlDocument doc, XmlElement elmRoot, Model model)
        {
            // SaveModel is static and works only from its parameters, never from the Manager's
            // fields. The model element is appended before any content is added to it.
            XmlElement xelm = doc.CreateElement(Properties.Resources.XML_PRJ_MODEL);
            elmRoot.AppendChild(xelm);
            // Physics data is chosen by model kind and comes before the node tree inside the model
            // element. A model that is neither an ObjectModel nor a MapModel gets only its nodes.
            if(model is ObjectModel)
            {
                //-- 물리
                ObjectModel om = (model as ObjectModel);
                if (om.DynamicsDesigner != null)
                {
                    // The as-cast yields null when the designer is not an Actor, and
                    // SaveDynamics_Actor then receives that null.
                    SaveDynamics_Actor(doc, xelm, om.DynamicsDesigner as Mix.Tool.Dynamics.Design.Actor);
                }
            }
            else if(model is MapModel)
            {
                //-- 물리
                MapModel mm = (model as MapModel);
                // Terrain physics is saved only when its status is Available. An unfinished terrain
                // designer leaves the model element without physics data.
                if (mm.DynamicsDesigner != null && mm.DynamicsDesigner.Status == Mix.Tool.Dynamics.Design.TerrainStatus.Available)
                {
                    // After any terrain physics, SaveNode below writes the whole node tree,
                    // starting from the root node.
                    SaveDynamics_Terrain(doc, xelm, mm.DynamicsDesigner);
                }
            }
            //-- 노드
            SaveNode(doc, xelm, model.RootNode);
        }
        // 노드
        private static void SaveNode(XmlDocument doc, XmlElement elmParentNode, Mix.Tool.Graphics.Node node)
        {
            // Each node becomes an element with a name attribute. A type attribute is added only
            // for empty, mesh and bone nodes, so any other node class is stored by name alone.
            XmlElement xelm = doc.CreateElement(Properties.Resources.XML_PRJ_NODE);
            XmlAttribute xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_NAME);
            xatt.Value = node.Name;
            xelm.Attributes.Append(xatt);
            if (node is EmptyNode)
            {
                xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_TYPE);
                xatt.Value = Properties.Resources.XML_PRJ_EMPTY;
                xelm.Attributes.Append(xatt);
            }
            else if (node is MeshNode)
            {
                MeshNode meshNode = node as MeshNode;
                xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_TYPE);
                xatt.Value = Properties.Resources.XML_PRJ_MESH;
                xelm.Attributes.Append(xatt);
                xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_VISIBLE);
                // Only mesh nodes record visibility, written as "True" or "False".
                xatt.Value = meshNode.Visible.ToString();
                xelm.Attributes.Append(xatt);
            }
            else if (node is BoneNode)
            {
                xatt = doc.CreateAttribute(Properties.Resources.XML_PRJ_TYPE);
                xatt.Value = Properties.Resources.XML_PRJ_BONE;
                xelm.Attributes.Append(xatt);
            }
            // The node's element is attached to its parent here. Its physics part is then appended
            // before any child node, so the physics data comes first in document order.
            elmParentNode.AppendChild(xelm);
            //--물리
            if (node.DynamicsDesigner != null)
            {
                // The as-cast yields null when the designer is not a Part, and that null is what
                // SaveDynamics_Part receives.
                SaveDynamics_Part(doc, xelm, node.DynamicsDesigner as Mix.Tool.Dynamics.Design.Part);
            }
            //-- 하위 노드
            foreach (Mix.Tool.Graphics.Node child in node.Childs)
            {
                // Recursion is depth-first and pre-order: each child's whole subtree is written
                // before its next sibling. One stack frame is used per level of depth.
                SaveNode(doc, xelm, child);
            }
        }
        #endregion
    }
}
