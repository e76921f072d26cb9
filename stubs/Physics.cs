// Stand-in for the physics engine behind Mix.Tool.Win32.Dynamics: the physics objects (world,
// collision objects, shapes, joints) and the design objects (Dynamics.Design: actor, part, their
// colliders and sensors with their shapes, terrain) keep the parameters they are given; nothing
// is simulated, so a world step moves nothing and building a node's colliders and joints for the
// simulation adds none.
using System.Runtime.InteropServices;

namespace Mix.Tool.Win32
{
    public static unsafe partial class Dynamics
    {
        public enum AXIS { AXIS_X, AXIS_Y, AXIS_Z }

        static unsafe T* Block<T>(int size) where T : unmanaged
        {
            byte* block = (byte*)Module1.@new((uint)size);
            Module1.ZeroMemory(block, (uint)size);
            return (T*)block;
        }

        // ---- the world ----------------------------------------------------------------------

        [StructLayout(LayoutKind.Sequential)]
        public struct World
        {
            public float timeStep;
        }

        static unsafe World* s_World;

        public static unsafe World* World_s_GetInstance()
        {
            if (s_World == null)
            {
                s_World = Block<World>(sizeof(World));
            }
            return s_World;
        }

        // A step at the given rate: the time step is kept, no body moves.
        public static unsafe void World_Update(World* world, float fps)
        {
            world->timeStep = fps > 0f ? 1f / fps : 0f;
        }

        // The first body a ray meets: no body is simulated, so the ray meets none.
        public static unsafe CollisionObject* World_RayTest(World* world, float* from, float* to)
        {
            return null;
        }

        // Drags a caught body along a ray.
        public static unsafe void World_Drag(World* world, CollisionObject* body, float* from, float* to)
        {
        }

        // ---- collision objects ----------------------------------------------------------------

        public struct CollisionObject { }
        public struct RigidBody { }
        public struct StaticPlane { }

        [StructLayout(LayoutKind.Sequential)]
        public struct KinematicCharacter
        {
            public float height, radius, gravity, maxFallSpeed, initJumpSpeed, stepOffset, slopeLimit;

            public static unsafe KinematicCharacter* Create()
            {
                KinematicCharacter* character = Block<KinematicCharacter>(sizeof(KinematicCharacter));
                character->height = 1.8f;
                character->radius = 0.3f;
                character->gravity = 9.8f;
                character->maxFallSpeed = 55f;
                character->initJumpSpeed = 10f;
                character->stepOffset = 0.35f;
                character->slopeLimit = 45f;
                return character;
            }
        }

        // ---- shapes: a box (kind 0, half extents), a sphere (1, radius) or a capsule (2, axis,
        // radius, length)

        [StructLayout(LayoutKind.Sequential)]
        public struct Shape
        {
            public int kind;
            public AXIS axis;
            public D3DXVECTOR3 halfExtents;
            public float radius, length;
        }

        public struct BoxShape
        {
            public static unsafe BoxShape* CreateBoxShape(float x, float y, float z)
            {
                Shape* shape = Block<Shape>(sizeof(Shape));
                shape->halfExtents.x = x;
                shape->halfExtents.y = y;
                shape->halfExtents.z = z;
                return (BoxShape*)shape;
            }
        }

        public struct SphereShape
        {
            public static unsafe SphereShape* CreateSphereShape(float radius)
            {
                Shape* shape = Block<Shape>(sizeof(Shape));
                shape->kind = 1;
                shape->radius = radius;
                return (SphereShape*)shape;
            }
        }

        public struct CapsuleShape
        {
            public static unsafe CapsuleShape* CreateW32CapsuleShape(AXIS axis, float radius, float length)
            {
                Shape* shape = Block<Shape>(sizeof(Shape));
                shape->kind = 2;
                shape->axis = axis;
                shape->radius = radius;
                shape->length = length;
                return (CapsuleShape*)shape;
            }
        }

        // ---- joints: all kinds share one block -------------------------------------------------

        [StructLayout(LayoutKind.Sequential)]
        public struct Joint
        {
            public int collisionDisabled;
            public D3DXVECTOR3 axis, twistAxis;
            public float lowerLimit, upperLimit, twistLimit;
            public float spring, damper, limitSpring, limitDamper;

            public static unsafe Joint* Create()
            {
                return Block<Joint>(sizeof(Joint));
            }
        }

        public struct PointJoint { }
        public struct HingeJoint { }
        public struct BallJoint { }

        public static unsafe partial class Design
        {
            // Actor and Part begin with the Basic part: the mode, the colliders and sensors (a
            // vector of object pointers) and the selected one.
            [StructLayout(LayoutKind.Sequential)]
            public partial struct Basic
            {
                public MODE mode;
                public int objectsFirst, objectsLast, objectsEnd;
                public int selected;
            }

            [StructLayout(LayoutKind.Sequential)]
            public partial struct Actor
            {
                public Basic basic;
                public World* world;
                public KinematicCharacter* kinematicCharacter;
                public D3DXVECTOR3 kinematicCharacterCenter;

                public static unsafe Actor* Create()
                {
                    return Block<Actor>(sizeof(Actor));
                }
            }

            // The actor's kinematic character jumps: nothing is simulated, so nothing moves.
            public static unsafe void Actor_Jump(Actor* actor)
            {
            }

            [StructLayout(LayoutKind.Sequential)]
            public partial struct Part
            {
                public Basic basic;
                public Joint* joint;
                public D3DXVECTOR3 pivot;

                public static unsafe Part* Create()
                {
                    return Block<Part>(sizeof(Part));
                }
            }

            // A collider or sensor: its kind, rigid body parameters, centre, and the shapes (a
            // vector of shape handles) with the selected one.
            [StructLayout(LayoutKind.Sequential)]
            public struct BasicObject
            {
                public Basic.OBJECT_TYPE type;
                public Basic.COLLIDER_TYPE colliderType;
                public float mass;
                public int alwaysActive;
                public int rotationAxis;
                public D3DXVECTOR3 centerRotation, centerPosition;
                public int shapesFirst, shapesLast, shapesEnd;
                public int selected;
            }

            // A shape put on a collider or sensor, at a rotation and position.
            [StructLayout(LayoutKind.Sequential)]
            public struct ShapeHandle
            {
                public Shape* shape;
                public D3DXVECTOR3 rotation, position;
            }

            public static unsafe void* Basic_Object_Add(Basic* basic, Basic.OBJECT_TYPE type)
            {
                BasicObject* obj = Block<BasicObject>(sizeof(BasicObject));
                obj->type = type;
                obj->colliderType = Basic.COLLIDER_TYPE.Dynamic;
                obj->mass = 1f;
                obj->rotationAxis = 7;
                Module1.PushPointer(&basic->objectsFirst, obj);
                return obj;
            }

            public static unsafe void Basic_Object_Delete(Basic* basic, void* hObject)
            {
                if (Module1.RemovePointer(&basic->objectsFirst, hObject))
                {
                    BasicObject* obj = (BasicObject*)hObject;
                    for (int* item = (int*)obj->shapesFirst; item != (int*)obj->shapesLast; item++)
                    {
                        Module1.delete(*item);
                    }
                    Module1.delete(obj->shapesFirst);
                    if (basic->selected == (int)hObject)
                    {
                        basic->selected = 0;
                    }
                    Module1.delete(hObject);
                }
            }

            public static unsafe Basic.OBJECT_TYPE Basic_Object_GetType(Basic* basic, void* hObject)
            {
                return ((BasicObject*)hObject)->type;
            }

            public static unsafe void Basic_Object_ShapeSelected(Basic* basic, void* hObject)
            {
                basic->selected = (int)hObject;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public static unsafe bool Basic_Object_ShapeSelected(Basic* basic, void* hObject, void* hShape)
            {
                ((BasicObject*)hObject)->selected = (int)hShape;
                return true;
            }

            // Puts a shape on the object and returns its handle.
            public static unsafe void* Basic_Object_AddShape(Basic* basic, void* hObject, Shape* shape, float* rotation, float* position)
            {
                ShapeHandle* handle = Block<ShapeHandle>(sizeof(ShapeHandle));
                handle->shape = shape;
                Basic_Object_SetShapePose(handle, rotation, position);
                Module1.PushPointer(&((BasicObject*)hObject)->shapesFirst, handle);
                return handle;
            }

            public static unsafe void Basic_Object_SetShapePose(void* hShape, float* rotation, float* position)
            {
                ShapeHandle* handle = (ShapeHandle*)hShape;
                handle->rotation.x = rotation[0];
                handle->rotation.y = rotation[1];
                handle->rotation.z = rotation[2];
                handle->position.x = position[0];
                handle->position.y = position[1];
                handle->position.z = position[2];
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public static unsafe bool Basic_Object_RemoveShape(Basic* basic, void* hObject, void* hShape)
            {
                BasicObject* obj = (BasicObject*)hObject;
                if (!Module1.RemovePointer(&obj->shapesFirst, hShape))
                {
                    return false;
                }
                if (obj->selected == (int)hShape)
                {
                    obj->selected = 0;
                }
                Module1.delete(hShape);
                return true;
            }

            public static unsafe float* Basic_Object_GetCenterRotation(Basic* basic, void* hObject)
            {
                return (float*)&((BasicObject*)hObject)->centerRotation;
            }

            public static unsafe float* Basic_Object_GetCenterPosition(Basic* basic, void* hObject)
            {
                return (float*)&((BasicObject*)hObject)->centerPosition;
            }

            // The centre turns back to no rotation.
            [return: MarshalAs(UnmanagedType.U1)]
            public static unsafe bool Basic_Object_ResetCenterRotation(Basic* basic, void* hObject)
            {
                BasicObject* obj = (BasicObject*)hObject;
                obj->centerRotation.x = obj->centerRotation.y = obj->centerRotation.z = 0f;
                return true;
            }

            // The centre moves back to the middle of the object's shapes (the origin without
            // shapes).
            [return: MarshalAs(UnmanagedType.U1)]
            public static unsafe bool Basic_Object_ResetCenterPosition(Basic* basic, void* hObject)
            {
                BasicObject* obj = (BasicObject*)hObject;
                float x = 0f, y = 0f, z = 0f;
                int count = 0;
                for (ShapeHandle** item = (ShapeHandle**)obj->shapesFirst; item != (ShapeHandle**)obj->shapesLast; item++, count++)
                {
                    x += (*item)->position.x;
                    y += (*item)->position.y;
                    z += (*item)->position.z;
                }
                obj->centerPosition.x = count != 0 ? x / count : 0f;
                obj->centerPosition.y = count != 0 ? y / count : 0f;
                obj->centerPosition.z = count != 0 ? z / count : 0f;
                return true;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public static unsafe bool Basic_Collider_SetType(Basic* basic, void* hObject, Basic.COLLIDER_TYPE type)
            {
                ((BasicObject*)hObject)->colliderType = type;
                return true;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public static unsafe bool Basic_Collider_SetMass(Basic* basic, void* hObject, float mass)
            {
                ((BasicObject*)hObject)->mass = mass;
                return true;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public static unsafe bool Basic_Collider_SetAlwaysActive(Basic* basic, void* hObject, [MarshalAs(UnmanagedType.U1)] bool state)
            {
                ((BasicObject*)hObject)->alwaysActive = state ? 1 : 0;
                return true;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public static unsafe bool Basic_Collider_SetRotationAxis(Basic* basic, void* hObject, int flags)
            {
                ((BasicObject*)hObject)->rotationAxis = flags & 7;
                return true;
            }

            // The number of colliders.
            public static unsafe int Basic_HasItem_Collider(Basic* basic)
            {
                int count = 0;
                for (BasicObject** item = (BasicObject**)basic->objectsFirst; item != (BasicObject**)basic->objectsLast; item++)
                {
                    if ((*item)->type == Basic.OBJECT_TYPE.Collider)
                    {
                        count++;
                    }
                }
                return count;
            }

            // Frees a part or an actor's basic part with its colliders and sensors.
            public static unsafe void Basic_Destroy(Basic* basic)
            {
                while (basic->objectsLast != basic->objectsFirst)
                {
                    Basic_Object_Delete(basic, (void*)*((int*)basic->objectsLast - 1));
                }
                Module1.delete(basic->objectsFirst);
                Module1.delete(basic);
            }

            // The terrain's parts (80 bytes each: name +0, colour +24, image file +40, and the
            // physics material's friction +64, restitution +68, identifier +72 and attributes +76).
            [StructLayout(LayoutKind.Sequential)]
            public partial struct Terrain
            {
                public int imported;
                public int partCount;
                public byte* parts;

                public static unsafe Terrain* Create()
                {
                    return Block<Terrain>(sizeof(Terrain));
                }
            }
        }
    }
}

internal unsafe partial class Module1
{
    // Builds the colliders and sensors of a node's design object into the lists.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ekj(char* pNodeName, Mix.Tool.Win32.Dynamics.Design.Basic* designer, std.wf* colliderShapeList, std.wf* sensorShapeList, std.wg* colliderList, std.we* colliderMap, std.wh* sensorList)
    {
        return true;
    }

    // Builds the joints of a node's design object into the list.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ekl(char* pNodeName, Mix.Tool.Win32.Dynamics.Design.Part* designer, std.we* colliderMap, std.wi* jointList)
    {
        return true;
    }

    // Releases a design actor.
    internal static void fwu(uint actor)
    {
        Mix.Tool.Win32.Dynamics.Design.Basic_Destroy((Mix.Tool.Win32.Dynamics.Design.Basic*)actor);
    }

    // ---- the actor: mode, world, kinematic character and its centre ---------------------------

    internal static unsafe void Actor_SetSimulationMode(Mix.Tool.Win32.Dynamics.Design.Actor* actor, Mix.Tool.Win32.Dynamics.Design.Basic.MODE mode)
    {
        actor->basic.mode = mode;
    }

    internal static unsafe Mix.Tool.Win32.Dynamics.Design.Basic.MODE Basic_GetSimulationMode(Mix.Tool.Win32.Dynamics.Design.Basic* basic)
    {
        return basic->mode;
    }

    internal static unsafe D3DXVECTOR3* Actor_GetKinematicCharacterCenter(Mix.Tool.Win32.Dynamics.Design.Actor* actor)
    {
        return &actor->kinematicCharacterCenter;
    }

    internal static unsafe void Actor_SetWorld(Mix.Tool.Win32.Dynamics.Design.Actor* actor, Mix.Tool.Win32.Dynamics.World* world)
    {
        actor->world = world;
    }

    internal static unsafe void Actor_SetKinematicCharacter(Mix.Tool.Win32.Dynamics.Design.Actor* actor, Mix.Tool.Win32.Dynamics.KinematicCharacter* character)
    {
        actor->kinematicCharacter = character;
    }

    // ---- the part: its joint and the joint's pivot --------------------------------------------

    internal static unsafe D3DXVECTOR3* Part_GetJointPivot(Mix.Tool.Win32.Dynamics.Design.Part* part)
    {
        return &part->pivot;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Part_SetJoint(Mix.Tool.Win32.Dynamics.Design.Part* part, Mix.Tool.Win32.Dynamics.Joint* joint)
    {
        part->joint = joint;
        return true;
    }

    // ---- the terrain: its parts ---------------------------------------------------------------

    // Drops the imported parts.
    internal static unsafe void Terrain_ReleaseParts(Mix.Tool.Win32.Dynamics.Design.Terrain* terrain)
    {
        for (int i = 0; i < terrain->partCount; i++)
        {
            cds((std.bb*)(terrain->parts + i * 80));
            cds((std.bb*)(terrain->parts + i * 80 + 40));
        }
        delete(terrain->parts);
        terrain->parts = null;
        terrain->partCount = 0;
        terrain->imported = 0;
    }

    internal static unsafe byte* Terrain_GetPart(Mix.Tool.Win32.Dynamics.Design.Terrain* terrain, int index)
    {
        return terrain->parts + index * 80;
    }

    internal static unsafe uint Terrain_GetPartCount(Mix.Tool.Win32.Dynamics.Design.Terrain* terrain)
    {
        return (uint)terrain->partCount;
    }

    // True when an import gave the terrain its parts.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Terrain_IsImported(Mix.Tool.Win32.Dynamics.Design.Terrain* terrain)
    {
        return terrain->imported != 0;
    }
}
