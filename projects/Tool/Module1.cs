/*
 * Helpers that reach into native objects through fixed byte offsets and treat every stored address
 * as a 32-bit int. They cover three-word buffers (begin at +0, end at +4, capacity end at +8) that
 * are sized, trimmed, appended to and freed, and a camera whose distance, vectors, matrices, state
 * fields and six frustum planes sit at fixed offsets. They also cover a cube texture built from a
 * byte buffer, a draw object with a counter and a world matrix, and FBX helpers that walk a node
 * tree and sample key curves. After a distance setter changes the camera distance, it calls cme to
 * rebuild the local position vector at +24 from that distance. The camera and draw type checks
 * test the object's own type first, then Scene, then cgt.
 */
using System;
using System.Runtime.InteropServices;
internal unsafe partial class Module1
{
    internal unsafe static void cjr(std.ev* a)
    {
        // A null begin pointer means nothing is allocated, so the whole call does nothing.
        // Otherwise fpn runs on the container, the storage is freed, and all three words are
        // cleared. Because begin is then zero, a second call does nothing. cjw, ckb, ckf, cki, cng
        // and cov follow the same steps for their own buffer types.
        if (*(int*)a != 0)
        {
            fpn((std._Container_base0*)a);
            delete(*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }

    internal unsafe static uint cjs(std.et* a)
    {
        // Element count over the span from begin to capacity (+8), with 44-byte elements. This is
        // capacity, not size.
        return (uint)((*(int*)((nint)a + 8) - *(int*)a) / 44);
    }

    /// <summary>
    /// The body is empty, so any range passed in has no effect. The same holds for cjy and ckj.
    /// </summary>
    internal unsafe static void cjt(std.et* a, Mix.Tool.Win32.Graphics.BLANK_VERTEX* _First, Mix.Tool.Win32.Graphics.BLANK_VERTEX* _Last)
    {
    }

    internal unsafe static void cjw(std.et* a)
    {
        if (*(int*)a != 0)
        {
            // fpn is given the container before its storage is freed, while the begin pointer is
            // still set.
            fpn((std._Container_base0*)a);
            delete(*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }

    internal unsafe static uint cjx(std.eu* a)
    {
        // Capacity in 4-byte elements, because it uses +8. ckk uses +4 for the size.
        return (uint)(*(int*)((nint)a + 8) - *(int*)a >> 2);
    }

    internal unsafe static void cjy(std.eu* a, uint* _First, uint* _Last)
    {
    }

    internal unsafe static void ckb(std.eu* a)
    {
        if (*(int*)a != 0)
        {
            fpn((std._Container_base0*)a);
            delete(*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }

    /// <summary>
    /// For example, begin 1000 and capacity end 1036 give 3.
    /// </summary>
    internal unsafe static uint ckc(std.ew* a)
    {
        // Capacity in 12-byte elements.
        return (uint)((*(int*)((nint)a + 8) - *(int*)a) / 12);
    }

    internal unsafe static void ckf(std.ew* a)
    {
        if (*(int*)a != 0)
        {
            fpn((std._Container_base0*)a);
            delete(*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }

    internal unsafe static void ckg(std.ex* a, uint _Count)
    {
        // This steps the end pointer back by _Count 8-byte elements without touching them. With
        // end 2000 and _Count 3, end becomes 1976. There is no check that _Count fits inside the
        // current size.
        Mix.Tool.Win32.Graphics.BlankMesh.O_INDEX_INFO* newLast = (Mix.Tool.Win32.Graphics.BlankMesh.O_INDEX_INFO*)(*(int*)((nint)a + 4) - (int)(_Count << 3));
        *(int*)((nint)a + 4) = (int)newLast;
    }

    internal unsafe static void cki(std.ex* a)
    {
        if (*(int*)a != 0)
        {
            fpn((std._Container_base0*)a);
            delete(*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }

    internal unsafe static void ckj(std.ev* a, Mix.Tool.Win32.Graphics.VERTEX* _First, Mix.Tool.Win32.Graphics.VERTEX* _Last)
    {
    }

    /// <summary>
    /// This is the element count in use: end (+4) minus begin, divided by 4. Begin 1000 and end
    /// 1012 give 3.
    /// </summary>
    internal unsafe static uint ckk(std.eu* a)
    {
        return (uint)(*(int*)((nint)a + 4) - *(int*)a >> 2);
    }

    internal unsafe static uint* ckn(uint* _First, uint* _Last, uint* _Dest, std.ff* _Al)
    {
        // Copies the range [_First, _Last) with memmove, so overlapping ranges are allowed. It
        // returns the end of the written destination.
        uint byteCount = (uint)((((nint)_Last - (nint)_First) >> 2) * 4);
        // The byte count is rebuilt from the element count, so a span that is not a whole number
        // of 4-byte elements is cut down to whole elements. The result is _Dest plus that byte
        // count.
        return (uint*)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
    }

    /// <summary>
    /// Same copy as ckn. The last three parameters are not read.
    /// </summary>
    internal unsafe static uint* ckq(uint* _First, uint* _Last, uint* _Dest, std.ff* __unnamed003, uint* __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
    {
        uint byteCount = (uint)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (uint*)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ckt(Mix.Tool.Win32.Graphics.SceneObject* a, Mix.Tool.Win32.Object.TYPE type)
    {
        bool result;
        // The Scene type matches every object. Other types are checked by cgt.
        if (type != Mix.Tool.Win32.Object.TYPE.Scene)
        {
            result = Module1.cgt((Mix.Tool.Win32.Object*)a, type);
        }
        else
        {
            result = true;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ckx(Mix.Tool.Win32.Graphics.Camera* a, HWND__* hWnd)
    {
        // Nothing is attached without a manager. Fetching it first lets both the target texture
        // and the swap chain come from the same instance.
        Mix.Tool.Win32.Graphics.Manager* manager = Module1.Manager_GetInstance();
        bool result;
        // Without a manager this returns false, and neither the +8 nor the +12 field is written.
        if (manager == null)
        {
            result = false;
        }
        else
        {
            Mix.Tool.Win32.Graphics.TargetTexture* targetTexture = Module1.dal(manager);
            *(int*)((nint)a + 8) = (int)targetTexture;
            // If the target texture fails, the swap chain field at +12 keeps whatever it held
            // before.
            if (targetTexture == null)
            {
                result = false;
            }
            else
            {
                // The swap chain is made for the given window handle. The result is true only when
                // both the texture and the swap chain are non-null.
                Mix.Tool.Win32.Graphics.SwapChain* swapChain = Module1.daa(manager, hWnd);
                *(int*)((nint)a + 12) = (int)swapChain;
                result = (swapChain != null);
            }
        }
        return result;
    }

    /// <summary>
    /// Both the default distance (+16) and the current distance (+20) are set to d, so a later
    /// Camera_ResetDistance returns to this value.
    /// </summary>
    internal unsafe static void Camera_SetDefaultDistance(Mix.Tool.Win32.Graphics.Camera* a, float d)
    {
        *(float*)((nint)a + 16) = d;
        *(float*)((nint)a + 20) = d;
        Module1.cme(a);
    }

    internal unsafe static float Camera_GetDefaultDistance(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return *(float*)((nint)a + 16);
    }

    /// <summary>
    /// d is stored only while the current distance is above float epsilon. Otherwise 0 is stored.
    /// Once the distance is 0, this setter and Camera_ResetDistance keep it at 0, and only
    /// Camera_SetDefaultDistance writes a non-zero value again.
    /// </summary>
    internal unsafe static void Camera_SetDistance(Mix.Tool.Win32.Graphics.Camera* a, float d)
    {
        *(float*)((nint)a + 20) = ((*(float*)((nint)a + 20) > 1.1920929E-07f) ? d : 0f);
        Module1.cme(a);
    }

    internal unsafe static float Camera_GetDistance(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return *(float*)((nint)a + 20);
    }

    internal unsafe static D3DXQUATERNION* Camera_GetPose(Mix.Tool.Win32.Graphics.Camera* a)
    {
        // This and the other getters return pointers into the camera itself, so writes through
        // them change the camera directly.
        return (D3DXQUATERNION*)((nint)a + 240);
    }

    internal unsafe static D3DXVECTOR3* Camera_GetTarget(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return (D3DXVECTOR3*)((nint)a + 36);
    }

    internal unsafe static void Camera_ResetDistance(Mix.Tool.Win32.Graphics.Camera* a)
    {
        // The same epsilon gate as Camera_SetDistance applies: a camera whose distance is 0 stays
        // at 0.
        float baseDistance = *(float*)((nint)a + 16);
        *(float*)((nint)a + 20) = ((*(float*)((nint)a + 20) > 1.1920929E-07f) ? baseDistance : 0f);
        Module1.cme(a);
    }

    /// <summary>
    /// Nothing happens at all without a manager, not even the cme rebuild.
    /// </summary>
    internal unsafe static void Camera_ChangeDistance(Mix.Tool.Win32.Graphics.Camera* a, int d)
    {
        Mix.Tool.Win32.Graphics.Manager* manager = Module1.Manager_GetInstance();
        if (manager != null)
        {
            // Adds the step from dbn for d to the current distance. A result at or below epsilon
            // is rejected and the old distance is kept, but the vector is still rebuilt.
            float distance = (float)((double)Module1.dbn(manager, d) + (double)(*(float*)((nint)a + 20)));
            // Example: distance 5 and a dbn step of -2 give 3, which is stored. A step of -6 gives
            // -1, which fails the check, so 5 is kept.
            if (distance > 1.1920929E-07f)
            {
                *(float*)((nint)a + 20) = distance;
            }
            Module1.cme(a);
        }
    }

    /// <summary>
    /// fill is stored unchecked. Camera_GetFillMode returns whatever int was last written.
    /// </summary>
    internal unsafe static void Camera_SetFillMode(Mix.Tool.Win32.Graphics.Camera* a, _D3DFILLMODE fill)
    {
        *(int*)((nint)a + 280) = (int)fill;
    }

    internal unsafe static _D3DFILLMODE Camera_GetFillMode(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return (_D3DFILLMODE)(*(int*)((nint)a + 280));
    }

    /// <summary>
    /// Written as a single byte. The getter treats any non-zero byte as true.
    /// </summary>
    internal unsafe static void Camera_SetInvisibleSelection(Mix.Tool.Win32.Graphics.Camera* a, [MarshalAs(UnmanagedType.U1)] bool state)
    {
        *(bool*)((nint)a + 284) = state;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool Camera_GetInvisibleSelection(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return *(byte*)((nint)a + 284) != 0;
    }

    /// <summary>
    /// The flags are stored as given, with no masking.
    /// </summary>
    internal unsafe static void Camera_SetDrawType(Mix.Tool.Win32.Graphics.Camera* a, uint flags)
    {
        *(int*)((nint)a + 288) = (int)flags;
    }

    internal unsafe static uint Camera_GetDrawType(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return (uint)(*(int*)((nint)a + 288));
    }

    internal unsafe static D3DXVECTOR3* Camera_GetLocalPosition(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return (D3DXVECTOR3*)((nint)a + 24);
    }

    internal unsafe static D3DXVECTOR3* Camera_GetPosition(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return (D3DXVECTOR3*)((nint)a + 256);
    }

    internal unsafe static D3DXVECTOR3* Camera_GetDirection(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return (D3DXVECTOR3*)((nint)a + 268);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool clz(Mix.Tool.Win32.Graphics.Camera* a, Mix.Tool.Win32.Geometry.AABB* aabb)
    {
        // The box is read as min x, y, z then max x, y, z. The eight corners are built from every
        // min/max combination below.
        float minX = *(float*)aabb;
        float minY = *(float*)((nint)aabb + 4);
        float minZ = *(float*)((nint)aabb + 8);
        float maxX = *(float*)((nint)aabb + 12);
        float maxY = *(float*)((nint)aabb + 16);
        float maxZ = *(float*)((nint)aabb + 20);
        int planeIndex = 0;
        // The six planes sit 16 bytes apart from offset 292, each stored as A, B, C, D. This
        // pointer aims at C, so A is at -8, B at -4 and D at +4.
        Mix.Tool.Win32.Graphics.Camera* plane = (Mix.Tool.Win32.Graphics.Camera*)((nint)a + 300);
        while (true)
        {
            // Counts how many of the eight corners are not behind this plane. A corner exactly on
            // the plane (distance 0) counts as inside.
            int insideCount = 8;
            float planeB = *(float*)((nint)plane - 4);
            float planeA = *(float*)((nint)plane - 8);
            float planeC = *(float*)plane;
            double planeD = *(float*)((nint)plane + 4);
            // Each test is the signed plane distance A*x + B*y + C*z + D for one corner. A
            // negative value means the corner is behind the plane. The first test sets 7 directly
            // because the count is still 8 at that point.
            if (0.0 > (float)((double)planeA * minX + (double)planeB * maxY + (double)planeC * maxZ + planeD))
            {
                insideCount = 7;
            }
            if (0.0 > (float)((double)planeA * maxX + (double)planeB * maxY + (double)planeC * maxZ + planeD))
            {
                insideCount--;
            }
            if (0.0 > (float)((double)planeA * maxX + (double)planeB * maxY + (double)planeC * minZ + planeD))
            {
                insideCount--;
            }
            if (0.0 > (float)((double)planeA * minX + (double)planeB * maxY + (double)planeC * minZ + planeD))
            {
                insideCount--;
            }
            if (0.0 > (float)((double)planeA * minX + (double)planeB * minY + (double)planeC * maxZ + planeD))
            {
                insideCount--;
            }
            if (0.0 > (float)((double)planeA * maxX + (double)planeB * minY + (double)planeC * maxZ + planeD))
            {
                insideCount--;
            }
            if (0.0 > (float)((double)planeA * maxX + (double)planeB * minY + (double)planeC * minZ + planeD))
            {
                insideCount--;
            }
            if (0.0 > (float)((double)planeA * minX + (double)planeB * minY + (double)planeC * minZ + planeD))
            {
                insideCount--;
            }
            // Every corner is behind this plane, so the whole box is outside and the loop ends
            // with false.
            if (insideCount == 0)
            {
                break;
            }
            // The test is conservative. A box counts as hidden only when one single plane has all
            // corners behind it. A box near a frustum corner that is outside but not fully behind
            // any one plane is still reported visible.
            planeIndex++;
            plane = (Mix.Tool.Win32.Graphics.Camera*)((nint)plane + 16);
            // All six planes keep at least one corner in front, so the box counts as visible.
            if (planeIndex >= 6)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// This always returns CAMERA, whatever the camera holds.
    /// </summary>
    internal unsafe static Mix.Tool.Win32.Object.TYPE cma(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return Mix.Tool.Win32.Object.TYPE.CAMERA;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cmb(Mix.Tool.Win32.Graphics.Camera* a, Mix.Tool.Win32.Object.TYPE type)
    {
        bool result;
        // A camera matches its own type first, then Scene, then whatever cgt accepts.
        if (type == Mix.Tool.Win32.Object.TYPE.CAMERA)
        {
            result = true;
        }
        else
        {
            bool isMatch;
            if (type != Mix.Tool.Win32.Object.TYPE.Scene)
            {
                isMatch = Module1.cgt((Mix.Tool.Win32.Object*)a, type);
            }
            else
            {
                isMatch = true;
            }
            result = isMatch;
        }
        return result;
    }

    /// <summary>
    /// This rescales the vector at +24 in place so that it keeps its direction and its length
    /// equals the distance at +20. For example, (0, 3, 4) with distance 10 first normalizes to (0,
    /// 0.6, 0.8), then becomes (0, 6, 8).
    /// </summary>
    internal unsafe static void cme(Mix.Tool.Win32.Graphics.Camera* a)
    {
        Mix.Tool.Win32.Graphics.Camera* ptr = (Mix.Tool.Win32.Graphics.Camera*)((nint)a + 24);
        Module1.D3DXVec3Normalize((D3DXVECTOR3*)ptr, (D3DXVECTOR3*)ptr);
        float distance = *(float*)((nint)a + 20);
        D3DXVECTOR3* vector = (D3DXVECTOR3*)ptr;
        *(float*)vector = (float)((double)(*(float*)vector) * (double)distance);
        *(float*)((nint)vector + 4) = (float)((double)(*(float*)((nint)vector + 4)) * (double)distance);
        *(float*)((nint)vector + 8) = (*(float*)((nint)vector + 8) * distance);
    }

    internal unsafe static D3DXMATRIX* cmg(Mix.Tool.Win32.Graphics.Camera* a)
    {
        // This returns the 4x4 float matrix stored at +112. cmh returns the one at +176, 64 bytes
        // further on.
        return (D3DXMATRIX*)((nint)a + 112);
    }

    internal unsafe static D3DXMATRIX* cmh(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return (D3DXMATRIX*)((nint)a + 176);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cmi(Mix.Tool.Win32.Graphics.Camera* a)
    {
        uint swapChain = (uint)(*(int*)((nint)a + 12));
        // A zero swap chain counts as false, without calling fhm.
        return swapChain != 0u && Module1.fhm(swapChain);
    }

    internal unsafe static Mix.Tool.Win32.Graphics.TargetTexture* cmk(Mix.Tool.Win32.Graphics.Camera* a)
    {
        // This returns whatever ckx last stored. It is null if the texture lookup failed, and
        // unset if ckx never ran.
        return (Mix.Tool.Win32.Graphics.TargetTexture*)(*(int*)((nint)a + 8));
    }

    internal unsafe static Mix.Tool.Win32.Graphics.SwapChain* cml(Mix.Tool.Win32.Graphics.Camera* a)
    {
        return (Mix.Tool.Win32.Graphics.SwapChain*)(*(int*)((nint)a + 12));
    }

    /// <summary>
    /// This allocates 60 bytes and constructs them with cmn. A null allocation yields null without
    /// calling cmn.
    /// </summary>
    internal unsafe static Mix.Tool.Win32.Graphics.CubeTexture* cmm()
    {
        Mix.Tool.Win32.Graphics.CubeTexture* ptr = (Mix.Tool.Win32.Graphics.CubeTexture*)Module1.@new(60u);
        bool constructed = false;
        Mix.Tool.Win32.Graphics.CubeTexture* result;
        try
        {
            if (ptr != null)
            {
                result = Module1.cmn(ptr);
            }
            else
            {
                result = null;
            }
            // This flag is set only after cmn returns. If cmn throws, it stays false, so the
            // finally block frees the 60 bytes before the exception moves on.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete((void*)ptr);
            }
        }
        return result;
    }

    /// <summary>
    /// This is the byte size of the data buffer at +12: its end word at +16 minus its begin word.
    /// </summary>
    internal unsafe static uint cmr(Mix.Tool.Win32.Graphics.CubeTexture* a)
    {
        return (uint)(*(int*)((nint)a + 12 + 4) - *(int*)((nint)a + 12));
    }

    internal unsafe static uint cms(Mix.Tool.Win32.Graphics.CubeTexture* a)
    {
        // cms and cmt read 24 and 28 bytes into the descriptor at +28. Under the D3DSURFACE_DESC
        // layout, those are Width and Height.
        return (uint)(*(int*)((nint)a + 52));
    }

    internal unsafe static uint cmt(Mix.Tool.Win32.Graphics.CubeTexture* a)
    {
        return (uint)(*(int*)((nint)a + 56));
    }

    internal unsafe static _D3DFORMAT cmu(Mix.Tool.Win32.Graphics.CubeTexture* a)
    {
        // This is the first field of the descriptor at +28, which cmy passes to czy to be filled.
        return (_D3DFORMAT)(*(int*)((nint)a + 28));
    }

    internal unsafe static IDirect3DBaseTexture9* cmv(Mix.Tool.Win32.Graphics.CubeTexture* a)
    {
        return (IDirect3DBaseTexture9*)(*(int*)((nint)a + 24));
    }

    internal unsafe static IDirect3DSurface9* cmw(Mix.Tool.Win32.Graphics.CubeTexture* a)
    {
        // This always returns null. A cube texture gives out no single surface through this call.
        return null;
    }

    internal unsafe static void cmy(Mix.Tool.Win32.Graphics.CubeTexture* a)
    {
        // Without a manager, the texture pointer at +24 keeps its old value.
        Mix.Tool.Win32.Graphics.Manager* manager = Module1.Manager_GetInstance();
        if (manager != null)
        {
            Mix.Tool.Win32.Graphics.CubeTexture* ptr = (Mix.Tool.Win32.Graphics.CubeTexture*)((nint)a + 12);
            std.fp* buffer = (std.fp*)ptr;
            uint size = (uint)(*(int*)((nint)buffer + 4) - *(int*)buffer);
            byte* data = (byte*)(*(int*)ptr);
            *(int*)((nint)a + 24) = (int)Module1.czy(manager, (void*)data, size, (_D3DSURFACE_DESC*)((nint)a + 28));
        }
    }

    internal unsafe static Mix.Tool.Win32.Object.TYPE cmz(Mix.Tool.Win32.Graphics.CubeTexture* a)
    {
        return Mix.Tool.Win32.Object.TYPE.CUBE;
    }

    /// <summary>
    /// All three words start at zero, which is the empty state that cng and cnd expect. This
    /// returns a for chaining.
    /// </summary>
    internal unsafe static std.fp* cna(std.fp* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        return a;
    }

    internal unsafe static void cnb(std.fp* a)
    {
        Module1.cng(a);
    }

    internal unsafe static uint cnd(std.fp* a)
    {
        return (uint)((*(int*)((nint)a + 4)) - *(int*)a);
    }

    /// <summary>
    /// This moves the end pointer back by _Count bytes. The bytes are not cleared and the capacity
    /// is unchanged.
    /// </summary>
    internal unsafe static void cne(std.fp* a, uint _Count)
    {
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) - (int)_Count;
    }

    internal unsafe static void cng(std.fp* a)
    {
        if (*(int*)a != 0)
        {
            Module1.fpn((std._Container_base0*)a);
            Module1.delete(*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }

    internal unsafe static byte* cni(byte* _First, byte* _Last, byte* _Dest, std.fq* __unnamed003, byte* __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
    {
        // Byte copy with memmove, so overlapping ranges are allowed. It returns _Dest + count.
        uint byteCount = (uint)(_Last - _First);
        // A null or equal pair of pointers gives count 0 and returns _Dest.
        return (byte*)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
    }

    internal unsafe static void cnn(Mix.Tool.Win32.Graphics.DeviceObject* a)
    {
    }

    internal unsafe static void cno(Mix.Tool.Win32.Graphics.DeviceObject* a)
    {
    }

    internal unsafe static Mix.Tool.Win32.Object.TYPE cnp(Mix.Tool.Win32.Graphics.DeviceObject* a)
    {
        return Mix.Tool.Win32.Object.TYPE.DEVICE;
    }

    internal unsafe static void cnr(Mix.Tool.Win32.Graphics.DrawObject* a)
    {
    }

    internal unsafe static void cns(Mix.Tool.Win32.Graphics.DrawObject* a)
    {
    }

    internal unsafe static void cnt(Mix.Tool.Win32.Graphics.DrawObject* a, Mix.Tool.Win32.Graphics.DrawObject.DRAW_EVENT_ARGS* args)
    {
    }

    internal unsafe static void cnu(Mix.Tool.Win32.Graphics.DrawObject* a, uint materialSlotIndex)
    {
    }

    /// <summary>
    /// This decrements the counter at +8 and returns its value from before the decrement. For
    /// example, a count of 1 becomes 0 and 1 is returned.
    /// </summary>
    internal unsafe static int DrawObject_Enable(Mix.Tool.Win32.Graphics.DrawObject* a)
    {
        int count = *(int*)((nint)a + 8);
        int previous = count;
        *(int*)((nint)a + 8) = count - 1;
        return previous;
    }

    /// <summary>
    /// This increments the counter at +8 and returns the new value. For example, 0 becomes 1 and 1
    /// is returned.
    /// </summary>
    internal unsafe static int DrawObject_Disable(Mix.Tool.Win32.Graphics.DrawObject* a)
    {
        *(int*)((nint)a + 8) = *(int*)((nint)a + 8) + 1;
        return *(int*)((nint)a + 8);
    }

    internal unsafe static int DrawObject_GetDisableCount(Mix.Tool.Win32.Graphics.DrawObject* a)
    {
        return *(int*)((nint)a + 8);
    }

    internal unsafe static D3DXMATRIX* cob(Mix.Tool.Win32.Graphics.DrawObject* a)
    {
        // This is the 4x4 float matrix at +12, which cod resets.
        return (D3DXMATRIX*)((nint)a + 12);
    }

    /// <summary>
    /// The sixteen floats at +12 form the identity matrix. The diagonal at byte offsets 0, 20, 40
    /// and 60 is set to 1, and the other twelve entries are set to 0.
    /// </summary>
    internal unsafe static void cod(Mix.Tool.Win32.Graphics.DrawObject* a)
    {
        *(float*)((nint)a + 12 + 56) = 0f;
        *(float*)((nint)a + 12 + 52) = 0f;
        *(float*)((nint)a + 12 + 48) = 0f;
        *(float*)((nint)a + 12 + 44) = 0f;
        *(float*)((nint)a + 12 + 36) = 0f;
        *(float*)((nint)a + 12 + 32) = 0f;
        *(float*)((nint)a + 12 + 28) = 0f;
        *(float*)((nint)a + 12 + 24) = 0f;
        *(float*)((nint)a + 12 + 16) = 0f;
        *(float*)((nint)a + 12 + 12) = 0f;
        *(float*)((nint)a + 12 + 8) = 0f;
        *(float*)((nint)a + 12 + 4) = 0f;
        *(float*)((nint)a + 12 + 60) = 1f;
        *(float*)((nint)a + 12 + 40) = 1f;
        *(float*)((nint)a + 12 + 20) = 1f;
        *(float*)((nint)a + 12) = 1f;
    }

    internal unsafe static Mix.Tool.Win32.Geometry.SPHERE* coe(Mix.Tool.Win32.Graphics.DrawObject* a)
    {
        // The sphere sits at +76, right after the 64-byte matrix that starts at +12.
        return (Mix.Tool.Win32.Geometry.SPHERE*)((nint)a + 76);
    }

    internal unsafe static uint DrawObject_GetMaterialSlotCount(Mix.Tool.Win32.Graphics.DrawObject* a)
    {
        // This is the element count of the pointer buffer at +92: its end word (+96) minus its
        // begin word, divided by 4.
        return (uint)(*(int*)((nint)a + 92 + 4) - *(int*)((nint)a + 92) >> 2);
    }

    internal unsafe static Mix.Tool.Win32.Object.TYPE coq(Mix.Tool.Win32.Graphics.DrawObject* a)
    {
        return Mix.Tool.Win32.Object.TYPE.DRAW;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cor(Mix.Tool.Win32.Graphics.DrawObject* a, Mix.Tool.Win32.Object.TYPE type)
    {
        bool result;
        // Same matching order as cmb, with the DRAW type.
        if (type == Mix.Tool.Win32.Object.TYPE.DRAW)
        {
            result = true;
        }
        else
        {
            bool isMatch;
            if (type != Mix.Tool.Win32.Object.TYPE.Scene)
            {
                isMatch = Module1.cgt((Mix.Tool.Win32.Object*)a, type);
            }
            else
            {
                isMatch = true;
            }
            result = isMatch;
        }
        return result;
    }

    internal unsafe static void cos(std.fv* a)
    {
        Module1.cov(a);
    }

    /// <summary>
    /// Appends a pointer that may live inside this same buffer. Its index is taken before cou may
    /// reallocate the storage, and the source is then found again from the new base, so a copy of
    /// an element stays valid after growth.
    /// </summary>
    internal unsafe static void cot(std.fv* a, Mix.Tool.Win32.Graphics.MaterialSlot** _Val)
    {
        uint last = (uint)(*(int*)((nint)a + 4));
        // This tests whether _Val points inside [begin, end) of this same buffer, comparing
        // addresses as unsigned values.
        if ((uint)(nint)_Val < last && (uint)(*(int*)a) <= (uint)(nint)_Val)
        {
            // The element index is stored instead of the pointer, because cou may move the storage
            // and leave _Val pointing at freed memory.
            nint index = (((nint)_Val - *(int*)a) >> 2);
            // The buffer is full, because the end pointer (+4) equals the capacity pointer (+8),
            // so it grows by one before writing.
            if (last == (uint)(*(int*)((nint)a + 8)))
            {
                Module1.cou(a, 1u);
            }
            // The source is recomputed from the base as it is after any growth. For example, index
            // 2 with a new base of 5000 reads from 5008.
            Mix.Tool.Win32.Graphics.MaterialSlot** source = (Mix.Tool.Win32.Graphics.MaterialSlot**)(index * 4 + *(int*)a);
            Mix.Tool.Win32.Graphics.MaterialSlot** target = (Mix.Tool.Win32.Graphics.MaterialSlot**)(*(int*)((nint)a + 4));
            bool constructed = false;
            try
            {
                if (target != null)
                {
                    *(int*)target = *(int*)source;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Module1.delete((void*)target, (void*)target);
                }
            }
            *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 4;
            return;
        }
        // Same as above for a value from outside the buffer. It is read only after any growth.
        if (last == (uint)(*(int*)((nint)a + 8)))
        {
            Module1.cou(a, 1u);
        }
        // The value is written at the current end, and then end advances by one 4-byte slot.
        Mix.Tool.Win32.Graphics.MaterialSlot** end = (Mix.Tool.Win32.Graphics.MaterialSlot**)(*(int*)((nint)a + 4));
        if (end != null)
        {
            *(int*)end = *(int*)_Val;
        }
        *(int*)((nint)a + 4) = *(int*)((nint)a + 4) + 4;
    }

    internal unsafe static void cov(std.fv* a)
    {
        if (*(int*)a != 0)
        {
            fpn((std._Container_base0*)a);
            delete(*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }

    internal unsafe static Mix.Tool.Win32.Graphics.MaterialSlot** coy(Mix.Tool.Win32.Graphics.MaterialSlot** _First, Mix.Tool.Win32.Graphics.MaterialSlot** _Last, Mix.Tool.Win32.Graphics.MaterialSlot** _Dest, std.fx* __unnamed003, Mix.Tool.Win32.Graphics.MaterialSlot** __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
    {
        uint byteCount = (uint)((((nint)_Last - (nint)_First) >> 2) * 4);
        // Same copy as ckn, for MaterialSlot pointers. The last three parameters are not read.
        return (Mix.Tool.Win32.Graphics.MaterialSlot**)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + byteCount);
    }

    internal unsafe static void coz(fbxsdk_2015_1.FbxVector4* a)
    {
    }

    internal unsafe static void cpc(fbxsdk_2015_1.FbxVector2* a)
    {
    }

    internal unsafe static void cpk(std.gv* a)
    {
        // Both cqo and fua act on the member at +80, and cqo runs first.
        std.gv* ptr = (std.gv*)((nint)a + 80);
        Module1.cqo(ptr);
        fua((std.hf*)ptr);
    }

    internal unsafe static fbxsdk_2015_1.FbxNode* cpm(Mix.Tool.Win32.Graphics.FBX* a)
    {
        // This returns the node pointer held at +20 as stored. It is not checked for null.
        return (fbxsdk_2015_1.FbxNode*)(*(int*)((nint)a + 20));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cpo(Mix.Tool.Win32.Graphics.FBX* a, fbxsdk_2015_1.FbxTime.EMode fbxTimeMode, fbxsdk_2015_1.FbxNode* pFbxNode, fbxsdk_2015_1.FbxAnimLayer* pFbxAnimLayer, Mix.Tool.Win32.Graphics.Motion* pMotion)
    {
        // The child count is read once, before this node is processed.
        int childCount = Module1.ftu(pFbxNode, false);
        // The walk is pre-order: cpp handles this node before any of its children.
        if (!Module1.cpp(a, fbxTimeMode, pFbxNode, pFbxAnimLayer, pMotion))
        {
            return false;
        }
        // Children are visited in index order. The first false from any node ends the whole walk,
        // so later siblings and their subtrees are skipped.
        for (int childIndex = 0; childIndex < childCount; childIndex++)
        {
            if (!Module1.cpo(a, fbxTimeMode, Module1.ftt(pFbxNode, childIndex), pFbxAnimLayer, pMotion))
            {
                return false;
            }
        }
        return true;
    }

    internal unsafe static uint cpr(Mix.Tool.Win32.Graphics.FBX* a, std.gw* x, std.gw* y, std.gw* z)
    {
        // Each count uses 8-byte elements, so the result is the largest of the three key counts.
        // For example, counts 3, 5 and 2 give 5.
        int xCount = (*(int*)((nint)x + 4) - *(int*)x >> 3);
        uint maxAfterX;
        // The first comparison against 0 just takes xCount as the running maximum. Counts are
        // compared as uint, so a negative span would compare as a very large value.
        if (0u >= (uint)xCount)
        {
            maxAfterX = 0u;
        }
        else
        {
            maxAfterX = (uint)xCount;
        }
        int yCount = (*(int*)((nint)y + 4) - *(int*)y >> 3);
        uint maxAfterY;
        if (maxAfterX >= (uint)yCount)
        {
            maxAfterY = maxAfterX;
        }
        else
        {
            maxAfterY = (uint)yCount;
        }
        int zCount = (*(int*)((nint)z + 4) - *(int*)z >> 3);
        uint maxCount;
        if (maxAfterY >= (uint)zCount)
        {
            maxCount = maxAfterY;
        }
        else
        {
            maxCount = (uint)zCount;
        }
        return maxCount;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cpt(Mix.Tool.Win32.Graphics.FBX* a, std.gw* curveKeyList, int time, float defValue, float* value)
    {
        // Keys are 8 bytes each: an int time and a float value. The loop assumes they are sorted
        // by time.
        int count = (*(int*)((nint)curveKeyList + 4) - *(int*)curveKeyList >> 3);
        bool result = false;
        *value = defValue;
        if (count > 0)
        {
            Mix.Tool.Win32.Graphics.CURVE_KEY* keys = (Mix.Tool.Win32.Graphics.CURVE_KEY*)(*(int*)curveKeyList);
            // Times before the first key clamp to its value, and times after the last key clamp to
            // the last value. There is no extrapolation.
            if (time <= *(int*)keys)
            {
                *value = *(float*)((nint)keys + 4);
                // The result is true only when time lands exactly on a key's time. Clamped and
                // interpolated values return false.
                result = (time == *(int*)keys);
            }
            else if (time >= *(int*)((nint)keys + count * 8 - 8))
            {
                *value = *(float*)((nint)keys + count * 8 - 4);
                result = (time == *(int*)((nint)keys + count * 8 - 8));
            }
            else
            {
                int low = 0;
                int high = count - 1;
                int middle;
                // The search ends at the key pair with keys[middle].time <= time <=
                // keys[middle+1].time. Such a pair exists because of the clamping above. Two keys
                // with the same time would make the next division divide by zero.
                while (true)
                {
                    middle = (high - low) / 2 + low;
                    if (time < *(int*)((nint)keys + middle * 8))
                    {
                        high = middle - 1;
                    }
                    else
                    {
                        if (time <= *(int*)((nint)keys + middle * 8 + 8))
                        {
                            break;
                        }
                        low = middle + 1;
                    }
                }
                // This is linear interpolation between the two bracketing keys. For keys (10, 1)
                // and (20, 3) at time 15, the fraction is (15 - 10) / (20 - 10) = 0.5, so the
                // value is 0.5 * (3 - 1) + 1 = 2.
                Mix.Tool.Win32.Graphics.CURVE_KEY* key0 = (Mix.Tool.Win32.Graphics.CURVE_KEY*)((nint)keys + middle * 8);
                Mix.Tool.Win32.Graphics.CURVE_KEY* key1 = (Mix.Tool.Win32.Graphics.CURVE_KEY*)((nint)keys + middle * 8 + 8);
                float time0 = (float)(*(int*)key0);
                float value0 = *(float*)((nint)key0 + 4);
                *value = (float)((float)(((double)(float)time - (double)time0) / ((double)(float)(*(int*)key1) - (double)time0)) * ((double)(*(float*)((nint)key1 + 4)) - (double)value0) + value0);
                result = (*(int*)key0 == time || *(int*)key1 == time);
            }
        }
        return result;
    }

    internal unsafe static void cpx(Mix.Tool.Win32.Graphics.BONE* a)
    {
        // cdt runs on the bone's first member with true and 0.
        Module1.cdt((std.bb*)a, true, 0u);
    }

    internal unsafe static void cpy(Mix.Tool.Win32.Graphics.POLYGON* a)
    {
        // This frees the vertex buffer stored at +4 of the polygon, through cjr.
        Module1.cjr((std.ev*)((nint)a + 4));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cqa(Mix.Tool.Win32.Graphics.FBX* a)
    {
        // The byte at +56 is read as a flag, and any non-zero value counts as true.
        return *(byte*)((nint)a + 56) != 0;
    }

    internal unsafe static D3DXVECTOR3* cqb(Mix.Tool.Win32.Graphics.FBX* a)
    {
        // This returns a pointer to the three floats at +60 inside the object.
        return (D3DXVECTOR3*)((nint)a + 60);
    }

    /// <summary>
    /// Each angle in rad is halved before taking its sine and cosine. The four results are written
    /// to the quaternion's x, y, z and w in that order. For all-zero angles, the sines are 0 and
    /// the cosines are 1, which gives (0, 0, 0, 1).
    /// </summary>
    internal unsafe static void cpz(D3DXVECTOR3* rad, D3DXQUATERNION* value)
    {
        float sinX = (float)System.Math.Sin((double)(*(float*)rad * 0.5f));
        float sinY = (float)System.Math.Sin((double)(*(float*)((nint)rad + 4) * 0.5f));
        float sinZ = (float)System.Math.Sin((double)(*(float*)((nint)rad + 8) * 0.5f));
        float cosX = (float)System.Math.Cos((double)(*(float*)rad * 0.5f));
        float cosY = (float)System.Math.Cos((double)(*(float*)((nint)rad + 4) * 0.5f));
        float cosZ = (float)System.Math.Cos((double)(*(float*)((nint)rad + 8) * 0.5f));
        *(float*)value = (float)((double)cosY * (double)sinX * (double)cosZ);
        *(float*)((nint)value + 4) = (float)((double)cosX * (double)sinY + (double)sinZ * (double)sinX);
        *(float*)((nint)value + 8) = (float)((double)cosX * (double)sinZ - (double)sinY * (double)sinX);
        *(float*)((nint)value + 12) = (float)((double)cosY * (double)cosX * (double)cosZ);
    }

    internal unsafe static Mix.Tool.Win32.Object.TYPE cqi(Mix.Tool.Win32.Graphics.FBX* a)
    {
        return Mix.Tool.Win32.Object.TYPE.FBX;
    }

    /// <summary>
    /// Before the copy, the words at +16 and +20 are zeroed and cdt runs with false. ceh then takes
    /// _Right from position 0 with count uint.MaxValue. The function returns a, so calls can be
    /// chained.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.bb* cdu(std.bb* a, std.bb* _Right)
    {
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        Module1.cdt(a, false, 0u);
        Module1.ceh(a, _Right, 0u, uint.MaxValue);
        return a;
    }

    internal unsafe static void cqj(fbxsdk_2015_1.ce* a)
    {
    }

    /// <summary>
    /// Both words are zeroed before csf is called, so csf sees an empty object. Its result is then
    /// stored in the first word.
    /// </summary>
    internal unsafe static std.cg* cql(std.cg* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)a = Module1.csf((std.cv*)a);
        return a;
    }

    internal unsafe static void cqr(std.gw* a)
    {
        Module1.crm(a);
    }

    internal unsafe static uint cqs(std.gw* a)
    {
        // This is the number of 8-byte elements, which is the same key count that cpr and cpt use.
        return (uint)(*(int*)((nint)a + 4) - *(int*)a >> 3);
    }

    internal unsafe static void cqv(std.hb* a)
    {
        Module1.cro(a);
    }

    /// <summary>
    /// This frees the storage held in the first word but does not clear it, so the word still holds
    /// the freed address afterwards.
    /// </summary>
    internal unsafe static void crc(std.ct* a)
    {
        delete(*(int*)a);
    }
}
