/*
 * Restores an object model's project settings from saved XML elements during a background model
 * import: motion controllers, unassigned motions, root motion and physics setup. The constructor
 * keeps the raw elements, and the Finish_ methods later apply them to the loaded model. Motions
 * are matched by their default name and either moved into named controllers or renamed in place.
 * The dynamics overrides walk actor and part elements down to rigid bodies, shapes and kinematic
 * character settings. Most parse failures are caught and logged or silently skipped, so a damaged
 * element costs only its own settings rather than the whole import.
 */
using Mix.Tool.Dynamics;
using Mix.Tool.Dynamics.Design;
using Mix.Tool.Graphics;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Mix.Tool.ModelEditor.Project {
    public partial class Manager : IDisposable {
        partial class ImportObjectModelTask : ImportModelTask, IBackgroundTask {
            /// <summary>
            /// Import options handed in with the model; kept for the task but not read by any
            /// method here.
            /// </summary>
            private Graphics.ObjectModel.ImportConfig importConfig;
            /// <summary>
            /// Same object as the model given to the base constructor, kept here with its concrete
            /// type so the motion and root transform members are reachable without a cast.
            /// </summary>
            private Graphics.ObjectModel objectModel;
            /// <summary>
            /// One element per saved motion controller; each child element describes a motion to
            /// move into that controller. Null means there is nothing to apply and the controller
            /// pass is skipped.
            /// </summary>
            private List<XmlElement> elmMotionControllers;
            /// <summary>
            /// Element whose children describe motions that stay in the unassigned controller; null
            /// skips that pass.
            /// </summary>
            private XmlElement elmUnassignedMotions;
            /// <summary>
            /// Element whose children each set one root transform property; null makes
            /// Finish_ApplyRootMotion return at once.
            /// </summary>
            private XmlElement elmRootMotion;
            /// <summary>
            /// Shared import inputs go to the base task; only the object-model-specific elements
            /// are stored here. Any of the element arguments may be null, and each Finish_ pass
            /// checks its own.
            /// </summary>
            public ImportObjectModelTask(PhysicsMaterialCollection _physicsMaterials, Graphics.ObjectModel.ImportConfig _importConfig, Graphics.ObjectModel _objectModel, XmlElement _elmModel, List<XmlElement> _elmMaterialSlots, List<XmlElement> _elmMotionControllers, XmlElement _elmUnassignedMotions, XmlElement _elmRootMotion) : base(_physicsMaterials, _objectModel, _elmModel, _elmMaterialSlots) {
                this.importConfig = _importConfig;
                this.objectModel = _objectModel;
                this.elmMotionControllers = _elmMotionControllers;
                this.elmUnassignedMotions = _elmUnassignedMotions;
                this.elmRootMotion = _elmRootMotion;
            }
            /// <summary>
            /// Controllers must be handled before unassigned motions: a motion moved out of the
            /// unassigned controller here is no longer found there, so the second pass only touches
            /// motions that stayed. A single try covers all controllers, so one bad attribute,
            /// including a parse error rethrown from Finish_ApplyMotionState, stops every remaining
            /// controller and skips the sort, while motions already moved stay moved.
            /// </summary>
            void Finish_ApplyMotionControllers() {
                if (this.elmMotionControllers != null) {
                    try {
                        // The base task's model is cast back to the object model type; it is the
                        // same object as the objectModel field.
                        Graphics.ObjectModel objectModel = this.model as Graphics.ObjectModel;
                        // All motions start out in the unassigned controller; saved controllers
                        // are filled by taking motions out of it.
                        MotionController uac = objectModel.UnassignedMotionController;
                        foreach (XmlElement e in this.elmMotionControllers) {
                            // A new controller is created for every saved element, even if none of
                            // its motions are later found, so an empty controller can result.
                            MotionController motionController = objectModel.MotionControllers.Add();
                            motionController.Name = e.Attributes[Properties.Resources.XML_PRJ_NAME].Value;
                            // uint.Parse rejects negative or non-numeric text, which throws into
                            // the catch below and ends the whole controller pass.
                            motionController.Priority = uint.Parse(e.Attributes[Properties.Resources.XML_PRJ_PRIORITY].Value);
                            foreach (XmlElement ec in e.ChildNodes) {
                                string s0 = ec.Attributes[Properties.Resources.XML_PRJ_DEFAULTNAME].Value;
                                string s1 = ec.Attributes[Properties.Resources.XML_PRJ_NAME].Value;
                                // The lookup key is the default name, not the saved display name,
                                // because display names are only applied after the match; a null
                                // result means the model no longer has that motion.
                                Motion mot = uac.Motions[s0];
                                if (mot != null) {
                                    // Removing before adding keeps each motion in only one
                                    // controller; the rename afterwards changes only its display
                                    // name.
                                    uac.Motions.Remove(mot);
                                    motionController.Motions.Add(mot);
                                    mot.Name = s1;
                                    // Per-motion state is applied only once the motion sits in its
                                    // controller; any exception it throws lands in this method's
                                    // catch.
                                    this.Finish_ApplyMotionState(ec, mot);
                                } else {
                                    // A missing motion is only a warning so the rest of the
                                    // controller's motions still load.
                                    Logger.Print(Logger.Type.WARNING, Properties.Resources.PROJECT_NOTFOUND_MOTION_FAILED_MOVE + " : ControllerName[" + motionController.Name + "] DefaultName[" + s0 + "] Name[" + s1 + "]");
                                }
                            }
                        }
                        // Sorting after all controllers are added orders them once, presumably by
                        // the priority set above; it is skipped if any element failed.
                        objectModel.MotionControllers.Sort();
                    } catch {
                        // Any missing attribute or bad number in the controller data reaches here;
                        // the whole pass is reported as one error.
                        Logger.Print(Logger.Type.ERROR, " モーションコントローラーの設定に失敗 : プロジェクトファイルのフォーマットが異常です");
                    }
                }
                if (this.elmUnassignedMotions != null) {
                    // Only motions still in the unassigned controller are visible here; those
                    // moved by the first pass are skipped without a warning.
                    MotionController uac = this.objectModel.UnassignedMotionController;
                    try {
                        // Unlike the controller pass, a motion not found is ignored without
                        // logging, and one bad element ends this pass only.
                        foreach (XmlElement e in this.elmUnassignedMotions.ChildNodes) {
                            string s0 = e.Attributes[Properties.Resources.XML_PRJ_DEFAULTNAME].Value;
                            string s1 = e.Attributes[Properties.Resources.XML_PRJ_NAME].Value;
                            Motion mot = uac.Motions[s0];
                            if (mot != null) {
                                mot.Name = s1;
                                this.Finish_ApplyMotionState(e, mot);
                            }
                        }
                    } catch {
                        Logger.Print(Logger.Type.ERROR, "  未分類モーションの設定に失敗 : プロジェクトファイルのフォーマットが異常です");
                    }
                }
            }
            /// <summary>
            /// BeginUpdate and EndUpdate bracket all property changes so the root transform sees
            /// them as one batch. The catch swallows parse errors, so EndUpdate still runs after a
            /// failure, leaving properties applied before the bad element in place.
            /// </summary>
            void Finish_ApplyRootMotion() {
                if (this.elmRootMotion == null) return;
                this.objectModel.RootTransform.BeginUpdate();
                try {
                    // Each child sets one property by element name; unknown names are ignored, and
                    // if a name repeats, the later element wins.
                    foreach (XmlElement e in this.elmRootMotion.ChildNodes) {
                        if (e.Name.Equals(Properties.Resources.XML_PRJ_ACTIVE)) {
                            // Enum.Parse accepts a name or a comma-separated list of names for
                            // flags enums; unknown text throws into the catch and stops the
                            // remaining elements.
                            this.objectModel.RootTransform.Active = (RootTransformFlags)Enum.Parse(typeof(RootTransformFlags), e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_NODE_NAME)) {
                            this.objectModel.RootTransform.NodeName = e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_THORIZ)) {
                            this.objectModel.RootTransform.TranslationHorizonal = (RootTransformHorizonal)Enum.Parse(typeof(RootTransformHorizonal), e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_TVERT)) {
                            this.objectModel.RootTransform.TranslationVertical = (RootTransformVertical)Enum.Parse(typeof(RootTransformVertical), e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_RAXIS)) {
                            // The axis type supplies its own text parser; its accepted format is
                            // whatever the saved file wrote.
                            this.objectModel.RootTransform.RotationAxis = RootTransformAxis.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_TAXIS)) {
                            this.objectModel.RootTransform.TranslationAxis = RootTransformAxis.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        }
                    }
                } catch {
                    Logger.Print(Logger.Type.ERROR, "  ルートモーションの設定に失敗 : プロジェクトファイルのフォーマットが異常です");
                }
                this.objectModel.RootTransform.EndUpdate();
            }
            /// <summary>
            /// Copies saved playback settings onto one motion. The default flag attribute is
            /// required: if it is absent, the attribute lookup yields null and reading Value
            /// throws. Nothing is caught here in effect, so every failure reaches the caller's
            /// catch and aborts that caller's whole pass.
            /// </summary>
            void Finish_ApplyMotionState(XmlElement elmMot, Motion mot) {
                try {
                    mot.Default = bool.Parse(elmMot.Attributes[Properties.Resources.XML_PRJ_DEFAULT].Value);
                    // Child elements set properties by name in document order; unrecognised names
                    // are skipped.
                    foreach (XmlElement e in elmMot.ChildNodes) {
                        if (e.Name.Equals(Properties.Resources.XML_PRJ_MOTCURVE)) {
                            string linkname = e.Attributes[Properties.Resources.XML_PRJ_LINKNODENAME].Value;
                            // Curves are found by the name of the node they drive; a curve missing
                            // from the motion is skipped so a changed skeleton does not fail the
                            // load.
                            MotionCurve curve = mot.Curves[linkname];
                            if (curve != null) {
                                curve.Enabled = bool.Parse(e.Attributes[Properties.Resources.XML_PRJ_ENABLED].Value);
                            }
                            continue;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_LOOP)) {
                            mot.Loop = bool.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                            continue;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_SPEED)) {
                            mot.Speed = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                            continue;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_LOOPSTARTTIME)) {
                            // Loop start and end are read as integers, so a fractional time in the
                            // file throws.
                            mot.LoopStartTime = int.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                            continue;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_LOOPENDTIME)) {
                            mot.LoopEndTime = int.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                            continue;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_BLENDRATIO)) {
                            mot.BlendRatio = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                            continue;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_ROOTTRANSFORM)) {
                            // Only the flags child of the root transform element is read; other
                            // children are ignored.
                            foreach (XmlElement ec in e.ChildNodes) {
                                if (ec.Name.Equals(Properties.Resources.XML_PRJ_FLAGS)) {
                                    mot.RootTransform = (RootTransformFlags)Enum.Parse(typeof(RootTransformFlags), ec.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                                }
                            }
                            continue;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_SAVEFILEPATH)) {
                            mot.SaveFilePath = e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                            continue;
                        }
                    }
                } catch {
                    throw;
                }
            }
            /// <summary>
            /// Override hook for an actor element: a basic child leads to rigid bodies and shapes,
            /// a kinematic character child replaces the actor's controller settings. Other child
            /// names are ignored.
            /// </summary>
            protected override void OnDynamicsActor(XmlElement elmActor, BoundingBoxCollection boundingBoxes, Mix.Tool.Dynamics.Design.Actor actor, string name) {
                foreach (XmlElement e in elmActor.ChildNodes) {
                    if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_BASIC)) {
                        LoadDynamics_Basic(e, boundingBoxes, actor, name);
                    } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_KINEMATIC_CHARACTER)) {
                        LoadDynamics_Actor_KinematicCharacter(e, actor);
                    }
                }
            }
            /// <summary>
            /// Override hook for a part element: a basic child is loaded the same way as for
            /// actors, and a joint child is passed to LoadDynamics_Part_Joint with the part's node
            /// name.
            /// </summary>
            protected override void OnDynamicsPart(XmlElement elmPart, BoundingBoxCollection boundingBoxes, Mix.Tool.Dynamics.Design.Part part, string nodeName) {
                foreach (XmlElement e in elmPart.ChildNodes) {
                    if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_BASIC)) {
                        LoadDynamics_Basic(e, boundingBoxes, part, nodeName);
                    } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_JOINT)) {
                        LoadDynamics_Part_Joint(e, part, nodeName);
                    }
                }
            }
            /// <summary>
            /// Only rigid body elements are read from a basic element; each one adds a new child to
            /// the basic object.
            /// </summary>
            void LoadDynamics_Basic(XmlElement elmBasic, BoundingBoxCollection boundingBoxes, Mix.Tool.Dynamics.Design.Basic basic, string name) {
                foreach (XmlElement e in elmBasic.ChildNodes) {
                    if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_RIGID_BODY)) {
                        LoadDynamics_Basic_RigidBody(e, boundingBoxes, basic, name);
                    }
                }
            }
            /// <summary>
            /// Builds one rigid body child from its element. The type attribute must parse before
            /// anything is added; otherwise the method returns with no child. After that each
            /// property has its own try, so a bad value only leaves that property at its default
            /// and the remaining elements still load.
            /// </summary>
            void LoadDynamics_Basic_RigidBody(XmlElement elmRigidBody, BoundingBoxCollection boundingBoxes, Mix.Tool.Dynamics.Design.Basic basic, string nodeName) {
                Mix.Tool.Dynamics.Design.BasicChild basicChild = null;
                {
                    BasicChildType basicChildType;
                    try {
                        // The child type decides what kind of child is added; parsing and adding
                        // share one try so a failure in either leaves nothing half-built.
                        basicChildType = (BasicChildType)Enum.Parse(typeof(BasicChildType), elmRigidBody.Attributes[Properties.Resources.XML_PRJ_TYPE].Value);
                        basicChild = basic.Childs.Add(basicChildType);
                    } catch {
                        return;
                    }
                }
                foreach (XmlElement e in elmRigidBody.ChildNodes) {
                    if (e.Name.Equals(Properties.Resources.XML_PRJ_NAME)) {
                        try {
                            basicChild.Name = e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value;
                        } catch {
                        }
                    } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_ROTATION)) {
                        try {
                            basicChild.CenterRotation = Mix.Tool.Math.Vector.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } catch {
                        }
                    } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_POSITION)) {
                        try {
                            basicChild.CenterPosition = Mix.Tool.Math.Vector.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } catch {
                        }
                    } else if (e.Name.Equals(Properties.Resources.XML_PRJ_PHYSICS_MATERIAL)) {
                        try {
                            // The material is looked up by name in the collection given to the
                            // task; a failing lookup leaves the previous material in place.
                            basicChild.PhysicsMaterial = this.physicsMaterials[e.Attributes[Properties.Resources.XML_PRJ_NAME].Value];
                        } catch {
                        }
                    } else if (e.Name.Equals(Properties.Resources.XML_PRJ_STATUS)) {
                        try {
                            basicChild.Status = (BasicChildStatus)Enum.Parse(typeof(BasicChildStatus), e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } catch {
                        }
                    } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_MASS)) {
                        try {
                            basicChild.Mass = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } catch {
                        }
                    } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_ROTATION_AXIS)) {
                        try {
                            basicChild.RotationAxisFlags = (RotationAxisFlags)Enum.Parse(typeof(RotationAxisFlags), e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } catch {
                        }
                    } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_ALWAYS_ACTIVE)) {
                        try {
                            basicChild.AlwaysActive = bool.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } catch {
                        }
                    } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_SHAPE)) {
                        try {
                            // The shape is tied to a bounding box found by its base name plus a
                            // depth below it. An index outside 0 to Count minus 1 or a negative
                            // depth is rejected with a warning.
                            int boundingBoxIndex = boundingBoxes.IndexOfName(e.Attributes[Properties.Resources.XML_PRJ_BASE_NAME].Value);
                            int boundingBoxDepth = int.Parse(e.Attributes[Properties.Resources.XML_PRJ_BASE_DEPTH].Value);
                            string shapeType = e.Attributes[Properties.Resources.XML_PRJ_TYPE].Value;
                            // Example: with three boxes, an index of 2 and depth 0 passes; an
                            // index of 3, or any negative index or depth, goes to the warning
                            // branch.
                            if (0 <= boundingBoxIndex && boundingBoxes.Count > boundingBoxIndex && boundingBoxDepth >= 0) {
                                Mix.Tool.Dynamics.Design.BoundingBox boundingBox = null;
                                // Boxes that allow descending are resolved to the sub-box at the
                                // saved depth; others are used directly and the depth is ignored.
                                if (boundingBoxes[boundingBoxIndex].IsAvailableDescend) {
                                    boundingBox = boundingBoxes[boundingBoxIndex].Descend(boundingBoxDepth);
                                } else {
                                    boundingBox = boundingBoxes[boundingBoxIndex];
                                }
                                // The type string picks one of three shape loaders; any other
                                // value adds no shape and logs the shape warning.
                                if (shapeType.Equals(Properties.Resources.XML_PRJ_BOX)) {
                                    LoadDynamics_Basic_BoxShape(e, basicChild, boundingBox, nodeName);
                                } else if (shapeType.Equals(Properties.Resources.XML_PRJ_CAPSULE)) {
                                    LoadDynamics_Basic_CapsuleShape(e, basicChild, boundingBox, nodeName);
                                } else if (shapeType.Equals(Properties.Resources.XML_PRJ_SPHERE)) {
                                    LoadDynamics_Basic_SphereShape(e, basicChild, boundingBox, nodeName);
                                } else {
                                    //- BadShape
                                    Logger.Print(Logger.Type.WARNING, (0 < nodeName.Length ? string.Format(Properties.Resources.WARNING_LOAD_SHAPE_NODE, nodeName) : Properties.Resources.WARNING_LOAD_SHAPE_MODEL));
                                }
                            } else {
                                //ERROR
                                Logger.Print(Logger.Type.WARNING, (0 < nodeName.Length ? string.Format(Properties.Resources.WARNING_LOAD_SHAPE_NODE, nodeName) : Properties.Resources.WARNING_LOAD_SHAPE_MODEL));
                                continue;
                            }
                        } catch {
                            // Errors rethrown by the shape loaders, missing attributes and a bad
                            // depth all end here; the shape is dropped with no log, and the loop
                            // goes on to the next element.
                            continue;
                        }
                    }
                }
            }
            /// <summary>
            /// Half extents are required; rotation and position are optional and stay null if
            /// absent, and null is passed to the shape as is. A parse error propagates to
            /// LoadDynamics_Basic_RigidBody, which drops the shape silently.
            /// </summary>
            void LoadDynamics_Basic_BoxShape(XmlElement elmShape, Mix.Tool.Dynamics.Design.BasicChild basicChild, BoundingBox boundingBox, string nodeName) {
                try {
                    Mix.Tool.Math.Vector halfExtents = null;
                    bool halfExtentsB = false;
                    Mix.Tool.Math.Vector rotation = null;
                    Mix.Tool.Math.Vector position = null;
                    foreach (XmlElement e in elmShape.ChildNodes) {
                        if (e.Name.Equals(Properties.Resources.XML_PRJ_HALF_EXTENTS)) {
                            halfExtents = Mix.Tool.Math.Vector.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                            // A separate flag records presence, since a successfully parsed value
                            // alone is not tested for null.
                            halfExtentsB = true;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_ROTATION)) {
                            rotation = Mix.Tool.Math.Vector.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_POSITION)) {
                            position = Mix.Tool.Math.Vector.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        }
                    }
                    if (halfExtentsB) {
                        basicChild.Shapes.Add(new Mix.Tool.Dynamics.Design.BoxShape(boundingBox, halfExtents, rotation, position));
                    } else {
                        Logger.Print(Logger.Type.WARNING, (0 < nodeName.Length ? string.Format(Properties.Resources.WARNING_LOAD_SHAPE_NODE, nodeName) : Properties.Resources.WARNING_LOAD_SHAPE_MODEL));
                    }
                } catch {
                    throw;
                }
            }
            /// <summary>
            /// Axis, length and radius must all be present for a capsule; the X axis and zero
            /// values are placeholders only and are never used without their flags set. A parse
            /// error propagates to the caller and drops the shape.
            /// </summary>
            void LoadDynamics_Basic_CapsuleShape(XmlElement elmShape, Mix.Tool.Dynamics.Design.BasicChild basicChild, BoundingBox boundingBox, string nodeName) {
                try {
                    Axis axis = Mix.Tool.Dynamics.Axis.X;
                    float length = 0;
                    float radius = 0;
                    bool axisB = false;
                    bool lengthB = false;
                    bool radiusB = false;
                    Mix.Tool.Math.Vector rotation = null;
                    Mix.Tool.Math.Vector position = null;
                    foreach (XmlElement e in elmShape.ChildNodes) {
                        if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_AXIS)) {
                            axis = (Axis)Enum.Parse(typeof(Axis), e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                            axisB = true;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_LENGTH)) {
                            length = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                            lengthB = true;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_RADIUS)) {
                            radius = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                            radiusB = true;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_ROTATION)) {
                            rotation = Mix.Tool.Math.Vector.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_POSITION)) {
                            position = Mix.Tool.Math.Vector.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        }
                    }
                    // Example: a shape element with axis and radius but no length fails this
                    // check, adds no capsule and logs the shape warning.
                    if (axisB && lengthB != false && radiusB != false) {
                        basicChild.Shapes.Add(new Mix.Tool.Dynamics.Design.CapsuleShape(boundingBox, axis, length, radius, rotation, position));
                    } else {
                        Logger.Print(Logger.Type.WARNING, (0 < nodeName.Length ? string.Format(Properties.Resources.WARNING_LOAD_SHAPE_NODE, nodeName) : Properties.Resources.WARNING_LOAD_SHAPE_MODEL));
                    }
                } catch {
                    throw;
                }
            }
            /// <summary>
            /// A sphere needs only its radius; rotation and position are optional as for the other
            /// shapes. A parse error propagates to the caller and drops the shape.
            /// </summary>
            void LoadDynamics_Basic_SphereShape(XmlElement elmShape, Mix.Tool.Dynamics.Design.BasicChild basicChild, BoundingBox boundingBox, string nodeName) {
                try {
                    float radius = 0;
                    bool radiusB = false;
                    Mix.Tool.Math.Vector rotation = null;
                    Mix.Tool.Math.Vector position = null;
                    foreach (XmlElement e in elmShape.ChildNodes) {
                        if (e.Name.Equals(Properties.Resources.XML_PRJ_RADIUS)) {
                            radius = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                            radiusB = true;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_ROTATION)) {
                            rotation = Mix.Tool.Math.Vector.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_POSITION)) {
                            position = Mix.Tool.Math.Vector.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        }
                    }
                    // A radius of zero is accepted here; only a missing radius element blocks the
                    // shape.
                    if (radiusB) {
                        basicChild.Shapes.Add(new Mix.Tool.Dynamics.Design.SphereShape(boundingBox, radius, rotation, position));
                    } else {
                        Logger.Print(Logger.Type.WARNING, (0 < nodeName.Length ? string.Format(Properties.Resources.WARNING_LOAD_SHAPE_NODE, nodeName) : Properties.Resources.WARNING_LOAD_SHAPE_MODEL));
                    }
                } catch {
                    throw;
                }
            }
            /// <summary>
            /// Builds a fresh kinematic character and always assigns it to the actor, replacing any
            /// earlier one. Numeric settings start at -1 to mean not given, and only non-negative
            /// values are copied, so absent ones keep the new object's defaults.
            /// </summary>
            void LoadDynamics_Actor_KinematicCharacter(XmlElement elmKC, Mix.Tool.Dynamics.Design.Actor actor) {
                KinematicCharacter dmyKC = new KinematicCharacter();
                try {
                    // An empty material name means the file gave none, so the character's material
                    // is left unset.
                    string name = "";
                    float height = -1;
                    float radius = -1;
                    // The center belongs to the actor rather than to the character object, so it
                    // is set on the actor directly below.
                    Mix.Tool.Math.Vector center = null;
                    float gravity = -1;
                    float maxFallSpeed = -1;
                    float initJumpSpeed = -1;
                    float stepOffset = -1;
                    float slopeLimit = -1;
                    // All values are parsed first and applied only afterwards; a parse error
                    // anywhere in this loop means none of them are applied.
                    foreach (XmlElement e in elmKC.ChildNodes) {
                        if (e.Name.Equals(Properties.Resources.XML_PRJ_PHYSICS_MATERIAL)) {
                            name = e.Attributes[Properties.Resources.XML_PRJ_NAME].Value;
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_HEIGHT)) {
                            height = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_RADIUS)) {
                            radius = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_CENTER)) {
                            center = Mix.Tool.Math.Vector.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_GRAVITY)) {
                            gravity = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_MAX_FALL_SPEED)) {
                            maxFallSpeed = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_INIT_JUMP_SPEED)) {
                            initJumpSpeed = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_STEP_HEIGHT)) {
                            stepOffset = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        } else if (e.Name.Equals(Properties.Resources.XML_PRJ_DYNAMICS_SLOPE_LIMIT)) {
                            slopeLimit = float.Parse(e.Attributes[Properties.Resources.XML_PRJ_VALUE].Value);
                        }
                    }
                    // Example: a height of 1.8 is copied, while an absent height, or an explicit
                    // negative one such as -0.5, leaves the default.
                    if (0 <= height) {
                        dmyKC.Height = height;
                    }
                    if (0 <= radius) {
                        dmyKC.Radius = radius;
                    }
                    if (0 <= gravity) {
                        dmyKC.Gravity = gravity;
                    }
                    if (0 <= maxFallSpeed) {
                        dmyKC.MaxFallSpeed = maxFallSpeed;
                    }
                    if (0 <= initJumpSpeed) {
                        dmyKC.InitJumpSpeed = initJumpSpeed;
                    }
                    if (0 <= stepOffset) {
                        dmyKC.StepOffset = stepOffset;
                    }
                    if (0 <= slopeLimit) {
                        dmyKC.SlopeLimit = slopeLimit;
                    }
                    if (center != null) {
                        actor.KinematicCharacterCenterPosition = center;
                    }
                    if (0 < name.Length) {
                        // The material is looked up last; if that lookup throws, the numeric
                        // settings and center set above are kept.
                        dmyKC.PhysicsMaterial = this.physicsMaterials[name];
                    }
                } catch {
                    // Any failure only warns; the character is still assigned below with whatever
                    // values were set before the error.
                    Logger.Print(Logger.Type.WARNING, Properties.Resources.WARNING_LOAD_KINEMATIC_CHARACTER);
                }
                // Assignment sits outside the try so the actor always gets a character, even one
                // holding only defaults.
                actor.KinematicCharacter = dmyKC;
            }
        }
    }
}
