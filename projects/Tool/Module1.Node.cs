/*
 * Helpers for a scene node, its shapes and an object mesh, plus the vector and iterator routines
 * they rely on. Each helper reads or writes raw memory at fixed byte offsets from the pointer it
 * is given, so every offset must match the layout of the structure behind it. The shape statistics
 * follow a fixed order: AccumulateCenter over every vertex list, then FinishCenter, then
 * AccumulateCovariance, then AccumulateBounds. All of them share one SHAPE_CONTEXT, which holds a
 * count at offset 0, a sum or centre at 4, six covariance sums at 16, an axis matrix at 104 and
 * extents at 168 and 180. Each container is handled as three pointers: begin, end and end of
 * storage.
 */
using Mix.Tool.Win32.Graphics;

internal partial class Module1 {
    internal static unsafe void Tidy(std.th* vector) {
        // The container is treated as three pointers: begin, end and end of storage.
        void** items = (void**)vector;
        // A null begin means no storage is held, so a second Tidy call on the same vector does
        // nothing.
        if (items[0] != null) {
            fpn((std._Container_base0*)vector);
            delete(items[0]);
            // All three pointers are cleared so that later size and capacity math gives zero.
            items[0] = null;
            items[1] = null;
            items[2] = null;
        }
    }

    internal static unsafe std.td* InitIterator(std.td* iterator, VECTOR_KEY* pointer, std._Container_base0* vector) {
        *(VECTOR_KEY**)iterator = pointer;
        return iterator;
    }

    internal static unsafe std.te* InitIterator(std.te* iterator, QUATERNION_KEY* pointer, std._Container_base0* vector) {
        *(QUATERNION_KEY**)iterator = pointer;
        return iterator;
    }

    // Returns the first key whose time is greater than the given time.
    internal static unsafe VECTOR_KEY* UpperBound(VECTOR_KEY* first, VECTOR_KEY* last, float* value, VECTOR_KEY predicate, int* unused) {
        // Binary search that reads the first float of each key as its time, so the keys must be
        // sorted by ascending time. If the range is empty it returns first, and if the time is at
        // or past every key it returns last. For example, with times 0, 1, 2 and a value of 1 it
        // returns the key with time 2.
        int count = (int)(last - first);
        float time = *value;
        while (0 < count) {
            int half = count / 2;
            VECTOR_KEY* middle = first + half;
            // Equal times move the search to the right, which is what makes this an upper bound
            // and not a lower bound.
            if (!(time < *(float*)middle)) {
                first = middle + 1;
                // The middle key is dropped along with the left half.
                count = count - half - 1;
            } else {
                count = half;
            }
        }
        return first;
    }

    // Returns the first key whose time is greater than the given time.
    internal static unsafe QUATERNION_KEY* UpperBound(QUATERNION_KEY* first, QUATERNION_KEY* last, float* value, QUATERNION_KEY predicate, int* unused) {
        // The same search as the VECTOR_KEY overload, stepping in QUATERNION_KEY units. The time
        // must still be the first float of each key.
        int count = (int)(last - first);
        float time = *value;
        while (0 < count) {
            int half = count / 2;
            QUATERNION_KEY* middle = first + half;
            if (!(time < *(float*)middle)) {
                first = middle + 1;
                count = count - half - 1;
            } else {
                count = half;
            }
        }
        return first;
    }

    internal static unsafe void NodeSetMesh(Node* node, int index, Mesh* mesh) {
        *(int*)((byte*)node + 52) = 2;
        *(int*)((byte*)node + 56) = index;
        *(Mesh**)((byte*)node + 60) = mesh;
    }

    internal static unsafe void NodeResetMesh(Node* node) {
        *(int*)((byte*)node + 52) = 1;
        *(int*)((byte*)node + 56) = -1;
        *(Mesh**)((byte*)node + 60) = null;
    }

    internal static unsafe int NodeGetShapeCount(Node* node) {
        BASE_SHAPE** shapes = (BASE_SHAPE**)((byte*)node + 80);
        // Pointer subtraction counts BASE_SHAPE elements, not bytes.
        return (int)(shapes[1] - shapes[0]);
    }

    internal static unsafe BASE_SHAPE* NodeGetShape(Node* node, int index) {
        // A negative index or one at or past the count gives null, so callers must check the
        // result.
        if (index >= 0) {
            BASE_SHAPE** shapes = (BASE_SHAPE**)((byte*)node + 80);
            if (shapes[1] - shapes[0] > index) {
                return shapes[0] + index;
            }
        }
        return null;
    }

    internal static unsafe Node.ATTRIBUTE NodeGetAttribute(Node* node) {
        // Reads back the raw value stored by NodeSetMesh or NodeResetMesh. Since the value is cast
        // without a check, any other stored integer passes straight through.
        return (Node.ATTRIBUTE)(*(int*)((byte*)node + 52));
    }

    internal static unsafe int NodeGetId(Node* node) {
        return *(int*)((byte*)node + 8);
    }

    internal static unsafe int NodeGetMeshIndex(Node* node) {
        // After NodeResetMesh this returns -1.
        return *(int*)((byte*)node + 56);
    }

    internal static unsafe Mesh* NodeGetMesh(Node* node) {
        return *(Mesh**)((byte*)node + 60);
    }

    internal static unsafe void NodeSetPartDesigner(Node* node, Mix.Tool.Win32.Dynamics.Design.Part* partDesigner) {
        *(Mix.Tool.Win32.Dynamics.Design.Part**)((byte*)node + 64) = partDesigner;
    }

    internal static unsafe Mix.Tool.Win32.Dynamics.Design.Part* NodeGetPartDesigner(Node* node) {
        return *(Mix.Tool.Win32.Dynamics.Design.Part**)((byte*)node + 64);
    }

    internal static unsafe Node* NodeGetParent(Node* node) {
        return *(Node**)((byte*)node + 36);
    }

    internal static unsafe int NodeGetChildCount(Node* node) {
        Node*** children = (Node***)((byte*)node + 40);
        return (int)(children[1] - children[0]);
    }

    /// <summary>
    /// The getters in this group return pointers into the node, not copies, so writing through them
    /// changes the node itself.
    /// </summary>
    internal static unsafe D3DXVECTOR3* NodeGetLocalScaling(Node* node) {
        return (D3DXVECTOR3*)((byte*)node + 92);
    }

    internal static unsafe D3DXQUATERNION* NodeGetLocalRotation(Node* node) {
        return (D3DXQUATERNION*)((byte*)node + 104);
    }

    internal static unsafe D3DXVECTOR3* NodeGetLocalTranslation(Node* node) {
        return (D3DXVECTOR3*)((byte*)node + 120);
    }

    internal static unsafe D3DXMATRIX* NodeGetLocalMatrix(Node* node) {
        return (D3DXMATRIX*)((byte*)node + 132);
    }

    internal static unsafe D3DXVECTOR3* NodeGetDefaultScaling(Node* node) {
        return (D3DXVECTOR3*)((byte*)node + 196);
    }

    internal static unsafe D3DXQUATERNION* NodeGetDefaultRotation(Node* node) {
        return (D3DXQUATERNION*)((byte*)node + 208);
    }

    internal static unsafe D3DXVECTOR3* NodeGetDefaultTranslation(Node* node) {
        return (D3DXVECTOR3*)((byte*)node + 224);
    }

    internal static unsafe D3DXMATRIX* NodeGetDefaultMatrix(Node* node) {
        return (D3DXMATRIX*)((byte*)node + 236);
    }

    internal static unsafe D3DXVECTOR3* NodeGetBlendTranslation(Node* node) {
        // This is the same field that NodeBlend moves at offset 328, so it shows the blended
        // translation as it stands now.
        return (D3DXVECTOR3*)((byte*)node + 328);
    }

    // Moves the blended pose towards the given transform by the given ratio.
    internal static unsafe void NodeBlend(Node* node, D3DXVECTOR3* scaling, D3DXQUATERNION* rotation, D3DXVECTOR3* translation, float ratio) {
        // Scaling and translation are blended with current + (target - current) * ratio. A ratio
        // of 0 keeps the current value and 1 reaches the target. For example, 2 moving toward 4
        // with ratio 0.25 gives 2.5.
        float* currentScaling = (float*)((byte*)node + 300);
        float* targetScaling = (float*)scaling;
        currentScaling[0] = (targetScaling[0] - currentScaling[0]) * ratio + currentScaling[0];
        currentScaling[1] = (targetScaling[1] - currentScaling[1]) * ratio + currentScaling[1];
        currentScaling[2] = (targetScaling[2] - currentScaling[2]) * ratio + currentScaling[2];

        // Rotation is blended with D3DX spherical interpolation. Output and first input are the
        // same field, so the blend happens in place.
        D3DXQuaternionSlerp((D3DXQUATERNION*)((byte*)node + 312), (D3DXQUATERNION*)((byte*)node + 312), rotation, ratio);

        float* currentTranslation = (float*)((byte*)node + 328);
        float* targetTranslation = (float*)translation;
        currentTranslation[0] = (targetTranslation[0] - currentTranslation[0]) * ratio + currentTranslation[0];
        currentTranslation[1] = (targetTranslation[1] - currentTranslation[1]) * ratio + currentTranslation[1];
        currentTranslation[2] = (targetTranslation[2] - currentTranslation[2]) * ratio + currentTranslation[2];
    }

    internal static unsafe D3DXMATRIX* NodeGetWorldMatrix(Node* node) {
        // Returns a pointer into the node. The value is only current if NodeUpdate has run for
        // this node.
        return (D3DXMATRIX*)((byte*)node + 404);
    }

    internal static unsafe void NodeUpdate(Node* node, D3DXMATRIX* parentWorldMat) {
        // eep gets the parent world matrix, and eeq runs only after it returns.
        eep(node, parentWorldMat);
        eeq(node);
    }

    // Adds the vertices to the running sum used for the centre.
    internal static unsafe void AccumulateCenter(std.ib* vertices, Node.SHAPE_CONTEXT* ctx) {
        // The vertex list is read as begin and end pointers, and each vertex in that range is
        // visited.
        D3DXVECTOR3** items = (D3DXVECTOR3**)vertices;
        int* count = (int*)ctx;
        // The sum lives at offset 4, the same slot that FinishCenter later turns into the centre.
        float* sum = (float*)((byte*)ctx + 4);
        for (D3DXVECTOR3* vertex = items[0]; vertex != items[1]; vertex++) {
            float* position = (float*)vertex;
            sum[0] = sum[0] + position[0];
            sum[1] = position[1] + sum[1];
            sum[2] = sum[2] + position[2];
            *count = *count + 1;
        }
    }

    // Turns the running sum into the average position.
    internal static unsafe void FinishCenter(Node.SHAPE_CONTEXT* ctx) {
        // This reads the int count from AccumulateCenter as unsigned. A zero count leaves the sum
        // unchanged, which avoids a division by zero.
        uint count = *(uint*)ctx;
        if (count != 0u) {
            // Multiplying by the reciprocal gives the average. For example, a sum of (6, 3, 0)
            // over 3 vertices becomes (2, 1, 0).
            float inverse = (float)(1.0 / (float)count);
            float* center = (float*)((byte*)ctx + 4);
            center[0] = center[0] * inverse;
            center[1] = center[1] * inverse;
            center[2] = center[2] * inverse;
        }
    }

    // Adds the vertices to the covariance sums around the centre.
    internal static unsafe void AccumulateCovariance(std.ib* vertices, Node.SHAPE_CONTEXT* ctx) {
        D3DXVECTOR3** items = (D3DXVECTOR3**)vertices;
        // Offset 4 holds the centre only once FinishCenter has run. Called earlier, the deviations
        // would be taken from the raw sum.
        float* center = (float*)((byte*)ctx + 4);
        // The six sums are stored in this order: xx, yy, zz, xy, xz, yz. They are added up over
        // all lists but are not divided by the count here.
        float* sums = (float*)((byte*)ctx + 16);
        // The centre is copied into locals once, before the vertex loop.
        float centerX = center[0];
        float centerY = center[1];
        float centerZ = center[2];
        for (D3DXVECTOR3* vertex = items[0]; vertex != items[1]; vertex++) {
            float* position = (float*)vertex;
            float dx = position[0] - centerX;
            float dy = position[1] - centerY;
            float dz = position[2] - centerZ;
            sums[0] = dx * dx + sums[0];
            sums[1] = dy * dy + sums[1];
            sums[2] = dz * dz + sums[2];
            sums[3] = dy * dx + sums[3];
            sums[4] = dx * dz + sums[4];
            sums[5] = dy * dz + sums[5];
        }
    }

    // Widens the extents along the axes of the context's rotation.
    internal static unsafe void AccumulateBounds(std.ib* vertices, Node.SHAPE_CONTEXT* ctx) {
        D3DXVECTOR3** items = (D3DXVECTOR3**)vertices;
        // The matrix at offset 104 uses a stride of four floats. Each column of its upper 3x3 part
        // is treated as one axis.
        float* axes = (float*)((byte*)ctx + 104);
        // Minimum and maximum are only ever pulled outward. The caller must set them to starting
        // values before the first list, or old extents carry over.
        float* minimum = (float*)((byte*)ctx + 168);
        float* maximum = (float*)((byte*)ctx + 180);
        float m11 = axes[0], m21 = axes[4], m31 = axes[8];
        float m12 = axes[1], m22 = axes[5], m32 = axes[9];
        float m13 = axes[2], m23 = axes[6], m33 = axes[10];
        for (D3DXVECTOR3* vertex = items[0]; vertex != items[1]; vertex++) {
            float* position = (float*)vertex;
            float x = position[0];
            float y = position[1];
            float z = position[2];
            // Each of u, v and w is the dot product of the vertex with one column, which is the
            // row vector times matrix form.
            float u = x * m11 + y * m21 + z * m31;
            float v = x * m12 + y * m22 + z * m32;
            float w = x * m13 + y * m23 + z * m33;
            if (minimum[0] > u) {
                minimum[0] = u;
            }
            if (minimum[1] > v) {
                minimum[1] = v;
            }
            if (minimum[2] > w) {
                minimum[2] = w;
            }
            if (maximum[0] < u) {
                maximum[0] = u;
            }
            if (maximum[1] < v) {
                maximum[1] = v;
            }
            if (maximum[2] < w) {
                maximum[2] = w;
            }
        }
    }

    // Finds the largest off-diagonal element of the upper 3x3 part.
    internal static unsafe float FindMaxOffDiagonal(D3DXMATRIX* mat, int* p, int* q) {
        // The matrix is read row-major with a stride of 4, so element (row, column) is at row * 4
        // + column.
        float* elements = (float*)mat;
        // The search starts from element (0, 1), and the loop keeps only values that are strictly
        // greater. On a tie the earliest pair stays chosen.
        float max = System.Math.Abs(elements[1]);
        *p = 0;
        *q = 1;
        // Only the three pairs above the diagonal are checked: (0,1), (0,2) and (1,2). For
        // example, with absolute values 3, 2 and 3, the result is 3 at (0,1).
        for (int row = 0; row < 3; row++) {
            for (int column = row + 1; column < 3; column++) {
                float value = System.Math.Abs(elements[row * 4 + column]);
                if (value > max) {
                    max = value;
                    *p = row;
                    *q = column;
                }
            }
        }
        // The absolute value is returned, not the signed element. The pair indices come back
        // through p and q.
        return max;
    }

    internal static unsafe Mix.Tool.Win32.Object.TYPE NodeGetType(Node* node) {
        // Returns a constant, so node memory is never read.
        return Mix.Tool.Win32.Object.TYPE.GRAPHICS_NODE;
    }

    internal static unsafe void Destroy(std.ub* vector) {
        Tidy(vector);
    }

    internal static unsafe void PushBack(std.ub* vector, Node** value) {
        // value may point into this same vector. In that case the element is re-read by index
        // after efp, so the copy still finds it even if begin changes during that call.
        Node*** items = (Node***)vector;
        Node** last = items[1];
        // An element already inside the range is handled by position instead of through the
        // pointer passed in.
        if (value < last && items[0] <= value) {
            long index = value - items[0];
            // efp is called with 1 only when end has reached end of storage.
            if (last == items[2]) {
                efp(vector, 1u);
            }
            Node** slot = items[1];
            // Nothing is written if the end slot is null, but end still moves forward.
            if (slot != null) {
                *slot = items[0][index];
            }
            items[1] = items[1] + 1;
        } else {
            // This branch handles a value from outside the vector, which is copied straight
            // through its pointer.
            if (last == items[2]) {
                efp(vector, 1u);
            }
            Node** slot = items[1];
            if (slot != null) {
                *slot = *value;
            }
            items[1] = items[1] + 1;
        }
    }

    internal static unsafe std.ty* VectorBegin(std.ib* vector, std.ty* result) {
        *(D3DXVECTOR3**)result = ((D3DXVECTOR3**)vector)[0];
        return result;
    }

    internal static unsafe std.ty* VectorEnd(std.ib* vector, std.ty* result) {
        *(D3DXVECTOR3**)result = ((D3DXVECTOR3**)vector)[1];
        return result;
    }

    internal static unsafe void VectorClear(std.ib* vector) {
        // fpn runs first, and then end is set back to begin. Storage and capacity are kept, and
        // the plain vectors need no per-element teardown.
        fpn((std._Container_base0*)vector);
        D3DXVECTOR3** items = (D3DXVECTOR3**)vector;
        items[1] = items[0];
    }

    internal static unsafe void Destroy(std.ue* vector) {
        Tidy(vector);
    }

    internal static unsafe std.ua* VectorBegin(std.ue* vector, std.ua* result) {
        *(BASE_SHAPE**)result = ((BASE_SHAPE**)vector)[0];
        return result;
    }

    internal static unsafe std.ua* VectorEnd(std.ue* vector, std.ua* result) {
        *(BASE_SHAPE**)result = ((BASE_SHAPE**)vector)[1];
        return result;
    }

    internal static unsafe uint VectorSize(std.ue* vector) {
        BASE_SHAPE** items = (BASE_SHAPE**)vector;
        return (uint)(items[1] - items[0]);
    }

    internal static unsafe void Tidy(std.ub* vector) {
        void** items = (void**)vector;
        if (items[0] != null) {
            fpn((std._Container_base0*)vector);
            delete(items[0]);
            items[0] = null;
            items[1] = null;
            items[2] = null;
        }
    }

    /// <summary>
    /// This moves end back by count elements with no check. count must not be larger than the
    /// current size.
    /// </summary>
    internal static unsafe void VectorRemoveLast(std.ib* vector, uint count) {
        D3DXVECTOR3** items = (D3DXVECTOR3**)vector;
        items[1] = items[1] - count;
    }

    internal static unsafe void Tidy(std.ue* vector) {
        BASE_SHAPE** items = (BASE_SHAPE**)vector;
        // Unlike the plain Tidy overloads, this one runs DestroyRange on the live elements before
        // the block is freed.
        if (items[0] != null) {
            fpn((std._Container_base0*)vector);
            DestroyRange(vector, items[0], items[1]);
            delete(items[0]);
            items[0] = null;
            items[1] = null;
            items[2] = null;
        }
    }

    internal static unsafe std.ty* InitIterator(std.ty* iterator, D3DXVECTOR3* pointer, std._Container_base0* vector) {
        *(D3DXVECTOR3**)iterator = pointer;
        return iterator;
    }

    /// <summary>
    /// The elements are plain node pointers, so this range needs no per-element work.
    /// </summary>
    internal static unsafe void DestroyRange(std.ub* vector, Node** first, Node** last) {
    }

    internal static unsafe void DestroyRange(std.ue* vector, BASE_SHAPE* first, BASE_SHAPE* last) {
        for (BASE_SHAPE* shape = first; shape != last; shape++) {
            // Each shape gets cdt with true and 0, one at a time, from first up to but not
            // including last.
            cdt((std.bb*)shape, true, 0u);
        }
    }

    internal static unsafe std.tz* InitIterator(std.tz* iterator, BASE_SHAPE* pointer, std._Container_base0* vector) {
        *(BASE_SHAPE**)iterator = pointer;
        return iterator;
    }

    internal static unsafe std.uf* InitIterator(std.uf* iterator, Node** pointer, std._Container_base0* vector) {
        *(Node***)iterator = pointer;
        return iterator;
    }

    internal static unsafe BASE_SHAPE* Allocate(uint count, BASE_SHAPE* unused) {
        void* memory = null;
        if (count != 0u) {
            // 51130563 is the largest count for which count * 84 still fits in a uint
            // (4294967292). A larger count calls fpq and returns null instead of wrapping around.
            if (51130563u < count) {
                fpq();
                return null;
            }
            // Each BASE_SHAPE takes 84 bytes here. A count of zero allocates nothing and returns
            // null.
            memory = @new(count * 84u);
            if (memory == null) {
                fpq();
                return null;
            }
        }
        return (BASE_SHAPE*)memory;
    }

    internal static unsafe D3DXVECTOR3* Rotate(D3DXVECTOR3* first, D3DXVECTOR3* middle, D3DXVECTOR3* last) {
        // egu is only called when both parts are non-empty, since otherwise the rotation changes
        // nothing.
        if (first != middle && middle != last) {
            egu(first, middle, last, null, null);
        }
        // Returns where the element that started at first ends up. For example, with first at 0,
        // middle at 2 and last at 5, it returns index 3.
        return first + (last - middle);
    }

    internal static unsafe BASE_SHAPE* UninitializedCopy(BASE_SHAPE* first, BASE_SHAPE* last, BASE_SHAPE* destination, std.uj* allocator) {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        // The non-scalar tag is passed to egs along with the allocator.
        return egs(first, last, destination, allocator, null, tag);
    }

    internal static unsafe Node** UninitializedCopy(Node** first, Node** last, Node** destination, std.ug* allocator, Node** unused, std._Scalar_ptr_iterator_tag tag) {
        // Node pointers are copied as raw bytes. memmove allows the source and destination to
        // overlap.
        uint byteCount = (uint)((last - first) * sizeof(Node*));
        // Returns one past the last element written, counted in Node pointers.
        return (Node**)((byte*)memmove(destination, first, byteCount) + byteCount);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ObjectMeshIsEnabled(ObjectMesh* mesh) {
        // Always true. The mesh is never read.
        return true;
    }

    internal static unsafe void DestroyBone(OptimizeMesh.BONE* bone) {
        cdt((std.bb*)bone, true, 0u);
    }

    internal static unsafe uint ObjectMeshGetBoneCount(ObjectMesh* mesh) {
        // Bones are kept as a begin and end pair at offset 104, so the count is the element
        // difference.
        OptimizeMesh.BONE** bones = (OptimizeMesh.BONE**)((byte*)mesh + 104);
        return (uint)(bones[1] - bones[0]);
    }

    internal static unsafe D3DXMATRIX* ObjectMeshGetBoneMatrices(ObjectMesh* mesh) {
        D3DXMATRIX** matrices = (D3DXMATRIX**)((byte*)mesh + 116);
        // An empty matrix list gives null instead of the begin pointer.
        if (matrices[1] - matrices[0] == 0) {
            return null;
        }
        return matrices[0];
    }

    internal static unsafe OptimizeMesh.BONE* ObjectMeshGetBone(ObjectMesh* mesh, uint index) {
        // There is no bounds check. index is counted in BONE units from begin and must be below
        // ObjectMeshGetBoneCount.
        return *(OptimizeMesh.BONE**)((byte*)mesh + 104) + index;
    }

    internal static unsafe char* ObjectMeshGetName(ObjectMesh* mesh) {
        // The name comes from the node pointer stored at offset 36 of the mesh.
        return Node_GetName(*(Node**)((byte*)mesh + 36));
    }

    internal static unsafe Mix.Tool.Win32.Geometry.SPHERE* ObjectMeshGetBounds(ObjectMesh* mesh) {
        // Returns a pointer into the mesh, so the sphere changes whenever the mesh changes it.
        return (Mix.Tool.Win32.Geometry.SPHERE*)((byte*)mesh + 152);
    }

    internal static unsafe Mix.Tool.Win32.Object.TYPE ObjectMeshGetType(ObjectMesh* mesh) {
        return Mix.Tool.Win32.Object.TYPE.GRAPHICS_OBJECT_MESH;
    }

    internal static unsafe uint VectorSize(std.uo* vector) {
        byte** items = (byte**)vector;
        // The byte span is divided by 88, the size of each element in this vector.
        return (uint)((items[1] - items[0]) / 88);
    }

    internal static unsafe void Destroy(std.up* vector) {
        Tidy(vector);
    }

    internal static unsafe void VectorSwap(std.up* vector, std.up* other) {
        if (vector != other) {
            // fqy is called with both vectors before any pointers are swapped. A swap with itself
            // is skipped completely.
            fqy((std._Container_base0*)vector, (std._Container_base0*)other);
            OptimizeMesh.BONE** left = (OptimizeMesh.BONE**)vector;
            OptimizeMesh.BONE** right = (OptimizeMesh.BONE**)other;
            // Begin, end and end of storage are exchanged in pairs, so each vector takes over the
            // other's storage whole.
            OptimizeMesh.BONE* first = left[0];
            left[0] = right[0];
            right[0] = first;
            OptimizeMesh.BONE* last = left[1];
            left[1] = right[1];
            right[1] = last;
            OptimizeMesh.BONE* end = left[2];
            left[2] = right[2];
            right[2] = end;
        }
    }

    internal static unsafe void Destroy(std.uu* vector) {
        Tidy(vector);
    }

    internal static unsafe void Destroy(std.uv* vector) {
        Tidy(vector);
    }

    internal static unsafe void Destroy(std.uw* vector) {
        Tidy(vector);
    }

    internal static unsafe void VectorRemoveLast(std.eu* vector, uint count) {
        byte** items = (byte**)vector;
        // This steps back 4 bytes per element. As in the other VectorRemoveLast overloads, count
        // must not exceed the size.
        items[1] = items[1] + (int)count * -4;
    }

    internal static unsafe void Tidy(std.up* vector) {
        OptimizeMesh.BONE** items = (OptimizeMesh.BONE**)vector;
        if (items[0] != null) {
            fpn((std._Container_base0*)vector);
            DestroyRange(vector, items[0], items[1]);
            delete(items[0]);
            items[0] = null;
            items[1] = null;
            items[2] = null;
        }
    }

    internal static unsafe void VectorRemoveLast(std.ld* vector, uint count) {
        D3DXMATRIX** items = (D3DXMATRIX**)vector;
        items[1] = items[1] - count;
    }

    internal static unsafe uint VectorCapacity(std.us* vector) {
        byte** items = (byte**)vector;
        // Capacity uses end of storage, not end, divided by the 24-byte element size.
        return (uint)((items[2] - items[0]) / 24);
    }

    internal static unsafe void Tidy(std.us* vector) {
        void** items = (void**)vector;
        if (items[0] != null) {
            fpn((std._Container_base0*)vector);
            delete(items[0]);
            items[0] = null;
            items[1] = null;
            items[2] = null;
        }
    }

    internal static unsafe std.ur* InitIterator(std.ur* iterator, OptimizeMesh.BONE* pointer, std._Container_base0* vector) {
        *(OptimizeMesh.BONE**)iterator = pointer;
        return iterator;
    }

    internal static unsafe void Tidy(std.uu* vector) {
        // The elements here are themselves vectors, so each one is passed to cwh through
        // DestroyRange before the outer block is freed.
        std.ib** items = (std.ib**)vector;
        if (items[0] != null) {
            fpn((std._Container_base0*)vector);
            DestroyRange(vector, items[0], items[1]);
            delete(items[0]);
            items[0] = null;
            items[1] = null;
            items[2] = null;
        }
    }

    internal static unsafe void Tidy(std.uv* vector) {
        void** items = (void**)vector;
        if (items[0] != null) {
            fpn((std._Container_base0*)vector);
            delete(items[0]);
            items[0] = null;
            items[1] = null;
            items[2] = null;
        }
    }

    internal static unsafe void Tidy(std.uw* vector) {
        void** items = (void**)vector;
        if (items[0] != null) {
            fpn((std._Container_base0*)vector);
            delete(items[0]);
            items[0] = null;
            items[1] = null;
            items[2] = null;
        }
    }

    internal static unsafe void DestroyRange(std.up* vector, OptimizeMesh.BONE* first, OptimizeMesh.BONE* last) {
        for (OptimizeMesh.BONE* bone = first; bone != last; bone++) {
            cdt((std.bb*)bone, true, 0u);
        }
    }

    internal static unsafe void DestroyRange(std.uu* vector, std.ib* first, std.ib* last) {
        for (std.ib* item = first; item != last; item++) {
            // cwh is called once for each inner vector, from first up to but not including last.
            cwh(item);
        }
    }

    internal static unsafe int Compare(std.bb* text, char* value) {
        uint length = 0u;
        // Counts characters up to the terminating zero, so value must be zero-terminated.
        while (value[length] != '\0') {
            length++;
        }
        // The whole text is compared, starting at position 0, using the length stored at byte 16.
        // The result of dli is returned unchanged.
        return dli(text, 0u, *(uint*)((byte*)text + 16), value, length);
    }

    internal static unsafe uint* Rotate(uint* first, uint* middle, uint* last) {
        if (first != middle && middle != last) {
            // RotateUInts is called only when both parts are non-empty. The return value works the
            // same way as in the D3DXVECTOR3 overload.
            RotateUInts(first, middle, last, null, null);
        }
        return first + (last - middle);
    }
}
