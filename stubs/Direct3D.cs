// Stand-in for Direct3D 9 and D3DX, the renderer of the engine code: the structs, interfaces and
// enums it names, and the device calls it makes. Creators return zeroed objects of the sizes the
// engine code reads (the device interfaces are opaque blocks), state and draw calls do nothing,
// and the three D3DX math functions are real math.
using System;
using System.Runtime.InteropServices;
using Mix.Tool.Win32.Graphics;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct D3DXVECTOR3
{
    [FieldOffset(0)] public float x;
    [FieldOffset(4)] public float y;
    [FieldOffset(8)] public float z;
    [FieldOffset(0)] public float X;
    [FieldOffset(4)] public float Y;
    [FieldOffset(8)] public float Z;
}

public struct D3DXVECTOR4
{
    public float x, y, z, w;
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
public struct D3DXMATRIX { }

public struct D3DXQUATERNION
{
    public float x, y, z, w;
}

public struct IDirect3DBaseTexture9 { }
public struct IDirect3DSurface9 { }
public struct IDirect3DPixelShader9 { }
public struct IDirect3DVertexShader9 { }
public struct IDirect3DIndexBuffer9 { }
public struct IDirect3DVertexBuffer9 { }
public struct IDirect3DVertexDeclaration9 { }
public struct HWND__ { }

[StructLayout(LayoutKind.Sequential, Size = 32)]
public struct _D3DSURFACE_DESC { }

public enum _D3DFORMAT
{
    D3DFMT_UNKNOWN = 0,
    D3DFMT_A8R8G8B8 = 21,
    D3DFMT_INDEX16 = 101,
    D3DFMT_INDEX32 = 102,
}

public enum _D3DFILLMODE
{
    D3DFILL_POINT = 1,
    D3DFILL_WIREFRAME = 2,
    D3DFILL_SOLID = 3,
}

public enum _D3DCULL
{
    D3DCULL_NONE = 1,
    D3DCULL_CW = 2,
    D3DCULL_CCW = 3,
}

public enum _D3DTEXTUREADDRESS
{
    D3DTADDRESS_WRAP = 1,
    D3DTADDRESS_CLAMP = 3,
}

public enum _D3DTEXTUREFILTERTYPE
{
    D3DTEXF_POINT = 1,
    D3DTEXF_LINEAR = 2,
    D3DTEXF_ANISOTROPIC = 3,
}

internal unsafe partial class Module1
{
    // ---- D3DX math ----------------------------------------------------------------------------

    internal static unsafe D3DXVECTOR3* D3DXVec3Normalize(D3DXVECTOR3* pOut, D3DXVECTOR3* pV)
    {
        float length = (float)Math.Sqrt(pV->x * pV->x + pV->y * pV->y + pV->z * pV->z);
        if (length == 0f)
        {
            pOut->x = pOut->y = pOut->z = 0f;
        }
        else
        {
            float x = pV->x / length, y = pV->y / length, z = pV->z / length;
            pOut->x = x;
            pOut->y = y;
            pOut->z = z;
        }
        return pOut;
    }

    internal static unsafe D3DXQUATERNION* D3DXQuaternionSlerp(D3DXQUATERNION* pOut, D3DXQUATERNION* pQ1, D3DXQUATERNION* pQ2, float t)
    {
        float dot = pQ1->x * pQ2->x + pQ1->y * pQ2->y + pQ1->z * pQ2->z + pQ1->w * pQ2->w;
        float sign = 1f;
        if (dot < 0f)
        {
            dot = -dot;
            sign = -1f;
        }
        float s1 = 1f - t, s2 = t;
        if (1f - dot > 1e-6f)
        {
            double theta = Math.Acos(dot);
            double sin = Math.Sin(theta);
            s1 = (float)(Math.Sin((1.0 - t) * theta) / sin);
            s2 = (float)(Math.Sin(t * theta) / sin);
        }
        s2 *= sign;
        D3DXQUATERNION q1 = *pQ1, q2 = *pQ2;
        pOut->x = s1 * q1.x + s2 * q2.x;
        pOut->y = s1 * q1.y + s2 * q2.y;
        pOut->z = s1 * q1.z + s2 * q2.z;
        pOut->w = s1 * q1.w + s2 * q2.w;
        return pOut;
    }

    internal static unsafe D3DXMATRIX* D3DXMatrixPerspectiveFovLH(D3DXMATRIX* pOut, float fovy, float aspect, float zn, float zf)
    {
        float* m = (float*)pOut;
        ZeroMemory(m, 64u);
        float yScale = (float)(1.0 / Math.Tan(fovy / 2.0));
        m[0] = yScale / aspect;
        m[5] = yScale;
        m[10] = zf / (zf - zn);
        m[11] = 1f;
        m[14] = -zn * zf / (zf - zn);
        return pOut;
    }

    // ---- device objects: a Reference part at +4 (its count at +8), the device interface and the
    // surface description at the offsets the engine code reads --------------------------------

    static unsafe void* DeviceBlock(uint size)
    {
        byte* block = (byte*)@new(size);
        ZeroMemory(block, size);
        *(int*)(block + 8) = 1;
        return block;
    }

    // The last release of a device object frees its file name and byte vector (where it has
    // them), its device interface block and itself.
    static unsafe void OnLastReleaseFree(void* obj, int device, int bytes, int name)
    {
        IntPtr at = (IntPtr)obj;
        OnLastRelease((byte*)obj + 4, () =>
        {
            byte* o = (byte*)at;
            if (name != 0) cds((std.bb*)(o + name));
            if (bytes != 0) cng((std.fp*)(o + bytes));
            delete(*(int*)(o + device));
            delete(o);
        });
    }

    // BackBuffer (48 bytes): surface at +12, description at +16.
    internal static unsafe BackBuffer* cif(BackBuffer* buffer)
    {
        *(int*)((byte*)buffer + 8) = 1;
        *(int*)((byte*)buffer + 12) = (int)DeviceBlock(16u);
        *(int*)((byte*)buffer + 16) = (int)_D3DFORMAT.D3DFMT_A8R8G8B8;
        *(int*)((byte*)buffer + 40) = *(int*)((byte*)buffer + 44) = 0;
        OnLastReleaseFree(buffer, 12, 0, 0);
        return buffer;
    }

    // CubeTexture (60 bytes): image bytes at +12, texture at +24, description at +28.
    internal static unsafe CubeTexture* cmn(CubeTexture* texture)
    {
        byte* t = (byte*)texture;
        ZeroMemory(t + 4, 56u);
        *(int*)(t + 8) = 1;
        OnLastReleaseFree(texture, 24, 12, 0);
        return texture;
    }

    // FileTexture (84 bytes): file name at +12, image bytes at +36, texture at +48, description
    // at +52.
    internal static unsafe FileTexture* cue(FileTexture* texture, char* pFileName)
    {
        byte* t = (byte*)texture;
        ZeroMemory(t + 4, 80u);
        *(int*)(t + 8) = 1;
        cdu((std.bb*)(t + 12), pFileName);
        OnLastReleaseFree(texture, 48, 36, 12);
        return texture;
    }

    // IndexBuffer (44 bytes): buffer at +12, index bytes at +16, format at +28, count at +32.
    internal static unsafe IndexBuffer* cuu(IndexBuffer* buffer, _D3DFORMAT format, uint count, uint size, void* initialData)
    {
        byte* b = (byte*)buffer;
        ZeroMemory(b + 4, 40u);
        *(int*)(b + 8) = 1;
        *(int*)(b + 28) = (int)format;
        *(int*)(b + 32) = (int)count;
        cnc((std.fp*)(b + 16), size);
        if (initialData != null)
        {
            memmove((void*)*(int*)(b + 16), initialData, size);
        }
        *(int*)(b + 12) = (int)DeviceBlock(16u);
        OnLastReleaseFree(buffer, 12, 16, 0);
        return buffer;
    }

    // PixelShader (28 bytes): function bytes at +12, device shader at +24.
    internal static unsafe PixelShader* fay(PixelShader* shader, void* pBuffer, uint bufferSize)
    {
        byte* s = (byte*)shader;
        ZeroMemory(s + 4, 24u);
        *(int*)(s + 8) = 1;
        cnc((std.fp*)(s + 12), bufferSize);
        memmove((void*)*(int*)(s + 12), pBuffer, bufferSize);
        fbd(shader);
        OnLastReleaseFree(shader, 24, 12, 0);
        return shader;
    }

    internal static unsafe IDirect3DPixelShader9* czs(Manager* manager, void* pFunction)
    {
        return (IDirect3DPixelShader9*)DeviceBlock(16u);
    }

    // Textures made from file bytes; the description keeps its format only.
    internal static unsafe IDirect3DBaseTexture9* czv(Manager* manager, char* pName, void* pData, uint size, _D3DSURFACE_DESC* desc)
    {
        *(int*)desc = (int)_D3DFORMAT.D3DFMT_A8R8G8B8;
        return (IDirect3DBaseTexture9*)DeviceBlock(16u);
    }

    internal static unsafe IDirect3DBaseTexture9* czy(Manager* manager, void* pData, uint size, _D3DSURFACE_DESC* desc)
    {
        *(int*)desc = (int)_D3DFORMAT.D3DFMT_A8R8G8B8;
        return (IDirect3DBaseTexture9*)DeviceBlock(16u);
    }

    // A swap chain for a window: the window at +12.
    internal static unsafe SwapChain* daa(Manager* manager, HWND__* hWnd)
    {
        SwapChain* chain = (SwapChain*)DeviceBlock(16u);
        *(int*)((byte*)chain + 12) = (int)hWnd;
        return chain;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fhm(uint swapChain)
    {
        return swapChain != 0u;
    }

    // Loads the image file's bytes into a new FileTexture; a missing file gives null.
    internal static unsafe FileTexture* dag(Manager* manager, char* pFilePath)
    {
        byte[] bytes;
        try
        {
            bytes = System.IO.File.ReadAllBytes(new string(pFilePath));
        }
        catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
        {
            return null;
        }
        FileTexture* texture = cud(pFilePath);
        if (bytes.Length != 0)
        {
            Marshal.Copy(bytes, 0, (IntPtr)cum(texture, (uint)bytes.Length), bytes.Length);
        }
        cuq(texture);
        return texture;
    }

    // TargetTexture (48 bytes, laid out as BackBuffer): texture at +12, description at +16.
    internal static unsafe TargetTexture* dak(Manager* manager, _D3DFORMAT format)
    {
        byte* texture = (byte*)DeviceBlock(48u);
        *(int*)(texture + 12) = (int)DeviceBlock(16u);
        *(int*)(texture + 16) = (int)format;
        OnLastReleaseFree(texture, 12, 0, 0);
        return (TargetTexture*)texture;
    }

    internal static unsafe TargetTexture* dal(Manager* manager)
    {
        return dak(manager, _D3DFORMAT.D3DFMT_A8R8G8B8);
    }

    // Vertex buffers are laid out as index buffers: buffer at +12, bytes at +16, stride at +28.
    internal static unsafe void* fjv(int vertexBuffer)
    {
        int* bytes = (int*)(vertexBuffer + 16);
        return bytes[1] != bytes[0] ? (void*)bytes[0] : null;
    }

    internal static unsafe uint fjw(uint vertexBuffer)
    {
        int* bytes = (int*)(vertexBuffer + 16);
        return (uint)(bytes[1] - bytes[0]);
    }

    internal static unsafe IDirect3DVertexBuffer9* fjx(VertexBuffer* vertexBuffer)
    {
        return (IDirect3DVertexBuffer9*)*(int*)((byte*)vertexBuffer + 12);
    }

    internal static unsafe uint fjy(VertexBuffer* vertexBuffer)
    {
        return *(uint*)((byte*)vertexBuffer + 28);
    }

    // Vertex layouts and vertex shaders keep their device object at +24, as pixel shaders do.
    internal static unsafe IDirect3DVertexDeclaration9* fkj(VertexLayout* layout)
    {
        return layout != null ? (IDirect3DVertexDeclaration9*)*(int*)((byte*)layout + 24) : null;
    }

    internal static unsafe IDirect3DVertexShader9* fks(VertexShader* shader)
    {
        return shader != null ? (IDirect3DVertexShader9*)*(int*)((byte*)shader + 24) : null;
    }

    // Shader handles and the shader set of a material: the device holds nothing to release or
    // compile.
    internal static unsafe void daq(Manager* manager, uint handle) { }
    internal static unsafe void dar(Manager* manager, uint handle) { }
    internal static void dts(int shader, uint flags) { }

    // The effect package's shaders, the render lists and the frame: nothing to compile or draw.
    internal static unsafe void Manager_CompileEffectPackage(Manager* manager) { }
    internal static unsafe void Manager_Refresh(Manager* manager) { }
    internal static unsafe void Manager_Draw(Manager* manager) { }

    // Render state, shader constants and drawing.
    internal static unsafe void cys(Manager* manager, Manager.RENDERSTATE_TYPE type, uint value) { }
    internal static unsafe void czb(Manager* manager, uint register, D3DXMATRIX* matrix) { }
    internal static unsafe void czb(Manager* manager, uint register, int data, uint count) { }
    internal static unsafe void czj(Manager* manager, uint startVertex, uint vertexCount, uint startIndex, uint indexCount) { }
    // The grid's vertex buffer for a new pitch or extent.
    internal static unsafe void ffe(Scene* scene) { }
    internal static unsafe void eri(OctreeModel* model, D3DXMATRIX* world, OctreeModel.OCT_NODE* node, DrawObject.DRAW_EVENT_ARGS* args) { }
}
