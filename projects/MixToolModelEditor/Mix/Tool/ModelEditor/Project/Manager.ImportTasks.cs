/*
 * Background tasks that load a model project and then restore its saved editor settings. The
 * object-model and map-model tasks each import their model in OnExecute. In OnFinish they finalize
 * that import and then apply material slots and the other settings kept in the project XML, so
 * OnExecute must run first. The object task also rebuilds each part's physics joint from an XML
 * element, falling back to a default joint when the data is incomplete or unreadable. The map task
 * remembers the terrain element it loaded so that physics materials can be assigned once the
 * terrain is finalized. EndLoadTask only carries the main window's size, state and style and
 * whether the project is new or existing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using Mix.Tool.Graphics;
using Mix.Tool.Dynamics;
using Mix.Tool.Dynamics.Design;
using Mix.Tool.ModelEditor.Properties;
using Mix.Tool.Math;

namespace Mix.Tool.ModelEditor.Project
{
    public partial class Manager : IDisposable
    {
        private partial class ImportObjectModelTask : ImportModelTask, IBackgroundTask
        {
            /// <summary>
            /// Runs the import with the stored configuration, then applies the saved model settings
            /// through the shared base step.
            /// </summary>
            public void OnExecute()
            {
                objectModel.Import(importConfig);
                Execute_ApplyModel();
            }
            /// <summary>
            /// ImportFinalize runs first so that the material-slot, motion-controller and
            /// root-motion steps work on a completed model.
            /// </summary>
            public void OnFinish()
            {
                objectModel.ImportFinalize();
                Finish_ApplyMaterialSlots();
                Finish_ApplyMotionControllers();
                Finish_ApplyRootMotion();
            }
            /// <summary>
            /// Picks the joint kind from the element's type attribute and reads each known child by
            /// name. Children can come in any order, and unknown children are ignored. If the type
            /// attribute is missing, reading its Value throws, and this method does not catch that.
            /// If the type matches none of the three kinds, part.Joint is left unchanged, but the
            /// pivot is still reset to the default.
            /// </summary>
            private static void LoadDynamics_Part_Joint(XmlElement elmJoint, Part part, string nodeName)
            {
                string type = elmJoint.Attributes[Resources.XML_PRJ_TYPE].Value;
                // Default pivot (0, 0, 0, 1). It is kept unless a pivot child is read, and it is
                // assigned after whichever branch runs.
                Vector pivot = new Vector(0, 0, 0, 1);
                // A point joint needs no child element: a missing spring or damper stays 0 and
                // collision stays enabled.
                if (type.Equals(Resources.XML_PRJ_DYNAMICS_POINT))
                {
                    bool a_collisionDisabled = false;
                    float a_spring = 0f;
                    float a_damper = 0f;
                    try
                    {
                        // Each child is cast to XmlElement by the foreach, so a child that is not
                        // an element throws and lands in the catch below, the same as a parse
                        // failure.
                        foreach (XmlElement node in elmJoint.ChildNodes)
                        {
                            if (node.Name.Equals(Resources.XML_PRJ_COLLISION_DISABLED))
                                a_collisionDisabled = bool.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                            if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_SPRING))
                                a_spring = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_DAMPER))
                                a_damper = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                            else if (node.Name.Equals(Resources.XML_PRJ_PIVOT))
                                pivot = Vector.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                        }
                        // Only reached when every child parsed, so either all read values are used
                        // or none are.
                        part.Joint = new PointJoint(a_collisionDisabled, a_spring, a_damper);
                    }
                    catch
                    {
                        // Any parse or lookup failure gives a default point joint plus a warning
                        // naming the node, so one bad joint never stops the load.
                        part.Joint = new PointJoint();
                        Logger.Print(Logger.Type.WARNING,
                            String.Format(Resources.WARNING_LOAD_JOINT,
                            Resources.EN_POINT_JOINT, nodeName));
                    }
                }
                else if (type.Equals(Resources.XML_PRJ_DYNAMICS_HINGE))
                {
                    // A hinge is built from the file only when axis, lower limit and upper limit
                    // were all present. Collision, limit spring and limit damper are optional and
                    // default to false and 0.
                    try
                    {
                        // The _set flags tell a missing element apart from one that holds the
                        // default value, because 0 is a valid limit.
                        bool axis_set = false;
                        bool lowerLimit_set = false;
                        bool upperLimit_set = false;
                        Vector a_axis = null;
                        float a_lowerLimit = 0f;
                        float a_upperLimit = 0f;
                        bool a_collisionDisabled = false;
                        float a_limitSpring = 0f;
                        float a_limitDamper = 0f;
                        foreach (XmlElement node in elmJoint.ChildNodes)
                            if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_AXIS))
                            {
                                a_axis = Vector.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                                axis_set = true;
                            }
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_LOWER_LIMIT))
                            {
                                a_lowerLimit = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                                lowerLimit_set = true;
                            }
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_UPPER_LIMIT))
                            {
                                a_upperLimit = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                                upperLimit_set = true;
                            }
                            else if (node.Name.Equals(Resources.XML_PRJ_COLLISION_DISABLED))
                                a_collisionDisabled = bool.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_LIMIT_SPRING))
                                a_limitSpring = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_LIMIT_DAMPER))
                                a_limitDamper = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                            else if (node.Name.Equals(Resources.XML_PRJ_PIVOT))
                                pivot = Vector.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                        // Example: a file with axis and lower limit but no upper limit falls to
                        // the else branch and gets a default HingeJoint and a warning.
                        if (axis_set && lowerLimit_set != false && upperLimit_set != false)
                            part.Joint = new HingeJoint(a_axis, a_lowerLimit, a_upperLimit, a_collisionDisabled, a_limitSpring, a_limitDamper);
                        else
                        {
                            // Missing required data and a parse failure end the same way: a
                            // default hinge and the same warning text.
                            part.Joint = new HingeJoint();
                            Logger.Print(Logger.Type.WARNING, String.Format(Resources.WARNING_LOAD_JOINT, Resources.EN_HINGE_JOINT, nodeName));
                        }
                    }
                    catch
                    {
                        part.Joint = new HingeJoint();
                        Logger.Print(Logger.Type.WARNING, String.Format(Resources.WARNING_LOAD_JOINT, Resources.EN_HINGE_JOINT, nodeName));
                    }
                }
                else if (type.Equals(Resources.XML_PRJ_DYNAMICS_BALL))
                {
                    // A ball joint needs swing axis, twist axis, both swing limits and the twist
                    // limit. The spring, damper, limit spring, limit damper and collision values
                    // are optional.
                    try
                    {
                        bool swingAxis_set = false;
                        bool twistAxis_set = false;
                        bool swingLimit1_set = false;
                        bool swingLimit2_set = false;
                        bool twistLimit_set = false;
                        Vector a_swingAxis = null;
                        Vector a_twistAxis = null;
                        float a_swingLimit1 = 0f;
                        float a_swingLimit2 = 0f;
                        float a_twistLimit = 0f;
                        bool a_collisionDisabled = false;
                        float a_spring = 0f;
                        float a_damper = 0f;
                        float a_limitSpring = 0f;
                        float a_limitDamper = 0f;
                        foreach (XmlElement node in elmJoint.ChildNodes)
                            if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_SWING_AXIS))
                            {
                                a_swingAxis = Vector.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                                swingAxis_set = true;
                            }
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_TWIST_AXIS))
                            {
                                a_twistAxis = Vector.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                                twistAxis_set = true;
                            }
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_SWING_LIMIT1))
                            {
                                a_swingLimit1 = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                                swingLimit1_set = true;
                            }
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_SWING_LIMIT2))
                            {
                                a_swingLimit2 = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                                swingLimit2_set = true;
                            }
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_TWIST_LIMIT))
                            {
                                a_twistLimit = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                                twistLimit_set = true;
                            }
                            else if (node.Name.Equals(Resources.XML_PRJ_COLLISION_DISABLED))
                                a_collisionDisabled = bool.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_SPRING))
                                a_spring = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_DAMPER))
                                a_damper = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_LIMIT_SPRING))
                                a_limitSpring = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                            else if (node.Name.Equals(Resources.XML_PRJ_DYNAMICS_LIMIT_DAMPER))
                                a_limitDamper = float.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                            else if (node.Name.Equals(Resources.XML_PRJ_PIVOT))
                                pivot = Vector.Parse(node.Attributes[Resources.XML_PRJ_VALUE].Value);
                        // All five required flags must be set; dropping any one gives the default
                        // BallJoint path below.
                        if (swingAxis_set && twistAxis_set != false && swingLimit1_set != false && swingLimit2_set != false && twistLimit_set != false)
                            part.Joint = new BallJoint(a_swingAxis, a_twistAxis, a_swingLimit1, a_swingLimit2, a_twistLimit,
                                a_collisionDisabled, a_spring, a_damper, a_limitSpring, a_limitDamper);
                        else
                        {
                            part.Joint = new BallJoint();
                            Logger.Print(Logger.Type.WARNING, String.Format(Resources.WARNING_LOAD_JOINT, Resources.EN_BALL_JOINT, nodeName));
                        }
                    }
                    catch
                    {
                        part.Joint = new BallJoint();
                        Logger.Print(Logger.Type.WARNING, String.Format(Resources.WARNING_LOAD_JOINT, Resources.EN_BALL_JOINT, nodeName));
                    }
                }
                // Runs after every branch, even after a caught exception. A pivot parsed before a
                // later child failed is still applied.
                part.JointPivot = pivot;
            }
        }
        /// <summary>
        /// Imports a map model. If the project names a dynamics terrain, it also assigns saved
        /// physics materials to the terrain parts after the map is finalized.
        /// </summary>
        private class ImportMapModelTask : ImportModelTask, IBackgroundTask
        {
            private MapModel.ImportConfig importConfig;
            private MapModel mapModel;
            /// <summary>
            /// Set only by OnDynamicsTerrain after the terrain file has loaded. While it stays
            /// null, the terrain step in OnFinish is skipped.
            /// </summary>
            private XmlElement elmDynamicsTerrain;

            /// <summary>
            /// The physics material collection, model element and material slot elements go to the
            /// base task. The config and the map model are also kept here for OnExecute and
            /// OnFinish.
            /// </summary>
            public ImportMapModelTask(PhysicsMaterialCollection _physicsMaterials,
                MapModel.ImportConfig _importConfig, MapModel _mapModel, XmlElement _elmModel,
                List<XmlElement> _elmMaterialSlots) : base(_physicsMaterials,
                _mapModel, _elmModel, _elmMaterialSlots)
            {
                importConfig = _importConfig;
                mapModel = _mapModel;
            }
            /// <summary>
            /// Finalizes the terrain import, then matches each saved part element to a terrain part
            /// by name and sets its physics material. A part name with no match (index below 0) is
            /// skipped.
            /// </summary>
            private void Finish_ApplyDynamicsTerrain()
            {
                if (elmDynamicsTerrain == null)
                    return;
                // The outer catch swallows a failure in ImportFinalize or in reading the element.
                // The inner catch isolates each part, so one bad entry does not stop the remaining
                // parts.
                try
                {
                    Terrain terrain = mapModel.DynamicsDesigner;
                    terrain.ImportFinalize();
                    foreach (XmlElement elmNode in elmDynamicsTerrain.ChildNodes)
                        if (elmNode.Name.Equals(Resources.XML_PRJ_DYNAMICS_PART))
                            try
                            {
                                XmlAttribute name = elmNode.Attributes[Resources.XML_PRJ_NAME];
                                int i = terrain.Parts.IndexOfName(name.Value);
                                if (i >= 0)
                                {
                                    TerrainPart part = terrain.Parts[i];
                                    // If a part lists more than one physics material child, each
                                    // is assigned in turn and the last one wins.
                                    foreach (XmlElement node in elmNode.ChildNodes)
                                        if (node.Name.Equals(Resources.XML_PRJ_PHYSICS_MATERIAL))
                                        {
                                            name = node.Attributes[Resources.XML_PRJ_NAME];
                                            part.PhysicsMaterial = physicsMaterials[name.Value];
                                        }
                                }
                            }
                            catch { }
                }
                catch { }
            }

            /// <summary>
            /// Loads the terrain from the file path in the element, with the Load, Part and Create
            /// modes combined. Any failure is swallowed and leaves elmDynamicsTerrain null.
            /// </summary>
            protected override void OnDynamicsTerrain(XmlElement elmTerrain, Terrain terrain)
            {
                try
                {
                    XmlAttribute filepath = elmTerrain.Attributes[Resources.XML_PRJ_FILEPATH];
                    // The terrain is reinitialized before Import, so it does not keep state from
                    // an earlier load.
                    terrain.Initialize();
                    terrain.Import(filepath.Value, Terrain.ImportMode.Load | Terrain.ImportMode.Part | Terrain.ImportMode.Create);
                    // Stored only after Import returns without throwing, so a failed terrain load
                    // is never finalized later.
                    elmDynamicsTerrain = elmTerrain;
                }
                catch { }
            }

            public void OnExecute()
            {
                mapModel.Import(importConfig);
                Execute_ApplyModel();
            }
            /// <summary>
            /// The map is finalized first, then the material slots are applied, and the terrain
            /// materials come last.
            /// </summary>
            public void OnFinish()
            {
                mapModel.ImportFinalize();
                Finish_ApplyMaterialSlots();
                Finish_ApplyDynamicsTerrain();
            }
        }
        /// <summary>
        /// A task that carries the main window's size, state and edit style and whether the loaded
        /// project was new or existing. It exposes them through read-only properties, and its
        /// execute and finish steps do nothing.
        /// </summary>
        public class EndLoadTask : IBackgroundTask
        {
            public enum Types {
                New,
                Existing
            }

            private Types type;
            private Size mainWndSize;
            private FormWindowState mainWndState;
            private EditStyle mainWndStyle;
            
            /// <summary>
            /// Internal, so only code in this assembly can create the task. The values are fixed at
            /// construction and never change afterwards.
            /// </summary>
            internal EndLoadTask(Types _type, Size _mainWndSize, FormWindowState _mainWndState, EditStyle _mainWndStyle)
            {
                type = _type;
                mainWndSize = _mainWndSize;
                mainWndState = _mainWndState;
                mainWndStyle = _mainWndStyle;
            }

            public Types Type { get { return type; } }
            public Size MainWndSize { get { return mainWndSize; } }
            public FormWindowState MainWndState { get { return mainWndState; } }
            public EditStyle MainWndStyle { get { return mainWndStyle; } }

            /// <summary>
            /// Both steps are empty; the task holds data only.
            /// </summary>
            public void OnExecute() { }
            public void OnFinish() { }
        }
    }
}
