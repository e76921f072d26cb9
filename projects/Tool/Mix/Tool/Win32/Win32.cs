// The engine's native base types (32-bit layouts). The engine code reaches them through pointers
// and raw byte offsets, so most of them only give the pointer a type.
namespace Mix.Tool.Win32
{
    public struct Object
    {
        public enum TYPE
        {
            TYPE_BASE,
            TYPE_FILE_INPUT,
            TYPE_FILE_OUTPUT,
            TYPE_FILE_TEMPORARY,
            DEVICE,
            TYPE_BACKBUFFER,
            CUBE,
            TYPE_BLANK_MESH,
            Scene,
            CAMERA,
            DRAW,
            FBX,
            GRAPHICS_MATERIAL,
            GRAPHICS_MATERIAL_SHADER,
            GRAPHICS_MATERIAL_SLOT,
            GRAPHICS_NODE,
            GRAPHICS_MOTION,
            GRAPHICS_MOTION_CONTROLLER,
            GRAPHICS_MOTION_CURVE,
            GRAPHICS_OBJECT_MESH,
            GRAPHICS_MODEL,
            MESH,
            OPTIMIZE_MESH,
            MAP_MESH,
            MODEL,
            OBJECT_MODEL,
            OCTREE_MODEL,
            MAP_MODEL,
            SYS_OBJ_OCTREE,
            SYS_OBJ_OPTIMIZE_MESH,
        }
    }

    // Reference counting: the count lives at +4 of the object.
    public struct Reference { }

    public struct Path
    {
        public enum PATH_TYPE
        {
            PATH_TYPE_NONE,
            PATH_TYPE_ABSOLUTE,
            PATH_TYPE_RELATIVE,
        }
    }

    public struct ManagedLogPrint { }

    public enum LOGTYPE
    {
        LOGTYPE_DEBUG,
        LOGTYPE_INFO,
        LOGTYPE_ERROR,
    }
}

namespace Mix.Tool.Win32.File
{
    public struct InputStream { }
    public struct OutputStream { }
    public struct TemporaryStream { }
}

namespace Mix.Tool.Win32.Geometry
{
    public struct AABB { }
    public struct OBB { }
    public struct SPHERE { }
}
