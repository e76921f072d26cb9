/*
 * Builds, moves, assigns and tears down wide-string objects and a list of them, and forwards
 * cleanup of FBX SDK arrays. A string keeps its size at offset 16 and a capacity value at offset
 * 20. When that value is 8 or more, the first field holds a pointer to the characters; otherwise
 * the characters sit at the start of the object. cef relies on this split to either take the
 * pointer or copy the characters. The list holds begin, end and capacity-end at offsets 0, 4 and
 * 8, with 24-byte string elements that cdy appends and ceb and cec tear down.
 */
using System.Runtime.CompilerServices;

internal partial class Module1
{
    internal static unsafe D3DXVECTOR3* cdr(D3DXVECTOR3* vector)
    {
        return vector;
    }

    internal static unsafe void cds(std.bb* str)
    {
        cdt(str, true, 0x0u);
    }

    /// <summary>
    /// Sets size and capacity value to 0 before cdt with false, so the string starts empty; str is
    /// returned for chaining.
    /// </summary>
    internal static unsafe std.bb* cdu(std.bb* str)
    {
        *(int*)((ulong)str + 16) = 0;
        *(int*)((ulong)str + 20) = 0;
        cdt(str, false, 0x0u);
        return str;
    }

    /// <summary>
    /// Treats the start of the shape as a string and sets it up empty the same way cdu does.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.BASE_SHAPE* cdv(Mix.Tool.Win32.Graphics.BASE_SHAPE* shape)
    {
        *(int*)((ulong)shape + 16) = 0;
        *(int*)((ulong)shape + 20) = 0;
        cdt((std.bb*)shape, false, 0x0u);
        return shape;
    }

    internal static unsafe Mix.Tool.Win32.Geometry.OBB* cdw(Mix.Tool.Win32.Geometry.OBB* box)
    {
        return box;
    }

    internal static unsafe void cdx(Mix.Tool.Win32.Graphics.BASE_SHAPE* shape)
    {
        cdt((std.bb*)shape, true, 0x0u);
    }

    /// <summary>
    /// Appends a copy of the string _Val to the list, using the same index-saving step as cjh for a
    /// _Val inside the list's own storage. Each new 24-byte slot is first set up empty, then cef
    /// moves the source into it, so _Val is left reset afterwards.
    /// </summary>
    internal static unsafe void cdy(std.bg* list, std.bb* _Val)
    {
        uint last = (uint)(*(int*)((ulong)list + 4));
        bool inside = (ulong)_Val < last && (uint)(*(int*)list) <= (ulong)_Val;
        if (inside)
        {
            long index = ((long)_Val - *(int*)list) / 24L;
            if ((int)last == *(int*)((ulong)list + 8))
            {
                cea(list, 1u);
            }

            std.bb* source = (std.bb*)(index * 24L + *(int*)list);
            std.bb* target = (std.bb*)(*(int*)((ulong)list + 4));
            bool constructed = false;
            try
            {
                if (target != null)
                {
                    *(int*)((ulong)target + 16) = 0;
                    *(int*)((ulong)target + 20) = 0;
                    cdt(target, false, 0x0u);
                    cef(target, source);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)target, (void*)target);
                }
            }
            *(int*)((ulong)list + 4) = *(int*)((ulong)list + 4) + 24;
            return;
        }
        if ((int)last == *(int*)((ulong)list + 8))
        {
            cea(list, 1u);
        }

        std.bb* h = (std.bb*)(*(int*)((ulong)list + 4));
        bool built = false;
        try
        {
            if (h != null)
            {
                *(int*)((ulong)h + 16) = 0;
                *(int*)((ulong)h + 20) = 0;
                cdt(h, false, 0x0u);
                cef(h, _Val);
            }
            built = true;
        }
        finally
        {
            if (!built)
            {
                delete((void*)h, (void*)h);
            }
        }
        *(int*)((ulong)list + 4) = *(int*)((ulong)list + 4) + 24;
    }

    internal static unsafe void cdz(std.bg* list)
    {
        ceb(list);
    }

    /// <summary>
    /// Destroys each string, frees the storage and zeroes all three pointers. A list whose begin is
    /// 0 is left alone, so a second call does nothing.
    /// </summary>
    internal static unsafe void ceb(std.bg* list)
    {
        if (*(int*)list != 0)
        {
            fpn((std._Container_base0*)list);
            cec(list, (std.bb*)(*(int*)list), (std.bb*)(*(int*)((ulong)list + 4)));
            delete((void*)(*(int*)list));
            *(int*)list = 0;
            *(int*)((ulong)list + 4) = 0;
            *(int*)((ulong)list + 8) = 0;
        }
    }

    /// <summary>
    /// Calls cdt with true on each 24-byte string from _First up to but not including _Last. An
    /// empty range does nothing.
    /// </summary>
    internal static unsafe void cec(std.bg* list, std.bb* _First, std.bb* _Last)
    {
        std.bb* i = _First;
        if (_First != _Last)
        {
            do
            {
                cdt(i, true, 0x0u);
                i = (std.bb*)((ulong)i + 24);
            }
            while (i != _Last);
        }
    }

    /// <summary>
    /// Moves _Right into str. At a capacity value of 8 or more only the pointer is taken and zeroed
    /// in _Right. Otherwise size+1 characters are copied, which includes the terminator: size 3
    /// copies 4 characters, or 8 bytes. Size and capacity value are copied, then cdt with false
    /// resets _Right.
    /// </summary>
    internal static unsafe void cef(std.bb* str, std.bb* _Right)
    {
        if ((uint)(*(int*)((ulong)_Right + 20)) >= 8u)
        {
            bool moved = false;
            try
            {
                if (str != null)
                {
                    *(int*)str = *(int*)_Right;
                }
                moved = true;
            }
            finally
            {
                if (!moved)
                {
                    delete((void*)str, (void*)str);
                }
            }
            *(int*)_Right = 0;
        }
        else
        {
            uint count = (uint)(*(int*)((ulong)_Right + 16) + 1);
            if (count != 0u)
            {
                memmove((void*)str, (void*)_Right, count << 1);
            }
        }
        *(int*)((ulong)str + 16) = *(int*)((ulong)_Right + 16);
        *(int*)((ulong)str + 20) = *(int*)((ulong)_Right + 20);
        cdt(_Right, false, 0x0u);
    }

    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    internal static unsafe std.bb* ceh(std.bb* str, char* _Ptr)
    {
        char* ptr = _Ptr;
        uint num;
        if (*_Ptr == '\0')
        {
            num = 0u;
        }
        else
        {
            ptr = _Ptr;
            do
            {
                ptr++;
            }
            while (*ptr != '\0');
            num = (uint)(ptr - _Ptr);
        }
        return ceh(str, _Ptr, num);
    }

    /// <summary>
    /// Sets up str empty, then assigns the null-terminated _Ptr through ceh. Example: "ab" passes
    /// 2.
    /// </summary>
    internal static unsafe std.bb* cdu(std.bb* str, char* _Ptr)
    {
        *(int*)((ulong)str + 16) = 0;
        *(int*)((ulong)str + 20) = 0;
        cdt(str, false, 0x0u);
        char* ptr = _Ptr;
        uint num;
        if (*_Ptr == '\0')
        {
            num = 0u;
        }
        else
        {
            ptr = _Ptr;
            do
            {
                ptr++;
            }
            while (*ptr != '\0');
            num = (uint)(ptr - _Ptr);
        }
        ceh(str, _Ptr, num);
        return str;
    }

    /// <summary>
    /// If the value at offset 8 is nonzero, zeroes offsets 0 and 4, passes that value to fqm and
    /// clears it. Otherwise nothing happens.
    /// </summary>
    internal static unsafe void ceu(fbxsdk_2015_1.ch* array)
    {
        uint num = (uint)(*(int*)((ulong)array + 8));
        if (num != 0u)
        {
            *(int*)array = 0;
            *(int*)((ulong)array + 4) = 0;
            fqm(num);
            *(int*)((ulong)array + 8) = 0;
        }
    }

    internal static unsafe void cex(fbxsdk_2015_1.cl* array)
    {
        uint num = (uint)(*(int*)((ulong)array + 8));
        if (num != 0u)
        {
            *(int*)array = 0;
            *(int*)((ulong)array + 4) = 0;
            fqm(num);
            *(int*)((ulong)array + 8) = 0;
        }
    }

    /// <summary>
    /// Casts to FbxLayerElementArray and forwards to fpr; cfh, cfi, cfj and cfk do the same for
    /// their array types.
    /// </summary>
    internal static unsafe void cff(fbxsdk_2015_1.cf* array)
    {
        fpr((fbxsdk_2015_1.FbxLayerElementArray*)array);
    }

    internal static unsafe void cfh(fbxsdk_2015_1.cm* array)
    {
        fpr((fbxsdk_2015_1.FbxLayerElementArray*)array);
    }

    internal static unsafe void cfi(fbxsdk_2015_1.ck* array)
    {
        fpr((fbxsdk_2015_1.FbxLayerElementArray*)array);
    }

    internal static unsafe void cfj(fbxsdk_2015_1.cn* array)
    {
        fpr((fbxsdk_2015_1.FbxLayerElementArray*)array);
    }

    internal static unsafe void cfk(fbxsdk_2015_1.co* array)
    {
        fpr((fbxsdk_2015_1.FbxLayerElementArray*)array);
    }
}
