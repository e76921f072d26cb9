// The engine's graphics types (32-bit layouts). The engine code reaches them through pointers and
// raw byte offsets; the few fields it names are placed at the offsets its other code uses.
using System.Runtime.InteropServices;

namespace Mix.Tool.Win32.Graphics
{
    // Besides the fields named here, Module1 reads the root directory (+4), the flags (+112), the
    // perspective (+248..+324), the device state (+556..+1300) and keeps the registered MATERIAL
    // materials in the vector at +28: a Manager block is at least 1340 bytes.
    [StructLayout(LayoutKind.Explicit)]
    public struct Manager
    {
        /// <summary>
        /// Three floats at 164, 168 and 172 sit right against the first string at 176. The strings
        /// lie 24 bytes apart (176, 200, 224) because a std.bb block spans 24 bytes, with its
        /// length at +16 and the value CStr tests at +20.
        /// </summary>
        [FieldOffset(0xA4)] public float unk_0xA4;
        [FieldOffset(0xA8)] public float unk_0xA8;
        [FieldOffset(0xAC)] public float unk_0xAC;
        [FieldOffset(0xB0)] public std.bb unk_0xB0;
        [FieldOffset(0xC8)] public std.bb unk_0xC8;
        [FieldOffset(0xE0)] public std.bb unk_0xE0;

        public struct MEP_FILE_INFO { }
        public struct MEP_MTL_VS_WORK { }
        public struct SHADER_MACRO { }
        public enum RENDERSTATE_TYPE { }
    }

    // The named fields agree with the raw offsets of the Material_* functions: +4 the owning
    // slot, +8 the update flag, +92 the shader type.
    [StructLayout(LayoutKind.Explicit)]
    public struct Material
    {
        /// <summary>
        /// The owning slot is kept as a 32-bit number, which is the form in which dus and dup(uint,
        /// ...) take a slot.
        /// </summary>
        [FieldOffset(4)] public uint mesh;
        [FieldOffset(8)] public byte isActive;
        [FieldOffset(92)] public SHADER_TYPE Type;
        [FieldOffset(112)] public byte isAlphaBlended;
        [FieldOffset(116)] public BLEND_MODE blendMode;
        [FieldOffset(120)] public byte isAsRenderTargetColorUsed;
        [FieldOffset(124)] public float asRenderTargetColorRatio;
        /// <summary>
        /// Three one-byte flags sit at 128, 129 and 130. The transparency field then starts at 132,
        /// the next multiple of four, and byte 131 has no field.
        /// </summary>
        [FieldOffset(128)] public byte isReceivingLightingEnabled;
        [FieldOffset(129)] public byte isEnvironmentMapEnabled;
        [FieldOffset(130)] public byte IsWireframeEnabled;
        [FieldOffset(132)] public TRANSPARENCY_METHOD transparency;
        [FieldOffset(136)] public float Thickness;
        [FieldOffset(140)] public DIFFUSE_TYPE diffuseType;
        /// <summary>
        /// The undeclared ranges between 140 and 432 include the texture file name strings that
        /// dqh, dqy, drv and dsa write at 160, 244, 316 and 344. Each string spans 24 bytes, so the
        /// diffuse name ends at 184, just before this flag at 188.
        /// </summary>
        [FieldOffset(188)] public byte isFresnelEnabled;
        [FieldOffset(196)] public byte isRimEnabled;
        /// <summary>
        /// These are the Direct3D 9 sampler settings for the material's textures, followed by the
        /// shadow flag at 440.
        /// </summary>
        [FieldOffset(432)] public _D3DTEXTUREADDRESS textureAddressMode;
        [FieldOffset(436)] public _D3DTEXTUREFILTERTYPE textureFilterType;
        [FieldOffset(440)] public byte isReceivingShadowEnabled;

        public struct MTL_INFO_HEADER_1_1_0_0 { }
        public struct MTL_DATA_HEADER_1_1_0_0 { }
    }

    public struct MaterialSlot { }
    public struct MaterialShader { }

    [StructLayout(LayoutKind.Explicit)]
    public struct MapViewMesh
    {
        [FieldOffset(28)] public uint vertexCount;
        [FieldOffset(32)] public uint indexCount;
        [FieldOffset(36)] public uint maximumIndexCount;
    }

    [StructLayout(LayoutKind.Explicit)]
    public unsafe partial struct MapModel
    {
        /// <summary>
        /// Points to the physics terrain design object linked to this map model.
        /// </summary>
        [FieldOffset(248)] public Dynamics.Design.Terrain* terrain;
    }

    public struct Camera { }
    public struct Scene
    {
        public struct DepthTextureHelper { }
    }
    public struct SceneObject { }
    public struct DrawObject
    {
        public struct DRAW_EVENT_ARGS { }
    }
    public struct DeviceObject { }
    public partial struct Model
    {
        public enum IMPORT_OPTION_TYPE { None, FBX_Maya, FBX_3DStudioMax }
    }
    public partial struct ObjectModel
    {
        public struct MOTION_CTRL_SORT { }
    }
    public struct ObjectMesh { }
    public struct OctreeModel
    {
        public struct IMPORT_CONFIG { }
        public struct OCT_NODE { }
    }
    public struct OptimizeMesh
    {
        /// <summary>
        /// These Size values fix sizeof for the engine's element types, so pointer steps over
        /// arrays match the engine. For example, with a BONE* p, p + 1 is 88 bytes further on, and
        /// an O_BONE_POLYGON_INFO array steps 12 bytes per element.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 88)] public struct BONE { }
        public struct BUILD_CONFIG { }
        [StructLayout(LayoutKind.Sequential, Size = 56)] public struct O_BONE_POLYGON { }
        [StructLayout(LayoutKind.Sequential, Size = 12)] public struct O_BONE_POLYGON_INFO { }
        public struct O_FACE { }
        public struct O_INDEX_INFO { }
        public struct O_MATERIAL { }
        public struct O_MATERIAL_BLOCK { }
        public struct SUBSET { }
        public struct VERTEX { }
    /// <summary>
    /// Being nested in OptimizeMesh, this is a different type from the top-level VERTEX_ELEMENT,
    /// just as OptimizeMesh.VERTEX differs from VERTEX.
    /// </summary>
    public struct VERTEX_ELEMENT { }
    }
    public struct MapMesh { }
    [StructLayout(LayoutKind.Explicit)]
    public struct Mesh
    {
        [FieldOffset(4)] public uint share_MeshKey;
        [FieldOffset(24)] public bool enableViewRenderingMesh;
    }
    [StructLayout(LayoutKind.Explicit)]
    public partial struct Node
    {
        /// <summary>
        /// The attribute is a four-byte enum at 52. Its members start at 1, so a zero stored there
        /// matches none of them.
        /// </summary>
        [FieldOffset(52)] public ATTRIBUTE Attribute;

        public enum ATTRIBUTE
        {
            SKELTON = 1,
            MESH = 2,
            A_OCTREE = 3,
        }
        public struct SHAPE_CONTEXT { }
    }
    public struct PolygonDivider { }
    public struct FBX { }
    public partial struct Motion { }
    public partial struct MotionController { }
    public partial struct MotionCurve
    {
        public struct MC_R_KEY { }
        public struct MC_S_KEY { }
        public struct MC_T_KEY { }
    }
    public struct RootMotionCurve { }
    public struct BlankMesh
    {
        /// <summary>
        /// This is a separate type from OptimizeMesh.O_INDEX_INFO despite the shared name.
        /// </summary>
        public struct O_INDEX_INFO { }
    }
    public struct BackBuffer { }
    public struct Texture { }
    public struct FileTexture { }
    public struct CubeTexture { }
    public struct TargetTexture { }
    public struct SwapChain { }
    public struct IndexBuffer { }
    public struct VertexBuffer { }
    public struct VertexLayout { }
    public struct VertexShader { }
    public struct PixelShader { }
    public struct LineHelper { }

    // A bounding box: its name, centre, half sizes and rotation.
    [StructLayout(LayoutKind.Explicit, Size = 84)]
    public struct BASE_SHAPE
    {
        /// <summary>
        /// After the name's 24-byte string block come the centre (24..36), the half sizes (36..48)
        /// and the rotation quaternion (48..64); bytes 64 to 84 have no field here. Because the
        /// name comes first, bb.DescendAll can take the box's own address.
        /// </summary>
        [FieldOffset(24)] public D3DXVECTOR3 m_position;
        [FieldOffset(36)] public D3DXVECTOR3 m_halfExtents;
        [FieldOffset(48)] public D3DXQUATERNION m_rotation;
    }
    public struct BASE_SUBSET { }
    /// <summary>
    /// Size fixes sizeof at 76 bytes here, and at 88 for TRANSPARENCY_SUBSET, so subset arrays are
    /// stepped at those strides.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 76)] public struct OPACITY_SUBSET { }
    [StructLayout(LayoutKind.Sequential, Size = 88)] public struct TRANSPARENCY_SUBSET { }
    public struct PLANE { }
    public struct POLYGON { }
    public struct VERTEX { }
    public struct VERTEX_ELEMENT { }
    public struct BLANK_VERTEX { }
    public struct BONE { }
    /// <summary>
    /// These set the element strides for weight, vector key and quaternion key arrays: 8, 16 and 20
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] public struct WEIGHT { }
    public struct CURVE_KEY { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct VECTOR_KEY { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] public struct QUATERNION_KEY { }
    public struct RT_BLEND { }
    public struct MOTION_RT_AXIS { }

    /// <summary>
    /// Values run from 0 (COPY) to 5 (SCREEN) and are read as Material.blendMode at 116.
    /// </summary>
    public enum BLEND_MODE { COPY, NORMAL, ADD, SUB, MUL, SCREEN }
    public enum BUMP_TYPE { NORMAL, PARALLAX }
    public enum DIFFUSE_TYPE { NORMAL, HALF_LAMBERT }
    public enum SPECULAR_TYPE { NONE, PHONG, BLINN_PHONG, COOK_TORRANCE }
    public enum REFLECT_TYPE { NONE, NORMAL, FRESNEL }
    public enum SHADER_TYPE { NORMAL, WATER, SHADELESS, MATERIAL }
    public enum TRANSPARENCY_METHOD { INDIVIDUAL, LUMP }
    public enum WAVE_TYPE { NORMAL, REFRACT }
    public enum WAVE_DIR { POSITIVE_U, NEGATIVE_U, POSITIVE_V, NEGATIVE_V }
    public enum MAPPING_TYPE { }
    public enum VERTEX_TYPE { }
    /// <summary>
    /// STOP is a second name for Stop, value 2. dyj writes it when the controller's current motion
    /// is removed.
    /// </summary>
    public enum MOTION_STATE { Play, Pause, Stop, STOP = Stop }
    public enum MOTION_RT_VECTOR { NEGATIVE_X, POSITIVE_X, NEGATIVE_Y, POSITIVE_Y, NEGATIVE_Z, POSITIVE_Z }
    /// <summary>
    /// The type name is spelled HORIZONAL while its members use HORIZONTAL, and both are referred
    /// to as written.
    /// </summary>
    public enum MOTION_RT_HORIZONAL { MOTION_RT_HORIZONTAL_XY, MOTION_RT_HORIZONTAL_XZ, MOTION_RT_HORIZONTAL_YZ }
    public enum MOTION_RT_VERTICAL { X, Y, Z }
}
