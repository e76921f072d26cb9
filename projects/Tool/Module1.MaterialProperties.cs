/*
 * Gives access to mesh, model and material objects, and adds raw helpers for 32-bit vectors and
 * for sorting uint ranges. Each type check returns true for its own TYPE and for a fixed chain of
 * parent types, and hands any other type to cgt or cor. The material setters that change
 * shader-relevant state store the value and then, if isActive is 1 and mesh is nonzero, call
 * dup(mesh, material, true); the plain setters only store. The vector helpers treat offsets 0, 4
 * and 8 as 32-bit begin, end and capacity words, and the uint routines compare with < and never
 * read _Pred.
 */
using System;
using System.Runtime.InteropServices;

using Mix.Tool.Win32;
using static Mix.Tool.Win32.Dynamics;
using static Mix.Tool.Win32.Dynamics.Design;
using Mix.Tool.Win32.Graphics;
using Mix.Tool.Win32.File;

using Object = Mix.Tool.Win32.Object;

internal partial class Module1
{
    // Mix.Tool.Win32.Graphics.Mesh
    internal static unsafe void dlo(Mesh* a)
    {
        return;
    }

    // Mix.Tool.Win32.Graphics.Mesh
    // Mix::Tool::Win32::Object
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dlp(Mesh* a, global::Mix.Tool.Win32.Object.TYPE type)
    {
        // MESH answers true without a call; every other type is passed to cgt with the mesh viewed
        // as an Object.
        return (byte)((type == global::Mix.Tool.Win32.Object.TYPE.MESH) ? 1 : ((cgt((Mix.Tool.Win32.Object*)a, type)) ? 1 : 0)) != 0;
    }

    // Mix.Tool.Win32.Graphics.OptimizeMesh
    // Mix.Tool.Win32.Graphics.OptimizeMesh.BUILD_CONFIG
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dlq(OptimizeMesh* a, OptimizeMesh.BUILD_CONFIG* cfg)
    {
        return true;
    }

    // Mix.Tool.Win32.Graphics.OptimizeMesh.BUILD_CONFIG
    // std::list<Mix.Tool.Win32.Graphics.Material *,std::allocator<Mix.Tool.Win32.Graphics.Material *> >
    // Mix.Tool.Win32.Graphics.OptimizeMesh
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dlr(OptimizeMesh* a, OptimizeMesh.BUILD_CONFIG* cfg, std.el* oMaterialList)
    {
        return true;
    }

    // Mix.Tool.Win32.Graphics.OptimizeMesh
    // Mix.Tool.Win32.Object
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dls(OptimizeMesh* a, global::Mix.Tool.Win32.Object.TYPE type)
    {
        // The ternary chain short-circuits, so both OPTIMIZE_MESH and MESH return true before cgt
        // is reached; for example, type MESH never calls cgt.
        return (byte)((type == global::Mix.Tool.Win32.Object.TYPE.OPTIMIZE_MESH) ? 1 : ((type == global::Mix.Tool.Win32.Object.TYPE.MESH) ? 1 : ((cgt((Mix.Tool.Win32.Object*)a, type)) ? 1 : 0))) != 0;
    }

    // Mix.Tool.Win32.Graphics.MapMesh
    // D3DXVECTOR3 *
    internal static unsafe void dlw(MapMesh* a, D3DXVECTOR3* pivotScale)
    {
        return;
    }

    // Mix.Tool.Win32.Graphics.MapMesh
    // Mix.Tool.Win32.Object
    internal static unsafe global::Mix.Tool.Win32.Object.TYPE dly(MapMesh* a)
    {
        return global::Mix.Tool.Win32.Object.TYPE.MAP_MESH;
    }


    // Mix.Tool.Win32.Graphics.Model
    // Mix.Tool.Win32.Object
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dlz(Model* a, global::Mix.Tool.Win32.Object.TYPE type)
    {
        // MODEL answers true directly; any other type is decided by cor with the model viewed as a
        // DrawObject.
        return (byte)((type == global::Mix.Tool.Win32.Object.TYPE.MODEL) ? 1 : ((cor((Mix.Tool.Win32.Graphics.DrawObject*)a, type)) ? 1 : 0)) != 0;
    }

    // Mix.Tool.Win32.Graphics.OctreeModel
    // Mix.Tool.Win32.Object
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dma(OctreeModel* a, global::Mix.Tool.Win32.Object.TYPE type)
    {
        // OCTREE_MODEL and MODEL both match here; only other types reach cor.
        return (byte)((type == global::Mix.Tool.Win32.Object.TYPE.OCTREE_MODEL) ? 1 : ((type == global::Mix.Tool.Win32.Object.TYPE.MODEL) ? 1 : ((cor((Mix.Tool.Win32.Graphics.DrawObject*)a, type)) ? 1 : 0))) != 0;
    }

    // Mix.Tool.Win32.Graphics.MapModel
    // Mix.Tool.Win32.Object
    internal static unsafe global::Mix.Tool.Win32.Object.TYPE dmb(MapModel* a)
    {
        return global::Mix.Tool.Win32.Object.TYPE.MAP_MODEL;
    }

    // Mix.Tool.Win32.Graphics.MapModel
    // Mix.Tool.Win32.Object
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dmc(MapModel* a, global::Mix.Tool.Win32.Object.TYPE type)
    {
        // MAP_MODEL, OCTREE_MODEL and MODEL all return true; for any other type the answer comes
        // from cor.
        return (byte)((type == global::Mix.Tool.Win32.Object.TYPE.MAP_MODEL) ? 1 : ((type == global::Mix.Tool.Win32.Object.TYPE.OCTREE_MODEL) ? 1 : ((type == global::Mix.Tool.Win32.Object.TYPE.MODEL) ? 1 : ((cor((Mix.Tool.Win32.Graphics.DrawObject*)a, type)) ? 1 : 0)))) != 0;
    }

    // Mix.Tool.Win32.Graphics.MapModel
    // Mix.Tool.Win32.Dynamics.Design.Terrain *
    internal static unsafe Terrain* dmg(MapModel* a)
    {
        return a->terrain;
    }


    // std::vector<Mix::Tool::Win32::Graphics::MapMesh *,std::allocator<Mix::Tool::Win32::Graphics::MapMesh *> >
    internal static unsafe uint dmk(std.cr* a)
    {
        // Element count is (end - begin) / 4 because each element is a 32-bit pointer; begin
        // 0x1000 and end 0x100C give 3. Subtraction binds tighter than >>, so the byte difference
        // is shifted.
        return (uint)(*(uint*)((byte*)a + 4) - *(uint*)a >> 2);
    }

    /// <summary>
    /// Copies the begin word into the iterator b and returns b, so the caller's buffer is the
    /// result.
    /// </summary>
    internal static unsafe std.qh* dml(std.cs* a, std.qh* b)
    {
        *(uint*)b = *(uint*)a;
        return b;
    }

    /// <summary>
    /// Same as dml, but copies the end word at offset 4.
    /// </summary>
    internal static unsafe std.qh* dmm(std.cs* a, std.qh* b)
    {
        *(uint*)b = *(uint*)((byte*)a + 4);
        return b;
    }

    // std::_Vector_val<Mix::Tool::Win32::Graphics::MapMesh *,std::allocator<Mix::Tool::Win32::Graphics::MapMesh *> >
    internal static unsafe uint dmn(std.cs* a)
    {
        // Same count formula as dmk, read from this layout's begin and end words.
        return (uint)(*(uint*)((byte*)a + 4) - *(uint*)a >> 2);
    }

    // std::vector<Mix::Tool::Win32::Graphics::MapMesh *,std::allocator<Mix::Tool::Win32::Graphics::MapMesh *> >
    internal static unsafe void dmo(std.qk* a)
    {
        // Tears the storage down through dmt.
        dmt(a);
        return;
    }

    // std::vector<Mix::Tool::Win32::Graphics::MapMesh *,std::allocator<Mix::Tool::Win32::Graphics::MapMesh *> >
    // void cdecl std::vector<Mix::Tool::Win32::Graphics::MapMesh *,std::allocator<Mix::Tool::Win32::Graphics::MapMesh *> >::_Tidy(void);
    internal static unsafe void dmt(std.qk* a)
    {
        // Storage is freed only when the begin word is non-null. After delete, all three words are
        // zeroed, so a second call skips the block and does nothing.
        if (*(void**)a != null)
        {
            // fpn is handed the container base before the buffer is deleted, so it runs while the
            // old storage is still allocated.
            fpn((std._Container_base0*)a);
            delete(*(void**)a);
            *(void**)a = null;
            *(void**)((byte*)a + 4) = null;
            *(void**)((byte*)a + 8) = null;
        }
        return;
    }


    // std::_Vector_val<Mix::Tool::Win32::Graphics::MapMesh *,std::allocator<Mix::Tool::Win32::Graphics::MapMesh *> >
    // Mix::Tool::Win32::Graphics::MapMesh **
    // std::_Container_base0 *
    internal static unsafe std.qi* dmu(std.qi* a, MapMesh** _Parg, std._Container_base0* _Pvector)
    {
        *(MapMesh***)a = _Parg;
        // Only _Parg is stored in the iterator; _Pvector is never read.
        return a;
    }

    // Mix.Tool.Win32.Graphics.Mesh
    internal static unsafe global::Mix.Tool.Win32.Object.TYPE dmw(Mesh* a)
    {
        return global::Mix.Tool.Win32.Object.TYPE.MESH;
    }

    // Mix.Tool.Win32.Graphics.MapViewMesh
    // unsigned int
    internal static unsafe void dna(MapViewMesh* a, uint count)
    {
        // Every vertex gets three indices. For count 100, vertexCount is 100 and both indexCount
        // and maximumIndexCount are 300. The uint product wraps for counts above 1431655765.
        a->vertexCount = count;
        uint t = count * 3;
        a->indexCount = t;
        a->maximumIndexCount = t;
        return;
    }

    // Mix.Tool.Win32.Graphics.MapViewMesh
    internal static unsafe uint dng(MapViewMesh* a)
    {
        return a->vertexCount;
    }

    // Mix.Tool.Win32.Graphics.MapViewMesh
    internal static unsafe uint dnh(MapViewMesh* a)
    {
        return a->indexCount;
    }

    // Mix.Tool.Win32.Graphics.MapViewMesh
    internal static unsafe uint dni(MapViewMesh* a)
    {
        return a->maximumIndexCount;
    }

    // Mix.Tool.Win32.Graphics.MapViewMesh
    internal static unsafe uint dnj(MapViewMesh* a)
    {
        // Counts 4-byte elements between the begin word at offset 40 and the end word at offset
        // 44; a 24-byte gap gives 6.
        return (uint)(*(uint*)((byte*)a + 44) - *(uint*)((byte*)a + 40) >> 2);
    }


    // std::_Vector_val<Mix::Tool::Win32::Graphics::MapMesh *,std::allocator<Mix::Tool::Win32::Graphics::MapMesh *> >
    internal static unsafe void dnl(std.cs* a)
    {
        // Tears the storage down through dno.
        dno(a);
        return;
    }

    // std::vector<Mix::Tool::Win32::Graphics::MapMesh *,std::allocator<Mix::Tool::Win32::Graphics::MapMesh *> >
    // Mix::Tool::Win32::Graphics::MapMesh *
    internal static unsafe void dnm(std.cs* a, MapMesh** _Val)
    {
        // Appends *_Val. When _Val points inside [begin, end), its index is saved first, because
        // growth in dnn may move the buffer and leave _Val dangling.
        if (*(uint*)a <= (uint)_Val && (uint)_Val < *(uint*)((byte*)a + 4))
        {
            // Index of the aliased element; begin 0x2000 and _Val 0x2008 give 2.
            uint count = (uint)_Val - *(uint*)a >> 2;
            // end equal to capacity means the buffer is full, so dnn is asked for room for one
            // more element before writing.
            if (*(uint*)((byte*)a + 4) == *(uint*)((byte*)a + 8))
            {
                dnn(a, 1);
            }
            // Rebuilt from the possibly new begin; in the example, if dnn moved the buffer to
            // 0x3000, the element is read from 0x3008.
            MapMesh** p0 = (MapMesh**)(count * 4 + *(uint*)a);
            MapMesh** p1 = *(MapMesh***)((byte*)a + 4);

            // The write is skipped when end is null, but end still advances by 4 in either case.
            if (p1 != null)
            {
                *(MapMesh***)p1 = *(MapMesh***)p0;
            }
            *(uint*)((byte*)a + 4) += 4;
        }
        else
        {
            // _Val lies outside the storage, so it stays valid across growth and is read directly
            // after dnn.
            if (*(uint*)((byte*)a + 4) == *(uint*)((byte*)a + 8))
            {
                dnn(a, 1);
            }
            uint p0 = *(uint*)((byte*)a + 4);
            // Writes the value at the old end slot, which the following step then includes by
            // advancing end.
            if (p0 != 0)
            {
                *(MapMesh***)p0 = *(MapMesh***)_Val;
            }
            *(uint*)((byte*)a + 4) += 4;
        }
        return;
    }

    // std::vector<Mix::Tool::Win32::Graphics::MapMesh *,std::allocator<Mix::Tool::Win32::Graphics::MapMesh *> >
    // void cdecl std::vector<Mix::Tool::Win32::Graphics::MapMesh *,std::allocator<Mix::Tool::Win32::Graphics::MapMesh *> >::_Tidy(void);
    internal static unsafe void dno(std.cs* a)
    {
        // Same teardown as dmt: release only when begin is set, then zero begin, end and capacity
        // so repeated calls do nothing.
        if (*(void**)a != null)
        {
            fpn((std._Container_base0*)a);
            delete(*(void**)a);
            *(void**)a = null;
            *(void**)((byte*)a + 4) = null;
            *(void**)((byte*)a + 8) = null;
        }
        return;
    }

    internal static unsafe void dnp(std.cs* a, MapMesh** _First, MapMesh** _Last)
    {
        return;
    }

    /// <summary>
    /// Stores only _Parg; _Pvector is never read.
    /// </summary>
    internal static unsafe std.qr* dnr(std.qr* a, uint* _Parg, std._Container_base0* _Pvector)
    {
        *(uint**)a = _Parg;
        return a;
    }

    /// <summary>
    /// Three-way partition of [_First, _Last) around the median that dnx places at the middle. It
    /// returns, at offsets 0 and 4 of a, the bounds of the block equal to the pivot. Values before
    /// that block are smaller and values after it are larger. Comparisons use uint &lt; and never
    /// consult _Pred.
    /// </summary>
    internal static unsafe std.qs* dnu(std.qs* a, uint* _First, uint* _Last, std.qq _Pred)
    {
        // Middle position; 9 elements give index 4.
        uint* mid = _First + (_Last - _First) / 2;

        // _Last - 1 is the last element, because dnx works on inclusive endpoints.
        dnx(_First, mid, _Last - 1, _Pred);

        uint* equalFirst = mid;
        uint* equalLast = mid + 1;

        // Widen the equal block leftward over neighbours that already match the pivot.
        while (_First < equalFirst && *(equalFirst - 1) == *equalFirst)
        {
            equalFirst--;
        }

        // Widen it rightward the same way, comparing with *equalFirst.
        while (equalLast < _Last && *equalLast == *equalFirst)
        {
            equalLast++;
        }

        // greaterFirst scans right from the equal block and lessLast scans left from it; both
        // unscanned regions shrink toward the ends.
        uint* greaterFirst = equalLast;
        uint* lessLast = equalFirst;
        uint temp;

        while (true)
        {
            // Skips values greater than the pivot and stops at a smaller one. An equal value is
            // swapped to equalLast so the equal block grows.
            for (; greaterFirst < _Last; greaterFirst++)
            {
                uint pivot = *equalFirst;
                uint value = *greaterFirst;
                if (pivot < value)
                {
                    continue;
                }
                if (value < pivot)
                {
                    break;
                }
                if (equalLast != greaterFirst)
                {
                    temp = *equalLast;
                    *equalLast = value;
                    *greaterFirst = temp;
                }
                equalLast++;
            }

            // Mirror scan to the left: skips smaller values, stops at a greater one, and pulls
            // equal values in just before equalFirst.
            for (; _First < lessLast; lessLast--)
            {
                uint* prev = lessLast - 1;
                uint value = *prev;
                uint pivot = *equalFirst;
                if (value < pivot)
                {
                    continue;
                }
                if (pivot < value)
                {
                    break;
                }
                equalFirst--;
                if (equalFirst != prev)
                {
                    temp = *equalFirst;
                    *equalFirst = value;
                    *prev = temp;
                }
            }

            // The left side is fully scanned. If the right side is too, partitioning is done.
            if (lessLast == _First)
            {
                if (greaterFirst == _Last)
                {
                    break;
                }

                // A smaller value sits at greaterFirst. Two swaps shift the equal block right by
                // one: its first slot receives the smaller value, and the greater value it held
                // moves out to greaterFirst.
                if (equalLast != greaterFirst)
                {
                    temp = *equalFirst;
                    *equalFirst = *equalLast;
                    *equalLast = temp;
                }
                equalLast++;

                temp = *equalFirst;
                *equalFirst = *greaterFirst;
                *greaterFirst = temp;
                equalFirst++;
                greaterFirst++;
            }
            else if (greaterFirst == _Last)
            {
                lessLast--;
                equalFirst--;
                if (lessLast != equalFirst)
                {
                    temp = *lessLast;
                    *lessLast = *equalFirst;
                    *equalFirst = temp;
                }
                equalLast--;
                temp = *equalFirst;
                *equalFirst = *equalLast;
                *equalLast = temp;
            }
            else
            {
                // Both scans stopped on misplaced values, so the greater one on the left and the
                // smaller one on the right trade places directly.
                lessLast--;
                temp = *greaterFirst;
                *greaterFirst = *lessLast;
                *lessLast = temp;
                greaterFirst++;
            }
        }

        *(uint**)a = equalFirst;
        *(uint**)((byte*)a + 4) = equalLast;

        // a now holds [equalFirst, equalLast), the pivot-equal subrange.
        return a;
    }

    /// <summary>
    /// Copies a pointer range with memmove, so source and destination may overlap, and returns the
    /// end of the written range. The last three parameters are not read.
    /// </summary>
    internal static unsafe MapMesh** dnw(MapMesh** _First, MapMesh** _Last, MapMesh** _Dest, std.da* __unnamed003, MapMesh** __unnamed004, std._Scalar_ptr_iterator_tag __unnamed005)
    {
        // Byte length rounded down to whole 4-byte pointers; 3 pointers give 12.
        uint count = (uint)(((uint)_Last - (uint)_First >> 2) * 4);
        // memmove returns _Dest, so adding the byte count yields _Dest plus 3 elements in that
        // example.
        return (global::Mix.Tool.Win32.Graphics.MapMesh**)((uint)memmove(_Dest, _First, count) + count);
    }

    /// <summary>
    /// Chooses the pivot and leaves it at _Mid. _Last is the last element, not one past it.
    /// </summary>
    internal static unsafe void dnx(uint* _First, uint* _Mid, uint* _Last, std.qq _Pred)
    {
        // Above 40 element steps, a median of three medians is used; smaller ranges take a single
        // median of three.
        if (40 < (int)((uint)_Last - (uint)_First >> 2))
        {
            // Step is (distance + 1) / 8. For distance 80, step is 10: it samples 0/10/20,
            // mid-10/mid/mid+10 and 60/70/80, then takes the median of positions 10, mid and 70.
            uint count = (uint)((int)((uint)_Last - (uint)_First >> 2) + 1) / 8;
            uint* p0 = (uint*)((uint)_First + (uint)(count * 4));
            dnz(_First, p0, (uint*)((uint)(count * 8) + (uint)_First), _Pred);
            dnz((uint*)((uint)_Mid - (uint)(count * 4)), _Mid, (uint*)((uint)_Mid + (uint)(count * 4)), _Pred);
            uint* p1 = (uint*)((uint)_Last - (uint)(count * 4));
            dnz((uint*)((uint)_Last - (uint)(count * 8)), p1, _Last, _Pred);
            dnz(p0, _Mid, p1, _Pred);
        }
        else
        {
            // Short range: sort the first, middle and last elements so the median lands at _Mid.
            dnz(_First, _Mid, _Last, _Pred);
        }
    }

    /// <summary>
    /// Ascending insertion sort of [_First, _Last) using uint &lt;. Empty or single-element ranges
    /// are left untouched.
    /// </summary>
    internal static unsafe void dny(uint* _First, uint* _Last, std.qq _Pred, uint* __unnamed003)
    {
        if (_First != _Last)
        {
            uint* p2 = _First + 1;
            if (p2 != _Last)
            {
                do
                {
                    uint p3 = *p2;
                    // A new minimum shifts the whole sorted prefix right by one element with
                    // memmove and goes to the front.
                    if (p3 < *_First)
                    {
                        uint count = (uint)((p2 - _First) * 4);
                        memmove(_First + 1, _First, count);
                        *_First = p3;
                    }
                    else
                    {
                        // Otherwise it shifts larger elements right one at a time. *_First is no
                        // larger than p3, so the loop always stops before going below _First,
                        // without a bounds check.
                        uint* p0 = p2;
                        uint* p5 = p2;
                        while (true)
                        {
                            p5--;
                            uint p4 = *p5;
                            // Equal values stop the shift, so equal keys keep their original
                            // order.
                            if (p3 >= p4)
                            {
                                break;
                            }
                            *p0 = p4;
                            p0 = p5;
                        }
                        *p0 = p3;
                    }
                    ++p2;
                }
                while (p2 != _Last);
            }
        }
    }

    /// <summary>
    /// Sorts the three positions so that *_First &lt;= *_Mid &lt;= *_Last. For (5,1,3), the first
    /// swap gives (1,5,3) and the second gives (1,3,5); the last check finds 3 not below 1.
    /// </summary>
    internal static unsafe void dnz(uint* _First, uint* _Mid, uint* _Last, std.qq _Pred)
    {
        uint p2, p1, p0;

        uint p3 = *_Mid;
        p2 = *_First;
        if (p3 < p2)
        {
            uint p4 = p3;

            *_Mid = p2;
            *_First = p4;
        }
        // Only if the last value is below the middle one does the new middle need to be checked
        // against the first again.
        p0 = *_Last;
        p1 = *_Mid;
        if (p0 < p1)
        {
            uint p5;
            p5 = p0;

            *_Last = p1;
            *_Mid = p5;
            p2 = *_First;
            if (p5 < p2)
            {
                *_Mid = p2;
                *_First = p5;
            }
        }
    }

    /// <summary>
    /// Heap adjust for a max-heap of uint with children at 2h+1 and 2h+2 and _Bottom elements. The
    /// hole first sinks to a leaf along larger children, then *_Val rises from there.
    /// </summary>
    internal static unsafe void doa(uint* _First, int _Hole, int _Bottom, uint* _Val, std.qq _Pred)
    {
        int p4, p3;
        uint p5;

        int p7 = _Hole;
        int p2 = p4 = _Hole * 2 + 2;
        // The loop runs while a right child exists; p2 is always the right child index.
        if (p2 < _Bottom)
        {
            do
            {
                // The left child wins when the right one is smaller, so the larger child moves up.
                if (_First[p2] < _First[p2 - 1])
                {
                    p4 = p2 - 1;
                }
                _First[_Hole] = _First[p4];
                _Hole = p4;
                p2 = p4 = p4 * 2 + 2;
            }
            while (p2 < _Bottom);
        }

        // Only a left child exists at the end, so it fills the hole directly.
        if (p2 == _Bottom)
        {
            _First[_Hole] = _First[_Bottom - 1];
            _Hole = _Bottom - 1;
        }
        int p8 = _Hole;
        p3 = p4 = (_Hole - 1) / 2;

        // Sift-up never goes above the starting hole p7; it stops at the first parent not below
        // *_Val.
        if (p7 < _Hole)
        {
            do
            {
                p5 = _First[p4];
                if (p5 >= *_Val)
                {
                    break;
                }
                _First[p8] = p5;
                p8 = p3;
                p3 = p4 = (p4 - 1) / 2;
            }
            while (p7 < p8);
        }
        // Writes the value into the final hole, restoring heap order beneath the starting
        // position.
        _First[p8] = *_Val;

    }


    // Mix.Tool.Win32.Graphics.Material
    // Mix.Tool.Win32.Graphics.VERTEX_TYPE
    internal static unsafe VertexLayout* dof(Material* a, VERTEX_TYPE vertexType)
    {
        // A material without a shader (+12) has no layout or shaders; this and the next four
        // getters return null then.
        uint p0 = *(uint*)((byte*)a + 12);
        return (p0 != 0) ? MaterialShader_GetVertexLayout((MaterialShader*)p0, vertexType) : null;
    }

    // Mix.Tool.Win32.Graphics.Material
    // Mix.Tool.Win32.Graphics.VERTEX_TYPE
    // Mix.Tool.Win32.Graphics.MAPPING_TYPE
    internal static unsafe VertexShader* dog(Material* a, VERTEX_TYPE vertexType, MAPPING_TYPE mappingType)
    {
        uint p0 = *(uint*)((byte*)a + 12);
        return (p0 != 0) ? MaterialShader_GetVertexShader((MaterialShader*)p0, vertexType, mappingType) : null;
    }

    // Mix.Tool.Win32.Graphics.Material
    // Mix.Tool.Win32.Graphics.MAPPING_TYPE
    internal static unsafe PixelShader* doh(Material* a, MAPPING_TYPE mappingType)
    {
        uint p0 = *(uint*)((byte*)a + 12);
        return (p0 != 0) ? MaterialShader_GetPixelShader((MaterialShader*)p0, mappingType) : null;
    }

    // Mix.Tool.Win32.Graphics.Material
    // Mix.Tool.Win32.Graphics.VERTEX_TYPE
    internal static unsafe VertexShader* doi(Material* a, VERTEX_TYPE vertexType)
    {
        uint p0 = *(uint*)((byte*)a + 12);
        return (p0 != 0) ? MaterialShader_GetSimpleVertexShader((MaterialShader*)p0, vertexType) : null;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe PixelShader* doj(Material* a)
    {
        uint p0 = *(uint*)((byte*)a + 12);
        return (p0 != 0) ? MaterialShader_GetSimplePixelShader((MaterialShader*)p0) : null;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void dok(Material* a)
    {
        *(uint*)((byte*)a + 4) = 0;
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    // char *
    internal static unsafe void dol(Material* a, char* pName)
    {
        // Counts UTF-16 units up to the terminator, so "ab" gives 2. pName is read without a null
        // check, so it must not be null.
        char* p0 = pName;
        uint p1;
        if (*p0 != 0)
        {
            p0++;
            while (*p0 != 0)
            {
                p0 = (char*)((uint)p0 + 2);
            }
            p1 = (uint)((uint)p0 - (uint)pName >> 1);
        }
        else
        {
            p1 = 0;
        }


        // Hands the name and its length to ceh with the field at byte offset 20 of the material.
        ceh((std.bb*)((byte*)a + sizeof(uint) * 5), pName, p1);
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void Material_SetName(Material* a, char* pName)
    {
        // Nothing happens unless the material has a nonzero mesh and pName is non-null and
        // non-empty.
        uint index = a->mesh;
        if (index != 0 && pName != null)
        {
            char* p0 = pName;

            if (*p0 != 0)
            {
                p0 = (char*)((uint)p0 + 2);

                while (*p0 != 0)
                {
                    p0 = (char*)((uint)p0 + 2);
                }

                // The scan begins one character in, so the byte length here is at least 2 and the
                // test passes for any non-empty name.
                if (((uint)p0 - (uint)pName & -2) != 0)
                {
                    // dus receives the mesh, the material, the name and the field at byte offset
                    // 44.
                    dus(index, a, pName, (std.bb*)((byte*)a + 44));
                }
            }
        }
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe SHADER_TYPE Material_GetShaderType(Material* a)
    {
        return a->Type;
    }

    // Mix.Tool.Win32.Graphics.Material
    // Mix.Tool.Win32.Graphics.SHADER_TYPE
    internal static unsafe void Material_SetShaderType(Material* a, SHADER_TYPE type)
    {
        // Setting the current type again does nothing, including the refresh.
        if (a->Type != type)
        {
            Manager* manager = Manager_GetInstance();
            // The switch reads the old type before it is overwritten. Leaving MATERIAL calls dbm;
            // entering MATERIAL from any other type calls dbl; moving between two other types
            // calls neither.
            switch (a->Type)
            {
                default:
                    {
                        if (type == SHADER_TYPE.MATERIAL)
                        {
                            dbl(manager, a);
                        }
                        break;
                    }
                case SHADER_TYPE.MATERIAL:
                    {
                        dbm(manager, a);
                        break;
                    }
            }

            a->Type = type;
            // Refresh rule shared by the guarded setters: dup(mesh, material, true) runs only when
            // isActive is exactly 1 and mesh is nonzero.
            if (a->isActive == 1)
            {
                uint p0 = a->mesh;
                if (p0 != 0)
                {
                    dup(p0, a, true);
                }
            }
        }
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe D3DXVECTOR4* Material_GetAmbientColor(Material* a)
    {
        // Returns a live pointer into the material at offset 96. Writes through it change the
        // material at once, with no dup call.
        return (D3DXVECTOR4*)((byte*)a + 96);
    }


    // Mix.Tool.Win32.Graphics.Material
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dot(Material* a)
    {
        return a->isRimEnabled != 0;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void dou(Material* a, [MarshalAs(UnmanagedType.U1)]bool state)
    {
        // Compares the stored byte with 1 or 0, so the refresh happens only when the flag really
        // changes.
        if (a->isRimEnabled != (state ? 1 : 0))
        {
            a->isRimEnabled = state ? (byte)1 : (byte)0;
            if (a->isActive == 1)
            {
                uint p0 = a->mesh;
                if (p0 != 0)
                {
                    dup(p0, a, true);
                }
            }
        }
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe BLEND_MODE Material_GetBlendMode(Material* a)
    {
        return a->blendMode;
    }

    // Mix.Tool.Win32.Graphics.Material
    // Mix.Tool.Win32.Graphics.BLEND_MODE
    internal static unsafe void Material_SetBlendMode(Material* a, BLEND_MODE blendMode)
    {
        // Stored without a dup refresh, unlike transparency or rim.
        a->blendMode = blendMode;
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Material_GetTransparency(Material* a)
    {
        return a->isAlphaBlended != 0;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void Material_SetTransparency(Material* a, [MarshalAs(UnmanagedType.U1)]bool state)
    {
        if (a->isAlphaBlended != (state ? 1 : 0))
        {
            // Byte flag plus the same change-only refresh as dou.
            a->isAlphaBlended = state ? (byte)1 : (byte)0;
            if (a->isActive == 1)
            {
                uint p0 = a->mesh;
                if (p0 != 0)
                {
                    dup(p0, a, true);
                }
            }
        }
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe TRANSPARENCY_METHOD Material_GetTransparencyMethod(Material* a)
    {
        return a->transparency;
    }

    // Mix.Tool.Win32.Graphics.Material
    // Mix.Tool.Win32.Graphics.TRANSPARENCY_METHOD
    internal static unsafe void Material_SetTransparencyMethod(Material* a, TRANSPARENCY_METHOD draw)
    {
        // Plain store; no refresh follows.
        a->transparency = draw;
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Material_GetBothLighting(Material* a)
    {
        return a->isReceivingLightingEnabled != 0;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void Material_SetBothLighting(Material* a, [MarshalAs(UnmanagedType.U1)]bool state)
    {
        // Plain store into isReceivingLightingEnabled; no refresh.
        a->isReceivingLightingEnabled = state ? (byte)1 : (byte)0;
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Material_GetShadowReceive(Material* a)
    {
        return a->isReceivingShadowEnabled != 0;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void Material_SetShadowReceive(Material* a, [MarshalAs(UnmanagedType.U1)]bool state)
    {
        // Change-only store, refreshed through dup under the shared rule.
        if (a->isReceivingShadowEnabled != (state ? 1 : 0))
        {
            a->isReceivingShadowEnabled = state ? (byte)1 : (byte)0;
            if (a->isActive == 1)
            {
                uint p0 = a->mesh;
                if (p0 != 0)
                {
                    dup(p0, a, true);
                }
            }
        }
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe float Material_GetSoftEdgeThickness(Material* a)
    {
        return a->Thickness;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void Material_SetSoftEdgeThickness(Material* a, float thickness)
    {
        // Negative values clamp to 0, so -0.5 stores 0. NaN fails 0 > NaN and is stored as is.
        a->Thickness = (0 > thickness) ? 0 : thickness;
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    // D3DXVECTOR4 *
    internal static unsafe D3DXVECTOR4* dph(Material* a, D3DXVECTOR4* b)
    {
        // Packs the thickness into x and zeroes y, z and w of the caller's vector, then returns
        // that vector.
        b->x = a->Thickness;
        b->y = 0;
        b->z = 0;
        b->w = 0;
        return b;
    }

    // Mix.Tool.Win32.Graphics.Material
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Material_GetBackCulling(Material* a)
    {
        // Reads the IsWireframeEnabled byte; any nonzero value counts as true.
        return a->IsWireframeEnabled != 0;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void Material_SetBackCulling(Material* a, [MarshalAs(UnmanagedType.U1)] bool state)
    {
        // Writes the IsWireframeEnabled byte with no refresh.
        a->IsWireframeEnabled = state ? (byte)1 : (byte)0;
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe _D3DTEXTUREFILTERTYPE Material_GetTextureFilter(Material* a)
    {
        return a->textureFilterType;
    }

    // Mix.Tool.Win32.Graphics.Material
    // _D3DTEXTUREFILTERTYPE
    internal static unsafe void Material_SetTextureFilter(Material* a, _D3DTEXTUREFILTERTYPE type)
    {
        a->textureFilterType = type;
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe _D3DTEXTUREADDRESS Material_GetTextureAddress(Material* a)
    {
        return a->textureAddressMode;
    }

    // Mix.Tool.Win32.Graphics.Material
    // _D3DTEXTUREADDRESS
    internal static unsafe void Material_SetTextureAddress(Material* a, _D3DTEXTUREADDRESS type)
    {
        a->textureAddressMode = type;
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Material_GetZWrite(Material* a)
    {
        // Reads the isEnvironmentMapEnabled byte.
        return a->isEnvironmentMapEnabled != 0;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void Material_SetZWrite(Material* a, [MarshalAs(UnmanagedType.U1)] bool state)
    {
        // Writes the isEnvironmentMapEnabled byte with no refresh.
        a->isEnvironmentMapEnabled = state ? (byte)1 : (byte)0;
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Material_GetDiffuseFresnel(Material* a)
    {
        return a->isFresnelEnabled != 0;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void Material_SetDiffuseFresnel(Material* a, [MarshalAs(UnmanagedType.U1)] bool state)
    {
        a->isFresnelEnabled = state ? (byte)1 : (byte)0;
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe DIFFUSE_TYPE Material_GetDiffuseType(Material* a)
    {
        return a->diffuseType;
    }

    // Mix.Tool.Win32.Graphics.Material
    // Mix.Tool.Win32.Graphics.DIFFUSE_TYPE
    internal static unsafe void Material_SetDiffuseType(Material* a, DIFFUSE_TYPE type)
    {
        if (a->diffuseType != type)
        {
            // Change-only store followed by the shared dup refresh.
            a->diffuseType = type;
            if (a->isActive == 1)
            {
                uint p0 = a->mesh;
                if (p0 != 0)
                {
                    dup(p0, a, true);
                }
            }
        }
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe D3DXVECTOR4* Material_GetDiffuseColor(Material* a)
    {
        // Live pointer into the material at offset 144, with the same direct-write behaviour as
        // the ambient color.
        return (D3DXVECTOR4*)((byte*)a + 144);
    }


    // Mix.Tool.Win32.Graphics.Material
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool Material_GetSoftEdge(Material* a)
    {
        return a->isAsRenderTargetColorUsed != 0;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void Material_SetSoftEdge(Material* a, [MarshalAs(UnmanagedType.U1)] bool state)
    {
        // Change-only store into isAsRenderTargetColorUsed, then the shared refresh.
        if (a->isAsRenderTargetColorUsed != (state ? 1 : 0))
        {
            a->isAsRenderTargetColorUsed = state ? (byte)1 : (byte)0;
            if (a->isActive == 1)
            {
                uint p0 = a->mesh;
                if (p0 != 0)
                {
                    dup(p0, a, true);
                }
            }
        }
        return;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe float dpy(Material* a)
    {
        return a->asRenderTargetColorRatio;
    }

    // Mix.Tool.Win32.Graphics.Material
    internal static unsafe void dpz(Material* a, float ratio)
    {
        // Stored unclamped and without refresh, unlike thickness.
        a->asRenderTargetColorRatio = ratio;
        return;
    }
}
