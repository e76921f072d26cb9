/*
 * Reads and writes native objects through fixed byte offsets: sized strings, three-pointer
 * vectors, tree nodes, file textures, index buffers, line helpers and the graphics Manager. The
 * string helpers share one layout, with the size at +16, the capacity at +20, and the characters
 * either inline or behind a pointer at +0 once the capacity reaches a threshold. The vector
 * helpers share a begin, end and capacity triple at +0, +4 and +8. The texture and index buffer
 * factories allocate raw memory, construct it, and free it if construction throws. The Manager
 * functions read and clamp camera, sensitivity and render-state fields; Manager_UpdatePerspective
 * must run after the view size, FovY, NearZ or FarZ change before cyc returns a matching
 * projection.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Resizes a wide string to _Newsize characters. Shrinking rewrites the size and puts a zero
    /// terminator right after the new end. For example, going from 5 to 3 characters writes the
    /// terminator at byte offset 6. Growing hands the difference and the fill character _Ch to cgj,
    /// so growing from 3 to 7 passes 4.
    /// </summary>
    internal unsafe static void crf(std.bb* a, uint _Newsize, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        uint _Oldsize = (uint)(*(int*)((nint)a + 16));
        if (_Newsize <= _Oldsize)
        {
            char* _Ptr;
            *(int*)((nint)a + 16) = (int)_Newsize;
            // A capacity of 8 or more means the characters live in a separate buffer whose pointer
            // is stored at +0; below that they sit inline in the object itself.
            if (8u <= (uint)(*(int*)((nint)a + 20)))
            {
                _Ptr = (char*)*(int*)a;
            }
            else
            {
                _Ptr = (char*)a;
            }
            *(short*)((nint)_Ptr + (int)(_Newsize * 2)) = 0;
        }
        else
        {
            cgj(a, _Newsize - _Oldsize, _Ch);
        }
    }

    /// <summary>
    /// Resets the object to an empty state. Only when bit 0 of the flags at +60 is set does it
    /// first run frd with fqt or fqr and free the pointer returned by fqp. It then clears its
    /// pointers through fqs and fqu and zeroes the field at +56.
    /// </summary>
    internal unsafe static void crk(std.gz* a)
    {
        if ((*(int*)((nint)a + 60) & 1) != 0)
        {
            if (frd((std.hd*)a) != null)
            {
                fqt((std.hd*)a);
            }
            else
            {
                fqr((std.hd*)a);
            }
            fqp((std.hd*)a);
            delete((void*)fqp((std.hd*)a));
        }
        fqs((std.hd*)a, 0, 0, 0);
        fqu((std.hd*)a, 0, 0);
        *(int*)((nint)a + 56) = 0;
        *(int*)((nint)a + 60) = *(int*)((nint)a + 60) & -2;
    }

    /// <summary>
    /// Releases a vector's buffer and zeroes its begin, end and capacity words. A vector that is
    /// already empty (begin 0) is left alone, and the zeroing makes a second call do nothing.
    /// </summary>
    internal unsafe static void crm(std.gw* a)
    {
        if (*(int*)a != 0)
        {
            fpn((std._Container_base0*)a);
            delete((void*)*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }
    /// <summary>
    /// Like crm, but runs cry over the element range first so each element can release its own
    /// buffer before the outer buffer is freed.
    /// </summary>
    internal unsafe static void cro(std.hb* a)
    {
        if (*(int*)a != 0)
        {
            fpn((std._Container_base0*)a);
            cry(a, (std.hc*)*(int*)a, (std.hc*)*(int*)((nint)a + 4));
            delete((void*)*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }
    /// <summary>
    /// Shrinks the vector by _Count 8-byte elements by moving only the end pointer back; for
    /// example, a count of 3 moves it 24 bytes. Nothing is freed or destroyed, and _Count must not
    /// exceed the current element count.
    /// </summary>
    internal unsafe static void crp(std.hc* a, uint _Count)
    {
        int _Mylast = *(int*)((nint)a + 4) - (int)(_Count << 3);
        *(int*)((nint)a + 4) = _Mylast;
    }

    internal unsafe static void crr(std.hc* a)
    {
        if (*(int*)a != 0)
        {
            fpn((std._Container_base0*)a);
            delete((void*)*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }
    /// <summary>
    /// Stores the node pointer in the first word of the iterator and returns the same object so
    /// calls can chain.
    /// </summary>
    internal unsafe static std.de* cru(std.de* a, std.cz* _Pnode, std.dd* _Plist)
    {
        *(int*)((nint)a + 0) = (int)_Pnode;
        return a;
    }
    /// <summary>
    /// Turns mode bits into a different flag set. Bit 0 chooses a start of 0 (set) or 4 (clear);
    /// bit 1 clear adds 2; bit 3 adds 8; bit 2 adds 16. For example, mode 1 gives 2, mode 2 gives
    /// 4, and mode 12 gives 4, then 6, then 14, then 30.
    /// </summary>
    internal unsafe static int crw(std.gz* a, int _Mode)
    {
        int result;
        int initial;
        result = 0;
        if (((_Mode & 1) != 0))
        {
            initial = result;
        }
        else
        {
            initial = 4;
        }
        result = initial;
        if (((_Mode & 2) == 0))
        {
            result = result | 2;
        }
        if (((_Mode & 8) != 0))
        {
            result = result | 8;
        }
        if (((_Mode & 4) != 0))
        {
            result = result | 16;
        }
        return result;
    }
    /// <summary>
    /// Walks the range in 12-byte steps and releases each element's buffer with crr. An empty range
    /// does nothing, and _Last must lie a whole number of 12-byte steps after _First.
    /// </summary>
    internal unsafe static void cry(std.hb* a, std.hc* _First, std.hc* _Last)
    {
        std.hc* _Ptr;
        _Ptr = _First;
        if ((_First != _Last))
        {
            do
            {
                crr(_Ptr);
                _Ptr = (std.hc*)((nint)_Ptr + 12);
            }
            while (_Ptr != _Last);
        }
    }
    /// <summary>
    /// Frees a subtree. A nonzero byte at +13 marks a node where the walk stops. For every other
    /// node it recurses into the pointer at +8, follows the pointer at +0 in a loop, destroys the
    /// string stored at +16 and deletes the node. Recursion depth grows only along the +8 chain.
    /// </summary>
    internal unsafe static void csc(std.cq* a, std.cz* _Rootnode)
    {
        std.cz* _Pnext;
        _Pnext = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0)
        {
            do
            {
                csc(a, (std.cz*)*(int*)((nint)_Pnext + 8));
                _Pnext = (std.cz*)*(int*)_Pnext;
                cgh((std.bf*)((nint)_Rootnode + 16), true, 0u);
                delete((void*)_Rootnode);
                _Rootnode = _Pnext;
            }
            while (*(sbyte*)((nint)_Pnext + 13) == 0);
        }
    }
    /// <summary>
    /// Returns true when _Left sorts before _Right, using the full length of both strings in the
    /// ctk comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cso(std.bf* _Left, std.bf* _Right)
    {
        sbyte* _L;
        uint _C;
        _C = (uint)(*(int*)((nint)_Right + 16));
        // Narrow strings switch to an outside buffer at capacity 16, not the 8 used by the wide
        // strings in this file.
        if ((16u <= (uint)(*(int*)((nint)_Right + 20))))
        {
            _L = (sbyte*)*(int*)_Right;
        }
        else
        {
            _L = (sbyte*)_Right;
        }
        return (ctk(_Left, 0u, (uint)(*(int*)((nint)_Left + 16)), _L, _C) < 0);
    }
    /// <summary>
    /// Allocates raw storage for _Count 40-byte nodes without constructing them. A count of 0
    /// returns null without reporting anything.
    /// </summary>
    internal unsafe static std.cz* csp(uint _Count, std.cz* __unnamed001)
    {
        void* _Ptr;
        _Ptr = null;
        if ((_Count != 0u))
        {
            // 107374182 is the largest count for which multiplying by 40 still fits in 32 bits
            // (107374182 × 40 = 4294967280). Any larger count skips the allocation and takes the
            // failure path.
            if ((107374182u >= _Count))
            {
                _Ptr = @new(_Count * 40u);
            }
            if ((_Ptr == null))
            {
                // fpq is called on a failed allocation or a count that is too large, and null is
                // returned if it comes back.
                fpq();
                return null;
            }
        }
        return (std.cz*)_Ptr;
    }

    /// <summary>
    /// Chooses a pivot for a range of 8-byte WEIGHT elements by applying ctg to three positions.
    /// </summary>
    internal unsafe static void csy(Mix.Tool.Win32.Graphics.WEIGHT* _First, Mix.Tool.Win32.Graphics.WEIGHT* _Mid, Mix.Tool.Win32.Graphics.WEIGHT* _Last, Mix.Tool.Win32.Graphics.WEIGHT _Pred)
    {
        int _D;
        Mix.Tool.Win32.Graphics.WEIGHT* _PFirst;
        Mix.Tool.Win32.Graphics.WEIGHT* _PLast;
        int _Sz;
        _Sz = (int)(((nint)_Last - (nint)_First >> 3));
        // For more than 40 elements it spreads out: step = (count+1)/8, ctg runs on three triples
        // around the start, the middle and the end, and then on their middles. For example, 100
        // elements give a step of 12 and a span of 24.
        if ((40 < _Sz))
        {
            _Sz = (int)(((_Sz + 1) / 8));
            _D = _Sz * 2;
            _PFirst = _First + _Sz;
            _PLast = _Last - _Sz;
            ctg(_First, _PFirst, _First + _D, _Pred);
            ctg(_Mid - _Sz, _Mid, _Mid + _Sz, _Pred);
            ctg(_Last - _D, _PLast, _Last, _Pred);
            ctg(_PFirst, _Mid, _PLast, _Pred);
        }
        else
        {
            ctg(_First, _Mid, _Last, _Pred);
        }
    }

    /// <summary>
    /// Move-constructs a vector: it takes _Right's begin, end and capacity words and then zeroes
    /// them in _Right. Afterwards _Right is empty, and only a owns and frees the buffer.
    /// </summary>
    internal unsafe static std.hc* ctj(std.hc* a, std.hc* _Right)
    {
        *(int*)((nint)a + 0) = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        fqy((std._Container_base0*)a, (std._Container_base0*)_Right);
        *(int*)a = *(int*)_Right;
        *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
        *(int*)_Right = 0;
        *(int*)((nint)_Right + 4) = 0;
        *(int*)((nint)_Right + 8) = 0;
        return a;
    }
    /// <summary>
    /// Three-way compare of a against the whole of _Right, read with the narrow-string layout; a
    /// negative result means a sorts first, as cso relies on.
    /// </summary>
    internal unsafe static int ctk(std.bf* a, std.bf* _Right)
    {
        sbyte* _L;
        uint _C;
        _C = (uint)(*(int*)((nint)_Right + 16));
        if ((16u <= (uint)(*(int*)((nint)_Right + 20))))
        {
            _L = (sbyte*)*(int*)_Right;
        }
        else
        {
            _L = (sbyte*)_Right;
        }
        return ctk(a, 0u, (uint)(*(int*)((nint)a + 16)), _L, _C);
    }
    /// <summary>
    /// Copy-constructs a narrow string: it zeroes the size and capacity, lets cgh set up the empty
    /// state, then copies all of _Right from position 0, with uint.MaxValue as the count meaning
    /// "to the end".
    /// </summary>
    [SpecialName()]
    internal unsafe static std.bf* ctp(std.bf* a, std.bf* _Right)
    {
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        cgh(a, false, 0u);
        cgf(a, _Right, 0u, uint.MaxValue);
        return a;
    }
    internal unsafe static void ctz(std.runtime_error* a)
    {
        frm((std.exception*)a);
    }

    /// <summary>
    /// Zero-initializes a WEIGHT: an int at +0 and a float at +4.
    /// </summary>
    internal unsafe static Mix.Tool.Win32.Graphics.WEIGHT* cuc(Mix.Tool.Win32.Graphics.WEIGHT* a)
    {
        *(int*)((nint)a + (nint)0) = 0;
        *(float*)((nint)a + 4) = default(float);
        return a;
    }

    /// <summary>
    /// Builds a narrow string from a zero-terminated byte string. The length is counted by hand, so
    /// "abc" copies 3 bytes and an empty input copies 0. _Ptr must not be null, because its first
    /// byte is read before any check.
    /// </summary>
    internal unsafe static std.bf* ctp(std.bf* a, sbyte* _Ptr)
    {
        sbyte* _L;
        uint _C;
        *(int*)((nint)a + (nint)16) = 0;
        *(int*)((nint)a + 20) = 0;
        cgh(a, false, 0u);
        if ((*_Ptr == 0))
        {
            _C = 0u;
        }
        else
        {
            _L = _Ptr;
            do
            {
                _L++;
            }
            while (*_L != 0);
            _C = (uint)(int)(((nint)_L - (nint)_Ptr));
        }
        cgf(a, _Ptr, _C);
        return a;
    }
    /// <summary>
    /// Allocates 84 bytes and constructs a FileTexture in them with cue. If allocation returns
    /// null, the result is null. If cue throws, _Done is still false, so the finally block frees
    /// the memory before the exception continues.
    /// </summary>
    internal unsafe static Mix.Tool.Win32.Graphics.FileTexture* cud(char* pFileName)
    {
        Mix.Tool.Win32.Graphics.FileTexture* _P;
        Mix.Tool.Win32.Graphics.FileTexture* _Result;
        bool _Done;
        _P = (Mix.Tool.Win32.Graphics.FileTexture*)@new(84u);
        _Done = false;
        try
        {
            if ((_P != null))
            {
                _Result = cue(_P, pFileName);
            }
            else
            {
                _Result = null;
            }
            _Done = true;
        }
        finally
        {
            if ((!_Done))
            {
                delete((void*)_P);
            }
        }
        return _Result;
    }
    /// <summary>
    /// Reads the value stored at +76; cui reads its neighbour at +80.
    /// </summary>
    internal unsafe static uint cuh(Mix.Tool.Win32.Graphics.FileTexture* a)
    {
        return (uint)(*(int*)((nint)a + 76));
    }
    internal unsafe static uint cui(Mix.Tool.Win32.Graphics.FileTexture* a)
    {
        return (uint)(*(int*)((nint)a + 80));
    }
    internal unsafe static _D3DFORMAT cuj(Mix.Tool.Win32.Graphics.FileTexture* a)
    {
        return (_D3DFORMAT)(*(int*)((nint)a + 52));
    }
    /// <summary>
    /// Returns the start of the pixel byte vector at +36, or null when it is empty, so callers
    /// never get a pointer into a zero-length buffer.
    /// </summary>
    internal unsafe static void* cuk(Mix.Tool.Win32.Graphics.FileTexture* a)
    {
        std.fp* _Pixels = (std.fp*)((nint)a + 36);
        return (((uint)(*(int*)((nint)_Pixels + 4) - *(int*)_Pixels) > 0u) ? (void*)*(int*)_Pixels : null);
    }

    /// <summary>
    /// Pixel data size in bytes, taken as end minus begin.
    /// </summary>
    internal unsafe static uint cul(Mix.Tool.Win32.Graphics.FileTexture* a)
    {
        return (uint)((*(int*)((nint)a + 40) - *(int*)((nint)a + 36)));
    }
    /// <summary>
    /// Resizes the pixel vector with cnc and returns its new start, or null if the new size is 0.
    /// Earlier pointers from cuk may no longer be valid after this call.
    /// </summary>
    internal unsafe static void* cum(Mix.Tool.Win32.Graphics.FileTexture* a, uint size)
    {
        std.fp* _Pixels = (std.fp*)((nint)a + 36);
        cnc(_Pixels, size);
        return (((uint)(*(int*)((nint)_Pixels + 4) - *(int*)_Pixels) > 0u) ? (void*)*(int*)_Pixels : null);
    }

    /// <summary>
    /// Returns the texture created by cuq, held at +48; it stays as it was until cuq stores a
    /// result.
    /// </summary>
    internal unsafe static IDirect3DBaseTexture9* cun(Mix.Tool.Win32.Graphics.FileTexture* a)
    {
        return (IDirect3DBaseTexture9*)*(int*)((nint)a + 48);
    }

    internal unsafe static IDirect3DSurface9* cuo(Mix.Tool.Win32.Graphics.FileTexture* a)
    {
        return null;
    }

    /// <summary>
    /// Creates the device texture from the loaded bytes. It does nothing when there are no pixels
    /// or no Manager instance. The file path string at +12 is passed as the name, and czv also
    /// fills the surface description at +52, which cuj reads later.
    /// </summary>
    internal unsafe static void cuq(Mix.Tool.Win32.Graphics.FileTexture* a)
    {
        std.fp* _Pixels = (std.fp*)((nint)a + 36);
        if (*(int*)((nint)_Pixels + 4) - *(int*)_Pixels != 0)
        {
            Mix.Tool.Win32.Graphics.Manager* _Manager;
            std.bb* _Path;
            char* _Name;
            _Manager = Manager_GetInstance();
            if (_Manager != null)
            {
                uint _Size = (uint)(*(int*)((nint)_Pixels + 4) - *(int*)_Pixels);
                byte* _Data = (byte*)*(int*)_Pixels;
                _Path = (std.bb*)((nint)a + 12);
                // Wide-string layout: a capacity of 8 or more means the characters are behind the
                // pointer at +0.
                if ((8u <= (uint)(*(int*)((nint)_Path + 20))))
                {
                    _Name = (char*)*(int*)_Path;
                }
                else
                {
                    _Name = (char*)_Path;
                }
                *(int*)((nint)a + 48) = (int)czv(_Manager, _Name, (void*)_Data, _Size, (_D3DSURFACE_DESC*)((nint)a + 52));
            }
        }
    }

    internal unsafe static Mix.Tool.Win32.Object.TYPE cur(Mix.Tool.Win32.Graphics.FileTexture* a)
    {
        return (Mix.Tool.Win32.Object.TYPE)69;
    }
    /// <summary>
    /// Same allocate, construct and free-on-throw pattern as cud, using 44 bytes and cuu.
    /// </summary>
    internal unsafe static Mix.Tool.Win32.Graphics.IndexBuffer* cut(_D3DFORMAT format, uint count, uint size, void* initialData)
    {
        Mix.Tool.Win32.Graphics.IndexBuffer* _P;
        Mix.Tool.Win32.Graphics.IndexBuffer* _Result;
        bool _Done;
        _P = (Mix.Tool.Win32.Graphics.IndexBuffer*)@new(44u);
        _Done = false;
        try
        {
            if ((_P != null))
            {
                _Result = cuu(_P, format, count, size, initialData);
            }
            else
            {
                _Result = null;
            }
            _Done = true;
        }
        finally
        {
            if ((!_Done))
            {
                delete((void*)_P);
            }
        }
        return _Result;
    }
    /// <summary>
    /// Hands out the index data once: the byte at +40 is set to 1, and while it stays 1 every later
    /// call returns null. The pointer returned is the start of the vector at +16, and it can be
    /// null if that vector is empty.
    /// </summary>
    internal unsafe static void* cux(Mix.Tool.Win32.Graphics.IndexBuffer* a)
    {
        if (*(byte*)((nint)a + 40) == 1)
        {
            return null;
        }
        *(sbyte*)((nint)a + 40) = 1;
        return (void*)*(int*)((nint)a + 16);
    }
    /// <summary>
    /// Bytes per index: 2 when the format at +28 is 101 and 4 for any other format value.
    /// </summary>
    internal unsafe static uint cuz(Mix.Tool.Win32.Graphics.IndexBuffer* a)
    {
        int value;
        if ((101 == *(int*)((nint)a + 28)))
        {
            value = 2;
        }
        else
        {
            value = 4;
        }
        return (uint)(value);
    }
    internal unsafe static uint cva(Mix.Tool.Win32.Graphics.IndexBuffer* a)
    {
        return (uint)(*(int*)((nint)a + 32));
    }
    /// <summary>
    /// Start of the index data vector at +16, or null when it is empty; cvc gives its length in
    /// bytes.
    /// </summary>
    internal unsafe static void* cvb(Mix.Tool.Win32.Graphics.IndexBuffer* a)
    {
        std.fp* _List = (std.fp*)((nint)a + 16);
        return (((uint)(*(int*)((nint)_List + 4) - *(int*)_List) > 0u) ? (void*)*(int*)_List : null);
    }
    internal unsafe static uint cvc(Mix.Tool.Win32.Graphics.IndexBuffer* a)
    {
        return (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 16)));
    }
    internal unsafe static IDirect3DIndexBuffer9* cvd(Mix.Tool.Win32.Graphics.IndexBuffer* a)
    {
        return (IDirect3DIndexBuffer9*)*(int*)((nint)a + 12);
    }
    internal unsafe static Mix.Tool.Win32.Object.TYPE cvg(Mix.Tool.Win32.Graphics.IndexBuffer* a)
    {
        return (Mix.Tool.Win32.Object.TYPE)66;
    }
    /// <summary>
    /// Empties the vector at +88 while keeping its buffer, and zeroes the field at +4.
    /// </summary>
    internal unsafe static void cvl(Mix.Tool.Win32.Graphics.LineHelper* a)
    {
        cwb((std.ia*)((nint)a + 88));
        *(int*)((nint)a + 4) = 0;
    }
    /// <summary>
    /// Writes an identity matrix at +24: 1 on the diagonal (byte offsets 0, 20, 40, 60 of the 4×4
    /// float matrix) and 0 in the other twelve slots.
    /// </summary>
    internal unsafe static void cvo(Mix.Tool.Win32.Graphics.LineHelper* a)
    {
        D3DXMATRIX* _Matrix;
        _Matrix = (D3DXMATRIX*)((nint)a + 24);
        *(float*)((nint)_Matrix + 56) = 0f;
        *(float*)((nint)_Matrix + 52) = 0f;
        *(float*)((nint)_Matrix + 48) = 0f;
        *(float*)((nint)_Matrix + 44) = 0f;
        *(float*)((nint)_Matrix + 36) = 0f;
        *(float*)((nint)_Matrix + 32) = 0f;
        *(float*)((nint)_Matrix + 28) = 0f;
        *(float*)((nint)_Matrix + 24) = 0f;
        *(float*)((nint)_Matrix + 16) = 0f;
        *(float*)((nint)_Matrix + 12) = 0f;
        *(float*)((nint)_Matrix + 8) = 0f;
        *(float*)((nint)_Matrix + 4) = 0f;
        *(float*)((nint)_Matrix + 60) = 1f;
        *(float*)((nint)_Matrix + 40) = 1f;
        *(float*)((nint)_Matrix + 20) = 1f;
        *(float*)(_Matrix) = 1f;
    }

    internal unsafe static std.ia* cvw(Mix.Tool.Win32.Graphics.LineHelper* a)
    {
        return (std.ia*)((nint)a + 88);
    }

    internal unsafe static Mix.Tool.Win32.Object.TYPE cvx(Mix.Tool.Win32.Graphics.LineHelper* a)
    {
        return (Mix.Tool.Win32.Object.TYPE)112;
    }
    internal unsafe static void cvz(std.ia* a)
    {
        cwf(a);
    }
    /// <summary>
    /// Empties the vector by setting end equal to begin; the buffer and capacity stay in place for
    /// reuse.
    /// </summary>
    internal unsafe static void cwb(std.ia* a)
    {
        fpn((std._Container_base0*)a);
        *(int*)((nint)a + 4) = *(int*)((nint)a + 0);
    }

    internal unsafe static void cwd(std.ib* a)
    {
        cwh(a);
    }
    internal unsafe static void cwf(std.ia* a)
    {
        if (*(int*)a != 0)
        {
            fpn((std._Container_base0*)a);
            delete((void*)*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }

    internal unsafe static void cwh(std.ib* a)
    {
        if (*(int*)a != 0)
        {
            fpn((std._Container_base0*)a);
            delete((void*)*(int*)a);
            *(int*)a = 0;
            *(int*)((nint)a + 4) = 0;
            *(int*)((nint)a + 8) = 0;
        }
    }
    /// <summary>
    /// Forwards to cwm with a default iterator tag, which picks the overload that handles whole
    /// D3DXVECTOR3 objects.
    /// </summary>
    internal unsafe static D3DXVECTOR3* cwk(D3DXVECTOR3* _First, D3DXVECTOR3* _Last, D3DXVECTOR3* _Dest, std.ih* _Al)
    {
        std._Nonscalar_ptr_iterator_tag _Nonscalar_ptr_iterator_tag;
        _Nonscalar_ptr_iterator_tag = default(std._Nonscalar_ptr_iterator_tag);
        return cwm(_First, _Last, _Dest, _Al, 0, _Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Returns the shared Manager pointer held in biq. It can be null, which is why cuq checks it.
    /// </summary>
    internal unsafe static Mix.Tool.Win32.Graphics.Manager* Manager_GetInstance()
    {
        return biq;
    }

    /// <summary>
    /// Works on the list embedded at +80, calling ddb and then fwf on it.
    /// </summary>
    internal unsafe static void cwy(std.ke* a)
    {
        std.ke* _Mylist;
        _Mylist = (std.ke*)((nint)a + 80);
        ddb(_Mylist);
        fwf((std.mi*)_Mylist);
    }

    internal unsafe static uint Manager_GetSupportShaderModels(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return (uint)(*(int*)((nint)a + 104));
    }
    /// <summary>
    /// Copies the name into the root path string at +4 only when it is non-null and at least 4
    /// characters long. A shorter or null name is ignored and the previous path is kept; for
    /// example, a 3-character name changes nothing.
    /// </summary>
    internal unsafe static void Manager_SetRootDirectoryPath(Mix.Tool.Win32.Graphics.Manager* a, char* pDirectoryName)
    {
        if (pDirectoryName != null)
        {
            char* _P = pDirectoryName;
            while (*_P != '\0')
            {
                _P++;
            }
            if (_P - pDirectoryName >= 4)
            {
                cgl(pDirectoryName, (std.bb*)((nint)a + 4));
            }
        }
    }

    internal unsafe static void cxi(std.kh* a)
    {
        cxh((Mix.Tool.Win32.Graphics.Manager.MEP_MTL_VS_WORK*)((nint)a + 4));
    }

    internal unsafe static uint Manager_GetEffectPackageShaderModels(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return (uint)(*(int*)((nint)a + 108));
    }
    internal unsafe static uint Manager_GetEffectPackageProcessFlags(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return (uint)(*(int*)((nint)a + (nint)112));
    }
    internal unsafe static float Manager_GetScalingSensitivity(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return *(float*)((nint)a + 164);
    }

    internal unsafe static void Manager_SetScalingSensitivity(Mix.Tool.Win32.Graphics.Manager* a, float ratio)
    {
        *(float*)((nint)a + (nint)164) = ratio;
    }

    internal unsafe static float Manager_GetRotationSensitivity(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return *(float*)((nint)a + (nint)168);
    }
    internal unsafe static void Manager_SetRotationSensitivity(Mix.Tool.Win32.Graphics.Manager* a, float ratio)
    {
        *(float*)((nint)a + (nint)168) = ratio;
    }
    internal unsafe static float Manager_GetTranslationSensitivity(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return *(float*)((nint)a + (nint)172);
    }
    internal unsafe static void Manager_SetTranslationSensitivity(Mix.Tool.Win32.Graphics.Manager* a, float ratio)
    {
        *(float*)((nint)a + (nint)172) = ratio;
    }
    internal unsafe static float Manager_GetFovY(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return *(float*)((nint)a + 248);
    }
    /// <summary>
    /// Clamps the vertical field of view to 0–180 degrees, so 200 is stored as 180 and -5 as 0. A
    /// NaN fails both comparisons and is stored unchanged.
    /// </summary>
    internal unsafe static void Manager_SetFovY(Mix.Tool.Win32.Graphics.Manager* a, float fovY)
    {
        float _V;
        if (0d > fovY)
        {
            _V = 0f;
        }
        else if (180d < fovY)
        {
            _V = 180f;
        }
        else
        {
            _V = fovY;
        }
        *(float*)((nint)a + 248) = _V;
    }
    internal unsafe static float Manager_GetNearZ(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return *(float*)((nint)a + 252);
    }
    /// <summary>
    /// Stores the near plane with a lower limit of 0.01. There is no upper limit, and a NaN passes
    /// through unchanged.
    /// </summary>
    internal unsafe static void Manager_SetNearZ(Mix.Tool.Win32.Graphics.Manager* a, float nearZ)
    {
        if (0.01f > nearZ)
        {
            *(float*)((nint)a + 252) = 0.01f;
        }
        else
        {
            *(float*)((nint)a + 252) = nearZ;
        }
    }
    internal unsafe static float Manager_GetFarZ(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return *(float*)((nint)a + 256);
    }
    /// <summary>
    /// Same 0.01 lower limit as the near plane. Near and far are stored independently of each
    /// other.
    /// </summary>
    internal unsafe static void Manager_SetFarZ(Mix.Tool.Win32.Graphics.Manager* a, float farZ)
    {
        if (0.01f > farZ)
        {
            *(float*)((nint)a + 256) = 0.01f;
        }
        else
        {
            *(float*)((nint)a + 256) = farZ;
        }
    }
    /// <summary>
    /// Rebuilds the left-handed perspective matrix at +260. The aspect ratio is the width at +48
    /// divided by the height at +52 (1280×720 gives about 1.778), and a zero height makes the
    /// aspect infinite or NaN. The matrix is reset to identity first, then filled with the field of
    /// view converted from degrees to radians (× π/180), the aspect ratio and the near and far
    /// values.
    /// </summary>
    internal unsafe static void Manager_UpdatePerspective(Mix.Tool.Win32.Graphics.Manager* a)
    {
        Mix.Tool.Win32.Graphics.Manager* src;
        D3DXMATRIX* pout;
        float aspect = (float)((double)(float)(uint)(*(int*)((nint)a + 48)) / (double)(float)(uint)(*(int*)((nint)a + 52)));
        src = (Mix.Tool.Win32.Graphics.Manager*)((nint)a + 260);
        pout = (D3DXMATRIX*)(src);
        *(float*)((nint)pout + 56) = 0f;
        *(float*)((nint)pout + 52) = 0f;
        *(float*)((nint)pout + 48) = 0f;
        *(float*)((nint)pout + 44) = 0f;
        *(float*)((nint)pout + 36) = 0f;
        *(float*)((nint)pout + 32) = 0f;
        *(float*)((nint)pout + 28) = 0f;
        *(float*)((nint)pout + 24) = 0f;
        *(float*)((nint)pout + 16) = 0f;
        *(float*)((nint)pout + 12) = 0f;
        *(float*)((nint)pout + 8) = 0f;
        *(float*)((nint)pout + 4) = 0f;
        *(float*)((nint)pout + 60) = 1f;
        *(float*)((nint)pout + 40) = 1f;
        *(float*)((nint)pout + 20) = 1f;
        *(float*)(pout) = 1f;
        D3DXMatrixPerspectiveFovLH((D3DXMATRIX*)src, *(float*)((nint)a + 248) * 0.017453292f, aspect, *(float*)((nint)a + 252), *(float*)((nint)a + 256));
    }
    /// <summary>
    /// Returns the projection matrix at +260; it reflects only the settings from the last
    /// Manager_UpdatePerspective call.
    /// </summary>
    internal unsafe static D3DXMATRIX* cyc(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return (D3DXMATRIX*)((nint)a + 260);
    }
    internal unsafe static float cyg(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return *(float*)((nint)a + 1336);
    }
    /// <summary>
    /// For each of 8 blocks spaced 84 bytes apart, starting near +540, it copies seven int fields
    /// each into the word 4 bytes above it. All seven copies finish before moving on to the next
    /// block.
    /// </summary>
    internal unsafe static void cyj(Mix.Tool.Win32.Graphics.Manager* a)
    {
        Mix.Tool.Win32.Graphics.Manager* _Entry;
        uint _Count;
        Mix.Tool.Win32.Graphics.Manager* _Flag;
        _Flag = (Mix.Tool.Win32.Graphics.Manager*)((nint)a + 556);
        _Entry = (Mix.Tool.Win32.Graphics.Manager*)((nint)a + 568);
        _Count = 8u;
        do
        {
            *(int*)((nint)_Entry + (nint)(-24)) = *(int*)((nint)_Entry + (nint)(-28));
            *(int*)((nint)_Flag + (nint)0) = *(int*)((nint)_Flag + (nint)(-4));
            *(int*)((nint)_Entry + (nint)0) = *(int*)((nint)_Entry + (nint)(-4));
            *(int*)((nint)_Entry + (nint)12) = *(int*)((nint)_Entry + (nint)8);
            *(int*)((nint)_Entry + (nint)24) = *(int*)((nint)_Entry + (nint)20);
            *(int*)((nint)_Entry + (nint)36) = *(int*)((nint)_Entry + (nint)32);
            *(int*)((nint)_Entry + (nint)48) = *(int*)((nint)_Entry + (nint)44);
            _Flag = (Mix.Tool.Win32.Graphics.Manager*)((nint)_Flag + 84);
            _Entry = (Mix.Tool.Win32.Graphics.Manager*)((nint)_Entry + 84);
            _Count = _Count - 1;
        }
        while (_Count > 0);
    }

    /// <summary>
    /// Sets the int at +400 to 1; nothing in this file clears it.
    /// </summary>
    internal unsafe static void cyn(Mix.Tool.Win32.Graphics.Manager* a)
    {
        *(int*)((nint)a + (nint)400) = 1;
    }

    /// <summary>
    /// Sets render-state slots 0–2 through cys. The fill and cull values are passed through
    /// unchanged, and the scissor flag becomes 1 or 0.
    /// </summary>
    internal unsafe static void cyu(Mix.Tool.Win32.Graphics.Manager* a, _D3DFILLMODE fill, _D3DCULL cull, [MarshalAs(UnmanagedType.U1)] bool bScissoring)
    {
        int _V;
        cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(0), (uint)fill);
        cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(1), (uint)cull);
        _V = bScissoring == true ? 1 : 0;
        cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(2), (uint)_V);
    }
    /// <summary>
    /// Slots 3 and 4 receive the test and write flags as 1 or 0, in that order.
    /// </summary>
    internal unsafe static void cyv(Mix.Tool.Win32.Graphics.Manager* a, [MarshalAs(UnmanagedType.U1)] bool bTest, [MarshalAs(UnmanagedType.U1)] bool bWrite)
    {
        int _Test;
        int _Write;
        _Test = bTest == true ? 1 : 0;
        cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(3), (uint)_Test);
        _Write = bWrite == true ? 1 : 0;
        cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(4), (uint)_Write);
    }
    /// <summary>
    /// Slot 5 is always set to 1 and slot 9 gets colorMask. Slots 6–8 come from the blend mode
    /// table; for example, mode 3 writes 5, 2 and 3. A mode outside 0–5 leaves slots 6–8 as they
    /// were.
    /// </summary>
    internal unsafe static void cyw(Mix.Tool.Win32.Graphics.Manager* a, Mix.Tool.Win32.Graphics.BLEND_MODE blend, uint colorMask)
    {
        cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(5), 1u);
        switch (blend)
        {
            case (Mix.Tool.Win32.Graphics.BLEND_MODE)0:
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(6), 2u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(7), 1u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(8), 1u);
                break;
            case (Mix.Tool.Win32.Graphics.BLEND_MODE)1:
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(6), 5u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(7), 6u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(8), 1u);
                break;
            case (Mix.Tool.Win32.Graphics.BLEND_MODE)2:
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(6), 5u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(7), 2u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(8), 1u);
                break;
            case (Mix.Tool.Win32.Graphics.BLEND_MODE)3:
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(6), 5u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(7), 2u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(8), 3u);
                break;
            case (Mix.Tool.Win32.Graphics.BLEND_MODE)4:
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(6), 1u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(7), 3u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(8), 1u);
                break;
            case (Mix.Tool.Win32.Graphics.BLEND_MODE)5:
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(6), 10u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(7), 2u);
                cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(8), 1u);
                break;
        }
        cys(a, (Mix.Tool.Win32.Graphics.Manager.RENDERSTATE_TYPE)(9), colorMask);
    }

    /// <summary>
    /// Stores the native vertex declaration from fkj at +1280; the next three setters fill the
    /// neighbouring slots for the vertex shader, pixel shader and buffers.
    /// </summary>
    internal unsafe static void czd(Mix.Tool.Win32.Graphics.Manager* a, Mix.Tool.Win32.Graphics.VertexLayout* pVertexLayout)
    {
        *(int*)((nint)a + 1280) = (int)fkj(pVertexLayout);
    }

    internal unsafe static void cze(Mix.Tool.Win32.Graphics.Manager* a, Mix.Tool.Win32.Graphics.VertexShader* pVertexShader)
    {
        *(int*)((nint)a + (nint)1284) = (int)fks(pVertexShader);
    }

    internal unsafe static void czf(Mix.Tool.Win32.Graphics.Manager* a, Mix.Tool.Win32.Graphics.PixelShader* pPixelShader)
    {
        *(int*)((nint)a + (nint)1288) = (int)fbb(pPixelShader);
    }

    /// <summary>
    /// A vertex buffer fills two slots, +1292 and +1296, from fjx and fjy. Passing null clears
    /// both, so they always change together.
    /// </summary>
    internal unsafe static void czg(Mix.Tool.Win32.Graphics.Manager* a, Mix.Tool.Win32.Graphics.VertexBuffer* pVertexBuffer)
    {
        if (pVertexBuffer != null)
        {
            *(int*)((nint)a + 1292) = (int)fjx(pVertexBuffer);
            *(int*)((nint)a + 1296) = (int)fjy(pVertexBuffer);
        }
        else
        {
            *(int*)((nint)a + 1292) = 0;
            *(int*)((nint)a + 1296) = 0;
        }
    }

    /// <summary>
    /// Stores the device index buffer from cvd, or 0 when null is passed.
    /// </summary>
    internal unsafe static void czh(Mix.Tool.Win32.Graphics.Manager* a, Mix.Tool.Win32.Graphics.IndexBuffer* pIndexBuffer)
    {
        if (pIndexBuffer != null)
        {
            *(int*)((nint)a + (nint)1300) = (int)cvd(pIndexBuffer);
        }
        else
        {
            *(int*)((nint)a + 1300) = 0;
        }
    }
    internal unsafe static Mix.Tool.Win32.Object.TYPE czo(Mix.Tool.Win32.Graphics.Manager* a)
    {
        return (Mix.Tool.Win32.Object.TYPE)60;
    }
    /// <summary>
    /// Destroys the string embedded at the start of the object through cdt.
    /// </summary>
    internal unsafe static void dah(std.kj* a)
    {
        cdt((std.bb*)a, true, 0u);
    }
}
