/*
 * Helpers for Module1 that work on native structures through raw pointers and fixed byte offsets,
 * storing pointers and handles as 32-bit ints. They cover per-component vector minimum, maximum
 * and blending, quaternion-to-angle conversion, removing scale from a matrix, wide-string fills
 * and copies, path classification, and Win32 handles for input, output and memory-backed temporary
 * streams. A stream keeps its handle at offset 4, with -1 meaning none. Input streams also keep a
 * position at offset 8 and a size at offset 12, so opening a stream first closes and resets
 * whatever it held. List helpers call cka to grow storage before appending, and they work out
 * counts from the begin, end and capacity-end pointers.
 */
using Mix.Tool.Win32;
using File = Mix.Tool.Win32.File;
using Graphics = Mix.Tool.Win32.Graphics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    /// <summary>
    /// Copies _Right into str through ceh, passing offset 0 and the largest uint count. Assigning a
    /// string to itself is skipped, and str is returned so calls can be chained.
    /// </summary>
    internal static unsafe bb* cfl(bb* str, bb* _Right)
    {
        if (str != _Right)
        {
            ceh(str, _Right, 0u, 4294967295u);
        }
        return str;
    }

    /// <summary>
    /// Turns a native LOGTYPE into a Logger type, prints the null-terminated text pStr, and returns
    /// printer so calls can be chained.
    /// </summary>
    internal static unsafe ManagedLogPrint* cfn(ManagedLogPrint* printer, LOGTYPE type, char* pStr)
    {
        Mix.Tool.Logger.Type logType;
        switch (type)
        {
            case LOGTYPE.LOGTYPE_DEBUG:
                logType = Mix.Tool.Logger.Type.DEBUG;
                break;
            case LOGTYPE.LOGTYPE_INFO:
                logType = Mix.Tool.Logger.Type.INFO;
                break;
            case LOGTYPE.LOGTYPE_ERROR:
                logType = Mix.Tool.Logger.Type.ERROR;
                break;
            // Any LOGTYPE not listed above, including values outside the enum, is logged as DEBUG.
            default:
                logType = Mix.Tool.Logger.Type.DEBUG;
                break;
        }
        Mix.Tool.Logger.Print(logType, new string(pStr));
        return printer;
    }

    /// <summary>
    /// Writes the per-component minimum of the x, y and z floats at offsets 0, 4 and 8. Each
    /// component is read before it is written, so result may be the same as left or right. Ties and
    /// NaN in right keep left's value. Example: (1,5,-2) and (3,4,-2) give (1,4,-2).
    /// </summary>
    internal static unsafe D3DXVECTOR3* cfs(D3DXVECTOR3* result, D3DXVECTOR3* left, D3DXVECTOR3* right)
    {
        float num2;
        float x = *(float*)left;
        float y2 = *(float*)right;
        if (x > y2)
        {
            num2 = y2;
        }
        else
        {
            num2 = x;
        }
        *(float*)result = num2;
        float y = *(float*)((ulong)left + 4uL);
        float y3 = *(float*)((ulong)right + 4uL);
        float num3;
        if (y > y3)
        {
            num3 = y3;
        }
        else
        {
            num3 = y;
        }
        *(float*)((ulong)result + 4uL) = num3;
        float z = *(float*)((ulong)left + 8uL);
        float z2 = *(float*)((ulong)right + 8uL);
        float num4;
        if (z > z2)
        {
            num4 = z2;
        }
        else
        {
            num4 = z;
        }
        *(float*)((ulong)result + 8uL) = num4;
        return result;
    }

    /// <summary>
    /// Per-component maximum, built the same way as cfs. The double comparisons give the same order
    /// as float ones. Example: (1,5,-2) and (3,4,-1) give (3,5,-1).
    /// </summary>
    internal static unsafe D3DXVECTOR3* cft(D3DXVECTOR3* result, D3DXVECTOR3* left, D3DXVECTOR3* right)
    {
        float num2;
        float x = *(float*)left;
        float y2 = *(float*)right;
        if (x < y2)
        {
            num2 = y2;
        }
        else
        {
            num2 = x;
        }
        *(float*)result = num2;
        float y = *(float*)((ulong)left + 4uL);
        float y3 = *(float*)((ulong)right + 4uL);
        float num3;
        if ((double)y < (double)y3)
        {
            num3 = y3;
        }
        else
        {
            num3 = y;
        }
        *(float*)((ulong)result + 4uL) = num3;
        float z = *(float*)((ulong)left + 8uL);
        float z2 = *(float*)((ulong)right + 8uL);
        float num4;
        if ((double)z < (double)z2)
        {
            num4 = z2;
        }
        else
        {
            num4 = z;
        }
        *(float*)((ulong)result + 8uL) = num4;
        return result;
    }

    /// <summary>
    /// Blends x, y and z from "from" toward "to", using to's w at offset 12 as the weight. The
    /// result's w is copied from "from". Example: from (0,0,0,0.5) and to (10,20,30,0.25) give
    /// weight 0.25 and inverse 0.75, so the result is (2.5,5,7.5,0.5).
    /// </summary>
    internal static unsafe D3DXVECTOR4* cfu(D3DXVECTOR4* result, D3DXVECTOR4* from, D3DXVECTOR4* to)
    {
        float num = *(float*)((ulong)to + 12uL);
        float weight;
        // Clamps the weight to [0,1], so a w of 2 behaves like 1 and a w of -3 behaves like 0.
        if (0.0 > num)
        {
            weight = 0f;
        }
        else if (1.0 < num)
        {
            weight = 1f;
        }
        else
        {
            weight = num;
        }
        float inverse = (float)(1.0 - weight);
        *(float*)result = (float)((double)(*(float*)from) * inverse + (double)(*(float*)to) * weight);
        *(float*)((ulong)result + 4uL) = (float)((double)(*(float*)((ulong)from + 4uL)) * inverse + (double)(*(float*)((ulong)to + 4uL)) * weight);
        *(float*)((ulong)result + 8uL) = (float)((double)(*(float*)((ulong)from + 8uL)) * inverse + (double)(*(float*)((ulong)to + 8uL)) * weight);
        *(float*)((ulong)result + 12uL) = *(float*)((ulong)from + 12uL);
        return result;
    }

    /// <summary>
    /// Folds an angle into (-180, 180) by adding or subtracting 180 until it fits. Example: 400
    /// becomes 220 and then 40, and -200 becomes -20. Values already inside the range, and NaN,
    /// come back unchanged.
    /// </summary>
    internal static float cfw(float angle)
    {
        if (angle >= 180f)
        {
            do
            {
                angle -= 180f;
            }
            while (angle >= 180f);
        }
        else if (angle <= -180f)
        {
            do
            {
                angle += 180f;
            }
            while (angle <= -180f);
        }
        return angle;
    }

    /// <summary>
    /// After cfx fills result from quat, each component is multiplied by 57.2957763671875, the
    /// float value of 180/π, and folded by cfw. Example: 1.5707964 becomes about 90.
    /// </summary>
    internal static unsafe D3DXVECTOR3* cfy(D3DXVECTOR3* result, D3DXQUATERNION* quat)
    {
        cfx(result, quat);
        *(float*)result = cfw(*(float*)result * 57.2957763671875f);
        *(float*)((ulong)result + 4uL) = cfw(*(float*)((ulong)result + 4uL) * 57.2957763671875f);
        *(float*)((ulong)result + 8uL) = cfw(*(float*)((ulong)result + 8uL) * 57.2957763671875f);
        return result;
    }

    /// <summary>
    /// Same scaling by 180/π as cfy, but applied to cfz's output and without folding, so values of
    /// 180 or more are kept.
    /// </summary>
    internal static unsafe D3DXVECTOR3* cga(D3DXVECTOR3* result, D3DXQUATERNION* quat)
    {
        cfz(result, quat);
        *(float*)result *= 57.2957763671875f;
        *(float*)((ulong)result + 4uL) *= 57.2957763671875f;
        *(float*)((ulong)result + 8uL) *= 57.2957763671875f;
        return result;
    }

    /// <summary>
    /// Builds a matrix whose first three rows are mat's rows 0–8, 16–24 and 32–40 scaled to length
    /// 1, keeping mat's translation at 48–56. Offsets 12, 28 and 44 stay 0 and offset 60 becomes 1.
    /// result must not be the same as mat: the zeroing would wipe mat's translation before it is
    /// copied. Example: row (2,0,0) has length 2 and becomes (1,0,0).
    /// </summary>
    internal static unsafe D3DXMATRIX* cgb(D3DXMATRIX* result, D3DXMATRIX* mat)
    {
        float x = *(float*)mat;
        float y = *(float*)((ulong)mat + 4uL);
        float z = *(float*)((ulong)mat + 8uL);
        // Length of the first row, squared terms summed in double; num2 and num3 do the same for
        // the other two rows.
        float num = (float)System.Math.Sqrt((double)(float)((double)x * x + (double)y * y + (double)z * z));
        float x2 = *(float*)((ulong)mat + 16uL);
        float y2 = *(float*)((ulong)mat + 20uL);
        float z2 = *(float*)((ulong)mat + 24uL);
        float num2 = (float)System.Math.Sqrt((double)(float)((double)x2 * x2 + (double)y2 * y2 + (double)z2 * z2));
        float x3 = *(float*)((ulong)mat + 32uL);
        float y3 = *(float*)((ulong)mat + 36uL);
        float z3 = *(float*)((ulong)mat + 40uL);
        float num3 = (float)System.Math.Sqrt((double)(float)((double)x3 * x3 + (double)y3 * y3 + (double)z3 * z3));
        *(int*)result = 0;
        *(int*)((ulong)result + 4uL) = 0;
        *(int*)((ulong)result + 8uL) = 0;
        *(int*)((ulong)result + 12uL) = 0;
        *(int*)((ulong)result + 16uL) = 0;
        *(int*)((ulong)result + 20uL) = 0;
        *(int*)((ulong)result + 24uL) = 0;
        *(int*)((ulong)result + 28uL) = 0;
        *(int*)((ulong)result + 32uL) = 0;
        *(int*)((ulong)result + 36uL) = 0;
        *(int*)((ulong)result + 40uL) = 0;
        *(int*)((ulong)result + 44uL) = 0;
        *(int*)((ulong)result + 48uL) = 0;
        *(int*)((ulong)result + 52uL) = 0;
        *(int*)((ulong)result + 56uL) = 0;
        *(int*)((ulong)result + 60uL) = 1065353216;
        *(int*)((ulong)result + 20uL) = 1065353216;
        *(int*)result = 1065353216;
        *(int*)((ulong)result + 40uL) = 1065353216;
        // 1065353216 is the IEEE-754 bit pattern of 1.0f, so result now starts as identity. Rows
        // are replaced only when all three lengths lie outside ±1.1920928955078125E-07 (float
        // epsilon). A single near-zero row keeps the whole upper 3×3 as identity.
        if (!(-1.1920928955078125E-07 <= (double)num && 1.1920928955078125E-07 >= (double)num) && !(-1.1920928955078125E-07 <= (double)num2 && 1.1920928955078125E-07 >= (double)num2) && !(-1.1920928955078125E-07 <= (double)num3 && 1.1920928955078125E-07 >= (double)num3))
        {
            num = 1f / num;
            num2 = 1f / num2;
            num3 = 1f / num3;
            *(float*)result = x * num;
            *(float*)((ulong)result + 4uL) = y * num;
            *(float*)((ulong)result + 8uL) = z * num;
            *(float*)((ulong)result + 16uL) = x2 * num2;
            *(float*)((ulong)result + 20uL) = y2 * num2;
            *(float*)((ulong)result + 24uL) = z2 * num2;
            *(float*)((ulong)result + 32uL) = x3 * num3;
            *(float*)((ulong)result + 36uL) = y3 * num3;
            *(float*)((ulong)result + 40uL) = z3 * num3;
        }
        *(float*)((ulong)result + 48uL) = *(float*)((ulong)mat + 48uL);
        *(float*)((ulong)result + 52uL) = *(float*)((ulong)mat + 52uL);
        *(float*)((ulong)result + 56uL) = *(float*)((ulong)mat + 56uL);
        *(float*)((ulong)result + 60uL) = 1f;
        return result;
    }

    /// <summary>
    /// For different objects, calls cdt with true on str, then cef moves _Right's contents into str
    /// and resets _Right.
    /// </summary>
    internal static unsafe bb* gbb(bb* str, bb* _Right)
    {
        if (str != _Right)
        {
            cdt(str, true, 0u);
            cef(str, _Right);
        }
        return str;
    }

    /// <summary>
    /// Counts characters up to the null terminator, then assigns that many from _Ptr through ceh.
    /// Example: "abc" gives 3, and "" gives 0. _Ptr is dereferenced, so it must not be null.
    /// </summary>
    internal static unsafe bb* cfl(bb* str, char* _Ptr)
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
    /// Writes _Ch into _Count characters starting at character index _Off, with no terminator
    /// added. The buffer is the pointer stored at offset 0 when the value at offset 20 is 8 or
    /// more, and otherwise the object itself. Example: _Off 2 and _Count 3 fill characters 2–4,
    /// which are bytes 4–9. A count of 0 writes nothing.
    /// </summary>
    internal static unsafe void cgk(bb* str, uint _Off, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        if (_Count == 1u)
        {
            char* ptr;
            if (8u <= (uint)(*(int*)((ulong)str + 20)))
            {
                ptr = (char*)(*(int*)str);
            }
            else
            {
                ptr = (char*)str;
            }
            *(char*)((ulong)(_Off * 2u) + (ulong)ptr) = _Ch;
        }
        else
        {
            char* ptr2;
            if (8u <= (uint)(*(int*)((ulong)str + 20)))
            {
                ptr2 = (char*)(*(int*)str);
            }
            else
            {
                ptr2 = (char*)str;
            }
            uint num = _Count;
            char* ptr3 = (char*)((ulong)(_Off * 2u) + (ulong)ptr2);
            if (0u < _Count)
            {
                do
                {
                    *ptr3 = _Ch;
                    ptr3++;
                    num -= 1u;
                }
                while (num > 0u);
            }
        }
    }

    /// <summary>
    /// Same length count as cfl, but the text is handed to cgj instead of ceh.
    /// </summary>
    internal static unsafe bb* cgo(bb* str, char* _Ptr)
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
        return cgj(str, _Ptr, num);
    }

    /// <summary>
    /// Acts only when the size at offset 16 is at most _Newcap and the value at offset 20 differs
    /// from it. When cej succeeds, the old size is restored and a zero character is written just
    /// past it. Example: size 5 and _Newcap 20 keep size 5 and clear character 5. Any _Newcap
    /// smaller than the size does nothing.
    /// </summary>
    internal static unsafe void cgp(bb* str, uint _Newcap)
    {
        uint num = (uint)(*(int*)((ulong)str + 16));
        if (num <= _Newcap && *(int*)((ulong)str + 20) != (int)(_Newcap))
        {
            uint _Size = num;
            if (cej(str, _Newcap, true))
            {
                *(int*)((ulong)str + 16) = (int)_Size;
                char* ptr;
                if (8u <= (uint)(*(int*)((ulong)str + 20)))
                {
                    ptr = (char*)(*(int*)str);
                }
                else
                {
                    ptr = (char*)str;
                }
                *(short*)((ulong)(_Size * 2u) + (ulong)ptr) = 0;
            }
        }
    }

    /// <summary>
    /// The base object reports TYPE_BASE.
    /// </summary>
    internal static unsafe Object.TYPE cgs(Object* obj)
    {
        return Object.TYPE.TYPE_BASE;
    }

    /// <summary>
    /// True only when type is TYPE_BASE, so this never matches any derived type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cgt(Object* obj, Object.TYPE type)
    {
        return type == Object.TYPE.TYPE_BASE;
    }

    /// <summary>
    /// A null or empty path gives NONE. Shorter than 3 characters gives RELATIVE. ABSOLUTE needs a
    /// first character with code 65 through 90, then ':', then '\' or '/'. Everything else is
    /// RELATIVE.
    /// </summary>
    internal static unsafe Path.PATH_TYPE Path_GetType(char* pPath)
    {
        Path.PATH_TYPE result;
        if (pPath == null)
        {
            result = Path.PATH_TYPE.PATH_TYPE_NONE;
        }
        else
        {
            char* ptr = pPath;
            // num holds the first character. The loop counts the length in characters, so num2 is
            // 0 only for an empty string.
            ushort num = (ushort)(*(short*)pPath);
            if (num != 0)
            {
                do
                {
                    ptr++;
                }
                while (*ptr != '\0');
            }
            uint num2 = (uint)(ptr - pPath);
            if (num2 == 0u)
            {
                result = Path.PATH_TYPE.PATH_TYPE_NONE;
            }
            else if (num2 < 3u)
            {
                result = Path.PATH_TYPE.PATH_TYPE_RELATIVE;
            }
            else if (65 <= num && 90 >= num && (ushort)(*(short*)((ulong)pPath + 2uL)) == 58)
            {
                ushort num3 = (ushort)(*(short*)((ulong)pPath + 4uL));
                if (num3 == 92 || num3 == 47)
                {
                    result = Path.PATH_TYPE.PATH_TYPE_ABSOLUTE;
                }
                else
                {
                    result = Path.PATH_TYPE.PATH_TYPE_RELATIVE;
                }
            }
            else
            {
                result = Path.PATH_TYPE.PATH_TYPE_RELATIVE;
            }
        }
        return result;
    }

    /// <summary>
    /// Moves _Right into str like cef does, but with a threshold of 16 at offset 20. The inline
    /// copy is size+1 bytes rather than characters. Size and the value at offset 20 are copied,
    /// then cgh resets _Right.
    /// </summary>
    internal static unsafe void cgy(bf* str, bf* _Right)
    {
        // Above the threshold only the first field is taken over, and it is zeroed in _Right
        // afterwards, so the two objects never share it.
        if ((uint)(*(int*)((ulong)_Right + 20)) >= 16u)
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
            // Size plus one also copies the element just after the last. The count is 0 only if
            // the stored size wraps to uint.MaxValue.
            uint count = (uint)(*(int*)((ulong)_Right + 16) + 1);
            if (count != 0u)
            {
                memmove((void*)str, (void*)_Right, count);
            }
        }
        *(int*)((ulong)str + 16) = *(int*)((ulong)_Right + 16);
        *(int*)((ulong)str + 20) = *(int*)((ulong)_Right + 20);
        cgh(_Right, false, 0u);
    }

    /// <summary>
    /// Hands str to cgh with true, the same call pattern as cds uses for cdt.
    /// </summary>
    internal static unsafe void cgz(bf* str)
    {
        cgh(str, true, 0u);
    }

    /// <summary>
    /// Increments the int at offset 4, which chf reads back.
    /// </summary>
    internal static unsafe void chd(Reference* reference)
    {
        *(int*)((ulong)reference + 4) = *(int*)((ulong)reference + 4) + 1;
    }

    internal static unsafe int chf(Reference* reference)
    {
        return *(int*)((ulong)reference + 4);
    }

    /// <summary>
    /// Opens a non-empty file name for reading. On success the handle is at offset 4, the position
    /// at offset 8 is 0 and the size is at offset 12. Returns false for a null or empty name
    /// without touching the stream, and false when the open or size query fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool chj(File.InputStream* stream, char* pFileName)
    {
        if (pFileName != null)
        {
            char* ptr = pFileName;
            if (*pFileName != '\0')
            {
                do
                {
                    ptr++;
                }
                while (*ptr != '\0');
            }
            // The byte difference between the terminator and the start is masked to an even value,
            // so it is nonzero exactly when at least one character precedes the null.
            ulong byteCount = ((ulong)ptr - (ulong)pFileName) & 4294967294uL;
            if (byteCount != 0uL)
            {
                // Closes any earlier handle and resets position and size, so reopening never leaks
                // the previous file.
                if (*(int*)((ulong)stream + 4) != -1)
                {
                    CloseHandle((uint)(*(int*)((ulong)stream + 4)));
                    *(int*)((ulong)stream + 4) = -1;
                }
                *(int*)((ulong)stream + 8) = 0;
                *(int*)((ulong)stream + 12) = 0;
                // Win32 CreateFileW with read access (0x80000000), no sharing, open only if the
                // file already exists (3), and normal attributes (128).
                void* handle = CreateFileW(pFileName, 2147483648u, 0u, null, 3u, 128u, null);
                *(int*)((ulong)stream + 4) = (int)handle;
                // The handle is stored even on failure, and INVALID_HANDLE_VALUE is -1, which
                // matches the stream's "no handle" marker.
                if (handle == (void*)(-1))
                {
                    return false;
                }

                // With a null high part, GetFileSize reports failure as 0xFFFFFFFF, and only the
                // low 32 bits of the size are kept.
                uint fileSize = GetFileSize(handle, null);
                *(int*)((ulong)stream + 12) = (int)fileSize;
                // On failure the file is closed and position and size are cleared, leaving the
                // stream as chk would.
                if (fileSize == 4294967295u)
                {
                    if (*(int*)((ulong)stream + 4) != -1)
                    {
                        CloseHandle((uint)(*(int*)((ulong)stream + 4)));
                        *(int*)((ulong)stream + 4) = -1;
                    }
                    *(int*)((ulong)stream + 8) = 0;
                    *(int*)((ulong)stream + 12) = 0;
                    return false;
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Closes the handle if one is open and clears position and size. A second call only clears the
    /// zeroes again.
    /// </summary>
    internal static unsafe void chk(File.InputStream* stream)
    {
        if (*(int*)((ulong)stream + 4) != -1)
        {
            CloseHandle((uint)(*(int*)((ulong)stream + 4)));
            *(int*)((ulong)stream + 4) = -1;
        }
        *(int*)((ulong)stream + 8) = 0;
        *(int*)((ulong)stream + 12) = 0;
    }

    /// <summary>
    /// Moves the file pointer by size relative to its current position (move method 1). The new
    /// position is stored at offset 8 only when SetFilePointer does not return 0xFFFFFFFF. Without
    /// a handle nothing happens.
    /// </summary>
    internal static unsafe void chm(File.InputStream* stream, uint size)
    {
        if (*(int*)((ulong)stream + 4) != -1)
        {
            uint position = SetFilePointer((uint)(*(int*)((ulong)stream + 4)), (int)size, null, 1u);
            if (position != 4294967295u)
            {
                *(int*)((ulong)stream + 8) = (int)position;
            }
        }
    }

    /// <summary>
    /// Position at offset 8, as kept by chj, chk and chm.
    /// </summary>
    internal static unsafe uint chn(File.InputStream* stream)
    {
        return (uint)(*(int*)((ulong)stream + 8));
    }

    /// <summary>
    /// File size at offset 12, set when chj opens the file.
    /// </summary>
    internal static unsafe uint cho(File.InputStream* stream)
    {
        return (uint)(*(int*)((ulong)stream + 12));
    }

    internal static unsafe Object.TYPE chp(File.InputStream* stream)
    {
        return Object.TYPE.TYPE_FILE_INPUT;
    }

    /// <summary>
    /// Opens a non-empty file name for writing. It first closes any earlier handle, then calls
    /// CreateFileW with write access (0x40000000), no sharing, create-or-truncate (2) and normal
    /// attributes. Returns whether the handle is valid; on failure offset 4 holds -1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cht(File.OutputStream* stream, char* pFileName)
    {
        if (pFileName != null)
        {
            char* ptr = pFileName;
            if (*pFileName != '\0')
            {
                do
                {
                    ptr++;
                }
                while (*ptr != '\0');
            }
            ulong byteCount = ((ulong)ptr - (ulong)pFileName) & 4294967294uL;
            if (byteCount != 0uL)
            {
                if (*(int*)((ulong)stream + 4) != -1)
                {
                    CloseHandle((uint)(*(int*)((ulong)stream + 4)));
                    *(int*)((ulong)stream + 4) = -1;
                }
                void* handle = CreateFileW(pFileName, 1073741824u, 0u, null, 2u, 128u, null);
                *(int*)((ulong)stream + 4) = (int)handle;
                return handle != (void*)(-1);
            }
        }
        return false;
    }

    /// <summary>
    /// Closes the output handle if one is open and marks it as -1.
    /// </summary>
    internal static unsafe void chu(File.OutputStream* stream)
    {
        if (*(int*)((ulong)stream + 4) != -1)
        {
            CloseHandle((uint)(*(int*)((ulong)stream + 4)));
            *(int*)((ulong)stream + 4) = -1;
        }
    }

    internal static unsafe Object.TYPE chw(File.OutputStream* stream)
    {
        return Object.TYPE.TYPE_FILE_OUTPUT;
    }

    /// <summary>
    /// Prepares a memory-backed stream for a non-empty path. It calls cib, then allocates 10485760
    /// bytes (10 MiB) from the process heap, zero-filled because of flag 8. The block goes at
    /// offset 28 and its capacity at offset 32. The path is then copied into the string at offset
    /// 4. Returns false, with a null block stored, if the allocation fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cia(File.TemporaryStream* stream, char* pFilePath)
    {
        if (pFilePath != null)
        {
            char* ptr = pFilePath;
            if (*pFilePath != '\0')
            {
                do
                {
                    ptr++;
                }
                while (*ptr != '\0');
            }
            ulong byteCount = ((ulong)ptr - (ulong)pFilePath) & 4294967294uL;
            if (byteCount != 0uL)
            {
                cib(stream);
                void* memory = HeapAlloc(GetProcessHeap(), 8u, 10485760u);
                *(int*)((ulong)stream + 28) = (int)memory;
                if (memory != null)
                {
                    *(int*)((ulong)stream + 32) = 10485760;
                    char* ptr2 = pFilePath;
                    uint num;
                    if (*pFilePath == '\0')
                    {
                        num = 0u;
                    }
                    else
                    {
                        ptr2 = pFilePath;
                        do
                        {
                            ptr2++;
                        }
                        while (*ptr2 != '\0');
                        num = (uint)(ptr2 - pFilePath);
                    }
                    ceh((bb*)((ulong)stream + 4), pFilePath, num);
                    return true;
                }
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// Reserves dataSize bytes at the used length held at offset 36 and returns a pointer to them,
    /// growing the block when needed. A dataSize of 0 returns the current end. When growth fails,
    /// null is returned and the block and used length stay as they were.
    /// </summary>
    internal static unsafe void* cic(File.TemporaryStream* stream, uint dataSize)
    {
        void* buffer = (void*)(uint)(*(int*)((ulong)stream + 28));
        if (buffer == null)
        {
            return null;
        }
        uint num = (uint)(*(int*)((ulong)stream + 36));
        uint num2 = (uint)(*(int*)((ulong)stream + 32));
        if (num2 - num < dataSize)
        {
            // Grows by 5242880 bytes (5 MiB), or to exactly used + dataSize when that is not
            // enough. Example: capacity 10485760, used 10485000 and request 6000000 give 16485000.
            uint newCapacity = num2 + 5242880u;
            if (newCapacity - num < dataSize)
            {
                newCapacity = num + dataSize;
            }
            // HeapReAlloc with flags 0 may move the block, so pointers returned by earlier calls
            // can stop being valid after growth.
            void* grown = HeapReAlloc(GetProcessHeap(), 0u, buffer, newCapacity);
            if (grown != null)
            {
                *(int*)((ulong)stream + 28) = (int)grown;
                *(int*)((ulong)stream + 32) = (int)newCapacity;
            }
            else
            {
                return null;
            }
        }
        *(int*)((ulong)stream + 36) = *(int*)((ulong)stream + 36) + (int)dataSize;
        // Offset from the possibly new base by the old used length, which is where the reserved
        // bytes begin.
        return (void*)((uint)(*(int*)((ulong)stream + 28)) + num);
    }

    internal static unsafe Object.TYPE cid(File.TemporaryStream* stream)
    {
        return Object.TYPE.TYPE_FILE_TEMPORARY;
    }

    /// <summary>
    /// Allocates 48 bytes and constructs them with cif. If cif throws, the finally block deletes
    /// the allocation. A null allocation returns null.
    /// </summary>
    internal static unsafe Graphics.BackBuffer* cie()
    {
        Graphics.BackBuffer* ptr = (Graphics.BackBuffer*)@new(48u);
        bool constructed = false;
        Graphics.BackBuffer* result;
        try
        {
            if (ptr != null)
            {
                result = cif(ptr);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr);
            }
        }
        return result;
    }

    /// <summary>
    /// Value at offset 40, as set by code that is not in this file.
    /// </summary>
    internal static unsafe uint cij(Graphics.BackBuffer* buffer)
    {
        return (uint)(*(int*)((ulong)buffer + 40));
    }

    /// <summary>
    /// Value at offset 44.
    /// </summary>
    internal static unsafe uint cik(Graphics.BackBuffer* buffer)
    {
        return (uint)(*(int*)((ulong)buffer + 44));
    }

    /// <summary>
    /// Format stored at offset 16.
    /// </summary>
    internal static unsafe _D3DFORMAT cil(Graphics.BackBuffer* buffer)
    {
        return (_D3DFORMAT)(*(int*)((ulong)buffer + 16));
    }

    /// <summary>
    /// A back buffer has no texture, so this always returns null.
    /// </summary>
    internal static unsafe IDirect3DBaseTexture9* cim(Graphics.BackBuffer* buffer)
    {
        return null;
    }

    /// <summary>
    /// Surface pointer stored at offset 12.
    /// </summary>
    internal static unsafe IDirect3DSurface9* cin(Graphics.BackBuffer* buffer)
    {
        return (IDirect3DSurface9*)(*(int*)((ulong)buffer + 12));
    }

    /// <summary>
    /// Does nothing for back buffers.
    /// </summary>
    internal static unsafe void cio(Graphics.BackBuffer* buffer)
    {
    }

    internal static unsafe void cip(Graphics.BackBuffer* buffer)
    {
    }

    internal static unsafe Object.TYPE ciq(Graphics.BackBuffer* buffer)
    {
        return Object.TYPE.TYPE_BACKBUFFER;
    }

    /// <summary>
    /// Returns the address of the member at offset 4, not a copy.
    /// </summary>
    internal static unsafe et* ciw(Graphics.BlankMesh* mesh)
    {
        return (et*)((ulong)mesh + 4uL);
    }

    /// <summary>
    /// Returns the address of the member at offset 16.
    /// </summary>
    internal static unsafe eu* cix(Graphics.BlankMesh* mesh)
    {
        return (eu*)((ulong)mesh + 16uL);
    }

    internal static unsafe Object.TYPE ciy(Graphics.BlankMesh* mesh)
    {
        return Object.TYPE.TYPE_BLANK_MESH;
    }

    /// <summary>
    /// Forwards to cjr.
    /// </summary>
    internal static unsafe void ciz(ev* list)
    {
        cjr(list);
    }

    /// <summary>
    /// Element count: (end at offset 4 − begin at offset 0) / 80, for 80-byte elements. Example:
    /// begin 1000 and end 1240 give 3.
    /// </summary>
    internal static unsafe uint cjb(ev* list)
    {
        return (uint)((*(int*)((ulong)list + 4) - *(int*)list) / 80L);
    }

    internal static unsafe void cjd(et* list)
    {
        cjw(list);
    }

    internal static unsafe void cjf(eu* list)
    {
        ckb(list);
    }

    /// <summary>
    /// Appends *_Val. Begin, end and capacity-end sit at offsets 0, 4 and 8, and cka grows storage
    /// when end has reached capacity-end. If _Val points into the list itself, its index is saved
    /// before growth and the value is reread from the new storage. Example: begin 100 and _Val 108
    /// give index 2, read at the new begin + 8.
    /// </summary>
    internal static unsafe void cjh(eu* list, uint* _Val)
    {
        uint last = (uint)(*(int*)((ulong)list + 4));
        bool inside = (ulong)_Val < last && (uint)(*(int*)list) <= (ulong)_Val;
        if (inside)
        {
            long index = ((long)_Val - *(int*)list) >> 2;
            if ((int)last == *(int*)((ulong)list + 8))
            {
                cka(list, 1u);
            }
            uint* source = (uint*)(index * 4L + *(int*)list);
            uint* target = (uint*)(*(int*)((ulong)list + 4));
            bool constructed = false;
            try
            {
                if (target != null)
                {
                    *target = *source;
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
            *(int*)((ulong)list + 4) = *(int*)((ulong)list + 4) + 4;
            return;
        }
        if ((int)last == *(int*)((ulong)list + 8))
        {
            cka(list, 1u);
        }
        uint* end = (uint*)(*(int*)((ulong)list + 4));
        if (end != null)
        {
            *end = *_Val;
        }
        *(int*)((ulong)list + 4) = *(int*)((ulong)list + 4) + 4;
    }

    /// <summary>
    /// Sets end back to begin, so the count becomes 0 while the storage and capacity-end stay.
    /// </summary>
    internal static unsafe void cji(eu* list)
    {
        fpn((std._Container_base0*)list);
        *(int*)((ulong)list + 4) = *(int*)list;
    }

    /// <summary>
    /// Count of 16-byte elements: (end − begin) &gt;&gt; 4.
    /// </summary>
    internal static unsafe uint cjj(es* list)
    {
        return (uint)((*(int*)((ulong)list + 4) - *(int*)list >> 4));
    }

    internal static unsafe void cjl(ew* list)
    {
        ckf(list);
    }

    internal static unsafe void cjm(ex* list)
    {
        cki(list);
    }

    /// <summary>
    /// Capacity in 80-byte elements, measured from begin to capacity-end at offset 8.
    /// </summary>
    internal static unsafe uint cjo(ev* list)
    {
        return (uint)((*(int*)((ulong)list + 8) - *(int*)list) / 80L);
    }
}
