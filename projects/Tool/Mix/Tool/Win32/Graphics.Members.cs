// The members the managed wrappers call on the native graphics types (node->GetChilds(i),
// motion->Play(), ...), each joined to the engine function that does its work.
namespace Mix.Tool.Win32.Graphics
{
    public unsafe partial struct Model
    {
        /// <summary>
        /// Takes the struct's own address with fixed. The pointer outlives the fixed block, so it
        /// is only meaningful while the struct sits in memory that does not move, as an engine
        /// block reached through a pointer does. Every wrapped call in this struct passes this
        /// pointer.
        /// </summary>
        Model* Self { get { fixed (Model* self = &this) { return self; } } }

        /// <summary>
        /// Gives the path's string block (std.bb), not its characters; read the characters through
        /// CStr or bb.Ptr.
        /// </summary>
        public std.bb* getFilePathRef() { return Module1.Model_GetFilePath(Self); }
    }

    public unsafe partial struct MapModel
    {
        MapModel* Self { get { fixed (MapModel* self = &this) { return self; } } }

        public bool ImportFinalize() { return Module1.MapModel_ImportFinalize(Self); }
    }

    public unsafe partial struct Node
    {
        Node* Self { get { fixed (Node* self = &this) { return self; } } }

        public int Def_Childs { get { return Module1.NodeGetChildCount(Self); } }
        /// <summary>
        /// Node_GetChild reads the child vector's first and last pointers at +40 and +44 and gives
        /// null for any index outside 0..count-1. With three children, for example, index 3 or -1
        /// gives null.
        /// </summary>
        public Node* GetChilds(int index) { return Module1.Node_GetChild(Self, index); }
        public Mesh* GetMesh() { return Module1.NodeGetMesh(Self); }
    }

    // Motion: +12 the name it was imported with, +36 its name in its controller, +60 the file it
    // is saved to, +84 the default flag, +116 its curves.
    public unsafe partial struct Motion
    {
        Motion* Self { get { fixed (Motion* self = &this) { return self; } } }

        public bool Assigned() { return Module1.Motion_IsControllerEnabled(Self); }
        /// <summary>
        /// The name at +12 is read in place through CStr. When the string's capacity at +20 is 8 or
        /// more, the characters sit in a separate buffer whose address is at +0; otherwise they sit
        /// inside the block, so a name of up to seven characters is read from the motion itself.
        /// </summary>
        public char* GetAttributeName() { return Module1.CStr((std.bb*)((byte*)Self + 12)); }
        /// <summary>
        /// Unlike GetAttributeName, Motion_GetName reads the second name at +36, which is the one
        /// dyk makes unique among the controller's motions.
        /// </summary>
        public char* GetName() { return Module1.Motion_GetName(Self); }
        public char* GetExporterFilePath() { return Module1.CStr((std.bb*)((byte*)Self + 60)); }
        public bool IsDefault() { return Module1.Motion_IsActive(Self); }
        public void SetDefault(bool state) { Module1.Motion_SetActive(Self, state); }
        public float GetLastTime() { return Module1.Motion_GetLength(Self); }
        public float GetBlendRatio() { return Module1.Motion_GetRate(Self); }
        public void SetBlendRatio(float ratio) { Module1.Motion_SetRate(Self, ratio); }
        public bool CheckLoop() { return Module1.Motion_IsLoop(Self); }
        public void EnableLoop(bool state) { Module1.Motion_SetLoop(Self, state); }
        public float GetSpeed() { return Module1.Motion_GetSpeed(Self); }
        public void SetSpeed(float speed) { Module1.Motion_SetSpeed(Self, speed); }
        public float GetLoopStartTimeClip() { return Module1.Motion_GetLoopStart(Self); }
        public void ClipLoopStartTime(uint time) { Module1.Motion_SetLoopStart(Self, time); }
        public float GetLoopEndTimeClip() { return Module1.Motion_GetLoopEnd(Self); }
        public void ClipLoopEndTime(uint time) { Module1.Motion_SetLoopEnd(Self, time); }
        public int GetNowTime() { return Module1.Motion_GetTime(Self); }
        /// <summary>
        /// The uint time is cast to int, so any value above 2147483647 arrives negative.
        /// </summary>
        public void SetNowTime(uint time) { Module1.Motion_SetTime(Self, (int)time); }
        public MOTION_STATE GetState() { return Module1.Motion_GetState(Self); }
        public uint GetRootTransformFlags() { return Module1.Motion_GetFlags(Self); }
        public void SetRootTransformFlags(uint flags) { Module1.Motion_SetFlags(Self, flags); }
        /// <summary>
        /// Reads the ObjectModel pointer that the constructor dvt stores at +4, and updates that
        /// model's root transform.
        /// </summary>
        public void UpdateRootTransformFrag() { Module1.ObjectModel_UpdateRootTransform(*(ObjectModel**)((byte*)Self + 4)); }
        public uint GetCurveSize() { return Module1.Motion_GetCurveCount(Self); }
        /// <summary>
        /// Indexes the curve pointer array that the vector at +116 begins with, and does no bound
        /// check, so the caller must keep index below GetCurveSize().
        /// </summary>
        public MotionCurve* GetCurve(uint index) { return (*(MotionCurve***)((byte*)Self + 116))[index]; }
        public void Play() { Module1.Motion_Play(Self); }
        public void Pause() { Module1.Motion_Pause(Self); }
        public void Stop() { Module1.Motion_Stop(Self); }
    }

    // MotionController: +8 assigned (not the model's controller of unassigned motions), +12 name,
    // +36 priority, +48 motions.
    public unsafe partial struct MotionController
    {
        MotionController* Self { get { fixed (MotionController* self = &this) { return self; } } }

        public bool Assigned() { return Module1.MotionController_IsEnabled(Self); }
        public char* GetName() { return Module1.CStr((std.bb*)((byte*)Self + 12)); }
        public uint GetPriority() { return Module1.MotionController_GetPriority(Self); }
        public void SetPriority(uint priority) { Module1.MotionController_SetValue(Self, priority); }
        public uint GetMotionSize() { return Module1.MotionController_GetMotionCount(Self); }
        /// <summary>
        /// Does the same unchecked read as GetCurve, over the motion vector at +48, so the caller
        /// must keep index below GetMotionSize().
        /// </summary>
        public Motion* GetMotion(uint index) { return (*(Motion***)((byte*)Self + 48))[index]; }
        public void AddMotion(Motion* motion) { Module1.MotionController_AttachMotion(Self, motion); }
        /// <summary>
        /// Detaches the motion by clearing its controller link rather than by editing this
        /// controller's list directly.
        /// </summary>
        public void RemoveMotion(Motion* motion) { Module1.Motion_SetController(motion, null); }
    }

    // MotionCurve: +8 the name of the node it moves.
    public unsafe partial struct MotionCurve
    {
        MotionCurve* Self { get { fixed (MotionCurve* self = &this) { return self; } } }

        public char* GetName() { return Module1.CStr((std.bb*)((byte*)Self + 8)); }
    }

    // ObjectModel: the motion controllers at +376.
    public unsafe partial struct ObjectModel
    {
        ObjectModel* Self { get { fixed (ObjectModel* self = &this) { return self; } } }

        public uint GetMotionControllerSize() { return Module1.GetMotionControllerCount(Self); }
        /// <summary>
        /// Does an unchecked read of the controller vector at +376, the same list ekr searches for
        /// name clashes, so the caller must keep index below GetMotionControllerSize().
        /// </summary>
        public MotionController* GetMotionController(uint index) { return (*(MotionController***)((byte*)Self + 376))[index]; }
        public MotionController* AddMotionController() { return Module1.ObjectModel_AddMotionController(Self); }
        public void RemoveMotionController(MotionController* controller) { Module1.ObjectModel_RemoveMotionController(Self, controller); }
    }

    // What the managed wrappers give back when they let go of a motion or a controller.
    public static unsafe class Module
    {
        public static void release_motion(Motion* motion) { Module1.Motion_Release(motion); }
        public static void release_motioncontroller(MotionController* controller) { Module1.MotionController_Release(controller); }
    }
}

namespace std
{
    public unsafe partial struct bb
    {
        // The characters of the string.
        public char* Ptr { get { fixed (bb* self = &this) { return Module1.CStr(self); } } }

        // Destroys the string of a block that begins with one (a bounding box).
        public static void DescendAll(bb* str, bool built, uint newSize) { Module1.cdt(str, built, newSize); }
    }
}
