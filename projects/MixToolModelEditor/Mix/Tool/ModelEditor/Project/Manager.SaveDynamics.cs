/*
 * Writes the editor's dynamics setup (actors, parts, their rigid bodies and shapes, and terrain)
 * into an XmlDocument under a parent element the caller supplies. The actor and part writers each
 * add a dynamics wrapper and an actor or part element, then hand rigid-body data to
 * SaveDynamics_Basic, which calls SaveDynamics_RigidBody once per child. Only after that do they
 * append kinematic-character or joint settings. Most settings are stored as the value attribute of
 * their own element, with the text made by ToString, and every tag and attribute name comes from
 * the Resources string table. The methods are static and share no state: everything flows through
 * the doc and parent arguments, and each writer returns early, leaving the parent untouched, when
 * it has nothing to save.
 */
namespace Mix.Tool.ModelEditor.Project
{
    using Mix.Tool.Dynamics;
    using Mix.Tool.Dynamics.Design;
    using Shape = Mix.Tool.Dynamics.Design.Shape;
    using BoxShape = Mix.Tool.Dynamics.Design.BoxShape;
    using CapsuleShape = Mix.Tool.Dynamics.Design.CapsuleShape;
    using SphereShape = Mix.Tool.Dynamics.Design.SphereShape;
    using Mix.Tool.ModelEditor.Properties;
    using System;
    using System.Xml;

    public partial class Manager : IDisposable
    {
        /// <summary>
        /// Builds a dynamics element holding an actor element, then fills it with the actor's rigid
        /// bodies and, if present, its kinematic character settings. An actor with neither is
        /// skipped entirely rather than written as an empty element.
        /// </summary>
        private static void SaveDynamics_Actor(XmlDocument doc, XmlElement elmParent, Actor actor)
        {
            if (actor == null)
            {
                throw new ArgumentNullException("actor");
            }
            else if (actor.Childs.Count == 0 && actor.KinematicCharacter == null)
            {
                // Nothing to write, so elmParent is left unchanged. An actor with a kinematic
                // character but no children passes this check. SaveDynamics_Basic then writes
                // nothing, so the actor element holds only the kinematic character block.
                return;
            }

            // Each writer creates its own dynamics wrapper, so every saved actor, part or terrain
            // gets a separate dynamics element under its parent.
            XmlElement elmDynamics = doc.CreateElement(Resources.XML_PRJ_DYNAMICS);
            elmParent.AppendChild(elmDynamics);

            XmlElement elmActor = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_ACTOR);
            elmDynamics.AppendChild(elmActor);
            // Rigid bodies are written before the kinematic character, so in the actor element any
            // basic element comes first.
            SaveDynamics_Basic(doc, elmActor, actor);

            // The kinematic character becomes eight parameter elements, in this order: height,
            // radius, gravity, max fall speed, initial jump speed, step height, slope limit and
            // center. An optional physics material element follows. Each parameter keeps its
            // number or vector as the text of a value attribute.
            if (actor.KinematicCharacter != null)
            {
                XmlElement KinematicCharacter = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_KINEMATIC_CHARACTER);
                elmActor.AppendChild(KinematicCharacter);

                // The same element and attribute variables are reassigned for each parameter. This
                // is harmless because each pair is appended to the tree before the variables are
                // reused.
                XmlElement elmKinematicCharacterParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_HEIGHT);
                XmlAttribute attrKinematicCharacterParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                attrKinematicCharacterParam.Value = actor.KinematicCharacter.Height.ToString();
                elmKinematicCharacterParam.Attributes.Append(attrKinematicCharacterParam);
                KinematicCharacter.AppendChild(elmKinematicCharacterParam);

                elmKinematicCharacterParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_RADIUS);
                attrKinematicCharacterParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                attrKinematicCharacterParam.Value = actor.KinematicCharacter.Radius.ToString();
                elmKinematicCharacterParam.Attributes.Append(attrKinematicCharacterParam);
                KinematicCharacter.AppendChild(elmKinematicCharacterParam);

                elmKinematicCharacterParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_GRAVITY);
                attrKinematicCharacterParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                attrKinematicCharacterParam.Value = actor.KinematicCharacter.Gravity.ToString();
                elmKinematicCharacterParam.Attributes.Append(attrKinematicCharacterParam);
                KinematicCharacter.AppendChild(elmKinematicCharacterParam);

                elmKinematicCharacterParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_MAX_FALL_SPEED);
                attrKinematicCharacterParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                attrKinematicCharacterParam.Value = actor.KinematicCharacter.MaxFallSpeed.ToString();
                elmKinematicCharacterParam.Attributes.Append(attrKinematicCharacterParam);
                KinematicCharacter.AppendChild(elmKinematicCharacterParam);

                elmKinematicCharacterParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_INIT_JUMP_SPEED);
                attrKinematicCharacterParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                attrKinematicCharacterParam.Value = actor.KinematicCharacter.InitJumpSpeed.ToString();
                elmKinematicCharacterParam.Attributes.Append(attrKinematicCharacterParam);
                KinematicCharacter.AppendChild(elmKinematicCharacterParam);

                // The step height element is filled from the StepOffset property.
                elmKinematicCharacterParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_STEP_HEIGHT);
                attrKinematicCharacterParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                attrKinematicCharacterParam.Value = actor.KinematicCharacter.StepOffset.ToString();
                elmKinematicCharacterParam.Attributes.Append(attrKinematicCharacterParam);
                KinematicCharacter.AppendChild(elmKinematicCharacterParam);

                elmKinematicCharacterParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_SLOPE_LIMIT);
                attrKinematicCharacterParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                attrKinematicCharacterParam.Value = actor.KinematicCharacter.SlopeLimit.ToString();
                elmKinematicCharacterParam.Attributes.Append(attrKinematicCharacterParam);
                KinematicCharacter.AppendChild(elmKinematicCharacterParam);

                elmKinematicCharacterParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_CENTER);
                attrKinematicCharacterParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                // The center position is read from the actor itself, not from the
                // KinematicCharacter object.
                attrKinematicCharacterParam.Value = actor.KinematicCharacterCenterPosition.ToString();
                elmKinematicCharacterParam.Attributes.Append(attrKinematicCharacterParam);
                KinematicCharacter.AppendChild(elmKinematicCharacterParam);

                // The material is stored by name in a name attribute, not a value attribute, so it
                // is a reference rather than a copy of its settings.
                if (actor.KinematicCharacter.PhysicsMaterial != null)
                {
                    elmKinematicCharacterParam = doc.CreateElement(Resources.XML_PRJ_PHYSICS_MATERIAL);
                    attrKinematicCharacterParam = doc.CreateAttribute(Resources.XML_PRJ_NAME);
                    attrKinematicCharacterParam.Value = actor.KinematicCharacter.PhysicsMaterial.Name;
                    elmKinematicCharacterParam.Attributes.Append(attrKinematicCharacterParam);
                    KinematicCharacter.AppendChild(elmKinematicCharacterParam);
                }
            }
        }

        /// <summary>
        /// Mirrors SaveDynamics_Actor for a part: a dynamics wrapper, a part element, the part's
        /// rigid bodies, then its joint if one is set. A part with no children and no joint
        /// produces no output.
        /// </summary>
        private static void SaveDynamics_Part(XmlDocument doc, XmlElement elmParent, Part part)
        {
            if (part == null)
            {
                throw new ArgumentNullException("part");
            }
            else if (part.Childs.Count == 0 && part.Joint == null)
            {
                // With no children and no joint there is nothing to save, and elmParent is left
                // unchanged.
                return;
            }

            XmlElement elmDynamics = doc.CreateElement(Resources.XML_PRJ_DYNAMICS);
            elmParent.AppendChild(elmDynamics);

            XmlElement elmPart = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_PART);
            elmDynamics.AppendChild(elmPart);
            // If the part has a joint but no children, SaveDynamics_Basic returns at once, and the
            // part element contains only the joint element.
            SaveDynamics_Basic(doc, elmPart, part);

            // The joint element gets a type attribute naming the joint kind, then that kind's
            // parameters, then the pivot and collision-disabled elements, which every joint
            // shares.
            if (part.Joint != null)
            {
                XmlElement elmJoint = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_JOINT);
                elmPart.AppendChild(elmJoint);

                XmlElement elmJointParam;
                XmlAttribute attrJointParam;

                // The joint kind is chosen by type test. A joint that is none of point, hinge or
                // ball gets no type attribute and no kind-specific parameters, but it still
                // receives the pivot and collision-disabled elements below.
                if (part.Joint is PointJoint)
                {
                    PointJoint joint_point = part.Joint as PointJoint;

                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_TYPE);
                    attrJointParam.Value = Resources.XML_PRJ_DYNAMICS_POINT;
                    elmJoint.Attributes.Append(attrJointParam);

                    // A point joint stores only its spring and damper values.
                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_SPRING);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_point.Spring.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_DAMPER);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_point.Damper.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);
                }
                else if (part.Joint is HingeJoint)
                {
                    HingeJoint joint_hinge = part.Joint as HingeJoint;

                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_TYPE);
                    attrJointParam.Value = Resources.XML_PRJ_DYNAMICS_HINGE;
                    elmJoint.Attributes.Append(attrJointParam);

                    // A hinge joint stores five parameters: axis, lower limit, upper limit, limit
                    // spring and limit damper.
                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_AXIS);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_hinge.Axis.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_LOWER_LIMIT);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_hinge.LowerLimit.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_UPPER_LIMIT);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_hinge.UpperLimit.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_LIMIT_SPRING);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_hinge.LimitSpring.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_LIMIT_DAMPER);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_hinge.LimitDamper.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);
                }
                else if (part.Joint is BallJoint)
                {
                    BallJoint joint_ball = part.Joint as BallJoint;

                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_TYPE);
                    attrJointParam.Value = Resources.XML_PRJ_DYNAMICS_BALL;
                    elmJoint.Attributes.Append(attrJointParam);

                    // A ball joint stores nine parameters: the swing and twist axes, two swing
                    // limits, a twist limit, spring, damper, limit spring and limit damper. The
                    // spring, damper and limit element names are the same ones used by the other
                    // joint kinds.
                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_SWING_AXIS);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_ball.SwingAxis.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_TWIST_AXIS);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_ball.TwistAxis.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_SWING_LIMIT1);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_ball.SwingLimit1.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_SWING_LIMIT2);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_ball.SwingLimit2.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_TWIST_LIMIT);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_ball.TwistLimit.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_SPRING);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_ball.Spring.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_DAMPER);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_ball.Damper.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_LIMIT_SPRING);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_ball.LimitSpring.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);

                    elmJointParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_LIMIT_DAMPER);
                    attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrJointParam.Value = joint_ball.LimitDamper.ToString();
                    elmJointParam.Attributes.Append(attrJointParam);
                    elmJoint.AppendChild(elmJointParam);
                }

                // The pivot is read from part.JointPivot, not from the joint object. It is written
                // for every joint kind.
                elmJointParam = doc.CreateElement(Resources.XML_PRJ_PIVOT);
                attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                attrJointParam.Value = part.JointPivot.ToString();
                elmJointParam.Attributes.Append(attrJointParam);
                elmJoint.AppendChild(elmJointParam);

                elmJointParam = doc.CreateElement(Resources.XML_PRJ_COLLISION_DISABLED);
                attrJointParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                // Boolean ToString writes the text True or False.
                attrJointParam.Value = part.Joint.CollisionDisabled.ToString();
                elmJointParam.Attributes.Append(attrJointParam);
                elmJoint.AppendChild(elmJointParam);
            }
        }

        /// <summary>
        /// Writes a basic element with one rigid-body element per child. Null input throws. An
        /// empty child list adds nothing, so callers can call it without checking first.
        /// </summary>
        private static void SaveDynamics_Basic(XmlDocument doc, XmlElement elmParent, Basic basic)
        {
            if (basic == null)
            {
                throw new ArgumentNullException("basic");
            }
            else if (basic.Childs.Count == 0)
            {
                // Returning before the basic element is created means an empty child list leaves
                // no empty basic tag behind.
                return;
            }

            XmlElement elmBasic = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_BASIC);
            elmParent.AppendChild(elmBasic);

            // Children are written in collection order, and each becomes a rigid-body element
            // inside the shared basic element.
            foreach (BasicChild child in basic.Childs)
            {
                SaveDynamics_RigidBody(doc, elmBasic, child);
            }
        }

        /// <summary>
        /// Writes one rigid-body element: its type attribute, then name, center rotation, center
        /// position, an optional physics material, status, mass, rotation-axis flags and
        /// always-active, followed by one shape element per shape. The child argument is not
        /// null-checked here; its caller iterates a child collection.
        /// </summary>
        private static void SaveDynamics_RigidBody(XmlDocument doc, XmlElement elmBasic, BasicChild child)
        {
            XmlElement elmChild = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_RIGID_BODY);
            XmlAttribute attrChild = doc.CreateAttribute(Resources.XML_PRJ_TYPE);
            attrChild.Value = child.Type.ToString();
            elmChild.Attributes.Append(attrChild);
            // The rigid-body element is attached before its children are added. XmlNode children
            // are live, so the later appends still end up inside it in the document.
            elmBasic.AppendChild(elmChild);

            XmlElement elm = doc.CreateElement(Resources.XML_PRJ_NAME);
            XmlAttribute attr = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
            attr.Value = child.Name;
            elm.Attributes.Append(attr);
            elmChild.AppendChild(elm);

            elm = doc.CreateElement(Resources.XML_PRJ_ROTATION);
            attr = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
            attr.Value = child.CenterRotation.ToString();
            elm.Attributes.Append(attr);
            elmChild.AppendChild(elm);

            elm = doc.CreateElement(Resources.XML_PRJ_POSITION);
            attr = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
            attr.Value = child.CenterPosition.ToString();
            elm.Attributes.Append(attr);
            elmChild.AppendChild(elm);

            // The physics material appears only when one is assigned, and it is stored by name, so
            // the elements after it are not at fixed positions.
            if (child.PhysicsMaterial != null)
            {
                elm = doc.CreateElement(Resources.XML_PRJ_PHYSICS_MATERIAL);
                attr = doc.CreateAttribute(Resources.XML_PRJ_NAME);
                attr.Value = child.PhysicsMaterial.Name;
                elm.Attributes.Append(attr);
                elmChild.AppendChild(elm);
            }

            elm = doc.CreateElement(Resources.XML_PRJ_STATUS);
            attr = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
            attr.Value = child.Status.ToString();
            elm.Attributes.Append(attr);
            elmChild.AppendChild(elm);

            elm = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_MASS);
            attr = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
            attr.Value = child.Mass.ToString();
            elm.Attributes.Append(attr);
            elmChild.AppendChild(elm);

            elm = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_ROTATION_AXIS);
            attr = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
            // Rotation-axis flags are written as the text their ToString returns.
            attr.Value = child.RotationAxisFlags.ToString();
            elm.Attributes.Append(attr);
            elmChild.AppendChild(elm);

            elm = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_ALWAYS_ACTIVE);
            attr = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
            attr.Value = child.AlwaysActive.ToString();
            elm.Attributes.Append(attr);
            elmChild.AppendChild(elm);

            // Each shape gets a type attribute, its kind-specific size elements, two attributes
            // read from its bounding box, then rotation and position elements.
            foreach (Shape shape in child.Shapes)
            {
                // The shape element is created here but attached to the rigid body only after its
                // attributes and rotation are added.
                XmlElement elmShape = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_SHAPE);

                if (shape is BoxShape)
                {
                    BoxShape s_box = shape as BoxShape;

                    // The attrChild variable is reused for the shape's type attribute. The rigid
                    // body's own type attribute was already appended, so reassigning the variable
                    // does not change it.
                    attrChild = doc.CreateAttribute(Resources.XML_PRJ_TYPE);
                    attrChild.Value = Resources.XML_PRJ_BOX;
                    elmShape.Attributes.Append(attrChild);

                    // A box is described only by its half extents.
                    XmlElement elmShapeParam = doc.CreateElement(Resources.XML_PRJ_HALF_EXTENTS);
                    XmlAttribute attrShapeParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrShapeParam.Value = s_box.HalfExtents.ToString();
                    elmShapeParam.Attributes.Append(attrShapeParam);
                    elmShape.AppendChild(elmShapeParam);
                }
                else if (shape is CapsuleShape)
                {
                    CapsuleShape s_capsule = shape as CapsuleShape;

                    attrChild = doc.CreateAttribute(Resources.XML_PRJ_TYPE);
                    attrChild.Value = Resources.XML_PRJ_CAPSULE;
                    elmShape.Attributes.Append(attrChild);

                    // A capsule is described by three values: axis, radius and length.
                    XmlElement elmShapeParam = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_AXIS);
                    XmlAttribute attrShapeParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrShapeParam.Value = s_capsule.Axis.ToString();
                    elmShapeParam.Attributes.Append(attrShapeParam);
                    elmShape.AppendChild(elmShapeParam);

                    elmShapeParam = doc.CreateElement(Resources.XML_PRJ_RADIUS);
                    attrShapeParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrShapeParam.Value = s_capsule.Radius.ToString();
                    elmShapeParam.Attributes.Append(attrShapeParam);
                    elmShape.AppendChild(elmShapeParam);

                    elmShapeParam = doc.CreateElement(Resources.XML_PRJ_LENGTH);
                    attrShapeParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrShapeParam.Value = s_capsule.Length.ToString();
                    elmShapeParam.Attributes.Append(attrShapeParam);
                    elmShape.AppendChild(elmShapeParam);
                }
                else if (shape is SphereShape)
                {
                    SphereShape s_sphere = shape as SphereShape;

                    attrChild = doc.CreateAttribute(Resources.XML_PRJ_TYPE);
                    attrChild.Value = Resources.XML_PRJ_SPHERE;
                    elmShape.Attributes.Append(attrChild);

                    // A sphere is described by its radius alone.
                    XmlElement elmShapeParam = doc.CreateElement(Resources.XML_PRJ_RADIUS);
                    XmlAttribute attrShapeParam = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                    attrShapeParam.Value = s_sphere.Radius.ToString();
                    elmShapeParam.Attributes.Append(attrShapeParam);
                    elmShape.AppendChild(elmShapeParam);
                }

                // Base name and depth are copied from the shape's bounding box as attributes. A
                // shape that is not a box, capsule or sphere still gets these attributes, plus
                // rotation and position, but no type attribute.
                attrChild = doc.CreateAttribute(Resources.XML_PRJ_BASE_NAME);
                attrChild.Value = shape.BoundingBox.Name;
                elmShape.Attributes.Append(attrChild);

                attrChild = doc.CreateAttribute(Resources.XML_PRJ_BASE_DEPTH);
                attrChild.Value = shape.BoundingBox.Depth.ToString();
                elmShape.Attributes.Append(attrChild);

                elm = doc.CreateElement(Resources.XML_PRJ_ROTATION);
                attr = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                attr.Value = shape.Rotation.ToString();
                elm.Attributes.Append(attr);
                elmShape.AppendChild(elm);

                elm = doc.CreateElement(Resources.XML_PRJ_POSITION);
                attr = doc.CreateAttribute(Resources.XML_PRJ_VALUE);
                attr.Value = shape.Position.ToString();
                elm.Attributes.Append(attr);
                // The shape element is attached to the rigid body before the position element is
                // added to the shape. Because the shape element is already in the tree, its
                // children still end up in the order size parameters, rotation, position.
                elmChild.AppendChild(elmShape);

                // Appending the position last keeps it after rotation inside the shape element.
                elmShape.AppendChild(elm);
            }
        }

        /// <summary>
        /// Unlike the other writers, a null terrain is silently skipped instead of throwing.
        /// Terrain is only written when its status is Available, so any other status leaves elmParent
        /// unchanged.
        /// </summary>
        private static void SaveDynamics_Terrain(XmlDocument doc, XmlElement elmParent, Terrain terrain)
        {
            if (terrain == null ||
                terrain.Status != TerrainStatus.Available)
            {
                return;
            }

            // The dynamics wrapper is only created after the status check, so an unavailable
            // terrain adds no empty element.
            XmlElement elmDynamics = doc.CreateElement(Resources.XML_PRJ_DYNAMICS);
            elmParent.AppendChild(elmDynamics);

            XmlElement elmTerrain = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_TERRAIN);
            // The terrain is stored as a file path attribute rather than as its geometry.
            XmlAttribute attrTerrain = doc.CreateAttribute(Resources.XML_PRJ_FILEPATH);
            attrTerrain.Value = terrain.FilePath;
            elmTerrain.Attributes.Append(attrTerrain);
            elmDynamics.AppendChild(elmTerrain);

            // Each terrain part becomes one element with a name attribute and, if assigned, a
            // physics material referenced by name. Parts are written in collection order.
            foreach (TerrainPart part in terrain.Parts)
            {
                XmlElement elmPart = doc.CreateElement(Resources.XML_PRJ_DYNAMICS_TERRAIN_PART);

                // The attrTerrain variable is reused for each part and material attribute. This is
                // harmless because each attribute is appended before the variable is reassigned.
                attrTerrain = doc.CreateAttribute(Resources.XML_PRJ_NAME);
                attrTerrain.Value = part.Name;
                elmPart.Attributes.Append(attrTerrain);

                if (part.PhysicsMaterial != null)
                {
                    XmlElement elmPhysicsMaterial = doc.CreateElement(Resources.XML_PRJ_PHYSICS_MATERIAL);
                    attrTerrain = doc.CreateAttribute(Resources.XML_PRJ_NAME);
                    attrTerrain.Value = part.PhysicsMaterial.Name;
                    elmPhysicsMaterial.Attributes.Append(attrTerrain);
                    elmPart.AppendChild(elmPhysicsMaterial);
                }

                // The part element is attached only after it is fully built. A terrain with no
                // parts still produces a terrain element with its file path.
                elmTerrain.AppendChild(elmPart);
            }
        }
    }
}
