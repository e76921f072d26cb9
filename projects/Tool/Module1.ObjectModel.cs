internal partial class Module1 {
    /// <summary>
    /// Rotates the range so the element at _Mid becomes first, in place. The Euclid loop leaves the
    /// greatest common divisor of the length and the shift in factor, which is the number of
    /// separate cycles to walk. Each cycle starts at _First + factor and counts down to _First + 1;
    /// together these starts cover every residue. Inside a cycle each swap carries the original
    /// value one stride forward, wrapping past _Last back to _First. Trace with [a,b,c] and _Mid at
    /// b: there is 1 cycle starting at b, the swaps give [a,c,b] and then [b,c,a]. When _Mid equals
    /// _First or _Last, factor equals the length and nothing moves.
    /// </summary>
    internal static unsafe void RotateUInts(uint* _First, uint* _Mid, uint* _Last, int* distanceTag, uint* valueTag) { int shift = (int)(_Mid - _First); int count = (int)(_Last - _First); int factor = count; int divisor = shift; if (shift != 0) { int rest; do { rest = factor % divisor; factor = divisor; divisor = rest; } while (rest != 0); } if (factor < count && 0 < factor) { uint* start = _First + factor; do { uint* hole = start; uint* next = hole + shift; uint* source = next != _Last ? next : _First; uint* target; do { uint value = *hole; *hole = *source; *source = value; hole = source; int tail = (int)(_Last - source); if (shift < tail) { target = source + shift; } else { target = _First + (shift - tail); } source = target; } while (target != start); factor = factor - 1; start = start - 1; } while (factor > 0); } }

    /// <summary>
    /// Copies with memmove, so the source and destination may overlap. The byte count is the
    /// element count times 4. The result is the position just past the last element written: for 3
    /// elements it is _Dest plus 12 bytes, and for an empty range it is _Dest.
    /// </summary>
    internal static unsafe uint* CopyRange(uint* _First, uint* _Last, uint* _Dest, std.ff* allocatorTag, std._Scalar_ptr_iterator_tag iteratorTag) { uint byteCount = (uint)(int)((_Last - _First) * 4); return (uint*)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount); }

    /// <summary>
    /// Moves ownership of three 32-bit words from _Right into target, after fqy runs on both
    /// container bases. _Right is then zeroed, so only target refers to the storage afterwards.
    /// </summary>
    internal static unsafe std.ib* MoveVector(std.ib* target, std.ib* _Right) { *(int*)target = 0; *(int*)((nint)target + 4) = 0; *(int*)((nint)target + 8) = 0; fqy((std._Container_base0*)target, (std._Container_base0*)_Right); *(int*)target = *(int*)_Right; *(int*)((nint)target + 4) = *(int*)((nint)_Right + 4); *(int*)((nint)target + 8) = *(int*)((nint)_Right + 8); *(int*)_Right = 0; *(int*)((nint)_Right + 4) = 0; *(int*)((nint)_Right + 8) = 0; return target; }

    /// <summary>
    /// Returns OBJECT_MODEL without reading model.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Object.TYPE GetModelType(Mix.Tool.Win32.Graphics.ObjectModel* model) { return Mix.Tool.Win32.Object.TYPE.OBJECT_MODEL; }

    /// <summary>
    /// Answers true for OBJECT_MODEL and MODEL itself. Any other type is passed to cor with the
    /// model viewed as a DrawObject, so the base kinds are checked there.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsModelKindOf(Mix.Tool.Win32.Graphics.ObjectModel* model, Mix.Tool.Win32.Object.TYPE type) { if (type == Mix.Tool.Win32.Object.TYPE.OBJECT_MODEL) { return true; } bool result; if (type == Mix.Tool.Win32.Object.TYPE.MODEL) { result = true; } else { result = cor((Mix.Tool.Win32.Graphics.DrawObject*)model, type); } return result; }

    /// <summary>
    /// Stores the node at offset 392 and caches its mesh at offset 396. The mesh is kept only when
    /// the node's attribute is MESH, and any other node, or a null node, leaves 0 in the cache.
    /// Calling this again therefore always brings the two fields back in line.
    /// </summary>
    internal static unsafe void SetModelNode(Mix.Tool.Win32.Graphics.ObjectModel* model, Mix.Tool.Win32.Graphics.Node* pNode) { *(int*)((nint)model + 392) = (int)pNode; if (pNode != null) { if (NodeGetAttribute(pNode) == Mix.Tool.Win32.Graphics.Node.ATTRIBUTE.MESH) { *(int*)((nint)model + 396) = (int)NodeGetMesh((Mix.Tool.Win32.Graphics.Node*)*(int*)((nint)model + 392)); } else { *(int*)((nint)model + 396) = 0; } } else { *(int*)((nint)model + 396) = 0; } }

    /// <summary>
    /// Walks the node tree depth first. For each node it calls ekj and then ekl with the node name
    /// and part designer, and only after both succeed does it descend into the children, in index
    /// order. The first false from any node ends the whole walk with false. Nothing here removes
    /// entries that earlier nodes added to the shared lists and map. A leaf with zero children
    /// skips the loop.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool BuildNodeDynamics(Mix.Tool.Win32.Graphics.Node* pNode, std.wf* colliderShapeList, std.wf* sensorShapeList, std.wg* colliderList, std.we* colliderMap, std.wh* sensorList, std.wi* jointList) { int index; int childCount = NodeGetChildCount(pNode); if (!ekj(Node_GetName(pNode), (Mix.Tool.Win32.Dynamics.Design.Basic*)NodeGetPartDesigner(pNode), colliderShapeList, sensorShapeList, colliderList, colliderMap, sensorList)) { return false; } if (!ekl(Node_GetName(pNode), NodeGetPartDesigner(pNode), colliderMap, jointList)) { return false; } index = 0; if (0 < childCount) { do { if (!BuildNodeDynamics(Node_GetChild(pNode, index), colliderShapeList, sensorShapeList, colliderList, colliderMap, sensorList, jointList)) { return false; } index = index + 1; } while (index < childCount); } return true; }

    /// <summary>
    /// Calls cdt with true and 0u, which is the same call EraseSubtree makes on each node value.
    /// </summary>
    internal static unsafe void ReleaseContainer(std.wj* container) { cdt((std.bb*)container, true, 0u); }

    /// <summary>
    /// The count is the byte distance between the words at offsets 380 and 376, shifted right by 2
    /// for 4-byte entries. For example, a begin of 0x1000 and an end of 0x100C give 12 &gt;&gt; 2 =
    /// 3.
    /// </summary>
    internal static unsafe uint GetMotionControllerCount(Mix.Tool.Win32.Graphics.ObjectModel* model) { return (uint)(*(int*)((nint)model + 376 + 4) - *(int*)((nint)model + 376) >> 2); }

    /// <summary>
    /// Returns the raw pointer kept at offset 388. The count and the vector at offset 376 play no
    /// part in it.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.MotionController* GetCurrentMotionController(Mix.Tool.Win32.Graphics.ObjectModel* model) { return (Mix.Tool.Win32.Graphics.MotionController*)*(int*)((nint)model + 388); }

    /// <summary>
    /// The flags are stored bit for bit at offset 424, and the getter below reads the same word
    /// back.
    /// </summary>
    internal static unsafe void ObjectModel_SetRootTransformFlags(Mix.Tool.Win32.Graphics.ObjectModel* model, uint flags) { *(int*)((nint)model + 424) = (int)flags; }

    internal static unsafe uint ObjectModel_GetRootTransformFlags(Mix.Tool.Win32.Graphics.ObjectModel* model) { return (uint)(*(int*)((nint)model + 424)); }

    /// <summary>
    /// An index outside [0, entry count) of the 4-byte vector at offset 344 is not rejected; it
    /// falls back to 0. For example, with 5 entries, 7 or -1 store 0 while 4 is kept. With an empty
    /// vector, 0 is stored for every input.
    /// </summary>
    internal static unsafe void SetMotionRootNodeIndex(Mix.Tool.Win32.Graphics.ObjectModel* model, int nodeIndex) { if (nodeIndex >= 0 && nodeIndex < *(int*)((nint)model + 344 + 4) - *(int*)((nint)model + 344) >> 2) { *(int*)((nint)model + 428) = nodeIndex; } else { *(int*)((nint)model + 428) = 0; } }

    /// <summary>
    /// Returns the address of the field inside the model rather than a copy, so writes through the
    /// pointer change the model directly.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.MOTION_RT_AXIS* ObjectModel_GetRootRotationAxis(Mix.Tool.Win32.Graphics.ObjectModel* model) { return (Mix.Tool.Win32.Graphics.MOTION_RT_AXIS*)((nint)model + 432); }

    /// <summary>
    /// Stores the enum as a plain int at offset 444. The vertical setting at offset 448 works the
    /// same way.
    /// </summary>
    internal static unsafe void ObjectModel_SetRootTranslationHorizonal(Mix.Tool.Win32.Graphics.ObjectModel* model, Mix.Tool.Win32.Graphics.MOTION_RT_HORIZONAL horiz) { *(int*)((nint)model + 444) = (int)horiz; }

    internal static unsafe Mix.Tool.Win32.Graphics.MOTION_RT_HORIZONAL ObjectModel_GetRootTranslationHorizonal(Mix.Tool.Win32.Graphics.ObjectModel* model) { return (Mix.Tool.Win32.Graphics.MOTION_RT_HORIZONAL)(*(int*)((nint)model + 444)); }

    internal static unsafe void ObjectModel_SetRootTranslationVertical(Mix.Tool.Win32.Graphics.ObjectModel* model, Mix.Tool.Win32.Graphics.MOTION_RT_VERTICAL vert) { *(int*)((nint)model + 448) = (int)vert; }

    internal static unsafe Mix.Tool.Win32.Graphics.MOTION_RT_VERTICAL ObjectModel_GetRootTranslationVertical(Mix.Tool.Win32.Graphics.ObjectModel* model) { return (Mix.Tool.Win32.Graphics.MOTION_RT_VERTICAL)(*(int*)((nint)model + 448)); }

    /// <summary>
    /// Like the rotation axis, this hands out the model's own storage at offset 452, not a copy.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.MOTION_RT_AXIS* ObjectModel_GetRootTranslationAxis(Mix.Tool.Win32.Graphics.ObjectModel* model) { return (Mix.Tool.Win32.Graphics.MOTION_RT_AXIS*)((nint)model + 452); }

    /// <summary>
    /// Runs cod on the model first and only then releases the actor held at offset 476. A zero
    /// actor skips fwu. The actor word is left as it is.
    /// </summary>
    internal static unsafe void DestroyModel(Mix.Tool.Win32.Graphics.ObjectModel* model) { cod((Mix.Tool.Win32.Graphics.DrawObject*)model); uint actor = (uint)(*(int*)((nint)model + 476)); if (actor != 0u) { fwu(actor); } }

    /// <summary>
    /// Each shape occupies 84 bytes. A span of 252 bytes between the begin word at offset 464 and
    /// the end word at offset 468 gives 3 shapes.
    /// </summary>
    internal static unsafe int GetShapeCount(Mix.Tool.Win32.Graphics.ObjectModel* model) { return (*(int*)((nint)model + 464 + 4) - *(int*)((nint)model + 464)) / 84; }

    /// <summary>
    /// A negative index, or one at or past the count, returns null. Otherwise the result is begin +
    /// index * 84, which points into the vector's buffer and stays valid only while that buffer is
    /// not reallocated.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.BASE_SHAPE* GetShape(Mix.Tool.Win32.Graphics.ObjectModel* model, int index) { if (index >= 0) { std.ue* shapes = (std.ue*)((nint)model + 464); if ((*(int*)((nint)shapes + 4) - *(int*)shapes) / 84 > index) { return (Mix.Tool.Win32.Graphics.BASE_SHAPE*)(index * 84 + *(int*)shapes); } } return null; }

    /// <summary>
    /// Reads the same actor word that DestroyModel releases.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Dynamics.Design.Actor* GetActor(Mix.Tool.Win32.Graphics.ObjectModel* model) { return (Mix.Tool.Win32.Dynamics.Design.Actor*)*(int*)((nint)model + 476); }

    /// <summary>
    /// Calls fpn and then sets the end word equal to the begin word. The buffer and the capacity
    /// word at offset 8 are kept, so refilling the vector needs no new allocation.
    /// </summary>
    internal static unsafe void ClearVector(std.ub* vector) { fpn((std._Container_base0*)vector); *(int*)((nint)vector + 4) = *(int*)vector; }

    /// <summary>
    /// Hands off to TidyVector, which frees the buffer only when one exists.
    /// </summary>
    internal static unsafe void DestroyVector(std.wl* vector) { TidyVector(vector); }

    /// <summary>
    /// Appends one pointer. When _Val points into this vector's own storage, its offset is saved
    /// before enf may grow the buffer, and the source is rebuilt from the new begin. That keeps the
    /// copy from reading freed memory. For example, _Val = begin + 2 in a full vector copies from
    /// newBegin + 2. Growth is requested only when the end word equals the capacity word. The end
    /// then advances by 4 bytes, one pointer.
    /// </summary>
    internal static unsafe void PushBack(std.wl* vector, Mix.Tool.Win32.Graphics.ObjectMesh** _Val) { Mix.Tool.Win32.Graphics.ObjectMesh** last = (Mix.Tool.Win32.Graphics.ObjectMesh**)*(int*)((nint)vector + 4); Mix.Tool.Win32.Graphics.ObjectMesh** first = (Mix.Tool.Win32.Graphics.ObjectMesh**)*(int*)vector; Mix.Tool.Win32.Graphics.ObjectMesh** slot; if (_Val < last && first <= _Val) { long offset = _Val - first; if ((int)last == *(int*)((nint)vector + 8)) { enf(vector, 1u); } Mix.Tool.Win32.Graphics.ObjectMesh** source = (Mix.Tool.Win32.Graphics.ObjectMesh**)*(int*)vector + offset; slot = (Mix.Tool.Win32.Graphics.ObjectMesh**)*(int*)((nint)vector + 4); bool constructed = false; try { if (slot != null) { *slot = *source; } constructed = true; } finally { if (!constructed) { delete((void*)slot, (void*)slot); } } *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4; } else { if ((int)last == *(int*)((nint)vector + 8)) { enf(vector, 1u); } slot = (Mix.Tool.Win32.Graphics.ObjectMesh**)*(int*)((nint)vector + 4); if (slot != null) { *slot = *_Val; } *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4; } }

    internal static unsafe void ClearVector(std.wl* vector) { fpn((std._Container_base0*)vector); *(int*)((nint)vector + 4) = *(int*)vector; }

    internal static unsafe void DestroyVector(std.wn* vector) { TidyVector(vector); }

    /// <summary>
    /// Same append logic as the ObjectMesh overload, with enh as the grow step for this vector
    /// type.
    /// </summary>
    internal static unsafe void PushBack(std.wn* vector, Mix.Tool.Win32.Graphics.MotionController** _Val) { Mix.Tool.Win32.Graphics.MotionController** last = (Mix.Tool.Win32.Graphics.MotionController**)*(int*)((nint)vector + 4); Mix.Tool.Win32.Graphics.MotionController** first = (Mix.Tool.Win32.Graphics.MotionController**)*(int*)vector; Mix.Tool.Win32.Graphics.MotionController** slot; if (_Val < last && first <= _Val) { long offset = _Val - first; if ((int)last == *(int*)((nint)vector + 8)) { enh(vector, 1u); } Mix.Tool.Win32.Graphics.MotionController** source = (Mix.Tool.Win32.Graphics.MotionController**)*(int*)vector + offset; slot = (Mix.Tool.Win32.Graphics.MotionController**)*(int*)((nint)vector + 4); bool constructed = false; try { if (slot != null) { *slot = *source; } constructed = true; } finally { if (!constructed) { delete((void*)slot, (void*)slot); } } *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4; } else { if ((int)last == *(int*)((nint)vector + 8)) { enh(vector, 1u); } slot = (Mix.Tool.Win32.Graphics.MotionController**)*(int*)((nint)vector + 4); if (slot != null) { *slot = *_Val; } *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4; } }

    internal static unsafe void ClearVector(std.wn* vector) { fpn((std._Container_base0*)vector); *(int*)((nint)vector + 4) = *(int*)vector; }

    internal static unsafe void DestroyVector(std.ry* vector) { TidyVector(vector); }

    internal static unsafe void ClearVector(std.ry* vector) { fpn((std._Container_base0*)vector); *(int*)((nint)vector + 4) = *(int*)vector; }

    internal static unsafe void DestroyVector(std.rz* vector) { TidyVector(vector); }

    internal static unsafe void ClearVector(std.rz* vector) { fpn((std._Container_base0*)vector); *(int*)((nint)vector + 4) = *(int*)vector; }

    internal static unsafe void DestroyVector(std.wf* vector) { TidyVector(vector); }

    internal static unsafe void DestroyVector(std.wg* vector) { TidyVector(vector); }

    internal static unsafe void DestroyVector(std.wh* vector) { TidyVector(vector); }

    internal static unsafe void DestroyVector(std.wi* vector) { TidyVector(vector); }

    internal static unsafe void DestroyVector(std.wr* vector) { TidyVector(vector); }

    /// <summary>
    /// Frees only the block whose address is in the container's first word. It does not visit any
    /// other node.
    /// </summary>
    internal static unsafe void ReleaseHeadNode(std.wv* container) { delete((void*)*(int*)container); }

    internal static unsafe void ReleaseHeadNode(std.ww* container) { delete((void*)*(int*)container); }

    /// <summary>
    /// Erases a subtree. It recurses into the child pointer at offset 8 and loops along the child
    /// at offset 0, so recursion depth follows only one direction of the tree. A nonzero byte at
    /// offset 13 marks a node where the walk stops. Before each node is freed, cdt releases the
    /// value stored at offset 16. Contrast this with the std.wp overload, which frees nodes without
    /// touching any value.
    /// </summary>
    internal static unsafe void EraseSubtree(std.wk* tree, std.xa* _Rootnode) { std.xa* node = _Rootnode; if (*(sbyte*)((nint)_Rootnode + 13) == 0) { do { EraseSubtree(tree, (std.xa*)*(int*)((nint)node + 8)); node = (std.xa*)*(int*)node; std.wt* value = (std.wt*)((nint)_Rootnode + 16); cdt((std.bb*)value, true, 0u); delete((void*)_Rootnode); _Rootnode = node; } while (*(sbyte*)((nint)node + 13) == 0); } }

    /// <summary>
    /// Does nothing when the begin word is 0. Otherwise it calls fpn, frees the buffer and zeroes
    /// all three words. A second call is therefore harmless, and the vector looks freshly empty to
    /// ClearVector and PushBack.
    /// </summary>
    internal static unsafe void TidyVector(std.wl* vector) { if (*(int*)vector != 0) { fpn((std._Container_base0*)vector); delete((void*)*(int*)vector); *(int*)vector = 0; *(int*)((nint)vector + 4) = 0; *(int*)((nint)vector + 8) = 0; } }

    internal static unsafe void TidyVector(std.wn* vector) { if (*(int*)vector != 0) { fpn((std._Container_base0*)vector); delete((void*)*(int*)vector); *(int*)vector = 0; *(int*)((nint)vector + 4) = 0; *(int*)((nint)vector + 8) = 0; } }

    internal static unsafe void TidyVector(std.ry* vector) { if (*(int*)vector != 0) { fpn((std._Container_base0*)vector); delete((void*)*(int*)vector); *(int*)vector = 0; *(int*)((nint)vector + 4) = 0; *(int*)((nint)vector + 8) = 0; } }

    internal static unsafe void TidyVector(std.rz* vector) { if (*(int*)vector != 0) { fpn((std._Container_base0*)vector); delete((void*)*(int*)vector); *(int*)vector = 0; *(int*)((nint)vector + 4) = 0; *(int*)((nint)vector + 8) = 0; } }

    /// <summary>
    /// Zeroes both words first, so the tree holds no stale pointer while eov runs. Then it stores
    /// eov's result in the first word.
    /// </summary>
    internal static unsafe std.wp* ConstructTree(std.wp* tree, std.xi* _Parg, std.xj* _Al) { *(int*)tree = 0; *(int*)((nint)tree + 4) = 0; *(int*)tree = (int)eov((std.xl*)tree); return tree; }

    internal static unsafe void TidyVector(std.wf* vector) { if (*(int*)vector != 0) { fpn((std._Container_base0*)vector); delete((void*)*(int*)vector); *(int*)vector = 0; *(int*)((nint)vector + 4) = 0; *(int*)((nint)vector + 8) = 0; } }

    internal static unsafe void TidyVector(std.wg* vector) { if (*(int*)vector != 0) { fpn((std._Container_base0*)vector); delete((void*)*(int*)vector); *(int*)vector = 0; *(int*)((nint)vector + 4) = 0; *(int*)((nint)vector + 8) = 0; } }

    internal static unsafe void TidyVector(std.wh* vector) { if (*(int*)vector != 0) { fpn((std._Container_base0*)vector); delete((void*)*(int*)vector); *(int*)vector = 0; *(int*)((nint)vector + 4) = 0; *(int*)((nint)vector + 8) = 0; } }

    internal static unsafe void TidyVector(std.wi* vector) { if (*(int*)vector != 0) { fpn((std._Container_base0*)vector); delete((void*)*(int*)vector); *(int*)vector = 0; *(int*)((nint)vector + 4) = 0; *(int*)((nint)vector + 8) = 0; } }

    internal static unsafe void TidyVector(std.wr* vector) { if (*(int*)vector != 0) { fpn((std._Container_base0*)vector); delete((void*)*(int*)vector); *(int*)vector = 0; *(int*)((nint)vector + 4) = 0; *(int*)((nint)vector + 8) = 0; } }

    /// <summary>
    /// Builds the tree the same way as the std.wp overload, but uses eou to fill the first word.
    /// </summary>
    internal static unsafe std.wv* ConstructTree(std.wv* tree, std.nk* predicate, std.wz* _Al) { *(int*)tree = 0; *(int*)((nint)tree + 4) = 0; *(int*)tree = (int)eou((std.xb*)tree); return tree; }

    /// <summary>
    /// Frees only the node's memory. Unlike the std.wk EraseSubtree overload, it does not call cdt
    /// on the stored value first.
    /// </summary>
    internal static unsafe void FreeNode(std.xb* allocator, std.xa* _Pnode) { delete((void*)_Pnode); }

    /// <summary>
    /// Keeps only the element or node pointer in the iterator's single word. The container argument
    /// is not stored.
    /// </summary>
    internal static unsafe std.wo* ConstructIterator(std.wo* iterator, Mix.Tool.Win32.Graphics.ObjectMesh** _Parg, std._Container_base0* _Pvector) { *(int*)iterator = (int)_Parg; return iterator; }

    internal static unsafe std.ye* ConstructIterator(std.ye* iterator, std.xa* _Pnode, std.yd* _Plist) { *(int*)iterator = (int)_Pnode; return iterator; }

    internal static unsafe std.wu* ConstructIterator(std.wu* iterator, Mix.Tool.Win32.Graphics.RT_BLEND* _Parg, std._Container_base0* _Pvector) { *(int*)iterator = (int)_Parg; return iterator; }

    internal static unsafe std.yc* ConstructIterator(std.yc* iterator, std.xk* _Pnode, std.yb* _Plist) { *(int*)iterator = (int)_Pnode; return iterator; }

    /// <summary>
    /// Uses the same traversal as the std.wk overload, with the same offset 13 stop flag, but frees
    /// each node without releasing a value.
    /// </summary>
    internal static unsafe void EraseSubtree(std.wp* tree, std.xk* _Rootnode) { std.xk* node = _Rootnode; if (*(sbyte*)((nint)_Rootnode + 13) == 0) { do { EraseSubtree(tree, (std.xk*)*(int*)((nint)node + 8)); node = (std.xk*)*(int*)node; delete((void*)_Rootnode); _Rootnode = node; } while (*(sbyte*)((nint)node + 13) == 0); } }

    /// <summary>
    /// A count of 0 returns null without allocating. The limit 97612893 is the largest count for
    /// which count * 44 fits in 32 bits (97612893 * 44 = 4294967292). One more would wrap around
    /// into a small request. An oversized count and a failed allocation both call fpq and return
    /// null.
    /// </summary>
    internal static unsafe std.xa* AllocateNodes(uint _Count, std.xa* nodeTag) { void* memory = null; if (_Count != 0u) { if (97612893u < _Count) { fpq(); return null; } memory = @new(_Count * 44u); if (memory == null) { fpq(); return null; } } return (std.xa*)memory; }

    /// <summary>
    /// The limit works the same way for 24-byte nodes: 178956970 * 24 = 4294967280, and the next
    /// count would overflow 32 bits. fpq runs on both failure paths before null is returned.
    /// </summary>
    internal static unsafe std.xk* AllocateNodes(uint _Count, std.xk* nodeTag) { void* memory = null; if (_Count != 0u) { if (178956970u < _Count) { fpq(); return null; } memory = @new(_Count * 24u); if (memory == null) { fpq(); return null; } } return (std.xk*)memory; }

    /// <summary>
    /// Partitions the range around a median pivot so that controllers are ordered by descending
    /// MotionController_GetPriority value, with larger values first. It returns the bounds of the run equal
    /// to the pivot, so the caller can skip that run when it recurses. Two entries count as equal when
    /// neither MotionController_GetPriority value is greater than the other.
    /// </summary>
    internal static unsafe std.yj* PartitionMotionControllers(std.yj* result, Mix.Tool.Win32.Graphics.MotionController** _First, Mix.Tool.Win32.Graphics.MotionController** _Last, Mix.Tool.Win32.Graphics.ObjectModel.MOTION_CTRL_SORT _Pred) { Mix.Tool.Win32.Graphics.MotionController** middle = _First + (_Last - _First) / 2; MedianMotionControllers(_First, middle, _Last - 1, _Pred); Mix.Tool.Win32.Graphics.MotionController** equalFirst = middle; Mix.Tool.Win32.Graphics.MotionController** equalLast = middle + 1; Mix.Tool.Win32.Graphics.MotionController* swap; while (_First < equalFirst && !(MotionController_GetPriority(*(equalFirst - 1)) > MotionController_GetPriority(*equalFirst)) && !(MotionController_GetPriority(*equalFirst) > MotionController_GetPriority(*(equalFirst - 1)))) { equalFirst = equalFirst - 1; } while (equalLast < _Last && !(MotionController_GetPriority(*equalLast) > MotionController_GetPriority(*equalFirst)) && !(MotionController_GetPriority(*equalFirst) > MotionController_GetPriority(*equalLast))) { equalLast = equalLast + 1; } Mix.Tool.Win32.Graphics.MotionController** upper = equalLast; Mix.Tool.Win32.Graphics.MotionController** lower = equalFirst; while (true) { for (; upper < _Last; upper = upper + 1) { if (!(MotionController_GetPriority(*equalFirst) > MotionController_GetPriority(*upper))) { if (MotionController_GetPriority(*upper) > MotionController_GetPriority(*equalFirst)) { break; } if (equalLast != upper) { swap = *equalLast; *equalLast = *upper; *upper = swap; } equalLast = equalLast + 1; } } for (; _First < lower; lower = lower - 1) { Mix.Tool.Win32.Graphics.MotionController** previous = lower - 1; if (!(MotionController_GetPriority(*previous) > MotionController_GetPriority(*equalFirst))) { if (MotionController_GetPriority(*equalFirst) > MotionController_GetPriority(*previous)) { break; } equalFirst = equalFirst - 1; if (equalFirst != previous) { swap = *equalFirst; *equalFirst = *previous; *previous = swap; } } } if (lower == _First) { if (upper == _Last) { break; } if (equalLast != upper) { swap = *equalFirst; *equalFirst = *equalLast; *equalLast = swap; } equalLast = equalLast + 1; swap = *equalFirst; *equalFirst = *upper; *upper = swap; equalFirst = equalFirst + 1; upper = upper + 1; } else if (upper == _Last) { lower = lower - 1; equalFirst = equalFirst - 1; if (lower != equalFirst) { swap = *lower; *lower = *equalFirst; *equalFirst = swap; } equalLast = equalLast - 1; swap = *equalFirst; *equalFirst = *equalLast; *equalLast = swap; } else { lower = lower - 1; swap = *upper; *upper = *lower; *lower = swap; upper = upper + 1; } } *(int*)result = (int)equalFirst; *(int*)((nint)result + 4) = (int)equalLast; return result; }

    /// <summary>
    /// _Last here is the final element itself, not one past it, so count is one less than the
    /// length. Ranges of more than 40 use a median of medians. Three median-of-three sorts run on
    /// groups spaced step = (count + 1) / 8 apart, then one more runs on their middles. For count
    /// 48, step is 6, and the groups are (F, F+6, F+12), (M-6, M, M+6), (L-12, L-6, L), followed by
    /// (F+6, M, L-6). Because each three-way sort leaves its middle slot holding the median, the
    /// chosen pivot ends up at _Mid in every case.
    /// </summary>
    internal static unsafe void MedianMotionControllers(Mix.Tool.Win32.Graphics.MotionController** _First, Mix.Tool.Win32.Graphics.MotionController** _Mid, Mix.Tool.Win32.Graphics.MotionController** _Last, Mix.Tool.Win32.Graphics.ObjectModel.MOTION_CTRL_SORT _Pred) { int count = (int)(_Last - _First); if (40 < count) { uint step = (uint)((count + 1) / 8); Mix.Tool.Win32.Graphics.MotionController** lowMid = _First + step; SortThreeMotionControllers(_First, lowMid, _First + 2u * step, _Pred); SortThreeMotionControllers(_Mid - step, _Mid, _Mid + step, _Pred); Mix.Tool.Win32.Graphics.MotionController** highMid = _Last - step; SortThreeMotionControllers(_Last - 2u * step, highMid, _Last, _Pred); SortThreeMotionControllers(lowMid, _Mid, highMid, _Pred); } else { SortThreeMotionControllers(_First, _Mid, _Last, _Pred); } }

    /// <summary>
    /// Sorts in descending MotionController_GetPriority order. An element moves only past strictly smaller
    /// entries, so equal entries keep their input order. When the new value beats the first entry, the whole
    /// prefix shifts up by one slot with a single memmove. Otherwise the inner loop needs no bounds check,
    /// because *_First is known not to be smaller than the value.
    /// </summary>
    internal static unsafe void InsertionSortMotionControllers(Mix.Tool.Win32.Graphics.MotionController** _First, Mix.Tool.Win32.Graphics.MotionController** _Last, Mix.Tool.Win32.Graphics.ObjectModel.MOTION_CTRL_SORT _Pred, Mix.Tool.Win32.Graphics.MotionController** valueTag) { if (_First != _Last) { Mix.Tool.Win32.Graphics.MotionController** next = _First + 1; if (next != _Last) { do { Mix.Tool.Win32.Graphics.MotionController* value = *next; if (MotionController_GetPriority(value) > MotionController_GetPriority(*_First)) { uint byteCount = (uint)(int)((next - _First) * 4); memmove((void*)(_First + 1), (void*)_First, byteCount); *_First = value; } else { Mix.Tool.Win32.Graphics.MotionController** hole = next; for (Mix.Tool.Win32.Graphics.MotionController** previous = next - 1; MotionController_GetPriority(value) > MotionController_GetPriority(*previous); previous = previous - 1) { *hole = *previous; hole = previous; } *hole = value; } next = next + 1; } while (next != _Last); } } }

    /// <summary>
    /// Same memmove copy as the uint overload. The factor 4 matches the 4-byte pointers used by the
    /// int casts throughout.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.ObjectMesh** CopyRange(Mix.Tool.Win32.Graphics.ObjectMesh** _First, Mix.Tool.Win32.Graphics.ObjectMesh** _Last, Mix.Tool.Win32.Graphics.ObjectMesh** _Dest, std.xc* allocatorTag, Mix.Tool.Win32.Graphics.ObjectMesh** valueTag, std._Scalar_ptr_iterator_tag iteratorTag) { uint byteCount = (uint)(int)((_Last - _First) * 4); return (Mix.Tool.Win32.Graphics.ObjectMesh**)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount); }

    /// <summary>
    /// Identical to the ObjectMesh pointer copy. It returns _Dest advanced by the number of bytes
    /// moved.
    /// </summary>
    internal static unsafe Mix.Tool.Win32.Graphics.MotionController** CopyRange(Mix.Tool.Win32.Graphics.MotionController** _First, Mix.Tool.Win32.Graphics.MotionController** _Last, Mix.Tool.Win32.Graphics.MotionController** _Dest, std.xf* allocatorTag, Mix.Tool.Win32.Graphics.MotionController** valueTag, std._Scalar_ptr_iterator_tag iteratorTag) { uint byteCount = (uint)(int)((_Last - _First) * 4); return (Mix.Tool.Win32.Graphics.MotionController**)((nint)memmove((void*)_Dest, (void*)_First, byteCount) + (int)byteCount); }

    /// <summary>
    /// Leaves the three entries in descending MotionController_GetPriority order. After the second swap only
    /// the first pair can still be out of order, so it is checked again only in that branch.
    /// </summary>
    internal static unsafe void SortThreeMotionControllers(Mix.Tool.Win32.Graphics.MotionController** _First, Mix.Tool.Win32.Graphics.MotionController** _Mid, Mix.Tool.Win32.Graphics.MotionController** _Last, Mix.Tool.Win32.Graphics.ObjectModel.MOTION_CTRL_SORT _Pred) { Mix.Tool.Win32.Graphics.MotionController* swap; if (MotionController_GetPriority(*_Mid) > MotionController_GetPriority(*_First)) { swap = *_Mid; *_Mid = *_First; *_First = swap; } if (MotionController_GetPriority(*_Last) > MotionController_GetPriority(*_Mid)) { swap = *_Last; *_Last = *_Mid; *_Mid = swap; if (MotionController_GetPriority(swap) > MotionController_GetPriority(*_First)) { swap = *_Mid; *_Mid = *_First; *_First = swap; } } }
}
