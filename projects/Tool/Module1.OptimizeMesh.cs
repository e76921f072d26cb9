/*
 * Supplies low-level helpers for octree models and optimized meshes: a priority heap over
 * MotionController pointers, accessors for OctreeModel and OptimizeMesh, and vector operations
 * written directly against raw memory. Each vector is handled as three 32-bit pointer words at
 * offsets 0, 4 and 8: the start, one past the last element, and the end of storage. Element counts
 * are byte spans divided by the element size. OptimizeMesh embeds several such vectors at fixed
 * offsets, and AddPolygon, SetMaterial, GetPolygons and GetPolygonCount all use the one at offset
 * 40. Tidy helpers free the storage and zero all three words, while most Clear helpers call fpn
 * and move the end word back to the start, so the storage stays allocated.
 */
using Mix.Tool.Win32.Graphics;
using static Mix.Tool.Win32.Graphics.ObjectModel;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Sift-down half of a heap pop: moves the hole at _Hole toward a leaf, always lifting the
    /// child that MotionController_GetPriority ranks lower, then PushMotionControllerHeap sifts *_Val back
    /// up, never above the original hole. Children of i are 2i+1 and 2i+2; _Bottom is the element count.
    /// </summary>
    internal unsafe static void AdjustMotionControllerHeap(MotionController** _First, int _Hole, int _Bottom, MotionController** _Val, MOTION_CTRL_SORT _Pred)
    {
        // Keeps the starting hole so PushMotionControllerHeap receives it as its upper bound.
        int holeIndex = _Hole;
        // Starts at the right child of the hole, so the left child is secondChild - 1.
        int secondChild = 2 * _Hole + 2;
        while (secondChild < _Bottom)
        {
            MotionController* value = _First[secondChild - 1];
            // Picks the left child only when the right one's MotionController_GetPriority is strictly
            // greater, so on ties the right child is lifted.
            if (MotionController_GetPriority(_First[secondChild]) > MotionController_GetPriority(value))
            {
                secondChild--;
            }
            _First[_Hole] = _First[secondChild];
            _Hole = secondChild;
            secondChild = 2 * secondChild + 2;
        }
        // Handles a lone left child at the end: with _Bottom = 4 and the lifted child at index 1,
        // secondChild becomes 4, so _First[3] moves into slot 1 and the hole ends at 3.
        if (secondChild == _Bottom)
        {
            _First[_Hole] = _First[_Bottom - 1];
            _Hole = _Bottom - 1;
        }
        // The hole now sits at a leaf, and *_Val is placed by sifting it up from there.
        Module1.PushMotionControllerHeap(_First, _Hole, holeIndex, _Val, _Pred);
    }

    /// <summary>
    /// Sift-up: moves parents down while the parent's MotionController_GetPriority is strictly greater than
    /// *_Val, then writes *_Val into the final hole. Equal keys stop the climb.
    /// </summary>
    internal unsafe static void PushMotionControllerHeap(MotionController** _First, int _Hole, int _Top, MotionController** _Val, MOTION_CTRL_SORT _Pred)
    {
        // Integer division gives the parent: from hole 5 the climb visits parent 2, then 0.
        int parent = (_Hole - 1) / 2;
        while (_Top < _Hole)
        {
            // *_Val is re-read on every iteration rather than cached before the loop.
            MotionController* value = *_Val;
            if (!(MotionController_GetPriority(_First[parent]) > MotionController_GetPriority(value)))
            {
                break;
            }
            _First[_Hole] = _First[parent];
            _Hole = parent;
            parent = (parent - 1) / 2;
        }
        _First[_Hole] = *_Val;
    }

    internal unsafe static void OctreeModelImport(OctreeModel* self, OctreeModel.IMPORT_CONFIG* cfg)
    {
    }

    internal unsafe static Mix.Tool.Win32.Object.TYPE OctreeModelGetType(OctreeModel* self)
    {
        // Returns a fixed type tag regardless of self.
        return Mix.Tool.Win32.Object.TYPE.SYS_OBJ_OCTREE;
    }

    /// <summary>
    /// Stores into the same word at byte 240 that OctreeModelSetNode writes, so whichever call runs
    /// last decides the value.
    /// </summary>
    internal unsafe static void OctreeModelSetKey(OctreeModel* self, uint key)
    {
        *(uint*)((byte*)self + 240) = key;
    }

    internal unsafe static void OctreeModelSetNode(OctreeModel* self, Node* pNode)
    {
        // A null node and a node whose attribute is anything other than A_OCTREE both leave 0 in
        // the word at byte 240. Otherwise the word holds dvh of the node's mesh.
        if (pNode != null)
        {
            if (Module1.NodeGetAttribute(pNode) == Node.ATTRIBUTE.A_OCTREE)
            {
                *(int*)((byte*)self + 240) = (int)Module1.dvh(Module1.NodeGetMesh(pNode));
            }
            else
            {
                *(int*)((byte*)self + 240) = 0;
            }
        }
        else
        {
            *(int*)((byte*)self + 240) = 0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool OctreeModelIsUpdatable(OctreeModel* self)
    {
        return false;
    }

    internal unsafe static void OctreeModelDraw(OctreeModel* self, DrawObject.DRAW_EVENT_ARGS* args)
    {
        // The vector at byte 192 of the model holds OCT_NODE pointers, and only its first entry is
        // passed to eri.
        std.cr* nodes = (std.cr*)((byte*)self + 192);
        // The byte span from start to end, rounded down to a multiple of 4, is nonzero only when
        // at least one pointer entry exists, so an empty vector draws nothing.
        if (((*(int*)((byte*)nodes + 4) - *(int*)nodes) & -4) != 0)
        {
            OctreeModel.OCT_NODE** first = *(OctreeModel.OCT_NODE***)nodes;
            eri(self, cob((DrawObject*)self), *first, args);
        }
    }

    internal unsafe static void PolygonDividerDestroy(PolygonDivider* self)
    {
        cgq((Mix.Tool.Win32.Object*)self);
    }

    internal unsafe static void OctNodeVectorDestroy(std.cr* self)
    {
        OctNodeVectorTidy(self);
    }

    /// <summary>
    /// Appends one OCT_NODE pointer to the vector, calling esi first whenever the end word has
    /// reached the storage limit.
    /// </summary>
    internal unsafe static void OctNodeVectorPushBack(std.cr* self, OctreeModel.OCT_NODE** _Val)
    {
        OctreeModel.OCT_NODE*** fields = (OctreeModel.OCT_NODE***)self;
        OctreeModel.OCT_NODE** source = _Val;
        // When _Val points into the vector's own live range, its index is saved, and the source
        // pointer is rebuilt from the start word after esi. The copy then reads the element at the
        // same index even if the start word changed.
        if (_Val < fields[1] && fields[0] <= _Val)
        {
            long index = _Val - fields[0];
            if (fields[1] == fields[2])
            {
                esi(self, 1u);
            }
            source = fields[0] + index;
        }
        else if (fields[1] == fields[2])
        {
            esi(self, 1u);
        }
        OctreeModel.OCT_NODE** target = fields[1];
        bool constructed = false;
        try
        {
            // A null target skips the write, but the end word still advances below.
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            // delete runs only if the write above did not complete, that is, when an exception
            // left the slot unconstructed.
            if (!constructed)
            {
                delete((void*)target, (void*)target);
            }
        }
        // Advances the end word by one 4-byte pointer.
        fields[1] = fields[1] + 1;
    }

    internal unsafe static void ClearCsVector(std.cs* self)
    {
        // Sets the end word back to the start without deleting anything, so the allocated storage
        // can be reused.
        fpn((std._Container_base0*)self);
        *(int*)((int)self + 4) = *(int*)self;
    }

    internal unsafe static void MapViewMeshVectorDestroy(std.yt* self)
    {
        MapViewMeshVectorTidy(self);
    }

    /// <summary>
    /// Follows the same steps as OctNodeVectorPushBack for MapViewMesh pointers, with esl as the
    /// call made when the vector is full.
    /// </summary>
    internal unsafe static void MapViewMeshVectorPushBack(std.yt* self, MapViewMesh** _Val)
    {
        MapViewMesh*** fields = (MapViewMesh***)self;
        MapViewMesh** source = _Val;
        // A _Val inside the live range is turned into an index and re-resolved after esl, so it
        // stays valid even if the start word changes.
        if (_Val < fields[1] && fields[0] <= _Val)
        {
            long index = _Val - fields[0];
            if (fields[1] == fields[2])
            {
                esl(self, 1u);
            }
            source = fields[0] + index;
        }
        else if (fields[1] == fields[2])
        {
            esl(self, 1u);
        }
        MapViewMesh** target = fields[1];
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
        // Moves the end past the newly written pointer.
        fields[1] = fields[1] + 1;
    }

    internal unsafe static void PolygonVectorDestroy(std.es* self)
    {
        PolygonVectorTidy(self);
    }

    /// <summary>
    /// Appends a copy of a 16-byte POLYGON. The first int is copied directly, and the member at
    /// byte 4 is copied by etc.
    /// </summary>
    internal unsafe static void PolygonVectorPushBack(std.es* self, POLYGON* _Val)
    {
        POLYGON** fields = (POLYGON**)self;
        POLYGON* source = _Val;
        if (_Val < fields[1] && fields[0] <= _Val)
        {
            // The byte offset is shifted right by 4 to give an element index: a _Val 48 bytes past
            // the start is index 3.
            long index = ((byte*)_Val - (byte*)fields[0]) >> 4;
            if (fields[1] == fields[2])
            {
                esp(self, 1u);
            }
            // Rebuilds the source from the possibly changed start word after esp has run.
            source = (POLYGON*)((byte*)fields[0] + index * 16);
        }
        else if (fields[1] == fields[2])
        {
            esp(self, 1u);
        }
        POLYGON* target = fields[1];
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *(int*)target = *(int*)source;
                etc((std.ev*)((byte*)target + 4), (std.ev*)((byte*)source + 4));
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
        // The end advances by one 16-byte POLYGON.
        fields[1] = (POLYGON*)((byte*)fields[1] + 16);
    }

    /// <summary>
    /// Pulls the end word back by _Count elements of 80 bytes each, so _Count = 2 moves it back 160
    /// bytes. No per-element cleanup runs.
    /// </summary>
    internal unsafe static void VertexVectorShrink(std.ev* self, uint _Count)
    {
        *(int*)((int)self + 4) = *(int*)((int)self + 4) - (int)(_Count * 80u);
    }

    internal unsafe static void VertexVectorClear(std.ev* self)
    {
        fpn((std._Container_base0*)self);
        *(int*)((int)self + 4) = *(int*)self;
    }

    internal unsafe static void OctNodeVectorDestroyRange(std.cr* self, OctreeModel.OCT_NODE** _First, OctreeModel.OCT_NODE** _Last)
    {
    }

    /// <summary>
    /// Does nothing when the start word is 0. Otherwise it frees the block and zeroes all three
    /// words, so a second call is harmless.
    /// </summary>
    internal unsafe static void OctNodeVectorTidy(std.cr* self)
    {
        if (*(int*)self != 0)
        {
            fpn((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((int)self + 4) = 0;
            *(int*)((int)self + 8) = 0;
        }
    }

    internal unsafe static void MapViewMeshVectorDestroyRange(std.yt* self, MapViewMesh** _First, MapViewMesh** _Last)
    {
    }

    /// <summary>
    /// Frees storage in the same way as OctNodeVectorTidy, leaving the vector with three zero
    /// words.
    /// </summary>
    internal unsafe static void MapViewMeshVectorTidy(std.yt* self)
    {
        if (*(int*)self != 0)
        {
            fpn((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((int)self + 4) = 0;
            *(int*)((int)self + 8) = 0;
        }
    }

    internal unsafe static uint PolygonVectorCapacity(std.es* self)
    {
        // Capacity is the span from start to the storage limit in 16-byte elements: 64 bytes gives
        // 4.
        return (uint)(*(int*)((int)self + 8) - *(int*)self >> 4);
    }

    /// <summary>
    /// Unlike the pointer-vector tidies, this one destroys each polygon's member at byte 4 before
    /// freeing the block.
    /// </summary>
    internal unsafe static void PolygonVectorTidy(std.es* self)
    {
        if (*(int*)self != 0)
        {
            fpn((std._Container_base0*)self);
            PolygonVectorDestroyRange(self, (POLYGON*)*(int*)self, (POLYGON*)*(int*)((int)self + 4));
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((int)self + 4) = 0;
            *(int*)((int)self + 8) = 0;
        }
    }

    /// <summary>
    /// Stores only the element pointer; the _Pvector argument is ignored.
    /// </summary>
    internal unsafe static std.yq* PolygonIteratorConstruct(std.yq* self, POLYGON* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal unsafe static void PolygonVectorDestroyRange(std.es* self, POLYGON* _First, POLYGON* _Last)
    {
        // Steps through the range in 16-byte strides and calls cjr on the member at byte 4 of each
        // polygon. An empty range, where _First equals _Last, does nothing.
        for (POLYGON* ptr = _First; ptr != _Last; ptr = (POLYGON*)((byte*)ptr + 16))
        {
            cjr((std.ev*)((byte*)ptr + 4));
        }
    }

    internal unsafe static std.yw* MapViewMeshIteratorConstruct(std.yw* self, MapViewMesh** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal unsafe static std.yv* PolygonVectorBegin(std.es* self, std.yv* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    [SpecialName]
    internal unsafe static POLYGON* PolygonCopyConstruct(POLYGON* self, POLYGON* source)
    {
        *(int*)self = *(int*)source;
        // Copies the member at byte 4 through etc rather than bitwise, matching
        // PolygonVectorPushBack.
        etc((std.ev*)((byte*)self + 4), (std.ev*)((byte*)source + 4));
        return self;
    }

    internal unsafe static POLYGON* RotatePolygons(POLYGON* _First, POLYGON* _Mid, POLYGON* _Last)
    {
        // Rotation is skipped when either half is empty, since the order would not change.
        if (_First != _Mid && _Mid != _Last)
        {
            RotatePolygonsByCycles(_First, _Mid, _Last, null, null);
        }
        // Returns where the element that started at _First ends up, _First + (_Last - _Mid): with
        // 5 polygons and _Mid at index 2, this is _First + 3.
        return (POLYGON*)((((nint)_Last - (nint)_Mid) >> 4) * 16 + (nint)_First);
    }

    internal unsafe static VERTEX* UninitializedCopyVertices(VERTEX* _First, VERTEX* _Last, VERTEX* _Dest, std.ez* _Al)
    {
        std._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(std._Nonscalar_ptr_iterator_tag);
        // Passes a default non-scalar tag, so the element-wise copy overload of eti is selected.
        return eti(_First, _Last, _Dest, _Al, nonscalar_ptr_iterator_tag);
    }

    internal unsafe static POLYGON* UninitializedCopyPolygons(POLYGON* _First, POLYGON* _Last, POLYGON* _Dest, std.za* _Al)
    {
        std._Nonscalar_ptr_iterator_tag nonscalar_ptr_iterator_tag = default(std._Nonscalar_ptr_iterator_tag);
        // Passes a default non-scalar tag to etj in the same way as for vertices.
        return etj(_First, _Last, _Dest, _Al, null, nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Zeroes the 32 bytes starting at byte 48 of the vertex, as four int/float pairs, and leaves
    /// every other byte as it was.
    /// </summary>
    internal unsafe static void ConstructVertex(std.ey* self, VERTEX* _Ptr)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                byte* ptr = (byte*)_Ptr + 48;
                *(int*)ptr = 0;
                *(float*)(ptr + 4) = 0f;
                *(int*)(ptr + 8) = 0;
                *(float*)(ptr + 12) = 0f;
                *(int*)(ptr + 16) = 0;
                *(float*)(ptr + 20) = 0f;
                *(int*)(ptr + 24) = 0;
                *(float*)(ptr + 28) = 0f;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // Runs only if the zeroing above did not complete.
                delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }

    internal unsafe static OctreeModel.OCT_NODE** CopyOctNodes(OctreeModel.OCT_NODE** _First, OctreeModel.OCT_NODE** _Last, OctreeModel.OCT_NODE** _Dest, std.cw* _ParameterName0, OctreeModel.OCT_NODE** _ParameterName1, std._Scalar_ptr_iterator_tag _ParameterName2)
    {
        // The byte count is the element count times 4 pointer bytes. memmove allows _Dest to
        // overlap the source range.
        uint num = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        // Returns one past the last written slot: copying 3 pointers moves 12 bytes and returns
        // _Dest + 3.
        return (OctreeModel.OCT_NODE**)((byte*)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    internal unsafe static MapViewMesh** CopyMapViewMeshes(MapViewMesh** _First, MapViewMesh** _Last, MapViewMesh** _Dest, std.yx* _ParameterName0, MapViewMesh** _ParameterName1, std._Scalar_ptr_iterator_tag _ParameterName2)
    {
        uint num = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (MapViewMesh**)((byte*)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Rotates [_First, _Last) so that _Mid becomes first, by walking the position cycles that a
    /// shift of shiftCount creates.
    /// </summary>
    internal unsafe static void RotatePolygonsByCycles(POLYGON* _First, POLYGON* _Mid, POLYGON* _Last, int* _ParameterName0, POLYGON* _ParameterName1)
    {
        int shiftCount = (int)(((nint)_Mid - (nint)_First) >> 4);
        int totalCount = (int)(((nint)_Last - (nint)_First) >> 4);
        int factor = totalCount;
        int remainder = shiftCount;
        // Euclid's algorithm leaves gcd(totalCount, shiftCount) in factor, which is the number of
        // separate cycles. For 6 elements and a shift of 4 it yields 2.
        while (remainder != 0)
        {
            int next = factor % remainder;
            factor = remainder;
            remainder = next;
        }
        // A zero shift leaves factor equal to totalCount, so nothing is moved.
        if (factor < totalCount && 0 < factor)
        {
            int shift = shiftCount * 16;
            // Cycles are started from index factor downward to index 1, one start per residue
            // class modulo the gcd.
            POLYGON* hole = (POLYGON*)((byte*)_First + factor * 16);
            do
            {
                POLYGON* current = hole;
                POLYGON* following;
                if ((byte*)hole + shift != (byte*)_Last)
                {
                    following = (POLYGON*)((byte*)hole + shift);
                }
                else
                {
                    following = _First;
                }
                do
                {
                    etp(current, following);
                    current = following;
                    // Advances following by shiftCount positions modulo totalCount. With 6
                    // elements and a shift of 4, the cycle from index 2 visits 0, then 4, then
                    // returns to 2.
                    int rest = (int)(((nint)_Last - (nint)following) >> 4);
                    if (shiftCount < rest)
                    {
                        following = (POLYGON*)((byte*)following + shift);
                    }
                    else
                    {
                        // Wraps around when fewer than shiftCount elements remain before _Last:
                        // from index 4 with rest 2, the walk continues at index 4 - 2 = 2.
                        following = (POLYGON*)((byte*)_First + (shiftCount - rest) * 16);
                    }
                }
                while (following != hole);
                factor--;
                hole = (POLYGON*)((byte*)hole - 16);
            }
            while (factor > 0);
        }
    }

    /// <summary>
    /// Orders bone polygons lexicographically by the twelve uints starting at byte 4. Only when all
    /// twelve are equal does the first uint break the tie.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BonePolygonLess(OptimizeMesh.O_BONE_POLYGON* self, OptimizeMesh.O_BONE_POLYGON* l, OptimizeMesh.O_BONE_POLYGON* r)
    {
        uint* left = (uint*)((byte*)l + 4);
        uint* right = (uint*)((byte*)r + 4);
        for (uint index = 0u; index < 12u; index++)
        {
            if (left[index] < right[index])
            {
                return true;
            }
            if (left[index] > right[index])
            {
                return false;
            }
        }
        return *(uint*)l < *(uint*)r;
    }

    internal unsafe static OptimizeMesh.O_FACE* FaceConstruct(OptimizeMesh.O_FACE* self, uint i0, uint i1, uint i2)
    {
        // The three indices go to bytes 4, 8 and 12, and the leading word is cleared to 0.
        uint* ptr = (uint*)((byte*)self + 4);
        *ptr = i0;
        ptr[1] = i1;
        ptr[2] = i2;
        *(int*)self = 0;
        return self;
    }

    internal unsafe static Mix.Tool.Win32.Object.TYPE OptimizeMeshGetType(OptimizeMesh* self)
    {
        return Mix.Tool.Win32.Object.TYPE.SYS_OBJ_OPTIMIZE_MESH;
    }

    internal unsafe static DrawObject* OptimizeMeshGetDrawObject(OptimizeMesh* self)
    {
        // Returns the pointer stored at byte 28 without checking it.
        return *(DrawObject**)((byte*)self + 28);
    }

    internal unsafe static Node* OptimizeMeshGetNode(OptimizeMesh* self)
    {
        // Returns the pointer stored at byte 36 without checking it.
        return *(Node**)((byte*)self + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool OptimizeMeshIsUpdatable(OptimizeMesh* self)
    {
        return false;
    }

    /// <summary>
    /// Returns 0 for any name and matrix, as does the wide-character overload below.
    /// </summary>
    internal unsafe static uint OptimizeMeshAddBone(OptimizeMesh* self, sbyte* pName, D3DXMATRIX* offsetMat)
    {
        return 0u;
    }

    internal unsafe static uint OptimizeMeshAddBone(OptimizeMesh* self, char* pName, D3DXMATRIX* offsetMat)
    {
        return 0u;
    }

    internal unsafe static uint OptimizeMeshGetBoneCount(OptimizeMesh* self)
    {
        return 0u;
    }

    internal unsafe static D3DXMATRIX* OptimizeMeshGetBoneMatrices(OptimizeMesh* self)
    {
        return null;
    }

    internal unsafe static OptimizeMesh.BONE* OptimizeMeshGetBone(OptimizeMesh* self, uint index)
    {
        return null;
    }

    internal unsafe static OptimizeMesh.BONE* OptimizeMeshFindBone(OptimizeMesh* self, char* pName)
    {
        return null;
    }

    internal unsafe static void OptimizeMeshAddPolygon(OptimizeMesh* self, POLYGON* polygon)
    {
        // Copies the polygon into the vector at byte 40 through PolygonVectorPushBack, so the
        // caller keeps ownership of the argument.
        PolygonVectorPushBack((std.es*)((byte*)self + 40), polygon);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool OptimizeMeshSetMaterial(OptimizeMesh* self, int start, int count, int material)
    {
        std.es* polygons = (std.es*)((byte*)self + 40);
        // The polygon count is the byte span divided by 16.
        int size = *(int*)((byte*)polygons + 4) - *(int*)polygons >> 4;
        // The range must fit inside the vector: with 10 polygons, start 8 with count 2 passes, but
        // count 3 returns false. Count 0 with a valid start returns true and writes nothing.
        if (0 <= start && size > start && size >= start + count)
        {
            POLYGON* ptr = (POLYGON*)(start * 16 + *(int*)polygons);
            POLYGON* end = (POLYGON*)((byte*)ptr + count * 16);
            for (; ptr != end; ptr = (POLYGON*)((byte*)ptr + 16))
            {
                *(int*)ptr = material;
            }
            return true;
        }
        return false;
    }

    internal unsafe static std.es* OptimizeMeshGetPolygons(OptimizeMesh* self)
    {
        return (std.es*)((byte*)self + 40);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool OptimizeMeshBuild(OptimizeMesh* self, OptimizeMesh.BUILD_CONFIG* cfg)
    {
        bool result = false;
        // The first int of cfg selects the build: 0 calls euk, 1 calls eum, and any other value
        // returns false.
        int mode = *(int*)cfg;
        if (mode != 0)
        {
            if (mode == 1)
            {
                result = eum(self, cfg);
            }
        }
        else
        {
            result = euk(self, cfg);
        }
        return result;
    }

    internal unsafe static OptimizeMesh.VERTEX* OptimizeMeshVertexConstruct(OptimizeMesh.VERTEX* self)
    {
        return self;
    }

    internal unsafe static void OptimizeMeshMaterialDestroy(OptimizeMesh.O_MATERIAL* self)
    {
        exa((std.uo*)((byte*)self + 4));
    }

    internal unsafe static void OptimizeMeshSubsetDestroy(OptimizeMesh.SUBSET* self)
    {
        TidyZjVector((std.zj*)((byte*)self + 44));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool OptimizeMeshWriteVertexData(OptimizeMesh* self, Mix.Tool.Win32.File.OutputStream* output)
    {
        // A zero word at byte 96 makes the call return false without writing anything to output.
        uint num = *(uint*)((byte*)self + 96);
        if (num != 0u)
        {
            return chv(output, fjv(*(int*)((byte*)self + 96)), fjw(num));
        }
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool OptimizeMeshWriteIndexData(OptimizeMesh* self, Mix.Tool.Win32.File.OutputStream* output)
    {
        // A zero word at byte 100 makes the call return false without writing anything to output.
        uint num = *(uint*)((int)self + 100);
        if (num != 0u)
        {
            return chv(output, cvb((IndexBuffer*)*(int*)((int)self + 100)), cvc((IndexBuffer*)num));
        }
        return false;
    }

    internal unsafe static uint OptimizeMeshGetPolygonCount(OptimizeMesh* self)
    {
        // Counts 16-byte polygons between the words at bytes 40 and 44.
        return (uint)(*(int*)((byte*)self + 44) - *(int*)((byte*)self + 40) >> 4);
    }

    internal unsafe static uint OptimizeMeshGetVertexCount(OptimizeMesh* self)
    {
        // Vertices occupy 92 bytes each, so a span of 184 bytes gives 2.
        return (uint)((*(int*)((byte*)self + 64) - *(int*)((byte*)self + 60)) / 92);
    }

    internal unsafe static uint OptimizeMeshGetIndexCount(OptimizeMesh* self)
    {
        // Counts 4-byte indices between the words at bytes 72 and 76.
        return (uint)(*(int*)((byte*)self + 76) - *(int*)((byte*)self + 72) >> 2);
    }

    internal unsafe static uint OptimizeMeshGetSubsetCount(OptimizeMesh* self)
    {
        // Subsets occupy 56 bytes each, measured between the words at bytes 84 and 88.
        return (uint)((*(int*)((byte*)self + 88) - *(int*)((byte*)self + 84)) / 56);
    }

    internal unsafe static void DestroyZkVector(std.zk* self)
    {
        ewx(self);
    }

    internal unsafe static uint GetZkVectorSize(std.zk* self)
    {
        // Reports the element count using 16-byte elements.
        return (uint)(*(int*)((int)self + 4) - *(int*)self >> 4);
    }

    /// <summary>
    /// Follows the same steps as the other push-backs, with 88-byte material blocks copied by eup
    /// and ewz called when the vector is full.
    /// </summary>
    internal unsafe static void MaterialBlockVectorPushBack(std.uo* self, OptimizeMesh.O_MATERIAL_BLOCK* _Val)
    {
        OptimizeMesh.O_MATERIAL_BLOCK** fields = (OptimizeMesh.O_MATERIAL_BLOCK**)self;
        OptimizeMesh.O_MATERIAL_BLOCK* source = _Val;
        if (_Val < fields[1] && fields[0] <= _Val)
        {
            // Divides the byte offset by 88 to get the index: an address 176 bytes past the start
            // is index 2.
            long index = ((byte*)_Val - (byte*)fields[0]) / 88;
            if (fields[1] == fields[2])
            {
                ewz(self, 1u);
            }
            source = (OptimizeMesh.O_MATERIAL_BLOCK*)((byte*)fields[0] + index * 88);
        }
        else if (fields[1] == fields[2])
        {
            ewz(self, 1u);
        }
        OptimizeMesh.O_MATERIAL_BLOCK* target = fields[1];
        bool constructed = false;
        try
        {
            if (target != null)
            {
                eup(target, source);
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
        // Advances the end word by one 88-byte block.
        fields[1] = (OptimizeMesh.O_MATERIAL_BLOCK*)((byte*)fields[1] + 88);
    }

    internal unsafe static void MaterialBlockVectorDestroy(std.uo* self)
    {
        exa(self);
    }

    internal unsafe static void DestroyZiVector(std.zi* self)
    {
        exd(self);
    }

    internal unsafe static void DestroyQbVector(std.qb* self)
    {
        exg(self);
    }

    internal unsafe static void DestroyElVector(std.el* self)
    {
        exk(self);
    }

    internal unsafe static void ClearElVector(std.el* self)
    {
        fpn((std._Container_base0*)self);
        // Unlike the other clears, this one runs exi over the live materials before the end word
        // is reset.
        exi(self, (OptimizeMesh.O_MATERIAL*)*(int*)self, (OptimizeMesh.O_MATERIAL*)*(int*)((int)self + 4));
        *(int*)((int)self + 4) = *(int*)self;
    }

    internal unsafe static void DestroyZmVector(std.zm* self)
    {
        exn(self);
    }

    internal unsafe static void ClearZmVector(std.zm* self)
    {
        fpn((std._Container_base0*)self);
        *(int*)((int)self + 4) = *(int*)self;
    }

    internal unsafe static void DestroyZnVector(std.zn* self)
    {
        exq(self);
    }

    internal unsafe static void DestroyZoVector(std.zo* self)
    {
        ext(self);
    }

    internal unsafe static std.ze* GetZoVectorEnd(std.zo* self, std.ze* result)
    {
        *(int*)result = *(int*)((int)self + 4);
        return result;
    }

    internal unsafe static void ClearZoVector(std.zo* self)
    {
        fpn((std._Container_base0*)self);
        *(int*)((int)self + 4) = *(int*)self;
    }

    /// <summary>
    /// Zeroes all three words, so the new vector starts empty with no storage.
    /// </summary>
    internal unsafe static std.zq* ConstructZqVector(std.zq* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal unsafe static void DestroyZqVector(std.zq* self)
    {
        exy(self);
    }

    internal unsafe static void ClearZqVector(std.zq* self)
    {
        fpn((std._Container_base0*)self);
        *(int*)((int)self + 4) = *(int*)self;
    }

    /// <summary>
    /// Zeroes the three words in the same way as ConstructZqVector.
    /// </summary>
    internal unsafe static std.zr* ConstructZrVector(std.zr* self)
    {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        return self;
    }

    internal unsafe static void DestroyZrVector(std.zr* self)
    {
        eya(self);
    }

    internal unsafe static void ClearZrVector(std.zr* self)
    {
        fpn((std._Container_base0*)self);
        *(int*)((int)self + 4) = *(int*)self;
    }

    internal unsafe static void TidyZjVector(std.zj* self)
    {
        // Uses the same guard and zeroing as the other tidies, so calling it on an already tidied
        // or unallocated vector does nothing.
        if (*(int*)self != 0)
        {
            fpn((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((int)self + 4) = 0;
            *(int*)((int)self + 8) = 0;
        }
    }
}
